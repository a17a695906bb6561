/*
 * Server-side service for one kind of agenda record (MzdovaSlozka): it reads these records through
 * stored procedures, writes them through insert, update and delete procedures, and converts each
 * record's type-specific settings object to and from procedure parameters chosen by its TypSlozky
 * value. ExecRecord sends a request to Insert, Update or Delete. Writes first add the common
 * columns, then ParameterModify adds type, colour and settings parameters. After the write,
 * AfterOperation rewrites the child-item table and the visibility flags of a summary (Souctova)
 * record. Reads map the common columns and then call AfterSelect, which fills in the type, colour
 * and settings from the same row. The private field msSouctova is shared between these steps, so
 * the record last written or read on an instance is what AfterOperation acts on.
 */
using System;
using System.Collections.Generic;
using System.Data.Common;
using BRILAVIO.BriroVio.Server.BaseDbObjects;
using BRILAVIO.BriroVio.Server.BaseDbObjects.BaseClientObjects;
using BRILAVIO.BriroVio.Server.GlobalService;
using System.Data;
using BRILAVIO.BriroVio.Client.Global;
using BRILAVIO.BriroVio.Client.Attendance;
using BRILAVIO.BriroVio.Client.BaseObjects;

namespace BRILAVIO.BriroVio.Server.AttendanceService
{
  /// <summary>
  /// Service for the agenda returned by ID_Agenda. It overrides the client base class's hooks
  /// (AfterSelect, ParameterModify, AfterOperation, CheckBeforeInsert) and list methods, and
  /// implements IAgendaService by forwarding to the base class. Several helpers inside create a
  /// fresh MzdovaSlozkaService with the parameterless constructor, so those nested reads use the
  /// default data access and not one injected into this instance.
  /// </summary>
  public class MzdovaSlozkaService : MzdovaSlozkaClient, IAgendaService
  {
    #region Constant

    /// <summary>
    /// Agenda id returned by ID_Agenda. It is also passed to GetUzivatelskeSloupce to find
    /// user-defined columns, to ExecInsert, and to the restore validity check.
    /// </summary>
    private const int agendaId = 57;

    #endregion;

    #region Fields

    /// <summary>
    /// Last record seen by AfterSelect or ParameterModify. AfterOperation reads it to decide
    /// whether summary child rows must be rewritten. Any select on this instance between
    /// ParameterModify and AfterOperation would replace it with the record just read.
    /// </summary>
    private MzdovaSlozka msSouctova;
    /// <summary>
    /// Data access used for every command, connection and transaction in this instance. It is set
    /// by either constructor or through the DataAccess property.
    /// </summary>
    private BaseDataAccess dataAccess;

    #endregion;

    #region Properties

    /// <summary>
    /// Lets a caller swap the data access after construction. Commands built afterwards use the new
    /// value, while nested services created inside methods still use the default one.
    /// </summary>
    public BaseDataAccess DataAccess
    {
      get { return dataAccess; }
      set { dataAccess = value; }
    }

    /// <summary>
    /// Exposes the constant agenda id required by IAgendaService.
    /// </summary>
    public int ID_Agenda
    {
      get
      {
        return agendaId;
      }
    }

    #endregion;

    #region Constructor

    /// <summary>
    /// Uses the shared BaseDataAccess.DataAccess instance. Every internally created helper service
    /// (parent lookups, duplicate checks, update pre-checks) is built this way.
    /// </summary>
    public MzdovaSlozkaService()
    {
      dataAccess = BaseDataAccess.DataAccess;
    }

    /// <summary>
    /// Uses the caller's data access for this instance's own commands. Nested helper services
    /// created inside methods still take the shared default.
    /// </summary>
    public MzdovaSlozkaService(BaseDataAccess dataAccess)
    {
      this.dataAccess = dataAccess;
    }

    #endregion;

    #region TroubleShooting

    /// <summary>
    /// Runs two checks before an insert and returns the caller's response unchanged when both pass.
    /// The request-based Insert treats a non-null return as a reason to stop. The first failing
    /// check wins: a missing parent is reported before a duplicate summary type.
    /// </summary>
    protected override ExecRecordResponse CheckBeforeInsert(MzdovaSlozka obj, Guid idUzivatel, ExecRecordResponse response)
    {
      //kontrola jestli existuje nadrazena slozka
      if (!CheckNadrazenaExist(obj, idUzivatel))
      {
        // Reached when the record names a parent that cannot be loaded. The returned response
        // carries TroublesWhileInserting and a troubles object describing that case.
        ExecRecordTroubles troubles = new MzdovaSlozkaNadraznaNotExistExecRecordTroubles();
        return new ExecRecordResponse(ExecRecordResult.TroublesWhileInserting, troubles);
      }

      // Runs only after the parent is known to exist, so GetMzdoveSlozkySystemove below can safely
      // query that parent's children.
      if (!CheckBeforeSaveSystemovaSlozka(obj, idUzivatel))
      {
        ExecRecordTroubles troubles = new MzdovaSlozkaSystemovaExecRecordTroubles();
        return new ExecRecordResponse(ExecRecordResult.TroublesWhileInserting, troubles);
      }
      // The incoming response is returned as is, so a null passed in by Insert stays null and the
      // insert continues.
      return response;
    }

    /// <summary>
    /// Pokud je ulozena nadrazena skupina a odkazuje na jednu uz existujici, tak provede se nase kontrola 
    /// de facto kvuli kontrole integrity databaze
    /// </summary>
    /// <param name="obj"></param>
    /// <param name="idUzivatel"></param>
    /// <returns></returns>
    private bool CheckNadrazenaExist(MzdovaSlozka obj, Guid idUzivatel)
    {
      // Starts as true, so a record without a parent (a root record) always passes this check.
      bool exist = true;
      if (obj.DpNadrazenaSlozka != null)
      {
        //kontrola na existenci nadrazene Mzdove slozky
        Guid idMzdovaSlozkaNadrazena = obj.DpNadrazenaSlozka.IdRecord;

        // Uses a separate instance so that loading the parent does not go through this instance's
        // AfterSelect and overwrite msSouctova for the record about to be inserted.
        MzdovaSlozkaService mzdovaSlozkaService = new MzdovaSlozkaService();

        // Loads the parent as a current (non-history) record for the given user. A null result
        // means it is not available, and the insert is then rejected.
        var msNadrazena = mzdovaSlozkaService.GetEditRecord(idMzdovaSlozkaNadrazena, idUzivatel, false);
        if (msNadrazena == null)
        {
          exist = false;
        }
      }
      return exist;
    }

    /// <summary>
    /// pokud se  pokousi uzivatel ulozit systemovou slozku s duplicitni nazvem do Systemove slozky, tak zprva
    /// </summary>
    /// <param name="obj"></param>
    /// <param name="idUzivatel"></param>
    /// <returns></returns>
    private bool CheckBeforeSaveSystemovaSlozka(MzdovaSlozka obj, Guid idUzivatel)
    {
      // Root records have no siblings to compare against, so they pass without a query.
      if (obj.DpNadrazenaSlozka == null)
      {
        return true;
      }
      // Loads every existing child of the same parent as full records. The new record is not yet
      // stored, so it is not among them.
      List<MzdovaSlozka> list = GetMzdoveSlozkySystemove(obj.DpNadrazenaSlozka, idUzivatel, false);

      foreach (MzdovaSlozka item in list)
      {
        // Rejects the insert if any sibling already has the same TypSouctoveSlozky. For example,
        // if siblings hold types A and B and the new record is B, the second sibling matches and
        // false is returned; a new record of type C passes.
        if (item.TypSouctoveSlozky == obj.TypSouctoveSlozky)
        {
          return false;
        }
      }
      return true;
    }


    #endregion;

    #region Overrides

    /// <summary>
    /// Returns all child records of the given parent. It first asks RecordService for a list with a
    /// single ID_MzdovaSlozka column from the parent's agenda, filtered on ID_NadrazenaSlozka equal
    /// to the parent's IdRecord. It then loads each listed id as a full record through
    /// GetEditRecord, using the same history flag. The parent must not be null, because its
    /// IdAgenda and IdRecord are read at once.
    /// </summary>
    public override List<MzdovaSlozka> GetMzdoveSlozkySystemove(MzdovaSlozka mzdovaSlozkaNadrazena, Guid idUser, bool historyList)
    {
      RecordService recordService = new RecordService();
      List<Column> userCols = new List<Column>();
      // Only the id column is requested, because every child is reloaded in full afterwards.
      userCols.Add(new Column(mzdovaSlozkaNadrazena.IdAgenda, "BASE", "ID_MzdovaSlozka"));
      List<ListRecord> list = null;
      int pocetZaznamu;

      // The two GetList overloads differ only in that the history variant also receives the
      // parent's IdRecord. The filter text is the same in both branches and embeds the Guid in its
      // standard hyphenated form.
      if (!historyList)
      {
        list = recordService.GetList(true, Guid.NewGuid(), mzdovaSlozkaNadrazena.IdAgenda, userCols,
                                      string.Format("ID_NadrazenaSlozka = '{0}'", mzdovaSlozkaNadrazena.IdRecord),
                                      idUser, null, out pocetZaznamu);
      }
      else
      {
        // History list request. The parent id is passed both inside the filter text and as a
        // separate argument.
        list = recordService.GetList(true, Guid.NewGuid(), mzdovaSlozkaNadrazena.IdAgenda, userCols,
                                      string.Format("ID_NadrazenaSlozka = '{0}'", mzdovaSlozkaNadrazena.IdRecord),
                                      mzdovaSlozkaNadrazena.IdRecord, idUser, null, out pocetZaznamu);
      }

      List<MzdovaSlozka> mzdoveSlozkySystemove = new List<MzdovaSlozka>();
      // A null list from RecordService yields an empty result instead of null, so callers such as
      // CheckBeforeSaveSystemovaSlozka can loop over it without a check.
      if (list == null)
      {
        return mzdoveSlozkySystemove;
      }
      foreach (ListRecord item in list)
      {
        // GetEditRecord returns the base record type, so the value is cast through object to
        // MzdovaSlozka. Each listed row costs one further query.
        mzdoveSlozkySystemove.Add((MzdovaSlozka)(object)GetEditRecord(item.IdRecord, idUser, historyList));
      }
      return mzdoveSlozkySystemove;
    }

    /// <summary>
    /// Loads report items linked to the given record through a server data pack whose ParentRecord
    /// is the record. The pack's Data is cast to the item list. The user id and history flag play
    /// no part in the shown body.
    /// </summary>
    public override List<HlaseniHlaseniPolozka> GetPolozkyHlaseni(MzdovaSlozka ms, Guid idUser, bool historyList)
    {
      MzdovaSlozkaHlaseniPolozkaServerDataPack dataPack = new MzdovaSlozkaHlaseniPolozkaServerDataPack();
      dataPack.ParentRecord = ms;
      dataPack.LoadData();
      return (List<HlaseniHlaseniPolozka>)dataPack.Data;
    }

    /// <summary>
    /// Loads report items by their ids with one call to proc_HlaseniHlaseniPolozkaSelectList. The
    /// id list is turned into a single condition string by CommonService.GetPodminka and passed as
    /// an unbounded string parameter.
    /// </summary>
    public override List<HlaseniHlaseniPolozka> GetPolozkyHlaseni(List<Guid> polozkaHlaseniIds)
    {
      DbCommand command = dataAccess.CreateCommandProc("proc_HlaseniHlaseniPolozkaSelectList");
      // The size Int32.MaxValue lets the condition grow with the number of ids instead of being
      // cut at a fixed length.
      dataAccess.CreateParameterString(command, "Podminka", BaseDbType.String, Int32.MaxValue, ParameterDirection.Input, false, new CommonService().GetPodminka(polozkaHlaseniIds));

      List<HlaseniHlaseniPolozka> result = new List<HlaseniHlaseniPolozka>();
      dataAccess.ExecuteReader(command, reader =>
      {
        // Column ordinals are looked up once per result set, before the row loop, so each row is
        // read by position instead of by name.
        int ID_HlaseniIndex = reader.GetOrdinal("ID_Hlaseni");
        int NazevIndex = reader.GetOrdinal("Nazev");
        int PoznamkaIndex = reader.GetOrdinal("Poznamka");
        int JazykIndex = reader.GetOrdinal("Jazyk");
        int VychoziIndex = reader.GetOrdinal("Vychozi");
        int GrafikaIndex = reader.GetOrdinal("Grafika");
        int CasZmenyIndex = reader.GetOrdinal("CasZmeny");
        int ID_ZmenilIndex = reader.GetOrdinal("ID_Zmenil");
        int KlavesaIndex = reader.GetOrdinal("Klavesa");
        int TypIndex = reader.GetOrdinal("Typ");
        int PopisIndex = reader.GetOrdinal("Popis");
        RowDataReader rdr = new RowDataReader(reader);
        // Rows are read while both the RowDataReader wrapper and the underlying reader report more
        // data. An empty result leaves the list empty rather than null.
        while (rdr.ReadNext && reader.Read())
        {
          // The constructor takes Jazyk before Poznamka, and then Klavesa, Typ and Popis, which
          // differs from the order the ordinals were declared in. Reordering these arguments would
          // silently swap values of the same type (Nazev and Poznamka, or Jazyk, Klavesa and Typ).
          result.Add(
              new HlaseniHlaseniPolozka(
                rdr.Get<Guid>(ID_HlaseniIndex), rdr.Get<string>(NazevIndex), rdr.Get<int>(JazykIndex), rdr.Get<string>(PoznamkaIndex), rdr.Get<int>(KlavesaIndex), rdr.Get<int>(TypIndex), rdr.Get<string>(PopisIndex)
              ));
        }
      });
      return result;
    }

