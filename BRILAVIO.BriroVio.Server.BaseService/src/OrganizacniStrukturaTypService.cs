/*
 * Serves the organizational-structure-type agenda on the server. It reads records through stored
 * procedures and inserts, updates, deletes and restores them. ExecRecord routes a client request
 * by its ExecType to the private Insert, Update or Delete handler. Each handler runs the inherited
 * pre-checks, builds a stored-procedure command on the shared dataAccess instance, lets
 * ParameterModify adjust it and hands execution to EditOperations. Get and GetRecords turn reader
 * rows into OrganizacniStrukturaTyp objects, attach user-defined column values and pass each
 * object through AfterSelect. RestoreRecord reads a record from the history tables with Get and
 * reinserts it through the Insert overload that marks the insert as a restore.
 */
using BRILAVIO.BriroVio.Client.BaseObjects;
using BRILAVIO.BriroVio.Server.BaseDbObjects;
using BRILAVIO.BriroVio.Server.BaseDbObjects.BaseClientObjects;
using BRILAVIO.BriroVio.Server.GlobalService;
using System;
using System.Collections.Generic;

namespace BRILAVIO.BriroVio.Server.BaseService
{
    /// <summary>Třída, obsahující metody serveru pro agendu Organizační struktura - typ.</summary>
    public class OrganizacniStrukturaTypService : BRILAVIO.BriroVio.Client.Base.OrganizacniStrukturaTypClient, BRILAVIO.BriroVio.Server.GlobalService.IAgendaService
    {
        /// <summary>ID agendy OrganizacniStrukturaTyp.</summary>
        private const int agendaId = 1;

        /// <summary>Datová vrstva.</summary>
        private BaseDataAccess dataAccess;

        #region Poskytnuté metody rozhraní IAgendaService

        /// <summary>Poskytuje a nastavuje datovou vrstvu.</summary>
        public BaseDataAccess DataAccess
        {
            get
            {
                // Every command in this class is built and executed on this instance, so replacing
                // it redirects all later database calls.
                return this.dataAccess;
            }
            set
            {
                this.dataAccess = value;
            }
        }

        /// <summary>Poskytuje ID agendy.</summary>        
        public int ID_Agenda
        {
            get
            {
                // The same value 1 is passed literally to GetUzivatelskeSloupce in Get and
                // GetRecords, so changing the constant does not change those calls.
                return OrganizacniStrukturaTypService.agendaId; 
            }
        }

        /// <summary>Vrací seznam požadovaných editačních záznamů.</summary>
        /// <param name="idRecords">ID požadovaných záznamů.</param>
        List<EditRecord> IAgendaService.GetEditRecords(List<Guid> idRecords)
        {
            // Explicit interface implementation that only forwards to the inherited client-side
            // method.
            return base.GetEditRecords(idRecords);
        }

        /// <summary>Vrací požadovaný editační záznam.</summary>
        /// <param name="id">ID požadovaného záznamu.</param>
        /// <param name="idUzivatel">ID uživatele, který provádí operaci.</param>
        /// <param name="history">Příznak že je prováděn dotaz do tabulek plné historie.</param>
        EditRecord IAgendaService.GetEditRecord(Guid id, Guid idUzivatel, bool history)
        {
            // Forwards to the inherited method, which presumably ends up in this class's Get
            // override; the history flag selects the history tables there.
            return base.GetEditRecord(id, idUzivatel, history);
        }

        #endregion

        #region Konstruktory

        /// <summary>Konstruktor.</summary>
        public OrganizacniStrukturaTypService()
        {
            // The parameterless constructor binds to the shared default data layer. Update relies
            // on this when it creates a fresh instance for its pre-check.
            this.dataAccess = BaseDataAccess.DataAccess;
        }

        /// <summary>Konstruktor.</summary>
        /// <param name="dataAccess">Datová vrstva.</param>
        public OrganizacniStrukturaTypService(BaseDataAccess dataAccess)
        {
            this.dataAccess = dataAccess;
        }

        #endregion

        #region Override metody

