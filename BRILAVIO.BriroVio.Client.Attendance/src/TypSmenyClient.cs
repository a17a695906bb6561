/*
 * Extends the TypSmeny edit-record client with protected virtual hooks that are no-ops by default.
 * Checks are empty or return null, AfterSelect returns its object, and ParameterModify returns its
 * command. The public pair forwards to Get and GetRecords and returns BaseObjects.EditRecord
 * results.
 */
using System;
using System.Collections.Generic;
using BRILAVIO.BriroVio.Client.Base;
using BRILAVIO.BriroVio.Client.Global;
using System.Data.Common;

namespace BRILAVIO.BriroVio.Client.Attendance
{
    public partial class TypSmenyClient : EditRecordClient<TypSmeny>
    {
        protected virtual void CheckBeforeDelete(Guid id, Guid idUzivatel)
        { }

        protected virtual void CheckBeforeInsert(TypSmeny obj, Guid idUzivatel)
        { }

        /// <summary>
        /// Returns null unless overridden; the insert overload with a response parameter behaves
        /// the same way.
        /// </summary>
        protected virtual ExecRecordResponse CheckBeforeUpdate(TypSmeny obj, Guid idUzivatel, ExecRecordResponse response)
        { return null; }

        protected virtual ExecRecordResponse CheckBeforeInsert(TypSmeny obj, Guid idUzivatel, ExecRecordResponse response)
        { return null; }

        protected virtual TypSmeny AfterSelect(TypSmeny obj, MethodType typ, DbDataReader reader)
        { return obj; }

        protected virtual DbCommand ParameterModify(DbCommand command, TypSmeny obj, MethodType typ)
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
            // List<TypSmeny> does not convert to List<EditRecord>, so the items are copied into a
            // new list in their original order; an empty result gives an empty list.
            List<TypSmeny> list = GetRecords(idRecords);
            List<BaseObjects.EditRecord> retList = new List<BaseObjects.EditRecord>();
            foreach (TypSmeny ms in list)
            {
                retList.Add(ms);
            }
            return retList;
        }

        #endregion
    }
}
