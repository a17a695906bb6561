/*
 * Loads and saves device-manager records (SpravceZarizeni) through stored procedures, and routes
 * generic ExecRecord requests to the matching private insert, update or delete. Every database
 * call goes through the dataAccess field, which either constructor or the DataAccess property
 * sets. The read paths build each item between LockChanging and UnlockChanging(false), copy the
 * user-defined columns listed for this agenda, and pass the item through AfterSelect. The write
 * paths fill parameters from the record, let ParameterModify convert the IP address text, hand the
 * command to EditOperations and then call AfterOperation. RestoreRecord reads a historical version
 * with Get and reinserts it through the private Insert overload.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Data.Common;
using System.Data;

using BRILAVIO.BriroVio.Client.Access;
using BRILAVIO.BriroVio.Server.BaseDbObjects;
using BRILAVIO.BriroVio.Server.BaseDbObjects.BaseClientObjects;
using BRILAVIO.BriroVio.Client.BaseObjects;
using BRILAVIO.BriroVio.Server.GlobalService;
using BRILAVIO.BriroVio.Client.Global;

namespace BRILAVIO.BriroVio.Server.AccessService
{
    /// <summary>
    /// Implementace třídy <see cref="SpravceZarizeni"/>
    /// </summary>
    public class SpravceZarizeniService : SpravceZarizeniClient, IAgendaService
    {
        #region Private fields

        /// <summary>
        /// ID agendy <see cref="Agendy"/>.SpravceZarizeni
        /// </summary>
        private const int agendaId = 7;

        /// <summary>
        /// DataAccess
        /// </summary>
        private BaseDataAccess dataAccess;

        #endregion
        #region Public methods

        /// <summary>
        /// Metoda pro načtení seznamu Linky na základě zadaného <see cref="SpravceZarizeni"/>
        /// </summary>
        /// <param name="spravceZarizeni">Instance <see cref="SpravceZarizeni"/></param>
        /// <returns>Seznam <see cref="KomunikacniLinka"/></returns>
        public override List<BRILAVIO.BriroVio.Client.Access.KomunikacniLinka> GetLinky(SpravceZarizeni spravceZarizeni)
        {
            // This empty list is replaced at the cast below, so the method returns whatever list
            // the data pack loaded; the explicit cast fails at run time if Data holds a different
            // type.
            List<BRILAVIO.BriroVio.Client.Access.KomunikacniLinka> retVal = new List<BRILAVIO.BriroVio.Client.Access.KomunikacniLinka>();

            SpravceLinkyServerDataPack dataPack = new SpravceLinkyServerDataPack();
            // The parent is assigned before LoadData, so the load runs with this device manager as
            // its parent record.
            dataPack.ParentRecord = spravceZarizeni;

            dataPack.LoadData();
            retVal = (List<BRILAVIO.BriroVio.Client.Access.KomunikacniLinka>)dataPack.Data;

            return retVal;
        }

        /// <summary>
        /// Metoda vrací všechny SpravceZarizeni.
        /// </summary>
        /// <returns>Seznam SpravceZarizeni</returns>
        public override List<BRILAVIO.BriroVio.Client.Access.SpravceZarizeni> GetAllSpravce()
        {
            // The procedure takes no parameters and only ID and Nazev are read, so these items
            // carry no audit fields, note, IP or port, and no user columns; AfterSelect is not
            // applied, unlike in Get and GetRecords.
            DbCommand cmd = dataAccess.CreateCommandProc("proc_SpravceZarizeniSelectAll");
            List<BRILAVIO.BriroVio.Client.Access.SpravceZarizeni> retVal = new List<BRILAVIO.BriroVio.Client.Access.SpravceZarizeni>();

            dataAccess.ExecuteReader(cmd, delegate(DbDataReader reader)
            {
                BRILAVIO.BriroVio.Client.Access.SpravceZarizeni item;
                // Column ordinals are looked up once per result set, before the row loop, so each
                // row is read by index rather than by name.
                int iId_SpravceZarizeni = reader.GetOrdinal("ID_SpravceZarizeni");
                int iNazev = reader.GetOrdinal("Nazev");

                RowDataReader rdr = new RowDataReader(reader);
                // ReadNext is tested first, and because && short-circuits, reader.Read is not
                // called once ReadNext is false; the loop ends when either check fails.
                while (rdr.ReadNext && reader.Read())
                {
                    item = new SpravceZarizeni(rdr.Get<Guid>(iId_SpravceZarizeni));
                    // Property assignments are bracketed by LockChanging and
                    // UnlockChanging(false), the same pairing used in every read loop here.
                    item.LockChanging();
                    item.Nazev = rdr.Get<string>(iNazev);
                    item.UnlockChanging(false);

                    retVal.Add(item);
                }
            });
            return retVal;
        }

        /// <summary>
        /// Modifikace commandu
        /// </summary>
        /// <param name="command">Command</param>
        /// <param name="obj">Instance modifikovaného objektu</param>
        /// <param name="typ">Typ volané metody</param>
        /// <returns>Command</returns>
        protected override DbCommand ParameterModify(DbCommand command, SpravceZarizeni obj, MethodType typ)
        {
            // retVal is the same object as command; the parameters are changed in place and that
            // same command is returned.
            DbCommand retVal = command;
            switch (typ)
            {
                case MethodType.Insert:
                case MethodType.InsertUpdate:
                case MethodType.Update:
                    {
                        // The check looks at obj.IpAddress, but the value converted is the
                        // @IpAddress parameter's current text. The write paths set that parameter
                        // to obj.IpAddress or string.Empty beforehand, so a null address leaves
                        // the empty string unconverted.
                        if (obj.IpAddress != null)
                        {
                            // převod textového řetězce na formát pro IP adresu
                            command.Parameters["@IpAddress"].Value = AccessUtils.ParseIpAddress(command.Parameters["@IpAddress"].Value.ToString());
                        }
                        break;
                    }
                // Any other method type, such as Delete or a select, returns the command
                // untouched.
                default:
                    {
                        break;
                    }
            }

            return retVal;
        }

        #endregion
        #region IAgendaService implementation: properties, methods

        /// <summary>
        /// Data access
        /// </summary>
        public BaseDataAccess DataAccess
        {
            // Replacing this instance changes the connection used by every later query and write
            // on this service object.
            get { return dataAccess; }
            set { dataAccess = value; }
        }

        /// <summary>
        /// ID agendy
        /// </summary>
        public int ID_Agenda { get { return agendaId; } }

        #endregion
        #region Konstruktory

        /// <summary>
        /// Konstruktor
        /// </summary>
        public SpravceZarizeniService()
        {
            // The parameterless constructor takes the shared BaseDataAccess.DataAccess instance.
            this.dataAccess = BaseDataAccess.DataAccess;
        }

        /// <summary>
        /// Konstruktor
        /// </summary>
        /// <param name="dataAccess">Data Access</param>
        public SpravceZarizeniService(BaseDataAccess dataAccess)
        {
            this.dataAccess = dataAccess;
        }

        #endregion
        #region Public methods: ExecRecord

        /// <summary>
        /// Insert, Update, Delete
        /// </summary>
        /// <param name="request">ExecRecordRequest</param>
        /// <param name="response">ExecRecordResponse</param>
        public override void ExecRecord(Client.Global.ExecRecordRequest request, out Client.Global.ExecRecordResponse response)
        {
            // response starts null, so an ExecType other than Insert, Update or Delete returns a
            // null response and does no database work.
            response = null;

            switch (request.ExecType)
            {
                case ExecRecordType.Insert: this.Insert(request, out response); break;
                case ExecRecordType.Update: this.Update(request, out response); break;
                case ExecRecordType.Delete: this.Delete(request, out response); break;
                default: break;
            }
        }
        #endregion
        #region Public methods: DeleteById

        /// <summary>
        /// DeleteById
        /// </summary>
        /// <param name="id">ID_SpravceZarizeni</param>
        /// <param name="idUzivatel">ID_Uzivatel</param>
        public override void DeleteById(Guid id, Guid idUzivatel)
        {
            // The inherited check runs before any command is built, so if it throws, nothing is
            // sent to the database.
            base.CheckBeforeDelete(id, idUzivatel);

            DbCommand cmd = dataAccess.CreateCommandProc("proc_SpravceZarizeniDelete");
            // The return-value parameter is added before the input parameters, the same order used
            // by every write procedure in this class.
            dataAccess.CreateParameterReturn(cmd);

            dataAccess.CreateParameter(cmd, "ID_SpravceZarizeni", BaseDbType.Guid, ParameterDirection.Input, false, id);
            dataAccess.CreateParameter(cmd, "ID_Zmenil", BaseDbType.Guid, ParameterDirection.Input, false, idUzivatel);

            EditOperations editOperations = new EditOperations(dataAccess);
            // ExecDelete receives a new record that carries only the id, not a loaded copy of the
            // stored record.
            editOperations.ExecDelete(cmd, new BRILAVIO.BriroVio.Client.Access.SpravceZarizeni(id), idUzivatel);
        }

        #endregion
        #region Public methods: Select

        /// <summary>
        /// Get
        /// </summary>
        /// <param name="id">ID_SpravceZarizeni</param>
        /// <param name="idUzivatel">ID příhlášeného uživatele</param>
        /// <param name="history">True pokud mají být vráceny záznamy z historie, false pokud nemají</param>
        /// <returns>SpravceZarizeni</returns>
        public override SpravceZarizeni Get(Guid id, Guid idUzivatel, bool history)
        {
            // Reads a single record by id. The user id is sent as ID_Zmenil, and the History flag
            // selects historical rows.
            DbCommand cmd = dataAccess.CreateCommandProc("proc_SpravceZarizeniSelect");

            dataAccess.CreateParameter(cmd, "ID_SpravceZarizeni", BaseDbType.Guid, ParameterDirection.Input, false, id);
            dataAccess.CreateParameter(cmd, "ID_Zmenil", BaseDbType.Guid, ParameterDirection.Input, false, idUzivatel);
            dataAccess.CreateParameter(cmd, "History", BaseDbType.Boolean, ParameterDirection.Input, false, history);

            List<SpravceZarizeni> retVal = new List<SpravceZarizeni>();

            CommonService commonService = new CommonService();
            // Only the keys of this map are used: they decide which result columns are copied into
            // the item as user columns.
            Dictionary<string, bool> uzivatelskeSloupce = commonService.GetUzivatelskeSloupce(agendaId);

            dataAccess.ExecuteReader(cmd, delegate(DbDataReader reader)
            {
                SpravceZarizeni item;
                
                RowDataReader rdr = new RowDataReader(reader);
                while (rdr.ReadNext && reader.Read())
                {
                    // With history true, the record id comes from the ID_HistSpravceZarizeni
                    // column, otherwise from ID_SpravceZarizeni; the flag is also passed to the
                    // constructor. Columns are read by name on every row here, unlike in
                    // GetRecords.
                    item = new SpravceZarizeni(rdr.Get<Guid>(history ? "ID_HistSpravceZarizeni" : "ID_SpravceZarizeni"), rdr.Get<DateTime>("CasZmeny"), rdr.Get<Guid>("ID_Zmenil"), rdr.Get<string>("Zmenil"), history);
                    item.LockChanging();
                    item.Poznamka = rdr.Get<string>("Poznamka");
                    item.Nazev = rdr.Get<string>("Nazev");
                    item.IpAddress = rdr.Get<string>("IpAddress");
                    item.RemoteAdminPort = rdr.Get<int>("RemoteAdminPort");
                    item.RemoteAdminNet = rdr.Get<bool>("RemoteAdminNet");

                    // Every result column whose name is a key in uzivatelskeSloupce is copied as
                    // its raw value, so a database null arrives as DBNull.Value.
                    for (int i = 0; i < reader.FieldCount; i++)
                    {
                        if (uzivatelskeSloupce.ContainsKey(reader.GetName(i)))
                        {
                            item.AddUserColValue(reader.GetName(i), reader.GetValue(i));
                        }
                    }

                    // The item is reassigned from AfterSelect's return value, so the instance that
                    // is unlocked and added is whatever AfterSelect returns.
                    item = AfterSelect(item, MethodType.Select, reader);
                    item.UnlockChanging(false);

                    retVal.Add(item);
                }
            });
            // All rows are materialised but only the first is returned. If the procedure yields
            // two rows, the second is discarded; if it yields none, the result is null.
            return ((retVal.Count > 0) ? retVal[0] : null);
        }


        /// <summary>
        /// Select list
        /// </summary>
        /// <param name="idRecords">Seznam ID SpravceZarizeni</param>
        /// <returns>Seznam SpravceZarizeni</returns>
        public override List<SpravceZarizeni> GetRecords(List<Guid> idRecords)
        {
            // The id list is sent as one condition string built by CommonService.GetPodminka. The
            // parameter size of int.MaxValue means a long list is not cut off by the declared
            // length.
            DbCommand cmd = dataAccess.CreateCommandProc("proc_SpravceZarizeniSelectList");

            CommonService commonService = new CommonService();
            dataAccess.CreateParameterString(cmd, "Podminka", BaseDbType.String, int.MaxValue, ParameterDirection.Input, false, commonService.GetPodminka(idRecords));
            Dictionary<string, bool> uzivatelskeSloupce = commonService.GetUzivatelskeSloupce(agendaId);

            List<SpravceZarizeni> retVal = new List<SpravceZarizeni>();

            dataAccess.ExecuteReader(cmd, delegate(DbDataReader reader)
            {
                SpravceZarizeni item;
                int iId_SpravceZarizeni = reader.GetOrdinal("ID_SpravceZarizeni");
                int iCasZmeny = reader.GetOrdinal("CasZmeny");
                int iId_Zmenil = reader.GetOrdinal("ID_Zmenil");
                int iZmenil = reader.GetOrdinal("Zmenil");
                int iPoznamka = reader.GetOrdinal("Poznamka");
                int iNazev = reader.GetOrdinal("Nazev");
                int iIpAddress = reader.GetOrdinal("IpAddress");
                int iRemoteAdminPort = reader.GetOrdinal("RemoteAdminPort");
                int iRemoteAdminNet = reader.GetOrdinal("RemoteAdminNet");

                RowDataReader rdr = new RowDataReader(reader);
                while (rdr.ReadNext && reader.Read())
                {
                    // The history flag is always false here, so the list is built from current
                    // records using the ID_SpravceZarizeni column.
                    item = new SpravceZarizeni(rdr.Get<Guid>(iId_SpravceZarizeni),
                                        rdr.Get<DateTime>(iCasZmeny),
                                        rdr.Get<Guid>(iId_Zmenil),
                                        rdr.Get<string>(iZmenil),
                                        false);
                    item.LockChanging();
                    item.Poznamka = rdr.Get<string>(iPoznamka);
                    item.Nazev = rdr.Get<string>(iNazev);
                    item.IpAddress = rdr.Get<string>(iIpAddress);
                    item.RemoteAdminPort = rdr.Get<int>(iRemoteAdminPort);
                    item.RemoteAdminNet = rdr.Get<bool>(iRemoteAdminNet);

                    for (int i = 0; i < reader.FieldCount; i++)
                    {
                        if (uzivatelskeSloupce.ContainsKey(reader.GetName(i)))
                        {
                            item.AddUserColValue(reader.GetName(i), reader.GetValue(i));
                        }
                    }

                    // SelectList, rather than Select as in Get, tells AfterSelect that the item
                    // came from a list read.
                    item = AfterSelect(item, MethodType.SelectList, reader);
                    item.UnlockChanging(false);

                    retVal.Add(item);
                }
            });
            return retVal;
        }
        #endregion
        #region Public methods: RestoreRecord

        /// <summary>
        /// RestoreRecord
        /// </summary>
        /// <param name="id">ID_HistSpravceZarizeni</param>
        /// <param name="idUzivatel">ID_Uzivatel</param>
        /// <param name="restoreResult">ExecRestoreRecordResult</param>
        /// <param name="subItems">Chybová hlášení</param>
        public override void RestoreRecord(Guid id, Guid idUzivatel, out ExecRestoreRecordResult restoreResult, out List<string> subItems)
        {
            // Set by IsValidRestoreRecord; this is the id that is then read with history = true.
            Guid idLastVer;

            // When the restore is not valid, restoreResult keeps the value IsValidRestoreRecord
            // produced, and subItems is set to null in the else branch.
            if (new EditOperations().IsValidRestoreRecord(agendaId, id, idUzivatel, out restoreResult, out idLastVer))
            {
                // The historical version is loaded through Get with history true, so its id is
                // taken from the ID_HistSpravceZarizeni column.
                SpravceZarizeni obj = Get(idLastVer, idUzivatel, true);

                List<IServerEmbeddedDataPack> serverEmbDataPack = new EditOperations().GetRestoreRecordDataPacks(obj, out subItems);

                // Any messages from GetRestoreRecordDataPacks stop the restore: the result is
                // Troubles, the messages are returned in subItems, and nothing is inserted.
                if (subItems.Count > 0)
                {
                    restoreResult = ExecRestoreRecordResult.Troubles;
                }
                else
                {
                    // The historical record, passed through CopyId with the id given to
                    // RestoreRecord, is inserted by the private overload that also writes the
                    // embedded data packs and sets ObnovaZaznamu.
                    try
                    {
                        // Insert
                        this.Insert((SpravceZarizeni)(obj.CopyId(id)), idUzivatel, serverEmbDataPack);

                        subItems = null;
                        restoreResult = ExecRestoreRecordResult.Ok;
                    }
                    catch (Exception e)
                    {
                        // Failures are told apart only by message text. Exactly "Duplicity" maps
                        // to NotUnique. Any other message is rethrown as a plain Exception
                        // carrying only that message, so the original exception type is not kept.
                        if (e.Message == "Duplicity")
                        {
                            restoreResult = ExecRestoreRecordResult.NotUnique;
                            subItems = null;
                        }
                        else
                        {
                            throw new Exception(e.Message);
                        }
                    }
                }
            }
            else
            {
                subItems = null;
                return;
            }
        }
        #endregion

        #region DataAccess: Insert

        /// <summary>
        /// Insert
        /// </summary>
        /// <param name="obj">Insertovaný objekt</param>
        /// <param name="idUzivatel">ID_Uzivatel</param>
        /// <param name="serverEmbDataPack">Seznam serverových embedded dataPacků</param>
        private void Insert(SpravceZarizeni obj, Guid idUzivatel, List<IServerEmbeddedDataPack> serverEmbDataPack)
        {
            // This CheckBeforeInsert overload takes no response argument and returns nothing that
            // is inspected here, unlike the request-based Insert.
            CheckBeforeInsert(obj, idUzivatel);

            DbCommand cmd = dataAccess.CreateCommandProc("proc_SpravceZarizeniInsert");
            dataAccess.CreateParameterReturn(cmd);

            dataAccess.CreateParameter(cmd, "ID_SpravceZarizeni", BaseDbType.Guid, ParameterDirection.Input, false, obj.IdRecord);
            dataAccess.CreateParameter(cmd, "ID_Zmenil", BaseDbType.Guid, ParameterDirection.Input, false, idUzivatel);
            // Null strings are sent as empty strings. The declared lengths are 4000 for Poznamka,
            // 100 for Nazev and 255 for IpAddress.
            dataAccess.CreateParameterString(cmd, "Poznamka", BaseDbType.String, 4000, ParameterDirection.Input, false, obj.Poznamka == null ? string.Empty : obj.Poznamka);
            dataAccess.CreateParameterString(cmd, "Nazev", BaseDbType.String, 100, ParameterDirection.Input, false, obj.Nazev == null ? string.Empty : obj.Nazev);
            dataAccess.CreateParameterString(cmd, "IpAddress", BaseDbType.String, 255, ParameterDirection.Input, false, obj.IpAddress == null ? string.Empty : obj.IpAddress);
            dataAccess.CreateParameter(cmd, "RemoteAdminPort", BaseDbType.Int, ParameterDirection.Input, false, obj.RemoteAdminPort);
            dataAccess.CreateParameter(cmd, "RemoteAdminNet", BaseDbType.Boolean, ParameterDirection.Input, false, obj.RemoteAdminNet);
            // ObnovaZaznamu is set to true only on this restore path; the request-based Insert
            // does not add the parameter.
            dataAccess.CreateParameter(cmd, "ObnovaZaznamu", BaseDbType.Boolean, ParameterDirection.Input, false, true);

            // InsertUpdate is handled by ParameterModify the same way as Insert and Update, so the
            // IP text is converted here too.
            cmd = ParameterModify(cmd, obj, MethodType.InsertUpdate);

            EditOperations editOperations = new EditOperations(dataAccess);
            // ExecInsert receives the agenda id and the embedded data packs together with the
            // command, and AfterOperation runs only if it returns without throwing.
            editOperations.ExecInsert(agendaId, cmd, obj, idUzivatel, serverEmbDataPack);
            AfterOperation(MethodType.InsertUpdate);
        }

        /// <summary>
        /// Insert
        /// </summary>
        /// <param name="request">ExecRecordRequest</param>
        /// <param name="response">ExecRecordResponse</param>
        private void Insert(Client.Global.ExecRecordRequest request, out Client.Global.ExecRecordResponse response)
        {
            // The request's record is cast directly, so a record of another type throws before any
            // check runs.
            Client.Access.SpravceZarizeni obj = (Client.Access.SpravceZarizeni)request.Record;
            response = null;

            // A non-null result from CheckBeforeInsert becomes the response, and the method
            // returns without touching the database.
            if ((response = CheckBeforeInsert(obj, request.IdUzivatel, response)) != null)
            {
                return;
            }

            // vytvoření commandu
            DbCommand cmd = dataAccess.CreateCommandProc("proc_SpravceZarizeniInsert");
            dataAccess.CreateParameterReturn(cmd);

            dataAccess.CreateParameter(cmd, "ID_SpravceZarizeni", BaseDbType.Guid, ParameterDirection.Input, false, obj.IdRecord);
            dataAccess.CreateParameter(cmd, "ID_Zmenil", BaseDbType.Guid, ParameterDirection.Input, false, request.IdUzivatel);
            dataAccess.CreateParameterString(cmd, "Poznamka", BaseDbType.String, 4000, ParameterDirection.Input, false, obj.Poznamka == null ? string.Empty : obj.Poznamka);
            dataAccess.CreateParameterString(cmd, "Nazev", BaseDbType.String, 100, ParameterDirection.Input, false, obj.Nazev == null ? string.Empty : obj.Nazev);
            dataAccess.CreateParameterString(cmd, "IpAddress", BaseDbType.String, 255, ParameterDirection.Input, false, obj.IpAddress == null ? string.Empty : obj.IpAddress);
            dataAccess.CreateParameter(cmd, "RemoteAdminPort", BaseDbType.Int, ParameterDirection.Input, false, obj.RemoteAdminPort);
            dataAccess.CreateParameter(cmd, "RemoteAdminNet", BaseDbType.Boolean, ParameterDirection.Input, false, obj.RemoteAdminNet);
            
            cmd = ParameterModify(cmd, obj, MethodType.Insert);

            EditOperations editOperations = new EditOperations(dataAccess);
            // The response comes from ExecInsertUpdate, which receives this service and
            // request.CheckDuplicity; AfterOperation(Insert) then runs.
            response = editOperations.ExecInsertUpdate(this, cmd, (EditRecord)obj, request.IdUzivatel, request.CheckDuplicity);
            AfterOperation(MethodType.Insert);
        }
        #endregion
        #region DataAccess: Update

        /// <summary>
        /// Update
        /// </summary>
        /// <param name="request">ExecRecordRequest</param>
        /// <param name="response">ExecRecordResponse</param>
        private void Update(Client.Global.ExecRecordRequest request, out Client.Global.ExecRecordResponse response)
        {
            // CheckBeforeModifyOperations receives a fresh service built by the parameterless
            // constructor, which uses BaseDataAccess.DataAccess rather than this instance's
            // dataAccess; Delete passes this instead.
            EditOperations editOperations = new EditOperations();

            response = editOperations.CheckBeforeModifyOperations(new SpravceZarizeniService(), request);
            if (response != null)
            {
                return;
            }

            Client.Access.SpravceZarizeni obj = (Client.Access.SpravceZarizeni)request.Record;

            // A second check, CheckBeforeUpdate, runs after the generic one; either one returning
            // a response ends the update before any command is built.
            if ((response = CheckBeforeUpdate(obj, request.IdUzivatel, response)) != null)
            {
                return;
            }
            
            // vytvoření commandu
            DbCommand cmd = dataAccess.CreateCommandProc("proc_SpravceZarizeniUpdate");
            dataAccess.CreateParameterReturn(cmd);

            dataAccess.CreateParameter(cmd, "ID_SpravceZarizeni", BaseDbType.Guid, ParameterDirection.Input, false, obj.IdRecord);
            dataAccess.CreateParameter(cmd, "ID_Zmenil", BaseDbType.Guid, ParameterDirection.Input, false, request.IdUzivatel);
            dataAccess.CreateParameterString(cmd, "Poznamka", BaseDbType.String, 4000, ParameterDirection.Input, false, obj.Poznamka == null ? string.Empty : obj.Poznamka);
            dataAccess.CreateParameterString(cmd, "Nazev", BaseDbType.String, 100, ParameterDirection.Input, false, obj.Nazev == null ? string.Empty : obj.Nazev);
            dataAccess.CreateParameterString(cmd, "IpAddress", BaseDbType.String, 255, ParameterDirection.Input, false, obj.IpAddress == null ? string.Empty : obj.IpAddress);
            dataAccess.CreateParameter(cmd, "RemoteAdminPort", BaseDbType.Int, ParameterDirection.Input, false, obj.RemoteAdminPort);
            dataAccess.CreateParameter(cmd, "RemoteAdminNet", BaseDbType.Boolean, ParameterDirection.Input, false, obj.RemoteAdminNet);
            
            cmd = ParameterModify(cmd, obj, MethodType.Update);

            // As with Insert, the result of ExecInsertUpdate becomes the response, and
            // AfterOperation runs with the Update type.
            response = new EditOperations(dataAccess).ExecInsertUpdate(this, cmd, (EditRecord)obj, request.IdUzivatel, request.CheckDuplicity);
            AfterOperation(MethodType.Update);
        }
        #endregion
        #region DataAccess: Delete

        /// <summary>
        /// Delete
        /// </summary>
        /// <param name="request">ExecRecordRequest</param>
        /// <param name="response">ExecRecordResponse</param>
        private void Delete(Client.Global.ExecRecordRequest request, out Client.Global.ExecRecordResponse response)
        {
            // Delete passes this service to the generic pre-check, so it runs on this instance's
            // data access.
            response = new EditOperations().CheckBeforeModifyOperations(this, request);
            if (response != null)
            {
                return;
            }

            try
            {
                // DeleteById runs CheckBeforeDelete and then the delete procedure; reaching the
                // next line means both completed.
                this.DeleteById(request.IdRecordForExec, request.IdUzivatel);
                response = new Client.Global.ExecRecordResponse(ExecRecordResult.Ok);
            }
            catch (ExecTroublesException e)
            {
                // An ExecTroublesException becomes a Trouble response carrying its troubles list.
                response = new Client.Global.ExecRecordResponse(ExecRecordResult.Trouble, e.Troubles);
                return;
            }
            catch(Exception)
            {
                // Any other exception is swallowed and reported only as DBError, with no message
                // passed on.
                response = new Client.Global.ExecRecordResponse(ExecRecordResult.DBError);
                return;
            }
            // AfterOperation runs only after a successful delete, because both catch blocks return
            // first.
            AfterOperation(MethodType.Delete);
        }
        #endregion
        #region Implementace interface : IAgendaService
        /// <summary>
        /// These explicit interface methods forward to the base class's GetEditRecords and
        /// GetEditRecord, so callers holding an IAgendaService reach the inherited behaviour.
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
