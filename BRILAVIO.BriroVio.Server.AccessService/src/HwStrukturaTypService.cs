/*
 * Reads, inserts, updates, deletes and restores HwStrukturaTyp records on the server through
 * stored procedures. ExecRecord sends each request to the private Insert, Update or Delete method.
 * Each of these runs its checks, builds a procedure command with the record's fields, lets
 * ParameterModify adjust it, executes it through EditOperations and then calls AfterOperation. Get
 * and GetRecords map rows the same way: lock the new object, fill the fixed columns, copy any
 * user-defined columns listed for this agenda, pass it through AfterSelect, then unlock.
 * RestoreRecord loads the history version through Get and re-inserts it with the second Insert
 * overload.
 */
using System;
using System.Collections.Generic;

using System.Data.Common;
using System.Data;
using BRILAVIO.BriroVio.Server.BaseDbObjects;
using BRILAVIO.BriroVio.Client.Access;
using BRILAVIO.BriroVio.Client.Global;
using BRILAVIO.BriroVio.Server.BaseDbObjects.BaseClientObjects;
using BRILAVIO.BriroVio.Client.BaseObjects;
using BRILAVIO.BriroVio.Server.GlobalService;

namespace BRILAVIO.BriroVio.Server.AccessService
{
	/// <summary>
    /// Služba pro práci se záznamy typu HwStrukturaTyp.
	/// </summary> 
	public class HwStrukturaTypService : HwStrukturaTypClient, IAgendaService
    {
		/// <summary>
		/// Agenda number used for the user-defined column lookup, for ExecInsert and for
		/// IsValidRestoreRecord; it is also exposed as ID_Agenda.
		/// </summary>
		private const int agendaId = 15;
        /// <summary>
        /// Every command in this class is created and run through this instance. The default
        /// constructor takes BaseDataAccess.DataAccess, and the property lets a caller replace it.
        /// </summary>
        private BaseDataAccess dataAccess;
        public BaseDataAccess DataAccess { get { return dataAccess; } set { dataAccess = value; } }
        public int ID_Agenda { get { return agendaId; } }

        public HwStrukturaTypService()
        {
            dataAccess = BaseDataAccess.DataAccess;
        }

        public HwStrukturaTypService(BaseDataAccess dataAccess)
        {
            this.dataAccess = dataAccess;
        }
        
