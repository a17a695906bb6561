/*
 * Serves order-place records: reads them through stored procedures, and handles inserts, updates,
 * deletes and restores from history. Reads load each row's linked address point and dispensary
 * through their own services, then add any user-defined columns for agenda 39. Writes go through
 * the ExecRecord dispatcher, which first checks whether another record already holds the same
 * address point. If one does, the request ends with a Troubles response naming that record instead
 * of running the procedure. Each instance works through one shared data-access object, and every
 * method builds its commands on it.
 */
using System;
using System.Xml.Serialization;
using System.Data;
using System.Data.Common;
using System.Collections.Generic;
using BaseDataAccess = BRILAVIO.BriroVio.Server.BaseDbObjects.BaseDataAccess;
using RowDataReader = BRILAVIO.BriroVio.Server.BaseDbObjects.RowDataReader;
using BaseDbType = BRILAVIO.BriroVio.Server.BaseDbObjects.BaseDbType;
using BaseClientObjects = BRILAVIO.BriroVio.Server.BaseDbObjects.BaseClientObjects;
using BaseDbObjects = BRILAVIO.BriroVio.Server.BaseDbObjects;
using Catering = BRILAVIO.BriroVio.Client.Catering;
using _BaseObjects = BRILAVIO.BriroVio.Client.BaseObjects;
using _Global = BRILAVIO.BriroVio.Client.Global;
using Global = BRILAVIO.BriroVio.Server.GlobalService;
using AccessService = BRILAVIO.BriroVio.Server.AccessService;
using Access = BRILAVIO.BriroVio.Client.Access;
using Service = BRILAVIO.BriroVio.Server.CateringService;

using BRILAVIO.BriroVio.Server.GlobalService;


namespace BRILAVIO.BriroVio.Server.CateringService
{
	public class ObjednaciMistoService : Catering.ObjednaciMistoClient, IAgendaService
	{
		#region PRIVATE DATA
		/// <summary>
		/// Agenda number for this service, returned by ID_Agenda and passed wherever the shared
		/// helpers need to know which agenda is meant (user columns, insert, restore check).
		/// </summary>
		private const int agendaId = 39;
		/// <summary>
		/// Connection used for every command built here; it is fixed by the constructor and can be
		/// replaced through the DataAccess property.
		/// </summary>
		private BaseDataAccess dataAccess;

		#endregion



		#region viz IAgendaService

		/// <summary>
		/// Setting this after construction redirects all later commands of this instance to the new
		/// access object.
		/// </summary>
		public BaseDataAccess DataAccess
		{
			get
			{
				return this.dataAccess;
			}
			set
			{
				this.dataAccess = value;
			}
		}

		public int ID_Agenda
		{
			get
			{
				return agendaId;
			}
		}

		#endregion

		#region CreateService

		/// <summary>
		/// Konstruktor
		/// </summary>
		public ObjednaciMistoService()
			: base()
		{
			// Without an explicit access object the instance falls back to the shared default from
			// BaseDataAccess.
			this.dataAccess = BaseDataAccess.DataAccess;
		}

		/// <summary>
		/// Konstruktor
		/// </summary>
		/// <param name="dataAccess">Parametr definujici pristup k datum</param>
		public ObjednaciMistoService(BaseDataAccess dataAccess)
			: base()
		{
			this.dataAccess = dataAccess;
		}
		#endregion
		#region protected UserClient

