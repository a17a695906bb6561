/*
 * Loads and saves records of agenda 53 as TypSmeny objects through stored procedures on a shared
 * BaseDataAccess. GetAll asks RecordService for the visible record ids and then loads the full
 * objects through the inherited GetEditRecords. Get and GetRecords fill objects inside a
 * LockChanging/UnlockChanging pair and copy any user-defined columns. ExecRecord sends writes to
 * the private Insert, Update or Delete. Each runs its checks first and returns early when a check
 * sets a response; otherwise it builds parameters, lets ParameterModify adjust the command,
 * executes through EditOperations and calls AfterOperation. RestoreRecord re-inserts a history
 * version under its original id.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.Common;
using System.Linq;
using BRILAVIO.BriroVio.Client.BaseObjects;
using BRILAVIO.BriroVio.Client.Global;
using BRILAVIO.BriroVio.Server.BaseDbObjects;
using BRILAVIO.BriroVio.Server.GlobalService;
using BRILAVIO.BriroVio.Client.Attendance;
using BRILAVIO.BriroVio.Server.BaseDbObjects.BaseClientObjects;

namespace BRILAVIO.BriroVio.Server.AttendanceService
{
#region "Service - TypSmenyService" +

    public class TypSmenyService : TypSmenyClient, IAgendaService
    {
        /// <summary>
        /// Agenda key passed to RecordService.LoadData, GetUzivatelskeSloupce, IsValidRestoreRecord
        /// and ExecInsert, and exposed unchanged as ID_Agenda.
        /// </summary>
        private const int agendaId = 53;
        /// <summary>
        /// Every command in this class is created and executed through this instance; the
        /// DataAccess property lets callers replace it after construction.
        /// </summary>
        private BaseDataAccess dataAccess;

        #region Properties

        /// <summary>
        /// Data access for object.
        /// </summary>
        public BaseDataAccess DataAccess
        {
            get { return dataAccess; }
            set { dataAccess = value; }
        }

        public int ID_Agenda
        {
            get { return agendaId; }
        }

        #endregion

        #region "Constructors"

        /// <summary>
        /// Creates new instance of the Service.
        /// </summary>
        public TypSmenyService()
        {
            // Without an explicit data access the service uses the static
            // BaseDataAccess.DataAccess.
            dataAccess = BaseDataAccess.DataAccess;
        }

        /// <summary>
        /// Creates new instance of the Service.
        /// </summary>
        /// <param name="dataAccess">Provides data access for service.</param>
        public TypSmenyService(BaseDataAccess dataAccess)
        {
            this.dataAccess = dataAccess;
        }

        #endregion

        #region "Methods"

        /// <summary>
        /// Works in two stages: RecordService.LoadData supplies only the record ids the user gets
        /// back, then GetEditRecords loads the full records for those ids.
        /// </summary>
        public override List<TypSmeny> GetAll(Guid idUzivatel)
        {
            RecordService serv = new RecordService();
            List <Column> si = new List<Column>();
            // Only the Nazev column of the BASE source is requested, because the list rows are
            // used just for their IdRecord.
            si.Add(new Column(agendaId, "BASE", "Nazev"));

            // Passed an empty string and nulls for the remaining arguments, so only the agenda and
            // user shape the list.
            List <ListRecord> result = serv.LoadData(agendaId, si, "", null, idUzivatel, null);

            List<Guid> idRecords = result.Select(item => item.IdRecord).ToList();
            // Returning early means GetEditRecords is never called with an empty id list; the
            // caller gets an empty list, not null.
            if (idRecords.Count == 0 )
                return new List<TypSmeny>();

            List<EditRecord> eo = GetEditRecords(idRecords);
            // Each EditRecord is cast to TypSmeny; any other runtime type would make the cast
            // throw InvalidCastException.
            List<TypSmeny> ret = eo.Select(item => (TypSmeny)item).ToList();
            return ret;
        }

        /// <summary>
        /// Executes record - DELETE, INSERT OR UPDATE.
        /// </summary>
        /// <param name="request">Request encapsulates record to execute, user and other data.</param>
        /// <param name="response">Response encapsulates data about result of the record operation.</param>
        public override void ExecRecord(ExecRecordRequest request, out ExecRecordResponse response)
        {
            response = null;
            // An ExecType other than Insert, Update or Delete matches no case, so response stays
            // null and nothing is executed.
            switch (request.ExecType)
            {
                case ExecRecordType.Insert: // Insert
                    Insert(request, out response);
                    break;
                case ExecRecordType.Update: // Update
                    Update(request, out response);
                    break;
                case ExecRecordType.Delete: // Delete
                    Delete(request, out response);
                    break;
            }
        }

        /// <summary>
        /// Deletes TypSmeny by specified ID.
        /// </summary>
        /// <param name="id">Identifier of the object.</param>
        /// <param name="idUzivatel">Identifier of the User that propagated delete operation.</param>
        public override void DeleteById(Guid id, Guid idUzivatel)
        {
            // The inherited check runs before the delete command is even built.
            CheckBeforeDelete(id, idUzivatel);

            DbCommand command = dataAccess.CreateCommandProc("proc_TypSmenyDelete");
            // Adds the procedure's return-value parameter, which is read by EditOperations.
            dataAccess.CreateParameterReturn(command);
            dataAccess.CreateParameter(command, "ID_TypSmeny", BaseDbType.Guid, ParameterDirection.Input, false, id);
            dataAccess.CreateParameter(command, "ID_Zmenil", BaseDbType.Guid, ParameterDirection.Input, false, idUzivatel);
            // ExecDelete receives a TypSmeny built from the id alone, together with the prepared
            // command and the user.
            new EditOperations(dataAccess).ExecDelete(command, new TypSmeny(id), idUzivatel);
        }

        /// <summary>
        /// Returns TypSmeny object by specified ID and specified history switch.
        /// </summary>
        /// <param name="id">Identifier of the object.</param>
        /// <param name="history">History flag.</param>
        /// <returns>Returns TypSmeny object or object version from history.</returns>
        public override TypSmeny Get(Guid id, Guid idUzivatel, bool history)
        {
            // Selects one record by id; with history set, the id refers to a history version, not
            // the live record.
            DbCommand command = dataAccess.CreateCommandProc("proc_TypSmenySelect");
            dataAccess.CreateParameter(command, "ID_TypSmeny", BaseDbType.Guid, ParameterDirection.Input, false, id);
            dataAccess.CreateParameter(command, "ID_Zmenil", BaseDbType.Guid, ParameterDirection.Input, false, idUzivatel);
            dataAccess.CreateParameter(command, "History", BaseDbType.Boolean, ParameterDirection.Input, false, history);

            List<TypSmeny> result = new List<TypSmeny>();
            // Map of user-defined columns for this agenda; only its keys are used, matched against
            // the reader's column names.
            Dictionary<string, bool> uzivatelskeSloupce = new CommonService().GetUzivatelskeSloupce(agendaId);
            dataAccess.ExecuteReader(command,
                delegate(DbDataReader reader)
                {
                    RowDataReader rdr = new RowDataReader(reader);
                    // The loop stops as soon as either RowDataReader.ReadNext is false or the
                    // reader has no more rows.
                    while (rdr.ReadNext && reader.Read())
                    {
                        // The key column depends on the flag: ID_HistTypSmeny when reading
                        // history, ID_TypSmeny otherwise; the same flag is passed to the
                        // constructor.
                        TypSmeny obj = new TypSmeny(rdr.Get<Guid>(history ? "ID_HistTypSmeny" : "ID_TypSmeny"),
                                                   rdr.Get<DateTime>("CasZmeny"), rdr.Get<Guid>("ID_Zmenil"),
                                                   rdr.Get<string>("Zmenil"), history);
                        // Field assignments happen between LockChanging and UnlockChanging(false),
                        // so the loaded values are set as one bracketed block.
                        obj.LockChanging();
                        obj.Nazev = rdr.Get<string>("Nazev");
                        obj.Poznamka = rdr.Get<string>("Poznamka");
                        obj.ImageIndex = rdr.Get<int>("ImageIndex");

                        // Every result column whose name is a key in the map is copied as a user
                        // column value, whatever bool the map holds for it.
                        for (int i = 0; i < reader.FieldCount; i++)
                        {
                            if (uzivatelskeSloupce.ContainsKey(reader.GetName(i)))
                                obj.AddUserColValue(reader.GetName(i), reader.GetValue(i));
                        }

                        // AfterSelect receives the filled object and the reader and may return a
                        // different instance, which replaces obj.
                        obj = AfterSelect(obj, MethodType.Select, reader);
                        obj.UnlockChanging(false);
                        result.Add(obj);
                    }
                });
            // Only the first row counts; an id with no matching row yields null.
            return result.Count > 0 ? result[0] : null;
        }

        /// <summary>
        /// Gets TypSmeny records by specified list of IDs.
        /// </summary>
        /// <param name="idRecords">List of Primary Keys to TypSmeny.</param>
        /// <returns>Returns list of TypSmeny.</returns>
        public override List<TypSmeny> GetRecords(List<Guid> idRecords)
        {
            // Loads many records in one call; the id list is turned into a condition string
            // instead of being bound one id at a time.
            DbCommand command = dataAccess.CreateCommandProc("proc_TypSmenySelectList");

            // GetPodminka builds the condition from the ids, sent as an AnsiString sized
            // int.MaxValue so a long id list is not limited by the parameter size.
            dataAccess.CreateParameterString(command, "Podminka", BaseDbType.AnsiString, int.MaxValue, ParameterDirection.Input, false, new CommonService().GetPodminka(idRecords));
            Dictionary<string, bool> uzivatelskeSloupce = new CommonService().GetUzivatelskeSloupce(agendaId);

            List<TypSmeny> result = new List<TypSmeny>();
            dataAccess.ExecuteReader(command,
                delegate(DbDataReader reader)
                {
                    // Ordinals are looked up once per result set, so the per-row reads below index
                    // by number rather than by name.
                    int columnId_TypSmeny = reader.GetOrdinal("ID_TypSmeny");
                    int columnCasZmeny = reader.GetOrdinal("CasZmeny");
                    int columnId_Zmenil = reader.GetOrdinal("ID_Zmenil");
                    int columnZmenil = reader.GetOrdinal("Zmenil");
                    int columnNazev = reader.GetOrdinal("Nazev");
                    int columnPoznamka = reader.GetOrdinal("Poznamka");
                    int columnImageIndex = reader.GetOrdinal("ImageIndex");

                    RowDataReader rdr = new RowDataReader(reader);
                    while (rdr.ReadNext && reader.Read())
                    {
                        // Rows from this procedure are always built as non-history objects.
                        TypSmeny obj = new TypSmeny(rdr.Get<Guid>(columnId_TypSmeny),
                                                   rdr.Get<DateTime>(columnCasZmeny), rdr.Get<Guid>(columnId_Zmenil), rdr.Get<string>(columnZmenil), false);
                        obj.LockChanging();
                        obj.Nazev = rdr.Get<string>(columnNazev);
                        obj.Poznamka = rdr.Get<string>(columnPoznamka);
                        obj.ImageIndex = rdr.Get<int>(columnImageIndex);
                        for (int i = 0; i < reader.FieldCount; i++)
                        {
                            if (uzivatelskeSloupce.ContainsKey(reader.GetName(i)))
                                obj.AddUserColValue(reader.GetName(i), reader.GetValue(i));
                        }
                        obj = AfterSelect(obj, MethodType.SelectList, reader);
                        obj.UnlockChanging(false);
                        result.Add(obj);
                    }
                });
            // Order follows the procedure's result set; ids with no row are simply absent, and an
            // empty result yields an empty list.
            return result;
        }

        /// <summary>
        /// Restores TypSmeny record.
        /// </summary>
        /// <param name="id">Object identified.</param>
        /// <param name="idUzivatel">Object user identified.</param>
        public override void RestoreRecord(Guid id, Guid idUzivatel, out ExecRestoreRecordResult restoreResult, out List<string> subItems)
        {
            // Id of the history version to restore from, supplied by IsValidRestoreRecord.
            Guid newId;

            // When validation fails, restoreResult already holds the reason set by
            // IsValidRestoreRecord and no record is loaded.
            if (!new EditOperations().IsValidRestoreRecord(agendaId, id, idUzivatel, out restoreResult, out newId))
            {
                subItems = null;
                return;
            }

            // The version is read with history true, so newId is looked up as an ID_HistTypSmeny.
            TypSmeny obj = Get(newId, idUzivatel, true);
            // Collects the embedded data to restore with the record; a non-empty subItems list
            // names secondary records that block the restore.
            List<IServerEmbeddedDataPack> serverEmbDataPack = new EditOperations().GetRestoreRecordDataPacks(obj, out subItems);

            if (subItems.Count > 0)
            {
                restoreResult = ExecRestoreRecordResult.OperationCanceledBySecondaryRecords;
                return;
            }

            try
            {
                // CopyId puts the historical data under the original id, and the private Insert
                // sends ObnovaZaznamu as true.
                Insert((TypSmeny)obj.CopyId(id), idUzivatel, serverEmbDataPack);
                subItems = null;
                restoreResult = ExecRestoreRecordResult.Successfull;
            }
            catch (Exception e)
            {
                // The exception message "Duplicity" is mapped to a result instead of an error; any
                // other exception is rethrown as a new Exception carrying only the message.
                if (e.Message == "Duplicity")
                {
                    restoreResult = ExecRestoreRecordResult.OperationCanceledBySomeExistedRecords;
                    subItems = null;
                }
                else
                    throw new Exception(e.Message);
            }
        }

        /// <summary>
        /// Inserts TypSmeny type to database.
        /// </summary>
        /// <param name="obj">Specified object to insert to database.</param>
        /// <param name="idUzivatel">Identifier of the User that propagated operation.</param>
        private void Insert(TypSmeny obj, Guid idUzivatel, List<IServerEmbeddedDataPack> serverEmbDataPack)
        {
            // Pred kontrolou duplicit nejprve zkontroluji,jestli je zaznam validni!!!!
            CheckBeforeInsert(obj, idUzivatel);

            DbCommand command = dataAccess.CreateCommandProc("proc_TypSmenyInsert");
            dataAccess.CreateParameterReturn(command);
            dataAccess.CreateParameter(command, "ID_TypSmeny", BaseDbType.Guid, ParameterDirection.Input, false, obj.IdRecord);
            dataAccess.CreateParameter(command, "ID_Zmenil", BaseDbType.Guid, ParameterDirection.Input, false, idUzivatel);
            // Null text is sent as an empty string; Nazev is sized at 100 and Poznamka at 4000.
            dataAccess.CreateParameterString(command, "Nazev", BaseDbType.AnsiString, 100, ParameterDirection.Input, false, (obj.Nazev == null ? string.Empty : obj.Nazev));
            dataAccess.CreateParameterString(command, "Poznamka", BaseDbType.AnsiString, 4000, ParameterDirection.Input, false, (obj.Poznamka == null ? string.Empty : obj.Poznamka));
            dataAccess.CreateParameter(command, "ImageIndex", BaseDbType.Int32, ParameterDirection.Input, false, obj.ImageIndex);
            // Marks this insert as a record restore; the request-based Insert does not add this
            // parameter.
            dataAccess.CreateParameter(command, "ObnovaZaznamu", BaseDbType.Boolean, ParameterDirection.Input, false, true);
            // ParameterModify gets the command with MethodType.InsertRestore and may return a
            // replacement command, which is the one executed.
            command = ParameterModify(command, obj, MethodType.InsertRestore);

            // Unlike the request path, this insert goes through ExecInsert with the agenda id and
            // the embedded data packs, and returns no response.
            new EditOperations(dataAccess).ExecInsert(agendaId, command, obj, idUzivatel, serverEmbDataPack);
            AfterOperation(MethodType.InsertRestore);
        }

        /// <summary>
        /// Inserts object TypSmeny to database or to the United Object.
        /// </summary>
        /// <param name="request">Request encapsulates record to execute, user and other data.</param>
        /// <param name="response">Response encapsulates data about result of the record operation.</param>
        private void Insert(ExecRecordRequest request, out ExecRecordResponse response)
        {
            // The request's record must be a TypSmeny, or the cast throws.
            TypSmeny obj = (TypSmeny)request.Record;

            response = null;
            // This overload reports a problem through the returned response instead of throwing;
            // any non-null value ends the insert before a command is built.
            response = CheckBeforeInsert(obj, request.IdUzivatel, response);
            if (response != null)
                return;

            DbCommand command = dataAccess.CreateCommandProc("proc_TypSmenyInsert");
            dataAccess.CreateParameterReturn(command);
            dataAccess.CreateParameter(command, "ID_TypSmeny", BaseDbType.Guid, ParameterDirection.Input, false, obj.IdRecord);
            dataAccess.CreateParameter(command, "ID_Zmenil", BaseDbType.Guid, ParameterDirection.Input, false, request.IdUzivatel);
            dataAccess.CreateParameterString(command, "Nazev", BaseDbType.AnsiString, 100, ParameterDirection.Input, false, (obj.Nazev == null ? string.Empty : obj.Nazev));
            dataAccess.CreateParameterString(command, "Poznamka", BaseDbType.AnsiString, 4000, ParameterDirection.Input, false, (obj.Poznamka == null ? string.Empty : obj.Poznamka));
            dataAccess.CreateParameter(command, "ImageIndex", BaseDbType.Int32, ParameterDirection.Input, false, obj.ImageIndex);
            command = ParameterModify(command, obj, MethodType.Insert);

            // ExecInsertUpdate produces the response returned to the caller;
            // request.CheckDuplicity controls its duplicate check.
            response = new EditOperations(dataAccess).ExecInsertUpdate(this, command, obj, request.IdUzivatel, request.CheckDuplicity);
            // Runs once ExecInsertUpdate returns, whatever result the response holds.
            AfterOperation(MethodType.Insert);
        }

        /// <summary>
        /// Updates object TypSmeny to database or to the United Object.
        /// </summary>
        /// <param name="request">Request encapsulates record to execute, user and other data.</param>
        /// <param name="response">Response encapsulates data about result of the record operation.</param>
        private void Update(ExecRecordRequest request, out ExecRecordResponse response)
        {
            // Shared pre-checks run before the record is even cast; a non-null response ends the
            // update.
            response = new EditOperations().CheckBeforeModifyOperations(new TypSmenyService(), request);
            if (response != null)
                return;

            TypSmeny obj = (TypSmeny)request.Record;

            // Type-specific checks follow the shared ones, with the same early return on a
            // non-null response.
            response = CheckBeforeUpdate(obj, request.IdUzivatel, response);
            if (response != null)
                return;

            DbCommand command = dataAccess.CreateCommandProc("proc_TypSmenyUpdate");
            dataAccess.CreateParameterReturn(command);
            dataAccess.CreateParameter(command, "ID_TypSmeny", BaseDbType.Guid, ParameterDirection.Input, false, obj.IdRecord);
            dataAccess.CreateParameter(command, "ID_Zmenil", BaseDbType.Guid, ParameterDirection.Input, false, request.IdUzivatel);
            dataAccess.CreateParameterString(command, "Nazev", BaseDbType.AnsiString, 100, ParameterDirection.Input, false, (obj.Nazev == null ? string.Empty : obj.Nazev));
            dataAccess.CreateParameterString(command, "Poznamka", BaseDbType.AnsiString, 4000, ParameterDirection.Input, false, (obj.Poznamka == null ? string.Empty : obj.Poznamka));
            dataAccess.CreateParameter(command, "ImageIndex", BaseDbType.Int32, ParameterDirection.Input, false, obj.ImageIndex);
            command = ParameterModify(command, obj, MethodType.Update);

            response = new EditOperations(dataAccess).ExecInsertUpdate(this, command, obj, request.IdUzivatel, request.CheckDuplicity);
            AfterOperation(MethodType.Update);
        }

        /// <summary>
        /// Deletes object TypSmeny from database.
        /// </summary>
        /// <param name="request">Request encapsulates record to execute, user and other data.</param>
        /// <param name="response">Response encapsulates data about result of the record operation.</param>
        private void Delete(ExecRecordRequest request, out ExecRecordResponse response)
        {
            // The same shared pre-checks as Update run before anything is deleted.
            response = new EditOperations().CheckBeforeModifyOperations(this, request);
            if (response != null)
                return;

            try
            {
                // DeleteById runs CheckBeforeDelete and executes the delete procedure; exceptions
                // from either are turned into responses below.
                DeleteById(request.IdRecordForExec, request.IdUzivatel);
                response = new ExecRecordResponse(ExecRecordResult.Ok);
            }
            catch (ExecTroublesException e)
            {
                // ExecTroublesException becomes OkButExistsAnotherRecordsByRelation carrying
                // e.Troubles, and the return skips AfterOperation.
                response = new ExecRecordResponse(ExecRecordResult.OkButExistsAnotherRecordsByRelation, e.Troubles);
                return;
            }
            catch (Exception)
            {
                // Any other exception is reported as OperationCanceled without its details, again
                // skipping AfterOperation.
                response = new ExecRecordResponse(ExecRecordResult.OperationCanceled);
                return;
            }

            // Reached only when DeleteById completed without an exception.
            AfterOperation(MethodType.Delete);
        }

        /// <summary>
        /// Explicit interface implementations forward to the inherited GetEditRecords and
        /// GetEditRecord, so callers through IAgendaService get the same results.
        /// </summary>
        List<EditRecord> IAgendaService.GetEditRecords(List<Guid> idRecords)
        {
            return GetEditRecords(idRecords);
        }

        EditRecord IAgendaService.GetEditRecord(Guid idRecord, Guid idUzivatel, bool history)
        {
            return GetEditRecord(idRecord, idUzivatel, history);
        }

        #endregion
    }

    #endregion
}
