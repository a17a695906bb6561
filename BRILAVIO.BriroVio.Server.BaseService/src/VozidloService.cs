/*
 * Provides the server-side data service for vehicle records (Vozidlo) in agenda 3. It reads
 * records through stored procedures into Vozidlo objects, and writes inserts, updates and deletes
 * through EditOperations. ExecRecord routes a request to the private Insert, Update or Delete
 * path. Each path builds a stored-procedure command, passes it through ParameterModify and hands
 * it to EditOperations; Insert and Update then always call AfterOperation, while Delete calls it
 * only after the delete succeeds. Every command goes through the dataAccess field, and inserts are
 * gated by LicenseCheck. Reads copy the fixed columns, the user-defined columns and ImageIndex
 * between LockChanging and UnlockChanging.
 */
using System;
using System.Data;
using System.Data.Common;
using System.Collections.Generic;

using BRILAVIO.BriroVio.Server.BaseDbObjects;
using BRILAVIO.BriroVio.Client.Base;
using BRILAVIO.BriroVio.Client.BaseObjects;
using BRILAVIO.BriroVio.Client.Global;
using BRILAVIO.BriroVio.Server.GlobalService;
using BRILAVIO.BriroVio.Server.BaseDbObjects.BaseClientObjects;


namespace BRILAVIO.BriroVio.Server.BaseService 
{
  /// <summary>
  /// Overrides the hooks of VozidloClient, such as the check, select and parameter hooks, and
  /// implements IAgendaService for the agenda id held in agendaId.
  /// </summary>
  public class VozidloService : VozidloClient, BRILAVIO.BriroVio.Server.GlobalService.IAgendaService
  {
    #region settings

    // příznak reprezentující flag, "pin nebyl vyplněn"
    private const string PINConst = "X@X@";

    // id agendy
    private const int agendaId = 3;

    #endregion settings

    /// <summary>
    /// Database access object used by every command and reader in this class. The parameterless
    /// constructor takes the shared BaseDataAccess.DataAccess, and the other constructor takes the
    /// caller's instance; it can also be replaced through the DataAccess property.
    /// </summary>
    BaseDataAccess dataAccess;

    #region private methods

    /// <summary>
    /// Called first by DeleteById, so a thrown exception stops the delete before any command is
    /// built. The delete right is checked only when CommonService reports the id as a current
    /// record; otherwise the method returns without checking.
    /// </summary>
    protected override void CheckBeforeDelete(Guid id, Guid idUzivatel)
    {
      // test, zda mam právo načíst aktualni záznam
      if (!(new CommonService()).IsCurrentRecord(agendaId, id)) return;

      // test práv na záznam
      if (!(new EditOperations()).HasPravoObjektDelete(idUzivatel, id))
      {
        // Delete catches this as a plain Exception and reports it as
        // ExecRecordResult.SqlException, not as a separate permission result.
        throw new Exception("Prava mazat objekt");
      }
    }

    /// <summary>
    /// Called by Get and GetRecords while the reader is still on the current row, so it can read
    /// columns that the fixed-field mapping does not copy.
    /// </summary>
    protected override Vozidlo AfterSelect(Vozidlo obj, MethodType typ, DbDataReader reader)
    {
      switch (typ)
      {
        // The empty Select label falls through to GetList, so both read paths pick up ImageIndex.
        // Any other method type returns obj unchanged.
        case MethodType.Select:

        case MethodType.GetList:

          // index do seznamů
          if (reader["ImageIndex"] != DBNull.Value) obj.ImageIndex = (int)reader["ImageIndex"];

          break;
      }
      return obj;
    }

    /// <summary>
    /// Vrací záznam fotografie - pomocí jeho parenta.
    /// </summary>
    public override Fotografie GetFotografie(Vozidlo vozidlo)
    {
      // ParentRecord must be set before LoadData so that the data pack loads the photo belonging
      // to this vehicle.
      FotografieServerDataPack dp = new FotografieServerDataPack();
      dp.ParentRecord = vozidlo;
      dp.LoadData();
      return (Fotografie)dp.Data;
    }

