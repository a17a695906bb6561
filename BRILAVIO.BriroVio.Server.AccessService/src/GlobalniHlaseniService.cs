/*
 * Loads, inserts, updates, deletes and restores GlobalniHlaseni records through stored procedures.
 * Each record holds five text fields (CZText, SKText, ENText, DEText, HUText) and a Poznamka note.
 * ExecRecord is the entry point for client requests and routes by ExecType to the private Insert,
 * Update or Delete; each runs its checks, builds a command on the shared dataAccess, hands it to
 * EditOperations and finally calls AfterOperation. Get and GetRecords map result rows onto client
 * objects and copy any configured user columns. RestoreRecord reads a history row with Get, then
 * writes it back under the live id through a separate Insert overload.
 */
using BRILAVIO.BriroVio.Client.Global;
using BRILAVIO.BriroVio.Server.BaseDbObjects;
using BRILAVIO.BriroVio.Server.GlobalService;
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.Common;
using BRILAVIO.BriroVio.Client.BaseObjects;
using BRILAVIO.BriroVio.Server.BaseDbObjects.BaseClientObjects;

namespace BRILAVIO.BriroVio.Server.AccessService
{
    public class GlobalniHlaseniService : Client.Access.GlobalniHlaseniClient, IAgendaService
    {
        /// <summary>
        /// Agenda key passed to GetUzivatelskeSloupce, IsValidRestoreRecord and ExecInsert, and
        /// exposed through ID_Agenda.
        /// </summary>
        private const int agendaId = 83;

        /// <summary>
        /// Every command in this class is created and executed on this instance; replacing it
        /// through the setter affects all later calls.
        /// </summary>
        BaseDataAccess dataAccess;
        public BaseDataAccess DataAccess
        {
            get { return dataAccess; }
            set { dataAccess = value; }
        }

        public int ID_Agenda
        {
            get { return agendaId; }
        }

        /// <summary>
        /// Falls back to the static BaseDataAccess.DataAccess.
        /// </summary>
        public GlobalniHlaseniService()
        {
            dataAccess = BaseDataAccess.DataAccess;
        }

        public GlobalniHlaseniService(BaseDataAccess dataAccess)
        {
            this.dataAccess = dataAccess;
        }

