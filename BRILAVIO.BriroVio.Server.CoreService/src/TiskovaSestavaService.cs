/*
 * Reads and writes TiskovaSestava records through stored procedures, running every command on one
 * BaseDataAccess instance. ExecRecord sends a client request to the private Insert, Update or
 * Delete method. Each of these runs a check first, then builds a procedure command, passes it
 * through ParameterModify and hands it to EditOperations. Insert and Update then call
 * AfterOperation, and Delete does so only after a successful delete. Get and GetRecords turn
 * reader rows into objects, copy the user columns registered for agenda 20 and pass each object
 * through AfterSelect. RestoreRecord loads a historical version with Get and inserts it again
 * through the private Insert overload that takes data packs.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.Common;
using BRILAVIO.BriroVio.Server.BaseDbObjects;
using BRILAVIO.BriroVio.Client.BaseObjects;
using BRILAVIO.BriroVio.Client.Core;
using BRILAVIO.BriroVio.Client.Global;
using BRILAVIO.BriroVio.Server.BaseDbObjects.BaseClientObjects;
using BRILAVIO.BriroVio.Server.GlobalService;

namespace BRILAVIO.BriroVio.Server.CoreService
{
    public class TiskovaSestavaService : TiskovaSestavaClient, IAgendaService
    {
        /// <summary>
        /// Every command in this class is created and executed on this instance. The default
        /// constructor fills it from BaseDataAccess.DataAccess, and the DataAccess property can
        /// replace it afterwards.
        /// </summary>
        BaseDataAccess dataAccess = null;
        /// <summary>
        /// Passed to CommonService.GetUzivatelskeSloupce, EditOperations.IsValidRestoreRecord and
        /// ExecInsert, and returned by ID_Agenda.
        /// </summary>
        private const int agendaId = 20;

        /// <summary>
        /// Get passes MethodType.GetRecord, so its result keeps Definice. GetRecords passes
        /// MethodType.GetRecords, so each list item comes back with Definice set to null even
        /// though the column was read.
        /// </summary>
        protected override TiskovaSestava AfterSelect(TiskovaSestava obj, MethodType typ, DbDataReader reader)
        {
            if (typ == MethodType.GetRecords)
            {
                obj.Definice = null;
            }

            return obj;
        }

        public BaseDataAccess DataAccess
        {
            get { return dataAccess; }
            set { dataAccess = value; }
        }

        public int ID_Agenda
        {
            get { return TiskovaSestavaService.agendaId; }
        }

        public TiskovaSestavaService()
        {
            this.dataAccess = BaseDataAccess.DataAccess;
        }

        public TiskovaSestavaService(BaseDataAccess dataAccess)
        {
            this.dataAccess = dataAccess;
        }

        /// <summary>
        /// Any ExecType other than Insert, Update or Delete falls through the switch and leaves
        /// response null.
        /// </summary>
        public override void ExecRecord(ExecRecordRequest request, out ExecRecordResponse response)
        {
            response = null;

            switch (request.ExecType)
            {
                case ExecRecordType.Insert:
                    {
                        Insert(request, out response);
                        break;
                    }
                case ExecRecordType.Update:
                    {
                        Update(request, out response);
                        break;
                    }
                case ExecRecordType.Delete:
                    {
                        Delete(request, out response);
                        break;
                    }
            }
        }

        /// <summary>
        /// CheckBeforeDelete runs before any command is built. The return parameter is created
        /// ahead of the inputs, and a bare TiskovaSestava carrying only the id identifies the
        /// record to ExecDelete. AfterOperation is not called here; the request-based Delete calls
        /// it after this method succeeds.
        /// </summary>
        public override void DeleteById(Guid id, Guid idUzivatel)
        {
            CheckBeforeDelete(id, idUzivatel);
            DbCommand cmd = dataAccess.CreateCommandProc("proc_TiskovaSestavaDelete");
            dataAccess.CreateParameterReturn(cmd);
            dataAccess.CreateParameter(cmd, "ID_TiskovaSestava", BaseDbType.Guid, ParameterDirection.Input, false, id);
            dataAccess.CreateParameter(cmd, "ID_Zmenil", BaseDbType.Guid, ParameterDirection.Input, false, idUzivatel);
            EditOperations editOperations = new EditOperations(dataAccess);
            editOperations.ExecDelete(cmd, new TiskovaSestava(id), idUzivatel);
        }

        /// <summary>
        /// When history is true, the key is read from ID_HistTiskovaSestava instead of
        /// ID_TiskovaSestava, and the flag is passed both to the procedure and to the item
        /// constructor.
        /// </summary>
        public override TiskovaSestava Get(Guid id, Guid idUzivatel, bool history)
        {
            DbCommand cmd = dataAccess.CreateCommandProc("proc_TiskovaSestavaSelect");
            dataAccess.CreateParameter(cmd, "ID_TiskovaSestava", BaseDbType.Guid, ParameterDirection.Input, false, id);
            dataAccess.CreateParameter(cmd, "ID_Zmenil", BaseDbType.Guid, ParameterDirection.Input, false, idUzivatel);
            dataAccess.CreateParameter(cmd, "History", BaseDbType.Boolean, ParameterDirection.Input, false, history);
            List<TiskovaSestava> result = new List<TiskovaSestava>();
            TiskovaSestava item = null;
            var serv = new CommonService();
            Dictionary<string, bool> uzivatelskeSloupce = serv.GetUzivatelskeSloupce(agendaId);
            dataAccess.ExecuteReader(cmd, delegate(DbDataReader reader)
            {
                var r = new RowDataReader(reader);
                // Because of short-circuit evaluation, reader.Read is not called once r.ReadNext
                // is false.
                while (r.ReadNext && reader.Read())
                {
                    item = new TiskovaSestava(r.Get<Guid>(history ? "ID_HistTiskovaSestava" : "ID_TiskovaSestava"), r.Get<DateTime>("CasZmeny"), r.Get<Guid>("ID_Zmenil"), r.Get<string>("Zmenil"), history);
                    // All property assignments, the user-column copy and AfterSelect run between
                    // LockChanging and UnlockChanging(false).
                    item.LockChanging();
                    item.Nazev = r.Get<string>("Nazev");
                    item.Agenda = r.Get<int>("Agenda");
                    item.Definice = r.Get<byte[]>("Definice");
                    item.Poznamka = r.Get<string>("Poznamka");

                    // Only the dictionary keys matter here; the bool values are not consulted. A
                    // result column whose name is a key is stored through AddUserColValue with its
                    // raw value.
                    for (int i = 0; i < reader.FieldCount; i++)
                    {
                        if (uzivatelskeSloupce.ContainsKey(reader.GetName(i)))
                        {
                            item.AddUserColValue(reader.GetName(i), reader.GetValue(i));
                        }
                    }

                    item = AfterSelect(item, MethodType.GetRecord, reader);
                    item.UnlockChanging(false);
                    result.Add(item);
                }
            });
            // If the procedure returns several rows, all of them are built but only the first is
            // returned. If it returns no rows, the result is null.
            if (result.Count > 0)
            {
                return result[0];
            }
            return null;
        }

        /// <summary>
        /// GetPodminka turns the id list into the Podminka filter string, sent with size
        /// int.MaxValue so its length is not capped. The result list is empty when no rows come
        /// back.
        /// </summary>
        public override List<TiskovaSestava> GetRecords(List<Guid> idRecords)
        {
            TiskovaSestava item = null;
            DbCommand cmd = dataAccess.CreateCommandProc("proc_TiskovaSestavaSelectList");
            dataAccess.CreateParameterString(cmd, "Podminka", BaseDbType.String, int.MaxValue, ParameterDirection.Input, false, new CommonService().GetPodminka(idRecords));
            var serv = new CommonService();
            Dictionary<string, bool> uzivatelskeSloupce = serv.GetUzivatelskeSloupce(agendaId);
            List<TiskovaSestava> result = new List<TiskovaSestava>();
            dataAccess.ExecuteReader(cmd, delegate(DbDataReader reader)
            {
                // Column ordinals are resolved once per result set, and each row is then read by
                // index rather than by name.
                int iID_TiskovaSestava = reader.GetOrdinal("ID_TiskovaSestava");
                int iCasZmeny = reader.GetOrdinal("CasZmeny");
                int iID_Zmenil = reader.GetOrdinal("ID_Zmenil");
                int iZmenil = reader.GetOrdinal("Zmenil");
                int iNazev = reader.GetOrdinal("Nazev");
                int iAgenda = reader.GetOrdinal("Agenda");
                int iDefinice = reader.GetOrdinal("Definice");
                int iPoznamka = reader.GetOrdinal("Poznamka");

                var r = new RowDataReader(reader);
                while (r.ReadNext && reader.Read())
                {
                    // List items are always built with history false from ID_TiskovaSestava,
                    // unlike Get, which can read history rows.
                    item = new TiskovaSestava(r.Get<Guid>(iID_TiskovaSestava), r.Get<DateTime>(iCasZmeny), r.Get<Guid>(iID_Zmenil), r.Get<string>(iZmenil), false);
                    item.LockChanging();
                    item.Nazev = r.Get<string>(iNazev);
                    item.Agenda = r.Get<int>(iAgenda);
                    item.Definice = r.Get<byte[]>(iDefinice);
                    item.Poznamka = r.Get<string>(iPoznamka);

                    for (int i = 0; i < reader.FieldCount; i++)
                    {
                        if (uzivatelskeSloupce.ContainsKey(reader.GetName(i)))
                        {
                            item.AddUserColValue(reader.GetName(i), reader.GetValue(i));
                        }
                    }

                    item = AfterSelect(item, MethodType.GetRecords, reader);
                    item.UnlockChanging(false);
                    result.Add(item);
                }
            });
            return result;
        }

        /// <summary>
        /// The id passed to IsValidRestoreRecord yields idRecord, which Get loads as a history row.
        /// For example, if GetRestoreRecordDataPacks reports two sub-items, restoreResult becomes
        /// Subordinates, subItems holds those two entries and nothing is inserted. Otherwise the
        /// loaded object is inserted again under the original id.
        /// </summary>
        public override void RestoreRecord(Guid id, Guid idUzivatel, out ExecRestoreRecordResult restoreResult, out List<string> subItems)
        {
            Guid idRecord;
            EditOperations editOp = new EditOperations();
            // When the check fails, restoreResult is whatever IsValidRestoreRecord set, and
            // subItems is null.
            if (!editOp.IsValidRestoreRecord(agendaId, id, idUzivatel, out restoreResult, out idRecord))
            {
                subItems = null;
                return;
            }
            TiskovaSestava obj = Get(idRecord, idUzivatel, true);

            List<IServerEmbeddedDataPack> serverEmbDataPack = editOp.GetRestoreRecordDataPacks(obj, out subItems);
            if (subItems.Count > 0)
            {
                restoreResult = ExecRestoreRecordResult.Subordinates;
                return;
            }

            try
            {
                // CopyId(id) gives the restored record the id the caller passed rather than the
                // history key read by Get.
                Insert((TiskovaSestava)obj.CopyId(id), idUzivatel, serverEmbDataPack);
                subItems = null;
                restoreResult = ExecRestoreRecordResult.OK;
            }
            catch (Exception e)
            {
                // Only an exception whose message is exactly "Duplicity" becomes a result code.
                // Any other exception is rethrown as a plain Exception with the same message, so
                // callers can only match on its text.
                if (e.Message == "Duplicity")
                {
                    restoreResult = ExecRestoreRecordResult.Duplicity;
                    subItems = null;
                }
                else
                    throw new Exception(e.Message);
            }
        }

        /// <summary>
        /// Used only by RestoreRecord. It calls the CheckBeforeInsert overload that returns no
        /// response, and ObnovaZaznamu is sent as true. ParameterModify and AfterOperation receive
        /// MethodType.Insert, and ExecInsert receives agendaId together with the restored data
        /// packs.
        /// </summary>
        private void Insert(TiskovaSestava obj, Guid idUzivatel, List<IServerEmbeddedDataPack> serverEmbDataPack)
        {
            CheckBeforeInsert(obj, idUzivatel);
            DbCommand cmd = dataAccess.CreateCommandProc("proc_TiskovaSestavaInsert");
            dataAccess.CreateParameterReturn(cmd);
            dataAccess.CreateParameter(cmd, "ID_TiskovaSestava", BaseDbType.Guid, ParameterDirection.Input, false, obj.IdRecord);
            dataAccess.CreateParameter(cmd, "ID_Zmenil", BaseDbType.Guid, ParameterDirection.Input, false, idUzivatel);
            // A null Nazev or Poznamka is sent as an empty string. The declared sizes are 100 for
            // Nazev and 4000 for Poznamka.
            dataAccess.CreateParameterString(cmd, "Nazev", BaseDbType.String, 100, ParameterDirection.Input, false, (obj.Nazev == null ? string.Empty : obj.Nazev));
            dataAccess.CreateParameter(cmd, "Agenda", BaseDbType.Int32, ParameterDirection.Input, false, obj.Agenda);
            dataAccess.CreateParameter(cmd, "Definice", BaseDbType.Binary, ParameterDirection.Input, false, obj.Definice);
            dataAccess.CreateParameterString(cmd, "Poznamka", BaseDbType.String, 4000, ParameterDirection.Input, false, (obj.Poznamka == null ? string.Empty : obj.Poznamka));
            dataAccess.CreateParameter(cmd, "ObnovaZaznamu", BaseDbType.Boolean, ParameterDirection.Input, false, true);
            cmd = ParameterModify(cmd, obj, MethodType.Insert);
            EditOperations editOperations = new EditOperations(dataAccess);
            editOperations.ExecInsert(agendaId, cmd, obj, idUzivatel, serverEmbDataPack);
            AfterOperation(MethodType.Insert);
        }

        /// <summary>
        /// A non-null response from CheckBeforeInsert ends the method and becomes the caller's
        /// response. Unlike the restore overload, no ObnovaZaznamu parameter is added, and
        /// MethodType.InsertUpdate is used for ParameterModify and AfterOperation. ExecInsertUpdate
        /// receives request.CheckDuplicity and supplies the response.
        /// </summary>
        private void Insert(ExecRecordRequest request, out ExecRecordResponse response)
        {
            TiskovaSestava obj = (TiskovaSestava)request.Record;
            response = null;
            if ((response = CheckBeforeInsert(obj, request.IdUzivatel, response)) != null)
                return;
            DbCommand cmd = dataAccess.CreateCommandProc("proc_TiskovaSestavaInsert");
            dataAccess.CreateParameterReturn(cmd);
            dataAccess.CreateParameter(cmd, "ID_TiskovaSestava", BaseDbType.Guid, ParameterDirection.Input, false, obj.IdRecord);
            dataAccess.CreateParameter(cmd, "ID_Zmenil", BaseDbType.Guid, ParameterDirection.Input, false, request.IdUzivatel);
            dataAccess.CreateParameterString(cmd, "Nazev", BaseDbType.String, 100, ParameterDirection.Input, false, (obj.Nazev == null ? string.Empty : obj.Nazev));
            dataAccess.CreateParameter(cmd, "Agenda", BaseDbType.Int32, ParameterDirection.Input, false, obj.Agenda);
            dataAccess.CreateParameter(cmd, "Definice", BaseDbType.Binary, ParameterDirection.Input, false, obj.Definice);
            dataAccess.CreateParameterString(cmd, "Poznamka", BaseDbType.String, 4000, ParameterDirection.Input, false, (obj.Poznamka == null ? string.Empty : obj.Poznamka));
            cmd = ParameterModify(cmd, obj, MethodType.InsertUpdate);
            EditOperations editOperations = new EditOperations(dataAccess);
            response = editOperations.ExecInsertUpdate(this, cmd, obj, request.IdUzivatel, request.CheckDuplicity);
            AfterOperation(MethodType.InsertUpdate);
        }

        /// <summary>
        /// There are two checks, and either one can return early with its own response.
        /// CheckBeforeModifyOperations comes first and receives a new TiskovaSestavaService built
        /// with the default data access, whereas Delete passes this. CheckBeforeUpdate comes
        /// second.
        /// </summary>
        private void Update(ExecRecordRequest request, out ExecRecordResponse response)
        {
            EditOperations editOp = new EditOperations();
            if ((response = editOp.CheckBeforeModifyOperations(new TiskovaSestavaService(), request)) != null)
                return;
            TiskovaSestava obj = (TiskovaSestava)request.Record;
            if ((response = CheckBeforeUpdate(obj, request.IdUzivatel, response)) != null)
                return;
            // The parameter set matches the request-based Insert and differs only in the procedure
            // name and MethodType.Update.
            DbCommand cmd = dataAccess.CreateCommandProc("proc_TiskovaSestavaUpdate");
            dataAccess.CreateParameterReturn(cmd);
            dataAccess.CreateParameter(cmd, "ID_TiskovaSestava", BaseDbType.Guid, ParameterDirection.Input, false, obj.IdRecord);
            dataAccess.CreateParameter(cmd, "ID_Zmenil", BaseDbType.Guid, ParameterDirection.Input, false, request.IdUzivatel);
            dataAccess.CreateParameterString(cmd, "Nazev", BaseDbType.String, 100, ParameterDirection.Input, false, (obj.Nazev == null ? string.Empty : obj.Nazev));
            dataAccess.CreateParameter(cmd, "Agenda", BaseDbType.Int32, ParameterDirection.Input, false, obj.Agenda);
            dataAccess.CreateParameter(cmd, "Definice", BaseDbType.Binary, ParameterDirection.Input, false, obj.Definice);
            dataAccess.CreateParameterString(cmd, "Poznamka", BaseDbType.String, 4000, ParameterDirection.Input, false, (obj.Poznamka == null ? string.Empty : obj.Poznamka));
            cmd = ParameterModify(cmd, obj, MethodType.Update);
            response = new EditOperations(dataAccess).ExecInsertUpdate(this, cmd, obj, request.IdUzivatel, request.CheckDuplicity);
            AfterOperation(MethodType.Update);
        }

        /// <summary>
        /// The delete result is returned as a response value instead of being thrown.
        /// </summary>
        private void Delete(ExecRecordRequest request, out ExecRecordResponse response)
        {
            response = null;
            EditOperations editOp = new EditOperations();
            if ((response = editOp.CheckBeforeModifyOperations(this, request)) != null)
                return;

            try
            {
                DeleteById(request.IdRecordForExec, request.IdUzivatel);
                response = new ExecRecordResponse(ExecRecordResult.OK);
            }
            catch (ExecTroublesException x)
            {
                response = new ExecRecordResponse(ExecRecordResult.Troubles, x.Troubles);
                return;
            }
            catch (Exception)
            {
                response = new ExecRecordResponse(ExecRecordResult.Error);
                return;
            }

            // Both catch blocks return, so this line is reached only after DeleteById succeeds.
            AfterOperation(MethodType.Delete);
        }

        /// <summary>
        /// Explicit IAgendaService implementation that forwards to the inherited GetEditRecords.
        /// </summary>
        List<EditRecord> IAgendaService.GetEditRecords(List<Guid> idRecords)
        {
            return base.GetEditRecords(idRecords);
        }

        /// <summary>
        /// Explicit IAgendaService implementation that forwards to the inherited GetEditRecord,
        /// passing the history flag unchanged.
        /// </summary>
        EditRecord IAgendaService.GetEditRecord(Guid id, Guid idUzivatel, bool history)
        {
            return base.GetEditRecord(id, idUzivatel, history);
        }
    }
}