		/// <summary>
		/// Metoda testuje, jestli je korektni operace Insert.
		/// </summary>
		/// <param name="obj">vkladany objekt</param>
		/// <param name="response">Pokud se dari najit nejake problemove polozky</param>
		/// <returns>Odpoved s problemovymi polozkami, null - operace je mozna</returns>
		protected override _Global.ExecRecordResponse CheckBeforeInsert(Catering.ObjednaciMisto obj, Guid idUzivatel, _Global.ExecRecordResponse response)
		{
			// Returns another record already bound to the same address point, or null when the
			// record has no address point or none is found.
			Catering.ObjednaciMisto existujiciObjedMisto = Check_AdresovyBod(obj, idUzivatel);

			if (existujiciObjedMisto != null)
			{
				// The conflicting record travels back inside the troubles payload so the caller
				// can show which order place already uses the address point.
				return new _Global.ExecRecordResponse(_Global.ExecRecordResult.Troubles, new Catering.ObjednaciMistoExecRecordTroubles(existujiciObjedMisto));
			}

			// Null means the insert may continue; the incoming response argument is not consulted.
			return null;
		}


		/// <summary>
		/// Metoda testuje, jestli je korektni operace Update.
		/// </summary>
		/// <param name="obj">upravovany objekt</param>
		/// <param name="response">Pokud se dari najit nejake problemove polozky</param>
		/// <returns>Odpoved s problemovymi polozkami, null - operace je mozna</returns>
		protected override _Global.ExecRecordResponse CheckBeforeUpdate(Catering.ObjednaciMisto obj, Guid idUzivatel, _Global.ExecRecordResponse response)
		{
			// Same address-point check as for insert, so an edit cannot move a record onto an
			// address point another record already holds.
			Catering.ObjednaciMisto existujiciObjedMisto = Check_AdresovyBod(obj, idUzivatel);

			if (existujiciObjedMisto != null)
			{
				return new _Global.ExecRecordResponse(_Global.ExecRecordResult.Troubles, new Catering.ObjednaciMistoExecRecordTroubles(existujiciObjedMisto));
			}

			return null;

		}
		
		/// <summary>
		/// Asks the database which order place is tied to the given address point and loads that
		/// record in full, or returns null.
		/// </summary>
		private Catering.ObjednaciMisto Check_AdresovyBod(Catering.ObjednaciMisto objednaciMisto, Guid idUzivatel)
		{
			Guid? idObjednaciMisto;

			// A record without an address point cannot conflict, so no query is run.
			if (objednaciMisto.AdresovyBod == null)
				return null;

			Catering.ObjednaciMisto objMisto = null;

			idObjednaciMisto = null;

			// sestaveni prikazu
			DbCommand cmd = this.dataAccess.CreateCommandProc("proc_ObjednaciMisto_CheckAdresovyBod");
			// The record's own id is sent together with the address point id.
			this.dataAccess.CreateParameter(cmd, "@qIdObjednaciMisto", BaseDbType.Guid, ParameterDirection.Input, false, objednaciMisto.IdRecord);
			this.dataAccess.CreateParameter(cmd, "@qIdAdresovyBod", BaseDbType.Guid, ParameterDirection.Input, false, objednaciMisto.AdresovyBod.IdRecord);



			// provedeni dotazu
			this.dataAccess.ExecuteReader(cmd, delegate(DbDataReader reader)
			{
				// Only the first row is read; its first column must hold a Guid, and any further
				// rows are ignored.
				if (reader.Read())
				{
					idObjednaciMisto = reader.GetGuid(0);
				}
			});

			if (idObjednaciMisto != null)
				objMisto = (Catering.ObjednaciMisto)this.GetEditRecord((Guid)idObjednaciMisto, idUzivatel, false); 

			return objMisto;
		} 

		#endregion

		#region public UserClient
		/// <param name="request">Pozadavek s parametry katalogu</param>
		/// <param name="response">Odpoved s nasatvenymi navratovymi hodnotomi</param>
		public override void ExecRecord(_Global.ExecRecordRequest request, out _Global.ExecRecordResponse response)
		{
			// Exec types other than Insert, Update and Delete fall through the switch and leave
			// the response null.
			response = null;

			switch (request.ExecType)
			{
				case _Global.ExecRecordType.Insert:
					this.Insert(request, out response);
					break;
				case _Global.ExecRecordType.Update:
					this.Update(request, out response);
					break;
				case _Global.ExecRecordType.Delete:
					this.Delete(request, out response);
					break;
			}
		}


