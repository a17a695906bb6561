/*
 * Reads and writes import/export log records on the server through stored procedures, reaching the
 * database via the dataAccess field set by a constructor or the DataAccess property. ExecRecord
 * routes a client request to the private Insert, Update or Delete, which build a procedure
 * command, let ParameterModify append the Log text, hand the command to EditOperations and then
 * call AfterOperation. Get and GetRecords turn reader rows into ImpExpLog objects, loading the
 * linked batch and definition through their own services and copying any user-defined columns.
 * RestoreRecord loads a history version and inserts it again under the original id.
 */
namespace BRILAVIO.BriroVio.Server.ImportExportService
{
  #region class ImpExpLogService
  using BRILAVIO.BriroVio.Server.GlobalService;
  using BRILAVIO.BriroVio.Server.BaseDbObjects;
  using BRILAVIO.BriroVio.Server.BaseDbObjects.BaseClientObjects;
  using ImportExport = BRILAVIO.BriroVio.Client.ImportExport;
  using Global       = BRILAVIO.BriroVio.Client.Global;
  using BaseObjects  = BRILAVIO.BriroVio.Client.BaseObjects;
  using System;
  using System.Collections.Generic;
  using System.Data;
  using System.Data.Common;

  public class ImpExpLogService : ImportExport.ImpExpLogClient, IAgendaService
  {
    /// <summary>
    /// Agenda number shared by ID_Agenda, the user-column lookup in Get and GetRecords, and the
    /// EditOperations calls for restore and insert.
    /// </summary>
    const int agendaId = 73;
    private BaseDataAccess dataAccess;

    /// <summary>Provede úpravu parametrů objektu vyvolaného proceduře pro INSERT, UPDATE, COPY.</summary>
    protected override DbCommand ParameterModify(DbCommand command, ImportExport.ImpExpLog obj, Global.MethodType typ)
    {
      // Only the three write kinds get the Log parameter; any other method type returns the
      // command unchanged. Every Insert and Update in this class calls this after adding its own
      // parameters, so Log is always the last parameter added.
      switch (typ)
      {
        case Global.MethodType.ExecInsert:
        case Global.MethodType.ExecInsertUpdate:
        case Global.MethodType.ExecUpdate:
        {
          // A null Log is sent as an empty string, and the size argument is 0 here, unlike
          // CelkovaChyba, which is sized 4000.
          dataAccess.CreateParameterString(command, "Log", BaseDbType.String, 0, ParameterDirection.Input, false, (obj.Log != null ? obj.Log : ""));
          break;
        }
        default:
          break;
      }
      return command;
    }

    #region IAgendaService - implementuje se, pokud služba spravuje agendu anebo je-li to adresářová služba.

    /// <summary>Datový přístup, kterým je realizován přístup k databázi.</summary>
    public BaseDataAccess DataAccess
    {
      get { return this.dataAccess; }
      set { this.dataAccess = value; }
    }

    /// <summary>Číslo agendy obsluhované touto službou, agenda je definována pouze v DB.</summary>
    /// <returns>Vrací Id agendy, jedná se o PRIMARY KEY v tabulce Agenda</returns>
    public int ID_Agenda
    {
      get { return ImpExpLogService.agendaId; }
    }

    #endregion IAgendaService - implementuje se, pokud služba spravuje agendu anebo je-li to adresářová služba.

    /// <summary>Konstruktor objektu, bude v indentickém vlákně se službou. Je instanvován i v testovací službě
    /// Používá se v celé službě pro definici vlastní secifikace</summary>
    public ImpExpLogService()
    {
      // The parameterless constructor takes the shared BaseDataAccess.DataAccess instance, so
      // services created with new ImpExpLogService() elsewhere in this class use that instance
      // rather than the caller's.
      this.dataAccess = BaseDataAccess.DataAccess;
    }

    /// <summary>Konstruktor objektu, bude v indentickém vlákně se službou. Je instanvován i v testovací službě
    /// Používá se v celé službě pro definici vlastní secifikace</summary>
    public ImpExpLogService(BaseDataAccess dataAccess)
    {
      // This constructor lets a caller supply its own data access object instead of the shared
      // one.
      this.dataAccess = dataAccess;
    }

