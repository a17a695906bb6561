/*
 * Handles creating, reading, updating, deleting and restoring MistniKalendar records through
 * stored procedures run by a BaseDataAccess. ExecRecord dispatches a request to the private
 * Insert, Update or Delete. Each of these runs a check hook, builds a procedure command with the
 * same Nazev, Poznamka, LCID and Tyden parameters, lets ParameterModify adjust it, hands it to
 * EditOperations and then calls AfterOperation. Reads go through Get for one record (optionally
 * from history) or GetRecords for a list; both fill each object between LockChanging and
 * UnlockChanging and copy any user-defined columns. RestoreRecord joins the two paths: it loads a
 * historical snapshot with Get and re-inserts it through the private Insert overload.
 */
using System;
using System.Collections.Generic;
using BRILAVIO.BriroVio.Client.Attendance;
using BRILAVIO.BriroVio.Client.BaseObjects;
using BRILAVIO.BriroVio.Client.Global;
using BRILAVIO.BriroVio.Server.BaseDbObjects;
using BRILAVIO.BriroVio.Server.BaseDbObjects.BaseClientObjects;
using BRILAVIO.BriroVio.Server.GlobalService;

namespace BRILAVIO.BriroVio.Server.AttendanceService
{
    /// <summary>
    /// MistniKalendarClient declares the overridden members and supplies the hooks called here,
    /// such as CheckBeforeInsert, ParameterModify, AfterSelect and AfterOperation; IAgendaService
    /// exposes ID_Agenda and the edit-record lookups to agenda-generic code.
    /// </summary>
    public class MistniKalendarService : MistniKalendarClient, IAgendaService
    {
        /// <summary>
        /// The same value keys the user-column lookup in Get and GetRecords and the ExecInsert call
        /// in the restore path, and it reaches restore validation through ID_Agenda.
        /// </summary>
        private const int agendaId = 50; //musí být unikátní napříč aplikací (koresponduje s ID_Agenda v tabulce AK_Agenda) - 06.09.2013

        /// <summary>
        /// Every command in this class is built from it; the parameterless constructor takes the
        /// shared BaseDataAccess.DataAccess, and the other constructor takes an injected instance.
        /// </summary>
        private BaseDataAccess dataAccess;
        public BaseDataAccess DataAccess
        {
            get { return dataAccess; }
            set { this.dataAccess = value; }
        }

        public int ID_Agenda
        {
            get { return agendaId; }
        }

        public MistniKalendarService()
        {
            this.dataAccess = BaseDataAccess.DataAccess;
        }

        public MistniKalendarService(BaseDataAccess dataAccess)
        {
            this.dataAccess = dataAccess;
        }

