/*
 * Serves the HwStruktura records of agenda 14 through stored procedures: it reads single records
 * and lists, and it inserts, updates, deletes and restores them from history. Before a write, a
 * parent rule is checked: a node that proc_IsRoot reports as root must have no parent, any other
 * node must have one, the parent may not be a node proc_IsSnimac reports true for, and it may not
 * be among the node's own substructures. ExecRecord hands client requests to the private Insert,
 * Update and Delete, which turn failed checks into ExecRecordResponse values, while RestoreRecord
 * uses a separate Insert that throws instead. Reading a record also loads its AdresovyBod, type
 * and parent through further Get calls. AfterSelect and ParameterModify together carry a type with
 * an empty id from reading back to saving.
 */
using System;
using System.Data;
using System.Data.Common;
using System.Collections.Generic;
using BRILAVIO.BriroVio.Client.Global;
using BRILAVIO.BriroVio.Client.BaseObjects;
using BRILAVIO.BriroVio.Client.Access;
using BRILAVIO.BriroVio.Server.BaseDbObjects;
using BRILAVIO.BriroVio.Server.BaseDbObjects.BaseClientObjects;
using BRILAVIO.BriroVio.Server.GlobalService;

namespace BRILAVIO.BriroVio.Server.AccessService
{
    /// <summary>
    /// Server-side implementation for HwStruktura records. Its checks and reads override the
    /// HwStrukturaClient base, and IAgendaService exposes the agenda id and the edit-record
    /// lookups.
    /// </summary>
    public class HwStrukturaService : HwStrukturaClient, IAgendaService
    {
        #region pomocné metody pro kontroly
        /// <summary>
        /// Agenda number passed to CommonService for the root id and the user columns, and to
        /// proc_IsRoot. It is also reported through ID_Agenda.
        /// </summary>
        private const int agendaId = 14;

        /// <summary>
        /// Helper used to build and run every stored procedure call of this instance. It is set by
        /// the constructors or through the DataAccess property.
        /// </summary>
        private BaseDataAccess dataAccess;

        /// <summary>
        /// Refuses deletion by throwing, so DeleteById stops before any delete command is built,
        /// and Delete(request) turns the exception into an Error response. Example: deleting the
        /// root of agenda 14 throws at the first test, and proc_IsSnimac is never called.
        /// </summary>
        protected override void CheckBeforeDelete(Guid id, Guid idUzivatel)
        {
            if (IsRoot(id))
            {
                throw new Exception("Error DB consistence");
            }
            if (IsSnimac(id))
            {
                throw new Exception("Error DB consistence");
            }
        }

        /// <summary>
        /// Throwing variant used by the restore path. The check runs on a new instance made with
        /// the parameterless constructor, so it queries through BaseDataAccess.DataAccess. A
        /// missing parent is passed as a null Guid?.
        /// </summary>
        protected override void CheckBeforeInsert(HwStruktura obj, Guid idUzivatel)
        {
            if (!new HwStrukturaService().IsValidNadStruktura(obj.IdRecord, obj.HwNadStruktura == null ? null as Guid? : obj.HwNadStruktura.IdRecord))
            {
                throw new Exception("Error DB consistence");
            }
        }

        /// <summary>
        /// Response-returning variant for client inserts. When the parent is acceptable, the
        /// incoming response is returned unchanged, and it is null at the call site, meaning
        /// continue. Otherwise it returns an IncorrectData response whose troubles name the parent,
        /// or "-" when no parent was given.
        /// </summary>
        protected override ExecRecordResponse CheckBeforeInsert(HwStruktura obj, Guid idUzivatel, ExecRecordResponse response)
        {
            ExecRecordTroubles troubles;

            if (!new HwStrukturaService().IsValidNadStruktura(obj.IdRecord, obj.HwNadStruktura == null ? null as Guid? : obj.HwNadStruktura.IdRecord))
            {
                troubles = new HwStrukturaExecRecordTroubles(obj.HwNadStruktura == null ? "-" : obj.HwNadStruktura.Nazev);
                return new ExecRecordResponse(ExecRecordResult.IncorrectData, troubles);
            }
            return response;
        }

