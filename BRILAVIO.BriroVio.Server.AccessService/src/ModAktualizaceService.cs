/*
 * Reads and writes ModAktualizace records through the stored procedures proc_CasovyModSelect,
 * SelectList, Insert, Update and Delete. ExecRecord sends each request to a private Insert, Update
 * or Delete method. Each of these runs the inherited checks, builds a command with parameters,
 * passes it to EditOperations and then calls AfterOperation. Get and GetRecords fill objects from
 * reader rows, add any user-defined columns registered for this agenda, and pass each object
 * through AfterSelect. RestoreRecord loads a history version with Get and inserts it again under
 * the live id. Every command is built on the shared dataAccess instance.
 */
using System;
using System.Data;
using System.Collections.Generic;
using System.Data.Common;
using BRILAVIO.BriroVio.Client.BaseObjects;
using BRILAVIO.BriroVio.Client.Global;
using BRILAVIO.BriroVio.Server.BaseDbObjects;
using BRILAVIO.BriroVio.Client.Access;
using BRILAVIO.BriroVio.Server.GlobalService;

namespace BRILAVIO.BriroVio.Server.AccessService
{
    public class ModAktualizaceService : BRILAVIO.BriroVio.Client.Access.ModAktualizaceClient, IAgendaService
    {
        /// <summary>
        /// Agenda number used by ID_Agenda, by the user-defined column lookup, by restore
        /// validation and by ExecInsert; it is never changed.
        /// </summary>
        private const int agendaId = 11;
        /// <summary>
        /// Every command in this class is created from this instance, so replacing it through
        /// DataAccess affects all later calls.
        /// </summary>
        private BaseDataAccess dataAccess;

        public BaseDataAccess DataAccess
        {
            get { return dataAccess; }
            set { dataAccess = value; }
        }

        public int ID_Agenda
        {
            get { return agendaId; }
        }

        /// <summary>
        /// Uses the shared static BaseDataAccess.DataAccess; the other constructor lets the caller
        /// supply the instance instead.
        /// </summary>
        public ModAktualizaceService()
            : base()
        {
            dataAccess = BaseDataAccess.DataAccess;
        }

        public ModAktualizaceService(BaseDataAccess dataAccess)
            : base()
        {
            this.dataAccess = dataAccess;
        }

        /// <summary>
        /// For any ExecType other than Insert, Update or Delete, response stays null and nothing is
        /// executed.
        /// </summary>
        public override void ExecRecord(ExecRecordRequest request, out BRILAVIO.BriroVio.Client.Global.ExecRecordResponse response)
        {
            response = null;
            switch (request.ExecType)
            {
                case ExecRecordType.Insert: Insert(request, out response); break;
                case ExecRecordType.Update: Update(request, out response); break;
                case ExecRecordType.Delete: Delete(request, out response); break;
            }
        }

        /// <summary>
        /// CheckBeforeDelete runs before any command is built, so an exception from it stops the
        /// delete. ExecDelete is handed a ModAktualizace that carries only the id.
        /// </summary>
        public override void DeleteById(Guid id, Guid idUzivatel)
        {
            CheckBeforeDelete(id, idUzivatel);

            // The return parameter is added before the inputs, the same order the insert and
            // update commands use.
            DbCommand command = dataAccess.CreateCommandProc("proc_CasovyModDelete");
            dataAccess.CreateParameterReturn(command);
            dataAccess.CreateParameter(command, "ID_CasovyMod", BaseDbType.Guid, ParameterDirection.Input, false, id);
            dataAccess.CreateParameter(command, "ID_Zmenil", BaseDbType.Guid, ParameterDirection.Input, false, idUzivatel);

            EditOperations editOperation = new EditOperations(dataAccess);
            editOperation.ExecDelete(command, new ModAktualizace(id), idUzivatel);
        }