    /// <summary>
    /// Vrací GUID fotografie - pomocí jeho parenta.
    /// </summary>
    public FotografieId GetFotografieId(Vozidlo vozidlo)
    {
      // Uses the same parent-record setup as GetFotografie but skips LoadData and asks the pack
      // only for the photo id.
      FotografieServerDataPack dp = new FotografieServerDataPack();
      dp.ParentRecord = vozidlo;
      return dp.GetFotografieId();
    }

    /// <summary>
    /// Looks the photo up directly by its own id, with no parent vehicle needed.
    /// </summary>
    public Fotografie GetFotografieById(Guid idFotografie)
    {
      FotografieServerDataPack dp = new FotografieServerDataPack();
      return dp.GetDataById(idFotografie);
    }

    /// <summary>
    /// Vraci cinnosti automobilu
    /// </summary>
    public override List<ObjektCinnost> GetCinnosti(Vozidlo vozidlo)
    {
      // Loads the activities of the given vehicle through the data pack, with the same
      // parent-then-load order as GetFotografie.
      ObjektCinnostServerDataPack dp = new ObjektCinnostServerDataPack();
      dp.ParentRecord = vozidlo;
      dp.LoadData();

      return (List<ObjektCinnost>)dp.Data;

    }

    /// <summary>
    /// Vraci organizační strukturu
    /// </summary>
    public override List<ObjektOrganizacniStruktura> GetStruktura()
    {

      // Runs proc_ObjektStruktura without parameters and returns the structure as a flat list, one
      // node per row with a nullable parent id. The result is an empty list when the procedure
      // returns no rows.
      List<ObjektOrganizacniStruktura> books = new List<ObjektOrganizacniStruktura>();
      ObjektOrganizacniStruktura obj = null;

      DbCommand com = dataAccess.CreateCommandProc("proc_ObjektStruktura");

      dataAccess.ExecuteReader(com,
        delegate(DbDataReader reader)
        {
          // Column ordinals are resolved once before the loop, so each row is read by index rather
          // than by name.
          int i1 = reader.GetOrdinal("ID_OrganizacniStruktura");
          int i2 = reader.GetOrdinal("ID_Parent");
          int i3 = reader.GetOrdinal("OrganizacniStruktura");
          int i4 = reader.GetOrdinal("Nazev");
          int i7 = reader.GetOrdinal("ImageIndex");
          int i9 = reader.GetOrdinal("ChildNodesApply");

          RowDataReader rd = new RowDataReader(reader);
          // rd.ReadNext is evaluated before reader.Read(), so when it is false the loop ends
          // without advancing the reader.
          while (rd.ReadNext && reader.Read())
          {
            obj = new ObjektOrganizacniStruktura(
              rd.Get<Guid>(i1),
              rd.Get<Guid?>(i2),
              rd.Get<string>(i3),
              rd.Get<string>(i4),
              rd.Get<int?>(i7),
              rd.Get<bool>(i9)
              );

            books.Add(obj);
          }
        }
      );

      return books;
    }

    protected override DbCommand ParameterModify(DbCommand command, Vozidlo obj, MethodType typ)
    {
      DbCommand com = command;

      switch (typ)
      {
        case MethodType.Update:
          // není hodnota z viewera ??????
          if (obj.PIN != PINConst)
          {
            com.Parameters["@PIN"].Value = (obj.PIN == null) ? string.Empty : obj.PIN;
          }
          else
          {
            // The PIN is read by a new VozidloService built with the parameterless constructor, so
            // the lookup uses BaseDataAccess.DataAccess rather than this instance's dataAccess.
            com.Parameters["@PIN"].Value = new VozidloService().GetPIN(obj.IdRecord);
          }

          break;
      }

      return com;
    }

    /// <summary>
    /// Reuses proc_VozidloSelect with History false and an empty user id, and takes the PIN from
    /// the first row only. Returns an empty string when no row is read.
    /// </summary>
    private string GetPIN(Guid idVozidlo)
    {
      DbCommand com = dataAccess.CreateCommandProc("proc_VozidloSelect");
      dataAccess.CreateParameter(com, "ID_Vozidlo", BaseDbType.Guid, ParameterDirection.Input, false, idVozidlo);
      dataAccess.CreateParameter(com, "ID_Zmenil", BaseDbType.Guid, ParameterDirection.Input, false, Guid.Empty);
      dataAccess.CreateParameter(com, "History", BaseDbType.Boolean, ParameterDirection.Input, false, false);
      string pin = string.Empty;

      dataAccess.ExecuteReader(com,
        delegate(DbDataReader reader)
        {
          RowDataReader rd = new RowDataReader(reader);
          if (rd.ReadNext && reader.Read()) 
          {
            pin = rd.Get<string>("PIN");
          }
        }
      );

      return pin;
    }