    /// <summary>
    /// Completes a freshly read record from its current reader row. It fills Typ, Hodnota,
    /// DisplayColor and TypSouctoveSlozky, then builds the settings object for that Typ from the
    /// same row. Both Get and GetRecords call it per row, after the common columns have been set.
    /// </summary>
    protected override MzdovaSlozka AfterSelect(MzdovaSlozka obj, MethodType typ, DbDataReader reader)
    {
      // The assignments below are bracketed by LockChanging and UnlockChanging(false) on the
      // record, the same pair that Get and GetRecords put around their own column mapping.
      obj.LockChanging();


      Guid? hodnota = null;

      // A NULL Hodnota column leaves the nullable value null. Otherwise the column is unboxed as a
      // Guid.
      if (reader["Hodnota"] != DBNull.Value)
      {
        hodnota = (Guid)reader["Hodnota"];
      }

      // Typ must be set before the settings step below, which picks the settings class from
      // obj.Typ.
      obj.Typ = (TypSlozky)reader["Typ"];
      obj.Hodnota = hodnota;

      // The stored integer is an ARGB value. For example -65536 (0xFFFF0000) becomes opaque red,
      // the inverse of the ToArgb call in ParameterModify.
      if (reader["DisplayColor"] != DBNull.Value)
      {
        int argb = (int)reader["DisplayColor"];
        obj.DisplayColor = System.Drawing.Color.FromArgb(argb);
      }
      else
      {
        // A NULL colour is shown as FromArgb(0, 0, 0), which is opaque black (alpha 255), not a
        // transparent or empty colour.
        obj.DisplayColor = System.Drawing.Color.FromArgb(0, 0, 0);
      }

      // When the column is NULL, TypSouctoveSlozky keeps whatever value the freshly constructed
      // record already had.
      if (reader["TypSouctoveSlozky"] != DBNull.Value)
      {
        obj.TypSouctoveSlozky = (TypSouctoveSlozky)reader["TypSouctoveSlozky"];
      }

      // The settings are read from the same row by column name. The result is stored on
      // SettingHolder, while ParameterModify later writes obj.SettingObject.
      obj.SettingHolder.SettingObject = GetSettingObjectFormDataSource(new RowDataReader(reader), obj.Typ);

      // Remembering the last record read means a later AfterOperation on this instance could act
      // on it.
      msSouctova = obj;

      obj.UnlockChanging(false);

      return obj;
    }

    /// <summary>
    /// Adds the type-specific parameters to an insert, insert-update or update command that already
    /// holds the common columns. Any other MethodType returns the command unchanged. It also
    /// records the object in msSouctova so AfterOperation can save summary child rows after the
    /// command has run.
    /// </summary>
    protected override DbCommand ParameterModify(DbCommand command, MzdovaSlozka obj, MethodType typ)
    {
      switch (typ)
      {
        case MethodType.RecordInsert:
        case MethodType.RecordInsertUpdate:
        case MethodType.RecordUpdate:
          // Set before the command runs, so AfterOperation, which is called after the Exec step,
          // sees this record.
          msSouctova = obj;

          dataAccess.CreateParameter(command, "Typ", BaseDbType.Int, ParameterDirection.Input, false, (int)obj.Typ);
          dataAccess.CreateParameter(command, "TypSouctoveSlozky", BaseDbType.Int, ParameterDirection.Input, false, (int)obj.TypSouctoveSlozky);
          // The stored Hodnota comes from SettingHolder.Hodnota and may be null, which is why this
          // parameter is marked nullable.
          dataAccess.CreateParameter(command, "Hodnota", BaseDbType.Guid, ParameterDirection.Input, true, obj.SettingHolder.Hodnota);
          // A null colour is written as DBNull. Otherwise it is written as its 32-bit ARGB
          // integer, for example opaque red as -65536; AfterSelect reverses this.
          if (obj.DisplayColor == null)
          {
            dataAccess.CreateParameter(command, "DisplayColor", BaseDbType.Int, ParameterDirection.Input, true, DBNull.Value);
          }
          else
          {
            dataAccess.CreateParameter(command, "DisplayColor", BaseDbType.Int, ParameterDirection.Input, false, obj.DisplayColor.Value.ToArgb());
          }

          // These four reference columns are always sent as null from this service.
          dataAccess.CreateParameter(command, "ID_Smena", BaseDbType.Guid, ParameterDirection.Input, true, null);
          dataAccess.CreateParameter(command, "ID_ModelPracovniDoby", BaseDbType.Guid, ParameterDirection.Input, true, null);
          dataAccess.CreateParameter(command, "ID_PolozkaSablony", BaseDbType.Guid, ParameterDirection.Input, true, null);
          dataAccess.CreateParameter(command, "ID_PlanovanaSmena", BaseDbType.Guid, ParameterDirection.Input, true, null);

          // Adds the settings columns for the record's type. Typ and SettingObject must match, or
          // the cast inside throws.
          CreateParametrsFromSettingsObject(dataAccess, command, obj.Typ, obj.SettingObject);                     
          break;
      }
      return command;
    }