    /// <summary>Provádí modifikaci (Insert, Update, Delete) záznamu v tabulce, pokud dojde k chybě, je vrácen Ret = ExecResult=Error s popisem</summary>
    public override void ExecRecord(Global.ExecRecordRequest request, out Global.ExecRecordResponse response)
    {
      // If ExecType is none of the three handled kinds, the method returns with response still
      // null.
      response = null;
      switch (request.ExecType)
      {
        case Global.ExecRecordType.ExecInsert:  Insert(        (Global.ExecRecordRequest)request, out response); break;
        case Global.ExecRecordType.ExecUpdate:  Update(        (Global.ExecRecordRequest)request, out response); break;
        case Global.ExecRecordType.ExecDelete:  Delete(        (Global.ExecRecordRequest)request, out response); break;
        default: return;
      }
    }

    /// <summary> Provede zrušení zadaného záznamu z agendy ImpExpLog </summary>
    public override void DeleteById(Guid id, Guid idUzivatel)
    {
      // The delete check runs before any command is built, so if it throws, no procedure is
      // called.
      CheckBeforeDelete(id, idUzivatel);
      DbCommand command = dataAccess.CreateCommandProc("proc_ImpExpLogDelete");
      dataAccess.CreateParameterReturn(command);
      dataAccess.CreateParameter(command, "ID_ImpExpLog", BaseDbType.Guid, ParameterDirection.Input, false, id);
      dataAccess.CreateParameter(command, "ID_Zmenil",    BaseDbType.Guid, ParameterDirection.Input, false, idUzivatel);
      EditOperations ope = new EditOperations(dataAccess);
      // EditOperations receives only a new ImpExpLog built from the id, not a loaded record.
      ope.ExecDelete(command, new ImportExport.ImpExpLog(id), idUzivatel);
    }

    /// <summary> Provede kompletní načtení záznamu ze zadané agendy </summary>
    public override ImportExport.ImpExpLog Get(Guid id, Guid idUzivatel, bool history)
    {
      DbCommand command = dataAccess.CreateCommandProc("proc_ImpExpLogSelect");
      dataAccess.CreateParameter(command, "ID_ImpExpLog", BaseDbType.Guid, ParameterDirection.Input, false, id);
      dataAccess.CreateParameter(command, "ID_Zmenil",    BaseDbType.Guid, ParameterDirection.Input, false, idUzivatel);
      // With history true, the procedure is asked for history rows, and the key column is then
      // read from ID_HistImpExpLog instead of ID_ImpExpLog.
      dataAccess.CreateParameter(command, "History",      BaseDbType.Boolean, ParameterDirection.Input, false, history);
      List<ImportExport.ImpExpLog> ret = new List<ImportExport.ImpExpLog>();

      CommonService commonService = new CommonService();
      // Only the keys of this dictionary are used below; a column is copied if its name is
      // present, whatever its bool value.
      Dictionary<string, bool> uzivatelskeSloupce = commonService.GetUzivatelskeSloupce(agendaId);
      dataAccess.ExecuteReader(command, (reader) =>
      {
        RowDataReader pkvalues = new RowDataReader(reader);
        // ReadNext is evaluated first, so once it is false the reader is not advanced any further.
        while (pkvalues.ReadNext && reader.Read())
        {
          ImportExport.ImpExpLog obj = new ImportExport.ImpExpLog
          (pkvalues.Get<Guid>(history ? "ID_HistImpExpLog" : "ID_ImpExpLog"), pkvalues.Get<DateTime>("CasZmeny"), pkvalues.Get<Guid>("ID_Zmenil"), pkvalues.Get<String>("Zmenil"), history);
          // Every property assignment for the row happens between LockChanging here and
          // UnlockChanging(false) after AfterSelect.
          obj.LockChanging();
          // Each row triggers a separate Get on ImpExpDavkaService, called with Guid.Empty as the
          // user and history false.
          obj.DpImpExpDavka = new ImpExpDavkaService() .Get(pkvalues.Get<Guid>("ID_ImpExpDavka"), Guid.Empty, false);
          // A NULL ID_ImpExpDefinice leaves the definition null; otherwise it is loaded the same
          // way as the batch.
          obj.DpImpExpDefiniceDavky = pkvalues.Get<Guid?>("ID_ImpExpDefinice") == null? null: new ImpExpDefiniceService() .Get(pkvalues.Get<Guid>("ID_ImpExpDefinice"), Guid.Empty, false);
          obj.CelkovaChyba = pkvalues.Get<String>("CelkovaChyba");
          obj.PocetZaznamu = pkvalues.Get<int>("PocetZaznamu");
          obj.PocetChyby = pkvalues.Get<int>("PocetChyby");
          obj.Log = pkvalues.Get<String>("Log");
          // Every result column whose name is a user-column key is added by name with its raw
          // reader value, so DBNull values are passed on unchanged.
          for (int i = 0; i < reader.FieldCount; i++)
          {
            if (uzivatelskeSloupce.ContainsKey(reader.GetName(i)))
            {
              obj.AddUserColValue(reader.GetName(i), reader.GetValue(i));
            }
          }
          obj = AfterSelect(obj, Global.MethodType.ExecGetRow, reader);
          obj.UnlockChanging(false);
          ret.Add(obj);
        }
      });
      // Although the loop can build several objects, only the first is returned, and null is
      // returned when the procedure yields no rows.
      return (ret.Count > 0) ? ret[0] : null;
    }

