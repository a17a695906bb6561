/*
 * Serves the SkupinaSnimacu records on the server by running stored procedures through a
 * BaseDataAccess instance, which is the only instance state and is shared by every call.
 * ExecRecord routes a request by its ExecType to the private Insert, Update or Delete. Each of
 * these runs its checks, builds a procedure command, lets ParameterModify adjust it, passes it to
 * EditOperations and then calls AfterOperation. Get and GetRecords turn result rows into objects
 * and copy in any columns listed as user columns for the agenda. RestoreRecord validates a deleted
 * record, loads its history row, checks for blocking dependent items and reinserts it under its
 * original id.
 */
using System;
using System.Data;
using System.Data.Common;
using System.Collections.Generic;

using BRILAVIO.BriroVio.Client.BaseObjects;
using BRILAVIO.BriroVio.Client.Global;
using BRILAVIO.BriroVio.Client.Access;

using BRILAVIO.BriroVio.Server.BaseDbObjects;
using BRILAVIO.BriroVio.Server.BaseDbObjects.BaseClientObjects;
using BRILAVIO.BriroVio.Server.GlobalService;
using BRILAVIO.BriroVio.Server.AccessService;

namespace BRILAVIO.BriroVio.Server.AccessService
{
    /// <summary>
    /// Třída pro servisní funkce - pro tabulku [tblSkupinaSnimacu].
    /// </summary>
    public class SkupinaSnimacuService : SkupinaSnimacuClient, IAgendaService
    {
        #region Constants

        /// <summary>
        /// Agenda identifier returned by ID_Agenda. It is also used to look up user columns, to
        /// validate restores and to call ExecInsert.
        /// </summary>
        private const int agendaId = 23;

        #endregion Constants

        #region Variables

        /// <summary>
        /// Třída pro práci s databází.
        /// </summary>
        private BaseDataAccess dataAccess;

        #endregion Variables

        #region Properties
        /// <summary>
        /// Získá či nastaví přístup k databázi.
        /// </summary>
        public BaseDataAccess DataAccess
        {
            // The setter swaps the data access for every later call on this instance and does not
            // check for null.
            get { return dataAccess; }
            set { dataAccess = value; }
        }

        /// <summary>
        /// Vrací ID agendy obsahujíc data.
        /// </summary>
        public int ID_Agenda
        {
            get { return agendaId; }
        }
        #endregion Properties

        #region Constructors

        /// <summary>
        /// Kontruktor třídy.
        /// </summary>
        public SkupinaSnimacuService()
        {
            // Takes the static BaseDataAccess.DataAccess at construction time, so a later change
            // to that static value does not reach this instance.
            this.dataAccess = BaseDataAccess.DataAccess;
        }

        /// <summary>
        /// Kontruktor třídy.
        /// </summary>
        /// <param name="dataAccess">Přístup k databázi.</param>
        public SkupinaSnimacuService(BaseDataAccess dataAccess)
        {
            // A null argument is kept as is and fails only when the first command is created.
            this.dataAccess = dataAccess;
        }
        #endregion Constructors

        #region Public methods

