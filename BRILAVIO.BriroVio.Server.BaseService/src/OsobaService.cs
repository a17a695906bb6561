/*
 * Reads and writes person records on the server by calling stored procedures through a
 * BaseDataAccess instance, and loads related data (photo, activities, cost circles, work units,
 * organisational tree) through server data packs. ExecRecord sends each edit request to the
 * private Insert, Update or Delete. Insert and Update fill the full parameter list of their
 * procedure, pass the command through ParameterModify, run it via EditOperations and then call
 * AfterOperation. Get and GetRecords map result rows to Osoba objects, including user-defined
 * columns and the AfterSelect step. Every insert is gated by a license person-count check, and an
 * update keeps the stored PIN when the incoming PIN equals PINConst.
 */
using System;
using System.Collections.Generic;
using System.Data.Common;
using BRILAVIO.BriroVio.Server.BaseDbObjects;
using BRILAVIO.BriroVio.Server.BaseDbObjects.BaseClientObjects;
using BRILAVIO.BriroVio.Client.Global;
using BRILAVIO.BriroVio.Client.Base;
using System.Data;
using BRILAVIO.BriroVio.Client.BaseObjects;
using BRILAVIO.BriroVio.Server.GlobalService;

namespace BRILAVIO.BriroVio.Server.BaseService
{
    /// <summary>
    /// Zprostředkování operací se třídou <see cref="Osoba"/>.
    /// </summary>
    public class OsobaService : Client.Base.OsobaClient, IAgendaService
    {
        /// <summary>
        /// An update whose PIN equals this exact value does not overwrite the stored PIN.
        /// ParameterModify instead reads the current PIN back from the database and sends that
        /// value.
        /// </summary>
        const string PINConst = "X@X@";
        /// <summary>
        /// Same value as ID_Agenda, kept as a constant for the calls to CommonService and
        /// EditOperations that take the agenda id.
        /// </summary>
        const int agendaId = (int)KodAgenda.Osoby;

        /// <summary>
        /// Connection and command factory used by every query in this class. The parameterless
        /// constructor takes the shared BaseDataAccess.DataAccess instance; the other constructor
        /// takes the one it is given.
        /// </summary>
        private BaseDataAccess dataAccess;
        /// <summary>
        /// Databázové třídy.
        /// </summary>
        public BaseDataAccess DataAccess { get { return dataAccess; } set { dataAccess = value; } }

        /// <summary>
        /// Identifikace agendy.
        /// </summary>
        public int ID_Agenda { get { return (int)KodAgenda.Osoby; } }

        /// <summary>
        /// Konstruktor.
        /// </summary>
        public OsobaService()
        {
            // Binds the service to the static BaseDataAccess.DataAccess instance. Services created
            // with new OsobaService() inside this class (in Update and ParameterModify) therefore
            // run on that instance, not on the caller's.
            dataAccess = BaseDataAccess.DataAccess;
        }

        /// <summary>
        /// Konstruktor.
        /// </summary>
        public OsobaService(BaseDataAccess dataAccess)
        {
            // No null check here: a null argument only fails later, at the first CreateCommandProc
            // call.
            this.dataAccess = dataAccess;
        }

        /// <summary>
        /// Kontrola oprávnění před smazáním záznamu.
        /// </summary>
        /// <param name="id">Identifikace záznamu.</param>
        /// <param name="idUzivatel">Identifikace uživatele.</param>
        protected override void CheckBeforeDelete(Guid id, Guid idUzivatel)
        {
            // For a record that IsCurrentRecord does not report as current, the method returns
            // without checking the delete right, and the delete goes ahead.
            if (!new CommonService().IsCurrentRecord(agendaId, id)) return;
            if (!new EditOperations().HasPravoObjektDelete(idUzivatel, id))
            {
                // The exception is untyped and carries only this message. Delete(request) turns it
                // into a DBException response, not a Trouble response.
                throw new Exception("Prava mazat objekt");
            }
        }

        /// <summary>
        /// Provedeni editačního příkazu podle typu požadavku.
        /// </summary>
        /// <param name="request">Požadavek na provedeni editačního příkazu.</param>
        /// <param name="response">Odpověď na požadavek.</param>
        public override void ExecRecord(ExecRecordRequest request, out ExecRecordResponse response)
        {
            // Stays null for any ExecType other than Insert, Update or Delete. Callers then get no
            // response object at all, not an error result.
            response = null;
            switch (request.ExecType)
            {
                case ExecRecordType.Insert: Insert(request, out response); break;
                case ExecRecordType.Update: Update(request, out response); break;
                case ExecRecordType.Delete: Delete(request, out response); break;
                default: return;
            }
        }

        /// <summary>
        /// Smazání záznamu.
        /// </summary>
        /// <param name="id">Identifikace záznamu.</param>
        /// <param name="idUzivatel">Identifikace uživatele.</param>
        /// <exeption cref="Exception">Databázová výjimka.</exeption>
        public override void DeleteById(Guid id, Guid idUzivatel)
        {
            // Runs before the command is built, so a failed rights check throws before anything
            // reaches the database.
            CheckBeforeDelete(id, idUzivatel);
            DbCommand comm = dataAccess.CreateCommandProc("proc_OsobaDelete");
            // The return parameter is added first, before the input parameters.
            // EditOperations.ExecDelete receives the command ready to run.
            dataAccess.CreateParameterReturn(comm);
            dataAccess.CreateParameter(comm, "ID_Osoba", BaseDbType.Guid, ParameterDirection.Input, false, id);
            dataAccess.CreateParameter(comm, "ID_Zmenil", BaseDbType.Guid, ParameterDirection.Input, false, idUzivatel);
            EditOperations o = new EditOperations(dataAccess);
            // ExecDelete is given only a fresh Osoba carrying the id, not a loaded record. Nothing
            // beyond the identity is available to it.
            o.ExecDelete(comm, new Osoba(id), idUzivatel);
        }