        /// <summary>
        /// Applies the same parent rule as inserts to updates, so moving a node under a new parent
        /// is checked in the same way.
        /// </summary>
        protected override ExecRecordResponse CheckBeforeUpdate(HwStruktura obj, Guid idUzivatel, ExecRecordResponse response)
        {
            ExecRecordTroubles troubles;

            if (!new HwStrukturaService().IsValidNadStruktura(obj.IdRecord, obj.HwNadStruktura == null ? null as Guid? : obj.HwNadStruktura.IdRecord))
            {
                troubles = new HwStrukturaExecRecordTroubles(obj.HwNadStruktura == null ? "-" : obj.HwNadStruktura.Nazev);
                return new ExecRecordResponse(ExecRecordResult.IncorrectData, troubles);
            }
            return response;
        }
        #endregion

        /// <summary>
        /// Looks up the root id for agenda 14 through CommonService, then loads its current version
        /// with an empty user id and no history. Returns null if Get finds no row.
        /// </summary>
        public override HwStruktura GetRoot()
        {
            Guid id = new CommonService().GetRoot(agendaId);
            HwStruktura result = new HwStrukturaService().Get(id, Guid.Empty, false);
            return result;
        }

        /// <summary>
        /// Runs after each row is mapped, while the reader is still on that row. ImageIndex is
        /// always taken from the row.
        /// </summary>
        protected override HwStruktura AfterSelect(HwStruktura obj, MethodType typ, DbDataReader reader)
        {
            obj.ImageIndex = (int)reader["ImageIndex"];

            // For Select and SelectList rows with no type id, the null Typ set by the caller is
            // replaced by a type whose id is Guid.Empty, carrying the row's ImageIndex and its Typ
            // column as name. ParameterModify turns that empty id back into a database null on
            // update.
            if (typ == MethodType.Select || typ == MethodType.SelectList)
            {
                if (reader["ID_HwStrukturaTyp"] == DBNull.Value)
                {
                    HwStrukturaTyp typ1 = null;

                    typ1 = new HwStrukturaTyp(Guid.Empty);
                    typ1.ImageIndex = (int)reader["ImageIndex"];
                    typ1.Nazev = (string)reader["Typ"];

                    obj.Typ = typ1;
                }
            }

            return obj;
        }

        /// <summary>
        /// Asks proc_IsRoot whether the node is the root of agenda 14. The result stays false if
        /// the callback never sets it.
        /// </summary>
        private bool IsRoot(Guid idVrchol)
        {
            DbCommand cmd1 = dataAccess.CreateCommandProc("proc_IsRoot");
            dataAccess.CreateParameter(cmd1, "iIdAgenda", BaseDbType.IntType, ParameterDirection.Input, false, agendaId);
            dataAccess.CreateParameter(cmd1, "qIdVrchol", BaseDbType.GuidType, ParameterDirection.Input, false, idVrchol);
            bool result = false;
            dataAccess.ExecuteReader(cmd1,
                delegate(RowDataReader dataReader)
                {
                    result = dataReader.Get<bool>("IsRoot");
                });
            return result;
        }

        /// <summary>
        /// Asks proc_IsSnimac about one node; unlike IsRoot, it passes no agenda id. The result is
        /// false if the callback never runs.
        /// </summary>
        private bool IsSnimac(Guid idVrchol)
        {
            DbCommand cmd1 = dataAccess.CreateCommandProc("proc_IsSnimac");
            dataAccess.CreateParameter(cmd1, "qIdVrchol", BaseDbType.GuidType, ParameterDirection.Input, false, idVrchol);
            bool result = false;
            dataAccess.ExecuteReader(cmd1,
                delegate(RowDataReader dataReader)
                {
                    result = dataReader.Get<bool>("IsSnimac");
                });
            return result;
        }

