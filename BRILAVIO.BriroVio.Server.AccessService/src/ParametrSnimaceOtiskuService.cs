/*
 * Stores and loads ParametrSnimaceOtisku records through stored procedures for select, list
 * select, insert, update and delete, all run via one shared BaseDataAccess. ExecRecord sends a
 * client request to the private Insert, Update or Delete. Each of these runs its validation hooks
 * first, builds a command one parameter at a time, lets ParameterModify adjust it, hands it to
 * EditOperations and then calls AfterOperation. Get and GetRecords turn rows into objects, attach
 * user-defined column values and pass each object through AfterSelect. RestoreRecord rebuilds a
 * record from its history row using Get and a separate Insert overload.
 */
using System;
using System.Data;
using System.Data.Common;
using System.Collections.Generic;
using BRILAVIO.BriroVio.Client.Global;
using BRILAVIO.BriroVio.Client.BaseObjects;
using BRILAVIO.BriroVio.Client.Access;

using BRILAVIO.BriroVio.Server.BaseDbObjects;
using BRILAVIO.BriroVio.Server.GlobalService;
using BRILAVIO.BriroVio.Server.BaseDbObjects.BaseClientObjects;

namespace BRILAVIO.BriroVio.Server.AccessService
{
    /// <summary>
    /// Implements IAgendaService on top of the client base class and overrides its data operations.
    /// The base class supplies the hooks this class calls at fixed points: CheckBeforeInsert,
    /// CheckBeforeUpdate, ParameterModify, AfterSelect and AfterOperation.
    /// </summary>
    public class ParametrSnimaceOtiskuService : ParametrSnimaceOtiskuClient, IAgendaService
    {
        /// <summary>
        /// Agenda number passed to CommonService when fetching user columns and to EditOperations
        /// for restore and insert, and returned by ID_Agenda.
        /// </summary>
        private const int agendaId = 18;
        /// <summary>
        /// Data access used to build and run every command in this class; set by a constructor or
        /// replaced later through DataAccess.
        /// </summary>
        private BaseDataAccess dataAccess;

        /// <summary>
        /// Refuses to delete a record whose Vychozi flag is set by throwing. A missing record,
        /// where Get returns null, passes silently. DeleteById runs this before any delete command
        /// is built, so a refused delete never reaches the database. When called through Delete,
        /// the exception is caught and reported as DBError.
        /// </summary>
        protected override void CheckBeforeDelete(Guid id, Guid idUzivatel)
        {
            // Reads the current row, not history, so the check sees the flag as it stands now.
            ParametrSnimaceOtisku p = Get(id, idUzivatel, false);
            if (p != null)
                if (p.Vychozi)
                {
                    throw new Exception("Vychozi!");
                }
        }

        /// <summary>
        /// Lets the data access be swapped after construction; each later call uses whichever
        /// instance is set when it runs.
        /// </summary>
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

        /// <summary>
        /// Gives IAgendaService callers the agenda number of this service.
        /// </summary>
        public int ID_Agenda
        {
            get
            {
                return agendaId;
            }
        }

        /// <summary>
        /// Uses the shared static BaseDataAccess.DataAccess instance.
        /// </summary>
        public ParametrSnimaceOtiskuService()
        {
            dataAccess = BaseDataAccess.DataAccess;
        }

        /// <summary>
        /// Uses the given data access instead of the shared static one.
        /// </summary>
        public ParametrSnimaceOtiskuService(BaseDataAccess dataAccess)
        {
            this.dataAccess = dataAccess;
        }

        /// <summary>
        /// Dispatches on ExecType. Any other type leaves response null, and the caller receives
        /// that null as-is.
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

        /// <summary>
        /// Deletes one record. The Vychozi check runs first and throws on refusal. Then
        /// proc_ParametrSnimaceOtiskuDelete is prepared with the record id and the acting user. The
        /// return-value parameter is registered before the inputs, so the command handed to
        /// ExecDelete carries the procedure's return code.
        /// </summary>
        public override void DeleteById(Guid id, Guid idUzivatel)
        {
            CheckBeforeDelete(id, idUzivatel);
            DbCommand cmd = dataAccess.CreateCommandProc("proc_ParametrSnimaceOtiskuDelete");
            dataAccess.CreateParameterReturn(cmd);
            dataAccess.CreateParameter(cmd, "ID_ParametrSnimaceOtisku", BaseDbType.Guid, ParameterDirection.Input, false, id);
            dataAccess.CreateParameter(cmd, "ID_Zmenil", BaseDbType.Guid, ParameterDirection.Input, false, idUzivatel);
            // ExecDelete receives a new object carrying only the id, not the record loaded by the
            // check.
            new EditOperations(dataAccess).ExecDelete(cmd, new ParametrSnimaceOtisku(id), idUzivatel);
        }

