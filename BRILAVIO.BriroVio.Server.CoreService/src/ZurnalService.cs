/*
 * Serves Zurnal records (agenda 6) from the database: it reads them through stored procedures,
 * turns each row into a client Zurnal object, and writes inserts, updates and deletes through
 * EditOperations. ExecRecord sends each request to the private Insert, Update or Delete. Each of
 * these checks the record, builds a stored-procedure command, lets ParameterModify adjust it, runs
 * it through EditOperations and then calls AfterOperation. Get and GetRecords map rows the same
 * way: core columns are set while the object is locked, then user columns are added before
 * AfterSelect runs. RestoreRecord loads a history entry and inserts it again under the history id.
 */
using System;
using System.Collections.Generic;
using BRILAVIO.BriroVio.Client.Core;
using BRILAVIO.BriroVio.Server.BaseDbObjects;
using System.Data;
using BRILAVIO.BriroVio.Client.Global;
using System.Data.Common;
using BRILAVIO.BriroVio.Server.BaseDbObjects.BaseClientObjects;
using BRILAVIO.BriroVio.Server.GlobalService;
using BRILAVIO.BriroVio.Client.BaseObjects;

namespace BRILAVIO.BriroVio.Server.CoreService
{
    /// <summary>
    /// Implements the IAgendaService members itself, and overrides the ZurnalClient members with
    /// database-backed versions.
    /// </summary>
    public class ZurnalService : ZurnalClient, IAgendaService
    {
        #region Constructor
        /// <summary>
        /// Takes the shared BaseDataAccess.DataAccess instance, so every command built by this
        /// instance goes through it.
        /// </summary>
        public ZurnalService()
        {
            this.dataAccess = BaseDataAccess.DataAccess;
        }

        /// <summary>
        /// Lets a caller supply its own data access, which all commands built here then use.
        /// </summary>
        public ZurnalService(BaseDataAccess dataAccess)
        {
            this.dataAccess = dataAccess;
        }
        #endregion
        #region Privates
        private BaseDataAccess dataAccess;
        /// <summary>
        /// Agenda number passed to GetUzivatelskeSloupce, IsValidRestoreRecord and ExecInsert, and
        /// exposed through ID_Agenda.
        /// </summary>
        private const int agendaId = 6;
        #endregion
        #region Properties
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