    /// <summary>
    /// Writes the settings of one component type as stored-procedure parameters. The object is cast
    /// to the settings class chosen by typ, and a mismatched object throws InvalidCastException.
    /// Every TimeSpan setting is stored as whole minutes, and a TimeSpan with seconds loses them:
    /// 90.5 minutes (1:30:30) truncates to 90. TypSlozky.Primarni and any other unlisted value add
    /// no parameters. The set of columns per type must stay in step with
    /// GetSettingObjectFormDataSource, which reads them back.
    /// </summary>
    internal static void CreateParametrsFromSettingsObject(BaseDataAccess dataAccess, DbCommand command, TypSlozky typ, object settingObject)
    {
      switch (typ)
      {
        // The largest group: the common block, then durations, shift and alignment flags, and the
        // lower and upper completion (Dopocet) and plan settings.
        case TypSlozky.Pruchod:
          MzdovaSlozkaPruchod pruchod = (MzdovaSlozkaPruchod)settingObject;
          dataAccess.CreateParameter(command, "Platnost", BaseDbType.Int, ParameterDirection.Input, true, pruchod.Platnost);
          // The shift-type collection is serialised to a binary value. DeserializeTypySmen on the
          // read side must accept the same format.
          dataAccess.CreateParameter(command, "TypySmen", BaseDbType.Binary, ParameterDirection.Input, true, MzdovaSlozkaSetting.SerializeTypySmen(pruchod.TypySmen));
          dataAccess.CreateParameter(command, "Schvalovat", BaseDbType.Bool, ParameterDirection.Input, true, pruchod.Schvalovat);
          dataAccess.CreateParameter(command, "PovolitPrenos", BaseDbType.Bool, ParameterDirection.Input, true, pruchod.PovolitPrenos);
          dataAccess.CreateParameter(command, "PrenosTrvanlivost", BaseDbType.Int, ParameterDirection.Input, true, pruchod.PrenosTrvanlivost);
          dataAccess.CreateParameter(command, "PrenosTyp", BaseDbType.Byte, ParameterDirection.Input, true, pruchod.PrenosTyp);
          // Each nullable duration becomes a nullable minute count. For example 2 hours gives
          // TotalMinutes 120.0 and is sent as 120; null stays null.
          dataAccess.CreateParameter(command, "MaxSPritomnosti", BaseDbType.Int, ParameterDirection.Input, true, pruchod.MaxSPritomnosti == null ? (int?)null : (int)pruchod.MaxSPritomnosti.Value.TotalMinutes);
          dataAccess.CreateParameter(command, "MaxPredSmenou", BaseDbType.Int, ParameterDirection.Input, true, pruchod.MaxPredSmenou == null ? (int?)null : (int)pruchod.MaxPredSmenou.Value.TotalMinutes);
          dataAccess.CreateParameter(command, "MaxPoSmene", BaseDbType.Int, ParameterDirection.Input, true, pruchod.MaxPoSmene == null ? (int?)null : (int)pruchod.MaxPoSmene.Value.TotalMinutes);
          dataAccess.CreateParameter(command, "JednotliveMin", BaseDbType.Int, ParameterDirection.Input, true, pruchod.JednotliveMin == null ? (int?)null : (int)pruchod.JednotliveMin.Value.TotalMinutes);
          dataAccess.CreateParameter(command, "JednotliveMax", BaseDbType.Int, ParameterDirection.Input, true, (pruchod.JednotliveMax == null ? (int?)null : (int)pruchod.JednotliveMax.Value.TotalMinutes));
          dataAccess.CreateParameter(command, "ZaokrZacatku", BaseDbType.Int, ParameterDirection.Input, true, (pruchod.ZaokrZacatku == null ? (int?)null : (int)pruchod.ZaokrZacatku.Value.TotalMinutes));
          dataAccess.CreateParameter(command, "ZaokrKonce", BaseDbType.Int, ParameterDirection.Input, true, (pruchod.ZaokrKonce == null ? (int?)null : (int)pruchod.ZaokrKonce.Value.TotalMinutes));
          dataAccess.CreateParameter(command, "JednotliveZaokrouhleni", BaseDbType.Int, ParameterDirection.Input, true, (pruchod.JednotliveZaokrouhleni == null ? (int?)null : (int)pruchod.JednotliveZaokrouhleni.Value.TotalMinutes));
          dataAccess.CreateParameter(command, "SmenaZaokrouhleni", BaseDbType.Int, ParameterDirection.Input, true, (pruchod.SmenaZaokrouhleni == null ? (int?)null : (int)pruchod.SmenaZaokrouhleni.Value.TotalMinutes));
          dataAccess.CreateParameter(command, "SmenaMin", BaseDbType.Int, ParameterDirection.Input, true, (pruchod.SmenaMin == null ? (int?)null : (int)pruchod.SmenaMin.Value.TotalMinutes));
          dataAccess.CreateParameter(command, "SmenaMax", BaseDbType.Int, ParameterDirection.Input, true, (pruchod.SmenaMax == null ? (int?)null : (int)pruchod.SmenaMax.Value.TotalMinutes));
          dataAccess.CreateParameter(command, "SmenaFond", BaseDbType.Bool, ParameterDirection.Input, true, pruchod.SmenaFond);
          dataAccess.CreateParameter(command, "SmenaPrumernyFond", BaseDbType.Bool, ParameterDirection.Input, true, pruchod.SmenaPrumernyFond);
          dataAccess.CreateParameter(command, "SmenaPul", BaseDbType.Bool, ParameterDirection.Input, true, pruchod.SmenaPul);
          dataAccess.CreateParameter(command, "SmenaCela", BaseDbType.Bool, ParameterDirection.Input, true, pruchod.SmenaCela);
          dataAccess.CreateParameter(command, "ZarovnaniPulDen", BaseDbType.Bool, ParameterDirection.Input, true, pruchod.ZarovnaniPulDen);
          dataAccess.CreateParameter(command, "ZarovnaniDen", BaseDbType.Bool, ParameterDirection.Input, true, pruchod.ZarovnaniDen);
          dataAccess.CreateParameter(command, "ZarovnaniDenPul", BaseDbType.Bool, ParameterDirection.Input, true, pruchod.ZarovnaniDenPul);
          dataAccess.CreateParameter(command, "ZarovnaniPodil", BaseDbType.Bool, ParameterDirection.Input, true, pruchod.ZarovnaniPodil);
          dataAccess.CreateParameter(command, "ZarovnaniMinDelka", BaseDbType.Int, ParameterDirection.Input, true, (pruchod.ZarovnaniMinDelka == null ? (int?)null : (int)pruchod.ZarovnaniMinDelka.Value.TotalMinutes));
          dataAccess.CreateParameter(command, "DopocetDolniSmluvni", BaseDbType.Bool, ParameterDirection.Input, true, pruchod.DopocetDolniSmluvni);
          dataAccess.CreateParameter(command, "DopocetDolniJadro", BaseDbType.Bool, ParameterDirection.Input, true, pruchod.DopocetDolniJadro);
          dataAccess.CreateParameter(command, "DopocetDolniLimit", BaseDbType.Bool, ParameterDirection.Input, true, pruchod.DopocetDolniLimit);
          dataAccess.CreateParameter(command, "DopocetDolniPreruseni", BaseDbType.Bool, ParameterDirection.Input, true, pruchod.DopocetDolniPreruseni);
          dataAccess.CreateParameter(command, "DopocetDolniFond", BaseDbType.Bool, ParameterDirection.Input, true, pruchod.DopocetDolniFond);
          dataAccess.CreateParameter(command, "DopocetDolniPrumernyFond", BaseDbType.Bool, ParameterDirection.Input, true, pruchod.DopocetDolniPrumernyFond);
          dataAccess.CreateParameter(command, "DopocetDolni", BaseDbType.Int, ParameterDirection.Input, true, (pruchod.DopocetDolni == null ? (int?)null : (int)pruchod.DopocetDolni.Value.TotalMinutes));
          dataAccess.CreateParameter(command, "DopocetDolniPevny", BaseDbType.Bool, ParameterDirection.Input, true, pruchod.DopocetDolniPevny);
          dataAccess.CreateParameter(command, "DopocetDolniUrceny", BaseDbType.Bool, ParameterDirection.Input, true, pruchod.DopocetDolniUrceny);
          dataAccess.CreateParameter(command, "DopocetHorniSmluvni", BaseDbType.Bool, ParameterDirection.Input, true, pruchod.DopocetHorniSmluvni);
          dataAccess.CreateParameter(command, "DopocetHorniJadro", BaseDbType.Bool, ParameterDirection.Input, true, pruchod.DopocetHorniJadro);
          dataAccess.CreateParameter(command, "DopocetHorniLimit", BaseDbType.Bool, ParameterDirection.Input, true, pruchod.DopocetHorniLimit);
          dataAccess.CreateParameter(command, "DopocetHorniPreruseni", BaseDbType.Bool, ParameterDirection.Input, true, pruchod.DopocetHorniPreruseni);
          dataAccess.CreateParameter(command, "DopocetHorniFond", BaseDbType.Bool, ParameterDirection.Input, true, pruchod.DopocetHorniFond);
          dataAccess.CreateParameter(command, "DopocetHorniPrumernyFond", BaseDbType.Bool, ParameterDirection.Input, true, pruchod.DopocetHorniPrumernyFond);
          dataAccess.CreateParameter(command, "DopocetHorni", BaseDbType.Int, ParameterDirection.Input, true, (pruchod.DopocetHorni == null ? (int?)null : (int)pruchod.DopocetHorni.Value.TotalMinutes));
          dataAccess.CreateParameter(command, "DopocetHorniPevny", BaseDbType.Bool, ParameterDirection.Input, true, pruchod.DopocetHorniPevny);
          dataAccess.CreateParameter(command, "DopocetHorniUrceny", BaseDbType.Bool, ParameterDirection.Input, true, pruchod.DopocetHorniUrceny);
          dataAccess.CreateParameter(command, "OmezeniDleDopoctu", BaseDbType.Bool, ParameterDirection.Input, true, pruchod.OmezeniDleDopoctu);
          dataAccess.CreateParameter(command, "PlanFond", BaseDbType.Bool, ParameterDirection.Input, true, pruchod.PlanFond);
          dataAccess.CreateParameter(command, "PlanPrumernyFond", BaseDbType.Bool, ParameterDirection.Input, true, pruchod.PlanPrumernyFond);
          dataAccess.CreateParameter(command, "PlanSmluvni", BaseDbType.Bool, ParameterDirection.Input, true, pruchod.PlanSmluvni);
          dataAccess.CreateParameter(command, "PlanJadro", BaseDbType.Bool, ParameterDirection.Input, true, pruchod.PlanJadro);
          dataAccess.CreateParameter(command, "PlanLimit", BaseDbType.Bool, ParameterDirection.Input, true, pruchod.PlanLimit);
          dataAccess.CreateParameter(command, "PlanDolniCas", BaseDbType.Int, ParameterDirection.Input, true, (pruchod.PlanDolniCas == null ? (int?)null : (int)pruchod.PlanDolniCas.Value.TotalMinutes));
          dataAccess.CreateParameter(command, "PlanHorniCas", BaseDbType.Int, ParameterDirection.Input, true, (pruchod.PlanHorniCas == null ? (int?)null : (int)pruchod.PlanHorniCas.Value.TotalMinutes));
          dataAccess.CreateParameter(command, "UznaniAbsence", BaseDbType.Byte, ParameterDirection.Input, true, pruchod.UznaniAbsence);
          dataAccess.CreateParameter(command, "PocitatDny", BaseDbType.Bool, ParameterDirection.Input, true, pruchod.PocitatDny);
          dataAccess.CreateParameter(command, "NulovatFond", BaseDbType.Bool, ParameterDirection.Input, true, pruchod.NulovatFond);
          dataAccess.CreateParameter(command, "ZakazatPrestavku", BaseDbType.Bool, ParameterDirection.Input, true, pruchod.ZakazatPrestavku);
          dataAccess.CreateParameter(command, "Kopirovat", BaseDbType.Bool, ParameterDirection.Input, true, pruchod.Kopirovat);
          dataAccess.CreateParameter(command, "Vyskyt", BaseDbType.Bool, ParameterDirection.Input, true, pruchod.Vyskyt);
          break;
        case TypSlozky.Prescas:
          // Overtime settings share the common block with the other types, then add the rounding, start, end
          // and before/after-shift limits in minutes.
          MzdovaSlozkaPrescas prescas = (MzdovaSlozkaPrescas)settingObject;
          dataAccess.CreateParameter(command, "Platnost", BaseDbType.Int, ParameterDirection.Input, true, prescas.Platnost);
          dataAccess.CreateParameter(command, "TypySmen", BaseDbType.Binary, ParameterDirection.Input, true, MzdovaSlozkaSetting.SerializeTypySmen(prescas.TypySmen));
          dataAccess.CreateParameter(command, "Schvalovat", BaseDbType.Bool, ParameterDirection.Input, true, prescas.Schvalovat);
          dataAccess.CreateParameter(command, "PovolitPrenos", BaseDbType.Bool, ParameterDirection.Input, true, prescas.PovolitPrenos);
          dataAccess.CreateParameter(command, "PrenosTrvanlivost", BaseDbType.Int, ParameterDirection.Input, true, prescas.PrenosTrvanlivost);
          dataAccess.CreateParameter(command, "PrenosTyp", BaseDbType.Byte, ParameterDirection.Input, true, prescas.PrenosTyp);
          dataAccess.CreateParameter(command, "Vyskyt", BaseDbType.Bool, ParameterDirection.Input, true, prescas.Vyskyt);
          dataAccess.CreateParameter(command, "SmenaZaokrouhleni", BaseDbType.Int, ParameterDirection.Input, true, (prescas.SmenaZaokrouhleni == null ? (int?)null : (int)prescas.SmenaZaokrouhleni.Value.TotalMinutes));

          dataAccess.CreateParameter(command, "Zacatek", BaseDbType.Int, ParameterDirection.Input, true, (prescas.Zacatek == null ? (int?)null : (int)prescas.Zacatek.Value.TotalMinutes));
          dataAccess.CreateParameter(command, "Konec", BaseDbType.Int, ParameterDirection.Input, true, (prescas.Konec == null ? (int?)null : (int)prescas.Konec.Value.TotalMinutes));
          dataAccess.CreateParameter(command, "SmenaMinPred", BaseDbType.Int, ParameterDirection.Input, true, (prescas.SmenaMinPred == null ? (int?)null : (int)prescas.SmenaMinPred.Value.TotalMinutes));
          dataAccess.CreateParameter(command, "SmenaMaxPred", BaseDbType.Int, ParameterDirection.Input, true, (prescas.SmenaMaxPred == null ? (int?)null : (int)prescas.SmenaMaxPred.Value.TotalMinutes));
          dataAccess.CreateParameter(command, "SmenaMinPo", BaseDbType.Int, ParameterDirection.Input, true, (prescas.SmenaMinPo == null ? (int?)null : (int)prescas.SmenaMinPo.Value.TotalMinutes));
          dataAccess.CreateParameter(command, "SmenaMaxPo", BaseDbType.Int, ParameterDirection.Input, true, (prescas.SmenaMaxPo == null ? (int?)null : (int)prescas.SmenaMaxPo.Value.TotalMinutes));
          dataAccess.CreateParameter(command, "PredZacatkem", BaseDbType.Bool, ParameterDirection.Input, true, prescas.PredZacatkem);
          dataAccess.CreateParameter(command, "PoKonci", BaseDbType.Bool, ParameterDirection.Input, true, prescas.PoKonci);
          dataAccess.CreateParameter(command, "DelitDoDnu", BaseDbType.Bool, ParameterDirection.Input, true, prescas.DelitDoDnu);
          break;
        // Shift components use the common block plus rounding, minimum, maximum, start and end in
        // minutes, and the Jako* and JenSmena flags.
        case TypSlozky.Smena:
          MzdovaSlozkaSmena smena = (MzdovaSlozkaSmena)settingObject;
          dataAccess.CreateParameter(command, "Platnost", BaseDbType.Int, ParameterDirection.Input, true, smena.Platnost);
          dataAccess.CreateParameter(command, "TypySmen", BaseDbType.Binary, ParameterDirection.Input, true, MzdovaSlozkaSetting.SerializeTypySmen(smena.TypySmen));
          dataAccess.CreateParameter(command, "Schvalovat", BaseDbType.Bool, ParameterDirection.Input, true, smena.Schvalovat);
          dataAccess.CreateParameter(command, "PovolitPrenos", BaseDbType.Bool, ParameterDirection.Input, true, smena.PovolitPrenos);
          dataAccess.CreateParameter(command, "PrenosTrvanlivost", BaseDbType.Int, ParameterDirection.Input, true, smena.PrenosTrvanlivost);
          dataAccess.CreateParameter(command, "PrenosTyp", BaseDbType.Byte, ParameterDirection.Input, true, smena.PrenosTyp);
          dataAccess.CreateParameter(command, "SmenaZaokrouhleni", BaseDbType.Int, ParameterDirection.Input, true, (smena.SmenaZaokrouhleni == null ? (int?)null : (int)smena.SmenaZaokrouhleni.Value.TotalMinutes));
          dataAccess.CreateParameter(command, "SmenaMin", BaseDbType.Int, ParameterDirection.Input, true, (smena.SmenaMin == null ? (int?)null : (int)smena.SmenaMin.Value.TotalMinutes));
          dataAccess.CreateParameter(command, "SmenaMax", BaseDbType.Int, ParameterDirection.Input, true, (smena.SmenaMax == null ? (int?)null : (int)smena.SmenaMax.Value.TotalMinutes));
          dataAccess.CreateParameter(command, "Vyskyt", BaseDbType.Bool, ParameterDirection.Input, true, smena.Vyskyt);

          dataAccess.CreateParameter(command, "Zacatek", BaseDbType.Int, ParameterDirection.Input, true, (smena.Zacatek == null ? (int?)null : (int)smena.Zacatek.Value.TotalMinutes));
          dataAccess.CreateParameter(command, "Konec", BaseDbType.Int, ParameterDirection.Input, true, (smena.Konec == null ? (int?)null : (int)smena.Konec.Value.TotalMinutes));

          dataAccess.CreateParameter(command, "DelitDoDnu", BaseDbType.Bool, ParameterDirection.Input, true, smena.DelitDoDnu);
          dataAccess.CreateParameter(command, "JakoSmluvni", BaseDbType.Bool, ParameterDirection.Input, true, smena.JakoSmluvni);
          dataAccess.CreateParameter(command, "JakoJadro", BaseDbType.Bool, ParameterDirection.Input, true, smena.JakoJadro);
          dataAccess.CreateParameter(command, "JakoLimit", BaseDbType.Bool, ParameterDirection.Input, true, smena.JakoLimit);
          dataAccess.CreateParameter(command, "JenSmena", BaseDbType.Bool, ParameterDirection.Input, true, smena.JenSmena);
          break;
        // Difficult-environment components add a duration in minutes, a money amount and a day
        // count to the common block.
        case TypSlozky.ZtizeneProstredi:
          MzdovaSlozkaZtizeneProstredi ztizeneProstredi = (MzdovaSlozkaZtizeneProstredi)settingObject;
          dataAccess.CreateParameter(command, "Platnost", BaseDbType.Int, ParameterDirection.Input, true, ztizeneProstredi.Platnost);
          dataAccess.CreateParameter(command, "TypySmen", BaseDbType.Binary, ParameterDirection.Input, true, MzdovaSlozkaSetting.SerializeTypySmen(ztizeneProstredi.TypySmen));
          dataAccess.CreateParameter(command, "Schvalovat", BaseDbType.Bool, ParameterDirection.Input, true, ztizeneProstredi.Schvalovat);
          dataAccess.CreateParameter(command, "PovolitPrenos", BaseDbType.Bool, ParameterDirection.Input, true, ztizeneProstredi.PovolitPrenos);
          dataAccess.CreateParameter(command, "PrenosTrvanlivost", BaseDbType.Int, ParameterDirection.Input, true, ztizeneProstredi.PrenosTrvanlivost);
          dataAccess.CreateParameter(command, "PrenosTyp", BaseDbType.Byte, ParameterDirection.Input, true, ztizeneProstredi.PrenosTyp);
          dataAccess.CreateParameter(command, "Cas", BaseDbType.Int, ParameterDirection.Input, true, (ztizeneProstredi.Cas == null ? (int?)null : (int)ztizeneProstredi.Cas.Value.TotalMinutes));
          dataAccess.CreateParameter(command, "Penize", BaseDbType.Money, ParameterDirection.Input, true, ztizeneProstredi.Penize);
          dataAccess.CreateParameter(command, "Dny", BaseDbType.Int, ParameterDirection.Input, true, ztizeneProstredi.Dny);
          break;
        // Manual components carry the same fields as the difficult-environment case except
        // TypySmen, which is not sent for this type.
        case TypSlozky.Rucni:
          MzdovaSlozkaRucni rucni = (MzdovaSlozkaRucni)settingObject;
          dataAccess.CreateParameter(command, "Platnost", BaseDbType.Int, ParameterDirection.Input, true, rucni.Platnost);
          dataAccess.CreateParameter(command, "Schvalovat", BaseDbType.Bool, ParameterDirection.Input, true, rucni.Schvalovat);
          dataAccess.CreateParameter(command, "PovolitPrenos", BaseDbType.Bool, ParameterDirection.Input, true, rucni.PovolitPrenos);
          dataAccess.CreateParameter(command, "PrenosTrvanlivost", BaseDbType.Int, ParameterDirection.Input, true, rucni.PrenosTrvanlivost);
          dataAccess.CreateParameter(command, "PrenosTyp", BaseDbType.Byte, ParameterDirection.Input, true, rucni.PrenosTyp);
          dataAccess.CreateParameter(command, "Cas", BaseDbType.Int, ParameterDirection.Input, true, (rucni.Cas == null ? (int?)null : (int)rucni.Cas.Value.TotalMinutes));
          dataAccess.CreateParameter(command, "Penize", BaseDbType.Money, ParameterDirection.Input, true, rucni.Penize);
          dataAccess.CreateParameter(command, "Dny", BaseDbType.Int, ParameterDirection.Input, true, rucni.Dny);
          break;
        // Summary components add tracking, cumulative, rounding and limit settings for time,
        // money, days and occurrences, plus the ad-hoc settings.
        case TypSlozky.Souctova:
          MzdovaSlozkaSouctova souctova = (MzdovaSlozkaSouctova)settingObject;
          dataAccess.CreateParameter(command, "Platnost", BaseDbType.Int, ParameterDirection.Input, true, souctova.Platnost);
          dataAccess.CreateParameter(command, "TypySmen", BaseDbType.Binary, ParameterDirection.Input, true, MzdovaSlozkaSetting.SerializeTypySmen(souctova.TypySmen));
          dataAccess.CreateParameter(command, "Schvalovat", BaseDbType.Bool, ParameterDirection.Input, true, souctova.Schvalovat);
          dataAccess.CreateParameter(command, "PovolitPrenos", BaseDbType.Bool, ParameterDirection.Input, true, souctova.PovolitPrenos);
          dataAccess.CreateParameter(command, "PrenosTrvanlivost", BaseDbType.Int, ParameterDirection.Input, true, souctova.PrenosTrvanlivost);
          dataAccess.CreateParameter(command, "PrenosTyp", BaseDbType.Byte, ParameterDirection.Input, true, souctova.PrenosTyp);
          dataAccess.CreateParameter(command, "Sledovat", BaseDbType.Byte, ParameterDirection.Input, true, souctova.Sledovat);
          dataAccess.CreateParameter(command, "Kumulativni", BaseDbType.Bool, ParameterDirection.Input, true, souctova.Kumulativni);
          dataAccess.CreateParameter(command, "CasZaokrouhleni", BaseDbType.Int, ParameterDirection.Input, true, (souctova.CasZaokrouhleni == null ? (int?)null : (int)souctova.CasZaokrouhleni.Value.TotalMinutes));
          dataAccess.CreateParameter(command, "CasMin", BaseDbType.Int, ParameterDirection.Input, true, (souctova.CasMin == null ? (int?)null : (int)souctova.CasMin.Value.TotalMinutes));
          dataAccess.CreateParameter(command, "CasMax", BaseDbType.Int, ParameterDirection.Input, true, (souctova.CasMax == null ? (int?)null : (int)souctova.CasMax.Value.TotalMinutes));
          dataAccess.CreateParameter(command, "PenizeZaokrouhleni", BaseDbType.Int, ParameterDirection.Input, true, souctova.PenizeZaokrouhleni);
          dataAccess.CreateParameter(command, "PenizeMin", BaseDbType.Money, ParameterDirection.Input, true, souctova.PenizeMin);
          dataAccess.CreateParameter(command, "PenizeMax", BaseDbType.Money, ParameterDirection.Input, true, souctova.PenizeMax);
          dataAccess.CreateParameter(command, "DnyZaokrouhleni", BaseDbType.Int, ParameterDirection.Input, true, souctova.DnyZaokrouhleni);
          dataAccess.CreateParameter(command, "DnyMin", BaseDbType.Float, ParameterDirection.Input, true, souctova.DnyMin);
          dataAccess.CreateParameter(command, "DnyMax", BaseDbType.Float, ParameterDirection.Input, true, souctova.DnyMax);
          dataAccess.CreateParameter(command, "VyskytMin", BaseDbType.Int, ParameterDirection.Input, true, souctova.VyskytMin);
          dataAccess.CreateParameter(command, "VyskytMax", BaseDbType.Int, ParameterDirection.Input, true, souctova.VyskytMax);
          dataAccess.CreateParameter(command, "AdHocSoucet", BaseDbType.Int, ParameterDirection.Input, true, souctova.AdHocSoucet);
          dataAccess.CreateParameter(command, "AdHocRozliseni", BaseDbType.Bool, ParameterDirection.Input, true, souctova.AdHocRozliseni);
          dataAccess.CreateParameter(command, "AdHocKDatu", BaseDbType.Byte, ParameterDirection.Input, true, souctova.AdHocKDatu);
          // The summary's list of child items is also kept in this binary column, alongside the
          // separate table rewritten by SaveSlozky in AfterOperation.
          dataAccess.CreateParameter(command, "Slozky", BaseDbType.Binary, ParameterDirection.Input, true, MzdovaSlozkaSetting.SerializeSouctoveSlozky(souctova.Slozky));
          break;
      }
    }