        /// <summary>
        /// Načtení záznamu.
        /// </summary>
        /// <param name="id">Identifikace záznamu.</param>
        /// <param name="idUzivatel">Identifikace uživatele.</param>
        /// <param name="history">true = načíst z historie; false = načíst z aktuálních.</param>
        /// <returns>Načtený záznam.</returns>
        public override Osoba Get(Guid id, Guid idUzivatel, Boolean history)
        {
            Osoba obj;
            // Calls the same procedure as GetPIN, but here with the caller's user id and the
            // history flag. When history is true the row id is read from ID_HistOsoba instead of
            // ID_Osoba.
            DbCommand comm = dataAccess.CreateCommandProc("proc_OsobaSelect");
            dataAccess.CreateParameter(comm, "ID_Osoba", BaseDbType.Guid, ParameterDirection.Input, false, id);
            dataAccess.CreateParameter(comm, "ID_Zmenil", BaseDbType.Guid, ParameterDirection.Input, false, idUzivatel);
            dataAccess.CreateParameter(comm, "History", BaseDbType.Boolean, ParameterDirection.Input, false, history);
            List<Osoba> result = new List<Osoba>();
            // The names of user-defined columns for this agenda. Only the keys are used below; the
            // bool values in the dictionary are not read.
            Dictionary<string, bool> u = new CommonService().GetUzivatelskeSloupce((int)KodAgenda.Osoby);
            dataAccess.ExecuteReader(comm, delegate(DbDataReader reader)
            {
                RowDataReader datareader = new RowDataReader(reader);
                // ReadNext is checked before reader.Read(). When it is false, no further row is
                // consumed and the loop ends.
                while (datareader.ReadNext && reader.Read())
                {
                    // The history flag picks the id column. For example, Get(id, user, true)
                    // builds the object from ID_HistOsoba, so its IdRecord is the history row id,
                    // not the person id.
                    obj = new Osoba(datareader.Get<Guid>(history ? "ID_HistOsoba" : "ID_Osoba"),
                        datareader.Get<DateTime>("CasZmeny"),
                        datareader.Get<Guid>("ID_Zmenil"),
                        datareader.Get<String>("Zmenil"),
                        history);
                    // All field assignments below happen between LockChanging and
                    // UnlockChanging(false), including the user columns and AfterSelect.
                    obj.LockChanging();

                    obj.Jmeno = datareader.Get<String>("Jmeno");
                    obj.Poznamka = datareader.Get<String>("Poznamka");
                    obj.Prijmeni = datareader.Get<String>("Prijmeni");
                    obj.PrijmeniRodne = datareader.Get<String>("PrijmeniRodne");
                    obj.TitulPred = datareader.Get<String>("TitulPred");
                    obj.TitulZa = datareader.Get<String>("TitulZa");
                    obj.DatumNarozeni = datareader.Get<DateTime?>("DatumNarozeni");
                    obj.RodneCislo = datareader.Get<String>("RodneCislo");
                    obj.OsobniCislo = datareader.Get<String>("OsobniCislo");
                    obj.Pohlavi = datareader.Get<Int32>("Pohlavi");
                    obj.PIN = datareader.Get<String>("PIN");
                    // When the column is not null, a second lookup runs through
                    // OrganizacniStrukturaService for each row while this reader is still open.
                    // That lookup uses Guid.Empty as the user and current (non-history) data.
                    obj.OrganizacniStruktura = datareader.Get<Guid?>("ID_OrganizacniStruktura") == null ? null : new OrganizacniStrukturaService().Get(datareader.Get<Guid>("ID_OrganizacniStruktura"), Guid.Empty, false);

                    obj.CisloUctu = datareader.Get<String>("CisloUctu");
                    obj.KodBanky = datareader.Get<String>("KodBanky");
                    obj.VariabilniSymbol = datareader.Get<String>("VariabilniSymbol");
                    obj.SpecifickySymbol = datareader.Get<String>("SpecifickySymbol");

                    obj.Ulice = datareader.Get<String>("Ulice");
                    obj.Obec = datareader.Get<String>("Obec");
                    obj.PSC = datareader.Get<String>("PSC");
                    obj.CisloPopisne = datareader.Get<String>("CisloPopisne");
                    obj.Stat = datareader.Get<String>("Stat");

                    // Copies the raw value of every result column whose name is a registered user
                    // column. A column missing from the result set is simply not added.
                    for (int i = 0; i < reader.FieldCount; i++)
                    {
                        if (u.ContainsKey(reader.GetName(i)))
                        {
                            obj.AddUserColValue(reader.GetName(i), reader.GetValue(i));
                        }
                    }

                    // AfterSelect reads ImageIndex by name from the same reader, so the
                    // procedure's result must contain that column, or the indexer throws.
                    obj = AfterSelect(obj, MethodType.Get, reader);
                    obj.UnlockChanging(false);
                    result.Add(obj);
                }
            });
            // Only the first row counts. Further rows are still mapped, including the nested
            // organisational-structure lookups, but are discarded. The method returns null when no
            // row came back.
            return result.Count > 0 ? result[0] : null;
        }