		/// <param name="id">ID objektu pro smazani</param>
		public override void DeleteById(Guid id, Guid idUzivatel)
		{
			// The pre-delete check runs before the procedure is built.
			this.CheckBeforeDelete(id, idUzivatel);
			DbCommand cmd = this.dataAccess.CreateCommandProc("proc_ObjednaciMistoDelete");
			// A return-value parameter is added so EditOperations can read the procedure's result
			// code.
			this.dataAccess.CreateParameterReturn(cmd);
			this.dataAccess.CreateParameter(cmd, "ID_ObjednaciMisto", BaseDbType.Guid, ParameterDirection.Input, false, id);
			this.dataAccess.CreateParameter(cmd, "ID_Zmenil", BaseDbType.Guid, ParameterDirection.Input, false, idUzivatel);
			// A record carrying only the id is enough for ExecDelete, which receives the command,
			// that record and the user.
			new GlobalService.EditOperations(this.dataAccess).ExecDelete(cmd, new Catering.ObjednaciMisto(id), idUzivatel);
		}


		/// <summary>
		/// Vybira zaznam z databaze
		/// </summary>
		/// <param name="id">Identifikace vybiraneho objektu</param>
		/// <param name="idUzivatel">ID aktualniho uzivatele</param>
		/// <param name="history">Pri true funkce vraci historii zaznamu</param>
		/// <returns>Instance pozadovaneho objektu</returns>
		public override Catering.ObjednaciMisto Get(Guid id, Guid idUzivatel, bool history)
		{
			Catering.ObjednaciMisto obj;
			// The same procedure serves both the live table and the history table; the History
			// flag chooses which one.
			DbCommand cmd = this.dataAccess.CreateCommandProc("proc_ObjednaciMistoSelect");
			this.dataAccess.CreateParameter(cmd, "ID_ObjednaciMisto", BaseDbType.Guid, ParameterDirection.Input, false, id);
			this.dataAccess.CreateParameter(cmd, "ID_Zmenil", BaseDbType.Guid, ParameterDirection.Input, false, idUzivatel);
			this.dataAccess.CreateParameter(cmd, "History", BaseDbType.Bool, ParameterDirection.Input, false, history);

			List<Catering.ObjednaciMisto> result = new List<Catering.ObjednaciMisto>();
			// Names of the agenda's user-defined columns; any result column whose name is a key
			// here is copied onto the record as-is.
			Dictionary<string, bool> uzivatelskeSloupce = new GlobalService.CommonService().GetUzivatelskeSloupce(agendaId);
			this.dataAccess.ExecuteReader(cmd, delegate(DbDataReader reader)
			{
				RowDataReader row = new RowDataReader(reader);
				// RowDataReader.ReadNext is tested before reader.Read, so the row helper decides
				// first whether to advance.
				while (row.ReadNext && reader.Read())
				{
					// When history is true the key comes from ID_HistObjednaciMisto, so the
					// returned record carries the history row's id, not the live id.
					obj = new Catering.ObjednaciMisto
					  (
						row.Get<Guid>(history ? "ID_HistObjednaciMisto" : "ID_ObjednaciMisto"),
						row.Get<DateTime>("CasZmeny"),
						row.Get<Guid>("ID_Zmenil"),
						row.Get<string>("Zmenil"),
						history
					  );
					// Properties are filled between LockChanging and UnlockChanging(false), so
					// loading values is not treated as a user edit.
					obj.LockChanging();
					obj.Poznamka = row.Get<string>("Poznamka");
					obj.Oznaceni = row.Get<string>("Oznaceni");
					obj.Nazev = row.Get<string>("Nazev");
					// A null ID_AdresovyBod leaves the property null; otherwise the address point
					// is fetched with a further service call per row, with an empty user id and no
					// history.
					obj.AdresovyBod = row.Get<Guid?>("ID_AdresovyBod") == null ? null : new AccessService.AdresovyBodService().Get(row.Get<Guid>("ID_AdresovyBod"), Guid.Empty, false);
					// The dispensary is resolved the same way, with its own lookup for each row
					// that has one.
					obj.Vydejna = row.Get<Guid?>("ID_Vydejna") == null ? null : new Service.VydejnaService().Get(row.Get<Guid>("ID_Vydejna"), Guid.Empty, false);					
					obj.ZobrazitVsechnyDruhyJidlaNajednou = row.Get<Boolean>("ZobrazitVsechnyDruhyJidlaNajednou");					
					obj.ZobrazovatCenyJidel = row.Get<Boolean>("ZobrazovatCenyJidel");

					// Every field of the row is checked by name, so a user column that is missing
					// from the result is simply not added.
					for (int f = 0; f < reader.FieldCount; f++)
					{
						if (uzivatelskeSloupce.ContainsKey(reader.GetName(f)))
						{
							obj.AddUserColValue(reader.GetName(f), reader.GetValue(f));
						}
					}

					// AfterSelect may return a different instance, and that returned object is the
					// one kept.
					obj = AfterSelect(obj, _Global.MethodType.Get, reader);
					obj.UnlockChanging(false);
					result.Add(obj);
				}
			});

			// Only the first row counts; an unknown id gives null, not an exception.
			return result.Count > 0 ? result[0] : null;
		}


