/*
 * Serves the zone records of agenda 16: reading, inserting, updating, deleting and restoring them
 * through stored procedures run on one BaseDataAccess. ExecRecord sends each request to a private
 * Insert, Update or Delete. Each of these runs a base-class check hook, fills a procedure command,
 * passes it through ParameterModify, runs it through EditOperations and then calls AfterOperation.
 * Get and GetRecords turn reader rows into Zona objects while change tracking is locked, copy the
 * user-defined columns listed by CommonService for this agenda, and pass each object through
 * AfterSelect. RestoreRecord checks the request, reloads the history row with Get and reinserts it
 * through the restore overload of Insert.
 */
using System;
using System.Collections.Generic;
using System.Data.Common;
using System.Data;
using System.Linq;
using System.Text;


using BRILAVIO.BriroVio.Server.BaseDbObjects;
using BRILAVIO.BriroVio.Server.BaseDbObjects.BaseClientObjects;
using BRILAVIO.BriroVio.Client.Global;
using BRILAVIO.BriroVio.Client.BaseObjects;
using BRILAVIO.BriroVio.Client.Attributes;
using BRILAVIO.BriroVio.Server.GlobalService;
using BRILAVIO.BriroVio.Client.Access;

namespace BRILAVIO.BriroVio.Server.AccessService
{
  [ServiceAccessibility(IgnoreAccessibility = true)]
  public class ZonaService : ZonaClient, IAgendaService
  {
    /// <summary>
    /// Agenda number used to look up user columns, to validate restores and in ExecInsert; it is
    /// also exposed as ID_Agenda.
    /// </summary>
    private const int agendaId = 16;

    /// <summary>
    /// Every command in this class is created and executed through this instance; the parameterless
    /// constructor takes the shared BaseDataAccess.DataAccess.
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

    #region constructor
    public ZonaService()
      : base()
    {
      this.dataAccess = BaseDataAccess.DataAccess;
    }

    public ZonaService(BaseDataAccess dataAccess)
      : base()
    {
      this.dataAccess = dataAccess;
    }
    #endregion

    #region public methods

    /// <summary>
    /// Loads the access items of the zone by giving the zone to a data pack as its parent record;
    /// the cast expects the pack's Data to be a List&lt;ZonaPristupItem&gt;.
    /// </summary>
    public override List<ZonaPristupItem> GetPristup(Zona zona)
    {
      ZonaPristupServerDataPack dataPack = new ZonaPristupServerDataPack();
      dataPack.ParentRecord = zona;
      dataPack.LoadData();

      return (List<ZonaPristupItem>)dataPack.Data;
    }

  
    /// <summary>
    /// Request types other than Insert, Update or Delete leave response as null.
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
    /// CheckBeforeDelete runs before any command is built. The return parameter is created first,
    /// then the two inputs, and EditOperations.ExecDelete receives a Zona that carries only the id.
    /// Delete turns an ExecTroublesException raised from here into a DependencyInDelete response.
    /// </summary>
    public override void DeleteById(Guid id, Guid idUzivatel)
    {

      CheckBeforeDelete(id, idUzivatel);

      DbCommand dbCommand = dataAccess.CreateCommandProc("proc_ZonaDelete");
      
      dataAccess.CreateParameterReturn(dbCommand);

      dataAccess.CreateParameter(dbCommand, "ID_Zona", BaseDbType.Guid, ParameterDirection.Input, false, id);
      dataAccess.CreateParameter(dbCommand, "ID_Zmenil", BaseDbType.Guid, ParameterDirection.Input, false, idUzivatel);

      EditOperations editOperations = new EditOperations(this.dataAccess);
      editOperations.ExecDelete(dbCommand, new Zona(id), idUzivatel);
    }


