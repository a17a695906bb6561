/*
 * Adds do-nothing virtual hooks to the edit-record client for MzdovaSlozka. The checks are empty
 * or return null, AfterSelect returns the object it got, and ParameterModify returns the command
 * it got. Two public methods expose Get and GetRecords with results typed as
 * BaseObjects.EditRecord.
 */
using System;
using System.Collections.Generic;
using BRILAVIO.BriroVio.Client.Base;
using BRILAVIO.BriroVio.Client.Global;
using System.Data.Common;
namespace BRILAVIO.BriroVio.Client.Attendance
{
    public partial class MzdovaSlozkaClient : EditRecordClient<MzdovaSlozka>
    {
        protected virtual void CheckBeforeDelete(Guid id, Guid idUzivatel)
        { }

        protected virtual void CheckBeforeInsert(MzdovaSlozka obj, Guid idUzivatel)
        { }

        protected virtual ExecRecordResponse CheckBeforeUpdate(MzdovaSlozka obj, Guid idUzivatel, ExecRecordResponse response)
        { return null; }

        /// <summary>
        /// Returns null unless overridden, as CheckBeforeUpdate does. It differs from the void
        /// CheckBeforeInsert above only by the extra response parameter and the return value.
        /// </summary>
        protected virtual ExecRecordResponse CheckBeforeInsert(MzdovaSlozka obj, Guid idUzivatel, ExecRecordResponse response)
        { return null; }

        protected virtual MzdovaSlozka AfterSelect(MzdovaSlozka obj, MethodType typ, DbDataReader reader)
        { return obj; }

        protected virtual DbCommand ParameterModify(DbCommand command, MzdovaSlozka obj, MethodType typ)
        { return command; }

        protected virtual void AfterOperation(MethodType typ)
        { }

        #region IEditRecordRemoting Member

        public BaseObjects.EditRecord GetEditRecord(Guid id, Guid idUzivatel, bool history)
        {
            return Get(id, idUzivatel, history);
        }

        public List<BaseObjects.EditRecord> GetEditRecords(List<Guid> idRecords)
        {
            List<MzdovaSlozka> list = GetRecords(idRecords);
            // A new list is needed because List<MzdovaSlozka> is not assignable to
            // List<EditRecord>; items keep GetRecords' order.
            List<BaseObjects.EditRecord> retList = new List<BaseObjects.EditRecord>();
            foreach (MzdovaSlozka ms in list)
            {
                retList.Add(ms);
            }
            return retList;
        }

        #endregion

    }
}
