/*
 * Equips the PlanovanaSmena edit-record client with overridable hooks whose defaults alter
 * nothing. Checks are empty or give null, the select hook returns its object, and the parameter
 * hook returns its command. GetEditRecord and GetEditRecords forward to the base lookups and
 * return EditRecord-typed results.
 */
using System;
using System.Collections.Generic;
using BRILAVIO.BriroVio.Client.Base;
using BRILAVIO.BriroVio.Client.Global;
using System.Data.Common;

namespace BRILAVIO.BriroVio.Client.Attendance
{
    public partial class PlanovanaSmenaClient : EditRecordClient<PlanovanaSmena>
    {
        protected virtual void CheckBeforeDelete(Guid id, Guid idUzivatel)
        { }

        protected virtual void CheckBeforeInsert(PlanovanaSmena obj, Guid idUzivatel)
        { }

        protected virtual ExecRecordResponse CheckBeforeUpdate(PlanovanaSmena obj, Guid idUzivatel, ExecRecordResponse response)
        { return null; }

        protected virtual ExecRecordResponse CheckBeforeInsert(PlanovanaSmena obj, Guid idUzivatel, ExecRecordResponse response)
        { return null; }

        /// <summary>
        /// Returns obj exactly as given; this default ignores both the method type and the reader.
        /// </summary>
        protected virtual PlanovanaSmena AfterSelect(PlanovanaSmena obj, MethodType typ, DbDataReader reader)
        { return obj; }

        protected virtual DbCommand ParameterModify(DbCommand command, PlanovanaSmena obj, MethodType typ)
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
            // Copies each PlanovanaSmena into a fresh List<EditRecord>, since generic lists do not
            // convert between element types. Order follows GetRecords, and an empty result gives
            // an empty list.
            List<PlanovanaSmena> list = GetRecords(idRecords);
            List<BaseObjects.EditRecord> retList = new List<BaseObjects.EditRecord>();
            foreach (PlanovanaSmena ms in list)
            {
                retList.Add(ms);
            }
            return retList;
        }

        #endregion

    }
}
