/*
 * Server data packs of the Core module: each pack belongs to ParentRecord under its PrvekAlias,
 * LoadData fills Data from the database, and Save writes Data back through the BaseDataAccess
 * passed in. The base class shares the loading connection and two helpers for the user–role link
 * table. The Role and Uzivatel packs are mirror images over that table. The other packs store the
 * system and key–value configuration, the column settings and the rights to agendas.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.Common;
using System.Linq;

using BRILAVIO.BriroVio.Client.BaseObjects;
using BRILAVIO.BriroVio.Client.Core;
using BRILAVIO.BriroVio.Client.Global;
using BRILAVIO.BriroVio.Server.BaseDbObjects;
using BRILAVIO.BriroVio.Server.BaseDbObjects.BaseClientObjects;

namespace BRILAVIO.BriroVio.Server.CoreService
{
    /// <summary>
    /// Spolecny zaklad serverovych datovych balicku modulu Core (data prvku PrvekAlias navazana na ParentRecord).
    /// </summary>
    public abstract class CoreServerDataPack : IServerEmbeddedDataPack
    {
        /// <summary>
        /// Used by LoadData and the read helpers. Save and UlozitVazby take their own dataAccess
        /// parameter, which hides this field.
        /// </summary>
        protected BaseDataAccess dataAccess = BaseDataAccess.DataAccess;

        public abstract string PrvekAlias { get; }

        public object Data { get; set; }

        public EditRecord ParentRecord { get; set; }

        public abstract void LoadData();

        public abstract void Save(BaseDataAccess dataAccess, Guid idZmenil);

        /// <summary>
        /// By default deleting does nothing and reports success.
        /// </summary>
        public virtual bool Delete(BaseDataAccess dataAccess, Guid idZmenil, DateTime? casZmeny)
        {
            return true;
        }

        public List<string> GetSubitems()
        {
            return new List<string>();
        }

        public ListDataPackRecord GetListDataPackRecord(List<string> keys)
        {
            throw new NotImplementedException();
        }

        public bool CreateDataFromListDataPackRecord(ListDataPackRecord dataPackRecord)
        {
            throw new NotImplementedException();
        }

        /// <summary>
        /// Exactly one of the two ids is meant to be given, and the other is passed as null.
        /// sloupec picks the column read from each row: for example, ID_Role with a user id gives
        /// that user's roles.
        /// </summary>
        protected List<Guid> VazbyUzivatelRole(Guid? idUzivatel, Guid? idRole, string sloupec)
        {
            DbCommand command = dataAccess.CreateCommandProc("proc_UzivatelRoleSelect");
            dataAccess.CreateParameter(command, "qIdUzivatel", BaseDbType.Guid, ParameterDirection.Input, true, idUzivatel);
            dataAccess.CreateParameter(command, "qIdRole", BaseDbType.Guid, ParameterDirection.Input, true, idRole);
            List<Guid> ids = new List<Guid>();
            dataAccess.ExecuteReader(command, delegate(RowDataReader reader) { ids.Add(reader.Get<Guid>(sloupec)); });
            return ids;
        }

        /// <summary>
        /// Nahradi vazby uzivatele nebo role (ten z dvojice, ktery je null, se bere z polozek).
        /// </summary>
        protected void UlozitVazby(BaseDataAccess dataAccess, Guid? idUzivatel, Guid? idRole, IEnumerable<Guid> ids, Guid idZmenil)
        {
            // Saving replaces the links. For user U with ids [R1, R2], all of U's links are
            // deleted and then (U, R1) and (U, R2) are inserted. An empty list leaves U with no
            // links.
            DbCommand command = dataAccess.CreateCommandProc("proc_UzivatelRoleDelete");
            dataAccess.CreateParameter(command, "qIdUzivatel", BaseDbType.Guid, ParameterDirection.Input, true, idUzivatel);
            dataAccess.CreateParameter(command, "qIdRole", BaseDbType.Guid, ParameterDirection.Input, true, idRole);
            dataAccess.ExecuteNonQuery(command);
            foreach (Guid id in ids)
            {
                command = dataAccess.CreateCommandProc("proc_UzivatelRoleInsert");
                // The side passed as null is filled from the list item, so each insert has both
                // ids.
                dataAccess.CreateParameter(command, "qIdUzivatel", BaseDbType.Guid, ParameterDirection.Input, false, idUzivatel ?? id);
                dataAccess.CreateParameter(command, "qIdRole", BaseDbType.Guid, ParameterDirection.Input, false, idRole ?? id);
                dataAccess.CreateParameter(command, "qIdZmenil", BaseDbType.Guid, ParameterDirection.Input, false, idZmenil);
                dataAccess.ExecuteNonQuery(command);
            }
        }
    }

    /// <summary>
    /// Role uzivatele (prvek "sRole" zaznamu Uzivatel).
    /// </summary>
    public class RoleServerDataPack : CoreServerDataPack
    {
        public override string PrvekAlias { get { return "sRole"; } }

        public override void LoadData()
        {
            // Loads use IdRecordForDataLoad, while Save writes under IdRecord.
            Data = new RoleService(dataAccess).GetRecords(VazbyUzivatelRole(ParentRecord.IdRecordForDataLoad, null, "ID_Role"));
        }

        public override void Save(BaseDataAccess dataAccess, Guid idZmenil)
        {
            // Data must be a List<Role>, or the cast throws.
            UlozitVazby(dataAccess, ParentRecord.IdRecord, null, ((List<Role>)Data).Select(r => r.IdRecord), idZmenil);
        }
    }

    /// <summary>
    /// Uzivatele role (prvek "sUzivatele" zaznamu Role).
    /// </summary>
    public class UzivatelServerDataPack : CoreServerDataPack
    {
        public override string PrvekAlias { get { return "sUzivatele"; } }

        public override void LoadData()
        {
            Data = new UzivatelService(dataAccess).GetRecords(VazbyUzivatelRole(null, ParentRecord.IdRecordForDataLoad, "ID_Uzivatel"));
        }

        public override void Save(BaseDataAccess dataAccess, Guid idZmenil)
        {
            UlozitVazby(dataAccess, null, ParentRecord.IdRecord, ((List<Uzivatel>)Data).Select(u => u.IdRecord), idZmenil);
        }
    }

    /// <summary>
    /// Systemova cast globalni konfigurace (atributy domeny).
    /// </summary>
    public class GlobalConfigSystemServerDataPack : CoreServerDataPack
    {
        public override string PrvekAlias { get { return "GlobalConfigSystem"; } }

        public override void LoadData()
        {
            // ParentRecord must be a GlobalniKonfigurace.
            Data = new GlobalniKonfiguraceService(dataAccess).GetGlobalConfigSystem((GlobalniKonfigurace)ParentRecord);
        }

        public override void Save(BaseDataAccess dataAccess, Guid idZmenil)
        {
            GlobalConfigSystem data = (GlobalConfigSystem)Data;
            // MySQL REPLACE INTO deletes any row with the same key and inserts the new one, so the
            // system settings of one configuration are overwritten in full.
            DbCommand command = dataAccess.CreateCommandText(@"REPLACE INTO GlobalConfigSystem (ID_GlobalniKonfigurace, DomainLoginName, DomainAttribute, BravavelAttribute)
VALUES (@id, @domainLoginName, @domainAttribute, @bravavelAttribute)");
            dataAccess.CreateParameter(command, "id", ParentRecord.IdRecord);
            dataAccess.CreateParameter(command, "domainLoginName", data.DomainLoginName);
            dataAccess.CreateParameter(command, "domainAttribute", data.DomainAttribute);
            dataAccess.CreateParameter(command, "bravavelAttribute", data.BravavelAttribute);
            dataAccess.ExecuteNonQuery(command);
        }
    }

    /// <summary>
    /// Konfigurace uzivatele (jeho parametry v UzivatelConfig) nebo globalni konfigurace (v GlobalniKonfiguraceConfig), prvek "Konfigurace".
    /// </summary>
    public class KonfiguraceServerDataPack : CoreServerDataPack
    {
        public override string PrvekAlias { get { return "Konfigurace"; } }

        public override void LoadData()
        {
            // The parent's type picks the store: a user's own settings or the global
            // configuration.
            Data = ParentRecord is Uzivatel ? new UzivatelService(dataAccess).GetUserConfig((Uzivatel)ParentRecord)
                : new GlobalniKonfiguraceService(dataAccess).GetUserConfig((GlobalniKonfigurace)ParentRecord);
        }

        public override void Save(BaseDataAccess dataAccess, Guid idZmenil)
        {
            // Only the keys present in Values are written. Keys missing from the dictionary stay
            // in the database.
            foreach (KeyValuePair<string, string> item in ((UserConfig)Data).Values)
            {
                // The text SQL uses the same parameter names as the procedure, so one set of
                // parameters serves both. @sValue is used twice, for the insert and for the update
                // on a duplicate key.
                DbCommand command = ParentRecord is Uzivatel ? dataAccess.CreateCommandProc("proc_UzivatelConfigUlozit")
                    : dataAccess.CreateCommandText(@"INSERT INTO GlobalniKonfiguraceConfig (ID_GlobalniKonfigurace, Parameter, Value) VALUES (@qIdUzivatel, @sParameter, @sValue)
ON DUPLICATE KEY UPDATE Value = @sValue");
                dataAccess.CreateParameter(command, "qIdUzivatel", BaseDbType.Guid, ParameterDirection.Input, false, ParentRecord.IdRecord);
                dataAccess.CreateParameterString(command, "sParameter", BaseDbType.String, 100, ParameterDirection.Input, false, item.Key);
                // The key is limited to 100 characters and the value to 4000; only the value may
                // be null.
                dataAccess.CreateParameterString(command, "sValue", BaseDbType.String, 4000, ParameterDirection.Input, true, item.Value);
                dataAccess.ExecuteNonQuery(command);
            }
        }
    }

    /// <summary>
    /// Konfigurace sloupcu agend v globalni konfiguraci (prvek "Columns"): povinnost (RequireCustom) a kontrola duplicity
    /// prvku agend ve stromu agend.
    /// </summary>
    public class AgendaPrvekConfigServerDataPack : CoreServerDataPack
    {
        public override string PrvekAlias { get { return "Columns"; } }

        public override void LoadData()
        {
            Data = new GlobalniKonfiguraceService(dataAccess).GetColumns((GlobalniKonfigurace)ParentRecord);
        }

        public override void Save(BaseDataAccess dataAccess, Guid idZmenil)
        {
            // Only items with IsPrvek are written, matched by KeyField against rows that also have
            // IsPrvek = 1.
            foreach (AgendaPrvekConfig item in ((List<AgendaPrvekConfig>)Data).Where(i => i.IsPrvek))
            {
                DbCommand command = dataAccess.CreateCommandText("UPDATE AgendaStrom SET RequireCustom = @requireCustom, CheckDuplicity = @checkDuplicity WHERE KeyField = @keyField AND IsPrvek = 1");
                dataAccess.CreateParameter(command, "requireCustom", item.RequireCustom);
                dataAccess.CreateParameter(command, "checkDuplicity", item.CheckDuplicity);
                dataAccess.CreateParameter(command, "keyField", item.KeyField);
                dataAccess.ExecuteNonQuery(command);
            }
        }
    }

    /// <summary>
    /// Prava k agendam primo prirazena roli nebo uzivateli (prvek "AgendaPravo").
    /// </summary>
    public class AgendaPravoServerDataPack : CoreServerDataPack
    {
        public override string PrvekAlias { get { return "AgendaPravo"; } }

        public override void LoadData()
        {
            // Only this object's own rights, with no role rights added.
            Data = Nacist<AgendaPravoItem>(new List<Guid> { ParentRecord.IdRecordForDataLoad });
        }

        /// <summary>
        /// Vysledna prava uzivatele: jeho prima prava spolu s pravy jeho roli.
        /// </summary>
        public List<AgendaPravoRealItem> GetAgendaPravoReal()
        {
            // The user's roles plus the user itself: a user with two roles gives a list of three
            // ids.
            List<Guid> ids = VazbyUzivatelRole(ParentRecord.IdRecordForDataLoad, null, "ID_Role");
            ids.Add(ParentRecord.IdRecordForDataLoad);
            return Nacist<AgendaPravoRealItem>(ids);
        }

        private List<T> Nacist<T>(List<Guid> ids) where T : AgendaPravoItem
        {
            DbCommand command = dataAccess.CreateCommandProc("proc_AgendaPravoRoleSelectByIDList");
            // The ids are sent as one comma-separated string of quoted GUIDs, for example 'a','b'
            // for two ids.
            dataAccess.CreateParameterString(command, "sSeznamRoli", BaseDbType.String, int.MaxValue, ParameterDirection.Input, false,
                string.Join(",", ids.Select(id => "'" + id.ToString() + "'")));
            dataAccess.CreateParameter(command, "bPrima", BaseDbType.Boolean, ParameterDirection.Input, false, true);
            List<T> data = new List<T>();
            dataAccess.ExecuteReader(command, delegate(RowDataReader r)
            {
                // These 16 values, including the two trailing nulls, must match a constructor of T
                // in this order, because Activator picks the constructor from them.
                object[] hodnoty = { r.Get<string>("KeyField"), r.Get<string>("ParentField"), r.Get<string>("ColumnAlias"), r.Get<int>("Imageindex"), r.Get<int>("Sort"),
                    r.Get<bool>("IsPrvek"), r.Get<bool>("IsPravo"), r.Get<bool>("IsAgenda"), r.Get<bool>("IsSkupina"), r.Get<int>("IdSkupina"), r.Get<int?>("IdAgenda"),
                    r.Get<int?>("IdPravoTyp"), r.Get<int?>("IdPrvek"), r.Get<int?>("Zavislost"), null, null };
                T item = (T)Activator.CreateInstance(typeof(T), hodnoty);
                // The four result values are set between LockChanging and UnlockChanging(false).
                item.LockChanging();
                item.ResultState = r.Get<bool?>("ResultState");
                item.OptionDirect = r.Get<bool?>("OptionDirect");
                item.EditableDirect = r.Get<bool?>("EditableDirect");
                item.VisibleDirect = r.Get<bool?>("VisibleDirect");
                item.UnlockChanging(false);
                data.Add(item);
            });
            return data;
        }

        public override void Save(BaseDataAccess dataAccess, Guid idZmenil)
        {
            // Saving replaces all direct rights of the object. Items whose three Direct values are
            // all null get no row.
            DbCommand command = dataAccess.CreateCommandText("DELETE FROM AgendaPravo WHERE ID_Objekt = @id");
            dataAccess.CreateParameter(command, "id", ParentRecord.IdRecord);
            dataAccess.ExecuteNonQuery(command);
            foreach (AgendaPravoItem item in ((List<AgendaPravoItem>)Data).Where(i => i.OptionDirect != null || i.EditableDirect != null || i.VisibleDirect != null))
            {
                command = dataAccess.CreateCommandText(@"INSERT INTO AgendaPravo (ID_Objekt, KeyField, OptionDirect, EditableDirect, VisibleDirect, ID_Zmenil, CasZmeny)
VALUES (@id, @keyField, @option, @editable, @visible, @zmenil, NOW(3))");
                dataAccess.CreateParameter(command, "id", ParentRecord.IdRecord);
                dataAccess.CreateParameter(command, "keyField", item.KeyField);
                dataAccess.CreateParameter(command, "option", item.OptionDirect);
                dataAccess.CreateParameter(command, "editable", item.EditableDirect);
                dataAccess.CreateParameter(command, "visible", item.VisibleDirect);
                dataAccess.CreateParameter(command, "zmenil", idZmenil);
                dataAccess.ExecuteNonQuery(command);
            }
        }
    }
}
