/*
 * Reads and writes VydejniMisto records through stored procedures, all built and run on one shared
 * BaseDataAccess. Get and GetRecords map result rows into VydejniMisto objects, including
 * user-defined columns and a nested Vydejna loaded through VydejnaService. ExecRecord routes
 * client requests to the private Insert, Update and Delete methods, which check for problems first
 * and then hand the finished command to EditOperations. Insert and Update run a uniqueness check
 * first. Delete goes through DeleteById. RestoreRecord reloads a history row and inserts it again
 * under the requested id.
 */
using System;
using System.Data;
using System.Data.Common;
using System.Collections.Generic;

using BRILAVIO.BriroVio.Client.Global;
using BRILAVIO.BriroVio.Client.BaseObjects;
using BRILAVIO.BriroVio.Client.Catering;
using BRILAVIO.BriroVio.Server.BaseDbObjects;
using BRILAVIO.BriroVio.Server.BaseDbObjects.BaseClientObjects;
using BRILAVIO.BriroVio.Server.GlobalService;

namespace BRILAVIO.BriroVio.Server.CateringService
{
	public class VydejniMistoService : VydejniMistoClient, IAgendaService
	{
		/// <summary>
		/// Agenda key used to look up user-defined columns, to validate restores and to pass to
		/// ExecInsert. It is also exposed through ID_Agenda.
		/// </summary>
		private const int agendaId = 36;

		/// <summary>
		/// Every command in this class is created and executed through this field, so it must be
		/// set before any method runs.
		/// </summary>
		private BaseDataAccess dataAccess = null;
		public BaseDataAccess DataAccess
		{
			set { this.dataAccess = value; }
			get { return this.dataAccess; }
		}
		public int ID_Agenda
		{
			get { return agendaId; }
		}

		#region Constructors
		/// <summary>
		/// Parameterless constructor
		/// </summary>
		public VydejniMistoService()
		{
			// Uses the shared static BaseDataAccess.DataAccess instead of an injected one.
			this.dataAccess = BaseDataAccess.DataAccess;
		}

        public VydejniMistoService(BaseDataAccess dataAccess)
		{
			this.dataAccess = dataAccess;
		}
		#endregion

		/// <summary>
		/// Leaves response null for any ExecType other than Insert, Update or Delete.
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
		/// CheckBeforeDelete runs before the command is built, so it acts before this method makes
		/// any database call.
		/// </summary>
		public override void DeleteById(Guid id, Guid idUzivatel)
		{
			CheckBeforeDelete(id, idUzivatel);
			
			DbCommand command = dataAccess.CreateCommandProc("proc_VydejniMistoDelete");
			dataAccess.CreateParameterReturn(command);
			dataAccess.CreateParameter(command, "ID_VydejniMisto", BaseDbType.Guid, ParameterDirection.Input, false, id);
			
			//pokud tabulka obsahuje ID_Zmenil
			dataAccess.CreateParameter(command, "ID_Zmenil", BaseDbType.Guid, ParameterDirection.Input, false, idUzivatel );

			EditOperations editOperations = new EditOperations(this.dataAccess);
			// The delete operation receives a VydejniMisto built only from its id, not one loaded
			// from the database.
			editOperations.ExecDelete(command, new VydejniMisto(id), idUzivatel);
		}

