/*
 * Serves create, read, update, delete and restore-from-history requests for ModDochazka records by
 * running the proc_CasovyMod* stored procedures through a BaseDataAccess. Edit requests enter at
 * ExecRecord, which sends each one to Insert, Update or Delete. Each of these runs a check that
 * can stop the request, builds the procedure parameters, lets ParameterModify change the command
 * and hands it to EditOperations, then calls AfterOperation. RestoreRecord reads a history row
 * with Get, re-inserts it through the private Insert overload, and turns a "Duplicity" failure
 * into a result code instead of an exception.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.Common;
using BRILAVIO.BriroVio.Client.Access;
using BRILAVIO.BriroVio.Client.BaseObjects;
using BRILAVIO.BriroVio.Client.Global;
using BRILAVIO.BriroVio.Server.BaseDbObjects;
using BRILAVIO.BriroVio.Server.GlobalService;

namespace BRILAVIO.BriroVio.Server.AccessService {
	public class ModDochazkaService : ModDochazkaClient, IAgendaService {
		/// <summary>
		/// The agenda number passed to the user-column lookup, to restore validation and to
		/// ExecInsert, and returned by ID_Agenda.
		/// </summary>
		const int agendaId = 13;

		/// <summary>
		/// Every command in this class is created and run through this instance; the parameterless
		/// constructor fills it from BaseDataAccess.DataAccess.
		/// </summary>
		BaseDataAccess dataAccess = null;

		public BaseDataAccess DataAccess {
			get { return this.dataAccess; }
			set { this.dataAccess = value; }
		}
		public int ID_Agenda {
			get { return agendaId; }
		}

		public ModDochazkaService() {
			this.dataAccess = BaseDataAccess.DataAccess;
		}

		public ModDochazkaService(BaseDataAccess dataAccess) {
			this.dataAccess = dataAccess;
		}

		/// <summary>
		/// An ExecType other than Insert, Update or Delete matches no case, so the caller gets a
		/// null response.
		/// </summary>
		public override void ExecRecord(ExecRecordRequest request, out ExecRecordResponse response) {
			response = null;
			switch (request.ExecType) {
				case ExecRecordType.Insert:
					this.Insert(request, out response);
					break;
				case ExecRecordType.Update:
					this.Update(request, out response);
					break;
				case ExecRecordType.Delete:
					this.Delete(request, out response);
					break;
			}
		}

		public override void DeleteById(Guid id, Guid idUzivatel) {
			// The pre-delete check runs before the command is built, so an exception it throws
			// stops the delete.
			this.CheckBeforeDelete(id, idUzivatel);
			DbCommand cmd = this.dataAccess.CreateCommandProc("proc_CasovyModDelete");
			this.dataAccess.CreateParameterReturn(cmd);
			this.dataAccess.CreateParameter(cmd, "ID_CasovyMod", BaseDbType.Guid, ParameterDirection.Input, false, id);
			this.dataAccess.CreateParameter(cmd, "ID_Zmenil", BaseDbType.Guid, ParameterDirection.Input, false, idUzivatel);

			// The ModDochazka passed along carries only the id, because the delete path has no
			// loaded record.
			new EditOperations(this.dataAccess).ExecDelete(cmd, new ModDochazka(id), idUzivatel);
		}

		public override ModDochazka Get(Guid id, Guid idUzivatel, bool history) {
			// With history set, the row's id comes from ID_HistCasovyMod rather than ID_CasovyMod.
			DbCommand cmd = this.dataAccess.CreateCommandProc("proc_CasovyModSelect");
			this.dataAccess.CreateParameter(cmd, "ID_CasovyMod", BaseDbType.Guid, ParameterDirection.Input, false, id);
			this.dataAccess.CreateParameter(cmd, "ID_Zmenil", BaseDbType.Guid, ParameterDirection.Input, false, idUzivatel);
			this.dataAccess.CreateParameter(cmd, "History", BaseDbType.Boolean, ParameterDirection.Input, false, history);
			List<ModDochazka> list = new List<ModDochazka>();
			// Any reader column whose name is a key in this map is copied into the object as a
			// user-column value.
			Dictionary<string, bool> userCols = new CommonService().GetUzivatelskeSloupce(agendaId);
			this.dataAccess.ExecuteReader(cmd, new DbDataReaderCallback(delegate(DbDataReader reader) {
				RowDataReader rdr = new RowDataReader(reader);
				// ReadNext is tested first, so once it turns false the reader is not advanced
				// again.
				while (rdr.ReadNext && reader.Read()) {
					ModDochazka obj = new ModDochazka(rdr.Get<Guid>(history ? "ID_HistCasovyMod" : "ID_CasovyMod"), rdr.Get<DateTime>("CasZmeny"), rdr.Get<Guid>("ID_Zmenil"), rdr.Get<string>("Zmenil"), history);
					// Fields are assigned between LockChanging and UnlockChanging(false).
					obj.LockChanging();
					obj.Poznamka = rdr.Get<string>("Poznamka");

					obj.Nazev = rdr.Get<string>("Nazev");
					obj.Hodnota = rdr.Get<string>("Hodnota");

					for (int i = 0; i < reader.FieldCount; i++)
					{
						if (userCols.ContainsKey(reader.GetName(i)))
						{
							obj.AddUserColValue(reader.GetName(i), reader.GetValue(i));
						}
					}
					obj.UnlockChanging(false);
					// AfterSelect may return a different instance, so its result replaces obj in
					// the list.
					obj = AfterSelect(obj, MethodType.GetValue, reader);
					list.Add(obj);
				}
			}));
			// All rows are read, but only the first is returned; with no rows the result is null.
			if (list.Count > 0) return list[0];
			else return null;
		}

		public override List<ModDochazka> GetRecords(List<Guid> idRecords) {
			var podminka = new CommonService().GetPodminka(idRecords);
			DbCommand cmd = this.dataAccess.CreateCommandProc("proc_CasovyModSelectList");
			this.dataAccess.CreateParameterString(cmd, "Podminka", BaseDbType.String, int.MaxValue, ParameterDirection.Input, false, podminka);
			Dictionary<string, bool> userCols = new CommonService().GetUzivatelskeSloupce(agendaId);
			List<ModDochazka> resultList = new List<ModDochazka>();
			this.dataAccess.ExecuteReader(cmd, new DbDataReaderCallback(delegate(DbDataReader reader) {
				// Column ordinals are looked up once, before the loop, and each row is read by
				// position rather than by name.
				int xID_CasovyMod = reader.GetOrdinal("ID_CasovyMod");
				int xCasZmeny = reader.GetOrdinal("CasZmeny");
				int xID_Zmenil = reader.GetOrdinal("ID_Zmenil");
				int xZmenil = reader.GetOrdinal("Zmenil");

				int xPoznamka = reader.GetOrdinal("Poznamka");

				int xNazev = reader.GetOrdinal("Nazev");
				int xHodnota = reader.GetOrdinal("Hodnota");

				RowDataReader rdr = new RowDataReader(reader);
				while (rdr.ReadNext && reader.Read())
				{
					// Rows from the list procedure are always built as current records, with the
					// history flag false.
					ModDochazka item = new ModDochazka(rdr.Get<Guid>(xID_CasovyMod), rdr.Get<DateTime>(xCasZmeny), rdr.Get<Guid>(xID_Zmenil), rdr.Get<string>(xZmenil), false);
					item.LockChanging();
					item.Poznamka = rdr.Get<string>(xPoznamka);

					item.Nazev = rdr.Get<string>(xNazev);
					item.Hodnota = rdr.Get<string>(xHodnota);

					for (int i = 0; i < reader.FieldCount; i++)
					{
						if (userCols.ContainsKey(reader.GetName(i)))
						{
							item.AddUserColValue(reader.GetName(i), reader.GetValue(i));
						}
					}
					item.UnlockChanging(false);
					item = AfterSelect(item, MethodType.SelectList, reader);
					resultList.Add(item);
				}
			}));
			return resultList;
		}

		/// <summary>
		/// Obnoví záznam z historie
		/// </summary>
		/// <param name="id">ID záznamu v historii</param>
		public override void RestoreRecord(Guid id, Guid idUzivatel, out ExecRestoreRecordResult restoreResult, out List<string> subItems) {
			Guid idOriginal;
			// id is the history record; on success IsValidRestoreRecord sets idOriginal, which the
			// history read below uses.
			if (!new EditOperations().IsValidRestoreRecord(agendaId, id, idUzivatel, out restoreResult, out idOriginal)) {
				subItems = null;
				return;
			}

			// získáme obsah zálohy
			ModDochazka obj = Get(idOriginal, idUzivatel, true);

			// seznam obsahující informace o redundantně uložených datech u zdrojového objektu
			List<Server.BaseDbObjects.BaseClientObjects.IServerEmbeddedDataPack> serverEmbDataPack = new EditOperations().GetRestoreRecordDataPacks(obj, out subItems);
			// pokud zdrojový objekt má závislé podpoložky nelze jej znovu obnovit
			if (subItems.Count > 0) {
				// Dependent sub-items stop the restore, and subItems is left filled so the caller
				// can see them.
				restoreResult = ExecRestoreRecordResult.Userdefine;
				return;
			}

			try {
				// The copy made by CopyId(id) is inserted together with the embedded data packs
				// collected above.
				Insert((ModDochazka)obj.CopyId(id), idUzivatel, serverEmbDataPack);
				subItems = null;
				restoreResult = ExecRestoreRecordResult.Ok;
			}
			catch (Exception e) {
				// Only an exception whose message is exactly "Duplicity" becomes AlreadyExists.
				// Any other exception is thrown again as a new Exception that carries only the
				// message.
				if (e.Message == "Duplicity") {
					restoreResult = ExecRestoreRecordResult.AlreadyExists;
					subItems = null;
				}
				else throw new Exception(e.Message);
			}
		}

		/// <summary>
		/// Restore variant of the insert. Unlike the request variant, it uses the CheckBeforeInsert
		/// overload that returns no response, sends ObnovaZaznamu = true, and runs through
		/// ExecInsert with embedded data packs instead of ExecInsertUpdate.
		/// </summary>
		private void Insert(ModDochazka obj, Guid idUzivatel, List<Server.BaseDbObjects.BaseClientObjects.IServerEmbeddedDataPack> serverEmbDataPack) {
			this.CheckBeforeInsert(obj, idUzivatel);

			DbCommand cmd = this.dataAccess.CreateCommandProc("proc_CasovyModInsert");
			this.dataAccess.CreateParameterReturn(cmd);
			this.dataAccess.CreateParameter(cmd, "ID_CasovyMod", BaseDbType.Guid, ParameterDirection.Input, false, obj.IdRecord);
			this.dataAccess.CreateParameter(cmd, "ID_Zmenil", BaseDbType.Guid, ParameterDirection.Input, false, idUzivatel);

			// Null strings are sent as empty strings. The 4000, 100 and 1056 sizes here set the
			// declared lengths of the Poznamka, Nazev and Hodnota parameters.
			this.dataAccess.CreateParameterString(cmd, "Poznamka", BaseDbType.String, 4000, ParameterDirection.Input, false, obj.Poznamka == null ? string.Empty : obj.Poznamka);

			this.dataAccess.CreateParameterString(cmd, "Nazev", BaseDbType.String, 100, ParameterDirection.Input, false, obj.Nazev == null ? string.Empty : obj.Nazev);
			this.dataAccess.CreateParameterString(cmd, "Hodnota", BaseDbType.String, 1056, ParameterDirection.Input, false, obj.Hodnota == null ? string.Empty : obj.Hodnota);

			this.dataAccess.CreateParameter(cmd, "ID_Typ", BaseDbType.Int32, ParameterDirection.Input, false, 3);
			
			this.dataAccess.CreateParameter(cmd, "ObnovaZaznamu", BaseDbType.Boolean, ParameterDirection.Input, false, true);

			// ParameterModify may return a replacement command, so the result is assigned back
			// before execution.
			cmd = this.ParameterModify(cmd, obj, MethodType.Insert);

			new EditOperations(this.dataAccess).ExecInsert(agendaId, cmd, obj, idUzivatel, serverEmbDataPack);

			this.AfterOperation(MethodType.Insert);
		}

		private void Insert(ExecRecordRequest request, out ExecRecordResponse response) {
			ModDochazka obj = (ModDochazka)request.Record;
			response = null;
			// A non-null response from the pre-insert check ends the call and becomes the caller's
			// response.
			if ((response = this.CheckBeforeInsert(obj, request.IdUzivatel, response)) != null) return;

			DbCommand cmd = this.dataAccess.CreateCommandProc("proc_CasovyModInsert");
			this.dataAccess.CreateParameterReturn(cmd);
			this.dataAccess.CreateParameter(cmd, "ID_CasovyMod", BaseDbType.Guid, ParameterDirection.Input, false, obj.IdRecord);
			this.dataAccess.CreateParameter(cmd, "ID_Zmenil", BaseDbType.Guid, ParameterDirection.Input, false, request.IdUzivatel);

			this.dataAccess.CreateParameterString(cmd, "Poznamka", BaseDbType.String, 4000, ParameterDirection.Input, false, obj.Poznamka == null ? string.Empty : obj.Poznamka);

			this.dataAccess.CreateParameterString(cmd, "Nazev", BaseDbType.String, 100, ParameterDirection.Input, false, obj.Nazev == null ? string.Empty : obj.Nazev);
			this.dataAccess.CreateParameterString(cmd, "Hodnota", BaseDbType.String, 1056, ParameterDirection.Input, false, obj.Hodnota == null ? string.Empty : obj.Hodnota);

			this.dataAccess.CreateParameter(cmd, "ID_Typ", BaseDbType.Int32, ParameterDirection.Input, false, 3);
			

			// MethodType.Insert2 marks the request path, so ParameterModify and AfterOperation can
			// tell it apart from the restore insert.
			cmd = this.ParameterModify(cmd, obj, MethodType.Insert2);
			// ExecInsertUpdate receives request.CheckDuplicity and produces the response returned
			// to the caller.
			response = new EditOperations(this.dataAccess).ExecInsertUpdate(this, cmd, obj, request.IdUzivatel, request.CheckDuplicity);
			this.AfterOperation(MethodType.Insert2);
		}

		private void Update(ExecRecordRequest request, out ExecRecordResponse response) {
			// The generic modify check receives a new ModDochazkaService built with the default
			// data access, not this instance.
			if ((response = new EditOperations().CheckBeforeModifyOperations(new ModDochazkaService(), request)) != null) return;
			ModDochazka obj = (ModDochazka)request.Record;
			// Update sends no ID_Typ parameter; it sets only the editable text fields.
			if ((response = this.CheckBeforeUpdate(obj, request.IdUzivatel, response)) != null) return;

			DbCommand cmd = this.dataAccess.CreateCommandProc("proc_CasovyModUpdate");
			this.dataAccess.CreateParameterReturn(cmd);
			this.dataAccess.CreateParameter(cmd, "ID_CasovyMod", BaseDbType.Guid, ParameterDirection.Input, false, obj.IdRecord);
			this.dataAccess.CreateParameter(cmd, "ID_Zmenil", BaseDbType.Guid, ParameterDirection.Input, false, request.IdUzivatel);

			this.dataAccess.CreateParameterString(cmd, "Poznamka", BaseDbType.String, 4000, ParameterDirection.Input, false, obj.Poznamka == null ? string.Empty : obj.Poznamka);

			this.dataAccess.CreateParameterString(cmd, "Nazev", BaseDbType.String, 100, ParameterDirection.Input, false, obj.Nazev == null ? string.Empty : obj.Nazev);
			this.dataAccess.CreateParameterString(cmd, "Hodnota", BaseDbType.String, 1056, ParameterDirection.Input, false, obj.Hodnota == null ? string.Empty : obj.Hodnota);

			cmd = this.ParameterModify(cmd, obj, MethodType.Update);
			response = new EditOperations(this.dataAccess).ExecInsertUpdate(this, cmd, obj, request.IdUzivatel, request.CheckDuplicity);
			this.AfterOperation(MethodType.Update);
		}

		private void Delete(ExecRecordRequest request, out ExecRecordResponse response) {
			// The modify check comes first; a non-null result returns early without calling
			// AfterOperation.
			if ((response = new EditOperations().CheckBeforeModifyOperations(this, request)) != null) return;
			try {
				// Any exception from DeleteById, including one from CheckBeforeDelete, is reported
				// as RestrictContext rather than thrown.
				this.DeleteById(request.IdRecordForExec, request.IdUzivatel);
				response = new ExecRecordResponse(ExecRecordResult.OK);
			}
			catch (Exception) {
				response = new ExecRecordResponse(ExecRecordResult.RestrictContext);
			}
			// Runs after both the OK and the RestrictContext outcome.
			this.AfterOperation(MethodType.Delete);
		}

		#region INTERNI POMOCNE METODY

		/// <summary>
		/// Explicit IAgendaService implementation that hands the ids on to the base class.
		/// </summary>
		List<EditRecord> IAgendaService.GetEditRecords(List<Guid> idRecords) {
			return base.GetEditRecords(idRecords);
		}

		/// <summary>
		/// Explicit IAgendaService implementation that passes the id, user and history flag on to
		/// the base class.
		/// </summary>
		EditRecord IAgendaService.GetEditRecord(Guid id, Guid idUzivatel, bool history) {
			return base.GetEditRecord(id, idUzivatel, history);
		}
		#endregion
	}
}