        /// <summary>Požádá server o realizaci editační operace.</summary>
        /// <param name="request">Požadavek pro editační operaci.</param>
        /// <param name="response">Odpověď na požadavek.</param>
        public override void ExecRecord(BRILAVIO.BriroVio.Client.Global.ExecRecordRequest request, out BRILAVIO.BriroVio.Client.Global.ExecRecordResponse response)
        {
            // An ExecType outside Insert, Update and Delete matches no case, so the caller
            // receives a null response rather than an exception.
            response = null;
            switch (request.ExecType)
            {
                case Client.Global.ExecRecordType.Insert:
                    this.Insert(request, out response);
                    break;
                case Client.Global.ExecRecordType.Update:
                    this.Update(request, out response);
                    break;
                case Client.Global.ExecRecordType.Delete:
                    this.Delete(request, out response);
                    break;
            }
        }

        /// <summary>
        /// Pokusí se fyzicky smazat požadovaný pasport. Není-li to možné (je pasport používán), bude pasport jen "odstaven".
        /// </summary>
        /// <param name="id">ID mazané třídy.</param>
        /// <param name="idUzivatel">ID uživatele, který provádí operaci mazání.</param>
        public override void DeleteById(System.Guid id, System.Guid idUzivatel)
        {
            // The inherited check runs before any command is built, so a failing check stops the
            // delete before the database is touched.
            this.CheckBeforeDelete(id, idUzivatel);

            System.Data.Common.DbCommand cmd = dataAccess.CreateCommandProc("proc_OrganizacniStrukturaTypDelete");
            // The return-value parameter is added first, presumably so that EditOperations can
            // read the procedure's result code after execution.
            dataAccess.CreateParameterReturn(cmd);
            dataAccess.CreateParameter(cmd, "ID_OrganizacniStrukturaTyp", BaseDbType.DT_Guid, System.Data.ParameterDirection.Input, false, id);
            dataAccess.CreateParameter(cmd, "ID_Zmenil", BaseDbType.DT_Guid, System.Data.ParameterDirection.Input, false, idUzivatel);
            
            EditOperations editOperations = new EditOperations(dataAccess);
            // ExecDelete receives a placeholder object constructed from the id alone; no field
            // values are loaded from the database for the delete.
            editOperations.ExecDelete(cmd, new BRILAVIO.BriroVio.Client.Base.OrganizacniStrukturaTyp(id), idUzivatel);
        }

        /// <summary>Provede dotaz na jeden požadovaný záznam. V případě, že požadavek neuspěje, pak se vyhodí výjimka.</summary>
        /// <param name="id">ID požadovaného záznamu.</param>
        /// <param name="idUzivatel">ID uživatele, který provádí operaci.</param>
        /// <param name="history">Příznak že je prováděn dotaz do tabulek plné historie.</param>
        /// <returns>Požadovaný záznam nebo NULL.</returns>
        public override BRILAVIO.BriroVio.Client.Base.OrganizacniStrukturaTyp Get(System.Guid id, System.Guid idUzivatel, bool history)
        {
            System.Data.Common.DbCommand cmd = dataAccess.CreateCommandProc("proc_OrganizacniStrukturaTypSelect");
            dataAccess.CreateParameter(cmd, "ID_OrganizacniStrukturaTyp", BaseDbType.DT_Guid, System.Data.ParameterDirection.Input, false, id);
            dataAccess.CreateParameter(cmd, "ID_Zmenil", BaseDbType.DT_Guid, System.Data.ParameterDirection.Input, false, idUzivatel);
            // With History true the procedure reads the history tables, and the row's key then
            // comes from a different column (see below).
            dataAccess.CreateParameter(cmd, "History", BaseDbType.DT_Bool, System.Data.ParameterDirection.Input, false, history);

            List<BRILAVIO.BriroVio.Client.Base.OrganizacniStrukturaTyp> result = new List<BRILAVIO.BriroVio.Client.Base.OrganizacniStrukturaTyp>();

            CommonService commonService = new CommonService();
            // Fetches the names of the user-defined columns for agenda 1. Any reader column whose
            // name appears as a key here is copied into the object.
            Dictionary<string, bool> uzivatelskeSloupce = commonService.GetUzivatelskeSloupce(1);
            dataAccess.ExecuteReader(cmd, reader =>
            {
                BRILAVIO.BriroVio.Server.BaseDbObjects.RowDataReader rdr = new Server.BaseDbObjects.RowDataReader(reader);
                // rdr.ReadNext is evaluated before reader.Read(), so when it is false no further
                // row is consumed from the reader.
                while (rdr.ReadNext && reader.Read())
                {
                    // For history reads the record id is taken from
                    // ID_HistOrganizacniStrukturaTyp, the key of the history row, instead of
                    // ID_OrganizacniStrukturaTyp.
                    BRILAVIO.BriroVio.Client.Base.OrganizacniStrukturaTyp obj = new BRILAVIO.BriroVio.Client.Base.OrganizacniStrukturaTyp(rdr.Get<System.Guid>(history ? "ID_HistOrganizacniStrukturaTyp" : "ID_OrganizacniStrukturaTyp"),
                        rdr.Get<System.DateTime>("CasZmeny"), rdr.Get<System.Guid>("ID_Zmenil"), rdr.Get<string>("Zmenil"), history);
                    // Property assignments are made between LockChanging and
                    // UnlockChanging(false), presumably so that loading values is not treated as a
                    // user edit.
                    obj.LockChanging();
                    obj.Nazev = rdr.Get<string>("Nazev");
                    obj.Poznamka = rdr.Get<string>("Poznamka");
                    obj.ImageIndex = rdr.Get<int>("ImageIndex");

                    for (int i = 0; i < reader.FieldCount; i++)
                    {
                        // Only the dictionary keys are checked; the bool values are ignored. For
                        // example, a column named in the dictionary is copied with its raw reader
                        // value.
                        if (uzivatelskeSloupce.ContainsKey(reader.GetName(i)))
                            obj.AddUserColValue(reader.GetName(i), reader.GetValue(i));
                    }

                    // AfterSelect may return a different instance, so the result replaces obj
                    // before it is unlocked and stored.
                    obj = this.AfterSelect(obj, BRILAVIO.BriroVio.Client.Global.MethodType.SelectRow, reader);

                    obj.UnlockChanging(false);
                    result.Add(obj);
                }
            });

            // If several rows match, only the first is returned; if none match, the method returns
            // null rather than throwing.
            if (result.Count > 0)
                return result[0];
            else
                return null;
        }

