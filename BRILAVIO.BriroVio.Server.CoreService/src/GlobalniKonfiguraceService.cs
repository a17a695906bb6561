/*
 * Serves the global configuration record of agenda 28 on the server. It turns each call into a
 * stored-procedure command on a shared BaseDataAccess and maps the result rows into client
 * objects. The read methods each run one procedure through ExecuteReader and fill a local list or
 * dictionary from the callback; the single-object readers return the first row or a fallback.
 * Writes enter through ExecRecord, which dispatches to Insert, Update or Delete; these run their
 * checks, build the procedure parameters, pass the command through ParameterModify and hand it to
 * EditOperations before AfterOperation. RestoreRecord reads a stored version with Get and writes
 * it back through the private Insert overload.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Data;
using System.Data.Common;
using BRILAVIO.BriroVio.Server.BaseDbObjects;
using BRILAVIO.BriroVio.Server.BaseDbObjects.BaseClientObjects;
using BRILAVIO.BriroVio.Client.BaseObjects;
using BRILAVIO.BriroVio.Client.Core;
using System.Transactions;
using BRILAVIO.BriroVio.Server.GlobalService;
using BRILAVIO.BriroVio.Client.Global;

namespace BRILAVIO.BriroVio.Server.CoreService
{
    /// <summary>
    /// Server side of GlobalniKonfiguraceClient: the overrides below do the database work, and the
    /// IAgendaService members forward the edit-record lookups to the base class.
    /// </summary>
    public class GlobalniKonfiguraceService : GlobalniKonfiguraceClient, IAgendaService
    {
        #region Variable

        /// <summary>
        /// Agenda number of this service; it is passed to GetUzivatelskeSloupce and ExecInsert and
        /// returned by ID_Agenda.
        /// </summary>
        private const int agendaId = 28;
        /// <summary>
        /// Used by every command in this class; it is set by the constructors or the DataAccess
        /// property, so replacing it affects all later calls on the instance.
        /// </summary>
        private BaseDataAccess dataAccess;

        /*Implemented on Database*/
        /// <summary>
        /// List of Agenda_Prvek, AganedaPrvek and Skupina with idRecord and literal
        /// </summary>
        /// <param name="globalniKonfigurace"></param>
        /// <returns>List<AgendaPrvekConfig></returns>
        public override List<AgendaPrvekConfig> GetColumns(GlobalniKonfigurace globalniKonfigurace)
        {
            // Rows come back flat, each flagged as group (Skupina), agenda or element (Prvek) and
            // carrying key and parent fields; they are filtered by licence below.
            DbCommand command = dataAccess.CreateCommandProc("proc_AgendaPrvekConfigSelectList");
            dataAccess.CreateParameter(command, "@qIdUzivatel", BaseDbType.Guid, ParameterDirection.Input, false, globalniKonfigurace.IdZmenil);
            dataAccess.CreateParameter(command, "@bHistory", BaseDbType.Boolean, ParameterDirection.Input, false, globalniKonfigurace.History);
            dataAccess.CreateParameter(command, "@qIdGlobalniKonfigurace", BaseDbType.Guid, ParameterDirection.Input, false, globalniKonfigurace.IdRecord);

            //get licen(id String)
            CommonService cs = new CommonService();
            // Licensed agenda ids come as strings, so each IdAgenda is compared through
            // ToString(); the list is fetched once before the reader runs and reused for every
            // row.
            List<string> licencedAgendy = cs.GetLicencedAgendy();//get list of licensed Agenda

            List<AgendaPrvekConfig> result = new List<AgendaPrvekConfig>();
            AgendaPrvekConfig itemAgenda = null;
            dataAccess.ExecuteReader(command, delegate(System.Data.Common.DbDataReader reader)
            {
                int keyField = reader.GetOrdinal("KeyField");
                int parentField = reader.GetOrdinal("ParentField");
                int columnAlias = reader.GetOrdinal("ColumnAlias");
                int imageIndex = reader.GetOrdinal("ImageIndex");
                int sort = reader.GetOrdinal("Sort");
                int isPrvek = reader.GetOrdinal("IsPrvek");
                int isAgenda = reader.GetOrdinal("IsAgenda");
                int isSkupina = reader.GetOrdinal("IsSkupina");
                int idSkupina = reader.GetOrdinal("IdSkupina");
                int idAgenda = reader.GetOrdinal("IdAgenda");
                int idPrvek = reader.GetOrdinal("IdPrvek");
                int requireSystem = reader.GetOrdinal("RequireSystem");
                int uzivSloupecDefinice = reader.GetOrdinal("UzivSloupecDefinice");
                int uzivSloupecCaption = reader.GetOrdinal("UzivSloupecCaption");
                int checkDuplicity = reader.GetOrdinal("CheckDuplicity");
                int requireCustom = reader.GetOrdinal("RequireCustom");


                // A row may go into more than one of these lists, because the three flag checks
                // below are independent ifs.
                List<AgendaPrvekConfig> skupinaList = new List<AgendaPrvekConfig>();
                List<AgendaPrvekConfig> agendaList = new List<AgendaPrvekConfig>();
                List<AgendaPrvekConfig> prvekList = new List<AgendaPrvekConfig>();

                RowDataReader dataReader = new RowDataReader(reader);
                // ReadNext is tested before reader.Read(), so when it is false the loop stops
                // without advancing the reader.
                while (dataReader.ReadNext && reader.Read())
                {
                    itemAgenda = new AgendaPrvekConfig(dataReader.Get<string>(keyField), dataReader.Get<string>(parentField), dataReader.Get<string>(columnAlias),
                    dataReader.Get<int>(imageIndex), dataReader.Get<int>(sort), dataReader.Get<bool>(isPrvek), dataReader.Get<bool>(isAgenda), dataReader.Get<bool>(isSkupina),
                        dataReader.Get<int>(idSkupina), dataReader.Get<int?>(idAgenda), dataReader.Get<int?>(idPrvek), dataReader.Get<bool?>(requireSystem),
                            cs.GetUSDef(dataReader.Get<string>(uzivSloupecDefinice)), dataReader.Get<string>(uzivSloupecCaption));

                    // The two nullable flags are not constructor arguments; they are set between
                    // LockChanging and UnlockChanging, the same bracket Get and GetRecords put
                    // around their property assignments.
                    itemAgenda.LockChanging();
                    itemAgenda.CheckDuplicity = dataReader.Get<bool?>(checkDuplicity);
                    itemAgenda.RequireCustom = dataReader.Get<bool?>(requireCustom);
                    itemAgenda.UnlockChanging();


                    if (itemAgenda.IsSkupina)
                        skupinaList.Add(itemAgenda);

                    if (itemAgenda.IsAgenda)
                    {
                        // Agenda rows of unlicensed agendas are dropped here, so they never reach
                        // the result even if elements point to them.
                        if (licencedAgendy.Contains(itemAgenda.IdAgenda.ToString()))//if licen
                            agendaList.Add(itemAgenda);
                    }

                    if (itemAgenda.IsPrvek)
                        prvekList.Add(itemAgenda);
                }
                //search Prvek of Agenda that not exist on Agenda
                List<int> idAgendaATilist = new List<int>();
                // The result is built bottom-up, so it holds all kept elements first, then
                // agendas, then groups. An element is kept when its own IdAgenda is licensed, and
                // that agenda id is recorded once for the next pass; elements with no IdAgenda are
                // never kept.
                foreach (AgendaPrvekConfig prvek in prvekList)
                {
                    if (prvek.IdAgenda.HasValue)
                    {
                        if (licencedAgendy.Contains(prvek.IdAgenda.ToString()))//if licen
                        {
                            result.Add(prvek);

                            if (!idAgendaATilist.Contains((int)prvek.IdAgenda))
                                idAgendaATilist.Add((int)prvek.IdAgenda);
                        }
                    }
                }
                List<int> idSkupinaTilist = new List<int>();
                //search Agenda of Skupina that not exist on Skupina
                foreach (AgendaPrvekConfig agenda in agendaList)
                {
                    // An agenda is kept only if at least one element was kept for it. Example:
                    // licensed agendas 5 and 7, elements only under 5: the elements of 5 and
                    // agenda 5 are kept, agenda 7 is dropped, and a group holding only agenda 7 is
                    // dropped in the next loop.
                    if (idAgendaATilist.Contains((int)agenda.IdAgenda))
                    {
                        result.Add(agenda);

                        if (!idSkupinaTilist.Contains(agenda.IdSkupina))
                            idSkupinaTilist.Add(agenda.IdSkupina);
                    }
                }
                //add skupina
                foreach (AgendaPrvekConfig skupina in skupinaList)
                {
                    // Groups are kept only when some kept agenda refers to their IdSkupina, so
                    // groups with no kept agenda are left out.
                    if (idSkupinaTilist.Contains(skupina.IdSkupina))
                        result.Add(skupina);
                }
            });
            // Filled inside the reader callback; it stays empty if the procedure returns no rows.
            return result;
        }

        /*Implemented on database*/
        public override LicenceInfo GetLicenceInfo(GlobalniKonfigurace globalniKonfigurace)
        {
            DbCommand command = dataAccess.CreateCommandProc("proc_GlobalniKonfiguraceLicenceInfoSelect");
            dataAccess.CreateParameter(command, "qIdGlobalniKonfigurace", BaseDbType.Guid, ParameterDirection.Input, false, globalniKonfigurace.IdRecord);
            dataAccess.CreateParameter(command, "qIdZmenil", BaseDbType.Guid, ParameterDirection.Input, false, globalniKonfigurace.IdZmenil);
            dataAccess.CreateParameter(command, "bHistory", BaseDbType.Boolean, ParameterDirection.Input, false, globalniKonfigurace.History); ;

            List<LicenceInfo> result = new List<LicenceInfo>();
            LicenceInfo licenceInfo = null;
            dataAccess.ExecuteReader(command, delegate(System.Data.Common.DbDataReader reader)
            {
                RowDataReader dataReader = new RowDataReader(reader);
                while (dataReader.ReadNext && reader.Read())
                {
                    // LicenseNumber and Type are read as int and stored as strings; the three
                    // expiration dates are nullable.
                    licenceInfo = new LicenceInfo(dataReader.Get<string>("LicenseType"), dataReader.Get<string>("LicenseVersion"),
                        dataReader.Get<int>("LicenseNumber").ToString(), dataReader.Get<int>("Type").ToString(), dataReader.Get<string>("Owner"),
                        dataReader.Get<DateTime?>("ProductExpiration"), dataReader.Get<DateTime?>("UpdatesExpiration"), dataReader.Get<DateTime?>("SupportExpiration"));
                    result.Add(licenceInfo);
                }
            });
            // Only the first row is used; with no rows a parameterless LicenceInfo is returned
            // instead of null.
            if (result.Count > 0)
                return result[0];
            else
                return new LicenceInfo();
        }

        /*Implemented on Database*/
        public override UserConfig GetUserConfig(GlobalniKonfigurace globalniKonfigurace)
        {
            DbCommand command = dataAccess.CreateCommandProc("proc_GlobalniKonfiguraceUzivatelConfigSelect");
            // Unlike the other readers, this one loads by IdRecordForDataLoad and also passes
            // CasZmeny to the procedure.
            dataAccess.CreateParameter(command, "ID_GlobalniKonfigurace", BaseDbType.Guid, ParameterDirection.Input, false, globalniKonfigurace.IdRecordForDataLoad);
            dataAccess.CreateParameter(command, "History", BaseDbType.Boolean, ParameterDirection.Input, false, globalniKonfigurace.History);
            dataAccess.CreateParameter(command, "CasZmeny", BaseDbType.DateTime, ParameterDirection.Input, false, globalniKonfigurace.CasZmeny);

            UserConfig result = null;
            Dictionary<string, string> values = new Dictionary<string, string>();

            dataAccess.ExecuteReader(command, delegate(System.Data.Common.DbDataReader reader)
            {
                int parameter = reader.GetOrdinal("Parameter");
                int value = reader.GetOrdinal("Value");
                RowDataReader dataReader = new RowDataReader(reader);
                while (dataReader.ReadNext && reader.Read())
                {
                    // Each row is one Parameter/Value pair; Dictionary.Add throws
                    // ArgumentException if the procedure returns the same Parameter name twice.
                    values.Add(dataReader.Get<string>(parameter), dataReader.Get<string>(value));
                }
            });
            // With no rows the parameterless UserConfig is returned, so callers always get an
            // object.
            if (values.Count > 0)
                result = new UserConfig(values);
            else
                result = new UserConfig();
            return result;
        }

        /*Implemented on Database*/
        protected override DbCommand ParameterModify(DbCommand command, GlobalniKonfigurace obj, MethodType typ)
        {
            // Whatever IdRecord the object carries, the id parameter is overwritten with this
            // fixed Guid, so each insert and update built in this class is sent with that one id.
            // The indexer looks the parameter up by name, so it has to be created before this
            // runs.
            command.Parameters["@ID_GlobalniKonfigurace"].Value = new Guid("11111111-1111-1111-1111-111111111111");
            return command;
        }

        /*Implemented on Database*/
        public override GlobalConfigSystem GetGlobalConfigSystem(GlobalniKonfigurace globalniKonfigurace)
        {
            GlobalConfigSystem globalConfigSystem;
            DbCommand command = dataAccess.CreateCommandProc("proc_GlobalConfigSystemSelect");

            dataAccess.CreateParameter(command, "ID_GlobalConfig", BaseDbType.Guid, ParameterDirection.Input, false, globalniKonfigurace.IdRecord);
            dataAccess.CreateParameter(command, "History", BaseDbType.Boolean, ParameterDirection.Input, false, globalniKonfigurace.History);

            List<GlobalConfigSystem> result = new List<GlobalConfigSystem>();

            dataAccess.ExecuteReader(command, delegate(System.Data.Common.DbDataReader reader)
            {
                int domainLoginName = reader.GetOrdinal("DomainLoginName");
                int domainAttribute = reader.GetOrdinal("DomainAttribute");
                int bravavelAttribute = reader.GetOrdinal("BravavelAttribute");

                RowDataReader dataReader = new RowDataReader(reader);
                while (dataReader.ReadNext && reader.Read())
                {
                    // Columns are read in the order login name, domain attribute, bravavel
                    // attribute, but the constructor takes domain attribute, bravavel attribute,
                    // login name.
                    globalConfigSystem = new GlobalConfigSystem(dataReader.Get<string>(domainAttribute),
                        dataReader.Get<string>(bravavelAttribute), dataReader.Get<string>(domainLoginName));
                    result.Add(globalConfigSystem);
                }
            });
            // The first row wins; with no rows an empty GlobalConfigSystem is returned.
            if (result != null && result.Count > 0)
                return result[0];
            else
                return new GlobalConfigSystem();
        }
        #endregion


        #region Property
        /// <summary>
        /// Lets a caller swap the data access after construction; the next command created uses the
        /// new value.
        /// </summary>
        public BaseDataAccess DataAccess
        {
            get
            {
                return dataAccess;
            }
            set
            {
                dataAccess = value;
            }
        }
        /// <summary>
        /// Always 28; RestoreRecord passes it to the restore check.
        /// </summary>
        public int ID_Agenda
        {
            get
            {
                return agendaId;
            }
        }
        #endregion

        public GlobalniKonfiguraceService()
        {
            // Falls back to the static BaseDataAccess.DataAccess; the other constructor takes an
            // explicit instance instead.
            dataAccess = BaseDataAccess.DataAccess;
        }
        public GlobalniKonfiguraceService(BaseDataAccess dataAccess)
        {
            this.dataAccess = dataAccess;
        }
        
        #region CRUD
        public override void ExecRecord(ExecRecordRequest request, out ExecRecordResponse response)
        {
            response = null;
            // Any ExecType other than Insert, Update or Delete leaves response null.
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
            }
        }
        public override void DeleteById(Guid id, Guid idUzivatel)
        {
            // The delete check runs before the delete command is built or executed.
            CheckBeforeDelete(id, idUzivatel);
            /*Implemented on Database*/
            DbCommand command = dataAccess.CreateCommandProc("proc_GlobalniKonfiguraceDelete");
            dataAccess.CreateParameterReturn(command);
            dataAccess.CreateParameter(command, "ID_GlobalniKonfigurace", BaseDbType.Guid, ParameterDirection.Input, false, id);
            dataAccess.CreateParameter(command, "ID_Zmenil", BaseDbType.Guid, ParameterDirection.Input, false, idUzivatel);

            EditOperations editOperations = new EditOperations(dataAccess);
            // ExecDelete gets a GlobalniKonfigurace built from the id alone, not a record loaded
            // from the database.
            editOperations.ExecDelete(command, new GlobalniKonfigurace(id), idUzivatel);
        }

        /*Implemented on Database*/
        public override GlobalniKonfigurace Get(Guid id, Guid idUzivatel, bool history)
        {
            GlobalniKonfigurace globalniKonfigurace;
            DbCommand command = dataAccess.CreateCommandProc("proc_GlobalniKonfiguraceSelect");
            dataAccess.CreateParameter(command, "ID_GlobalniKonfigurace", BaseDbType.Guid, ParameterDirection.Input, false, id);
            dataAccess.CreateParameter(command, "ID_Zmenil", BaseDbType.Guid, ParameterDirection.Input, false, idUzivatel);
            dataAccess.CreateParameter(command, "History", BaseDbType.Boolean, ParameterDirection.Input, false, history);

            List<GlobalniKonfigurace> result = new List<GlobalniKonfigurace>();

            CommonService commonService = new CommonService();
            // User-defined column names for agenda 28; each reader column whose name is a key here
            // is copied into the record, whatever its bool value.
            Dictionary<string, bool> uzivatelskeSloupce = commonService.GetUzivatelskeSloupce(agendaId);

            dataAccess.ExecuteReader(command, delegate(System.Data.Common.DbDataReader reader)
            {
                RowDataReader dataReader = new RowDataReader(reader);
                // When history is true the record id is read from ID_HistGlobalniKonfigurace, so a
                // history row keeps its own history id.
                while (dataReader.ReadNext && reader.Read())
                {
                    /*IdTemp is IdRecord when is adding new record, newer is IdRecord, same level as history*/
                    globalniKonfigurace = new GlobalniKonfigurace(dataReader.Get<Guid>((history ? "ID_HistGlobalniKonfigurace" : "ID_GlobalniKonfigurace")),
                        dataReader.Get<DateTime>("CasZmeny"), dataReader.Get<Guid>("ID_Zmenil"), dataReader.Get<string>("Zmenil"), history);

                    /*at first databaseversion is get*/
                    globalniKonfigurace.LockChanging();
                    globalniKonfigurace.DBVerze = dataReader.Get<string>("DBVerze");
                    /*userColumns*/
                    for (int i = 0; i < reader.FieldCount; i++)
                    {
                        // All columns of the row are scanned, not a fixed list, so a user column
                        // returned by the procedure is picked up by name.
                        if (uzivatelskeSloupce.ContainsKey(reader.GetName(i)))
                            globalniKonfigurace.AddUserColValue(reader.GetName(i), reader.GetValue(i));
                    }

                    /*history remove - edit and delete, deleted*/
                    globalniKonfigurace = AfterSelect(globalniKonfigurace, MethodType.Select, reader);

                    // UnlockChanging and Add act on the object returned by AfterSelect, which
                    // replaced the variable.
                    globalniKonfigurace.UnlockChanging();
                    result.Add(globalniKonfigurace);
                }
            });
            // Only the first row is used; unlike the other single-object readers, Get returns null
            // when nothing is found.
            if (result.Count > 0)
                return result[0];
            else
                return null;
        }

        /*Implemented on Database*/
        public override List<GlobalniKonfigurace> GetRecords(List<Guid> idRecords)
        {
            DbCommand command = dataAccess.CreateCommandProc("proc_GlobalniKonfiguraceSelectList");
            CommonService commonService = new CommonService();
            // GetPodminka turns the id list into one condition string; the size 2147483647
            // (int.MaxValue) lets it grow with the number of ids.
            dataAccess.CreateParameterString(command, "Podminka", BaseDbType.String, 2147483647, ParameterDirection.Input, false, commonService.GetPodminka(idRecords));
            Dictionary<string, bool> uzivatelskeSloupce = commonService.GetUzivatelskeSloupce(agendaId);

            List<GlobalniKonfigurace> result = new List<GlobalniKonfigurace>();
            GlobalniKonfigurace itemGlobalniKonfigurace;

            dataAccess.ExecuteReader(command, delegate(System.Data.Common.DbDataReader reader)
            {
                int idGlobalniKonfigurace = reader.GetOrdinal("ID_GlobalniKonfigurace");
                int zmenaCas = reader.GetOrdinal("CasZmeny");
                int idZmenil = reader.GetOrdinal("ID_Zmenil");
                int zmenil = reader.GetOrdinal("Zmenil");
                int dBVerze = reader.GetOrdinal("DBVerze");

                RowDataReader dataReader = new RowDataReader(reader);
                while (dataReader.ReadNext && reader.Read())
                {
                    // List records are always built as non-history, with column ordinals resolved
                    // once before the loop.
                    itemGlobalniKonfigurace = new GlobalniKonfigurace(dataReader.Get<Guid>(idGlobalniKonfigurace),
                        dataReader.Get<DateTime>(zmenaCas), dataReader.Get<Guid>(idZmenil), dataReader.Get<string>(zmenil), false);

                    itemGlobalniKonfigurace.LockChanging();
                    itemGlobalniKonfigurace.DBVerze = dataReader.Get<string>(dBVerze);
                    /*userColumns*/
                    for (int i = 0; i < reader.FieldCount; i++)
                    {
                        if (uzivatelskeSloupce.ContainsKey(reader.GetName(i)))
                            itemGlobalniKonfigurace.AddUserColValue(reader.GetName(i), reader.GetValue(i));
                    }

                    // AfterSelect gets MethodType.GetRecords here and MethodType.Select in Get.
                    itemGlobalniKonfigurace = AfterSelect(itemGlobalniKonfigurace, MethodType.GetRecords, reader);

                    itemGlobalniKonfigurace.UnlockChanging();
                    result.Add(itemGlobalniKonfigurace);
                }
            });
            return result;
        }

        /*User has permission to restore*/
        public override void RestoreRecord(Guid id, Guid idUzivatel, out ExecRestoreRecordResult restoreResult, out List<string> subItems)
        {
            EditOperations editOper = new EditOperations();
            /*Get id to restore*/
            Guid idForRestore;
            // IsValidRestoreRecord sets restoreResult and gives the id of the stored version to
            // restore; when it returns false, restoreResult stays as it set it and subItems is
            // cleared.
            if (editOper.IsValidRestoreRecord(ID_Agenda, id, idUzivatel, out restoreResult, out idForRestore))
            {
                // Loads that stored version as a history record.
                GlobalniKonfigurace globalniKonfigurace = Get(idForRestore, idUzivatel, true);
                // subItems names embedded items that block the restore; any entry aborts with
                // CheckDuplicity and leaves subItems for the caller.
                List<IServerEmbeddedDataPack> serverEmbDataPack = editOper.GetRestoreRecordDataPacks(globalniKonfigurace, out subItems);
                /*Get is not null, SubItems are converted false, get nulls of SubItems*/
                if (subItems.Count > 0)
                {
                    restoreResult = ExecRestoreRecordResult.CheckDuplicity;
                    return;
                }

                /*restore*/
                try
                {
                    // CopyId(id) puts the stored content back under the requested record id; this
                    // private Insert overload is the only one that sets ObnovaZaznamu.
                    Insert(globalniKonfigurace.CopyId(id), idUzivatel, serverEmbDataPack);
                    subItems = null;
                    restoreResult = ExecRestoreRecordResult.Ok;
                }
                catch (Exception ex)
                {
                    // Only an exception whose message is exactly "Duplicity" becomes
                    // MainDuplicity; any other is rethrown as a plain Exception with the same
                    // message, so its original type is not kept.
                    if (ex.Message == "Duplicity")
                    {
                        restoreResult = ExecRestoreRecordResult.MainDuplicity;
                        subItems = null;
                    }
                    /*rethrow - other operation fails*/
                    else
                        throw new Exception(ex.Message);
                }
            }
            else
                subItems = null;
        }

        /*Implemented on Database*/
        void Insert(GlobalniKonfigurace obj, Guid idUzivatel, List<IServerEmbeddedDataPack> serverEmbDataPack)
        {
            // This two-argument CheckBeforeInsert overload runs before the command is built.
            CheckBeforeInsert(obj, idUzivatel);

            DbCommand command = dataAccess.CreateCommandProc("proc_GlobalniKonfiguraceInsert");
            dataAccess.CreateParameterReturn(command);
            dataAccess.CreateParameter(command, "ID_GlobalniKonfigurace", BaseDbType.Guid, ParameterDirection.Input, false, obj.IdRecord);
            dataAccess.CreateParameter(command, "ID_Zmenil", BaseDbType.Guid, ParameterDirection.Input, false, idUzivatel);
            // A null DBVerze is sent as an empty string, in a parameter of at most 30 characters;
            // the other two write methods do the same.
            dataAccess.CreateParameterString(command, "DBVerze", BaseDbType.String, 30, ParameterDirection.Input, false, (obj.DBVerze == null ? string.Empty : obj.DBVerze));
            // Only the restore insert sets ObnovaZaznamu; the ExecRecord insert path leaves this
            // parameter out.
            dataAccess.CreateParameter(command, "ObnovaZaznamu", BaseDbType.Boolean, ParameterDirection.Input, false, true);

            // Runs after all parameters exist and replaces the id value set above with the fixed
            // Guid.
            command = ParameterModify(command, obj, MethodType.Insert);

            // agendaId and the data packs go to ExecInsert; AfterOperation follows only if
            // ExecInsert returns without throwing.
            EditOperations editOperations = new EditOperations(dataAccess);
            /*serverEmbDataPack - databasesDefinitions, tableDefinitions*/
            editOperations.ExecInsert(agendaId, command, obj, idUzivatel, serverEmbDataPack);
            AfterOperation(MethodType.Insert);
        }
        /*Insert and Update have the same implementation*/
        void Insert(ExecRecordRequest request, out ExecRecordResponse response)
        {
            // The record is cast from request.Record, so a record of another type throws
            // InvalidCastException here.
            GlobalniKonfigurace obj = (GlobalniKonfigurace)request.Record;
            response = null;

            // A non-null response from CheckBeforeInsert is returned as is, and nothing is
            // written.
            if ((response = CheckBeforeInsert(obj, request.IdUzivatel, response)) != null)
                return;

            /*Implemented on Database*/
            DbCommand command = dataAccess.CreateCommandProc("proc_GlobalniKonfiguraceInsert");
            dataAccess.CreateParameterReturn(command);
            dataAccess.CreateParameter(command, "ID_GlobalniKonfigurace", BaseDbType.Guid, ParameterDirection.Input, false, obj.IdRecord);
            dataAccess.CreateParameter(command, "ID_Zmenil", BaseDbType.Guid, ParameterDirection.Input, false, request.IdUzivatel);
            dataAccess.CreateParameterString(command, "DBVerze", BaseDbType.String, 30, ParameterDirection.Input, false, (obj.DBVerze == null ? string.Empty : obj.DBVerze));

            // MethodType.InsertUpdate is used rather than Insert, because ExecInsertUpdate below
            // handles both cases; request.CheckDuplicity is passed through to it.
            command = ParameterModify(command, obj, MethodType.InsertUpdate);

            EditOperations editOperations = new EditOperations(dataAccess);
            response = editOperations.ExecInsertUpdate(this, command, obj, request.IdUzivatel, request.CheckDuplicity);
            AfterOperation(MethodType.InsertUpdate);
        }
        /// <summary>
        /// Two checks run in order: the general CheckBeforeModifyOperations, given a new service
        /// built with the default data access, and then CheckBeforeUpdate; either one returning a
        /// response ends the method with that response.
        /// </summary>
        void Update(ExecRecordRequest request, out ExecRecordResponse response)
        {
            /*general operations before modify request*/
            if ((response = new EditOperations().CheckBeforeModifyOperations(new GlobalniKonfiguraceService(), request)) != null)
                return;

            GlobalniKonfigurace obj = (GlobalniKonfigurace)request.Record;
            if ((response = CheckBeforeUpdate(obj, request.IdUzivatel, response)) != null)
                return;

            /*Implemented on Database*/
            DbCommand command = dataAccess.CreateCommandProc("proc_GlobalniKonfiguraceUpdate");
            dataAccess.CreateParameterReturn(command);
            dataAccess.CreateParameter(command, "ID_GlobalniKonfigurace", BaseDbType.Guid, ParameterDirection.Input, false, obj.IdRecord);
            dataAccess.CreateParameter(command, "ID_Zmenil", BaseDbType.Guid, ParameterDirection.Input, false, request.IdUzivatel);
            dataAccess.CreateParameterString(command, "DBVerze", BaseDbType.String, 30, ParameterDirection.Input, false, (obj.DBVerze == null ? string.Empty : obj.DBVerze));

            // Same id override as for insert, with MethodType.Update.
            command = ParameterModify(command, obj, MethodType.Update);

            EditOperations editOperations = new EditOperations(dataAccess);
            response = editOperations.ExecInsertUpdate(this, command, obj, request.IdUzivatel, request.CheckDuplicity);
            AfterOperation(MethodType.Update);
        }
        void Delete(ExecRecordRequest request, out ExecRecordResponse response)
        {
            // Delete passes this instance to the general check, where Update passes a new one.
            if ((response = new EditOperations().CheckBeforeModifyOperations(this, request)) != null)
                return;

            try
            {
                // DeleteById runs its own CheckBeforeDelete before executing.
                DeleteById(request.IdRecordForExec, request.IdUzivatel);
                response = new ExecRecordResponse(ExecRecordResult.Ok);
            }
            catch (ExecTroublesException troubles)
            {
                // Problems reported through ExecTroublesException are returned with their list
                // instead of being thrown.
                response = new ExecRecordResponse(ExecRecordResult.Troubles, troubles.Troubles);
                return;
            }
            catch (Exception)
            {
                // Any other failure becomes a Fail response, and its exception is discarded.
                response = new ExecRecordResponse(ExecRecordResult.Fail);
                return;
            }
            // Reached only on success, since both catch blocks return first.
            AfterOperation(MethodType.Delete);
        }
        #endregion

        #region IAgendaService Members
        /// <summary>
        /// Both IAgendaService members forward to the base class implementations unchanged.
        /// </summary>
        List<EditRecord> IAgendaService.GetEditRecords(List<Guid> ids)
        {
            return base.GetEditRecords(ids);
        }

        EditRecord IAgendaService.GetEditRecord(Guid id, Guid idUzivatel, bool history)
        {
            return base.GetEditRecord(id, idUzivatel, history);
        }
        #endregion
    }
}