    /// <summary>
    /// Post-write step for summary records. Only RecordInsertUpdate and RecordUpdate are handled,
    /// so the RecordInsert and RecordDelete calls elsewhere do nothing here. When msSouctova is a
    /// summary record, it rewrites that record's child rows and then updates four visibility flags
    /// derived from the child items.
    /// </summary>
    protected override void AfterOperation(MethodType typ)
    {
      if (typ == MethodType.RecordInsertUpdate || typ == MethodType.RecordUpdate)
      {
        // msSouctova is null until ParameterModify or AfterSelect has run on this instance. Only
        // summary records have child rows to maintain.
        if (msSouctova != null && msSouctova.Typ == TypSlozky.Souctova)
        {
          MzdovaSlozkaSouctova settings = msSouctova.SettingObject as MzdovaSlozkaSouctova;
          // The as-cast yields a MzdovaSlozkaSouctova only when SettingObject is one. IdZmenil
          // falls back to Guid.Empty when the record has no editor id.
          SaveSlozky(settings, msSouctova, msSouctova.IdZmenil ?? Guid.Empty, null);

          // Each flag becomes true if at least one child item needs it. For items {KoefCas 1,
          // KoefPenize 0, Vyskyt false} and {KoefDny 0.5}, hours and days are true while money and
          // occurrence stay false. An empty Slozky list leaves all four false.
          bool s, h, d, p;
          s = h = d = p = false;
          foreach (MzdovaSlozkaSouctovaItem ms in settings.Slozky)
          {
            s = s || ms.Vyskyt;
            d = d || ms.KoefDny != 0;
            h = h || ms.KoefCas != 0;
            p = p || ms.KoefPenize != 0;
          }

          // Arguments are passed in the order hours, days, money, occurrence, matching the
          // parameter order of the method.
          SetMzdovaSlozkaSloupecVisibility(msSouctova, h, d, p, s);
        }
      }
    }

    /// <summary>
    /// Calls proc_ZamestnanecUpdateMSVisibility with the summary record's id and name and the four
    /// display flags. It reads the id and name from msSouctova, which is the same object
    /// AfterOperation passes as ms. It opens a connection or begins a transaction only if none is
    /// active, and it commits and closes only what it opened itself.
    /// </summary>
    private void SetMzdovaSlozkaSloupecVisibility(MzdovaSlozka ms, bool bHod, bool bDen, bool bPenize, bool bVyskyt)
    {
      DbCommand command;
      BaseTransaction trans = null;
      bool bTrans = false;
      bool bConnection = false;

      try
      {
        // Remembers whether it opened the connection so the finally block closes only its own
        // connection and leaves the caller's open.
        if (dataAccess.Connection.State != ConnectionState.Open)
        {
          dataAccess.Connection.Open();
          bConnection = true;
        }
        // When a caller's transaction is already active, this procedure joins it and the commit or
        // rollback is left to that caller.
        if (!dataAccess.IsInTransaction)
        {
          trans = dataAccess.BeginTransaction();
          bTrans = true;
        }

        command = dataAccess.CreateCommandProc("proc_ZamestnanecUpdateMSVisibility");

        // Parameter names here carry the @ prefix, unlike the main insert and update commands,
        // which use bare names.
        dataAccess.CreateParameter(command, "@qIdMzdovaSlozka", BaseDbType.Guid, ParameterDirection.Input, false, msSouctova.IdRecord);
        dataAccess.CreateParameter(command, "@Nazev", BaseDbType.AnsiString, ParameterDirection.Input, false, msSouctova.Nazev);
        dataAccess.CreateParameter(command, "@ZobrazovatH", BaseDbType.Bool, ParameterDirection.Input, false, bHod);
        dataAccess.CreateParameter(command, "@ZobrazovatD", BaseDbType.Bool, ParameterDirection.Input, false, bDen);
        dataAccess.CreateParameter(command, "@ZobrazovatP", BaseDbType.Bool, ParameterDirection.Input, false, bPenize);
        dataAccess.CreateParameter(command, "@ZobrazovatV", BaseDbType.Bool, ParameterDirection.Input, false, bVyskyt);

        dataAccess.ExecuteProcedure(command);

        // bTrans is cleared after commit so that the catch block cannot roll back an already
        // committed transaction.
        if (bTrans)
        {
          trans.Commit();
          bTrans = false;
        }
      }
      catch (Exception)
      {
        // Any failure rolls back only a transaction begun here. It is then rethrown as a plain
        // Exception whose message is the procedure name, and the original exception is not
        // attached.
        if (bTrans)
        {
          trans.Rollback();
          bTrans = false;
        }
        throw new Exception("proc_ZamestnanecUpdateMSVisibility");
      }
      finally
      {
        // The connection is closed only when it is still open and was opened by this method.
        if (dataAccess.Connection.State != ConnectionState.Closed)
        {
          if (bConnection)
          {
            dataAccess.Connection.Close();
          }
        }
      }
    }