    /// <summary>
    /// With history true the key is read from ID_HistZona instead of ID_Zona, so the same mapping
    /// serves history rows; all rows are read but only the first is returned, or null when the
    /// procedure returns none.
    /// </summary>
    public override Zona Get(Guid id, Guid idUzivatel, bool history)
    {
      DbCommand dbCommand = dataAccess.CreateCommandProc("proc_ZonaSelect");

      dataAccess.CreateParameter(dbCommand, "ID_Zona", BaseDbType.Guid, ParameterDirection.Input, false, id);
      dataAccess.CreateParameter(dbCommand, "ID_Zmenil", BaseDbType.Guid, ParameterDirection.Input, false, idUzivatel);
      dataAccess.CreateParameter(dbCommand, "History", BaseDbType.Boolean, ParameterDirection.Input, false, history);

      List<Zona> list = new List<Zona>();

      CommonService commonService = new CommonService();
      // Keys are the names of user-defined columns for agenda 16; only key membership is checked,
      // the bool values are not read here.
      Dictionary<string, bool> uzivatelskeSloupce = commonService.GetUzivatelskeSloupce(agendaId);
      
      dataAccess.ExecuteReader(dbCommand,
           delegate(DbDataReader reader)
           {
             // vytvorime si pomocnou tridu pro cteni vysledku
             RowDataReader rowReader = new RowDataReader(reader);

             Zona obj;

             // nacitame data
             while (rowReader.ReadNext && reader.Read())
             {
               obj = new Zona(
                 rowReader.Get<Guid>(history ? "ID_HistZona" : "ID_Zona"),
                 rowReader.Get<DateTime>("CasZmeny"),
                 rowReader.Get<Guid>("ID_Zmenil"),
                 rowReader.Get<String>("Zmenil"),
                 history
               );

               // do this samotneho objektu nesaham, protoze by se mi zaktivnilo Dirty
               obj.LockChanging();

               obj.Poznamka = rowReader.Get<String>("Poznamka");
               obj.Nazev = rowReader.Get<String>("Nazev");
               obj.Antipassback = rowReader.Get<Boolean>("Antipassback");

               // Any result column whose name is a key in uzivatelskeSloupce is stored with its
               // raw reader value, so a database null arrives as DBNull.Value.
               for (int i = 0; i < reader.FieldCount; i++)
                 if (uzivatelskeSloupce.ContainsKey(reader.GetName(i)))
                   obj.AddUserColValue(reader.GetName(i), reader.GetValue(i));
              
               // AfterSelect may return a different object, and it is called while changes are
               // still locked, before UnlockChanging.
               obj = AfterSelect(obj, MethodType.Edit, reader);

               obj.UnlockChanging(false);

               list.Add(obj);
             }
           });

      if (list.Count > 0)
        return list[0];
      else
        return null;
    }

    /// <summary>
    /// The id list becomes one condition string built by CommonService.GetPodminka, sent as a
    /// string parameter of length Int32.MaxValue; rows are always mapped as non-history and passed
    /// to AfterSelect with MethodType.List.
    /// </summary>
    public override List<Zona> GetRecords(List<Guid> idRecords)
    {
      DbCommand dbCommand = dataAccess.CreateCommandProc("proc_ZonaSelectList");

      dataAccess.CreateParameterString(dbCommand, "Podminka", BaseDbType.String, Int32.MaxValue, ParameterDirection.Input, false, new CommonService().GetPodminka(idRecords));

      CommonService commonService = new CommonService();
      Dictionary<string, bool> uzivatelskeSloupce = commonService.GetUzivatelskeSloupce(agendaId);

      List<Zona> list = new List<Zona>();

      dataAccess.ExecuteReader(dbCommand,
           delegate(DbDataReader reader)
           {
             // Column ordinals are resolved once per result instead of once per row; GetOrdinal
             // throws if the procedure does not return one of these columns.
             int ID_ZonaOrdinal = reader.GetOrdinal("ID_Zona");
             int CasZmenyOrdinal = reader.GetOrdinal("CasZmeny");
             int ID_ZmenilOrdinal = reader.GetOrdinal("ID_Zmenil");
             int ZmenilOrdinal = reader.GetOrdinal("Zmenil");

             int PoznamkaOrdinal = reader.GetOrdinal("Poznamka");
             int NazevOrdinal = reader.GetOrdinal("Nazev");
             int AntipassbackOrdinal = reader.GetOrdinal("Antipassback");

             // vytvorime si pomocnou tridu pro cteni vysledku
             RowDataReader rowReader = new RowDataReader(reader);

             Zona obj;

             // nacitame data
             while (rowReader.ReadNext && reader.Read())
             {
               obj = new Zona(
                 rowReader.Get<Guid>(ID_ZonaOrdinal),
                 rowReader.Get<DateTime>(CasZmenyOrdinal),
                 rowReader.Get<Guid>(ID_ZmenilOrdinal),
                 rowReader.Get<String>(ZmenilOrdinal),
                 false
               );

               // do this samotneho objektu nesaham, protoze by se mi zaktivnilo Dirty
               obj.LockChanging();

               obj.Poznamka = rowReader.Get<String>(PoznamkaOrdinal);
               obj.Nazev = rowReader.Get<String>(NazevOrdinal);
               obj.Antipassback = rowReader.Get<Boolean>(AntipassbackOrdinal);

               for (int i = 0; i < reader.FieldCount; i++)
                 if (uzivatelskeSloupce.ContainsKey(reader.GetName(i)))
                   obj.AddUserColValue(reader.GetName(i), reader.GetValue(i));

               obj = AfterSelect(obj, MethodType.List, reader);

               obj.UnlockChanging(false);

               list.Add(obj);
             }
           });

      return list;
    }

