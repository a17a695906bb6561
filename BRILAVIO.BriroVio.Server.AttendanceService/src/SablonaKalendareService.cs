/*
 * Serves SablonaKalendare records from the server side: it reads them through select procedures,
 * writes them through insert, update and delete procedures, and restores them from history.
 * ExecRecord sends each request to a private Insert, Update or Delete. Each of these runs its
 * checks, builds a stored-procedure command, lets ParameterModify adjust it, hands it to
 * EditOperations and then calls AfterOperation. Get and GetRecords turn reader rows into objects
 * between LockChanging and UnlockChanging and attach user columns chosen by agendaId.
 * RestoreRecord reloads a history version and reinserts it under the original id through the
 * private three-argument Insert. All database work goes through the dataAccess field.
 */
using System;
using System.Data;
using System.Data.Common;
using System.Collections.Generic;

using BRILAVIO.BriroVio.Client.Attendance;
using BRILAVIO.BriroVio.Client.BaseObjects;
using BRILAVIO.BriroVio.Client.Global;

using BRILAVIO.BriroVio.Server.BaseDbObjects;
using BRILAVIO.BriroVio.Server.GlobalService;

namespace BRILAVIO.BriroVio.Server.AttendanceService
{
	public class SablonaKalendareService : SablonaKalendareClient, IAgendaService
	{
		/// <summary>
		/// Agenda identifier shared by GetUzivatelskeSloupce, ExecInsert, IsValidRestoreRecord and
		/// ID_Agenda, so they all refer to the same agenda.
		/// </summary>
		private const int agendaId = 52;
    
        /// <summary>
        /// Connection used for every command this instance builds; it is set by either constructor
        /// and can be replaced later through DataAccess.
        /// </summary>
        private BaseDataAccess dataAccess;

		/// <summary>
		/// The data pack loads the items for the given parent record and user. Its Data must be a
		/// List&lt;PolozkaSablony&gt;; any other type makes the cast throw, and a null Data is
		/// returned as null.
		/// </summary>
		public override List<PolozkaSablony> GetPolozkySablony(SablonaKalendare sablona, Guid idUser)
        {
            List<PolozkaSablony> polozky = new List<PolozkaSablony>();
            SablonaPolozkaSablonyServerDataPack dataPack = new SablonaPolozkaSablonyServerDataPack();
            dataPack.ParentRecord = sablona;
            dataPack.IdUzivatel = idUser;
            dataPack.LoadData();
            polozky = (List<PolozkaSablony>)dataPack.Data;
            return polozky;
        }

		/// <summary>
		/// Same loading pattern as GetPolozkySablony, but through the planned-shift data pack with
		/// the same parent and user.
		/// </summary>
		public override List<PlanovanaSmena> GetPlanovaneSmeny(SablonaKalendare sablona, Guid idUser)
        {
            List<PlanovanaSmena> smeny = new List<PlanovanaSmena>();
            SablonaPlanovanaSmenaServerDataPack dataPack = new SablonaPlanovanaSmenaServerDataPack();
            dataPack.ParentRecord = sablona;
            dataPack.IdUzivatel = idUser;
            dataPack.LoadData();
            smeny = (List<PlanovanaSmena>)dataPack.Data;
            return smeny;
        }

		#region Vlastnosti

        /// <summary>
        /// Replacing the value redirects only commands built after the change; EditOperations
        /// objects created with the old value keep it.
        /// </summary>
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

		#region Konstruktory

        /// <summary>
        /// Uses the shared BaseDataAccess.DataAccess instance, which is also what the nested new
        /// SablonaKalendareService() in Update receives.
        /// </summary>
        public SablonaKalendareService()
        {
			dataAccess = BaseDataAccess.DataAccess;
		}

		public SablonaKalendareService(BaseDataAccess dataAccess)
		{
			this.dataAccess = dataAccess;
		}

		#endregion

		#region Metody pracovní vrstvy