        /// <summary>
        /// Načtení záznamů ze seznamu.
        /// </summary>
        /// <param name="idRecords">Seznam identifikací záznamů.</param>
        /// <returns>Načtené záznamy.</returns>
        public override List<Osoba> GetRecords(List<Guid> idRecords)
        {
            Osoba obj;
            DbCommand comm = dataAccess.CreateCommandProc("proc_OsobaSelectList");
            // CommonService builds the filter value from the list of ids. The parameter size is
            // Int32.MaxValue, so a long id list is not truncated by a declared length.
            dataAccess.CreateParameterString(comm, "Podminka", BaseDbType.String, Int32.MaxValue, ParameterDirection.Input, false, new CommonService().GetPodminka(idRecords));
            Dictionary<string, bool> u = new CommonService().GetUzivatelskeSloupce((int)KodAgenda.Osoby);
            List<Osoba> result = new List<Osoba>();
            dataAccess.ExecuteReader(comm, delegate(DbDataReader reader)
            {
                // Column ordinals are looked up once, before the first row, and reused for every
                // row. A column missing from the result throws here, even when no rows follow.
                Int32 colOsoba_ID_Osoba = reader.GetOrdinal("ID_Osoba");
                Int32 colOsoba_CasZmeny = reader.GetOrdinal("CasZmeny");
                Int32 colOsoba_ID_Zmenil = reader.GetOrdinal("ID_Zmenil");
                Int32 colOsoba_Zmenil = reader.GetOrdinal("Zmenil");
                Int32 colOsoba_Jmeno = reader.GetOrdinal("Jmeno");
                Int32 colOsoba_Poznamka  = reader.GetOrdinal("Poznamka");
                Int32 colOsoba_Prijmeni = reader.GetOrdinal("Prijmeni");
                Int32 colOsoba_PrijmeniRodne = reader.GetOrdinal("PrijmeniRodne");
                Int32 colOsoba_TitulPred = reader.GetOrdinal("TitulPred");
                Int32 colOsoba_TitulZa = reader.GetOrdinal("TitulZa");
                Int32 colOsoba_DatumNarozeni = reader.GetOrdinal("DatumNarozeni");
                Int32 colOsoba_RodneCislo = reader.GetOrdinal("RodneCislo");
                Int32 colOsoba_OsobniCislo = reader.GetOrdinal("OsobniCislo");
                Int32 colOsoba_Pohlavi = reader.GetOrdinal("Pohlavi");
                Int32 colOsoba_PIN = reader.GetOrdinal("PIN");
                Int32 colOsoba_ID_OrganizacniStruktura = reader.GetOrdinal("ID_OrganizacniStruktura");
                Int32 colOsoba_CisloUctu = reader.GetOrdinal("CisloUctu");
                Int32 colOsoba_KodBanky = reader.GetOrdinal("KodBanky");
                Int32 colOsoba_VariabilniSymbol = reader.GetOrdinal("VariabilniSymbol");
                Int32 colOsoba_SpecifickySymbol = reader.GetOrdinal("SpecifickySymbol");
                Int32 colOsoba_Ulice = reader.GetOrdinal("Ulice");
                Int32 colOsoba_Obec = reader.GetOrdinal("Obec");
                Int32 colOsoba_PSC = reader.GetOrdinal("PSC");
                Int32 colOsoba_CisloPopisne = reader.GetOrdinal("CisloPopisne");
                Int32 colOsoba_Stat = reader.GetOrdinal("Stat");
                RowDataReader datareader = new RowDataReader(reader);
                while (datareader.ReadNext && reader.Read())
                {
                    // The list procedure has no history variant: each object is built from
                    // ID_Osoba with history set to false.
                    obj = new Osoba(datareader.Get<Guid>(colOsoba_ID_Osoba),
                        datareader.Get<DateTime>(colOsoba_CasZmeny),
                        datareader.Get<Guid>(colOsoba_ID_Zmenil),
                        datareader.Get<String>(colOsoba_Zmenil),
                        false);
                    obj.LockChanging();

                    obj.Jmeno = datareader.Get<String>(colOsoba_Jmeno);
                    obj.Poznamka = datareader.Get<String>(colOsoba_Poznamka);
                    obj.Prijmeni = datareader.Get<String>(colOsoba_Prijmeni);
                    obj.PrijmeniRodne = datareader.Get<String>(colOsoba_PrijmeniRodne);
                    obj.TitulPred = datareader.Get<String>(colOsoba_TitulPred);
                    obj.TitulZa = datareader.Get<String>(colOsoba_TitulZa);
                    obj.DatumNarozeni = datareader.Get<DateTime?>(colOsoba_DatumNarozeni);
                    obj.RodneCislo = datareader.Get<String>(colOsoba_RodneCislo);
                    obj.OsobniCislo = datareader.Get<String>(colOsoba_OsobniCislo);
                    obj.Pohlavi = datareader.Get<Int32>(colOsoba_Pohlavi);
                    obj.PIN = datareader.Get<String>(colOsoba_PIN);
                    // As in Get, a non-null structure id triggers a separate
                    // OrganizacniStrukturaService.Get call for every row, with an empty user id.
                    obj.OrganizacniStruktura = datareader.Get<Guid?>(colOsoba_ID_OrganizacniStruktura) == null ? null : new OrganizacniStrukturaService().Get(datareader.Get<Guid>(colOsoba_ID_OrganizacniStruktura), Guid.Empty, false);

                    obj.CisloUctu = datareader.Get<String>(colOsoba_CisloUctu);
                    obj.KodBanky = datareader.Get<String>(colOsoba_KodBanky);
                    obj.VariabilniSymbol = datareader.Get<String>(colOsoba_VariabilniSymbol);
                    obj.SpecifickySymbol = datareader.Get<String>(colOsoba_SpecifickySymbol);

                    obj.Ulice = datareader.Get<String>(colOsoba_Ulice);
                    obj.Obec = datareader.Get<String>(colOsoba_Obec);
                    obj.PSC = datareader.Get<String>(colOsoba_PSC);
                    obj.CisloPopisne = datareader.Get<String>(colOsoba_CisloPopisne);
                    obj.Stat = datareader.Get<String>(colOsoba_Stat);

                    for (int i = 0; i < reader.FieldCount; i++)
                    {
                        if (u.ContainsKey(reader.GetName(i)))
                        {
                            obj.AddUserColValue(reader.GetName(i), reader.GetValue(i));
                        }
                    }

                    // Passes GetList rather than Get. AfterSelect treats both the same, so
                    // ImageIndex must be present in this result set too.
                    obj = AfterSelect(obj, MethodType.GetList, reader);
                    obj.UnlockChanging(false);
                    result.Add(obj);
                }
            });
            // Returns an empty list, never null, when no ids match.
            return result;
        }

        /// <summary>
        /// Akce po provedení databázové operace.
        /// </summary>
        /// <param name="obj">Záznam.</param>
        /// <param name="typ">Provedená operace.</param>
        /// <param name="reader">Čtečka dat.</param>
        /// <returns>Záznam.</returns>
        protected override Osoba AfterSelect(Osoba obj, MethodType typ, DbDataReader reader)
        {
            // Only Get and GetList are handled. For any other MethodType the object is returned
            // unchanged.
            switch (typ)
            {
                case MethodType.Get:
                case MethodType.GetList:
                    // A DBNull value leaves ImageIndex at whatever the Osoba constructor set. A
                    // non-null value must be a boxed Int32, or the cast throws
                    // InvalidCastException.
                    if (reader["ImageIndex"] != DBNull.Value)
                        obj.ImageIndex = (Int32)reader["ImageIndex"];
                    break;
            }
            return obj;
        }

        /// <summary>
        /// Obnovení smazaného záznamu.
        /// </summary>
        /// <param name="id">Identifikace obnovovaného záznamu.</param>
        /// <param name="idUzivatel">Uživatel provádějící obnovu.</param>
        /// <param name="restoreResult">OUT hodnota určující jestli obnovení proběhlo v pořádku a pokud ne, co bylo důvodem.</param>
        /// <param name="subItems">OUT hodnota obsahuje záznamy, které na obnovovaný záznam odkazují a tudíž se nedají obnovit.</param>
        public override void RestoreRecord(Guid id, Guid idUzivatel, out ExecRestoreRecordResult restoreResult, out List<String> subItems)
        {
            Guid idOrigRecord;

            // When IsValidRestoreRecord rejects the request, its restoreResult is passed through
            // as is and no restore work is done.
            if (!new EditOperations().IsValidRestoreRecord(agendaId, id, idUzivatel, out restoreResult, out idOrigRecord))
            {
                subItems = null;
                return;
            }

            // Loads the historical snapshot (history = true) under the id that
            // IsValidRestoreRecord returned, not under the id given by the caller.
            Osoba obj = Get(idOrigRecord, idUzivatel, true);
            // subItems is filled by GetRestoreRecordDataPacks. A non-empty list stops the restore
            // with MainNoSummaryKeys and leaves that list in the out parameter for the caller.
            List<IServerEmbeddedDataPack> l = new EditOperations().GetRestoreRecordDataPacks(obj, out subItems);
            if (subItems.Count > 0)
            {
                restoreResult = ExecRestoreRecordResult.MainNoSummaryKeys;
                return;
            }

            try
            {
                // CopyId re-keys the snapshot to the requested id before it goes to the restore
                // Insert. That Insert also runs the license check and throws when it fails.
                Insert((Osoba)obj.CopyId(id), idUzivatel, l);
                subItems = null;
                restoreResult = ExecRestoreRecordResult.Ok;
            }
            catch (Exception e)
            {
                // Only an exception whose message is exactly Duplicity becomes a result value. Any
                // other exception, including the license failure, is rethrown as a new Exception
                // carrying just the message.
                if (e.Message == "Duplicity")
                {
                    restoreResult = ExecRestoreRecordResult.Duplicity;
                    subItems = null;
                }
                else throw new Exception(e.Message);
            }
        }