        /// <summary>
        /// Loads one record by id. With history true, the procedure is asked for history rows, the
        /// key is read from ID_HistParametrSnimaceOtisku instead of ID_ParametrSnimaceOtisku, and
        /// the object is constructed with that flag. Every row read becomes an object, but only the
        /// first is returned; with no rows the result is null. Unlike GetRecords, columns are
        /// looked up by name on every row.
        /// </summary>
        public override ParametrSnimaceOtisku Get(Guid id, Guid idUzivatel, bool history)
        {
            ParametrSnimaceOtisku obj;
            DbCommand cmd = dataAccess.CreateCommandProc("proc_ParametrSnimaceOtiskuSelect");
            dataAccess.CreateParameter(cmd, "ID_ParametrSnimaceOtisku", BaseDbType.Guid, ParameterDirection.Input, false, id);
            dataAccess.CreateParameter(cmd, "ID_Zmenil", BaseDbType.Guid, ParameterDirection.Input, false, idUzivatel);
            dataAccess.CreateParameter(cmd, "History", BaseDbType.Boolean, ParameterDirection.Input, false, history);
            List<ParametrSnimaceOtisku> result = new List<ParametrSnimaceOtisku>();
            // Names of the user-defined columns for this agenda. Only the keys are checked; the
            // bool values are never read here.
            Dictionary<string, bool> uzivatelskeSloupce = new CommonService().GetUzivatelskeSloupce(agendaId);
            dataAccess.ExecuteReader(cmd, new DbDataReaderCallback(delegate(DbDataReader reader)
            {
                RowDataReader record = new RowDataReader(reader);
                // ReadNext is evaluated before reader.Read(), so once it turns false no further
                // row is taken from the reader.
                while (record.ReadNext && reader.Read())
                {
                    // The constructor receives the key, change time, changing user's id and name,
                    // and the history flag. The remaining columns are set as properties below.
                    obj = new ParametrSnimaceOtisku(record.Get<Guid>(history ? "ID_HistParametrSnimaceOtisku" : "ID_ParametrSnimaceOtisku"), record.Get<DateTime>("CasZmeny"), record.Get<Guid>("ID_Zmenil"), record.Get<String>("Zmenil"), history);
                    // All property assignments, user column values and AfterSelect happen between
                    // LockChanging and UnlockChanging(false). A new column mapped here must also
                    // go inside this window, and likewise in GetRecords.
                    obj.LockChanging();
                    obj.Nazev = record.Get<String>("Nazev");
                    obj.Poznamka = record.Get<String>("Poznamka");
                    obj.Vychozi = record.Get<Boolean>("Vychozi");
                    obj.Timeout = record.Get<Int32>("Timeout");
                    obj.TemplateSize = record.Get<Int32>("TemplateSize");
                    obj.EnrollMode = record.Get<Int32>("EnrollMode");
                    obj.SecurityLevel = record.Get<Int32>("SecurityLevel");
                    obj.EncryptionMode = record.Get<Int32>("EncryptionMode");
                    obj.SensorType = record.Get<Int32>("SensorType");
                    obj.BaudRate = record.Get<Int32>("BaudRate");
                    obj.ImageFormat = record.Get<Int32>("ImageFormat");
                    obj.BaudRate2 = record.Get<Int32>("BaudRate2");
                    obj.SendScanSuccess = record.Get<Int32>("SendScanSuccess");
                    obj.AsciiPacket = record.Get<Int32>("AsciiPacket");
                    obj.RotateImage = record.Get<Int32>("RotateImage");
                    obj.Rotation = record.Get<Int32>("Rotation");
                    obj.Sensitivity = record.Get<Int32>("Sensitivity");
                    obj.ImageQuality = record.Get<Int32>("ImageQuality");
                    obj.AutoResponse = record.Get<Int32>("AutoResponse");
                    obj.NetworkMode = record.Get<Int32>("NetworkMode");
                    obj.FreeScan = record.Get<Int32>("FreeScan");
                    obj.ProvisionalEnroll = record.Get<Int32>("ProvisionalEnroll");
                    obj.PassWhenEmpty = record.Get<Int32>("PassWhenEmpty");
                    obj.ResponseDelay = record.Get<Int32>("ResponseDelay");
                    obj.MatchingTimeout = record.Get<Int32>("MatchingTimeout");
                    obj.EnrollDisplacement = record.Get<Int32>("EnrollDisplacement");
                    obj.LightingCondition = record.Get<Int32>("LightingCondition");
                    obj.FreeScanDelay = record.Get<Int32>("FreeScanDelay");
                    obj.FastMode = record.Get<Int32>("FastMode");
                    obj.OpticalMatchingTimeout = record.Get<Int32>("OpticalMatchingTimeout");
                    obj.OpticalSensitivity = record.Get<Int32>("OpticalSensitivity");
                    obj.OpticalSecurityLevel = record.Get<Int32>("OpticalSecurityLevel");
                    obj.OpticalBritghtness = record.Get<Int32>("OpticalBritghtness");
                    // Copies each result column whose name is a key in the user-column dictionary.
                    // It passes the raw reader value, which is DBNull.Value rather than null for a
                    // database null.
                    for (int i = 0; i < reader.FieldCount; i++)
                    {
                        if (uzivatelskeSloupce.ContainsKey(reader.GetName(i)))
                        {
                            obj.AddUserColValue(reader.GetName(i), reader.GetValue(i));
                        }
                    }
                    // AfterSelect may return a different object, so its result replaces obj before
                    // the object is unlocked and added.
                    obj = AfterSelect(obj, MethodType.Get, reader);
                    obj.UnlockChanging(false);
                    result.Add(obj);
                };
            }
            ));
            // If the procedure yields several rows, the extra objects are still built but are
            // dropped here.
            if (result.Count > 0)
            {
                return result[0];
            }
            else
            {
                return null;
            }
        }