        /// <summary>
        /// response stays null for any ExecType other than Insert, Update or Delete, so callers
        /// must handle a null response.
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
		/// CheckBeforeDelete runs before any command is built, so if it throws nothing reaches the
		/// database. ExecDelete receives a SablonaKalendare built only from the id, not a loaded
		/// record.
		/// </summary>
		public override void DeleteById(Guid id, Guid idUzivatel)
		{
			CheckBeforeDelete(id, idUzivatel);

			DbCommand cmd = dataAccess.CreateCommandProc("proc_SablonaKalendareDelete");

			dataAccess.CreateParameterReturn(cmd);

			dataAccess.CreateParameter(cmd, "ID_SablonaKalendare",
				BaseDbType.UniqueIdentifier, ParameterDirection.Input, false, id);
			dataAccess.CreateParameter(cmd, "ID_Zmenil",
				BaseDbType.UniqueIdentifier, ParameterDirection.Input, false, idUzivatel);

			new EditOperations(dataAccess).ExecDelete(cmd, new SablonaKalendare(id), idUzivatel);
		}

		/// <summary>
		/// The history flag is passed to the procedure and also selects which id column becomes
		/// IdRecord: ID_HistSablonaKalendare when history is true, ID_SablonaKalendare otherwise.
		/// Only the first row is returned, and null is returned when the procedure yields no rows.
		/// </summary>
		public override SablonaKalendare Get(Guid id, Guid idUzivatel, bool history)
		{
			#region Sql declaration

			DbCommand cmd = dataAccess.CreateCommandProc("proc_SablonaKalendareSelect");
			dataAccess.CreateParameter(cmd, "ID_SablonaKalendare",
				BaseDbType.UniqueIdentifier, ParameterDirection.Input, false, id);
            dataAccess.CreateParameter(cmd, "ID_Zmenil",
                BaseDbType.UniqueIdentifier, ParameterDirection.Input, false, idUzivatel);
			dataAccess.CreateParameter(cmd, "History",
				BaseDbType.Boolean, ParameterDirection.Input, false, history);

            #endregion

            List<SablonaKalendare> records = new List<SablonaKalendare>();
            // A column is attached as a user value when its name is a key here; the bool stored
            // under the key is not consulted.
            Dictionary<string, bool> dictColumns = new CommonService().GetUzivatelskeSloupce(agendaId);
            dataAccess.ExecuteReader(cmd, delegate(System.Data.Common.DbDataReader reader)
            {
                SablonaKalendare obj = null;
                RowDataReader rdr = new RowDataReader(reader);
                // rdr.ReadNext is tested before reader.Read, so when it turns false the loop stops
                // without consuming another row.
                while (rdr.ReadNext && reader.Read())
                {
                    #region Alokace a inicializace
                    obj = new SablonaKalendare(
                        rdr.Get<Guid>(history ? "ID_HistSablonaKalendare" : "ID_SablonaKalendare"),
						rdr.Get<DateTime>("CasZmeny"),
						rdr.Get<Guid>("ID_Zmenil"),
						rdr.Get<string>("Zmenil"),
						history);
                    // Properties are set while changes are locked, and the lock is released only
                    // after AfterSelect. This way loading is not treated as an edit.
                    obj.LockChanging();
					obj.Nazev = rdr.Get<System.String>("Nazev");
					// Each row triggers a separate MistniKalendarService.Get call with Guid.Empty
					// as user and history off, so n rows cost n extra lookups.
					obj.DpMistniKalendar = new MistniKalendarService().Get(rdr.Get<System.Guid>("ID_MistniKalendar"), Guid.Empty, false);
					obj.DelkaCyklu = rdr.Get<System.Int32>("DelkaCyklu");
					obj.PreskocitDenVTydnu = rdr.Get<System.Int32>("PreskocitDenVTydnu");
					obj.VynechatDenVTydnu = rdr.Get<System.Int32>("VynechatDenVTydnu");
					obj.Poznamka = rdr.Get<System.String>("Poznamka");
                    for (int i = 0; i < reader.FieldCount; i++)
                        if (dictColumns.ContainsKey(reader.GetName(i)))
                            obj.AddUserColValue(reader.GetName(i), reader.GetValue(i));
                    #endregion
                    // AfterSelect may return a different instance; its result replaces obj, so the
                    // unlock and the add apply to the returned object.
                    obj = AfterSelect(obj, MethodType.Get, reader);
                    obj.UnlockChanging();

                    records.Add(obj);
                }
            });

            if (records.Count > 0)
                return records[0];
            else
                return null;
		}
		