		/// <param name="idRecords">Seznam ID pozadavanch objektu</param>
		/// <returns>Vraci seznam pozadovanch objektu</returns>
		public override List<Catering.ObjednaciMisto> GetRecords(List<Guid> idRecords)
		{
			Catering.ObjednaciMisto obj;
			DbCommand cmd = this.dataAccess.CreateCommandProc("proc_ObjednaciMistoSelectList");
			// The id list is turned into a single condition string by CommonService, sent with no
			// length limit (int.MaxValue).
			this.dataAccess.CreateParameterString(cmd, "Podminka", BaseDbType.String, int.MaxValue, ParameterDirection.Input, false, new GlobalService.CommonService().GetPodminka(idRecords));
			Dictionary<string, bool> uzivatelskeSloupce = new GlobalService.CommonService().GetUzivatelskeSloupce(agendaId);

			List<Catering.ObjednaciMisto> result = new List<Catering.ObjednaciMisto>();
			this.dataAccess.ExecuteReader(cmd, delegate(DbDataReader reader)
			{
				// Column positions are looked up once per result set, not once per row; a missing
				// column makes GetOrdinal throw before any row is read.
				int IndexID_ObjednaciMisto = reader.GetOrdinal("ID_ObjednaciMisto");
				int IndexCasZmeny = reader.GetOrdinal("CasZmeny");
				int IndexID_Zmenil = reader.GetOrdinal("ID_Zmenil");
				int IndexZmenil = reader.GetOrdinal("Zmenil");

				int IndexPoznamka = reader.GetOrdinal("Poznamka");
				int IndexOznaceni = reader.GetOrdinal("Oznaceni");
				int IndexNazev = reader.GetOrdinal("Nazev");
				int IndexID_AdresovyBod = reader.GetOrdinal("ID_AdresovyBod");
				int IndexID_Vydejna = reader.GetOrdinal("ID_Vydejna");
				int IndexZobrazitVsechnyDruhyJidlaNajednou = reader.GetOrdinal("ZobrazitVsechnyDruhyJidlaNajednou");
				int IndexZobrazovatCenyJidel = reader.GetOrdinal("ZobrazovatCenyJidel");

				RowDataReader row = new RowDataReader(reader);
				while (row.ReadNext && reader.Read())
				{
					// The history flag is always false here, so the list holds current records
					// keyed by ID_ObjednaciMisto.
					obj = new Catering.ObjednaciMisto
					(
						row.Get<Guid>(IndexID_ObjednaciMisto),
						row.Get<DateTime>(IndexCasZmeny),
						row.Get<Guid>(IndexID_Zmenil),
						row.Get<string>(IndexZmenil),
						false
					);
					obj.LockChanging();
					obj.Poznamka = row.Get<string>(IndexPoznamka);
					obj.Oznaceni = row.Get<string>(IndexOznaceni);
					obj.Nazev = row.Get<string>(IndexNazev);
					// As in Get, each linked address point and dispensary costs its own service
					// call per row.
					obj.AdresovyBod = row.Get<Guid?>(IndexID_AdresovyBod) == null ? null : new AccessService.AdresovyBodService().Get(row.Get<Guid>(IndexID_AdresovyBod), Guid.Empty, false);
					obj.Vydejna = row.Get<Guid?>(IndexID_Vydejna) == null ? null : new Service.VydejnaService().Get(row.Get<Guid>(IndexID_Vydejna), Guid.Empty, false); 
					obj.ZobrazitVsechnyDruhyJidlaNajednou = row.Get<Boolean>(IndexZobrazitVsechnyDruhyJidlaNajednou);
					obj.ZobrazovatCenyJidel = row.Get<Boolean>(IndexZobrazovatCenyJidel);

					int f;
					for (f = 0; f < reader.FieldCount; f++)
						if (uzivatelskeSloupce.ContainsKey(reader.GetName(f)))
							obj.AddUserColValue(reader.GetName(f), reader.GetValue(f));

					obj = AfterSelect(obj, _Global.MethodType.GetRecords, reader);
					obj.UnlockChanging(false);
					result.Add(obj);
				}
			});
			// Ids with no matching row are simply absent, so the list can be shorter than
			// idRecords, or empty.
			return result;
		}