		/// <summary>
		/// Returns the first mapped row, or null when the procedure returns no rows. The history
		/// flag is passed to the procedure and also picks the id column read from each row.
		/// </summary>
		public override VydejniMisto Get(Guid id, Guid idUzivatel, bool history)
		{
			VydejniMisto record = null;
			DbCommand command = dataAccess.CreateCommandProc("proc_VydejniMistoSelect");
				dataAccess.CreateParameter(command, "ID_VydejniMisto", BaseDbType.Guid, ParameterDirection.Input, false, id);
				dataAccess.CreateParameter(command, "ID_Zmenil", BaseDbType.Guid, ParameterDirection.Input, false, idUzivatel );
				dataAccess.CreateParameter(command, "History", BaseDbType.Boolean, ParameterDirection.Input, false, history); 
			List<VydejniMisto> records = new List<VydejniMisto>();
			// Only the keys of this dictionary are used, as the set of column names to copy into
			// the record's user-defined values.
			Dictionary<String, bool> uzivatelskeSloupce = new CommonService().GetUzivatelskeSloupce(agendaId);

			dataAccess.ExecuteReader(command, delegate(DbDataReader reader)
			{
				RowDataReader dataReader = new RowDataReader(reader);
				// ReadNext is checked before Read, so when it is false no further row is consumed.
				while (dataReader.ReadNext && reader.Read())
				{
                    record = new VydejniMisto(dataReader.Get<Guid>(history ? "ID_HistVydejniMisto" : "ID_VydejniMisto"),
					    dataReader.Get<DateTime>("CasZmeny"), 
						dataReader.Get<Guid>("ID_Zmenil"),
						dataReader.Get<string>("Zmenil"),
						history);

			        // Property assignments are bracketed by LockChanging and
			        // UnlockChanging(false). AfterSelect may return a different record, and that
			        // record is the one unlocked and stored.
			        record.LockChanging();
			        record.Nazev = dataReader.Get<string>("Nazev");
			        record.Oznaceni = dataReader.Get<string>("Oznaceni");
			        // A null ID_Vydejna leaves DpVydejna null. Otherwise each row triggers a
			        // separate VydejnaService.Get with Guid.Empty as the user and the same history
			        // flag.
			        record.DpVydejna = (dataReader.Get<Guid?>("ID_Vydejna")) == null ? null : new VydejnaService().Get(dataReader.Get<Guid>("ID_Vydejna"), Guid.Empty, history);
			        record.Stav = dataReader.Get<bool>("Stav");
			        record.Poznamka = dataReader.Get<string>("Poznamka");

					// Each result column whose name is a user-defined column key is copied by name
					// with its raw value, so DBNull values are copied as they are.
					for (int i = 0; i < reader.FieldCount; i++) 
					{
						if (uzivatelskeSloupce.ContainsKey(reader.GetName(i)))
						{
							record.AddUserColValue(reader.GetName(i), reader.GetValue(i));
						}
					}
					
					record = AfterSelect(record, MethodType.Select, reader);
					record.UnlockChanging(false);
					records.Add(record);
				}
			});
			return records.Count > 0 ? records[0] : null;
		}

		/// <summary>
		/// Loads the records whose ids CommonService.GetPodminka turns into one condition string.
		/// Rows are always read as current, not history. The result is an empty list when nothing
		/// matches.
		/// </summary>
		public override List<VydejniMisto> GetRecords(List<Guid> idRecords)
		{
			VydejniMisto record;
			DbCommand command = dataAccess.CreateCommandProc("proc_VydejniMistoSelectList");
				// The condition has no length cap (Int32.MaxValue), so a long id list becomes a
				// long string.
				dataAccess.CreateParameterString(command, "Podminka", BaseDbType.String, Int32.MaxValue, ParameterDirection.Input, false, (new CommonService()).GetPodminka(idRecords));
			Dictionary<String, bool> uzivatelskeSloupce = new CommonService().GetUzivatelskeSloupce(agendaId);

			List<VydejniMisto> records = new List<VydejniMisto>();
			
			dataAccess.ExecuteReader(command, delegate(DbDataReader reader)
			{
				// Column ordinals are resolved once per result set rather than by name on every
				// row. A missing column fails here, before any row is read.
				Int32 orID_VydejniMisto = reader.GetOrdinal("ID_VydejniMisto");
				Int32 orCasZmeny = reader.GetOrdinal("CasZmeny");
				Int32 orID_Zmenil = reader.GetOrdinal("ID_Zmenil");
				Int32 orZmenil = reader.GetOrdinal("Zmenil");
				Int32 orNazev = reader.GetOrdinal("Nazev");
				Int32 orOznaceni = reader.GetOrdinal("Oznaceni");
				Int32 orID_Vydejna = reader.GetOrdinal("ID_Vydejna");
				Int32 orStav = reader.GetOrdinal("Stav");
				Int32 orPoznamka = reader.GetOrdinal("Poznamka");

				RowDataReader dataReader = new RowDataReader(reader);
				while (dataReader.ReadNext && reader.Read())
				{
					record = new VydejniMisto(
						dataReader.Get<Guid>(orID_VydejniMisto),
						dataReader.Get<DateTime>(orCasZmeny), 
						dataReader.Get<Guid>(orID_Zmenil),
						dataReader.Get<string>(orZmenil),
						false);

			        record.LockChanging();
					record.Nazev = dataReader.Get<string>(orNazev);
					record.Oznaceni = dataReader.Get<string>(orOznaceni);
					// As in Get, but each nested Vydejna is loaded with history false.
					record.DpVydejna = (dataReader.Get<Guid?>(orID_Vydejna)) == null ? null : new VydejnaService().Get(dataReader.Get<Guid>(orID_Vydejna), Guid.Empty, false);
					record.Stav = dataReader.Get<bool>(orStav);
					record.Poznamka = dataReader.Get<string>(orPoznamka);

					for (int i = 0; i < reader.FieldCount; i++) 
					{
						if (uzivatelskeSloupce.ContainsKey(reader.GetName(i)))
						{
							record.AddUserColValue(reader.GetName(i), reader.GetValue(i));
						}
					}

					record = AfterSelect(record, MethodType.SelectList, reader);
					record.UnlockChanging(false);
					records.Add(record);
				}
			});
			return records;
		}
		