		/// <summary>
		/// The id list is turned into one condition string by CommonService.GetPodminka and passed
		/// with size Int32.MaxValue so a long list is not cut off. Results keep the order the
		/// reader returns, and every object is built as non-history.
		/// </summary>
		public override List<SablonaKalendare> GetRecords(List<Guid> idRecords)
		{
			DbCommand cmd = dataAccess.CreateCommandProc("proc_SablonaKalendareSelectList");
            dataAccess.CreateParameterString(cmd, "Podminka",
                BaseDbType.String, Int32.MaxValue, ParameterDirection.Input, false, new CommonService().GetPodminka(idRecords));

            Dictionary<string, bool> dictColumns = new CommonService().GetUzivatelskeSloupce(agendaId);

			List<SablonaKalendare> objekty = new List<SablonaKalendare>();
			
			dataAccess.ExecuteReader(cmd, delegate(System.Data.Common.DbDataReader reader)
			{
                SablonaKalendare obj = null;

                #region Získání pozic sloupců
				//Column ordinals
				int id_SablonaKalendare = reader.GetOrdinal("ID_SablonaKalendare");
				// Ordinals are resolved once before the loop, so each row is read by position
				// instead of by name.
				int casZmeny = reader.GetOrdinal("CasZmeny");
				int id_Zmenil = reader.GetOrdinal("ID_Zmenil");
				int zmenil = reader.GetOrdinal("Zmenil");
				int nazev = reader.GetOrdinal("Nazev");
				int id_MistniKalendar = reader.GetOrdinal("ID_MistniKalendar");
				int delkaCyklu = reader.GetOrdinal("DelkaCyklu");
				int preskocitDenVTydnu = reader.GetOrdinal("PreskocitDenVTydnu");
				int vynechatDenVTydnu = reader.GetOrdinal("VynechatDenVTydnu");
				int poznamka = reader.GetOrdinal("Poznamka");
				#endregion

                RowDataReader rdr = new RowDataReader(reader);
				while (rdr.ReadNext && reader.Read())
                { 
					obj = new SablonaKalendare(
						rdr.Get<Guid>(id_SablonaKalendare),
						rdr.Get<DateTime>(casZmeny),
						rdr.Get<Guid>(id_Zmenil),
						rdr.Get<string>(zmenil),
						false);
					obj.LockChanging();

					obj.Nazev = rdr.Get<System.String>(nazev);
					obj.DpMistniKalendar = new MistniKalendarService().Get(rdr.Get<System.Guid>(id_MistniKalendar), Guid.Empty, false);
					obj.DelkaCyklu = rdr.Get<System.Int32>(delkaCyklu);
					obj.PreskocitDenVTydnu = rdr.Get<System.Int32>(preskocitDenVTydnu);
					obj.VynechatDenVTydnu = rdr.Get<System.Int32>(vynechatDenVTydnu);
					obj.Poznamka = rdr.Get<System.String>(poznamka);
                    for (int i = 0; i < reader.FieldCount; i++)
                        if (dictColumns.ContainsKey(reader.GetName(i)))
							obj.AddUserColValue(reader.GetName(i), reader.GetValue(i));

                    obj = AfterSelect(obj, MethodType.GetRecords, reader);
					obj.UnlockChanging();
					objekty.Add(obj);
				}
			});
			
			return objekty;
		}