    /// <summary>
    /// Results: the verdict of IsValidRestoreRecord when it fails, DependencyInRestore with the
    /// blocking items listed in subItems, Duplicity, or Ok; subItems is null in every outcome
    /// except DependencyInRestore.
    /// </summary>
    public override void RestoreRecord(Guid id, Guid idUzivatel, out ExecRestoreRecordResult restoreResult, out List<string> subItems)
    {
      Guid originId;

      EditOperations editOperations = new EditOperations();
      // On failure restoreResult has already been set by IsValidRestoreRecord, so only subItems
      // needs clearing.
      if (!editOperations.IsValidRestoreRecord(agendaId, id, idUzivatel, out restoreResult, out originId))
      {
        subItems = null;
        return;
      }

      // originId comes from the validation step and is read with history true, so the history row
      // is the source of the restored data.
      Zona editRecord = (Zona)Get(originId, idUzivatel, true);

      List<IServerEmbeddedDataPack> serverEmbDataPack = editOperations.GetRestoreRecordDataPacks(editRecord, out subItems);

      // kdyz mam kolekce vazeb, tak je restore proveditelny, jen pokud nemam plny subItems
      if (subItems.Count > 0)
      {
        restoreResult = ExecRestoreRecordResult.DependencyInRestore;
        return;
      }

      try
      {
        // The history record is copied under the requested id and inserted with its embedded data
        // packs; this overload reports problems by throwing, not through a response.
        Insert((Zona)editRecord.CopyId(id), idUzivatel, serverEmbDataPack);
        subItems = null;
        restoreResult = ExecRestoreRecordResult.Ok;
      }
      catch (Exception e)
      {
        // Only an exception whose message is exactly "Duplicity" becomes a result code; any other
        // exception is thrown again as a plain Exception that carries only its message.
        if (e.Message == "Duplicity")
        {
          restoreResult = ExecRestoreRecordResult.Duplicity;
          subItems = null;
        }
        else
        {
          throw new Exception(e.Message);
        }
      }
    }



    #endregion

    #region private methods

    private bool isValid(ExecRecordRequest request, out ExecRecordTroubles troubles)
    {
      troubles = null;

      return true;
    }

    /// <summary>
    /// Builds an SQL IN-style list from the first ZonaPristup data pack with data, for example two
    /// items give "('id1','id2')". The trailing comma is removed before ")" is appended. With no
    /// matching pack the builder holds only "(" (length 1), and an empty list leaves ")" (length
    /// 1), so both return an empty string. A single Guid already gives 40 characters, which passes
    /// the length check of more than 10.
    /// </summary>
    private string GetSnimacePodminka(Zona obj)
    {
      StringBuilder podminka = new StringBuilder();
      podminka.Append("(");

      foreach (EmbeddedDataPack dataPack in ((EditRecord)obj).EmbeddedDataPacks)
      {
        if (dataPack.Data != null && dataPack.PrvekAlias == "ZonaPristup")
        {
          foreach (ZonaPristupItem item in (List<ZonaPristupItem>)(object)dataPack.Data)
            podminka.Append(string.Format("'{0}',", item.IdRecord.ToString()));

          podminka.Remove(podminka.Length - 1, 1);
          podminka.Append(")");
          break;
        }
      }

      if (podminka.Length > 10)
        return podminka.ToString();

      return String.Empty;
    }

