/*
 * Exposes server-side read, insert, update, delete and restore operations for Demo records, each
 * run as a stored procedure through a BaseDataAccess instance held by the service. ExecRecord
 * dispatches a client request to the private Insert, Update or Delete, which run pre-checks and
 * build the procedure parameters. They then hand the command to EditOperations and finish with
 * AfterOperation. Get and GetRecords map reader rows into Demo objects, adding any user-defined
 * columns registered for this agenda. RestoreRecord reloads the newest history row and re-inserts
 * it under the original id through the restore-only Insert overload.
 */
using System;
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
    public class DemoService : DemoClient, IAgendaService
    {
        /// <summary>
        /// Agenda identifier used for the user-column lookup, restore validation and ExecInsert,
        /// and returned by ID_Agenda.
        /// </summary>
        private const int agendaId = 88;
        /// <summary>
        /// Reports the current time as the server's local clock sees it, not UTC.
        /// </summary>
        public override DateTime GetServerAktualniCas()
        {
            return DateTime.Now;
        }
        private BaseDataAccess dataAccess;

        /// <summary>
        /// Ignores the incoming response and returns null unless Cislo equals 42. In that case it
        /// returns a Troubles response carrying that value, which makes the request-based Insert
        /// stop before touching the database.
        /// </summary>
        protected override ExecRecordResponse CheckBeforeInsert(Demo obj, Guid idUzivatel, ExecRecordResponse response)
        {
            response = null;
            if (obj.Cislo == 42)
            {
                var troubles = new DemoExecRecordTroubles(true, obj.Cislo);
                response = new ExecRecordResponse(ExecRecordResult.Troubles, troubles);
            }
            return response;
        }

        #region Helpers
        /// <summary>
        /// Lets callers swap the data access after construction; later commands are built on
        /// whichever instance is set when they run.
        /// </summary>
        public BaseDataAccess DataAccess
        {
            get { return this.dataAccess; }
            set { this.dataAccess = value; }
        }
        #endregion
        #region IAgendaService Members

        public int ID_Agenda
        {
            get
            {
                return agendaId;
            }
        }

        #endregion

        /// <summary>
        /// Uses the shared BaseDataAccess.DataAccess instance; the other constructor lets a caller
        /// supply its own.
        /// </summary>
        public DemoService()
            : base()
        {
            this.dataAccess = BaseDataAccess.DataAccess;
        }

        public DemoService(BaseDataAccess dataAccess)
            : base()
        {

            this.dataAccess = dataAccess;
        }
        #region přepsání metod Client service

        /// <summary>
        /// Any ExecType other than Insert, Update or Delete leaves response null.
        /// </summary>
        public override void ExecRecord(ExecRecordRequest request, out ExecRecordResponse response)
        {
            response = null;
            switch (request.ExecType)
            {
                case ExecRecordType.Insert: this.Insert(request, out response); break;
                case ExecRecordType.Update: this.Update(request, out response); break;
                case ExecRecordType.Delete: this.Delete(request, out response); break;
            }
        }

        /// <summary>
        /// CheckBeforeDelete runs before any command is built. The procedure gets a return-value
        /// parameter plus the record id and the acting user. ExecDelete receives a Demo holding
        /// only the id.
        /// </summary>
        public override void DeleteById(Guid id, Guid idUzivatel)
        {
            CheckBeforeDelete(id, idUzivatel);

            var DbCommand = dataAccess.CreateCommandProc("proc_DemoDelete");
            dataAccess.CreateParameterReturn(DbCommand);
            dataAccess.CreateParameter(DbCommand, "ID_Demo", BaseDbType.Guid, System.Data.ParameterDirection.Input, false, id);
            dataAccess.CreateParameter(DbCommand, "ID_Zmenil", BaseDbType.Guid, System.Data.ParameterDirection.Input, false, idUzivatel);

            EditOperations operations = new EditOperations(this.dataAccess);
            operations.ExecDelete(DbCommand, new Demo(id), idUzivatel);
        }

        /// <summary>
        /// Loads one record, optionally from history. The History flag also changes the key column
        /// read from the result: ID_HistDemo when true, ID_Demo otherwise.
        /// </summary>
        public override Demo Get(Guid id, Guid idUzivatel, bool history)
        {
            var DbCommand = this.dataAccess.CreateCommandProc("proc_DemoSelect");
            this.dataAccess.CreateParameter(DbCommand, "ID_Demo", BaseDbType.Guid, System.Data.ParameterDirection.Input, false, id);
            this.dataAccess.CreateParameter(DbCommand, "ID_Zmenil", BaseDbType.Guid, System.Data.ParameterDirection.Input, false, idUzivatel);
            this.dataAccess.CreateParameter(DbCommand, "History", BaseDbType.Boolean, System.Data.ParameterDirection.Input, false, history);

            var retval = new List<Demo>();
            // Column names present as keys in this dictionary are copied from each row into the
            // record as user column values.
            var systemSloupce = new CommonService().GetUzivatelskeSloupce(agendaId);
            this.dataAccess.ExecuteReader(DbCommand,
                delegate(DbDataReader reader)
                {
                    var rr = new RowDataReader(reader);
                    // ReadNext is tested before reader.Read, so when it is false no further row is
                    // consumed.
                    while (rr.ReadNext && reader.Read())
                    {
                        Demo record = new Demo(rr.Get<Guid>(history ? "ID_HistDemo" : "ID_Demo"),
                        rr.Get<DateTime>("CasZmeny"),
                        rr.Get<Guid>("ID_Zmenil"),
                        rr.Get<string>("Zmenil"),
                        history);
                        // Field assignments are bracketed by LockChanging and
                        // UnlockChanging(false) so that filling the object from the database
                        // happens between these two calls.
                        record.LockChanging();
                        record.Textovy = rr.Get<string>("Textovy");
                        record.Cislo = rr.Get<int>("Cislo");
                        record.Pravdivost = rr.Get<bool>("Pravdivost");

                        // Scans every result column by name, so user columns are picked up
                        // wherever the procedure places them.
                        for (int i = 0; i < reader.FieldCount; i++)
                        {
                            if (systemSloupce.ContainsKey(reader.GetName(i)) == true)
                                record.AddUserColValue(reader.GetName(i), reader.GetValue(i));
                        }
                        // AfterSelect may return a different instance; the returned one is what
                        // gets unlocked and kept.
                        record = this.AfterSelect(record, MethodType.GetRecord, reader);
                        record.UnlockChanging(false);
                        retval.Add(record);
                    }
                }
                );
            // Only the first row is returned; an empty result gives null rather than an exception.
            return retval.Count > 0 ? retval[0] : null;
        }

        /// <summary>
        /// Fetches several records in one call; an empty result gives an empty list. Every record
        /// is built with history false, so the key is always read from ID_Demo.
        /// </summary>
        public override List<Demo> GetRecords(List<Guid> idRecords)
        {
            var dbCommand = this.dataAccess.CreateCommandProc("proc_DemoSelectList");
            // The id list is turned into a single condition string by GetPodminka and passed with
            // maximum length int.MaxValue.
            this.dataAccess.CreateParameterString(dbCommand, "Podminka", BaseDbType.String, int.MaxValue, System.Data.ParameterDirection.Input, false,
                new CommonService().GetPodminka(idRecords));

            Dictionary<string, bool> systemSloupce = new CommonService().GetUzivatelskeSloupce(this.ID_Agenda);
            var retval = new List<Demo>();
            this.dataAccess.ExecuteReader(dbCommand,
            delegate(DbDataReader reader)
            {
                // Column ordinals are resolved once per result instead of by name on every row.
                int i_demo = reader.GetOrdinal("ID_Demo");
                int i_caszmeny = reader.GetOrdinal("CasZmeny");
                int i_zmenil = reader.GetOrdinal("ID_Zmenil");
                int i__zmenil = reader.GetOrdinal("Zmenil");
                int i_textovy = reader.GetOrdinal("Textovy");
                int i_cislo = reader.GetOrdinal("Cislo");
                int i_pravdivost = reader.GetOrdinal("Pravdivost");
                var rr = new RowDataReader(reader);
                while (rr.ReadNext && reader.Read())
                {
                    Demo record = new Demo(rr.Get<Guid>(i_demo), rr.Get<DateTime>(i_caszmeny), rr.Get<Guid>(i_zmenil), rr.Get<string>(i__zmenil), false);
                    record.LockChanging();
                    record.Textovy = rr.Get<string>(i_textovy);
                    record.Cislo = rr.Get<int>(i_cislo);
                    record.Pravdivost = rr.Get<bool>(i_pravdivost);
                    for (int i = 0; i < reader.FieldCount; i++)
                    {
                        if (systemSloupce.ContainsKey(reader.GetName(i)) == true)
                            record.AddUserColValue(reader.GetName(i), reader.GetValue(i));
                    }
                    record = this.AfterSelect(record, MethodType.GetRecords, reader);
                    record.UnlockChanging(false);
                    retval.Add(record);
                }
            }
            );
            return retval;
        }

        /// <summary>
        /// Restores a deleted record from its newest history entry. Outcomes: validation failure
        /// returns IsValidRestoreRecord's result, dependent sub-items give RecordNotRestored,
        /// success gives RecordRestored, and a "Duplicity" error gives RecordExists.
        /// </summary>
        public override void RestoreRecord(Guid id, Guid idUzivatel, out ExecRestoreRecordResult restoreResult, out List<string> subItems)
        {
            Guid id_latest_record;

            // On failure restoreResult already holds the reason set by the validation call, so
            // only subItems still needs assigning.
            if (!new EditOperations().IsValidRestoreRecord(agendaId, id, idUzivatel, out restoreResult, out id_latest_record))
            {
                subItems = null;
                return;
            }

            // id_latest_record is a history row, hence history true in the load.
            Demo obj = this.Get(id_latest_record, idUzivatel, true);
            List<IServerEmbeddedDataPack> dataPackList = new EditOperations().GetRestoreRecordDataPacks(obj, out subItems);

            // Any sub-item reported by GetRestoreRecordDataPacks blocks the restore and is
            // returned to the caller in subItems.
            if (subItems.Count > 0)
            {
                restoreResult = ExecRestoreRecordResult.RecordNotRestored;
                return;
            }

            try
            {
                //dataPack nemaji nastaven cislo puvodniho zaznamu
                //vyuzivam toho CopyId, ktery ostatni nastaveni misto noveho puvodni
                Insert((Demo) obj.CopyId(id), idUzivatel, dataPackList);
                subItems = null;
                restoreResult = ExecRestoreRecordResult.RecordRestored;
            }
            catch (Exception exc)
            {
                // The error is recognised only by its exact message text. Any other exception is
                // rethrown as a new Exception carrying just that message.
                if (exc.Message == "Duplicity")
                {
                    restoreResult = ExecRestoreRecordResult.RecordExists;
                    subItems = null;
                }
                else
                    throw new Exception(exc.Message);
            }
        }

        #endregion
        #region Specifické metody

        /// <summary>
        /// Restore-only insert: unlike the request-based overload it sends ObnovaZaznamu true and
        /// passes embedded data packs to ExecInsert. It calls the two-argument CheckBeforeInsert
        /// rather than the response-returning one.
        /// </summary>
        private void Insert(Demo obj, Guid idUzivatel, List<IServerEmbeddedDataPack> serverEmbDataPack)
        {
            CheckBeforeInsert(obj, idUzivatel);

            String spName = "proc_DemoInsert";
            var DbCommand = this.dataAccess.CreateCommandProc(spName);
            dataAccess.CreateParameterReturn(DbCommand);
            dataAccess.CreateParameter(DbCommand, "ID_Demo", BaseDbType.Guid, System.Data.ParameterDirection.Input, false, obj.IdRecord);
            dataAccess.CreateParameter(DbCommand, "ID_Zmenil", BaseDbType.Guid, System.Data.ParameterDirection.Input, false, idUzivatel);
            // A null Textovy is sent as an empty string, declared with length 100; the same rule
            // applies in the other insert and in Update.
            dataAccess.CreateParameterString(DbCommand, "Textovy", BaseDbType.String, 100, System.Data.ParameterDirection.Input, false, obj.Textovy == null ? string.Empty : obj.Textovy);
            dataAccess.CreateParameter(DbCommand, "Cislo", BaseDbType.Integer, System.Data.ParameterDirection.Input, false, obj.Cislo);
            dataAccess.CreateParameter(DbCommand, "Pravdivost", BaseDbType.Boolean, System.Data.ParameterDirection.Input, false, obj.Pravdivost);
            dataAccess.CreateParameter(DbCommand, "ObnovaZaznamu", BaseDbType.Boolean, System.Data.ParameterDirection.Input, false, true);

            // ParameterModify may replace the command, so the returned one is used from here on.
            DbCommand = this.ParameterModify(DbCommand, obj, MethodType.Insert);

            EditOperations operations = new EditOperations(this.dataAccess);
            operations.ExecInsert(agendaId, DbCommand, obj, idUzivatel, serverEmbDataPack);

            this.AfterOperation(MethodType.Insert);
        }

        /// <summary>
        /// Builds the same core parameters as the restore insert but without ObnovaZaznamu. It runs
        /// through ExecInsertUpdate, which receives this service and the request's CheckDuplicity
        /// flag and supplies the response.
        /// </summary>
        private void Insert(ExecRecordRequest request, out ExecRecordResponse response)
        {
            var obj = (Demo)request.Record;

            response = null;
            // A non-null result from CheckBeforeInsert is returned as the response and nothing is
            // written.
            if ( (response = CheckBeforeInsert(obj, request.IdUzivatel, response)) != null)
                return;

            String spName = "proc_DemoInsert";
            var DbCommand = this.dataAccess.CreateCommandProc(spName);
            dataAccess.CreateParameterReturn(DbCommand);
            dataAccess.CreateParameter(DbCommand, "ID_Demo", BaseDbType.Guid, System.Data.ParameterDirection.Input, false, obj.IdRecord);
            dataAccess.CreateParameter(DbCommand, "ID_Zmenil", BaseDbType.Guid, System.Data.ParameterDirection.Input, false, request.IdUzivatel);
            dataAccess.CreateParameterString(DbCommand, "Textovy", BaseDbType.String, 100, System.Data.ParameterDirection.Input, false, obj.Textovy == null ? string.Empty : obj.Textovy);
            dataAccess.CreateParameter(DbCommand, "Cislo", BaseDbType.Integer, System.Data.ParameterDirection.Input, false, obj.Cislo);
            dataAccess.CreateParameter(DbCommand, "Pravdivost", BaseDbType.Boolean, System.Data.ParameterDirection.Input, false, obj.Pravdivost);

            DbCommand = this.ParameterModify(DbCommand, obj, MethodType.InsertUpdate);

            EditOperations operations = new EditOperations(this.dataAccess);
            response = operations.ExecInsertUpdate(this, DbCommand, obj, request.IdUzivatel, request.CheckDuplicity);

            // Runs whenever ExecInsertUpdate returns without throwing, whatever result its
            // response carries.
            this.AfterOperation(MethodType.InsertUpdate);
        }

        private void Update(ExecRecordRequest request, out ExecRecordResponse response)
        {
            //kotrola verze
            response = new EditOperations().CheckBeforeModifyOperations(new DemoService(), request);
            if (response != null)
                return;

            var obj = (Demo)request.Record;
            // CheckBeforeUpdate gets the chance to return its own response, which stops the update
            // the same way.
            if ((response = CheckBeforeUpdate((Demo) obj, request.IdUzivatel, response)) != null)
                return;

            String spName = "proc_DemoUpdate";
            var DbCommand = this.dataAccess.CreateCommandProc(spName);
            dataAccess.CreateParameterReturn(DbCommand);
            dataAccess.CreateParameter(DbCommand, "ID_Demo", BaseDbType.Guid, System.Data.ParameterDirection.Input, false, obj.IdRecord);
            dataAccess.CreateParameter(DbCommand, "ID_Zmenil", BaseDbType.Guid, System.Data.ParameterDirection.Input, false, request.IdUzivatel);
            dataAccess.CreateParameterString(DbCommand, "Textovy", BaseDbType.String, 100, System.Data.ParameterDirection.Input, false, obj.Textovy == null ? string.Empty : obj.Textovy);
            dataAccess.CreateParameter(DbCommand, "Cislo", BaseDbType.Integer, System.Data.ParameterDirection.Input, false, obj.Cislo);
            dataAccess.CreateParameter(DbCommand, "Pravdivost", BaseDbType.Boolean, System.Data.ParameterDirection.Input, false, obj.Pravdivost);

            DbCommand = this.ParameterModify(DbCommand, obj, MethodType.Update);

            EditOperations operations = new EditOperations(this.dataAccess);
            // The response comes from ExecInsertUpdate and is returned to the caller unchanged.
            response = operations.ExecInsertUpdate(this, DbCommand, (Demo)obj, request.IdUzivatel, request.CheckDuplicity);

            this.AfterOperation(MethodType.Update);
        }

        private void Delete(ExecRecordRequest request, out ExecRecordResponse response)
        {
            // Runs the same pre-check as Update, with this instance passed to it.
            response = new EditOperations().CheckBeforeModifyOperations(this, request);
            if (response != null)
                return;

            try
            {
                // DeleteById also performs CheckBeforeDelete.
                DeleteById(request.IdRecordForExec, request.IdUzivatel);
                response = new ExecRecordResponse(ExecRecordResult.Successful);
            }
            catch (ExecTroublesException exce)
            {
                // Troubles raised during deletion are returned to the client inside the response
                // instead of propagating.
                response = new ExecRecordResponse(ExecRecordResult.Troubles, exce.Troubles);
                return;
            }
            catch (Exception)
            {
                // Any other exception is reduced to a bare Error result and its details are not
                // returned.
                response = new ExecRecordResponse(ExecRecordResult.Error);
                return;
            }
            // Reached only after a successful delete; both catch paths return before this call.
            this.AfterOperation(MethodType.Delete);
        }

        #endregion

        #region IAgendaService Members

        /// <summary>
        /// Explicit interface members forward to the base class implementations unchanged.
        /// </summary>
        List<EditRecord> IAgendaService.GetEditRecords(List<Guid> idRecords)
        {
            return base.GetEditRecords(idRecords);
        }

        EditRecord IAgendaService.GetEditRecord(Guid idRec, Guid idUzivatel, bool history)
        {
            return base.GetEditRecord(idRec, idUzivatel, history);
        }

        #endregion
    }
}