    /// <summary>
    /// The count is cast to nvarchar in SQL, so the method returns it as a string. It returns an
    /// empty string if no row is read.
    /// </summary>
    internal string GetCarCount()
    {
      string count = string.Empty;

      DbCommand comm = dataAccess.CreateCommandText("SELECT Cast(count(*) as nvarchar) AS CarCount FROM Vozidlo");
      dataAccess.ExecuteReader(comm,
        delegate(DbDataReader reader)
        {
          RowDataReader rd = new RowDataReader(reader);
          if (rd.ReadNext && reader.Read())
          {
            count = rd.Get<string>("CarCount");
          }
        }
      );

      return count;
    }

    /// <summary>
    /// Ignores the response passed in. It returns null when the license check passes, which lets
    /// Insert(request) continue, or a LicenceNok response, which Insert(request) returns before
    /// touching the database.
    /// </summary>
    protected override ExecRecordResponse CheckBeforeInsert(Vozidlo obj, Guid idUzivatel, ExecRecordResponse response)
    {
      response = null;
      if (!LicenseCheck())
      {
        return new ExecRecordResponse(ExecRecordResult.LicenceNok);
      }
      return response;
    }

    /// <summary>
    /// Throwing variant used by the restore path's Insert. Its message is not "Duplicity", so
    /// RestoreRecord rethrows it.
    /// </summary>
    protected override void CheckBeforeInsert(Vozidlo obj, Guid idUzivatel)
    {
      if (!LicenseCheck()) throw new Exception("License param exceeded");
    }

    /// <summary>
    /// Returns false at once if the license is not valid. Otherwise it passes the licensed
    /// Base/CarCount value minus one, as a string, to BaseLicenceCheckParams.Check. Example: a
    /// licensed value of "10" calls Check("CarCount", "9"). A non-numeric value makes
    /// Convert.ToInt32 throw, and a null value converts to 0, giving "-1".
    /// </summary>
    private bool LicenseCheck()
    {
      if (!LicenseChecker.ObjectLCh.LicenseOk) return false;

      string value = LicenseChecker.ObjectLCh.LicenseActual.GetParameterValue("Base", "CarCount");

      BaseLicenceCheckParams lcs = new BaseLicenceCheckParams();
      
      return lcs.Check("CarCount", Convert.ToString(Convert.ToInt32(value) - 1));
    }

    #endregion private methods

    #region public properties

    public BaseDataAccess DataAccess
    {
      get
      {
        return this.dataAccess;
      }
      set
      {
        this.dataAccess = value;
      }
    }

    /// <summary>
    /// Exposes the agenda id constant, 3, to IAgendaService callers.
    /// </summary>
    public int ID_Agenda
    {
      get
      {
        return agendaId;
      }
    }

    #endregion public properties

    #region constructors

    public VozidloService()
      : base()
    {
      // Uses the application-wide data access instance.
      this.dataAccess = BaseDataAccess.DataAccess;
    }

    public VozidloService(BaseDataAccess dataAccess)
      : base()
    {
      this.dataAccess = dataAccess;
    }

    #endregion constructors

    #region public methods

    /// <summary>
    /// Hromadný komponent pro zápis, úpravu a mazání záznamu
    /// </summary>
    public override void ExecRecord(ExecRecordRequest request, out ExecRecordResponse response)
    {
      // The response stays null for any ExecType other than Insert, Update or Delete.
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
    }

    /// <summary>
    /// Vymaže záznam
    /// </summary>
    public override void DeleteById(Guid id, Guid idUzivatel)
    {
      // The permission check runs before the command is built. ExecDelete receives a Vozidlo
      // carrying only the id, together with the changing user.
      CheckBeforeDelete(id, idUzivatel);

      DbCommand com = dataAccess.CreateCommandProc("proc_VozidloDelete");

      // Návratová hodnota id záznamu (če ma bejt navic)
      dataAccess.CreateParameterReturn(com);
      dataAccess.CreateParameter(com, "ID_Vozidlo", BaseDbType.Guid, ParameterDirection.Input, false, id);
      dataAccess.CreateParameter(com, "ID_Zmenil", BaseDbType.Guid, ParameterDirection.Input, false, idUzivatel);

      EditOperations eo = new EditOperations(dataAccess);
      eo.ExecDelete(com, new Vozidlo(id), idUzivatel);
    }