    /// <summary> Načte záznamy z tabulky Pro jeden dotaz do DB, je vytvářena jedna dynamická paměťová tabulka s těmito ID,
    /// ta je propojena s tabulkou ImpExpLog. Pokud je menší počet idenitifikátorů, provádí se účinný natvrdo daný dotaz.
    /// Následně je naplněn objekt, pořadí záznamů je takové jaké je dáno pořadím idRecords </summary>
    /// <param name="idRecords"> Seznam Id požadovaných záznamů </param>
    /// <returns> Generický seznam objektů daných tímto záznamem</returns>
    public override List<ImportExport.ImpExpLog> GetRecords(List<Guid> idRecords)
    {
      DbCommand command = dataAccess.CreateCommandProc("proc_ImpExpLogSelectList");
      // The id list is turned into a single condition string by CommonService.GetPodminka and sent
      // with size int.MaxValue, so one procedure call serves the whole list.
      dataAccess.CreateParameterString(command, "Podminka", BaseDbType.String, int.MaxValue, ParameterDirection.Input, false, new CommonService().GetPodminka(idRecords));
      CommonService commonService = new CommonService();
      Dictionary<string, bool> uzivatelskeSloupce = commonService.GetUzivatelskeSloupce(agendaId);
      List<ImportExport.ImpExpLog> ret = new List<ImportExport.ImpExpLog>();

      dataAccess.ExecuteReader(command, (reader) =>
      {
        // Column ordinals are resolved once per result set, so the loop reads by index instead of
        // looking up names on every row.
        int ID_ImpExpLog        = reader.GetOrdinal("ID_ImpExpLog");
        int CasZmeny            = reader.GetOrdinal("CasZmeny");
        int ID_Zmenil           = reader.GetOrdinal("ID_Zmenil");
        int Zmenil              = reader.GetOrdinal("Zmenil");
        int ID_ImpExpDavka      = reader.GetOrdinal("ID_ImpExpDavka");
        int ID_ImpExpDefinice   = reader.GetOrdinal("ID_ImpExpDefinice");
        int CelkovaChyba        = reader.GetOrdinal("CelkovaChyba");
        int PocetZaznamu        = reader.GetOrdinal("PocetZaznamu");
        int PocetChyby          = reader.GetOrdinal("PocetChyby");
        int Log                 = reader.GetOrdinal("Log");

        RowDataReader pkvalues = new RowDataReader(reader);
        while (pkvalues.ReadNext && reader.Read())
        {
          ImportExport.ImpExpLog obj = new ImportExport.ImpExpLog
          (pkvalues.Get<Guid>(ID_ImpExpLog), pkvalues.Get<DateTime>(CasZmeny), pkvalues.Get<Guid>(ID_Zmenil), pkvalues.Get<String>(Zmenil), false);
          obj.LockChanging();
          // As in Get, each row loads its batch and, when present, its definition through separate
          // service calls.
          obj.DpImpExpDavka = new ImpExpDavkaService() .Get(pkvalues.Get<Guid>(ID_ImpExpDavka), Guid.Empty, false);
          obj.DpImpExpDefiniceDavky = pkvalues.Get<Guid?>(ID_ImpExpDefinice) == null? null: new ImpExpDefiniceService() .Get(pkvalues.Get<Guid>(ID_ImpExpDefinice), Guid.Empty, false);
          obj.CelkovaChyba = pkvalues.Get<String>(CelkovaChyba);
          obj.PocetZaznamu = pkvalues.Get<int>(PocetZaznamu);
          obj.PocetChyby = pkvalues.Get<int>(PocetChyby);
          obj.Log = pkvalues.Get<String>(Log);
          for (int i = 0; i < reader.FieldCount; i++)
          {
            if (uzivatelskeSloupce.ContainsKey(reader.GetName(i)))
            {
              obj.AddUserColValue(reader.GetName(i), reader.GetValue(i));
            }
          }
          // AfterSelect is called with ExecGetRows here, where Get passes ExecGetRow, so the hook
          // can tell a list load from a single-record load.
          obj = AfterSelect(obj, Global.MethodType.ExecGetRows, reader);
          obj.UnlockChanging(false);
          ret.Add(obj);
        }
      });
      // Objects are appended in the order the reader returns rows; an empty list, not null, is
      // returned when there are none.
      return ret;
    }