		/// <param name="id">Identifikace polozky ke stazeni z archivu</param>
		/// <param name="idUzivatel">Identifikace pozadujiciho uzivatele</param>
		public override void RestoreRecord(Guid id, Guid idUzivatel, out _Global.ExecRestoreRecordResult restoreResult,
			out List<string> subItems)
		{
			Guid idHistorie;
			// The validity check reports the result itself and hands back the id of the history
			// row to restore; on failure nothing is read or written.
			if (!new GlobalService.EditOperations().IsValidRestoreRecord(agendaId, id, idUzivatel, out restoreResult, out idHistorie))
			{
				subItems = null;
				return;
			}

			// The archived version is read from the history table.
			Catering.ObjednaciMisto _obj = this.Get(idHistorie, idUzivatel, true);

			// Dependent items that would block the restore are collected into subItems; any entry
			// stops the restore with Depedencies.
			List<BaseClientObjects.IServerEmbeddedDataPack> ServerEmbDataPack = new GlobalService.EditOperations().GetRestoreRecordDataPacks(_obj, out subItems);
			if (subItems.Count > 0)
			{
				restoreResult = _Global.ExecRestoreRecordResult.Depedencies;
				return;
			}

			try
			{
				// CopyId gives the archived data the original record id, so the restored record
				// comes back under its old identity; the insert also stores the embedded data
				// packs.
				this.Insert((Catering.ObjednaciMisto)_obj.CopyId(id), idUzivatel, ServerEmbDataPack);	
				subItems = null;
				restoreResult = _Global.ExecRestoreRecordResult.Ok;
			}
			catch (Exception error)
			{
				// A failure whose message is exactly "Duplicity" becomes the Duplicity result; the
				// message text is the only thing matched.
				if (error.Message == "Duplicity")
				{
					restoreResult = _Global.ExecRestoreRecordResult.Duplicity;
					subItems = null;
				}
				else
				{
					// Any other failure reaches the caller as a plain Exception that carries only
					// the original message.
					throw new Exception(error.Message);
				}
			}
		}
		#endregion