    /// <summary>
    /// The history flag selects both the procedure's History parameter and the id column that is
    /// read: ID_HistVozidlo for history, ID_Vozidlo otherwise.
    /// </summary>
    public override Vozidlo Get(Guid id, Guid idUzivatel, bool history)
    {
      DbCommand com = dataAccess.CreateCommandProc("proc_VozidloSelect");

      dataAccess.CreateParameter(com, "ID_Vozidlo", BaseDbType.Guid, ParameterDirection.Input, false, id);
      dataAccess.CreateParameter(com, "ID_Zmenil", BaseDbType.Guid, ParameterDirection.Input, false, idUzivatel);
      dataAccess.CreateParameter(com, "History", BaseDbType.Boolean, ParameterDirection.Input, false, history);

      List<Vozidlo> books = new List<Vozidlo>();

      // The literal 3 equals agendaId. The dictionary is read once per call and its keys are
      // matched against result column names.
      Dictionary<string, bool> dicUzivSloupce = (new CommonService()).GetUzivatelskeSloupce(3);
         
      dataAccess.ExecuteReader(com,
        delegate(DbDataReader reader)
        {
          Vozidlo obj = null;
          RowDataReader rd = new RowDataReader(reader);
          while (rd.ReadNext && reader.Read())
          {
            obj = new Vozidlo(
              rd.Get<Guid>(history ? "ID_HistVozidlo" : "ID_Vozidlo"),
              rd.Get<DateTime>("CasZmeny"),
              rd.Get<Guid>("ID_Zmenil"),
              rd.Get<string>("Zmenil"),
              history
              );

            // Every field assignment, the user-column copy and AfterSelect happen between
            // LockChanging and UnlockChanging(false).
            obj.LockChanging();
            obj.SPZ = rd.Get<string>("SPZ");
            obj.Poznamka = rd.Get<string>("Poznamka");
            obj.TovarniZnacka = rd.Get<string>("TovarniZnacka");
            obj.PIN = rd.Get<string>("PIN");

            // The organizational unit is loaded through a separate OrganizacniStrukturaService.Get
            // for each row, as the current version with an empty user id. It is null when the
            // column is NULL.
            obj.OrganizacniStruktura = (!rd.Get<Guid?>("ID_OrganizacniStruktura").HasValue) ? null :
              new OrganizacniStrukturaService().Get(rd.Get<Guid>("ID_OrganizacniStruktura"), Guid.Empty, false);

            // uzivatelske sloupce
            for (int i = 0; i < reader.FieldCount; i++)
            {
              // Copies only the columns whose names are keys in the user-column dictionary, using
              // the raw value that GetValue returns.
              if (dicUzivSloupce.ContainsKey(reader.GetName(i)))
              {
                obj.AddUserColValue(reader.GetName(i), reader.GetValue(i));
              }
            }

            obj = AfterSelect(obj, MethodType.Select, reader);
            obj.UnlockChanging(false);
            books.Add(obj);
          }
        }
      );
      // Every row is built, but only the first is returned; the result is null when there are no
      // rows.
      return (books.Count > 0) ? books[0] : null;
    }

