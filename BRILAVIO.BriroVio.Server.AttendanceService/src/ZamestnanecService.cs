/*
 * Serves the employee agenda on the server, where each employee is read through person stored
 * procedures and inserts, updates and restores are carried out by OsobaService. ExecRecord sends a
 * request to the private Insert, Update or Delete according to its ExecType. Insert and Update run
 * the base-class checks and then pass the request's Osoba to OsobaService with the same flags.
 * Delete calls proc_ZamestnanecDelete through EditOperations. Reads build each Zamestnanec between
 * LockChanging and UnlockChanging and copy only the columns listed as user columns of agenda 60.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Data.OleDb;
using System.Data;
using System.Data.Common;
using System.Security.Cryptography;

using BRILAVIO.BriroVio.Client.Global;
using BRILAVIO.BriroVio.Client.BaseObjects;
using BRILAVIO.BriroVio.Server.BaseDbObjects.BaseClientObjects;
using BRILAVIO.BriroVio.Client.Attendance;
using BRILAVIO.BriroVio.Client.Base;

using BRILAVIO.BriroVio.Server.BaseDbObjects;
using BRILAVIO.BriroVio.Server.GlobalService;
using BRILAVIO.BriroVio.Server.BaseService;

namespace BRILAVIO.BriroVio.Server.AttendanceService
{
	public partial class ZamestnanecService : ZamestnanecClient, IAgendaService
	{
		/// <summary>
		/// Agenda identifier returned by ID_Agenda and used both for the user-column lookup and for
		/// the restore validity check.
		/// </summary>
		const int agendaId = 60;
		/// <summary>
		/// Data access used to build this service's commands; it is also handed to OsobaService on
		/// writes and restores.
		/// </summary>
		BaseDataAccess dataAccess;

		public BaseDataAccess DataAccess
		{
			set { dataAccess = value; }
			get { return dataAccess; }
		}

		public int ID_Agenda
		{
			get { return agendaId; }
		}

		public ZamestnanecService()
		{
			// The default constructor takes the shared BaseDataAccess.DataAccess instance.
			dataAccess = BaseDataAccess.DataAccess;
		}

		public ZamestnanecService(BaseDataAccess dataAccess)
		{
			this.dataAccess = dataAccess;
		}

		public override void ExecRecord(ExecRecordRequest request, out ExecRecordResponse response)
		{
			// Stays null when ExecType is not Insert, Update or Delete.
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

		public override void DeleteById(Guid id, Guid idUzivatel)
		{
			// CheckBeforeDelete runs first, so if it throws, no delete command is built.
			CheckBeforeDelete(id, idUzivatel);

			DbCommand cmd = dataAccess.CreateCommandProc("proc_ZamestnanecDelete");
			dataAccess.CreateParameterReturn(cmd);
			dataAccess.CreateParameter(cmd, "ID_Zamestnanec", BaseDbType.Guid, ParameterDirection.Input, false, id);
			dataAccess.CreateParameter(cmd, "ID_Zmenil", BaseDbType.Guid, ParameterDirection.Input, false, idUzivatel);

			EditOperations edOp = new EditOperations(dataAccess);
			// ExecDelete receives a Zamestnanec that carries only the id.
			edOp.ExecDelete(cmd, new BRILAVIO.BriroVio.Client.Attendance.Zamestnanec(id), idUzivatel);
		}

		public override Zamestnanec Get(Guid id, Guid idUzivatel, bool history)
		{
			Zamestnanec obj;
			// The employee is read by its person id; when history is true, the record id comes
			// from ID_HistOsoba.
			DbCommand cmd = dataAccess.CreateCommandProc("proc_OsobaSelect");
			dataAccess.CreateParameter(cmd, "ID_Osoba", BaseDbType.Guid, ParameterDirection.Input, false, id);
			dataAccess.CreateParameter(cmd, "ID_Zmenil", BaseDbType.Guid, ParameterDirection.Input, false, idUzivatel);
			dataAccess.CreateParameter(cmd, "History", BaseDbType.Boolean, ParameterDirection.Input, false, history);

			List<Zamestnanec> arRet = new List<Zamestnanec>();
			// Only reader columns whose names are keys of this dictionary are copied as
			// user-column values.
			Dictionary<string, bool> userCols = new CommonService().GetUzivatelskeSloupce(agendaId);

			dataAccess.ExecuteReader(cmd, delegate(DbDataReader reader)
			{
				RowDataReader readerHelper = new RowDataReader(reader);

				// Both conditions must hold, and ReadNext is tested first, so when it is false no
				// further row is consumed.
				while (readerHelper.ReadNext && reader.Read())
				{
					obj = new Zamestnanec(
						readerHelper.Get<Guid>(history ? "ID_HistOsoba" : "ID_Osoba"),
						readerHelper.Get<System.DateTime>("CasZmeny"),
						readerHelper.Get<Guid>("ID_Zmenil"),
						readerHelper.Get<string>("Zmenil"), history
					);

					// Values are filled while changes are locked, and the lock is released only
					// after AfterSelect.
					obj.LockChanging();

					for (int i = 0; i < reader.FieldCount; i++)
					{
						if (userCols.ContainsKey(reader.GetName(i)))
							obj.AddUserColValue(reader.GetName(i), reader.GetValue(i));
					}

					// Osoba is loaded by a separate OsobaService call with the same id, user and
					// history flag, once for each row read.
					obj.Osoba = new OsobaService().Get(id, idUzivatel, history);

					obj = AfterSelect(obj, MethodType.Select, reader);

					obj.UnlockChanging();

					arRet.Add(obj);
				}
			});

			// Only the first row is returned, and no rows gives null.
			if (arRet.Count > 0)
				return arRet[0];

			return null;
		}

		public override List<Zamestnanec> GetRecords(List<Guid> idRecords)
		{
			Zamestnanec obj;
			DbCommand cmd = dataAccess.CreateCommandProc("proc_OsobaSelectList");
			// The filter string comes from CommonService.GetPodminka(idRecords) and has no length
			// limit below Int32.MaxValue.
			dataAccess.CreateParameterString(cmd, "Podminka", BaseDbType.String, Int32.MaxValue, ParameterDirection.Input, false, new CommonService().GetPodminka(idRecords));

			Dictionary<string, bool> userCols = new CommonService().GetUzivatelskeSloupce(agendaId);
			List<Zamestnanec> arRet = new List<Zamestnanec>();

			dataAccess.ExecuteReader(cmd, delegate(DbDataReader reader)
			{
				// Ordinals are resolved once before the loop, so a missing column fails before any
				// row is read.
				int i_id = reader.GetOrdinal("ID_Osoba");
				int i_casZmeny = reader.GetOrdinal("CasZmeny");
				int i_idZmenil = reader.GetOrdinal("ID_Zmenil");
				int i_zmenil = reader.GetOrdinal("Zmenil");

				RowDataReader readerHelper = new RowDataReader(reader);

				while (readerHelper.ReadNext && reader.Read())
				{
					// List records are always built as non-historical, and unlike Get, no Osoba is
					// loaded.
					obj = new Zamestnanec(
						readerHelper.Get<Guid>(i_id),
						readerHelper.Get<System.DateTime>(i_casZmeny),
						readerHelper.Get<Guid>(i_idZmenil),
						readerHelper.Get<string>(i_zmenil), false
					);

					obj.LockChanging();

					for (int i = 0; i < reader.FieldCount; i++)
					{
						if (userCols.ContainsKey(reader.GetName(i)))
							obj.AddUserColValue(reader.GetName(i), reader.GetValue(i));
					}

					obj = AfterSelect(obj, MethodType.SelectList, reader);

					obj.UnlockChanging();

					arRet.Add(obj);
				}
			});

			return arRet;
		}

		public override void RestoreRecord(Guid id, Guid idUzivatel, out ExecRestoreRecordResult restoreResult, out List<string> subItems)
		{
			Guid idRozpracovane;
			EditOperations op = new EditOperations();

			// On an invalid restore, the result set by IsValidRestoreRecord is returned and
			// subItems is null.
			if (!op.IsValidRestoreRecord(agendaId, id, idUzivatel, out restoreResult, out idRozpracovane))
			{
				subItems = null;
				return;
			}

			// Loads the historical version identified by idRozpracovane.
			Zamestnanec obj = Get(idRozpracovane, idUzivatel, true);

			List<IServerEmbeddedDataPack> arServerEmbDataPack = op.GetRestoreRecordDataPacks(obj, out subItems);
			// If any sub-item is reported, the restore stops with Conflict and the sub-items go
			// back to the caller.
			if (subItems.Count > 0)
			{
				restoreResult = ExecRestoreRecordResult.Conflict;
				return;
			}

			try
			{
				// CopyId(id) gives the restored object the requested id before the restore insert.
				Insert(((Zamestnanec)obj.CopyId(id)), idUzivatel, arServerEmbDataPack);
				subItems = null;
				restoreResult = ExecRestoreRecordResult.Ok;
			}
			catch (Exception e)
			{
				// Only the message "Duplicity", thrown by the restore Insert, maps to a result;
				// any other exception is rethrown as a plain Exception carrying only the message.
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

		/// <summary>
		/// Zaměstnanec je osoba (pohled Zamestnanec nad tabulkou Osoba, stejné id): záznam se zakládá
		/// a mění jako jeho osoba.
		/// </summary>
		private void Insert(ExecRecordRequest request, out ExecRecordResponse response)
		{
			Zamestnanec obj = (Zamestnanec)request.Record;
			// A non-null response from CheckBeforeInsert ends the insert.
			response = CheckBeforeInsert(obj, request.IdUzivatel, null);
			if (response != null)
				return;

			ExecOsoba(request, obj, out response);
			// AfterOperation runs whatever response OsobaService produced.
			AfterOperation(MethodType.Insert);
		}

		private void Update(ExecRecordRequest request, out ExecRecordResponse response)
		{
			// Update and Delete first run CheckBeforeModifyOperations; Insert does not.
			response = new EditOperations().CheckBeforeModifyOperations(this, request);
			if (response != null)
				return;

			Zamestnanec obj = (Zamestnanec)request.Record;
			response = CheckBeforeUpdate(obj, request.IdUzivatel, null);
			if (response != null)
				return;

			ExecOsoba(request, obj, out response);
			AfterOperation(MethodType.Update);
		}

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
				// Both catch branches return, so AfterOperation runs only after a successful
				// delete.
				response = new ExecRecordResponse(ExecRecordResult.OkButExistsAnotherRecordsByRelation, e.Troubles);
				return;
			}
			catch (Exception)
			{
				response = new ExecRecordResponse(ExecRecordResult.OperationCanceled);
				return;
			}
			AfterOperation(MethodType.Delete);
		}

		/// <summary>
		/// Obnova zaměstnance je obnova jeho osoby z historie.
		/// </summary>
		private void Insert(Zamestnanec obj, Guid idUzivatel, List<IServerEmbeddedDataPack> serverEmbDataPack)
		{
			// The result of this check is not inspected here.
			CheckBeforeInsert(obj, idUzivatel);

			ExecRestoreRecordResult result;
			List<string> subItems;
			// Restores the person with the employee's id, and any result other than Ok becomes the
			// "Duplicity" exception that RestoreRecord catches.
			new OsobaService(dataAccess).RestoreRecord(obj.IdRecord, idUzivatel, out result, out subItems);
			if (result != ExecRestoreRecordResult.Ok)
				throw new Exception("Duplicity");
			AfterOperation(MethodType.InsertRestore);
		}

		private void ExecOsoba(ExecRecordRequest request, Zamestnanec obj, out ExecRecordResponse response)
		{
			// A new request is built around obj.Osoba, copying the exec type, user and flags from
			// the original request.
			new OsobaService(dataAccess).ExecRecord(new ExecRecordRequest(obj.Osoba, request.ExecType, request.IdUzivatel, request.ExecTroubles, request.CheckDuplicity, request.CheckTime), out response);
		}

		protected override Zamestnanec AfterSelect(Zamestnanec obj, MethodType typ, DbDataReader reader)
		{
			// No extra processing is done on a selected record; it is returned unchanged.
			return obj;
		}

		/// <summary>
		/// Explicit interface members forward to the inherited GetEditRecords and GetEditRecord.
		/// </summary>
		List<EditRecord> IAgendaService.GetEditRecords(List<Guid> idRecords)
		{
			return GetEditRecords(idRecords);
		}

		EditRecord IAgendaService.GetEditRecord(Guid id, Guid idUzivatel, bool history)
		{
			return GetEditRecord(id, idUzivatel, history);
		}
	}
}