        //
        // private metody
        //

        /// <summary>
        /// Přidání záznamu.
        /// </summary>
        /// <param name="obj">Přidávaný záznam.</param>
        /// <param name="idUzivatel">Identifikace uživatele.</param>
        /// <param name="serverEmbDataPack">Seznam DataPacků, nutných pro obnovu záznamu.</param>
        /// <exeption cref="Exception">Databázová výjimka.</exeption>
        void Insert(Osoba obj, Guid idUzivatel, List<IServerEmbeddedDataPack> serverEmbDataPack)
        {
            // The throwing overload of the license check, because this path reports failure by
            // exception rather than by response.
            CheckBeforeInsert(obj, idUzivatel);
            DbCommand comm = dataAccess.CreateCommandProc("proc_OsobaInsert");
            dataAccess.CreateParameterReturn(comm);
            dataAccess.CreateParameter(comm, "ID_Osoba", BaseDbType.Guid, ParameterDirection.Input, false, obj.IdRecord);
            dataAccess.CreateParameter(comm, "ID_Zmenil", BaseDbType.Guid, ParameterDirection.Input, false, idUzivatel);
            // Every string field is sent as String.Empty when null, so the procedure never
            // receives a null for these parameters. The numbers are the declared parameter sizes,
            // for example 4 for PIN and 4000 for Poznamka.
            dataAccess.CreateParameterString(comm, "Jmeno", BaseDbType.String, 100, ParameterDirection.Input, false, obj.Jmeno == null ? String.Empty : obj.Jmeno);
            dataAccess.CreateParameterString(comm, "Poznamka", BaseDbType.String, 4000, ParameterDirection.Input, false, obj.Poznamka == null ? String.Empty : obj.Poznamka);
            dataAccess.CreateParameterString(comm, "Prijmeni", BaseDbType.String, 100, ParameterDirection.Input, false, obj.Prijmeni == null ? String.Empty : obj.Prijmeni);
            dataAccess.CreateParameterString(comm, "PrijmeniRodne", BaseDbType.String, 100, ParameterDirection.Input, false, obj.PrijmeniRodne == null ? String.Empty : obj.PrijmeniRodne);
            dataAccess.CreateParameterString(comm, "TitulPred", BaseDbType.String, 30, ParameterDirection.Input, false, obj.TitulPred == null ? String.Empty : obj.TitulPred);
            dataAccess.CreateParameterString(comm, "TitulZa", BaseDbType.String, 30, ParameterDirection.Input, false, obj.TitulZa == null ? String.Empty : obj.TitulZa);
            // The only field passed as nullable (the fifth argument is true), so a missing birth
            // date is allowed.
            dataAccess.CreateParameter(comm, "DatumNarozeni", BaseDbType.Date, ParameterDirection.Input, true, obj.DatumNarozeni);
            dataAccess.CreateParameterString(comm, "RodneCislo", BaseDbType.String, 10, ParameterDirection.Input, false, obj.RodneCislo == null ? String.Empty : obj.RodneCislo);
            dataAccess.CreateParameterString(comm, "OsobniCislo", BaseDbType.String, 10, ParameterDirection.Input, false, obj.OsobniCislo == null ? String.Empty : obj.OsobniCislo);
            dataAccess.CreateParameter(comm, "Pohlavi", BaseDbType.Int32, ParameterDirection.Input, false, obj.Pohlavi);
            dataAccess.CreateParameterString(comm, "PIN", BaseDbType.String, 4, ParameterDirection.Input, false, obj.PIN == null ? String.Empty : obj.PIN);
            // The ID_OrganizacniStruktura parameter is added only when a structure is set.
            // Otherwise it is left out of the command entirely.
            if (obj.OrganizacniStruktura != null) dataAccess.CreateParameter(comm, "ID_OrganizacniStruktura", BaseDbType.Guid, ParameterDirection.Input, true, obj.OrganizacniStruktura.IdRecord);
            dataAccess.CreateParameterString(comm, "CisloUctu", BaseDbType.String, 30, ParameterDirection.Input, false, obj.CisloUctu == null ? String.Empty : obj.CisloUctu);
            dataAccess.CreateParameterString(comm, "KodBanky", BaseDbType.String, 10, ParameterDirection.Input, false, obj.KodBanky == null ? String.Empty : obj.KodBanky);
            dataAccess.CreateParameterString(comm, "VariabilniSymbol", BaseDbType.String, 30, ParameterDirection.Input, false, obj.VariabilniSymbol == null ? String.Empty : obj.VariabilniSymbol);
            dataAccess.CreateParameterString(comm, "SpecifickySymbol", BaseDbType.String, 30, ParameterDirection.Input, false, obj.SpecifickySymbol == null ? String.Empty : obj.SpecifickySymbol);
            dataAccess.CreateParameterString(comm, "Ulice", BaseDbType.String, 100, ParameterDirection.Input, false, obj.Ulice == null ? String.Empty : obj.Ulice);
            dataAccess.CreateParameterString(comm, "Obec", BaseDbType.String, 100, ParameterDirection.Input, false, obj.Obec == null ? String.Empty : obj.Obec);
            dataAccess.CreateParameterString(comm, "PSC", BaseDbType.String, 30, ParameterDirection.Input, false, obj.PSC == null ? String.Empty : obj.PSC);
            dataAccess.CreateParameterString(comm, "CisloPopisne", BaseDbType.String, 30, ParameterDirection.Input, false, obj.CisloPopisne == null ? String.Empty : obj.CisloPopisne);
            dataAccess.CreateParameterString(comm, "Stat", BaseDbType.String, 100, ParameterDirection.Input, false, obj.Stat == null ? String.Empty : obj.Stat);
            // Set to true only on this restore path. The request-based Insert never adds this
            // parameter.
            dataAccess.CreateParameter(comm, "ObnovaZaznamu", BaseDbType.Boolean, ParameterDirection.Input, false, true);

            // ParameterModify acts only on Update. For MethodType.Restore the command comes back
            // unchanged.
            comm = ParameterModify(comm, obj, MethodType.Restore);
            EditOperations o = new EditOperations(dataAccess);
            // Unlike the request-based insert, this call takes the agenda id and the restore data
            // packs, and returns no response. Failures surface as exceptions, which RestoreRecord
            // catches.
            o.ExecInsert((int)KodAgenda.Osoby, comm, obj, idUzivatel, serverEmbDataPack);
            // Runs only when ExecInsert did not throw.
            AfterOperation(MethodType.Restore);
        }

