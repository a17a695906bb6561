/*
 * Reads and writes AdresovyBod records through stored procedures. Reads map each result row onto a
 * new object. Writes build a procedure command and hand it to EditOperations. ExecRecord sends
 * each request to Insert, Update or Delete, and insert and update first run a license check. The
 * check lets a point through when its embedded property with code "v1020" is false; otherwise it
 * compares the active access-point count against the licensed maximum minus one. RestoreRecord
 * reloads a history row and inserts it again under the requested id. SetHwStructure shares the
 * connection and transaction flags held as fields on the service object and resets them after each
 * run.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.Common;
using System.Xml.Serialization;
using BRILAVIO.BriroVio.Client;
using BRILAVIO.BriroVio.Client.BaseObjects;
using BRILAVIO.BriroVio.Client.Access;
using BRILAVIO.BriroVio.Client.Global;
using BRILAVIO.BriroVio.Server.BaseDbObjects.BaseClientObjects;
using BRILAVIO.BriroVio.Server.BaseDbObjects;
using BRILAVIO.BriroVio.Server.GlobalService;
using BRILAVIO.BriroVio.Server.AccessService;
using static BRILAVIO.BriroVio.Server.GlobalService.LicenseChecker;
using BRILAVIO.BriroVio.Server.Global;

namespace BRILAVIO.BriroVio.Server.AccessService
{
    public partial class AdresovyBodService
    {
        public override List<AdresovyBodVlastnost> GetVlastnosti(AdresovyBod adresovyBod)
        {
            // Loads the property rows for the given point through a server data pack whose
            // ParentRecord is that point. The cast assumes LoadData leaves a
            // List<AdresovyBodVlastnost> in Data.
            AdresovyBodVlastnostServerDataPack dataPack = new AdresovyBodVlastnostServerDataPack() { ParentRecord = adresovyBod };
            dataPack.LoadData();
            return (List<AdresovyBodVlastnost>)dataPack.Data;
        }
        // kontrola licence zapoctena objektem
        protected override void CheckBeforeInsert(AdresovyBod obj, Guid idUzivatel)
        {
            // This throwing variant is called by the data-pack Insert used for restore, so a
            // failed license check there surfaces as an exception with this message rather than as
            // a response.
            if (!LicenseCheck(obj, idUzivatel))
            {
                throw new Exception("License param exceeded");
            }
        }
        // kontrola licence zapoctena objektem
        protected override ExecRecordResponse CheckBeforeInsert(AdresovyBod obj, Guid idUzivatel, ExecRecordResponse response)
        {
            // The incoming response value is discarded. A null result means the check passed, and
            // callers such as Insert(request, ...) take null as "continue".
            response = null;

            if (!LicenseCheck(obj, idUzivatel))
            {
                response = new ExecRecordResponse(ExecRecordResult.ExceededLicence);
            }

            return response;
        }
        // kontrola licence zapoctena objektem
        protected override ExecRecordResponse CheckBeforeUpdate(AdresovyBod obj, Guid idUzivatel, ExecRecordResponse response)
        {
            response = null;

            // Works the same way as the insert check: null lets Update go on, while an
            // ExceededLicence response stops it before any command is built.
            if (!LicenseCheck(obj, idUzivatel))
            {
                response = new ExecRecordResponse(ExecRecordResult.ExceededLicence);
            }

            return response;
        }
        // kontrola podpolky
        private bool LicenseCheck(AdresovyBod obj, Guid idUzivatel)
        {
            // Kontrola, zda je licence ok
            if (!ObjectLCh.LicenseOk)
                return false;

            // kontrola parametru podpolky

            AdresovyBodVlastnostDataPack vlastnosti = (AdresovyBodVlastnostDataPack)obj.EmbeddedDataPacks.Find(
                i => { return i.PrvekAlias == "AdresovyBodVlastnost"; });

            // When the object carries no AdresovyBodVlastnost embedded pack, the property shortcut
            // is skipped and only the count check below decides.
            if (vlastnosti != null)
            {
                // Data is filled from the database for this user only when it is still null, so
                // the property lookup below has rows to search.
                if (vlastnosti.Data == null)
                    vlastnosti.ReLoadData(idUzivatel); // naplneni podpolky daty

                // A point whose "v1020" property has EditValue false passes without counting
                // access points. The cast needs that row to exist and its value to be a bool.
                if (!(bool)((List<AdresovyBodVlastnost>)vlastnosti.Data).Find(i => { return i.Kod == "v1020"; }).EditValue)
                    return true;
            }

            // kontrola max. poctu pristupovych bodu

            string accessPointCountMax = ObjectLCh.LicenseActual.GetParameterValue("Access", "ActiveAccessPointCount");

            // Example: a licensed maximum of "10" passes "9" to Check, as the next comment
            // explains. Convert.ToInt32 turns a null parameter into 0, which gives "-1", and
            // throws on non-numeric text.
            AccessLicenceCheckParams accessLicenceCheckParams = new AccessLicenceCheckParams();

            // - 1, protoze se testuje pocet prvku za -1 jednicku (aktualni, editovany), ale ve strukture muze uz byt zapsan
            return accessLicenceCheckParams.Check("ActiveAccessPointCount", (Convert.ToInt32(accessPointCountMax) - 1).ToString());
        }
        // INTERNAL METODY
        private void SetHwStructure(Guid idAdresovyBod, Guid idZmenil)
        {
            // Runs the procedure inside its own connection and transaction only when none is
            // already open. Inside an outer transaction it leaves commit and rollback to whoever
            // started it.
            DbCommand dbc = DataAccess.CreateCommandProc("proc_AdresovyBod_SetHwStruktura");
            DataAccess.CreateParameterReturn(dbc);
            DataAccess.CreateParameter(dbc, "qIdAdresovyBod", BaseDbType.Guid, ParameterDirection.Input, false, idAdresovyBod);
            DataAccess.CreateParameter(dbc, "qIdZmenil", BaseDbType.Guid, ParameterDirection.Input, false, idZmenil);

            try
            {
                // closeAfterExecute records that this method opened the connection, so the finally
                // block closes only a connection opened here.
                if (DataAccess.Connection.State != System.Data.ConnectionState.Open)
                {
                    DataAccess.Connection.Open();
                    closeAfterExecute = true;
                }

                if (!DataAccess.IsInTransaction)
                {
                    // tran and canComitOrRollback are instance fields, shared with any other call
                    // on the same service object.
                    tran = DataAccess.BeginTransaction();
                    canComitOrRollback = true;
                }

                DataAccess.ExecuteProcedure(dbc);

                if (canComitOrRollback)
                {
                    // Commits only a transaction this method began. The flag is cleared so the
                    // next call starts from a clean state.
                    tran.Commit();
                    canComitOrRollback = false;
                }
            }
            catch (Exception ex)
            {
                if (canComitOrRollback)
                {
                    // Rolls back only its own transaction. The rethrown exception keeps the
                    // original as InnerException, so the cause is still visible to callers.
                    tran.Rollback();
                    canComitOrRollback = false;
                }

                throw new Exception(ex.Message, ex);
            }
            finally
            {
                // An already-open connection is left open. The flag is reset whether the procedure
                // succeeded or threw.
                if (DataAccess.Connection.State != System.Data.ConnectionState.Closed && closeAfterExecute)
                {
                    DataAccess.Connection.Close();
                }
                closeAfterExecute = false;
            }
        }
        /// <summary>
        /// Passes aktivni as the Aktivni parameter and returns the AccessPointCount column of the
        /// first row as a string. It returns string.Empty when the procedure yields no row.
        /// </summary>
        internal string GetAccessPointCount(bool aktivni)
        {
            string result = string.Empty;

            DbCommand dbc = DataAccess.CreateCommandProc("proc_AccessPointCount");
            DataAccess.CreateParameter(dbc, "Aktivni", BaseDbType.Bool, ParameterDirection.Input, false, aktivni);

            DataAccess.ExecuteReader(dbc,
                delegate(DbDataReader reader)
                {
                    RowDataReader r = new RowDataReader(reader);

                    // Only the first row is read; any further rows are ignored.
                    if (r.ReadNext && reader.Read())
                        result = r.Get<string>("AccessPointCount");
                });

            return result;
        }
    }
    // IAgendaService + Servisni operace volane C# kodem
    public partial class AdresovyBodService : AdresovyBodClient, IAgendaService
    {
        // IAgendaService
        List<EditRecord> IAgendaService.GetEditRecords(List<Guid> idRecords)
        {
            // Both interface members forward to the AdresovyBodClient base implementations
            // unchanged.
            return base.GetEditRecords(idRecords);
        }
        EditRecord IAgendaService.GetEditRecord(Guid id, Guid idUzivatel, bool history)
        {
            return base.GetEditRecord(id, idUzivatel, history);
        }

        // INTERNAL SERVER METODY
        private const int agendaId = 9;
        // -------------------------------------------------------------------------------------
        private bool closeAfterExecute = false;
        /// <summary>
        /// Shared by SetHwStructure across calls on the same instance. Each run resets these back
        /// to false.
        /// </summary>
        private bool canComitOrRollback = false;
        private BaseTransaction tran = null;
        // -------------------------------------------------------------------------------------
        private BaseDataAccess dataAccess;
        public BaseDataAccess DataAccess
        {
            get { return dataAccess; }
            set { dataAccess = value; }
        }
        // -------------------------------------------------------------------------------------
        public int ID_Agenda
        {
            // The value 9 is the agenda id used for user-column lookup, restore validation and
            // ExecInsert.
            get { return AdresovyBodService.agendaId; }
        }
        // -------------------------------------------------------------------------------------
        public AdresovyBodService()
        {
            // The parameterless constructor uses the shared BaseDataAccess.DataAccess. The other
            // constructor lets a caller supply its own data access, for example one already in a
            // transaction.
            this.dataAccess = BaseDataAccess.DataAccess;
        }
        // -------------------------------------------------------------------------------------
        public AdresovyBodService(BaseDataAccess dataAccess)
        {
            this.dataAccess = dataAccess;
        }

        // edicni metody -------------------------------------------------------------------------
        public override void ExecRecord(ExecRecordRequest request, out ExecRecordResponse response)
        {
            response = null;

            // Request types other than these three leave response null.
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
        // ---------------------------------------------------------------------------------
        public override void DeleteById(Guid id, Guid idUzivatel)
        {
            // The delete check runs before the command is built, so an exception from it prevents
            // the procedure call entirely.
            CheckBeforeDelete(id, idUzivatel);

            DbCommand dbc = DataAccess.CreateCommandProc("proc_AdresovyBodDelete");
            DataAccess.CreateParameterReturn(dbc);
            DataAccess.CreateParameter(dbc, "ID_AdresovyBod", BaseDbType.Guid, ParameterDirection.Input, false, id);
            DataAccess.CreateParameter(dbc, "ID_Zmenil", BaseDbType.Guid, ParameterDirection.Input, false, idUzivatel);

            // EditOperations executes the delete with a placeholder AdresovyBod carrying only the
            // id.
            new EditOperations(DataAccess).ExecDelete(dbc, new AdresovyBod(id), idUzivatel);
        }

        // selecty -------------------------------------------------------------------------------
        public override AdresovyBod Get(Guid id, Guid idUzivatel, bool history)
        {
            // History mode makes the procedure return history rows, whose ids come from a
            // different column (see the constructor call below).
            DbCommand dbc = DataAccess.CreateCommandProc("proc_AdresovyBodSelect");
            DataAccess.CreateParameter(dbc, "ID_AdresovyBod", BaseDbType.Guid, ParameterDirection.Input, false, id);
            DataAccess.CreateParameter(dbc, "ID_Zmenil", BaseDbType.Guid, ParameterDirection.Input, false, idUzivatel);
            DataAccess.CreateParameter(dbc, "History", BaseDbType.Bool, ParameterDirection.Input, false, history);

            AdresovyBod obj;
            List<AdresovyBod> result = new List<AdresovyBod>();
            // Only reader columns whose names are keys in this agenda's user-column map are copied
            // into the object as user values.
            Dictionary<string, bool> uzivatelskeSloupce = new CommonService().GetUzivatelskeSloupce(AdresovyBodService.agendaId);

            DataAccess.ExecuteReader(dbc,
                delegate(DbDataReader reader)
                {
                    RowDataReader r = new RowDataReader(reader);

                    while (r.ReadNext && reader.Read())
                    {
                        // With history true, the record id is taken from ID_HistAdresovyBod.
                        // RestoreRecord later replaces it through CopyId before reinserting.
                        obj = new AdresovyBod(r.Get<Guid> (history ? "ID_HistAdresovyBod" : "ID_AdresovyBod"), 
                                              r.Get<DateTime>("CasZmeny"),
                                              r.Get<Guid>("ID_Zmenil"),
                                              r.Get<string>("Zmenil"), history);

                        // Mapping order per row is LockChanging, field assignments, user columns,
                        // AfterSelect, then UnlockChanging(false). GetRecords keeps the same
                        // order.
                        obj.LockChanging();

                        obj.Nazev = r.Get<string>("Nazev");
                        obj.Poznamka = r.Get<string>("Poznamka");
			      	    // A null ID_KomunikacniLinka leaves the link null. Otherwise each row runs
			      	    // a separate KomunikacniLinkaService query, with Guid.Empty as user and no
			      	    // history.
			      	    obj.KomunikacniLinka = !r.Get<Guid?>("ID_KomunikacniLinka").HasValue
                            ? null : (KomunikacniLinka)new KomunikacniLinkaService().Get(r.Get<Guid>("ID_KomunikacniLinka"), Guid.Empty, false);

                        for (int i = 0; i < reader.FieldCount; i++)
                        {
                            if (uzivatelskeSloupce.ContainsKey(reader.GetName(i)))
                            {
                                obj.AddUserColValue(reader.GetName(i), reader.GetValue(i));
                            }
                        }

                        // AfterSelect sees the reader still on the current row, so it can read
                        // further columns. Its return value replaces obj.
                        obj = AfterSelect(obj, MethodType.Get, reader);

                        obj.UnlockChanging(false);

                        result.Add(obj);
                    }
                });

            // Only the first mapped row is returned; an empty result gives null.
            if (result.Count <= 0)
                return null;

            return result[0];
        }

        // ---------------------------------------------------------------------------------
        public override List<AdresovyBod> GetRecords(List<Guid> idRecords)
        {
            DbCommand dbc = DataAccess.CreateCommandProc("proc_AdresovyBodSelectList");
            // CommonService turns the id list into a condition string. It is passed as an ANSI
            // string with no length limit.
            String Podminka = new CommonService().GetPodminka(idRecords);
            DataAccess.CreateParameterString(dbc, "Podminka", BaseDbType.AnsiString, int.MaxValue, ParameterDirection.Input, false, Podminka);

            AdresovyBod obj;
            Dictionary<string, bool> uzivatelskeSloupce = new CommonService().GetUzivatelskeSloupce(AdresovyBodService.agendaId);
            List<AdresovyBod> result = new List<AdresovyBod>();

            DataAccess.ExecuteReader(dbc,
                delegate(DbDataReader reader)
                {
                    // Column ordinals are resolved once before the loop, so each row is read by
                    // index instead of by name.
                    int ID_AdresovyBodOrdinal = reader.GetOrdinal("ID_AdresovyBod");
                    int CasZmenyOrdinal = reader.GetOrdinal("CasZmeny");
                    int ID_ZmenilOrdinal = reader.GetOrdinal("ID_Zmenil");
                    int ZmenilOrdinal = reader.GetOrdinal("Zmenil");
                    int NazevOrdinal = reader.GetOrdinal("Nazev");
                    int PoznamkaOrdinal = reader.GetOrdinal("Poznamka");
                    int ID_KomunikacniLinkaOrdinal = reader.GetOrdinal("ID_KomunikacniLinka");
                    RowDataReader r = new RowDataReader(reader);

                    while (r.ReadNext && reader.Read())
                    {
                        // GetRecords never reads history, so the id always comes from
                        // ID_AdresovyBod and the history flag is false.
                        obj = new AdresovyBod(r.Get<Guid>(ID_AdresovyBodOrdinal),
                                                   r.Get<DateTime>(CasZmenyOrdinal),
                                                   r.Get<Guid>(ID_ZmenilOrdinal),
                                                   r.Get<string>(ZmenilOrdinal), false);

                        obj.LockChanging();

                        obj.Nazev = r.Get<string>(NazevOrdinal);
                        obj.Poznamka = r.Get<string>(PoznamkaOrdinal);
		                obj.KomunikacniLinka = !r.Get<Guid?>(ID_KomunikacniLinkaOrdinal).HasValue
                            ? null : (KomunikacniLinka)new KomunikacniLinkaService().Get(r.Get<Guid>(ID_KomunikacniLinkaOrdinal), Guid.Empty, false);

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

            return result;
        }
        // ---------------------------------------------------------------------------------
        public override void RestoreRecord(Guid id, Guid idUzivatel, out ExecRestoreRecordResult restoreResult, out List<String> subItems)
        {
            Guid idRecord;
            // The validation fills restoreResult and idRecord, the history row to reload. On
            // failure the method returns with subItems null and the validation's result.
            if (!new EditOperations().IsValidRestoreRecord(AdresovyBodService.agendaId, id, idUzivatel, out restoreResult, out idRecord))
            {
                subItems = null;
                return;
            }

            AdresovyBod obj = Get(idRecord, idUzivatel, true);

            // If embedded sub-items need a choice, the method returns SelectSubItems before
            // anything is inserted, leaving subItems for the caller.
            List<IServerEmbeddedDataPack> restoreDataPacks = new EditOperations().GetRestoreRecordDataPacks(obj, out subItems);
            if (subItems.Count > 0)
            {
                restoreResult = ExecRestoreRecordResult.SelectSubItems;
                return;
            }

            try
            {
                // CopyId gives the history object the requested id, so the record is inserted
                // again under that id together with the restored data packs.
                this.Insert((AdresovyBod)((EditRecord)obj).CopyId(id), idUzivatel, restoreDataPacks);
                subItems = null;
                restoreResult = ExecRestoreRecordResult.Ok;
            }
            catch (Exception e)
            {
                // Only an exception whose message is exactly "Duplicity" maps to DuplicityObject.
                // Any other exception is rethrown carrying only its message, including the license
                // exception from CheckBeforeInsert.
                if (e.Message == "Duplicity")
                {
                    restoreResult = ExecRestoreRecordResult.DuplicityObject;
                    subItems = null;
                }
                else throw new Exception(e.Message);
            }
        }
        // ------------------------------------------------------------------------------------------
        private void Insert(AdresovyBod obj, Guid idUzivatel, List<IServerEmbeddedDataPack> serverEmbDataPack)
        {
            // Throws on a license failure, which stops the restore before the command is built.
            CheckBeforeInsert(obj, idUzivatel);

            DbCommand dbc = DataAccess.CreateCommandProc("proc_AdresovyBodInsert");
            DataAccess.CreateParameterReturn(dbc);
            DataAccess.CreateParameter(dbc, "ID_AdresovyBod", BaseDbType.Guid, ParameterDirection.Input, false, obj.IdRecord);
            DataAccess.CreateParameter(dbc, "ID_Zmenil", BaseDbType.Guid, ParameterDirection.Input, false, idUzivatel);
            // Null strings are sent as empty strings. The sizes 100 and 4000 fix the parameter
            // lengths for Nazev and Poznamka.
            DataAccess.CreateParameterString(dbc, "Nazev", BaseDbType.AnsiString, 100, ParameterDirection.Input, false, obj.Nazev == null ? string.Empty : obj.Nazev);
            DataAccess.CreateParameterString(dbc, "Poznamka", BaseDbType.AnsiString, 4000, ParameterDirection.Input, false, obj.Poznamka == null ? string.Empty : obj.Poznamka);

            // The link parameter is added only when a link is set; otherwise the command carries
            // no ID_KomunikacniLinka parameter.
            if(obj.KomunikacniLinka != null)
		        DataAccess.CreateParameter(dbc, "ID_KomunikacniLinka", BaseDbType.Guid, ParameterDirection.Input, true, obj.KomunikacniLinka.IdRecord);

            // obnova zaznamu
            DataAccess.CreateParameter(dbc, "ObnovaZaznamu", BaseDbType.Bool, ParameterDirection.Input, false, true);
            // ParameterModify may return a different command. MethodType.Insert here distinguishes
            // this restore path from CheckInsert in the request-based insert.
            dbc = ParameterModify(dbc, obj, MethodType.Insert);

            new EditOperations(DataAccess).ExecInsert(AdresovyBodService.agendaId, dbc, obj, idUzivatel, serverEmbDataPack);

            AfterOperation(MethodType.Insert);
        }

        // insert -------------------------------------------------------------------------------
        private void Insert(ExecRecordRequest request, out ExecRecordResponse response)
        {
            // The record is cast directly, so a request carrying another record type throws
            // InvalidCastException.
            AdresovyBod obj = (AdresovyBod)request.Record;
            response = null;

            // A non-null response from the license check is returned as-is, and no command is
            // built.
            if ((response = CheckBeforeInsert(obj, request.IdUzivatel, response)) != null)
            {
                return;
            }

            DbCommand dbc = DataAccess.CreateCommandProc("proc_AdresovyBodInsert");
            DataAccess.CreateParameterReturn(dbc);
            DataAccess.CreateParameter(dbc, "ID_AdresovyBod", BaseDbType.Guid, ParameterDirection.Input, false, obj.IdRecord);
            DataAccess.CreateParameter(dbc, "ID_Zmenil", BaseDbType.Guid, ParameterDirection.Input, false, request.IdUzivatel);
            DataAccess.CreateParameterString(dbc, "Nazev", BaseDbType.AnsiString, 100, ParameterDirection.Input, false, obj.Nazev == null ? string.Empty : obj.Nazev);
            DataAccess.CreateParameterString(dbc, "Poznamka", BaseDbType.AnsiString, 4000, ParameterDirection.Input, false, obj.Poznamka == null ? string.Empty : obj.Poznamka);

            if (obj.KomunikacniLinka != null)
                DataAccess.CreateParameter(dbc, "ID_KomunikacniLinka", BaseDbType.Guid, ParameterDirection.Input, true, obj.KomunikacniLinka.IdRecord);

            // The command is passed through ParameterModify with MethodType.CheckInsert, and its
            // result replaces dbc.
            dbc = ParameterModify(dbc, obj, MethodType.CheckInsert);

            // ExecInsertUpdate produces the response. It receives request.CheckDuplicity, so
            // duplicate handling follows the request.
            response = new EditOperations(DataAccess).ExecInsertUpdate(this, dbc, obj, request.IdUzivatel, request.CheckDuplicity);

            AfterOperation(MethodType.CheckInsert);
        }
        //-------------------------------------------------------------------------------------
        private void Update(ExecRecordRequest request, out ExecRecordResponse response)
        {
            // The shared pre-checks run on a fresh service instance built with the default data
            // access. A non-null response ends the update before the license check.
            if ((response = new EditOperations().CheckBeforeModifyOperations(new AdresovyBodService(), request)) != null)
            {
                return;
            }

            AdresovyBod obj = (AdresovyBod)request.Record;

            if ((response = CheckBeforeUpdate(obj, request.IdUzivatel, response)) != null)
            {
                return;
            }

            DbCommand dbc = DataAccess.CreateCommandProc("proc_AdresovyBodUpdate");
            DataAccess.CreateParameterReturn(dbc);
            DataAccess.CreateParameter(dbc, "ID_AdresovyBod", BaseDbType.Guid, ParameterDirection.Input, false, obj.IdRecord);
            DataAccess.CreateParameter(dbc, "ID_Zmenil", BaseDbType.Guid, ParameterDirection.Input, false, request.IdUzivatel);
            DataAccess.CreateParameterString(dbc, "Nazev", BaseDbType.AnsiString, 100, ParameterDirection.Input, false, obj.Nazev == null ? string.Empty : obj.Nazev);
            DataAccess.CreateParameterString(dbc, "Poznamka", BaseDbType.AnsiString, 4000, ParameterDirection.Input, false, obj.Poznamka == null ? string.Empty : obj.Poznamka);

            if (obj.KomunikacniLinka != null)
                DataAccess.CreateParameter(dbc, "ID_KomunikacniLinka", BaseDbType.Guid, ParameterDirection.Input, true, obj.KomunikacniLinka.IdRecord);

            // The same parameter hook runs with MethodType.CheckUpdate before the command is
            // executed.
            dbc = ParameterModify(dbc, obj, MethodType.CheckUpdate);

            response = new EditOperations(DataAccess).ExecInsertUpdate(this, dbc, obj, request.IdUzivatel, request.CheckDuplicity);
            AfterOperation(MethodType.CheckUpdate);
        }
        // delete -------------------------------------------------------------------------------
        private void Delete(ExecRecordRequest request, out ExecRecordResponse response)
        {
            // The same pre-checks as Update, here run on this instance, with the same early return
            // on a non-null response.
            if ((response = new EditOperations().CheckBeforeModifyOperations(this, request)) != null)
            {
                return;
            }

            try
            {
                // DeleteById reports failures by throwing. ExecTroublesException carries its
                // trouble list into the response, and any other exception becomes GeneralTroubles.
                DeleteById(request.IdRecordForExec, request.IdUzivatel);

                response = new ExecRecordResponse(ExecRecordResult.Ok);
            }
            catch (ExecTroublesException ex)
            {
                response = new ExecRecordResponse(ExecRecordResult.Troubles, ex.Troubles);
                return;
            }
            catch (Exception)
            {
                response = new ExecRecordResponse(ExecRecordResult.GeneralTroubles);
                return;
            }

            // AfterOperation runs only after a successful delete, because both catch branches
            // return before reaching it.
            AfterOperation(MethodType.Delete);
        }
    }
}