        /// <summary>
        /// Provede požadovanou akci
        /// </summary>
        public override void ExecRecord(ExecRecordRequest request, out ExecRecordResponse response)
        {
            // Stays null when ExecType is none of Insert, Update or Delete, so callers must handle
            // a null response.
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
        /// Smazání záznamu podle ID
        /// </summary>
        public override void DeleteById(Guid id, Guid idUzivatel)
        {
            // Runs before any command is built, so if it throws, the delete procedure is never
            // called.
            CheckBeforeDelete(id, idUzivatel);

            //nastaveni DB operace
            System.Data.Common.DbCommand command = dataAccess.CreateCommandProc("proc_MistniKalendarDelete");
            dataAccess.CreateParameterReturn(command);
            dataAccess.CreateParameter(command, "ID_MistniKalendar", BaseDbType.Guid, System.Data.ParameterDirection.Input, false, id);
            dataAccess.CreateParameter(command, "ID_Zmenil", BaseDbType.Guid, System.Data.ParameterDirection.Input, false, idUzivatel);

            //provedeni DB operace
            EditOperations operations = new EditOperations(dataAccess);
            // ExecDelete is given a MistniKalendar built from the id alone, not the stored record.
            operations.ExecDelete(command, new MistniKalendar(id), idUzivatel);
        }

        /// <summary>
        /// Získá udaje podle ID
        /// </summary>
        public override MistniKalendar Get(Guid id, Guid idUzivatel, bool history)
        {
            MistniKalendar obj;

            //nastaveni DB operace
            System.Data.Common.DbCommand command = dataAccess.CreateCommandProc("proc_MistniKalendarSelect");
            dataAccess.CreateParameter(command, "ID_MistniKalendar", BaseDbType.Guid, System.Data.ParameterDirection.Input, false, id);
            dataAccess.CreateParameter(command, "ID_Zmenil", BaseDbType.Guid, System.Data.ParameterDirection.Input, false, idUzivatel);
            // With history true, the result is keyed by ID_HistMistniKalendar instead of
            // ID_MistniKalendar, and the reader below picks its column name to match.
            dataAccess.CreateParameter(command, "History", BaseDbType.Boolean, System.Data.ParameterDirection.Input, false, history);

            List<MistniKalendar> result = new List<MistniKalendar>();
            // Only the keys are used: any result column whose name is a key is copied into the
            // object as a user column.
            Dictionary<string, bool> uzivatelskeSloupce = new CommonService().GetUzivatelskeSloupce(agendaId);

            //provedeni DB operace
            dataAccess.ExecuteReader(command, (reader) =>
            {
                RowDataReader rdr = new RowDataReader(reader);
                // ReadNext is tested before Read, so once it turns false no further row is taken
                // from the reader.
                while (rdr.ReadNext && reader.Read())
                {
                    obj = new MistniKalendar(rdr.Get<Guid>(history ? "ID_HistMistniKalendar" : "ID_MistniKalendar"), rdr.Get<DateTime>("CasZmeny"), rdr.Get<Guid>("ID_Zmenil"), rdr.Get<string>("Zmenil"), history);
                    // Fields are set only between LockChanging and UnlockChanging(false), and
                    // AfterSelect also runs inside that window.
                    obj.LockChanging();
                    obj.Nazev = rdr.Get<string>("Nazev");
                    obj.Poznamka = rdr.Get<string>("Poznamka");
                    obj.LCID = rdr.Get<int>("LCID");
                    obj.Tyden = rdr.Get<byte[]>("Tyden");

                    // Walks every column of the row, standard ones included, and copies the raw
                    // value of each column named in uzivatelskeSloupce.
                    for (int i = 0; i < reader.FieldCount; i++)
                    {
                        if (uzivatelskeSloupce.ContainsKey(reader.GetName(i)))
                        {
                            obj.AddUserColValue(reader.GetName(i), reader.GetValue(i));
                        }
                    }

                    // AfterSelect may return a different instance, so its result replaces obj
                    // before unlocking and adding.
                    obj = AfterSelect(obj, MethodType.GetRecord, reader);

                    obj.UnlockChanging(false);

                    result.Add(obj);
                }
            });

            // Only the first row is returned; with no rows the result is null.
            return result.Count > 0 ? result[0] : null;
        }

        /// <summary>
        /// Získá udaje o záznamech podle seznamu ID
        /// </summary>
        public override List<MistniKalendar> GetRecords(List<Guid> idRecords)
        {
            MistniKalendar obj;

            CommonService commonService = new CommonService();

            //nastaveni DB operace
            System.Data.Common.DbCommand command = dataAccess.CreateCommandProc("proc_MistniKalendarSelectList");
            // GetPodminka turns the id list into one condition string, sent with size int.MaxValue
            // so the declared size puts no limit on its length.
            dataAccess.CreateParameterString(command, "Podminka", BaseDbType.String, int.MaxValue, System.Data.ParameterDirection.Input, false, commonService.GetPodminka(idRecords));

            Dictionary<string, bool> uzivatelskeSloupce = commonService.GetUzivatelskeSloupce(agendaId);

            List<MistniKalendar> result = new List<MistniKalendar>();

            //provedeni DB operace
            dataAccess.ExecuteReader(command, (reader) =>
            {
                // Column ordinals are resolved once per result set and then used for every row
                // instead of name lookups; a missing column throws here, before any row is read.
                int ix_ID_MistniKalendar = reader.GetOrdinal("ID_MistniKalendar");
                int ix_CasZmeny = reader.GetOrdinal("CasZmeny");
                int ix_ID_Zmenil = reader.GetOrdinal("ID_Zmenil");
                int ix_Zmenil = reader.GetOrdinal("Zmenil");
                int ix_Nazev = reader.GetOrdinal("Nazev");
                int ix_Poznamka = reader.GetOrdinal("Poznamka");
                int ix_LCID = reader.GetOrdinal("LCID");
                int ix_Tyden = reader.GetOrdinal("Tyden");

                RowDataReader rdr = new RowDataReader(reader);
                while (rdr.ReadNext && reader.Read())
                {
                    // List rows are never historical, so the key column is always
                    // ID_MistniKalendar and the last constructor argument is false.
                    obj = new MistniKalendar(rdr.Get<Guid>(ix_ID_MistniKalendar), rdr.Get<DateTime>(ix_CasZmeny), rdr.Get<Guid>(ix_ID_Zmenil), rdr.Get<string>(ix_Zmenil), false);
                    obj.LockChanging();
                    obj.Nazev = rdr.Get<string>(ix_Nazev);
                    obj.Poznamka = rdr.Get<string>(ix_Poznamka);
                    obj.LCID = rdr.Get<int>(ix_LCID);
                    obj.Tyden = rdr.Get<byte[]>(ix_Tyden);

                    for (int i = 0; i < reader.FieldCount; i++)
                    {
                        if (uzivatelskeSloupce.ContainsKey(reader.GetName(i)))
                        {
                            obj.AddUserColValue(reader.GetName(i), reader.GetValue(i));
                        }
                    }

                    obj = AfterSelect(obj, MethodType.GetRecords, reader);

                    obj.UnlockChanging(false);

                    result.Add(obj);
                }
            });

            // When no rows match, an empty list comes back, not null.
            return result;
        }

        /// <summary>
        /// restoreResult is set on every path that returns, by IsValidRestoreRecord or below;
        /// subItems is null except when sub-items block the restore.
        /// </summary>
        public override void RestoreRecord(Guid id, Guid idUzivatel, out ExecRestoreRecordResult restoreResult, out List<string> subItems)
        {

            Guid idObnovit;
            EditOperations operations = new EditOperations();

            //kontrola správné operace
            if (!operations.IsValidRestoreRecord(this.ID_Agenda, id, idUzivatel, out restoreResult, out idObnovit))
            {
                subItems = null;
                return;
            }

            // With history true, Get loads the snapshot identified by idObnovit through the
            // history key column.
            MistniKalendar obj = Get(idObnovit, idUzivatel, true);

            // The embedded data packs gathered here are later passed to Insert; a non-empty
            // subItems list ends the restore before anything is written.
            List<IServerEmbeddedDataPack> serverEmbDataPack = operations.GetRestoreRecordDataPacks(obj, out subItems);

            if (subItems.Count > 0)
            {
                restoreResult = ExecRestoreRecordResult.ItemHasSubItems;
                return;
            }

            try
            {
                // CopyId(id) gives the snapshot the id being restored, so the record returns under
                // that key; the private Insert also sends ObnovaZaznamu as true.
                Insert((MistniKalendar)obj.CopyId(id), idUzivatel, serverEmbDataPack);
                subItems = null;
                restoreResult = ExecRestoreRecordResult.Success;
            }
            catch (Exception ex)
            {
                // Only an exception whose message is exactly "Duplicity" maps to
                // RecordExistForSameName; any other is rethrown as a plain Exception that carries
                // only the message.
                if (ex.Message == "Duplicity")
                {
                    restoreResult = ExecRestoreRecordResult.RecordExistForSameName;
                    subItems = null;
                }
                else
                {
                    throw new Exception(ex.Message);
                }
            }
        }

        /// <summary>
        /// Vrací editovací objekt
        /// </summary>
        List<EditRecord> IAgendaService.GetEditRecords(List<Guid> ids)
        {
            // Both explicit interface members forward unchanged to GetEditRecords and
            // GetEditRecord.
            return GetEditRecords(ids);
        }

        /// <summary>
        /// Vrací editovací objekt
        /// </summary>
        EditRecord IAgendaService.GetEditRecord(Guid id, Guid userId, bool history)
        {
            return GetEditRecord(id, userId, history);
        }

        /// <summary>
        /// Vloží nový záznam
        /// </summary>
        private void Insert(MistniKalendar obj, Guid idUzivatel, List<IServerEmbeddedDataPack> serverEmbDataPack)
        {
            // Called from RestoreRecord; it checks with the two-argument CheckBeforeInsert, which
            // returns no response, and saves through ExecInsert with agendaId and the embedded
            // data packs.
            const MethodType methodType = MethodType.InsertRecord;

            //kontrola zadaných hodnot
            CheckBeforeInsert(obj, idUzivatel);

            //nastaveni DB operace
            System.Data.Common.DbCommand command = dataAccess.CreateCommandProc("proc_MistniKalendarInsert");
            dataAccess.CreateParameterReturn(command);
            dataAccess.CreateParameter(command, "ID_MistniKalendar", BaseDbType.Guid, System.Data.ParameterDirection.Input, false, obj.IdRecord);
            dataAccess.CreateParameter(command, "ID_Zmenil", BaseDbType.Guid, System.Data.ParameterDirection.Input, false, idUzivatel);
            // Null Nazev and Poznamka are sent as empty strings, with declared sizes of 100 and
            // 4000; the other two write paths follow the same rule.
            dataAccess.CreateParameterString(command, "Nazev", BaseDbType.String, 100, System.Data.ParameterDirection.Input, false, obj.Nazev == null ? string.Empty : obj.Nazev);
            dataAccess.CreateParameterString(command, "Poznamka", BaseDbType.String, 4000, System.Data.ParameterDirection.Input, false, obj.Poznamka == null ? string.Empty : obj.Poznamka);
            dataAccess.CreateParameter(command, "LCID", BaseDbType.Integer, System.Data.ParameterDirection.Input, false, obj.LCID);
            dataAccess.CreateParameter(command, "Tyden", BaseDbType.GraphWorkWeek, System.Data.ParameterDirection.Input, false, obj.Tyden);
            // ObnovaZaznamu marks this insert as a restore; the request-driven Insert does not
            // send this parameter.
            dataAccess.CreateParameter(command, "ObnovaZaznamu", BaseDbType.Boolean, System.Data.ParameterDirection.Input, false, true);

            // ParameterModify runs after every standard parameter exists, so it can adjust them or
            // add more; the command it returns replaces the original.
            command = ParameterModify(command, obj, methodType);

            //provedeni DB operace
            EditOperations operations = new EditOperations(dataAccess);
            operations.ExecInsert(agendaId, command, obj, idUzivatel, serverEmbDataPack);

            // AfterOperation runs only if ExecInsert returned without throwing.
            AfterOperation(methodType);
        }

        private void Insert(ExecRecordRequest request, out ExecRecordResponse response)
        {
            MistniKalendar obj = (MistniKalendar)request.Record;
            // response starts as null and is passed into CheckBeforeInsert; a non-null result ends
            // the insert and reaches the caller unchanged.
            response = null;

            //kontrola zadaných hodnot
            if ((response = CheckBeforeInsert(obj, request.IdUzivatel, response)) != null)
            {
                return;
            }

            //nastaveni DB operace
            System.Data.Common.DbCommand command = dataAccess.CreateCommandProc("proc_MistniKalendarInsert");
            dataAccess.CreateParameterReturn(command);
            dataAccess.CreateParameter(command, "ID_MistniKalendar", BaseDbType.Guid, System.Data.ParameterDirection.Input, false, obj.IdRecord);
            dataAccess.CreateParameter(command, "ID_Zmenil", BaseDbType.Guid, System.Data.ParameterDirection.Input, false, request.IdUzivatel);
            dataAccess.CreateParameterString(command, "Nazev", BaseDbType.String, 100, System.Data.ParameterDirection.Input, false, obj.Nazev == null ? string.Empty : obj.Nazev);
            dataAccess.CreateParameterString(command, "Poznamka", BaseDbType.String, 4000, System.Data.ParameterDirection.Input, false, obj.Poznamka == null ? string.Empty : obj.Poznamka);
            dataAccess.CreateParameter(command, "LCID", BaseDbType.Integer, System.Data.ParameterDirection.Input, false, obj.LCID);
            dataAccess.CreateParameter(command, "Tyden", BaseDbType.GraphWorkWeek, System.Data.ParameterDirection.Input, false, obj.Tyden);

            // Request-driven inserts pass MethodType.InsertOrUpdate to both ParameterModify and
            // AfterOperation, unlike the restore path, which uses InsertRecord.
            command = ParameterModify(command, obj, MethodType.InsertOrUpdate);

            //provedeni DB operace
            EditOperations operations = new EditOperations(dataAccess);
            // ExecInsertUpdate builds the response and receives request.CheckDuplicity; the update
            // path makes the same call.
            response = operations.ExecInsertUpdate(this, command, obj, request.IdUzivatel, request.CheckDuplicity);

            AfterOperation(MethodType.InsertOrUpdate);
        }

        /// <summary>
        /// Two checks run in turn, and either one can end the update with its own response: first
        /// the generic modify check from EditOperations, then the CheckBeforeUpdate hook.
        /// </summary>
        private void Update(ExecRecordRequest request, out ExecRecordResponse response)
        {
            //kontrola, zda je možno operaci editu provést
            if ((response = new EditOperations().CheckBeforeModifyOperations(new MistniKalendarService(), request)) != null)
            {
                return;
            }

            // The record is cast without a type check, so a request carrying another record type
            // throws InvalidCastException here.
            MistniKalendar obj = (MistniKalendar)request.Record;

            //kontrola, zda je možno operaci uložení provést
            if ((response = CheckBeforeUpdate(obj, request.IdUzivatel, response)) != null)
            {
                return;
            }

            //nastaveni DB operace
            System.Data.Common.DbCommand command = dataAccess.CreateCommandProc("proc_MistniKalendarUpdate");
            dataAccess.CreateParameterReturn(command);
            dataAccess.CreateParameter(command, "ID_MistniKalendar", BaseDbType.Guid, System.Data.ParameterDirection.Input, false, obj.IdRecord);
            dataAccess.CreateParameter(command, "ID_Zmenil", BaseDbType.Guid, System.Data.ParameterDirection.Input, false, request.IdUzivatel);
            dataAccess.CreateParameterString(command, "Nazev", BaseDbType.String, 100, System.Data.ParameterDirection.Input, false, obj.Nazev == null ? string.Empty : obj.Nazev);
            dataAccess.CreateParameterString(command, "Poznamka", BaseDbType.String, 4000, System.Data.ParameterDirection.Input, false, obj.Poznamka == null ? string.Empty : obj.Poznamka);
            dataAccess.CreateParameter(command, "LCID", BaseDbType.Integer, System.Data.ParameterDirection.Input, false, obj.LCID);
            dataAccess.CreateParameter(command, "Tyden", BaseDbType.GraphWorkWeek, System.Data.ParameterDirection.Input, false, obj.Tyden);

            command = ParameterModify(command, obj, MethodType.UpdateRecord);

            //provedeni DB operace
            EditOperations operations = new EditOperations(dataAccess);
            response = operations.ExecInsertUpdate(this, command, obj, request.IdUzivatel, request.CheckDuplicity);

            AfterOperation(MethodType.UpdateRecord);
        }

        private void Delete(ExecRecordRequest request, out ExecRecordResponse response)
        {
            //kontrola, zda je možno operaci smazání provést
            if ((response = new EditOperations().CheckBeforeModifyOperations(this, request)) != null)
            {
                return;
            }

            try
            {
                // DeleteById runs CheckBeforeDelete and then the delete procedure; its exceptions
                // become responses here instead of propagating.
                DeleteById(request.IdRecordForExec, request.IdUzivatel);
                response = new ExecRecordResponse(ExecRecordResult.ExecRecord_OK);
            }
            catch (ExecTroublesException ex)
            {
                // ExecTroublesException is caught before the general handler, so its Troubles list
                // reaches the caller as Trouble_DeletedRecord_SubItem.
                response = new ExecRecordResponse(ExecRecordResult.Trouble_DeletedRecord_SubItem, ex.Troubles);
                return;
            }
            catch (Exception)
            {
                // Any other exception is swallowed and reported only as ExecRecordResult.Error.
                response = new ExecRecordResponse(ExecRecordResult.Error);
                return;
            }

            // Reached only after a successful delete, because both catch branches return.
            AfterOperation(MethodType.DeleteRecord);
        }
    }
}