        /// <summary>
        /// Loads several records in one call. The id list is turned into a condition string by
        /// CommonService.GetPodminka and sent as Podminka with size Int32.MaxValue, so a long list
        /// is not cut by the parameter size. Rows are always read as current records with history
        /// false, in the order the procedure returns them. An id with no row produces no entry.
        /// </summary>
        public override List<ParametrSnimaceOtisku> GetRecords(List<Guid> idRecords)
        {
            ParametrSnimaceOtisku obj;
            DbCommand cmd = dataAccess.CreateCommandProc("proc_ParametrSnimaceOtiskuSelectList");
            dataAccess.CreateParameterString(cmd, "Podminka", BaseDbType.String, Int32.MaxValue, ParameterDirection.Input, false, new CommonService().GetPodminka(idRecords));
            Dictionary<string, bool> uzivatelskeSloupce = new CommonService().GetUzivatelskeSloupce(agendaId);
            List<ParametrSnimaceOtisku> result = new List<ParametrSnimaceOtisku>();
            dataAccess.ExecuteReader(cmd, new DbDataReaderCallback(delegate(DbDataReader reader)
            {
                // Ordinals are resolved once before the loop so each row is read by position.
                // GetOrdinal throws, before any row is read, if the procedure stops returning one
                // of these columns.
                int ordID_ParametrSnimaceOtisku = reader.GetOrdinal("ID_ParametrSnimaceOtisku");
                int ordCasZmeny = reader.GetOrdinal("CasZmeny");
                int ordID_Zmenil = reader.GetOrdinal("ID_Zmenil");
                int ordZmenil = reader.GetOrdinal("Zmenil");
                int ordNazev = reader.GetOrdinal("Nazev");
                int ordPoznamka = reader.GetOrdinal("Poznamka");
                int ordVychozi = reader.GetOrdinal("Vychozi");
                int ordTimeout = reader.GetOrdinal("Timeout");
                int ordTemplateSize = reader.GetOrdinal("TemplateSize");
                int ordEnrollMode = reader.GetOrdinal("EnrollMode");
                int ordSecurityLevel = reader.GetOrdinal("SecurityLevel");
                int ordEncryptionMode = reader.GetOrdinal("EncryptionMode");
                int ordSensorType = reader.GetOrdinal("SensorType");
                int ordBaudRate = reader.GetOrdinal("BaudRate");
                int ordImageFormat = reader.GetOrdinal("ImageFormat");
                int ordBaudRate2 = reader.GetOrdinal("BaudRate2");
                int ordSendScanSuccess = reader.GetOrdinal("SendScanSuccess");
                int ordAsciiPacket = reader.GetOrdinal("AsciiPacket");
                int ordRotateImage = reader.GetOrdinal("RotateImage");
                int ordRotation = reader.GetOrdinal("Rotation");
                int ordSensitivity = reader.GetOrdinal("Sensitivity");
                int ordImageQuality = reader.GetOrdinal("ImageQuality");
                int ordAutoResponse = reader.GetOrdinal("AutoResponse");
                int ordNetworkMode = reader.GetOrdinal("NetworkMode");
                int ordFreeScan = reader.GetOrdinal("FreeScan");
                int ordProvisionalEnroll = reader.GetOrdinal("ProvisionalEnroll");
                int ordPassWhenEmpty = reader.GetOrdinal("PassWhenEmpty");
                int ordResponseDelay = reader.GetOrdinal("ResponseDelay");
                int ordMatchingTimeout = reader.GetOrdinal("MatchingTimeout");
                int ordEnrollDisplacement = reader.GetOrdinal("EnrollDisplacement");
                int ordLightingCondition = reader.GetOrdinal("LightingCondition");
                int ordFreeScanDelay = reader.GetOrdinal("FreeScanDelay");
                int ordFastMode = reader.GetOrdinal("FastMode");
                int ordOpticalMatchingTimeout = reader.GetOrdinal("OpticalMatchingTimeout");
                int ordOpticalSensitivity = reader.GetOrdinal("OpticalSensitivity");
                int ordOpticalSecurityLevel = reader.GetOrdinal("OpticalSecurityLevel");
                int ordOpticalBritghtness = reader.GetOrdinal("OpticalBritghtness");
                RowDataReader record = new RowDataReader(reader);
                while (record.ReadNext && reader.Read())
                {
                    // Unlike Get, the key always comes from ID_ParametrSnimaceOtisku and the
                    // history flag is fixed to false.
                    obj = new ParametrSnimaceOtisku(record.Get<Guid>(ordID_ParametrSnimaceOtisku), record.Get<DateTime>(ordCasZmeny), record.Get<Guid>(ordID_Zmenil), record.Get<String>(ordZmenil), false);
                    obj.LockChanging();
                    obj.Nazev = record.Get<String>(ordNazev);
                    obj.Poznamka = record.Get<String>(ordPoznamka);
                    obj.Vychozi = record.Get<Boolean>(ordVychozi);
                    obj.Timeout = record.Get<Int32>(ordTimeout);
                    obj.TemplateSize = record.Get<Int32>(ordTemplateSize);
                    obj.EnrollMode = record.Get<Int32>(ordEnrollMode);
                    obj.SecurityLevel = record.Get<Int32>(ordSecurityLevel);
                    obj.EncryptionMode = record.Get<Int32>(ordEncryptionMode);
                    obj.SensorType = record.Get<Int32>(ordSensorType);
                    obj.BaudRate = record.Get<Int32>(ordBaudRate);
                    obj.ImageFormat = record.Get<Int32>(ordImageFormat);
                    obj.BaudRate2 = record.Get<Int32>(ordBaudRate2);
                    obj.SendScanSuccess = record.Get<Int32>(ordSendScanSuccess);
                    obj.AsciiPacket = record.Get<Int32>(ordAsciiPacket);
                    obj.RotateImage = record.Get<Int32>(ordRotateImage);
                    obj.Rotation = record.Get<Int32>(ordRotation);
                    obj.Sensitivity = record.Get<Int32>(ordSensitivity);
                    obj.ImageQuality = record.Get<Int32>(ordImageQuality);
                    obj.AutoResponse = record.Get<Int32>(ordAutoResponse);
                    obj.NetworkMode = record.Get<Int32>(ordNetworkMode);
                    obj.FreeScan = record.Get<Int32>(ordFreeScan);
                    obj.ProvisionalEnroll = record.Get<Int32>(ordProvisionalEnroll);
                    obj.PassWhenEmpty = record.Get<Int32>(ordPassWhenEmpty);
                    obj.ResponseDelay = record.Get<Int32>(ordResponseDelay);
                    obj.MatchingTimeout = record.Get<Int32>(ordMatchingTimeout);
                    obj.EnrollDisplacement = record.Get<Int32>(ordEnrollDisplacement);
                    obj.LightingCondition = record.Get<Int32>(ordLightingCondition);
                    obj.FreeScanDelay = record.Get<Int32>(ordFreeScanDelay);
                    obj.FastMode = record.Get<Int32>(ordFastMode);
                    obj.OpticalMatchingTimeout = record.Get<Int32>(ordOpticalMatchingTimeout);
                    obj.OpticalSensitivity = record.Get<Int32>(ordOpticalSensitivity);
                    obj.OpticalSecurityLevel = record.Get<Int32>(ordOpticalSecurityLevel);
                    obj.OpticalBritghtness = record.Get<Int32>(ordOpticalBritghtness);
                    // Same user-column copy as in Get, so raw values, including DBNull.Value, are
                    // passed through.
                    for (int i = 0; i < reader.FieldCount; i++)
                    {
                        if (uzivatelskeSloupce.ContainsKey(reader.GetName(i)))
                        {
                            obj.AddUserColValue(reader.GetName(i), reader.GetValue(i));
                        }
                    }
                    // The hook is told the call came from GetRecords, so it can act differently
                    // than for Get.
                    obj = AfterSelect(obj, MethodType.GetRecords, reader);
                    obj.UnlockChanging(false);
                    result.Add(obj);
                };
            }
            ));
            // Returns an empty list, never null, when nothing matches.
            return result;
        }

