/*
 * Serves the stored records of one agenda type over a database access object, translating client
 * requests into calls to stored procedures. ExecRecord routes Insert, Update and Delete requests
 * to private handlers, which run pre-checks, build procedure parameters and hand the command to
 * EditOperations. The read paths (Get, GetRecords) fill Vydejna objects from a reader, including
 * any extra columns listed as user columns for this agenda. RestoreRecord loads a historical
 * version and re-inserts it under the original id. The uniqueness check on code and name runs
 * before every request-driven insert and update.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.Common;

using BRILAVIO.BriroVio.Server.BaseDbObjects;
using BRILAVIO.BriroVio.Client.Global;
using BRILAVIO.BriroVio.Client.BaseObjects;
using BRILAVIO.BriroVio.Client.Catering;
using BRILAVIO.BriroVio.Server.GlobalService;
using BRILAVIO.BriroVio.Server.BaseDbObjects.BaseClientObjects;

namespace BRILAVIO.BriroVio.Server.CateringService
{
    /// <summary>
    /// Each instance holds one BaseDataAccess that all of its commands are built on and executed
    /// through; the default constructor takes the shared BaseDataAccess.DataAccess.
    /// </summary>
    public class VydejnaService : VydejnaClient, IAgendaService
    {
        /// <summary>
        /// Agenda id passed to the user-column lookup, the restore validation and ExecInsert, and
        /// exposed through ID_Agenda.
        /// </summary>
        private const int agendaId = 34;
        /// <summary>
        /// Set by either constructor or by the DataAccess property; every command in this class is
        /// created through it.
        /// </summary>
        private BaseDataAccess dataAccess;

        #region Agenda detail
        /// <summary>
        /// Loads child rows of the given record through a data pack whose ParentRecord is set
        /// before LoadData, then casts its Data to the typed list; the list allocated first is
        /// replaced by that cast.
        /// </summary>
        public override List<VydejniMisto> GetVydejniMista(Vydejna vydejna)
        {
            List<VydejniMisto> vydejniMista = new List<VydejniMisto>();
            VydejnyVydejniMistaServerDataPack serverDataPack = new VydejnyVydejniMistaServerDataPack();
            serverDataPack.ParentRecord = vydejna;
            serverDataPack.LoadData();
            vydejniMista =
                (List<VydejniMisto>)serverDataPack.Data;

            return vydejniMista;
        } // GetVydejniMista

        /// <summary>
        /// Same pattern as GetVydejniMista, but with the data pack for meal types.
        /// </summary>
        public override List<TypJidla> GetTypyJidel(Vydejna vydejna)
        {
            List<TypJidla> typyJidel = new List<TypJidla>();
            VydejnyTypyJidelServerDataPack serverDataPack = new VydejnyTypyJidelServerDataPack();
            serverDataPack.ParentRecord = vydejna;
            serverDataPack.LoadData();
            typyJidel =
                (List<TypJidla>)serverDataPack.Data;

            return typyJidel;
        } // GetTypyJidel

        /// <summary>
        /// Returns the incoming response unchanged unless the code and name clash with another
        /// record, in which case it returns a DbUniqueKonstrVio response; a null obj skips the
        /// check.
        /// </summary>
        protected override ExecRecordResponse CheckBeforeInsert(Vydejna obj, Guid idUzivatel, ExecRecordResponse response)
        {
            if (obj != null)
            {
                // The check runs on a new instance, so it uses the shared default data access
                // rather than this instance's dataAccess.
                VydejnaService service = new VydejnaService();
                if (!service.IsVydejnaUnique(obj.Kod, obj.Nazev, obj.IdRecord))
                {
                    response = new ExecRecordResponse(ExecRecordResult.DbUniqueKonstrVio);
                }
            }
            return response;
        } // CheckBeforeInsert

        /// <summary>
        /// Mirrors CheckBeforeInsert: a null response back means the update may go ahead.
        /// </summary>
        protected override ExecRecordResponse CheckBeforeUpdate(Vydejna obj, Guid idUzivatel, ExecRecordResponse response)
        {
            if (obj != null)
            {
                VydejnaService service = new VydejnaService();
                if (!service.IsVydejnaUnique(obj.Kod, obj.Nazev, obj.IdRecord))
                {
                    response = new ExecRecordResponse(ExecRecordResult.DbUniqueKonstrVio);
                }
            }
            return response;
        } // CheckBeforeUpdate

        #endregion
        /// <summary>
        /// Asks the proc_VydejnaIsUnique procedure whether the code and name are unique, passing
        /// the record id as well; both strings are sent as up to 100 characters.
        /// </summary>
        private bool IsVydejnaUnique(string kod, string nazev, Guid idVydejna)
        {
            bool objIsUnique = true;
            DbCommand dbCommand = dataAccess.CreateCommandProc("proc_VydejnaIsUnique");
            dataAccess.CreateParameterString(dbCommand, "qKod", BaseDbType.String, 100, ParameterDirection.Input, false, kod);
            dataAccess.CreateParameterString(dbCommand, "qNazev", BaseDbType.String, 100, ParameterDirection.Input, false, nazev);
            dataAccess.CreateParameter(dbCommand, "qIdVydejna", BaseDbType.Guid, ParameterDirection.Input, false, idVydejna);

            // The delegate overwrites the flag from the isUnique column; if it is never invoked,
            // the method keeps its initial answer of true.
            dataAccess.ExecuteReader(dbCommand,
                delegate(RowDataReader dataReader)
                {
                    objIsUnique = dataReader.Get<bool>("isUnique");
                });

            return objIsUnique;
        } // IsVydejnaUnique

        // properties IAgendaService...
        #region IAgendaService implementation
        public BaseDataAccess DataAccess
        {
            // Replacing the access object here redirects all later commands of this instance.
            set { this.dataAccess = value; }
            get { return this.dataAccess; }
        }
        public int ID_Agenda
        {
            get { return VydejnaService.agendaId; }
        }
        #endregion

        #region Construcutor
        /// <summary>
        /// Uses the shared BaseDataAccess.DataAccess; the Check overrides above create instances
        /// this way.
        /// </summary>
        public VydejnaService()
        {
            this.dataAccess = BaseDataAccess.DataAccess;
        }

        public VydejnaService(BaseDataAccess dataAccess)
        {
            this.dataAccess = dataAccess;
        }
        #endregion

        /// <summary>
        /// Only Insert, Update and Delete are handled; any other ExecType leaves response as null.
        /// </summary>
        public override void ExecRecord(ExecRecordRequest request, out ExecRecordResponse response)
        {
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
        } // ExecRecord

        #region Client operations
        // smaze jeden konkretni zaznam
        public override void DeleteById(Guid id, Guid idUzivatel)
        {
            // Runs the inherited pre-delete check before the delete command is built.
            this.CheckBeforeDelete(id, idUzivatel);

            DbCommand dbCommand = dataAccess.CreateCommandProc("proc_VydejnaDelete");

            dataAccess.CreateParameterReturn(dbCommand);
            dataAccess.CreateParameter(dbCommand, "ID_Vydejna", BaseDbType.Guid, ParameterDirection.Input, false, id);
            dataAccess.CreateParameter(dbCommand, "ID_Zmenil", BaseDbType.Guid, ParameterDirection.Input, false, idUzivatel);

            // The delete is executed through EditOperations together with a Vydejna carrying only
            // the id.
            new EditOperations(this.dataAccess).ExecDelete(dbCommand, new Vydejna(id), idUzivatel);
        } // DeleteById

        // vrati jeden konkretni zaznam
        public override Vydejna Get(Guid id, Guid idUzivatel, bool history)
        {
            // With history true the id is read from ID_HistVydejna instead of ID_Vydejna, and the
            // object is created as a history record.
            Vydejna obj;

            DbCommand dbCommand = dataAccess.CreateCommandProc("proc_VydejnaSelect");

            dataAccess.CreateParameter(dbCommand, "ID_Vydejna", BaseDbType.Guid, ParameterDirection.Input, false, id);
            dataAccess.CreateParameter(dbCommand, "ID_Zmenil", BaseDbType.Guid, ParameterDirection.Input, false, idUzivatel);
            dataAccess.CreateParameter(dbCommand, "History", BaseDbType.Boolean, ParameterDirection.Input, false, history);

            List<Vydejna> list = new List<Vydejna>();
            // Names of the user columns for this agenda; any reader column whose name is a key
            // here is copied onto the object.
            Dictionary<string, bool> uzivatelskeSloupce = new CommonService().GetUzivatelskeSloupce(agendaId);

            dataAccess.ExecuteReader(dbCommand,
                 delegate(DbDataReader reader)
                 {
                     RowDataReader dataReader = new RowDataReader(reader);

                     // ReadNext is tested first, so when it is false the underlying reader is not
                     // advanced.
                     while (dataReader.ReadNext && reader.Read())
                     {
                         obj = new Vydejna(
                             dataReader.Get<Guid>(history ? "ID_HistVydejna" : "ID_Vydejna"),
                             dataReader.Get<DateTime>("CasZmeny"),
                             dataReader.Get<Guid>("ID_Zmenil"),
                             dataReader.Get<string>("Zmenil"),
                             history);
                         // Properties are set between LockChanging and UnlockChanging(false), so
                         // filling from the database is kept apart from later edits.
                         obj.LockChanging();

                         obj.Nazev = dataReader.Get<string>("Nazev");
                         obj.Kod = dataReader.Get<string>("Kod");
                         obj.Stav = dataReader.Get<bool>("Stav");
                         obj.Poznamka = dataReader.Get<string>("Poznamka");

                         for (int i = 0; i < reader.FieldCount; i++)
                         {
                             if (uzivatelskeSloupce.ContainsKey(reader.GetName(i)))
                                 obj.AddUserColValue(reader.GetName(i), reader.GetValue(i));
                         }

                         // AfterSelect may replace the object; the value it returns is the one
                         // unlocked and collected.
                         obj = AfterSelect(obj, MethodType.Get, reader);

                         obj.UnlockChanging(false);
                         list.Add(obj);
                     }
                 });

            // Only the first row is returned; with no rows the result is null.
            if (list.Count > 0)
                return list[0];
            else
                return null;
        } // Get

        // vrati vsechny pozadovane zaznamy
        public override List<Vydejna> GetRecords(List<Guid> idRecords)
        {
            // Unlike Get, records are never read as history, and the id list is sent as a single
            // condition string built by CommonService.
            Vydejna obj;

            DbCommand dbCommand = dataAccess.CreateCommandProc("proc_VydejnaSelectList");
            // Length Int32.MaxValue lets the condition string grow with the number of ids.
            dataAccess.CreateParameterString(dbCommand, "Podminka", BaseDbType.String, Int32.MaxValue, ParameterDirection.Input, false, new CommonService().GetPodminka(idRecords));

            Dictionary<string, bool> uzivatelskeSloupce = new CommonService().GetUzivatelskeSloupce(agendaId);
            List<Vydejna> list = new List<Vydejna>();

            dataAccess.ExecuteReader(dbCommand,
                delegate(DbDataReader reader)
                {
                    // Column ordinals are looked up once before the loop, so each row is read by
                    // index instead of by name.
                    int ID_Vydejna = reader.GetOrdinal("ID_Vydejna");
                    int CasZmeny = reader.GetOrdinal("CasZmeny");
                    int ID_Zmenil = reader.GetOrdinal("ID_Zmenil");
                    int Zmenil = reader.GetOrdinal("Zmenil");
                    int Nazev = reader.GetOrdinal("Nazev");
                    int Kod = reader.GetOrdinal("Kod");
                    int Stav = reader.GetOrdinal("Stav");
                    int Poznamka = reader.GetOrdinal("Poznamka");

                    RowDataReader dataReader = new RowDataReader(reader);

                    while (dataReader.ReadNext && reader.Read())
                    {
                        obj = new Vydejna(
                            dataReader.Get<Guid>(ID_Vydejna),
                            dataReader.Get<DateTime>(CasZmeny),
                            dataReader.Get<Guid>(ID_Zmenil),
                            dataReader.Get<string>(Zmenil),
                            false);
                        obj.LockChanging();

                        obj.Nazev = dataReader.Get<string>(Nazev);
                        obj.Kod = dataReader.Get<string>(Kod);
                        obj.Stav = dataReader.Get<bool>(Stav);
                        obj.Poznamka = dataReader.Get<string>(Poznamka);

                        for (int i = 0; i < reader.FieldCount; i++)
                        {
                            if (uzivatelskeSloupce.ContainsKey(reader.GetName(i)))
                                obj.AddUserColValue(reader.GetName(i), reader.GetValue(i));
                        }

                        // Same hook as in Get, but tagged MethodType.GetRecords so it can tell the
                        // two callers apart.
                        obj = AfterSelect(obj, MethodType.GetRecords, reader);

                        obj.UnlockChanging(false);
                        list.Add(obj);
                    }
                });

            // Returns an empty list when no rows match, never null.
            return list;
        } // GetRecords

        // restore zaznamu, ktery byl vymazan
        public override void RestoreRecord(Guid id, Guid idUzivatel, out ExecRestoreRecordResult restoreResult, out List<string> subItems)
        {
            // When validation fails, restoreResult is whatever IsValidRestoreRecord produced and
            // subItems is null; on success guid identifies the historical version to bring back.
            Guid guid;
            if (!new EditOperations().IsValidRestoreRecord(agendaId, id, idUzivatel, out restoreResult, out guid))
            {
                subItems = null;
                return;
            }

            // nalezen GUID pro restore, vsechna kontrola prosla, udelam zalohu zaznamu a provedu restore...
            Vydejna obj = Get(guid, idUzivatel, true);

            // The historical record is loaded first, then its embedded data packs; any child items
            // reported block the restore with HaveChildRecords.
            List<IServerEmbeddedDataPack> serverEmbDataPack = new EditOperations().GetRestoreRecordDataPacks(obj, out subItems);
            if (subItems.Count > 0)
            {
                restoreResult = ExecRestoreRecordResult.HaveChildRecords;
                return;
            }
            // Klice se musi prekopirovat na puvodni... Vyjimka je tady...
            try
            {
                // CopyId puts the original id back on the historical copy, so the record reappears
                // under the id the caller asked for; the private Insert sends ObnovaZaznamu as
                // true.
                this.Insert((Vydejna)obj.CopyId(id), idUzivatel, serverEmbDataPack);

                subItems = null;
                restoreResult = ExecRestoreRecordResult.OK;
            }
            catch (Exception ex)
            {
                // An exception whose message is exactly Duplicity becomes a Duplicity result
                // instead of an exception.
                if (ex.Message == "Duplicity")
                {
                    restoreResult = ExecRestoreRecordResult.Duplicity;
                    subItems = null; // duplicita...
                }
                else
                {
                    // Any other error is rethrown as a new plain Exception that carries only the
                    // message text.
                    throw new Exception(ex.Message); // je to chyba, ktera by mela skoncit nekde v exception...
                }
            }
        } // RestoreRecord
        #endregion

        #region Server operations...
        /// <summary>
        /// Insert path used by RestoreRecord: it takes the embedded data packs and goes through
        /// ExecInsert instead of ExecInsertUpdate.
        /// </summary>
        private void Insert(Vydejna obj, Guid idUzivatel, List<IServerEmbeddedDataPack> serverEmbDataPack)
        {
            // This calls the two-argument CheckBeforeInsert overload, not the response-returning
            // one above, and no result is kept.
            this.CheckBeforeInsert(obj, idUzivatel);

            DbCommand dbCommand = dataAccess.CreateCommandProc("proc_VydejnaInsert");

            dataAccess.CreateParameterReturn(dbCommand);
            dataAccess.CreateParameter(dbCommand, "ID_Vydejna", BaseDbType.Guid, ParameterDirection.Input, false, obj.IdRecord);
            dataAccess.CreateParameter(dbCommand, "ID_Zmenil", BaseDbType.Guid, ParameterDirection.Input, false, idUzivatel);

            // Null strings are sent as empty strings, so the procedure never gets a null name,
            // code or note; the note may be up to 4000 characters.
            dataAccess.CreateParameterString(dbCommand, "Nazev", BaseDbType.String, 100, ParameterDirection.Input, false, obj.Nazev == null ? string.Empty : obj.Nazev);
            dataAccess.CreateParameterString(dbCommand, "Kod", BaseDbType.String, 100, ParameterDirection.Input, false, obj.Kod == null ? string.Empty : obj.Kod);
            dataAccess.CreateParameter(dbCommand, "Stav", BaseDbType.Boolean, ParameterDirection.Input, false, obj.Stav);
            dataAccess.CreateParameterString(dbCommand, "Poznamka", BaseDbType.String, 4000, ParameterDirection.Input, false, obj.Poznamka == null ? string.Empty : obj.Poznamka);
            // Marks the insert as a restore of an earlier record; the request-driven Insert does
            // not add this parameter.
            dataAccess.CreateParameter(dbCommand, "ObnovaZaznamu", BaseDbType.Boolean, ParameterDirection.Input, false, true);

            // ParameterModify may return a different command, and that returned command is the one
            // executed.
            dbCommand = ParameterModify(dbCommand, obj, MethodType.Insert);

            new EditOperations(dataAccess).ExecInsert(agendaId, dbCommand, obj, idUzivatel, serverEmbDataPack);
            AfterOperation(MethodType.Insert);
        } // Insert

        /// <summary>
        /// Request-driven insert: a non-null response from the uniqueness check ends it before any
        /// command is built.
        /// </summary>
        private void Insert(ExecRecordRequest request, out ExecRecordResponse response)
        {
            Vydejna obj = (Vydejna)request.Record;
            response = null;

            // Starts from a null response so that only a uniqueness clash makes it non-null.
            response = CheckBeforeInsert(obj, request.IdUzivatel, response);
            if (response != null)
            {
                return;
            }

            DbCommand dbCommand = dataAccess.CreateCommandProc("proc_VydejnaInsert");

            dataAccess.CreateParameterReturn(dbCommand);
            dataAccess.CreateParameter(dbCommand, "ID_Vydejna", BaseDbType.Guid, ParameterDirection.Input, false, obj.IdRecord);
            dataAccess.CreateParameter(dbCommand, "ID_Zmenil", BaseDbType.Guid, ParameterDirection.Input, false, request.IdUzivatel);

            dataAccess.CreateParameterString(dbCommand, "Nazev", BaseDbType.String, 100, ParameterDirection.Input, false, obj.Nazev == null ? string.Empty : obj.Nazev);
            dataAccess.CreateParameterString(dbCommand, "Kod", BaseDbType.String, 100, ParameterDirection.Input, false, obj.Kod == null ? string.Empty : obj.Kod);
            dataAccess.CreateParameter(dbCommand, "Stav", BaseDbType.Boolean, ParameterDirection.Input, false, obj.Stav);
            dataAccess.CreateParameterString(dbCommand, "Poznamka", BaseDbType.String, 4000, ParameterDirection.Input, false, obj.Poznamka == null ? string.Empty : obj.Poznamka);

            // Tagged AfterInsert here, while the restore path uses Insert, so hooks can tell the
            // two apart.
            dbCommand = ParameterModify(dbCommand, obj, MethodType.AfterInsert);

            // ExecInsertUpdate gets this service and the request's CheckDuplicity flag, and its
            // response is returned to the caller.
            response = new EditOperations(this.dataAccess).ExecInsertUpdate(this, dbCommand, obj, request.IdUzivatel, request.CheckDuplicity);

            AfterOperation(MethodType.AfterInsert);
        } // Insert

        /// <summary>
        /// Runs two gates in order, the generic modify check and then the uniqueness check; either
        /// non-null response stops the update.
        /// </summary>
        private void Update(ExecRecordRequest request, out ExecRecordResponse response)
        {
            // The generic check is given a new instance on the default data access, while Delete
            // passes this instance.
            response = new EditOperations().CheckBeforeModifyOperations(
                new VydejnaService(), request);

            if (response != null)
            {
                return;
            }

            // The record is cast only after the generic check passes.
            Vydejna obj = (Vydejna)request.Record;
            response = CheckBeforeUpdate(obj, request.IdUzivatel, response);
            if (response != null)
            {
                return;
            }

            DbCommand dbCommand = dataAccess.CreateCommandProc("proc_VydejnaUpdate");

            dataAccess.CreateParameterReturn(dbCommand);
            dataAccess.CreateParameter(dbCommand, "ID_Vydejna", BaseDbType.Guid, ParameterDirection.Input, false, obj.IdRecord);
            dataAccess.CreateParameter(dbCommand, "ID_Zmenil", BaseDbType.Guid, ParameterDirection.Input, false, request.IdUzivatel);

            dataAccess.CreateParameterString(dbCommand, "Nazev", BaseDbType.String, 100, ParameterDirection.Input, false, obj.Nazev == null ? string.Empty : obj.Nazev);
            dataAccess.CreateParameterString(dbCommand, "Kod", BaseDbType.String, 100, ParameterDirection.Input, false, obj.Kod == null ? string.Empty : obj.Kod);
            dataAccess.CreateParameter(dbCommand, "Stav", BaseDbType.Boolean, ParameterDirection.Input, false, obj.Stav);
            dataAccess.CreateParameterString(dbCommand, "Poznamka", BaseDbType.String, 4000, ParameterDirection.Input, false, obj.Poznamka == null ? string.Empty : obj.Poznamka);

            dbCommand = ParameterModify(dbCommand, obj, MethodType.AfterUpdate);
            response = new EditOperations(this.dataAccess).ExecInsertUpdate(this, dbCommand, obj, request.IdUzivatel, request.CheckDuplicity);

            AfterOperation(MethodType.AfterUpdate);
        } // Update

        /// <summary>
        /// A failed generic check is returned as is; otherwise the delete runs through DeleteById
        /// and its exceptions are turned into responses.
        /// </summary>
        private void Delete(ExecRecordRequest request, out ExecRecordResponse response)
        {
            response = new EditOperations().CheckBeforeModifyOperations(
                this, request);

            if (response != null)
            {
                return;
            }

            // AfterOperation runs only on success, because both catch blocks return first.
            try
            {
                this.DeleteById(request.IdRecordForExec, request.IdUzivatel);

                response = new ExecRecordResponse(ExecRecordResult.OK);
            }
            catch (ExecTroublesException ex)
            {
                // Troubles gathered by the delete are sent back with an OperationAborted result.
                response = new ExecRecordResponse(ExecRecordResult.OperationAborted, ex.Troubles);
                return;
            }
            catch (Exception ex)
            {
                // Any other exception is reported as DbUniqueKonstrVio, and its details are not
                // passed on.
                response = new ExecRecordResponse(ExecRecordResult.DbUniqueKonstrVio);
                return;
            }
            AfterOperation(MethodType.Delete);
        } // Delete
        #endregion

        /// <summary>
        /// Both explicit IAgendaService members forward to the inherited GetEditRecords and
        /// GetEditRecord.
        /// </summary>
        List<EditRecord> IAgendaService.GetEditRecords(List<Guid> list)
        {
            return this.GetEditRecords(list);
        }

        EditRecord IAgendaService.GetEditRecord(Guid id, Guid idUzivatel, bool history)
        {
            return this.GetEditRecord(id, idUzivatel, history);
        }
    }
}
