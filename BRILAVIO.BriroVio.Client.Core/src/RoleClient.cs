/*
 * Typed client for role records over EditRecordClient, with the same default hooks as the other
 * agenda clients: no-op checks, null responses, and records and commands returned unchanged. It
 * wraps single and bulk reads as EditRecord. The lookups for a role's users and agenda rights
 * throw NotImplementedException here.
 */
using System;
using System.Collections.Generic;
using System.Data.Common;
using BRILAVIO.BriroVio.Client.Global;
using BRILAVIO.BriroVio.Client.BaseObjects;

namespace BRILAVIO.BriroVio.Client.Core
{
    /// <summary>
    /// Klient agendy Role; členy přepisuje RoleService na serveru.
    /// </summary>
    public partial class RoleClient : EditRecordClient<Role>
    {
        protected virtual void CheckBeforeDelete(Guid id, Guid idUzivatel) { }
        protected virtual void CheckBeforeInsert(Role obj, Guid idUzivatel) { }
        /// <summary>
        /// Háčky služby: null znamená bez námitek, AfterSelect vrací načtený objekt, ParameterModify příkaz.
        /// </summary>
        protected virtual ExecRecordResponse CheckBeforeUpdate(Role obj, Guid idUzivatel, ExecRecordResponse response) { return null; }
        protected virtual ExecRecordResponse CheckBeforeInsert(Role obj, Guid idUzivatel, ExecRecordResponse response) { return null; }
        protected virtual Role AfterSelect(Role obj, MethodType typ, DbDataReader reader) { return obj; }
        protected virtual DbCommand ParameterModify(DbCommand command, Role obj, MethodType typ) { return command; }
        protected virtual void AfterOperation(MethodType typ) { }

        /// <summary>
        /// Lets callers that work with untyped EditRecord read a role through the typed base Get.
        /// </summary>
        public EditRecord GetEditRecord(Guid id, Guid idUzivatel, bool history)
        {
            return Get(id, idUzivatel, history);
        }

        public List<EditRecord> GetEditRecords(List<Guid> idRecords)
        {
            // Element-wise upcast that keeps the count and order of the base list.
            return GetRecords(idRecords).ConvertAll<EditRecord>(o => o);
        }

        /// <summary>
        /// Both lookups throw in this class and give data only through an override.
        /// </summary>
        public virtual List<Uzivatel> GetUzivatele(Role role) { throw new NotImplementedException(); }
        public virtual List<AgendaPravoItem> GetAgendaPravo(Role role) { throw new NotImplementedException(); }
    }
}