		/// <summary>
		/// IsValidRestoreRecord sets restoreResult and yields idRecord, the history row to load.
		/// When validation fails, subItems is null and restoreResult keeps the value it set.
		/// </summary>
		public override void RestoreRecord(Guid id, Guid idUzivatel, out ExecRestoreRecordResult restoreResult, 
            out List<string> subItems)
		{ 
			Guid idRecord;
			if (!new EditOperations().IsValidRestoreRecord(agendaId, id, idUzivatel, out restoreResult, out idRecord))
			{
				subItems = null;
				return;
			} 

			VydejniMisto record = Get(idRecord, idUzivatel, true);
			// This call fills subItems. Any entry makes the result RecordUsed, and nothing is
			// inserted.
			var serverEmbDataPack = new EditOperations().GetRestoreRecordDataPacks(record, out subItems);
			if (subItems.Count > 0)
			{
				restoreResult = ExecRestoreRecordResult.RecordUsed;
				return;
			}

			try
			{
				// CopyId(id) gives the history copy the requested id, so the record comes back
				// under that id through the restore Insert overload.
				Insert((VydejniMisto)record.CopyId(id), idUzivatel, serverEmbDataPack);
				subItems = null;
				restoreResult = ExecRestoreRecordResult.Persisted;
			}
			catch (Exception e)
			{
				// Only an exception whose message is exactly "Duplicity" maps to a Duplicity
				// result. Any other exception is rethrown as a plain Exception that carries only
				// the message text.
				if (e.Message == "Duplicity")
				{
					restoreResult = ExecRestoreRecordResult.Duplicity;
					subItems = null;
				}
				else
				{
					throw new Exception(e.Message);
				}
			} 
		}

		#region Private Methods 
		/// <summary>
		/// v parametru obsahuje serverEmbDataPack pouze pokud je zavolano z metody RestoreRecord
		/// </summary>
		private void Insert(VydejniMisto obj, Guid idUzivatel, List<IServerEmbeddedDataPack> serverEmbDataPack)
		{
			// Restore path: unlike the request path, it adds ObnovaZaznamu = true and passes
			// serverEmbDataPack to ExecInsert. It returns nothing, so failures surface only as
			// exceptions.
			CheckBeforeInsert(obj, idUzivatel);

			DbCommand cmd = dataAccess.CreateCommandProc("proc_VydejniMistoInsert");
				dataAccess.CreateParameterReturn(cmd);
				dataAccess.CreateParameter(cmd, "ID_VydejniMisto", BaseDbType.Guid, ParameterDirection.Input, false, obj.IdRecord);
				dataAccess.CreateParameter(cmd, "ID_Zmenil", BaseDbType.Guid, ParameterDirection.Input, false, idUzivatel);
				// Null Nazev, Oznaceni and Poznamka are sent as empty strings, with declared sizes
				// 100, 100 and 4000.
				dataAccess.CreateParameterString(cmd, "Nazev", BaseDbType.String, 100, ParameterDirection.Input, false, obj.Nazev == null ? string.Empty : obj.Nazev);
				dataAccess.CreateParameterString(cmd, "Oznaceni", BaseDbType.String, 100, ParameterDirection.Input, false, obj.Oznaceni == null ? string.Empty : obj.Oznaceni);
				// ID_Vydejna is added only when DpVydejna is set. Otherwise the parameter is left
				// out of the command.
				if (obj.DpVydejna != null)
				{
					dataAccess.CreateParameter(cmd, "ID_Vydejna", BaseDbType.Guid, ParameterDirection.Input, true, obj.DpVydejna.IdRecord);
				}
				dataAccess.CreateParameter(cmd, "Stav", BaseDbType.Boolean, ParameterDirection.Input, false, obj.Stav);
				dataAccess.CreateParameterString(cmd, "Poznamka", BaseDbType.String, 4000, ParameterDirection.Input, false, obj.Poznamka == null ? string.Empty : obj.Poznamka);
				dataAccess.CreateParameter(cmd, "ObnovaZaznamu", BaseDbType.Boolean, ParameterDirection.Input, false, true);
				// ParameterModify may replace the command, so its return value is what gets
				// executed.
				cmd = ParameterModify(cmd, obj, MethodType.Insert);

			EditOperations operations = new EditOperations(dataAccess);
			operations.ExecInsert(agendaId, cmd, obj, idUzivatel, serverEmbDataPack);
			AfterOperation(MethodType.Insert);
		}