        /// <summary>Vrací seznam požadovaných záznamů.</summary>
        /// <param name="idRecords">ID požadovaných záznamů.</param>
        public override System.Collections.Generic.List<BRILAVIO.BriroVio.Client.Base.OrganizacniStrukturaTyp> GetRecords(System.Collections.Generic.List<System.Guid> idRecords)
        {
            System.Data.Common.DbCommand cmd = dataAccess.CreateCommandProc("proc_OrganizacniStrukturaTypSelectList");
            CommonService commonService = new CommonService();
            // The id list is turned into a single condition string by CommonService and passed as
            // a string parameter whose size is Int32.MaxValue.
            dataAccess.CreateParameterString(cmd, "Podminka", BaseDbType.DT_String, Int32.MaxValue, System.Data.ParameterDirection.Input, false, commonService.GetPodminka(idRecords));

            Dictionary<string, bool> uzivatelskeSloupce = commonService.GetUzivatelskeSloupce(1);
            List<BRILAVIO.BriroVio.Client.Base.OrganizacniStrukturaTyp> result = new List<BRILAVIO.BriroVio.Client.Base.OrganizacniStrukturaTyp>();
            dataAccess.ExecuteReader(cmd, reader =>
            {
                // Column ordinals are resolved once per result set, so the row loop reads by index
                // instead of looking up names on every row.
                int idcolOrdinal = reader.GetOrdinal("ID_OrganizacniStrukturaTyp");
                int timecolOrdinal = reader.GetOrdinal("CasZmeny");
                int idcolOrdZmen = reader.GetOrdinal("ID_Zmenil");
                int colmenOrdinalZmen = reader.GetOrdinal("Zmenil");
                int colnazevOrdinal = reader.GetOrdinal("Nazev");
                int colpoznOrdinal = reader.GetOrdinal("Poznamka");
                int colikoOrdinal = reader.GetOrdinal("ImageIndex");

                BRILAVIO.BriroVio.Server.BaseDbObjects.RowDataReader rdr = new Server.BaseDbObjects.RowDataReader(reader);
                while (rdr.ReadNext && reader.Read())
                {
                    // The history flag is always false here, so list reads never build
                    // history-backed objects.
                    BRILAVIO.BriroVio.Client.Base.OrganizacniStrukturaTyp obj = new BRILAVIO.BriroVio.Client.Base.OrganizacniStrukturaTyp(rdr.Get<System.Guid>(idcolOrdinal),
                        rdr.Get<System.DateTime>(timecolOrdinal),
                        rdr.Get<System.Guid>(idcolOrdZmen),
                        rdr.Get<string>(colmenOrdinalZmen), false);
                    
                    obj.LockChanging();
                    obj.Nazev = rdr.Get<string>(colnazevOrdinal);
                    obj.Poznamka = rdr.Get<string>(colpoznOrdinal);
                    obj.ImageIndex = rdr.Get<int>(colikoOrdinal);

                    for (int i = 0; i < reader.FieldCount; i++)
                    {
                        if (uzivatelskeSloupce.ContainsKey(reader.GetName(i)))
                            obj.AddUserColValue(reader.GetName(i), reader.GetValue(i));
                    }

                    // Same post-processing as in Get, but tagged SelectList so that AfterSelect
                    // can tell list reads from single-row reads.
                    obj = this.AfterSelect(obj, BRILAVIO.BriroVio.Client.Global.MethodType.SelectList, reader);

                    obj.UnlockChanging(false);
                    result.Add(obj);
                }
            });
            // An empty list is returned when no rows match.
            return result;
        }