    /// <summary> Provádí obnovu záznamu kompletně i s jeho podřízenými položkami pro zadanou agendu </summary>
    public override void RestoreRecord(Guid id, Guid idUzivatel, out Global.ExecRestoreRecordResult restoreResult, out List<string> subItems)
    {
      Guid newId;
      EditOperations eo = new EditOperations();
      // When the restore is not valid, restoreResult comes from IsValidRestoreRecord, subItems is
      // set to null, and nothing is inserted.
      if (!eo.IsValidRestoreRecord(agendaId, id, idUzivatel, out restoreResult, out newId))
      {
        subItems = null;
        return;
      }
      // newId from the validity check is loaded with history true, so the record is read from the
      // history rows.
      ImportExport.ImpExpLog record = Get(newId, idUzivatel, true);
      List<IServerEmbeddedDataPack> serverEmbDataPacks = eo.GetRestoreRecordDataPacks(record, out subItems);
      // A non-empty subItems list means related records must be restored first; it is returned to
      // the caller with ErrorNotRestoredParentRecords.
      if (subItems.Count > 0)
      {
        restoreResult = Global.ExecRestoreRecordResult.ErrorNotRestoredParentRecords;
        return;
      }
      try
      {
        // CopyId puts the original id back on the history copy, and the restore overload of Insert
        // marks the call with ObnovaZaznamu.
        Insert((ImportExport.ImpExpLog)record.CopyId(id), idUzivatel, serverEmbDataPacks);
        subItems = null;
        restoreResult = Global.ExecRestoreRecordResult.Successful;
      }
      catch (Exception e)
      {
        // Only an exception whose message is exactly "Duplicity" becomes ErrorDuplicity. Any other
        // is thrown again as a plain Exception carrying just the message, so its original type and
        // stack trace are lost.
        if (e.Message == "Duplicity")
        {
          restoreResult = Global.ExecRestoreRecordResult.ErrorDuplicity;
          subItems = null;
        }
        else
          throw new Exception(e.Message);
      }
    }

    #region Interni funkce serveru
    /// <summary> Provádí zapsání záznamu do DB, je vrácena generická návratová hodnota </summary>
    private void Insert(ImportExport.ImpExpLog obj, Guid idUzivatel, List<IServerEmbeddedDataPack> serverEmbDataPack)
    {
      // This overload serves RestoreRecord only. It runs the throwing CheckBeforeInsert and goes
      // through ope.ExecInsert with the embedded data packs, not through ExecInsertUpdate.
      CheckBeforeInsert(obj, idUzivatel);
      DbCommand command = dataAccess.CreateCommandProc("proc_ImpExpLogInsert");
      dataAccess.CreateParameterReturn(command);
      dataAccess.CreateParameter(command, "ID_ImpExpLog"   ,   BaseDbType.Guid   ,  ParameterDirection.Input,  false      , obj.IdRecord);
      dataAccess.CreateParameter(command, "ID_Zmenil"      ,   BaseDbType.Guid   ,  ParameterDirection.Input,  false      , idUzivatel);
      // When no batch is set, the ID_ImpExpDavka parameter is left out entirely rather than sent
      // as a null value; the same holds for the definition below.
      if (obj.DpImpExpDavka != null)
        dataAccess.CreateParameter(command, "ID_ImpExpDavka" ,   BaseDbType.Guid   ,  ParameterDirection.Input,  false      , obj.DpImpExpDavka.IdRecord);
      if (obj.DpImpExpDefiniceDavky != null)
        dataAccess.CreateParameter(command, "ID_ImpExpDefinice" ,   BaseDbType.Guid   ,  ParameterDirection.Input,  true       , obj.DpImpExpDefiniceDavky.IdRecord);
      // A null CelkovaChyba is sent as an empty string, declared with size 4000.
      dataAccess.CreateParameterString(command, "CelkovaChyba", BaseDbType.String, 4000, ParameterDirection.Input, false, (obj.CelkovaChyba == null ? "" : obj.CelkovaChyba));
      dataAccess.CreateParameter      (command, "PocetZaznamu" , BaseDbType.Integer, ParameterDirection.Input, false, obj.PocetZaznamu);
      dataAccess.CreateParameter      (command, "PocetChyby"   , BaseDbType.Integer, ParameterDirection.Input, false, obj.PocetChyby);
      // Only this restore path adds ObnovaZaznamu, always as true; the request-driven Insert and
      // Update never send it.
      dataAccess.CreateParameter      (command, "ObnovaZaznamu", BaseDbType.Boolean, ParameterDirection.Input, false, true);
      command = this.ParameterModify(command, obj, Global.MethodType.ExecInsert);
      EditOperations ope = new EditOperations(dataAccess);
      ope.ExecInsert(agendaId, command, obj, idUzivatel, serverEmbDataPack);
      this.AfterOperation(Global.MethodType.ExecInsert);
    }

