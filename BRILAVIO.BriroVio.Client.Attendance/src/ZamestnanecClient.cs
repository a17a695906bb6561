/*
 * Supplies the Zamestnanec edit-record client with overridable hooks that change nothing by
 * default. Checks are empty or yield null, and the select and parameter hooks return their
 * argument. GetEditRecord and GetEditRecords forward to Get and GetRecords, retyped as
 * BaseObjects.EditRecord.
 */
using System;
using System.Collections.Generic;
using BRILAVIO.BriroVio.Client.Base;
using BRILAVIO.BriroVio.Client.Global;
using System.Data.Common;

namespace BRILAVIO.BriroVio.Client.Attendance
{
    public partial class ZamestnanecClient : EditRecordClient<Zamestnanec>
    {
        protected virtual void CheckBeforeDelete(Guid id, Guid idUzivatel)
        { }

        protected virtual void CheckBeforeInsert(Zamestnanec obj, Guid idUzivatel)
        { }

        protected virtual ExecRecordResponse CheckBeforeUpdate(Zamestnanec obj, Guid idUzivatel, ExecRecordResponse response)
        { return null; }

        protected virtual ExecRecordResponse CheckBeforeInsert(Zamestnanec obj, Guid idUzivatel, ExecRecordResponse response)
        { return null; }

        protected virtual Zamestnanec AfterSelect(Zamestnanec obj, MethodType typ, DbDataReader reader)
        { return obj; }

        protected virtual DbCommand ParameterModify(DbCommand command, Zamestnanec obj, MethodType typ)
        { return command; }

        /// <summary>
        /// Empty by default, so this call has an effect only when a subclass overrides it.
        /// </summary>
        protected virtual void AfterOperation(MethodType typ)
        { }

        #region IEditRecordRemoting Member

        public BaseObjects.EditRecord GetEditRecord(Guid id, Guid idUzivatel, bool history)
        {
            return Get(id, idUzivatel, history);
        }

        public List<BaseObjects.EditRecord> GetEditRecords(List<Guid> idRecords)
        {
            // A new List<EditRecord> is built item by item because List<Zamestnanec> is not
            // assignable to it. Order follows GetRecords, and an empty result stays empty.
            List<Zamestnanec> list = GetRecords(idRecords);
            List<BaseObjects.EditRecord> retList = new List<BaseObjects.EditRecord>();
            foreach (Zamestnanec ms in list)
            {
                retList.Add(ms);
            }
            return retList;
        }

        #endregion
    }
}
