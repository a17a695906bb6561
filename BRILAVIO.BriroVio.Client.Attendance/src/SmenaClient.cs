/*
 * Adds overridable hooks to the Smena edit-record client, all inert by default. Checks are empty
 * or return null, and AfterSelect and ParameterModify return what they receive. Two public methods
 * forward to Get and GetRecords with results typed as BaseObjects.EditRecord.
 */
using System;
using System.Collections.Generic;
using BRILAVIO.BriroVio.Client.Base;
using BRILAVIO.BriroVio.Client.Global;
using System.Data.Common;

namespace BRILAVIO.BriroVio.Client.Attendance
{
    public partial class SmenaClient : EditRecordClient<Smena>
    {
        protected virtual void CheckBeforeDelete(Guid id, Guid idUzivatel)
        { }

        protected virtual void CheckBeforeInsert(Smena obj, Guid idUzivatel)
        { }

        /// <summary>
        /// Returns null by default, as does the CheckBeforeInsert overload that also takes a
        /// response.
        /// </summary>
        protected virtual ExecRecordResponse CheckBeforeUpdate(Smena obj, Guid idUzivatel, ExecRecordResponse response)
        { return null; }

        protected virtual ExecRecordResponse CheckBeforeInsert(Smena obj, Guid idUzivatel, ExecRecordResponse response)
        { return null; }

        protected virtual Smena AfterSelect(Smena obj, MethodType typ, DbDataReader reader)
        { return obj; }

        protected virtual DbCommand ParameterModify(DbCommand command, Smena obj, MethodType typ)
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
            // Each Smena is copied into a new List<EditRecord>, since the typed list does not
            // convert; order matches GetRecords, and an empty result yields an empty list.
            List<Smena> list = GetRecords(idRecords);
            List<BaseObjects.EditRecord> retList = new List<BaseObjects.EditRecord>();
            foreach (Smena ms in list)
            {
                retList.Add(ms);
            }
            return retList;
        }

        #endregion
    }
}
