/*
 * Reads, inserts, updates, deletes and restores KomunikacniLinka records through stored procedures
 * for agenda 8. ExecRecord sends a request to the private Insert, Update or Delete. Each of these
 * runs its checks, builds a proc_KomunikacniLinka command on the shared dataAccess, and lets
 * ParameterModify add or rewrite parameters. It then hands the command to EditOperations and,
 * unless a check ended the call or Delete failed, calls AfterOperation. Get and GetRecords fill
 * each row's object between LockChanging and UnlockChanging, copy user-defined columns and finish
 * with AfterSelect, which turns the Refresh and UpdatingInterval text into Perioda values.
 * RestoreRecord reloads a history version through Get and inserts it again under the live id.
 */
using System;
using System.Data;
using System.Data.Common;
using System.Collections.Generic;
using BRILAVIO.BriroVio.Client.Global;
using BRILAVIO.BriroVio.Client.Access;
using BRILAVIO.BriroVio.Client.Core;
using BRILAVIO.BriroVio.Client.BaseObjects;
using BRILAVIO.BriroVio.Server.BaseDbObjects;
using BRILAVIO.BriroVio.Server.BaseDbObjects.BaseClientObjects;
using BRILAVIO.BriroVio.Server.GlobalService;

namespace BRILAVIO.BriroVio.Server.AccessService
{
    /// <summary>
    /// Callers can use this class directly or through IAgendaService; the two explicit interface
    /// members at the end route to the base-class versions.
    /// </summary>
    public class KomunikacniLinkaService :
        KomunikacniLinkaClient, IAgendaService
    {
        /// <summary>
        /// The same agenda number goes to GetUzivatelskeSloupce, ExecInsert and
        /// IsValidRestoreRecord, and ID_Agenda returns it, so all of them refer to one agenda.
        /// </summary>
        private const int agendaId = 8;
        /// <summary>
        /// Every command in this class is created and executed through this instance. The
        /// parameterless constructor takes BaseDataAccess.DataAccess, the other takes one from the
        /// caller, and the DataAccess setter can replace it later.
        /// </summary>
        private BaseDataAccess dataAccess;

        /// <summary>
        /// Must run after all column parameters are on the command. It adds Refresh and
        /// UpdatingInterval as text, using an empty string when the object's value is null, and
        /// rewrites the IP parameters in place. For any other MethodType the command comes back
        /// unchanged. Insert, UpdateFull and Update are treated the same, so which of them a caller
        /// passes makes no difference here.
        /// </summary>
        protected override DbCommand ParameterModify(DbCommand command,
            KomunikacniLinka obj, MethodType typ)
        {
            switch (typ)
            {
                case MethodType.Insert:
                case MethodType.UpdateFull:
                case MethodType.Update:
                    dataAccess.CreateParameterString(command, "Refresh", BaseDbType.AnsiString, 100,
                        ParameterDirection.Input, false, obj.Refresh != null ?
                        obj.Refresh.ToString() : "");
                    dataAccess.CreateParameterString(command, "UpdatingInterval", BaseDbType.AnsiString, 100,
                        ParameterDirection.Input, false, obj.UpdatingInterval != null ?
                        obj.UpdatingInterval.ToString() : "");
                    // Reads the value already stored in the "@IpAddress" parameter and replaces it
                    // with AccessUtils.ParseIpAddress of its text, so that parameter must already
                    // exist. A null IpAddress leaves the empty string the caller stored.
                    if (obj.IpAddress != null)
                    {
                        command.Parameters["@IpAddress"].Value = AccessUtils.ParseIpAddress(
                            command.Parameters["@IpAddress"].Value.ToString());
                    }
                    // The router address parameter is rewritten the same way.
                    if (obj.IpAddressRouter != null)
                    {
                        command.Parameters["@IpAddressRouter"].Value = AccessUtils.ParseIpAddress(
                            command.Parameters["@IpAddressRouter"].Value.ToString());
                    }
                    break;
            }

            return command;
        }

        /// <summary>
        /// Runs last on every row read by Get and GetRecords. An empty Refresh column gives a
        /// default Perioda, but an empty UpdatingInterval column gives null. After a select,
        /// Refresh is therefore never null while UpdatingInterval can be.
        /// </summary>
        protected override KomunikacniLinka AfterSelect(KomunikacniLinka obj,
            MethodType typ, DbDataReader reader)
        {
            // Brackets its own two assignments with LockChanging and UnlockChanging(false), even
            // though both callers have already locked the object.
            obj.LockChanging();

            obj.Refresh = string.IsNullOrEmpty((string)reader["Refresh"]) ?
                new Perioda() : new Perioda((string)reader["Refresh"]);
            obj.UpdatingInterval = string.IsNullOrEmpty((string)reader["UpdatingInterval"]) ?
                null : new Perioda((string)reader["UpdatingInterval"]);

            obj.UnlockChanging(false);

            return obj;
        }

        public BaseDataAccess DataAccess
        {
            set { dataAccess = value; }
            get { return dataAccess; }
        }

        public int ID_Agenda
        {
            get { return agendaId; }
        }

        public KomunikacniLinkaService()
        {
            dataAccess = BaseDataAccess.DataAccess;
        }

        public KomunikacniLinkaService(BaseDataAccess dataAccess)
        {
            this.dataAccess = dataAccess;
        }

        /// <summary>
        /// Dispatches on ExecType; any value other than Insert, Update or Delete leaves response
        /// null.
        /// </summary>
        public override void ExecRecord(ExecRecordRequest request,
            out ExecRecordResponse response)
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
        /// CheckBeforeDelete runs before any command is built. The return-value parameter is
        /// created first, then the id and the acting user. ExecDelete receives a KomunikacniLinka
        /// that carries only the id, along with the command.
        /// </summary>
        public override void DeleteById(Guid id, Guid idUzivatel)
        {
            CheckBeforeDelete(id, idUzivatel);

            DbCommand command =
                dataAccess.CreateCommandProc("proc_KomunikacniLinkaDelete");
            dataAccess.CreateParameterReturn(command);
            dataAccess.CreateParameter(command, "ID_KomunikacniLinka", BaseDbType.Byte16,
                ParameterDirection.Input, false, id);
            dataAccess.CreateParameter(command, "ID_Zmenil", BaseDbType.Byte16,
                ParameterDirection.Input, false, idUzivatel);

            new EditOperations(dataAccess).ExecDelete(
                command, new KomunikacniLinka(id), idUzivatel);
        }

        /// <summary>
        /// Loads one record, or its history version when history is true; in that case the id is
        /// read from ID_HistKomunikacniLinka instead of ID_KomunikacniLinka. Every row the
        /// procedure returns is built, but only the first is returned, and no rows gives null.
        /// </summary>
        public override KomunikacniLinka Get(Guid id, Guid idUzivatel, bool history)
        {
            DbCommand command =
                dataAccess.CreateCommandProc("proc_KomunikacniLinkaSelect");
            dataAccess.CreateParameter(command, "ID_KomunikacniLinka", BaseDbType.Byte16,
                ParameterDirection.Input, false, id);
            dataAccess.CreateParameter(command, "ID_Zmenil", BaseDbType.Byte16,
                ParameterDirection.Input, false, idUzivatel);
            dataAccess.CreateParameter(command, "History", BaseDbType.Boolean,
                ParameterDirection.Input, false, history);

            List<KomunikacniLinka> result = new List<KomunikacniLinka>();
            Dictionary<string, bool> uzivatelskeSloupce =
                new CommonService().GetUzivatelskeSloupce(agendaId);
             
            // ExecuteReader passes the open reader to this delegate; result is filled inside it
            // and read only after ExecuteReader returns.
            dataAccess.ExecuteReader(command, delegate(DbDataReader reader)
            {
                RowDataReader rdr = new RowDataReader(reader);

                // rdr.ReadNext is tested first, so when it is false the reader is not advanced.
                while (rdr.ReadNext && reader.Read())
                {
                    KomunikacniLinka obj = new KomunikacniLinka(
                        rdr.Get<Guid>(history ? "ID_HistKomunikacniLinka" : 
                        "ID_KomunikacniLinka"),
                        rdr.Get<DateTime>("CasZmeny"),
                        rdr.Get<Guid>("ID_Zmenil"),
                        rdr.Get<string>("Zmenil"),
                        history);

                    obj.LockChanging();

                    obj.Poznamka =           rdr.Get<string>("Poznamka");
                    // A non-null ID_SpravceZarizeni triggers a separate SpravceZarizeniService.Get
                    // for that row, with Guid.Empty as the user and history false. ModAktualizace
                    // below is loaded the same way, and a null id leaves the property null.
                    obj.SpravceZarizeni = !rdr.Get<Guid?>("ID_SpravceZarizeni").HasValue ? null :
                        new SpravceZarizeniService().Get(rdr.Get<Guid>("ID_SpravceZarizeni"), Guid.Empty, false);
                    obj.ModAktualizace = !rdr.Get<Guid?>("ID_ModAktualizace").HasValue ? null :
                        new ModAktualizaceService().Get(rdr.Get<Guid>("ID_ModAktualizace"), Guid.Empty, false);
                    obj.Typ = (KomunikacniLinkaTyp)rdr.Get<int>("Typ");
                    obj.Com =                rdr.Get<int?>("Com");
                    obj.Speed = (KomunikacniLinkaSpeed)rdr.Get<int>("Speed");
                    obj.IpAddress =          rdr.Get<string>("IpAddress");
                    obj.Port =               rdr.Get<int?>("Port");
                    obj.IpAddressRouter = rdr.Get<string>("IpAddressRouter");
                    obj.PortRouter =         rdr.Get<int?>("PortRouter");
                    obj.CBC = rdr.Get<bool?>("CBC");
                    obj.PartialUpdating =    rdr.Get<bool>("PartialUpdating");
                   
                    // Only the dictionary keys matter: any reader column whose name is a key is
                    // copied into the object's user columns, whatever its bool value.
                    for (int i = 0; i < reader.FieldCount; i++)
                    {
                        if (uzivatelskeSloupce.ContainsKey(reader.GetName(i)))
                        {
                            obj.AddUserColValue(reader.GetName(i), reader.GetValue(i));
                        }
                    }

                    // AfterSelect fills Refresh and UpdatingInterval once the plain columns and
                    // user columns are set.
                    obj = AfterSelect(obj, 
                        MethodType.Select, reader);

                    obj.UnlockChanging(false);

                    result.Add(obj);
                }
            });

            return result.Count > 0 ? result[0] : null;
        }

        /// <summary>
        /// Loads the records whose ids are in idRecords. CommonService.GetPodminka turns the ids
        /// into the Podminka text, which is passed with size Int32.MaxValue. Rows are never history
        /// rows, and when nothing matches, an empty list is returned rather than null.
        /// </summary>
        public override List<KomunikacniLinka> GetRecords(List<Guid> idRecords)
        {
            DbCommand command =
                dataAccess.CreateCommandProc("proc_KomunikacniLinkaSelectList");
            dataAccess.CreateParameterString(command, "Podminka", BaseDbType.AnsiString, Int32.MaxValue,
                ParameterDirection.Input, false, new CommonService().GetPodminka(idRecords));
            Dictionary<string, bool> uzivatelskeSloupce =
                new CommonService().GetUzivatelskeSloupce(agendaId);

            List<KomunikacniLinka> result = new List<KomunikacniLinka>();

            dataAccess.ExecuteReader(command, delegate(DbDataReader reader)
            {
                // Column ordinals are looked up once per result set rather than once per row.
                // GetOrdinal throws when a named column is absent, so these names must match what
                // the procedure returns.
                int ordinalIdRec =                  reader.GetOrdinal("ID_KomunikacniLinka");
                int ordinalKeyCasZmeny =            reader.GetOrdinal("CasZmeny");
                int ordinalKeyIdZmenil =            reader.GetOrdinal("ID_Zmenil");
                int ordinalKeyNaZmenu =             reader.GetOrdinal("Zmenil");

                int ordinalPoznamka =               reader.GetOrdinal("Poznamka");
                int ordinalSpravceZarizeniId =      reader.GetOrdinal("ID_SpravceZarizeni");
                int ordinalModAktualizaceId =       reader.GetOrdinal("ID_ModAktualizace");
                int ordinalTyp =                    reader.GetOrdinal("Typ");
                int ordinalCom =                    reader.GetOrdinal("Com");
                int ordinalSpeed =                  reader.GetOrdinal("Speed");
                int ordinalIpAddress =              reader.GetOrdinal("IpAddress");
                int ordinalPort =                   reader.GetOrdinal("Port");
                int ordinalIpAddressRouter =        reader.GetOrdinal("IpAddressRouter");
                int ordinalPortRouter =             reader.GetOrdinal("PortRouter");
                int ordinalCBC =                    reader.GetOrdinal("CBC");
                int ordinalPartialUpdating =        reader.GetOrdinal("PartialUpdating");

                RowDataReader rdr = new RowDataReader(reader);

                while (rdr.ReadNext && reader.Read())
                {
                    // The history flag is always false here, unlike in Get.
                    KomunikacniLinka obj = new KomunikacniLinka(
                        rdr.Get<Guid>(ordinalIdRec),
                        rdr.Get<DateTime>(ordinalKeyCasZmeny),
                        rdr.Get<Guid>(ordinalKeyIdZmenil),
                        rdr.Get<string>(ordinalKeyNaZmenu),
                        false);

                    obj.LockChanging();

                    obj.Poznamka =           rdr.Get<string>(ordinalPoznamka);
                    obj.SpravceZarizeni = !rdr.Get<Guid?>(ordinalSpravceZarizeniId).HasValue ? null :
                        new SpravceZarizeniService().Get(rdr.Get<Guid>(ordinalSpravceZarizeniId), Guid.Empty, false);
                    obj.ModAktualizace = !rdr.Get<Guid?>(ordinalModAktualizaceId).HasValue ? null :
                        new ModAktualizaceService().Get(rdr.Get<Guid>(ordinalModAktualizaceId), Guid.Empty, false);
                    obj.Typ = (KomunikacniLinkaTyp)rdr.Get<int>(ordinalTyp);
                    obj.Com =                rdr.Get<int?>(ordinalCom);
                    obj.Speed = (KomunikacniLinkaSpeed)rdr.Get<int>(ordinalSpeed);
                    obj.IpAddress =          rdr.Get<string>(ordinalIpAddress);
                    obj.Port =               rdr.Get<int?>(ordinalPort);
                    obj.IpAddressRouter =    rdr.Get<string>(ordinalIpAddressRouter);
                    obj.PortRouter =         rdr.Get<int?>(ordinalPortRouter);
                    obj.CBC =                rdr.Get<bool?>(ordinalCBC);
                    obj.PartialUpdating =    rdr.Get<bool>(ordinalPartialUpdating);
                   
                    for (int i = 0; i < reader.FieldCount; i++)
                    {
                        if (uzivatelskeSloupce.ContainsKey(reader.GetName(i)))
                        {
                            obj.AddUserColValue(reader.GetName(i), reader.GetValue(i));
                        }
                    }

                    // Each row is finished the same way as in Get, tagged SelectList.
                    obj = AfterSelect(obj, 
                        MethodType.SelectList, reader);

                    obj.UnlockChanging(false);

                    result.Add(obj);
                }
            });

            return result;
        }

        /// <summary>
        /// Restores a record from its history. IsValidRestoreRecord decides whether the restore may
        /// go ahead and yields orig, which Get loads with history set. If GetRestoreRecordDataPacks
        /// reports sub-items, they are returned with SubitemsFound and nothing is inserted.
        /// Otherwise the history copy is inserted under the live id.
        /// </summary>
        public override void RestoreRecord(Guid id, Guid idUzivatel, 
            out ExecRestoreRecordResult restoreResult, out List<string> subItems)
        {
            Guid orig;
            KomunikacniLinka historyVersion;

            if (!(new EditOperations().IsValidRestoreRecord(
                agendaId, id, idUzivatel, out restoreResult, out orig)))
            {
                // An invalid restore keeps the restoreResult that IsValidRestoreRecord set.
                subItems = null;
                return;
            }

            historyVersion = Get(orig, idUzivatel, true);

            List<IServerEmbeddedDataPack> serverEmbDataPack =
                new EditOperations().GetRestoreRecordDataPacks(
                    historyVersion, out subItems);

            if (subItems.Count > 0)
            {
                restoreResult = ExecRestoreRecordResult.SubitemsFound;
                return;
            }

            try
            {
                // CopyId(id) gives the history copy the live record's id, and the private Insert
                // sends ObnovaZaznamu as true.
                Insert((KomunikacniLinka)historyVersion.CopyId(id), 
                    idUzivatel, serverEmbDataPack);
                
                subItems = null;
                restoreResult = ExecRestoreRecordResult.OK;
            }
            catch (Exception ex)
            {
                // Only an exception whose message is exactly "Duplicity" maps to DuplicityExist;
                // any other is rethrown as a plain Exception carrying just the message.
                if (ex.Message == "Duplicity")
                {
                    restoreResult = ExecRestoreRecordResult.DuplicityExist;
                    subItems = null;
                }
                else
                {
                    throw new Exception(ex.Message);
                }
            }
        }

        /// <summary>
        /// In this class, only RestoreRecord uses this Insert. It calls the two-argument
        /// CheckBeforeInsert, adds the ObnovaZaznamu parameter, passes the embedded data packs to
        /// ExecInsert and returns no response.
        /// </summary>
        void Insert(KomunikacniLinka obj, Guid idUzivatel,
            List<IServerEmbeddedDataPack> serverEmbDataPack)
        {
            CheckBeforeInsert(obj, idUzivatel);

            DbCommand command =
                dataAccess.CreateCommandProc("proc_KomunikacniLinkaInsert");
            dataAccess.CreateParameterReturn(command);
            dataAccess.CreateParameter(command, "ID_KomunikacniLinka", BaseDbType.Byte16,
                ParameterDirection.Input, false, obj.IdRecord);
            dataAccess.CreateParameter(command, "ID_Zmenil", BaseDbType.Byte16,
                ParameterDirection.Input, false, idUzivatel);
            dataAccess.CreateParameterString(command, "Poznamka", BaseDbType.AnsiString, 4000,
                ParameterDirection.Input, false, obj.Poznamka == null ? 
                String.Empty : obj.Poznamka);
            // When SpravceZarizeni or ModAktualizace is null, its parameter is left off the
            // command rather than sent as null. Com, Port, PortRouter and CBC are always sent with
            // the nullable flag set, and null strings become empty strings.
            if (obj.SpravceZarizeni != null)
            {
                dataAccess.CreateParameter(command, "ID_SpravceZarizeni", BaseDbType.Byte16,
                    ParameterDirection.Input, true, obj.SpravceZarizeni.IdRecord);
            }
            if (obj.ModAktualizace != null)
            {
                dataAccess.CreateParameter(command, "ID_ModAktualizace", BaseDbType.Byte16,
                    ParameterDirection.Input, true, obj.ModAktualizace.IdRecord);
            }
            dataAccess.CreateParameter(command, "Typ", BaseDbType.Int32,
                ParameterDirection.Input, false, (int)obj.Typ);
            dataAccess.CreateParameter(command, "Com", BaseDbType.Int32,
                ParameterDirection.Input, true, obj.Com);
            dataAccess.CreateParameter(command, "Speed", BaseDbType.Int32,
                ParameterDirection.Input, false, (int)obj.Speed);
            dataAccess.CreateParameterString(command, "IpAddress", BaseDbType.AnsiString, 255,
                ParameterDirection.Input, false, obj.IpAddress == null ? 
                String.Empty : obj.IpAddress);
            dataAccess.CreateParameter(command, "Port", BaseDbType.Int32,
                ParameterDirection.Input, true, obj.Port);
            dataAccess.CreateParameterString(command, "IpAddressRouter", 
                BaseDbType.AnsiString, 255, ParameterDirection.Input, false, 
                obj.IpAddressRouter == null ? 
                String.Empty : obj.IpAddressRouter);
            dataAccess.CreateParameter(command, "PortRouter", BaseDbType.Int32,
                ParameterDirection.Input, true, obj.PortRouter);
            dataAccess.CreateParameter(command, "CBC", BaseDbType.Boolean,
                ParameterDirection.Input, true, obj.CBC);
            dataAccess.CreateParameter(command, "PartialUpdating", BaseDbType.Boolean,
                ParameterDirection.Input, false, obj.PartialUpdating);
            dataAccess.CreateParameter(command, "ObnovaZaznamu", BaseDbType.Boolean,
                ParameterDirection.Input, false, true);

            command = ParameterModify(command, obj, MethodType.Insert);

            new EditOperations(dataAccess).ExecInsert(agendaId,
                command, obj, idUzivatel, serverEmbDataPack);

            // AfterOperation runs only if ExecInsert returns without throwing.
            AfterOperation(MethodType.Insert);
        }

        /// <summary>
        /// The Insert reached from ExecRecord. A non-null response from CheckBeforeInsert ends the
        /// call at once and is what the caller receives. The parameters match the restore Insert
        /// without ObnovaZaznamu. The command goes to ExecInsertUpdate with the request's
        /// CheckDuplicity flag, and its response is returned.
        /// </summary>
        void Insert(ExecRecordRequest request, out ExecRecordResponse response)
        {
            KomunikacniLinka obj = (KomunikacniLinka)request.Record;
            response = null;

            if ((response = CheckBeforeInsert(obj, request.IdUzivatel, response)) != null)
                return;

            DbCommand command =
                dataAccess.CreateCommandProc("proc_KomunikacniLinkaInsert");
            dataAccess.CreateParameterReturn(command);
            dataAccess.CreateParameter(command, "ID_KomunikacniLinka", BaseDbType.Byte16,
                ParameterDirection.Input, false, obj.IdRecord);
            dataAccess.CreateParameter(command, "ID_Zmenil", BaseDbType.Byte16,
                ParameterDirection.Input, false, request.IdUzivatel);
            dataAccess.CreateParameterString(command, "Poznamka", BaseDbType.AnsiString, 4000,
                ParameterDirection.Input, false, obj.Poznamka == null ? 
                String.Empty : obj.Poznamka);
            if (obj.SpravceZarizeni != null)
            {
                dataAccess.CreateParameter(command, "ID_SpravceZarizeni", BaseDbType.Byte16,
                    ParameterDirection.Input, true, obj.SpravceZarizeni.IdRecord);
            }
            if (obj.ModAktualizace != null)
            {
                dataAccess.CreateParameter(command, "ID_ModAktualizace", BaseDbType.Byte16,
                    ParameterDirection.Input, true, obj.ModAktualizace.IdRecord);
            }
            dataAccess.CreateParameter(command, "Typ", BaseDbType.Int32,
                ParameterDirection.Input, false, (int)obj.Typ);
            dataAccess.CreateParameter(command, "Com", BaseDbType.Int32,
                ParameterDirection.Input, true, obj.Com);
            dataAccess.CreateParameter(command, "Speed", BaseDbType.Int32,
                ParameterDirection.Input, false, (int)obj.Speed);
            dataAccess.CreateParameterString(command, "IpAddress", BaseDbType.AnsiString, 255,
                ParameterDirection.Input, false, obj.IpAddress == null ? 
                String.Empty : obj.IpAddress);
            dataAccess.CreateParameter(command, "Port", BaseDbType.Int32,
                ParameterDirection.Input, true, obj.Port);
            dataAccess.CreateParameterString(command, "IpAddressRouter", 
                BaseDbType.AnsiString, 255, ParameterDirection.Input, false, 
                obj.IpAddressRouter == null ? 
                String.Empty : obj.IpAddressRouter);
            dataAccess.CreateParameter(command, "PortRouter", BaseDbType.Int32,
                ParameterDirection.Input, true, obj.PortRouter);
            dataAccess.CreateParameter(command, "CBC", BaseDbType.Boolean,
                ParameterDirection.Input, true, obj.CBC);
            dataAccess.CreateParameter(command, "PartialUpdating", BaseDbType.Boolean,
                ParameterDirection.Input, false, obj.PartialUpdating);

            // Passes UpdateFull rather than Insert, both here and to AfterOperation;
            // ParameterModify treats the two the same.
            command = ParameterModify(command, obj, MethodType.UpdateFull);

            response = new EditOperations(dataAccess).ExecInsertUpdate(
                this, command, obj, request.IdUzivatel, request.CheckDuplicity);

            AfterOperation(MethodType.UpdateFull);
        }
        
        /// <summary>
        /// Two checks run before the command is built, and either can end the call with its
        /// response. First comes CheckBeforeModifyOperations, given a new KomunikacniLinkaService
        /// that uses BaseDataAccess.DataAccess rather than this instance's dataAccess, then
        /// CheckBeforeUpdate.
        /// </summary>
        void Update(ExecRecordRequest request, out ExecRecordResponse response)
        {
            if ((response = new EditOperations().CheckBeforeModifyOperations(
                new KomunikacniLinkaService(), request)) != null)
            {
                return;
            }

            KomunikacniLinka obj = (KomunikacniLinka)request.Record;

            if ((response = CheckBeforeUpdate(obj, request.IdUzivatel, response)) != null)
                return;

            // Same parameter list as the Insert reached from ExecRecord, sent to
            // proc_KomunikacniLinkaUpdate.
            DbCommand command =
                dataAccess.CreateCommandProc("proc_KomunikacniLinkaUpdate");
            dataAccess.CreateParameterReturn(command);
            dataAccess.CreateParameter(command, "ID_KomunikacniLinka", BaseDbType.Byte16,
                ParameterDirection.Input, false, obj.IdRecord);
            dataAccess.CreateParameter(command, "ID_Zmenil", BaseDbType.Byte16,
                ParameterDirection.Input, false, request.IdUzivatel);
            dataAccess.CreateParameterString(command, "Poznamka", BaseDbType.AnsiString, 4000,
                ParameterDirection.Input, false, obj.Poznamka == null ? 
                String.Empty : obj.Poznamka);
            if (obj.SpravceZarizeni != null)
            {
                dataAccess.CreateParameter(command, "ID_SpravceZarizeni", BaseDbType.Byte16,
                    ParameterDirection.Input, true, obj.SpravceZarizeni.IdRecord);
            }
            if (obj.ModAktualizace != null)
            {
                dataAccess.CreateParameter(command, "ID_ModAktualizace", BaseDbType.Byte16,
                    ParameterDirection.Input, true, obj.ModAktualizace.IdRecord);
            }
            dataAccess.CreateParameter(command, "Typ", BaseDbType.Int32,
                ParameterDirection.Input, false, (int)obj.Typ);
            dataAccess.CreateParameter(command, "Com", BaseDbType.Int32,
                ParameterDirection.Input, true, obj.Com);
            dataAccess.CreateParameter(command, "Speed", BaseDbType.Int32,
                ParameterDirection.Input, false, (int)obj.Speed);
            dataAccess.CreateParameterString(command, "IpAddress", BaseDbType.AnsiString, 255,
                ParameterDirection.Input, false, obj.IpAddress == null ? 
                String.Empty : obj.IpAddress);
            dataAccess.CreateParameter(command, "Port", BaseDbType.Int32,
                ParameterDirection.Input, true, obj.Port);
            dataAccess.CreateParameterString(command, "IpAddressRouter", 
                BaseDbType.AnsiString, 255, ParameterDirection.Input, false, 
                obj.IpAddressRouter == null ? 
                String.Empty : obj.IpAddressRouter);
            dataAccess.CreateParameter(command, "PortRouter", BaseDbType.Int32,
                ParameterDirection.Input, true, obj.PortRouter);
            dataAccess.CreateParameter(command, "CBC", BaseDbType.Boolean,
                ParameterDirection.Input, true, obj.CBC);
            dataAccess.CreateParameter(command, "PartialUpdating", BaseDbType.Boolean,
                ParameterDirection.Input, false, obj.PartialUpdating);

            command = ParameterModify(command, obj, MethodType.Update);

            response = new EditOperations(dataAccess).ExecInsertUpdate(
                this, command, obj, request.IdUzivatel, request.CheckDuplicity);

            AfterOperation(MethodType.Update);
        }

        /// <summary>
        /// Passes this instance to CheckBeforeModifyOperations. An ExecTroublesException becomes a
        /// Troubles response carrying its troubles, and any other exception a Failed response.
        /// AfterOperation(Delete) runs only after DeleteById succeeds.
        /// </summary>
        void Delete(ExecRecordRequest request, out ExecRecordResponse response)
        {
            if ((response = new EditOperations().CheckBeforeModifyOperations(
                this, request)) != null)
            {
                return;
            }

            try
            {
                DeleteById(request.IdRecordForExec, request.IdUzivatel);

                response = new ExecRecordResponse(
                    ExecRecordResult.ModifyOK);
            }
            catch (ExecTroublesException ex)
            {
                response = new ExecRecordResponse(
                    ExecRecordResult.Troubles, ex.Troubles);
                return;
            }
            catch (Exception)
            {
                response = new ExecRecordResponse(
                    ExecRecordResult.Failed);
                return;
            }

            AfterOperation(MethodType.Delete);
        }

        /// <summary>
        /// These explicit IAgendaService members forward to the inherited base-class
        /// implementations, so interface callers reach the same code as direct calls on the base
        /// class.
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