        /// <summary>
        /// Restores a record from history under the id the caller gives. IsValidRestoreRecord
        /// decides whether restore may go ahead and yields the history key idRecord; on refusal its
        /// result is returned with subItems null. Next the history row is loaded, and
        /// GetRestoreRecordDataPacks lists blocking sub items. Any entry makes the result
        /// IsNotValid, and those names go back to the caller. Otherwise the history copy is
        /// inserted.
        /// </summary>
        public override void RestoreRecord(Guid id, Guid idUzivatel, out ExecRestoreRecordResult restoreResult, out List<string> subItems)
        {
            Guid idRecord;
            if (!new EditOperations().IsValidRestoreRecord(agendaId, id, idUzivatel, out restoreResult, out idRecord))
            {
                subItems = null;
                return;
            }
            // Loaded with history true, so idRecord is matched against the history key column.
            ParametrSnimaceOtisku restrevRecord = Get(idRecord, idUzivatel, true);
            List<IServerEmbeddedDataPack> serverEmbDataPack = new EditOperations().GetRestoreRecordDataPacks(restrevRecord, out subItems);
            // subItems is dereferenced here, so GetRestoreRecordDataPacks has to return a list,
            // even an empty one, for the non-blocking case.
            if (subItems.Count > 0)
            {
                restoreResult = ExecRestoreRecordResult.IsNotValid;
                return;
            }
            try
            {
                // CopyId(id) gives the restored record the id the caller asked for instead of the
                // history row's key. The embedded data packs are inserted together with it.
                Insert((ParametrSnimaceOtisku)restrevRecord.CopyId(id), idUzivatel, serverEmbDataPack);
                subItems = null;
                restoreResult = ExecRestoreRecordResult.Completed;
            }
            catch (Exception ex)
            {
                // A duplicate is recognised only by the exact exception message Duplicity. It is
                // reported as IsDuplicit instead of being thrown.
                if (ex.Message == "Duplicity")
                {
                    restoreResult = ExecRestoreRecordResult.IsDuplicit;
                    subItems = null;
                }
                else
                {
                    // Any other failure is rethrown as a new plain Exception. It keeps the message
                    // but not the original exception type, inner exception or stack trace.
                    throw new Exception(ex.Message);
                }
            }
        }

