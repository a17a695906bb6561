/*
 * Reads and writes ModPristup records through the proc_CasovyMod stored procedures. ExecRecord
 * routes insert, update and delete requests to private handlers. Each handler runs a check, builds
 * a procedure command, lets ParameterModify adjust it, hands it to EditOperations and then calls
 * AfterOperation. Get and GetRecords turn result rows into ModPristup objects, copying both the
 * fixed columns and any user-defined columns registered for agenda 10, and then pass each object
 * through AfterSelect. RestoreRecord reads the latest history version of a record and inserts it
 * again under the original ID. All database work goes through the dataAccess field, which the
 * constructors set.
 */
using System;
using System.Collections.Generic;

using System.Data.Common;
using System.Data;

using BRILAVIO.BriroVio.Client.Global;
using BRILAVIO.BriroVio.Client.BaseObjects;
using BRILAVIO.BriroVio.Client.Access;

using BRILAVIO.BriroVio.Server.BaseDbObjects;
using BRILAVIO.BriroVio.Server.BaseDbObjects.BaseClientObjects;
using BRILAVIO.BriroVio.Server.GlobalService;

namespace BRILAVIO.BriroVio.Server.AccessService
{
   /// <summary>
   /// Služba agendy časových módů
   /// </summary>
   public class ModPristupService : ModPristupClient, IAgendaService
   {
      #region PRIVATE

      /// <summary>
      /// ID Agendy v DMS, které tato služba odpovídá
      /// </summary>
      private const int agendaId = 10;

      #endregion //PRIVATE

      #region PROPERTIES

      /// <summary>
      /// Used by every command and reader in this class; nothing here checks it for null, so a null
      /// value fails on the first CreateCommandProc call.
      /// </summary>
      private BaseDataAccess dataAccess;
      /// <summary>
      /// Datový přístup
      /// </summary>
      public BaseDataAccess DataAccess
      {
         get
         {
            return dataAccess;
         }
         set
         {
            this.dataAccess = value;
         }
      }

      /// <summary>
      /// ID Agendy v DMS, které tato služba odpovídá
      /// </summary>
      public int ID_Agenda
      {
         get
         {
            // Returns the constant 10, which Get and GetRecords pass to GetUzivatelskeSloupce to
            // find the user-defined columns.
            return agendaId;
         }
      }
      #endregion //PROPERTIES

      #region CONSTRUCTORS
      /// <summary>
      /// Konstruktor bez parametrů
      /// </summary>
      public ModPristupService()
      {
         // Takes the data access from the static BaseDataAccess.DataAccess property instead of
         // from the caller.
         dataAccess = Server.BaseDbObjects.BaseDataAccess.DataAccess;
      }

      /// <summary>
      /// Konstruktor s parametrem
      /// </summary>
      /// <param name="dataAccess">Datová konekce</param>
      public ModPristupService(BaseDataAccess dataAccess)
      {
         this.dataAccess = dataAccess;
      }

      #endregion //CONSTRUCTORS

      #region PUBLIC