    /// <summary>
    /// Turns the ids into a condition string with CommonService.GetPodminka and passes it as a
    /// VarChar of size int.MaxValue to proc_VozidloSelectList. It always reads current records,
    /// never history, and returns an empty list when there are no rows.
    /// </summary>
    public override List<Vozidlo> GetRecords(List<Guid> idRecords)
    {
      DbCommand com = dataAccess.CreateCommandProc("proc_VozidloSelectList");

      dataAccess.CreateParameterString(com, "Podminka", BaseDbType.VarChar, int.MaxValue, ParameterDirection.Input, false,
        (new CommonService()).GetPodminka(idRecords));

      Dictionary<string, bool> dicUzivSloupce = (new CommonService()).GetUzivatelskeSloupce(agendaId);

      List<Vozidlo> objs = new List<Vozidlo>();

      dataAccess.ExecuteReader(com,
        delegate(DbDataReader reader)
        {
          Vozidlo obj = null;

          int i1 = reader.GetOrdinal("ID_Vozidlo");
          int i2 = reader.GetOrdinal("CasZmeny");
          int i3 = reader.GetOrdinal("ID_Zmenil");
          int i4 = reader.GetOrdinal("Zmenil");
          int i5 = reader.GetOrdinal("SPZ");
          int i6 = reader.GetOrdinal("Poznamka");
          int i7 = reader.GetOrdinal("TovarniZnacka");
          int i8 = reader.GetOrdinal("PIN");
          int i9 = reader.GetOrdinal("ID_OrganizacniStruktura");

          RowDataReader rd = new RowDataReader(reader);
          while (rd.ReadNext && reader.Read())
          {
            obj = new Vozidlo(rd.Get<Guid>(i1), rd.Get<DateTime>(i2), rd.Get<Guid>(i3), rd.Get<string>(i4), false);

            obj.LockChanging();
            obj.SPZ = rd.Get<string>(i5);
            obj.Poznamka = rd.Get<string>(i6);
            obj.TovarniZnacka = rd.Get<string>(i7);
            obj.PIN = rd.Get<string>(i8);

            obj.OrganizacniStruktura = (!rd.Get<Guid?>(i9).HasValue) ? null :
              new OrganizacniStrukturaService().Get(rd.Get<Guid>(i9), Guid.Empty, false);

            // uzivatelske sloupce
            for (int i = 0; i < reader.FieldCount; i++)
            {
              if (dicUzivSloupce.ContainsKey(reader.GetName(i)))
              {
                obj.AddUserColValue(reader.GetName(i), reader.GetValue(i));
              }
            }

            obj = AfterSelect(obj, MethodType.GetList, reader);
            obj.UnlockChanging(false);
            objs.Add(obj);
          }
        }
      );
      return objs;
    }

    /// <summary>
    /// If EditOperations rejects the restore, its restoreResult is returned as is, with subItems
    /// null. Otherwise the history record found through idCurrentRecord is loaded and inserted
    /// under the given id.
    /// </summary>
    public override void RestoreRecord(Guid id, Guid idUzivatel, out ExecRestoreRecordResult restoreResult, out List<string> subItems)
    {
      Guid idCurrentRecord;

      if (!new EditOperations().IsValidRestoreRecord(agendaId, id, idUzivatel, out restoreResult, out idCurrentRecord))
      {
        subItems = null;
        return;
      }

      // Loads the stored record with history true, so its id comes from the ID_HistVozidlo column.
      Vozidlo histObj = Get(idCurrentRecord, idUzivatel, true);

      List<IServerEmbeddedDataPack> serverEmbDataPack = (new EditOperations()).GetRestoreRecordDataPacks(histObj, out subItems);

      // Any dependent sub-item blocks the restore. In that case subItems is returned as filled in
      // by GetRestoreRecordDataPacks.
      if (subItems.Count > 0)
      {
        restoreResult = ExecRestoreRecordResult.ExistDependence;
        return;
      }

      try
      {
        // CopyId gives the history object the id being restored before it is inserted together
        // with its embedded data packs.
        Insert((Vozidlo)histObj.CopyId(id), idUzivatel, serverEmbDataPack);
        subItems = null;
        restoreResult = ExecRestoreRecordResult.Succes;
      }
      catch (Exception ex)
      {
        // Only an exception whose message is exactly "Duplicity" becomes a Duplicity result. Any
        // other exception is rethrown as a new Exception carrying only the message.
        if (ex.Message == "Duplicity")
        {
          restoreResult = ExecRestoreRecordResult.Duplicity;
          subItems = null;
        }
        else
        {
          throw new Exception(ex.Message);
        }
      }
    }

    #endregion public methods

    #region exec private methods