    /// <summary> Provádí zapsání záznamu do DB, je vrácena generická návratová hodnota </summary>
    private void Insert(Global.ExecRecordRequest request, out Global.ExecRecordResponse response)
    {
      response = null;
      ImportExport.ImpExpLog obj = (ImportExport.ImpExpLog)request.Record;
      // CheckBeforeInsert is given the still-null response and returns a non-null response to stop
      // the insert; that response is then passed back to the caller.
      if ((response = this.CheckBeforeInsert(obj, request.IdUzivatel, response)) != null)
        return;

      DbCommand command = dataAccess.CreateCommandProc("proc_ImpExpLogInsert");
      dataAccess.CreateParameterReturn(command);
      dataAccess.CreateParameter(command, "ID_ImpExpLog"   ,   BaseDbType.Guid   ,  ParameterDirection.Input,  false      , obj.IdRecord);
      dataAccess.CreateParameter(command, "ID_Zmenil"      ,   BaseDbType.Guid   ,  ParameterDirection.Input,  false      , request.IdUzivatel);
      if (obj.DpImpExpDavka != null)
        dataAccess.CreateParameter(command, "ID_ImpExpDavka" ,   BaseDbType.Guid   ,  ParameterDirection.Input,  false      , obj.DpImpExpDavka.IdRecord);
      if (obj.DpImpExpDefiniceDavky != null)
        dataAccess.CreateParameter(command, "ID_ImpExpDefinice" ,   BaseDbType.Guid   ,  ParameterDirection.Input,  true       , obj.DpImpExpDefiniceDavky.IdRecord);
      dataAccess.CreateParameterString(command, "CelkovaChyba", BaseDbType.String, 4000, ParameterDirection.Input, false, (obj.CelkovaChyba == null ? "" : obj.CelkovaChyba));
      dataAccess.CreateParameter      (command, "PocetZaznamu" , BaseDbType.Integer, ParameterDirection.Input, false, obj.PocetZaznamu);
      dataAccess.CreateParameter      (command, "PocetChyby"   , BaseDbType.Integer, ParameterDirection.Input, false, obj.PocetChyby);
      // The modifier is called with ExecInsertUpdate, not ExecInsert, which still adds Log because
      // both cases share one branch.
      command = this.ParameterModify(command, obj, Global.MethodType.ExecInsertUpdate);
      EditOperations ope = new EditOperations(dataAccess);
      // The result of ExecInsertUpdate, including any duplicity outcome driven by
      // request.CheckDuplicity, becomes the caller's response.
      response = (Global.ExecRecordResponse)ope.ExecInsertUpdate(this, command, obj, request.IdUzivatel, request.CheckDuplicity);
      this.AfterOperation(Global.MethodType.ExecInsertUpdate);
    }

