/*
 * Typed edit-record client for PristupovyKalendar. It declares overridable check, select,
 * parameter and after-operation methods whose defaults pass values through or do nothing. It also
 * exposes the inherited Get and GetRecords through the common EditRecord type.
 */
using System;
using System.Data.Common;
using System.Collections.Generic;
using BRILAVIO.BriroVio.Client.Global;
using BRILAVIO.BriroVio.Client.Core;
using BRILAVIO.BriroVio.Client.BaseObjects;

namespace BRILAVIO.BriroVio.Client.Access
{
    /// <summary>
    /// <p class="descr">Přístupový kalendář.</p>
    /// </summary>
    public partial class PristupovyKalendarClient : EditRecordClient<PristupovyKalendar>
    {

        #region "PUT/POST"

        /// <summary>
        /// The default does nothing with the id and user. A subclass may override it.
        /// </summary>
        protected virtual void CheckBeforeDelete(System.Guid id, System.Guid idUzivatel)
        {
        }
        protected virtual void CheckBeforeInsert(PristupovyKalendar obj, System.Guid idUzivatel)
        {
        }
        /// <summary>
        /// The default ignores the object, the user and the incoming response, and returns null
        /// rather than that response.
        /// </summary>
        protected virtual ExecRecordResponse CheckBeforeUpdate(PristupovyKalendar obj, System.Guid idUzivatel, ExecRecordResponse response)
        {
            return null;
        }
        /// <summary>
        /// This is an overload of the void CheckBeforeInsert that also takes and returns an
        /// ExecRecordResponse. Like the update check, its default returns null.
        /// </summary>
        protected virtual ExecRecordResponse CheckBeforeInsert(PristupovyKalendar obj, System.Guid idUzivatel, ExecRecordResponse response)
        {
            return null;
        }
        /// <summary>
        /// The default returns the loaded object unchanged and does not read from the reader.
        /// </summary>
        protected virtual PristupovyKalendar AfterSelect(PristupovyKalendar obj, MethodType typ, DbDataReader reader)
        {
            return obj;
        }
        /// <summary>
        /// The default returns the same command with no parameters added or changed.
        /// </summary>
        protected virtual DbCommand ParameterModify(DbCommand command, PristupovyKalendar obj, MethodType typ)
        {
            return command;
        }
        protected virtual void AfterOperation(MethodType typ)
        {
        }
        #endregion "PUT/POST"
        #region "Edit Methods"


        /// <summary>
        /// Passes the arguments unchanged to the inherited Get and returns the calendar as its
        /// EditRecord base.
        /// </summary>
        public EditRecord GetEditRecord(System.Guid id, System.Guid idUzivatel, bool history)
        {
            return Get(id, idUzivatel, history);
        }
        public List<EditRecord> GetEditRecords(List<System.Guid> idRecords)
        {
            List<PristupovyKalendar> records = GetRecords(idRecords);
            List<EditRecord> res = new List<EditRecord>();
            // Adds each calendar to the result in the order GetRecords returned them.
            foreach (PristupovyKalendar r in records)
            {
                res.Add(r);
            }
            return res;
        }
        #endregion "Edit Methods"

    }
}
