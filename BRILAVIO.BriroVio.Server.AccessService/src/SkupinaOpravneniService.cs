/*
 * Performs server-side reads, inserts, updates, deletes and restores for SkupinaOpravneni records,
 * reporting agenda id 22 through IAgendaService. ExecRecord dispatches a request to the private
 * Insert, Update or Delete methods. Each of these runs pre-checks, builds a stored-procedure
 * command, lets ParameterModify adjust it, passes execution to EditOperations and then calls
 * AfterOperation. Get and GetRecords fill objects from rows between LockChanging and
 * UnlockChanging, copying extra fields named by GetUzivatelskeSloupce. RestoreRecord loads a
 * history version and inserts it again under the requested id, along with its recovered embedded
 * data packs.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.Common;
using BRILAVIO.BriroVio.Client.Base;
using BRILAVIO.BriroVio.Client.Global;
using BRILAVIO.BriroVio.Client.Access;
using BRILAVIO.BriroVio.Client.BaseObjects;
using BRILAVIO.BriroVio.Server.BaseDbObjects;
using BRILAVIO.BriroVio.Server.BaseDbObjects.BaseClientObjects;
using BRILAVIO.BriroVio.Server.GlobalService;

namespace BRILAVIO.BriroVio.Server.AccessService
{
    public class SkupinaOpravneniService : SkupinaOpravneniClient, IAgendaService
    {
        /// <summary>
        /// Returned by ID_Agenda and passed on to GetUzivatelskeSloupce, ExecInsert and
        /// IsValidRestoreRecord.
        /// </summary>
        private const int agendaId = 22;

        #region Interface IAgendaService

        /// <summary>
        /// Unlike in PruchodPravoService, this property has a setter, so the data access object can
        /// be replaced after construction.
        /// </summary>
        private BaseDataAccess dataAccess;
        public BaseDataAccess DataAccess
        {
            get { return dataAccess; }
            set { dataAccess = value; }
        }

        public int ID_Agenda
        {
            get
            {
                return agendaId;
            }
        }

        #endregion

        #region Konstruktory

        /// <summary>
        /// The default constructor uses the shared BaseDataAccess.DataAccess instance.
        /// </summary>
        public SkupinaOpravneniService()
            : base()
        {
            this.dataAccess = BaseDataAccess.DataAccess;
        }

        public SkupinaOpravneniService(BaseDataAccess dataAccess)
            : base()
        {
            this.dataAccess = dataAccess;
        }

        #endregion

        #region Metody WS

        /// <summary>
        /// An ExecType that matches none of the three cases leaves response null, so the caller
        /// receives null.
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
        /// CheckBeforeDelete runs before any command is built. The return parameter is created
        /// before the inputs. ExecDelete receives a SkupinaOpravneni that carries only the id.
        /// </summary>
        public override void DeleteById(Guid id, Guid idUzivatel)
        {
            CheckBeforeDelete(id, idUzivatel);
            DbCommand cmd;
            cmd = dataAccess.CreateCommandProc("proc_SkupinaOpravneniDelete");
            dataAccess.CreateParameterReturn(cmd);
            dataAccess.CreateParameter(cmd, "ID_SkupinaOpravneni", BaseDbType.Guid, ParameterDirection.Input, false, id);
            dataAccess.CreateParameter(cmd, "ID_Zmenil", BaseDbType.Guid, ParameterDirection.Input, false, idUzivatel);

            EditOperations editOperation = new EditOperations(dataAccess);
            editOperation.ExecDelete(cmd, new SkupinaOpravneni(id), idUzivatel);
        }

        /// <summary>
        /// Returns the first row read, or null if the procedure yields none. With history true, the
        /// id is taken from ID_HistSkupinaOpravneni instead of ID_SkupinaOpravneni, and history is
        /// passed to the constructor.
        /// </summary>
        public override SkupinaOpravneni Get(Guid id, Guid idUzivatel, Boolean history)
        {
            SkupinaOpravneni obj;
            DbCommand cmd;
            cmd = dataAccess.CreateCommandProc("proc_SkupinaOpravneniSelect");
            dataAccess.CreateParameter(cmd, "ID_SkupinaOpravneni", BaseDbType.Guid, ParameterDirection.Input, false, id);
            dataAccess.CreateParameter(cmd, "ID_Zmenil", BaseDbType.Guid, ParameterDirection.Input, false, idUzivatel);
            dataAccess.CreateParameter(cmd, "History", BaseDbType.Boolean, ParameterDirection.Input, false, history);

            List<SkupinaOpravneni> list = new List<SkupinaOpravneni>();

            CommonService commonService = new CommonService();
            // Only key membership in this dictionary is used, to decide which reader fields are
            // copied; the Boolean values are not read here.
            Dictionary<String, Boolean> uzivatelskeSloupce = commonService.GetUzivatelskeSloupce(ID_Agenda);

            dataAccess.ExecuteReader(cmd, delegate(DbDataReader reader)
            {
                RowDataReader row = new RowDataReader(reader);
                while (row.ReadNext && reader.Read())
                {
                    // Columns are looked up by name on every row here, whereas GetRecords resolves
                    // ordinals once before the loop.
                    obj = new SkupinaOpravneni(row.Get<Guid>(history ? "ID_HistSkupinaOpravneni" : "ID_SkupinaOpravneni"), row.Get<DateTime>("CasZmeny"), row.Get<Guid>("ID_Zmenil"), row.Get<String>("Zmenil"), history);
                    // AfterSelect runs while the object is still locked. Its return value replaces
                    // obj, so the unlock and the list add act on whatever it returns.
                    obj.LockChanging();
                    obj.Nazev = row.Get<String>("Nazev");
                    obj.Poznamka = row.Get<String>("Poznamka");
                    // Every field is tested against the dictionary, including Nazev and Poznamka.
                    // A fixed column listed there is therefore also stored as a user column value.
                    for (int i = 0; i < reader.FieldCount; i++)
                        if (uzivatelskeSloupce.ContainsKey(reader.GetName(i)))
                            obj.AddUserColValue(reader.GetName(i), reader.GetValue(i));
                    obj = AfterSelect(obj, MethodType.GetById, reader);
                    obj.UnlockChanging(false);
                    list.Add(obj);
                }
            });
            if (list.Count > 0)
                return list[0];
            return null;
        }

        public override List<SkupinaOpravneni> GetRecords(List<Guid> idRecords)
        {
            SkupinaOpravneni obj;
            DbCommand cmd;
            cmd = dataAccess.CreateCommandProc("proc_SkupinaOpravneniSelectList");
            // CommonService turns the id list into a single Podminka string. The parameter is
            // sized at Int32.MaxValue so its size does not limit a long id list.
            dataAccess.CreateParameterString(cmd, "Podminka", BaseDbType.String, Int32.MaxValue, ParameterDirection.Input, false, new CommonService().GetPodminka(idRecords));

            CommonService commonService = new CommonService();
            Dictionary<String, Boolean> uzivatelskeSloupce = commonService.GetUzivatelskeSloupce(ID_Agenda);

            List<SkupinaOpravneni> list = new List<SkupinaOpravneni>();
            dataAccess.ExecuteReader(cmd, delegate(DbDataReader reader)
            {
                // Ordinals are resolved once per result set. The constructor always receives
                // history false here, so only current records are built.
                int colID_SkupinaOpravneni = reader.GetOrdinal("ID_SkupinaOpravneni");
                int colCasZmeny = reader.GetOrdinal("CasZmeny");
                int colID_Zmenil = reader.GetOrdinal("ID_Zmenil");
                int colZmenil = reader.GetOrdinal("Zmenil");
                int colNazev = reader.GetOrdinal("Nazev");
                int colPoznamka = reader.GetOrdinal("Poznamka");
                RowDataReader row = new RowDataReader(reader);
                while (row.ReadNext && reader.Read())
                {
                    obj = new SkupinaOpravneni(row.Get<Guid>(colID_SkupinaOpravneni), row.Get<DateTime>(colCasZmeny), row.Get<Guid>(colID_Zmenil), row.Get<String>(colZmenil), false);
                    obj.LockChanging();
                    obj.Nazev = row.Get<String>(colNazev);
                    obj.Poznamka = row.Get<String>(colPoznamka);
                    for (int i = 0; i < reader.FieldCount; i++)
                        if (uzivatelskeSloupce.ContainsKey(reader.GetName(i)))
                            obj.AddUserColValue(reader.GetName(i), reader.GetValue(i));
                    // Calls the same hook as Get, but flagged MethodType.GetList instead of
                    // GetById.
                    obj = AfterSelect(obj, MethodType.GetList, reader);
                    obj.UnlockChanging(false);
                    list.Add(obj);
                }
            });
            return list;
        }

        /// <summary>
        /// IsValidRestoreRecord runs first and yields idMind, the id whose history version is then
        /// loaded. When it fails, restoreResult comes from that check and subItems is null.
        /// </summary>
        public override void RestoreRecord(Guid id, Guid idUzivatel, out ExecRestoreRecordResult restoreResult, out List<String> subItems)
        {
            Guid idMind;
            if (!new EditOperations().IsValidRestoreRecord(this.ID_Agenda, id, idUzivatel, out restoreResult, out idMind))
            {
                subItems = null; 
                return;
            }
            SkupinaOpravneni record = Get(idMind, idUzivatel, true);
            List<IServerEmbeddedDataPack> serverEmbDataPack = new EditOperations().GetRestoreRecordDataPacks(record, out subItems);
            // If GetRestoreRecordDataPacks lists any sub items, the restore stops with
            // NotRestoredBecauseExistsHigherLevelDependency, and those sub items are returned to
            // the caller.
            if (subItems.Count > 0)
            {
                restoreResult = ExecRestoreRecordResult.NotRestoredBecauseExistsHigherLevelDependency;
                return;
            }
            try
            {
                Guid idTemp = id;
                // CopyId gives the history record the requested id before the insert; the result
                // is cast back to SkupinaOpravneni.
                Insert((SkupinaOpravneni)record.CopyId(idTemp), idUzivatel, serverEmbDataPack);
                subItems = null;
                restoreResult = ExecRestoreRecordResult.Done;
            }
            catch (Exception ex)
            {
                // Only an exception whose message is exactly "Duplicity" maps to the Duplicity
                // result. Any other is rethrown as a plain Exception carrying the same message.
                if (ex.Message == "Duplicity")
                {
                    restoreResult = ExecRestoreRecordResult.Duplicity;
                    subItems = null;
                }
                else
                    throw new Exception(ex.Message);
            }
        }

        #endregion

        #region Metody interni

        /// <summary>
        /// This is the insert used by RestoreRecord. It calls the CheckBeforeInsert overload that
        /// returns nothing, sends ObnovaZaznamu as true, and executes through ExecInsert with the
        /// agenda id and embedded data packs.
        /// </summary>
        private void Insert(SkupinaOpravneni obj, Guid idUzivatel, List<IServerEmbeddedDataPack> serverEmbDataPack)
        {
            CheckBeforeInsert(obj, idUzivatel);
            DbCommand cmd = dataAccess.CreateCommandProc("proc_SkupinaOpravneniInsert");
            dataAccess.CreateParameterReturn(cmd);
            dataAccess.CreateParameter(cmd, "ID_SkupinaOpravneni", BaseDbType.Guid, ParameterDirection.Input, false, obj.IdRecord);
            dataAccess.CreateParameter(cmd, "ID_Zmenil", BaseDbType.Guid, ParameterDirection.Input, false, idUzivatel);
            // A null Nazev or Poznamka is sent as an empty string; the parameters are sized 100
            // and 4000.
            dataAccess.CreateParameterString(cmd, "Nazev", BaseDbType.String, 100, ParameterDirection.Input, false, obj.Nazev == null ? String.Empty : obj.Nazev);
            dataAccess.CreateParameterString(cmd, "Poznamka", BaseDbType.String, 4000, ParameterDirection.Input, false, obj.Poznamka == null ? String.Empty : obj.Poznamka);
            dataAccess.CreateParameter(cmd, "ObnovaZaznamu", BaseDbType.Boolean, ParameterDirection.Input, false, true);
            // ParameterModify runs after all the standard parameters are added, and its returned
            // command replaces cmd.
            cmd = ParameterModify(cmd, obj, MethodType.Insert);
            EditOperations editOperation = new EditOperations(dataAccess);
            editOperation.ExecInsert(ID_Agenda, cmd, obj, idUzivatel, serverEmbDataPack);
            AfterOperation(MethodType.Insert);
        }

        /// <summary>
        /// If CheckBeforeInsert returns a non-null response, that response is returned and nothing
        /// is executed. Otherwise the command runs through ExecInsertUpdate with
        /// request.CheckDuplicity, and AfterOperation receives InsertList rather than Insert.
        /// </summary>
        private void Insert(ExecRecordRequest request, out ExecRecordResponse response)
        {
            SkupinaOpravneni obj = (SkupinaOpravneni)request.Record;
            response = null;
            if ((response = CheckBeforeInsert(obj, request.IdUzivatel, response)) != null)
                return;

            DbCommand cmd = dataAccess.CreateCommandProc("proc_SkupinaOpravneniInsert");
            dataAccess.CreateParameterReturn(cmd);
            dataAccess.CreateParameter(cmd, "ID_SkupinaOpravneni", BaseDbType.Guid, ParameterDirection.Input, false, obj.IdRecord);
            dataAccess.CreateParameter(cmd, "ID_Zmenil", BaseDbType.Guid, ParameterDirection.Input, false, request.IdUzivatel);
            dataAccess.CreateParameterString(cmd, "Nazev", BaseDbType.String, 100, ParameterDirection.Input, false, obj.Nazev == null ? String.Empty : obj.Nazev);
            dataAccess.CreateParameterString(cmd, "Poznamka", BaseDbType.String, 4000, ParameterDirection.Input, false, obj.Poznamka == null ? String.Empty : obj.Poznamka);
            cmd = ParameterModify(cmd, obj, MethodType.InsertList);
            response = new EditOperations(dataAccess).ExecInsertUpdate(this, cmd, obj, request.IdUzivatel, request.CheckDuplicity);

            AfterOperation(MethodType.InsertList);
        }

        private void Update(ExecRecordRequest request, out ExecRecordResponse response)
        {
            // Two checks run before the database is touched: CheckBeforeModifyOperations, then
            // CheckBeforeUpdate. The first non-null response is returned unchanged.
            if ((response = new EditOperations().CheckBeforeModifyOperations(new SkupinaOpravneniService(), request)) != null)
                return;

            SkupinaOpravneni obj = (SkupinaOpravneni)request.Record;
            if ((response = CheckBeforeUpdate(obj, request.IdUzivatel, response)) != null)
                return;

            DbCommand cmd = dataAccess.CreateCommandProc("proc_SkupinaOpravneniUpdate");
            dataAccess.CreateParameterReturn(cmd);
            dataAccess.CreateParameter(cmd, "ID_SkupinaOpravneni", BaseDbType.Guid, ParameterDirection.Input, false, obj.IdRecord);
            dataAccess.CreateParameter(cmd, "ID_Zmenil", BaseDbType.Guid, ParameterDirection.Input, false, request.IdUzivatel);
            dataAccess.CreateParameterString(cmd, "Nazev", BaseDbType.String, 100, ParameterDirection.Input, false, obj.Nazev == null ? String.Empty : obj.Nazev);
            dataAccess.CreateParameterString(cmd, "Poznamka", BaseDbType.String, 4000, ParameterDirection.Input, false, obj.Poznamka == null ? String.Empty : obj.Poznamka);
            cmd = ParameterModify(cmd, obj, MethodType.Update);
            response = new EditOperations(dataAccess).ExecInsertUpdate(this, cmd, obj, request.IdUzivatel, request.CheckDuplicity);

            AfterOperation(MethodType.Update);
        }

        /// <summary>
        /// Maps DeleteById failures to response codes: an ExecTroublesException becomes InUse with
        /// its Troubles, and any other exception becomes ConnectionFailed. AfterOperation(Delete)
        /// runs only on success, because both catch blocks return.
        /// </summary>
        private void Delete(ExecRecordRequest request, out ExecRecordResponse response)
        {
            if ((response = new EditOperations().CheckBeforeModifyOperations(this, request)) != null)
                return;
            try
            {
                DeleteById(request.IdRecordForExec, request.IdUzivatel);
                response = new ExecRecordResponse(ExecRecordResult.Done);
            }
            catch (ExecTroublesException ex)
            {
                response = new ExecRecordResponse(ExecRecordResult.InUse, ex.Troubles);
                return;
            }
            catch (Exception)
            {
                response = new ExecRecordResponse(ExecRecordResult.ConnectionFailed);
                return;
            }
            AfterOperation(MethodType.Delete);
        }

        #endregion

        #region Interface IAgendaService

        /// <summary>
        /// These explicit interface implementations forward to the base class, so they are reached
        /// only through an IAgendaService reference.
        /// </summary>
        List<EditRecord> IAgendaService.GetEditRecords(List<Guid> idRecords)
        {
            return base.GetEditRecords(idRecords);
        }

        EditRecord IAgendaService.GetEditRecord(Guid id, Guid idUzivatel, Boolean history)
        {
            return base.GetEditRecord(id, idUzivatel, history);
        }

        #endregion
    }
}