        /// <summary>
        /// Insert used by RestoreRecord. This CheckBeforeInsert returns nothing, so a failed check
        /// can only show up as an exception, which RestoreRecord maps to IsDuplicit or rethrows. It
        /// sends the same columns as the request-based Insert plus ObnovaZaznamu. It runs
        /// ExecInsert with the agenda number and data packs instead of ExecInsertUpdate, and
        /// reports MethodType.Insert to the hooks.
        /// </summary>
        private void Insert(ParametrSnimaceOtisku obj, Guid idUzivatel, List<IServerEmbeddedDataPack> serverEmbDataPack)
        {
            CheckBeforeInsert(obj, idUzivatel);
            DbCommand cmd = dataAccess.CreateCommandProc("proc_ParametrSnimaceOtiskuInsert");
            dataAccess.CreateParameterReturn(cmd);
            dataAccess.CreateParameter(cmd, "ID_ParametrSnimaceOtisku", BaseDbType.Guid, ParameterDirection.Input, false, obj.IdRecord);
            dataAccess.CreateParameter(cmd, "ID_Zmenil", BaseDbType.Guid, ParameterDirection.Input, false, idUzivatel);
            // Null text is sent as an empty string. Nazev is sized 100 characters and Poznamka
            // 4000.
            dataAccess.CreateParameterString(cmd, "Nazev", BaseDbType.String, 100, ParameterDirection.Input, false, obj.Nazev == null ? string.Empty : obj.Nazev);
            dataAccess.CreateParameterString(cmd, "Poznamka", BaseDbType.String, 4000, ParameterDirection.Input, false, obj.Poznamka == null ? string.Empty : obj.Poznamka);
            dataAccess.CreateParameter(cmd, "Vychozi", BaseDbType.Boolean, ParameterDirection.Input, false, obj.Vychozi);
            dataAccess.CreateParameter(cmd, "Timeout", BaseDbType.Int32, ParameterDirection.Input, false, obj.Timeout);
            dataAccess.CreateParameter(cmd, "TemplateSize", BaseDbType.Int32, ParameterDirection.Input, false, obj.TemplateSize);
            dataAccess.CreateParameter(cmd, "EnrollMode", BaseDbType.Int32, ParameterDirection.Input, false, obj.EnrollMode);
            dataAccess.CreateParameter(cmd, "SecurityLevel", BaseDbType.Int32, ParameterDirection.Input, false, obj.SecurityLevel);
            dataAccess.CreateParameter(cmd, "EncryptionMode", BaseDbType.Int32, ParameterDirection.Input, false, obj.EncryptionMode);
            dataAccess.CreateParameter(cmd, "SensorType", BaseDbType.Int32, ParameterDirection.Input, false, obj.SensorType);
            dataAccess.CreateParameter(cmd, "BaudRate", BaseDbType.Int32, ParameterDirection.Input, false, obj.BaudRate);
            dataAccess.CreateParameter(cmd, "ImageFormat", BaseDbType.Int32, ParameterDirection.Input, false, obj.ImageFormat);
            dataAccess.CreateParameter(cmd, "BaudRate2", BaseDbType.Int32, ParameterDirection.Input, false, obj.BaudRate2);
            dataAccess.CreateParameter(cmd, "SendScanSuccess", BaseDbType.Int32, ParameterDirection.Input, false, obj.SendScanSuccess);
            dataAccess.CreateParameter(cmd, "AsciiPacket", BaseDbType.Int32, ParameterDirection.Input, false, obj.AsciiPacket);
            dataAccess.CreateParameter(cmd, "RotateImage", BaseDbType.Int32, ParameterDirection.Input, false, obj.RotateImage);
            dataAccess.CreateParameter(cmd, "Rotation", BaseDbType.Int32, ParameterDirection.Input, false, obj.Rotation);
            dataAccess.CreateParameter(cmd, "Sensitivity", BaseDbType.Int32, ParameterDirection.Input, false, obj.Sensitivity);
            dataAccess.CreateParameter(cmd, "ImageQuality", BaseDbType.Int32, ParameterDirection.Input, false, obj.ImageQuality);
            dataAccess.CreateParameter(cmd, "AutoResponse", BaseDbType.Int32, ParameterDirection.Input, false, obj.AutoResponse);
            dataAccess.CreateParameter(cmd, "NetworkMode", BaseDbType.Int32, ParameterDirection.Input, false, obj.NetworkMode);
            dataAccess.CreateParameter(cmd, "FreeScan", BaseDbType.Int32, ParameterDirection.Input, false, obj.FreeScan);
            dataAccess.CreateParameter(cmd, "ProvisionalEnroll", BaseDbType.Int32, ParameterDirection.Input, false, obj.ProvisionalEnroll);
            dataAccess.CreateParameter(cmd, "PassWhenEmpty", BaseDbType.Int32, ParameterDirection.Input, false, obj.PassWhenEmpty);
            dataAccess.CreateParameter(cmd, "ResponseDelay", BaseDbType.Int32, ParameterDirection.Input, false, obj.ResponseDelay);
            dataAccess.CreateParameter(cmd, "MatchingTimeout", BaseDbType.Int32, ParameterDirection.Input, false, obj.MatchingTimeout);
            dataAccess.CreateParameter(cmd, "EnrollDisplacement", BaseDbType.Int32, ParameterDirection.Input, false, obj.EnrollDisplacement);
            dataAccess.CreateParameter(cmd, "LightingCondition", BaseDbType.Int32, ParameterDirection.Input, false, obj.LightingCondition);
            dataAccess.CreateParameter(cmd, "FreeScanDelay", BaseDbType.Int32, ParameterDirection.Input, false, obj.FreeScanDelay);
            dataAccess.CreateParameter(cmd, "FastMode", BaseDbType.Int32, ParameterDirection.Input, false, obj.FastMode);
            dataAccess.CreateParameter(cmd, "OpticalMatchingTimeout", BaseDbType.Int32, ParameterDirection.Input, false, obj.OpticalMatchingTimeout);
            dataAccess.CreateParameter(cmd, "OpticalSensitivity", BaseDbType.Int32, ParameterDirection.Input, false, obj.OpticalSensitivity);
            dataAccess.CreateParameter(cmd, "OpticalSecurityLevel", BaseDbType.Int32, ParameterDirection.Input, false, obj.OpticalSecurityLevel);
            dataAccess.CreateParameter(cmd, "OpticalBritghtness", BaseDbType.Int32, ParameterDirection.Input, false, obj.OpticalBritghtness);
            // Marks this insert as a restore for the procedure; the request-based Insert does not
            // add this parameter.
            dataAccess.CreateParameter(cmd, "ObnovaZaznamu", BaseDbType.Boolean, ParameterDirection.Input, false, true);
            // ParameterModify runs after every standard parameter exists and may return a
            // different command, so the returned one is executed.
            cmd = ParameterModify(cmd, obj, MethodType.Insert);
            new EditOperations(dataAccess).ExecInsert(agendaId, cmd, obj, idUzivatel, serverEmbDataPack);
            AfterOperation(MethodType.Insert);
        }

