/*
 * Loads, saves, deletes and restores meal-kind records through stored procedures, and adds
 * handling for serving and ordering times stored as minute counts. Reads go through Get or
 * GetRecords, which fill each record from a reader, copy configured user columns and then call
 * AfterSelect to turn the time columns into values. Writes go through ExecRecord, which dispatches
 * to Insert, Update or Delete. Each of these builds the base parameters and then calls
 * ParameterModify to append the time parameters. Deletion first calls CheckBeforeDelete, which
 * refuses a meal kind that still has linked meal types. RestoreRecord re-inserts a history record
 * through a separate Insert overload that marks the call as a restore.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using BRILAVIO.BriroVio.Client.Catering;
using BRILAVIO.BriroVio.Client.BaseObjects;
using BRILAVIO.BriroVio.Client.Global;
using BRILAVIO.BriroVio.Server.GlobalService;

using BRILAVIO.BriroVio.Server.BaseDbObjects;
using BRILAVIO.BriroVio.Server.BaseDbObjects.BaseClientObjects;

using System.Data;
using System.Data.Common;

namespace BRILAVIO.BriroVio.Server.CateringService
{
    public class DruhJidlaService : DruhJidlaClient, IAgendaService
    {
        /// <summary>
        /// Agenda number used to look up user columns, to validate restores, to pass to ExecInsert
        /// and to expose through ID_Agenda.
        /// </summary>
        private const int agendaId = 32;

        /// <summary>
        /// Every command in this class is created and run through this object, so replacing it
        /// through the DataAccess setter redirects all later database calls.
        /// </summary>
        private BaseDataAccess dataAccess;

        /// <summary>
        /// Called from Get and GetRecords while the record is already locked, so its own
        /// LockChanging/UnlockChanging(false) pair is nested inside theirs.
        /// </summary>
        protected override DruhJidla AfterSelect(DruhJidla obj, MethodType typ, DbDataReader reader)
        {
            obj.LockChanging();

            // Time columns hold minutes since midnight, so 690 becomes 11:30 (690 / 60 = 11, 690 %
            // 60 = 30); the fixed day is discarded again by ParameterModify, which keeps only hour
            // and minute. A NULL column falls back to 11:30 here, 13:30 for VydejDo and 10:00 for
            // ZmenaVydejnyDo.
            obj.VydejOd = (reader["VydejOd"] != DBNull.Value) ?
                    (new DateTime(2000, 1, 1, (int)reader["VydejOd"] / 60, (int)reader["VydejOd"] % 60, 0)) : (new DateTime(2000, 1, 1, 11, 30, 0));
            obj.VydejDo = (reader["VydejDo"] != DBNull.Value) ?
                    (new DateTime(2000, 1, 1, (int)reader["VydejDo"] / 60, (int)reader["VydejDo"] % 60, 0)) : (new DateTime(2000, 1, 1, 13, 30, 0));
            obj.ZmenaVydejnyDo = (reader["ZmenaVydejnyDo"] != DBNull.Value) ?
                    (new DateTime(2000, 1, 1, (int)reader["ZmenaVydejnyDo"] / 60, (int)reader["ZmenaVydejnyDo"] % 60, 0)) : (new DateTime(2000, 1, 1, 10, 00, 0));

            // Unlike the three times above, a NULL here becomes a parameterless DayTime rather
            // than a fixed time.
            obj.ObjednaniDo = (reader["ObjednaniDo"] != DBNull.Value) ? (new DayTime((int)reader["ObjednaniDo"])) : (new DayTime());
            obj.RuseniDo = (reader["RuseniDo"] != DBNull.Value) ? (new DayTime((int)reader["RuseniDo"])) : (new DayTime());

            obj.UnlockChanging(false);

            return obj;
        }

        /// <summary>
        /// Inverse of AfterSelect. It appends the five time parameters for insert and update
        /// commands and leaves any other command untouched.
        /// </summary>
        protected override DbCommand ParameterModify(DbCommand command, DruhJidla obj, MethodType typ)
        {
            switch (typ)
            {
                case MethodType.Insert:
                case MethodType.InsertUpdate:
                case MethodType.Update:
                    // Hour and minute are folded back into minutes since midnight, so 13:30 is
                    // stored as 13 * 60 + 30 = 810, which AfterSelect reads back as 13:30.
                    dataAccess.CreateParameter(command, "VydejOd", BaseDbType.Number, ParameterDirection.Input, false, obj.VydejOd.Hour * 60 + obj.VydejOd.Minute);
                    dataAccess.CreateParameter(command, "VydejDo", BaseDbType.Number, ParameterDirection.Input, false, obj.VydejDo.Hour * 60 + obj.VydejDo.Minute);
                    dataAccess.CreateParameter(command, "ZmenaVydejnyDo", BaseDbType.Number, ParameterDirection.Input, false, obj.ZmenaVydejnyDo.Hour * 60 + obj.ZmenaVydejnyDo.Minute);

                    // These two values round-trip through DayTime: they are read with the int
                    // constructor and written back from PocetMinutCelkem.
                    dataAccess.CreateParameter(command, "ObjednaniDo", BaseDbType.Number, ParameterDirection.Input, false, obj.ObjednaniDo.PocetMinutCelkem);
                    dataAccess.CreateParameter(command, "RuseniDo", BaseDbType.Number, ParameterDirection.Input, false, obj.RuseniDo.PocetMinutCelkem);
                    break;

                default:
                    break;
            }
            return command;
        }

        public BaseDataAccess DataAccess
        {
            get { return dataAccess; }
            set { dataAccess = value; }
        }

        public int ID_Agenda { get { return agendaId; } }


        /// <summary>
        /// Uses the shared BaseDataAccess.DataAccess instance; the other constructor lets a caller
        /// supply a different one.
        /// </summary>
        public DruhJidlaService()
            : base()
        {
            dataAccess = BaseDataAccess.DataAccess;
        }

        public DruhJidlaService(BaseDataAccess dataAccess)
            : base()
        {
            this.dataAccess = dataAccess;
        }


        /// <summary>
        /// For any ExecType other than Insert, Update or Delete, no branch runs and the response
        /// stays null.
        /// </summary>
        public override void ExecRecord(ExecRecordRequest request, out ExecRecordResponse response)
        {
            // pokud je v modelu chyba a nebylo predano editovane pole
            response = null;

            switch (request.ExecType)
            {
                case ExecRecordType.Insert: Insert(request, out response); break;
                case ExecRecordType.Update: Update(request, out response); break;
                case ExecRecordType.Delete: Delete(request, out response); break;
            }
        }


        /// <summary>
        /// Delete data from DB
        /// </summary>
        /// <param name="id"></param>
        /// <param name="idUzivatel"></param>
        public override void DeleteById(Guid id, Guid idUzivatel)
        {
            // Runs before any command is built, so a meal kind with linked meal types throws here
            // and proc_DruhJidlaDelete never runs.
            CheckBeforeDelete(id, idUzivatel);
            DbCommand command;

            command = dataAccess.CreateCommandProc("proc_DruhJidlaDelete");
            dataAccess.CreateParameterReturn(command);
            dataAccess.CreateParameter(command, "ID_DruhJidla", BaseDbType.Guid, ParameterDirection.Input, false, id);
            dataAccess.CreateParameter(command, "ID_Zmenil", BaseDbType.Guid, ParameterDirection.Input, false, idUzivatel);

            EditOperations oper = new EditOperations(dataAccess);
            oper.ExecDelete(command, new DruhJidla(id), idUzivatel);
        }


        /// <summary>
        /// Get data from DB
        /// </summary>
        /// <param name="id"></param>
        /// <param name="idUzivatel"></param>
        /// <param name="history"></param>
        /// <returns></returns>
        public override DruhJidla Get(Guid id, Guid idUzivatel, bool history)
        {
            DbCommand command;

            command = dataAccess.CreateCommandProc("proc_DruhJidlaSelect");
            dataAccess.CreateParameter(command, "ID_DruhJidla", BaseDbType.Guid, ParameterDirection.Input, false, id);
            dataAccess.CreateParameter(command, "ID_Zmenil", BaseDbType.Guid, ParameterDirection.Input, false, idUzivatel);
            dataAccess.CreateParameter(command, "History", BaseDbType.Boolean, ParameterDirection.Input, false, history);

            List<DruhJidla> druhJidlaes = new List<DruhJidla>();

            CommonService commonService = new CommonService();
            // Only the keys of this dictionary are used: any result column whose name is a key is
            // copied into the record as a user column, whatever its bool value.
            Dictionary<string, bool> uzivatelskeSloupce = commonService.GetUzivatelskeSloupce(agendaId);
            dataAccess.ExecuteReader(command,
                delegate(DbDataReader reader)
                {
                    DruhJidla druhJidla;

                    RowDataReader dataReader = new RowDataReader(reader);
                    // ReadNext is checked first, so when it is false reader.Read() is not called
                    // and no further row is consumed.
                    while (dataReader.ReadNext && reader.Read())
                    {
                        druhJidla = new DruhJidla(dataReader.Get<System.Guid>(history ? "ID_HistDruhJidla" : "ID_DruhJidla"), dataReader.Get<System.DateTime>("CasZmeny"),
                                dataReader.Get<System.Guid>("ID_Zmenil"), dataReader.Get<System.String>("Zmenil"), history);

                        // Properties are set between LockChanging and UnlockChanging(false), and
                        // AfterSelect runs inside that window to add the time fields.
                        druhJidla.LockChanging();

                        druhJidla.Nazev = dataReader.Get<System.String>("Nazev");
                        druhJidla.PoradiDruhu = dataReader.Get<System.Int32>("PoradiDruhu");
                        druhJidla.Stav = dataReader.Get<System.Boolean>("Stav");
                        druhJidla.Poznamka = dataReader.Get<System.String>("Poznamka");

                        for (int i = 0; i < reader.FieldCount; i++)
                        {
                            if (uzivatelskeSloupce.ContainsKey(reader.GetName(i)))
                            {
                                druhJidla.AddUserColValue(reader.GetName(i), reader.GetValue(i));
                            }
                        }

                        druhJidla = AfterSelect(druhJidla, MethodType.SelectId, reader);
                        druhJidla.UnlockChanging(false);

                        druhJidlaes.Add(druhJidla);

                    }
                }
                );
            return (druhJidlaes.Count > 0) ? druhJidlaes[0] : null;
        }


        /// <summary>
        /// The list created first is replaced by the data pack's Data, so the result is whatever
        /// LoadData left there for the given parent record, cast to List&lt;TypJidla&gt;.
        /// </summary>
        public override List<TypJidla> GetTypyJidel(DruhJidla druhJidla)
        {
            List<TypJidla> typyJidel = new List<TypJidla>();

            DruhJidlaTypyJidelServerDataPack typJidelEmbeddedData = new DruhJidlaTypyJidelServerDataPack();
            typJidelEmbeddedData.ParentRecord = druhJidla;
            typJidelEmbeddedData.LoadData();

            typyJidel = (List<TypJidla>)typJidelEmbeddedData.Data;

            return typyJidel;
        }

        /// <summary>
        /// Returns the Pocet column from proc_DruhJidlaCount. It stays 0 if the delegate is never
        /// called.
        /// </summary>
        public override int GetDruhyJidel()
        {
            DbCommand command;
            int count = 0;

            command = dataAccess.CreateCommandProc("proc_DruhJidlaCount");

            dataAccess.ExecuteReader(command,
                delegate(RowDataReader dataReader)
                {
                    count = dataReader.Get<System.Int32>("Pocet");
                }
                );

            return count;
        }


        /// <summary>
        /// Get data from DB
        /// </summary>
        /// <param name="idRecords"></param>
        /// <returns></returns>
        public override List<DruhJidla> GetRecords(List<Guid> idRecords)
        {
            DbCommand command;

            command = dataAccess.CreateCommandProc("proc_DruhJidlaSelectList");
            // The id list is turned into one text condition by CommonService.GetPodminka and
            // passed unbounded (int.MaxValue length) to the list procedure.
            dataAccess.CreateParameterString(command, "Podminka", BaseDbType.Text, int.MaxValue, ParameterDirection.Input, false, (new CommonService()).GetPodminka(idRecords));

            List<DruhJidla> druhJidlaes = new List<DruhJidla>();

            CommonService commonService = new CommonService();
            Dictionary<string, bool> uzivatelskeSloupce = commonService.GetUzivatelskeSloupce(agendaId);
            dataAccess.ExecuteReader(command,
                delegate(DbDataReader reader)
                {
                    DruhJidla druhJidla;

                    // Column ordinals are resolved once before the loop, so each row is read by
                    // index instead of by name lookup.
                    int c_ID_DruhJidla = reader.GetOrdinal("ID_DruhJidla");
                    int c_CasZmeny = reader.GetOrdinal("CasZmeny");
                    int c_ID_Zmenil = reader.GetOrdinal("ID_Zmenil");
                    int c_Zmenil = reader.GetOrdinal("Zmenil");

                    int c_Nazev = reader.GetOrdinal("Nazev");
                    int c_PoradiDruhu = reader.GetOrdinal("PoradiDruhu");
                    int c_Stav = reader.GetOrdinal("Stav");
                    int c_Poznamka = reader.GetOrdinal("Poznamka");

                    RowDataReader dataReader = new RowDataReader(reader);
                    while (dataReader.ReadNext && reader.Read())
                    {
                        druhJidla = new DruhJidla(dataReader.Get<System.Guid>(c_ID_DruhJidla), dataReader.Get<System.DateTime>(c_CasZmeny),
                                dataReader.Get<System.Guid>(c_ID_Zmenil), dataReader.Get<System.String>(c_Zmenil), false);

                        druhJidla.LockChanging();

                        druhJidla.Nazev = dataReader.Get<System.String>(c_Nazev);
                        druhJidla.PoradiDruhu = dataReader.Get<System.Int32>(c_PoradiDruhu);
                        druhJidla.Stav = dataReader.Get<System.Boolean>(c_Stav);
                        druhJidla.Poznamka = dataReader.Get<System.String>(c_Poznamka);

                        // User columns are still matched by name on every row, the same way as in
                        // Get.
                        for (int i = 0; i < reader.FieldCount; i++)
                        {
                            if (uzivatelskeSloupce.ContainsKey(reader.GetName(i)))
                            {
                                druhJidla.AddUserColValue(reader.GetName(i), reader.GetValue(i));
                            }
                        }

                        druhJidla = AfterSelect(druhJidla, MethodType.SelectList, reader);
                        druhJidla.UnlockChanging(false);

                        druhJidlaes.Add(druhJidla);

                    }
                }
                );

            return druhJidlaes;
        }


        /// <summary>
        /// Validate CheckBeforeUpdate
        /// </summary>
        /// <param name="obj"></param>
        /// <param name="idUzivatel"></param>
        /// <returns></returns>
        protected override ExecRecordResponse CheckBeforeUpdate(DruhJidla obj, Guid idUzivatel, ExecRecordResponse response)
        {
            // zkontroluj embedded data packi, jestli byly zkompletovane
            if ((obj != null) && ((obj as EditRecord).EmbeddedDataPacks[0].Data != null))
            {
                response = new ExecRecordResponse(ExecRecordResult.IncorrectInputData);
            }
            return response;
        }


        /// <summary>
        /// Validate before delete
        /// </summary>
        /// <param name="id"></param>
        /// <param name="idUzivatel"></param>
        protected override void CheckBeforeDelete(Guid id, Guid idUzivatel)
        {
            // kontrola pred vymazem
            DruhJidla record = new DruhJidla(id);
            List<TypJidla> typyJidel = GetTypyJidel(record);

            if ((typyJidel != null) && (typyJidel.Count > 0))
            {
                throw new Exception("Error DB consistence");
            }
        }


        /// <summary>
        /// Obnoveni smazanych dat
        /// </summary>
        /// <param name="id"></param>
        /// <param name="idUzivatel"></param>
        /// <param name="restoreResult"></param>
        /// <param name="subItems"></param>
        public override void RestoreRecord(Guid id, Guid idUzivatel, out ExecRestoreRecordResult restoreResult, out List<string> subItems)
        {
            // Restore flow: validate the restore and obtain the history record id, load that
            // history record, and stop if it has dependent subrecords. Otherwise insert it again
            // under the original id.
            Guid newId;
            EditOperations comm = new EditOperations();
            // On a failed validation, restoreResult comes from IsValidRestoreRecord and subItems
            // is set to null, since out parameters must be assigned before returning.
            if (!comm.IsValidRestoreRecord(agendaId, id, idUzivatel, out restoreResult, out newId))
            {
                subItems = null;
                return;
            }

            // newId refers to the history row, hence history is true here, so Get reads
            // ID_HistDruhJidla.
            DruhJidla record = Get(newId, idUzivatel, true);
            List<IServerEmbeddedDataPack> serverEmbDataPack = comm.GetRestoreRecordDataPacks(record, out subItems);
            // Any listed subitem blocks the restore, and the names are returned to the caller
            // through subItems.
            if (subItems.Count > 0)
            {
                restoreResult = ExecRestoreRecordResult.ExistSubrecords;
                return;
            }

            try
            {
                // The record passed on comes from CopyId(id), cast back to DruhJidla, together
                // with the data packs gathered above, and is inserted through the restore overload
                // of Insert.
                Insert((DruhJidla)record.CopyId(id), idUzivatel, serverEmbDataPack);
                subItems = null;
                restoreResult = ExecRestoreRecordResult.RecordWasRestored;
            }
            catch (Exception e)
            {
                // Only an exception whose message is exactly "Duplicity" is mapped to a result.
                // Any other is thrown again as a new Exception carrying the same message.
                if (e.Message == "Duplicity")
                {
                    restoreResult = ExecRestoreRecordResult.Duplicity;
                    subItems = null;
                    return;
                }
                throw new Exception(e.Message);
            }
        }


        /// <summary>
        /// Insert do DB
        /// </summary>
        /// <param name="obj"></param>
        /// <param name="idUzivatel"></param>
        /// <param name="serverEmbDataPack"></param>
        void Insert(DruhJidla obj, System.Guid idUzivatel, List<IServerEmbeddedDataPack> serverEmbDataPack)
        {
            // kontrola pred ulozenim
            CheckBeforeInsert(obj, idUzivatel);

            DbCommand command;

            command = dataAccess.CreateCommandProc("proc_DruhJidlaInsert");
            dataAccess.CreateParameterReturn(command);
            dataAccess.CreateParameter(command, "ID_DruhJidla", BaseDbType.Guid, ParameterDirection.Input, false, obj.IdRecord);
            dataAccess.CreateParameter(command, "ID_Zmenil", BaseDbType.Guid, ParameterDirection.Input, false, idUzivatel);
            // A null Nazev or Poznamka is sent as an empty string. The declared lengths are 100
            // and 4000.
            dataAccess.CreateParameterString(command, "Nazev", BaseDbType.Text, 100, ParameterDirection.Input, false, obj.Nazev == null ? string.Empty : obj.Nazev);
            dataAccess.CreateParameter(command, "PoradiDruhu", BaseDbType.Number, ParameterDirection.Input, false, obj.PoradiDruhu);
            dataAccess.CreateParameter(command, "Stav", BaseDbType.Boolean, ParameterDirection.Input, false, obj.Stav);
            dataAccess.CreateParameterString(command, "Poznamka", BaseDbType.Text, 4000, ParameterDirection.Input, false, obj.Poznamka == null ? string.Empty : obj.Poznamka);
            // This flag is set only on this overload, which RestoreRecord uses. The request-driven
            // Insert does not add it.
            dataAccess.CreateParameter(command, "ObnovaZaznamu", BaseDbType.Boolean, ParameterDirection.Input, false, true);

            command = ParameterModify(command, obj, MethodType.Insert);

            EditOperations comm = new EditOperations(dataAccess);
            // Goes through ExecInsert with the agenda number and the restored data packs, not
            // through ExecInsertUpdate like the request paths.
            comm.ExecInsert(agendaId, command, obj, idUzivatel, serverEmbDataPack);
            AfterOperation(MethodType.Insert);
        }


        /// <summary>
        /// Insert do DB
        /// </summary>
        /// <param name="request"></param>
        /// <param name="response"></param>
        void Insert(ExecRecordRequest request, out ExecRecordResponse response)
        {
            DruhJidla obj = (DruhJidla)request.Record;

            response = null;
            // A non-null response from the validation ends the insert before any command is built,
            // and that response is returned as is.
            if ((response = CheckBeforeInsert(obj, request.IdUzivatel, response)) != null)
            {
                return;
            }

            DbCommand command;

            command = dataAccess.CreateCommandProc("proc_DruhJidlaInsert");
            dataAccess.CreateParameterReturn(command);
            dataAccess.CreateParameter(command, "ID_DruhJidla", BaseDbType.Guid, ParameterDirection.Input, false, obj.IdRecord);
            dataAccess.CreateParameter(command, "ID_Zmenil", BaseDbType.Guid, ParameterDirection.Input, false, request.IdUzivatel);
            dataAccess.CreateParameterString(command, "Nazev", BaseDbType.Text, 100, ParameterDirection.Input, false, obj.Nazev == null ? string.Empty : obj.Nazev);
            dataAccess.CreateParameter(command, "PoradiDruhu", BaseDbType.Number, ParameterDirection.Input, false, obj.PoradiDruhu);
            dataAccess.CreateParameter(command, "Stav", BaseDbType.Boolean, ParameterDirection.Input, false, obj.Stav);
            dataAccess.CreateParameterString(command, "Poznamka", BaseDbType.Text, 4000, ParameterDirection.Input, false, obj.Poznamka == null ? string.Empty : obj.Poznamka);

            // MethodType.InsertUpdate still hits the time-parameter branch in ParameterModify, so
            // the five time parameters are added just as on update.
            command = ParameterModify(command, obj, MethodType.InsertUpdate);

            EditOperations comm = new EditOperations(dataAccess);
            // The outcome, including the duplicity check controlled by request.CheckDuplicity,
            // comes back as the response from ExecInsertUpdate.
            response = comm.ExecInsertUpdate(this, command, obj, request.IdUzivatel, request.CheckDuplicity);
            AfterOperation(MethodType.InsertUpdate);
        }


        /// <summary>
        /// Update do DB
        /// </summary>
        /// <param name="request"></param>
        /// <param name="response"></param>
        void Update(ExecRecordRequest request, out ExecRecordResponse response)
        {
            // A non-null response from the pre-modify check ends the update with that response
            // before the command is built.
            response = (new EditOperations()).CheckBeforeModifyOperations(new DruhJidlaService(), request);
            if (response != null)
            {
                return;
            }

            // The parameters match the request-driven insert, with the same empty-string defaults
            // and lengths, but target proc_DruhJidlaUpdate.
            DruhJidla obj = (DruhJidla)request.Record;

            DbCommand command;

            command = dataAccess.CreateCommandProc("proc_DruhJidlaUpdate");
            dataAccess.CreateParameterReturn(command);
            dataAccess.CreateParameter(command, "ID_DruhJidla", BaseDbType.Guid, ParameterDirection.Input, false, obj.IdRecord);
            dataAccess.CreateParameter(command, "ID_Zmenil", BaseDbType.Guid, ParameterDirection.Input, false, request.IdUzivatel);
            dataAccess.CreateParameterString(command, "Nazev", BaseDbType.Text, 100, ParameterDirection.Input, false, obj.Nazev == null ? string.Empty : obj.Nazev);
            dataAccess.CreateParameter(command, "PoradiDruhu", BaseDbType.Number, ParameterDirection.Input, false, obj.PoradiDruhu);
            dataAccess.CreateParameter(command, "Stav", BaseDbType.Boolean, ParameterDirection.Input, false, obj.Stav);
            dataAccess.CreateParameterString(command, "Poznamka", BaseDbType.Text, 4000, ParameterDirection.Input, false, obj.Poznamka == null ? string.Empty : obj.Poznamka);

            command = ParameterModify(command, obj, MethodType.Update);

            EditOperations comm = new EditOperations(dataAccess);
            response = comm.ExecInsertUpdate(this, command, obj, request.IdUzivatel, request.CheckDuplicity);
            AfterOperation(MethodType.Update);
        }


        /// <summary>
        /// Delete do DB
        /// </summary>
        /// <param name="request"></param>
        /// <param name="response"></param>
        void Delete(ExecRecordRequest request, out ExecRecordResponse response)
        {
            // Like Update, returns early with the check's response when it is not null.
            response = (new EditOperations()).CheckBeforeModifyOperations(this, request);
            if (response != null)
            {
                return;
            }

            try
            {
                // A linked meal type makes DeleteById throw a plain Exception, which the second
                // catch below turns into IncorrectInputData.
                DeleteById(request.IdRecordForExec, request.IdUzivatel);
                response = new ExecRecordResponse(ExecRecordResult.RecordWasExecuted);
            }
            catch (ExecTroublesException e)
            {
                // ExecTroublesException is caught first so its Troubles list reaches the caller.
                // Both catch blocks return, so AfterOperation runs only after a successful delete.
                response = new ExecRecordResponse(ExecRecordResult.ExecTroublesoomeRecords, e.Troubles);
                return;
            }
            catch (Exception)
            {
                response = new ExecRecordResponse(ExecRecordResult.IncorrectInputData);
                return;
            }

            AfterOperation(MethodType.Delete);
        }

        /// <summary>
        /// Both IAgendaService members are implemented explicitly and simply forward to the
        /// base-class methods of the same name.
        /// </summary>
        List<EditRecord> IAgendaService.GetEditRecords(List<Guid> idRecords)
        {
            return base.GetEditRecords(idRecords);
        }

        EditRecord IAgendaService.GetEditRecord(Guid id, Guid idUzivatel, bool history)
        {
            return base.GetEditRecord(id, idUzivatel, history);
        }
    }
}