    /// <summary>
    /// metoda slouzi ke smazani slozek sloucenych v souctove slozce z tabulky MzdovaSlozkaSouctoveSlozky
    /// </summary>
    /// <param name="msSett">objekt obsahujici seznam slozek ulozenych v souctove mzdove slozce</param>
    /// <param name="nadrazenaSlozka">souctova mzdova slozka</param>
    /// <param name="casZmeny"></param>
    private bool DeleteSlozky(MzdovaSlozkaSouctova msSett, MzdovaSlozka nadrazenaSlozka, DateTime? casZmeny)
    {
      // Deletes all existing child rows of the given summary record through
      // proc_MzdovaSlozkaSouctoveSlozkyDelete, using the same open-if-needed and begin-if-needed
      // pattern. Failures are not thrown: they roll back an owned transaction and return false.
      // SaveSlozky turns that false into an exception.
      BaseTransaction trans = null;
      bool bTrans = false;
      bool bConnection = false;
      bool result = true;

      try
      {
        if (dataAccess.Connection.State != ConnectionState.Open)
        {
          dataAccess.Connection.Open();
          bConnection = true;
        }
        if (!dataAccess.IsInTransaction)
        {
          trans = dataAccess.BeginTransaction();
          bTrans = true;
        }

        // The delete is keyed only by the summary record's id, so every child row of that summary
        // is removed regardless of which items are being saved.
        DbCommand command = dataAccess.CreateCommandProc("proc_MzdovaSlozkaSouctoveSlozkyDelete");

        // The summary record's IdRecord identifies whose child rows go. The msSett argument is not
        // read here.
        dataAccess.CreateParameter(command, "@qIdMzdovaSlozkaNadrazena", BaseDbType.Guid, ParameterDirection.Input, false, nadrazenaSlozka.IdRecord);

        if (casZmeny != null)
        {
          dataAccess.CreateParameter(command, "CasZmeny", BaseDbType.DateTime, ParameterDirection.Input, false, null);
        }

        dataAccess.ExecuteProcedure(command);

        if (bTrans)
        {
          trans.Commit();
          bTrans = false;
        }
      }
      catch(Exception)
      {
        if (bTrans)
        {
          trans.Rollback();
          bTrans = false;
        }
        // Reached after any exception. The caller learns only of the failure, not of its cause.
        result = false;
      }
      finally
      {
        if (dataAccess.Connection.State != ConnectionState.Closed)
        {
          if (bConnection)
          {
            dataAccess.Connection.Close();
          }
        }
      }
      return result;
    }

    /// <summary>
    /// Replaces the child rows of a summary record with the items in msSett. It first deletes all
    /// existing rows, then inserts one row per item, all inside one transaction when it begins one
    /// itself. With an empty Slozky list only the delete runs, leaving the summary without child
    /// rows. Any failure rolls back an owned transaction and is rethrown as a plain Exception with
    /// a fixed message.
    /// </summary>
    public void SaveSlozky(MzdovaSlozkaSouctova msSett, MzdovaSlozka nadrazenaSlozka, Guid idZmenil, DateTime? casZmeny)
    {
      BaseTransaction trans = null;
      bool bTrans = false;
      bool bConnection = false;

      try
      {
        if (dataAccess.Connection.State != ConnectionState.Open)
        {
          dataAccess.Connection.Open();
          bConnection = true;
        }
        if (!dataAccess.IsInTransaction)
        {
          trans = dataAccess.BeginTransaction();
          bTrans = true;
        }

        // Delete runs first so the inserts below cannot collide with rows from a previous save. A
        // false result aborts the save through the catch block.
        if (!DeleteSlozky(msSett, nadrazenaSlozka, null))
        {
          throw new Exception("DeleteSlozky operation");
        }

        DbCommand command = dataAccess.CreateCommandProc("proc_MzdovaSlozkaSouctoveSlozkyInsert");

        // The command and its three parameters are created once with placeholder Guid.Empty
        // values. The loop then overwrites their values for each item and executes the same
        // command again.
        dataAccess.CreateParameter(command, "@qIdMzdovaSlozka", BaseDbType.Guid, ParameterDirection.Input, false, Guid.Empty);
        dataAccess.CreateParameter(command, "@qIdMzdovaSlozkaNadrazena", BaseDbType.Guid, ParameterDirection.Input, false, Guid.Empty);
        dataAccess.CreateParameter(command, "@qIdSpojeni", BaseDbType.Guid, ParameterDirection.Input, false, Guid.Empty);

        // Items are inserted in list order, one procedure call each. The parent id is set on every
        // pass although it never changes.
        foreach (MzdovaSlozkaSouctovaItem item in msSett.Slozky)
        {
          command.Parameters["@qIdMzdovaSlozka"].Value = item.MzdovaSlozkaID;
          command.Parameters["@qIdMzdovaSlozkaNadrazena"].Value = nadrazenaSlozka.IdRecord;
          // Items without a link id get a new Guid, so each inserted row has a non-empty
          // IdSpojeni. Existing ids are kept across saves.
          command.Parameters["@qIdSpojeni"].Value = item.IdSpojeni == Guid.Empty ? Guid.NewGuid() : item.IdSpojeni;
          dataAccess.ExecuteProcedure(command);
        }

        if (bTrans)
        {
          trans.Commit();
          bTrans = false;
        }
      }
      catch (Exception)
      {
        if (bTrans)
        {
          trans.Rollback();
          bTrans = false;
        }
        // The caller sees only this message. Whether the delete or an insert failed is not carried
        // in the exception.
        throw new Exception("MzdovaSlozkaSlozku Insert/Update");
      }
      finally
      {
        if (dataAccess.Connection.State != ConnectionState.Closed)
        {
          if (bConnection)
          {
            dataAccess.Connection.Close();
          }
        }
      }
    }

    /// <summary>
    /// Builds the settings object for a component type from the current reader row, the inverse of
    /// CreateParametrsFromSettingsObject. The first switch picks the class and the second fills its
    /// fields by column name. Stored minute counts become TimeSpans: 90 becomes new TimeSpan(0, 90,
    /// 0), which is 1:30. A NULL column gives a null value.
    /// </summary>
    internal static object GetSettingObjectFormDataSource(RowDataReader dataReader, TypSlozky typSlozky)
    {
      object settingObject = null;

      #region Init of settingObject

      // Primarni and any unknown TypSlozky get a MzdovaSlozkaPrimarni, so the method never returns
      // null.
      switch (typSlozky)
      {
        case TypSlozky.Pruchod:
          settingObject = new MzdovaSlozkaPruchod();
          break;
        case TypSlozky.Prescas:
          settingObject = new MzdovaSlozkaPrescas();
          break;
        case TypSlozky.Smena:
          settingObject = new MzdovaSlozkaSmena();
          break;
        case TypSlozky.ZtizeneProstredi:
          settingObject = new MzdovaSlozkaZtizeneProstredi();
          break;
        case TypSlozky.Rucni:
          settingObject = new MzdovaSlozkaRucni();
          break;
        case TypSlozky.Souctova:
          settingObject = new MzdovaSlozkaSouctova();
          break;
        // No fields are read for Primarni or unknown types; the object is returned with its
        // constructor defaults.
        case TypSlozky.Primarni:
        default:
          settingObject = new MzdovaSlozkaPrimarni();
          break;
      }

      #endregion;

      // Two scratch variables hold the nullable minute count read before each TimeSpan conversion.
      // The summary case uses min and the others use minutes.
      int? min;
      int? minutes;