    /// <summary>
    /// Returns the ids of the access items in the first ZonaPristup pack whose Vstup equals
    /// vstupni, or an empty list when no such pack has data.
    /// </summary>
    private List<Guid> GetSnimace(Zona obj, bool vstupni)
    {
      List<Guid> snimace = new List<Guid>();

      foreach (EmbeddedDataPack dataPack in ((EditRecord)obj).EmbeddedDataPacks)
      {
        if (dataPack.Data != null && dataPack.PrvekAlias == "ZonaPristup")
        {
          List<ZonaPristupItem> items = (List<ZonaPristupItem>)(object)dataPack.Data;
          snimace = items.Where(zpi => zpi.Vstup == vstupni).Select(zpi => zpi.IdRecord).ToList();
          break;
        }
      }

      return snimace;
    }

    /// <summary>
    /// Restore path: it uses the two-argument CheckBeforeInsert, sends ObnovaZaznamu = true, which
    /// the request path does not send, passes MethodType.Restore to ParameterModify and
    /// AfterOperation, and runs ExecInsert with the restored embedded data packs.
    /// </summary>
    private void Insert(Zona obj, Guid idUzivatel, List<IServerEmbeddedDataPack> serverEmbDataPack)
    {
     

      CheckBeforeInsert(obj, idUzivatel);



      DbCommand dbCommand = dataAccess.CreateCommandProc("proc_ZonaInsert");

      dataAccess.CreateParameterReturn(dbCommand);

      dataAccess.CreateParameter(dbCommand, "ID_Zona", BaseDbType.Guid, ParameterDirection.Input, false, ((EditRecord)obj).IdRecord);
      dataAccess.CreateParameter(dbCommand, "ID_Zmenil", BaseDbType.Guid, ParameterDirection.Input, false, idUzivatel);

      // A null Poznamka or Nazev is sent as an empty string; the parameter sizes are 4000 and 100.
      dataAccess.CreateParameterString(dbCommand, "Poznamka", BaseDbType.String, 4000, ParameterDirection.Input, false, (((EditRecord)obj).Poznamka == null ? String.Empty : ((EditRecord)obj).Poznamka));
      dataAccess.CreateParameterString(dbCommand, "Nazev", BaseDbType.String, 100, ParameterDirection.Input, false, (obj.Nazev == null ? String.Empty : obj.Nazev));
      dataAccess.CreateParameter(dbCommand, "Antipassback", BaseDbType.Boolean, ParameterDirection.Input, false, obj.Antipassback);
      dataAccess.CreateParameter(dbCommand, "ObnovaZaznamu", BaseDbType.Boolean, ParameterDirection.Input, false, true);


      dbCommand = ParameterModify(dbCommand, obj, MethodType.Restore);


      EditOperations editOperations = new EditOperations(this.dataAccess);
      editOperations.ExecInsert(agendaId, dbCommand, obj, idUzivatel, serverEmbDataPack);

      AfterOperation(MethodType.Restore);
    }

    /// <summary>
    /// A non-null response from CheckBeforeInsert stops the insert and goes back to the caller
    /// unchanged. Otherwise ExecInsertUpdate produces the response and applies the request's
    /// CheckDuplicity flag.
    /// </summary>
    private void Insert(ExecRecordRequest request, out ExecRecordResponse response)
    {
    
      Zona obj = (Zona)request.Record;
      response = null;

      if ((response = CheckBeforeInsert(obj, request.IdUzivatel, response)) != null)
        return;

      DbCommand dbCommand = dataAccess.CreateCommandProc("proc_ZonaInsert");

      dataAccess.CreateParameterReturn(dbCommand);

      dataAccess.CreateParameter(dbCommand, "ID_Zona", BaseDbType.Guid, ParameterDirection.Input, false, ((EditRecord)obj).IdRecord);
      dataAccess.CreateParameter(dbCommand, "ID_Zmenil", BaseDbType.Guid, ParameterDirection.Input, false, request.IdUzivatel);

      dataAccess.CreateParameterString(dbCommand, "Poznamka", BaseDbType.String, 4000, ParameterDirection.Input, false, (((EditRecord)obj).Poznamka == null ? String.Empty : ((EditRecord)obj).Poznamka));
      dataAccess.CreateParameterString(dbCommand, "Nazev", BaseDbType.String, 100, ParameterDirection.Input, false, (obj.Nazev == null ? String.Empty : obj.Nazev));
      dataAccess.CreateParameter(dbCommand, "Antipassback", BaseDbType.Boolean, ParameterDirection.Input, false, obj.Antipassback);

      dbCommand = ParameterModify(dbCommand, obj, MethodType.Insert);


      EditOperations editOperations = new EditOperations(dataAccess);
      response = editOperations.ExecInsertUpdate(this, dbCommand, obj,request.IdUzivatel, request.CheckDuplicity);

      AfterOperation(MethodType.Insert);
    }