        /// <summary>
        /// Přidání záznamu.
        /// </summary>
        /// <param name="request">Požadavek na provedeni editačního příkazu.</param>
        /// <param name="response">Výstupní zpráva.</param>
        void Insert(ExecRecordRequest request, out ExecRecordResponse response)
        {
            Osoba obj = (Osoba)request.Record;
            response = null;
            // A non-null response here means the license check failed (LicensceNotEnough). The
            // method returns before any command is built.
            if ((response = CheckBeforeInsert(obj, request.IdUzivatel, response)) != null) return;

            DbCommand comm = dataAccess.CreateCommandProc("proc_OsobaInsert");
            dataAccess.CreateParameterReturn(comm);
            dataAccess.CreateParameter(comm, "ID_Osoba", BaseDbType.Guid, ParameterDirection.Input, false, obj.IdRecord);
            dataAccess.CreateParameter(comm, "ID_Zmenil", BaseDbType.Guid, ParameterDirection.Input, false, request.IdUzivatel);
            // The parameter list matches the restore Insert above, except that ObnovaZaznamu is
            // not added.
            dataAccess.CreateParameterString(comm, "Jmeno", BaseDbType.String, 100, ParameterDirection.Input, false, obj.Jmeno == null ? String.Empty : obj.Jmeno);
            dataAccess.CreateParameterString(comm, "Poznamka", BaseDbType.String, 4000, ParameterDirection.Input, false, obj.Poznamka == null ? String.Empty : obj.Poznamka);
            dataAccess.CreateParameterString(comm, "Prijmeni", BaseDbType.String, 100, ParameterDirection.Input, false, obj.Prijmeni == null ? String.Empty : obj.Prijmeni);
            dataAccess.CreateParameterString(comm, "PrijmeniRodne", BaseDbType.String, 100, ParameterDirection.Input, false, obj.PrijmeniRodne == null ? String.Empty : obj.PrijmeniRodne);
            dataAccess.CreateParameterString(comm, "TitulPred", BaseDbType.String, 30, ParameterDirection.Input, false, obj.TitulPred == null ? String.Empty : obj.TitulPred);
            dataAccess.CreateParameterString(comm, "TitulZa", BaseDbType.String, 30, ParameterDirection.Input, false, obj.TitulZa == null ? String.Empty : obj.TitulZa);
            dataAccess.CreateParameter(comm, "DatumNarozeni", BaseDbType.Date, ParameterDirection.Input, true, obj.DatumNarozeni);
            dataAccess.CreateParameterString(comm, "RodneCislo", BaseDbType.String, 10, ParameterDirection.Input, false, obj.RodneCislo == null ? String.Empty : obj.RodneCislo);
            dataAccess.CreateParameterString(comm, "OsobniCislo", BaseDbType.String, 10, ParameterDirection.Input, false, obj.OsobniCislo == null ? String.Empty : obj.OsobniCislo);
            dataAccess.CreateParameter(comm, "Pohlavi", BaseDbType.Int32, ParameterDirection.Input, false, obj.Pohlavi);
            dataAccess.CreateParameterString(comm, "PIN", BaseDbType.String, 4, ParameterDirection.Input, false, obj.PIN == null ? String.Empty : obj.PIN);
            if (obj.OrganizacniStruktura != null) dataAccess.CreateParameter(comm, "ID_OrganizacniStruktura", BaseDbType.Guid, ParameterDirection.Input, true, obj.OrganizacniStruktura.IdRecord);
            dataAccess.CreateParameterString(comm, "CisloUctu", BaseDbType.String, 30, ParameterDirection.Input, false, obj.CisloUctu == null ? String.Empty : obj.CisloUctu);
            dataAccess.CreateParameterString(comm, "KodBanky", BaseDbType.String, 10, ParameterDirection.Input, false, obj.KodBanky == null ? String.Empty : obj.KodBanky);
            dataAccess.CreateParameterString(comm, "VariabilniSymbol", BaseDbType.String, 30, ParameterDirection.Input, false, obj.VariabilniSymbol == null ? String.Empty : obj.VariabilniSymbol);
            dataAccess.CreateParameterString(comm, "SpecifickySymbol", BaseDbType.String, 30, ParameterDirection.Input, false, obj.SpecifickySymbol == null ? String.Empty : obj.SpecifickySymbol);
            dataAccess.CreateParameterString(comm, "Ulice", BaseDbType.String, 100, ParameterDirection.Input, false, obj.Ulice == null ? String.Empty : obj.Ulice);
            dataAccess.CreateParameterString(comm, "Obec", BaseDbType.String, 100, ParameterDirection.Input, false, obj.Obec == null ? String.Empty : obj.Obec);
            dataAccess.CreateParameterString(comm, "PSC", BaseDbType.String, 30, ParameterDirection.Input, false, obj.PSC == null ? String.Empty : obj.PSC);
            dataAccess.CreateParameterString(comm, "CisloPopisne", BaseDbType.String, 30, ParameterDirection.Input, false, obj.CisloPopisne == null ? String.Empty : obj.CisloPopisne);
            dataAccess.CreateParameterString(comm, "Stat", BaseDbType.String, 100, ParameterDirection.Input, false, obj.Stat == null ? String.Empty : obj.Stat);

            // A pass-through for Insert; only Update changes parameters.
            comm = ParameterModify(comm, obj, MethodType.Insert);
            // EditOperations runs the command and builds the response, with request.CheckDuplicity
            // passed along.
            response = new EditOperations(dataAccess).ExecInsertUpdate(this, comm, obj, request.IdUzivatel, request.CheckDuplicity);
            // Called after ExecInsertUpdate returns, whatever result its response carries. An
            // exception from ExecInsertUpdate skips it.
            AfterOperation(MethodType.Insert);
        }