      // Each case casts the object created above to the same class. The two switches must list the
      // same types with the same classes, or the cast throws.
      switch (typSlozky)
      {
        case TypSlozky.Pruchod:
          #region Init MzdovaSlozkaPruchod

          MzdovaSlozkaPruchod pruchod = (MzdovaSlozkaPruchod)settingObject;

          //Obecne
          pruchod.Platnost = dataReader.Get<int?>("Platnost");
          // The binary column is decoded back into the shift-type collection. It must use the same
          // format that SerializeTypySmen writes.
          pruchod.TypySmen = MzdovaSlozkaSetting.DeserializeTypySmen(dataReader.Get<byte[]>("TypySmen"));
          pruchod.Schvalovat = dataReader.Get<bool?>("Schvalovat");
          pruchod.PovolitPrenos = dataReader.Get<bool?>("PovolitPrenos");
          pruchod.PrenosTrvanlivost = dataReader.Get<int?>("PrenosTrvanlivost");
          pruchod.PrenosTyp = dataReader.Get<byte?>("PrenosTyp");

          // Pattern for every duration below: read the nullable minute count, then build a
          // TimeSpan from it. A stored 45 becomes 0:45, and NULL stays null.
          minutes = dataReader.Get<int?>("MaxSPritomnosti"); pruchod.MaxSPritomnosti = minutes == null ? (TimeSpan?)null : new TimeSpan(0, (int)minutes, 0);
          minutes = dataReader.Get<int?>("MaxPredSmenou"); pruchod.MaxPredSmenou = minutes == null ? (TimeSpan?)null : new TimeSpan(0, (int)minutes, 0);
          minutes = dataReader.Get<int?>("MaxPoSmene"); pruchod.MaxPoSmene = minutes == null ? (TimeSpan?)null : new TimeSpan(0, (int)minutes, 0);
          minutes = dataReader.Get<int?>("JednotliveMin"); pruchod.JednotliveMin = minutes == null ? (TimeSpan?)null : new TimeSpan(0, (int)minutes, 0);
          minutes = dataReader.Get<int?>("JednotliveMax"); pruchod.JednotliveMax = minutes == null ? (TimeSpan?)null : new TimeSpan(0, (int)minutes, 0);
          minutes = dataReader.Get<int?>("ZaokrZacatku"); pruchod.ZaokrZacatku = minutes == null ? (TimeSpan?)null : new TimeSpan(0, (int)minutes, 0);
          minutes = dataReader.Get<int?>("ZaokrKonce"); pruchod.ZaokrKonce = minutes == null ? (TimeSpan?)null : new TimeSpan(0, (int)minutes, 0);
          minutes = dataReader.Get<int?>("JednotliveZaokrouhleni"); pruchod.JednotliveZaokrouhleni = minutes == null ? (TimeSpan?)null : new TimeSpan(0, (int)minutes, 0);
          minutes = dataReader.Get<int?>("SmenaZaokrouhleni"); pruchod.SmenaZaokrouhleni = minutes == null ? (TimeSpan?)null : new TimeSpan(0, (int)minutes, 0);
          minutes = dataReader.Get<int?>("SmenaMin"); pruchod.SmenaMin = minutes == null ? (TimeSpan?)null : new TimeSpan(0, (int)minutes, 0);
          minutes = dataReader.Get<int?>("SmenaMax"); pruchod.SmenaMax = minutes == null ? (TimeSpan?)null : new TimeSpan(0, (int)minutes, 0);
          pruchod.SmenaFond = dataReader.Get<bool?>("SmenaFond");
          pruchod.SmenaPrumernyFond = dataReader.Get<bool?>("SmenaPrumernyFond");
          pruchod.SmenaPul = dataReader.Get<bool?>("SmenaPul");
          pruchod.SmenaCela = dataReader.Get<bool?>("SmenaCela");
          pruchod.ZarovnaniPulDen = dataReader.Get<bool?>("ZarovnaniPulDen");
          pruchod.ZarovnaniDen = dataReader.Get<bool?>("ZarovnaniDen");
          pruchod.ZarovnaniDenPul = dataReader.Get<bool?>("ZarovnaniDenPul");
          pruchod.ZarovnaniPodil = dataReader.Get<bool?>("ZarovnaniPodil");
          minutes = dataReader.Get<int?>("ZarovnaniMinDelka"); pruchod.ZarovnaniMinDelka = minutes == null ? (TimeSpan?)null : new TimeSpan(0, (int)minutes, 0);
          pruchod.DopocetDolniSmluvni = dataReader.Get<bool?>("DopocetDolniSmluvni");
          pruchod.DopocetDolniJadro = dataReader.Get<bool?>("DopocetDolniJadro");
          pruchod.DopocetDolniLimit = dataReader.Get<bool?>("DopocetDolniLimit");
          pruchod.DopocetDolniPreruseni = dataReader.Get<bool?>("DopocetDolniPreruseni");
          pruchod.DopocetDolniFond = dataReader.Get<bool?>("DopocetDolniFond");
          pruchod.DopocetDolniPrumernyFond = dataReader.Get<bool?>("DopocetDolniPrumernyFond");
          minutes = dataReader.Get<int?>("DopocetDolni"); pruchod.DopocetDolni = minutes == null ? (TimeSpan?)null : new TimeSpan(0, (int)minutes, 0);
          pruchod.DopocetDolniPevny = dataReader.Get<bool?>("DopocetDolniPevny");
          pruchod.DopocetDolniUrceny = dataReader.Get<bool?>("DopocetDolniUrceny");
          pruchod.DopocetHorniSmluvni = dataReader.Get<bool?>("DopocetHorniSmluvni");
          pruchod.DopocetHorniJadro = dataReader.Get<bool?>("DopocetHorniJadro");
          pruchod.DopocetHorniLimit = dataReader.Get<bool?>("DopocetHorniLimit");
          pruchod.DopocetHorniPreruseni = dataReader.Get<bool?>("DopocetHorniPreruseni");
          pruchod.DopocetHorniFond = dataReader.Get<bool?>("DopocetHorniFond");
          pruchod.DopocetHorniPrumernyFond = dataReader.Get<bool?>("DopocetHorniPrumernyFond");
          minutes = dataReader.Get<int?>("DopocetHorni"); pruchod.DopocetHorni = minutes == null ? (TimeSpan?)null : new TimeSpan(0, (int)minutes, 0);
          pruchod.DopocetHorniPevny = dataReader.Get<bool?>("DopocetHorniPevny");
          pruchod.DopocetHorniUrceny = dataReader.Get<bool?>("DopocetHorniUrceny");
          pruchod.OmezeniDleDopoctu = dataReader.Get<bool?>("OmezeniDleDopoctu");
          pruchod.PlanFond = dataReader.Get<bool?>("PlanFond");
          pruchod.PlanPrumernyFond = dataReader.Get<bool?>("PlanPrumernyFond");
          pruchod.PlanSmluvni = dataReader.Get<bool?>("PlanSmluvni");
          pruchod.PlanJadro = dataReader.Get<bool?>("PlanJadro");
          pruchod.PlanLimit = dataReader.Get<bool?>("PlanLimit");
          minutes = dataReader.Get<int?>("PlanDolniCas"); pruchod.PlanDolniCas = minutes == null ? (TimeSpan?)null : new TimeSpan(0, (int)minutes, 0);
          minutes = dataReader.Get<int?>("PlanHorniCas"); pruchod.PlanHorniCas = minutes == null ? (TimeSpan?)null : new TimeSpan(0, (int)minutes, 0);
          pruchod.UznaniAbsence = dataReader.Get<byte?>("UznaniAbsence");
          pruchod.PocitatDny = dataReader.Get<bool?>("PocitatDny");
          pruchod.NulovatFond = dataReader.Get<bool?>("NulovatFond");
          pruchod.ZakazatPrestavku = dataReader.Get<bool?>("ZakazatPrestavku");
          pruchod.Kopirovat = dataReader.Get<bool?>("Kopirovat");
          pruchod.Vyskyt = dataReader.Get<bool?>("Vyskyt");

          #endregion;
          break;
        case TypSlozky.Prescas:
          #region Init MzdovaSlozkaPrescas
          MzdovaSlozkaPrescas prescas = (MzdovaSlozkaPrescas)settingObject;

          //Obecne
          prescas.Platnost = dataReader.Get<int?>("Platnost");
          prescas.TypySmen = MzdovaSlozkaSetting.DeserializeTypySmen(dataReader.Get<byte[]>("TypySmen"));
          prescas.Schvalovat = dataReader.Get<bool?>("Schvalovat");
          prescas.PovolitPrenos = dataReader.Get<bool?>("PovolitPrenos");
          prescas.PrenosTrvanlivost = dataReader.Get<int?>("PrenosTrvanlivost");
          prescas.PrenosTyp = dataReader.Get<byte?>("PrenosTyp");

          minutes = dataReader.Get<int?>("SmenaZaokrouhleni"); prescas.SmenaZaokrouhleni = minutes == null ? (TimeSpan?)null : new TimeSpan(0, (int)minutes, 0);
          prescas.Vyskyt = dataReader.Get<bool?>("Vyskyt");
          minutes = dataReader.Get<int?>("Zacatek"); prescas.Zacatek = minutes == null ? (TimeSpan?)null : new TimeSpan(0, (int)minutes, 0);
          minutes = dataReader.Get<int?>("Konec"); prescas.Konec = minutes == null ? (TimeSpan?)null : new TimeSpan(0, (int)minutes, 0);
          minutes = dataReader.Get<int?>("SmenaMinPred"); prescas.SmenaMinPred = minutes == null ? (TimeSpan?)null : new TimeSpan(0, (int)minutes, 0);
          minutes = dataReader.Get<int?>("SmenaMaxPred"); prescas.SmenaMaxPred = minutes == null ? (TimeSpan?)null : new TimeSpan(0, (int)minutes, 0);
          minutes = dataReader.Get<int?>("SmenaMinPo"); prescas.SmenaMinPo = minutes == null ? (TimeSpan?)null : new TimeSpan(0, (int)minutes, 0);
          minutes = dataReader.Get<int?>("SmenaMaxPo"); prescas.SmenaMaxPo = minutes == null ? (TimeSpan?)null : new TimeSpan(0, (int)minutes, 0);
          prescas.PredZacatkem = dataReader.Get<bool?>("PredZacatkem");
          prescas.PoKonci = dataReader.Get<bool?>("PoKonci");
          prescas.DelitDoDnu = dataReader.Get<bool?>("DelitDoDnu");

          #endregion;
          break;
        case TypSlozky.Smena:
          #region Init MzdovaSlozkaSmena
          MzdovaSlozkaSmena smena = (MzdovaSlozkaSmena)settingObject;

          //Obecne
          smena.Platnost = dataReader.Get<int?>("Platnost");
          smena.TypySmen = MzdovaSlozkaSetting.DeserializeTypySmen(dataReader.Get<byte[]>("TypySmen"));
          smena.Schvalovat = dataReader.Get<bool?>("Schvalovat");
          smena.PovolitPrenos = dataReader.Get<bool?>("PovolitPrenos");
          smena.PrenosTrvanlivost = dataReader.Get<int?>("PrenosTrvanlivost");
          smena.PrenosTyp = dataReader.Get<byte?>("PrenosTyp");

          minutes = dataReader.Get<int?>("SmenaZaokrouhleni"); smena.SmenaZaokrouhleni = minutes == null ? (TimeSpan?)null : new TimeSpan(0, (int)minutes, 0);
          minutes = dataReader.Get<int?>("SmenaMin"); smena.SmenaMin = minutes == null ? (TimeSpan?)null : new TimeSpan(0, (int)minutes, 0);
          minutes = dataReader.Get<int?>("SmenaMax"); smena.SmenaMax = minutes == null ? (TimeSpan?)null : new TimeSpan(0, (int)minutes, 0);
          smena.Vyskyt = dataReader.Get<bool?>("Vyskyt");

          minutes = dataReader.Get<int?>("Zacatek"); smena.Zacatek = minutes == null ? (TimeSpan?)null : new TimeSpan(0, (int)minutes, 0);
          minutes = dataReader.Get<int?>("Konec"); smena.Konec = minutes == null ? (TimeSpan?)null : new TimeSpan(0, (int)minutes, 0);

          smena.DelitDoDnu = dataReader.Get<bool?>("DelitDoDnu");
          smena.JakoSmluvni = dataReader.Get<bool?>("JakoSmluvni");
          smena.JakoJadro = dataReader.Get<bool?>("JakoJadro");
          smena.JakoLimit = dataReader.Get<bool?>("JakoLimit");
          smena.JenSmena = dataReader.Get<bool?>("JenSmena");

          #endregion;
          break;
        case TypSlozky.ZtizeneProstredi:
          #region Init MzdovaSlozkaZtizeneProstredi
          MzdovaSlozkaZtizeneProstredi prostredi = (MzdovaSlozkaZtizeneProstredi)settingObject;
          //Obecne
          prostredi.Platnost = dataReader.Get<int?>("Platnost");
          prostredi.TypySmen = MzdovaSlozkaSetting.DeserializeTypySmen(dataReader.Get<byte[]>("TypySmen"));
          prostredi.Schvalovat = dataReader.Get<bool?>("Schvalovat");
          prostredi.PovolitPrenos = dataReader.Get<bool?>("PovolitPrenos");
          prostredi.PrenosTrvanlivost = dataReader.Get<int?>("PrenosTrvanlivost");
          prostredi.PrenosTyp = dataReader.Get<byte?>("PrenosTyp");

          minutes = dataReader.Get<int?>("Cas"); prostredi.Cas = minutes == null ? (TimeSpan?)null : new TimeSpan(0, (int)minutes, 0);
          prostredi.Penize = dataReader.Get<decimal?>("Penize");
          prostredi.Dny = dataReader.Get<int?>("Dny");

          #endregion;
          break;
        case TypSlozky.Rucni:
          #region Init MzdovaSlozkaRucni
          MzdovaSlozkaRucni rucni = (MzdovaSlozkaRucni)settingObject;
          //Obecne
          rucni.Platnost = dataReader.Get<int?>("Platnost");
          rucni.Schvalovat = dataReader.Get<bool?>("Schvalovat");
          rucni.PovolitPrenos = dataReader.Get<bool?>("PovolitPrenos");
          rucni.PrenosTrvanlivost = dataReader.Get<int?>("PrenosTrvanlivost");
          rucni.PrenosTyp = dataReader.Get<byte?>("PrenosTyp");

          minutes = dataReader.Get<int?>("Cas"); rucni.Cas = minutes == null ? (TimeSpan?)null : new TimeSpan(0, (int)minutes, 0);
          rucni.Penize = dataReader.Get<decimal?>("Penize");
          rucni.Dny = dataReader.Get<int?>("Dny");

          #endregion;
          break;
        case TypSlozky.Souctova:
          #region Init MzdovaSlozkaSouctova
          MzdovaSlozkaSouctova souctova = (MzdovaSlozkaSouctova)settingObject;
          //Obecne
          souctova.Platnost = dataReader.Get<int?>("Platnost");
          souctova.TypySmen = MzdovaSlozkaSetting.DeserializeTypySmen(dataReader.Get<byte[]>("TypySmen"));
          souctova.Schvalovat = dataReader.Get<bool?>("Schvalovat");
          souctova.PovolitPrenos = dataReader.Get<bool?>("PovolitPrenos");
          souctova.PrenosTrvanlivost = dataReader.Get<int?>("PrenosTrvanlivost");
          souctova.PrenosTyp = dataReader.Get<byte?>("PrenosTyp");
          // Summary settings mix types: money limits are decimal, day limits float, and rounding
          // and occurrence values int. Each read type must match what the writer sends as Money,
          // Float or Int.
          souctova.Sledovat = dataReader.Get<byte?>("Sledovat");
          souctova.Kumulativni = dataReader.Get<bool?>("Kumulativni");
          min = dataReader.Get<int?>("CasZaokrouhleni"); souctova.CasZaokrouhleni = min == null ? (TimeSpan?)null : new TimeSpan(0, (int)min, 0);
          min = dataReader.Get<int?>("CasMin"); souctova.CasMin = min == null ? (TimeSpan?)null : new TimeSpan(0, (int)min, 0);
          min = dataReader.Get<int?>("CasMax"); souctova.CasMax = min == null ? (TimeSpan?)null : new TimeSpan(0, (int)min, 0);
          souctova.PenizeZaokrouhleni = dataReader.Get<int?>("PenizeZaokrouhleni");
          souctova.PenizeMin = dataReader.Get<decimal?>("PenizeMin");
          souctova.PenizeMax = dataReader.Get<decimal?>("PenizeMax");
          souctova.DnyZaokrouhleni = dataReader.Get<int?>("DnyZaokrouhleni");
          souctova.DnyMin = dataReader.Get<float?>("DnyMin");
          souctova.DnyMax = dataReader.Get<float?>("DnyMax");
          souctova.VyskytMin = dataReader.Get<int?>("VyskytMin");
          souctova.VyskytMax = dataReader.Get<int?>("VyskytMax");
          souctova.AdHocSoucet = dataReader.Get<int?>("AdHocSoucet");
          souctova.AdHocRozliseni = dataReader.Get<bool?>("AdHocRozliseni");
          souctova.AdHocKDatu = dataReader.Get<byte?>("AdHocKDatu");
          // The summary's child list is rebuilt from the binary Slozky column of this row, not
          // from the separate child table that SaveSlozky maintains.
          souctova.Slozky = MzdovaSlozkaSetting.DeserializeSouctoveSlozky(dataReader.Get<byte[]>("Slozky"));

          #endregion;
          break;
      }

      // Callers store the result as the record's settings. AfterSelect assigns it to
      // SettingHolder.SettingObject.
      return settingObject;
    }

    #endregion;

    #region IAgendaServiceTyped


    /// <summary>
    /// Routes a request to the matching private handler, which sets the response. Any ExecType
    /// other than Insert, Update or Delete leaves the response null.
    /// </summary>
    public override void ExecRecord(ExecRecordRequest request, out ExecRecordResponse response)
    {
      response = null;
      switch (request.ExecType)
      {
        case ExecRecordType.Insert:
          Insert(request, out response);
          return;
        case ExecRecordType.Update:
          Update(request, out response);
          return;
        case ExecRecordType.Delete:
          Delete(request, out response);
          break;
      }
    }