      /// <summary>
      /// Metoda vstupního bodu pro exekuci zprávy
      /// </summary>
      /// <param name="request">Request na exekuci</param>
      /// <param name="response">Response s výsledkem exekuce</param>
      public override void ExecRecord(ExecRecordRequest request, out ExecRecordResponse response)
      {
         // An out parameter must be assigned on every path, so an ExecType other than Insert,
         // Update or Delete returns null.
         response = null;

         switch (request.ExecType)
         {
            case ExecRecordType.Insert:

               // Goes to the request-based Insert overload, which may insert or update through
               // ExecInsertUpdate; the three-argument Insert is used only by RestoreRecord.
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
      /// Smaže objekt podle klíče
      /// </summary>
      /// <param name="id">ID mazaného objektu</param>
      /// <param name="idUzivatel">Id uživatele, který požadavek na editaci poslal</param>
      public override void DeleteById(Guid id, Guid idUzivatel)
      {

         // Validation runs before any command is built or executed.
         this.CheckBeforeDelete(id, idUzivatel);
         DbCommand dbCommand = this.dataAccess.CreateCommandProc("proc_CasovyModDelete");

         //Přidání parametrů volané procedury
         this.dataAccess.CreateParameterReturn(dbCommand);
         this.dataAccess.CreateParameter(dbCommand, "ID_CasovyMod", BaseDbType.Guid, ParameterDirection.Input, false, id);
         this.dataAccess.CreateParameter(dbCommand, "ID_Zmenil", BaseDbType.Guid, ParameterDirection.Input, false, idUzivatel);

         EditOperations editOperations = new EditOperations(this.dataAccess);
         // ExecDelete receives the command together with a new ModPristup that holds only the ID.
         editOperations.ExecDelete(dbCommand, new ModPristup(id), idUzivatel);

      }

      /// <summary>
      /// Vrací objekt podle klíče
      /// </summary>
      /// <param name="id">ID požadovaného objektu</param>
      /// <param name="idUzivatel">Id uživatele, který požadavek na editaci poslal</param>
      /// <param name="history">Jedná se o historický záznam?</param>
      /// <returns>Požadovaný objekt, pokud byl nalezen, jinak null</returns>
      public override Client.Access.ModPristup Get(Guid id, Guid idUzivatel, bool history)
      {
         DbCommand dbCommand = this.dataAccess.CreateCommandProc("proc_CasovyModSelect");
         this.dataAccess.CreateParameter(dbCommand, "ID_CasovyMod", BaseDbType.Guid, ParameterDirection.Input, false, id);
         this.dataAccess.CreateParameter(dbCommand, "ID_Zmenil", BaseDbType.Guid, ParameterDirection.Input, false, idUzivatel);
         // When History is true the rows carry ID_HistCasovyMod instead of ID_CasovyMod, and the
         // reader below expects that.
         this.dataAccess.CreateParameter(dbCommand, "History", BaseDbType.Boolean, ParameterDirection.Input, false, history);

         List<ModPristup> zaznamy = new List<ModPristup>();
         // The keys are the names of the user-defined columns for agenda 10; any result column
         // with one of these names is copied into the object below.
         Dictionary<string, bool> uzivatelskeSloupce = new CommonService().GetUzivatelskeSloupce(this.ID_Agenda);
         this.dataAccess.ExecuteReader(dbCommand,
            delegate(DbDataReader reader)
            {
               RowDataReader rowDataReader = new RowDataReader(reader);
               // ReadNext is checked first, so a false value stops the loop without calling
               // reader.Read.
               while (rowDataReader.ReadNext && reader.Read())
               {
                  // With history true the object gets the history row's ID, not the live record's
                  // ID.
                  ModPristup modpristup = new ModPristup(
                        rowDataReader.Get<Guid>((history) ? "ID_HistCasovyMod" : "ID_CasovyMod"),
                        rowDataReader.Get<DateTime>("CasZmeny"),
                        rowDataReader.Get<Guid>("ID_Zmenil"),
                        rowDataReader.Get<string>("Zmenil"),
                        history
                     );
                  // The loaded values are set while changes are locked, and the object is unlocked
                  // with false before AfterSelect sees it.
                  modpristup.LockChanging();
                  modpristup.Poznamka = rowDataReader.Get<string>("Poznamka");
                  modpristup.Nazev = rowDataReader.Get<string>("Nazev");
                  modpristup.Hodnota = rowDataReader.Get<string>("Hodnota");

                  // Scans every column by name; a matching column is added with its raw value,
                  // which is DBNull.Value for a database null.
                  for (int i = 0; i < reader.FieldCount; i++)
                  {
                     if (uzivatelskeSloupce.ContainsKey(reader.GetName(i)))
                     {
                        modpristup.AddUserColValue(reader.GetName(i), reader.GetValue(i));
                     }
                  }

                  modpristup.UnlockChanging(false);
                  // AfterSelect may return a different object, and whatever it returns is the
                  // object stored.
                  modpristup = AfterSelect(modpristup, MethodType.GetRecord, reader);
                  zaznamy.Add(modpristup);
               }
            });
         // Only the first row is returned; further rows are still read and processed but then
         // dropped, and no rows gives null.
         return (zaznamy.Count > 0) ? zaznamy[0] : null;
      }

      /// <summary>
      /// Vrací objekty odpovídající zadané podmínce
      /// </summary>
      /// <param name="idRecords">Seznam ID požadovaných objektů</param>
      /// <returns>Nalezené objekty</returns>
      public override List<ModPristup> GetRecords(List<Guid> idRecords)
      {
         DbCommand dbCommand = this.dataAccess.CreateCommandProc("proc_CasovyModSelectList");
         // GetPodminka turns the ID list into one condition string, passed with length
         // int.MaxValue so its size is not limited.
         this.dataAccess.CreateParameterString(dbCommand, "Podminka", BaseDbType.String, int.MaxValue, ParameterDirection.Input, false, new CommonService().GetPodminka(idRecords));

         ModPristup modpristup = null;
         // Same user-column lookup as in Get, done once before any row is read.
         Dictionary<string, bool> uzivatelskeSloupce = new CommonService().GetUzivatelskeSloupce(this.ID_Agenda);
         List<ModPristup> result = new List<ModPristup>();
         this.dataAccess.ExecuteReader(dbCommand,
            delegate(DbDataReader reader)
            {
               // Ordinals are resolved once before the loop so that each row reads by position; a
               // missing column makes GetOrdinal throw before any row is read.
               int ordinalId = reader.GetOrdinal("ID_CasovyMod");
               int ordinalCasZmeny = reader.GetOrdinal("CasZmeny");
               int ordinalIdZmenil = reader.GetOrdinal("ID_Zmenil");
               int ordinalZmenil = reader.GetOrdinal("Zmenil");
               int ordinalPoznamka = reader.GetOrdinal("Poznamka");
               int ordinalNazev = reader.GetOrdinal("Nazev");
               int ordinalHodnota = reader.GetOrdinal("Hodnota");
               RowDataReader rowDataReader = new RowDataReader(reader);
               while (rowDataReader.ReadNext && reader.Read())
               {
                  // The history flag is always false here, so these objects stand for live
                  // records.
                  modpristup = new ModPristup(
                     rowDataReader.Get<Guid>(ordinalId),
                     rowDataReader.Get<DateTime>(ordinalCasZmeny),
                     rowDataReader.Get<Guid>(ordinalIdZmenil),
                     rowDataReader.Get<string>(ordinalZmenil),
                     false);
                  modpristup.LockChanging();
                  modpristup.Poznamka = rowDataReader.Get<string>(ordinalPoznamka);
                  modpristup.Nazev = rowDataReader.Get<string>(ordinalNazev);
                  modpristup.Hodnota = rowDataReader.Get<string>(ordinalHodnota);
                  for (int i = 0; i < reader.FieldCount; i++)
                  {
                     if (uzivatelskeSloupce.ContainsKey(reader.GetName(i)))
                     {
                        modpristup.AddUserColValue(reader.GetName(i), reader.GetValue(i));
                     }
                  }
                  modpristup.UnlockChanging(false);
                  // MethodType.GetRecords tells AfterSelect that the object came from the list
                  // read and not from Get.
                  modpristup = AfterSelect(modpristup, MethodType.GetRecords, reader);
                  result.Add(modpristup);
               }
            });

         // Returns an empty list, never null, when no rows match.
         return result;
      }

      public override void RestoreRecord(Guid id, Guid idUzivatel, out ExecRestoreRecordResult restoreResult, out List<string> subItems)
      {
         Guid idHistLastVersion;
         // Besides validating, this call supplies the restore result and the ID of the latest
         // history version; on failure that result goes back unchanged with no sub-items.
         if (!new EditOperations().IsValidRestoreRecord(agendaId, id, idUzivatel, out restoreResult, out idHistLastVersion))
         {
            subItems = null;
            return;
         }

         // The loaded object carries the history ID; CopyId below gives the copy the original ID
         // before it is inserted.
         ModPristup ModPristup = this.Get(idHistLastVersion, idUzivatel, true);
         List<IServerEmbeddedDataPack> serverEmbDataPack = new EditOperations().GetRestoreRecordDataPacks(ModPristup, out subItems);
         // Any sub-item means detail records still exist, so the restore stops with
         // ContainsDetailRecord, leaves the names in subItems and inserts nothing.
         if (subItems.Count > 0)
         {
            restoreResult = ExecRestoreRecordResult.ContainsDetailRecord;
            return;
         }
         try
         {
            // Unlike the request-based Insert, this overload sends ObnovaZaznamu=true and the
            // embedded data packs.
            this.Insert((ModPristup)ModPristup.CopyId(id), idUzivatel, serverEmbDataPack);
            subItems = null;
            restoreResult = ExecRestoreRecordResult.Succeeded;
         }
         catch (Exception ex)
         {
            // A duplicate is recognised only by the exact exception message "Duplicity", and it
            // becomes DuplicityPrevention instead of an exception.
            if (ex.Message == "Duplicity")
            {
               restoreResult = ExecRestoreRecordResult.DuplicityPrevention;
               subItems = null;
            }
            else
            {
               // Any other failure is thrown again as a plain Exception that carries only the
               // original message.
               throw new Exception(ex.Message);
            }
         }
      }

      #endregion //PUBLIC

      #region PRIVATE

      /// <summary>
      /// Vloží objekt
      /// </summary>
      /// <param name="obj">vkládaný objekt</param>
      /// <param name="idUzivatel">Id uživatele, který požadavek na editaci poslal</param>
      /// <param name="serverEmbDataPack">Seznam vnořených objektů</param>
      private void Insert(ModPristup obj, Guid idUzivatel, List<IServerEmbeddedDataPack> serverEmbDataPack)
      {
         // This variant of CheckBeforeInsert returns nothing; the request-based Insert uses a
         // variant that returns a response.
         CheckBeforeInsert(obj, idUzivatel);

         DbCommand dbCommand = this.dataAccess.CreateCommandProc("proc_CasovyModInsert");

         //Přidání parametrů volané procedury
         this.dataAccess.CreateParameterReturn(dbCommand);
         this.dataAccess.CreateParameter(dbCommand, "ID_CasovyMod", BaseDbType.Guid, ParameterDirection.Input, false, obj.IdRecord);
         this.dataAccess.CreateParameter(dbCommand, "ID_Zmenil", BaseDbType.Guid, ParameterDirection.Input, false, idUzivatel);            
         // Null strings are sent as empty strings; the sizes 4000, 100 and 1056 are the same in
         // Insert and Update.
         this.dataAccess.CreateParameterString(dbCommand, "Poznamka", BaseDbType.String, 4000, ParameterDirection.Input, false, (obj.Poznamka == null) ? string.Empty : obj.Poznamka);
         this.dataAccess.CreateParameterString(dbCommand, "Nazev", BaseDbType.String, 100, ParameterDirection.Input, false, (obj.Nazev == null) ? string.Empty : obj.Nazev);
         this.dataAccess.CreateParameterString(dbCommand, "Hodnota", BaseDbType.String, 1056, ParameterDirection.Input, false, (obj.Hodnota == null) ? string.Empty : obj.Hodnota);
         // ID_Typ is always 0 on insert; Update sends no ID_Typ at all.
         this.dataAccess.CreateParameter(dbCommand, "ID_Typ", BaseDbType.Int32, ParameterDirection.Input, false, 0);

         // Marks the insert as a restore of a record; only this overload sets this parameter.
         this.dataAccess.CreateParameter(dbCommand, "ObnovaZaznamu", BaseDbType.Boolean, ParameterDirection.Input, false, true);

         // ParameterModify gets the finished command and may return a different one, so its result
         // replaces dbCommand before execution.
         dbCommand = this.ParameterModify(dbCommand, obj, MethodType.Insert);

         EditOperations editOperations = new EditOperations(this.dataAccess);
         editOperations.ExecInsert(agendaId, dbCommand, obj, idUzivatel, serverEmbDataPack);

         // Reached only if ExecInsert returns without throwing.
         this.AfterOperation(MethodType.Insert);
      }

      /// <summary>
      /// Vloží objekt nebo provede update, pokud již existuje
      /// </summary>
      /// <param name="request">Požadavek na exekuci</param>
      /// <param name="response">Odpověď s výsledkem exekuce</param>
      private void Insert(ExecRecordRequest request, out ExecRecordResponse response)
      {
         ModPristup obj = (ModPristup)request.Record;

         response = null;
         // A non-null response means the insert is refused, and that response is returned without
         // touching the database.
         response = this.CheckBeforeInsert(obj, request.IdUzivatel, response);
         if (response != null)
         {
            return;
         }

         DbCommand dbCommand = this.dataAccess.CreateCommandProc("proc_CasovyModInsert");

         //Přidání parametrů volané procedury
         this.dataAccess.CreateParameterReturn(dbCommand);
         this.dataAccess.CreateParameter(dbCommand, "ID_CasovyMod", BaseDbType.Guid, ParameterDirection.Input, false, obj.IdRecord);
         this.dataAccess.CreateParameter(dbCommand, "ID_Zmenil", BaseDbType.Guid, ParameterDirection.Input, false, request.IdUzivatel);
         this.dataAccess.CreateParameterString(dbCommand, "Poznamka", BaseDbType.String, 4000, ParameterDirection.Input, false, (obj.Poznamka==null)?string.Empty: obj.Poznamka);
         this.dataAccess.CreateParameterString(dbCommand, "Nazev", BaseDbType.String, 100, ParameterDirection.Input, false, (obj.Nazev == null) ? string.Empty : obj.Nazev);
         this.dataAccess.CreateParameterString(dbCommand, "Hodnota", BaseDbType.String, 1056, ParameterDirection.Input, false, (obj.Hodnota == null) ? string.Empty : obj.Hodnota);
         this.dataAccess.CreateParameter(dbCommand, "ID_Typ", BaseDbType.Int32, ParameterDirection.Input, false, 0);

         // Uses MethodType.Save rather than Insert because ExecInsertUpdate may either insert or
         // update.
         dbCommand = this.ParameterModify(dbCommand, obj, MethodType.Save);

         EditOperations editOperations = new EditOperations(this.dataAccess);
         // request.CheckDuplicity is passed on to ExecInsertUpdate, and the response it returns is
         // what the caller receives.
         response = editOperations.ExecInsertUpdate(this, dbCommand, obj, request.IdUzivatel, request.CheckDuplicity);

         this.AfterOperation(MethodType.Save);
      }

      /// <summary>
      /// Aktualizuje objekt
      /// </summary>
      /// <param name="request">Požadavek na exekuci</param>
      /// <param name="response">Odpověď s výsledkem exekuce</param>
      private void Update(ExecRecordRequest request, out ExecRecordResponse response)
      {
         // This check gets a new ModPristupService built with the default data access, while
         // Delete passes this instance.
         response = new EditOperations().CheckBeforeModifyOperations(new ModPristupService(), request);
         if (response != null)
         {
            return;
         }

         ModPristup obj = (ModPristup)request.Record;

         response = null;
         // A second check for this record type; again a non-null response stops the update before
         // any command is built.
         response = this.CheckBeforeUpdate(obj, request.IdUzivatel, response);
         if (response != null)
         {
            return;
         }

         DbCommand dbCommand = this.dataAccess.CreateCommandProc("proc_CasovyModUpdate");

         //Přidání parametrů volané procedury
         this.dataAccess.CreateParameterReturn(dbCommand);
         this.dataAccess.CreateParameter(dbCommand, "ID_CasovyMod", BaseDbType.Guid, ParameterDirection.Input, false, obj.IdRecord);
         this.dataAccess.CreateParameter(dbCommand, "ID_Zmenil", BaseDbType.Guid, ParameterDirection.Input, false, request.IdUzivatel);
         this.dataAccess.CreateParameterString(dbCommand, "Poznamka", BaseDbType.String, 4000, ParameterDirection.Input, false, (obj.Poznamka == null) ? string.Empty : obj.Poznamka);
         this.dataAccess.CreateParameterString(dbCommand, "Nazev", BaseDbType.String, 100, ParameterDirection.Input, false, (obj.Nazev == null) ? string.Empty : obj.Nazev);
         this.dataAccess.CreateParameterString(dbCommand, "Hodnota", BaseDbType.String, 1056, ParameterDirection.Input, false, (obj.Hodnota == null) ? string.Empty : obj.Hodnota);

         // MethodType.Update lets ParameterModify tell this command apart from the insert command.
         dbCommand = this.ParameterModify(dbCommand, obj, MethodType.Update);

         EditOperations editOperations = new EditOperations(this.dataAccess);
         response = editOperations.ExecInsertUpdate(this, dbCommand, obj, request.IdUzivatel, request.CheckDuplicity);

         this.AfterOperation(MethodType.Update);
      }

      /// <summary>
      /// Stornuje objekt
      /// </summary>
      /// <param name="request">Požadavek na exekuci</param>
      /// <param name="response">Odpověď s výsledkem exekuce</param>
      private void Delete(ExecRecordRequest request, out ExecRecordResponse response)
      {
         response = new EditOperations().CheckBeforeModifyOperations(this, request);
         if (response != null)
         {
            return;
         }

         try
         {
            // Any exception from DeleteById, including one from CheckBeforeDelete inside it,
            // becomes an Error response instead of propagating.
            this.DeleteById(request.IdRecordForExec, request.IdUzivatel);
            response = new ExecRecordResponse(ExecRecordResult.Deleted);
         }
         catch (Exception)
         {
            response = new ExecRecordResponse(ExecRecordResult.Error);
         }

         // Runs after both success and error, but not when CheckBeforeModifyOperations returned
         // early.
         this.AfterOperation(MethodType.Delete);
      }

      #endregion

      #region IAgendaService Members

      /// <summary>
      /// Both explicit IAgendaService members forward to the base class implementations.
      /// </summary>
      List<EditRecord> IAgendaService.GetEditRecords(List<Guid> id)
      {
         return base.GetEditRecords(id);
      }

      EditRecord IAgendaService.GetEditRecord(Guid id, Guid idUzivatel, bool history)
      {
         return base.GetEditRecord(id, idUzivatel, history);
      }

      #endregion
   }

}