        /// <summary>
        /// Insert for a client request. CheckBeforeInsert gets the null response, and a non-null
        /// result ends the call with that response. The command matches the restore path but has no
        /// ObnovaZaznamu. ExecInsertUpdate applies the duplicity check according to
        /// request.CheckDuplicity, and its response becomes the method's result.
        /// </summary>
        private void Insert(ExecRecordRequest request, out ExecRecordResponse response)
        {
            // The request record is cast directly, so a record of another type throws
            // InvalidCastException here.
            ParametrSnimaceOtisku obj = (ParametrSnimaceOtisku)request.Record;
            response = null;
            if ((response = CheckBeforeInsert(obj, request.IdUzivatel, response)) != null)
                return;
            DbCommand cmd = dataAccess.CreateCommandProc("proc_ParametrSnimaceOtiskuInsert");
            dataAccess.CreateParameterReturn(cmd);
            dataAccess.CreateParameter(cmd, "ID_ParametrSnimaceOtisku", BaseDbType.Guid, ParameterDirection.Input, false, obj.IdRecord);
            dataAccess.CreateParameter(cmd, "ID_Zmenil", BaseDbType.Guid, ParameterDirection.Input, false, request.IdUzivatel);
            // Same null-to-empty handling and sizes as the restore insert.
            dataAccess.CreateParameterString(cmd, "Nazev", BaseDbType.String, 100, ParameterDirection.Input, false, obj.Nazev == null ? string.Empty : obj.Nazev);
            dataAccess.CreateParameterString(cmd, "Poznamka", BaseDbType.String, 4000, ParameterDirection.Input, false, obj.Poznamka == null ? string.Empty : obj.Poznamka);
            dataAccess.CreateParameter(cmd, "Vychozi", BaseDbType.Boolean, ParameterDirection.Input, false, obj.Vychozi);
            dataAccess.CreateParameter(cmd, "Timeout", BaseDbType.Int32, ParameterDirection.Input, false, obj.Timeout);
            dataAccess.CreateParameter(cmd, "TemplateSize", BaseDbType.Int32, ParameterDirection.Input, false, obj.TemplateSize);
            dataAccess.CreateParameter(cmd, "EnrollMode", BaseDbType.Int32, ParameterDirection.Input, false, obj.EnrollMode);
            dataAccess.CreateParameter(cmd, "SecurityLevel", BaseDbType.Int32, ParameterDirection.Input, false, obj.SecurityLevel);
            dataAccess.CreateParameter(cmd, "EncryptionMode", BaseDbType.Int32, ParameterDirection.Input, false, obj.EncryptionMode);
            dataAccess.CreateParameter(cmd, "SensorType", BaseDbType.Int32, ParameterDirection.Input, false, obj.SensorType);
            dataAccess.CreateParameter(cmd, "BaudRate", BaseDbType.Int32, ParameterDirection.Input, false, obj.BaudRate);
            dataAccess.CreateParameter(cmd, "ImageFormat", BaseDbType.Int32, ParameterDirection.Input, false, obj.ImageFormat);
            dataAccess.CreateParameter(cmd, "BaudRate2", BaseDbType.Int32, ParameterDirection.Input, false, obj.BaudRate2);
            dataAccess.CreateParameter(cmd, "SendScanSuccess", BaseDbType.Int32, ParameterDirection.Input, false, obj.SendScanSuccess);
            dataAccess.CreateParameter(cmd, "AsciiPacket", BaseDbType.Int32, ParameterDirection.Input, false, obj.AsciiPacket);
            dataAccess.CreateParameter(cmd, "RotateImage", BaseDbType.Int32, ParameterDirection.Input, false, obj.RotateImage);
            dataAccess.CreateParameter(cmd, "Rotation", BaseDbType.Int32, ParameterDirection.Input, false, obj.Rotation);
            dataAccess.CreateParameter(cmd, "Sensitivity", BaseDbType.Int32, ParameterDirection.Input, false, obj.Sensitivity);
            dataAccess.CreateParameter(cmd, "ImageQuality", BaseDbType.Int32, ParameterDirection.Input, false, obj.ImageQuality);
            dataAccess.CreateParameter(cmd, "AutoResponse", BaseDbType.Int32, ParameterDirection.Input, false, obj.AutoResponse);
            dataAccess.CreateParameter(cmd, "NetworkMode", BaseDbType.Int32, ParameterDirection.Input, false, obj.NetworkMode);
            dataAccess.CreateParameter(cmd, "FreeScan", BaseDbType.Int32, ParameterDirection.Input, false, obj.FreeScan);
            dataAccess.CreateParameter(cmd, "ProvisionalEnroll", BaseDbType.Int32, ParameterDirection.Input, false, obj.ProvisionalEnroll);
            dataAccess.CreateParameter(cmd, "PassWhenEmpty", BaseDbType.Int32, ParameterDirection.Input, false, obj.PassWhenEmpty);
            dataAccess.CreateParameter(cmd, "ResponseDelay", BaseDbType.Int32, ParameterDirection.Input, false, obj.ResponseDelay);
            dataAccess.CreateParameter(cmd, "MatchingTimeout", BaseDbType.Int32, ParameterDirection.Input, false, obj.MatchingTimeout);
            dataAccess.CreateParameter(cmd, "EnrollDisplacement", BaseDbType.Int32, ParameterDirection.Input, false, obj.EnrollDisplacement);
            dataAccess.CreateParameter(cmd, "LightingCondition", BaseDbType.Int32, ParameterDirection.Input, false, obj.LightingCondition);
            dataAccess.CreateParameter(cmd, "FreeScanDelay", BaseDbType.Int32, ParameterDirection.Input, false, obj.FreeScanDelay);
            dataAccess.CreateParameter(cmd, "FastMode", BaseDbType.Int32, ParameterDirection.Input, false, obj.FastMode);
            dataAccess.CreateParameter(cmd, "OpticalMatchingTimeout", BaseDbType.Int32, ParameterDirection.Input, false, obj.OpticalMatchingTimeout);
            dataAccess.CreateParameter(cmd, "OpticalSensitivity", BaseDbType.Int32, ParameterDirection.Input, false, obj.OpticalSensitivity);
            dataAccess.CreateParameter(cmd, "OpticalSecurityLevel", BaseDbType.Int32, ParameterDirection.Input, false, obj.OpticalSecurityLevel);
            dataAccess.CreateParameter(cmd, "OpticalBritghtness", BaseDbType.Int32, ParameterDirection.Input, false, obj.OpticalBritghtness);
            // The hook is told InsertUpdate here, not Insert as in the restore path.
            cmd = ParameterModify(cmd, obj, MethodType.InsertUpdate);
            response = new EditOperations(dataAccess).ExecInsertUpdate(this, cmd, obj, request.IdUzivatel, request.CheckDuplicity);
            // Runs only if ExecInsertUpdate returns without throwing, whatever response it gave.
            AfterOperation(MethodType.InsertUpdate);
        }