        #region Dispatcher
        /// <summary>
        /// Volání metody pro zpracování agendy.
        /// </summary>
        /// <param name="request"></param>
        /// <param name="response"></param>
        public override void ExecRecord(ExecRecordRequest request, out ExecRecordResponse response)
        {
            // Stays null if ExecType is not Insert, Update or Delete, because no branch below
            // assigns it.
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
        #endregion
        #region DeleteById
        /// <summary>
        /// Runs CheckBeforeDelete before building the command, so if that check throws,
        /// proc_ZurnalDelete never runs; ExecDelete gets a Zurnal built from the id alone.
        /// </summary>
        public override void DeleteById(Guid id, Guid idUzivatel)
        {
            CheckBeforeDelete(id, idUzivatel);

            DbCommand cmd = dataAccess.CreateCommandProc("proc_ZurnalDelete");
            dataAccess.CreateParameterReturn(cmd);
            dataAccess.CreateParameter(cmd, "ID_Zurnal", BaseDbType.Guid, ParameterDirection.Input, false, id);
            dataAccess.CreateParameter(cmd, "ID_Zmenil", BaseDbType.Guid, ParameterDirection.Input, false, idUzivatel);

            EditOperations editOpr = new EditOperations(dataAccess);
            editOpr.ExecDelete(cmd, new Client.Core.Zurnal(id), idUzivatel);

        }
        #endregion
        #region Get
        /// <summary>
        /// Returns the first mapped row, or null when the procedure returns no rows; history is
        /// passed to the procedure and also picks the id column, ID_HistZurnal instead of
        /// ID_Zurnal.
        /// </summary>
        public override Client.Core.Zurnal Get(Guid id, Guid idUzivatel, bool history)
        {
            Client.Core.Zurnal obj;

            DbCommand cmd = dataAccess.CreateCommandProc("proc_ZurnalSelect");

            dataAccess.CreateParameter(cmd, "ID_Zurnal", BaseDbType.Guid, ParameterDirection.Input, false, id);
            dataAccess.CreateParameter(cmd, "ID_Zmenil", BaseDbType.Guid, ParameterDirection.Input, false, idUzivatel);
            dataAccess.CreateParameter(cmd, "History", BaseDbType.Boolean, ParameterDirection.Input, false, history);

            List<Client.Core.Zurnal> result = new List<Client.Core.Zurnal>();

            CommonService commonService = new CommonService();
            // Only the keys of this dictionary are used below, as column names to copy into user
            // columns; the bool values are never read.
            Dictionary<string, bool> systemVals = commonService.GetUzivatelskeSloupce(agendaId);

            dataAccess.ExecuteReader(cmd, delegate(System.Data.Common.DbDataReader reader)
            {
                RowDataReader rdr = new RowDataReader(reader);
                // ReadNext is tested before reader.Read, so once it turns false no further row is
                // taken from the reader.
                while (rdr.ReadNext && reader.Read())
                {
                    obj = new Client.Core.Zurnal(rdr.Get<Guid>(history ? "ID_HistZurnal" : "ID_Zurnal"), rdr.Get<DateTime>("CasZmeny"), rdr.Get<Guid>("ID_Zmenil"), rdr.Get<string>("Zmenil"), history);

                    // Core properties and user columns are assigned between LockChanging and
                    // UnlockChanging(false), and AfterSelect runs before the unlock.
                    obj.LockChanging();
                    obj.IdZaznam = rdr.Get<Guid>("IdZaznam");
                    obj.Operace = rdr.Get<int>("Operace");
                    obj.Oblast = rdr.Get<int>("Oblast");
                    obj.PopisZaznam = rdr.Get<string>("PopisZaznam");
                    for (int i = 0; i < reader.FieldCount; i++)
                    {
                        // Every result column whose name is a key of systemVals is copied with its
                        // raw value; a column that is not a key is skipped.
                        if (systemVals.ContainsKey(reader.GetName(i))) { obj.AddUserColValue(reader.GetName(i), reader.GetValue(i)); }
                    }
                    // The object returned by AfterSelect replaces obj, so whatever AfterSelect
                    // returns is what ends up in the result.
                    obj = AfterSelect(obj, MethodType.Get, reader);
                    obj.UnlockChanging(false);

                    result.Add(obj);
                }

            });

            // Any rows after the first are mapped but discarded.
            return ((result.Count > 0) ? result[0] : null);
        }
        #endregion
        #region GetRecords
        /// <summary>
        /// Always maps ID_Zurnal and passes false for history, so this path never yields history
        /// objects; it returns an empty list when no rows come back.
        /// </summary>
        public override List<BRILAVIO.BriroVio.Client.Core.Zurnal> GetRecords(List<Guid> idRecords)
        {
            Client.Core.Zurnal obj;

            DbCommand cmd = dataAccess.CreateCommandProc("proc_ZurnalSelectList");

            CommonService commonService = new CommonService();
            // The condition string that GetPodminka builds from idRecords is sent with
            // Int32.MaxValue as its length, so a long id list is not cut by this parameter.
            dataAccess.CreateParameterString(cmd, "Podminka", BaseDbType.String, Int32.MaxValue, ParameterDirection.Input, false, commonService.GetPodminka(idRecords));
            Dictionary<string, bool> systemVals = commonService.GetUzivatelskeSloupce(agendaId);

            List<Client.Core.Zurnal> result = new List<Client.Core.Zurnal>();

            dataAccess.ExecuteReader(cmd, delegate(System.Data.Common.DbDataReader reader)
            {

                // Ordinals are looked up once per result set instead of on every row; GetOrdinal
                // throws if any of these columns is missing.
                int iID_Zurnal = reader.GetOrdinal("ID_Zurnal");
                int iCasZmeny = reader.GetOrdinal("CasZmeny");
                int iID_Zmenil = reader.GetOrdinal("ID_Zmenil");
                int iZmenil = reader.GetOrdinal("Zmenil");
                int iIdZaznam = reader.GetOrdinal("IdZaznam");
                int iOperace = reader.GetOrdinal("Operace");
                int iOblast = reader.GetOrdinal("Oblast");
                int iPopisZaznam = reader.GetOrdinal("PopisZaznam");
                RowDataReader rdr = new RowDataReader(reader);
                while (rdr.ReadNext && reader.Read())
                {
                    obj = new Client.Core.Zurnal(rdr.Get<Guid>(iID_Zurnal), rdr.Get<DateTime>(iCasZmeny), rdr.Get<Guid>(iID_Zmenil), rdr.Get<string>(iZmenil),false);
                    obj.LockChanging();
                    obj.IdZaznam = rdr.Get<Guid>(iIdZaznam);
                    obj.Operace = rdr.Get<int>(iOperace);
                    obj.Oblast = rdr.Get<int>(iOblast);
                    obj.PopisZaznam = rdr.Get<string>(iPopisZaznam);
                    for (int i = 0; i < reader.FieldCount; i++)
                    {
                        if (systemVals.ContainsKey(reader.GetName(i))) { obj.AddUserColValue(reader.GetName(i), reader.GetValue(i)); }
                    }
                    obj = AfterSelect(obj, MethodType.GetRecords, reader);
                    obj.UnlockChanging(false);

                    result.Add(obj);
                }

            });

            return result;

        }
        #endregion
        #region RestoreRecord
        /// <summary>
        /// Restores a deleted record from its history entry; on every return path restoreResult is
        /// set, and subItems is null unless the result is ExistSubItems.
        /// </summary>
        public override void RestoreRecord(Guid id, Guid idUzivatel, out ExecRestoreRecordResult restoreResult, out List<string> subItems)
        {
            Guid idRecord;
            // When the history entry is not valid for restore, restoreResult keeps the value set
            // by IsValidRestoreRecord and the method ends with subItems null.
            if (!(new EditOperations().IsValidRestoreRecord(agendaId, id, idUzivatel, out restoreResult, out idRecord)))
            {
                subItems = null;
                return;
            }

            // Reads in history mode, so idRecord is looked up in the history id column.
            Client.Core.Zurnal record = Get(idRecord, idUzivatel, true);
            List<IServerEmbeddedDataPack> dataPacks = new EditOperations().GetRestoreRecordDataPacks(record, out subItems);

            // If dependent items block the restore, their descriptions stay in subItems for the
            // caller and nothing is inserted.
            if (subItems.Count > 0)
            {
                restoreResult = ExecRestoreRecordResult.ExistSubItems;
                return;
            }
            try
            {
                //id pro obnovovaný záznam je stejné jako id obnovovaného záznamu historie
                Insert((Client.Core.Zurnal)record.CopyId(id), idUzivatel, dataPacks);
                subItems = null;
                restoreResult = ExecRestoreRecordResult.OK;
            }
            catch (Exception ex)
            {
                // Only an exception whose message is exactly "Duplicity" becomes a Duplicity
                // result; any other is rethrown as a plain Exception that carries only the
                // message, without the original type or inner exception.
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
        #endregion
        #region Insert
        /// <summary>
        /// Privátní identifikovaná metoda pro vložení záznamu - je vyvolávána v rámci restore záznamu, předán je seznam externích dataPacků.
        /// </summary>
        /// <param name="obj"></param>
        /// <param name="idUzivatel"></param>
        private void Insert(Client.Core.Zurnal obj, Guid idUzivatel, List<IServerEmbeddedDataPack> serverEmbDataPack)
        {
            // Uses the overload of CheckBeforeInsert that takes no response.
            CheckBeforeInsert(obj, idUzivatel);

            DbCommand cmd = dataAccess.CreateCommandProc("proc_ZurnalInsert");
            dataAccess.CreateParameterReturn(cmd);
            dataAccess.CreateParameter(cmd, "ID_Zurnal", BaseDbType.Guid, ParameterDirection.Input, false, obj.IdRecord);
            dataAccess.CreateParameter(cmd, "ID_Zmenil", BaseDbType.Guid, ParameterDirection.Input, false, idUzivatel);
            dataAccess.CreateParameter(cmd, "IdZaznam", BaseDbType.Guid, ParameterDirection.Input, false, obj.IdZaznam);
            dataAccess.CreateParameter(cmd, "Operace", BaseDbType.Int32, ParameterDirection.Input, false, obj.Operace);
            dataAccess.CreateParameter(cmd, "Oblast", BaseDbType.Int32, ParameterDirection.Input, false, obj.Oblast);
            // A null PopisZaznam is sent as an empty string, in a parameter sized to 1000.
            dataAccess.CreateParameterString(cmd, "PopisZaznam", BaseDbType.String, 1000, ParameterDirection.Input, false, ((obj.PopisZaznam == null) ? string.Empty : obj.PopisZaznam));
            // Only this restore path sets ObnovaZaznamu, and it always sets it to true.
            dataAccess.CreateParameter(cmd, "ObnovaZaznamu", BaseDbType.Boolean, ParameterDirection.Input, false, true);

            //**********************************
            cmd = ParameterModify(cmd, obj, MethodType.Insert);
            //***********************************

            //provedení přes generické metody
            EditOperations editOpr = new EditOperations(dataAccess);
            // Unlike the request path, this goes through ExecInsert with the agenda id and the
            // data packs collected for the restore, and it returns no response.
            editOpr.ExecInsert(agendaId, cmd, obj, idUzivatel, serverEmbDataPack);

            // Reports MethodType.Insert, whereas the request-driven Insert reports InsertUpdate.
            AfterOperation(MethodType.Insert);
        }
        
        /// <summary>
        /// Vlastní veřejná identifikovaná metoda Insert, volaná v rámci ExecRecord.
        /// </summary>
        /// <param name="request"></param>
        /// <param name="response"></param>
        private void Insert(ExecRecordRequest request, out ExecRecordResponse response)
        {
            // Identifikace záznamu
            Client.Core.Zurnal obj = (Client.Core.Zurnal)request.Record;

            // Kontrola záznamu před manipulací
            response = null;
            // A non-null response from the check is returned as is, and no command is built.
            if ((response = CheckBeforeInsert(obj, request.IdUzivatel, response)) != null)
                return;

            DbCommand cmd = dataAccess.CreateCommandProc("proc_ZurnalInsert");
            dataAccess.CreateParameterReturn(cmd);
            dataAccess.CreateParameter(cmd, "ID_Zurnal", BaseDbType.Guid, ParameterDirection.Input, false, obj.IdRecord);
            dataAccess.CreateParameter(cmd, "ID_Zmenil", BaseDbType.Guid, ParameterDirection.Input, false, request.IdUzivatel);
            dataAccess.CreateParameter(cmd, "IdZaznam", BaseDbType.Guid, ParameterDirection.Input, false, obj.IdZaznam);
            dataAccess.CreateParameter(cmd, "Operace", BaseDbType.Int32, ParameterDirection.Input, false, obj.Operace);
            dataAccess.CreateParameter(cmd, "Oblast", BaseDbType.Int32, ParameterDirection.Input, false, obj.Oblast);
            dataAccess.CreateParameterString(cmd, "PopisZaznam", BaseDbType.String, 1000, ParameterDirection.Input, false, ((obj.PopisZaznam == null) ? string.Empty : obj.PopisZaznam));

            //******************************
            cmd = ParameterModify(cmd, obj, MethodType.InsertUpdate);
            //******************************

            EditOperations editOpr = new EditOperations(dataAccess);
            // Whether duplicity is checked comes from the request, and the response from
            // ExecInsertUpdate is handed back to ExecRecord unchanged.
            response = editOpr.ExecInsertUpdate(this, cmd, obj, request.IdUzivatel, request.CheckDuplicity);

            AfterOperation(MethodType.InsertUpdate);

        }
        #endregion 
        #region Update

        /// <summary>
        /// Vlastní veřejná identifikovaná metoda Update, volaná v rámci ExecRecord.
        /// </summary>
        /// <param name="request"></param>
        /// <param name="response"></param>
        private void Update(ExecRecordRequest request, out ExecRecordResponse response)
        {
            // Kontrola zamku záznamu
            if ((response = (new EditOperations()).CheckBeforeModifyOperations(new ZurnalService(), request)) != null)
                return;

            // Identifikace záznamu
            Client.Core.Zurnal obj = (Client.Core.Zurnal)request.Record;

            // Kontrola záznamu před manipulací
            response = null;
            // Runs after the lock check above; either check can end the method with its own
            // response.
            if ((response = CheckBeforeUpdate(obj, request.IdUzivatel, response)) != null)
                return;

            // Sends the same parameters as the request-driven insert, through proc_ZurnalUpdate
            // instead.
            DbCommand cmd = dataAccess.CreateCommandProc("proc_ZurnalUpdate");
            dataAccess.CreateParameterReturn(cmd);
            dataAccess.CreateParameter(cmd, "ID_Zurnal", BaseDbType.Guid, ParameterDirection.Input, false, obj.IdRecord);
            dataAccess.CreateParameter(cmd, "ID_Zmenil", BaseDbType.Guid, ParameterDirection.Input, false, request.IdUzivatel);
            dataAccess.CreateParameter(cmd, "IdZaznam", BaseDbType.Guid, ParameterDirection.Input, false, obj.IdZaznam);
            dataAccess.CreateParameter(cmd, "Operace", BaseDbType.Int32, ParameterDirection.Input, false, obj.Operace);
            dataAccess.CreateParameter(cmd, "Oblast", BaseDbType.Int32, ParameterDirection.Input, false, obj.Oblast);
            dataAccess.CreateParameterString(cmd, "PopisZaznam", BaseDbType.String, 1000, ParameterDirection.Input, false, ((obj.PopisZaznam == null) ? string.Empty : obj.PopisZaznam));

            //***************************
            cmd = ParameterModify(cmd, obj, MethodType.Update);
            //***************************

            EditOperations editOpr = new EditOperations(dataAccess);
            response = editOpr.ExecInsertUpdate(this, cmd, obj, request.IdUzivatel, request.CheckDuplicity);

            AfterOperation(MethodType.Update);
        }
        #endregion

        /// <summary>
        /// Wraps DeleteById so that failures become response codes instead of exceptions.
        /// </summary>
        private void Delete(ExecRecordRequest request, out ExecRecordResponse response)
        {
            // Kontrola zamku záznamu
            if ((response = (new EditOperations()).CheckBeforeModifyOperations(this, request)) != null)
                return;

            // DeleteById throws on failure, and the catch blocks below turn those exceptions into
            // responses.
            try
            {
                // Vlastní požadavek
                DeleteById(request.IdRecordForExec, request.IdUzivatel);

                // OK
                response = new ExecRecordResponse(ExecRecordResult.OK);
            }
            catch (ExecTroublesException troubleEx)
            {
                // The troubles carried by the exception are passed on to the caller in the
                // response.
                response = new ExecRecordResponse(ExecRecordResult.ExceptionTroubles,troubleEx.Troubles);
                return;
            }
            catch (Exception)
            {
                // Any other exception gives a bare Exception result with no message or details.
                response = new ExecRecordResponse(ExecRecordResult.Exception);
                return;
            }

            // Both catch blocks return, so AfterOperation runs only after a successful delete.
            AfterOperation(MethodType.Delete);
        }

        /// <summary>
        /// The explicit IAgendaService members forward to the ZurnalClient base implementations.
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