    /// <summary>
    /// Insert used by RestoreRecord. It throws on a license failure, sets ObnovaZaznamu to true,
    /// and calls ExecInsert with the agenda id and the embedded data packs. Because ParameterModify
    /// is called with InsertUpdate, it leaves the PIN as given.
    /// </summary>
    private void Insert(Vozidlo obj, Guid idUzivatel, List<IServerEmbeddedDataPack> serverEmbDataPack)
    {
      #region check

      CheckBeforeInsert(obj, idUzivatel);

      #endregion check

      DbCommand com = dataAccess.CreateCommandProc("proc_VozidloInsert");

      dataAccess.CreateParameterReturn(com);
      dataAccess.CreateParameter(com, "ID_Vozidlo", BaseDbType.Guid, ParameterDirection.Input, false, obj.IdRecord);
      dataAccess.CreateParameter(com, "ID_Zmenil", BaseDbType.Guid, ParameterDirection.Input, false, idUzivatel);

      // A null text field is sent as an empty string. The sizes are 30 for SPZ, 4000 for Poznamka,
      // 100 for TovarniZnacka and 4 for PIN.
      dataAccess.CreateParameterString(com, "SPZ", BaseDbType.VarChar, 30, ParameterDirection.Input, false, (obj.SPZ == null) ? string.Empty : obj.SPZ);
      dataAccess.CreateParameterString(com, "Poznamka", BaseDbType.VarChar, 4000, ParameterDirection.Input, false, (obj.Poznamka == null) ? string.Empty : obj.Poznamka);
      dataAccess.CreateParameterString(com, "TovarniZnacka", BaseDbType.VarChar, 100, ParameterDirection.Input, false, (obj.TovarniZnacka == null) ? string.Empty : obj.TovarniZnacka);
      dataAccess.CreateParameterString(com, "PIN", BaseDbType.VarChar, 4, ParameterDirection.Input, false, (obj.PIN == null) ? string.Empty : obj.PIN);

      // The organizational unit parameter is added only when a unit is set; otherwise it is absent
      // from the command.
      if (obj.OrganizacniStruktura != null) dataAccess.CreateParameter(com, "ID_OrganizacniStruktura", BaseDbType.Guid, ParameterDirection.Input, true, obj.OrganizacniStruktura.IdRecord);

      dataAccess.CreateParameter(com, "ObnovaZaznamu", BaseDbType.Boolean, ParameterDirection.Input, false, true);

      com = ParameterModify(com, obj, MethodType.InsertUpdate);

      EditOperations eo = new EditOperations(dataAccess);
      eo.ExecInsert(agendaId, com, obj, idUzivatel, serverEmbDataPack);

      AfterOperation(MethodType.InsertUpdate);
    }

    /// <summary>
    /// Insert used by ExecRecord. A license failure comes back as a LicenceNok response, and a
    /// successful insert returns whatever ExecInsertUpdate reports, with duplicity checking
    /// controlled by request.CheckDuplicity.
    /// </summary>
    private void Insert(ExecRecordRequest request, out ExecRecordResponse response)
    {
      Vozidlo obj = (Vozidlo)request.Record;

      response = null;

      #region check

      response = CheckBeforeInsert(obj, request.IdUzivatel, response);
      if (response != null) return;

      #endregion check

      DbCommand com = dataAccess.CreateCommandProc("proc_VozidloInsert");

      dataAccess.CreateParameterReturn(com);
      dataAccess.CreateParameter(com, "ID_Vozidlo", BaseDbType.Guid, ParameterDirection.Input, false, obj.IdRecord);
      dataAccess.CreateParameter(com, "ID_Zmenil", BaseDbType.Guid, ParameterDirection.Input, false, request.IdUzivatel);

      dataAccess.CreateParameterString(com, "SPZ", BaseDbType.VarChar, 30, ParameterDirection.Input, false, (obj.SPZ == null) ? string.Empty : obj.SPZ);
      dataAccess.CreateParameterString(com, "Poznamka", BaseDbType.VarChar, 4000, ParameterDirection.Input, false, (obj.Poznamka == null) ? string.Empty : obj.Poznamka);
      dataAccess.CreateParameterString(com, "TovarniZnacka", BaseDbType.VarChar, 100, ParameterDirection.Input, false, (obj.TovarniZnacka == null) ? string.Empty : obj.TovarniZnacka);
      dataAccess.CreateParameterString(com, "PIN", BaseDbType.VarChar, 4, ParameterDirection.Input, false, (obj.PIN == null) ? string.Empty : obj.PIN);

      if (obj.OrganizacniStruktura != null) dataAccess.CreateParameter(com, "ID_OrganizacniStruktura", BaseDbType.Guid, ParameterDirection.Input, true, obj.OrganizacniStruktura.IdRecord);

      com = ParameterModify(com, obj, MethodType.Insert);

      EditOperations eo = new EditOperations(dataAccess);
      response = eo.ExecInsertUpdate(this, com, obj, request.IdUzivatel, request.CheckDuplicity);

      AfterOperation(MethodType.Insert);
    }