        /// <summary>
        /// Restores a deleted record from history by reinserting it under its original id. The
        /// outcome is reported through restoreResult, and subItems lists the blocking items when
        /// restoration has to wait for other records.
        /// </summary>
        public override void RestoreRecord(Guid id, Guid idUzivatel, out Client.Global.ExecRestoreRecordResult restoreResult, out List<string> subItems)
        {
            Guid idRecord;
            EditOperations editOperations = new EditOperations();
            // The validation sets restoreResult itself and returns the history record id in
            // idRecord; on failure that result is passed back unchanged.
            if (editOperations.IsValidRestoreRecord(this.ID_Agenda, id, idUzivatel, out restoreResult, out idRecord) == false)
            {
                subItems = null;
                return;
            }
            
            // Reads the record from the history tables, so idRecord must be a history row id, not
            // the live record id.
            Client.Base.OrganizacniStrukturaTyp record = this.Get(idRecord, idUzivatel, true);
            List<IServerEmbeddedDataPack> serverEmbDataPack = editOperations.GetRestoreRecordDataPacks(record, out subItems);
            // A non-empty subItems list means dependent records must be restored first, so the
            // method stops and reports ExistParentRecord.
            if(subItems.Count > 0)
            {
                restoreResult = Client.Global.ExecRestoreRecordResult.ExistParentRecord;
                return;
            }

            // CopyId(id) gives the history copy the original record id again. The double cast
            // through object converts the returned object back to the agenda type.
            try
            {
                //Restore je provádění v rámci transakce (insert záznamu, update historie):
                Insert((Client.Base.OrganizacniStrukturaTyp)(object)record.CopyId(id), idUzivatel, serverEmbDataPack);
                
                subItems = null;
                restoreResult = Client.Global.ExecRestoreRecordResult.Ok;
            }
            catch (Exception ex)
            {
                // A duplicate-key failure is recognised only by the exact exception message
                // "Duplicity" and is reported as StillExistRecord instead of being thrown.
                if (ex.Message == "Duplicity")
                {
                    restoreResult = Client.Global.ExecRestoreRecordResult.StillExistRecord;
                    subItems = null;
                }
                else
                {
                    // Any other failure is thrown again as a plain Exception that carries only the
                    // original message.
                    throw new Exception(ex.Message); //kvuli internal Server Erroru
                }
            }                       
        }

        #endregion

        #region Interni metody

        #region Editacni procedury

