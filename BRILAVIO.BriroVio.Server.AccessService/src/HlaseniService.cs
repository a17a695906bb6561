/*
 * Reads and writes Hlaseni records through stored procedures, covering insert, update, delete,
 * single and list selects, restore from history, and loading of a record's items. ExecRecord sends
 * an ExecRecordRequest to a private Insert, Update or Delete handler. Each handler runs a check
 * hook, builds a procedure command from the record's fields, passes it through ParameterModify,
 * hands it to EditOperations and then calls AfterOperation. Get and GetRecords fill Hlaseni
 * objects between LockChanging and UnlockChanging, also copying the user columns configured for
 * this agenda. RestoreRecord loads a history version and reinserts it under the original id
 * through the restore-only Insert overload.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SqlClient;
using System.Data.Common;
using BRILAVIO.BriroVio.Client.Access;
using BRILAVIO.BriroVio.Client.BaseObjects;
using BRILAVIO.BriroVio.Client.Global;
using BRILAVIO.BriroVio.Server.BaseDbObjects.BaseClientObjects;
using BRILAVIO.BriroVio.Server.BaseDbObjects;
using BRILAVIO.BriroVio.Server.GlobalService;


namespace BRILAVIO.BriroVio.Server.AccessService
{
    public class HlaseniService : BRILAVIO.BriroVio.Client.Access.HlaseniClient, BRILAVIO.BriroVio.Server.GlobalService.IAgendaService
    {
        /// <summary>
        /// Agenda number returned by ID_Agenda and passed to GetUzivatelskeSloupce, ExecInsert and
        /// IsValidRestoreRecord, so their settings and checks apply to this agenda.
        /// </summary>
        private const int agendaId = 17;

        /// <summary>
        /// Every command in this class is created and executed through this instance, so it must be
        /// set before any operation runs.
        /// </summary>
        private BaseDataAccess dataAccess;

        #region Abstraktní členy


        public BaseDataAccess DataAccess
        {
            get
            {
                return dataAccess;
            }
            set
            {
                dataAccess = value;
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


        /// <summary>
        /// Uses the shared BaseDataAccess.DataAccess instance.
        /// </summary>
        public HlaseniService()
        {
            dataAccess = BaseDataAccess.DataAccess;            
        }


        /// <summary>
        /// Lets the caller supply the data access that all commands of this instance will use.
        /// </summary>
        public HlaseniService(BaseDataAccess dataAccess)
        {
            this.dataAccess = dataAccess;            
        }


        /// <summary>
        /// Loads the current, non-history version of the record. If it exists and is marked
        /// Vychozi, a plain Exception stops the delete. A record that is not found passes the
        /// check. DeleteById runs this before it builds any command.
        /// </summary>
        protected override void CheckBeforeDelete(Guid id, Guid idUzivatel)
        {
            Hlaseni hlaseniObject = Get(id, idUzivatel, false);
            if (hlaseniObject != null && hlaseniObject.Vychozi == true)
            {
                throw new Exception("Vychozi hlaseni!");
            }
        }


        #region Provedeni operace v agendove metode ExecRecord

        public override void ExecRecord(ExecRecordRequest request, out ExecRecordResponse response)
        {
            // Stays null for any ExecType other than Insert, Update or Delete, because the switch
            // has no default branch.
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
        /// Insert used only by RestoreRecord. It calls the throwing CheckBeforeInsert overload
        /// instead of the response-returning one. It sends the extra ObnovaZaznamu flag and runs
        /// ParameterModify and AfterOperation with MethodType.Restore. It executes through
        /// ExecInsert with the embedded data packs collected for the restore. Any exception reaches
        /// RestoreRecord, which maps a message of "Duplicity" to its own result.
        /// </summary>
        private void Insert(Hlaseni obj, Guid idUzivatel, List<IServerEmbeddedDataPack> serverEmbDataPack)
        {
            CheckBeforeInsert(obj, idUzivatel);

            DbCommand cmd = dataAccess.CreateCommandProc("proc_HlaseniInsert");
            // navratova hodnota
            dataAccess.CreateParameterReturn(cmd);
            // vstupni parametry
            dataAccess.CreateParameter(cmd, "ID_Hlaseni", BaseDbType.Guid, ParameterDirection.Input, false, obj.IdRecord);
            dataAccess.CreateParameter(cmd, "ID_Zmenil", BaseDbType.Guid, ParameterDirection.Input, false, idUzivatel);
            // A null Nazev or Poznamka is sent as an empty string, with declared sizes of 100 and
            // 4000 characters.
            dataAccess.CreateParameterString(cmd, "Nazev", BaseDbType.String, 100, ParameterDirection.Input, false, (obj.Nazev == null ? string.Empty : obj.Nazev));
            dataAccess.CreateParameterString(cmd, "Poznamka", BaseDbType.String, 4000, ParameterDirection.Input, false, (obj.Poznamka == null ? string.Empty : obj.Poznamka));
            dataAccess.CreateParameter(cmd, "Jazyk", BaseDbType.Number, ParameterDirection.Input, false, obj.Jazyk);
            dataAccess.CreateParameter(cmd, "Vychozi", BaseDbType.Boolean, ParameterDirection.Input, false, obj.Vychozi);
            dataAccess.CreateParameter(cmd, "Grafika", BaseDbType.Number, ParameterDirection.Input, false, obj.Grafika);
            // Sent as true only on this restore path; the request-based Insert does not add this
            // parameter.
            dataAccess.CreateParameter(cmd, "ObnovaZaznamu", BaseDbType.Boolean, ParameterDirection.Input, false, true);

            cmd = ParameterModify(cmd, obj, MethodType.Restore);
            new EditOperations(dataAccess).ExecInsert(agendaId, cmd, obj, idUzivatel, serverEmbDataPack);

            AfterOperation(MethodType.Restore);
        }
        

        private void Insert(ExecRecordRequest request, out ExecRecordResponse response)
        {
            // The cast throws InvalidCastException if the request carries a record of another
            // type.
            Hlaseni obj = (Hlaseni)request.Record;
             
            response = null;
            // A non-null response from the check is returned to the caller as is, and the database
            // is not touched.
            if((response = CheckBeforeInsert(obj, request.IdUzivatel, response)) != null)
            {
                return;
            }

            DbCommand cmd = dataAccess.CreateCommandProc("proc_HlaseniInsert");
            // navratova hodnota
            dataAccess.CreateParameterReturn(cmd);
            // vstupni parametry            
            dataAccess.CreateParameter(cmd, "ID_Hlaseni", BaseDbType.Guid, ParameterDirection.Input, false, obj.IdRecord);            
            dataAccess.CreateParameter(cmd, "ID_Zmenil", BaseDbType.Guid, ParameterDirection.Input, false, request.IdUzivatel);
            dataAccess.CreateParameterString(cmd, "Nazev", BaseDbType.String, 100, ParameterDirection.Input, false, (obj.Nazev == null ? string.Empty : obj.Nazev));
            dataAccess.CreateParameterString(cmd, "Poznamka", BaseDbType.String, 4000, ParameterDirection.Input, false, (obj.Poznamka == null ? string.Empty : obj.Poznamka));
            dataAccess.CreateParameter(cmd, "Jazyk", BaseDbType.Number, ParameterDirection.Input, false, obj.Jazyk);
            dataAccess.CreateParameter(cmd, "Vychozi", BaseDbType.Boolean, ParameterDirection.Input, false, obj.Vychozi);
            dataAccess.CreateParameter(cmd, "Grafika", BaseDbType.Number, ParameterDirection.Input, false, obj.Grafika);

            // ParameterModify may replace the command, so the returned instance is the one
            // executed.
            cmd = ParameterModify(cmd, obj, MethodType.Insert);
            // ExecInsertUpdate produces the response and receives the request's CheckDuplicity
            // flag. AfterOperation below runs whatever that response contains.
            response = new EditOperations(dataAccess).ExecInsertUpdate(this, cmd, obj, request.IdUzivatel, request.CheckDuplicity);

            AfterOperation(MethodType.Insert);
        }


        private void Update(ExecRecordRequest request, out ExecRecordResponse response)
        {
            // Gets a new HlaseniService built by the default constructor, so it holds
            // BaseDataAccess.DataAccess rather than this instance's dataAccess. A non-null
            // response ends the update early.
            response = new EditOperations().CheckBeforeModifyOperations(new BRILAVIO.BriroVio.Server.AccessService.HlaseniService(), request);
            if (response != null) return;

            Hlaseni obj = (Hlaseni)request.Record;
                        
            response = null;
            // Same early-return pattern as in Insert, using the update check.
            if((response = CheckBeforeUpdate(obj, request.IdUzivatel, response)) != null)
            {
                return;
            }

            DbCommand cmd = dataAccess.CreateCommandProc("proc_HlaseniUpdate");
            // navratova hodnota
            dataAccess.CreateParameterReturn(cmd);
            // vstupni parametry            
            dataAccess.CreateParameter(cmd, "ID_Hlaseni", BaseDbType.Guid, ParameterDirection.Input, false, obj.IdRecord);            
            dataAccess.CreateParameter(cmd, "ID_Zmenil", BaseDbType.Guid, ParameterDirection.Input, false, request.IdUzivatel);
            dataAccess.CreateParameterString(cmd, "Nazev", BaseDbType.String, 100, ParameterDirection.Input, false, (obj.Nazev == null ? string.Empty : obj.Nazev));
            dataAccess.CreateParameterString(cmd, "Poznamka", BaseDbType.String, 4000, ParameterDirection.Input, false, (obj.Poznamka == null ? string.Empty : obj.Poznamka));
            dataAccess.CreateParameter(cmd, "Jazyk", BaseDbType.Number, ParameterDirection.Input, false, obj.Jazyk);
            dataAccess.CreateParameter(cmd, "Vychozi", BaseDbType.Boolean, ParameterDirection.Input, false, obj.Vychozi);
            dataAccess.CreateParameter(cmd, "Grafika", BaseDbType.Number, ParameterDirection.Input, false, obj.Grafika);            

            // The command is built the same way as for insert but runs proc_HlaseniUpdate with
            // MethodType.Update.
            cmd = ParameterModify(cmd, obj, MethodType.Update);
            response = new EditOperations(dataAccess).ExecInsertUpdate(this, cmd, obj, request.IdUzivatel, request.CheckDuplicity);
        
            AfterOperation(MethodType.Update);
        }


        /// <summary>
        /// Turns the outcome of DeleteById into a response. ExecTroublesException becomes Troubles
        /// with its list. Any other exception, including the Vychozi check in CheckBeforeDelete,
        /// becomes Failed. Both catch blocks return, so AfterOperation runs only after a successful
        /// delete.
        /// </summary>
        private void Delete(ExecRecordRequest request, out ExecRecordResponse response)
        {                              
            response = new EditOperations().CheckBeforeModifyOperations(this, request);
            if (response != null) return;
                       
            try
            {
                DeleteById(request.IdRecordForExec, request.IdUzivatel);
                response = new ExecRecordResponse(ExecRecordResult.OK);
            }
            catch(ExecTroublesException ex)
            {
                response = new ExecRecordResponse(ExecRecordResult.Troubles, ex.Troubles);
                return;
            }
            catch(Exception)
            {
                response = new ExecRecordResponse(ExecRecordResult.Failed);
                return;
            }

            AfterOperation(MethodType.Delete);
        }


        #endregion

        #region Public metody

        /// <summary>
        /// Runs CheckBeforeDelete first, so a default record throws before the procedure command
        /// exists. ExecDelete receives a Hlaseni built from the id alone, not a loaded record.
        /// </summary>
        public override void DeleteById(Guid id, Guid idUzivatel)
        {
            CheckBeforeDelete(id, idUzivatel);
            
            DbCommand cmd = dataAccess.CreateCommandProc("proc_HlaseniDelete");
            dataAccess.CreateParameterReturn(cmd);
            dataAccess.CreateParameter(cmd, "ID_Hlaseni", BaseDbType.Guid, ParameterDirection.Input, false, id);
            dataAccess.CreateParameter(cmd, "ID_Zmenil", BaseDbType.Guid, ParameterDirection.Input, false, idUzivatel);

            new EditOperations(dataAccess).ExecDelete(cmd, new Hlaseni(id), idUzivatel);
        }


        /// <summary>
        /// Selects one record by id. When history is true, the identity comes from the
        /// ID_HistHlaseni column instead of ID_Hlaseni, and the object is flagged as history.
        /// Returns the first row read, or null when the procedure returns none.
        /// </summary>
        public override Hlaseni Get(Guid id, Guid idUzivatel, bool history)
        {            
            DbCommand cmd = dataAccess.CreateCommandProc("proc_HlaseniSelect");                        
            dataAccess.CreateParameter(cmd, "ID_Hlaseni", BaseDbType.Guid, ParameterDirection.Input, false, id);
            dataAccess.CreateParameter(cmd, "ID_Zmenil", BaseDbType.Guid, ParameterDirection.Input, false, idUzivatel);
            dataAccess.CreateParameter(cmd, "History", BaseDbType.Boolean, ParameterDirection.Input, false, history);

            List<Hlaseni> resultList = new List<Hlaseni>();
            // Only the keys are checked below; the bool values in this dictionary are not read.
            Dictionary<string, bool> uzivatelskeSloupce = new CommonService().GetUzivatelskeSloupce(agendaId);

            dataAccess.ExecuteReader(cmd,
                (reader) =>
                {
                    Hlaseni obj;
                    RowDataReader rdr = new RowDataReader(reader);
                    // rdr.ReadNext is tested first, so when it is false, reader.Read is not called
                    // and no further row is consumed.
                    while (rdr.ReadNext && reader.Read())
                    {
                        obj = new Hlaseni(rdr.Get<Guid>(history ? "ID_HistHlaseni" : "ID_Hlaseni"), rdr.Get<DateTime>("CasZmeny"), rdr.Get<Guid>("ID_Zmenil"), rdr.Get<string>("Zmenil"), history);
                        // The fields are filled while changes are locked and unlocked with false
                        // afterwards, so the object ends up with the loaded values.
                        obj.LockChanging();

                        
                         obj.Nazev = rdr.Get<string>("Nazev");
                         obj.Poznamka = rdr.Get<string>("Poznamka");
                         obj.Jazyk = rdr.Get<int>("Jazyk");
                         obj.Vychozi = rdr.Get<bool>("Vychozi");
                         obj.Grafika = rdr.Get<int>("Grafika");
                        
                        // Every result column whose name is a configured user column is stored on
                        // the object by name, along with its raw reader value.
                        for (int i = 0; i < reader.FieldCount; i++)
                            if (uzivatelskeSloupce.ContainsKey(reader.GetName(i)))
                                obj.AddUserColValue(reader.GetName(i), reader.GetValue(i));

                        // AfterSelect may return a different object, which replaces obj before it
                        // is unlocked and added.
                        obj = AfterSelect(obj, MethodType.Select, reader);
                        obj.UnlockChanging(false);

                        resultList.Add(obj);
                    }                    
                }                
            );
        
            // All rows are materialised, but only the first is returned.
            return resultList.Count > 0 ? resultList[0] : null;
        }


        /// <summary>
        /// Loads several records in one call. The id list is turned into one Podminka string by
        /// CommonService.GetPodminka and sent with size int.MaxValue. Returns an empty list when
        /// nothing matches. The records are always built as non-history.
        /// </summary>
        public override List<Hlaseni> GetRecords(List<Guid> idRecords)
        {
            DbCommand cmd = dataAccess.CreateCommandProc("proc_HlaseniSelectList");            
            dataAccess.CreateParameterString(cmd, "Podminka", BaseDbType.String, int.MaxValue, ParameterDirection.Input, false, new CommonService().GetPodminka(idRecords));
            Dictionary<string, bool> uzivatelskeSloupce = new CommonService().GetUzivatelskeSloupce(agendaId);

            List<Hlaseni> resultList = new List<Hlaseni>();                        
            dataAccess.ExecuteReader(cmd,
                (reader) =>
                {
                    Hlaseni obj;
                    // Column ordinals are resolved once before the loop and reused for every row.
                    // A missing column fails here, before any row is read.
                    int iID_Hlaseni = reader.GetOrdinal("ID_Hlaseni");
                    int iCasZmeny = reader.GetOrdinal("CasZmeny");
                    int iID_Zmenil = reader.GetOrdinal("ID_Zmenil");
                    int iZmenil = reader.GetOrdinal("Zmenil");
                    int iNazev = reader.GetOrdinal("Nazev");
                    int iPoznamka = reader.GetOrdinal("Poznamka");
                    int iJazyk = reader.GetOrdinal("Jazyk");
                    int iVychozi = reader.GetOrdinal("Vychozi");
                    int iGrafika = reader.GetOrdinal("Grafika");
                    RowDataReader rdr = new RowDataReader(reader);
                    while (rdr.ReadNext && reader.Read())
                    {
                        obj = new Hlaseni(rdr.Get<Guid>(iID_Hlaseni), rdr.Get<DateTime>(iCasZmeny), rdr.Get<Guid>(iID_Zmenil), rdr.Get<string>(iZmenil), false);
                        obj.LockChanging();

                        obj.Nazev = rdr.Get<string>(iNazev);
                        obj.Poznamka = rdr.Get<string>(iPoznamka);
                        obj.Jazyk = rdr.Get<int>(iJazyk);
                        obj.Vychozi = rdr.Get<bool>(iVychozi);
                        obj.Grafika = rdr.Get<int>(iGrafika);

                        for (int i = 0; i < reader.FieldCount; i++)
                            if (uzivatelskeSloupce.ContainsKey(reader.GetName(i)))
                                obj.AddUserColValue(reader.GetName(i), reader.GetValue(i));
                        
                        // Same per-row steps as in Get, but AfterSelect receives
                        // MethodType.SelectList.
                        obj = AfterSelect(obj, MethodType.SelectList, reader);
                        obj.UnlockChanging(false);

                        resultList.Add(obj);
                    }                    
                }                
            );
                        
            return resultList;
        }


        /// <summary>
        /// Restores a deleted record in order: validate, load the history version, collect embedded
        /// data packs, then reinsert. Each early exit sets both out values. subItems is null except
        /// when it returns InValidSubItem, where the list is left for the caller.
        /// </summary>
        public override void RestoreRecord(Guid id, Guid idUzivatel, out ExecRestoreRecordResult restoreResult, out List<string> subItems)
        {
            Guid restoreId;            
            // When validation fails, restoreResult already holds the reason set by
            // IsValidRestoreRecord. restoreId is only used after success.
            if(!new EditOperations().IsValidRestoreRecord(agendaId, id, idUzivatel, out restoreResult, out restoreId))
            {
                subItems = null;
                return;
            }
            
            // restoreId identifies the history row, so the history select is used.
            Hlaseni editObj = Get(restoreId, idUzivatel, true);

            //kontrola vazeb v ostatnich agendach

            List<IServerEmbeddedDataPack> serverEmbDataPack = new EditOperations().GetRestoreRecordDataPacks(editObj, out subItems);            

            // Any item returned blocks the restore, and the list is handed back to the caller
            // unchanged.
            if(subItems.Count > 0)
            {
                restoreResult = ExecRestoreRecordResult.InValidSubItem;
                return;
            }


            //obnova zaznamu

            try
            {
                // CopyId gives the history object the original id, so the record returns under its
                // old identity through the restore-only Insert.
                Insert((Hlaseni)editObj.CopyId(id), idUzivatel, serverEmbDataPack);

                subItems = null;
                restoreResult = ExecRestoreRecordResult.OK;
            }
            catch(Exception ex)
            {
                // Only an exception whose message is exactly "Duplicity" becomes a result. Any
                // other exception is rethrown as a plain Exception with the same message, so
                // callers see only the text and not the original exception type.
                if(ex.Message == "Duplicity")                
                {
                    restoreResult = ExecRestoreRecordResult.Duplicity;
                    subItems = null;                    
                }
                else
                    {
                    throw new Exception(ex.Message);
                }
            }            
        }


        #endregion


        #region Private metody

        /// <summary>
        /// Vytvoreni polozek hlaseni
        /// </summary>
        /// <param name="hlaseni"></param>        
        /// <returns></returns>
        public override List<HlaseniPolozka> GetPolozky(Hlaseni hlaseni)
        {
            // ParentRecord is assigned before LoadData is called. The Data property is then cast
            // to List<HlaseniPolozka>, which throws if it holds any other type.
            HlaseniPolozkaServerDataPack polozkyDataPack = new HlaseniPolozkaServerDataPack();
            polozkyDataPack.ParentRecord = hlaseni;
            polozkyDataPack.LoadData();

            return (List<HlaseniPolozka>)polozkyDataPack.Data;
        }

        #endregion
    }
}
