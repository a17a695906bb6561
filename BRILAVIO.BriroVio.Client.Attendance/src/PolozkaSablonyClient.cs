/*
 * Supplies the edit-record client for PolozkaSablony with virtual hooks that leave everything as
 * it is by default. Checks are empty or return null, and AfterSelect and ParameterModify return
 * their input. The public pair forwards to Get and GetRecords, handing results back as
 * BaseObjects.EditRecord.
 */
using System;
using System.Collections.Generic;
using BRILAVIO.BriroVio.Client.Base;
using BRILAVIO.BriroVio.Client.Global;
using System.Data.Common;

namespace BRILAVIO.BriroVio.Client.Attendance
{
    public partial class PolozkaSablonyClient : EditRecordClient<PolozkaSablony>
    {
        protected virtual void CheckBeforeDelete(Guid id, Guid idUzivatel)
        { }

        protected virtual void CheckBeforeInsert(PolozkaSablony obj, Guid idUzivatel)
        { }

        protected virtual ExecRecordResponse CheckBeforeUpdate(PolozkaSablony obj, Guid idUzivatel, ExecRecordResponse response)
        { return null; }

        protected virtual ExecRecordResponse CheckBeforeInsert(PolozkaSablony obj, Guid idUzivatel, ExecRecordResponse response)
        { return null; }

        protected virtual PolozkaSablony AfterSelect(PolozkaSablony obj, MethodType typ, DbDataReader reader)
        { return obj; }

        /// <summary>
        /// Returns the same command object without adding or altering any parameter.
        /// </summary>
        protected virtual DbCommand ParameterModify(DbCommand command, PolozkaSablony obj, MethodType typ)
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
            // List<PolozkaSablony> is invariant, so items are moved one by one into a
            // List<EditRecord>. GetRecords' order is kept, and an empty result stays empty.
            List<PolozkaSablony> list = GetRecords(idRecords);
            List<BaseObjects.EditRecord> retList = new List<BaseObjects.EditRecord>();
            foreach (PolozkaSablony ms in list)
            {
                retList.Add(ms);
            }
            return retList;
        }

        #endregion
    }
}