        /// <summary>
        /// Editace záznamu.
        /// </summary>
        /// <param name="request">Požadavek na provedeni editačního příkazu.</param>
        /// <param name="response">Výstupní zpráva.</param>
        void Update(ExecRecordRequest request, out ExecRecordResponse response)
        {
            // The shared pre-checks run on a fresh OsobaService bound to the default data access,
            // not on this instance. A non-null response ends the update before the record is read.
            if ((response = new EditOperations().CheckBeforeModifyOperations(new OsobaService(), request)) != null) return;

            Osoba obj = (Osoba)request.Record;
            // Called with the response from the check above, which is null at this point.
            if ((response = CheckBeforeUpdate(obj, request.IdUzivatel, response)) != null) return;

            DbCommand comm = dataAccess.CreateCommandProc("proc_OsobaUpdate");
            // Same parameters as the insert, sent to the update procedure. The @PIN value set here
            // may be replaced by ParameterModify.
            dataAccess.CreateParameterReturn(comm);
            dataAccess.CreateParameter(comm, "ID_Osoba", BaseDbType.Guid, ParameterDirection.Input, false, obj.IdRecord);
            dataAccess.CreateParameter(comm, "ID_Zmenil", BaseDbType.Guid, ParameterDirection.Input, false, request.IdUzivatel);
            dataAccess.CreateParameterString(comm, "Jmeno", BaseDbType.String, 100, ParameterDirection.Input, false, obj.Jmeno == null ? String.Empty : obj.Jmeno);
            dataAccess.CreateParameterString(comm, "Poznamka", BaseDbType.String, 4000, ParameterDirection.Input, false, obj.Poznamka == null ? String.Empty : obj.Poznamka);
            dataAccess.CreateParameterString(comm, "Prijmeni", BaseDbType.String, 100, ParameterDirection.Input, false, obj.Prijmeni == null ? String.Empty : obj.Prijmeni);
            dataAccess.CreateParameterString(comm, "PrijmeniRodne", BaseDbType.String, 100, ParameterDirection.Input, false, obj.PrijmeniRodne == null ? String.Empty : obj.PrijmeniRodne);
            dataAccess.CreateParameterString(comm, "TitulPred", BaseDbType.String, 30, ParameterDirection.Input, false, obj.TitulPred == null ? String.Empty : obj.TitulPred);
            dataAccess.CreateParameterString(comm, "TitulZa", BaseDbType.String, 30, ParameterDirection.Input, false, obj.TitulZa == null ? String.Empty : obj.TitulZa);
            dataAccess.CreateParameter(comm, "DatumNarozeni", BaseDbType.Date, ParameterDirection.Input, true, obj.DatumNarozeni);
            dataAccess.CreateParameterString(comm, "RodneCislo", BaseDbType.String, 10, ParameterDirection.Input, false, obj.RodneCislo == null ? String.Empty : obj.RodneCislo);
            dataAccess.CreateParameterString(comm, "OsobniCislo", BaseDbType.String, 10, ParameterDirection.Input, false, obj.OsobniCislo == null ? String.Empty : obj.OsobniCislo);
            dataAccess.CreateParameter(comm, "Pohlavi", BaseDbType.Int32, ParameterDirection.Input, false, obj.Pohlavi);
            dataAccess.CreateParameterString(comm, "PIN", BaseDbType.String, 4, ParameterDirection.Input, false, obj.PIN == null ? String.Empty : obj.PIN);
            if (obj.OrganizacniStruktura != null) dataAccess.CreateParameter(comm, "ID_OrganizacniStruktura", BaseDbType.Guid, ParameterDirection.Input, true, obj.OrganizacniStruktura.IdRecord);
            dataAccess.CreateParameterString(comm, "CisloUctu", BaseDbType.String, 30, ParameterDirection.Input, false, obj.CisloUctu == null ? String.Empty : obj.CisloUctu);
            dataAccess.CreateParameterString(comm, "KodBanky", BaseDbType.String, 10, ParameterDirection.Input, false, obj.KodBanky == null ? String.Empty : obj.KodBanky);
            dataAccess.CreateParameterString(comm, "VariabilniSymbol", BaseDbType.String, 30, ParameterDirection.Input, false, obj.VariabilniSymbol == null ? String.Empty : obj.VariabilniSymbol);
            dataAccess.CreateParameterString(comm, "SpecifickySymbol", BaseDbType.String, 30, ParameterDirection.Input, false, obj.SpecifickySymbol == null ? String.Empty : obj.SpecifickySymbol);
            dataAccess.CreateParameterString(comm, "Ulice", BaseDbType.String, 100, ParameterDirection.Input, false, obj.Ulice == null ? String.Empty : obj.Ulice);
            dataAccess.CreateParameterString(comm, "Obec", BaseDbType.String, 100, ParameterDirection.Input, false, obj.Obec == null ? String.Empty : obj.Obec);
            dataAccess.CreateParameterString(comm, "PSC", BaseDbType.String, 30, ParameterDirection.Input, false, obj.PSC == null ? String.Empty : obj.PSC);
            dataAccess.CreateParameterString(comm, "CisloPopisne", BaseDbType.String, 30, ParameterDirection.Input, false, obj.CisloPopisne == null ? String.Empty : obj.CisloPopisne);
            dataAccess.CreateParameterString(comm, "Stat", BaseDbType.String, 100, ParameterDirection.Input, false, obj.Stat == null ? String.Empty : obj.Stat);

            // Here the PIN parameter may be swapped for the stored PIN when the client sent
            // PINConst.
            comm = ParameterModify(comm, obj, MethodType.Update);
            response = new EditOperations(dataAccess).ExecInsertUpdate(this, comm, obj, request.IdUzivatel, request.CheckDuplicity);
            // As with Insert, this runs after any non-throwing ExecInsertUpdate, regardless of the
            // response.
            AfterOperation(MethodType.Update);
        }

        /// <summary>
        /// Smazání záznamu.
        /// </summary>
        /// <param name="request">Požadavek na provedeni editačního příkazu.</param>
        /// <param name="response">Výstupní zpráva.</param>
        void Delete(ExecRecordRequest request, out ExecRecordResponse response)
        {
            // Unlike Update, the pre-checks run on this instance, so they use this service's data
            // access.
            if ((response = new EditOperations().CheckBeforeModifyOperations(this, request)) != null) return;

            try
            {
                // Goes through DeleteById, so the rights check in CheckBeforeDelete applies here
                // as well.
                DeleteById(request.IdRecordForExec, request.IdUzivatel);
                response = new ExecRecordResponse(ExecRecordResult.Ok);
            }
            catch (ExecTroublesException e)
            {
                // Trouble results keep the list from the exception. The early return skips
                // AfterOperation.
                response = new ExecRecordResponse(ExecRecordResult.Trouble, e.Troubles);
                return;
            }
            catch (Exception)
            {
                // Every other exception, including the rights failure from CheckBeforeDelete, is
                // reported only as DBException. The exception object itself is dropped.
                response = new ExecRecordResponse(ExecRecordResult.DBException);
                return;
            }
            // Reached only after a successful delete.
            AfterOperation(MethodType.Delete);
        }