        /// <summary>Provede vložení objektu do databáze.</summary>
        /// <param name="obj">Objekt pro vložení.</param>
        /// <param name="idUzivatel">ID uživatele, který provádí operaci.</param>
        /// <param name="serverEmbDataPack">Podřízené vkládané objekty.</param>
        private void Insert(BRILAVIO.BriroVio.Client.Base.OrganizacniStrukturaTyp obj, System.Guid idUzivatel, List<IServerEmbeddedDataPack> serverEmbDataPack)
        {
            // This overload uses the throwing form of the check, unlike the request overload,
            // which receives a response object instead.
            this.CheckBeforeInsert(obj, idUzivatel);

            System.Data.Common.DbCommand cmd = dataAccess.CreateCommandProc("proc_OrganizacniStrukturaTypInsert");
            dataAccess.CreateParameterReturn(cmd);
            dataAccess.CreateParameter(cmd, "ID_OrganizacniStrukturaTyp", BaseDbType.DT_Guid, System.Data.ParameterDirection.Input, false, obj.IdRecord);
            dataAccess.CreateParameter(cmd, "ID_Zmenil", BaseDbType.DT_Guid, System.Data.ParameterDirection.Input, false, idUzivatel);
            // Null text is sent as an empty string. The declared sizes of 100 and 4000 characters
            // limit Nazev and Poznamka.
            dataAccess.CreateParameterString(cmd, "Nazev", BaseDbType.DT_String, 100, System.Data.ParameterDirection.Input, false, obj.Nazev == null ? String.Empty : obj.Nazev);
            dataAccess.CreateParameterString(cmd, "Poznamka", BaseDbType.DT_String, 4000, System.Data.ParameterDirection.Input, false, obj.Poznamka == null ? String.Empty : obj.Poznamka);
            dataAccess.CreateParameter(cmd, "ImageIndex", BaseDbType.DT_Int, System.Data.ParameterDirection.Input, false, obj.ImageIndex);
            // ObnovaZaznamu true marks this insert as a restore. The request-driven Insert
            // overload does not set this parameter.
            dataAccess.CreateParameter(cmd, "ObnovaZaznamu", BaseDbType.DT_Bool, System.Data.ParameterDirection.Input, false, true);

            cmd = this.ParameterModify(cmd, obj, BRILAVIO.BriroVio.Client.Global.MethodType.ExecInsert);
            EditOperations editOperations = new EditOperations(dataAccess);
            // Unlike the request path, the insert here is given the agenda id and the embedded
            // data packs from the restore.
            editOperations.ExecInsert(ID_Agenda,cmd, obj, idUzivatel, serverEmbDataPack); 

            // Reached only if ExecInsert does not throw; an exception propagates to
            // RestoreRecord's handler.
            this.AfterOperation(BRILAVIO.BriroVio.Client.Global.MethodType.ExecInsert);
        }

        /// <summary>Provede vložení objektu do databáze.</summary>
        /// <param name="request">Požadavek pro editační operaci.</param>
        /// <param name="response">Odpověď na požadavek.</param>
        private void Insert(BRILAVIO.BriroVio.Client.Global.ExecRecordRequest request, out BRILAVIO.BriroVio.Client.Global.ExecRecordResponse response)
        {
            // The cast assumes request.Record is an OrganizacniStrukturaTyp; any other type throws
            // InvalidCastException here.
            BRILAVIO.BriroVio.Client.Base.OrganizacniStrukturaTyp obj = (BRILAVIO.BriroVio.Client.Base.OrganizacniStrukturaTyp)request.Record;
            response = null;
            response = this.CheckBeforeInsert(obj, request.IdUzivatel, response);
            // A non-null response from the check means the validation failed, so it is returned to
            // the client and no command is built.
            if (response != null) return;
            
            System.Data.Common.DbCommand cmd = dataAccess.CreateCommandProc("proc_OrganizacniStrukturaTypInsert");
            dataAccess.CreateParameterReturn(cmd);
            dataAccess.CreateParameter(cmd, "ID_OrganizacniStrukturaTyp", BaseDbType.DT_Guid, System.Data.ParameterDirection.Input, false, obj.IdRecord);
            dataAccess.CreateParameter(cmd, "ID_Zmenil", BaseDbType.DT_Guid, System.Data.ParameterDirection.Input, false, request.IdUzivatel);
            dataAccess.CreateParameterString(cmd, "Nazev", BaseDbType.DT_String, 100, System.Data.ParameterDirection.Input, false, obj.Nazev == null ? String.Empty : obj.Nazev);
            dataAccess.CreateParameterString(cmd, "Poznamka", BaseDbType.DT_String, 4000, System.Data.ParameterDirection.Input, false, obj.Poznamka == null ? String.Empty : obj.Poznamka);
            dataAccess.CreateParameter(cmd, "ImageIndex", BaseDbType.DT_Int, System.Data.ParameterDirection.Input, false, obj.ImageIndex);

            cmd = this.ParameterModify(cmd, obj, BRILAVIO.BriroVio.Client.Global.MethodType.InsertRow);
            EditOperations edOps = new EditOperations(dataAccess);
            // ExecInsertUpdate produces the response and receives the client's CheckDuplicity
            // flag, so whether a duplicate check runs is decided by the caller.
            response = edOps.ExecInsertUpdate(this, cmd, obj, request.IdUzivatel, request.CheckDuplicity);

            // Runs whenever execution gets past the pre-check, whatever response ExecInsertUpdate
            // returned.
            this.AfterOperation(BRILAVIO.BriroVio.Client.Global.MethodType.InsertRow);
        }