        /// <summary>
        /// Provede operaci přidání, změny nebo smazání záznamu třídy [SkupinaSnimacu].
        /// </summary>
        /// <param name="request">Request pro spuštění operaci s jedním záznamem.</param>
        /// <param name="response">Response při spuštění operaci s jedním záznamem.</param>
        public override void ExecRecord(ExecRecordRequest request, out ExecRecordResponse response)
        {
            // The out parameter must be assigned, so an ExecType that matches none of the three
            // cases returns a null response.
            response = null;
            switch (request.ExecType)
            {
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

        /// <summary>
        /// Smaže záznam třídy [SkupinaSnimacu].
        /// </summary>
        /// <param name="id">ID záznamu, který se má smazat.</param>
        /// <param name="idUzivatel">ID uživatele, který operaci provádí.</param>
        public override void DeleteById(Guid id, Guid idUzivatel)
        {
            // The pre-delete check runs before any command is built, so if it throws, the
            // procedure is never called.
            this.CheckBeforeDelete(id, idUzivatel);

            DbCommand sqlCommand = this.dataAccess.CreateCommandProc("proc_SkupinaSnimacuDelete");

            // The return-value parameter is added before the inputs, the same as in the insert and
            // update commands.
            this.dataAccess.CreateParameterReturn(sqlCommand);
            this.dataAccess.CreateParameter(sqlCommand, "ID_SkupinaSnimacu", BaseDbType.Guid, ParameterDirection.Input, false, id);
            this.dataAccess.CreateParameter(sqlCommand, "ID_Zmenil", BaseDbType.Guid, ParameterDirection.Input, false, idUzivatel);

            EditOperations editOperations = new EditOperations(this.dataAccess);
 	        // ExecDelete gets a SkupinaSnimacu built from the id alone, not a record loaded from
 	        // the database.
 	        editOperations.ExecDelete(sqlCommand, new SkupinaSnimacu(id), idUzivatel);
        }

        /// <summary>
        /// Získá celý záznam třídy [SkupinaSnimacu].
        /// </summary>
        /// <param name="id">ID záznamu, který se má získat.</param>
        /// <param name="idUzivatel">ID uživatele, který operaci provádí.</param>
        /// <param name="history">Získání záznamu z historické tabulky.</param>
        /// <returns>Vrací nalezený záznam, případně null.</returns>
        public override SkupinaSnimacu Get(Guid id, Guid idUzivatel, bool history)
        {
            // The history flag is sent to the procedure and also decides which id column is read
            // below.
            DbCommand sqlCommand = this.dataAccess.CreateCommandProc("proc_SkupinaSnimacuSelect");
            this.dataAccess.CreateParameter(sqlCommand, "ID_SkupinaSnimacu", BaseDbType.Guid, ParameterDirection.Input, false, id);
            this.dataAccess.CreateParameter(sqlCommand, "ID_Zmenil", BaseDbType.Guid, ParameterDirection.Input, false, idUzivatel);
            this.dataAccess.CreateParameter(sqlCommand, "History", BaseDbType.Bool, ParameterDirection.Input, false, history);

            List<SkupinaSnimacu> list = new List<SkupinaSnimacu>();

            CommonService commonService = new CommonService();
            // Maps user-column names for this agenda; only its keys are checked when rows are
            // read.
            Dictionary<string, bool> sloupce = commonService.GetUzivatelskeSloupce(agendaId);


            SkupinaSnimacu obj = null;
            dataAccess.ExecuteReader(sqlCommand, delegate(DbDataReader reader)
                {
                    RowDataReader rr = new RowDataReader(reader);
                    // The RowDataReader flag is tested first, so when it is false, reader.Read is
                    // not called and no further row is consumed.
                    while (rr.ReadNext && reader.Read())
                    {
                        // History rows carry their own key in ID_HistSkupinaSnimacu. For example,
                        // Get(newId, user, true) from RestoreRecord builds the object from that
                        // column instead of ID_SkupinaSnimacu.
                        obj = new SkupinaSnimacu(
                            rr.Get<Guid>(history ? "ID_HistSkupinaSnimacu" : "ID_SkupinaSnimacu"),
                            rr.Get<DateTime>("CasZmeny"),
                            rr.Get<Guid>("ID_Zmenil"),
                            rr.Get<string>("Zmenil"),
                            history);
                        // Properties are set between LockChanging and UnlockChanging(false), and
                        // the object is unlocked only after AfterSelect has run.
                        obj.LockChanging();

                        obj.Nazev = rr.Get<string>("Nazev");
                        obj.Poznamka = rr.Get<string>("Poznamka");

                        // Scans every returned column by name. Any column whose name is a key in
                        // sloupce is stored as a user-column value, whatever its position.
                        for (int i = 0; i < reader.FieldCount; i++)
                            if (sloupce.ContainsKey(reader.GetName(i)))
                                obj.AddUserColValue(reader.GetName(i), reader.GetValue(i));

                        // AfterSelect may return a different object, and that returned object is
                        // the one unlocked and stored.
                        obj = this.AfterSelect(obj, MethodType.Select, reader);
                        obj.UnlockChanging(false);
                        list.Add(obj);
                    }
                }
            );

            // Only the first row is returned and any further rows are discarded; with no rows the
            // result is null.
            return list.Count > 0 ? list[0] : null;
        }

        /// <summary>
        /// Získá určitou podmnožinu záznamů.
        /// </summary>
        /// <param name="idRecords">ID záznamů, které se mají vybrat.</param>
        /// <returns>Vypočtená podmnožina záznamů.</returns>
        public override List<SkupinaSnimacu> GetRecords(List<Guid> idRecords)
        {
            DbCommand sqlCommand = this.dataAccess.CreateCommandProc("proc_SkupinaSnimacuSelectList");

            CommonService commonService = new CommonService();
            // GetPodminka turns the id list into one condition string, sent with a declared length
            // of int.MaxValue so that long id lists fit.
            this.dataAccess.CreateParameterString(sqlCommand, "Podminka", BaseDbType.String, int.MaxValue, ParameterDirection.Input, false, commonService.GetPodminka(idRecords));


            Dictionary<string, bool> sloupce = commonService.GetUzivatelskeSloupce(agendaId);
            List<SkupinaSnimacu> list = new List<SkupinaSnimacu>();

            dataAccess.ExecuteReader(sqlCommand, delegate(DbDataReader reader)
            {
			    // Column ordinals are looked up once before the row loop. A missing column makes
			    // GetOrdinal throw before any row is read.
			    int indID_SkupinaSnimacu = reader.GetOrdinal("ID_SkupinaSnimacu");
			    int indCasZmeny = reader.GetOrdinal("CasZmeny");
			    int indID_Zmenil = reader.GetOrdinal("ID_Zmenil");
			    int indZmenil = reader.GetOrdinal("Zmenil");
			    int indNazev = reader.GetOrdinal("Nazev");
			    int indPoznamka = reader.GetOrdinal("Poznamka");

                RowDataReader rr = new RowDataReader(reader);

                SkupinaSnimacu obj = null;
                while (rr.ReadNext && reader.Read())
                {
                    // List rows always come from the current table, so the history flag is false
                    // and the key comes from ID_SkupinaSnimacu.
                    obj = new SkupinaSnimacu(
                        rr.Get<Guid>(indID_SkupinaSnimacu),
                        rr.Get<DateTime>(indCasZmeny),
                        rr.Get<Guid>(indID_Zmenil),
                        rr.Get<string>(indZmenil),
                        false);
                    obj.LockChanging();

                    obj.Nazev = rr.Get<string>(indNazev);
                    obj.Poznamka = rr.Get<string>(indPoznamka);

                    for (int i = 0; i < reader.FieldCount; i++)
                        if (sloupce.ContainsKey(reader.GetName(i)))
                            obj.AddUserColValue(reader.GetName(i), reader.GetValue(i));

                    // The SelectList method type lets AfterSelect tell list reads apart from the
                    // single-record Get.
                    obj = this.AfterSelect(obj, MethodType.SelectList, reader);
                    obj.UnlockChanging(false);
                    list.Add(obj);
                }
            }
            );

            // Returns an empty list, never null, when no rows match.
            return list;
        }

        /// <summary>
        /// Obnoví smazaný záznam.
        /// </summary>
        /// <param name="id">ID záznamu, který se má obnovit.</param>
        /// <param name="idUzivatel">ID uživatele, který operaci provádí.</param>
        /// <param name="restoreResult">Výsledek</param>
        /// <param name="subItems">Závislé položky, které brání obnovení záznamu.</param>
        public override void RestoreRecord(Guid id, Guid idUzivatel, out ExecRestoreRecordResult restoreResult, out List<string> subItems)
        {

            Guid newId;
            EditOperations editOperations = new EditOperations();
	        // The validation fills restoreResult itself. On failure that value goes back unchanged
	        // with subItems null, and newId is the key used to load the history row.
	        if (!editOperations.IsValidRestoreRecord(agendaId, id, idUzivatel, out restoreResult, out newId))
            {
                subItems = null;
                return;
            }

            // Loads the deleted record's data from history by newId, using the history branch of
            // Get.
            SkupinaSnimacu sg = this.Get(newId, idUzivatel, true);
            // Collects the dependent data to reinsert and, through subItems, the names of the
            // items that block the restore.
            List<IServerEmbeddedDataPack> dependentData = editOperations.GetRestoreRecordDataPacks(sg, out subItems);

            // Blocking items leave subItems filled for the caller and mark the result
            // Undeleteable, without inserting anything.
            if (subItems.Count > 0)
            {
                restoreResult = ExecRestoreRecordResult.Undeleteable;
                return;
            }
            try
            {
                // CopyId gives the history copy the original id, so the record returns under the
                // key it had before deletion, together with its dependent data.
                this.Insert((SkupinaSnimacu)sg.CopyId(id), idUzivatel, dependentData);

                subItems = null;
                restoreResult = ExecRestoreRecordResult.Ok;
            }
            catch (Exception ex)
            {
                // Only an exception whose message is exactly "Duplicity" becomes a result. Any
                // other exception is rethrown as a plain Exception carrying only the message.
                if (ex.Message == "Duplicity")
                {
                    restoreResult = ExecRestoreRecordResult.Duplicity;
                    subItems = null;
                }
                else
                    throw new Exception(ex.Message);
            }
        }

        #endregion Public methods

        #region Private methods

        /// <summary>
        /// Vložení nového záznamu do databáze.
        /// </summary>
        /// <param name="obj">Vkládaný záznam.</param>
        /// <param name="idUzivatel">ID uživatele, který operaci provádí.</param>
        /// <param name="serverEmbDataPack">Závislá data obnovovaného záznamu.</param>
        private void Insert(SkupinaSnimacu obj, Guid idUzivatel, List<IServerEmbeddedDataPack> serverEmbDataPack)
        {
            // This overload serves RestoreRecord only. It reports problems from the check through
            // that call rather than through a response object.
            this.CheckBeforeInsert(obj, idUzivatel);

            DbCommand sqlCommand = this.dataAccess.CreateCommandProc("proc_SkupinaSnimacuInsert");

            this.dataAccess.CreateParameterReturn(sqlCommand);
            this.dataAccess.CreateParameter(sqlCommand, "ID_SkupinaSnimacu", BaseDbType.Guid, ParameterDirection.Input, false, obj.IdRecord);
            this.dataAccess.CreateParameter(sqlCommand, "ID_Zmenil", BaseDbType.Guid, ParameterDirection.Input, false, idUzivatel);

            // Null texts are sent as empty strings; the declared sizes are 100 for Nazev and 4000
            // for Poznamka.
            this.dataAccess.CreateParameterString(sqlCommand, "Nazev", BaseDbType.String, 100, ParameterDirection.Input, false, (obj.Nazev == null ? string.Empty : obj.Nazev));
            this.dataAccess.CreateParameterString(sqlCommand, "Poznamka", BaseDbType.String, 4000, ParameterDirection.Input, false, (obj.Poznamka == null ? string.Empty : obj.Poznamka));
            // ObnovaZaznamu is set to true only in this restore overload; the request-driven
            // Insert does not send it.
            this.dataAccess.CreateParameter(sqlCommand, "ObnovaZaznamu", BaseDbType.Bool, ParameterDirection.Input, false, true);

            // ParameterModify may return a different command, so its result replaces sqlCommand
            // before execution.
            sqlCommand = this.ParameterModify(sqlCommand, obj, MethodType.Insert);

            EditOperations editOper = new EditOperations(this.dataAccess);
            // ExecInsert receives the agenda id and the dependent data packs so that they are
            // reinserted along with the record.
            editOper.ExecInsert(agendaId, sqlCommand, obj, idUzivatel, serverEmbDataPack);

            this.AfterOperation(MethodType.Insert);
        }
        /// <summary>
        /// Vložení nového záznamu do databáze.
        /// </summary>
        /// <param name="request">Request pro spuštění operaci s jedním záznamem.</param>
        /// <param name="response">Response při spuštění operaci s jedním záznamem.</param>
        private void Insert(ExecRecordRequest request, out ExecRecordResponse response)
        {
            // The cast throws if the request carries a record of another type.
            SkupinaSnimacu obj = (SkupinaSnimacu)request.Record;
            response = null;

            // A non-null response from the check ends the insert and goes to the caller unchanged.
            if ((response = this.CheckBeforeInsert(obj, request.IdUzivatel, response)) != null)
                return;

            DbCommand sqlCommand = this.dataAccess.CreateCommandProc("proc_SkupinaSnimacuInsert");

            this.dataAccess.CreateParameterReturn(sqlCommand);
            this.dataAccess.CreateParameter(sqlCommand, "ID_SkupinaSnimacu", BaseDbType.Guid, ParameterDirection.Input, false, obj.IdRecord);
            this.dataAccess.CreateParameter(sqlCommand, "ID_Zmenil", BaseDbType.Guid, ParameterDirection.Input, false, request.IdUzivatel);

            this.dataAccess.CreateParameterString(sqlCommand, "Nazev", BaseDbType.String, 100, ParameterDirection.Input, false, (obj.Nazev == null ? string.Empty : obj.Nazev));
            this.dataAccess.CreateParameterString(sqlCommand, "Poznamka", BaseDbType.String, 4000, ParameterDirection.Input, false, (obj.Poznamka == null ? string.Empty : obj.Poznamka));

            // Request inserts use MethodType.Upsert, not Insert, both here and in AfterOperation
            // below.
            sqlCommand = this.ParameterModify(sqlCommand, obj, MethodType.Upsert);

            EditOperations editOper = new EditOperations(this.dataAccess);
            // ExecInsertUpdate builds the response and takes the request's CheckDuplicity flag to
            // decide whether duplicates are checked.
            response = editOper.ExecInsertUpdate(this, sqlCommand, obj, request.IdUzivatel, request.CheckDuplicity);

            this.AfterOperation(MethodType.Upsert);
        }

        /// <summary>
        /// Změna existujícího záznamu v databázi.
        /// </summary>
        /// <param name="request">Request pro spuštění operaci s jedním záznamem.</param>
        /// <param name="response">Response při spuštění operaci s jedním záznamem.</param>
        private void Update(ExecRecordRequest request, out ExecRecordResponse response)
        {
            // The check gets a new service built with the default constructor, so it works through
            // BaseDataAccess.DataAccess and not through this instance's dataAccess.
            if ((response = new EditOperations().CheckBeforeModifyOperations(new SkupinaSnimacuService(), request)) != null)
                return;

            SkupinaSnimacu obj = (SkupinaSnimacu)request.Record;
            // A second, record-specific check runs only after the general modify check has passed.
            if ((response = this.CheckBeforeUpdate(obj, request.IdUzivatel, response)) != null)
                return;

            DbCommand sqlCommand = this.dataAccess.CreateCommandProc("proc_SkupinaSnimacuUpdate");

            this.dataAccess.CreateParameterReturn(sqlCommand);
            this.dataAccess.CreateParameter(sqlCommand, "ID_SkupinaSnimacu", BaseDbType.Guid, ParameterDirection.Input, false, obj.IdRecord);
            this.dataAccess.CreateParameter(sqlCommand, "ID_Zmenil", BaseDbType.Guid, ParameterDirection.Input, false, request.IdUzivatel);

            this.dataAccess.CreateParameterString(sqlCommand, "Nazev", BaseDbType.String, 100, ParameterDirection.Input, false, (obj.Nazev == null ? string.Empty : obj.Nazev));
            this.dataAccess.CreateParameterString(sqlCommand, "Poznamka", BaseDbType.String, 4000, ParameterDirection.Input, false, (obj.Poznamka == null ? string.Empty : obj.Poznamka));

            // The same ParameterModify hook as for inserts, here with MethodType.Update.
            sqlCommand = this.ParameterModify(sqlCommand, obj, MethodType.Update);
            
            EditOperations editOper = new EditOperations(this.dataAccess);
            response = editOper.ExecInsertUpdate(this, sqlCommand, obj, request.IdUzivatel, request.CheckDuplicity);

            this.AfterOperation(MethodType.Update);
        }

        /// <summary>
        /// Smazání záznamu z databáze.
        /// </summary>
        /// <param name="request">Request pro spuštění operaci s jedním záznamem.</param>
        /// <param name="response">Response při spuštění operaci s jedním záznamem.</param>
        private void Delete(ExecRecordRequest request, out ExecRecordResponse response)
        {
            // Unlike Update, Delete passes this instance to the general check.
            if ((response = new EditOperations().CheckBeforeModifyOperations(this, request)) != null)
                return;

            try
            {
                // DeleteById runs its own pre-delete check. Troubles found there arrive as
                // ExecTroublesException in the first catch.
                this.DeleteById(request.IdRecordForExec, request.IdUzivatel);
                response = new ExecRecordResponse(ExecRecordResult.Ok);
            }
            catch(ExecTroublesException ex)
            {
                // The troubles listed by the exception are passed on to the caller in the
                // response.
                response = new ExecRecordResponse(ExecRecordResult.Trouble, ex.Troubles);
                return;
            }
            catch
            {
                // Any other failure becomes a bare Error response, and the exception details are
                // not kept.
                response = new ExecRecordResponse(ExecRecordResult.Error);
                return;
            }

            // Both catch blocks return, so AfterOperation runs only after a successful delete.
            this.AfterOperation(MethodType.Delete);
        }
        #endregion Private methods

        #region Explicit methods

        /// <summary>
        /// Explicit interface members forward straight to the base-class methods, so callers going
        /// through IAgendaService reach the base implementation.
        /// </summary>
        List<EditRecord> IAgendaService.GetEditRecords(List<Guid> idRecords)
        {
            return base.GetEditRecords(idRecords);
        }

        EditRecord IAgendaService.GetEditRecord(Guid id, Guid idUzivatel, bool history)
        {
            return base.GetEditRecord(id, idUzivatel, history);
        }
        #endregion Explicit methods
    }
}
