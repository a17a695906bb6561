/*
 * Typed client for global-configuration records built on EditRecordClient. It exposes
 * EditRecord-typed wrappers around the base Get and GetRecords, and gives pass-through defaults
 * for the pre-check, select, parameter and post-operation hooks. It also declares lookups for
 * columns, licence, user configuration and system configuration, which throw
 * NotImplementedException unless a subclass overrides them.
 */
using System;
using System.Collections.Generic;
using System.Data.Common;
using BRILAVIO.BriroVio.Client.Global;
using BRILAVIO.BriroVio.Client.BaseObjects;

namespace BRILAVIO.BriroVio.Client.Core
{
    /// <summary>
    /// Klient agendy GlobalniKonfigurace; členy přepisuje GlobalniKonfiguraceService na serveru.
    /// </summary>
    public partial class GlobalniKonfiguraceClient : EditRecordClient<GlobalniKonfigurace>
    {
        /// <summary>
        /// These default pre-checks do nothing, so deletes and inserts proceed unless an override
        /// throws.
        /// </summary>
        protected virtual void CheckBeforeDelete(Guid id, Guid idUzivatel) { }
        protected virtual void CheckBeforeInsert(GlobalniKonfigurace obj, Guid idUzivatel) { }
        /// <summary>
        /// Háčky služby: null znamená bez námitek, AfterSelect vrací načtený objekt, ParameterModify příkaz.
        /// </summary>
        protected virtual ExecRecordResponse CheckBeforeUpdate(GlobalniKonfigurace obj, Guid idUzivatel, ExecRecordResponse response) { return null; }
        protected virtual ExecRecordResponse CheckBeforeInsert(GlobalniKonfigurace obj, Guid idUzivatel, ExecRecordResponse response) { return null; }
        protected virtual GlobalniKonfigurace AfterSelect(GlobalniKonfigurace obj, MethodType typ, DbDataReader reader) { return obj; }
        protected virtual DbCommand ParameterModify(DbCommand command, GlobalniKonfigurace obj, MethodType typ) { return command; }
        protected virtual void AfterOperation(MethodType typ) { }

        /// <summary>
        /// Returns the typed record from the base Get as an EditRecord, passing id, user and
        /// history flag straight through.
        /// </summary>
        public EditRecord GetEditRecord(Guid id, Guid idUzivatel, bool history)
        {
            return Get(id, idUzivatel, history);
        }

        public List<EditRecord> GetEditRecords(List<Guid> idRecords)
        {
            // ConvertAll only upcasts each element, so the result keeps the count and order
            // GetRecords returned.
            return GetRecords(idRecords).ConvertAll<EditRecord>(o => o);
        }

        /// <summary>
        /// In this class these lookups always throw; only an override gives them a result.
        /// </summary>
        public virtual List<AgendaPrvekConfig> GetColumns(GlobalniKonfigurace globalniKonfigurace) { throw new NotImplementedException(); }
        public virtual LicenceInfo GetLicenceInfo(GlobalniKonfigurace globalniKonfigurace) { throw new NotImplementedException(); }
        public virtual UserConfig GetUserConfig(GlobalniKonfigurace globalniKonfigurace) { throw new NotImplementedException(); }
        public virtual GlobalConfigSystem GetGlobalConfigSystem(GlobalniKonfigurace globalniKonfigurace) { throw new NotImplementedException(); }
    }
}