		#region private UserClient


		/// <summary>
		/// Insert path used by RestoreRecord: it sends ObnovaZaznamu true and runs ExecInsert with
		/// the embedded data packs, not the insert-or-update path of client requests.
		/// </summary>
		private void Insert(Catering.ObjednaciMisto obj, Guid idUzivatel, List<BaseClientObjects.IServerEmbeddedDataPack> serverEmbDataPack)
		{
			this.CheckBeforeInsert(obj, idUzivatel);

			DbCommand cmd = this.dataAccess.CreateCommandProc("proc_ObjednaciMistoInsert");
			this.dataAccess.CreateParameterReturn(cmd);
			this.dataAccess.CreateParameter(cmd, "ID_ObjednaciMisto", BaseDbType.Guid, ParameterDirection.Input, false, obj.IdRecord);
			this.dataAccess.CreateParameter(cmd, "ID_Zmenil", BaseDbType.Guid, ParameterDirection.Input, false, idUzivatel);
			// Null text is sent as an empty string; the length limits are 4000 for the note and
			// 100 for the label and the name.
			this.dataAccess.CreateParameterString(cmd, "Poznamka", BaseDbType.String, 4000, ParameterDirection.Input, false, obj.Poznamka == null ? string.Empty : obj.Poznamka);
			this.dataAccess.CreateParameterString(cmd, "Oznaceni", BaseDbType.String, 100, ParameterDirection.Input, false, obj.Oznaceni == null ? string.Empty : obj.Oznaceni);
			this.dataAccess.CreateParameterString(cmd, "Nazev", BaseDbType.String, 100, ParameterDirection.Input, false, obj.Nazev == null ? string.Empty : obj.Nazev);
			// The address point and dispensary parameters are added only when the reference is
			// set.
			if (obj.AdresovyBod != null)
			{
				this.dataAccess.CreateParameter(cmd, "ID_AdresovyBod", BaseDbType.Guid, ParameterDirection.Input, true, obj.AdresovyBod.IdRecord);
			}
			if (obj.Vydejna != null)
			{
				this.dataAccess.CreateParameter(cmd, "ID_Vydejna", BaseDbType.Guid, ParameterDirection.Input, true, obj.Vydejna.IdRecord);
			}
            this.dataAccess.CreateParameter(cmd, "ZobrazitVsechnyDruhyJidlaNajednou", BaseDbType.Bool, ParameterDirection.Input, true, obj.ZobrazitVsechnyDruhyJidlaNajednou);
            this.dataAccess.CreateParameter(cmd, "ZobrazovatCenyJidel", BaseDbType.Bool, ParameterDirection.Input, true, obj.ZobrazovatCenyJidel);

			this.dataAccess.CreateParameter(cmd, "ObnovaZaznamu", BaseDbType.Bool, ParameterDirection.Input, false, true);
			// ParameterModify gets the finished command and the method type and returns the
			// command that is actually executed.
			cmd = this.ParameterModify(cmd, obj, _Global.MethodType.Insert);
			new GlobalService.EditOperations(this.dataAccess).ExecInsert(agendaId, cmd, obj, idUzivatel, serverEmbDataPack);

			// AfterOperation runs only when ExecInsert returns without throwing.
			AfterOperation(_Global.MethodType.Insert);
		}



