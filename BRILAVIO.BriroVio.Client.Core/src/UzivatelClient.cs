/*
 * Typed client for user records over EditRecordClient. Besides the standard default hooks and the
 * EditRecord wrappers, it declares lookups for roles, rights, inherited rights and user
 * configuration, plus a login check, all of which throw NotImplementedException here. Login and
 * logout go through public methods that forward to the protected virtual LogUserIn and LogUserOut.
 * A subclass therefore supplies the real behaviour by overriding those two, while callers keep the
 * same entry points.
 */
using System;
using System.Collections.Generic;
using System.Data.Common;
using BRILAVIO.BriroVio.Client.Global;
using BRILAVIO.BriroVio.Client.BaseObjects;

namespace BRILAVIO.BriroVio.Client.Core
{
    /// <summary>
    /// Klient agendy Uzivatel; členy přepisuje UzivatelService na serveru.
    /// </summary>
    public partial class UzivatelClient : EditRecordClient<Uzivatel>
    {
        protected virtual void CheckBeforeDelete(Guid id, Guid idUzivatel) { }
        protected virtual void CheckBeforeInsert(Uzivatel obj, Guid idUzivatel) { }
        /// <summary>
        /// Háčky služby: null znamená bez námitek, AfterSelect vrací načtený objekt, ParameterModify příkaz.
        /// </summary>
        protected virtual ExecRecordResponse CheckBeforeUpdate(Uzivatel obj, Guid idUzivatel, ExecRecordResponse response) { return null; }
        protected virtual ExecRecordResponse CheckBeforeInsert(Uzivatel obj, Guid idUzivatel, ExecRecordResponse response) { return null; }
        protected virtual Uzivatel AfterSelect(Uzivatel obj, MethodType typ, DbDataReader reader) { return obj; }
        protected virtual DbCommand ParameterModify(DbCommand command, Uzivatel obj, MethodType typ) { return command; }
        protected virtual void AfterOperation(MethodType typ) { }

        public EditRecord GetEditRecord(Guid id, Guid idUzivatel, bool history)
        {
            return Get(id, idUzivatel, history);
        }

        public List<EditRecord> GetEditRecords(List<Guid> idRecords)
        {
            return GetRecords(idRecords).ConvertAll<EditRecord>(o => o);
        }

        public virtual List<Role> GetRole(Uzivatel uzivatel) { throw new NotImplementedException(); }
        public virtual List<AgendaPravoItem> GetAgendaPravo(Uzivatel uzivatel) { throw new NotImplementedException(); }
        public virtual List<AgendaPravoRealItem> GetAgendaPravoReal(Uzivatel uzivatel) { throw new NotImplementedException(); }
        /// <summary>
        /// Takes role ids rather than a user, unlike the other lookups in this class.
        /// </summary>
        public virtual List<AgendaPravoItem> GetAgendaPravoForInherit(List<Guid> idsRole) { throw new NotImplementedException(); }
        public virtual UserConfig GetUserConfig(Uzivatel uzivatel) { throw new NotImplementedException(); }
        /// <summary>
        /// Throws here; an override must assign both out flags before returning, as the language
        /// requires for out parameters.
        /// </summary>
        public virtual bool CheckLogin(string login, out bool overovaniDomain, out bool autoLogin) { throw new NotImplementedException(); }

        /// <summary>
        /// Přihlásí uživatele podle způsobu v info; vrací přihlášeného uživatele a jeho osobu.
        /// </summary>
        public Uzivatel LogInUser(LoginInformation info, UserLogDetail detail, out Guid? idOsoba)
        {
            // Passes info, detail and the out parameter through unchanged, so idOsoba is whatever
            // LogUserIn assigns; with no override the call throws.
            return LogUserIn(info, detail, out idOsoba);
        }

        public void LogOutUser(Guid idUser, UserLogDetail detail)
        {
            // Forwards to LogUserOut, which throws unless overridden.
            LogUserOut(idUser, detail);
        }

        protected virtual Uzivatel LogUserIn(LoginInformation info, UserLogDetail detail, out Guid? idOsoba) { throw new NotImplementedException(); }
        protected virtual void LogUserOut(Guid idUser, UserLogDetail detail) { throw new NotImplementedException(); }
    }
}
