/*
 * Handles user-defined columns on the server: it checks each column's SQL definition against the
 * database, builds the insert, update and delete stored-procedure commands, and keeps the agenda
 * tables and the AgendaStrom tree in step with saved definitions. Requests enter through
 * ExecRecord, which dispatches to Insert, Update or Delete. Inserts and updates run the check,
 * normalise the system name, add the table columns, execute through EditOperations, and add the
 * tree element only on success. Reads go through Get and GetRecords, which map reader rows into
 * objects and attach user column values. All database work shares one dataAccess instance, and the
 * column cache is refreshed after inserts and updates and after successful deletes.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using System.Data;
using System.Data.Common;
using System.Text.RegularExpressions;

using BRILAVIO.BriroVio.Server.BaseDbObjects;
using BRILAVIO.BriroVio.Server.BaseDbObjects.BaseClientObjects;

using BRILAVIO.BriroVio.Client.BaseObjects;
using BRILAVIO.BriroVio.Client.Global;
using BRILAVIO.BriroVio.Client.Core;

using BRILAVIO.BriroVio.Server.GlobalService;


namespace BRILAVIO.BriroVio.Server.CoreService
{
  public class UzivatelskySloupecService : UzivatelskySloupecClient, IAgendaService
  {
    /// <summary>
    /// Returned by ID_Agenda. Also used to fetch this agenda's user column names in Get and
    /// GetRecords, and as the agenda for IsValidRestoreRecord and ExecInsert during restore.
    /// </summary>
    private const int agendaId = 25;

    /// <summary>
    /// Set to true when TestSqlDefinice had to open the connection itself. Its finally blocks close
    /// the connection only while this is set.
    /// </summary>
    private bool closeAfterExecute = false;
    private bool canComitOrRollback = false;
    /// <summary>
    /// Every command built here goes through this instance. It comes from a constructor or the
    /// DataAccess property.
    /// </summary>
    private BaseDataAccess dataAccess;

    /// <summary>
    /// For insert and update commands, resolves the Definice string into a
    /// UzivatelskySloupecDefinice and adds the sEditorDataType and sDataType parameters, each up to
    /// 100 characters. Both parameters become an empty string when EditorDataType is null. Any
    /// other method type returns the command unchanged.
    /// </summary>
    protected override DbCommand ParameterModify(DbCommand command, UzivatelskySloupec obj, MethodType typ)
    {
      UzivatelskySloupecDefinice DefU;

      switch (typ)
      {
        case MethodType.Insert:
        case MethodType.InsertUpdate:
        case MethodType.Update:
          DefU = new CommonService().GetUSDef(obj.Definice);
          dataAccess.CreateParameterString(command, "sEditorDataType", BaseDbType.String, 100, ParameterDirection.Input, false, (DefU.EditorDataType == null ? "" : DefU.EditorType.ToString()));
          dataAccess.CreateParameterString(command, "sDataType", BaseDbType.String, 100, ParameterDirection.Input, false, (DefU.EditorDataType == null ? "" : DefU.EditorDataType));
          break;
      }

      return command;
            
    }

    /// <summary>
    /// Any change to a column definition, including a delete, refreshes the column cache through
    /// the CommonClient view of a new CommonService.
    /// </summary>
    protected override void AfterOperation(MethodType typ)
    {
      switch (typ)
      {
        case MethodType.Delete:
        case MethodType.Insert:
        case MethodType.InsertUpdate:
        case MethodType.Update:
          (new CommonService() as CommonClient).RefreshColumnsCache();
          break;
      }
    }

    /// <summary>
    /// Throwing variant, used by the restore path. An invalid definition surfaces as the exception
    /// from TestSqlDefinice.
    /// </summary>
    protected override void CheckBeforeInsert(UzivatelskySloupec obj, Guid idUzivatel)
    {
      TestSqlDefinice(obj);
    }

    /// <summary>
    /// Returns null when the definition passes. Any exception from TestSqlDefinice becomes a
    /// FailedCheck response with troubles flagged true, and Insert treats a non-null result as the
    /// signal to stop. The incoming response argument is overwritten and never read.
    /// </summary>
    protected override ExecRecordResponse CheckBeforeInsert(UzivatelskySloupec obj, Guid idUzivatel, ExecRecordResponse response)
    {
      response = null;

      try
      {
        TestSqlDefinice(obj);
      }
      catch (Exception)
      {
        response = new ExecRecordResponse(ExecRecordResult.FailedCheck,
          new UzivatelskySloupecExecRecordTroubles(true));
      }

      return response;          
    }

    /// <summary>
    /// Same check as for insert, so an update cannot store a definition whose SQL fails to run.
    /// </summary>
    protected override ExecRecordResponse CheckBeforeUpdate(UzivatelskySloupec obj, Guid idUzivatel, ExecRecordResponse response)
    {
      response = null;

      try
      {
        TestSqlDefinice(obj);
      }
      catch (Exception)
      {
        response = new ExecRecordResponse(ExecRecordResult.FailedCheck,
          new UzivatelskySloupecExecRecordTroubles(true));
      }

      return response;
    }

    /// <summary>
    /// Calls proc_GetViewPresListAliases for the agenda's non-history aliases and returns the
    /// ViewName of the first row whose Alias is BASE. Returns null when there is no such row. The
    /// result is concatenated into SQL text by TestSqlDefinice and SloupecZalozit.
    /// </summary>
    private string GetAgendaViewName(int idAgenda)
    {
      DbCommand command;
      string viewName = null;

      command = dataAccess.CreateCommandProc("proc_GetViewPresListAliases");
      dataAccess.CreateParameter(command, "@iAgenda", BaseDbType.Int32, ParameterDirection.Input,
        false, idAgenda);
      dataAccess.CreateParameter(command, "@bHistory", BaseDbType.Boolean, ParameterDirection.Input,
        false, false);

      dataAccess.ExecuteReader(command,
        delegate(DbDataReader reader)
        {
          int aliasOrdinal = reader.GetOrdinal("Alias");
          int viewNameOrdinal = reader.GetOrdinal("ViewName");
          RowDataReader rowReader = new RowDataReader(reader);

          // Both conditions must hold: RowDataReader's ReadNext can stop the loop, and Read ends
          // it after the last row. The break stops at the first BASE row.
          while (rowReader.ReadNext && reader.Read())
          {
            if (rowReader.Get<string>(aliasOrdinal) == "BASE")
            {
              viewName = rowReader.Get<string>(viewNameOrdinal);
              break;
            }
          }
        });

      return viewName;
    }

    /// <summary>
    /// Checks the definition by running it against the database. An external column runs its
    /// ExterniSelect as one expression over the agenda's view aliased BASE. A list combo column
    /// runs ComboItemsSelect as written. Any failure becomes an exception naming the property, and
    /// other editor types are not checked at all.
    /// </summary>
    private void TestSqlDefinice(UzivatelskySloupec obj)
    {
      UzivatelskySloupecDefinice DefU = new CommonService().GetUSDef(obj.Definice);
      string agendaView = GetAgendaViewName(obj.Agenda);
      DbCommand command;
      StringBuilder strbCol = new StringBuilder();

      // externi definice musi existovat ve view
      if (obj.Externi)
      {
        // The BASE alias lets ExterniSelect refer to view columns through that alias, and TOP 1
        // limits the test to at most one row.
        strbCol.Append("SELECT TOP 1 (" + DefU.ExterniSelect + ") FROM " + agendaView + 
          " BASE");
        command = dataAccess.CreateCommandText(strbCol.ToString());

        try
        {
          // Opens the connection only when it is not already open, and records that, so a
          // connection the caller opened is not closed here.
          if (dataAccess.Connection.State != ConnectionState.Open)
          {
            dataAccess.Connection.Open();
            closeAfterExecute = true;
          }

          dataAccess.ExecuteNonQuery(command);
        }
        catch (Exception)
        {
          // The database error is replaced, so callers see only which property failed.
          throw new Exception("Chyba ve vlastnosti 'ExterniSelect'");
        }
        finally
        {
          if (dataAccess.Connection.State != ConnectionState.Closed && closeAfterExecute)
            dataAccess.Connection.Close();
        }

        // An external column skips the combo check even when its editor is a list combo.
        return;
      }

      // vyber ciselniku musi existovat
      if (DefU.EditorType == UzivatelskySloupecEditorType.ListCombo)
      {
        strbCol.Append(DefU.ComboItemsSelect);
        command = dataAccess.CreateCommandText(strbCol.ToString());

        try
        {
          if (dataAccess.Connection.State != ConnectionState.Open)
          {
            dataAccess.Connection.Open();
            closeAfterExecute = true;
          }

          dataAccess.ExecuteNonQuery(command);
        }
        catch (Exception)
        {
          throw new Exception("Chyba ve vlastnosti 'ComboItemsSelect'");
        }
        finally
        {
          if (dataAccess.Connection.State != ConnectionState.Closed && closeAfterExecute)
            dataAccess.Connection.Close();
        }

        return;
      }
    }

    /// <summary>
    /// Systemovy nazev sloupce: "US_" a nazev zadany uzivatelem (jen pismena bez diakritiky, cislice, _), jinak "US_" a id.
    /// </summary>
    private void NazevSystemNastavit(UzivatelskySloupec obj)
    {
      // Examples: Cena becomes US_Cena, and US_Cena is kept. Cena 2, an empty string or null
      // become US_ plus the IdRecord as 32 hex digits (format N). The result therefore always
      // matches ^US_[A-Za-z0-9_]+$, which is what lets it be concatenated into the ALTER TABLE
      // text.
      string nazev = obj.NazevSystem ?? string.Empty;
      if (!Regex.IsMatch(nazev, "^US_[A-Za-z0-9_]+$"))
        obj.NazevSystem = "US_" + (Regex.IsMatch(nazev, "^[A-Za-z0-9_]+$") ? nazev : obj.IdRecord.ToString("N"));
    }

    /// <summary>
    /// Uzivatelsky sloupec v agende: neexterni ma sloupec NazevSystem (text, mimo radek, aby se jich do tabulky veslo
    /// vic) v historii tabulky agendy a v ni, kam CommonService.SaveUDS uklada hodnoty zaznamu; zaklada se pred
    /// ulozenim definice, takze chyba nezanecha definici bez sloupce ani sloupec jen v jedne tabulce.
    /// </summary>
    private void SloupecZalozit(UzivatelskySloupec obj)
    {
      // The name GetAgendaViewName returns is used here as the table name, and the history table
      // is that name prefixed with Hist. When it is null, no table is altered.
      string tabulka = GetAgendaViewName(obj.Agenda);
      if (!obj.Externi && tabulka != null)
      {
        // IF NOT EXISTS makes this step repeatable, so updating a column or retrying an insert
        // with the same name does not fail on an existing column.
        dataAccess.ExecuteNonQuery(dataAccess.CreateCommandText("ALTER TABLE Hist" + tabulka + " ADD COLUMN IF NOT EXISTS " + obj.NazevSystem + " text NULL"));
        dataAccess.ExecuteNonQuery(dataAccess.CreateCommandText("ALTER TABLE " + tabulka + " ADD COLUMN IF NOT EXISTS " + obj.NazevSystem + " text NULL"));
      }
    }

    /// <summary>
    /// Ulozeny uzivatelsky sloupec ma prvek agendy ve stromu agend (za jejimi prvky, textovy), ktery cte GetAgendaSloupecAll.
    /// </summary>
    private void PrvekZalozit(UzivatelskySloupec obj)
    {
      // Adds one text element (Typ 2) under each agenda node of the agenda. Its KeyField is the
      // parent key, a pipe and the name. Sort is one past the highest element Sort under that
      // parent, and IdPrvek is one past the highest IdPrvek in the agenda. Example: parent key A
      // with element sorts 1 to 3 gives KeyField A|US_Cena and Sort 4. With no agenda node,
      // nothing is inserted.
      DbCommand command = dataAccess.CreateCommandText(@"INSERT IGNORE INTO AgendaStrom (KeyField, ParentField, ColumnAlias, Sort, IsPrvek, IdSkupina, IdAgenda, IdPrvek, Typ)
SELECT CONCAT(a.KeyField, '|', @nazev), a.KeyField, @nazev, (SELECT COALESCE(MAX(p.Sort), 0) + 1 FROM AgendaStrom p WHERE p.ParentField = a.KeyField AND p.IsPrvek = 1),
	1, a.IdSkupina, a.IdAgenda, (SELECT COALESCE(MAX(p.IdPrvek), 0) + 1 FROM AgendaStrom p WHERE p.IdAgenda = a.IdAgenda), 2
FROM AgendaStrom a WHERE a.IsAgenda = 1 AND a.IdAgenda = @agenda");
      dataAccess.CreateParameter(command, "nazev", obj.NazevSystem);
      dataAccess.CreateParameter(command, "agenda", obj.Agenda);
      dataAccess.ExecuteNonQuery(command);
    }

    #region IAgendaService Members

    public BaseDataAccess DataAccess
    {
      get { return dataAccess; }
      set { dataAccess = value; }
    }

    public int ID_Agenda
    {
      get { return agendaId; }
    }

    public UzivatelskySloupecService()
    {
      // Uses the default instance from BaseDataAccess.DataAccess.
      dataAccess = BaseDataAccess.DataAccess;
    }

    public UzivatelskySloupecService(BaseDataAccess dataAccess)
    {
      this.dataAccess = dataAccess;
    }

    /// <summary>
    /// Dispatches on ExecType; any other type leaves response null.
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
    /// The record is read before the delete procedure runs because its Agenda and NazevSystem are
    /// needed afterwards to remove the tree element. When it is not found, only the procedure runs.
    /// </summary>
    public override void DeleteById(Guid id, Guid idUzivatel)
    {
      CheckBeforeDelete(id, idUzivatel);
      UzivatelskySloupec sloupec = Get(id, idUzivatel, false);

      DbCommand command = dataAccess.CreateCommandProc("proc_UzivatelskySloupecDelete");
      dataAccess.CreateParameterReturn(command);
      dataAccess.CreateParameter(command, "ID_UzivatelskySloupec", BaseDbType.Guid, ParameterDirection.Input, false, id);
      dataAccess.CreateParameter(command, "ID_Zmenil", BaseDbType.Guid, ParameterDirection.Input, false, idUzivatel);

      EditOperations edit = new EditOperations(dataAccess);
      edit.ExecDelete(command, new UzivatelskySloupec(id), idUzivatel);

      // smazany sloupec neni prvkem sve agendy (hodnoty v tabulce zustavaji)
      if (sloupec != null)
      {
        // Matches by alias within the agenda, so every element row with this name in the agenda is
        // removed.
        command = dataAccess.CreateCommandText("DELETE FROM AgendaStrom WHERE IsPrvek = 1 AND IdAgenda = @agenda AND ColumnAlias = @nazev");
        dataAccess.CreateParameter(command, "agenda", sloupec.Agenda);
        dataAccess.CreateParameter(command, "nazev", sloupec.NazevSystem);
        dataAccess.ExecuteNonQuery(command);
      }
    }

    /// <summary>
    /// Runs the select procedure and returns the first row as a column, or null when no row comes
    /// back. With history set, the id is read from ID_HistUzivatelskySloupec. Each object is filled
    /// between LockChanging and UnlockChanging, and AfterSelect may replace it before it is listed.
    /// </summary>
    public override UzivatelskySloupec Get(Guid id, Guid idUzivatel, bool history)
    {
      DbCommand command = dataAccess.CreateCommandProc("proc_UzivatelskySloupecSelect");
      dataAccess.CreateParameter(command, "ID_UzivatelskySloupec", BaseDbType.Guid, ParameterDirection.Input, false, id);
      dataAccess.CreateParameter(command, "ID_Zmenil", BaseDbType.Guid, ParameterDirection.Input, false, idUzivatel);
      dataAccess.CreateParameter(command, "History", BaseDbType.Boolean, ParameterDirection.Input, false, history);

      List<UzivatelskySloupec> list = new List<UzivatelskySloupec>();

      // Keys are this agenda's user column names; only their presence is tested when copying extra
      // result columns into user values.
      Dictionary<string, bool> uzivatelskeSloupceAgendy = new CommonService().GetUzivatelskeSloupce(agendaId);

      UzivatelskySloupec obj;

      dataAccess.ExecuteReader(command, delegate(DbDataReader reader)
      {
        RowDataReader rowReader = new RowDataReader(reader);

        while (rowReader.ReadNext && reader.Read())
        {
          obj = new UzivatelskySloupec(rowReader.Get<Guid>
            (history ? "ID_HistUzivatelskySloupec" : "ID_UzivatelskySloupec"),
            rowReader.Get<DateTime>("CasZmeny"),
            rowReader.Get<Guid>("ID_Zmenil"), rowReader.Get<string>("Zmenil"),
            history);
          ((BaseObject)obj).LockChanging();

          obj.Agenda = rowReader.Get<int>("Agenda");
          obj.Externi = rowReader.Get<bool>("Externi");
          obj.NazevSystem = rowReader.Get<string>("NazevSystem");
          obj.NazevUzivatel = rowReader.Get<string>("NazevUzivatel");
          obj.Definice = rowReader.Get<string>("Definice");
          obj.Poznamka = rowReader.Get<string>("Poznamka");
          for (int i = 0; i < reader.FieldCount; i++)
          {
            if (uzivatelskeSloupceAgendy.ContainsKey(reader.GetName(i)))
               obj.AddUserColValue(reader.GetName(i), reader.GetValue(i));
          }

          obj = AfterSelect(obj, MethodType.Select, reader);

          ((BaseObject)obj).UnlockChanging();
          list.Add(obj);
        }
      });

      if (list.Count > 0)
        return list[0];
      else
        return null;

    }

    /// <summary>
    /// Same mapping as Get, using the list procedure with column ordinals resolved once. The id
    /// list is turned into a condition string by GetPodminka. Returns an empty list when nothing
    /// matches.
    /// </summary>
    public override List<UzivatelskySloupec> GetRecords(List<Guid> idRecords)
    {
      DbCommand command = dataAccess.CreateCommandProc("proc_UzivatelskySloupecSelectList");
      dataAccess.CreateParameterString(command, "Podminka", BaseDbType.String, int.MaxValue,
        ParameterDirection.Input, false, new CommonService().GetPodminka(idRecords));

      Dictionary<string, bool> uzivatelskeSloupceAgendy = new CommonService().GetUzivatelskeSloupce(agendaId);

      List<UzivatelskySloupec> list = new List<UzivatelskySloupec>();
      UzivatelskySloupec obj;

      dataAccess.ExecuteReader(command, delegate(DbDataReader reader)
      {
        int orID_UzivatelskySloupec = reader.GetOrdinal("ID_UzivatelskySloupec");
        int orCasZmeny = reader.GetOrdinal("CasZmeny");
        int orID_Zmenil = reader.GetOrdinal("ID_Zmenil");
        int orZmenil = reader.GetOrdinal("Zmenil");
        int orAgenda  = reader.GetOrdinal("Agenda");
        int orExterni = reader.GetOrdinal("Externi");
        int orNazevSystem = reader.GetOrdinal("NazevSystem");
        int orNazevUzivatel = reader.GetOrdinal("NazevUzivatel");
        int orDefinice = reader.GetOrdinal("Definice");
        int orPoznamka = reader.GetOrdinal("Poznamka");
        RowDataReader rowReader = new RowDataReader(reader);

        while (rowReader.ReadNext && reader.Read())
        {
          obj = new UzivatelskySloupec(rowReader.Get<Guid>(orID_UzivatelskySloupec), rowReader.Get<DateTime>(orCasZmeny),
            rowReader.Get<Guid>(orID_Zmenil), rowReader.Get<string>(orZmenil), false);
          ((BaseObject)obj).LockChanging();

          obj.Agenda = rowReader.Get<int>(orAgenda);
          obj.Externi = rowReader.Get<bool>(orExterni);
          obj.NazevSystem = rowReader.Get<string>(orNazevSystem);
          obj.NazevUzivatel = rowReader.Get<string>(orNazevUzivatel);
          obj.Definice = rowReader.Get<string>(orDefinice);
          obj.Poznamka = rowReader.Get<string>(orPoznamka);
          for (int i = 0; i < reader.FieldCount; i++)
          {
            if (uzivatelskeSloupceAgendy.ContainsKey(reader.GetName(i)))
              obj.AddUserColValue(reader.GetName(i), reader.GetValue(i));
          }

          obj = AfterSelect(obj, MethodType.SelectAll, reader);

          ((BaseObject)obj).UnlockChanging();
          list.Add(obj);
        }
      });

      return list;
    }

    /// <summary>
    /// IsValidRestoreRecord validates the request and yields the column id, and the history copy is
    /// then loaded. The restore stops with ExistChilds when dependent items are reported. Otherwise
    /// the copy is inserted under id. An exception whose message is exactly Duplicity becomes
    /// DupicityOrNullValue; any other is rethrown with its message only.
    /// </summary>
    public override void RestoreRecord(Guid id, Guid idUzivatel, out ExecRestoreRecordResult restoreResult, out List<string> subItems)
    {
      Guid id_uzivatel_sloupec;
      EditOperations edit = new EditOperations();

      if (!edit.IsValidRestoreRecord(agendaId, id, idUzivatel, out restoreResult, out id_uzivatel_sloupec))
      {
        subItems = null;
        return;
      }

      UzivatelskySloupec uzivatelskySloupec = Get(id_uzivatel_sloupec, idUzivatel, true);
      List<IServerEmbeddedDataPack> serverEmbDataPack = edit.GetRestoreRecordDataPacks(uzivatelskySloupec, out subItems);

      if (subItems.Count > 0)
      {
        restoreResult = ExecRestoreRecordResult.ExistChilds;
        return;
      }

      try
      {
        Insert((UzivatelskySloupec)uzivatelskySloupec.CopyId(id), idUzivatel, serverEmbDataPack);

        subItems = null;
        restoreResult = ExecRestoreRecordResult.Ok;
      }
      catch (Exception ex)
      {
        if (ex.Message == "Duplicity")
        {
          restoreResult = ExecRestoreRecordResult.DupicityOrNullValue;
          subItems = null;
        }
        else
          throw new Exception(ex.Message);
      }
    }

    /// <summary>
    /// Insert used by restore. The check throws instead of returning a response, ObnovaZaznamu is
    /// passed as true, and the tree element is added once ExecInsert returns.
    /// </summary>
    private void Insert(UzivatelskySloupec obj, Guid idUzivatel, List<IServerEmbeddedDataPack> serverEmbDataPack)
    {
      CheckBeforeInsert(obj, idUzivatel);
      NazevSystemNastavit(obj);

      DbCommand command = dataAccess.CreateCommandProc("proc_UzivatelskySloupecInsert");
      dataAccess.CreateParameterReturn(command);
      dataAccess.CreateParameter(command, "ID_UzivatelskySloupec", BaseDbType.Guid, ParameterDirection.Input, false, obj.IdRecord);
      dataAccess.CreateParameter(command, "ID_Zmenil", BaseDbType.Guid, ParameterDirection.Input, false, idUzivatel);
      dataAccess.CreateParameter(command, "Agenda", BaseDbType.Int32, ParameterDirection.Input, false, obj.Agenda);
      dataAccess.CreateParameter(command, "Externi", BaseDbType.Boolean, ParameterDirection.Input, false, obj.Externi);
      dataAccess.CreateParameterString(command, "NazevSystem", BaseDbType.String, 100, ParameterDirection.Input, true, (obj.NazevSystem == null ? string.Empty : obj.NazevSystem));
      dataAccess.CreateParameterString(command, "NazevUzivatel", BaseDbType.String, 100, ParameterDirection.Input, false, (obj.NazevUzivatel == null ? string.Empty : obj.NazevUzivatel));
      dataAccess.CreateParameterString(command, "Definice", BaseDbType.String, 4000, ParameterDirection.Input, false, (obj.Definice == null ? string.Empty : obj.Definice));
      dataAccess.CreateParameterString(command, "Poznamka", BaseDbType.String, 4000, ParameterDirection.Input, false, (obj.Poznamka == null ? string.Empty : obj.Poznamka));
      dataAccess.CreateParameter(command, "ObnovaZaznamu", BaseDbType.Boolean, ParameterDirection.Input, false, true);

      command = ParameterModify(command, obj, MethodType.Insert);

      EditOperations edit = new EditOperations(dataAccess);
      // The table columns are added before the definition is stored.
      SloupecZalozit(obj);
      edit.ExecInsert(agendaId, command, obj, idUzivatel, serverEmbDataPack);
      PrvekZalozit(obj);

      AfterOperation(MethodType.Insert);
    }

    /// <summary>
    /// A failed check returns its response. Otherwise ExecInsertUpdate produces the response and
    /// applies the duplicity check when the request asks for it. The tree element is added only on
    /// an OK result, while the cache refresh runs either way.
    /// </summary>
    private void Insert(ExecRecordRequest request, out ExecRecordResponse response)
    {
      UzivatelskySloupec obj = (UzivatelskySloupec)request.Record;
      response = null;

      // check
      if ((response = CheckBeforeInsert(obj, request.IdUzivatel, response)) != null)        
        return;
      // Runs after the check and before the parameters are built, so the stored name, the new
      // table column and the tree element all use the same normalised name.
      NazevSystemNastavit(obj);

      DbCommand command = dataAccess.CreateCommandProc("proc_UzivatelskySloupecInsert");
      dataAccess.CreateParameterReturn(command);
      dataAccess.CreateParameter(command, "ID_UzivatelskySloupec", BaseDbType.Guid, ParameterDirection.Input, false, obj.IdRecord);
      dataAccess.CreateParameter(command, "ID_Zmenil", BaseDbType.Guid, ParameterDirection.Input, false, request.IdUzivatel);
      dataAccess.CreateParameter(command, "Agenda", BaseDbType.Int32, ParameterDirection.Input, false, obj.Agenda);
      dataAccess.CreateParameter(command, "Externi", BaseDbType.Boolean, ParameterDirection.Input, false, obj.Externi);
      dataAccess.CreateParameterString(command, "NazevSystem", BaseDbType.String, 100, ParameterDirection.Input, true, (obj.NazevSystem == null ? string.Empty : obj.NazevSystem));
      dataAccess.CreateParameterString(command, "NazevUzivatel", BaseDbType.String, 100, ParameterDirection.Input, false, (obj.NazevUzivatel == null ? string.Empty : obj.NazevUzivatel));
      dataAccess.CreateParameterString(command, "Definice", BaseDbType.String, 4000, ParameterDirection.Input, false, (obj.Definice == null ? string.Empty : obj.Definice));
      dataAccess.CreateParameterString(command, "Poznamka", BaseDbType.String, 4000, ParameterDirection.Input, false, (obj.Poznamka == null ? string.Empty : obj.Poznamka));

      // Passing InsertUpdate still makes ParameterModify add the editor parameters.
      command = ParameterModify(command, obj, MethodType.InsertUpdate);

      EditOperations edit = new EditOperations(dataAccess);

      SloupecZalozit(obj);
      response = edit.ExecInsertUpdate(this, command, obj, request.IdUzivatel, request.CheckDuplicity);
      if (response.ExecResult == ExecRecordResult.OK) PrvekZalozit(obj);

      AfterOperation(MethodType.InsertUpdate);
    }

    /// <summary>
    /// CheckBeforeModifyOperations runs against a new service on the default data access; the
    /// remaining steps match Insert, using the update procedure. Columns and elements are created
    /// under the current NazevSystem, so after a rename the new ones are added and the old ones
    /// stay.
    /// </summary>
    private void Update(ExecRecordRequest request, out ExecRecordResponse response)
    {
      if ((response = new EditOperations().CheckBeforeModifyOperations(new UzivatelskySloupecService(), request)) != null)
        return;

      UzivatelskySloupec obj = (UzivatelskySloupec)request.Record;

      // check
      if ((response = CheckBeforeUpdate(obj, request.IdUzivatel, response)) != null)
        return;
      NazevSystemNastavit(obj);

      DbCommand command = dataAccess.CreateCommandProc("proc_UzivatelskySloupecUpdate");
      dataAccess.CreateParameterReturn(command);
      dataAccess.CreateParameter(command, "ID_UzivatelskySloupec", BaseDbType.Guid, ParameterDirection.Input, false, obj.IdRecord);
      dataAccess.CreateParameter(command, "ID_Zmenil", BaseDbType.Guid, ParameterDirection.Input, false, request.IdUzivatel);
      dataAccess.CreateParameter(command, "Agenda", BaseDbType.Int32, ParameterDirection.Input, false, obj.Agenda);
      dataAccess.CreateParameter(command, "Externi", BaseDbType.Boolean, ParameterDirection.Input, false, obj.Externi);
      dataAccess.CreateParameterString(command, "NazevSystem", BaseDbType.String, 100, ParameterDirection.Input, true, (obj.NazevSystem == null ? string.Empty : obj.NazevSystem));
      dataAccess.CreateParameterString(command, "NazevUzivatel", BaseDbType.String, 100, ParameterDirection.Input, false, (obj.NazevUzivatel == null ? string.Empty : obj.NazevUzivatel));
      dataAccess.CreateParameterString(command, "Definice", BaseDbType.String, 4000, ParameterDirection.Input, false, (obj.Definice == null ? string.Empty : obj.Definice));
      dataAccess.CreateParameterString(command, "Poznamka", BaseDbType.String, 4000, ParameterDirection.Input, false, (obj.Poznamka == null ? string.Empty : obj.Poznamka));

      command = ParameterModify(command, obj, MethodType.Update);

      EditOperations edit = new EditOperations(dataAccess);
      SloupecZalozit(obj);
      response = edit.ExecInsertUpdate(this, command, obj, request.IdUzivatel, request.CheckDuplicity);
      if (response.ExecResult == ExecRecordResult.OK) PrvekZalozit(obj);

      AfterOperation(MethodType.Update);
    }

    /// <summary>
    /// An ExecTroublesException becomes FailedCheck carrying its troubles, and any other exception
    /// becomes InsufficientCommands. Both return before the cache refresh.
    /// </summary>
    private void Delete(ExecRecordRequest request, out ExecRecordResponse response)
    {
      if ((response = new EditOperations().CheckBeforeModifyOperations(this, request)) != null)
        return;

      try
      {
        this.DeleteById(request.IdRecordForExec, request.IdUzivatel);
        response = new ExecRecordResponse(ExecRecordResult.Ok);
      }
      catch (ExecTroublesException ex)
      {
        response = new ExecRecordResponse(ExecRecordResult.FailedCheck, ex.Troubles);
        return;
      }
      catch (Exception)
      {
        response = new ExecRecordResponse(ExecRecordResult.InsufficientCommands);
        return;
      }

      AfterOperation(MethodType.Delete);
    }

    #region IAgendaService Members

    /// <summary>
    /// The explicit interface members forward to this class's GetEditRecords and GetEditRecord.
    /// </summary>
    List<EditRecord> IAgendaService.GetEditRecords(List<Guid> idRecords)
    {
      return this.GetEditRecords(idRecords);
    }

    EditRecord IAgendaService.GetEditRecord(Guid idRecord, Guid idUzivatel, bool history)
    {
      return this.GetEditRecord(idRecord, idUzivatel, history);
    }

    #endregion

    #endregion
      
  }
}