        /// <summary>
        /// Vrátí číselník typu <see cref="EditRecord"/>.
        /// </summary>
        /// <param name="idRecords">Protože číselník typu <see cref="EditRecord"/> neobsahuje záznamy, parametr není využit. Parametr je zachován kvůli možnosti optimalizataci volání.</param>
        /// <returns>Seznam záznamů pro uživatelský výběr.</returns>
        List<EditRecord> IAgendaService.GetEditRecords(List<Guid> idRecords)
        {
            // The explicit interface member forwards to the base class, so callers through
            // IAgendaService get the same list as callers of the base method.
            return base.GetEditRecords(idRecords);
        }

        /// <summary>
        /// Vrátí číselník typu <see cref="EditRecord"/>.
        /// </summary>
        /// <param name="id">Identifikace záznamu.</param>
        /// <param name="idUzivatel">Identifikace uživatele.</param>
        /// <param name="history">true = načíst z historie; false = načíst z aktuálních.</param>
        /// <returns>Vybraný záznam pro uživatelský výběr.</returns>
        EditRecord IAgendaService.GetEditRecord(Guid id, Guid idUzivatel, bool history)
        {
            // Forwards unchanged to the base implementation, history flag included.
            return base.GetEditRecord(id, idUzivatel, history);
        }



        /// <summary>
        /// Vrací informaci o fotografii.
        /// </summary>
        /// <param name="osoba">Osoba.</param>
        /// <returns>Informace o fotografii.</returns>
        public override Fotografie GetFotografie(Osoba osoba)
        {
            // The data pack reads the photo for the person set as ParentRecord. ParentRecord must
            // be set before LoadData.
            FotografieServerDataPack dp = new FotografieServerDataPack();
            dp.ParentRecord = osoba;
            dp.LoadData();
            // The cast assumes the data pack put a Fotografie into Data. Any other object type
            // throws InvalidCastException.
            return (Fotografie)dp.Data;
        }

        /// <summary>
        /// Only the photo's identification is fetched from the data pack, without calling LoadData.
        /// </summary>
        public BRILAVIO.BriroVio.Client.Base.FotografieId GetFotografieId(Osoba osoba)
        {
           FotografieServerDataPack dp = new FotografieServerDataPack();
           dp.ParentRecord = osoba;          
           
           return dp.GetFotografieId();
        }

        /// <summary>
        /// Looks the photo up directly by its id, with no parent person set on the data pack.
        /// </summary>
        public BRILAVIO.BriroVio.Client.Base.Fotografie GetFotografieById(System.Guid idFotografie)
        {
           FotografieServerDataPack dp = new FotografieServerDataPack();
           return dp.GetDataById(idFotografie);
                  
        }

        /// <summary>
        /// Vrací činnosti osoby.
        /// </summary>
        /// <param name="osoba">Osoba.</param>
        /// <returns>Činnosti osoby.</returns>
        public override List<ObjektCinnost> GetCinnosti(Osoba osoba)
        {
            // Follows the same ParentRecord then LoadData pattern as GetFotografie. Data is cast
            // to a list of activities.
            ObjektCinnostServerDataPack dp = new ObjektCinnostServerDataPack();
            dp.ParentRecord = osoba;
            dp.LoadData();
            return (List<ObjektCinnost>)dp.Data;
        }

        /// <summary>
        /// Vrací organizační strukturu.
        /// </summary>
        /// <returns>Organizační struktura.</returns>
        public override List<ObjektOrganizacniStruktura> GetStruktura()
        {
            // Returns a flat list; the tree shape is carried only by each node's nullable parent
            // id.
            List<ObjektOrganizacniStruktura> list = new List<ObjektOrganizacniStruktura>();

            ObjektOrganizacniStruktura obj;
            DbCommand cmd = dataAccess.CreateCommandProc("proc_ObjektStruktura");
            // This procedure takes no parameters, so the result does not depend on any person.
            dataAccess.ExecuteReader(cmd, delegate(DbDataReader reader)
            {
                Int32 OrganizacniStruktura_ID_OrganizacniStruktura = reader.GetOrdinal("ID_OrganizacniStruktura");
                Int32 OrganizacniStruktura_ID_Parent = reader.GetOrdinal("ID_Parent");
                Int32 OrganizacniStruktura_OrganizacniStruktura = reader.GetOrdinal("OrganizacniStruktura");
                Int32 OrganizacniStruktura_Nazev = reader.GetOrdinal("Nazev");
                Int32 OrganizacniStruktura_ImageIndex = reader.GetOrdinal("ImageIndex");
                Int32 OrganizacniStruktura_ChildNodesApply = reader.GetOrdinal("ChildNodesApply");
                RowDataReader datareader = new RowDataReader(reader);
                while (datareader.ReadNext && reader.Read())
                {
                    // ID_Parent and ImageIndex are read as nullable; the other columns must hold
                    // values, or the typed Get fails.
                    obj = new ObjektOrganizacniStruktura(datareader.Get<Guid>(OrganizacniStruktura_ID_OrganizacniStruktura),
                        datareader.Get<Guid?>(OrganizacniStruktura_ID_Parent),
                        datareader.Get<String>(OrganizacniStruktura_OrganizacniStruktura),
                        datareader.Get<String>(OrganizacniStruktura_Nazev),
                        datareader.Get<Nullable<Int32>>(OrganizacniStruktura_ImageIndex),
                        datareader.Get<Boolean>(OrganizacniStruktura_ChildNodesApply));
                    list.Add(obj);
                }
            });
            return list;
        }

        /// <summary>
        /// Vrací nákladové okruhy.
        /// </summary>
        public override List<OsobaNakladovyOkruh> GetNakladoveOkruhy(Osoba osoba)
        {
            // This empty list is replaced by the data pack's result, so what is returned is
            // exactly what LoadData put into Data.
            List<OsobaNakladovyOkruh> list = new List<OsobaNakladovyOkruh>();
            OsobaNakladovyOkruhServerDataPack dp = new OsobaNakladovyOkruhServerDataPack();
            dp.ParentRecord = osoba;
            dp.LoadData();
            list = (List<OsobaNakladovyOkruh>)dp.Data;
            return list;
        }

