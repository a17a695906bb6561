/*
 * Extends the SablonaKalendare edit-record client with protected virtual hooks that are no-ops by
 * default. Checks do nothing or return null, and the select and parameter hooks pass their
 * argument straight back. GetEditRecord and GetEditRecords wrap the base lookups so that callers
 * receive BaseObjects.EditRecord values.
 */
using System;
using System.Collections.Generic;
using BRILAVIO.BriroVio.Client.Base;
using BRILAVIO.BriroVio.Client.Global;
using System.Data.Common;

namespace BRILAVIO.BriroVio.Client.Attendance
{
    public partial class SablonaKalendareClient : EditRecordClient<SablonaKalendare>
    {
        protected virtual void CheckBeforeDelete(Guid id, Guid idUzivatel)
        { }

        protected virtual void CheckBeforeInsert(SablonaKalendare obj, Guid idUzivatel)
        { }

        protected virtual ExecRecordResponse CheckBeforeUpdate(SablonaKalendare obj, Guid idUzivatel, ExecRecordResponse response)
        { return null; }

        protected virtual ExecRecordResponse CheckBeforeInsert(SablonaKalendare obj, Guid idUzivatel, ExecRecordResponse response)
        { return null; }

        protected virtual SablonaKalendare AfterSelect(SablonaKalendare obj, MethodType typ, DbDataReader reader)
        { return obj; }

        protected virtual DbCommand ParameterModify(DbCommand command, SablonaKalendare obj, MethodType typ)
        { return command; }

        protected virtual void AfterOperation(MethodType typ)
        { }

        #region IEditRecordRemoting Member

        public BaseObjects.EditRecord GetEditRecord(Guid id, Guid idUzivatel, bool history)
        {
            // Forwards all three arguments to Get; the result is returned as the EditRecord base
            // type.
            return Get(id, idUzivatel, history);
        }

        public List<BaseObjects.EditRecord> GetEditRecords(List<Guid> idRecords)
        {
            List<SablonaKalendare> list = GetRecords(idRecords);
            List<BaseObjects.EditRecord> retList = new List<BaseObjects.EditRecord>();
            foreach (SablonaKalendare ms in list)
            {
                // Relies on SablonaKalendare converting implicitly to EditRecord. The list is
                // rebuilt because List<SablonaKalendare> cannot be assigned to List<EditRecord>,
                // and the order of GetRecords is preserved.
                retList.Add(ms);
            }
            return retList;
        }

        #endregion
    }
}