        /// <summary>
        /// Trace: a non-root node A with parent B passes the first three tests if proc_IsSnimac
        /// does not flag B. The result is then false if B appears among the substructures listed
        /// for A. For the root with no parent, the list is still read but the last test is skipped,
        /// so the result is true.
        /// </summary>
        private bool IsValidNadStruktura(Guid idHwStruktura, Guid? idHwNadStruktura)
        {
            //pokud je otevřen root a je nadstruktura nebo pokud je otevřen který není root a není nadstruktura, tak nelze uložit
            bool hwStrukturaRoot = IsRoot(idHwStruktura);
            //pokud je nastavena hardwarová struktura, ale HwStruktura je root nebo se nezadala hardwarová struktura a HwStruktura není root
            //nebo se nastavuje nadřízená struktura a ta je snímač, tak nelze uložit
            if ((idHwNadStruktura.HasValue && hwStrukturaRoot == true) ||
                (!idHwNadStruktura.HasValue && hwStrukturaRoot == false) ||
                (idHwNadStruktura.HasValue && IsSnimac(idHwNadStruktura.Value)))
            {
                return false;
            }

            // Collects the ids the procedure lists as substructures of the node being saved. The
            // column ordinal is looked up once, before the loop.
            DbCommand cmd1 = dataAccess.CreateCommandProc("proc_HwStrukturaSelectPodstrukturyList");
            dataAccess.CreateParameter(cmd1, "qIdHwStruktura", BaseDbType.GuidType, ParameterDirection.Input, false, idHwStruktura);
            
            List<Guid> podstruktury = new List<Guid>();

            dataAccess.ExecuteReader(cmd1,
                delegate(DbDataReader reader)
                {
                    int idHwPodstrukturaOrd = reader.GetOrdinal("idHwPodstruktura");
                    RowDataReader dataReader = new RowDataReader(reader);
                    // ReadNext is tested before the reader advances, so the loop ends as soon as
                    // either of them says stop.
                    while (dataReader.ReadNext && reader.Read())
                    {
                        //načtu podstruktury
                        podstruktury.Add(dataReader.Get<Guid>(idHwPodstrukturaOrd));
                    }
                });
            //pokud není otevřen root a nadřízená struktura je v seznamu podstruktur, tak nelze uložit
            if (!hwStrukturaRoot && podstruktury.Contains(idHwNadStruktura.Value))
            {
                // Reached only for a non-root node. The earlier test already returned false for a
                // non-root node without a parent, and the && stops before .Value for the root, so
                // .Value never meets an empty Guid?.
                return false;
            }
            return true;
        }

        /// <summary>
        /// Hook run on each built command just before it executes. Only Update changes anything;
        /// Insert and InsertUpdate get the command back as it was built.
        /// </summary>
        protected override DbCommand ParameterModify(DbCommand command, HwStruktura obj, MethodType typ)
        {
            switch (typ)
            {
                case MethodType.Update:
                    // A door node read without a type has AfterSelect's stand-in type (an empty id),
                    // which is stored as none; a type chosen for it stays, and with no type at all
                    // there is no parameter to clear.
                    if (obj.AdresovyBod != null && obj.Typ != null && obj.Typ.IdRecord == Guid.Empty)
                    {
                        command.Parameters["@ID_HwStrukturaTyp"].Value = System.DBNull.Value;
                    }
                    break;
            }
            return command;
        }

        /// <summary>
        /// Replacing the helper affects later calls on this instance only. Nested services created
        /// inside the methods use the helper from their own constructor.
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
        /// Always 14, the agenda this service serves.
        /// </summary>
        public int ID_Agenda
        {
            get
            {
                return agendaId;
            }
        }
        #region konstruktory

        /// <summary>
        /// Uses the shared BaseDataAccess.DataAccess. This is the constructor behind every new
        /// HwStrukturaService() inside this class.
        /// </summary>
        public HwStrukturaService()
        {
            dataAccess = BaseDataAccess.DataAccess;
        }

        public HwStrukturaService(BaseDataAccess dataAccess)
        {
            this.dataAccess = dataAccess;
        }
        #endregion

        /// <summary>
        /// Dispatches on ExecType, and any other type leaves response null. Each branch fills
        /// response through the private methods or EditOperations.
        /// </summary>
        public override void ExecRecord(ExecRecordRequest request,
            out ExecRecordResponse response)
        {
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
            }
        }