        /// <summary>
        /// Vrací pracovní jednotky osoby.
        /// </summary>
        public override List<OsobaPracovniJednotka> GetPracovniJednotky(Osoba osoba)
        {
            // The initial list is overwritten with the data pack's Data after LoadData; the same
            // pattern as GetNakladoveOkruhy.
            List<OsobaPracovniJednotka> list = new List<OsobaPracovniJednotka>();
            OsobaPracovniJednotkaServerDataPack dp = new OsobaPracovniJednotkaServerDataPack();
            dp.ParentRecord = osoba;
            dp.LoadData();
            list = (List<OsobaPracovniJednotka>)dp.Data;
            return list;
        }



        /// <summary>
        /// Metoda modifikující parametry příkazu pro uložení záznamu.
        /// </summary>
        /// <param name="command">Příkaz kterému se modifikují parametry.</param>
        /// <param name="obj">ParametrMethodType.Insert nebo ParametrMethodType.Update.</param>
        /// <param name="typ">Metoda volající funkci.</param>
        /// <returns>Modifikovaný příkaz.</returns>
        protected override DbCommand ParameterModify(DbCommand command, Osoba obj, MethodType typ)
        {
            // Only Update changes the command. Insert and Restore return it as built.
            switch (typ)
            {
                case MethodType.Update:
                    // Exact, case-sensitive match against PINConst. Only this value keeps the
                    // stored PIN. A null PIN is written as String.Empty, as in the original
                    // parameter.
                    if (obj.PIN != PINConst)
                    {
                        command.Parameters["@PIN"].Value = obj.PIN == null ? String.Empty : obj.PIN;
                    }
                    else
                    {
                        // The read runs on a new OsobaService bound to BaseDataAccess.DataAccess,
                        // so the PIN comes from that instance even when this service was built
                        // with another data access.
                        command.Parameters["@PIN"].Value = new OsobaService().GetPIN(obj.IdRecord);
                    }

                    break;

            }
            // The command object is changed in place and returned, so the callers' reassignment of
            // comm leaves them with the same instance.
            return command;
        }

        /// <summary>
        /// Metoda vracející PIN podle identifikátoru záznamu.
        /// </summary>
        /// <param name="idOsoba">Identifikátor záznamu.</param>
        /// <returns>PIN.</returns>
        private string GetPIN(Guid idOsoba)
        {
            DbCommand comm = dataAccess.CreateCommandProc("proc_OsobaSelect");
            dataAccess.CreateParameter(comm, "ID_Osoba", BaseDbType.Guid, ParameterDirection.Input, false, idOsoba);
            // Reads the current row with an empty user id and history false. Only the PIN column
            // is used.
            dataAccess.CreateParameter(comm, "ID_Zmenil", BaseDbType.Guid, ParameterDirection.Input, false, Guid.Empty);
            dataAccess.CreateParameter(comm, "History", BaseDbType.Boolean, ParameterDirection.Input, false, false);
            // Returned unchanged when the procedure yields no row, so a missing person makes the
            // update write an empty PIN.
            String pin = String.Empty;
            dataAccess.ExecuteReader(comm, delegate(DbDataReader reader)
            {
                RowDataReader datareader = new RowDataReader(reader);
                // Only the first row is read; this is an if, not a loop.
                if (datareader.ReadNext && reader.Read())
                {
                    pin = datareader.Get<String>("PIN");
                }
            });
            return pin;
        }

        /// <summary>
        /// Metoda vracející počet zaznamu v číselníku osob.
        /// </summary>
        /// <returns>Počet záznamů v číselníku osob.</returns>
        internal string GetPeopleCount()
        {
            String result = String.Empty;
            // The count is cast to nvarchar in SQL, so the result is a string. It stays
            // String.Empty only if no row comes back.
            DbCommand comm = dataAccess.CreateCommandText("SELECT Cast(count(*) as nvarchar) AS PeopleCount FROM Osoba");
            dataAccess.ExecuteReader(comm, delegate(DbDataReader reader)
            {
                RowDataReader datareader = new RowDataReader(reader);
                if (datareader.ReadNext && reader.Read())
                {
                    result = datareader.Get<String>("PeopleCount");
                }
            });
            return result;
        }

        /// <summary>
        /// Metoda vracející informaci o špatně se zadané osobě v licenci.
        /// </summary>
        /// <param name="obj">Objekt obsahující uživatele.</param>
        /// <param name="idUzivatel">Uživatel provádějící editaci.</param>
        /// <param name="response">Výstupní zpráva.</param>
        /// <returns>Výstupní zpráva.</returns>
        protected override ExecRecordResponse CheckBeforeInsert(Osoba obj, Guid idUzivatel, ExecRecordResponse response)
        {
            // The incoming response is ignored. Null means the insert may go on; a non-null
            // response stops it in the request-based Insert.
            response = null;
            if (!LicenseCheck())
            {
                // The only refusal this check produces; no other field of obj is validated here.
                return new ExecRecordResponse(ExecRecordResult.LicensceNotEnough);
            }
            return response;
        }

        /// <summary>
        /// Metoda kontrolující licenci před uložením záznamu.
        /// </summary>
        /// <param name="obj">Objekt obsahující uživatele.</param>
        /// <param name="idUzivatel">Uživatel provádějící editaci.</param>
        protected override void CheckBeforeInsert(Osoba obj, Guid idUzivatel)
        {
            // The throwing counterpart used by the restore path. The message here is what
            // RestoreRecord later compares against Duplicity, so this failure is rethrown, not
            // turned into a result.
            if (!LicenseCheck())
            {
                throw new Exception("License param exceeded");
            }
        }

        /// <summary>
        /// Metoda ověřující, zda je licence vyčerpána.
        /// </summary>
        /// <returns>true jestliže je licence v pořádku, false pokud licence není v pořádku.</returns>
        private bool LicenseCheck()
        {
            // When the global license is not OK, no person may be inserted at all, whatever the
            // count limit.
            if (BRILAVIO.BriroVio.Server.GlobalService.LicenseChecker.ObjectLCh.LicenseOk)
            {
                String str = BRILAVIO.BriroVio.Server.GlobalService.LicenseChecker.ObjectLCh.LicenseActual.GetParameterValue("Base", "PeopleCount");
                // Convert.ToInt32 turns a null parameter value into 0 and throws FormatException
                // on non-numeric text.
                int i = Convert.ToInt32(str);
                // The limit is passed lowered by one. For example, a licensed PeopleCount of 50
                // calls Check("PeopleCount", "49"). A missing value, converted to 0, calls Check
                // with "-1".
                return new BaseLicenceCheckParams(DataAccess).Check("PeopleCount", (i - 1).ToString());
            }
            else
            {
                return false;
            }
        }
    }
}