    /// <summary>
    /// Deletes by id through proc_MzdovaSlozkaDelete. The base CheckBeforeDelete runs first, then
    /// the delete goes through EditOperations.ExecDelete with a record that carries only the id.
    /// Exceptions from either step reach the caller; Delete below turns them into responses.
    /// </summary>
    public override void DeleteById(Guid id, Guid idUzivatel)
    {
      CheckBeforeDelete(id, idUzivatel);
      DbCommand command = dataAccess.CreateCommandProc("proc_MzdovaSlozkaDelete");
      dataAccess.CreateParameterReturn(command);
      dataAccess.CreateParameter(command, "ID_MzdovaSlozka", BaseDbType.Guid, ParameterDirection.Input, false, id);
      dataAccess.CreateParameter(command, "ID_Zmenil", BaseDbType.Guid, ParameterDirection.Input, false, idUzivatel);
      // ExecDelete receives a new MzdovaSlozka built from the id alone, not the full stored
      // record.
      new EditOperations(dataAccess).ExecDelete(command, new MzdovaSlozka(id), idUzivatel);
    }

    /// <summary>
    /// Loads one record, current or from history, through proc_MzdovaSlozkaSelect. It maps the
    /// common columns and user-defined columns, then runs AfterSelect. It returns the first row
    /// read, or null when nothing matches.
    /// </summary>
    public override MzdovaSlozka Get(Guid id, Guid idUzivatel, bool history)
    {
      List<MzdovaSlozka> result = new List<MzdovaSlozka>();

      DbCommand command = dataAccess.CreateCommandProc("proc_MzdovaSlozkaSelect");
      dataAccess.CreateParameter(command, "ID_MzdovaSlozka", BaseDbType.Guid, ParameterDirection.Input, false, id);
      dataAccess.CreateParameter(command, "ID_Zmenil", BaseDbType.Guid, ParameterDirection.Input, false, idUzivatel);
      dataAccess.CreateParameter(command, "History", BaseDbType.Bool, ParameterDirection.Input, false, history);

      // Names of the user-defined columns for this agenda. Only reader columns whose names are
      // keys in this dictionary are copied into the record's user values.
      Dictionary<string, bool> uzivatelskeSloupce = new CommonService().GetUzivatelskeSloupce(agendaId);

      dataAccess.ExecuteReader(command, reader =>
      {
        RowDataReader rdr = new RowDataReader(reader);
        MzdovaSlozka obj;
        while (rdr.ReadNext && reader.Read())
        {
          // In history mode the record id comes from ID_HistMzdovaSlozka, otherwise from
          // ID_MzdovaSlozka. The history flag is also passed to the record constructor.
          obj = new MzdovaSlozka(rdr.Get<Guid>(history ? "ID_HistMzdovaSlozka" : "ID_MzdovaSlozka"), rdr.Get<DateTime>("CasZmeny"), rdr.Get<Guid>("ID_Zmenil"), rdr.Get<string>("Zmenil"), history);
          obj.LockChanging();
          //Specificke sloupce
          obj.Nazev = rdr.Get<string>("Nazev");
          // A set parent id loads the parent in full through a new service (current version,
          // Guid.Empty user). That parent in turn loads its own parent, so a record three levels
          // deep costs three extra queries.
          obj.DpNadrazenaSlozka = rdr.Get<Guid?>("ID_NadrazenaSlozka") == null ? null : new MzdovaSlozkaService().Get(rdr.Get<Guid>("ID_NadrazenaSlozka"), Guid.Empty, false);
          obj.Kod1 = rdr.Get<string>("Kod1");
          obj.Kod2 = rdr.Get<string>("Kod2");
          obj.KodExt = rdr.Get<string>("KodExt");
          obj.JePritomnost = rdr.Get<bool>("JePritomnost");
          obj.Poznamka = rdr.Get<string>("Poznamka");
          obj.DisplayBold = rdr.Get<bool>("DisplayBold");
          obj.DisplayItalic = rdr.Get<bool>("DisplayItalic");
          obj.Zkratka = rdr.Get<string>("Zkratka");
          obj.EditovatelnySoucet = rdr.Get<bool>("EditovatelnySoucet");
          obj.Zobrazovat = rdr.Get<bool>("Zobrazovat");
          //Uzivatelske sloupce
          int ix;
          // Every column in the row is checked against the user-column names, so the result
          // contains exactly the configured columns the procedure returned.
          for (ix = 0; ix < reader.FieldCount; ix++)
          {
            if (uzivatelskeSloupce.ContainsKey(reader.GetName(ix)))
            {
              obj.AddUserColValue(reader.GetName(ix), reader.GetValue(ix));
            }
          }
          // AfterSelect runs after the common columns and also sets msSouctova on this instance to
          // the record just read.
          obj = AfterSelect(obj, MethodType.RecordSelect, reader);
          obj.UnlockChanging(false);
          result.Add(obj);
        }
      });

      // Only the first row is returned even if the procedure yielded several.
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
    /// Loads several current records by id with one proc_MzdovaSlozkaSelectList call. The id list
    /// is turned into a condition string by CommonService.GetPodminka. Records are returned in the
    /// order the procedure yields them, and ids that match nothing are simply absent.
    /// </summary>
    public override List<MzdovaSlozka> GetRecords(List<Guid> idRecords)
    {
      DbCommand command = dataAccess.CreateCommandProc("proc_MzdovaSlozkaSelectList");
      // The unbounded string size lets the condition hold any number of ids.
      dataAccess.CreateParameterString(command, "Podminka", BaseDbType.String, Int32.MaxValue, ParameterDirection.Input, false, new CommonService().GetPodminka(idRecords));

      MzdovaSlozka obj;
      Dictionary<string, bool> uzivatelskeSloupce = new CommonService().GetUzivatelskeSloupce(agendaId);

      List<MzdovaSlozka> result = new List<MzdovaSlozka>();
      dataAccess.ExecuteReader(command, reader =>
      {
        // Ordinals for the fixed columns are resolved once per result set. Each row is then read
        // by position, while user columns are still matched by name.
        int ID_MzdovaSlozkaIndex = reader.GetOrdinal("ID_MzdovaSlozka");
        int CasZmenyIndex = reader.GetOrdinal("CasZmeny");
        int ID_ZmenilIndex = reader.GetOrdinal("ID_Zmenil");
        int ZmenilIndex = reader.GetOrdinal("Zmenil");

        int NazevIndex = reader.GetOrdinal("Nazev");
        int ID_NadrazenaSlozkaIndex = reader.GetOrdinal("ID_NadrazenaSlozka");
        int Kod1Index = reader.GetOrdinal("Kod1");
        int Kod2Index = reader.GetOrdinal("Kod2");
        int KodExtIndex = reader.GetOrdinal("KodExt");
        int JePritomnostIndex = reader.GetOrdinal("JePritomnost");
        int PoznamkaIndex = reader.GetOrdinal("Poznamka");
        int DisplayBoldIndex = reader.GetOrdinal("DisplayBold");
        int DisplayItalicIndex = reader.GetOrdinal("DisplayItalic");
        int ZkratkaIndex = reader.GetOrdinal("Zkratka");
        int EditovatelnySoucetIndex = reader.GetOrdinal("EditovatelnySoucet");
        int ZobrazovatIndex = reader.GetOrdinal("Zobrazovat");

        RowDataReader rdr = new RowDataReader(reader);
        while (rdr.ReadNext && reader.Read())
        {
          obj = new MzdovaSlozka(rdr.Get<Guid>(ID_MzdovaSlozkaIndex), rdr.Get<DateTime>(CasZmenyIndex), rdr.Get<Guid>(ID_ZmenilIndex), rdr.Get<string>(ZmenilIndex), false);
          obj.LockChanging();
          //Specificke sloupce
          obj.Nazev = rdr.Get<string>(NazevIndex);
          // Parent records are loaded one by one through a separate service, so a list of n child
          // records costs up to n extra queries, plus any deeper ancestors.
          obj.DpNadrazenaSlozka = rdr.Get<Guid?>(ID_NadrazenaSlozkaIndex) == null ? null : new MzdovaSlozkaService().Get(rdr.Get<Guid>(ID_NadrazenaSlozkaIndex), Guid.Empty, false);
          obj.Kod1 = rdr.Get<string>(Kod1Index);
          obj.Kod2 = rdr.Get<string>(Kod2Index);
          obj.KodExt = rdr.Get<string>(KodExtIndex);
          obj.JePritomnost = rdr.Get<bool>(JePritomnostIndex);
          obj.Poznamka = rdr.Get<string>(PoznamkaIndex);
          obj.DisplayBold = rdr.Get<bool>(DisplayBoldIndex);
          obj.DisplayItalic = rdr.Get<bool>(DisplayItalicIndex);
          obj.Zkratka = rdr.Get<string>(ZkratkaIndex);
          obj.EditovatelnySoucet = rdr.Get<bool>(EditovatelnySoucetIndex);
          obj.Zobrazovat = rdr.Get<bool>(ZobrazovatIndex);
          //Uzivatelske sloupce
          int ix;
          for (ix = 0; ix < reader.FieldCount; ix++)
          {
            if (uzivatelskeSloupce.ContainsKey(reader.GetName(ix)))
            {
              obj.AddUserColValue(reader.GetName(ix), reader.GetValue(ix));
            }
          }
          // RecordList is passed as the method type. AfterSelect sets msSouctova for every row, so
          // afterwards it holds the last record in the list.
          obj = AfterSelect(obj, MethodType.RecordList, reader);
          obj.UnlockChanging(false);
          result.Add(obj);
        }
      });
      return result;
    }

    /// <summary>
    /// Restores a deleted record from history. EditOperations validates the request and supplies
    /// the history id to load. The loaded record is re-inserted under the original id together with
    /// its embedded data packs. The restore is refused with SubItemsExists when dependent items are
    /// reported, and a failure whose message is "Duplicity" becomes TroublesWhileInsert.
    /// </summary>
    public override void RestoreRecord(Guid id, Guid idUzivatel, out ExecRestoreRecordResult restoreResult, out List<string> subItems)
    {
      Guid idActual;
      // On an invalid restore, restoreResult keeps the value set by IsValidRestoreRecord and only
      // subItems is cleared below.
      if (new EditOperations().IsValidRestoreRecord(agendaId, id, idUzivatel, out restoreResult, out idActual))
      {
        // Loads the history version identified by idActual, passing history = true so the id
        // column is read from ID_HistMzdovaSlozka.
        MzdovaSlozka obj = Get(idActual, idUzivatel, true);
        List<IServerEmbeddedDataPack> serverEmbDataPack = new EditOperations().GetRestoreRecordDataPacks(obj, out subItems);
        // Any dependent items block the restore, and their list is returned to the caller through
        // subItems.
        if (subItems.Count > 0)
        {
          restoreResult = ExecRestoreRecordResult.SubItemsExists;
          return;
        }
        try
        {
          // CopyId gives the loaded history record the original id before it is inserted with the
          // collected data packs.
          Insert((MzdovaSlozka)obj.CopyId(id), idUzivatel, serverEmbDataPack);
          subItems = null;
          restoreResult = ExecRestoreRecordResult.Restored;
        }
        catch (Exception tex)
        {
          // Only an exception whose message is exactly "Duplicity" is turned into a result code.
          // Any other message is treated as a real failure.
          if (tex.Message == "Duplicity")
          {
            restoreResult = ExecRestoreRecordResult.TroublesWhileInsert;
            subItems = null;
          }
          else
          {
            // The rethrown exception carries only the message, not the original exception or its
            // type.
            throw new Exception(tex.Message);
          }
        }
      }
      else
      {
        // An invalid restore reports no sub-items. restoreResult was already set by the validity
        // check.
        subItems = null;
      }
    }

    /// <summary>
    /// Insert path used by RestoreRecord. It sends the same common parameters as the request-based
    /// Insert plus ObnovaZaznamu = true. It runs through ExecInsert with the embedded data packs
    /// and uses MethodType.RecordInsert, for which AfterOperation does nothing.
    /// </summary>
    private void Insert(MzdovaSlozka obj, Guid idUzivatel, List<IServerEmbeddedDataPack> serverEmbDataPack)
    {

      // Calls the two-argument CheckBeforeInsert, not the three-argument override defined above,
      // and does not use a result from it.
      CheckBeforeInsert(obj, idUzivatel);

      DbCommand command = dataAccess.CreateCommandProc("proc_MzdovaSlozkaInsert");
      dataAccess.CreateParameterReturn(command);
      dataAccess.CreateParameter(command, "ID_MzdovaSlozka", BaseDbType.Guid, ParameterDirection.Input, false, obj.IdRecord);
      dataAccess.CreateParameter(command, "ID_Zmenil", BaseDbType.Guid, ParameterDirection.Input, false, idUzivatel);
      dataAccess.CreateParameterString(command, "Nazev", BaseDbType.String, 100, ParameterDirection.Input, false, obj.Nazev == null ? String.Empty : obj.Nazev);
      if (obj.DpNadrazenaSlozka != null)
        dataAccess.CreateParameter(command, "ID_NadrazenaSlozka", BaseDbType.Guid, ParameterDirection.Input, true, obj.DpNadrazenaSlozka.IdRecord);
      dataAccess.CreateParameterString(command, "Kod1", BaseDbType.String, 15, ParameterDirection.Input, true, obj.Kod1 == null ? String.Empty : obj.Kod1);
      dataAccess.CreateParameterString(command, "Kod2", BaseDbType.String, 15, ParameterDirection.Input, true, obj.Kod2 == null ? String.Empty : obj.Kod2);
      dataAccess.CreateParameterString(command, "KodExt", BaseDbType.String, 15, ParameterDirection.Input, true, obj.KodExt == null ? String.Empty : obj.KodExt);
      dataAccess.CreateParameter(command, "JePritomnost", BaseDbType.Bool, ParameterDirection.Input, false, obj.JePritomnost);
      dataAccess.CreateParameterString(command, "Poznamka", BaseDbType.String, 4000, ParameterDirection.Input, false, ((EditRecord)obj).Poznamka == null ? String.Empty : ((EditRecord)obj).Poznamka);
      dataAccess.CreateParameter(command, "DisplayBold", BaseDbType.Bool, ParameterDirection.Input, false, obj.DisplayBold);
      dataAccess.CreateParameter(command, "DisplayItalic", BaseDbType.Bool, ParameterDirection.Input, false, obj.DisplayItalic);
      dataAccess.CreateParameterString(command, "Zkratka", BaseDbType.String, 20, ParameterDirection.Input, true, obj.Zkratka == null ? String.Empty : obj.Zkratka);
      dataAccess.CreateParameter(command, "EditovatelnySoucet", BaseDbType.Bool, ParameterDirection.Input, false, obj.EditovatelnySoucet);
      dataAccess.CreateParameter(command, "Zobrazovat", BaseDbType.Bool, ParameterDirection.Input, false, obj.Zobrazovat);
      // Marks this insert as a record restore for the insert procedure. The request-based Insert
      // does not send this parameter.
      dataAccess.CreateParameter(command, "ObnovaZaznamu", BaseDbType.Bool, ParameterDirection.Input, false, true);

      command = ParameterModify(command, obj, MethodType.RecordInsert);

      new EditOperations(dataAccess).ExecInsert(agendaId, command, obj, idUzivatel, serverEmbDataPack);

      // Because AfterOperation handles only InsertUpdate and Update, summary child rows are not
      // rewritten on this restore path.
      AfterOperation(MethodType.RecordInsert);
    }

    /// <summary>
    /// Handles an insert request. It runs the parent and duplicate checks, builds
    /// proc_MzdovaSlozkaInsert with the common and type-specific parameters, executes it through
    /// ExecInsertUpdate with the request's duplicity flag, and then runs AfterOperation to save
    /// summary child rows.
    /// </summary>
    private void Insert(ExecRecordRequest request, out ExecRecordResponse response)
    {
      MzdovaSlozka obj = (MzdovaSlozka)request.Record;
      response = null;

      // The response starts as null. A non-null value from CheckBeforeInsert is a troubles
      // response, and it is returned without touching the database.
      if ((response = CheckBeforeInsert(obj, request.IdUzivatel, response)) != null)
        return;

      DbCommand command = dataAccess.CreateCommandProc("proc_MzdovaSlozkaInsert");
      dataAccess.CreateParameterReturn(command);
      dataAccess.CreateParameter(command, "ID_MzdovaSlozka", BaseDbType.Guid, ParameterDirection.Input, false, obj.IdRecord);
      dataAccess.CreateParameter(command, "ID_Zmenil", BaseDbType.Guid, ParameterDirection.Input, false, request.IdUzivatel);
      // Null strings are sent as empty strings, with fixed sizes of 100 for Nazev, 15 for each
      // code, 4000 for Poznamka and 20 for Zkratka. These sizes must match the procedure's
      // parameter declarations.
      dataAccess.CreateParameterString(command, "Nazev", BaseDbType.String, 100, ParameterDirection.Input, false, obj.Nazev == null ? String.Empty : obj.Nazev);
      // ID_NadrazenaSlozka is added only when a parent is set. A root record leaves the parameter
      // out entirely instead of sending null.
      if (obj.DpNadrazenaSlozka != null)
        dataAccess.CreateParameter(command, "ID_NadrazenaSlozka", BaseDbType.Guid, ParameterDirection.Input, true, obj.DpNadrazenaSlozka.IdRecord);
      dataAccess.CreateParameterString(command, "Kod1", BaseDbType.String, 15, ParameterDirection.Input, true, obj.Kod1 == null ? String.Empty : obj.Kod1);
      dataAccess.CreateParameterString(command, "Kod2", BaseDbType.String, 15, ParameterDirection.Input, true, obj.Kod2 == null ? String.Empty : obj.Kod2);
      dataAccess.CreateParameterString(command, "KodExt", BaseDbType.String, 15, ParameterDirection.Input, true, obj.KodExt == null ? String.Empty : obj.KodExt);
      dataAccess.CreateParameter(command, "JePritomnost", BaseDbType.Bool, ParameterDirection.Input, false, obj.JePritomnost);
      dataAccess.CreateParameterString(command, "Poznamka", BaseDbType.String, 4000, ParameterDirection.Input, false, ((EditRecord)obj).Poznamka == null ? String.Empty : ((EditRecord)obj).Poznamka);
      dataAccess.CreateParameter(command, "DisplayBold", BaseDbType.Bool, ParameterDirection.Input, false, obj.DisplayBold);
      dataAccess.CreateParameter(command, "DisplayItalic", BaseDbType.Bool, ParameterDirection.Input, false, obj.DisplayItalic);
      dataAccess.CreateParameterString(command, "Zkratka", BaseDbType.String, 20, ParameterDirection.Input, true, obj.Zkratka == null ? String.Empty : obj.Zkratka);
      dataAccess.CreateParameter(command, "EditovatelnySoucet", BaseDbType.Bool, ParameterDirection.Input, false, obj.EditovatelnySoucet);
      dataAccess.CreateParameter(command, "Zobrazovat", BaseDbType.Bool, ParameterDirection.Input, false, obj.Zobrazovat);

      // RecordInsertUpdate both adds the type and settings parameters and stores obj in msSouctova
      // for the AfterOperation call below.
      command = ParameterModify(command, obj, MethodType.RecordInsertUpdate);

      // The response returned by ExecInsertUpdate becomes the caller's response.
      response = new EditOperations(dataAccess).ExecInsertUpdate(this, command, obj, request.IdUzivatel, request.CheckDuplicity);

      // Runs even when the response reports a problem, because no check of it is made first. For
      // summary records it rewrites the child rows and visibility flags.
      AfterOperation(MethodType.RecordInsertUpdate);
    }

    /// <summary>
    /// Handles an update request. Shared pre-checks run first, then the base CheckBeforeUpdate. The
    /// update procedure is built with the same common parameters as Insert and executed through
    /// ExecInsertUpdate, and AfterOperation follows with RecordUpdate, so summary child rows are
    /// rewritten.
    /// </summary>
    private void Update(ExecRecordRequest request, out ExecRecordResponse response)
    {
      // The modify pre-checks are given a new default service instance rather than this one. Any
      // non-null response ends the update before the record is even cast.
      if ((response = new EditOperations().CheckBeforeModifyOperations(new MzdovaSlozkaService(), request)) != null) return;

      MzdovaSlozka obj = (MzdovaSlozka)request.Record;

      // Passes the currently null response to the base update check. A non-null return stops the
      // update.
      if ((response = CheckBeforeUpdate(obj, request.IdUzivatel, response)) != null) return;

      DbCommand command = dataAccess.CreateCommandProc("proc_MzdovaSlozkaUpdate");
      dataAccess.CreateParameterReturn(command);
      dataAccess.CreateParameter(command, "ID_MzdovaSlozka", BaseDbType.Guid, ParameterDirection.Input, false, obj.IdRecord);
      dataAccess.CreateParameter(command, "ID_Zmenil", BaseDbType.Guid, ParameterDirection.Input, false, request.IdUzivatel);
      dataAccess.CreateParameterString(command, "Nazev", BaseDbType.String, 100, ParameterDirection.Input, false, obj.Nazev == null ? String.Empty : obj.Nazev);
      if (obj.DpNadrazenaSlozka != null)
        dataAccess.CreateParameter(command, "ID_NadrazenaSlozka", BaseDbType.Guid, ParameterDirection.Input, true, obj.DpNadrazenaSlozka.IdRecord);
      dataAccess.CreateParameterString(command, "Kod1", BaseDbType.String, 15, ParameterDirection.Input, true, obj.Kod1 == null ? String.Empty : obj.Kod1);
      dataAccess.CreateParameterString(command, "Kod2", BaseDbType.String, 15, ParameterDirection.Input, true, obj.Kod2 == null ? String.Empty : obj.Kod2);
      dataAccess.CreateParameterString(command, "KodExt", BaseDbType.String, 15, ParameterDirection.Input, true, obj.KodExt == null ? String.Empty : obj.KodExt);
      dataAccess.CreateParameter(command, "JePritomnost", BaseDbType.Bool, ParameterDirection.Input, false, obj.JePritomnost);
      dataAccess.CreateParameterString(command, "Poznamka", BaseDbType.String, 4000, ParameterDirection.Input, false, ((EditRecord)obj).Poznamka == null ? String.Empty : ((EditRecord)obj).Poznamka);
      dataAccess.CreateParameter(command, "DisplayBold", BaseDbType.Bool, ParameterDirection.Input, false, obj.DisplayBold);
      dataAccess.CreateParameter(command, "DisplayItalic", BaseDbType.Bool, ParameterDirection.Input, false, obj.DisplayItalic);
      dataAccess.CreateParameterString(command, "Zkratka", BaseDbType.String, 20, ParameterDirection.Input, true, obj.Zkratka == null ? String.Empty : obj.Zkratka);
      dataAccess.CreateParameter(command, "EditovatelnySoucet", BaseDbType.Bool, ParameterDirection.Input, false, obj.EditovatelnySoucet);
      dataAccess.CreateParameter(command, "Zobrazovat", BaseDbType.Bool, ParameterDirection.Input, false, obj.Zobrazovat);

      // RecordUpdate stores obj in msSouctova and adds the type-specific parameters, as on insert.
      command = ParameterModify(command, obj, MethodType.RecordUpdate);

      response = new EditOperations(dataAccess).ExecInsertUpdate(this, command, obj, request.IdUzivatel, request.CheckDuplicity);

      AfterOperation(MethodType.RecordUpdate);
    }

    /// <summary>
    /// Handles a delete request. After the shared pre-checks it calls DeleteById and converts its
    /// exceptions into responses: ExecTroublesException carries its troubles, and any other
    /// exception becomes SQLfailed. The response is OK only when DeleteById returns normally.
    /// </summary>
    private void Delete(ExecRecordRequest request, out ExecRecordResponse response)
    {
      if ((response = new EditOperations().CheckBeforeModifyOperations(this, request)) != null) return;
      try
      {
        DeleteById(request.IdRecordForExec, request.IdUzivatel);
        response = new ExecRecordResponse(ExecRecordResult.OK);
      }
      catch (ExecTroublesException tex)
      {
        // Troubles from the delete are reported with TroublesWhileInserting, the same result code
        // the insert checks use.
        response = new ExecRecordResponse(ExecRecordResult.TroublesWhileInserting, tex.Troubles);
        return;
      }
      catch (Exception)
      {
        // The exception itself is dropped. The caller sees only the SQLfailed code.
        response = new ExecRecordResponse(ExecRecordResult.SQLfailed);
        return;
      }

      // Reached only after a successful delete. AfterOperation handles only InsertUpdate and
      // Update, so nothing further happens for RecordDelete.
      AfterOperation(MethodType.RecordDelete);

    }
    #endregion;

    #region Interface IAgendaService

    /// <summary>
    /// Explicit interface implementation that forwards to the base class's list loader without
    /// changing its result.
    /// </summary>
    List<EditRecord> IAgendaService.GetEditRecords(List<Guid> ids)
    {
      return base.GetEditRecords(ids);
    }

    /// <summary>
    /// Explicit interface implementation that forwards to the base single-record loader.
    /// CheckNadrazenaExist and GetMzdoveSlozkySystemove call the same GetEditRecord to load
    /// records.
    /// </summary>
    EditRecord IAgendaService.GetEditRecord(Guid id, Guid idUzivatel, bool historyList)
    {
      return base.GetEditRecord(id, idUzivatel, historyList);
    }

    #endregion;
  }
}
