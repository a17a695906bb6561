/*
 * Reads and writes records of agenda 19 through stored procedures; each record holds a name, a
 * note, change metadata, user-defined columns and an image index. ExecRecord routes a client
 * request to the private Insert, Update or Delete. Each of those runs its permission or
 * consistency checks, builds a parameterised procedure command, hands it to EditOperations and
 * then calls AfterOperation. Get and GetRecords turn result-set rows into objects, filling each
 * while it is locked and passing it through AfterSelect. RestoreRecord reads a history row with
 * Get and inserts it again under the live id through the restore overload of Insert. Every command
 * is created and run through the dataAccess field, which the constructors set.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.Common;

using BRILAVIO.BriroVio.Client.Access;
using BRILAVIO.BriroVio.Client.BaseObjects;
using BRILAVIO.BriroVio.Client.Global;
using BRILAVIO.BriroVio.Server.BaseDbObjects;
using BRILAVIO.BriroVio.Server.BaseDbObjects.BaseClientObjects;
using BRILAVIO.BriroVio.Server.GlobalService;

namespace BRILAVIO.BriroVio.Server.AccessService
{
    public class HwStrukturaFyzickaService : HwStrukturaFyzickaClient, IAgendaService
    {
        #region Private data
        /// <summary>
        /// Agenda number passed to the shared services: it selects the user-defined columns, is
        /// returned by ID_Agenda and goes to the restore check and to ExecInsert.
        /// </summary>
        private const int agendaId = 19;

        /// <summary>
        /// Creates and executes every command of this service; set by either constructor and
        /// replaceable through DataAccess.
        /// </summary>
        BaseDataAccess dataAccess;

        /// <summary>
        /// Copies ImageIndex from the current row only for New (called by Get) and List (called by
        /// GetRecords); for any other method type the object comes back unchanged.
        /// </summary>
        protected override HwStrukturaFyzicka AfterSelect(HwStrukturaFyzicka obj, MethodType typ, DbDataReader reader)
        {
            switch (typ)
            {
                case MethodType.New:
                case MethodType.List:
                    obj.ImageIndex = (int)reader["ImageIndex"];
                    break;
            }
            return obj;
        }
        #endregion

        public BaseDataAccess DataAccess { get { return dataAccess; } set { dataAccess = value; } }
        public int ID_Agenda { get { return agendaId; } }

        #region Constructor

        /// <summary>
        /// Uses the shared BaseDataAccess.DataAccess instance.
        /// </summary>
        public HwStrukturaFyzickaService()
        {
            dataAccess = BaseDataAccess.DataAccess;
        }

        public HwStrukturaFyzickaService(BaseDataAccess dataAccess)
        {
            this.dataAccess = dataAccess;
        }

        #endregion

        /// <summary>
        /// Any ExecType other than insert, update or delete leaves response null, so callers must
        /// expect a null response.
        /// </summary>
        public override void ExecRecord(ExecRecordRequest request, out ExecRecordResponse response)
        {
            response = null;
            switch (request.ExecType)
            {
                case ExecRecordType.InsertRecord:
                    Insert(request, out response);
                    break;
                case ExecRecordType.UpdateRecord:
                    Update(request, out response);
                    break;
                case ExecRecordType.DeleteRecord:
                    Delete(request, out response);
                    break;
            }
        }

        #region Delete

        /// <summary>
        /// CheckBeforeDelete runs before any command is built; ExecDelete then gets a record object
        /// carrying only the id, together with the user.
        /// </summary>
        public override void DeleteById(Guid id, Guid idUzivatel)
        {
            // zkontroluje, zda je mozne danou operaci provest
            CheckBeforeDelete(id, idUzivatel);

            DbCommand cmd = dataAccess.CreateCommandProc("proc_HwStrukturaFyzickaDelete");

            dataAccess.CreateParameterReturn(cmd);
            dataAccess.CreateParameter(cmd, "ID_HwStrukturaFyzicka", BaseDbType.Guid, ParameterDirection.Input, false, id);
            dataAccess.CreateParameter(cmd, "ID_Zmenil", BaseDbType.Guid, ParameterDirection.Input, false, idUzivatel);

            new EditOperations(dataAccess).ExecDelete(cmd, new HwStrukturaFyzicka(id), idUzivatel);
        }

        #endregion

        #region Get

        /// <summary>
        /// Ziskani jednoho zaznamu
        /// </summary>
        /// <param name="id">Klic pozadovaneho zaznamu</param>
        /// <param name="idUzivatel">Id uzivatele vkladajiciho zaznam</param>
        /// <returns>Pozadovany zaznam</returns>
        public override HwStrukturaFyzicka Get(Guid id, Guid idUzivatel, bool history)
        {
            // Builds one object per returned row, but returns only the first, or null when the
            // procedure returns no rows.
            HwStrukturaFyzicka obj;
            DbCommand cmd = dataAccess.CreateCommandProc("proc_HwStrukturaFyzickaSelect");

            dataAccess.CreateParameter(cmd, "ID_HwStrukturaFyzicka", BaseDbType.Guid, ParameterDirection.Input, false, id);
            dataAccess.CreateParameter(cmd, "ID_Zmenil", BaseDbType.Guid, ParameterDirection.Input, false, idUzivatel);
            dataAccess.CreateParameter(cmd, "History", BaseDbType.Boolean, ParameterDirection.Input, false, history);

            List<HwStrukturaFyzicka> result = new List<HwStrukturaFyzicka>();

            // predame CommandObject a callback metodu, ktera se provede pro kazdy radek vraceny v result setu
            Dictionary<string, bool> uzivatelskeSloupce = new CommonService().GetUzivatelskeSloupce(agendaId);

            // The callback runs once per result set and collects every row into result.
            dataAccess.ExecuteReader(cmd, delegate(DbDataReader reader)
            {
                RowDataReader rdr = new RowDataReader(reader);
                // ReadNext is checked before reader.Read(), so once ReadNext is false no further
                // row is consumed.
                while (rdr.ReadNext && reader.Read())
                {
                    // With history set, the key comes from ID_HistHwStrukturaFyzicka, so the
                    // object carries the history row id and the history flag.
                    obj = new HwStrukturaFyzicka(rdr.Get<Guid>(history ? "ID_HistHwStrukturaFyzicka" : "ID_HwStrukturaFyzicka"),
                                                 rdr.Get<DateTime>("CasZmeny"),
                                                 rdr.Get<Guid>("ID_Zmenil"), rdr.Get<string>("Zmenil"), history);
                    // All property assignments up to UnlockChanging(false) happen while the object
                    // is locked.
                    obj.LockChanging();
                    obj.Nazev = rdr.Get<string>("Nazev");
                    obj.Poznamka = rdr.Get<string>("Poznamka");
                    // Only columns whose names are keys in the agenda's user-column dictionary are
                    // copied; the bool values of that dictionary are not read, and standard
                    // columns not listed there are skipped.
                    for (int i = 0; i < reader.FieldCount; i++)
                    {
                        if (uzivatelskeSloupce.ContainsKey(reader.GetName(i)))
                        {
                            obj.AddUserColValue(reader.GetName(i), reader.GetValue(i));
                        }
                    }
                    obj = AfterSelect(obj, MethodType.New, reader);
                    obj.UnlockChanging(false);
                    result.Add(obj);
                }
            });

            // vracime tolik recordu kolik tam bylo vraceno, vetsinou ale 1 nebo 0
            if (result.Count > 0)
                return result[0];
            else
                return null;
        }

        /// <summary>
        /// The id list is turned into a filter text by GetPodminka and sent as one unbounded
        /// string; every row returned is mapped, with the history flag always false.
        /// </summary>
        public override List<HwStrukturaFyzicka> GetRecords(List<Guid> idRecords)
        {
            HwStrukturaFyzicka obj;
            DbCommand cmd = dataAccess.CreateCommandProc("proc_HwStrukturaFyzickaSelectList");

            dataAccess.CreateParameterString(cmd, "Podminka", BaseDbType.String, int.MaxValue, ParameterDirection.Input, false,
                                             new CommonService().GetPodminka(idRecords));

            // predame CommandObject a callback metodu, ktera se provede pro kazdy radek vraceny v result setu
            Dictionary<string, bool> uzivatelskeSloupce = new CommonService().GetUzivatelskeSloupce(agendaId);
            List<HwStrukturaFyzicka> result = new List<HwStrukturaFyzicka>();

            dataAccess.ExecuteReader(cmd, delegate(DbDataReader reader)
            {
                // Column ordinals are resolved once per result set, so the row loop reads by
                // position instead of looking up names on every row.
                Int32 reader_ID_HwStrukturaFyzicka = reader.GetOrdinal("ID_HwStrukturaFyzicka");
                Int32 reader_CasZmeny = reader.GetOrdinal("CasZmeny");
                Int32 reader_ID_Zmenil = reader.GetOrdinal("ID_Zmenil");
                Int32 reader_Zmenil = reader.GetOrdinal("Zmenil");
                Int32 reader_Nazev = reader.GetOrdinal("Nazev");
                Int32 reader_Poznamka = reader.GetOrdinal("Poznamka");
                RowDataReader rdr = new RowDataReader(reader);
                while (rdr.ReadNext && reader.Read())
                {
                    obj = new HwStrukturaFyzicka(rdr.Get<Guid>(reader_ID_HwStrukturaFyzicka), rdr.Get<DateTime>(reader_CasZmeny),
                                                 rdr.Get<Guid>(reader_ID_Zmenil), rdr.Get<string>(reader_Zmenil),
                                                 false);
                    obj.LockChanging();
                    obj.Nazev = rdr.Get<string>(reader_Nazev);
                    obj.Poznamka = rdr.Get<string>(reader_Poznamka);
                    for (int i = 0; i < reader.FieldCount; i++)
                    {
                        if (uzivatelskeSloupce.ContainsKey(reader.GetName(i)))
                        {
                            obj.AddUserColValue(reader.GetName(i), reader.GetValue(i));
                        }
                    }
                    obj = AfterSelect(obj, MethodType.List, reader);
                    obj.UnlockChanging(false);
                    result.Add(obj);
                }
            });
            return result;
        }
        #endregion

        #region RestoreRecord

        /// <summary>
        /// On every exit restoreResult is set and subItems is either null or the list of missing
        /// parents.
        /// </summary>
        public override void RestoreRecord(Guid id, Guid idUzivatel, out ExecRestoreRecordResult restoreResult, out List<string> subItems)
        {
            Guid newIdHw;
            // When the check fails, it has already set restoreResult, and only subItems needs
            // clearing; newIdHw is the history record id to read.
            if (!new EditOperations().IsValidRestoreRecord(agendaId, id, idUzivatel, out restoreResult, out newIdHw))
            {
                subItems = null;
                return;
            }
            // udela Get z historie, z kterych pak bude provadet Copy
            HwStrukturaFyzicka obj = Get(newIdHw, idUzivatel, true);
            // subItems lists the parent records that no longer exist; GetRestoreRecordDataPacks
            // must return a non-null list, because Count is read next.
            List<IServerEmbeddedDataPack> newEmb = new EditOperations().GetRestoreRecordDataPacks(obj, out subItems);

            // If any parent is missing, nothing is inserted and the list goes back to the caller
            // with AnyParentNotExist.
            if (subItems.Count > 0)
            {
                restoreResult = ExecRestoreRecordResult.AnyParentNotExist;
                return;
            }

            try
            {
                // CopyId(id) gives the history copy the live id, so the restored record gets back
                // its original key.
                Insert((HwStrukturaFyzicka)obj.CopyId(id), idUzivatel, newEmb);
                subItems = null;
                restoreResult = ExecRestoreRecordResult.Ok;
            }
            catch (Exception ex)
            {
                // Only an exception whose message is exactly "Duplicity" becomes a result; any
                // other is thrown again as a plain Exception with the same message, which drops
                // the original type and stack trace.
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

        #region Insert operations


        /// <summary>
        /// Restore path: CheckBeforeInsert here returns nothing, ObnovaZaznamu is sent as true, and
        /// MethodType.Copy is used both for ParameterModify and for AfterOperation, with the
        /// embedded data packs going to ExecInsert.
        /// </summary>
        private void Insert(HwStrukturaFyzicka obj, Guid idUzivatel, List<IServerEmbeddedDataPack> serverEmbDataPack)
        {
            // zkontroluje, zda je mozne danou operaci provest
            CheckBeforeInsert(obj, idUzivatel);

            DbCommand cmd = dataAccess.CreateCommandProc("proc_HwStrukturaFyzickaInsert");

            // The return parameter is created before the named ones, in the same order as in the
            // other commands.
            dataAccess.CreateParameterReturn(cmd);
            dataAccess.CreateParameter(cmd, "ID_HwStrukturaFyzicka", BaseDbType.Guid, ParameterDirection.Input, false, obj.IdRecord);
            dataAccess.CreateParameter(cmd, "ID_Zmenil", BaseDbType.Guid, ParameterDirection.Input, false, idUzivatel);
            // A null name or note is sent as an empty string; the sizes are 100 for Nazev and 4000
            // for Poznamka.
            dataAccess.CreateParameterString(cmd, "Nazev", BaseDbType.String, 100, ParameterDirection.Input, false, obj.Nazev == null ? string.Empty : obj.Nazev);
            dataAccess.CreateParameterString(cmd, "Poznamka", BaseDbType.String, 4000, ParameterDirection.Input, false, obj.Poznamka == null ? string.Empty : obj.Poznamka);
            dataAccess.CreateParameter(cmd, "ObnovaZaznamu", BaseDbType.Boolean, ParameterDirection.Input, false, true);

            // ParameterModify may return another command, so its result replaces cmd before
            // execution.
            cmd = ParameterModify(cmd, obj, MethodType.Copy);

            new EditOperations(dataAccess).ExecInsert(agendaId, cmd, obj, idUzivatel, serverEmbDataPack);
            AfterOperation(MethodType.Copy);
        }

        /// <summary>
        /// Client insert path: unlike the restore overload, it sends no ObnovaZaznamu parameter,
        /// and its response comes from ExecInsertUpdate, which honours request.CheckDuplicity.
        /// </summary>
        private void Insert(ExecRecordRequest request, out ExecRecordResponse response)
        {
            HwStrukturaFyzicka obj = (HwStrukturaFyzicka)request.Record;
            response = null;

            // zkontroluje, zda je mozne danou operaci provest
            if ((response = CheckBeforeInsert(obj, request.IdUzivatel, response)) != null) return;

            DbCommand cmd = dataAccess.CreateCommandProc("proc_HwStrukturaFyzickaInsert");

            dataAccess.CreateParameterReturn(cmd);
            dataAccess.CreateParameter(cmd, "ID_HwStrukturaFyzicka", BaseDbType.Guid, ParameterDirection.Input, false, obj.IdRecord);
            dataAccess.CreateParameter(cmd, "ID_Zmenil", BaseDbType.Guid, ParameterDirection.Input, false, request.IdUzivatel);
            dataAccess.CreateParameterString(cmd, "Nazev", BaseDbType.String, 100, ParameterDirection.Input, false, obj.Nazev == null ? string.Empty : obj.Nazev);
            dataAccess.CreateParameterString(cmd, "Poznamka", BaseDbType.String, 4000, ParameterDirection.Input, false, obj.Poznamka == null ? string.Empty : obj.Poznamka);

            cmd = ParameterModify(cmd, obj, MethodType.InsertRecord);

            response = new EditOperations(dataAccess).ExecInsertUpdate(this, cmd, obj, request.IdUzivatel, request.CheckDuplicity);
            AfterOperation(MethodType.InsertRecord);
        }

        #endregion

        #region Update
        /// <summary>
        /// Both checks can stop the update by returning a non-null response, and AfterOperation
        /// then does not run.
        /// </summary>
        private void Update(ExecRecordRequest request, out ExecRecordResponse response)
        {
            // zkontroluje se, jestli ma uzivatel pravo na operaci s danym recordem
            if ((response = new EditOperations().CheckBeforeModifyOperations(new HwStrukturaFyzickaService(), request)) != null) return;

            HwStrukturaFyzicka obj = (HwStrukturaFyzicka)request.Record;

            // zkontroluje, zda je mozne danou operaci provest
            if ((response = CheckBeforeUpdate(obj, request.IdUzivatel, response)) != null) return;

            DbCommand cmd = dataAccess.CreateCommandProc("proc_HwStrukturaFyzickaUpdate");

            dataAccess.CreateParameterReturn(cmd);
            dataAccess.CreateParameter(cmd, "ID_HwStrukturaFyzicka", BaseDbType.Guid, ParameterDirection.Input, false, obj.IdRecord);
            dataAccess.CreateParameter(cmd, "ID_Zmenil", BaseDbType.Guid, ParameterDirection.Input, false, request.IdUzivatel);
            dataAccess.CreateParameterString(cmd, "Nazev", BaseDbType.String, 100, ParameterDirection.Input, false, obj.Nazev == null ? string.Empty : obj.Nazev);
            dataAccess.CreateParameterString(cmd, "Poznamka", BaseDbType.String, 4000, ParameterDirection.Input, false, obj.Poznamka == null ? string.Empty : obj.Poznamka);

            // UpdateRecord is the method type given both to ParameterModify and to AfterOperation
            // on this path.
            cmd = ParameterModify(cmd, obj, MethodType.UpdateRecord);

            response = new EditOperations(dataAccess).ExecInsertUpdate(this, cmd, obj, request.IdUzivatel, request.CheckDuplicity);
            AfterOperation(MethodType.UpdateRecord);
        }
        #endregion

        #region Delete

        /// <summary>
        /// Either failure branch returns early, so AfterOperation runs only after DeleteById
        /// completes.
        /// </summary>
        private void Delete(ExecRecordRequest request, out ExecRecordResponse response)
        {
            // zkontroluje se, jestli ma uzivatel pravo na operaci s danym recordem
            if ((response = new EditOperations().CheckBeforeModifyOperations(this, request)) != null) return;

            try
            {
                DeleteById(request.IdRecordForExec, request.IdUzivatel);
                response = new ExecRecordResponse(ExecRecordResult.Ok);
            }
            catch (ExecTroublesException etEx)
            {
                // The troubles listed in the ExecTroublesException go back to the client; any
                // other exception becomes ErrorAtDel without details.
                response = new ExecRecordResponse(ExecRecordResult.TroublesAtDel, etEx.Troubles);
                return;
            }
            catch (Exception) { response = new ExecRecordResponse(ExecRecordResult.ErrorAtDel); return; }
            AfterOperation(MethodType.DeleteRecord);
        }

        #endregion

        #region IAgendaService members

        /// <summary>
        /// Both interface members forward to the base class, so generic agenda callers get
        /// EditRecord objects from the same lookups.
        /// </summary>
        List<EditRecord> IAgendaService.GetEditRecords(List<Guid> idRecords)
        {
            return base.GetEditRecords(idRecords);
        }

        EditRecord IAgendaService.GetEditRecord(Guid id, Guid idUzivatel, bool history)
        {
            return base.GetEditRecord(id, idUzivatel, history);
        }
        #endregion
    }
}
