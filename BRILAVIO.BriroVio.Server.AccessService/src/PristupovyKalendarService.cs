/*
 * Reads, inserts, updates, deletes and restores access calendars (PristupovyKalendar) through
 * stored procedures on a BaseDataAccess instance. ExecRecord sends each client request to the
 * private Insert, Update or Delete method. Each of these runs its pre-checks, builds the procedure
 * parameters from the record, lets ParameterModify adjust the command, and hands execution to
 * EditOperations, and AfterOperation runs only when the operation gets that far. The reads map
 * rows to objects, add the user columns for agenda 24, and pass each object through AfterSelect.
 * RestoreRecord rebuilds a deleted record from its history copy by inserting it again under its
 * original id.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using BRILAVIO.BriroVio.Server.BaseDbObjects;
using BRILAVIO.BriroVio.Server.BaseDbObjects.BaseClientObjects;
using System.Data.Common;
using System.Data;
using BRILAVIO.BriroVio.Client.Access; 
using BRILAVIO.BriroVio.Client.BaseObjects;
using BRILAVIO.BriroVio.Server.GlobalService;
using BRILAVIO.BriroVio.Client.Global;

namespace BRILAVIO.BriroVio.Server.AccessService
{
    public class PristupovyKalendarService : PristupovyKalendarClient, IAgendaService
    {
        /// <summary>
        /// Returned as ID_Agenda, passed to GetUzivatelskeSloupce, and passed to the EditOperations
        /// insert and restore-validation calls.
        /// </summary>
        const int agendaId = 24;

        private BaseDataAccess dataAccess;

        /// <summary>
        /// Loads the current record and throws if it is marked Vychozi, so a calendar with that
        /// flag is never deleted.
        /// </summary>
        protected override void CheckBeforeDelete(Guid id, Guid idUzivatel)
        {
            PristupovyKalendar pk = Get(id, idUzivatel, false);

            if (pk.Vychozi) throw (new Exception("Vychozi kalendar!"));
        }

        /// <summary>
        /// Items are loaded through a server data pack whose parent is the given calendar; the
        /// pack's Data must be a List&lt;PristupovyKalendarPolozka&gt;.
        /// </summary>
        public override List<PristupovyKalendarPolozka> GetPolozky(PristupovyKalendar pristupovyKalendar)
        {
            PristupovyKalendarPolozkaServerDataPack svrData = new PristupovyKalendarPolozkaServerDataPack();
            svrData.ParentRecord = pristupovyKalendar;

            svrData.LoadData();

            return (List<PristupovyKalendarPolozka>)svrData.Data;

        }
        
        /// <summary>
        /// Unlike the read-only property in PrijataDataService, this one is settable, so the
        /// instance can be swapped after construction.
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

        public PristupovyKalendarService()
        {
            dataAccess = BaseDataAccess.DataAccess;
        }

        public PristupovyKalendarService(BaseDataAccess dataAccess)
        {
            this.dataAccess = dataAccess;
        }

        /// <summary>
        /// Only Insert, Update and Delete are handled. For any other ExecType, response stays null.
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
        /// CheckBeforeDelete runs before any command is built, so a rejected delete never reaches
        /// the procedure. EditOperations receives a calendar carrying only the id, together with
        /// the command.
        /// </summary>
        public override void DeleteById(Guid id, Guid idUzivatel)
        {
            CheckBeforeDelete(id, idUzivatel);

            DbCommand cmd = dataAccess.CreateCommandProc("proc_PristupovyKalendarDelete");
            dataAccess.CreateParameterReturn(cmd);
            dataAccess.CreateParameter(cmd, "ID_PristupovyKalendar", BaseDbType.SQL_UNIQUEIDENTIFIER, ParameterDirection.Input, false, id);
            dataAccess.CreateParameter(cmd, "ID_Zmenil", BaseDbType.SQL_UNIQUEIDENTIFIER, ParameterDirection.Input, false, idUzivatel);

            new EditOperations(dataAccess).ExecDelete(cmd, new PristupovyKalendar(id), idUzivatel);
        }

        /// <summary>
        /// A history read takes its id from ID_HistPristupovyKalendar, and a normal read from
        /// ID_PristupovyKalendar. Returns the first row, or null when there are none.
        /// </summary>
        public override PristupovyKalendar Get(Guid id, Guid idUzivatel, bool history)
        {
            // Nacteni zaznamu
            DbCommand cmd = dataAccess.CreateCommandProc("proc_PristupovyKalendarSelect");
            dataAccess.CreateParameter(cmd, "ID_PristupovyKalendar", BaseDbType.SQL_UNIQUEIDENTIFIER, ParameterDirection.Input, false, id);
            dataAccess.CreateParameter(cmd, "ID_Zmenil", BaseDbType.SQL_UNIQUEIDENTIFIER, ParameterDirection.Input, false, idUzivatel);
            dataAccess.CreateParameter(cmd, "History", BaseDbType.SQL_BIT, ParameterDirection.Input, false, history);

            List<PristupovyKalendar> list = new List<PristupovyKalendar>();
            Dictionary<string, bool> colsUser = new CommonService().GetUzivatelskeSloupce(agendaId);

            dataAccess.ExecuteReader(cmd,
                delegate(DbDataReader reader)
                {
                    RowDataReader dr = new RowDataReader(reader);
                    while (dr.ReadNext && reader.Read())
                    {
                        PristupovyKalendar s = new PristupovyKalendar(dr.Get<Guid>(history ? "ID_HistPristupovyKalendar" : "ID_PristupovyKalendar"), dr.Get<DateTime>("CasZmeny"), dr.Get<Guid>("ID_Zmenil"), dr.Get<string>("Zmenil"), history);

                        s.LockChanging();

                        s.Poznamka = dr.Get<string>("Poznamka");

                        s.Nazev = dr.Get<string>("Nazev");
                        s.Vychozi = dr.Get<bool>("Vychozi");


                        for (int i = 0; i < reader.FieldCount; i++)
                            if (colsUser.ContainsKey(reader.GetName(i))) s.AddUserColValue(reader.GetName(i), reader.GetValue(i));

                        // AfterSelect may return a different object, and that object is then
                        // unlocked and stored. Because the result is cast with as, a non-calendar
                        // return becomes null and the next line would throw.
                        s = AfterSelect(s, MethodType.Select, reader) as PristupovyKalendar;

                        s.UnlockChanging(false);
                        list.Add(s);

                    }
                }
                );

            if (list.Count <= 0) return null;
            else return list[0];
        }

        /// <summary>
        /// Bulk read with non-history objects. It follows the same shape as Get but passes
        /// MethodType.SelectList to AfterSelect and resolves ordinals once before the loop.
        /// </summary>
        public override List<PristupovyKalendar> GetRecords(List<Guid> idRecords)
        {
            // Nacteni zaznamu
            DbCommand cmd = dataAccess.CreateCommandProc("proc_PristupovyKalendarSelectList");
            CommonService cs = new CommonService();
            dataAccess.CreateParameterString(cmd, "Podminka", BaseDbType.SQL_STRING, Int32.MaxValue, ParameterDirection.Input, false, cs.GetPodminka(idRecords));

            Dictionary<string, bool> colsUser = cs.GetUzivatelskeSloupce(agendaId);

            List<PristupovyKalendar> list = new List<PristupovyKalendar>();

            dataAccess.ExecuteReader(cmd,
                delegate(DbDataReader reader)
                {
                    int colIndexID_PristupovyKalendar = reader.GetOrdinal("ID_PristupovyKalendar");
int colIndexCasZmeny = reader.GetOrdinal("CasZmeny");
int colIndexID_Zmenil = reader.GetOrdinal("ID_Zmenil");
int colIndexZmenil = reader.GetOrdinal("Zmenil");
int colIndexPoznamka = reader.GetOrdinal("Poznamka");
int colIndexNazev = reader.GetOrdinal("Nazev");
int colIndexVychozi = reader.GetOrdinal("Vychozi");

                    RowDataReader dr = new RowDataReader(reader);
                    while (dr.ReadNext && reader.Read())
                    {
                        PristupovyKalendar s = new PristupovyKalendar(dr.Get<Guid>(colIndexID_PristupovyKalendar), dr.Get<DateTime>(colIndexCasZmeny), dr.Get<Guid>(colIndexID_Zmenil), dr.Get<string>(colIndexZmenil), false);
                        s.LockChanging();

                        s.Poznamka = dr.Get<string>(colIndexPoznamka);
                        s.Nazev = dr.Get<string>(colIndexNazev);
                        s.Vychozi = dr.Get<bool>(colIndexVychozi);

                        for (int i = 0; i < reader.FieldCount; i++)
                            if (colsUser.ContainsKey(reader.GetName(i))) s.AddUserColValue(reader.GetName(i), reader.GetValue(i));

                        s = AfterSelect(s, MethodType.SelectList, reader) as PristupovyKalendar;

                        s.UnlockChanging(false);

                        list.Add(s);

                    }
                }
                );

            return list;
        }

        /// <summary>
        /// Restore proceeds in order: validate through EditOperations, which also supplies the
        /// history id; load that history row; collect embedded data packs; stop with Trouble if any
        /// sub-items block the restore; then insert a copy under the original id.
        /// </summary>
        public override void RestoreRecord(Guid id, Guid idUzivatel, out ExecRestoreRecordResult restoreResult, out List<string> subItems)
        {
            Guid idHist;

            if (!new EditOperations().IsValidRestoreRecord(agendaId, id, idUzivatel, out restoreResult, out idHist))
            {
                subItems = null;
                return;
            }

            // idHist identifies the history row, so the record is read with history set to true.
            PristupovyKalendar histObj = Get(idHist, idUzivatel, true);

            List<IServerEmbeddedDataPack> embeddedPacks = new EditOperations().GetRestoreRecordDataPacks(histObj, out subItems);

            // subItems is left populated for the caller in this case, while the success and
            // duplicate paths set it to null.
            if (subItems.Count > 0)
            {
                restoreResult = ExecRestoreRecordResult.Trouble;
                return;
            }

            try
            {
                Insert(histObj.CopyId(id) as PristupovyKalendar, idUzivatel, embeddedPacks);
                subItems = null;
                restoreResult = ExecRestoreRecordResult.OkCopy;
            }
            catch (Exception e)
            {
                // Only an exception whose message is exactly "Duplicity" becomes a result value.
                // Any other exception is rethrown as a plain Exception that carries only its
                // message.
                if (e.Message == "Duplicity")
                {
                    restoreResult = ExecRestoreRecordResult.Duplicity;
                    subItems = null;
                }
                else
                    throw (new Exception(e.Message));
            }
        }
        /// <summary>
        /// Insert used only by RestoreRecord. Unlike the request-driven Insert, it sets
        /// ObnovaZaznamu to true, uses MethodType.Insert, and calls ExecInsert with the restored
        /// embedded packs.
        /// </summary>
        private void Insert(PristupovyKalendar obj, Guid idUzivatel, List<IServerEmbeddedDataPack> serverEmbDataPack)
        {
            CheckBeforeInsert(obj, idUzivatel);

            DbCommand cmd = dataAccess.CreateCommandProc("proc_PristupovyKalendarInsert");

            dataAccess.CreateParameterReturn(cmd);
            dataAccess.CreateParameter(cmd, "ID_PristupovyKalendar", BaseDbType.SQL_UNIQUEIDENTIFIER, ParameterDirection.Input, false, obj.IdRecord);
            dataAccess.CreateParameter(cmd, "ID_Zmenil", BaseDbType.SQL_UNIQUEIDENTIFIER, ParameterDirection.Input, false, idUzivatel);
            // A null Poznamka or Nazev is sent as an empty string. The declared sizes are 4000
            // characters for Poznamka and 100 for Nazev.
            dataAccess.CreateParameterString(cmd, "Poznamka", BaseDbType.SQL_STRING, 4000, ParameterDirection.Input, false, obj.Poznamka == null ? string.Empty : obj.Poznamka);
            dataAccess.CreateParameterString(cmd, "Nazev", BaseDbType.SQL_STRING, 100, ParameterDirection.Input, false, obj.Nazev == null ? string.Empty : obj.Nazev);
            dataAccess.CreateParameter(cmd, "Vychozi", BaseDbType.SQL_BIT, ParameterDirection.Input, false, obj.Vychozi);
            
            dataAccess.CreateParameter(cmd, "ObnovaZaznamu", BaseDbType.SQL_BIT, ParameterDirection.Input, false, true);

            // ParameterModify can add to or replace the command, so its result replaces cmd before
            // execution.
            cmd = ParameterModify(cmd, obj, MethodType.Insert);

            new EditOperations(dataAccess).ExecInsert(agendaId, cmd, obj, idUzivatel, serverEmbDataPack);

            AfterOperation(MethodType.Insert);

        }

        /// <summary>
        /// Request-driven insert: a non-null response from CheckBeforeInsert ends the call with
        /// that response. Otherwise the response comes from ExecInsertUpdate, which also receives
        /// the request's duplicate-check flag.
        /// </summary>
        private void Insert(ExecRecordRequest request, out ExecRecordResponse response)
        {
            PristupovyKalendar pk = (PristupovyKalendar)request.Record;
            response = null;

            if ((response = CheckBeforeInsert(pk, request.IdUzivatel, response)) != null) return;

            DbCommand cmd = dataAccess.CreateCommandProc("proc_PristupovyKalendarInsert");

            dataAccess.CreateParameterReturn(cmd);
            dataAccess.CreateParameter(cmd, "ID_PristupovyKalendar", BaseDbType.SQL_UNIQUEIDENTIFIER, ParameterDirection.Input, false, pk.IdRecord);
            dataAccess.CreateParameter(cmd, "ID_Zmenil", BaseDbType.SQL_UNIQUEIDENTIFIER, ParameterDirection.Input, false, request.IdUzivatel);
            dataAccess.CreateParameterString(cmd, "Poznamka", BaseDbType.SQL_STRING, 4000, ParameterDirection.Input, false, pk.Poznamka == null ? string.Empty : pk.Poznamka);
            dataAccess.CreateParameterString(cmd, "Nazev", BaseDbType.SQL_STRING, 100, ParameterDirection.Input, false, pk.Nazev == null ? string.Empty : pk.Nazev);
            dataAccess.CreateParameter(cmd, "Vychozi", BaseDbType.SQL_BIT, ParameterDirection.Input, false, pk.Vychozi);

            // This path passes MethodType.Edit, not Insert, to both ParameterModify and
            // AfterOperation.
            cmd = ParameterModify(cmd, pk, MethodType.Edit);

            response = new EditOperations(dataAccess).ExecInsertUpdate(this, cmd, pk, request.IdUzivatel, request.CheckDuplicity);

            AfterOperation(MethodType.Edit);
        }

        /// <summary>
        /// Two checks must pass before the update command is built, and each returns early with its
        /// response when non-null. The first check is given a new service instance that uses the
        /// default data access, not this one.
        /// </summary>
        private void Update(ExecRecordRequest request, out ExecRecordResponse response)
        {

            if ((response = new EditOperations().CheckBeforeModifyOperations(new PristupovyKalendarService(), request)) != null) return;

            PristupovyKalendar pk = (PristupovyKalendar)request.Record;

            if ((response = CheckBeforeUpdate(pk, request.IdUzivatel, response)) != null) return;

            DbCommand cmd = dataAccess.CreateCommandProc("proc_PristupovyKalendarUpdate");

            dataAccess.CreateParameterReturn(cmd);
            dataAccess.CreateParameter(cmd, "ID_PristupovyKalendar", BaseDbType.SQL_UNIQUEIDENTIFIER, ParameterDirection.Input, false, pk.IdRecord);
            dataAccess.CreateParameter(cmd, "ID_Zmenil", BaseDbType.SQL_UNIQUEIDENTIFIER, ParameterDirection.Input, false, request.IdUzivatel);
            dataAccess.CreateParameterString(cmd, "Poznamka", BaseDbType.SQL_STRING, 4000, ParameterDirection.Input, false, pk.Poznamka == null ? string.Empty : pk.Poznamka);
            dataAccess.CreateParameterString(cmd, "Nazev", BaseDbType.SQL_STRING, 100, ParameterDirection.Input, false, pk.Nazev == null ? string.Empty : pk.Nazev);
            dataAccess.CreateParameter(cmd, "Vychozi", BaseDbType.SQL_BIT, ParameterDirection.Input, false, pk.Vychozi);

            cmd = ParameterModify(cmd, pk, MethodType.Update);

            response = new EditOperations(dataAccess).ExecInsertUpdate(this, cmd, pk, request.IdUzivatel, request.CheckDuplicity);

            AfterOperation(MethodType.Update);
        }

        /// <summary>
        /// The delete response is set inside the try block. Both catch blocks return early, so
        /// AfterOperation runs only after a successful delete. ExecTroublesException keeps its
        /// Troubles list, while any other exception becomes a plain Error result.
        /// </summary>
        private void Delete(ExecRecordRequest request, out ExecRecordResponse response)
        {
            if ((response = new EditOperations().CheckBeforeModifyOperations(this, request)) != null) return;

            try
            {
                DeleteById(request.IdRecordForExec, request.IdUzivatel);
                response = new ExecRecordResponse(ExecRecordResult.OK);
            }
            catch (ExecTroublesException ete)
            {
                response = new ExecRecordResponse(ExecRecordResult.Trouble, ete.Troubles);
                return;
            }
            catch (Exception)
            {
                response = new ExecRecordResponse(ExecRecordResult.Error);
                return;
            }

            AfterOperation(MethodType.Delete);
        }
        /// <summary>
        /// Explicit IAgendaService members that forward to the class's own GetEditRecords and
        /// GetEditRecord.
        /// </summary>
        List<EditRecord> IAgendaService.GetEditRecords(List<Guid> ids)
        {
            return this.GetEditRecords(ids);
        }
        EditRecord IAgendaService.GetEditRecord(Guid id, Guid idUzivatel, bool history)
        {
            return this.GetEditRecord(id, idUzivatel, history);
        }
    }
}
