/*
 * Typed edit-record client for Zona. It provides overridable check, select and command methods
 * with do-nothing or pass-through defaults, and two methods that return inherited loads as
 * EditRecord values.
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
    /// <p class="descr">Bezpečnostní zóna.</p>
    /// </summary>
    public partial class ZonaClient : EditRecordClient<Zona>
    {

        #region "PUT/POST"

        /// <summary>
        /// The default does not check the id or user.
        /// </summary>
        protected virtual void CheckBeforeDelete(System.Guid id, System.Guid idUzivatel)
        {
        }
        /// <summary>
        /// The void insert check is empty by default.
        /// </summary>
        protected virtual void CheckBeforeInsert(Zona obj, System.Guid idUzivatel)
        {
        }
        /// <summary>
        /// The default returns null and discards the incoming response.
        /// </summary>
        protected virtual ExecRecordResponse CheckBeforeUpdate(Zona obj, System.Guid idUzivatel, ExecRecordResponse response)
        {
            return null;
        }
        /// <summary>
        /// This ExecRecordResponse overload of CheckBeforeInsert also returns null unless a
        /// subclass overrides it.
        /// </summary>
        protected virtual ExecRecordResponse CheckBeforeInsert(Zona obj, System.Guid idUzivatel, ExecRecordResponse response)
        {
            return null;
        }
        /// <summary>
        /// The default returns the Zona as loaded and leaves the reader untouched.
        /// </summary>
        protected virtual Zona AfterSelect(Zona obj, MethodType typ, DbDataReader reader)
        {
            return obj;
        }
        /// <summary>
        /// The default returns the same command without changing any parameters.
        /// </summary>
        protected virtual DbCommand ParameterModify(DbCommand command, Zona obj, MethodType typ)
        {
            return command;
        }
        /// <summary>
        /// The default takes no action after any operation type.
        /// </summary>
        protected virtual void AfterOperation(MethodType typ)
        {
        }
        #endregion "PUT/POST"
        #region "Edit Methods"


        /// <summary>
        /// Passes id, user and history to the inherited Get and returns the Zona as an EditRecord.
        /// </summary>
        public EditRecord GetEditRecord(System.Guid id, System.Guid idUzivatel, bool history)
        {
            return Get(id, idUzivatel, history);
        }
        public List<EditRecord> GetEditRecords(List<System.Guid> idRecords)
        {
            List<Zona> records = GetRecords(idRecords);
            List<EditRecord> res = new List<EditRecord>();
            // Each Zona is added in the order GetRecords returned it.
            foreach (Zona r in records)
            {
                res.Add(r);
            }
            return res;
        }
        #endregion "Edit Methods"

    }
}