        /// <summary>
        /// Returns the first row read, or null when the procedure returns no rows. When history is
        /// true, the id is read from ID_HistCasovyMod instead of ID_CasovyMod, and the object is
        /// marked as historical.
        /// </summary>
        public override ModAktualizace Get(Guid id, Guid idUzivatel, bool history)
        {
            ModAktualizace obj;
            DbCommand command = dataAccess.CreateCommandProc("proc_CasovyModSelect");
            dataAccess.CreateParameter(command, "ID_CasovyMod", BaseDbType.Guid, ParameterDirection.Input, false, id);
            dataAccess.CreateParameter(command, "ID_Zmenil", BaseDbType.Guid, ParameterDirection.Input, false, idUzivatel);
            dataAccess.CreateParameter(command, "History", BaseDbType.Boolean, ParameterDirection.Input, false, history);
            List<ModAktualizace> records = new List<ModAktualizace>();
            // The dictionary's bool values are never read. A reader column counts as user-defined
            // only if its name is a key.
            Dictionary<string, bool> uzivatelskeSloupce = new CommonService().GetUzivatelskeSloupce(agendaId);
            dataAccess.ExecuteReader(command, delegate(DbDataReader reader)
            {
                RowDataReader row = new RowDataReader(reader);
                // row.ReadNext is checked first, so once it is false, reader.Read is not called
                // again.
                while (row.ReadNext && reader.Read())
                {
                    obj = new ModAktualizace(
                        row.Get<Guid>(history ? "ID_HistCasovyMod" : "ID_CasovyMod"),
                        row.Get<DateTime>("CasZmeny"),
                        row.Get<Guid>("ID_Zmenil"),
                        row.Get<string>("Zmenil"),
                        history);
                    // The field assignments between LockChanging and UnlockChanging(false) fill
                    // the object while loading it.
                    obj.LockChanging();
                    obj.Poznamka = row.Get<string>("Poznamka");
                    obj.Nazev = row.Get<string>("Nazev");
                    obj.Hodnota = row.Get<string>("Hodnota");
                    
                    // Every result column whose name is registered as a user column for agenda 11
                    // is copied as a raw value, which may be DBNull.
                    for (int i = 0; i < reader.FieldCount; i++)
                    {
                        if (uzivatelskeSloupce.ContainsKey(reader.GetName(i)))
                            obj.AddUserColValue(reader.GetName(i), reader.GetValue(i));
                    }

                    obj.UnlockChanging(false);

                    // AfterSelect may return a different object, and that result is the one
                    // stored.
                    obj = AfterSelect(obj, MethodType.Select, reader);
                    records.Add(obj);                    
                }
            });
            return (records.Count > 0) ? records[0] : null;
        }

        /// <summary>
        /// Loads live records only, since the history flag is fixed at false, and returns an empty
        /// list when no rows match. The id list is turned into one condition string by GetPodminka.
        /// </summary>
        public override List<ModAktualizace> GetRecords(List<Guid> idRecords)
        {
            ModAktualizace obj;
            DbCommand command = dataAccess.CreateCommandProc("proc_CasovyModSelectList");
            // Size int.MaxValue leaves the condition string unbounded, however many ids are
            // passed.
            dataAccess.CreateParameterString(command, "Podminka", BaseDbType.String, int.MaxValue, ParameterDirection.Input, false, new CommonService().GetPodminka(idRecords));
            Dictionary<string, bool> uzivatelskeSloupce = new CommonService().GetUzivatelskeSloupce(agendaId);
            List<ModAktualizace> records = new List<ModAktualizace>();
            dataAccess.ExecuteReader(command, delegate(DbDataReader reader)
            {
                // Ordinals are looked up once per result set rather than once per row. If a named
                // column is missing, GetOrdinal throws before any row is read.
                int idIndex = reader.GetOrdinal("ID_CasovyMod");
                int czIndex = reader.GetOrdinal("CasZmeny");
                int idzIndex = reader.GetOrdinal("ID_Zmenil");
                int zIndex = reader.GetOrdinal("Zmenil");
                int poznamkaIndex = reader.GetOrdinal("Poznamka");
                int nazevIndex = reader.GetOrdinal("Nazev");
                int hodnotaIndex = reader.GetOrdinal("Hodnota");
                
                RowDataReader row = new RowDataReader(reader);
                while (row.ReadNext && reader.Read())
                {
                    obj = new ModAktualizace(
                        row.Get<Guid>(idIndex),
                        row.Get<DateTime>(czIndex),
                        row.Get<Guid>(idzIndex),
                        row.Get<string>(zIndex),
                        false);
                    obj.LockChanging();
                    obj.Poznamka = row.Get<string>(poznamkaIndex);
                    obj.Nazev = row.Get<string>(nazevIndex);
                    obj.Hodnota = row.Get<string>(hodnotaIndex);
                    
                    for (int i = 0; i < reader.FieldCount; i++)
                    {
                        if (uzivatelskeSloupce.ContainsKey(reader.GetName(i)))
                            obj.AddUserColValue(reader.GetName(i), reader.GetValue(i));
                    }

                    obj.UnlockChanging(false);

                    obj = AfterSelect(obj, MethodType.SelectList, reader);
                    records.Add(obj);
                }
            });
            return records;
        }