		/// <summary>
		/// volano z metody Services.ExacRecord
		/// </summary>
		private void Insert(ExecRecordRequest request, out ExecRecordResponse response)
		{ 
			VydejniMisto record = (VydejniMisto)request.Record; 

			response = null;
			// CheckBeforeInsert returns a non-null response only when the uniqueness check fails.
			// In that case the method returns that response without touching the database.
			if ((response = CheckBeforeInsert(record, request.IdUzivatel, response)) != null)
			{
				return;
			}
			
			DbCommand cmd = dataAccess.CreateCommandProc("proc_VydejniMistoInsert");
				dataAccess.CreateParameterReturn(cmd);
				dataAccess.CreateParameter(cmd, "ID_VydejniMisto", BaseDbType.Guid, ParameterDirection.Input, false, record.IdRecord);
				dataAccess.CreateParameter(cmd, "ID_Zmenil", BaseDbType.Guid, ParameterDirection.Input, false, request.IdUzivatel);
				dataAccess.CreateParameterString(cmd, "Nazev", BaseDbType.String, 100, ParameterDirection.Input, false, record.Nazev == null ? string.Empty : record.Nazev);
				dataAccess.CreateParameterString(cmd, "Oznaceni", BaseDbType.String, 100, ParameterDirection.Input, false, record.Oznaceni == null ? string.Empty : record.Oznaceni);
				if (record.DpVydejna != null)
				{
					dataAccess.CreateParameter(cmd, "ID_Vydejna", BaseDbType.Guid, ParameterDirection.Input, true, record.DpVydejna.IdRecord);
				}
				dataAccess.CreateParameter(cmd, "Stav", BaseDbType.Boolean, ParameterDirection.Input, false, record.Stav);
				dataAccess.CreateParameterString(cmd, "Poznamka", BaseDbType.String, 4000, ParameterDirection.Input, false, record.Poznamka == null ? string.Empty : record.Poznamka);
				cmd = ParameterModify(cmd, record, MethodType.Insert_Call);

			EditOperations operations = new EditOperations(dataAccess);
			// The response from ExecInsertUpdate becomes the method's result, and
			// request.CheckDuplicity is passed through.
			response = operations.ExecInsertUpdate(this, cmd, record, request.IdUzivatel, request.CheckDuplicity);
			AfterOperation(MethodType.Insert_Call);
		}

		/// <summary>
		/// volano z metody Services.ExacRecord
		/// </summary>
		private void Update(ExecRecordRequest request, out ExecRecordResponse response)
		{ 
			// CheckBeforeModifyOperations receives a fresh VydejniMistoService built on the shared
			// BaseDataAccess.DataAccess, whereas Delete passes this instance.
			EditOperations operations = new EditOperations();
			if ((response = operations.CheckBeforeModifyOperations(new VydejniMistoService(), request)) != null)
			{
				return;
			}

			VydejniMisto record = (VydejniMisto)request.Record; 

			// The uniqueness check runs only after the modify check has returned null.
			if ((response = CheckBeforeUpdate(record, request.IdUzivatel, response)) != null)
			{
				return;
			}

			DbCommand cmd = dataAccess.CreateCommandProc("proc_VydejniMistoUpdate");
				dataAccess.CreateParameterReturn(cmd);
				dataAccess.CreateParameter(cmd, "ID_VydejniMisto", BaseDbType.Guid, ParameterDirection.Input, false, record.IdRecord);
				dataAccess.CreateParameter(cmd, "ID_Zmenil", BaseDbType.Guid, ParameterDirection.Input, false, request.IdUzivatel);
				dataAccess.CreateParameterString(cmd, "Nazev", BaseDbType.String, 100, ParameterDirection.Input, false, record.Nazev == null ? string.Empty : record.Nazev);
				dataAccess.CreateParameterString(cmd, "Oznaceni", BaseDbType.String, 100, ParameterDirection.Input, false, record.Oznaceni == null ? string.Empty : record.Oznaceni);
				if (record.DpVydejna != null)
				{
					dataAccess.CreateParameter(cmd, "ID_Vydejna", BaseDbType.Guid, ParameterDirection.Input, true, record.DpVydejna.IdRecord);
				}
				dataAccess.CreateParameter(cmd, "Stav", BaseDbType.Boolean, ParameterDirection.Input, false, record.Stav);
				dataAccess.CreateParameterString(cmd, "Poznamka", BaseDbType.String, 4000, ParameterDirection.Input, false, record.Poznamka == null ? string.Empty : record.Poznamka);
				cmd = ParameterModify(cmd, record, MethodType.Update);

			response = new EditOperations(dataAccess).ExecInsertUpdate(this, cmd, record, request.IdUzivatel, request.CheckDuplicity);
			AfterOperation(MethodType.Update);
		}