        /// <summary>
        /// CheckBeforeDelete runs first and throws for the root or a node that proc_IsSnimac flags,
        /// so nothing is deleted in those cases. EditOperations.ExecDelete runs the delete itself,
        /// using the procedure's return value parameter and the acting user.
        /// </summary>
        public override void DeleteById(Guid id, Guid idUzivatel)
        {
            CheckBeforeDelete(id, idUzivatel);

            DbCommand cmd1 = dataAccess.CreateCommandProc("proc_HwStrukturaDelete");
            dataAccess.CreateParameterReturn(cmd1);
            dataAccess.CreateParameter(cmd1,
                        "ID_HwStruktura", BaseDbType.GuidType, ParameterDirection.Input, false, id);
            dataAccess.CreateParameter(cmd1,
                        "ID_Zmenil", BaseDbType.GuidType, ParameterDirection.Input, false, idUzivatel);
            EditOperations servis = new EditOperations(dataAccess);
            servis.ExecDelete(cmd1, new HwStruktura(id), idUzivatel);
        }

        /// <summary>
        /// Loads one record, or its history version when history is true; in that case the id comes
        /// from ID_HistHwStruktura. Returns the first row, or null when there is none.
        /// </summary>
        public override HwStruktura Get(Guid id, Guid idUzivatel, bool history)
        {
            HwStruktura obj;

            DbCommand cmd1 = dataAccess.CreateCommandProc("proc_HwStrukturaSelect");

            dataAccess.CreateParameter(cmd1, "ID_HwStruktura", BaseDbType.GuidType, ParameterDirection.Input, false, id);
            dataAccess.CreateParameter(cmd1, "ID_Zmenil", BaseDbType.GuidType, ParameterDirection.Input, false, idUzivatel);
            dataAccess.CreateParameter(cmd1, "History", BaseDbType.BooleanType, ParameterDirection.Input, false, history);
            List<HwStruktura> result = new List<HwStruktura>();

            // Names of the agenda's user columns. Any reader column whose name is a key here is
            // copied into the record.
            Dictionary<string, bool> uzivatelskeSloupce = new CommonService().GetUzivatelskeSloupce(agendaId);

            dataAccess.ExecuteReader(cmd1,
                delegate(DbDataReader reader)
                {
                    RowDataReader dataReader = new RowDataReader(reader);
                    while (dataReader.ReadNext && reader.Read())
                    {
                        obj = new HwStruktura(dataReader.Get<Guid>(history ? "ID_HistHwStruktura" : "ID_HwStruktura"),
                            dataReader.Get<DateTime>("CasZmeny"), dataReader.Get<Guid>("ID_Zmenil"), dataReader.Get<string>("Zmenil"),
                            history);
                        // The property assignments below sit between LockChanging and
                        // UnlockChanging(false), and AfterSelect also runs inside that bracket.
                        obj.LockChanging();

                        obj.Nazev = dataReader.Get<string>("Nazev");
                        obj.Poznamka = dataReader.Get<string>("Poznamka");
                        // Each referenced record is loaded by its own Get call, with an empty user
                        // id and no history. The parent goes through HwStrukturaService.Get again,
                        // so loading a node also loads its parent, that parent's parent and so on
                        // up the chain, one query per level.
                        obj.AdresovyBod = dataReader.Get<Guid?>("ID_AdresovyBod").HasValue ? new AdresovyBodService().Get(dataReader.Get<Guid>("ID_AdresovyBod"), Guid.Empty, false) : null;
                        obj.HwNadStruktura = dataReader.Get<Guid?>("ID_HwNadStruktura").HasValue ? new HwStrukturaService().Get(dataReader.Get<Guid>("ID_HwNadStruktura"), Guid.Empty, false) : null;
                        obj.Typ = dataReader.Get<Guid?>("ID_HwStrukturaTyp").HasValue ? new HwStrukturaTypService().Get(dataReader.Get<Guid>("ID_HwStrukturaTyp"), Guid.Empty, false) : null;
                        obj.Snimac1 = dataReader.Get<bool?>("Snimac1");

                        for (int i = 0; i < reader.FieldCount; i++)
                        {
                            if (uzivatelskeSloupce.ContainsKey(reader.GetName(i)))
                            {
                                obj.AddUserColValue(reader.GetName(i), reader.GetValue(i));
                            }
                        }
                        obj = AfterSelect(obj, MethodType.Select, reader);
                        obj.UnlockChanging(false);
                        result.Add(obj);
                    }
                });
            if (result.Count > 0)
                return result[0];
            else
                return null;
        }