        /// <summary>
        /// Update for a client request. A general modify check through EditOperations runs first,
        /// then the class-specific CheckBeforeUpdate; either may return a response that ends the
        /// call. Otherwise proc_ParametrSnimaceOtiskuUpdate receives every column, not only changed
        /// ones, and ExecInsertUpdate produces the response.
        /// </summary>
        private void Update(ExecRecordRequest request, out ExecRecordResponse response)
        {
            // The check receives a new service built with the default constructor, so it uses the
            // shared static data access rather than this instance's dataAccess.
            if ((response = new EditOperations().CheckBeforeModifyOperations(new ParametrSnimaceOtiskuService(), request)) != null)
                return;
            ParametrSnimaceOtisku obj = (ParametrSnimaceOtisku)request.Record;
            if ((response = CheckBeforeUpdate(obj, request.IdUzivatel, response)) != null)
                return;
            DbCommand cmd = dataAccess.CreateCommandProc("proc_ParametrSnimaceOtiskuUpdate");
            dataAccess.CreateParameterReturn(cmd);
            // The record's own IdRecord selects the row to update.
            dataAccess.CreateParameter(cmd, "ID_ParametrSnimaceOtisku", BaseDbType.Guid, ParameterDirection.Input, false, obj.IdRecord);
            dataAccess.CreateParameter(cmd, "ID_Zmenil", BaseDbType.Guid, ParameterDirection.Input, false, request.IdUzivatel);
            dataAccess.CreateParameterString(cmd, "Nazev", BaseDbType.String, 100, ParameterDirection.Input, false, obj.Nazev == null ? string.Empty : obj.Nazev);
            dataAccess.CreateParameterString(cmd, "Poznamka", BaseDbType.String, 4000, ParameterDirection.Input, false, obj.Poznamka == null ? string.Empty : obj.Poznamka);
            dataAccess.CreateParameter(cmd, "Vychozi", BaseDbType.Boolean, ParameterDirection.Input, false, obj.Vychozi);
            dataAccess.CreateParameter(cmd, "Timeout", BaseDbType.Int32, ParameterDirection.Input, false, obj.Timeout);
            dataAccess.CreateParameter(cmd, "TemplateSize", BaseDbType.Int32, ParameterDirection.Input, false, obj.TemplateSize);
            dataAccess.CreateParameter(cmd, "EnrollMode", BaseDbType.Int32, ParameterDirection.Input, false, obj.EnrollMode);
            dataAccess.CreateParameter(cmd, "SecurityLevel", BaseDbType.Int32, ParameterDirection.Input, false, obj.SecurityLevel);
            dataAccess.CreateParameter(cmd, "EncryptionMode", BaseDbType.Int32, ParameterDirection.Input, false, obj.EncryptionMode);
            dataAccess.CreateParameter(cmd, "SensorType", BaseDbType.Int32, ParameterDirection.Input, false, obj.SensorType);
            dataAccess.CreateParameter(cmd, "BaudRate", BaseDbType.Int32, ParameterDirection.Input, false, obj.BaudRate);
            dataAccess.CreateParameter(cmd, "ImageFormat", BaseDbType.Int32, ParameterDirection.Input, false, obj.ImageFormat);
            dataAccess.CreateParameter(cmd, "BaudRate2", BaseDbType.Int32, ParameterDirection.Input, false, obj.BaudRate2);
            dataAccess.CreateParameter(cmd, "SendScanSuccess", BaseDbType.Int32, ParameterDirection.Input, false, obj.SendScanSuccess);
            dataAccess.CreateParameter(cmd, "AsciiPacket", BaseDbType.Int32, ParameterDirection.Input, false, obj.AsciiPacket);
            dataAccess.CreateParameter(cmd, "RotateImage", BaseDbType.Int32, ParameterDirection.Input, false, obj.RotateImage);
            dataAccess.CreateParameter(cmd, "Rotation", BaseDbType.Int32, ParameterDirection.Input, false, obj.Rotation);
            dataAccess.CreateParameter(cmd, "Sensitivity", BaseDbType.Int32, ParameterDirection.Input, false, obj.Sensitivity);
            dataAccess.CreateParameter(cmd, "ImageQuality", BaseDbType.Int32, ParameterDirection.Input, false, obj.ImageQuality);
            dataAccess.CreateParameter(cmd, "AutoResponse", BaseDbType.Int32, ParameterDirection.Input, false, obj.AutoResponse);
            dataAccess.CreateParameter(cmd, "NetworkMode", BaseDbType.Int32, ParameterDirection.Input, false, obj.NetworkMode);
            dataAccess.CreateParameter(cmd, "FreeScan", BaseDbType.Int32, ParameterDirection.Input, false, obj.FreeScan);
            dataAccess.CreateParameter(cmd, "ProvisionalEnroll", BaseDbType.Int32, ParameterDirection.Input, false, obj.ProvisionalEnroll);
            dataAccess.CreateParameter(cmd, "PassWhenEmpty", BaseDbType.Int32, ParameterDirection.Input, false, obj.PassWhenEmpty);
            dataAccess.CreateParameter(cmd, "ResponseDelay", BaseDbType.Int32, ParameterDirection.Input, false, obj.ResponseDelay);
            dataAccess.CreateParameter(cmd, "MatchingTimeout", BaseDbType.Int32, ParameterDirection.Input, false, obj.MatchingTimeout);
            dataAccess.CreateParameter(cmd, "EnrollDisplacement", BaseDbType.Int32, ParameterDirection.Input, false, obj.EnrollDisplacement);
            dataAccess.CreateParameter(cmd, "LightingCondition", BaseDbType.Int32, ParameterDirection.Input, false, obj.LightingCondition);
            dataAccess.CreateParameter(cmd, "FreeScanDelay", BaseDbType.Int32, ParameterDirection.Input, false, obj.FreeScanDelay);
            dataAccess.CreateParameter(cmd, "FastMode", BaseDbType.Int32, ParameterDirection.Input, false, obj.FastMode);
            dataAccess.CreateParameter(cmd, "OpticalMatchingTimeout", BaseDbType.Int32, ParameterDirection.Input, false, obj.OpticalMatchingTimeout);
            dataAccess.CreateParameter(cmd, "OpticalSensitivity", BaseDbType.Int32, ParameterDirection.Input, false, obj.OpticalSensitivity);
            dataAccess.CreateParameter(cmd, "OpticalSecurityLevel", BaseDbType.Int32, ParameterDirection.Input, false, obj.OpticalSecurityLevel);
            dataAccess.CreateParameter(cmd, "OpticalBritghtness", BaseDbType.Int32, ParameterDirection.Input, false, obj.OpticalBritghtness);
            // The hook sees MethodType.Update here, versus InsertUpdate for request inserts.
            cmd = ParameterModify(cmd, obj, MethodType.Update);
            response = new EditOperations(dataAccess).ExecInsertUpdate(this, cmd, obj, request.IdUzivatel, request.CheckDuplicity);
            AfterOperation(MethodType.Update);
        }