		/// <param name="request">Pozadavek na vlozeni zaznamu</param>
		/// <param name="response">Vysledek operace s navratovymi hodnotami</param>
		private void Insert(_Global.ExecRecordRequest request, out _Global.ExecRecordResponse response)
		{
			// The request record is cast directly, so a record of another type throws
			// InvalidCastException.
			Catering.ObjednaciMisto _obj = (Catering.ObjednaciMisto)request.Record;

			response = null;

			// A conflict on the address point ends the insert before any command is built and
			// returns Troubles with the conflicting point.
			if ((response = this.CheckBeforeInsert(_obj, request.IdUzivatel, response)) != null)
			{
				return;
			}

			DbCommand cmd = this.dataAccess.CreateCommandProc("proc_ObjednaciMistoInsert");
			this.dataAccess.CreateParameterReturn(cmd);
			this.dataAccess.CreateParameter(cmd, "ID_ObjednaciMisto", BaseDbType.Guid, ParameterDirection.Input, false, _obj.IdRecord);
			this.dataAccess.CreateParameter(cmd, "ID_Zmenil", BaseDbType.Guid, ParameterDirection.Input, false, request.IdUzivatel);
			this.dataAccess.CreateParameterString(cmd, "Poznamka", BaseDbType.String, 4000, ParameterDirection.Input, false, _obj.Poznamka == null ? string.Empty : _obj.Poznamka);
			this.dataAccess.CreateParameterString(cmd, "Oznaceni", BaseDbType.String, 100, ParameterDirection.Input, false, _obj.Oznaceni == null ? string.Empty : _obj.Oznaceni);
			this.dataAccess.CreateParameterString(cmd, "Nazev", BaseDbType.String, 100, ParameterDirection.Input, false, _obj.Nazev == null ? string.Empty : _obj.Nazev);
			if (_obj.AdresovyBod != null)
			{
				this.dataAccess.CreateParameter(cmd, "ID_AdresovyBod", BaseDbType.Guid, ParameterDirection.Input, true, _obj.AdresovyBod.IdRecord);
			}
			if (_obj.Vydejna != null)
			{
				this.dataAccess.CreateParameter(cmd, "ID_Vydejna", BaseDbType.Guid, ParameterDirection.Input, true, _obj.Vydejna.IdRecord);
			}
            this.dataAccess.CreateParameter(cmd, "ZobrazitVsechnyDruhyJidlaNajednou", BaseDbType.Bool, ParameterDirection.Input, true, _obj.ZobrazitVsechnyDruhyJidlaNajednou);
            this.dataAccess.CreateParameter(cmd, "ZobrazovatCenyJidel", BaseDbType.Bool, ParameterDirection.Input, true, _obj.ZobrazovatCenyJidel);

			// Client inserts run as InsertUpdate, and ExecInsertUpdate gets this service and the
			// request's CheckDuplicity flag.
			cmd = this.ParameterModify(cmd, _obj, _Global.MethodType.InsertUpdate);
			response = new GlobalService.EditOperations(this.dataAccess).ExecInsertUpdate(this, cmd, _obj, request.IdUzivatel, request.CheckDuplicity);

			AfterOperation(_Global.MethodType.InsertUpdate);
		}



