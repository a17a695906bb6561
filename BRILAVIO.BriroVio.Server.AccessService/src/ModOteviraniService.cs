/*
 * Server-side service for ModOtevirani records that reads and writes them through the
 * proc_CasovyMod* stored procedures. ExecRecord sends insert, update and delete requests to
 * private methods; each runs its checks, builds a stored-procedure command on the dataAccess
 * field, lets ParameterModify adjust it, then hands it to EditOperations and finishes with
 * AfterOperation. Get and GetRecords turn result rows into ModOtevirani objects, adding any
 * columns that CommonService lists as user columns for this agenda, and pass each object through
 * AfterSelect. RestoreRecord loads a history row with Get and inserts it again under the requested
 * id.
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
using BRILAVIO.BriroVio.Server.CoreService;

namespace BRILAVIO.BriroVio.Server.AccessService
{
    public class ModOteviraniService : ModOteviraniClient, IAgendaService
    {
        /// <summary>
        /// Agenda identifier used for the user-column lookup, restore validation and ExecInsert,
        /// and returned by ID_Agenda.
        /// </summary>
        const int agendaId = 12;
        BaseDataAccess dataAccess;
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
            get { return agendaId; }
        }
        /// <summary>
        /// Takes the shared BaseDataAccess.DataAccess instance.
        /// </summary>
        public ModOteviraniService()
            : base()
        {
            dataAccess = BaseDataAccess.DataAccess;
        }
        /// <summary>
        /// Uses the given data access for every command this instance builds.
        /// </summary>
        public ModOteviraniService(BaseDataAccess dataAccess)
            : base()
        {
            this.dataAccess = dataAccess;
        }
        /// <summary>
        /// The response starts as null and stays null when ExecType is none of Insert, Update or
        /// Delete.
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
        #region Standardni CRUD operace
        
        /// <summary>
        /// Deletes by id through proc_CasovyModDelete. EditOperations.ExecDelete gets a
        /// ModOtevirani built from the id alone. Exceptions reach the caller; the request-based
        /// Delete turns them into a result code.
        /// </summary>
        public override void DeleteById(Guid id, Guid idUzivatel)
        {
            DbCommand cmd = dataAccess.CreateCommandProc("proc_CasovyModDelete");
            dataAccess.CreateParameterReturn(cmd);
            dataAccess.CreateParameter(cmd, "ID_CasovyMod", BaseDbType.Guid, ParameterDirection.Input, false, id);
            dataAccess.CreateParameter(cmd, "ID_Zmenil", BaseDbType.Guid, ParameterDirection.Input, false, idUzivatel);
            new EditOperations(dataAccess).ExecDelete(cmd, new ModOtevirani(id), idUzivatel);
        }
        /// <summary>
        /// Reads one record. When history is true, the key is read from ID_HistCasovyMod instead of
        /// ID_CasovyMod, and the history flag goes to the new object.
        /// </summary>
        public override ModOtevirani Get(Guid id, Guid idUzivatel, bool history)
        {
            DbCommand cmd = dataAccess.CreateCommandProc("proc_CasovyModSelect");
            dataAccess.CreateParameter(cmd, "ID_CasovyMod", BaseDbType.Guid, ParameterDirection.Input, false, id);
            dataAccess.CreateParameter(cmd, "ID_Zmenil", BaseDbType.Guid, ParameterDirection.Input, false, idUzivatel);
            dataAccess.CreateParameter(cmd, "History", BaseDbType.Boolean, ParameterDirection.Input, false, history);
            List<ModOtevirani> list = new List<ModOtevirani>();
            // Only the keys of this dictionary are used; a result column is copied as a user
            // column when its name is a key, whatever its bool value.
            Dictionary<string, bool> uzivatelskeSloupce = new CommonService().GetUzivatelskeSloupce(agendaId);
            dataAccess.ExecuteReader(cmd, delegate(DbDataReader reader)
            {
                RowDataReader rowReader = new RowDataReader(reader);
                // ReadNext is tested first, so when it is false, reader.Read() is not called and
                // no further row is consumed.
                while (rowReader.ReadNext && reader.Read())
                {
                    ModOtevirani obj = new ModOtevirani(rowReader.Get<Guid>(history ? "ID_HistCasovyMod" : "ID_CasovyMod"), rowReader.Get<DateTime>("CasZmeny"),
                        rowReader.Get<Guid>("ID_Zmenil"), rowReader.Get<String>("Zmenil"), history);
                    // The standard fields are set between LockChanging and UnlockChanging(false),
                    // the same pattern GetRecords uses.
                    obj.LockChanging();
                    obj.Poznamka = rowReader.Get<String>("Poznamka");
                    obj.Nazev = rowReader.Get<String>("Nazev");
                    obj.Hodnota = rowReader.Get<String>("Hodnota");
                    // Checks every result column by name. So a row with, for example, three
                    // user-column names among its fields gets three AddUserColValue calls.
                    for (int i = 0; i < reader.FieldCount; i++)
                    {
                        if (uzivatelskeSloupce.ContainsKey(reader.GetName(i)))
                        {
                            obj.AddUserColValue(reader.GetName(i), reader.GetValue(i));
                        }
                    }
                    obj.UnlockChanging(false);
                    // AfterSelect may return a different object; the returned one is what gets
                    // stored.
                    obj = AfterSelect(obj, MethodType.Select, reader);
                    list.Add(obj);
                }
            });
            // All rows are read, but only the first is returned; with no rows the result is null.
            return list.Count > 0 ? list[0] : null;
        }
        /// <summary>
        /// Sends the requested ids as one condition string built by CommonService.GetPodminka, with
        /// the parameter size set to int.MaxValue.
        /// </summary>
        public override List<ModOtevirani> GetRecords(List<Guid> idRecords)
        {
            DbCommand cmd = dataAccess.CreateCommandProc("proc_CasovyModSelectList");
            dataAccess.CreateParameterString(cmd, "Podminka", BaseDbType.String, int.MaxValue, ParameterDirection.Input, false, new CommonService().GetPodminka(idRecords));
            Dictionary<string, bool> uzivatelskeSloupce = new CommonService().GetUzivatelskeSloupce(agendaId);
            List<ModOtevirani> list = new List<ModOtevirani>();
            dataAccess.ExecuteReader(cmd, delegate(DbDataReader reader)
            {
                // Column ordinals are looked up once per result, not per row. GetOrdinal throws if
                // a named column is missing from the result.
                int ordId = reader.GetOrdinal("ID_CasovyMod");
                int ordCasZmeny = reader.GetOrdinal("CasZmeny");
                int ordIdZmenil = reader.GetOrdinal("ID_Zmenil");
                int ordZmenil = reader.GetOrdinal("Zmenil");
                int ordPoznamka = reader.GetOrdinal("Poznamka");
                int ordNazev = reader.GetOrdinal("Nazev");
                int ordHodnota = reader.GetOrdinal("Hodnota");
                
                RowDataReader rowReader = new RowDataReader(reader);
                while (rowReader.ReadNext && reader.Read())
                {
                    // Records from the list procedure are always built with the history flag
                    // false.
                    ModOtevirani obj = new ModOtevirani(rowReader.Get<Guid>(ordId), rowReader.Get<DateTime>(ordCasZmeny),
                        rowReader.Get<Guid>(ordIdZmenil), rowReader.Get<String>(ordZmenil), false);
                    obj.LockChanging();
                    obj.Poznamka = rowReader.Get<String>(ordPoznamka);
                    obj.Nazev = rowReader.Get<String>(ordNazev);
                    obj.Hodnota = rowReader.Get<String>(ordHodnota);
                    for (int i = 0; i < reader.FieldCount; i++)
                    {
                        if (uzivatelskeSloupce.ContainsKey(reader.GetName(i)))
                        {
                            obj.AddUserColValue(reader.GetName(i), reader.GetValue(i));
                        }
                    }
                    obj.UnlockChanging(false);
                    obj = AfterSelect(obj, MethodType.SelectList, reader);
                    list.Add(obj);
                }
            });
            // Returns an empty list when no rows match.
            return list;
        }

        public override void RestoreRecord(Guid id, Guid idUzivatel, out ExecRestoreRecordResult restoreResult, out List<string> subItems)
        {
            Guid id2;
            // When validation fails, the restore result it produced is returned and subItems is
            // null. On success, id2 is the history record that is loaded next.
            if (!new EditOperations().IsValidRestoreRecord(agendaId, id, idUzivatel, out restoreResult, out id2))
            {
                subItems = null;
                return;
            }
            ModOtevirani obj = Get(id2, idUzivatel, true);

            // When embedded sub-items are reported, the method returns SpecialRestoreProceed
            // without inserting, and subItems is left filled for the caller.
            List<IServerEmbeddedDataPack> embDataPacks = new EditOperations().GetRestoreRecordDataPacks(obj, out subItems);
            if (subItems.Count > 0)
            {
                restoreResult = ExecRestoreRecordResult.SpecialRestoreProceed;
                return;
            }

            try
            {
                // CopyId gives a copy of the history record carrying the requested id, which then
                // goes through the restore insert with its embedded data packs.
                Insert((ModOtevirani)obj.CopyId(id), idUzivatel, embDataPacks);
                subItems = null;
                restoreResult = ExecRestoreRecordResult.Success;
            }
            catch (Exception e)
            {
                // Only an exception whose message is exactly "Duplicity" becomes the Duplicity
                // result. Any other is rethrown as a plain Exception with the same message.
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
        /// Insert used for restore. Unlike the request insert, it sets ObnovaZaznamu to true, uses
        /// MethodType.Insert, and calls ExecInsert with agendaId and the embedded data packs. The
        /// two-argument CheckBeforeInsert returns nothing that is checked here.
        /// </summary>
        void Insert(ModOtevirani obj, Guid idUzivatel, List<IServerEmbeddedDataPack> serverEmbDataPack)
        {
            CheckBeforeInsert(obj, idUzivatel);
            DbCommand cmd = dataAccess.CreateCommandProc("proc_CasovyModInsert");
            dataAccess.CreateParameterReturn(cmd);
            dataAccess.CreateParameter(cmd, "ID_CasovyMod", BaseDbType.Guid, ParameterDirection.Input, false, obj.IdRecord);
            dataAccess.CreateParameter(cmd, "ID_Zmenil", BaseDbType.Guid, ParameterDirection.Input, false, idUzivatel);
            // A null string is sent as an empty string. The sizes are 4000 for Poznamka, 100 for
            // Nazev and 528 * 2 = 1056 for Hodnota.
            dataAccess.CreateParameterString(cmd, "Poznamka", BaseDbType.String, 4000, ParameterDirection.Input, false, obj.Poznamka == null ? String.Empty : obj.Poznamka);
            dataAccess.CreateParameterString(cmd, "Nazev", BaseDbType.String, 100, ParameterDirection.Input, false, obj.Nazev == null ? String.Empty : obj.Nazev);
            dataAccess.CreateParameterString(cmd, "Hodnota", BaseDbType.String, 528 * 2, ParameterDirection.Input, false, obj.Hodnota == null ? String.Empty : obj.Hodnota);
            dataAccess.CreateParameter(cmd, "ID_Typ", BaseDbType.Byte, ParameterDirection.Input, false, 2);
            dataAccess.CreateParameter(cmd, "ObnovaZaznamu", BaseDbType.Boolean, ParameterDirection.Input, false, true);
            
            // ParameterModify may return a different command, so its result replaces cmd.
            cmd = ParameterModify(cmd, obj, MethodType.Insert); 

            new EditOperations(dataAccess).ExecInsert(agendaId, cmd, obj, idUzivatel, serverEmbDataPack);
            AfterOperation(MethodType.Insert);
        }
        void Insert(ExecRecordRequest request, out ExecRecordResponse response)
        {
            ModOtevirani obj = (ModOtevirani)request.Record;
            response = null;
            // The check's response is assigned and tested in one step; a non-null response ends
            // the insert before any command is built, and AfterOperation is skipped.
            if ((response = CheckBeforeInsert(obj, request.IdUzivatel, response)) != null) return;

            DbCommand cmd = dataAccess.CreateCommandProc("proc_CasovyModInsert");
            dataAccess.CreateParameterReturn(cmd);
            dataAccess.CreateParameter(cmd, "ID_CasovyMod", BaseDbType.Guid, ParameterDirection.Input, false, obj.IdRecord);
            dataAccess.CreateParameter(cmd, "ID_Zmenil", BaseDbType.Guid, ParameterDirection.Input, false, request.IdUzivatel);
            dataAccess.CreateParameterString(cmd, "Poznamka", BaseDbType.String, 4000, ParameterDirection.Input, false, obj.Poznamka == null ? String.Empty : obj.Poznamka);
            dataAccess.CreateParameterString(cmd, "Nazev", BaseDbType.String, 100, ParameterDirection.Input, false, obj.Nazev == null ? String.Empty : obj.Nazev);
            dataAccess.CreateParameterString(cmd, "Hodnota", BaseDbType.String, 528 * 2, ParameterDirection.Input, false, obj.Hodnota == null ? String.Empty : obj.Hodnota);
            dataAccess.CreateParameter(cmd, "ID_Typ", BaseDbType.Byte, ParameterDirection.Input, false, 2);
            
            cmd = ParameterModify(cmd, obj, MethodType.InsertExt); 
            
            // ExecInsertUpdate produces the response and receives the request's CheckDuplicity
            // flag; AfterOperation runs after it whatever that response is.
            response = new EditOperations(dataAccess).ExecInsertUpdate(this, cmd, obj, request.IdUzivatel, request.CheckDuplicity);
            AfterOperation(MethodType.InsertExt);
        }
        void Update(ExecRecordRequest request, out ExecRecordResponse response)
        {
            // This check gets a new ModOteviraniService built with the default constructor, so it
            // uses the shared BaseDataAccess.DataAccess rather than this instance's dataAccess.
            if ((response = new EditOperations().CheckBeforeModifyOperations(new ModOteviraniService(), request)) != null) return;
            ModOtevirani obj = (ModOtevirani)request.Record;
            if ((response = CheckBeforeUpdate(obj, request.IdUzivatel, response)) != null) return;
            // Update sends the same fields as insert but no ID_Typ or ObnovaZaznamu parameter.
            DbCommand cmd = dataAccess.CreateCommandProc("proc_CasovyModUpdate");
            dataAccess.CreateParameterReturn(cmd);
            dataAccess.CreateParameter(cmd, "ID_CasovyMod", BaseDbType.Guid, ParameterDirection.Input, false, obj.IdRecord);
            dataAccess.CreateParameter(cmd, "ID_Zmenil", BaseDbType.Guid, ParameterDirection.Input, false, request.IdUzivatel);
            dataAccess.CreateParameterString(cmd, "Poznamka", BaseDbType.String, 4000, ParameterDirection.Input, false, obj.Poznamka == null ? String.Empty : obj.Poznamka);
            dataAccess.CreateParameterString(cmd, "Nazev", BaseDbType.String, 100, ParameterDirection.Input, false, obj.Nazev == null ? String.Empty : obj.Nazev);
            dataAccess.CreateParameterString(cmd, "Hodnota", BaseDbType.String, 528 * 2, ParameterDirection.Input, false, obj.Hodnota == null ? String.Empty : obj.Hodnota);

            cmd = ParameterModify(cmd, obj, MethodType.UpdateExt); 
            
            response = new EditOperations(dataAccess).ExecInsertUpdate(this, cmd, obj, request.IdUzivatel, request.CheckDuplicity);
            AfterOperation(MethodType.UpdateExt);
        }
        void Delete(ExecRecordRequest request, out ExecRecordResponse response)
        {
            // A non-null response from the modify check returns at once and skips AfterOperation.
            if ((response = new EditOperations().CheckBeforeModifyOperations(this, request)) != null) return;
            try
            {
                DeleteById(request.IdRecordForExec, request.IdUzivatel);
                response = new ExecRecordResponse(ExecRecordResult.Success);
            }
            catch (Exception)
            {
                // Any exception from DeleteById is reported as ExistAnotherRecord. AfterOperation
                // then runs after both success and failure.
                response = new ExecRecordResponse(ExecRecordResult.ExistAnotherRecord);
            }
            AfterOperation(MethodType.DeleteExt);
        }
        #endregion

        #region IAgendaService Members

        /// <summary>
        /// The explicit interface members forward to the base class versions.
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