    /// <summary> Provádí update záznamu do DB </summary>
    private void Update(Global.ExecRecordRequest request, out Global.ExecRecordResponse response)
    {
      // The generic modify check runs first on a fresh parameterless service, which uses the
      // shared data access; the record-specific CheckBeforeUpdate runs only if this check returns
      // null.
      response = new EditOperations().CheckBeforeModifyOperations(new ImpExpLogService(), (Global.ExecRecordRequest)request);
      if (response != null)
        return;
      ImportExport.ImpExpLog obj = (ImportExport.ImpExpLog)request.Record;
      if ((response = this.CheckBeforeUpdate(obj, request.IdUzivatel, response)) != null)
        return;

      DbCommand command = dataAccess.CreateCommandProc("proc_ImpExpLogUpdate");
      dataAccess.CreateParameterReturn(command);
      dataAccess.CreateParameter(command, "ID_ImpExpLog"   ,   BaseDbType.Guid   ,  ParameterDirection.Input,  false      , obj.IdRecord);
      dataAccess.CreateParameter(command, "ID_Zmenil"      ,   BaseDbType.Guid   ,  ParameterDirection.Input,  false      , request.IdUzivatel);
      // Parameter building matches the request-driven Insert, except that the procedure is
      // proc_ImpExpLogUpdate; a null batch or definition again omits its parameter.
      if (obj.DpImpExpDavka != null)
        dataAccess.CreateParameter(command, "ID_ImpExpDavka" ,   BaseDbType.Guid   ,  ParameterDirection.Input,  false      , obj.DpImpExpDavka.IdRecord);
      if (obj.DpImpExpDefiniceDavky != null)
        dataAccess.CreateParameter(command, "ID_ImpExpDefinice" ,   BaseDbType.Guid   ,  ParameterDirection.Input,  true       , obj.DpImpExpDefiniceDavky.IdRecord);
      dataAccess.CreateParameterString(command, "CelkovaChyba", BaseDbType.String, 4000, ParameterDirection.Input, false, (obj.CelkovaChyba == null ? "" : obj.CelkovaChyba));
      dataAccess.CreateParameter      (command, "PocetZaznamu" , BaseDbType.Integer, ParameterDirection.Input, false, obj.PocetZaznamu);
      dataAccess.CreateParameter      (command, "PocetChyby"   , BaseDbType.Integer, ParameterDirection.Input, false, obj.PocetChyby);
      command = this.ParameterModify(command, obj, Global.MethodType.ExecUpdate);
      EditOperations ope = new EditOperations(dataAccess);
      // Update and insert both go through ExecInsertUpdate, which receives this service and the
      // request's duplicity flag.
      response = (Global.ExecRecordResponse)ope.ExecInsertUpdate(this, command, obj, request.IdUzivatel, request.CheckDuplicity);
      this.AfterOperation(Global.MethodType.ExecUpdate);
    }

    /// <summary> Provádí delete záznamu do DB </summary>
    private void Delete(Global.ExecRecordRequest request, out  Global.ExecRecordResponse response)
    {
      // Unlike Update, the modify check here is given this instance and therefore its own data
      // access.
      response = new EditOperations().CheckBeforeModifyOperations(this, (Global.ExecRecordRequest)request);
      if (response != null)
        return;

      try
      {
        // DeleteById builds and runs the delete procedure, so its check and execution errors end
        // up in the catch blocks below.
        this.DeleteById(request.IdRecordForExec, request.IdUzivatel);
        response = new Global.ExecRecordResponse(Global.ExecRecordResult.Successful);
      }
      catch (Global.ExecTroublesException e)
      {
        // An ExecTroublesException becomes ExitsChildRecords and carries its Troubles list to the
        // client.
        response = new Global.ExecRecordResponse(Global.ExecRecordResult.ExitsChildRecords, e.Troubles);
        return;
      }
      catch (Exception)
      {
        // Any other exception is swallowed and reported only as Error, with no message passed on.
        response = new Global.ExecRecordResponse(Global.ExecRecordResult.Error);
        return;
      }
      // AfterOperation runs only after a successful delete, because both catch blocks return
      // before reaching it.
      AfterOperation(Global.MethodType.ExecDelete);
    }
    #endregion Interni funkce serveru

    #region IAgendaService
    /// <summary>
    /// The explicit interface members only forward to the base class, so IAgendaService callers get
    /// the inherited edit-record loading.
    /// </summary>
    List<BaseObjects.EditRecord> IAgendaService.GetEditRecords(List<Guid> idRecords)
    { return base.GetEditRecords(idRecords); }

    BaseObjects.EditRecord IAgendaService.GetEditRecord(Guid id, Guid idUzivatel, bool history)
    { return base.GetEditRecord(id, idUzivatel, history); }
    #endregion IAgendaService
  }

  #endregion class ImpExpLogService
}
