/*
 * Server-side data service for organisation-structure records. It reads them through stored
 * procedures into OrganizacniStruktura objects, and it also inserts, updates, deletes and restores
 * them. Port requests enter through ExecRecord, which dispatches to the private Insert, Update or
 * Delete. Each of these runs a check first, builds a stored-procedure command, lets
 * ParameterModify adjust it, hands it to EditOperations and then calls AfterOperation. The checks
 * are parent validity via IsValidNadStruktura and IsRoot, or the root-deletion guard. Get and
 * GetRecords read rows and also load the parent record recursively, the type, user-defined columns
 * and ImageIndex. RestoreRecord reads a history copy and reinserts it under the original id.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.Common;
using BRILAVIO.BriroVio.Client.Global;
using BRILAVIO.BriroVio.Client.Base;
using BRILAVIO.BriroVio.Client.BaseObjects;
using BRILAVIO.BriroVio.Server.BaseDbObjects;
using BRILAVIO.BriroVio.Server.BaseDbObjects.BaseClientObjects;
using BRILAVIO.BriroVio.Server.GlobalService;

namespace BRILAVIO.BriroVio.Server.BaseService
{
	/// <summary>
	/// Serverová služba agendy organizační struktury.
	/// </summary>
	public class OrganizacniStrukturaService : OrganizacniStrukturaClient, IAgendaService
	{
		#region interface iIAgendaService

		/// <summary>
		/// Agenda key passed to every stored procedure and CommonService call in this class and
		/// returned by ID_Agenda. It is a constant, so all instances share it.
		/// </summary>
		private const int agendaId = 0;

        /// <summary>
        /// Data access used for every command this instance builds, set by either constructor or
        /// the DataAccess setter. Nested loads in Get, GetRecords and GetRoot create new services,
        /// which use BaseDataAccess.DataAccess instead of this field.
        /// </summary>
        private BaseDataAccess dataAccess;

        /// <summary>
        /// Implementace Db metod pro metody v třídě Edit.
        /// </summary>
        public BaseDataAccess DataAccess
        {
            get
            {
                return dataAccess;
            }
            set
            {
                // Replacing the data access affects only commands created after the assignment,
                // since no command is kept in the instance.
                dataAccess = value;
            }
        }

        /// <summary>
        /// Id agendy.
        /// </summary>
        public int ID_Agenda
        {
            get
            {
                return agendaId;
            }
        }
       

        #endregion interface iIAgendaService

        //*****************************************************************
        // Private methods - checks
        //*****************************************************************
        #region Private methods - checks
        
        /// <summary>
        /// Implementace kontroly před mazáním záznamu
        /// </summary>
        /// <param name="id">Id mazaného záznamu</param>
        /// <param name="idUzivatel"></param>
        protected override void CheckBeforeDelete(Guid id, Guid idUzivatel)
        {
            // The root check runs only when CommonService reports the id as a current record; for
            // any other id the method returns without calling proc_IsRoot. Deleting the root
            // throws ExecTroublesException, which Delete turns into a CustomValidation response,
            // while a direct DeleteById caller receives the exception itself.
            if (new CommonService().IsCurrentRecord(agendaId, id))
                if (IsRoot(id))
                    throw new ExecTroublesException(new OrganizacniStrukturaExecRecordTroubles(true), "Root delete");
            
        }

        /// <summary>
        /// Implementace kontroly před vložením záznamu
        /// </summary>
        /// <param name="obj"></param>
        /// <param name="idUzivatel"></param>
        protected override void CheckBeforeInsert(OrganizacniStruktura obj, Guid idUzivatel)
        {
            // Void overload used by the restore path. An invalid parent aborts with a plain
            // Exception instead of a response, so RestoreRecord treats it as a non-"Duplicity"
            // failure and rethrows it. The ?. after the cast passes null when no parent is set.
            if (!IsValidNadStruktura(obj.IdRecord, ((EditRecord)obj.NadStruktura)?.IdRecord))
                throw new Exception("Error DB consistence");
        }

        /// <summary>
        /// Načtení činností organizační struktury.
        /// </summary>
        /// <param name="organizacniStruktura"></param>
        public override List<ObjektCinnost> GetCinnosti(OrganizacniStruktura organizacniStruktura)
        {
            // Loads activities through a server data pack tied to the given record. ParentRecord
            // must be set before LoadData, and Data is cast to List<ObjektCinnost>.
            ObjektCinnostServerDataPack objektCinnostDataPack = new ObjektCinnostServerDataPack();
            objektCinnostDataPack.ParentRecord = organizacniStruktura;
            objektCinnostDataPack.LoadData();
            return (List<ObjektCinnost>)objektCinnostDataPack.Data;
        }

        /// <summary>
        /// Nažtení kořene struktury.
        /// </summary>
        /// <returns></returns>
        public override OrganizacniStruktura GetRoot()
        {
            // The root id comes from CommonService for this agenda. The record is read as the
            // current, non-history version with Guid.Empty as the user, through a new service on
            // the default data access; the result is null if Get finds no row.
            Guid rootId = new CommonService().GetRoot(agendaId);
            OrganizacniStruktura edR = new OrganizacniStrukturaService().Get(rootId, Guid.Empty, false);

            return edR;
        }

        /// <summary>
        /// Implementace metody CheckBeforeUpdate
        /// </summary>
        /// <param name="obj"></param>
        /// <param name="idUzivatel"></param>
        /// <param name="response"></param>
        /// <returns></returns>
        protected override ExecRecordResponse CheckBeforeUpdate(OrganizacniStruktura obj, Guid idUzivatel, ExecRecordResponse response)
        {
            // Returns null when the parent passes IsValidNadStruktura, so Update continues.
            // Otherwise it returns a CustomValidation response carrying the parent's Nazev, or "-"
            // when no parent is set. The incoming response argument is not read.
            if (!IsValidNadStruktura(obj.IdRecord, ((EditRecord)obj.NadStruktura)?.IdRecord))
            {
                ExecRecordTroubles troubles = new OrganizacniStrukturaExecRecordTroubles(obj.NadStruktura == null ? "-" : obj.NadStruktura.Nazev);
                return new ExecRecordResponse(ExecRecordResult.CustomValidation, troubles);
            }
            return null;
        }

        /// <summary>
        /// Implementace metody CheckBeforeInsert
        /// </summary>
        /// <param name="obj"></param>
        /// <param name="idUzivatel"></param>
        /// <param name="response"></param>
        /// <returns></returns>
        protected override ExecRecordResponse CheckBeforeInsert(OrganizacniStruktura obj, Guid idUzivatel, ExecRecordResponse response)
        {
            // Same check as for update, used by the port Insert; a non-null result stops the
            // insert before any command is built.
            if (!IsValidNadStruktura(obj.IdRecord, ((EditRecord)obj.NadStruktura)?.IdRecord))
            {
                ExecRecordTroubles troubles = new OrganizacniStrukturaExecRecordTroubles(obj.NadStruktura == null ? "-" : obj.NadStruktura.Nazev);
                return new ExecRecordResponse(ExecRecordResult.CustomValidation, troubles);
            }
            return null;
        }

        /// <summary>
        /// Zjištění, zda je záznam kořenem struktury.
        /// </summary>
        /// <param name="idVrchol">Id testovaného záznamu</param>
        /// <returns>True -> záznam je kořen.</returns>
        private bool IsRoot(Guid idVrchol)
        {
            DbCommand cmdSelect = dataAccess.CreateCommandProc("proc_IsRoot");
            dataAccess.CreateParameter(cmdSelect, "iIdAgenda", BaseDbType.Int32, ParameterDirection.Input, false, agendaId);
            dataAccess.CreateParameter(cmdSelect, "qIdVrchol", BaseDbType.Guid, ParameterDirection.Input, false, idVrchol);

            // Stays false if the reader callback never sets it, so an id for which the procedure
            // returns no row is reported as not root.
            bool result = false;
            dataAccess.ExecuteReader(cmdSelect, (RowDataReader dataReader) =>
            {
                result = dataReader.Get<bool>("IsRoot");
            });
            return result;
        }

        /// <summary>
        /// Kontrola platnosti nadřízené struktury.
        /// </summary>
        /// <param name="idStruktura">Id struktury</param>
        /// <param name="idNadStruktura">Id nadřízené struktury</param>
        /// <returns>True -> nadřízená struktura je platná.</returns>
        private bool IsValidNadStruktura(Guid idStruktura, Guid? idNadStruktura)
        {
            bool valid = true;
            bool isRoot = IsRoot(idStruktura);

            // First rule: only the root may lack a parent. A root with a parent, or a non-root
            // without one, is invalid at once, and no further query is made.
            if ((idNadStruktura.HasValue && isRoot) || (!idNadStruktura.HasValue && !isRoot))
            {
                valid = false;
            }
            else
            {
                // Otherwise the ids returned by proc_StrukturaSelectPodstrukturyList for this
                // record are collected, and a non-root record may not take any of them as its
                // parent. The query also runs for a root record.
                DbCommand cmdSelect = dataAccess.CreateCommandProc("proc_StrukturaSelectPodstrukturyList");
                dataAccess.CreateParameter(cmdSelect, "qIdStruktura", BaseDbType.Guid, ParameterDirection.Input, false, idStruktura);

                List<Guid> podstruktury = new List<Guid>();
                dataAccess.ExecuteReader(cmdSelect, (DbDataReader reader) =>
                {
                    int idPodstrukturaOrdinal = reader.GetOrdinal("idPodstruktura");
                    RowDataReader rw = new RowDataReader(reader);
                    // A row is read only while both RowDataReader.ReadNext and reader.Read are
                    // true; the column ordinal is resolved once before the loop.
                    while (rw.ReadNext && reader.Read())
                    {
                        podstruktury.Add(rw.Get<Guid>(idPodstrukturaOrdinal));
                    }
                });

                // In this branch a non-root record always has a parent, so .Value does not throw.
                // Example: for non-root record A with proposed parent B, the query returns {B, C},
                // so Contains(B) is true and A is invalid; a proposed parent D would be valid. A
                // root with no parent stays valid.
                if ((isRoot && idNadStruktura.HasValue) || (!isRoot && podstruktury.Contains(idNadStruktura.Value)))
                    valid = false;
            }
            return valid;
        }

        #endregion Private methods - checks

        //*****************************************************************
        // Public methods
        //*****************************************************************
        #region Public methods

        /// <summary>
        /// Konstruktor
        /// </summary>
        public OrganizacniStrukturaService()
		{
            // Parameterless constructor uses the shared BaseDataAccess.DataAccess. Get,
            // GetRecords, GetRoot and Update create helper instances this way.
            dataAccess = BaseDataAccess.DataAccess;
        }

        /// <summary>
        /// Uses the supplied data access for every command this instance creates, instead of the
        /// shared default.
        /// </summary>
        public OrganizacniStrukturaService(BaseDataAccess dataAccess)
        {            
            this.dataAccess = dataAccess;
        }

        /// <summary>
        /// Metoda volaná z portu metody Execute.
        /// </summary>
        /// <param name="request">Request s daty požadované operace.</param>
        /// <param name="response">Response s informací o proběhlé operaci.</param>
        public override void ExecRecord(ExecRecordRequest request, out ExecRecordResponse response)
        {
            // The response stays null for any ExecType other than Insert, Update or Delete.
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
                default:
                    break;
            }            
        }
        
        /// <summary>
        /// Smazání záznamu.
        /// </summary>
        /// <param name="idUzivatel"></param>
        /// <param name="id"></param>
        public override void DeleteById(Guid id, Guid idUzivatel)
        {
            // Runs the root-deletion guard first, so its exception leaves the method before any
            // command is created.
            CheckBeforeDelete(id, idUzivatel);

            // Zpracování pomocí SP
            DbCommand cmdDelete = dataAccess.CreateCommandProc("proc_OrganizacniStrukturaDelete");
            // The return parameter is added before the inputs. ExecDelete receives the command
            // together with a new OrganizacniStruktura built from the id alone.
            dataAccess.CreateParameterReturn(cmdDelete);
            dataAccess.CreateParameter(cmdDelete, "ID_OrganizacniStruktura", BaseDbType.Guid, ParameterDirection.Input, false, id);
            dataAccess.CreateParameter(cmdDelete, "ID_Zmenil", BaseDbType.Guid, ParameterDirection.Input, false, idUzivatel);
            new EditOperations(dataAccess).ExecDelete(cmdDelete, new OrganizacniStruktura(id), idUzivatel);            
        }

        /// <summary>
        /// Metoda pro načítání záznamu.
        /// </summary>
        /// <param name="id">Id načítaného záznamu.</param>
        /// <param name="history">True -> záznam je z historieDb.</param>
        /// <returns>Načtený záznam.</returns>
        public override OrganizacniStruktura Get(System.Guid id, Guid idUzivatel, bool history)
        {
            // Zpracování pomocí SP
            DbCommand cmdSelect = dataAccess.CreateCommandProc("proc_OrganizacniStrukturaSelect");
            dataAccess.CreateParameter(cmdSelect, "ID_OrganizacniStruktura", BaseDbType.Guid, ParameterDirection.Input, false, id);
            dataAccess.CreateParameter(cmdSelect, "ID_Zmenil", BaseDbType.Guid, ParameterDirection.Input, false, idUzivatel);
            dataAccess.CreateParameter(cmdSelect, "History", BaseDbType.Boolean, ParameterDirection.Input, false, history);

            List<OrganizacniStruktura> result = new List<OrganizacniStruktura>();
            // User-defined column names for this agenda. Only reader columns whose names are keys
            // here are copied into the object, and the dictionary's bool values are not used.
            Dictionary<string, bool> uzivatelskeSloupce = new CommonService().GetUzivatelskeSloupce(agendaId);

            dataAccess.ExecuteReader(cmdSelect, (reader) =>
            {
                RowDataReader rw = new RowDataReader(reader);
                while (rw.ReadNext && reader.Read())
                {
                    
                    // In history mode the record id is read from ID_HistOrganizacniStruktura,
                    // otherwise from ID_OrganizacniStruktura; the history flag is also passed to
                    // the constructor.
                    OrganizacniStruktura obj = new OrganizacniStruktura(rw.Get<Guid>(history ? "ID_HistOrganizacniStruktura" : "ID_OrganizacniStruktura"), rw.Get<DateTime>("CasZmeny"), rw.Get<Guid>("ID_Zmenil"), rw.Get<string>("Zmenil"), history);
                    // All property assignments and AfterSelect run between LockChanging and
                    // UnlockChanging(false).
                    obj.LockChanging();
                    // The parent is loaded by a recursive Get on a new service, as the current
                    // version with a Guid.Empty user. Reading one record therefore reads every
                    // ancestor up to a row with null ID_NadStruktura, one procedure call per
                    // level. The parent is the current version even when this record is read from
                    // history.
                    obj.NadStruktura = rw.Get<Guid?>("ID_NadStruktura") == null ? null : new OrganizacniStrukturaService().Get(rw.Get<Guid>("ID_NadStruktura"), Guid.Empty, false);
                    obj.Nazev = rw.Get<string>("Nazev");
                    // The type is resolved by a separate OrganizacniStrukturaTypService call for
                    // each row.
                    obj.Typ = new OrganizacniStrukturaTypService().Get(rw.Get<Guid>("ID_OrganizacniStrukturaTyp"), Guid.Empty, false);
                    obj.Poznamka = rw.Get<string>("Poznamka");
                    obj.Zkratka = rw.Get<string>("Zkratka");
                    for (int i = 0; i < reader.FieldCount; i++)
                    {
                        if (uzivatelskeSloupce.ContainsKey(reader.GetName(i))) obj.AddUserColValue(reader.GetName(i), reader.GetValue(i));
                    }

                    obj = AfterSelect(obj, MethodType.Select, reader);
                    obj.UnlockChanging(false);
                    result.Add(obj);
                }
            });
            // Only the first row is returned; the result is null when the procedure returns no
            // rows.
            return result.Count > 0 ? result[0] : null;
        }

        /// <summary>
        /// Metoda pro načítání seznamu záznamů.
        /// </summary>
        /// <param name="idRecords">Id načítaných záznamů.</param>
        /// <returns>Načtené záznamy.</returns>
        public override List<OrganizacniStruktura> GetRecords(List<Guid> idRecords)
        {
            // Zpracování pomocí SP
            DbCommand cmdSelect = dataAccess.CreateCommandProc("proc_OrganizacniStrukturaSelectList");
            // CommonService.GetPodminka turns the id list into one condition string, which is sent
            // with length int.MaxValue.
            dataAccess.CreateParameterString(cmdSelect, "Podminka", BaseDbType.String, int.MaxValue, ParameterDirection.Input, false, new CommonService().GetPodminka(idRecords));

            Dictionary<string, bool> uzivatelskeSloupce = new CommonService().GetUzivatelskeSloupce(agendaId);
            List<OrganizacniStruktura> result = new List<OrganizacniStruktura>();

            dataAccess.ExecuteReader(cmdSelect, (reader) =>
            {
                // Column ordinals are resolved once per result set rather than per row. A missing
                // column makes GetOrdinal throw before any row is read.
                int ID_OrganizacniStrukturaOrdinal = reader.GetOrdinal("ID_OrganizacniStruktura");
                int CasZmenyOrdinal = reader.GetOrdinal("CasZmeny");
                int ID_ZmenilOrdinal = reader.GetOrdinal("ID_Zmenil");
                int ZmenilOrdinal = reader.GetOrdinal("Zmenil");
                int ID_OrganizacniStruktura_NadStrukturaOrdinal = reader.GetOrdinal("ID_NadStruktura");
                int NazevOrdinal = reader.GetOrdinal("Nazev");
                int ID_OrganizacniStrukturaTypOrdinal = reader.GetOrdinal("ID_OrganizacniStrukturaTyp");
                int PoznamkaOrdinal = reader.GetOrdinal("Poznamka");
                int ZkratkaOrdinal = reader.GetOrdinal("Zkratka");

                RowDataReader rw = new RowDataReader(reader);
                while (rw.ReadNext && reader.Read())
                {

                    OrganizacniStruktura obj = new OrganizacniStruktura(rw.Get<Guid>(ID_OrganizacniStrukturaOrdinal), rw.Get<DateTime>(CasZmenyOrdinal), rw.Get<Guid>(ID_ZmenilOrdinal), rw.Get<string>(ZmenilOrdinal), false);
                    obj.LockChanging();
                    // As in Get, each row loads its whole parent chain separately, so rows that
                    // share an ancestor read that ancestor again for every row.
                    obj.NadStruktura = rw.Get<Guid?>(ID_OrganizacniStruktura_NadStrukturaOrdinal) == null ? null : new OrganizacniStrukturaService().Get(rw.Get<Guid>(ID_OrganizacniStruktura_NadStrukturaOrdinal), Guid.Empty, false);
                    obj.Nazev = rw.Get<string>(NazevOrdinal);
                    obj.Typ = new OrganizacniStrukturaTypService().Get(rw.Get<Guid>(ID_OrganizacniStrukturaTypOrdinal), Guid.Empty, false);
                    obj.Poznamka = rw.Get<string>(PoznamkaOrdinal);
                    obj.Zkratka = rw.Get<string>(ZkratkaOrdinal);
                    for (int i = 0; i < reader.FieldCount; i++)
                    {
                        if (uzivatelskeSloupce.ContainsKey(reader.GetName(i))) obj.AddUserColValue(reader.GetName(i), reader.GetValue(i));
                    }

                    // AfterSelect receives MethodType.SelectList here, and MethodType.Select in
                    // Get.
                    obj = AfterSelect(obj, MethodType.SelectList, reader);
                    obj.UnlockChanging(false);
                    result.Add(obj);
                }
            });
            return result;
        }

        /// <summary>
        /// Obnova smazaného záznamu z historie.
        /// </summary>
        /// <param name="id">Id obnovovaného záznamu</param>
        /// <param name="idUzivatel">Id uzivatele</param>
        /// <param name="subItems">Out List položek bránících obnově.</param>
        /// <param name="restoreResult">Informace o stavu obnovy.</param>
        public override void RestoreRecord(Guid id, Guid idUzivatel, out ExecRestoreRecordResult restoreResult, out List<string> subItems)
        {
            Guid idR;
            // IsValidRestoreRecord decides whether the restore may proceed and yields
            // restoreResult and idR, the id used to read the history copy. On failure subItems is
            // set to null and that restoreResult is returned unchanged.
            if (!new EditOperations().IsValidRestoreRecord(agendaId, id, idUzivatel, out restoreResult, out idR)) 
            {
                subItems = null;
                return;
            }
            

            // Reads with history = true, so the record id comes from ID_HistOrganizacniStruktura.
            OrganizacniStruktura record = Get(idR, idUzivatel, true);

            // Collects the embedded data packs to restore with the record. Any entry in subItems
            // blocks the restore and returns CustomValidation together with that list.
            List<IServerEmbeddedDataPack> serverEmbDataPack = new EditOperations().GetRestoreRecordDataPacks(record, out subItems);
            if (subItems.Count > 0)
            {
                restoreResult = ExecRestoreRecordResult.CustomValidation;
                return;
            }


            try
			{
                // CopyId(id) gives the record the requested id before the insert, so the restored
                // row takes that id rather than idR.
                Insert((OrganizacniStruktura)record.CopyId(id), idUzivatel, serverEmbDataPack);
                subItems = null;
                restoreResult = ExecRestoreRecordResult.Ok;
			}
			catch (Exception e)
			{
				// Only an exception whose message is exactly "Duplicity" becomes an Error result.
				// Any other exception, including the parent check in the restore Insert, is
				// rethrown as a new Exception with the same message.
				if (e.Message == "Duplicity")
				{
					restoreResult = ExecRestoreRecordResult.Error;
					subItems = null;
				}
				else
					throw new Exception(e.Message);
			}           
        }

		#endregion Public methods

		//*****************************************************************
		// Private methods - exec
		//*****************************************************************
		#region Private methods - exec

		/// <summary>
		/// Vložení obnovovaného záznamu.
		/// </summary>
        /// <param name="obj"></param>
        /// <param name="idUzivatel"></param>
        /// <param name="serverEmbDataPack"></param>
		private void Insert(OrganizacniStruktura obj, Guid idUzivatel, List<IServerEmbeddedDataPack> serverEmbDataPack)
		{
			// Throwing overload: an invalid parent aborts before the command is built.
			CheckBeforeInsert(obj, idUzivatel);

			// Zpracování pomocí SP
			DbCommand cmdInsert = dataAccess.CreateCommandProc("proc_OrganizacniStrukturaInsert");
			dataAccess.CreateParameterReturn(cmdInsert);
			dataAccess.CreateParameter(cmdInsert, "ID_OrganizacniStruktura", BaseDbType.Guid, ParameterDirection.Input, false, obj.IdRecord);
			dataAccess.CreateParameter(cmdInsert, "ID_Zmenil", BaseDbType.Guid, ParameterDirection.Input, false, idUzivatel);
			// ID_NadStruktura is added only when a parent is set, flagged as nullable; for a
			// record without a parent the parameter is left out.
			if (obj.NadStruktura != null) dataAccess.CreateParameter(cmdInsert, "ID_NadStruktura", BaseDbType.Guid, ParameterDirection.Input, true, obj.NadStruktura.IdRecord);
			// Null strings are sent as empty strings. Nazev and Zkratka are sized 100 and Poznamka
			// 4000, here and in the other two commands.
			dataAccess.CreateParameterString(cmdInsert, "Nazev", BaseDbType.String, 100, ParameterDirection.Input, false,(((String)obj.Nazev == null) ? String.Empty : (String)obj.Nazev));
			// ID_OrganizacniStrukturaTyp is left out when Typ is null.
			if (obj.Typ != null) dataAccess.CreateParameter(cmdInsert, "ID_OrganizacniStrukturaTyp", BaseDbType.Guid, ParameterDirection.Input, false, obj.Typ.IdRecord);
			dataAccess.CreateParameterString(cmdInsert, "Poznamka", BaseDbType.String, 4000, ParameterDirection.Input, false,(((String)obj.Poznamka == null) ? String.Empty : (String)obj.Poznamka));
			dataAccess.CreateParameterString(cmdInsert, "Zkratka", BaseDbType.String, 100, ParameterDirection.Input, false,(((String)obj.Zkratka == null) ? String.Empty : (String)obj.Zkratka));
            // ObnovaZaznamu is sent as true only by this restore overload; the port Insert and
            // Update do not add it.
            dataAccess.CreateParameter(cmdInsert, "ObnovaZaznamu", BaseDbType.Boolean, ParameterDirection.Input, false, true);
            // ParameterModify runs after all built-in parameters, so an override sees the full
            // command and can alter it; this path passes MethodType.Insert.
            cmdInsert = ParameterModify(cmdInsert, obj, MethodType.Insert);
			// The restore uses ExecInsert with the embedded data packs and without any duplicity
			// flag.
			new EditOperations(dataAccess).ExecInsert(agendaId, cmdInsert, obj, idUzivatel, serverEmbDataPack);

			AfterOperation(MethodType.Insert);
		}

		/// <summary>
		/// Metoda pro vkládání záznamů z portu.
		/// </summary>
		/// <param name="request">Request pro vložení záznamu.</param>
		/// <param name="response">Response s informací o proběhlé operaci pro aktuální záznam.</param>
		private void Insert(ExecRecordRequest request, out ExecRecordResponse response)
        {
            OrganizacniStruktura obj = (OrganizacniStruktura)request.Record;
            response = null;
            // response is still null when passed in. A non-null validation result ends the method
            // before any command is built.
            if ((response = CheckBeforeInsert(obj, request.IdUzivatel, response)) != null) return;

            // Zpracování pomocí SP
            DbCommand cmdInsert = dataAccess.CreateCommandProc("proc_OrganizacniStrukturaInsert");
            dataAccess.CreateParameterReturn(cmdInsert);
            dataAccess.CreateParameter(cmdInsert, "ID_OrganizacniStruktura", BaseDbType.Guid, ParameterDirection.Input, false, obj.IdRecord);
            dataAccess.CreateParameter(cmdInsert, "ID_Zmenil", BaseDbType.Guid, ParameterDirection.Input, false, request.IdUzivatel);
            if (obj.NadStruktura != null) dataAccess.CreateParameter(cmdInsert, "ID_NadStruktura", BaseDbType.Guid, ParameterDirection.Input, true, obj.NadStruktura.IdRecord);
            dataAccess.CreateParameterString(cmdInsert, "Nazev", BaseDbType.String, 100, ParameterDirection.Input, false, (((String)obj.Nazev == null) ? String.Empty : (String)obj.Nazev));
            if (obj.Typ != null) dataAccess.CreateParameter(cmdInsert, "ID_OrganizacniStrukturaTyp", BaseDbType.Guid, ParameterDirection.Input, false, obj.Typ.IdRecord);
            dataAccess.CreateParameterString(cmdInsert, "Poznamka", BaseDbType.String, 4000, ParameterDirection.Input, false, (((String)obj.Poznamka == null) ? String.Empty : (String)obj.Poznamka));
            dataAccess.CreateParameterString(cmdInsert, "Zkratka", BaseDbType.String, 100, ParameterDirection.Input, false, (((String)obj.Zkratka == null) ? String.Empty : (String)obj.Zkratka));
            // The port insert passes MethodType.InsertUpdate both to ParameterModify and to
            // AfterOperation. ExecInsertUpdate applies request.CheckDuplicity and builds the
            // returned response.
            cmdInsert = ParameterModify(cmdInsert, obj, MethodType.InsertUpdate);
			response = new EditOperations(dataAccess).ExecInsertUpdate(this, cmdInsert, obj, request.IdUzivatel, request.CheckDuplicity);

            AfterOperation(MethodType.InsertUpdate);
        }

		/// <summary>
		/// Metoda pro editaci záznamu
		/// </summary>
		/// <param name="request">Request pro editaci záznamu.</param>
		/// <param name="response">Response s informací o proběhlé operaci pro aktuální záznam.</param>
		private void Update(ExecRecordRequest request, out ExecRecordResponse response)
        {
            // The generic pre-checks from EditOperations run first, given a fresh service on the
            // default data access. Any non-null response returns at once, before the parent check
            // runs.
            if ((response = new EditOperations().CheckBeforeModifyOperations(new OrganizacniStrukturaService(), request)) != null) return;

            OrganizacniStruktura obj = (OrganizacniStruktura)request.Record;
            // The parent check runs only after the generic checks pass, so a generic failure is
            // reported instead of a parent problem.
            if ((response = CheckBeforeUpdate(obj, request.IdUzivatel, response)) != null) return;

            // Zpracování pomocí SP
            DbCommand cmdUpdate = dataAccess.CreateCommandProc("proc_OrganizacniStrukturaUpdate");
            dataAccess.CreateParameterReturn(cmdUpdate);
            dataAccess.CreateParameter(cmdUpdate, "ID_OrganizacniStruktura", BaseDbType.Guid, ParameterDirection.Input, false, obj.IdRecord);
            dataAccess.CreateParameter(cmdUpdate, "ID_Zmenil", BaseDbType.Guid, ParameterDirection.Input, false, request.IdUzivatel);
            if (obj.NadStruktura != null) dataAccess.CreateParameter(cmdUpdate, "ID_NadStruktura", BaseDbType.Guid, ParameterDirection.Input, true, obj.NadStruktura.IdRecord);
            dataAccess.CreateParameterString(cmdUpdate, "Nazev", BaseDbType.String, 100, ParameterDirection.Input, false, (((String)obj.Nazev == null) ? String.Empty : (String)obj.Nazev));
            if (obj.Typ != null) dataAccess.CreateParameter(cmdUpdate, "ID_OrganizacniStrukturaTyp", BaseDbType.Guid, ParameterDirection.Input, false, obj.Typ.IdRecord);
            dataAccess.CreateParameterString(cmdUpdate, "Poznamka", BaseDbType.String, 4000, ParameterDirection.Input, false, (((String)obj.Poznamka == null) ? String.Empty : (String)obj.Poznamka));
            dataAccess.CreateParameterString(cmdUpdate, "Zkratka", BaseDbType.String, 100, ParameterDirection.Input, false, (((String)obj.Zkratka == null) ? String.Empty : (String)obj.Zkratka));
            cmdUpdate = ParameterModify(cmdUpdate, obj, MethodType.Update);
			// ExecInsertUpdate builds the response, and AfterOperation(Update) runs after it
			// whatever that response says.
			response = new EditOperations(dataAccess).ExecInsertUpdate(this, cmdUpdate, obj, request.IdUzivatel, request.CheckDuplicity);

            AfterOperation(MethodType.Update);
        }

		/// <summary>
		/// Metoda pro mazání záznamů.
		/// </summary>
		/// <param name="request">Request pro editaci záznamu.</param>
		/// <param name="response">Response s informací o proběhlé operaci pro aktuální záznam.</param>
		private void Delete(ExecRecordRequest request, out ExecRecordResponse response)
        {
            // Same generic pre-checks as Update, but given this instance.
            if ((response = new EditOperations().CheckBeforeModifyOperations(this, request)) != null) return;

            // Try catch kvůli zamčení záznamu.
            try
            {
                // Deletion goes through DeleteById, so port requests and direct callers share the
                // root guard and the stored procedure.
                DeleteById(request.IdRecordForExec, request.IdUzivatel);
                response = new ExecRecordResponse(ExecRecordResult.Ok);
            }
            catch (ExecTroublesException e)
            {
                // Root-deletion troubles from CheckBeforeDelete come back to the caller as a
                // CustomValidation response.
                response = new ExecRecordResponse(ExecRecordResult.CustomValidation, e.Troubles);
                return;
            }
            catch (Exception)
            {
                // Any other failure becomes a plain Error with no detail. AfterOperation is
                // skipped here, as it is in the validation case.
                response = new ExecRecordResponse(ExecRecordResult.Error);
                return;
            }
            AfterOperation(MethodType.Delete);
        }

		#endregion Private methods - exec

		#region IAgendaService Members
		
		List<EditRecord> IAgendaService.GetEditRecords(List<Guid> idRecords)
		{
			// The explicit interface members forward to the inherited GetEditRecords and
			// GetEditRecord.
			return GetEditRecords(idRecords);
		}

		EditRecord IAgendaService.GetEditRecord(Guid id, Guid idUzivatel, bool history)
		{
			return GetEditRecord(id, idUzivatel, history);
		}

        /// <summary>
		/// Implementace AfterSelect metody.
		/// </summary>
		/// <param name="obj"></param>
		/// <param name="typ"></param>
        /// <param name="reader"></param>
		/// <returns></returns>
		protected override OrganizacniStruktura AfterSelect(OrganizacniStruktura obj, MethodType typ, DbDataReader reader)
		{
			// ImageIndex is read by name from the raw reader. A DBNull value leaves obj.ImageIndex
			// unchanged, and a value that is not a boxed int makes the cast throw
			// InvalidCastException.
			if (reader["ImageIndex"] != DBNull.Value) obj.ImageIndex = (int)reader["ImageIndex"];
			return obj;
		}

		#endregion IAgendaService Members
	}
}