        /// <summary>Provede aktualizaci objektu v databázi.</summary>
        /// <param name="request">Požadavek pro editační operaci.</param>
        /// <param name="response">Odpověď na požadavek.</param>
        private void Update(BRILAVIO.BriroVio.Client.Global.ExecRecordRequest request, out BRILAVIO.BriroVio.Client.Global.ExecRecordResponse response)
        {
            // The generic pre-check receives a new service instance built with the default data
            // layer, not this instance.
            response = new EditOperations().CheckBeforeModifyOperations(new OrganizacniStrukturaTypService(), request);
            if (response != null) return;

            BRILAVIO.BriroVio.Client.Base.OrganizacniStrukturaTyp obj = (BRILAVIO.BriroVio.Client.Base.OrganizacniStrukturaTyp)request.Record;
            // The agenda-specific update check runs only after the generic check has passed;
            // either one can end the update with its response.
            response = this.CheckBeforeUpdate(obj, request.IdUzivatel, response);
            if (response != null) return;

            System.Data.Common.DbCommand cmd = dataAccess.CreateCommandProc("proc_OrganizacniStrukturaTypUpdate");
            dataAccess.CreateParameterReturn(cmd);
            dataAccess.CreateParameter(cmd, "ID_OrganizacniStrukturaTyp", BaseDbType.DT_Guid, System.Data.ParameterDirection.Input, false, obj.IdRecord);
            dataAccess.CreateParameter(cmd, "ID_Zmenil", BaseDbType.DT_Guid, System.Data.ParameterDirection.Input, false, request.IdUzivatel);
            dataAccess.CreateParameterString(cmd, "Nazev", BaseDbType.DT_String, 100, System.Data.ParameterDirection.Input, false, obj.Nazev == null ? String.Empty : obj.Nazev);
            dataAccess.CreateParameterString(cmd, "Poznamka", BaseDbType.DT_String, 4000, System.Data.ParameterDirection.Input, false, obj.Poznamka == null ? String.Empty : obj.Poznamka);
            dataAccess.CreateParameter(cmd, "ImageIndex", BaseDbType.DT_Int, System.Data.ParameterDirection.Input, false, obj.ImageIndex);

            cmd = this.ParameterModify(cmd, obj, BRILAVIO.BriroVio.Client.Global.MethodType.UpdateRow);
            EditOperations edOps = new EditOperations(dataAccess);
            // As with insert, the resulting response is returned unchanged, and AfterOperation
            // still runs afterwards.
            response = edOps.ExecInsertUpdate(this, cmd, obj, request.IdUzivatel, request.CheckDuplicity);
            
            this.AfterOperation(BRILAVIO.BriroVio.Client.Global.MethodType.UpdateRow);
        }

        /// <summary>Provede požadavek pro editační operaci mazání.</summary>
        /// <param name="request">Požadavek pro editační operaci.</param>
        /// <param name="response">Odpověď na požadavek.</param>
        private void Delete(BRILAVIO.BriroVio.Client.Global.ExecRecordRequest request, out BRILAVIO.BriroVio.Client.Global.ExecRecordResponse response)
        {
            // Unlike Update, this pre-check receives this instance and therefore its configured
            // data layer.
            response = new EditOperations().CheckBeforeModifyOperations(this, request);
            if (response != null) return;

            try
            {
                DeleteById(request.IdRecordForExec, request.IdUzivatel);
                response = new BRILAVIO.BriroVio.Client.Global.ExecRecordResponse(BRILAVIO.BriroVio.Client.Global.ExecRecordResult.Ok);
            }
            catch (BRILAVIO.BriroVio.Client.Global.ExecTroublesException ex)
            {
                // Troubles reported by the delete path are passed to the client in the response
                // instead of being thrown.
                response = new BRILAVIO.BriroVio.Client.Global.ExecRecordResponse(BRILAVIO.BriroVio.Client.Global.ExecRecordResult.TroublesSet, ex.Troubles);
                return;
            }
            catch (Exception)
            {
                // Any other failure becomes a bare Error response; the exception details are not
                // included in the response.
                response = new BRILAVIO.BriroVio.Client.Global.ExecRecordResponse(BRILAVIO.BriroVio.Client.Global.ExecRecordResult.Error);
                return;
            }

            // Reached only when the delete succeeded, because both catch blocks return before this
            // line.
            this.AfterOperation(BRILAVIO.BriroVio.Client.Global.MethodType.DeleteRow);
        }

        #endregion
        #endregion
    }
}
