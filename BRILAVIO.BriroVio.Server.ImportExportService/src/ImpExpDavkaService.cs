/*
 * Server-side data service for ImpExpDavka records of agenda 72. It reads these records from a
 * view and from stored procedures, and it inserts, updates, deletes and restores them through
 * stored procedures. ExecRecord sends each request to a private Insert, Update or Delete. Each of
 * these runs its checks first and returns early with the check's response if one is given.
 * Otherwise it fills the procedure parameters, passes the command through ParameterModify and
 * hands it to EditOperations. Read methods map each row into an ImpExpDavka, setting its
 * properties between LockChanging and UnlockChanging(false); Get and GetRecords also copy user
 * columns and pass each record through AfterSelect.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.Common;
using BRILAVIO.BriroVio.Server.GlobalService;
using BRILAVIO.BriroVio.Server.BaseDbObjects;
using BRILAVIO.BriroVio.Server.BaseDbObjects.BaseClientObjects;
using BRILAVIO.BriroVio.Client.BaseObjects;
using BRILAVIO.BriroVio.Client.Global;
using BRILAVIO.BriroVio.Client.ImportExport;

namespace BRILAVIO.BriroVio.Server.ImportExportService
{
    /// <summary>
    /// Joins the client-side ImpExpDavkaClient base with IAgendaService, so checks, AfterSelect,
    /// AfterOperation and GetEditRecord(s) come from the base while the database commands are built
    /// here.
    /// </summary>
    public class ImpExpDavkaService : ImpExpDavkaClient, IAgendaService
    {
        /// <summary>
        /// Agenda number returned by ID_Agenda and also passed to GetUzivatelskeSloupce,
        /// IsValidRestoreRecord and ExecInsert, so all of these see the same agenda.
        /// </summary>
        private const int agendaId = 72;

        #region IAgendaService Members

        /// <summary>
        /// Connection wrapper used to build and run every command in this class; replacing it
        /// through DataAccess affects every later call on this instance.
        /// </summary>
        private BaseDataAccess dataAccess;
        public BaseDataAccess DataAccess { get { return dataAccess; } set { dataAccess = value; } }

        public int ID_Agenda { get { return agendaId; } }

        #endregion

        public ImpExpDavkaService()
        {
            // The parameterless constructor takes the shared static BaseDataAccess.DataAccess;
            // Update creates a service this way for its concurrency check.
            dataAccess = BaseDataAccess.DataAccess;
        }

        public ImpExpDavkaService(BaseDataAccess dataAccess)
        {
            // Lets a caller supply its own data access, for example one already tied to a
            // particular connection.
            this.dataAccess = dataAccess;
        }

        /// <summary>
        /// Metoda k provedeni dane operace(Insert, Update, Delete)
        /// </summary>
        /// <param name="request">Input Message</param>
        /// <param name="response">Output Message</param>
        public override void ExecRecord(ExecRecordRequest request, out ExecRecordResponse response)
        {
            // Stays null when ExecType is not Insert, Update or Delete, so the caller then
            // receives no response object.
            response = null;

            switch (request.ExecType)
            {
                case ExecRecordType.Insert:
                    Insert(request, out response);
                    break;
                case ExecRecordType.Update:
                    Update(request, out response);
                    break;
                case ExecRecordType.Delete:
                    Delete(request, out response);
                    break;
                default:
                    break;
            }
        }

        /// <summary>
        /// Metoda pro získání platné definice na záložce Definice pro daný subjekt
        /// </summary>
        /// <param name="davka"></param>
        /// <returns></returns>
        public override List<DavkaDefiniceItem> GetDefinice(ImpExpDavka davka)
        {
            // The definition data pack loads rows for the given davka as its ParentRecord, using
            // this service's data access.
            ImpExpDavkaDefiniceServerDataPack pomDataPack = new ImpExpDavkaDefiniceServerDataPack();
            pomDataPack.DataAccess = this.dataAccess;
            pomDataPack.ParentRecord = davka;
            pomDataPack.LoadData();
            // The cast assumes the pack stores its rows as a List<DavkaDefiniceItem>; any other
            // type throws InvalidCastException.
            return (List<DavkaDefiniceItem>)pomDataPack.Data;
        }

        /// <summary>
        /// Metoda pro získání seznamu dávek podle příznaku automatického spouštění
        /// </summary>
        /// <param name="automat">příznak automatického spouštění, null = všechny dávky</param>
        /// <returns></returns>
        public override List<ImpExpDavka> GetAutomatRecords(bool? automat)
        {
            QueryParams queryParams = new QueryParams();
            // With null, no Where clause is set and every row of the view is returned; true
            // filters on Automat = 1, false on Automat = 0.
            if (automat.HasValue)
            {
                queryParams.AddParam("Automat", automat.Value ? 1 : 0);
                queryParams.Where = "Automat = @Automat";
            }
            queryParams.QueryCore = "view_PresList_ImpExpDavka";

            DbCommand command = dataAccess.CreateCommandText(queryParams);
            List<ImpExpDavka> list = new List<ImpExpDavka>();

            dataAccess.ExecuteReader(command, delegate(DbDataReader reader)
            {
                // Column ordinals are looked up once, before the loop, so each row is read by
                // index; a column missing from the view makes GetOrdinal throw before any row is
                // read.
                int ID_ImpExpDavka = reader.GetOrdinal("ID_ImpExpDavka");
                int CasZmeny = reader.GetOrdinal("CasZmeny");
                int ID_Zmenil = reader.GetOrdinal("ID_Zmenil");
                int Zmenil = reader.GetOrdinal("Zmenil");
                int Nazev = reader.GetOrdinal("Nazev");
                int Poznamka = reader.GetOrdinal("Poznamka");
                int Automat = reader.GetOrdinal("Automat");
                int Opakovani = reader.GetOrdinal("Opakovani");
                int PosledniDatum = reader.GetOrdinal("PosledniDatum");
                int SpousteniDen = reader.GetOrdinal("SpousteniDen");
                int SpousteniCas = reader.GetOrdinal("SpousteniCas");

                RowDataReader rd = new RowDataReader(reader);

                // rd.ReadNext is tested first, so once it is false reader.Read is not called and
                // the loop ends without consuming another row.
                while (rd.ReadNext && reader.Read())
                {
                    // The history flag is always false here because the rows come from the view of
                    // current records.
                    ImpExpDavka z = new ImpExpDavka(rd.Get<Guid>(ID_ImpExpDavka), rd.Get<DateTime>(CasZmeny), rd.Get<Guid>(ID_Zmenil), rd.Get<string>(Zmenil), false);
                    // Property assignments happen between LockChanging and UnlockChanging(false),
                    // the same pairing used in Get and GetRecords.
                    z.LockChanging();

                    z.Nazev = rd.Get<string>(Nazev);
                    z.Poznamka = rd.Get<string>(Poznamka);
                    z.Automat = rd.Get<bool>(Automat);
                    z.Opakovani = rd.Get<int?>(Opakovani);
                    z.PosledniDatum = rd.Get<DateTime?>(PosledniDatum);
                    z.SpousteniDen = rd.Get<byte>(SpousteniDen);
                    z.SpousteniCas = rd.Get<DateTime>(SpousteniCas);

                    z.UnlockChanging(false);
                    list.Add(z);
                }
            });

            return list;
        }

        /// <summary>
        /// metoda pro smazani záznamu v tabulce na základě jeho Id a Id uživatele
        /// </summary>
        /// <param name="id">Id smazaného záznamu</param>
        /// <param name="idUzivatel">Id uživatele, který mazal záznam</param>
        public override void DeleteById(Guid id, Guid idUzivatel)
        {
            // The check runs before the command is created, so the delete procedure is never built
            // when the check fails.
            CheckBeforeDelete(id, idUzivatel);

            DbCommand command = dataAccess.CreateCommandProc("proc_ImpExpDavkaDelete");

            // Adds a return-value parameter so EditOperations can read the procedure's result.
            dataAccess.CreateParameterReturn(command);
            dataAccess.CreateParameter(command, "ID_ImpExpDavka", BaseDbType.Guid, ParameterDirection.Input, false, id);
            dataAccess.CreateParameter(command, "ID_Zmenil", BaseDbType.Guid, ParameterDirection.Input, false, idUzivatel);

            EditOperations editOperations = new EditOperations(dataAccess);
            // A bare ImpExpDavka holding only the id stands for the deleted record in ExecDelete;
            // no other fields are loaded.
            editOperations.ExecDelete(command, new ImpExpDavka(id), idUzivatel);
        }

        /// <summary>
        /// metoda pro získání jednoho záznamu tabulky na základě jeho Id a Id uživatele
        /// </summary>
        /// <param name="id">Id hledaného záznamu</param>
        /// <param name="idUzivatel">Id uživatele, který hledal daný záznam</param>
        /// <param name="history">indikace, že se jedná o záznam z historie</param>
        /// <returns>vrací jeden záznam tabulky</returns>
        public override ImpExpDavka Get(Guid id, Guid idUzivatel, bool history)
        {
            // The History flag tells the procedure whether to read the history table; the same id
            // and user parameters are sent in both cases.
            DbCommand command = dataAccess.CreateCommandProc("proc_ImpExpDavkaSelect");
            dataAccess.CreateParameter(command, "ID_ImpExpDavka", BaseDbType.Guid, ParameterDirection.Input, false, id);
            dataAccess.CreateParameter(command, "ID_Zmenil", BaseDbType.Guid, ParameterDirection.Input, false, idUzivatel);
            dataAccess.CreateParameter(command, "History", BaseDbType.Boolean, ParameterDirection.Input, false, history);

            List<ImpExpDavka> list = new List<ImpExpDavka>();
            // The user-column map is fetched once per call, before the reader opens, and is reused
            // for every row.
            Dictionary<string, bool> uzivatelskeSloupce = new CommonService().GetUzivatelskeSloupce(agendaId);

            dataAccess.ExecuteReader(command, delegate(DbDataReader reader)
            {
                RowDataReader rd = new RowDataReader(reader);

                while (rd.ReadNext && reader.Read())
                {
                    // For history rows the record id is taken from ID_HistImpExpDavka instead of
                    // ID_ImpExpDavka, and the record is created with history set to true.
                    ImpExpDavka z = new ImpExpDavka(rd.Get<Guid>(history ? "ID_HistImpExpDavka" : "ID_ImpExpDavka"), rd.Get<DateTime>("CasZmeny"), rd.Get<Guid>("ID_Zmenil"), rd.Get<string>("Zmenil"), history);
                    z.LockChanging();

                    z.Nazev = rd.Get<string>("Nazev");
                    z.Poznamka = rd.Get<string>("Poznamka");
                    z.Automat = rd.Get<bool>("Automat");
                    z.Opakovani = rd.Get<int?>("Opakovani");
                    z.PosledniDatum = rd.Get<DateTime?>("PosledniDatum");
                    z.SpousteniDen = rd.Get<int>("SpousteniDen");
                    z.SpousteniCas = rd.Get<DateTime>("SpousteniCas");

                    // Every column whose name is a key in the map is copied, whatever bool value
                    // the map stores for it; columns not in the map are ignored.
                    for (int i = 0; i < reader.FieldCount; i++)
                    {
                        if (uzivatelskeSloupce.ContainsKey(reader.GetName(i)))
                        {
                            z.AddUserColValue(reader.GetName(i), reader.GetValue(i));
                        }
                    }

                    // AfterSelect may return a different object, so its result replaces z before
                    // unlocking.
                    z = (ImpExpDavka)AfterSelect(z, MethodType.Get, reader);

                    z.UnlockChanging(false);

                    list.Add(z);
                }
            });

            // Only the first row is used; when the procedure returns no rows the result is null.
            return list.Count > 0 ? list[0] : null;
        }

        /// <summary>
        /// Metoda pro ziskani seznamu záznamů pro dané Id
        /// </summary>
        /// <param name="idRecords"></param>
        /// <returns></returns>
        public override List<ImpExpDavka> GetRecords(List<Guid> idRecords)
        {
            DbCommand command = dataAccess.CreateCommandProc("proc_ImpExpDavkaSelectList");

            // GetPodminka turns the id list into a condition string, passed with no practical
            // length limit (int.MaxValue).
            dataAccess.CreateParameterString(command, "Podminka", BaseDbType.String, int.MaxValue,
                ParameterDirection.Input, false, new CommonService().GetPodminka(idRecords));

            // As in Get, user columns are resolved once per call before the reader is opened.
            Dictionary<string, bool> uzivatelskeSloupce = new CommonService().GetUzivatelskeSloupce(agendaId);
            List<ImpExpDavka> list = new List<ImpExpDavka>();

            dataAccess.ExecuteReader(command, delegate(DbDataReader reader)
            {
                int ID_ImpExpDavka = reader.GetOrdinal("ID_ImpExpDavka");
                int CasZmeny = reader.GetOrdinal("CasZmeny");
                int ID_Zmenil = reader.GetOrdinal("ID_Zmenil");
                int Zmenil = reader.GetOrdinal("Zmenil");
                int Nazev = reader.GetOrdinal("Nazev");
                int Poznamka = reader.GetOrdinal("Poznamka");
                int Automat = reader.GetOrdinal("Automat");
                int Opakovani = reader.GetOrdinal("Opakovani");
                int PosledniDatum = reader.GetOrdinal("PosledniDatum");
                int SpousteniDen = reader.GetOrdinal("SpousteniDen");
                int SpousteniCas = reader.GetOrdinal("SpousteniCas");

                RowDataReader rd = new RowDataReader(reader);

                // Same read loop as GetAutomatRecords, but each record also gets user columns and
                // AfterSelect with MethodType.GetList.
                while (rd.ReadNext && reader.Read())
                {
                    ImpExpDavka z = new ImpExpDavka(rd.Get<Guid>(ID_ImpExpDavka), rd.Get<DateTime>(CasZmeny), rd.Get<Guid>(ID_Zmenil), rd.Get<string>(Zmenil), false);
                    z.LockChanging();

                    z.Nazev = rd.Get<string>(Nazev);
                    z.Poznamka = rd.Get<string>(Poznamka);
                    z.Automat = rd.Get<bool>(Automat);
                    z.Opakovani = rd.Get<int?>(Opakovani);
                    z.PosledniDatum = rd.Get<DateTime?>(PosledniDatum);
                    z.SpousteniDen = rd.Get<int>(SpousteniDen);
                    z.SpousteniCas = rd.Get<DateTime>(SpousteniCas);


                    for (int i = 0; i < reader.FieldCount; i++)
                    {
                        if (uzivatelskeSloupce.ContainsKey(reader.GetName(i)))
                        {
                            z.AddUserColValue(reader.GetName(i), reader.GetValue(i));
                        }
                    }

                    z = (ImpExpDavka)AfterSelect(z, MethodType.GetList, reader);

                    z.UnlockChanging(false);
                    list.Add(z);
                }
            });

            // Records come back in the order the procedure returns them, and there may be fewer
            // than the ids requested.
            return list;
        }

        /// <summary>
        /// metoda pro obnovu smazaného záznamu převodem dat z historie do původní tabulky a smazání z historie
        /// </summary>
        /// <param name="id">Id obnovovaného záznamu</param>
        /// <param name="idUzivatel">Id uživatele, který obnovu prováděl</param>
        /// <param name="restoreResult">návratová hodnota, která indikuje zda došlo obnově záznamu (ExecRestoreRecordResult)</param>
        /// <param name="subItems">položky, které bude nutné světle obnovit také</param>
        public override void RestoreRecord(Guid id, Guid idUzivatel, out ExecRestoreRecordResult restoreResult, out List<string> subItems)
        {
            Guid idOrigRecord;
            // IsValidRestoreRecord sets restoreResult and the original record id; when it rejects
            // the restore, subItems is null and restoreResult keeps its value.
            if (!new EditOperations().IsValidRestoreRecord(agendaId, id, idUzivatel, out restoreResult, out idOrigRecord))
            {
                subItems = null;
                return;
            }

            // provedeni obnovy rekurzivne v potomcich - vytvoreni dat. packu:
            ImpExpDavka obnovenyZaznam = Get(idOrigRecord, idUzivatel, true);
            // The record is read from history using the original id, and the restore data packs of
            // its embedded children are built from it; subItems collects the names of items that
            // block the restore.
            List<IServerEmbeddedDataPack> serverEmbDataPack = new EditOperations().GetRestoreRecordDataPacks(obnovenyZaznam, out subItems);

            // pokud jsme zachytili nejake problemy, koncime
            if (subItems.Count > 0)
            {
                // Nothing is inserted in this case; the caller receives the non-empty subItems
                // list together with the SubItems result.
                restoreResult = ExecRestoreRecordResult.SubItems;
                return;
            }

            // samotne obnoveni zaznamu (plus datapacky)
            try
            {
                // CopyId(id) gives the record the id passed in, and the private Insert overload
                // writes it with ObnovaZaznamu set to true along with the child data packs.
                Insert((ImpExpDavka)obnovenyZaznam.CopyId(id), idUzivatel, serverEmbDataPack);

                subItems = null;
                restoreResult = ExecRestoreRecordResult.Ok;
            }
            catch (Exception ex)
            {
                // Only an exception whose message is exactly "Duplicity" is turned into a
                // Duplicita result; any other error is thrown again as a plain Exception with the
                // same message, so its original type and stack trace do not reach the caller.
                if (ex.Message == "Duplicity")
                {
                    restoreResult = ExecRestoreRecordResult.Duplicita;
                    subItems = null;
                }
                else
                {
                    throw new Exception(ex.Message);
                }
            }
        }

        /// <summary>
        /// Explicit interface implementation that forwards to the base class, so IAgendaService
        /// callers get the base behaviour unchanged.
        /// </summary>
        List<EditRecord> IAgendaService.GetEditRecords(List<Guid> idRecords)
        {
            return base.GetEditRecords(idRecords);
        }

        /// <summary>
        /// Same pass-through as GetEditRecords, for a single record with the history flag.
        /// </summary>
        EditRecord IAgendaService.GetEditRecord(Guid id, Guid idUzivatel, bool history)
        {
            return base.GetEditRecord(id, idUzivatel, history);
        }

        /// <summary>
        /// modifikace parametru - transformace hodnot
        /// </summary>
        /// <param name="typ"></param>
        /// <returns></returns>
        protected override DbCommand ParameterModify(DbCommand command, ImpExpDavka obj, MethodType typ)
        {
            // For ExecInsert, ExecUpdate and Insert, SpousteniCas keeps only its time of day, set
            // on 1900-01-01: 14:30:15 on any day becomes 1900-01-01 14:30:15, and milliseconds are
            // dropped. The parameter is looked up by name, so this must run after it has been
            // added.
            switch (typ)
            {
                case MethodType.ExecInsert:
                case MethodType.ExecUpdate:
                case MethodType.Insert:
                    command.Parameters["@SpousteniCas"].Value = new DateTime(1900, 1, 1, obj.SpousteniCas.Hour, obj.SpousteniCas.Minute, obj.SpousteniCas.Second);
                    break;

                default:
                    break;
            }

            return command;
        }

        #region protected zkoncene metody pro pripravu SQL a jeho provedeni
        /// <summary>
        /// Insert used only by RestoreRecord: it calls the CheckBeforeInsert overload that reports
        /// through its own behaviour rather than a response, and sends the embedded data packs to
        /// ExecInsert.
        /// </summary>
        private void Insert(ImpExpDavka obj, Guid idUzivatel, List<IServerEmbeddedDataPack> serverEmbDataPack)
        {
            CheckBeforeInsert(obj, idUzivatel); // pokud se nejedna o administratora a nema pravo zalozit -> vyhodnoti se druhy param.

            DbCommand command = dataAccess.CreateCommandProc("proc_ImpExpDavkaInsert");

            dataAccess.CreateParameterReturn(command);
            dataAccess.CreateParameter(command, "ID_ImpExpDavka", BaseDbType.Guid, ParameterDirection.Input, false, obj.IdRecord);
            dataAccess.CreateParameter(command, "ID_Zmenil", BaseDbType.Guid, ParameterDirection.Input, false, idUzivatel);
            // A null Nazev or Poznamka is sent as an empty string; the declared sizes are 100 and
            // 4000 characters.
            dataAccess.CreateParameterString(command, "Nazev", BaseDbType.String, 100, ParameterDirection.Input, false, obj.Nazev == null ? string.Empty : obj.Nazev);
            dataAccess.CreateParameterString(command, "Poznamka", BaseDbType.String, 4000, ParameterDirection.Input, false, obj.Poznamka == null ? string.Empty : obj.Poznamka);
            dataAccess.CreateParameter(command, "Automat", BaseDbType.Boolean, ParameterDirection.Input, false, obj.Automat);
            // Opakovani and PosledniDatum are passed with true for the flag where the other
            // parameters pass false; both properties are nullable types.
            dataAccess.CreateParameter(command, "Opakovani", BaseDbType.Int32, ParameterDirection.Input, true, obj.Opakovani);
            dataAccess.CreateParameter(command, "PosledniDatum", BaseDbType.DateTime, ParameterDirection.Input, true, obj.PosledniDatum);
            dataAccess.CreateParameter(command, "SpousteniDen", BaseDbType.Int32, ParameterDirection.Input, false, obj.SpousteniDen);
            dataAccess.CreateParameter(command, "SpousteniCas", BaseDbType.DateTime, ParameterDirection.Input, false, obj.SpousteniCas);
            // Only this restore path adds ObnovaZaznamu, always with the value true; the
            // request-based Insert and Update do not send it.
            dataAccess.CreateParameter(command, "ObnovaZaznamu", BaseDbType.Boolean, ParameterDirection.Input, false, true); // predavani true

            // ParameterModify runs after every parameter exists, so it can overwrite the
            // SpousteniCas value already set.
            command = ParameterModify(command, obj, MethodType.Insert);
            EditOperations editOperations = new EditOperations(dataAccess);
            editOperations.ExecInsert(agendaId, command, obj, idUzivatel, serverEmbDataPack);

            this.AfterOperation(MethodType.Insert);
        }

        private void Insert(ExecRecordRequest request, out ExecRecordResponse response)
        {
            ImpExpDavka obj = (ImpExpDavka)request.Record;
            response = null;

            // A non-null response from CheckBeforeInsert ends the insert before any command is
            // built and is returned as-is.
            if ((response = CheckBeforeInsert(obj, request.IdUzivatel, response)) != null)
            {
                return;
            }

            DbCommand command = dataAccess.CreateCommandProc("proc_ImpExpDavkaInsert");

            dataAccess.CreateParameterReturn(command);
            dataAccess.CreateParameter(command, "ID_ImpExpDavka", BaseDbType.Guid, ParameterDirection.Input, false, obj.IdRecord);
            dataAccess.CreateParameter(command, "ID_Zmenil", BaseDbType.Guid, ParameterDirection.Input, false, request.IdUzivatel);
            dataAccess.CreateParameterString(command, "Nazev", BaseDbType.String, 100, ParameterDirection.Input, false, obj.Nazev == null ? string.Empty : obj.Nazev);
            dataAccess.CreateParameterString(command, "Poznamka", BaseDbType.String, 4000, ParameterDirection.Input, false, obj.Poznamka == null ? string.Empty : obj.Poznamka);
            dataAccess.CreateParameter(command, "Automat", BaseDbType.Boolean, ParameterDirection.Input, false, obj.Automat);
            dataAccess.CreateParameter(command, "Opakovani", BaseDbType.Int32, ParameterDirection.Input, true, obj.Opakovani);
            dataAccess.CreateParameter(command, "PosledniDatum", BaseDbType.DateTime, ParameterDirection.Input, true, obj.PosledniDatum);
            dataAccess.CreateParameter(command, "SpousteniDen", BaseDbType.Int32, ParameterDirection.Input, false, obj.SpousteniDen);
            dataAccess.CreateParameter(command, "SpousteniCas", BaseDbType.DateTime, ParameterDirection.Input, false, obj.SpousteniCas);

            command = ParameterModify(command, obj, MethodType.ExecInsert);
            EditOperations editOperations = new EditOperations(dataAccess);
            // ExecInsertUpdate runs the procedure and builds the response, honouring the request's
            // CheckDuplicity flag.
            response = editOperations.ExecInsertUpdate(this, command, obj, request.IdUzivatel, request.CheckDuplicity);

            // AfterOperation runs whenever ExecInsertUpdate returns, whatever result the response
            // holds.
            AfterOperation(MethodType.ExecInsert);
        }

        private void Update(ExecRecordRequest request, out ExecRecordResponse response)
        {
            // overeni, zda nedoslo k soucasnemu update zaznamu
            response = new EditOperations().CheckBeforeModifyOperations(new ImpExpDavkaService(), request);
            // The concurrency check receives a new service built with the parameterless
            // constructor, so it uses the shared BaseDataAccess.DataAccess instead of this
            // instance's dataAccess, whereas Delete passes this.
            if (response != null)
            {
                return;
            }

            ImpExpDavka obj = (ImpExpDavka)request.Record;

            // A non-null response from CheckBeforeUpdate stops the update, just like the insert
            // check.
            if ((response = CheckBeforeUpdate(obj, request.IdUzivatel, response)) != null)
                return;

            DbCommand command = dataAccess.CreateCommandProc("proc_ImpExpDavkaUpdate");

            dataAccess.CreateParameterReturn(command);
            dataAccess.CreateParameter(command, "ID_ImpExpDavka", BaseDbType.Guid, ParameterDirection.Input, false, obj.IdRecord);
            dataAccess.CreateParameter(command, "ID_Zmenil", BaseDbType.Guid, ParameterDirection.Input, false, request.IdUzivatel);
            dataAccess.CreateParameterString(command, "Nazev", BaseDbType.String, 100, ParameterDirection.Input, false, obj.Nazev == null ? string.Empty : obj.Nazev);
            dataAccess.CreateParameterString(command, "Poznamka", BaseDbType.String, 4000, ParameterDirection.Input, false, obj.Poznamka == null ? string.Empty : obj.Poznamka);
            dataAccess.CreateParameter(command, "Automat", BaseDbType.Boolean, ParameterDirection.Input, false, obj.Automat);
            dataAccess.CreateParameter(command, "Opakovani", BaseDbType.Int32, ParameterDirection.Input, true, obj.Opakovani);
            dataAccess.CreateParameter(command, "PosledniDatum", BaseDbType.DateTime, ParameterDirection.Input, true, obj.PosledniDatum);
            dataAccess.CreateParameter(command, "SpousteniDen", BaseDbType.Int32, ParameterDirection.Input, false, obj.SpousteniDen);
            dataAccess.CreateParameter(command, "SpousteniCas", BaseDbType.DateTime, ParameterDirection.Input, false, obj.SpousteniCas);

            // ExecUpdate is one of the types ParameterModify handles, so the stored time of day is
            // normalised on update as on insert.
            command = ParameterModify(command, obj, MethodType.ExecUpdate);
            EditOperations editOperations = new EditOperations(dataAccess);
            response = editOperations.ExecInsertUpdate(this, command, obj, request.IdUzivatel, request.CheckDuplicity);

            AfterOperation(MethodType.ExecUpdate);
        }

        private void Delete(ExecRecordRequest request, out ExecRecordResponse response)
        {
            // The same pre-modification check as Update, here given this instance.
            response = new EditOperations().CheckBeforeModifyOperations(this, request);
            if (response != null)
            {
                return;
            }

            try
            {
                // DeleteById runs CheckBeforeDelete itself, so any failure there ends up in one of
                // the catch blocks below.
                DeleteById(request.IdRecordForExec, request.IdUzivatel);
                response = new ExecRecordResponse(ExecRecordResult.Ok);
            }
            catch (ExecTroublesException troubles)
            {
                // Troubles reported by the delete become an OkWithTroubles response carrying their
                // list; the return skips AfterOperation.
                response = new ExecRecordResponse(ExecRecordResult.OkWithTroubles, troubles.Troubles);
                return;
            }
            catch (Exception)
            {
                // Any other exception is swallowed and reported only as ExecError, without its
                // message.
                response = new ExecRecordResponse(ExecRecordResult.ExecError);
                return;
            }

            // Reached only when the delete succeeded without troubles.
            AfterOperation(MethodType.ExecDelete);
        }
        

        #endregion
    }
}
