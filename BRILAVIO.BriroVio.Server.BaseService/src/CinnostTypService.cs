/*
 * Serves the records of agenda 27 on the server: reads one record or a list through stored
 * procedures, and inserts, updates, deletes and restores records. ExecRecord dispatches a client
 * request by its ExecType to the private Insert, Update or Delete, and each of these returns early
 * with the response of its checks when a check yields one. Reading maps each row through
 * RowDataReader, copies the user-defined columns of the agenda, and runs AfterSelect between
 * LockChanging and UnlockChanging. RestoreRecord reads the history row with Get(..., true), gives
 * it the live id and inserts it with the ObnovaZaznamu flag set. All commands run on the
 * dataAccess field.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.Common;

using BRILAVIO.BriroVio.Server.BaseDbObjects;
using BRILAVIO.BriroVio.Server.GlobalService;
using BRILAVIO.BriroVio.Client.Base;
using BRILAVIO.BriroVio.Client.Global;
using BRILAVIO.BriroVio.Server.BaseDbObjects.BaseClientObjects;
using BRILAVIO.BriroVio.Client.BaseObjects;
using BRILAVIO.BriroVio.Client.Core;
using BRILAVIO.BriroVio.Client;

namespace BRILAVIO.BriroVio.Server.BaseService
{
	/// <summary>
	/// Služba typů činností (agenda 27): čtení, vložení, změna, smazání a obnova z historie.
	/// </summary>
	public class CinnostTypService : CinnostTypClient, IAgendaService
	{
		/// <summary>
		/// The agenda id passed to the user-column lookup, the restore check and ExecInsert;
		/// ID_Agenda returns it as well.
		/// </summary>
		private const int agendaId = 27;

		private BaseDataAccess dataAccess;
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
		/// Takes the shared BaseDataAccess.DataAccess; the second constructor lets a caller supply
		/// its own data access object.
		/// </summary>
		public CinnostTypService()
		{
			dataAccess = BaseDataAccess.DataAccess;
		}

		public CinnostTypService(BaseDataAccess dataAccess)
		{
			this.dataAccess = dataAccess;
		}

		/// <summary>
		/// For any ExecType other than New, Edit and Delete, no method runs and response stays
		/// null.
		/// </summary>
		public override void ExecRecord(ExecRecordRequest request, out ExecRecordResponse response)
		{
			response = null;
			switch (request.ExecType)
			{
				case ExecRecordType.New:
					this.Insert(request, out response);
					break;
				case ExecRecordType.Edit:
					this.Update(request, out response);
					break;
				case ExecRecordType.Delete:
					this.Delete(request, out response);
					break;
			}
		}

		/// <summary>
		/// Delete calls this method and turns an ExecTroublesException from it into a TakeTroubles
		/// response and any other exception into Failed. CheckBeforeDelete runs before the command
		/// is built, so the procedure is not called when the check throws.
		/// </summary>
		public override void DeleteById(Guid id, Guid idUzivatel)
		{
			// kontrola už existujících vazeb
			this.CheckBeforeDelete(id, idUzivatel);

			DbCommand cmd = dataAccess.CreateCommandProc("proc_CinnostTypDelete");

			dataAccess.CreateParameterReturn(cmd);
			dataAccess.CreateParameter(cmd, "ID_CinnostTyp", BaseDbType.Guid, ParameterDirection.Input, false, id);
			dataAccess.CreateParameter(cmd, "ID_Zmenil", BaseDbType.Guid, ParameterDirection.Input, false, idUzivatel);

			new EditOperations(this.dataAccess).ExecDelete(cmd, new CinnostTyp(id), idUzivatel);
		}

		/// <summary>
		/// Returns the first row the procedure gives, or null when it gives none. The history flag
		/// goes to the procedure and also picks the key column read below.
		/// </summary>
		public override CinnostTyp Get(Guid id, Guid idUzivatel, bool history)
		{
			CinnostTyp item;
			DbCommand cmd = this.dataAccess.CreateCommandProc("proc_CinnostTypSelect");
			
			this.dataAccess.CreateParameter(cmd, "ID_CinnostTyp", BaseDbType.Guid, ParameterDirection.Input, false, id);
			this.dataAccess.CreateParameter(cmd, "ID_Zmenil", BaseDbType.Guid, ParameterDirection.Input, false, idUzivatel);
			this.dataAccess.CreateParameter(cmd, "History", BaseDbType.Boolean, ParameterDirection.Input, false, history);
			
			List<CinnostTyp> list = new List<CinnostTyp>();
			Dictionary<string, bool> userColumns = new CommonService().GetUzivatelskeSloupce(agendaId);

			this.dataAccess.ExecuteReader(cmd,
				delegate(DbDataReader reader)
				{
					RowDataReader dataReader = new RowDataReader(reader);
					while (dataReader.ReadNext && reader.Read())
					{
						// With history set, the key is read from ID_HistCinnostTyp, so the
						// returned object carries the history row id, which RestoreRecord swaps
						// for the live id before inserting.
						item = new CinnostTyp((history ? dataReader.Get<Guid>("ID_HistCinnostTyp") : dataReader.Get<Guid>("ID_CinnostTyp")), dataReader.Get<System.DateTime>("CasZmeny"), dataReader.Get<Guid>("ID_Zmenil"), dataReader.Get<string>("Zmenil"), history);
						item.LockChanging();
						item.Nazev = dataReader.Get<string>("Nazev");
						item.Poznamka = dataReader.Get<string>("Poznamka");
						// Reading as bool? and comparing with true turns both NULL and false into
						// false.
						item.DatumOd = dataReader.Get<bool?>("DatumOd") == true;
						item.DatumDo = dataReader.Get<bool?>("DatumDo") == true;
						// Every returned column whose name is a user-defined column of agenda 27
						// is copied onto the record; columns not in that dictionary are ignored.
						for (int i = 0; i < reader.FieldCount; i++)
						{
							if (userColumns.ContainsKey(reader.GetName(i)))
							{
								item.AddUserColValue(reader.GetName(i), reader.GetValue(i));
							}
						}
						item = AfterSelect(item, MethodType.GetFull, reader);
						item.UnlockChanging(false);
						list.Add(item);
					}
				});

			return (list.Count > 0 ? list[0] : null);
		}


		/// <summary>
		/// The ids are turned into one condition string by CommonService.GetPodminka and sent as a
		/// single string parameter of length Int32.MaxValue. An empty result gives an empty list,
		/// not null.
		/// </summary>
		public override List<CinnostTyp> GetRecords(List<Guid> idRecords)
		{
			CinnostTyp item;
			DbCommand cmd = this.dataAccess.CreateCommandProc("proc_CinnostTypSelectList");

			this.dataAccess.CreateParameterString(cmd, "Podminka", BaseDbType.String, Int32.MaxValue, ParameterDirection.Input, false, new CommonService().GetPodminka(idRecords));

			Dictionary<string, bool> userColumns = new CommonService().GetUzivatelskeSloupce(agendaId);
			List<CinnostTyp> list = new List<CinnostTyp>();
			this.dataAccess.ExecuteReader(cmd,
				delegate(DbDataReader reader)
				{
					// Ordinals are looked up once per result, so the loop does not search columns
					// by name on every row; DatumOd and DatumDo are still read by name, and a NULL
					// in them reads as false.
					int iID_CinnostTyp = reader.GetOrdinal("ID_CinnostTyp");
					int iCasZmeny = reader.GetOrdinal("CasZmeny");
					int iID_Zmenil = reader.GetOrdinal("ID_Zmenil");
					int iZmenil = reader.GetOrdinal("Zmenil");
					int iNazev = reader.GetOrdinal("Nazev");
					int iPoznamka = reader.GetOrdinal("Poznamka");
					
					RowDataReader dataReader = new RowDataReader(reader);
					while (dataReader.ReadNext && reader.Read())
					{
						item = new CinnostTyp(dataReader.Get<Guid>(iID_CinnostTyp), dataReader.Get<System.DateTime>(iCasZmeny), dataReader.Get<Guid>(iID_Zmenil), dataReader.Get<string>(iZmenil), false);
						item.LockChanging();
						item.Nazev = dataReader.Get<string>(iNazev);
						item.Poznamka = dataReader.Get<string>(iPoznamka);
						item.DatumOd = dataReader.Get<bool>("DatumOd");
						item.DatumDo = dataReader.Get<bool>("DatumDo");
						for (int i = 0; i < reader.FieldCount; i++)
						{
							if (userColumns.ContainsKey(reader.GetName(i)))
							{
								item.AddUserColValue(reader.GetName(i), reader.GetValue(i));
							}
						}
						// AfterSelect is given GetShort here and GetFull in Get, so it can tell a
						// list row from a full record.
						item = AfterSelect(item, MethodType.GetShort, reader);
						item.UnlockChanging(false);
						list.Add(item);
					}
				});

			return list;
		}


		/// <summary>
		/// IsValidRestoreRecord checks the record and hands back in idObjectForExec the id of the
		/// history row to read; when it fails, restoreResult is already set and subItems is null.
		/// </summary>
		public override void RestoreRecord(Guid id, Guid idUzivatel, out ExecRestoreRecordResult restoreResult, out List<string> subItems)
		{
			// kontrola zaznamu a nejnovejsini verze zaznamu
			Guid idObjectForExec;
			if (!new EditOperations().IsValidRestoreRecord(agendaId, id, idUzivatel, out restoreResult, out idObjectForExec))
			{
				subItems = null;
				return;
			}

			// obnova zaznamu z historie
			CinnostTyp obj = this.Get(idObjectForExec, idUzivatel, true);

			// kontrola serverovych vnorenych objektu
			List<IServerEmbeddedDataPack> serverEmbeddedDataPacks = new EditOperations().GetRestoreRecordDataPacks(obj, out subItems);
			// Any entry in subItems blocks the restore: the result is Failed and the list goes
			// back to the caller.
			if (subItems.Count > 0)
			{
				restoreResult = ExecRestoreRecordResult.Failed;
				return;
			}

			try
			{
				// CopyId(id) puts the live id on the record read from history, so the insert
				// recreates the record under its original key.
				this.Insert((CinnostTyp)obj.CopyId(id), idUzivatel, serverEmbeddedDataPacks);
				subItems = null;
				restoreResult = ExecRestoreRecordResult.Succeeded;
			}
			catch (Exception e)
			{
				// Only an exception whose message is exactly "Duplicity" becomes the Duplicity
				// result; any other is thrown again as a plain Exception that carries only the
				// message.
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
		/// The restore path: unlike the request-driven Insert, it sends ObnovaZaznamu, uses
		/// MethodType.PUTNewP and calls ExecInsert with the embedded data packs. It builds no
		/// response, and the result of CheckBeforeInsert is not read here.
		/// </summary>
		private void Insert(CinnostTyp obj, Guid idUzivatel, List<IServerEmbeddedDataPack> serverEmbDataPack)
		{
			// kontrola viceuzivatelskeho pristupu
			this.CheckBeforeInsert(obj, idUzivatel);

			DbCommand cmd = this.dataAccess.CreateCommandProc("proc_CinnostTypInsert");

			this.dataAccess.CreateParameterReturn(cmd);
			this.dataAccess.CreateParameter(cmd, "ID_CinnostTyp", BaseDbType.Guid, ParameterDirection.Input, false, obj.IdRecord);
			this.dataAccess.CreateParameter(cmd, "ID_Zmenil", BaseDbType.Guid, ParameterDirection.Input, false, idUzivatel);
			// Null text is sent as an empty string; the lengths 100 and 4000 bound what the
			// procedure receives.
			this.dataAccess.CreateParameterString(cmd, "Nazev", BaseDbType.String, 100, ParameterDirection.Input, false, (obj.Nazev == null ? string.Empty : obj.Nazev));
			this.dataAccess.CreateParameterString(cmd, "Poznamka", BaseDbType.String, 4000, ParameterDirection.Input, false, (obj.Poznamka == null ? string.Empty : obj.Poznamka));
			this.dataAccess.CreateParameter(cmd, "DatumOd", BaseDbType.Boolean, ParameterDirection.Input, false, obj.DatumOd);
			this.dataAccess.CreateParameter(cmd, "DatumDo", BaseDbType.Boolean, ParameterDirection.Input, false, obj.DatumDo);

			// The request-driven Insert and Update do not send ObnovaZaznamu.
			this.dataAccess.CreateParameter(cmd, "ObnovaZaznamu", BaseDbType.Boolean, ParameterDirection.Input, false, true);

			// tvorba parametru procedury specifickych pro danou agendu
			cmd = this.ParameterModify(cmd, obj, MethodType.PUTNewP);

			new EditOperations(this.dataAccess).ExecInsert(agendaId, cmd, obj, idUzivatel, serverEmbDataPack);
			this.AfterOperation(MethodType.PUTNewP);
		}


		private void Insert(ExecRecordRequest request, out ExecRecordResponse response)
		{
			CinnostTyp obj = (CinnostTyp)request.Record;
			response = null;

			// kontrola viceuzivatelskeho pristupu
			if ((response = this.CheckBeforeInsert(obj, request.IdUzivatel, response)) != null) return;

			DbCommand cmd = this.dataAccess.CreateCommandProc("proc_CinnostTypInsert");

			this.dataAccess.CreateParameterReturn(cmd);
			this.dataAccess.CreateParameter(cmd, "ID_CinnostTyp", BaseDbType.Guid, ParameterDirection.Input, false, obj.IdRecord);
			this.dataAccess.CreateParameter(cmd, "ID_Zmenil", BaseDbType.Guid, ParameterDirection.Input, false, request.IdUzivatel);
			this.dataAccess.CreateParameterString(cmd, "Nazev", BaseDbType.String, 100, ParameterDirection.Input, false, (obj.Nazev == null ? string.Empty : obj.Nazev));
			this.dataAccess.CreateParameterString(cmd, "Poznamka", BaseDbType.String, 4000, ParameterDirection.Input, false, (obj.Poznamka == null ? string.Empty : obj.Poznamka));
			this.dataAccess.CreateParameter(cmd, "DatumOd", BaseDbType.Boolean, ParameterDirection.Input, false, obj.DatumOd);
			this.dataAccess.CreateParameter(cmd, "DatumDo", BaseDbType.Boolean, ParameterDirection.Input, false, obj.DatumDo);

			// tvorba parametru procedury specifickych pro danou agendu
			cmd = this.ParameterModify(cmd, obj, MethodType.PUTNew);

			// request.CheckDuplicity decides whether ExecInsertUpdate checks for duplicates.
			// AfterOperation runs only when the checks above did not return early.
			response = new EditOperations(this.dataAccess).ExecInsertUpdate(this, cmd, obj, request.IdUzivatel, request.CheckDuplicity);
			this.AfterOperation(MethodType.PUTNew);
		}


		/// <summary>
		/// CheckBeforeModifyOperations is given a new service built on BaseDataAccess.DataAccess,
		/// not on this instance's dataAccess. A non-null response from either check ends the update
		/// before the command is built.
		/// </summary>
		private void Update(ExecRecordRequest request, out ExecRecordResponse response)
		{
			// kontroly pred provedenim
			if ((response = new EditOperations().CheckBeforeModifyOperations(new CinnostTypService(), request)) != null) return;

			CinnostTyp obj = (CinnostTyp)request.Record;

			// kontrola viceuzivatelskeho pristupu
			if ((response = this.CheckBeforeUpdate(obj, request.IdUzivatel, response)) != null) return;

			DbCommand cmd = this.dataAccess.CreateCommandProc("proc_CinnostTypUpdate");

			this.dataAccess.CreateParameterReturn(cmd);
			this.dataAccess.CreateParameter(cmd, "ID_CinnostTyp", BaseDbType.Guid, ParameterDirection.Input, false, obj.IdRecord);
			this.dataAccess.CreateParameter(cmd, "ID_Zmenil", BaseDbType.Guid, ParameterDirection.Input, false, request.IdUzivatel);
			this.dataAccess.CreateParameterString(cmd, "Nazev", BaseDbType.String, 100, ParameterDirection.Input, false, (obj.Nazev == null ? string.Empty : obj.Nazev));
			this.dataAccess.CreateParameterString(cmd, "Poznamka", BaseDbType.String, 4000, ParameterDirection.Input, false, (obj.Poznamka == null ? string.Empty : obj.Poznamka));
			this.dataAccess.CreateParameter(cmd, "DatumOd", BaseDbType.Boolean, ParameterDirection.Input, false, obj.DatumOd);
			this.dataAccess.CreateParameter(cmd, "DatumDo", BaseDbType.Boolean, ParameterDirection.Input, false, obj.DatumDo);

			// tvorba parametru procedury specifickych pro danou agendu
			cmd = this.ParameterModify(cmd, obj, MethodType.PUTEdit);

			response = new EditOperations(this.dataAccess).ExecInsertUpdate(this, cmd, obj, request.IdUzivatel, request.CheckDuplicity);
			this.AfterOperation(MethodType.PUTEdit);
		}


		/// <summary>
		/// Both catch blocks return, so AfterOperation(MethodType.DELETE) runs only after a
		/// successful delete.
		/// </summary>
		private void Delete(ExecRecordRequest request, out ExecRecordResponse response)
		{
			// kontroly pred provedenim
			if ((response = new EditOperations().CheckBeforeModifyOperations(this, request)) != null) return;

			// mazani zaznamu
			try
			{
				// The id comes from request.IdRecordForExec, not from request.Record.
				this.DeleteById(request.IdRecordForExec, request.IdUzivatel);
				response = new ExecRecordResponse(ExecRecordResult.Succeeded);
			}
			catch (ExecTroublesException e)
			{
				response = new ExecRecordResponse(ExecRecordResult.TakeTroubles, e.Troubles);
				return;
			}
			catch (Exception)
			{
				response = new ExecRecordResponse(ExecRecordResult.Failed);
				return;
			}
			this.AfterOperation(MethodType.DELETE);
		}
	}

}
