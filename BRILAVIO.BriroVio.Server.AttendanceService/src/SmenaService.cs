/*
 * Reads and writes shift records through stored procedures and maps each result row to a Smena
 * object. ExecRecord sends a request to Insert, Update or Delete. Each of these runs its checks,
 * builds a procedure command and adds the time parameters in ParameterModify. It then hands the
 * command to EditOperations and finishes with AfterOperation. Get and GetRecords fill the plain
 * fields and user columns first, and AfterSelect then turns the stored minute counts into TimeSpan
 * values. RestoreRecord reloads a history snapshot through Get and writes it back through the
 * private Insert. Every command is built on the shared dataAccess field.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.Common;
using System.Linq;

using BRILAVIO.BriroVio.Client.Global;
using BRILAVIO.BriroVio.Client.BaseObjects;
using BRILAVIO.BriroVio.Client.Attendance;
using BRILAVIO.BriroVio.Server.BaseDbObjects;
using BRILAVIO.BriroVio.Server.BaseDbObjects.BaseClientObjects;
using BRILAVIO.BriroVio.Server.GlobalService;

namespace BRILAVIO.BriroVio.Server.AttendanceService
{
    /// <summary>
    /// Every database call an instance makes goes through its dataAccess field. The EditOperations
    /// objects built with that field therefore work against the same data-access object as the
    /// service itself.
    /// </summary>
    public class SmenaService : SmenaClient, IAgendaService
    {
        #region Constructor, properties, attributes

        /// <summary>
        /// This agenda id selects the user columns and the restore rules that apply to shifts.
        /// </summary>
        private const int agendaId = 56;

        /// <summary>
        /// Set by a constructor or by the DataAccess setter. A new value only affects commands
        /// built after the change.
        /// </summary>
        private BaseDataAccess dataAccess;

        public BaseDataAccess DataAccess
        {
            get { return dataAccess; }
            set { dataAccess = value; }
        }

        /// <summary>
        /// Returns the same agendaId constant that the user-column lookup and the restore check
        /// use, so outside callers and this class report one agenda.
        /// </summary>
        public int ID_Agenda
        {
            get { return agendaId; }
        }

        /// <summary>
        /// Falls back to the shared BaseDataAccess.DataAccess instance, so services built this way
        /// all use one data-access object.
        /// </summary>
        public SmenaService()
        {
            dataAccess = BaseDataAccess.DataAccess;
        }

        /// <summary>
        /// The argument is stored without a null check. A null value fails only when the first
        /// command is built on it.
        /// </summary>
        public SmenaService(BaseDataAccess dataAccess)
        {
            this.dataAccess = dataAccess;
        }

        #endregion

        #region IterfaceMethods

        /// <summary>
        /// Only the Insert, Update and Delete exec types are handled. Any other value leaves
        /// response null, so the caller receives null and nothing is executed.
        /// </summary>
        public override void ExecRecord(ExecRecordRequest request, out ExecRecordResponse response)
        {
            response = null;

            switch (request.ExecType)
            {
                case ExecRecordType.Insert:
                    Insert(request, out response); break;
                case ExecRecordType.Update:
                    Update(request, out response); break;
                case ExecRecordType.Delete:
                    Delete(request, out response); break;
            }
        }

        /// <summary>
        /// CheckBeforeDelete runs before any command is built. The procedure receives the record id
        /// and the acting user, and ExecDelete is given a Smena that carries only the id. When this
        /// is called from Delete, any exception thrown here is caught there and turned into a
        /// response.
        /// </summary>
        public override void DeleteById(Guid id, Guid idUzivatel)
        {
            CheckBeforeDelete(id, idUzivatel);

            DbCommand command = dataAccess.CreateCommandProc("proc_SmenaDelete");
            dataAccess.CreateParameterReturn(command);
            dataAccess.CreateParameter(command, "ID_Smena", BaseDbType.Zero, ParameterDirection.Input, false, id);
            dataAccess.CreateParameter(command, "ID_Zmenil", BaseDbType.Zero, ParameterDirection.Input, false, idUzivatel);

            EditOperations editOperations = new EditOperations(dataAccess);
            editOperations.ExecDelete(command, new Smena(id), idUzivatel);
        }

        /// <summary>
        /// Loads one record by id. With history true the procedure is asked for history rows, and
        /// idUzivatel is passed as ID_Zmenil. The user-column names are fetched once, before the
        /// reader opens, and then reused for every row.
        /// </summary>
        public override Smena Get(Guid id, Guid idUzivatel, bool history)
        {

            DbCommand command = dataAccess.CreateCommandProc("proc_SmenaSelect");
            dataAccess.CreateParameter(command, "ID_Smena", BaseDbType.Zero, ParameterDirection.Input, false, id);
            dataAccess.CreateParameter(command, "ID_Zmenil", BaseDbType.Zero, ParameterDirection.Input, false, idUzivatel);
            dataAccess.CreateParameter(command, "History", BaseDbType.Boolean, ParameterDirection.Input, false, history);

            List<Smena> listResult = new List<Smena>();
            CommonService service = new CommonService();
            // Only the keys of this dictionary are read below. The bool values play no part in
            // this method.
            Dictionary<string, bool> availableUserColumns = service.GetUzivatelskeSloupce(agendaId);

            dataAccess.ExecuteReader(command, delegate(DbDataReader reader)
            {
                Smena objSmena;
                RowDataReader dataReader = new RowDataReader(reader);
                // ReadNext is tested before reader.Read(), so the row loop can stop early without
                // advancing the reader again.
                while (dataReader.ReadNext && reader.Read())
                {
                    // The id column depends on the history flag. A history row yields
                    // ID_HistSmena, so the returned object carries the snapshot id rather than the
                    // live record id.
                    objSmena = new Smena(dataReader.Get<Guid>(history ? "ID_HistSmena" : "ID_Smena"), dataReader.Get<DateTime>("CasZmeny"), dataReader.Get<Guid>("ID_Zmenil"), dataReader.Get<string>("Zmenil"), history);
                    // Change tracking is locked while fields are filled from the row, so loading
                    // does not mark the object as modified.
                    objSmena.LockChanging();
                    objSmena.Nazev = dataReader.Get<string>("Nazev");
                    objSmena.Dny = dataReader.Get<int>("Dny");
					// A shift type is loaded with a separate query for each row. A NULL
					// ID_TypSmeny leaves DPTypSmeny null.
					objSmena.DPTypSmeny = dataReader.Get<Guid?>("ID_TypSmeny") != null ? new TypSmenyService().Get(dataReader.Get<Guid>("ID_TypSmeny"), Guid.Empty, false) : null;
					objSmena.Poznamka = dataReader.Get<string>("Poznamka");

                    // Only columns registered as user columns for this agenda are copied into the
                    // user-column values. The other columns in the row are ignored here.
                    for (int i = 0; i < reader.FieldCount; i++)
                    {
                        if (availableUserColumns.ContainsKey(reader.GetName(i)))
                            objSmena.AddUserColValue(reader.GetName(i), reader.GetValue(i));
                    }

                    // AfterSelect reads further columns from the same current row. It must
                    // therefore run before the loop calls reader.Read() again.
                    objSmena = AfterSelect(objSmena, MethodType.Select, reader);
                    objSmena.UnlockChanging(false);
                    listResult.Add(objSmena);
                }
            });

            // Only the first row is returned. When there are no rows, the result is null rather
            // than an exception.
            if (listResult.Count > 0)
                return listResult[0];
            else
                return null;
        }

        /// <summary>
        /// Loads several records with one procedure call. The result is an empty list rather than
        /// null when no rows come back, and the rows keep the order in which the procedure returns
        /// them.
        /// </summary>
        public override List<Smena> GetRecords(List<Guid> idRecords)
        {
            DbCommand command = dataAccess.CreateCommandProc("proc_SmenaSelectList");
            // The id list is turned into a single condition string, and the parameter size is
            // unbounded to fit long lists.
            dataAccess.CreateParameterString(command, "Podminka", BaseDbType.String, Int32.MaxValue, ParameterDirection.Input, false, new CommonService().GetPodminka(idRecords));

            Smena objSmena;
            CommonService service = new CommonService();
            Dictionary<string, bool> availableUserColumns = service.GetUzivatelskeSloupce(agendaId);
            List<Smena> listResult = new List<Smena>();

            dataAccess.ExecuteReader(command, delegate(DbDataReader reader)
            {
                // Column ordinals are looked up once per result set instead of by name on every
                // row.
                int colId = reader.GetOrdinal("ID_Smena");
                int colCasZmeny = reader.GetOrdinal("CasZmeny");
                int colZmenilID = reader.GetOrdinal("ID_Zmenil");
                int ColZmenil = reader.GetOrdinal("Zmenil");
                int colNazev = reader.GetOrdinal("Nazev");
                int colDny = reader.GetOrdinal("Dny");
                int colIdTypSmeny = reader.GetOrdinal("ID_TypSmeny");
                int colPoznamka = reader.GetOrdinal("Poznamka");
                RowDataReader dataReader = new RowDataReader(reader);
            
                while (dataReader.ReadNext && reader.Read())
                {
                    // List rows always come from the live table, so the history flag is always
                    // false here.
                    objSmena = new Smena(dataReader.Get<Guid>(colId), dataReader.Get<DateTime>(colCasZmeny), dataReader.Get<Guid>(colZmenilID), dataReader.Get<string>(ColZmenil), false);
                    objSmena.LockChanging();
                    objSmena.Nazev = dataReader.Get<string>(colNazev);
                    objSmena.Dny = dataReader.Get<int>(colDny);
					objSmena.DPTypSmeny = dataReader.Get<Guid?>(colIdTypSmeny) != null ? new TypSmenyService().Get(dataReader.Get<Guid>(colIdTypSmeny), Guid.Empty, false) : null;
					objSmena.Poznamka = dataReader.Get<string>(colPoznamka);

                    // This is the same user-column filter as in Get, applied to each row of the
                    // list.
                    for (int i = 0; i < reader.FieldCount; i++)
                    {
                        if (availableUserColumns.ContainsKey(reader.GetName(i)))
                            objSmena.AddUserColValue(reader.GetName(i), reader.GetValue(i));
                    }
                
                    // AfterSelect does not look at the method type, so list reads and single reads
                    // convert the time columns in the same way.
                    objSmena = AfterSelect(objSmena, MethodType.SelectList, reader);    
                    objSmena.UnlockChanging(false);
                    listResult.Add(objSmena);
                }
            });

            return listResult;
        }

        /// <summary>
        /// Restores a record from its history in four steps: validate, load the snapshot, check the
        /// embedded sub-records, then insert. Every return path sets restoreResult. subItems is
        /// null on every path except the sub-item duplicate case, where it lists the conflicting
        /// items.
        /// </summary>
        public override void RestoreRecord(Guid id, Guid idUzivatel, out ExecRestoreRecordResult restoreResult, out List<string> subItems)
        {
            Guid idPuvodni;
            // When the check fails it has already set restoreResult, which is returned unchanged.
            // idPuvodni is used only when the check succeeds.
            if (!new EditOperations().IsValidRestoreRecord(agendaId, id, idUzivatel, out restoreResult, out idPuvodni))
            {
                subItems = null;
                return;
            }

            // The snapshot is loaded from history, so idPuvodni must be a history id rather than a
            // live one.
            Smena record = this.Get(idPuvodni, idUzivatel, true);
            // The packs built from the snapshot are later passed to Insert and then on to
            // ExecInsert together with the record.
            List<IServerEmbeddedDataPack> packs = new EditOperations().GetRestoreRecordDataPacks(record, out subItems);
            // Restoring is refused when any embedded sub-record would duplicate an existing one.
            // In that case subItems lists the conflicting items for the caller.
            if (subItems.Count > 0)
            {
                restoreResult = ExecRestoreRecordResult.RecoveryDuplicatedSubItems;
                return;
            }

            // A restore re-inserts the historical snapshot under the requested id. A "Duplicity"
            // message from the insert means a live record already conflicts, and it is reported as
            // a result code rather than thrown.
            try
            {
                // CopyId produces a copy that carries the requested id, so the snapshot's history
                // id is not written as the record id.
                this.Insert((Smena)record.CopyId(id), idUzivatel, packs);
                subItems = null;
                restoreResult = ExecRestoreRecordResult.RecoveryOk;
            }
            catch (Exception ex)
            {
                // The comparison is exact and case-sensitive. A message with any extra text goes
                // to the rethrow branch instead of becoming a result code.
                if (ex.Message == "Duplicity")
                {
                    restoreResult = ExecRestoreRecordResult.RecoveryDuplicatedRecord;
                    subItems = null;
                }
                else
                {
                    // Any other failure is rethrown as a plain Exception that carries only the
                    // original message.
                    throw new Exception(ex.Message);
                }
            }

        }

        #endregion

        #region AdvanceMethods

        /// <summary>
        /// This insert is used for restore and throws on failure. The overload below is used for
        /// requests and reports problems through the response instead.
        /// </summary>
        private void Insert(Smena obj, Guid idUzivatel, List<IServerEmbeddedDataPack> serverEmbDataPack)
        {
            this.CheckBeforeInsert(obj, idUzivatel);

            DbCommand command = dataAccess.CreateCommandProc("proc_SmenaInsert");
            dataAccess.CreateParameterReturn(command);
            dataAccess.CreateParameter(command, "ID_Smena", BaseDbType.Zero, ParameterDirection.Input, false, obj.IdRecord);
            dataAccess.CreateParameter(command, "ID_Zmenil", BaseDbType.Zero, ParameterDirection.Input, false, idUzivatel);
            // A null name or note is sent as an empty string rather than NULL. The values 100 and
            // 4000 are the string parameter sizes given to the procedure.
            dataAccess.CreateParameterString(command, "Nazev", BaseDbType.String, 100, ParameterDirection.Input, false, obj.Nazev == null ? String.Empty : obj.Nazev);
            dataAccess.CreateParameter(command, "Dny", BaseDbType.Integer32, ParameterDirection.Input, false, obj.Dny);
			// ID_TypSmeny is added only when a shift type is set. When it is absent, the procedure
			// has to supply its own default.
			if (obj.DPTypSmeny != null)
				dataAccess.CreateParameter(command, "ID_TypSmeny", BaseDbType.Zero, ParameterDirection.Input, true, obj.DPTypSmeny.IdRecord);

			dataAccess.CreateParameterString(command, "Poznamka", BaseDbType.String, 4000, ParameterDirection.Input, false, obj.Poznamka == null ? String.Empty : obj.Poznamka);
                        // ObnovaZaznamu is set only on this path, which is used by RestoreRecord,
                        // so the procedure can tell a restore apart from a normal insert.
                        dataAccess.CreateParameter(command, "ObnovaZaznamu", BaseDbType.Boolean, ParameterDirection.Input, false, true);  

            // MethodType.Insert is one of the three types ParameterModify handles, so a restore
            // sends the same time fields as a normal save.
            command = this.ParameterModify(command, obj, MethodType.Insert);

            EditOperations editOperations = new EditOperations(dataAccess);
            // This path calls ExecInsert with agendaId and the embedded packs. The request paths
            // call ExecInsertUpdate instead.
            editOperations.ExecInsert(agendaId, command, obj, idUzivatel, serverEmbDataPack);
            // AfterOperation does nothing for Insert, so no follow-up procedure runs after a
            // restore.
            this.AfterOperation(MethodType.Insert);
        }

        /// <summary>
        /// The record comes from request.Record, and the cast throws InvalidCastException if it is
        /// not a Smena. That happens before any check runs.
        /// </summary>
        private void Insert(ExecRecordRequest request, out ExecRecordResponse response)
        {
            Smena obj = (Smena)request.Record;
            response = null;

            // A non-null response from the check means validation failed, and that response is
            // returned to the caller as is.
            if ((response = CheckBeforeInsert(obj, request.IdUzivatel, response)) != null)              
            {
                return;
            }

            DbCommand command = dataAccess.CreateCommandProc("proc_SmenaInsert");
            dataAccess.CreateParameterReturn(command);
            dataAccess.CreateParameter(command, "ID_Smena", BaseDbType.Zero, ParameterDirection.Input, false, obj.IdRecord);
            dataAccess.CreateParameter(command, "ID_Zmenil", BaseDbType.Zero, ParameterDirection.Input, false, request.IdUzivatel);
            dataAccess.CreateParameterString(command, "Nazev", BaseDbType.String, 100, ParameterDirection.Input, false, obj.Nazev == null ? String.Empty : obj.Nazev);
            dataAccess.CreateParameter(command, "Dny", BaseDbType.Integer32, ParameterDirection.Input, false, obj.Dny);
			if (obj.DPTypSmeny != null)
				dataAccess.CreateParameter(command, "ID_TypSmeny", BaseDbType.Zero, ParameterDirection.Input, true, obj.DPTypSmeny.IdRecord);
			dataAccess.CreateParameterString(command, "Poznamka", BaseDbType.String, 4000, ParameterDirection.Input, false, obj.Poznamka == null ? String.Empty : obj.Poznamka);

            // ParameterModify treats SaveInsert the same way as Insert, so the same time
            // parameters are added here as in the restore path.
            command = ParameterModify(command, obj, MethodType.SaveInsert);

            EditOperations editOperations = new EditOperations(dataAccess);
            // Duplicity checking is done by ExecInsertUpdate when the request asks for it. The
            // outcome arrives in the response rather than as an exception.
            response = editOperations.ExecInsertUpdate(this, command, obj, request.IdUzivatel, request.CheckDuplicity);

            // AfterOperation runs once ExecInsertUpdate returns, whatever the response says. For
            // SaveInsert it does nothing.
            AfterOperation(MethodType.SaveInsert);
        }

        /// <summary>
        /// Two checks run in order: the shared modify pre-check, then CheckBeforeUpdate. The first
        /// non-null response stops the update and is returned to the caller.
        /// </summary>
        private void Update(ExecRecordRequest request, out ExecRecordResponse response)
        {
            // A fresh service instance is handed to the pre-check, so it reads the stored record
            // independently of this instance.
            response = new EditOperations().CheckBeforeModifyOperations(new SmenaService(), request);
            if (response != null)
                return;

            Smena obj = (Smena)request.Record;

            if ((response = CheckBeforeUpdate(obj, request.IdUzivatel, response)) != null)
            {
                return;
            }

            // The parameters match the insert, but they go to proc_SmenaUpdate and ObnovaZaznamu
            // is not added.
            DbCommand command = dataAccess.CreateCommandProc("proc_SmenaUpdate");
            dataAccess.CreateParameterReturn(command);
            dataAccess.CreateParameter(command, "ID_Smena", BaseDbType.Zero, ParameterDirection.Input, false, obj.IdRecord);
            dataAccess.CreateParameter(command, "ID_Zmenil", BaseDbType.Zero, ParameterDirection.Input, false, request.IdUzivatel);
            dataAccess.CreateParameterString(command, "Nazev", BaseDbType.String, 100, ParameterDirection.Input, false, obj.Nazev == null ? String.Empty : obj.Nazev);
            dataAccess.CreateParameter(command, "Dny", BaseDbType.Integer32, ParameterDirection.Input, false, obj.Dny);
			if (obj.DPTypSmeny != null)
				dataAccess.CreateParameter(command, "ID_TypSmeny", BaseDbType.Zero, ParameterDirection.Input, true, obj.DPTypSmeny.IdRecord);

			dataAccess.CreateParameterString(command, "Poznamka", BaseDbType.String, 4000, ParameterDirection.Input, false, obj.Poznamka == null ? String.Empty : obj.Poznamka);

            command = ParameterModify(command, obj, MethodType.SaveUpdate);

            EditOperations editOperations = new EditOperations(dataAccess);
            response = editOperations.ExecInsertUpdate(this, command, obj, request.IdUzivatel, request.CheckDuplicity);

            // For SaveUpdate this runs the follow-up procedure. It also runs when the response
            // from ExecInsertUpdate reports a problem, since the response is not checked first.
            AfterOperation(MethodType.SaveUpdate);
        }

        /// <summary>
        /// Turns exceptions into responses. ExecTroublesException passes its Troubles into a
        /// HasTroubles response, and any other exception becomes DbFailed with no detail. The
        /// specific catch has to stay ahead of the general one, because C# rejects the reverse
        /// order.
        /// </summary>
        private void Delete(ExecRecordRequest request, out ExecRecordResponse response)
        {
            // The current instance is passed to the pre-check here, whereas Update passes a newly
            // built service.
            response = new EditOperations().CheckBeforeModifyOperations(this, request);
            if (response != null)
                return;

            try
            {
                DeleteById(request.IdRecordForExec, request.IdUzivatel);
                response = new ExecRecordResponse(ExecRecordResult.OK);
            }
            catch (ExecTroublesException e)
            {
                response = new ExecRecordResponse(ExecRecordResult.HasTroubles, e.Troubles);
                return;
            }
            catch (Exception)
            {
                response = new ExecRecordResponse(ExecRecordResult.DbFailed);
                return;
            }
            // This is reached only when the delete succeeded, because both catch blocks return
            // first.
            AfterOperation(MethodType.Delete);
        }

        #endregion

        #region after/before operations
		
        /// <summary>
        /// Turns minute counts from the current row into TimeSpan values. For example, 450 gives
        /// 450 / 60 = 7 hours and 450 % 60 = 30 minutes, that is 07:30. A value of 1500 gives 25
        /// hours, which TimeSpan holds as 1 day 01:00. A DBNull column leaves the matching property
        /// as it was. Each column is looked up by name for every access, and typ is not used in
        /// this method.
        /// </summary>
        protected override Smena AfterSelect(Smena obj, MethodType typ, System.Data.Common.DbDataReader reader)
		{
			obj.LockChanging();
			if (reader["Zacatek"] != System.DBNull.Value)
				obj.Zacatek = new TimeSpan((int)reader["Zacatek"] / 60, (int)reader["Zacatek"] % 60, 0);
			if (reader["Konec"] != System.DBNull.Value)
				obj.Konec = new TimeSpan((int)reader["Konec"] / 60, (int)reader["Konec"] % 60, 0);
			// CelkovaDelka and the other casts below run without a DBNull check and assume the
			// column is non-null and holds an int. Any other type makes the cast throw.
			obj.CelkovaDelka = new TimeSpan((int)reader["CelkovaDelka"] / 60, (int)reader["CelkovaDelka"] % 60, 0);
			if (reader["DelkaProNepritomnost"] != System.DBNull.Value)
				obj.DelkaProNepritomnost = new TimeSpan((int)reader["DelkaProNepritomnost"] / 60, (int)reader["DelkaProNepritomnost"] % 60, 0);
			if (reader["JadroZacatek"] != System.DBNull.Value)
				obj.JadroZacatek = new TimeSpan((int)reader["JadroZacatek"] / 60, (int)reader["JadroZacatek"] % 60, 0);
			if (reader["JadroKonec"] != System.DBNull.Value)
				obj.JadroKonec = new TimeSpan((int)reader["JadroKonec"] / 60, (int)reader["JadroKonec"] % 60, 0);
			if (reader["LimitZacatek"] != System.DBNull.Value)
				obj.LimitZacatek = new TimeSpan((int)reader["LimitZacatek"] / 60, (int)reader["LimitZacatek"] % 60, 0);
			if (reader["LimitKonec"] != System.DBNull.Value)
				obj.LimitKonec = new TimeSpan((int)reader["LimitKonec"] / 60, (int)reader["LimitKonec"] % 60, 0);
			if (reader["DopocitanyZacatek"] != System.DBNull.Value)
				obj.DopocitanyZacatek = new TimeSpan((int)reader["DopocitanyZacatek"] / 60, (int)reader["DopocitanyZacatek"] % 60, 0);
			if (reader["DopocitanyKonec"] != System.DBNull.Value)
				obj.DopocitanyKonec = new TimeSpan((int)reader["DopocitanyKonec"] / 60, (int)reader["DopocitanyKonec"] % 60, 0);
			if (reader["DopocitanyZacatekPreruseni"] != System.DBNull.Value)
				obj.DopocitanyZacatekPreruseni = new TimeSpan((int)reader["DopocitanyZacatekPreruseni"] / 60, (int)reader["DopocitanyZacatekPreruseni"] % 60, 0);
			if (reader["DopocitanyKonecPreruseni"] != System.DBNull.Value)
				obj.DopocitanyKonecPreruseni = new TimeSpan((int)reader["DopocitanyKonecPreruseni"] / 60, (int)reader["DopocitanyKonecPreruseni"] % 60, 0);
			if (reader["PrescasPred"] != System.DBNull.Value)
				obj.PrescasPred = new TimeSpan((int)reader["PrescasPred"] / 60, (int)reader["PrescasPred"] % 60, 0);
			if (reader["PrescasPo"] != System.DBNull.Value)
				obj.PrescasPo = new TimeSpan((int)reader["PrescasPo"] / 60, (int)reader["PrescasPo"] % 60, 0);
			if (reader["ZtratovyCasPred"] != System.DBNull.Value)
				obj.ZtratovyCasPred = new TimeSpan((int)reader["ZtratovyCasPred"] / 60, (int)reader["ZtratovyCasPred"] % 60, 0);
			if (reader["ZtratovyCasPo"] != System.DBNull.Value)
				obj.ZtratovyCasPo = new TimeSpan((int)reader["ZtratovyCasPo"] / 60, (int)reader["ZtratovyCasPo"] % 60, 0);
			if (reader["PrestavkyCelkem"] != System.DBNull.Value)
				obj.PrestavkyCelkem = new TimeSpan((int)reader["PrestavkyCelkem"] / 60, (int)reader["PrestavkyCelkem"] % 60, 0);
			// PevnePrestavky is passed through as raw bytes. The shift object is left to interpret
			// them.
			obj.PevnePrestavky = reader["PevnePrestavky"] != System.DBNull.Value ? (byte[])reader["PevnePrestavky"] : null;
			obj.UnlockChanging(false);
			return obj;
		}
		
		/// <summary>
		/// Adds the time parameters for Insert, SaveInsert and SaveUpdate. For any other type the
		/// command comes back unchanged. Times go out as whole minutes, the reverse of AfterSelect:
		/// 07:30 is sent as 7 * 60 + 30 = 450, which AfterSelect reads back as 07:30.
		/// </summary>
		protected override DbCommand ParameterModify(DbCommand command, Smena obj, MethodType typ)
        {
			switch (typ)
			{
				case MethodType.Insert:
				case MethodType.SaveInsert:
				case MethodType.SaveUpdate:
                    // Zacatek and Konec use TotalMinutes, which includes any whole days and
                    // fractional minutes. The fields below use Hours * 60 + Minutes, which drops
                    // days and seconds: a value of 1 day 02:00 sends 120, not 1560.
                    dataAccess.CreateParameter(command, "Zacatek", BaseDbType.Integer32, ParameterDirection.Input, false, obj.Zacatek.TotalMinutes);
                    dataAccess.CreateParameter(command, "Konec", BaseDbType.Integer32, ParameterDirection.Input, false, obj.Konec.TotalMinutes);
                    dataAccess.CreateParameter(command, "CelkovaDelka", BaseDbType.Integer32, ParameterDirection.Input, false, (obj.CelkovaDelka.Hours * 60 + obj.CelkovaDelka.Minutes));
                    // A nullable field with no value is sent as DBNull so the procedure stores
                    // NULL. AfterSelect then leaves the matching property unset.
                    if (obj.DelkaProNepritomnost != null)
                        dataAccess.CreateParameter(command, "DelkaProNepritomnost", BaseDbType.Integer32, ParameterDirection.Input, true, (obj.DelkaProNepritomnost.Value.Hours * 60 + obj.DelkaProNepritomnost.Value.Minutes));
                    else
                        dataAccess.CreateParameter(command, "DelkaProNepritomnost", BaseDbType.Integer32, ParameterDirection.Input, true, DBNull.Value);
                    if (obj.JadroZacatek != null)
                        dataAccess.CreateParameter(command, "JadroZacatek", BaseDbType.Integer32, ParameterDirection.Input, true, (obj.JadroZacatek.Value.Hours * 60 + obj.JadroZacatek.Value.Minutes));
                    else
                        dataAccess.CreateParameter(command, "JadroZacatek", BaseDbType.Integer32, ParameterDirection.Input, true, DBNull.Value);
                    if (obj.JadroKonec != null)
                        dataAccess.CreateParameter(command, "JadroKonec", BaseDbType.Integer32, ParameterDirection.Input, true, (obj.JadroKonec.Value.Hours * 60 + obj.JadroKonec.Value.Minutes));
                    else
                        dataAccess.CreateParameter(command, "JadroKonec", BaseDbType.Integer32, ParameterDirection.Input, true, DBNull.Value);
                    if (obj.LimitZacatek != null)
                        dataAccess.CreateParameter(command, "LimitZacatek", BaseDbType.Integer32, ParameterDirection.Input, true, (obj.LimitZacatek.Value.Hours * 60 + obj.LimitZacatek.Value.Minutes));
                    else
                        dataAccess.CreateParameter(command, "LimitZacatek", BaseDbType.Integer32, ParameterDirection.Input, true, DBNull.Value);
                    if (obj.LimitKonec != null)
                        dataAccess.CreateParameter(command, "LimitKonec", BaseDbType.Integer32, ParameterDirection.Input, true, (obj.LimitKonec.Value.Hours * 60 + obj.LimitKonec.Value.Minutes));
                    else
                        dataAccess.CreateParameter(command, "LimitKonec", BaseDbType.Integer32, ParameterDirection.Input, true, DBNull.Value);
                    if (obj.DopocitanyZacatek != null)
                        dataAccess.CreateParameter(command, "DopocitanyZacatek", BaseDbType.Integer32, ParameterDirection.Input, true, (obj.DopocitanyZacatek.Value.Hours * 60 + obj.DopocitanyZacatek.Value.Minutes));
                    else
                        dataAccess.CreateParameter(command, "DopocitanyZacatek", BaseDbType.Integer32, ParameterDirection.Input, true, DBNull.Value);
                    if (obj.DopocitanyKonec != null)
                        dataAccess.CreateParameter(command, "DopocitanyKonec", BaseDbType.Integer32, ParameterDirection.Input, true, (obj.DopocitanyKonec.Value.Hours * 60 + obj.DopocitanyKonec.Value.Minutes));
                    else
                        dataAccess.CreateParameter(command, "DopocitanyKonec", BaseDbType.Integer32, ParameterDirection.Input, true, DBNull.Value);
                    if (obj.DopocitanyZacatekPreruseni != null)
                        dataAccess.CreateParameter(command, "DopocitanyZacatekPreruseni", BaseDbType.Integer32, ParameterDirection.Input, true, (obj.DopocitanyZacatekPreruseni.Value.Hours * 60 + obj.DopocitanyZacatekPreruseni.Value.Minutes));
                    else
                        dataAccess.CreateParameter(command, "DopocitanyZacatekPreruseni", BaseDbType.Integer32, ParameterDirection.Input, true, DBNull.Value);
                    if (obj.DopocitanyKonecPreruseni != null)
                        dataAccess.CreateParameter(command, "DopocitanyKonecPreruseni", BaseDbType.Integer32, ParameterDirection.Input, true, (obj.DopocitanyKonecPreruseni.Value.Hours * 60 + obj.DopocitanyKonecPreruseni.Value.Minutes));
                    else
                        dataAccess.CreateParameter(command, "DopocitanyKonecPreruseni", BaseDbType.Integer32, ParameterDirection.Input, true, DBNull.Value);
                    if (obj.PrescasPred != null)
                        dataAccess.CreateParameter(command, "PrescasPred", BaseDbType.Integer32, ParameterDirection.Input, true, (obj.PrescasPred.Value.Hours * 60 + obj.PrescasPred.Value.Minutes));
                    else
                        dataAccess.CreateParameter(command, "PrescasPred", BaseDbType.Integer32, ParameterDirection.Input, true, DBNull.Value);
                    if (obj.PrescasPo != null)
                        dataAccess.CreateParameter(command, "PrescasPo", BaseDbType.Integer32, ParameterDirection.Input, true, (obj.PrescasPo.Value.Hours * 60 + obj.PrescasPo.Value.Minutes));
                    else
                        dataAccess.CreateParameter(command, "PrescasPo", BaseDbType.Integer32, ParameterDirection.Input, true, DBNull.Value);
                    if (obj.ZtratovyCasPred != null)
                        dataAccess.CreateParameter(command, "ZtratovyCasPred", BaseDbType.Integer32, ParameterDirection.Input, true, (obj.ZtratovyCasPred.Value.Hours * 60 + obj.ZtratovyCasPred.Value.Minutes));
                    else
                        dataAccess.CreateParameter(command, "ZtratovyCasPred", BaseDbType.Integer32, ParameterDirection.Input, true, DBNull.Value);
                    if (obj.ZtratovyCasPo != null)
                
                        dataAccess.CreateParameter(command, "ZtratovyCasPo", BaseDbType.Integer32, ParameterDirection.Input, true, (obj.ZtratovyCasPo.Value.Hours * 60 + obj.ZtratovyCasPo.Value.Minutes));
                    else
                        dataAccess.CreateParameter(command, "ZtratovyCasPo", BaseDbType.Integer32, ParameterDirection.Input, true, DBNull.Value);
                    // PrestavkyCelkem and CelkovaDelka are non-nullable here, so they are always
                    // sent as a number, 0 when empty.
                    dataAccess.CreateParameter(command, "PrestavkyCelkem", BaseDbType.Integer32, ParameterDirection.Input, false, (obj.PrestavkyCelkem.Hours * 60 + obj.PrestavkyCelkem.Minutes));
                    // The byte array is passed as it is, with the nullable flag set. This mirrors
                    // AfterSelect, which reads DBNull back into a null array.
                    dataAccess.CreateParameter(command, "PevnePrestavky", BaseDbType.BlobArray, ParameterDirection.Input, true, obj.PevnePrestavky);
                    break;
			}
            return command;
		}
		
		//seznamy mzdových složek z danné směny
        public override List<DataPropojeniMzdovaSlozka> GetMzdoveSlozky(Smena smena, Guid idUser)
        {
            // The empty list is thrown away and replaced by the pack's Data, so the result is
            // whatever LoadData produced. The cast throws if Data is not a list of this type.
            List<DataPropojeniMzdovaSlozka> lst = new List<DataPropojeniMzdovaSlozka>();
            // The shift is set as ParentRecord and idUser is passed as IdUzivatel before LoadData
            // runs, so the pack loads its data for this shift.
            SmenaMzdovaSlozkaServerDataPack ssds = new SmenaMzdovaSlozkaServerDataPack() { ParentRecord = smena, IdUzivatel = idUser };
            ssds.LoadData();
            lst = (List<DataPropojeniMzdovaSlozka>)ssds.Data;
            
            return lst;
        }
        public override List<SmenaModel> GetModely(Smena smena, Guid idUser)
        {
            // As in GetMzdoveSlozky, the initial list is replaced by the cast of the pack's Data
            // after LoadData.
            List<SmenaModel> lst = new List<SmenaModel>();
            // Unlike GetMzdoveSlozky, this pack is given no user id.
            SmenaModelServerDataPack ssds = new SmenaModelServerDataPack() { ParentRecord = smena };
            ssds.LoadData();
            lst = (List<SmenaModel>)ssds.Data;
            return lst;
        }
  
        /// <summary>
        /// Only SaveUpdate triggers follow-up work; Insert, SaveInsert and Delete return at once.
        /// The procedure gets no parameters, so it is not told which record was updated.
        /// </summary>
        protected override void AfterOperation(MethodType typ)
        {
            if (typ == MethodType.SaveUpdate)
            {
                DbCommand command = dataAccess.CreateCommandProc("proc_ModelSetVychoziSmenu");
                dataAccess.ExecuteProcedure(command);
            }
        }

        #endregion        
    }
}