    /// <summary>
    /// Runs the generic operation check, which is given a new VozidloService on the shared data
    /// access, then the inherited CheckBeforeUpdate. A non-null response from either stops the
    /// update before any command is built.
    /// </summary>
    private void Update(ExecRecordRequest request, out ExecRecordResponse response)
    {
      #region operation check

      response = (new EditOperations()).CheckBeforeModifyOperations(new VozidloService(), request);
      if (response != null) return;

      #endregion operation check

      Vozidlo obj = (Vozidlo)request.Record;
      #region check

      response = CheckBeforeUpdate(obj, request.IdUzivatel, response);
      if (response != null) return;

      #endregion check

      DbCommand com = dataAccess.CreateCommandProc("proc_VozidloUpdate");

      dataAccess.CreateParameterReturn(com);
      dataAccess.CreateParameter(com, "ID_Vozidlo", BaseDbType.Guid, ParameterDirection.Input, false, obj.IdRecord);
      dataAccess.CreateParameter(com, "ID_Zmenil", BaseDbType.Guid, ParameterDirection.Input, false, request.IdUzivatel);

      dataAccess.CreateParameterString(com, "SPZ", BaseDbType.VarChar, 30, ParameterDirection.Input, false, (obj.SPZ == null) ? string.Empty : obj.SPZ);
      dataAccess.CreateParameterString(com, "Poznamka", BaseDbType.VarChar, 4000, ParameterDirection.Input, false, (obj.Poznamka == null) ? string.Empty : obj.Poznamka);
      dataAccess.CreateParameterString(com, "TovarniZnacka", BaseDbType.VarChar, 100, ParameterDirection.Input, false, (obj.TovarniZnacka == null) ? string.Empty : obj.TovarniZnacka);
      dataAccess.CreateParameterString(com, "PIN", BaseDbType.VarChar, 4, ParameterDirection.Input, false, (obj.PIN == null) ? string.Empty : obj.PIN);

      if (obj.OrganizacniStruktura != null) dataAccess.CreateParameter(com, "ID_OrganizacniStruktura", BaseDbType.Guid, ParameterDirection.Input, true, obj.OrganizacniStruktura.IdRecord);

      // For Update this is where a PINConst marker is swapped for the PIN stored in the database.
      com = this.ParameterModify(com, obj, MethodType.Update);

      EditOperations eo = new EditOperations(dataAccess);
      response = eo.ExecInsertUpdate(this, com, obj, request.IdUzivatel, request.CheckDuplicity);

      AfterOperation(MethodType.Update);
    }

    /// <summary>
    /// Unlike Update, the operation check is given this instance. AfterOperation runs only when the
    /// delete succeeds.
    /// </summary>
    private void Delete(ExecRecordRequest request, out ExecRecordResponse response)
    {
      #region operation check

      response = (new EditOperations()).CheckBeforeModifyOperations(this, request);
      if (response != null) return;

      #endregion operation check

      try
      {
        DeleteById(request.IdRecordForExec, request.IdUzivatel);
        response = new ExecRecordResponse(ExecRecordResult.Succes);
      }
      catch (ExecTroublesException ex)
      {
        response = new ExecRecordResponse(ExecRecordResult.ExecTroubles, ex.Troubles);
        return;
      }
      catch (Exception)
      {
        response = new ExecRecordResponse(ExecRecordResult.SqlException);
        return;
      }

      AfterOperation(MethodType.Delete);
    }

    #endregion exec private methods

    #region interface

    /// <summary>
    /// Both interface members forward to the base VozidloClient implementations.
    /// </summary>
    List<EditRecord> IAgendaService.GetEditRecords(List<Guid> idRecords)
    {
      return base.GetEditRecords(idRecords);
    }

    EditRecord IAgendaService.GetEditRecord(Guid id, Guid idUzivatel, bool history)
    {
      return base.GetEditRecord(id, idUzivatel, history);
    }

    #endregion interface

  }
}