    private void Update(ExecRecordRequest request, out ExecRecordResponse response)
    {
      EditOperations editOperations = new EditOperations();

      // The shared modify check gets a new ZonaService, so it works with the default data access
      // rather than this instance's.
      if ((response = editOperations.CheckBeforeModifyOperations(new ZonaService(), request)) != null)
        return;

      Zona obj = (Zona)request.Record;
      // Runs only after the shared check passes; a non-null response from either check ends the
      // update before any command is built.
      if ((response = CheckBeforeUpdate(obj, request.IdUzivatel, response)) != null)
        return;
    
      DbCommand dbCommand = dataAccess.CreateCommandProc("proc_ZonaUpdate");

      dataAccess.CreateParameterReturn(dbCommand);

      dataAccess.CreateParameter(dbCommand, "ID_Zona", BaseDbType.Guid, ParameterDirection.Input, false, ((EditRecord)obj).IdRecord);
      dataAccess.CreateParameter(dbCommand, "ID_Zmenil", BaseDbType.Guid, ParameterDirection.Input, false, request.IdUzivatel);

      dataAccess.CreateParameterString(dbCommand, "Poznamka", BaseDbType.String, 4000, ParameterDirection.Input, false, (((EditRecord)obj).Poznamka == null ? String.Empty : ((EditRecord)obj).Poznamka));
      dataAccess.CreateParameterString(dbCommand, "Nazev", BaseDbType.String, 100, ParameterDirection.Input, false, (obj.Nazev == null ? String.Empty : obj.Nazev));
      dataAccess.CreateParameter(dbCommand, "Antipassback", BaseDbType.Boolean, ParameterDirection.Input, false, obj.Antipassback);

      dbCommand = ParameterModify(dbCommand, obj, MethodType.Update);

      response = new EditOperations(dataAccess).ExecInsertUpdate(this, dbCommand, obj, request.IdUzivatel, request.CheckDuplicity);

      AfterOperation(MethodType.Update);
    }


    /// <summary>
    /// Success gives Ok, dependency troubles give DependencyInDelete with their details, and any
    /// other exception gives a bare Exception result. Both catch blocks return early, so
    /// AfterOperation(Delete) runs only after a successful delete.
    /// </summary>
    private void Delete(ExecRecordRequest request, out ExecRecordResponse response)
    {
      EditOperations editOperations = new EditOperations();

      if ((response = editOperations.CheckBeforeModifyOperations(this, request)) != null)
        return;

      try
      {
        DeleteById(request.IdRecordForExec, request.IdUzivatel);
        response = new ExecRecordResponse(ExecRecordResult.Ok);
      }
      catch (ExecTroublesException ex)
      {
        response = new ExecRecordResponse(ExecRecordResult.DependencyInDelete, ex.Troubles);
        return;
      }
      catch (Exception)
      {
        response = new ExecRecordResponse(ExecRecordResult.Exception);
        return;
      }

      AfterOperation(MethodType.Delete);
    }

    #endregion


    #region IAgendaService Members

    /// <summary>
    /// Both interface members forward to the ZonaClient base implementations; they are implemented
    /// explicitly, so they are reached only through an IAgendaService reference.
    /// </summary>
    List<EditRecord> IAgendaService.GetEditRecords(List<Guid> idRecords)
    {
      return base.GetEditRecords(idRecords);
    }

    EditRecord IAgendaService.GetEditRecord(Guid id, Guid idUser, bool history)
    {
      return base.GetEditRecord(id, idUser, history);
    }

    #endregion
  }
}