        /// <summary>
        /// Delete for a client request. After the modify check, DeleteById runs. An
        /// ExecTroublesException becomes a Troubles response carrying its list. Any other
        /// exception, including the Vychozi refusal from CheckBeforeDelete, becomes DBError with no
        /// detail. AfterOperation runs only after a completed delete, because both catch blocks
        /// return.
        /// </summary>
        private void Delete(ExecRecordRequest request, out ExecRecordResponse response)
        {
            if ((response = new EditOperations().CheckBeforeModifyOperations(this, request)) != null)
                return;
            try
            {
                // The id comes from IdRecordForExec, not from request.Record.
                DeleteById(request.IdRecordForExec, request.IdUzivatel);
                response = new ExecRecordResponse(ExecRecordResult.Completed);
            }
            catch (ExecTroublesException ete)
            {
                response = new ExecRecordResponse(ExecRecordResult.Troubles, ete.Troubles);
                return;
            }
            catch (Exception)
            {
                response = new ExecRecordResponse(ExecRecordResult.DBError);
                return;
            }
            AfterOperation(MethodType.Delete);
        }

        /// <summary>
        /// Explicit IAgendaService member that forwards to the base class GetEditRecords. It can be
        /// called only through an IAgendaService reference.
        /// </summary>
        List<EditRecord> IAgendaService.GetEditRecords(List<Guid> idRecords)
        {
            return base.GetEditRecords(idRecords);
        }

        /// <summary>
        /// Same forwarding for a single edit record, passing the history flag unchanged.
        /// </summary>
        EditRecord IAgendaService.GetEditRecord(Guid id, Guid idUzivatel, bool history)
        {
            return base.GetEditRecord(id, idUzivatel, history);
        }
    }
}