        /// <summary>
        /// An ExecType other than Insert, Update or Delete matches no case, so the caller gets a
        /// null response.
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
        /// CheckBeforeDelete runs before any command is built, so if it throws, nothing reaches the
        /// database. ExecDelete receives a GlobalniHlaseni built from the id alone, not a loaded
        /// record.
        /// </summary>
        public override void DeleteById(Guid id, Guid idUzivatel)
        {
            CheckBeforeDelete(id, idUzivatel);
            DbCommand command = dataAccess.CreateCommandProc("proc_GlobalniHlaseniDelete");
            dataAccess.CreateParameterReturn(command);
            dataAccess.CreateParameter(command, "ID_GlobalniHlaseni", BaseDbType.Guid, ParameterDirection.Input, false, id);
            dataAccess.CreateParameter(command, "ID_Zmenil", BaseDbType.Guid, ParameterDirection.Input, false, idUzivatel);

            new EditOperations(dataAccess).ExecDelete(command, new Client.Access.GlobalniHlaseni(id), idUzivatel);
        }
        /// <summary>
        /// Returns the first row the procedure yields, or null when it yields none. With history
        /// true, the id is read from ID_HistGlobalniHlaseni instead of ID_GlobalniHlaseni.
        /// </summary>
        public override Client.Access.GlobalniHlaseni Get(Guid id, Guid idUzivatel, bool history)
        {
            Client.Access.GlobalniHlaseni obj;
            DbCommand command = dataAccess.CreateCommandProc("proc_GlobalniHlaseniSelect");
            dataAccess.CreateParameter(command, "ID_GlobalniHlaseni", BaseDbType.Guid, ParameterDirection.Input, false, id);
            dataAccess.CreateParameter(command, "ID_Zmenil", BaseDbType.Guid, ParameterDirection.Input, false, idUzivatel);
            dataAccess.CreateParameter(command, "History", BaseDbType.Bool, ParameterDirection.Input, false, history);

            List<Client.Access.GlobalniHlaseni> result = new List<Client.Access.GlobalniHlaseni>();

            // Only the keys of this dictionary matter here; its bool values are never read.
            Dictionary<string, bool> uzivatelskeSloupce = new CommonService().GetUzivatelskeSloupce(agendaId);

            dataAccess.ExecuteReader(command, delegate(DbDataReader reader)
            {
                RowDataReader dataReader = new RowDataReader(reader);

                // The && short-circuits, so reader.Read() is only called, and a row consumed,
                // while dataReader.ReadNext is true.
                while (dataReader.ReadNext && reader.Read())
                {
                    // Column names are resolved on every row here, unlike GetRecords, which looks
                    // up ordinals once.
                    obj = new Client.Access.GlobalniHlaseni(
                        dataReader.Get<Guid>(history ? "ID_HistGlobalniHlaseni" : "ID_GlobalniHlaseni"),
                        dataReader.Get<DateTime>("CasZmeny"),
                        dataReader.Get<Guid>("ID_Zmenil"),
                        dataReader.Get<string>("Zmenil"),
                        history);

                    // All field assignments and AfterSelect run between LockChanging and
                    // UnlockChanging(false), so they are made as part of loading rather than as
                    // later edits.
                    obj.LockChanging();

                    obj.CZText = dataReader.Get<string>("CZText");
                    obj.SKText = dataReader.Get<string>("SKText");
                    obj.ENText = dataReader.Get<string>("ENText");
                    obj.DEText = dataReader.Get<string>("DEText");
                    obj.HUText = dataReader.Get<string>("HUText");
                    obj.Poznamka = dataReader.Get<string>("Poznamka");

                    // Any result column whose name is a key in uzivatelskeSloupce is copied as a
                    // user column value. Columns not in the dictionary, including the fixed ones
                    // read above, are skipped.
                    for (int i = 0; i < reader.FieldCount; i++)
                    {
                        if (uzivatelskeSloupce.ContainsKey(reader.GetName(i))) obj.AddUserColValue(reader.GetName(i), reader.GetValue(i));
                    }

                    // AfterSelect may replace obj, so the returned instance is the one that is
                    // unlocked and stored.
                    obj = AfterSelect(obj, Client.Global.MethodType.Select, reader);

                    obj.UnlockChanging(false);

                    result.Add(obj);
                }
            }); 

            // Even if several rows come back, only result[0] is returned.
            return result.Count > 0 ? result[0] : null;
        }
        public override List<Client.Access.GlobalniHlaseni> GetRecords(List<Guid> idRecords)
        {
            Client.Access.GlobalniHlaseni obj;
            DbCommand command = dataAccess.CreateCommandProc("proc_GlobalniHlaseniSelectList");
            // The id list is turned into a single condition string by GetPodminka and passed with
            // size int.MaxValue, so the list length is not capped by the parameter size.
            dataAccess.CreateParameterString(command, "Podminka", BaseDbType.String, int.MaxValue, ParameterDirection.Input, false, new CommonService().GetPodminka(idRecords));
            List<Client.Access.GlobalniHlaseni> result = new List<Client.Access.GlobalniHlaseni>();

            Dictionary<string, bool> uzivatelskeSloupce = new CommonService().GetUzivatelskeSloupce(agendaId);

            dataAccess.ExecuteReader(command, delegate(DbDataReader reader)
            {
                // Ordinals are resolved once before the loop. If any of these columns is missing
                // from the result set, GetOrdinal throws before any row is read.
                int idxID_GlobalniHlaseni = reader.GetOrdinal("ID_GlobalniHlaseni");
                int idxCasZmeny = reader.GetOrdinal("CasZmeny");
                int idxID_Zmenil = reader.GetOrdinal("ID_Zmenil");
                int idxZmenil = reader.GetOrdinal("Zmenil");
                int idxCZText = reader.GetOrdinal("CZText");
                int idxSKText = reader.GetOrdinal("SKText");
                int idxENText = reader.GetOrdinal("ENText");
                int idxDEText = reader.GetOrdinal("DEText");
                int idxHUText = reader.GetOrdinal("HUText");
                int idxPoznamka = reader.GetOrdinal("Poznamka");

                RowDataReader dataReader = new RowDataReader(reader);

                while (dataReader.ReadNext && reader.Read())
                {
                    // Records from this list procedure are always built with history false.
                    obj = new Client.Access.GlobalniHlaseni(
                        dataReader.Get<Guid>(idxID_GlobalniHlaseni),
                        dataReader.Get<DateTime>(idxCasZmeny),
                        dataReader.Get<Guid>(idxID_Zmenil),
                        dataReader.Get<string>(idxZmenil),
                        false);

                    obj.LockChanging();

                    obj.CZText = dataReader.Get<string>(idxCZText);
                    obj.SKText = dataReader.Get<string>(idxSKText);
                    obj.ENText = dataReader.Get<string>(idxENText);
                    obj.DEText = dataReader.Get<string>(idxDEText);
                    obj.HUText = dataReader.Get<string>(idxHUText);
                    obj.Poznamka = dataReader.Get<string>(idxPoznamka);

                    for (int i = 0; i < reader.FieldCount; i++)
                    {
                        if (uzivatelskeSloupce.ContainsKey(reader.GetName(i))) obj.AddUserColValue(reader.GetName(i), reader.GetValue(i));
                    }

                    // Uses MethodType.SelectList, where Get uses MethodType.Select, so AfterSelect
                    // can tell the two read paths apart.
                    obj = AfterSelect(obj, Client.Global.MethodType.SelectList, reader);

                    obj.UnlockChanging(false);

                    result.Add(obj);
                }
            });
            // An empty list is returned when no row matches.
            return result;
        }
        /// <summary>
        /// The restore runs in four steps: validate, load the history row, collect embedded data
        /// packs, then insert. Any failing step sets restoreResult and returns early.
        /// </summary>
        public override void RestoreRecord(Guid id, Guid idUzivatel, out ExecRestoreRecordResult restoreResult, out List<string> subItems)
        {
            // When validation fails, restoreResult keeps the value IsValidRestoreRecord set and
            // subItems is null. idObnoveny is the id of the history row to restore from.
            if (!new EditOperations().IsValidRestoreRecord(agendaId, id, idUzivatel, out restoreResult, out Guid idObnoveny))
            {
                subItems = null;
                return;
            }

            // history true makes Get read the row id from ID_HistGlobalniHlaseni.
            Client.Access.GlobalniHlaseni obnovenyObj = Get(idObnoveny, idUzivatel, true);
            List<IServerEmbeddedDataPack> serverEmbDataPack = new EditOperations().GetRestoreRecordDataPacks(obnovenyObj, out subItems);

            // Any reported sub-item blocks the restore, and those sub-items are returned to the
            // caller in subItems.
            if (subItems.Count > 0)
            {
                restoreResult = ExecRestoreRecordResult.InvalidSubitems;
                return;
            }

            try
            {
                // CopyId(id) gives the restored copy the live record id, so the row comes back
                // under its original identity instead of the history id.
                Insert((Client.Access.GlobalniHlaseni)obnovenyObj.CopyId(id), idUzivatel, serverEmbDataPack);
                subItems = null;
                restoreResult = ExecRestoreRecordResult.OK;
            }
            catch (Exception ex)
            {
                // Only an exception whose message is exactly "Duplicity" becomes a Duplicity
                // result. Any other exception is rethrown as a plain Exception with the same
                // message.
                if (ex.Message == "Duplicity")
                {
                    restoreResult = ExecRestoreRecordResult.Duplicity;
                    subItems = null;
                }
                else
                {
                    throw new Exception(ex.Message);
                }
            }
        }

