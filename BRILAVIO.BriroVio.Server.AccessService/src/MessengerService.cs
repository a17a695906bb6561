/*
 * Server-side storage for messenger records, built on stored procedures. Reads fill Messenger
 * objects, including user-defined columns. Writes come in as client requests, and ExecRecord sends
 * each one to the private Insert, Update or Delete. Each write opens the connection and starts a
 * transaction only when the data access has none yet. It keeps that fact in two instance fields,
 * so it commits, rolls back or closes only what it opened itself and otherwise runs inside the
 * caller's transaction. RestoreRecord re-inserts a history version through the second Insert
 * overload, and the definition lookups hand off to MessengerMethods.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.Common;

using BRILAVIO.BriroVio.Client.BaseObjects;
using BRILAVIO.BriroVio.Client.Global;
using BRILAVIO.BriroVio.Client.Access;
using BRILAVIO.BriroVio.Server.BaseDbObjects;
using BRILAVIO.BriroVio.Server.BaseDbObjects.BaseClientObjects;
using BRILAVIO.BriroVio.Server.GlobalService;

namespace BRILAVIO.BriroVio.Server.AccessService
{
    /// <summary>
    /// Implements the messenger operations of MessengerClient against the database behind a
    /// BaseDataAccess.
    /// </summary>
    public class MessengerService : MessengerClient
    {
        #region Konstanty

        /// <summary>
        /// Agenda identifier passed to CommonService and EditOperations. It is used for the
        /// user-column lookup, agenda columns, the duplicity check, restore validation and
        /// ExecInsert.
        /// </summary>
        private const int agendaId = 30;

        #endregion
        #region Datove polozky

        /// <summary>
        /// Source of every command, parameter, reader, connection and transaction used here.
        /// </summary>
        private BaseDataAccess dataAccess = null;
        /// <summary>
        /// True only while the current write call is the one that opened the connection. The
        /// finally blocks close the connection only when this is set, then clear it.
        /// </summary>
        private bool closeAfterExecute = false;
        /// <summary>
        /// True only while this instance began the transaction in tran and has not yet committed or
        /// rolled it back. When the caller already has a transaction, it stays false, so commit and
        /// rollback are left to that caller.
        /// </summary>
        private bool canComitOrRollback = false;
        /// <summary>
        /// Transaction started by the last write call that found none active. It is used only while
        /// canComitOrRollback is true.
        /// </summary>
        private BaseTransaction tran;

        #endregion
        #region Properties

        public BaseDataAccess DataAccess
        {
            get { return dataAccess; }
        }

        #endregion
        #region Konstruktory

        /// <summary>
        /// Uses the static BaseDataAccess.DataAccess instance.
        /// </summary>
        public MessengerService()
        {
            dataAccess = BaseDataAccess.DataAccess;
        }

        /// <summary>
        /// Runs on the given data access, so a caller can share its own connection and its open
        /// transaction with this service.
        /// </summary>
        public MessengerService(BaseDataAccess dataAccess)
        {
            this.dataAccess = dataAccess;
        }

        #endregion

        #region MessengerClient - Public

        /// <summary>
        /// Any ExecType other than Insert, Update or Delete leaves response null.
        /// </summary>
        public override void ExecRecord(ExecRecordRequest request, out ExecRecordResponse response)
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
        /// Removes a record in two steps: first its embedded data packs, then the row itself
        /// through proc_MessengerDelete. Both run in one transaction, so a failure in the second
        /// step also undoes the first when this call owns the transaction.
        /// </summary>
        public override void DeleteById(Guid id, Guid idUzivatel)
        {
            try
            {
                // The connection is opened only if it is not already open, and the flag records
                // that this call must close it again.
                if (dataAccess.Connection.State != ConnectionState.Open) 
                {
                    dataAccess.Connection.Open();
                    this.closeAfterExecute = true;
                }
                // When a transaction is already running, the delete joins it instead of starting a
                // nested one.
                if (!dataAccess.IsInTransaction)
                {
                    tran = dataAccess.BeginTransaction();
                    canComitOrRollback = true;
                }

                // odstraníme datové balíky
                new EditOperations(dataAccess).DeleteEmbeddedDataPacks(new Messenger(id), idUzivatel,
                    DateTime.Now);

                DbCommand cmd = dataAccess.CreateCommandProc("proc_MessengerDelete");
                dataAccess.CreateParameterReturn(cmd);
                dataAccess.CreateParameter(cmd, "qIdMessenger", BaseDbType.Guid, ParameterDirection.Input, false, id);
                dataAccess.CreateParameter(cmd, "qIdZmenil", BaseDbType.Guid, ParameterDirection.Input, false, idUzivatel);
                new EditOperations(dataAccess).ExecDelete(cmd, new Messenger(id), idUzivatel);

                // Commit happens only when this call began the transaction.
                if (canComitOrRollback)
                {
                    tran.Commit();
                    canComitOrRollback = false;
                }
            }
            catch (Exception ex)
            {
                if (canComitOrRollback)
                {
                    tran.Rollback();
                    canComitOrRollback = false;
                }
                // The original exception is kept as the inner exception, and its message is
                // reused.
                throw new Exception(ex.Message, ex);
            }
            finally
            {
                // A connection that was already open on entry is left open for its owner.
                if (dataAccess.Connection.State != ConnectionState.Closed)
                {
                    if (this.closeAfterExecute)
                    {
                        dataAccess.Connection.Close();
                    }
                }
                // The flag is reset, so the next call on this instance decides again for itself.
                this.closeAfterExecute = false;
            }
        }

        /// <summary>
        /// Runs proc_MessengerSelect with the record id, the user and the history flag. When
        /// history is true, the id is read from ID_HistMessenger instead of ID_Messenger. Returns
        /// the first row as a Messenger, or null when there are no rows.
        /// </summary>
        public override Messenger Get(Guid id, Guid idUzivatel, bool history)
        {
            DbCommand cmd = dataAccess.CreateCommandProc("proc_MessengerSelect");
            dataAccess.CreateParameter(cmd, "qIdMessenger", BaseDbType.Guid, ParameterDirection.Input, false,
                id);
            dataAccess.CreateParameter(cmd, "qIdZmenil", BaseDbType.Guid, ParameterDirection.Input, false,
                idUzivatel);
            dataAccess.CreateParameter(cmd, "bHistory", BaseDbType.Bool, ParameterDirection.Input, false,
                history);

            List<Messenger> result = new List<Messenger>();
            Messenger messenger = null;
            // Names of the user-defined columns for this agenda. Any result column whose name is a
            // key here is copied into the messenger as a user column value.
            Dictionary<string, bool> userCols = new CommonService().GetUzivatelskeSloupce(agendaId);

            dataAccess.ExecuteReader(cmd, delegate(DbDataReader reader)
            {
                RowDataReader dataReader = new RowDataReader(reader);
                // Rows are read only while RowDataReader.ReadNext is true and the reader still has
                // a row.
                while (dataReader.ReadNext && reader.Read())
                {
                    messenger = new Messenger(
                        dataReader.Get<Guid>(history ? "ID_HistMessenger" : "ID_Messenger"),
                        dataReader.Get<DateTime>("CasZmeny"),
                        dataReader.Get<Guid>("ID_Zmenil"),
                        dataReader.Get<string>("Zmenil"),
                        history);
                        // Nazev, Aktivni and Poznamka are set between LockChanging and
                        // UnlockChanging(false). GetRecords uses the same pairing.
                        messenger.LockChanging();
                            messenger.Nazev = dataReader.Get<string>("Nazev");
                            messenger.Aktivni = dataReader.Get<bool?>("Aktivni");
                            messenger.Poznamka = dataReader.Get<string>("Poznamka");

                        // Every column of the row is checked by name, so extra procedure columns
                        // are picked up only if they are registered user columns.
                        for (int i = 0; i < reader.FieldCount; i++)
                        {
                            if (userCols.ContainsKey(reader.GetName(i)))
                            {
                                messenger.AddUserColValue(reader.GetName(i), reader.GetValue(i));
                            }
                        }
                    messenger.UnlockChanging(false);
                    result.Add(messenger);
                }
            });

            // Only the first row is returned; any further rows are built and then discarded.
            if (result.Count > 0)
            {
                return result[0];
            }
            return null;
        }

        /// <summary>
        /// Loads many records in one call. CommonService turns the id list into a condition string,
        /// which proc_MessengerSelectList receives as a string of unlimited length. Records are
        /// always built as current versions, never history, and no rows gives an empty list.
        /// </summary>
        public override List<Messenger> GetRecords(List<Guid> idRecords)
        {
            string podminka = new CommonService().GetPodminka(idRecords);

            DbCommand cmd = dataAccess.CreateCommandProc("proc_MessengerSelectList");
            dataAccess.CreateParameterString(cmd, "sPodminka", BaseDbType.String, Int32.MaxValue,
                ParameterDirection.Input, false, podminka);

            Dictionary<string, bool> userCols = new CommonService().GetUzivatelskeSloupce(agendaId);

            List<Messenger> result = new List<Messenger>();
            Messenger messenger = null;

            dataAccess.ExecuteReader(cmd, delegate(DbDataReader reader)
            {
                // Column ordinals are looked up once per result set instead of once per row. If a
                // named column is missing, GetOrdinal throws before any row is read.
                int idMessengerIndex = reader.GetOrdinal("ID_Messenger");
                int casZmenyIndex = reader.GetOrdinal("CasZmeny");
                int idZmenilIndex = reader.GetOrdinal("ID_Zmenil");
                int zmenilIndex = reader.GetOrdinal("Zmenil");
                int nazevIndex = reader.GetOrdinal("Nazev");
                int aktivniIndex = reader.GetOrdinal("Aktivni");
                int poznamkaIndex = reader.GetOrdinal("Poznamka");

                RowDataReader dataReader = new RowDataReader(reader);
                while (dataReader.ReadNext && reader.Read())
                {
                    messenger = new Messenger(
                        dataReader.Get<Guid>(idMessengerIndex),
                        dataReader.Get<DateTime>(casZmenyIndex),
                        dataReader.Get<Guid>(idZmenilIndex),
                        dataReader.Get<string>(zmenilIndex),
                        false);
                        messenger.LockChanging();
                            messenger.Nazev = dataReader.Get<string>(nazevIndex);
                            messenger.Aktivni = dataReader.Get<bool?>(aktivniIndex);
                            messenger.Poznamka = dataReader.Get<string>(poznamkaIndex);

                        for (int i = 0; i < reader.FieldCount; i++)
                        {
                            if (userCols.ContainsKey(reader.GetName(i)))
                            {
                                messenger.AddUserColValue(reader.GetName(i), reader.GetValue(i));
                            }
                        }
                    messenger.UnlockChanging(false);
                    result.Add(messenger);
                }
            });

            return result;
        }

        /// <summary>
        /// Restores a record from its history version. IsValidRestoreRecord decides first: if it
        /// rejects the record, its restoreResult stands and subItems is null. Otherwise the history
        /// version is loaded and its data packs are collected. If any sub-items are reported, the
        /// result is SubItems with that list. Otherwise the record is inserted again with
        /// bObnovaZaznamu set, and the result is OK.
        /// </summary>
        public override void RestoreRecord(Guid idRecord, Guid idUser, out ExecRestoreRecordResult restoreResult,
            out List<string> subItems)
        {
            CommonService commonService = new CommonService();

            Guid globalId;
            bool validId = new EditOperations().IsValidRestoreRecord(agendaId, 
                idRecord, idUser, out restoreResult, out globalId);
            if (!validId)
            {
                subItems = null;
                return;
            }

            
            // globalId from the validity check is the key of the history row, which is why Get is
            // called with history true.
            Messenger objHist = this.Get(globalId, idUser, true);

            // otestovat a načíst datové balíky
            List<IServerEmbeddedDataPack> dataPacks =
                new EditOperations().GetRestoreRecordDataPacks(objHist, out subItems);
            // A non-empty subItems list stops the restore before anything is written.
            if (subItems.Count > 0)
            {
                restoreResult = ExecRestoreRecordResult.SubItems;
                return;
            }

            try
            {
                this.Insert(objHist, idUser, dataPacks);
                subItems = null;
                restoreResult = ExecRestoreRecordResult.OK;
            }
            catch (Exception ex)
            {
                // Only an exception whose message is exactly "Duplicity" becomes a Duplicity
                // result. Every other exception is thrown again with its message only and without
                // the inner exception.
                if (ex.Message == "Duplicity")
                {
                    restoreResult = ExecRestoreRecordResult.Duplicity;
                    subItems = null;
                    return;
                }
                else
                {
                    throw new Exception(ex.Message);
                }
            }
        }

        #endregion
        #region Messenger - Public

        /// <summary>
        /// Builds a MessengerDefiniceServerDataPack whose parent is the given messenger, loads it,
        /// and casts its Data to MessengerDefinice.
        /// </summary>
        public override MessengerDefinice GetDefinice(Messenger messenger, Guid idUzivatel)
        {
            MessengerDefiniceServerDataPack dataPack = new MessengerDefiniceServerDataPack();
            dataPack.ParentRecord = messenger; 

            dataPack.LoadData();

            return (MessengerDefinice)dataPack.Data;
        }

        /// <summary>
        /// This and the following definition and address-book getters each create a new
        /// MessengerMethods and return its result unchanged.
        /// </summary>
        public override List<MessengerDefiniceUdalostItem> GetDefiniceUdalosti(Guid idMessenger, Guid idUzivatel)
        {
            return new MessengerMethods().GetDefiniceUdalosti(idMessenger, idUzivatel);
        }
        
        public override List<MessengerDefiniceLogickeVazbyVstupuItem> GetDefiniceLogickeVazbyVstupu(Guid idMessenger, 
            Guid idUzivatel)
        {
            return new MessengerMethods().GetDefiniceLogickeVazbyVstupu(idMessenger, idUzivatel);
        }
        
        public override List<MessengerDefiniceObjektItem> GetDefiniceObjekty(Guid idMessenger, Guid idUzivatel)
        {
            return new MessengerMethods().GetDefiniceObjekty(idMessenger, idUzivatel);
        }
        
        public override List<MessengerDefiniceZonaItem> GetDefiniceZony(Guid idMessenger, Guid idUzivatel)
        {
            return new MessengerMethods().GetDefiniceZony(idMessenger, idUzivatel);
        }

        public override List<MessengerDefiniceHwItem> GetDefiniceHw(Guid idMessenger, Guid idUzivatel)
        {
            return new MessengerMethods().GetDefiniceHw(idMessenger, idUzivatel);
        }

        public override List<MessengerDefiniceAdresovyBodItem> GetDefiniceAdresoveBody(Guid idMessenger, Guid idUzivatel)
        {
            return new MessengerMethods().GetDefiniceAdresoveBody(idMessenger, idUzivatel);
        }

        public override List<MessengerDefiniceSpravceZarizeniItem> GetDefiniceSpravciZarizeni(Guid idMessenger, 
            Guid idUzivatel)
        {
            return new MessengerMethods().GetDefiniceSpravciZarizeni(idMessenger, idUzivatel);
        }

        public override List<MessengerAbRecord> GetAbRecords(Guid idUzivatel)
        {
            return new MessengerMethods().GetAbRecords(idUzivatel);
        }

        #endregion
        #region Private

        /// <summary>
        /// Insert used by RestoreRecord. A null Nazev or Poznamka is sent as an empty string, and
        /// bObnovaZaznamu is true. EditOperations.ExecInsert runs the command together with the
        /// given data packs, so connection and transaction handling happen there and not here.
        /// </summary>
        private void Insert(Messenger obj, Guid idUzivatel, List<IServerEmbeddedDataPack> serverEmbDataPack)
        {
            DbCommand cmd = dataAccess.CreateCommandProc("proc_MessengerInsert");
            dataAccess.CreateParameterReturn(cmd);
            dataAccess.CreateParameter(cmd, "qIdMessenger", BaseDbType.Guid, ParameterDirection.Input, false,
                obj.IdRecord);
            dataAccess.CreateParameterString(cmd, "sNazev", BaseDbType.String, 100, ParameterDirection.Input,
                false, (obj.Nazev == null ? "" : obj.Nazev));
            dataAccess.CreateParameter(cmd, "bAktivni", BaseDbType.Bool, ParameterDirection.Input, true, obj.Aktivni);
            dataAccess.CreateParameterString(cmd, "sPoznamka", BaseDbType.String, 1000, ParameterDirection.Input,
                false, (obj.Poznamka == null ? "" : obj.Poznamka));
            dataAccess.CreateParameter(cmd, "qIdZmenil", BaseDbType.Guid, ParameterDirection.Input, false,
                idUzivatel);
            dataAccess.CreateParameter(cmd, "bObnovaZaznamu", BaseDbType.Bool, ParameterDirection.Input, false,
                true);
            new EditOperations(dataAccess).ExecInsert(agendaId, cmd, obj, idUzivatel, serverEmbDataPack);
        }
        
        /// <summary>
        /// Creates a record from a client request. If a record exists at IdRecordForDataLoad, its
        /// data packs are chosen for copying onto the new record. The writes then run in a fixed
        /// order inside one transaction: the insert procedure, user column values, the client's own
        /// data packs, and the copied packs. The optional duplicity check comes last.
        /// </summary>
        private void Insert(ExecRecordRequest request, out ExecRecordResponse response)
        {
            Messenger clsRequest = request.Record as Messenger;

            List<IServerEmbeddedDataPack> serverEmbDataPack = null;
            response = null;

            // The source record is read through a new MessengerService that uses the default data
            // access, not through this instance's dataAccess.
            Messenger auxOldSelect = new MessengerService().Get(request.Record.IdRecordForDataLoad,
                request.IdUzivatel, false);

            if (auxOldSelect != null)
            {
                serverEmbDataPack = new EditOperations().GetSDataPacksForCopy(auxOldSelect,
                    request.Record.EmbeddedDataPacks);
            }

            // Unlike the restore overload, Nazev and Poznamka are passed as received, so a null
            // value is not replaced by an empty string.
            DbCommand cmd = dataAccess.CreateCommandProc("proc_MessengerInsert");
            dataAccess.CreateParameterReturn(cmd);
            dataAccess.CreateParameter(cmd, "qIdMessenger", BaseDbType.Guid, ParameterDirection.Input, false,
                clsRequest.IdRecord);
            dataAccess.CreateParameterString(cmd, "sNazev", BaseDbType.String, 100, ParameterDirection.Input,
                false, clsRequest.Nazev);
            dataAccess.CreateParameter(cmd, "bAktivni", BaseDbType.Bool, ParameterDirection.Input, true, clsRequest.Aktivni);
            dataAccess.CreateParameterString(cmd, "sPoznamka", BaseDbType.String, 1000, ParameterDirection.Input,
                false, clsRequest.Poznamka);
            dataAccess.CreateParameter(cmd, "qIdZmenil", BaseDbType.Guid, ParameterDirection.Input, false,
                request.IdUzivatel);

            List<Guid> duplicity = new List<Guid>();

            try
            {
                if (dataAccess.Connection.State != ConnectionState.Open)
                {
                    dataAccess.Connection.Open();
                    this.closeAfterExecute = true;
                }
                if (!dataAccess.IsInTransaction)
                {
                    tran = dataAccess.BeginTransaction();
                    canComitOrRollback = true;
                }

                dataAccess.ExecuteProcedure(cmd);

                // uživatelské hodnoty sloupců
                new CommonService(dataAccess).SaveUDS(clsRequest, request.IdUzivatel);

                // vkládáme datové balíky - pokud není restore
                // pokud je restore tak se balíky zkopírují a navazují na nový klíč
                // pokud není restore tak jsou přiloženy serializované vstupu s novým klíčem rodiče
                new EditOperations(dataAccess).ExecEmbeddedDataPacks(clsRequest, request.IdUzivatel,
                     clsRequest.EmbeddedDataPacks);

                // Copied packs are re-parented to the new record before saving, so they are stored
                // under its id and not under the source record's id.
                if (serverEmbDataPack != null)
                {
                    foreach (IServerEmbeddedDataPack item in serverEmbDataPack)
                    {
                        item.ParentRecord = clsRequest;
                        item.Save(dataAccess, request.IdUzivatel);
                    }
                }

                List<EditRecord> dupObjs = new List<EditRecord>();
                // The duplicity check runs after all writes, inside the same transaction, so it
                // sees the new row. When duplicates are found, an owned transaction is rolled
                // back, and the matching records are returned through GetEditRecords with a
                // Duplicity result. In a caller's transaction, neither commit nor rollback happens
                // here.
                if (request.CheckDuplicity)
                {
                    if (!new CommonService(dataAccess).IsDuplicity(agendaId, clsRequest.IdRecord, out duplicity))
                    {
                        response = new ExecRecordResponse(ExecRecordResult.OK);
                        if (canComitOrRollback)
                        {
                            tran.Commit();
                            canComitOrRollback = false;
                        }
                    }
                    else
                    {
                        if (canComitOrRollback)
                        {
                            tran.Rollback();
                            canComitOrRollback = false;
                        }
                        dupObjs = this.GetEditRecords(duplicity);
                        response = new ExecRecordResponse(ExecRecordResult.Duplicity, dupObjs);
                    }
                }
                else
                {
                    response = new ExecRecordResponse(ExecRecordResult.OK);
                    if (canComitOrRollback)
                    {
                        tran.Commit();
                        canComitOrRollback = false;
                    }
                }

            }
            catch (Exception ex)
            {
                if (canComitOrRollback)
                {
                    tran.Rollback();
                    canComitOrRollback = false;
                }
                // On any failure, an owned transaction is rolled back and the exception is wrapped
                // with its original as the inner exception.
                throw new Exception(ex.Message, ex);
            }
            finally
            {
                if (dataAccess.Connection.State != ConnectionState.Closed)
                {
                    if (this.closeAfterExecute)
                    {
                        dataAccess.Connection.Close();
                    }
                }
                this.closeAfterExecute = false;
            }
        }

        /// <summary>
        /// Updates a record from a client request. It returns RecordNotExists when the record is
        /// gone. With CheckTime set, it returns RecordChanged together with the current record when
        /// the client's CasZmeny differs from the stored one. It then fills in missing data packs
        /// from the record at IdRecordForDataLoad and runs the same write, duplicity and
        /// transaction sequence as Insert.
        /// </summary>
        private void Update(ExecRecordRequest request, out ExecRecordResponse response)
        {
            response = null;

            IServerEmbeddedDataPack serverEmbDataPack = null;
            List<IServerEmbeddedDataPack> serverEmbDataPacks = null;

            // The current record is read through a new MessengerService with default data access.
            Messenger auxActObject = new MessengerService().Get(request.IdRecordForExec, request.IdUzivatel, false);
            if (auxActObject == null)
            {
                response = new ExecRecordResponse(ExecRecordResult.RecordNotExists);
                return;
            }

            if (request.CheckTime)
            {
                if (request.Record.CasZmeny != auxActObject.CasZmeny)
                {
                    response = new ExecRecordResponse(ExecRecordResult.RecordChanged, null, null, auxActObject);
                    return;
                }
            }

            Messenger auxDefObject = new MessengerService().Get(request.Record.IdRecordForDataLoad, 
                request.IdUzivatel, false);

            Messenger clsRequest = request.Record as Messenger;

            CommonService comServ = new CommonService();

            if (auxDefObject != null)
            {
                // Indexes the client's data packs by PrvekAlias. Two packs with the same alias
                // make Dictionary.Add throw before anything is written.
                List<EmbeddedDataPack> curedp = request.Record.EmbeddedDataPacks;
                Dictionary<string, EmbeddedDataPack> dictCurEDP = new Dictionary<string, EmbeddedDataPack>();
                List<string> curAliasNames = new List<string>();
                serverEmbDataPacks = new List<IServerEmbeddedDataPack>();

                foreach (EmbeddedDataPack edp in curedp)
                {
                    curAliasNames.Add(edp.PrvekAlias);
                    dictCurEDP.Add(edp.PrvekAlias, edp);
                }

                // For each agenda column alias, a server pack is loaded from the source record
                // when the client sent no pack for it or sent one with null Data. For example,
                // with agenda aliases A and B and a client pack only for A, pack B is loaded and
                // saved later. The Contains test runs first, so the indexer is reached only for
                // aliases that exist.
                foreach (string alias in comServ.GetAgendaSloupce(agendaId))
                {
                    if (alias != null)
                    {
                        if (!curAliasNames.Contains(alias) || dictCurEDP[alias].Data == null)
                        {
                            serverEmbDataPack = GlobalService.ServerModuleRegister.ServerModuleRegister.ObjectRegister
                                .GetServerEmbeddedDataPack(alias);

                            if (serverEmbDataPack != null)
                            {
                                // The temporary parent carries the source record's id, so LoadData
                                // reads that record's pack. The real parent is assigned just
                                // before saving.
                                serverEmbDataPack.ParentRecord = new Messenger(
                                    auxDefObject.IdRecord, DateTime.Now, request.IdUzivatel, "", false);
                                serverEmbDataPack.LoadData();
                                serverEmbDataPacks.Add(serverEmbDataPack);
                                serverEmbDataPack = null;
                            }
                        }
                    }
                }
            }
            
            // The update command is built outside the try block, so an error while building it
            // neither touches the connection nor rolls anything back.
            DbCommand cmd = dataAccess.CreateCommandProc("proc_MessengerUpdate");
            dataAccess.CreateParameterReturn(cmd);
            dataAccess.CreateParameter(cmd, "qIdMessenger", BaseDbType.Guid, ParameterDirection.Input, false,
                clsRequest.IdRecord);
            dataAccess.CreateParameterString(cmd, "sNazev", BaseDbType.String, 100, ParameterDirection.Input, false,
                clsRequest.Nazev);
            dataAccess.CreateParameter(cmd, "bAktivni", BaseDbType.Bool, ParameterDirection.Input, true, clsRequest.Aktivni);
            dataAccess.CreateParameterString(cmd, "sPoznamka", BaseDbType.String, 1000, ParameterDirection.Input,
                false, clsRequest.Poznamka);
            dataAccess.CreateParameter(cmd, "qIdZmenil", BaseDbType.Guid, ParameterDirection.Input, false,
                request.IdUzivatel);

            List<Guid> duplicity = new List<Guid>();

            try
            {
                if (dataAccess.Connection.State != ConnectionState.Open)
                {
                    dataAccess.Connection.Open();
                    this.closeAfterExecute = true;
                }
                if (!dataAccess.IsInTransaction)
                {
                    tran = dataAccess.BeginTransaction();
                    canComitOrRollback = true;
                }

                dataAccess.ExecuteProcedure(cmd);

                // uživatelské hodnoty sloupců
                new CommonService(dataAccess).SaveUDS(clsRequest, request.IdUzivatel);

                // vkládáme nebo upravujeme datové balíky - pokud není restore
                // pokud je restore tak se balíky zkopírují a navazují na nový klíč
                // pokud není restore tak jsou přiloženy serializované vstupu s novým klíčem rodiče
                new EditOperations(dataAccess).ExecEmbeddedDataPacks(clsRequest, request.IdUzivatel,
                    clsRequest.EmbeddedDataPacks);

                // Each loaded pack is re-parented to the updated record and saved within the same
                // transaction.
                if (serverEmbDataPacks != null)
                {
                    foreach (IServerEmbeddedDataPack item in serverEmbDataPacks)
                    {
                        item.ParentRecord = clsRequest;
                        item.Save(dataAccess, request.IdUzivatel);
                    }
                }

                List<EditRecord> dupObjs = new List<EditRecord>();
                // Same duplicity handling as in Insert: the check comes after all writes, and only
                // an owned transaction is committed or rolled back here.
                if (request.CheckDuplicity)
                {
                    if (!new CommonService(dataAccess).IsDuplicity(agendaId, clsRequest.IdRecord, out duplicity))
                    {
                        response = new ExecRecordResponse(ExecRecordResult.OK);
                        if (canComitOrRollback)
                        {
                            tran.Commit();
                            canComitOrRollback = false;
                        }
                    }
                    else
                    {
                        if (canComitOrRollback)
                        {
                            tran.Rollback();
                            canComitOrRollback = false;
                        }
                        dupObjs = this.GetEditRecords(duplicity);
                        response = new ExecRecordResponse(ExecRecordResult.Duplicity, dupObjs);
                    }
                }
                else
                {
                    response = new ExecRecordResponse(ExecRecordResult.OK);
                    if (canComitOrRollback)
                    {
                        tran.Commit();
                        canComitOrRollback = false;
                    }
                }
            }
            catch (Exception ex)
            {
                if (canComitOrRollback)
                {
                    tran.Rollback();
                    canComitOrRollback = false;
                }
                throw new Exception(ex.Message, ex);
            }
            finally
            {
                if (dataAccess.Connection.State != ConnectionState.Closed)
                {
                    if (this.closeAfterExecute)
                    {
                        dataAccess.Connection.Close();
                    }
                }
                this.closeAfterExecute = false;
            }
        }

        /// <summary>
        /// Deletes after two checks that match Update: the record must exist, and with CheckTime
        /// its CasZmeny must match. Unlike Update, RecordChanged is returned here without the
        /// current record.
        /// </summary>
        private void Delete(ExecRecordRequest request, out ExecRecordResponse response)
        {
            // The existence check uses this instance's Get and its dataAccess.
            Messenger auxActObject = Get(request.IdRecordForExec, request.IdUzivatel, false);
            if (auxActObject == null)
            {
                response = new ExecRecordResponse(ExecRecordResult.RecordNotExists);
                return;
            }

            if (request.CheckTime)
            {
                if (request.Record.CasZmeny != auxActObject.CasZmeny)
                {
                    response = new ExecRecordResponse(ExecRecordResult.RecordChanged);
                    return;
                }
            }

            // Any exception from DeleteById is turned into a RecordRelated response rather than
            // thrown. By then DeleteById has already rolled back any transaction it owned.
            try
            {
                this.DeleteById(request.IdRecordForExec, request.IdUzivatel);

                response = new ExecRecordResponse(ExecRecordResult.OK);
            }
            catch (Exception)
            {
                response = new ExecRecordResponse(ExecRecordResult.RecordRelated);
            }
        }

        #endregion
    }
}
