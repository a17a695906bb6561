/*
 * Server-side data service for Svatek records, each tied to a MistniKalendar. Reads go through
 * stored procedures whose rows are mapped into Svatek objects between LockChanging and
 * UnlockChanging(false). Each object also gets the agenda's user-defined columns and a pass
 * through AfterSelect. Insert and update first ask proc_SvatekIsUnique whether the date is free in
 * that calendar, then run their procedures through EditOperations. RestoreRecord reinserts a
 * history version under the live id through a separate Insert path that reports duplicates by
 * exception rather than by response. Every command is built and run through the shared dataAccess
 * field.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using BRILAVIO.BriroVio.Client.Attendance;
using BRILAVIO.BriroVio.Client.BaseObjects;
using System.Data.Common;
using System.Data;
using BRILAVIO.BriroVio.Client.Global;
using BRILAVIO.BriroVio.Server.GlobalService;
using BRILAVIO.BriroVio.Server.BaseDbObjects;
using BRILAVIO.BriroVio.Server.BaseDbObjects.BaseClientObjects;

namespace BRILAVIO.BriroVio.Server.AttendanceService
{
    /// <summary>
    /// Serves both the client-facing SvatekClient overrides and IAgendaService; each public read
    /// and write builds its own command, so instances hold no per-call state beyond dataAccess.
    /// </summary>
    public class SvatekService : SvatekClient, IAgendaService
    {
        #region ClassData
        /// <summary>
        /// Agenda id passed to GetUzivatelskeSloupce, ExecInsert and IsValidRestoreRecord and
        /// exposed as ID_Agenda, so all user-column and restore lookups for this service key on it.
        /// </summary>
        private const int agendaId = 51;
        /// <summary>
        /// Set by either constructor or the DataAccess property; every command in the class is
        /// created and executed through this instance.
        /// </summary>
        BaseDataAccess dataAccess;
        #endregion

        #region ClassOverrides

        /// <summary>
        /// Throwing variant used only by the restore Insert. RestoreRecord matches the exact
        /// message "Duplicity", so the text here and there must stay identical. The check runs on a
        /// new default-constructed SvatekService, which uses BaseDataAccess.DataAccess rather than
        /// this instance's dataAccess.
        /// </summary>
        protected override void CheckBeforeInsert(Svatek obj, Guid idSvatek)
        {
            if (!new SvatekService().IsUnique(obj.Datum, obj.DpMistniKalendar, obj.IdRecord))
                throw new Exception("Duplicity");
        }

        /// <summary>
        /// The incoming response is discarded. The method returns null when the date is unique and
        /// an Error response otherwise; callers treat any non-null result as "stop here".
        /// </summary>
        protected override ExecRecordResponse CheckBeforeInsert(Svatek obj, Guid idSvatek, ExecRecordResponse response)
        {
            response = null;
            if (!new SvatekService().IsUnique(obj.Datum, obj.DpMistniKalendar, obj.IdRecord))
                return new ExecRecordResponse(ExecRecordResult.Error);
            return response;
        }
        
        /// <summary>
        /// Same contract as the insert check: null means proceed. The record's own IdRecord is sent
        /// to the procedure together with date and calendar.
        /// </summary>
        protected override ExecRecordResponse CheckBeforeUpdate(Svatek obj, Guid idSvatek, ExecRecordResponse response)
        {
            response = null;
            if (!new SvatekService().IsUnique(obj.Datum, obj.DpMistniKalendar, obj.IdRecord))
                return new ExecRecordResponse(ExecRecordResult.Error);
            return response;
        }        
        
        /// <summary>
        /// Lists records for one calendar between dateOd and dateDo; mistniKalendar is
        /// dereferenced, so it must not be null. Unlike Get and GetRecords, Poznamka is not read
        /// here, so returned objects leave it unset.
        /// </summary>
        public override List<Svatek> GetSvatky(DateTime dateOd, DateTime dateDo, MistniKalendar mistniKalendar)
        {
            Svatek obj;
            DbCommand cmd = dataAccess.CreateCommandProc("proc_SvatekGetSvatky");
            dataAccess.CreateParameter(cmd, "idMistniKalendar", BaseDbType.Id, ParameterDirection.Input, false, mistniKalendar.IdRecord);
            dataAccess.CreateParameter(cmd, "dateDatumOd", BaseDbType.DateTime, ParameterDirection.Input, false, dateOd);
            dataAccess.CreateParameter(cmd, "dateDatumDo", BaseDbType.DateTime, ParameterDirection.Input, false, dateDo);
            // Loaded once before the reader runs; only key presence is tested later, and the bool
            // values are not used.
            Dictionary<string, bool> uzivatelskeSloupce = new CommonService().GetUzivatelskeSloupce(agendaId);

            List<Svatek> result = new List<Svatek>();
            dataAccess.ExecuteReader(cmd, delegate(DbDataReader reader)
            {
                // Ordinals are resolved once per result set, outside the row loop, so a missing
                // column fails before any row is mapped.
                int idIx = reader.GetOrdinal("ID_Svatek");
                int casZmenyIx = reader.GetOrdinal("CasZmeny");
                int idZmenilIx = reader.GetOrdinal("ID_Zmenil");
                int zmenilIx = reader.GetOrdinal("Zmenil");
                int nazevIx = reader.GetOrdinal("Nazev");
                int datumIx = reader.GetOrdinal("Datum");
                int idMistniKalendarIx = reader.GetOrdinal("ID_MistniKalendar");

                RowDataReader rdr = new RowDataReader(reader);
                // ReadNext is evaluated first, so reader.Read is not called once it is false; a
                // row is mapped only when both are true.
                while (rdr.ReadNext && reader.Read())
                {
                    // False marks the object as a live (non-history) record.
                    obj = new Svatek(rdr.Get<Guid>(idIx), rdr.Get<DateTime>(casZmenyIx), rdr.Get<Guid>(idZmenilIx), rdr.Get<string>(zmenilIx), false);
                    // All property assignments sit between LockChanging and UnlockChanging(false);
                    // new fields must be set inside this pair too.
                    obj.LockChanging();
                    obj.Nazev = rdr.Get<String>(nazevIx);
                    obj.Datum = rdr.Get<DateTime>(datumIx);
                    // Each row makes its own MistniKalendarService.Get call with Guid.Empty as
                    // user and no history, so cost grows with the number of rows.
                    obj.DpMistniKalendar = new MistniKalendarService().Get(rdr.Get<Guid>(idMistniKalendarIx), Guid.Empty, false);
                    
                    // Copies every result column whose name is a key in uzivatelskeSloupce, using
                    // the raw reader value; other columns are ignored.
                    for (int i = 0; i < reader.FieldCount; i++)
                    {
                        if (uzivatelskeSloupce.ContainsKey(reader.GetName(i)))
                            obj.AddUserColValue(reader.GetName(i), reader.GetValue(i));
                    }
                    // AfterSelect may return a different object, hence the reassignment before
                    // unlocking.
                    obj = AfterSelect(obj, MethodType.SelectList, reader);
                    obj.UnlockChanging(false);
                    result.Add(obj);
                }
            }
            );
            return result;
        }

        /// <summary>
        /// Starts at true, so if the callback never runs the date counts as unique; otherwise the
        /// value comes from the isUnique column.
        /// </summary>
        bool IsUnique(DateTime dateTime, MistniKalendar mistniKalendar, Guid idRecord)
        {
            bool result = true;
            DbCommand cmd = dataAccess.CreateCommandProc("proc_SvatekIsUnique");
            dataAccess.CreateParameter(cmd, "idMistniKalendar", BaseDbType.Id, ParameterDirection.Input, false, mistniKalendar.IdRecord);
            dataAccess.CreateParameter(cmd, "dateDatum", BaseDbType.DateTime, ParameterDirection.Input, false, dateTime);
            dataAccess.CreateParameter(cmd, "idRecord", BaseDbType.Id, ParameterDirection.Input, false, idRecord);
            dataAccess.ExecuteReader(cmd, delegate(RowDataReader dataReader)
            {
                result = dataReader.Get<Boolean>("isUnique");
            }
            );
            return result;
        }

        #endregion

        #region Public Properties

        /// <summary>
        /// Replacing the data access after construction affects all later commands built by this
        /// instance, but not the fresh SvatekService instances created inside the checks.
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
            get { return agendaId; }
        }

        #endregion

        /// <summary>
        /// Default constructor binds to the static BaseDataAccess.DataAccess.
        /// </summary>
        public SvatekService()
        {
            dataAccess = BaseDataAccess.DataAccess;
        }

        public SvatekService(BaseDataAccess dataAccess)
        {
            this.dataAccess = dataAccess;
        }
        
        /// <summary>
        /// Dispatches by ExecType; any other value leaves response null.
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
        /// CheckBeforeDelete runs before the command is built, so a check that throws stops the
        /// delete. ExecDelete receives a Svatek that carries only the id.
        /// </summary>
        public override void DeleteById(Guid id, Guid idUzivatel)
        {
            CheckBeforeDelete(id, idUzivatel);
            DbCommand cmd = dataAccess.CreateCommandProc("proc_SvatekDelete");
            dataAccess.CreateParameterReturn(cmd);
            dataAccess.CreateParameter(cmd, "ID_Svatek", BaseDbType.Id, ParameterDirection.Input, false, id);
            dataAccess.CreateParameter(cmd, "ID_Zmenil", BaseDbType.Id, ParameterDirection.Input, false, idUzivatel);

            EditOperations editOperations = new EditOperations(dataAccess);
            editOperations.ExecDelete(cmd, new Svatek(id), idUzivatel);
        }

        /// <summary>
        /// When history is true, the id is read from ID_HistSvatek and the object is flagged as
        /// history; the same flag is passed to the procedure.
        /// </summary>
        public override Svatek Get(Guid id, Guid idUzivatel, bool history)
        {
            Svatek obj;
            DbCommand cmd = dataAccess.CreateCommandProc("proc_SvatekSelect");
            dataAccess.CreateParameter(cmd, "ID_Svatek", BaseDbType.Id, ParameterDirection.Input, false, id);
            dataAccess.CreateParameter(cmd, "ID_Zmenil", BaseDbType.Id, ParameterDirection.Input, false, idUzivatel);
            dataAccess.CreateParameter(cmd, "History", BaseDbType.Boolean, ParameterDirection.Input, false, history);
            List<Svatek> result = new List<Svatek>();
            // Columns here are looked up by name on each row instead of by cached ordinals.
            Dictionary<string, bool> uzivatelskeSloupce = new CommonService().GetUzivatelskeSloupce(agendaId);
            
            dataAccess.ExecuteReader(cmd, delegate(DbDataReader reader)
            {
                RowDataReader rdr = new RowDataReader(reader);
                while (rdr.ReadNext && reader.Read())
                {
                    obj = new Svatek(rdr.Get<Guid>(history ? "ID_HistSvatek" : "ID_Svatek"), rdr.Get<DateTime>("CasZmeny"), rdr.Get<Guid>("ID_Zmenil"), rdr.Get<String>("Zmenil"), history);
                    obj.LockChanging();
                    obj.Nazev = rdr.Get<String>("Nazev");
                    obj.Datum = rdr.Get<DateTime>("Datum");
                    obj.DpMistniKalendar = new MistniKalendarService().Get(rdr.Get<Guid>("ID_MistniKalendar"), Guid.Empty, false);
                    // Only this method and GetRecords fill Poznamka.
                    obj.Poznamka = rdr.Get<String>("Poznamka");
                    
                    for (int i = 0; i < reader.FieldCount; i++)
                    {  
                        if (uzivatelskeSloupce.ContainsKey(reader.GetName(i)))
                            obj.AddUserColValue(reader.GetName(i), reader.GetValue(i));
                    }
                    obj = AfterSelect(obj, MethodType.Select, reader);
                    obj.UnlockChanging(false);
                    result.Add(obj);
                }
            }
            );
            // All rows are mapped but only the first is returned; no rows gives null.
            return (result.Count > 0 ? result[0] : null);
        }

        /// <summary>
        /// idRecords is turned into condition text by CommonService.GetPodminka and sent as an
        /// unbounded Text parameter (size Int32.MaxValue).
        /// </summary>
        public override List<Svatek> GetRecords(List<Guid> idRecords)
        {
            Svatek obj;
            DbCommand cmd = dataAccess.CreateCommandProc("proc_SvatekSelectList");
            dataAccess.CreateParameterString(cmd, "Podminka", BaseDbType.Text, Int32.MaxValue, ParameterDirection.Input, false, new CommonService().GetPodminka(idRecords));
            Dictionary<string, bool> uzivatelskeSloupce = new CommonService().GetUzivatelskeSloupce(agendaId);

            List<Svatek> result = new List<Svatek>();
            dataAccess.ExecuteReader(cmd, delegate(DbDataReader reader)
            {
                int idIx = reader.GetOrdinal("ID_Svatek");
                int casZmenyIx = reader.GetOrdinal("CasZmeny");
                int idZmenilIx = reader.GetOrdinal("ID_Zmenil");
                int zmenilIx = reader.GetOrdinal("Zmenil");
                int nazevIx = reader.GetOrdinal("Nazev");
                int datumIx = reader.GetOrdinal("Datum");
                int idMistniKalendarIx = reader.GetOrdinal("ID_MistniKalendar");
                int poznamkaIx = reader.GetOrdinal("Poznamka");

                RowDataReader rdr = new RowDataReader(reader);
                while (rdr.ReadNext && reader.Read())
                {
                    obj = new Svatek(rdr.Get<Guid>(idIx), rdr.Get<DateTime>(casZmenyIx), rdr.Get<Guid>(idZmenilIx), rdr.Get<string>(zmenilIx), false);
                    obj.LockChanging();
                    obj.Nazev = rdr.Get<String>(nazevIx);
                    obj.Datum = rdr.Get<DateTime>(datumIx);
                    obj.DpMistniKalendar = new MistniKalendarService().Get(rdr.Get<Guid>(idMistniKalendarIx), Guid.Empty, false);
                    obj.Poznamka = rdr.Get<string>(poznamkaIx);
                    
                    for (int i = 0; i < reader.FieldCount; i++)
                    {
                        if (uzivatelskeSloupce.ContainsKey(reader.GetName(i)))
                            obj.AddUserColValue(reader.GetName(i), reader.GetValue(i));
                    }
                    obj = AfterSelect(obj, MethodType.SelectList, reader);
                    obj.UnlockChanging(false);
                    result.Add(obj);
                }
            }
            );
            return result;
        }

        /// <summary>
        /// Flow: validate, load the history version, collect embedded data packs and sub-items,
        /// then reinsert. Every exit sets both out parameters, which the language requires.
        /// </summary>
        public override void RestoreRecord(Guid id, Guid idUzivatel, out ExecRestoreRecordResult restoreResult, out List<String> subItems)
        {
            Guid idObnovit;
            // On failure the validator has already set restoreResult; idObnovit is the history
            // record to load.
            if (!new EditOperations().IsValidRestoreRecord(agendaId, id, idUzivatel, out restoreResult, out idObnovit))
            {
                subItems = null;
                return;
            }

            Svatek obj = Get(idObnovit, idUzivatel, true);
            List<IServerEmbeddedDataPack> serverEmbDataPacks = new EditOperations().GetRestoreRecordDataPacks(obj, out subItems);

            // Any sub-item blocks the restore, so it ends with ExistOtherSubItem and the list is
            // returned to the caller.
            if (subItems.Count > 0)
            {
                restoreResult = ExecRestoreRecordResult.ExistOtherSubItem;
                return;
            }

            try
            {
                // The history object goes through CopyId(id) before the insert; Insert sends
                // obj.IdRecord as ID_Svatek.
                Insert((Svatek)obj.CopyId(id), idUzivatel, serverEmbDataPacks);
                subItems = null;
                restoreResult = ExecRestoreRecordResult.Ok;
            }
            catch (Exception e)
            {
                // Only the "Duplicity" message from the throwing CheckBeforeInsert becomes
                // ExistsOtherActiveRecord. Other errors are rethrown as a new plain Exception
                // carrying just the message, so the original type and stack trace are lost.
                if (e.Message == "Duplicity")
                {
                    restoreResult = ExecRestoreRecordResult.ExistsOtherActiveRecord;
                    subItems = null;
                }
                else
                    throw new Exception(e.Message);
            }
        }

        /// <summary>
        /// Restore-specific insert: it uses the throwing uniqueness check, sets ObnovaZaznamu to
        /// true, tags ParameterModify and AfterOperation with MethodType.Restore, and passes the
        /// embedded data packs to ExecInsert.
        /// </summary>
        private void Insert(Svatek obj, Guid idUzivatel, List<IServerEmbeddedDataPack> serverEmbDataPack)
        {
            CheckBeforeInsert(obj, idUzivatel);

            DbCommand cmd = dataAccess.CreateCommandProc("proc_SvatekInsert");
            dataAccess.CreateParameterReturn(cmd);
            dataAccess.CreateParameter(cmd, "ID_Svatek", BaseDbType.Id, ParameterDirection.Input, false, obj.IdRecord);
            dataAccess.CreateParameter(cmd, "ID_Zmenil", BaseDbType.Id, ParameterDirection.Input, false, idUzivatel);
            // Null Nazev and Poznamka are sent as empty strings; the sizes are 100 and 4000.
            dataAccess.CreateParameterString(cmd, "Nazev", BaseDbType.Text, 100, ParameterDirection.Input, false, obj.Nazev == null ? string.Empty : obj.Nazev);
            dataAccess.CreateParameter(cmd, "Datum", BaseDbType.DateTime, ParameterDirection.Input, false, obj.Datum);
            // When DpMistniKalendar is null the ID_MistniKalendar parameter is left off rather
            // than sent as null.
            if (obj.DpMistniKalendar != null)
                dataAccess.CreateParameter(cmd, "ID_MistniKalendar", BaseDbType.Id, ParameterDirection.Input, false, obj.DpMistniKalendar.IdRecord);
            dataAccess.CreateParameterString(cmd, "Poznamka", BaseDbType.Text, 4000, ParameterDirection.Input, false, obj.Poznamka == null ? string.Empty : obj.Poznamka);
            dataAccess.CreateParameter(cmd, "ObnovaZaznamu", BaseDbType.Boolean, ParameterDirection.Input, false, true);
            
            // ParameterModify runs after all standard parameters and may return a different
            // command, hence the reassignment.
            cmd = ParameterModify(cmd, obj, MethodType.Restore);
            EditOperations editOperations = new EditOperations(dataAccess);
            editOperations.ExecInsert(agendaId, cmd, obj, idUzivatel, serverEmbDataPack);
            AfterOperation(MethodType.Restore);
        }

        /// <summary>
        /// Request-based insert; a failed uniqueness check returns the Error response without
        /// touching the database.
        /// </summary>
        private void Insert(ExecRecordRequest request, out ExecRecordResponse response)
        {
            Svatek obj = (Svatek)request.Record;
            response = null;
            if ((response = CheckBeforeInsert(obj, request.IdUzivatel, response)) != null)
                return;

            System.Data.Common.DbCommand cmd = dataAccess.CreateCommandProc("proc_SvatekInsert");
            dataAccess.CreateParameterReturn(cmd);
            dataAccess.CreateParameter(cmd, "ID_Svatek", BaseDbType.Id, ParameterDirection.Input, false, obj.IdRecord);
            dataAccess.CreateParameter(cmd, "ID_Zmenil", BaseDbType.Id, ParameterDirection.Input, false, request.IdUzivatel);
            dataAccess.CreateParameterString(cmd, "Nazev", BaseDbType.Text, 100, ParameterDirection.Input, false, obj.Nazev == null ? string.Empty : obj.Nazev);
            dataAccess.CreateParameter(cmd, "Datum", BaseDbType.DateTime, ParameterDirection.Input, false, obj.Datum);
            if (obj.DpMistniKalendar != null)
                dataAccess.CreateParameter(cmd, "ID_MistniKalendar", BaseDbType.Id, ParameterDirection.Input, false, obj.DpMistniKalendar.IdRecord);
            dataAccess.CreateParameterString(cmd, "Poznamka", BaseDbType.Text, 4000, ParameterDirection.Input, false, obj.Poznamka == null ? string.Empty : obj.Poznamka);

            cmd = ParameterModify(cmd, obj, MethodType.Insert);
            EditOperations editOperations = new EditOperations(dataAccess);
            // ExecInsertUpdate produces the final response and receives request.CheckDuplicity.
            // AfterOperation then runs whatever that response reports.
            response = editOperations.ExecInsertUpdate(this, cmd, obj, request.IdUzivatel, request.CheckDuplicity);
            AfterOperation(MethodType.Insert);
        }

        /// <summary>
        /// Runs the generic modify checks first, on a new default-constructed SvatekService, then
        /// the uniqueness check; either one can end the call with its response.
        /// </summary>
        private void Update(ExecRecordRequest request, out ExecRecordResponse response)
        {
            response = new EditOperations().CheckBeforeModifyOperations(new SvatekService(), request);
            if (response != null)
                return;

            Svatek obj = (Svatek)request.Record;
            if ((response = CheckBeforeUpdate(obj, request.IdUzivatel, response)) != null)
                return;

            // The parameter set matches the request-based insert, so any field added to one
            // procedure call should be added to the other.
            System.Data.Common.DbCommand cmd = dataAccess.CreateCommandProc("proc_SvatekUpdate");
            dataAccess.CreateParameterReturn(cmd);
            dataAccess.CreateParameter(cmd, "ID_Svatek", BaseDbType.Id, ParameterDirection.Input, false, obj.IdRecord);
            dataAccess.CreateParameter(cmd, "ID_Zmenil", BaseDbType.Id, ParameterDirection.Input, false, request.IdUzivatel);
            dataAccess.CreateParameterString(cmd, "Nazev", BaseDbType.Text, 100, ParameterDirection.Input, false, obj.Nazev == null ? string.Empty : obj.Nazev);
            dataAccess.CreateParameter(cmd, "Datum", BaseDbType.DateTime, ParameterDirection.Input, false, obj.Datum);
            if (obj.DpMistniKalendar != null)
                dataAccess.CreateParameter(cmd, "ID_MistniKalendar", BaseDbType.Id, ParameterDirection.Input, false, obj.DpMistniKalendar.IdRecord);
            dataAccess.CreateParameterString(cmd, "Poznamka", BaseDbType.Text, 4000, ParameterDirection.Input, false, obj.Poznamka == null ? string.Empty : obj.Poznamka);

            cmd = ParameterModify(cmd, obj, MethodType.Update);
            EditOperations editOperations = new EditOperations(dataAccess);
            response = editOperations.ExecInsertUpdate(this, cmd, obj, request.IdUzivatel, request.CheckDuplicity);
            AfterOperation(MethodType.Update);
        }

        /// <summary>
        /// The generic modify checks run against this instance, unlike Update, which passes a new
        /// SvatekService.
        /// </summary>
        private void Delete(ExecRecordRequest request, out ExecRecordResponse response)
        {
            response = new EditOperations().CheckBeforeModifyOperations(this, request);
            if (response != null)
                return;

            try
            {
                DeleteById(request.IdRecordForExec, request.IdUzivatel);
                response = new ExecRecordResponse(ExecRecordResult.Ok);
            }
            catch (ExecTroublesException e)
            {
                response = new ExecRecordResponse(ExecRecordResult.TroubleExist, e.Troubles);
                return;
            }
            catch (Exception)
            {
                response = new ExecRecordResponse(ExecRecordResult.Error);
                return;
            }
            // Reached only on success, because both catch blocks return.
            AfterOperation(MethodType.Delete);
        }

        #region IAgendaService Members

        /// <summary>
        /// Explicit IAgendaService implementations that forward to the SvatekClient base versions.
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