        /// <summary>
        /// Loads the current versions of the given ids in one call to proc_HwStrukturaSelectList,
        /// with CommonService.GetPodminka turning the id list into a condition string. History is
        /// always false here, and rows come back in the order the procedure returns them.
        /// </summary>
        public override List<HwStruktura> GetRecords(List<Guid> idRecords)
        {
            HwStruktura obj;

            DbCommand cmd1 = dataAccess.CreateCommandProc("proc_HwStrukturaSelectList");
            dataAccess.CreateParameterString(cmd1, "Podminka", BaseDbType.StringType, int.MaxValue, ParameterDirection.Input, false, new CommonService().GetPodminka(idRecords));
            Dictionary<string, bool> uzivatelskeSloupce = new CommonService().GetUzivatelskeSloupce(agendaId);
            List<HwStruktura> result = new List<HwStruktura>();

            dataAccess.ExecuteReader(cmd1,
                delegate(DbDataReader reader)
                {
                    // Column ordinals are looked up once per result set, so the reads for each row
                    // go by index.
                    int idRecordOrd = reader.GetOrdinal("ID_HwStruktura");
                    int casZmenyOrd = reader.GetOrdinal("CasZmeny");
                    int idZmenilOrd = reader.GetOrdinal("ID_Zmenil");
                    int zmenilOrd = reader.GetOrdinal("Zmenil");
                    int nazevOrd = reader.GetOrdinal("Nazev");
                    int poznamkaOrd = reader.GetOrdinal("Poznamka");
                    int idAdresovyBodOrd = reader.GetOrdinal("ID_AdresovyBod");
                    int idHwNadStrukturaOrd = reader.GetOrdinal("ID_HwNadStruktura");
                    int idHwStrukturaTypOrd = reader.GetOrdinal("ID_HwStrukturaTyp");
                    int snimac1Ord = reader.GetOrdinal("Snimac1");

                    RowDataReader dataReader = new RowDataReader(reader);
                    while (dataReader.ReadNext && reader.Read())
                    {
                        obj = new HwStruktura(dataReader.Get<Guid>(idRecordOrd),
                            dataReader.Get<DateTime>(casZmenyOrd), dataReader.Get<Guid>(idZmenilOrd), dataReader.Get<string>(zmenilOrd),
                            false);
                        obj.LockChanging();

                        obj.Nazev = dataReader.Get<string>(nazevOrd);
                        obj.Poznamka = dataReader.Get<string>(poznamkaOrd);
                        obj.AdresovyBod = dataReader.Get<Guid?>(idAdresovyBodOrd).HasValue ? new AdresovyBodService().Get(dataReader.Get<Guid>(idAdresovyBodOrd), Guid.Empty, false) : null;
                        // As in Get, each row with a parent starts a chain of Get calls up its
                        // ancestors. A list of n nodes therefore runs extra queries for each row
                        // besides the list query.
                        obj.HwNadStruktura = dataReader.Get<Guid?>(idHwNadStrukturaOrd).HasValue ? new HwStrukturaService().Get(dataReader.Get<Guid>(idHwNadStrukturaOrd), Guid.Empty, false) : null;
                        obj.Typ = dataReader.Get<Guid?>(idHwStrukturaTypOrd).HasValue ? new HwStrukturaTypService().Get(dataReader.Get<Guid>(idHwStrukturaTypOrd), Guid.Empty, false) : null;
                        obj.Snimac1 = dataReader.Get<bool?>(snimac1Ord);

                        for (int i = 0; i < reader.FieldCount; i++)
                        {
                            if (uzivatelskeSloupce.ContainsKey(reader.GetName(i)))
                            {
                                obj.AddUserColValue(reader.GetName(i), reader.GetValue(i));
                            }
                        }
                        // AfterSelect with SelectList gives rows without a type the same empty-id
                        // type that Get gives them.
                        obj = AfterSelect(obj, MethodType.SelectList, reader);
                        obj.UnlockChanging(false);
                        result.Add(obj);
                    }
                });
            return result;
        }