		/// <summary>
		/// IsValidRestoreRecord decides whether restoring is allowed and yields idRecord, the
		/// history row to read. When it refuses, restoreResult comes from that call and subItems is
		/// null.
		/// </summary>
		public override void RestoreRecord(Guid id, Guid idUzivatel, out ExecRestoreRecordResult restoreResult, out List<string> subItems)
		{
			Guid idRecord;
			if (!new EditOperations().IsValidRestoreRecord(agendaId, id, idUzivatel, out restoreResult, out idRecord))
			{
				subItems = null;
				return;
			}

            // Loads the history version, because the third argument selects the history id column
            // in Get.
            SablonaKalendare obj = this.Get(idRecord, idUzivatel, true);
            List<BaseDbObjects.BaseClientObjects.IServerEmbeddedDataPack> serverEmbDataPack = new EditOperations().GetRestoreRecordDataPacks(obj, out subItems);
            // If dependent sub-items must be restored first, nothing is inserted and the caller
            // gets RestoreItems together with their list.
            if (subItems.Count > 0)
            {
                restoreResult = ExecRestoreRecordResult.RestoreItems;
                return;
            }

            try
            {
                // CopyId(id) gives the restored object the original record id, so the insert
                // recreates the record under its old identity together with the embedded data
                // packs.
                this.Insert((SablonaKalendare)obj.CopyId(id), idUzivatel, serverEmbDataPack);

                subItems = null;
                restoreResult = ExecRestoreRecordResult.OK;
            }
            catch (Exception e)
            {
                // A failure whose message is exactly "Duplicity" becomes a Duplicity result. Any
                // other failure is rethrown as a plain Exception that carries only the message.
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
		#endregion
		
		#region Metody nepracovní vrstvy
		
		#region Insert

        /// <summary>
        /// Insert path used only by RestoreRecord. It uses the two-argument CheckBeforeInsert, sets
        /// ObnovaZaznamu to true, runs ExecInsert with agendaId and the embedded data packs, and
        /// reports MethodType.Insert to ParameterModify and AfterOperation.
        /// </summary>
        private void Insert(SablonaKalendare obj, Guid idUzivatel, List<BaseDbObjects.BaseClientObjects.IServerEmbeddedDataPack> serverEmbDataPack)
		{
			CheckBeforeInsert(obj, idUzivatel);

			DbCommand cmd = dataAccess.CreateCommandProc("proc_SablonaKalendareInsert");

			dataAccess.CreateParameterReturn(cmd);

			dataAccess.CreateParameter(cmd, "ID_SablonaKalendare",
				BaseDbType.UniqueIdentifier, ParameterDirection.Input, false, obj.IdRecord);
			dataAccess.CreateParameter(cmd, "ID_Zmenil",
				BaseDbType.UniqueIdentifier, ParameterDirection.Input, false, idUzivatel);
			// A null Nazev is sent as an empty string with size 100; Poznamka below is handled the
			// same way with size 4000.
			dataAccess.CreateParameterString(cmd, "Nazev",
                BaseDbType.String, 100, ParameterDirection.Input, false, obj.Nazev == null ? String.Empty : obj.Nazev);
			// ID_MistniKalendar is added only when a local calendar is set, so without one the
			// procedure receives no such parameter at all.
			if (obj.DpMistniKalendar != null)
				dataAccess.CreateParameter(cmd, "ID_MistniKalendar",
					BaseDbType.UniqueIdentifier, ParameterDirection.Input, false, obj.DpMistniKalendar.IdRecord);
			dataAccess.CreateParameter(cmd, "DelkaCyklu",
				BaseDbType.Int32, ParameterDirection.Input, false, obj.DelkaCyklu);
			dataAccess.CreateParameter(cmd, "PreskocitDenVTydnu",
				BaseDbType.Int32, ParameterDirection.Input, false, obj.PreskocitDenVTydnu);
			dataAccess.CreateParameter(cmd, "VynechatDenVTydnu",
				BaseDbType.Int32, ParameterDirection.Input, false, obj.VynechatDenVTydnu);
			dataAccess.CreateParameterString(cmd, "Poznamka",
				BaseDbType.String, 4000, ParameterDirection.Input, false, obj.Poznamka == null ? String.Empty : obj.Poznamka);
			//obnova
			dataAccess.CreateParameter(cmd, "ObnovaZaznamu",
				BaseDbType.Boolean, ParameterDirection.Input, false, true);

			cmd = this.ParameterModify(cmd, obj, MethodType.Insert);
			new EditOperations(dataAccess).ExecInsert(agendaId, cmd, obj, idUzivatel, serverEmbDataPack);

			this.AfterOperation(MethodType.Insert);
		}

		/// <summary>
		/// Insert path for client requests. It does not send ObnovaZaznamu, runs ExecInsertUpdate
		/// with the request's CheckDuplicity flag, and reports MethodType.InsertUpdate to both
		/// ParameterModify and AfterOperation.
		/// </summary>
		private void Insert(ExecRecordRequest request, out ExecRecordResponse response)
		{
			SablonaKalendare obj = (SablonaKalendare)request.Record;
			// CheckBeforeInsert receives this null response and returns a non-null one to stop the
			// insert; that response then goes back to the caller unchanged.
			response = null;
			
			//vyhodnotime, jestli je zmena zaveditelna
			if ((response = CheckBeforeInsert(obj, request.IdUzivatel, response)) != null)
				return;

			DbCommand cmd = dataAccess.CreateCommandProc("proc_SablonaKalendareInsert");

			dataAccess.CreateParameterReturn(cmd);

			dataAccess.CreateParameter(cmd, "ID_SablonaKalendare",
				BaseDbType.UniqueIdentifier, ParameterDirection.Input, false, obj.IdRecord);
			dataAccess.CreateParameter(cmd, "ID_Zmenil",
				BaseDbType.UniqueIdentifier, ParameterDirection.Input, false, request.IdUzivatel);
			dataAccess.CreateParameterString(cmd, "Nazev",
                BaseDbType.String, 100, ParameterDirection.Input, false, obj.Nazev == null ? String.Empty : obj.Nazev);
			if (obj.DpMistniKalendar != null)
				dataAccess.CreateParameter(cmd, "ID_MistniKalendar",
					BaseDbType.UniqueIdentifier, ParameterDirection.Input, false, obj.DpMistniKalendar.IdRecord);
			dataAccess.CreateParameter(cmd, "DelkaCyklu",
				BaseDbType.Int32, ParameterDirection.Input, false, obj.DelkaCyklu);
			dataAccess.CreateParameter(cmd, "PreskocitDenVTydnu",
				BaseDbType.Int32, ParameterDirection.Input, false, obj.PreskocitDenVTydnu);
			dataAccess.CreateParameter(cmd, "VynechatDenVTydnu",
				BaseDbType.Int32, ParameterDirection.Input, false, obj.VynechatDenVTydnu);
			dataAccess.CreateParameterString(cmd, "Poznamka",
				BaseDbType.String, 4000, ParameterDirection.Input, false, obj.Poznamka == null ? String.Empty : obj.Poznamka);
			cmd = this.ParameterModify(cmd, obj, MethodType.InsertUpdate);
			response = new EditOperations(dataAccess).ExecInsertUpdate(this, cmd, obj, request.IdUzivatel, request.CheckDuplicity);

			this.AfterOperation(MethodType.InsertUpdate);
		}

		#endregion

		#region Update

		/// <summary>
		/// Two checks run in order. CheckBeforeModifyOperations receives a freshly built
		/// SablonaKalendareService, then CheckBeforeUpdate inspects the record. A non-null response
		/// from either ends the method before any command exists.
		/// </summary>
		private void Update(ExecRecordRequest request, out ExecRecordResponse response)
        {
            if ((response = new EditOperations().CheckBeforeModifyOperations(new SablonaKalendareService(), request)) != null)
				return;
            SablonaKalendare obj = (SablonaKalendare)request.Record;


			//vyhodnotime, jestli je zmena zaveditelna
			if ((response = CheckBeforeUpdate(obj, request.IdUzivatel, response)) != null)
				return;

			DbCommand cmd = dataAccess.CreateCommandProc("proc_SablonaKalendareUpdate");

			dataAccess.CreateParameterReturn(cmd);

			dataAccess.CreateParameter(cmd, "ID_SablonaKalendare",
				BaseDbType.UniqueIdentifier, ParameterDirection.Input, false, obj.IdRecord);
			dataAccess.CreateParameter(cmd, "ID_Zmenil",
				BaseDbType.UniqueIdentifier, ParameterDirection.Input, false, request.IdUzivatel);
			dataAccess.CreateParameterString(cmd, "Nazev",
                BaseDbType.String, 100, ParameterDirection.Input, false, obj.Nazev == null ? String.Empty : obj.Nazev);
			if (obj.DpMistniKalendar != null)
				dataAccess.CreateParameter(cmd, "ID_MistniKalendar",
					BaseDbType.UniqueIdentifier, ParameterDirection.Input, false, obj.DpMistniKalendar.IdRecord);
			dataAccess.CreateParameter(cmd, "DelkaCyklu",
				BaseDbType.Int32, ParameterDirection.Input, false, obj.DelkaCyklu);
			dataAccess.CreateParameter(cmd, "PreskocitDenVTydnu",
				BaseDbType.Int32, ParameterDirection.Input, false, obj.PreskocitDenVTydnu);
			dataAccess.CreateParameter(cmd, "VynechatDenVTydnu",
				BaseDbType.Int32, ParameterDirection.Input, false, obj.VynechatDenVTydnu);
			dataAccess.CreateParameterString(cmd, "Poznamka",
				BaseDbType.String, 4000, ParameterDirection.Input, false, obj.Poznamka == null ? String.Empty : obj.Poznamka);

			cmd = this.ParameterModify(cmd, obj, MethodType.Update);
			// The response from ExecInsertUpdate is returned as is; AfterOperation runs after it
			// unless ExecInsertUpdate throws.
			response = new EditOperations(dataAccess).ExecInsertUpdate(this, cmd, obj, request.IdUzivatel, request.CheckDuplicity);

			this.AfterOperation(MethodType.Update);
        }

		#endregion

		#region Delete

		/// <summary>
		/// The record id comes from request.IdRecordForExec, not from request.Record.
		/// </summary>
		private void Delete(ExecRecordRequest request, out ExecRecordResponse response)
		{
			if ((response = new EditOperations().CheckBeforeModifyOperations(this, request)) != null)
				return;

			Guid id = request.IdRecordForExec;
			
			try
			{
				this.DeleteById(id, request.IdUzivatel);
				response = new ExecRecordResponse(ExecRecordResult.OK);
			}
			catch (ExecTroublesException ex)
			{
				response = new ExecRecordResponse(ExecRecordResult.Trouble, ex.Troubles);
				return;
			}
			catch (Exception)
			{
				response = new ExecRecordResponse(ExecRecordResult.Error);
				return;
			}

			// Reached only after a successful delete, because both catch blocks return first.
			this.AfterOperation(MethodType.Delete);
		}
		#endregion
		
		#endregion

		#region IAgendaService

		/// <summary>
		/// Explicit interface implementation that forwards to the base class, so IAgendaService
		/// callers get the same result as SablonaKalendareClient.GetEditRecords.
		/// </summary>
		List<EditRecord> IAgendaService.GetEditRecords(List<Guid> idRecords)
		{
			return base.GetEditRecords(idRecords);
		}

		/// <summary>
		/// Forwards to the base GetEditRecord with the same arguments.
		/// </summary>
		EditRecord IAgendaService.GetEditRecord(Guid id, Guid idUzivatel, bool history)
		{
			return base.GetEditRecord(id, idUzivatel, history);
		}

		#endregion
	}
}