        /// <summary>
        /// restoreResult and subItems are assigned on every path that returns normally. A failed
        /// validity check returns with the result that IsValidRestoreRecord produced and with
        /// subItems set to null.
        /// </summary>
        public override void RestoreRecord(Guid id, Guid idUzivatel, out ExecRestoreRecordResult restoreResult, out List<string> subItems)
         {         
             Guid idHistRecord;
             if (!new EditOperations().IsValidRestoreRecord(agendaId, id, idUzivatel, out restoreResult, out idHistRecord))
             {
                 subItems = null;
                 return;
             }

             // The history row found by the validation is loaded with history=true, so its id
             // comes from the history id column.
             ModAktualizace current = Get(idHistRecord, idUzivatel, true);
             List<Server.BaseDbObjects.BaseClientObjects.IServerEmbeddedDataPack> servEmbDataPacks = new EditOperations().GetRestoreRecordDataPacks(current, out subItems);
             // If any sub-items come back, nothing is inserted and the caller gets
             // UnitedEmbeddedDataPack with the list filled in.
             if (subItems.Count > 0)
             {
                 restoreResult = ExecRestoreRecordResult.UnitedEmbeddedDataPack;
                 return;
             }
             
             try
             {
                // CopyId gives the history copy the live id, so the record is restored under its
                // original identity, together with its embedded data packs.
                Insert((ModAktualizace)current.CopyId(id), idUzivatel, servEmbDataPacks);
                subItems = null;
                restoreResult = ExecRestoreRecordResult.OK;
             }
             catch (Exception ex) 
             {
                 // Only an exception whose message is exactly "Duplicity" becomes a Duplicity
                 // result. Any other exception is thrown again as a new Exception with the same
                 // message.
                 if (ex.Message == "Duplicity")
                 {
                     restoreResult = ExecRestoreRecordResult.Duplicity;
                     subItems = null;
                 }
                 else throw new Exception(ex.Message);
             }
         }

        /// <summary>
        /// Insert overload used only by RestoreRecord. It does not build a response, so failures
        /// reach the caller as exceptions.
        /// </summary>
        private void Insert(ModAktualizace obj, Guid idUzivatel, List<BaseDbObjects.BaseClientObjects.IServerEmbeddedDataPack> serverEmbDataPack)
        {
            CheckBeforeInsert(obj, idUzivatel);
            
            DbCommand command = dataAccess.CreateCommandProc("proc_CasovyModInsert");
            dataAccess.CreateParameterReturn(command);
            dataAccess.CreateParameter(command, "ID_CasovyMod", BaseDbType.Guid, ParameterDirection.Input, false, obj.IdRecord);
            dataAccess.CreateParameter(command, "ID_Zmenil", BaseDbType.Guid, ParameterDirection.Input, false, idUzivatel);
            // Null text fields are sent as empty strings, with size limits of 4000, 100 and 1056
            // characters for Poznamka, Nazev and Hodnota.
            dataAccess.CreateParameterString(command, "Poznamka", BaseDbType.String, 4000, ParameterDirection.Input, false, obj.Poznamka == null ? string.Empty : obj.Poznamka);
            dataAccess.CreateParameterString(command, "Nazev", BaseDbType.String, 100, ParameterDirection.Input, false, obj.Nazev == null ? string.Empty : obj.Nazev);
            dataAccess.CreateParameterString(command, "Hodnota", BaseDbType.String, 1056, ParameterDirection.Input, false, obj.Hodnota == null ? string.Empty : obj.Hodnota);
            // ID_Typ is always 1. ObnovaZaznamu is added only in this overload, set to true.
            dataAccess.CreateParameter(command, "ID_Typ", BaseDbType.Int32, ParameterDirection.Input, false, 1);
            dataAccess.CreateParameter(command, "ObnovaZaznamu", BaseDbType.Boolean, ParameterDirection.Input, false, true);
            
            // ParameterModify may return a different command, and that result is the one executed.
            command = ParameterModify(command, obj, MethodType.Insert);
                        
            EditOperations editOperation = new EditOperations(dataAccess);
            editOperation.ExecInsert(agendaId, command, obj, idUzivatel, serverEmbDataPack);

            AfterOperation(MethodType.Insert);
        }