        /// <summary>
        /// Restores a record from history. IsValidRestoreRecord supplies the restore result and the
        /// id of the version to use; that version is then read with history true and inserted again
        /// under the original id.
        /// </summary>
        public override void RestoreRecord(Guid id, Guid idUzivatel, out ExecRestoreRecordResult restoreResult, out List<string> subItems)
        {
            Guid idCurrent;

            if (!(new EditOperations()).IsValidRestoreRecord(agendaId, id, idUzivatel, out restoreResult, out idCurrent))
            {
                subItems = null;
                return;
            }

            HwStruktura editRecord = Get(idCurrent, idUzivatel, true);
            // A non-empty subItems list makes the call return DataLocked, and the caller receives
            // that list with it.
            List<IServerEmbeddedDataPack> serverEmbDataPacks = (new EditOperations()).GetRestoreRecordDataPacks(editRecord, out subItems);
            if (subItems.Count > 0)
            {
                restoreResult = ExecRestoreRecordResult.DataLocked;
                return;
            }
            try
            {
                // CopyId gives the history record the original id before the throwing Insert runs,
                // which also flags the call with ObnovaZaznamu.
                Insert((HwStruktura)editRecord.CopyId(id), idUzivatel, serverEmbDataPacks);
                subItems = null;
                restoreResult = ExecRestoreRecordResult.OK;
            }
            catch (Exception ex)
            {
                // An exception whose message is exactly "Duplicity" becomes the Duplic result. Any
                // other message is rethrown as a plain Exception with the same text.
                if (ex.Message == "Duplicity")
                {
                    restoreResult = ExecRestoreRecordResult.Duplic;
                    subItems = null;
                }
                else
                {
                    throw new Exception(ex.Message);
                }
            }
        }

        #region pomocné metody

        /// <summary>
        /// Insert used only by RestoreRecord. Its parent check throws instead of returning a
        /// response, ObnovaZaznamu is set to true, and the insert runs through ExecInsert with the
        /// agenda id and the embedded data packs.
        /// </summary>
        private void Insert(HwStruktura obj, Guid idUzivatel, List<IServerEmbeddedDataPack> serverEmbDataPack)
        {
            CheckBeforeInsert(obj, idUzivatel);

            DbCommand cmd1 = dataAccess.CreateCommandProc("proc_HwStrukturaInsert");

            dataAccess.CreateParameterReturn(cmd1);
            dataAccess.CreateParameter(cmd1, "ID_HwStruktura",
                BaseDbType.GuidType, ParameterDirection.Input, false, obj.IdRecord);
            dataAccess.CreateParameter(cmd1, "ID_Zmenil",
                BaseDbType.GuidType, ParameterDirection.Input, false, idUzivatel);
            # region Parametry
            // Nazev is sent with size 100 and Poznamka with size 4000. Null text is sent as an
            // empty string, so these non-nullable parameters always have a value.
            dataAccess.CreateParameterString(cmd1, "Nazev",
                        BaseDbType.StringType, 100, ParameterDirection.Input,
                false, obj.Nazev == null ? string.Empty : obj.Nazev);
            dataAccess.CreateParameterString(cmd1, "Poznamka",
                        BaseDbType.StringType, 4000, ParameterDirection.Input,
                false, obj.Poznamka == null ? string.Empty : obj.Poznamka);
            // Reference parameters are created only when the reference is set. A null AdresovyBod,
            // parent or type leaves that parameter off the command entirely.
            if (obj.AdresovyBod != null)
            {
                dataAccess.CreateParameter(cmd1, "ID_AdresovyBod",
                    BaseDbType.GuidType, ParameterDirection.Input, true, obj.AdresovyBod.IdRecord);
            }
            if (obj.HwNadStruktura != null)
            {
                dataAccess.CreateParameter(cmd1, "ID_HwNadStruktura",
                    BaseDbType.GuidType, ParameterDirection.Input, true, obj.HwNadStruktura.IdRecord);
            }
            if (obj.Typ != null)
            {
                dataAccess.CreateParameter(cmd1, "ID_HwStrukturaTyp",
                    BaseDbType.GuidType, ParameterDirection.Input, true, obj.Typ.IdRecord);
            }
            // Snimac1 is nullable and is always added, including when it is null.
            dataAccess.CreateParameter(cmd1, "Snimac1",
                BaseDbType.BooleanType,
                ParameterDirection.Input, true, obj.Snimac1);
            #endregion

            dataAccess.CreateParameter(cmd1, "ObnovaZaznamu", BaseDbType.BooleanType, ParameterDirection.Input, false, true);

            // With MethodType.Insert, ParameterModify leaves the command unchanged.
            cmd1 = ParameterModify(cmd1, obj, MethodType.Insert);

            EditOperations servis = new EditOperations(dataAccess);
            servis.ExecInsert(agendaId, cmd1, obj, idUzivatel, serverEmbDataPack);

            AfterOperation(MethodType.Insert);
        }