        /// <summary>
        /// Provede požadovanou operaci nad záznamem.
        /// </summary>
        /// <param name="request">Request.</param>
        /// <param name="response">Response.</param>
        public override void ExecRecord(ExecRecordRequest request, out ExecRecordResponse response)
        {            
            // If ExecType is none of the three handled values, no branch runs and the caller
            // receives a null response.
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
        /// Smaže požadovaný záznam na serveru dle identifikátoru.
        /// </summary>
        /// <param name="id">Identifikátor mazaného záznamu.</param>
        /// <param name="idUzivatel">Identifikátor uživatele, který provádí operaci.</param>
        public override void DeleteById(Guid id, Guid idUzivatel)
        {
            // The check runs before any command is built. Delete turns an ExecTroublesException
            // raised on this path into a Trouble response.
            CheckBeforeDelete(id, idUzivatel);

            DbCommand dbCommand = dataAccess.CreateCommandProc("proc_HwStrukturaTypDelete");
            // The return-value parameter is added before the inputs, as in every insert and update
            // command here.
            dataAccess.CreateParameterReturn(dbCommand);            
            dataAccess.CreateParameter(dbCommand, "ID_HwStrukturaTyp", BaseDbType.Guid, ParameterDirection.Input, false, id);
            dataAccess.CreateParameter(dbCommand, "ID_Zmenil", BaseDbType.Guid, ParameterDirection.Input, false, idUzivatel);

            EditOperations editOperations = new EditOperations(dataAccess);
            // A HwStrukturaTyp holding only the id is passed along with the command to ExecDelete.
            editOperations.ExecDelete(dbCommand, new HwStrukturaTyp(id), idUzivatel);
        }

        /// <summary>
        /// Vrací požadovaný záznam.
        /// </summary>
        /// <param name="id">Identifikátor záznamu.</param>
        /// <param name="idUzivatel">Identifikátor uživatele, který provádí operaci.</param>
        /// <param name="history">Identifikuje, zdali záznam vrátit z historie.</param>
        /// <returns></returns>
        public override HwStrukturaTyp Get(Guid id, Guid idUzivatel, bool history)
        {
            HwStrukturaTyp obj;
            DbCommand dbCommand = dataAccess.CreateCommandProc("proc_HwStrukturaTypSelect");
            dataAccess.CreateParameter(dbCommand, "ID_HwStrukturaTyp", BaseDbType.Guid, ParameterDirection.Input, false, id);
            dataAccess.CreateParameter(dbCommand, "ID_Zmenil", BaseDbType.Guid, ParameterDirection.Input, false, idUzivatel);
            dataAccess.CreateParameter(dbCommand, "History", BaseDbType.Bool, ParameterDirection.Input, false, history);

            List<HwStrukturaTyp> results = new List<HwStrukturaTyp>();

            // Holds the names of the user-defined columns for agenda 15; only its keys are checked
            // when rows are mapped.
            Dictionary<string, bool> uzivatelskeSloupce = new CommonService().GetUzivatelskeSloupce(agendaId);

            dataAccess.ExecuteReader(dbCommand, delegate(DbDataReader reader)
            {
                RowDataReader rowReader = new RowDataReader(reader);
                // ReadNext is tested first, so once it is false, reader.Read is not called again
                // and the remaining rows are left unread.
                while (rowReader.ReadNext && reader.Read())
                {
                    // The history flag picks the id column. With history true the id comes from
                    // ID_HistHwStrukturaTyp, otherwise from ID_HwStrukturaTyp.
                    obj = new HwStrukturaTyp(rowReader.Get<Guid>(history ? "ID_HistHwStrukturaTyp" : "ID_HwStrukturaTyp"), rowReader.Get<DateTime>("CasZmeny"), rowReader.Get<Guid>("ID_Zmenil"), rowReader.Get<string>("Zmenil"), history);
                    // All property assignments up to UnlockChanging(false) are made while the
                    // object is locked.
                    obj.LockChanging();

                    #region plneni dat clienskeho objektu       

					obj.Nazev = rowReader.Get<string>("Nazev");

                    obj.Poznamka = rowReader.Get<string>("Poznamka");   

                    obj.ImageIndex = rowReader.Get<int>("ImageIndex");   

                    #endregion

                    #region userdef
                    // Every field in the row is scanned, including the fixed ones. Any field whose
                    // name is a key in the user-column dictionary is added with its raw value.
                    for (int i = 0; i < reader.FieldCount; i++)
                    {
                        if (uzivatelskeSloupce.ContainsKey(reader.GetName(i)))
                        {
                            obj.AddUserColValue(reader.GetName(i), reader.GetValue(i));
                        }
                    }
                    #endregion

                    // The object returned by AfterSelect replaces the one just filled. The as-cast
                    // yields null if it is not a HwStrukturaTyp.
                    obj = AfterSelect(obj, MethodType.Get, reader) as HwStrukturaTyp;

                    obj.UnlockChanging(false);
                    results.Add(obj);
                }
            });

            // Only the first mapped row is returned; when the procedure returns no rows the result
            // is null.
            if (results.Count > 0)
                return results[0];
            else
                return null;
        }

        /// <summary>
        /// Vrací seznam požadovaných záznamů.
        /// </summary>
        /// <param name="idRecords">Seznam identifikátorů záznamů, které mají být z databáze získány.</param>
        /// <returns></returns>
        public override List<HwStrukturaTyp> GetRecords(List<Guid> idRecords)
        {
            HwStrukturaTyp obj;
            DbCommand dbCommand = dataAccess.CreateCommandProc("proc_HwStrukturaTypSelectList");
            // The id list is turned into one condition string by GetPodminka and sent as an
            // AnsiString with no practical length limit.
            dataAccess.CreateParameterString(dbCommand, "Podminka", BaseDbType.AnsiString, Int32.MaxValue, ParameterDirection.Input, false, new CommonService().GetPodminka(idRecords));

            Dictionary<string, bool> uzivatelskeSloupce = new CommonService().GetUzivatelskeSloupce(agendaId);

            List<HwStrukturaTyp> results = new List<HwStrukturaTyp>();

            dataAccess.ExecuteReader(dbCommand, delegate(DbDataReader reader)
            {
                // Column positions are looked up once per result set and reused for every row. A
                // missing column makes GetOrdinal fail before any row is mapped.
                int ordinalOfIdHwStrukturaTyp = reader.GetOrdinal("ID_HwStrukturaTyp");
                int ordinalOfCasZmeny = reader.GetOrdinal("CasZmeny");
                int ordinalOfID_Zmenil = reader.GetOrdinal("ID_Zmenil");
                int ordinalOfZmenil = reader.GetOrdinal("Zmenil");

            	int ordinalOfNazev = reader.GetOrdinal("Nazev");
                int ordinalOfPoznamka = reader.GetOrdinal("Poznamka");
                int ordinalOfImageIndex = reader.GetOrdinal("ImageIndex");
                
				RowDataReader rowReader = new RowDataReader(reader);
                while (rowReader.ReadNext && reader.Read())
                {
                    // List rows are always built as current records (history false), keyed by
                    // ID_HwStrukturaTyp.
                    obj = new HwStrukturaTyp(rowReader.Get<System.Guid>(ordinalOfIdHwStrukturaTyp), rowReader.Get<DateTime>(ordinalOfCasZmeny), rowReader.Get<Guid>(ordinalOfID_Zmenil), rowReader.Get<string>(ordinalOfZmenil), false);
                    obj.LockChanging();

                    #region plneni dat clienskeho objektu       

					obj.Nazev = rowReader.Get<string>(ordinalOfNazev);

                    obj.Poznamka = rowReader.Get<string>(ordinalOfPoznamka);   

                    obj.ImageIndex = rowReader.Get<int>(ordinalOfImageIndex);   

                    #endregion

                    #region userdef
                    for (int i = 0; i < reader.FieldCount; i++)
                    {
                        if (uzivatelskeSloupce.ContainsKey(reader.GetName(i)))
                        {
                            obj.AddUserColValue(reader.GetName(i), reader.GetValue(i));
                        }
                    }
                    #endregion

                    // MethodType.List tells AfterSelect that the row came from the list query, not
                    // from Get.
                    obj = AfterSelect(obj, MethodType.List, reader) as HwStrukturaTyp;

                    obj.UnlockChanging(false);
                    results.Add(obj);
                }
            });

            // The result is an empty list, not null, when no rows match.
            return results;
        }

        /// <summary>
        /// Obnoví záznam z historie.
        /// </summary>
        /// <param name="id">Identifikátor záznamu k obnovení.</param>
        /// <param name="idUzivatel">Identifikátor uživatele, který provádí operaci.</param>
        /// <param name="restoreResult">Návratový kód operace.</param>
        /// <param name="subItems">Je vráceno pouze v případě, kdy nemůže být záznam kompletně obnoven
        /// - tedy nelze obnovit položku, pokud je psáno, že obnovení není možné a v instanci existují odkazy
        /// na ty záznamy, které morhou být obnoveny - pokud takové neexistují, je subItems = null a není 
        /// indikováno, že by se ty položky měly obnovit.</param>
        public override void RestoreRecord(Guid id, Guid idUzivatel, out ExecRestoreRecordResult restoreResult, out List<string> subItems)
        {            
            Guid idOriginal;
            // On failure, restoreResult keeps the value set by IsValidRestoreRecord and subItems
            // is null. On success, idOriginal identifies the history row to reload.
            if (!new EditOperations().IsValidRestoreRecord(agendaId, id, idUzivatel, out restoreResult, out idOriginal))
            {
                subItems = null;                
                return;
            }
                        
            // The record is read from history (history true) using idOriginal, not the id being
            // restored.
            HwStrukturaTyp obj = Get(idOriginal, idUzivatel, true);

            //security checks - pokud jsou trouble, vrací se Warning NoSecurityAccess, v case-u MethodType.RestoreTypInsert se vraci trouble
            List<IServerEmbeddedDataPack> serverEmbDataPack = new EditOperations().GetRestoreRecordDataPacks(obj, out subItems);

            if (subItems.Count > 0)
            {
                restoreResult = ExecRestoreRecordResult.NoSecurityAccess;
                return;
            }

			try
			{
                #region instance insertu pro konkretni typ
                // CopyId puts the requested id on the restored copy, so the record comes back
                // under that id rather than the history id.
                Insert(obj.CopyId(id) as HwStrukturaTyp, idUzivatel, serverEmbDataPack);
                #endregion

                subItems = null;
                restoreResult = ExecRestoreRecordResult.Success;
            }
            catch (Exception e)
            {
                // A failure whose message is exactly "Duplicity" becomes a Warning result. Any
                // other failure is rethrown as a plain Exception that carries only the message.
                if (e.Message == "Duplicity")
                {
                    restoreResult = ExecRestoreRecordResult.Warning;
                    subItems = null;
                }
                else
                {
                    #region vyjimku zpracujeme pres klientskou cast
                    throw new Exception(e.Message);
                    #endregion
                }
			}
		}
        #region execrecord operace

        /// <summary>
        /// Pomocná operace pro vložení obnovovaného záznamu.
        /// </summary>
        /// <param name="obj">Obnovovaný záznam.</param>
        /// <param name="idUzivatel">Identifikátor uživatele, který provádí operaci.</param>
        /// <param name="serverEmbDataPack">Vnořená data.</param>
        private void Insert(HwStrukturaTyp obj, Guid idUzivatel, List<IServerEmbeddedDataPack> serverEmbDataPack)
        {
            // This overload's check result is not inspected; only the request-based Insert returns
            // early on a check response.
            CheckBeforeInsert(obj, idUzivatel);

            DbCommand dbCommand = dataAccess.CreateCommandProc("proc_HwStrukturaTypInsert");
            dataAccess.CreateParameterReturn(dbCommand);
            dataAccess.CreateParameter(dbCommand, "ID_HwStrukturaTyp", BaseDbType.Guid, ParameterDirection.Input, false, ((EditRecord)obj).IdRecord);
            dataAccess.CreateParameter(dbCommand, "ID_Zmenil", BaseDbType.Guid, ParameterDirection.Input, false, idUzivatel);

			// Null text is sent as an empty string. Nazev is limited to 100 characters and
			// Poznamka to 4000, as in Insert and Update below.
			dataAccess.CreateParameterString(dbCommand, "Nazev", BaseDbType.AnsiString, 100, ParameterDirection.Input, false, (obj.Nazev == null ? String.Empty : obj.Nazev));
			
            dataAccess.CreateParameterString(dbCommand, "Poznamka", BaseDbType.AnsiString, 4000, ParameterDirection.Input, false, (((EditRecord)obj).Poznamka == null ? String.Empty : ((EditRecord)obj).Poznamka));

            dataAccess.CreateParameter(dbCommand, "ImageIndex", BaseDbType.Int32, ParameterDirection.Input, false, ((EditRecord)obj).ImageIndex);

            // Only the restore path sends ObnovaZaznamu, set to true; the request-based Insert
            // leaves it out.
            dataAccess.CreateParameter(dbCommand, "ObnovaZaznamu", BaseDbType.Bool, ParameterDirection.Input, false, true);

            // ParameterModify runs after all standard parameters are in place, so it sees the
            // complete command. RestoreTypInsert tells it this is a restore.
            dbCommand = ParameterModify(dbCommand, obj, MethodType.RestoreTypInsert);

            EditOperations editOperations = new EditOperations(dataAccess);

            // Unlike the request-based paths, this calls ExecInsert with the agenda id and the
            // embedded data packs, and it returns no response.
            editOperations.ExecInsert(agendaId, dbCommand, obj, idUzivatel, serverEmbDataPack);
			AfterOperation(MethodType.RestoreTypInsert);	
        }

        /// <summary>
        /// Volání insertu.
        /// </summary>
        /// <param name="request">Request.</param>
        /// <param name="response">Response.</param>
        private void Insert(ExecRecordRequest request, out ExecRecordResponse response)
        {
            // The direct cast throws if request.Record is not a HwStrukturaTyp.
            HwStrukturaTyp obj = (HwStrukturaTyp)request.Record;
            response = null;

            //security checks - pokud jsou trouble, vrací se Warning NoSecurityAccess, v case-u MethodType.Insert se vraci trouble
            if ((response = CheckBeforeInsert(obj, request.IdUzivatel, response)) != null)
                return;

            // Reached only when CheckBeforeInsert returned null; any non-null response from it is
            // returned unchanged.
            DbCommand dbCommand = dataAccess.CreateCommandProc("proc_HwStrukturaTypInsert");
            dataAccess.CreateParameterReturn(dbCommand);
            dataAccess.CreateParameter(dbCommand, "ID_HwStrukturaTyp", BaseDbType.Guid, ParameterDirection.Input, false, ((EditRecord)obj).IdRecord);
            dataAccess.CreateParameter(dbCommand, "ID_Zmenil", BaseDbType.Guid, ParameterDirection.Input, false, request.IdUzivatel);

			dataAccess.CreateParameterString(dbCommand, "Nazev", BaseDbType.AnsiString, 100, ParameterDirection.Input, false, (obj.Nazev == null ? String.Empty : obj.Nazev));
			
            dataAccess.CreateParameterString(dbCommand, "Poznamka", BaseDbType.AnsiString, 4000, ParameterDirection.Input, false, (((EditRecord)obj).Poznamka == null ? String.Empty : ((EditRecord)obj).Poznamka));

            dataAccess.CreateParameter(dbCommand, "ImageIndex", BaseDbType.Int32, ParameterDirection.Input, false, ((EditRecord)obj).ImageIndex);

            dbCommand = ParameterModify(dbCommand, obj, MethodType.Insert);

            EditOperations editOperations = new EditOperations(dataAccess);
            // The response comes from ExecInsertUpdate, which also receives the request's
            // CheckDuplicity flag.
            response = editOperations.ExecInsertUpdate(this, dbCommand, obj, request.IdUzivatel, request.CheckDuplicity);

			// AfterOperation runs whatever result ExecInsertUpdate reported.
			AfterOperation(MethodType.Insert);
        }

        /// <summary>
        /// Volání updatu;
        /// </summary>
        /// <param name="request">Request.</param>
        /// <param name="response">Response.</param>
        private void Update(ExecRecordRequest request, out ExecRecordResponse response)
        {
            EditOperations editOperations = new EditOperations();
            // The generic pre-checks get a new service instance here, which uses
            // BaseDataAccess.DataAccess rather than this instance's dataAccess. Delete passes this
            // instead.
            if ((response = editOperations.CheckBeforeModifyOperations(new HwStrukturaTypService(), request)) != null)
                return;

            HwStrukturaTyp obj = (HwStrukturaTyp)request.Record;

            //security checks - pokud jsou trouble, vrací se Warning NoSecurityAccess
            if ((response = CheckBeforeUpdate(obj, request.IdUzivatel, response)) != null)
                return;

            DbCommand dbCommand = dataAccess.CreateCommandProc("proc_HwStrukturaTypUpdate");
            dataAccess.CreateParameterReturn(dbCommand);
            dataAccess.CreateParameter(dbCommand, "ID_HwStrukturaTyp", BaseDbType.Guid, ParameterDirection.Input, false, ((EditRecord)obj).IdRecord);
            dataAccess.CreateParameter(dbCommand, "ID_Zmenil", BaseDbType.Guid, ParameterDirection.Input, false, request.IdUzivatel);

			dataAccess.CreateParameterString(dbCommand, "Nazev", BaseDbType.AnsiString, 100, ParameterDirection.Input, false, (obj.Nazev == null ? String.Empty : obj.Nazev));
			
            dataAccess.CreateParameterString(dbCommand, "Poznamka", BaseDbType.AnsiString, 4000, ParameterDirection.Input, false, (((EditRecord)obj).Poznamka == null ? String.Empty : ((EditRecord)obj).Poznamka));

            dataAccess.CreateParameter(dbCommand, "ImageIndex", BaseDbType.Int32, ParameterDirection.Input, false, ((EditRecord)obj).ImageIndex);

            // Called with MethodType.Update once the id, user and field parameters are in place.
            dbCommand = ParameterModify(dbCommand, obj, MethodType.Update);

            response = new EditOperations(dataAccess).ExecInsertUpdate(this, dbCommand, obj, request.IdUzivatel, request.CheckDuplicity);

			AfterOperation(MethodType.Update);
        }

        /// <summary>
        /// Volání delete.
        /// </summary>
        /// <param name="request">Request.</param>
        /// <param name="response">Response.</param>
        private void Delete(ExecRecordRequest request, out ExecRecordResponse response)
        {
            EditOperations editOperations = new EditOperations();
            // Here the current instance, with its own dataAccess, is passed to the pre-checks.
            if ((response = editOperations.CheckBeforeModifyOperations(this, request)) != null)
                return;

            try
            {
                // DeleteById runs CheckBeforeDelete and then the delete procedure; this method
                // adds only the conversion to a response.
                DeleteById(request.IdRecordForExec, request.IdUzivatel);
                response = new ExecRecordResponse(ExecRecordResult.Success);
            }
            catch (ExecTroublesException etex)
            {
                // The troubles from the exception are passed on to the response, and returning
                // here skips AfterOperation.
                response = new ExecRecordResponse(ExecRecordResult.Trouble, etex.Troubles);
                return;
            }
            catch (Exception)
            {
                // Any other exception is reduced to a bare Error response, with no message, and
                // AfterOperation is skipped.
                response = new ExecRecordResponse(ExecRecordResult.Error);
                return;
            }

			// Reached only after a successful delete.
			AfterOperation(MethodType.Delete);
        }

        #endregion

        #region IAgendaService
        /// <summary>
        /// Both interface members forward to the base class's methods of the same name.
        /// </summary>
        List<EditRecord> IAgendaService.GetEditRecords(List<Guid> recordIds)
        {
            return base.GetEditRecords(recordIds);
        }

        EditRecord IAgendaService.GetEditRecord(Guid id, Guid idUzivatel, bool history)
        {
            return base.GetEditRecord(id, idUzivatel, history);
        }
        #endregion
    }
}
