/*
 * Serves the user agenda on the server. It loads, inserts, updates, deletes and restores user
 * records through stored procedures on one BaseDataAccess, and it signs users in and out by login
 * and password, domain account, current Windows user, card, ID and PIN, or fingerprint. Read paths
 * fill a Uzivatel while its changes are locked, copy any configured user columns, and pass the
 * object through AfterSelect, which replaces a database user's password with the passConst marker.
 * Write paths run a CheckBefore method, build the parameters, let ParameterModify hash the
 * password or put back the stored hash when the marker returns unchanged, and hand the command to
 * EditOperations. Every login route ends in LoginCore, which turns the procedure's return code
 * into an exception or loads the user through Get.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using System.Data;
using System.Data.Common;

using System.DirectoryServices;

using BRILAVIO.BriroVio.Client.Core;
using BRILAVIO.BriroVio.Server.BaseDbObjects;
using BRILAVIO.BriroVio.Server.BaseDbObjects.BaseClientObjects;
using BRILAVIO.BriroVio.Client.BaseObjects;
using BRILAVIO.BriroVio.Client.Global;
using Suprema;
using BRILAVIO.BriroVio.Server.GlobalService;


namespace BRILAVIO.BriroVio.Server.CoreService
{
    /// <summary>
    /// The agenda id is fixed at 4 and exposed through ID_Agenda. The two IAgendaService members at
    /// the end forward to the base class, and every database call in the class goes through the
    /// dataAccess field chosen at construction.
    /// </summary>
    public class UzivatelService : UzivatelClient, IAgendaService
    {



        #region Constants
        #region pass
        /// <summary>
        /// Slouzi pro nahrazeni hesla v klientove instanci, je treba na klientovi
        /// zajistit odstraneni techto znaku.
        /// </summary>
        private const string passConst = "8C53D155X3";
        #endregion

        #region IDAgenda
        /// <summary>
        /// ID agendy
        /// </summary>
        private const int agendaId = 4;
        #endregion
        #endregion

        #region Variables
        #region DataAccess
        /// <summary>
        /// Definice DataAccess
        /// </summary>
        private BaseDataAccess dataAccess = null;
        #endregion
        #endregion

        #region Properties
        /// <summary>
        /// Every command in this class is created and run through whatever instance this property
        /// holds at the moment of the call, so replacing it affects all later operations on this
        /// object.
        /// </summary>
        public BaseDataAccess DataAccess
        {
            get { return this.dataAccess; }
            set { dataAccess = value; }
        }

        #region ID_Agenda
        /// <summary>
        /// ID agendy
        /// </summary>
        public int ID_Agenda
        {
            get
            {
                // Always the agendaId constant, which also keys the user-column lookup and the
                // restore validation.
                return agendaId;
            }
        }
        #endregion
        #endregion

        #region Constructs
        public UzivatelService()
        {
            // The default constructor binds to the static shared BaseDataAccess.DataAccess. The
            // nested new UzivatelService() calls in the checks, in Update and in ParameterModify
            // use this shared instance, not one passed to the other constructor.
            this.dataAccess = BRILAVIO.BriroVio.Server.BaseDbObjects.BaseDataAccess.DataAccess;
        }

        public UzivatelService(BaseDataAccess dataAccess)
        {
            // A null argument is stored as given, and the first command built on it throws a
            // NullReferenceException.
            this.dataAccess = dataAccess;
        }

        #endregion

        #region Methods
        /// <summary>
        /// Slouzi pro provadeni ukladacich operaci: ulozeni, update, delete
        /// </summary>
        public override void ExecRecord(ExecRecordRequest request, out ExecRecordResponse response)
        {
            // The response starts null and stays null when ExecType is none of Insert, Update or
            // Delete, so callers must handle a null response.
            response = null;

            // Each branch delegates to a private method. That method runs its own checks and fills
            // response either with the first check failure or with the result from EditOperations.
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
        }

        /// <summary>
        /// Odstrani zaznam identifikovany ID.
        /// </summary>
        /// <param name="id">Guid reprezentujici unikatni ID odstranovaneho zaznamu.</param>
        /// <param name="idUzivatel">ID uzivatele, ktery provadi casovou kontrolu.</param>
        public override void DeleteById(Guid id, Guid idUzivatel)
        {
            //Kontroly pred smazanim
            this.CheckBeforeDelete(id, idUzivatel);

            // CheckBeforeDelete throws an ExecTroublesException before any command is built, so a
            // self-delete or a system-user delete never reaches the database. Delete later turns
            // that exception into a ManyItem response.
            DbCommand command = dataAccess.CreateCommandProc("proc_UzivatelDelete");
            dataAccess.CreateParameterReturn(command);
            dataAccess.CreateParameter(command, "ID_Uzivatel", BaseDbType.Guid, ParameterDirection.Input, false, id);
            dataAccess.CreateParameter(command, "ID_Zmenil", BaseDbType.Guid, ParameterDirection.Input, false, idUzivatel);
            // ExecDelete receives the prepared command and a Uzivatel that carries only the id,
            // along with the id of the user doing the change.
            new EditOperations(dataAccess).ExecDelete(command, new BRILAVIO.BriroVio.Client.Core.Uzivatel(id), idUzivatel);
        }

        /// <summary>
        /// Vraci definovany radek dle parametru ID a History
        /// </summary>
        /// <param name="id">parametr Guid definuje ID uzivatelskeho radku</param>
        /// <param name="history">parametr bool definuje zda se jedna o ciste podure nebo verzovaci</param>
        public override Uzivatel Get(Guid id, Guid idUzivatel, bool history)
        {
            // The caller's ID_Zmenil and History flag are passed to the procedure unchanged. With
            // history true, the row key is read from ID_HistUzivatel instead of ID_Uzivatel.
            DbCommand command = dataAccess.CreateCommandProc("proc_UzivatelSelect");
            dataAccess.CreateParameter(command, "ID_Uzivatel", BaseDbType.Guid, ParameterDirection.Input, false, id);
            dataAccess.CreateParameter(command, "ID_Zmenil", BaseDbType.Guid, ParameterDirection.Input, false, idUzivatel);
            dataAccess.CreateParameter(command, "History", BaseDbType.Boolean, ParameterDirection.Input, false, history);

            List<Uzivatel> data = new List<Uzivatel>();
            // The configured user columns for agenda 4 are fetched once per call, before any
            // reading starts. They act as a name filter on every column of every returned row.
            var uzivatelskeSloupce = new CommonService().GetUzivatelskeSloupce(agendaId);
            dataAccess.ExecuteReader(command, reader =>
            {
                RowDataReader dataReader = new RowDataReader(reader);

                // The loop ends when RowDataReader.ReadNext turns false or when the reader has no
                // more rows. ReadNext is checked first, so Read is skipped once ReadNext is false.
                while (dataReader.ReadNext && reader.Read())
                {
                    // The constructor takes the record key, change time, changer id, changer name
                    // and history flag. With history true, the key comes from ID_HistUzivatel, so
                    // the object identifies the history row and not the live one.
                    Uzivatel oUzivatel = new Uzivatel(dataReader.Get<Guid>(history ? "ID_HistUzivatel" : "ID_Uzivatel"), dataReader.Get<DateTime>("CasZmeny"), dataReader.Get<Guid>("ID_Zmenil"), dataReader.Get<string>("Zmenil"), history);
                    // The setters below run between LockChanging and UnlockChanging(false). Every
                    // object this class fills from a reader uses this same bracket.
                    oUzivatel.LockChanging();
                    oUzivatel.Jmeno = dataReader.Get<string>("Jmeno");
                    oUzivatel.Login = dataReader.Get<string>("Login");
                    // The stored password is loaded here, but AfterSelect overwrites it with
                    // passConst for every user without domain validation.
                    oUzivatel.Password = dataReader.Get<string>("Password");
                    oUzivatel.Overovani_NT = dataReader.Get<bool>("Overovani_NT");
                    oUzivatel.PlatnostOd = dataReader.Get<DateTime?>("PlatnostOd");
                    oUzivatel.PlatnostDo = dataReader.Get<DateTime?>("PlatnostDo");
                    oUzivatel.Poznamka = dataReader.Get<string>("Poznamka");
                    oUzivatel.AutoLogin = dataReader.Get<bool>("AutoLogin");
                    oUzivatel.Blokace = dataReader.Get<bool>("Blokace");

                    // LOAD USER COLUMNS
                    for (int u = 0; u < reader.FieldCount; u++)
                    {
                        // Any result column whose name is a configured user column is copied as
                        // its raw value, DBNull included. Columns not in the configuration are
                        // ignored. For example, a configured column X that is present in the row
                        // leads to AddUserColValue("X", value).
                        if (uzivatelskeSloupce.ContainsKey(reader.GetName(u)))
                        {
                            oUzivatel.AddUserColValue(reader.GetName(u), reader.GetValue(u));
                        }
                    }

                    // AfterSelect reads SystemTyp by name from the raw reader, so the procedure's
                    // result set must include that column even though it is not read above.
                    oUzivatel = this.AfterSelect(oUzivatel, MethodType.GetRecord, reader);
                    oUzivatel.UnlockChanging(false);
                    data.Add(oUzivatel);
                }
            });

            // Only the first row is returned. An id with no matching row yields null, not an
            // exception.
            return data.Count > 0 ? data[0] : null;
        }

        /// <summary>
        /// Ziska vyctene radky
        /// </summary>
        /// <param name="idRecords">Guid kolekce po jednotlivych ID</param>
        public override List<Uzivatel> GetRecords(List<Guid> idRecords)
        {
            DbCommand command = dataAccess.CreateCommandProc("proc_UzivatelSelectList");
            // CommonService.GetPodminka turns the id list into a condition string, which is sent
            // as one unbounded string parameter.
            dataAccess.CreateParameterString(command, "Podminka", BaseDbType.String, Int32.MaxValue, ParameterDirection.Input, false, new CommonService().GetPodminka(idRecords));

            var uzivatelskeSloupce = new CommonService().GetUzivatelskeSloupce(agendaId);

            List<Uzivatel> data = new List<Uzivatel>();
            dataAccess.ExecuteReader(command, reader =>
            {
                // Ordinals are resolved once per result set and reused for every row. A missing
                // column makes GetOrdinal throw before the first row is read.
                int POS_ID_Uzivatel = reader.GetOrdinal("ID_Uzivatel");
                int POS_CasZmeny = reader.GetOrdinal("CasZmeny");
                int POS_ID_Zmenil = reader.GetOrdinal("ID_Zmenil");
                int POS_Zmenil = reader.GetOrdinal("Zmenil");
                int POS_Jmeno = reader.GetOrdinal("Jmeno");
                int POS_Login = reader.GetOrdinal("Login");
                int POS_Password = reader.GetOrdinal("Password");
                int POS_Overovani_NT = reader.GetOrdinal("Overovani_NT");
                int POS_PlatnostOd = reader.GetOrdinal("PlatnostOd");
                int POS_PlatnostDo = reader.GetOrdinal("PlatnostDo");
                int POS_Poznamka = reader.GetOrdinal("Poznamka");
                int POS_AutoLogin = reader.GetOrdinal("AutoLogin");
                int POS_Blokace = reader.GetOrdinal("Blokace");
                RowDataReader dataReader = new RowDataReader(reader);

                while (dataReader.ReadNext && reader.Read())
                {
                    // Records from the list path are always built with history false, so the key
                    // always comes from ID_Uzivatel.
                    Uzivatel oUzivatel = new Uzivatel(dataReader.Get<Guid>(POS_ID_Uzivatel), dataReader.Get<DateTime>(POS_CasZmeny), dataReader.Get<Guid>(POS_ID_Zmenil), dataReader.Get<string>(POS_Zmenil), false);
                    oUzivatel.LockChanging();
                    oUzivatel.Jmeno = dataReader.Get<string>(POS_Jmeno);
                    oUzivatel.Login = dataReader.Get<string>(POS_Login);
                    oUzivatel.Password = dataReader.Get<string>(POS_Password);
                    oUzivatel.Overovani_NT = dataReader.Get<bool>(POS_Overovani_NT);
                    oUzivatel.PlatnostOd = dataReader.Get<DateTime?>(POS_PlatnostOd);
                    oUzivatel.PlatnostDo = dataReader.Get<DateTime?>(POS_PlatnostDo);
                    oUzivatel.Poznamka = dataReader.Get<string>(POS_Poznamka);
                    oUzivatel.AutoLogin = dataReader.Get<bool>(POS_AutoLogin);
                    oUzivatel.Blokace = dataReader.Get<bool>(POS_Blokace);

                    // LOAD USER COLUMNS
                    for (int u = 0; u < reader.FieldCount; u++)
                    {
                        if (uzivatelskeSloupce.ContainsKey(reader.GetName(u)))
                        {
                            oUzivatel.AddUserColValue(reader.GetName(u), reader.GetValue(u));
                        }
                    }

                    // MethodType.GetRecords marks the list path for AfterSelect. The AfterSelect
                    // in this class handles both method types the same way.
                    oUzivatel = this.AfterSelect(oUzivatel, MethodType.GetRecords, reader);
                    oUzivatel.UnlockChanging(false);
                    data.Add(oUzivatel);
                }
            });

            // When no row matches, an empty list is returned, never null.
            return data;
        }

        /// <summary>
        /// Slouzi pro obnoveni smazaneho zaznamu
        /// </summary>
        public override void RestoreRecord(Guid id, Guid idUzivatel, out ExecRestoreRecordResult restoreResult, out List<string> subItems)
        {
            // IsValidRestoreRecord fills liveId, which names the row that Get loads below with
            // history true.
            Guid liveId;

            //Kontroly pred obnovenim
            if (!new EditOperations().IsValidRestoreRecord(agendaId, id, idUzivatel, out restoreResult, out liveId))
            {
                // When validation fails, restoreResult already holds the reason set by
                // IsValidRestoreRecord, and no sub items are reported.
                subItems = null;
                return;
            }

            // The history version is loaded, so obj carries the history key and the password as
            // AfterSelect left it.
            Uzivatel obj = this.Get(liveId, idUzivatel, true);
            // GetRestoreRecordDataPacks collects the embedded data to write back and lists
            // dependent items in subItems. Any entry stops the restore with UsedInLowLevel, and
            // the list is returned to the caller.
            List<IServerEmbeddedDataPack> serverEmbDataPack = new EditOperations().GetRestoreRecordDataPacks(obj, out subItems);

            if (subItems.Count > 0)
            {
                restoreResult = ExecRestoreRecordResult.UsedInLowLevel;
                return;
            }

            try
            {
                // CopyId(id) gives the restored object the original record id. It is then written
                // through the restore-only Insert overload, which throws on a failed check instead
                // of returning a response.
                this.Insert((Uzivatel)obj.CopyId(id), idUzivatel, serverEmbDataPack);
                subItems = null;
                // NotExisting is the result reported after the insert succeeds.
                restoreResult = ExecRestoreRecordResult.NotExisting;
            }
            catch (Exception ex)
            {
                // Only an exception whose message is exactly "Duplicity" counts as an existing
                // record. Any other failure, including the duplicate-login and license exceptions
                // from CheckBeforeInsert, is rethrown as a new Exception that keeps only the
                // message.
                if (ex.Message == "Duplicity")
                {
                    restoreResult = ExecRestoreRecordResult.Existing;
                    subItems = null;
                }
                else
                {
                    throw new Exception(ex.Message);
                }
            }
        }

        /// <summary>
        /// Slouzi pro ulozeni noveho zaznamu
        /// </summary>
        private void Insert(Uzivatel obj, Guid idUzivatel, List<IServerEmbeddedDataPack> serverEmbDataPack)
        {
            //Kontroly pred ulozenim
            this.CheckBeforeInsert(obj, idUzivatel);

            // CheckBeforeInsert above throws on a duplicate login or an exceeded license, so this
            // command is built only for a record that passed both checks.
            DbCommand command = dataAccess.CreateCommandProc("proc_UzivatelInsert");
            dataAccess.CreateParameterReturn(command);
            dataAccess.CreateParameter(command, "ID_Uzivatel", BaseDbType.Guid, ParameterDirection.Input, false, obj.IdRecord);
            dataAccess.CreateParameter(command, "ID_Zmenil", BaseDbType.Guid, ParameterDirection.Input, false, idUzivatel);
            // Null names, logins, passwords and notes are sent as empty strings, because these
            // parameters are created as non-nullable. The two dates and SystemTyp are the only
            // parameters that may carry null.
            dataAccess.CreateParameterString(command, "Jmeno", BaseDbType.String, 100, ParameterDirection.Input, false, obj.Jmeno == null ? string.Empty : obj.Jmeno);
            dataAccess.CreateParameterString(command, "Login", BaseDbType.String, 100, ParameterDirection.Input, false, obj.Login == null ? string.Empty : obj.Login);
            dataAccess.CreateParameterString(command, "Password", BaseDbType.String, 100, ParameterDirection.Input, false, obj.Password == null ? string.Empty : obj.Password);
            dataAccess.CreateParameter(command, "Overovani_NT", BaseDbType.Boolean, ParameterDirection.Input, false, obj.Overovani_NT);
            dataAccess.CreateParameter(command, "PlatnostOd", BaseDbType.DateTime, ParameterDirection.Input, true, obj.PlatnostOd);
            dataAccess.CreateParameter(command, "PlatnostDo", BaseDbType.DateTime, ParameterDirection.Input, true, obj.PlatnostDo);
            dataAccess.CreateParameterString(command, "Poznamka", BaseDbType.String, 4000, ParameterDirection.Input, false, obj.Poznamka == null ? string.Empty : obj.Poznamka);
            dataAccess.CreateParameter(command, "SystemTyp", BaseDbType.Int32, ParameterDirection.Input, true, obj.SystemTyp);
            dataAccess.CreateParameter(command, "AutoLogin", BaseDbType.Boolean, ParameterDirection.Input, false, obj.AutoLogin);
            dataAccess.CreateParameter(command, "Blokace", BaseDbType.Boolean, ParameterDirection.Input, false, obj.Blokace);
            // ObnovaZaznamu set to true is the only parameter the restore insert adds compared
            // with the request-driven insert.
            dataAccess.CreateParameter(command, "ObnovaZaznamu", BaseDbType.Boolean, ParameterDirection.Input, false, true);

            // ParameterModify has no branch for InsertRecord, so the Password value set above is
            // sent exactly as the object holds it.
            command = this.ParameterModify(command, obj, MethodType.InsertRecord);
            // ExecInsert receives the agenda id and the embedded data packs gathered during
            // restore. AfterOperation runs only if ExecInsert does not throw.
            new EditOperations(dataAccess).ExecInsert(agendaId, command, obj, idUzivatel, serverEmbDataPack);

            this.AfterOperation(MethodType.InsertRecord);
        }

        /// <summary>
        /// Slouzi pro ulozeni noveho zaznamu
        /// </summary>
        private void Insert(ExecRecordRequest request, out ExecRecordResponse response)
        {
            // The record is cast directly, so a request that carries any other record type throws
            // InvalidCastException.
            Uzivatel obj = (Uzivatel)request.Record;
            response = null;

            //Kontroly pred ulozenim
            if ((response = this.CheckBeforeInsert(obj, request.IdUzivatel, response)) != null)
            {
                // A non-null response from CheckBeforeInsert is the check failure itself, and it
                // goes back to the caller untouched with no database call.
                return;
            }

            DbCommand command = dataAccess.CreateCommandProc("proc_UzivatelInsert");
            dataAccess.CreateParameterReturn(command);
            dataAccess.CreateParameter(command, "ID_Uzivatel", BaseDbType.Guid, ParameterDirection.Input, false, obj.IdRecord);
            dataAccess.CreateParameter(command, "ID_Zmenil", BaseDbType.Guid, ParameterDirection.Input, false, request.IdUzivatel);
            dataAccess.CreateParameterString(command, "Jmeno", BaseDbType.String, 100, ParameterDirection.Input, false, obj.Jmeno == null ? string.Empty : obj.Jmeno);
            dataAccess.CreateParameterString(command, "Login", BaseDbType.String, 100, ParameterDirection.Input, false, obj.Login == null ? string.Empty : obj.Login);
            dataAccess.CreateParameterString(command, "Password", BaseDbType.String, 100, ParameterDirection.Input, false, obj.Password == null ? string.Empty : obj.Password);
            dataAccess.CreateParameter(command, "Overovani_NT", BaseDbType.Boolean, ParameterDirection.Input, false, obj.Overovani_NT);
            dataAccess.CreateParameter(command, "PlatnostOd", BaseDbType.DateTime, ParameterDirection.Input, true, obj.PlatnostOd);
            dataAccess.CreateParameter(command, "PlatnostDo", BaseDbType.DateTime, ParameterDirection.Input, true, obj.PlatnostDo);
            dataAccess.CreateParameterString(command, "Poznamka", BaseDbType.String, 4000, ParameterDirection.Input, false, obj.Poznamka == null ? string.Empty : obj.Poznamka);
            dataAccess.CreateParameter(command, "SystemTyp", BaseDbType.Int32, ParameterDirection.Input, true, obj.SystemTyp);
            dataAccess.CreateParameter(command, "AutoLogin", BaseDbType.Boolean, ParameterDirection.Input, false, obj.AutoLogin);
            dataAccess.CreateParameter(command, "Blokace", BaseDbType.Boolean, ParameterDirection.Input, false, obj.Blokace);

            // With InsertOrUpdate, ParameterModify replaces the plain password with its hash, or
            // with an empty string when none was given. For example, "abc" is sent as
            // CreatePassHash("abc").
            command = this.ParameterModify(command, obj, MethodType.InsertOrUpdate);
            // ExecInsertUpdate receives this service and the request's CheckDuplicity flag, and it
            // produces the final response.
            response = new EditOperations(dataAccess).ExecInsertUpdate(this, command, obj, request.IdUzivatel, request.CheckDuplicity);
            this.AfterOperation(MethodType.InsertOrUpdate);
        }

        /// <summary>
        /// Slouzi pro ulozeni zmen v zaznamu
        /// </summary>
        private void Update(ExecRecordRequest request, out ExecRecordResponse response)
        {
            //Kontroly pred ulozenim zmen
            if ((response = new EditOperations().CheckBeforeModifyOperations(new UzivatelService(), request)) != null)
            {
                // This first check runs on a fresh UzivatelService bound to the shared default
                // data access. Any non-null response ends the update before the record is even
                // cast.
                return;
            }

            Uzivatel obj = (Uzivatel)request.Record;

            //Kontroly pred ulozenim zmen
            if ((response = this.CheckBeforeUpdate(obj, request.IdUzivatel, response)) != null)
            {
                // Next come the login format and uniqueness checks. Unlike an insert, an update
                // makes no license check.
                return;
            }


            // The parameters match the request-driven insert exactly, including the return-value
            // parameter registered first.
            DbCommand command = dataAccess.CreateCommandProc("proc_UzivatelUpdate");
            dataAccess.CreateParameterReturn(command);
            dataAccess.CreateParameter(command, "ID_Uzivatel", BaseDbType.Guid, ParameterDirection.Input, false, obj.IdRecord);
            dataAccess.CreateParameter(command, "ID_Zmenil", BaseDbType.Guid, ParameterDirection.Input, false, request.IdUzivatel);
            dataAccess.CreateParameterString(command, "Jmeno", BaseDbType.String, 100, ParameterDirection.Input, false, obj.Jmeno == null ? string.Empty : obj.Jmeno);
            dataAccess.CreateParameterString(command, "Login", BaseDbType.String, 100, ParameterDirection.Input, false, obj.Login == null ? string.Empty : obj.Login);
            dataAccess.CreateParameterString(command, "Password", BaseDbType.String, 100, ParameterDirection.Input, false, obj.Password == null ? string.Empty : obj.Password);
            dataAccess.CreateParameter(command, "Overovani_NT", BaseDbType.Boolean, ParameterDirection.Input, false, obj.Overovani_NT);
            dataAccess.CreateParameter(command, "PlatnostOd", BaseDbType.DateTime, ParameterDirection.Input, true, obj.PlatnostOd);
            dataAccess.CreateParameter(command, "PlatnostDo", BaseDbType.DateTime, ParameterDirection.Input, true, obj.PlatnostDo);
            dataAccess.CreateParameterString(command, "Poznamka", BaseDbType.String, 4000, ParameterDirection.Input, false, obj.Poznamka == null ? string.Empty : obj.Poznamka);
            dataAccess.CreateParameter(command, "SystemTyp", BaseDbType.Int32, ParameterDirection.Input, true, obj.SystemTyp);
            dataAccess.CreateParameter(command, "AutoLogin", BaseDbType.Boolean, ParameterDirection.Input, false, obj.AutoLogin);
            dataAccess.CreateParameter(command, "Blokace", BaseDbType.Boolean, ParameterDirection.Input, false, obj.Blokace);
            

            // If the password still equals the passConst marker that AfterSelect put in,
            // ParameterModify sends the stored hash back instead. Any other value is hashed as a
            // new password.
            command = this.ParameterModify(command, obj, MethodType.UpdateRecord);
            response = new EditOperations(dataAccess).ExecInsertUpdate(this, command, obj, request.IdUzivatel, request.CheckDuplicity);

            this.AfterOperation(MethodType.UpdateRecord);
        }

        /// <summary>
        /// Slouzi pro smazani zaznamu
        /// </summary>
        private void Delete(ExecRecordRequest request, out ExecRecordResponse response)
        {
            //Kontroly pred ulozenim zmen
            if ((response = new EditOperations().CheckBeforeModifyOperations(this, request)) != null)
            {
                // Delete runs the shared pre-check on this instance, then calls DeleteById, whose
                // own checks throw instead of returning a response.
                return;
            }

            try
            {
                this.DeleteById(request.IdRecordForExec, request.IdUzivatel);

                response = new ExecRecordResponse(ExecRecordResult.Ok);
            }
            catch (ExecTroublesException ex)
            {
                // An ExecTroublesException from CheckBeforeDelete or from the delete itself
                // becomes ManyItem with its troubles. Every other exception becomes Other, and its
                // details are dropped.
                response = new ExecRecordResponse(ExecRecordResult.ManyItem, ex.Troubles);
                return;
            }
            catch (Exception)
            {
                response = new ExecRecordResponse(ExecRecordResult.Other);
                return;
            }

            // This line is reached only after a successful delete, because both catch blocks
            // return.
            this.AfterOperation(MethodType.DeleteById);
        }

        /// <summary>
        /// Vraci role uzivatele
        /// </summary>
        public override List<Role> GetRole(Uzivatel uzivatel)
        {
            // Roles come from RoleServerDataPack with the user as parent record. The cast assumes
            // that Data holds a List<Role> after LoadData.
            RoleServerDataPack dataPack = new RoleServerDataPack();
            dataPack.ParentRecord = uzivatel;
            dataPack.LoadData();
            return (List<Role>)dataPack.Data;
        }

        /// <summary>
        /// Vraci prava uzivatele k agendam
        /// </summary>
        public override List<AgendaPravoItem> GetAgendaPravo(Uzivatel uzivatel)
        {
            // The user's own agenda rights come through AgendaPravoServerDataPack in the same way
            // as roles. The cast assumes that Data holds a List<AgendaPravoItem>.
            AgendaPravoServerDataPack dataPack = new AgendaPravoServerDataPack();
            dataPack.ParentRecord = uzivatel;
            dataPack.LoadData();
            return (List<AgendaPravoItem>)dataPack.Data;
        }

        /// <summary>
        /// Vraci vysledna prava uzivatele k agendam
        /// </summary>
        public override List<AgendaPravoRealItem> GetAgendaPravoReal(Uzivatel uzivatel)
        {
            // The data pack computes the resulting rights. Afterwards only the system user's list
            // is changed.
            List<AgendaPravoRealItem> prava = new AgendaPravoServerDataPack() { ParentRecord = uzivatel }.GetAgendaPravoReal();
            // systemovy uzivatel ma vsechna prava (jako u prav k objektum, proc_ObjektPravoApply)
            if (uzivatel.IdRecord == SystemUsers.GetSystemUserId(UzivatelTypSystem.SystemovyUzivatel))
            {
                // For the system user, every item flagged IsPravo gets ResultState true, whatever
                // the data pack computed. Items that are not rights keep their loaded state.
                foreach (AgendaPravoRealItem pravo in prava.Where(p => p.IsPravo))
                {
                    pravo.LockChanging();
                    pravo.ResultState = true;
                    pravo.UnlockChanging(false);
                }
            }
            return prava;
        }

        /// <summary>
        /// Vraci prava zdedena z vyctenych roli
        /// </summary>
        /// <param name="idsRole">ID roli</param>
        public override List<AgendaPravoItem> GetAgendaPravoForInherit(List<Guid> idsRole)
        {
            // The role ids are joined as quoted, comma-separated text. For example, ids A and B
            // give 'A','B', once the trailing comma is removed below.
            StringBuilder seznamRoli = new StringBuilder();
            foreach (Guid idRole in idsRole)
            {
                seznamRoli.Append("'" + idRole.ToString() + "',");
            }

            // An empty id list would leave an empty string, so a newly generated id is sent
            // instead. A fresh random id is not expected to match any stored role, so the result
            // is empty.
            if (seznamRoli.Length == 0)
            {
                seznamRoli.Append("'" + Guid.NewGuid() + "'");
            }
            else
            {
                seznamRoli.Remove(seznamRoli.Length - 1, 1);
            }

            DbCommand command = dataAccess.CreateCommandProc("proc_AgendaPravoRoleSelectByIDList");
            // The whole list goes to the procedure as one unbounded string parameter.
            dataAccess.CreateParameterString(command, "sSeznamRoli", BaseDbType.String, Int32.MaxValue, ParameterDirection.Input, false, seznamRoli.ToString());

            List<AgendaPravoItem> data = new List<AgendaPravoItem>();
            dataAccess.ExecuteReader(command, reader =>
            {
                int POS_KeyField = reader.GetOrdinal("KeyField");
                int POS_ParentField = reader.GetOrdinal("ParentField");
                int POS_ColumnAlias = reader.GetOrdinal("ColumnAlias");
                int POS_Imageindex = reader.GetOrdinal("Imageindex");
                int POS_Sort = reader.GetOrdinal("Sort");
                int POS_IsPrvek = reader.GetOrdinal("IsPrvek");
                int POS_IsPravo = reader.GetOrdinal("IsPravo");
                int POS_IsAgenda = reader.GetOrdinal("IsAgenda");
                int POS_IsSkupina = reader.GetOrdinal("IsSkupina");
                int POS_IdSkupina = reader.GetOrdinal("IdSkupina");
                int POS_IdAgenda = reader.GetOrdinal("IdAgenda");
                int POS_IdPravoTyp = reader.GetOrdinal("IdPravoTyp");
                int POS_IdPrvek = reader.GetOrdinal("IdPrvek");
                int POS_Zavislost = reader.GetOrdinal("Zavislost");
                int POS_ResultState = reader.GetOrdinal("ResultState");
                int POS_OptionDirect = reader.GetOrdinal("OptionDirect");
                int POS_EditableDirect = reader.GetOrdinal("EditableDirect");
                int POS_VisibleDirect = reader.GetOrdinal("VisibleDirect");
                RowDataReader dataReader = new RowDataReader(reader);

                while (dataReader.ReadNext && reader.Read())
                {
                    // The item is built from the tree and flag columns. The id columns are read as
                    // int?, so DBNull becomes null, and no user column definition or extra text is
                    // attached.
                    AgendaPravoItem item = new AgendaPravoItem(dataReader.Get<string>(POS_KeyField), dataReader.Get<string>(POS_ParentField), dataReader.Get<string>(POS_ColumnAlias), dataReader.Get<int>(POS_Imageindex), dataReader.Get<int>(POS_Sort), dataReader.Get<bool>(POS_IsPrvek), dataReader.Get<bool>(POS_IsPravo), dataReader.Get<bool>(POS_IsAgenda), dataReader.Get<bool>(POS_IsSkupina), dataReader.Get<int>(POS_IdSkupina), dataReader.Get<int?>(POS_IdAgenda), dataReader.Get<int?>(POS_IdPravoTyp), dataReader.Get<int?>(POS_IdPrvek), dataReader.Get<int?>(POS_Zavislost), (UzivatelskySloupecDefinice)null, (string)null);
                    item.LockChanging();
                    // The four state columns are nullable booleans, so a null in the database
                    // stays null instead of becoming false.
                    item.ResultState = dataReader.Get<bool?>(POS_ResultState);
                    item.OptionDirect = dataReader.Get<bool?>(POS_OptionDirect);
                    item.EditableDirect = dataReader.Get<bool?>(POS_EditableDirect);
                    item.VisibleDirect = dataReader.Get<bool?>(POS_VisibleDirect);
                    item.UnlockChanging(false);
                    data.Add(item);
                }
            });

            return data;
        }

        /// <summary>
        /// Vraci uzivatelskou konfiguraci
        /// </summary>
        public override UserConfig GetUserConfig(Uzivatel uzivatel)
        {
            DbCommand command = dataAccess.CreateCommandProc("proc_UzivatelConfigSelect");
            // IdRecordForDataLoad, History and CasZmeny together select the configuration that
            // belongs to the exact version of the user object passed in.
            dataAccess.CreateParameter(command, "ID_Uzivatel", BaseDbType.Guid, ParameterDirection.Input, false, uzivatel.IdRecordForDataLoad);
            dataAccess.CreateParameter(command, "History", BaseDbType.Boolean, ParameterDirection.Input, false, uzivatel.History);
            dataAccess.CreateParameter(command, "CasZmeny", BaseDbType.DateTime, ParameterDirection.Input, false, uzivatel.CasZmeny);

            Dictionary<string, string> values = new Dictionary<string, string>();
            dataAccess.ExecuteReader(command, reader =>
            {
                int POS_Parameter = reader.GetOrdinal("Parameter");
                int POS_Value = reader.GetOrdinal("Value");
                RowDataReader dataReader = new RowDataReader(reader);

                while (dataReader.ReadNext && reader.Read())
                {
                    // Dictionary.Add throws ArgumentException if the procedure returns the same
                    // Parameter twice, and ArgumentNullException if a Parameter is null.
                    values.Add(dataReader.Get<string>(POS_Parameter), dataReader.Get<string>(POS_Value));
                }
            });

            // With no rows, UserConfig receives an empty dictionary.
            return new UserConfig(values);
        }

        /// <summary>
        /// Get and GetRecords call this hook for every user they load, after the regular fields and
        /// user columns are set.
        /// </summary>
        protected override Uzivatel AfterSelect(Uzivatel obj, MethodType typ, DbDataReader reader)
        {
            obj.LockChanging();
            // For users checked against the database, both Password and PasswordCheck are replaced
            // by passConst, so the object never carries the stored value. Domain-validated users
            // keep the loaded value.
            if (!obj.Overovani_NT)
            {
                obj.Password = passConst;
                obj.PasswordCheck = passConst;
            }

            // SystemTyp is read by name from the raw reader. DBNull maps to null, and any other
            // number is cast to UzivatelTypSystem as it stands.
            int? systemTyp = reader["SystemTyp"] != DBNull.Value ? (int?)reader["SystemTyp"] : null;
            obj.SystemTyp = (UzivatelTypSystem?)systemTyp;
            obj.UnlockChanging(false);
            return obj;
        }

        /// <summary>
        /// Prihlaseni uzivatele dle typu prihlaseni
        /// </summary>
        protected override Uzivatel LogUserIn(LoginInformation info, UserLogDetail detail, out Guid? idOsoba)
        {
            // idOsoba and the result start as null, so a LogType that matches no case returns
            // null.
            idOsoba = null;
            Uzivatel retUser = null;

            // LOGIN TYPE
            switch (info.LogType)
            {
                case LoginType.UserNamePassword:
                    bool overovaniDomain = false;
                    bool autoLogin = false;

                    // DOMAIN OR DATABASE VALIDATION
                    if (this.CheckLogin(info.UserName, out overovaniDomain, out autoLogin))
                    {
                        // The login exists in the database. Domain-validated users go to the
                        // domain check with bravavelDomain false, and all others are checked by
                        // password hash.
                        if (overovaniDomain)
                        {
                            retUser = this.LogUserInNTDomain(info.UserName, info.DomainName, info.Password, false, detail, out idOsoba);
                        }
                        else
                        {
                            retUser = this.LogUserInUserNamePassword(info.UserName, info.Password, detail, out idOsoba);
                        }
                    }
                    else
                    {
                        // A login the database does not know is still tried against the domain,
                        // with bravavelDomain true. That flag lets LogUserInNTDomain look up a
                        // person id from directory attributes afterwards.
                        retUser = this.LogUserInNTDomain(info.UserName, info.DomainName, info.Password, true, detail, out idOsoba);
                    }
                    break;

                case LoginType.IdPin:
                    // The remaining login types return straight from their helpers. Each helper
                    // ends in LoginCore, which throws on return codes -1 to -5; the fingerprint
                    // route throws earlier when no template matches.
                    return this.LogUserInIdPin(info.ID, info.PIN, detail, out idOsoba);

                case LoginType.NTUser:
                    return this.LogUserInNTDomainActualUser(info.UserName, detail, out idOsoba);

                case LoginType.Card:
                    return this.LogUserInCard(info.Card, info.PIN, detail, out idOsoba);

                case LoginType.FingerPrint:
                    return this.LogUserInFingerPrint(info.FingerPrint, detail, out idOsoba);
            }

            return retUser;
        }

        /// <summary>
        /// Metoda pro zjisteni platnosti prihlaseni pro dany login
        /// </summary>
        public override bool CheckLogin(string login, out bool overovaniDomain, out bool autoLogin)
        {
            // The reader callback may run once or not at all. If it never runs, userId stays null
            // and the method returns false with both flags false.
            Guid? userId = null;
            overovaniDomain = false;
            bool overovaniDomainTmp = false;
            bool autoLoginTmp = false;

            DbCommand command = dataAccess.CreateCommandProc("proc_UzivatelCheckLogin");
            dataAccess.CreateParameterReturn(command);
            dataAccess.CreateParameterString(command, "Login", BaseDbType.String, 100, ParameterDirection.Input, false, login);

            dataAccess.ExecuteReader(command, dataReader =>
            {
                userId = dataReader.Get<Guid?>("ID_Uzivatel");
                overovaniDomainTmp = dataReader.Get<bool>("Overovani_NT");
                autoLoginTmp = dataReader.Get<bool>("AutoLogin");
            });

            overovaniDomain = overovaniDomainTmp;
            // autoLogin is reported only for users who also use domain validation. For example,
            // Overovani_NT false with AutoLogin true gives false.
            autoLogin = overovaniDomainTmp && autoLoginTmp;
            // Returns true only when the procedure returned a non-null ID_Uzivatel.
            return userId != null;
        }


        private Uzivatel LogUserInNTDomain(string userName, string domainName, string password, bool bravavelDomain, UserLogDetail detail, out Guid? idOsoba)
        {
            // The directory entry targets DC=domainName with the given credentials. Nothing is
            // sent until RefreshCache runs.
            DirectoryEntry entry = new DirectoryEntry(string.Format("LDAP://DC={0}", domainName), userName, password);

            try
            {
                // RefreshCache forces the bind, so wrong credentials or an unreachable domain fail
                // here. All such failures are reported as the generic login error.
                entry.RefreshCache();
            }
            catch (Exception)
            {
                throw new UserLogLoginException("Echo_Error_UserLogLoginError");
            }

            Uzivatel oUzivatel = null;
            try
            {
                var e = entry.Guid;//Jen kvuli throw System.DirectoryServices.DirectoryServicesCOMException
                
                // Once the directory has accepted the credentials, the same procedure as the
                // current-Windows-user path is called, with the extra bBravavelDomain flag.
                DbCommand command = dataAccess.CreateCommandProc("proc_UzivatelLogInOutNTDomain");
                dataAccess.CreateParameterReturn(command);
                dataAccess.CreateParameterString(command, "sLogin", BaseDbType.String, 100, ParameterDirection.Input, false, userName);
                dataAccess.CreateParameterString(command, "sDetail", BaseDbType.String, 1000, ParameterDirection.Input, false, detail.ToString());
                dataAccess.CreateParameter(command, "bBravavelDomain", BaseDbType.Boolean, ParameterDirection.Input, false, bravavelDomain);
                // qIdUzivatel is InputOutput and starts as DBNull. qIdOsoba is Output only.
                // LoginCore reads both after the procedure runs.
                dataAccess.CreateParameter(command, "qIdUzivatel", BaseDbType.Guid, ParameterDirection.InputOutput, false, DBNull.Value);
                dataAccess.CreateParameter(command, "qIdOsoba", BaseDbType.Guid, ParameterDirection.Output, true, DBNull.Value);

                oUzivatel = this.LoginCore(command, out idOsoba);

                // The extra person lookup runs only for a login the database did not know, and
                // only when LoginCore returned a user.
                if (oUzivatel != null && bravavelDomain)
                {
                    GlobalConfigSystemServerDataPack dataPack = new GlobalConfigSystemServerDataPack();
                    // The global configuration record with this fixed id is loaded, with the
                    // signed-in user as changer, to read the three directory setting names.
                    dataPack.ParentRecord = new GlobalniKonfiguraceService().Get(new Guid("11111111-1111-1111-1111-111111111111"), oUzivatel.IdRecord, false);
                    dataPack.LoadData();
                    var testDomain = (dataPack.Data as GlobalConfigSystem).DomainLoginName;
                    var domainAttribute = (dataPack.Data as GlobalConfigSystem).DomainAttribute;
                    var bravavelAttribute = (dataPack.Data as GlobalConfigSystem).BravavelAttribute;

                    // All three settings must be non-empty. Otherwise idOsoba keeps the value that
                    // LoginCore returned.
                    if (!string.IsNullOrEmpty(domainAttribute)
                        && !string.IsNullOrEmpty(bravavelAttribute) && !string.IsNullOrEmpty(testDomain))
                    {
                        // Any failure inside this block is swallowed and leaves idOsoba as
                        // LoginCore set it. That includes no search match, where FindOne returns
                        // null, and a missing attribute. If the lookup completes, its result
                        // replaces idOsoba even when that result is null.
                        try
                        {
                            // The search runs under CN=Users with secure authentication. The
                            // filter matches users whose testDomain attribute equals the escaped
                            // login; for example, testDomain sAMAccountName and login user1 give
                            // (&(objectClass=user)(sAMAccountName=user1)).
                            DirectoryEntry newEntry = new DirectoryEntry(string.Format("LDAP://DC={0}/CN=Users", domainName), userName, password, AuthenticationTypes.Secure);
                            DirectorySearcher newSearch = new DirectorySearcher(newEntry);
                            newSearch.Filter = "(&(objectClass=user)(" + testDomain + "=" + EscapeLdapFilterValue(userName) + "))";
                            SearchResult newResult = newSearch.FindOne();
                            DirectoryEntry newUser = newResult.GetDirectoryEntry();
                            // The found user's domainAttribute value is matched against the person
                            // parameter named by bravavelAttribute to obtain the person id.
                            string identAttrValue = newUser.Properties[domainAttribute].Value.ToString();
                            idOsoba = GetIdOsoba(bravavelAttribute, identAttrValue);
                        }
                        catch (Exception)
                        {
                        }
                    }
                }


                return oUzivatel;
            }
            catch (System.DirectoryServices.DirectoryServicesCOMException)
            {
                // A DirectoryServicesCOMException from the block above becomes the generic login
                // error. Other exceptions, including UserLogLoginException from LoginCore, pass
                // through unchanged.
                throw new UserLogLoginException("Echo_Error_UserLogLoginError");
            }
        }

        private static string EscapeLdapFilterValue(string value)
        {
            // Null or empty input is returned unchanged.
            if (string.IsNullOrEmpty(value))
            {
                return value;
            }

            // Characters with special meaning in LDAP filters become a backslash and two hex
            // digits. The backslash is replaced first, so the backslashes added by later
            // replacements are not escaped again. For example, a(b)* becomes a\28b\29\2a.
            return value.Replace("\\", "\\5c").Replace("*", "\\2a").Replace("(", "\\28").Replace(")", "\\29").Replace("\0", "\\00");
        }

        private Guid? GetIdOsoba(string bravavelAttribute, string identAttrValue)
        {
            // Returns the first row's ID_Osoba. It returns null when there is no row or the column
            // is null.
            Guid? retGuid = null;

            DbCommand command = dataAccess.CreateCommandProc("proc_OsobaParameterSelectId");
            dataAccess.CreateParameterReturn(command);
            dataAccess.CreateParameterString(command, "BravavelAttribute", BaseDbType.String, 1000, ParameterDirection.Input, false, bravavelAttribute);
            dataAccess.CreateParameterString(command, "Value", BaseDbType.String, 1000, ParameterDirection.Input, false, identAttrValue);

            dataAccess.ExecuteReader(command, reader =>
            {
                RowDataReader dataReader = new RowDataReader(reader);
                if (dataReader.ReadNext && reader.Read())
                {
                    retGuid = dataReader.Get<Guid?>("ID_Osoba");
                }
            });

            return retGuid;
        }

        /// <summary>
        /// Loads every stored template and asks the matcher to identify the given template among
        /// them. It returns the id of the person who owns the matching template.
        /// </summary>
        public Guid? GetIdOsobaFP(byte[] template)
        {
            Guid? retGuid = null;

            // The keys are byte arrays, which compare by reference, so every row gets its own
            // entry even when two templates hold equal bytes.
            Dictionary<byte[], Guid> otiskyPrikladu = LoadOtisky();

            UFMatcher matcher = new UFMatcher();

            // The size array lines up by index with the template array. For example, three
            // templates of 400, 380 and 410 bytes give sizes {400, 380, 410}.
            byte[][] _testTemplates = otiskyPrikladu.Keys.ToArray();
            int[] _testTemplateSize = new int[otiskyPrikladu.Count];
            for (int i = 0; i < otiskyPrikladu.Count; i++)
            {
                _testTemplateSize[i] = _testTemplates[i].Length;
            }

            int outIndex = -1;
            // Keys.ToArray is called again here and for the lookup below. The dictionary does not
            // change in between, so all three arrays share the same order and outIndex points into
            // the same sequence. The value 5000 is passed to the matcher as given.
            UFM_STATUS status = matcher.IdentifyMT(template, template.Length, otiskyPrikladu.Keys.ToArray(), _testTemplateSize, otiskyPrikladu.Count, 5000, out outIndex);

            // A match needs an OK status and an index other than -1. For example, outIndex 1
            // returns the person id stored with the second template; otherwise null is returned.
            if (status == UFM_STATUS.OK && outIndex != -1)
            {
                retGuid = otiskyPrikladu[otiskyPrikladu.Keys.ToArray()[outIndex]];
            }

            return retGuid;
        }

        private Uzivatel LogUserInFingerPrint(byte[] template, UserLogDetail detail, out Guid? idOsoba)
        {
            // The person is identified first, and only a match reaches the database.
            idOsoba = this.GetIdOsobaFP(template);

            if (idOsoba != null)
            {
                DbCommand command = dataAccess.CreateCommandProc("proc_UzivatelLogInOutFP");
                dataAccess.CreateParameterReturn(command);
                dataAccess.CreateParameterString(command, "sDetail", BaseDbType.String, 1000, ParameterDirection.Input, false, detail.ToString());
                dataAccess.CreateParameter(command, "qIdUzivatel", BaseDbType.Guid, ParameterDirection.InputOutput, false, DBNull.Value);
                // Unlike the other login routes, qIdOsoba goes in as InputOutput and carries the
                // matched person id into the procedure.
                dataAccess.CreateParameter(command, "qIdOsoba", BaseDbType.Guid, ParameterDirection.InputOutput, true, idOsoba);

                return LoginCore(command, out idOsoba);
            }
            else
            {
                // When no template matches, the fingerprint error is thrown before any procedure
                // call.
                throw new UserLogLoginException("Echo_Error_UserLogFingerPrintError");
            }            
        }

        private Uzivatel LogUserInUserNamePassword(string login, string password, UserLogDetail detail, out Guid? idOsoba)
        {
            // The password is hashed with CommonService.CreatePassHash before it is sent, so the
            // procedure compares it with the hash that ParameterModify stored.
            DbCommand command = dataAccess.CreateCommandProc("proc_UzivatelLogInOut");
            dataAccess.CreateParameterReturn(command);
            dataAccess.CreateParameterString(command, "sLogin", BaseDbType.String, 100, ParameterDirection.Input, false, login);
            dataAccess.CreateParameterString(command, "sPassword", BaseDbType.String, 1024, ParameterDirection.Input, false, new CommonService().CreatePassHash(password));
            dataAccess.CreateParameterString(command, "sDetail", BaseDbType.String, 1000, ParameterDirection.Input, false, detail.ToString());
            dataAccess.CreateParameter(command, "qIdUzivatel", BaseDbType.Guid, ParameterDirection.InputOutput, false, DBNull.Value);
            dataAccess.CreateParameter(command, "qIdOsoba", BaseDbType.Guid, ParameterDirection.Output, true, DBNull.Value);

            return LoginCore(command, out idOsoba);
        }

        private Uzivatel LogUserInCard(string card, string pin, UserLogDetail detail, out Guid? idOsoba)
        {
            // A card login passes the card number and a PIN parameter sized to 4 characters, and
            // it shares the output parameter layout of the other routes.
            DbCommand command = dataAccess.CreateCommandProc("proc_UzivatelLogInOutCard");
            dataAccess.CreateParameterReturn(command);
            dataAccess.CreateParameterString(command, "sCard", BaseDbType.String, 100, ParameterDirection.Input, false, card);
            dataAccess.CreateParameterString(command, "sPin", BaseDbType.String, 4, ParameterDirection.Input, false, pin);
            dataAccess.CreateParameterString(command, "sDetail", BaseDbType.String, 1000, ParameterDirection.Input, false, detail.ToString());
            dataAccess.CreateParameter(command, "qIdUzivatel", BaseDbType.Guid, ParameterDirection.InputOutput, false, DBNull.Value);
            dataAccess.CreateParameter(command, "qIdOsoba", BaseDbType.Guid, ParameterDirection.Output, true, DBNull.Value);

            return LoginCore(command, out idOsoba);

        }

        private Uzivatel LogUserInIdPin(string id, string pin, UserLogDetail detail, out Guid? idOsoba)
        {
            // An ID and PIN login uses the same parameter layout as the card route, with the ID in
            // place of the card number.
            DbCommand command = dataAccess.CreateCommandProc("proc_UzivatelLogInIdPin");
            dataAccess.CreateParameterReturn(command);
            dataAccess.CreateParameterString(command, "sId", BaseDbType.String, 100, ParameterDirection.Input, false, id);
            dataAccess.CreateParameterString(command, "sPin", BaseDbType.String, 4, ParameterDirection.Input, false, pin);
            dataAccess.CreateParameterString(command, "sDetail", BaseDbType.String, 1000, ParameterDirection.Input, false, detail.ToString());
            dataAccess.CreateParameter(command, "qIdUzivatel", BaseDbType.Guid, ParameterDirection.InputOutput, false, DBNull.Value);
            dataAccess.CreateParameter(command, "qIdOsoba", BaseDbType.Guid, ParameterDirection.Output, true, DBNull.Value);

            return LoginCore(command, out idOsoba);
        }

        private Uzivatel LogUserInNTDomainActualUser(string userName, UserLogDetail detail, out Guid? idOsoba)
        {
            // This route uses the same procedure as the domain path, but without bBravavelDomain.
            // Only the user name and detail are passed, and no directory call is made here.
            DbCommand command = dataAccess.CreateCommandProc("proc_UzivatelLogInOutNTDomain");
            dataAccess.CreateParameterReturn(command);
            dataAccess.CreateParameterString(command, "sLogin", BaseDbType.String, 100, ParameterDirection.Input, false, userName);
            dataAccess.CreateParameterString(command, "sDetail", BaseDbType.String, 1000, ParameterDirection.Input, false, detail.ToString());
            dataAccess.CreateParameter(command, "qIdUzivatel", BaseDbType.Guid, ParameterDirection.InputOutput, false, DBNull.Value);
            dataAccess.CreateParameter(command, "qIdOsoba", BaseDbType.Guid, ParameterDirection.Output, true, DBNull.Value);

            return LoginCore(command, out idOsoba);
        }

        private Uzivatel LoginCore(DbCommand command, out Guid? idOsoba)
        {
            // connectionWasClosed records whether this method opened the connection. The finally
            // block then closes only a connection it opened itself and leaves a caller's open
            // connection as it was.
            idOsoba = null;
            Uzivatel oUzivatel = null;
            bool connectionWasClosed = false;


            try
            {
                if (dataAccess.Connection.State != ConnectionState.Open)
                {
                    dataAccess.Connection.Open();
                    connectionWasClosed = true;
                }

                dataAccess.ExecuteNonQuery(command);

                // The return code decides the outcome. Codes -1 to -5 throw with the message keys
                // below, and any other value counts as success.
                int returnValue = (int)command.Parameters["@RETURN_VALUE"].Value;
                switch (returnValue)
                {
                    case -1: throw new UserLogLoginException("Echo_Error_UserLogLoginError");
                    case -2: throw new UserLogLoginException("Echo_Error_UserLogValidityError");
                    case -3: throw new UserLogLoginException("Echo_Error_UserLogFingerPrintError");
                    case -4: throw new UserLogLoginException("Echo_Error_UserLogFPValidityError");
                    case -5: throw new UserLogLoginException("Echo_Error_UserLogCardValidityError");
                    default:
                        // On success, qIdUzivatel gives the signed-in user's id and qIdOsoba gives
                        // the person id, which may be null.
                        Guid logedId = dataAccess.GetParamValue<Guid>(command.Parameters, "qIdUzivatel");
                        idOsoba = dataAccess.GetParamValue<Guid?>(command.Parameters, "qIdOsoba");
                        // The user is loaded with its own id as changer, so the returned object
                        // has been through AfterSelect and carries the masked password.
                        oUzivatel = this.Get(logedId, logedId, false);
                        break;
                }
            }
            catch (Exception ex)
            {
                throw ex;
            }
            finally
            {
                // The connection is closed only when it is not already closed and only if this
                // method opened it.
                if (dataAccess.Connection.State != ConnectionState.Closed)
                {
                    if (connectionWasClosed)
                    {
                        dataAccess.Connection.Close();
                    }
                }
            }

            return oUzivatel;
        }

        /// <summary>
        /// Slouzi pro provadeni logout operaci
        /// </summary>
        protected override void LogUserOut(Guid idUser, UserLogDetail detail)
        {
            // Logout calls the same procedure as password login but sends only qIdUzivatel,
            // holding the user's id, and the detail. No sLogin or sPassword parameter is created.
            DbCommand command = dataAccess.CreateCommandProc("proc_UzivatelLogInOut");
            dataAccess.CreateParameterReturn(command);
            dataAccess.CreateParameter(command, "qIdUzivatel", BaseDbType.Guid, ParameterDirection.InputOutput, false, idUser);
            dataAccess.CreateParameterString(command, "sDetail", BaseDbType.String, 1000, ParameterDirection.Input, false, detail.ToString());

            bool connectionWasClosed = false;

            // The same open and close pattern as LoginCore, so a connection opened by a caller
            // stays open.
            try
            {
                if (dataAccess.Connection.State != ConnectionState.Open)
                {
                    dataAccess.Connection.Open();
                    connectionWasClosed = true;
                }

                dataAccess.ExecuteNonQuery(command);
            }
            catch (Exception ex)
            {
                // A failure is rethrown as a new Exception that keeps the original as its inner
                // exception.
                throw new Exception(ex.Message, ex);
            }
            finally
            {
                if (dataAccess.Connection.State != ConnectionState.Closed)
                {
                    if (connectionWasClosed)
                    {
                        dataAccess.Connection.Close();
                    }
                }
            }
        }

        /// <summary>
        /// Kontrola uzivatele pred ulozenim
        /// </summary>
        protected override void CheckBeforeInsert(Uzivatel obj, Guid idUzivatel)
        {
            // The restore path uses this throwing variant. A duplicate login throws first, then an
            // exceeded license; neither message is "Duplicity", so RestoreRecord rethrows both.
            if (!new UzivatelService().IsUniqueLogin(obj.Login, obj.IdRecord))
            {
                throw new Exception("Duplicate user name");
            }

            if (!LicenseCheck())
            {
                throw new Exception("License param exceeded");
            }
        }

        private bool LicenseCheck()
        {
            // A license that is not OK fails the check outright, without reading any parameter.
            if (LicenseChecker.ObjectLCh.LicenseOk)
            {
                // The licensed user count is read from the Core module, reduced by one, and passed
                // as text to CoreLicenceCheckParams.Check. For example, a license value of 10 is
                // checked as "9". Convert.ToInt32 throws on non-numeric text and returns 0 for
                // null.
                var activeCountStr = LicenseChecker.ObjectLCh.LicenseActual.GetParameterValue("Core", "UserCount");
                var activeCount = System.Convert.ToInt32(activeCountStr);
                activeCount -= 1;
                CoreLicenceCheckParams checkPars = new BRILAVIO.BriroVio.Server.CoreService.CoreLicenceCheckParams();
                bool check = checkPars.Check("UserCount", activeCount.ToString());
                return check;
                
            }
            else
                return false;
        }


        /// <summary>
        /// Kontrola uzivatele pred ulozenim
        /// </summary>
        protected override ExecRecordResponse CheckBeforeInsert(Uzivatel obj, Guid idUzivatel, ExecRecordResponse response)
        {
            // The incoming response is ignored. The checks run in order and the first failure
            // wins: backslash in the login, then at sign, then duplicate login, then license. For
            // example, a login containing both \ and @ reports only the backslash.
            response = null;
            // obj.Login must not be null here, because Contains is called on it directly.
            if (obj.Login.Contains("\\"))
            {
                // For a forbidden character, the troubles object names that character. The
                // duplicate case passes the login instead, and the license failure carries no
                // troubles at all.
                response = new ExecRecordResponse(ExecRecordResult.ManyItem, new UzivatelExecRecordTroubles(null, false, @"\"));
            }
            else if (obj.Login.Contains("@"))
            {
                response = new ExecRecordResponse(ExecRecordResult.ManyItem, new UzivatelExecRecordTroubles(null, false, "@"));
            }
            else if (!new UzivatelService().IsUniqueLogin(obj.Login, obj.IdRecord))
            {
                response = new ExecRecordResponse(ExecRecordResult.ManyItem, new UzivatelExecRecordTroubles(obj.Login, false, null));
            }
            else if (!LicenseCheck())
            {
                response = new ExecRecordResponse(ExecRecordResult.LicenseFailed);
            }
            return response;
        }

        /// <summary>
        /// Kontrola uzivatele pred smazanim
        /// </summary>
        protected override void CheckBeforeDelete(Guid id, Guid idUzivatel)
        {
            // A user cannot delete the account they are acting with. The troubles object carries
            // the self-delete flag.
            if (id.Equals(idUzivatel))
            {
                throw new ExecTroublesException(new UzivatelExecRecordTroubles(null, true, null), "Self delete");
            }

            // Ids registered in SystemUsers cannot be deleted either. This check runs only after
            // the self-delete check.
            if (SystemUsers.ContainsId(id))
            {
                throw new ExecTroublesException(new UzivatelExecRecordTroubles(true), "System user");
            }
        }

        /// <summary>
        /// Kontrola uzivatele pred zmenou
        /// </summary>
        protected override ExecRecordResponse CheckBeforeUpdate(Uzivatel obj, Guid idUzivatel, ExecRecordResponse response)
        {
            // Same order and results as the response-based insert check, but without the license
            // check. obj.Login must not be null.
            response = null;

            if (obj.Login.Contains("\\"))
            {
                response = new ExecRecordResponse(ExecRecordResult.ManyItem, new UzivatelExecRecordTroubles(null, false, "\\"));
            }
            else if (obj.Login.Contains("@"))
            {
                response = new ExecRecordResponse(ExecRecordResult.ManyItem, new UzivatelExecRecordTroubles(null, false, "@"));
            }
            else if (!new UzivatelService().IsUniqueLogin(obj.Login, obj.IdRecord))
            {
                response = new ExecRecordResponse(ExecRecordResult.ManyItem, new UzivatelExecRecordTroubles(obj.Login, false, null));
            }

            return response;
        }

        protected override DbCommand ParameterModify(DbCommand command, Uzivatel obj, MethodType typ)
        {
            // Only InsertOrUpdate and UpdateRecord change the command. Every other method type
            // returns the command untouched.
            switch (typ)
            {
                case MethodType.InsertOrUpdate:
                    // A null or empty password is stored as an empty string, not as a hash of
                    // nothing.
                    command.Parameters["@Password"].Value = string.IsNullOrEmpty(obj.Password) ? "" : new CommonService().CreatePassHash(obj.Password);
                    break;

                case MethodType.UpdateRecord:
                    // If passConst comes back, the password has not changed since AfterSelect
                    // masked it.
                    if (obj.Password != passConst)
                    {
                        command.Parameters["@Password"].Value = string.IsNullOrEmpty(obj.Password) ? "" : new CommonService().CreatePassHash(obj.Password);
                    }
                    else
                    {
                        // The stored hash is read back through a fresh service on the shared
                        // default data access and sent unchanged, so the existing password
                        // survives the update.
                        command.Parameters["@Password"].Value = new UzivatelService().GetPassword(obj.IdRecord);
                    }

                    break;
            }
            return command;
        }

        /// <summary>
        /// Reads the Password column of the live row, using an empty changer id and history false.
        /// No row gives an empty string.
        /// </summary>
        private string GetPassword(Guid idUzivatel)
        {
            DbCommand command = dataAccess.CreateCommandProc("proc_UzivatelSelect");
            dataAccess.CreateParameter(command, "ID_Uzivatel", BaseDbType.Guid, ParameterDirection.Input, false, idUzivatel);
            dataAccess.CreateParameter(command, "ID_Zmenil", BaseDbType.Guid, ParameterDirection.Input, false, Guid.Empty);
            dataAccess.CreateParameter(command, "History", BaseDbType.Boolean, ParameterDirection.Input, false, false);

            string password = string.Empty;
            var uzivatelskeSloupce = new CommonService().GetUzivatelskeSloupce(agendaId);

            dataAccess.ExecuteReader(command, reader =>
            {
                RowDataReader dataReader = new RowDataReader(reader);

                if (dataReader.ReadNext && reader.Read())
                {
                    password = dataReader.Get<string>("Password");
                }
            });

            return password;
        }

        /// <summary>
        /// Slouzi pro overeni zda jiz existuje uzivatelske jmeno.
        /// </summary>
        /// <param name="login">Login uzivatele</param>
        private bool IsUniqueLogin(string login, Guid idRecord)
        {
            // The record's own id is passed along with the login. If the procedure returns no row,
            // retValue stays true and the login counts as unique.
            bool retValue = true;
            DbCommand command = dataAccess.CreateCommandProc("proc_UzivatelIsUniqueLogin");
            dataAccess.CreateParameterString(command, "sLoginName", BaseDbType.String, 100, ParameterDirection.Input, false, login);
            dataAccess.CreateParameter(command, "qIdRecord", BaseDbType.Guid, ParameterDirection.Input, false, idRecord);

            dataAccess.ExecuteReader(command, dataReader =>
            {
                retValue = dataReader.Get<bool>("isUnique");
            });

            return retValue;
        }
        #endregion


        #region BBMASTER
        /// <summary>
        /// Counts the users whose SystemTyp is null, so system accounts are left out. The count is
        /// returned as text, or as an empty string when no row is read.
        /// </summary>
        internal string GetUserCount()
        {
            string retValue = string.Empty;
            // This is plain SQL text, not a stored procedure. The cast to nvarchar lets the count
            // be read with Get<string>.
            DbCommand command = dataAccess.CreateCommandText("SELECT Cast(count(*) as nvarchar) AS UserCount FROM Uzivatel WHERE SystemTyp IS NULL");

            dataAccess.ExecuteReader(command, dataReader =>
            {
                var dr = new RowDataReader(dataReader);
                if (dr.ReadNext && dataReader.Read())
                {
                    retValue = dr.Get<string>("UserCount");
                }
            });

            return retValue;
        }
        #endregion


        #region OVERENI OTISKU

        /// <summary>
        /// Reads every stored biometric template with its person id, using the templates as keys.
        /// GetIdOsobaFP reloads this full set on every fingerprint login.
        /// </summary>
        public Dictionary<byte[],Guid> LoadOtisky()
        {
            DbCommand command = dataAccess.CreateCommandProc("proc_BiometrieSelectAll");

            Dictionary<byte[],Guid> data = new Dictionary<byte[], Guid>();

            dataAccess.ExecuteReader(command, reader =>
            {
                int POS_Template = reader.GetOrdinal("Template");
                int POS_ID_Osoba = reader.GetOrdinal("ID_Osoba");

                RowDataReader dataReader = new RowDataReader(reader);

                while (dataReader.ReadNext && reader.Read())
                {
                    // A person with several templates gets one entry per template, all pointing to
                    // the same person id.
                    data.Add(dataReader.Get<byte[]>(POS_Template), dataReader.Get<Guid>(POS_ID_Osoba));
                }
            });

            return data;
        }

        #endregion
        
        #region IAgendaService Members

        /// <summary>
        /// The explicit interface members just forward to the base implementations.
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