        /// <summary>
        /// Insert for client requests. response starts null, so a non-null result from
        /// CheckBeforeInsert means the parent check failed, and that response is returned as it is.
        /// </summary>
        private void Insert(ExecRecordRequest request, out ExecRecordResponse response)
        {
            HwStruktura obj = (HwStruktura)request.Record;
            response = null;

            if ((response = CheckBeforeInsert(obj, request.IdUzivatel, response)) != null)
            {
                return;
            }

            DbCommand cmd1 = dataAccess.CreateCommandProc("proc_HwStrukturaInsert");

            dataAccess.CreateParameterReturn(cmd1);
            dataAccess.CreateParameter(cmd1, "ID_HwStruktura",
                BaseDbType.GuidType, ParameterDirection.Input, false, obj.IdRecord);
            dataAccess.CreateParameter(cmd1, "ID_Zmenil",
                BaseDbType.GuidType, ParameterDirection.Input, false, request.IdUzivatel);
            # region Parametry
            dataAccess.CreateParameterString(cmd1, "Nazev",
                        BaseDbType.StringType, 100, ParameterDirection.Input,
                false, obj.Nazev == null ? string.Empty : obj.Nazev);
            dataAccess.CreateParameterString(cmd1, "Poznamka",
                        BaseDbType.StringType, 4000, ParameterDirection.Input,
                false, obj.Poznamka == null ? string.Empty : obj.Poznamka);
            if (obj.AdresovyBod != null)
            {
                dataAccess.CreateParameter(cmd1, "ID_AdresovyBod",
                    BaseDbType.GuidType, ParameterDirection.Input, true, obj.AdresovyBod.IdRecord);
            }
            if (obj.HwNadStruktura != null)
            {
                dataAccess.CreateParameter(cmd1, "ID_HwNadStruktura",
                    BaseDbType.GuidType, ParameterDirection.Input, true, obj.HwNadStruktura.IdRecord);
            }
            if (obj.Typ != null)
            {
                dataAccess.CreateParameter(cmd1, "ID_HwStrukturaTyp",
                    BaseDbType.GuidType, ParameterDirection.Input, true, obj.Typ.IdRecord);
            }
            dataAccess.CreateParameter(cmd1, "Snimac1",
                BaseDbType.BooleanType,
                ParameterDirection.Input, true, obj.Snimac1);
            #endregion

            cmd1 = ParameterModify(cmd1, obj, MethodType.InsertUpdate);

            EditOperations servis = new EditOperations(dataAccess);
            // ExecInsertUpdate produces the response and applies the request's duplicity setting.
            response = servis.ExecInsertUpdate(this, cmd1, obj, request.IdUzivatel, request.CheckDuplicity);

            AfterOperation(MethodType.InsertUpdate);
        }