		/// <summary>
		/// volano z metody Services.ExacRecord
		/// </summary>
		private void Delete(ExecRecordRequest request, out ExecRecordResponse response)
		{ 
			EditOperations operations = new EditOperations();
			if ((response = operations.CheckBeforeModifyOperations(this, request)) != null)
			{
				return;
			}

			try
			{
				DeleteById(request.IdRecordForExec, request.IdUzivatel);
				response = new ExecRecordResponse(ExecRecordResult.OK);
			}
			catch (ExecTroublesException e)
			{
				response = new ExecRecordResponse(ExecRecordResult.Trouble, e.Troubles);
				return;
			}
			catch (Exception)
			{
				response = new ExecRecordResponse(ExecRecordResult.CommonError);
				return;
			}
			AfterOperation(MethodType.Delete);
		}
		#endregion Private Methods 

		/// <summary>
		/// Both interface members forward directly to the base class.
		/// </summary>
		List<EditRecord> IAgendaService.GetEditRecords(List<Guid> idRecords)
		{
			return base.GetEditRecords(idRecords);
		}

		EditRecord IAgendaService.GetEditRecord(Guid idRecord, Guid idUzivatel, bool history)
		{
			return base.GetEditRecord(idRecord, idUzivatel, history);
		}

        /// <summary>
        /// Uniqueness is checked only when the record and its DpVydejna are both set, so a record
        /// without DpVydejna always passes. On failure the result is CommonError. Otherwise the
        /// incoming response is returned unchanged.
        /// </summary>
        protected override ExecRecordResponse CheckBeforeInsert(VydejniMisto obj, Guid idUzivatel, ExecRecordResponse response)
        {
            if ((null != obj) && (null != obj.DpVydejna) && (!new VydejniMistoService().IsVydejniMistoUnique(obj.Oznaceni, obj.Nazev, obj.DpVydejna.IdRecord, obj.IdRecord)))
            {
                response = new ExecRecordResponse(ExecRecordResult.CommonError);
            }
            return response;
        }

        /// <summary>
        /// Same rule as for insert. The record's own IdRecord is passed along with its Oznaceni,
        /// Nazev and Vydejna id.
        /// </summary>
        protected override ExecRecordResponse CheckBeforeUpdate(VydejniMisto obj, Guid idUzivatel, ExecRecordResponse response)
        {
            if ((null != obj) && (null != obj) && (null != obj.DpVydejna) && (!new VydejniMistoService().IsVydejniMistoUnique(obj.Oznaceni, obj.Nazev, obj.DpVydejna.IdRecord, obj.IdRecord)))
            {
                response = new ExecRecordResponse(ExecRecordResult.CommonError);
            }
            return response;
        }

        /// <summary>
        /// Starts from true and takes the isUnique value from the reader callback. If the callback
        /// never sets it, the method answers true.
        /// </summary>
        private bool IsVydejniMistoUnique(string kod, string nazev, Guid idVydejna, Guid idVydejniMisto)
        {
            bool result = true;
            DbCommand command = dataAccess.CreateCommandProc("proc_VydejniMistoIsUnique");
            dataAccess.CreateParameterString(command, "qOznaceni", BaseDbType.String, 100, ParameterDirection.Input, false, kod);
            dataAccess.CreateParameterString(command, "qNazev", BaseDbType.String, 100, ParameterDirection.Input, false, nazev);
            dataAccess.CreateParameter(command, "qIdVydejna", BaseDbType.Guid, ParameterDirection.Input, false, idVydejna);
            dataAccess.CreateParameter(command, "qIdVydejniMisto", BaseDbType.Guid, ParameterDirection.Input, false, idVydejniMisto);
            dataAccess.ExecuteReader(command, delegate(RowDataReader dataReader)
            {
                result = dataReader.Get<bool>("isUnique");
            });
            return result;
        }
	}
}
