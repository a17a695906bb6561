/*
 * Gives the Svatek edit-record client virtual hooks whose default bodies alter nothing. Checks are
 * empty or return null, and the select and parameter hooks return their input. GetEditRecord and
 * GetEditRecords forward to the base lookups, typed as BaseObjects.EditRecord.
 */
using System;
using System.Collections.Generic;
using BRILAVIO.BriroVio.Client.Base;
using BRILAVIO.BriroVio.Client.Global;
using System.Data.Common;

namespace BRILAVIO.BriroVio.Client.Attendance
{
    public partial class SvatekClient : EditRecordClient<Svatek>
    {
        protected virtual void CheckBeforeDelete(Guid id, Guid idUzivatel)
        { }

        protected virtual void CheckBeforeInsert(Svatek obj, Guid idUzivatel)
        { }

        protected virtual ExecRecordResponse CheckBeforeUpdate(Svatek obj, Guid idUzivatel, ExecRecordResponse response)
        { return null; }

        protected virtual ExecRecordResponse CheckBeforeInsert(Svatek obj, Guid idUzivatel, ExecRecordResponse response)
        { return null; }

        protected virtual Svatek AfterSelect(Svatek obj, MethodType typ, DbDataReader reader)
        { return obj; }

        /// <summary>
        /// Hands back the command unchanged, so by default no parameter is added or modified.
        /// </summary>
        protected virtual DbCommand ParameterModify(DbCommand command, Svatek obj, MethodType typ)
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
            List<Svatek> list = GetRecords(idRecords);
            List<BaseObjects.EditRecord> retList = new List<BaseObjects.EditRecord>();
            // The loop exists because List<Svatek> cannot be assigned to List<EditRecord>; each
            // item is added in GetRecords' order.
            foreach (Svatek ms in list)
            {
                retList.Add(ms);
            }
            return retList;
        }

        #endregion
    }
}