        /// <summary>
        /// Checks run in order: EditOperations.CheckBeforeModifyOperations, then the parent rule.
        /// Each one ends the update with its response when that response is non-null.
        /// </summary>
        private void Update(ExecRecordRequest request, out ExecRecordResponse response)
        {
            if ((response = (new EditOperations()).CheckBeforeModifyOperations(new HwStrukturaService(), request)) != null)
            {
                return;
            }

            HwStruktura obj = (HwStruktura)request.Record;

            if ((response = CheckBeforeUpdate(obj, request.IdUzivatel, response)) != null)
            {
                return;
            }

            DbCommand cmd1 = dataAccess.CreateCommandProc("proc_HwStrukturaUpdate");

            dataAccess.CreateParameterReturn(cmd1);
            dataAccess.CreateParameter(cmd1, "ID_HwStruktura",
                BaseDbType.GuidType, ParameterDirection.Input, false, obj.IdRecord);
            dataAccess.CreateParameter(cmd1, "ID_Zmenil",
                BaseDbType.GuidType, ParameterDirection.Input, false, request.IdUzivatel);
            # region Parametry
            dataAccess.CreateParameterString(cmd1, "Nazev",
                        BaseDbType.StringType, 100, ParameterDirection.Input,
                false, obj.Nazev == null ? string.Empty : obj.Nazev);
            dataAccess.CreateParameterString(cmd1, "Poznamka",
                        BaseDbType.StringType, 4000, ParameterDirection.Input,
                false, obj.Poznamka == null ? string.Empty : obj.Poznamka);
            if (obj.AdresovyBod != null)
            {
                dataAccess.CreateParameter(cmd1, "ID_AdresovyBod",
                    BaseDbType.GuidType, ParameterDirection.Input, true, obj.AdresovyBod.IdRecord);
            }
            if (obj.HwNadStruktura != null)
            {
                dataAccess.CreateParameter(cmd1, "ID_HwNadStruktura",
                    BaseDbType.GuidType, ParameterDirection.Input, true, obj.HwNadStruktura.IdRecord);
            }
            if (obj.Typ != null)
            {
                dataAccess.CreateParameter(cmd1, "ID_HwStrukturaTyp",
                    BaseDbType.GuidType, ParameterDirection.Input, true, obj.Typ.IdRecord);
            }
            dataAccess.CreateParameter(cmd1, "Snimac1",
                BaseDbType.BooleanType,
                ParameterDirection.Input, true, obj.Snimac1);
            #endregion

            // This is the only path where ParameterModify can clear ID_HwStrukturaTyp.
            cmd1 = ParameterModify(cmd1, obj, MethodType.Update);

            EditOperations servis = new EditOperations(dataAccess);
            response = servis.ExecInsertUpdate(this, cmd1, obj, request.IdUzivatel, request.CheckDuplicity);

            AfterOperation(MethodType.Update);
        }

        /// <summary>
        /// Errors from DeleteById become responses: an ExecTroublesException gives IncorrectData
        /// with its troubles. Any other exception, including those thrown by CheckBeforeDelete,
        /// gives Error. AfterOperation runs only after a successful delete.
        /// </summary>
        private void Delete(ExecRecordRequest request, out ExecRecordResponse response)
        {
            if ((response = new EditOperations().CheckBeforeModifyOperations(this, request)) != null)
            {
                return;
            }
            try
            {
                DeleteById(request.IdRecordForExec, request.IdUzivatel);
                response = new ExecRecordResponse(ExecRecordResult.OK);
            }
            catch (ExecTroublesException ex)
            {
                response = new ExecRecordResponse(ExecRecordResult.IncorrectData, ex.Troubles);
                return;
            }
            catch (Exception)
            {
                response = new ExecRecordResponse(ExecRecordResult.Error);
                return;
            }
            AfterOperation(MethodType.Delete);
        }

        #endregion

        #region IAgendaService Members

        /// <summary>
        /// These explicit interface members forward to the base class implementations.
        /// </summary>
        List<EditRecord> IAgendaService.GetEditRecords(List<Guid> idRecords)
        {
            return base.GetEditRecords(idRecords);
        }

        EditRecord IAgendaService.GetEditRecord(Guid id, Guid idUzivatel, bool history)
        {
            return base.GetEditRecord(id, idUzivatel, history);
        }

        #endregion
    }
}