        /// <summary>
        /// Used only by RestoreRecord. Here CheckBeforeInsert returns no response, and ExecInsert
        /// receives the agenda id and the embedded data packs.
        /// </summary>
        private void Insert(Client.Access.GlobalniHlaseni obj, Guid idUzivatel, List<IServerEmbeddedDataPack> serverEmbDataPack)
        {
            CheckBeforeInsert(obj, idUzivatel);
            DbCommand command = dataAccess.CreateCommandProc("proc_GlobalniHlaseniInsert");
            dataAccess.CreateParameterReturn(command);
            dataAccess.CreateParameter(command, "ID_GlobalniHlaseni", BaseDbType.Guid, ParameterDirection.Input, false, obj.IdRecord);
            dataAccess.CreateParameter(command, "ID_Zmenil", BaseDbType.Guid, ParameterDirection.Input, false, idUzivatel);
            // A null text is sent as an empty string. The five language texts are declared with
            // size 20 and Poznamka with size 4000, in this and the other two write methods.
            dataAccess.CreateParameterString(command, "CZText", BaseDbType.String, 20, ParameterDirection.Input, false, obj.CZText ?? String.Empty);
            dataAccess.CreateParameterString(command, "SKText", BaseDbType.String, 20, ParameterDirection.Input, false, obj.SKText ?? String.Empty);
            dataAccess.CreateParameterString(command, "ENText", BaseDbType.String, 20, ParameterDirection.Input, false, obj.ENText ?? String.Empty);
            dataAccess.CreateParameterString(command, "DEText", BaseDbType.String, 20, ParameterDirection.Input, false, obj.DEText ?? String.Empty);
            dataAccess.CreateParameterString(command, "HUText", BaseDbType.String, 20, ParameterDirection.Input, false, obj.HUText ?? String.Empty);
            dataAccess.CreateParameterString(command, "Poznamka", BaseDbType.String, 4000, ParameterDirection.Input, false, obj.Poznamka ?? String.Empty);
            // Only this restore path sets ObnovaZaznamu; the request-driven Insert and Update
            // leave it out.
            dataAccess.CreateParameter(command, "ObnovaZaznamu", BaseDbType.Bool, ParameterDirection.Input, false, true);

            // ParameterModify may return a different command, so the returned one is what gets
            // executed.
            command = ParameterModify(command, obj, Client.Global.MethodType.Insert);

            new EditOperations(dataAccess).ExecInsert(agendaId, command, obj, idUzivatel, serverEmbDataPack);

            AfterOperation(Client.Global.MethodType.Insert);
        }
        /// <summary>
        /// Request-driven insert: errors come back in response rather than as exceptions.
        /// </summary>
        private void Insert(ExecRecordRequest request, out ExecRecordResponse response)
        {
            Client.Access.GlobalniHlaseni obj = (Client.Access.GlobalniHlaseni)request.Record;

            response = null;
            // A non-null response from CheckBeforeInsert aborts the insert, and that response is
            // returned to the caller.
            if ((response = CheckBeforeInsert(obj, request.IdUzivatel, response)) != null) return;

            DbCommand command = dataAccess.CreateCommandProc("proc_GlobalniHlaseniInsert");
            dataAccess.CreateParameterReturn(command);
            dataAccess.CreateParameter(command, "ID_GlobalniHlaseni", BaseDbType.Guid, ParameterDirection.Input, false, obj.IdRecord);
            dataAccess.CreateParameter(command, "ID_Zmenil", BaseDbType.Guid, ParameterDirection.Input, false, request.IdUzivatel);
            dataAccess.CreateParameterString(command, "CZText", BaseDbType.String, 20, ParameterDirection.Input, false, (obj.CZText ?? String.Empty));
            dataAccess.CreateParameterString(command, "SKText", BaseDbType.String, 20, ParameterDirection.Input, false, (obj.SKText ?? String.Empty));
            dataAccess.CreateParameterString(command, "ENText", BaseDbType.String, 20, ParameterDirection.Input, false, (obj.ENText ?? String.Empty));
            dataAccess.CreateParameterString(command, "DEText", BaseDbType.String, 20, ParameterDirection.Input, false, (obj.DEText ?? String.Empty));
            dataAccess.CreateParameterString(command, "HUText", BaseDbType.String, 20, ParameterDirection.Input, false, (obj.HUText ?? String.Empty));
            dataAccess.CreateParameterString(command, "Poznamka", BaseDbType.String, 4000, ParameterDirection.Input, false, (obj.Poznamka ?? String.Empty));
            // Uses MethodType.Ins, whereas the restore overload uses MethodType.Insert.
            command = ParameterModify(command, obj, Client.Global.MethodType.Ins);

            // request.CheckDuplicity is forwarded, and ExecInsertUpdate produces the final
            // response.
            response = new EditOperations(dataAccess).ExecInsertUpdate(this, command, obj, request.IdUzivatel, request.CheckDuplicity);

            AfterOperation(Client.Global.MethodType.Ins);
        }
        private void Update(ExecRecordRequest request, out ExecRecordResponse response)
        {
            // Unlike Delete, this passes a new GlobalniHlaseniService built with the default
            // constructor, so the check runs on BaseDataAccess.DataAccess rather than on this
            // instance's dataAccess.
            if ((response = new EditOperations().CheckBeforeModifyOperations(new GlobalniHlaseniService(), request)) != null) return;

            Client.Access.GlobalniHlaseni obj = (Client.Access.GlobalniHlaseni)request.Record;

            // CheckBeforeUpdate runs only after the generic modify check has passed; either
            // non-null response ends the update.
            if ((response = CheckBeforeUpdate(obj, request.IdUzivatel, response)) != null) return;

            DbCommand command = dataAccess.CreateCommandProc("proc_GlobalniHlaseniUpdate");
            dataAccess.CreateParameterReturn(command);
            dataAccess.CreateParameter(command, "ID_GlobalniHlaseni", BaseDbType.Guid, ParameterDirection.Input, false, obj.IdRecord);
            dataAccess.CreateParameter(command, "ID_Zmenil", BaseDbType.Guid, ParameterDirection.Input, false, request.IdUzivatel);
            dataAccess.CreateParameterString(command, "CZText", BaseDbType.String, 20, ParameterDirection.Input, false, (obj.CZText ?? String.Empty));
            dataAccess.CreateParameterString(command, "SKText", BaseDbType.String, 20, ParameterDirection.Input, false, (obj.SKText ?? String.Empty));
            dataAccess.CreateParameterString(command, "ENText", BaseDbType.String, 20, ParameterDirection.Input, false, (obj.ENText ?? String.Empty));
            dataAccess.CreateParameterString(command, "DEText", BaseDbType.String, 20, ParameterDirection.Input, false, (obj.DEText ?? String.Empty));
            dataAccess.CreateParameterString(command, "HUText", BaseDbType.String, 20, ParameterDirection.Input, false, (obj.HUText ?? String.Empty));
            dataAccess.CreateParameterString(command, "Poznamka", BaseDbType.String, 4000, ParameterDirection.Input, false, (obj.Poznamka ?? String.Empty));
            command = ParameterModify(command, obj, Client.Global.MethodType.Upd);

            // Update shares the same executor as Insert; the Upd method type and the update
            // procedure are what set it apart.
            response = new EditOperations(dataAccess).ExecInsertUpdate(this, command, obj, request.IdUzivatel, request.CheckDuplicity);

            AfterOperation(Client.Global.MethodType.Upd);
        }
        private void Delete(ExecRecordRequest request, out ExecRecordResponse response)
        {
            // Delete passes this instance to the modify check, so it runs on this instance's
            // dataAccess.
            if ((response = new EditOperations().CheckBeforeModifyOperations(this, request)) != null) return;

            try
            {
                // DeleteById reports failure by throwing, and those exceptions are turned into
                // response codes here.
                DeleteById(request.IdRecordForExec, request.IdUzivatel);
                response = new ExecRecordResponse(ExecRecordResult.OK);
            }
            catch (Client.Global.ExecTroublesException ex)
            {
                // ExecTroublesException is caught before the general Exception, so its Troubles
                // list reaches the caller.
                response = new ExecRecordResponse(ExecRecordResult.UnableToRemoveInformations, ex.Troubles);
                return;
            }
            catch (Exception)
            {
                // Any other exception is reduced to UnknownError without its details.
                response = new ExecRecordResponse(ExecRecordResult.UnknownError);
                return;
            }

            // Reached only when the delete succeeded, because both catch blocks return first.
            AfterOperation(MethodType.Del);
        }

        /// <summary>
        /// Explicit IAgendaService members forward to the base client class implementations.
        /// </summary>
        List<EditRecord> IAgendaService.GetEditRecords(List<Guid> idRecords)
        {
            return base.GetEditRecords(idRecords);
        }

        EditRecord IAgendaService.GetEditRecord(Guid id, Guid idUzivatel, bool history)
        {
            return base.GetEditRecord(id, idUzivatel, history);
        }
    }
}