        /// <summary>
        /// Insert path for client requests. A non-null response from CheckBeforeInsert is returned
        /// as is, without touching the database.
        /// </summary>
        private void Insert(ExecRecordRequest request, out BRILAVIO.BriroVio.Client.Global.ExecRecordResponse response)
        {
            ModAktualizace obj = (ModAktualizace)request.Record;
            response = null;
            if ((response = CheckBeforeInsert(obj, request.IdUzivatel, response)) != null) return;
            
            DbCommand command = dataAccess.CreateCommandProc("proc_CasovyModInsert");
            dataAccess.CreateParameterReturn(command);
            dataAccess.CreateParameter(command, "ID_CasovyMod", BaseDbType.Guid, ParameterDirection.Input, false, obj.IdRecord);
            dataAccess.CreateParameter(command, "ID_Zmenil", BaseDbType.Guid, ParameterDirection.Input, false, request.IdUzivatel);
            dataAccess.CreateParameterString(command, "Poznamka", BaseDbType.String, 4000, ParameterDirection.Input, false, obj.Poznamka == null ? string.Empty : obj.Poznamka);
            dataAccess.CreateParameterString(command, "Nazev", BaseDbType.String, 100, ParameterDirection.Input, false, obj.Nazev == null ? string.Empty : obj.Nazev);
            dataAccess.CreateParameterString(command, "Hodnota", BaseDbType.String, 1056, ParameterDirection.Input, false, obj.Hodnota == null ? string.Empty : obj.Hodnota);
            dataAccess.CreateParameter(command, "ID_Typ", BaseDbType.Int32, ParameterDirection.Input, false, 1);
            
            // Unlike the restore overload, which uses MethodType.Insert, this path passes
            // MethodType.InsertList to ParameterModify and AfterOperation.
            command = ParameterModify(command, obj, MethodType.InsertList);

            EditOperations editOperation = new EditOperations(dataAccess);
            // The response comes from ExecInsertUpdate, which also receives the request's
            // CheckDuplicity flag.
            response = editOperation.ExecInsertUpdate(this, command, obj, request.IdUzivatel, request.CheckDuplicity);

            AfterOperation(MethodType.InsertList);
        }

        private void Update(ExecRecordRequest request, out BRILAVIO.BriroVio.Client.Global.ExecRecordResponse response)
        {
            // Two checks run in turn, the modify-operation check and then CheckBeforeUpdate. The
            // first non-null response ends the method before any command is built.
            if ((response = (new EditOperations()).CheckBeforeModifyOperations(new ModAktualizaceService(), request)) != null) return;
            
            ModAktualizace obj = (ModAktualizace)request.Record;
            if ((response = CheckBeforeUpdate(obj, request.IdUzivatel, response)) != null) return;
                                    
            // The update sends the same text fields as the insert but has no ID_Typ parameter.
            DbCommand command = dataAccess.CreateCommandProc("proc_CasovyModUpdate");
            dataAccess.CreateParameterReturn(command);
            dataAccess.CreateParameter(command, "ID_CasovyMod", BaseDbType.Guid, ParameterDirection.Input, false, obj.IdRecord);
            dataAccess.CreateParameter(command, "ID_Zmenil", BaseDbType.Guid, ParameterDirection.Input, false, request.IdUzivatel);
            dataAccess.CreateParameterString(command, "Poznamka", BaseDbType.String, 4000, ParameterDirection.Input, false, obj.Poznamka == null ? string.Empty : obj.Poznamka);
            dataAccess.CreateParameterString(command, "Nazev", BaseDbType.String, 100, ParameterDirection.Input, false, obj.Nazev == null ? string.Empty : obj.Nazev);
            dataAccess.CreateParameterString(command, "Hodnota", BaseDbType.String, 1056, ParameterDirection.Input, false, obj.Hodnota == null ? string.Empty : obj.Hodnota);
            
            command = ParameterModify(command, obj, MethodType.Update);

            EditOperations editOperation = new EditOperations(dataAccess);
            response = editOperation.ExecInsertUpdate(this, command, obj, request.IdUzivatel, request.CheckDuplicity);

            AfterOperation(MethodType.Update);
        }

        private void Delete(ExecRecordRequest request, out BRILAVIO.BriroVio.Client.Global.ExecRecordResponse response)
        {
            // When the pre-check returns a response, the method returns early and AfterOperation
            // is skipped.
            if ((response = (new EditOperations()).CheckBeforeModifyOperations(this, request)) != null) return;
                        
            try
            {
                // Any exception from DeleteById is reported as FailedIntegrity, including one from
                // CheckBeforeDelete. AfterOperation(Delete) runs after both OK and
                // FailedIntegrity.
                DeleteById(request.IdRecordForExec, request.IdUzivatel);
                response = new ExecRecordResponse(ExecRecordResult.OK);
            }
            catch (Exception)
            {                
                response = new ExecRecordResponse(ExecRecordResult.FailedIntegrity);
            }
            AfterOperation(MethodType.Delete);
        }

        #region IAgendaService
        /// <summary>
        /// Explicit IAgendaService members that forward to the base class's edit-record methods.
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