		/// <param name="request">Pozadavek na zmenu zaznamu</param>
		/// <param name="response">Vysledek operace s navratovymi hodnotami</param>
		private void Update(_Global.ExecRecordRequest request, out _Global.ExecRecordResponse response)
		{
			// General modify checks run on a new service instance with the default data access,
			// not this instance's access object; a non-null response ends the update.
			if ((response = new GlobalService.EditOperations().CheckBeforeModifyOperations(new Service.ObjednaciMistoService(), request)) != null)
				return;

			Catering.ObjednaciMisto _obj = (Catering.ObjednaciMisto)request.Record;

			// After the general checks, the address-point conflict is tested with the new values.
			if ((response = this.CheckBeforeUpdate(_obj, request.IdUzivatel, response)) != null)
			{
				return;
			}

			DbCommand cmd = this.dataAccess.CreateCommandProc("proc_ObjednaciMistoUpdate");
			this.dataAccess.CreateParameterReturn(cmd);
			this.dataAccess.CreateParameter(cmd, "ID_ObjednaciMisto", BaseDbType.Guid, ParameterDirection.Input, false, _obj.IdRecord);
			this.dataAccess.CreateParameter(cmd, "ID_Zmenil", BaseDbType.Guid, ParameterDirection.Input, false, request.IdUzivatel);
			this.dataAccess.CreateParameterString(cmd, "Poznamka", BaseDbType.String, 4000, ParameterDirection.Input, false, _obj.Poznamka == null ? string.Empty : _obj.Poznamka);
			this.dataAccess.CreateParameterString(cmd, "Oznaceni", BaseDbType.String, 100, ParameterDirection.Input, false, _obj.Oznaceni == null ? string.Empty : _obj.Oznaceni);
			this.dataAccess.CreateParameterString(cmd, "Nazev", BaseDbType.String, 100, ParameterDirection.Input, false, _obj.Nazev == null ? string.Empty : _obj.Nazev);
			if (_obj.AdresovyBod != null)
			{
				this.dataAccess.CreateParameter(cmd, "ID_AdresovyBod", BaseDbType.Guid, ParameterDirection.Input, true, _obj.AdresovyBod.IdRecord);
			}
			if (_obj.Vydejna != null)
			{
				this.dataAccess.CreateParameter(cmd, "ID_Vydejna", BaseDbType.Guid, ParameterDirection.Input, true, _obj.Vydejna.IdRecord);
			}
            this.dataAccess.CreateParameter(cmd, "ZobrazitVsechnyDruhyJidlaNajednou", BaseDbType.Bool, ParameterDirection.Input, true, _obj.ZobrazitVsechnyDruhyJidlaNajednou);
            this.dataAccess.CreateParameter(cmd, "ZobrazovatCenyJidel", BaseDbType.Bool, ParameterDirection.Input, true, _obj.ZobrazovatCenyJidel);

			// From here on, the command is built and run exactly as on the insert path, with only
			// the procedure name and method type changed.
			cmd = this.ParameterModify(cmd, _obj, _Global.MethodType.Update);
			response = new GlobalService.EditOperations(this.dataAccess).ExecInsertUpdate(this, cmd, _obj, request.IdUzivatel, request.CheckDuplicity);

			AfterOperation(_Global.MethodType.Update);
		}


		/// <summary>
		/// Vymaze zaznam s tabulky
		/// </summary>
		/// <param name="request">Pozadavek o smazani zaznamu</param>
		/// <param name="response">Vysledek operace s navratovymi hodnotami</param>
		private void Delete(_Global.ExecRecordRequest request, out _Global.ExecRecordResponse response)
		{
			// A non-null response from the shared checks stops the delete before anything is
			// removed.
			response = new GlobalService.EditOperations().CheckBeforeModifyOperations(this, request);
			if (response != null)
				return;

			try
			{
				this.DeleteById(request.IdRecordForExec, request.IdUzivatel);
				response = new _Global.ExecRecordResponse(_Global.ExecRecordResult.Ok);
			}
			catch (_Global.ExecTroublesException etroube)
			{
				// Troubles thrown during the delete go back to the client as a Troubles response
				// carrying the exception's troubles.
				response = new _Global.ExecRecordResponse(_Global.ExecRecordResult.Troubles, etroube.Troubles);
				return;
			}
			catch (Exception)
			{
				// Any other exception becomes a bare Error response with no details.
				response = new _Global.ExecRecordResponse(_Global.ExecRecordResult.Error);
				return;
			}
			// Only reached after a successful delete, because both catch blocks return first.
			AfterOperation(_Global.MethodType.Delete);
		}
		#endregion

		#region IAgendaService Members



		/// <summary>
		/// Explicit interface members forward to the base class methods.
		/// </summary>
		List<_BaseObjects.EditRecord> IAgendaService.GetEditRecords(List<Guid> idRecords)
		{
			return base.GetEditRecords(idRecords);
		}

		_BaseObjects.EditRecord IAgendaService.GetEditRecord(Guid id, Guid idUzivatel, bool history)
		{
			return base.GetEditRecord(id, idUzivatel, history);
		}

		#endregion
	}
}
