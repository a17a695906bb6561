/*
 * Server-side data access for role records: it reads single roles, lists and counts, and inserts,
 * updates, deletes and restores roles through stored procedures. Reads share one pattern: build a
 * procedure command, stream rows through ExecuteReader, fill each Role between LockChanging and
 * UnlockChanging(false), copy any user-defined columns for agenda 5, then pass the object through
 * AfterSelect. Writes enter through ExecRecord, which dispatches to Insert, Update or Delete. Each
 * of these runs its checks first and stops on the first non-null response, then builds parameters,
 * lets ParameterModify adjust the command, executes it through EditOperations and calls
 * AfterOperation. RestoreRecord reads a history row and inserts it again under the requested id.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.Common;

using BRILAVIO.BriroVio.Server;
using BRILAVIO.BriroVio.Client.Global;
using BRILAVIO.BriroVio.Client.BaseObjects;
using BRILAVIO.BriroVio.Client.Core;
using BRILAVIO.BriroVio.Server.GlobalService;
using BRILAVIO.BriroVio.Server.BaseDbObjects;
using BRILAVIO.BriroVio.Server.BaseDbObjects.BaseClientObjects;

namespace BRILAVIO.BriroVio.Server.CoreService
{
  public class RoleService : Client.Core.RoleClient, IAgendaService
  {
    /// <summary>
    /// Agenda number used to look up user-defined columns, to validate restores, to pass to
    /// ExecInsert and to return from ID_Agenda.
    /// </summary>
    const int agendaId = 5;

    /// <summary>
    /// Shared by every command this class builds; it is set by the constructors or through the
    /// DataAccess property.
    /// </summary>
    BaseDataAccess dataAccess;

    /// <summary>
    /// Loads the users of the role by giving a data pack the role as its parent record and casting
    /// the loaded Data to a user list.
    /// </summary>
    public override List<Uzivatel> GetUzivatele(Role role)
    {
      UzivatelServerDataPack dPck = new UzivatelServerDataPack() { ParentRecord = role };
      dPck.LoadData();
      return (List<Uzivatel>)dPck.Data;
    }

    /// <summary>
    /// Same pattern as GetUzivatele, but the loaded data is cast to a list of agenda rights.
    /// </summary>
    public override List<AgendaPravoItem> GetAgendaPravo(Role role)
    {
      AgendaPravoServerDataPack dPck = new AgendaPravoServerDataPack() { ParentRecord = role };
      dPck.LoadData();
      return (List<AgendaPravoItem>)dPck.Data;
    }

    /// <summary>
    /// Returns the number of rows in Role as text. The query casts the count to nvarchar so it can
    /// be read as a string, and an empty string is returned if no row is read; three roles give
    /// "3".
    /// </summary>
    internal string GetRoleCount()
    {
      string result = string.Empty;
      DbCommand cmd = dataAccess.CreateCommandText("SELECT Cast(count(*) as nvarchar) AS RoleCount FROM Role");
      dataAccess.ExecuteReader(cmd, delegate(DbDataReader reader)
      {
        RowDataReader rdr = new RowDataReader(reader);

        if (rdr.ReadNext && reader.Read())
        {
          result = rdr.Get<string>("RoleCount");
        }
      });
      
      return result;
    }

    #region IAgendaService Members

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

    public int ID_Agenda
    {
      get { return agendaId; }
    }

    /// <summary>
    /// The parameterless constructor uses the shared BaseDataAccess.DataAccess instance; the other
    /// takes an explicit one.
    /// </summary>
    public RoleService() { dataAccess = BaseDataAccess.DataAccess; }
    public RoleService(BaseDataAccess dataAccess) { this.dataAccess = dataAccess; }

    /// <summary>
    /// Dispatches on ExecType; response starts as null, so a type not matched here returns null to
    /// the caller.
    /// </summary>
    public override void ExecRecord(ExecRecordRequest request, out ExecRecordResponse response)
    {
      response = null;

      switch (request.ExecType)
      {
        case ExecRecordType.Insert:  Insert(request, out response);  break;
        case ExecRecordType.Update: Update(request, out response);  break;
        case ExecRecordType.Delete: Delete(request, out response);  break;
      }
    }

    /// <summary>
    /// CheckBeforeDelete runs before the command is built; ExecDelete then runs proc_RoleDelete
    /// with the role id and the changing user, passing a Role that carries only the id.
    /// </summary>
    public override void DeleteById(Guid id, Guid idUzivatel)
    {
      CheckBeforeDelete(id, idUzivatel);
      DbCommand cmd = dataAccess.CreateCommandProc("proc_RoleDelete");
      dataAccess.CreateParameterReturn(cmd);
      dataAccess.CreateParameter(cmd, "ID_Role", BaseDbType.Guid, ParameterDirection.Input, false, id);
      dataAccess.CreateParameter(cmd, "ID_Zmenil", BaseDbType.Guid, ParameterDirection.Input, false, idUzivatel);
      EditOperations editOperations = new EditOperations(dataAccess);
      editOperations.ExecDelete(cmd, new Role(id), idUzivatel);
    }

    /// <summary>
    /// Reads one role; the history flag is passed to the procedure and also selects whether the id
    /// comes from ID_HistRole or ID_Role. Every returned row is built, but only the first is
    /// returned, or null when there are none.
    /// </summary>
    public override Role Get(Guid id, Guid idUzivatel, bool history)
    {
      Role obj; 
      DbCommand cmd = dataAccess.CreateCommandProc("proc_RoleSelect");
      dataAccess.CreateParameter(cmd, "ID_Role", BaseDbType.Guid, ParameterDirection.Input, false, id);
      dataAccess.CreateParameter(cmd, "ID_Zmenil", BaseDbType.Guid, ParameterDirection.Input, false, idUzivatel);
      dataAccess.CreateParameter(cmd, "History", BaseDbType.Boolean, ParameterDirection.Input, false, history);

      List<Role> result = new List<Role>();

      // Names of user-defined columns for this agenda; any reader column whose name is a key here
      // is copied onto the role.
      var uzivatelskeSloupce = new CommonService().GetUzivatelskeSloupce(agendaId);

      dataAccess.ExecuteReader(cmd, delegate(DbDataReader reader)
      {
        RowDataReader rdr = new RowDataReader(reader);

        while (rdr.ReadNext && reader.Read())
        {
          obj =  new Role(rdr.Get<Guid>(history ? "ID_HistRole" : "ID_Role"), rdr.Get<DateTime>("CasZmeny"), rdr.Get<Guid>("ID_Zmenil"), rdr.Get<string>("Zmenil"), history);
          // Values are assigned between LockChanging and UnlockChanging(false), and AfterSelect
          // also runs inside that bracket.
          obj.LockChanging();

          obj.Nazev = rdr.Get<string>("Nazev");
          obj.PlatnostOd = rdr.Get<DateTime?>("PlatnostOd");
          obj.PlatnostDo = rdr.Get<DateTime?>("PlatnostDo");
          obj.Poznamka = rdr.Get<string>("Poznamka");

          for (int aa = 0; aa < reader.FieldCount; aa++)
          {
            if (uzivatelskeSloupce.ContainsKey(reader.GetName(aa)))
            {
              obj.AddUserColValue(reader.GetName(aa), reader.GetValue(aa));
            }
          }

          // AfterSelect may return another object, so its result replaces obj before unlocking and
          // adding.
          obj = AfterSelect(obj, MethodType.Get, reader);
          obj.UnlockChanging(false);

          result.Add(obj);
        }

      });

      return result.Count > 0 ? result[0] : null;
    }
    
    /// <summary>
    /// Loads the roles with the given ids: GetPodminka turns the id list into a condition string,
    /// which is passed as Podminka with size int.MaxValue. Rows are always built as non-history
    /// roles.
    /// </summary>
    public override List<Role> GetRecords(List<Guid> idRecords)
    {
      Role obj;
      DbCommand cmd = dataAccess.CreateCommandProc("proc_RoleSelectList");

      dataAccess.CreateParameterString(cmd, "Podminka", BaseDbType.String, int.MaxValue, ParameterDirection.Input, false, new CommonService().GetPodminka(idRecords));

      var uzivatelskeSloupce = new CommonService().GetUzivatelskeSloupce(agendaId);
      List<Role> result = new List<Role>();
      
      dataAccess.ExecuteReader(cmd, delegate(DbDataReader reader)
      {
        // Column ordinals are looked up once per result set, not once per row; the indexed Get
        // overloads then read by position.
        int ID_RoleOrd = reader.GetOrdinal("ID_Role");
        int CasZmenyOrd = reader.GetOrdinal("CasZmeny");
        int ID_ZmenilOrd = reader.GetOrdinal("ID_Zmenil");
        int ZmenilOrd = reader.GetOrdinal("Zmenil");
        int NazevOrd = reader.GetOrdinal("Nazev");
        int PlatnostOdOrd = reader.GetOrdinal("PlatnostOd");
        int PlatnostDoOrd = reader.GetOrdinal("PlatnostDo");
        int PoznamkaOrd = reader.GetOrdinal("Poznamka");

        RowDataReader rdr = new RowDataReader(reader);

        while (rdr.ReadNext && reader.Read())
        {

            obj =  new Role(rdr.Get<Guid>(ID_RoleOrd), rdr.Get<DateTime>(CasZmenyOrd), rdr.Get<Guid>(ID_ZmenilOrd), rdr.Get<string>(ZmenilOrd), false);
            obj.LockChanging();

            obj.Nazev = rdr.Get<string>(NazevOrd);
            obj.PlatnostOd = rdr.Get<DateTime?>(PlatnostOdOrd);
            obj.PlatnostDo = rdr.Get<DateTime?>(PlatnostDoOrd);
            obj.Poznamka = rdr.Get<string>(PoznamkaOrd);

            for (int aa = 0; aa < reader.FieldCount; aa++)
            {
              if (uzivatelskeSloupce.ContainsKey(reader.GetName(aa)))
              {
                obj.AddUserColValue(reader.GetName(aa), reader.GetValue(aa));
              }
            }

            obj = AfterSelect(obj, MethodType.List, reader);
            obj.UnlockChanging(false);

            result.Add(obj);
        }

      });

      return result;
    }
    
    /// <summary>
    /// Restores a role: validation yields the history record id, that history row is read with
    /// history true, and it is inserted again under the requested id through the private Insert
    /// overload.
    /// </summary>
    public override void RestoreRecord(Guid id, Guid idUzivatel, out ExecRestoreRecordResult restoreResult, out List<string> subItems)
    {
      EditOperations eo = new EditOperations();
      Guid idRecord;
      if (!eo.IsValidRestoreRecord(agendaId, id, idUzivatel, out restoreResult, out idRecord))
      {
        subItems = null;
        return;
      }
      Role obj =  Get(idRecord, idUzivatel, true);

      // subItems lists embedded items that prevent the restore; any entry ends the call with
      // NotaAggregetion and no insert.
      List<IServerEmbeddedDataPack> serverEmbDataPack = new EditOperations().GetRestoreRecordDataPacks(obj, out subItems);
      if (subItems.Count > 0)
      {
        restoreResult = ExecRestoreRecordResult.NotaAggregetion;
        return;
      }

      try
      {
        // CopyId gives the history object the id being restored, so the inserted role carries the
        // requested id rather than the history id.
        Insert((Role)((Role)obj).CopyId(id), idUzivatel, serverEmbDataPack);
        subItems = null;
        restoreResult = ExecRestoreRecordResult.Successfull;
      }
      catch (Exception e)
      {
        // A duplicate is recognised only by the exception message being exactly "Duplicity". Any
        // other failure is rethrown as a plain Exception that carries just the message.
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

    /// <summary>
    /// Insert path used only by RestoreRecord: it sets ObnovaZaznamu to true, uses
    /// MethodType.Insert and hands the restored embedded data packs to ExecInsert.
    /// </summary>
    void Insert(Role obj, Guid idUzivatel, List<IServerEmbeddedDataPack> serverEmbDataPack)
    {
      CheckBeforeInsert(obj, idUzivatel);

      DbCommand cmd = dataAccess.CreateCommandProc("proc_RoleInsert");

      dataAccess.CreateParameterReturn(cmd);
      dataAccess.CreateParameter(cmd, "ID_Role", BaseDbType.Guid, ParameterDirection.Input, false, obj.IdRecord);
      dataAccess.CreateParameter(cmd, "ID_Zmenil", BaseDbType.Guid, ParameterDirection.Input, false, idUzivatel);
      // A null Nazev or Poznamka is sent as an empty string, with sizes of 100 and 4000.
      dataAccess.CreateParameterString(cmd, "Nazev", BaseDbType.String, 100, ParameterDirection.Input, false, obj.Nazev == null ? string.Empty : obj.Nazev);
      dataAccess.CreateParameter(cmd, "PlatnostOd", BaseDbType.DateTime, ParameterDirection.Input, true, obj.PlatnostOd);
      dataAccess.CreateParameter(cmd, "PlatnostDo", BaseDbType.DateTime, ParameterDirection.Input, true, obj.PlatnostDo);
      dataAccess.CreateParameterString(cmd, "Poznamka", BaseDbType.String, 4000, ParameterDirection.Input, false, obj.Poznamka == null ? string.Empty : obj.Poznamka);
      dataAccess.CreateParameter(cmd, "ObnovaZaznamu", BaseDbType.Boolean, ParameterDirection.Input, false, true);
      cmd = ParameterModify(cmd, obj, MethodType.Insert);

      EditOperations editOperations = new EditOperations(dataAccess);
      editOperations.ExecInsert(agendaId, cmd, obj, idUzivatel, serverEmbDataPack);

      AfterOperation(MethodType.Insert);
    }

    /// <summary>
    /// Insert from an ExecRecord request. A non-null response from CheckBeforeInsert ends the
    /// method before any command is built. Otherwise ExecInsertUpdate receives
    /// request.CheckDuplicity, and its return value becomes the response.
    /// </summary>
    void Insert(ExecRecordRequest request, out ExecRecordResponse response)
    {
      Role obj = (Role)request.Record;

      response = null;
      if ((response = CheckBeforeInsert(obj, request.IdUzivatel, response)) != null)
        return;

      DbCommand cmd = dataAccess.CreateCommandProc("proc_RoleInsert");

      dataAccess.CreateParameterReturn(cmd);
      dataAccess.CreateParameter(cmd, "ID_Role", BaseDbType.Guid, ParameterDirection.Input, false, obj.IdRecord);
      dataAccess.CreateParameter(cmd, "ID_Zmenil", BaseDbType.Guid, ParameterDirection.Input, false, request.IdUzivatel);
      dataAccess.CreateParameterString(cmd, "Nazev", BaseDbType.String, 100, ParameterDirection.Input, false, obj.Nazev == null ? string.Empty : obj.Nazev);
      dataAccess.CreateParameter(cmd, "PlatnostOd", BaseDbType.DateTime, ParameterDirection.Input, true, obj.PlatnostOd);
      dataAccess.CreateParameter(cmd, "PlatnostDo", BaseDbType.DateTime, ParameterDirection.Input, true, obj.PlatnostDo);
      dataAccess.CreateParameterString(cmd, "Poznamka", BaseDbType.String, 4000, ParameterDirection.Input, false, obj.Poznamka == null ? string.Empty : obj.Poznamka);
      cmd = ParameterModify(cmd, obj, MethodType.Insert_Update);

      EditOperations editOperations = new EditOperations(dataAccess);
      response = editOperations.ExecInsertUpdate(this, cmd, obj, request.IdUzivatel, request.CheckDuplicity);

      AfterOperation(MethodType.Insert_Update);
    }

    /// <summary>
    /// Runs two checks in order, the general modify check and then CheckBeforeUpdate, and returns
    /// the first non-null response unchanged. The rest mirrors the request Insert but calls
    /// proc_RoleUpdate with MethodType.Update.
    /// </summary>
    void Update(ExecRecordRequest request, out ExecRecordResponse response)
    {
      if ((response = new EditOperations().CheckBeforeModifyOperations(new RoleService(), request)) != null)
        return;

      Role obj = (Role)request.Record;

      if ((response = CheckBeforeUpdate(obj, request.IdUzivatel, response)) != null)
        return; 

      DbCommand cmd = dataAccess.CreateCommandProc("proc_RoleUpdate");

      dataAccess.CreateParameterReturn(cmd);
      dataAccess.CreateParameter(cmd, "ID_Role", BaseDbType.Guid, ParameterDirection.Input, false, obj.IdRecord);
      dataAccess.CreateParameter(cmd, "ID_Zmenil", BaseDbType.Guid, ParameterDirection.Input, false, request.IdUzivatel);
      dataAccess.CreateParameterString(cmd, "Nazev", BaseDbType.String, 100, ParameterDirection.Input, false, obj.Nazev == null ? string.Empty : obj.Nazev);
      dataAccess.CreateParameter(cmd, "PlatnostOd", BaseDbType.DateTime, ParameterDirection.Input, true, obj.PlatnostOd);
      dataAccess.CreateParameter(cmd, "PlatnostDo", BaseDbType.DateTime, ParameterDirection.Input, true, obj.PlatnostDo);
      dataAccess.CreateParameterString(cmd, "Poznamka", BaseDbType.String, 4000, ParameterDirection.Input, false, obj.Poznamka == null ? string.Empty : obj.Poznamka);
      cmd = ParameterModify(cmd, obj, MethodType.Update);
      
      EditOperations editOperations = new EditOperations(dataAccess);
      response = editOperations.ExecInsertUpdate(this, cmd, obj, request.IdUzivatel, request.CheckDuplicity);

      AfterOperation(MethodType.Update);
    }

    /// <summary>
    /// Maps each outcome to a response: Successfull, Troubles with the exception's troubles, or
    /// ExecFailed for any other exception. Both catch blocks return, so AfterOperation runs only
    /// after a successful delete.
    /// </summary>
    void Delete(ExecRecordRequest request, out ExecRecordResponse response)
    {
      if ((response = new EditOperations().CheckBeforeModifyOperations(this, request)) != null)
          return;

      try
      {
        DeleteById(request.IdRecordForExec, request.IdUzivatel);
        response = new ExecRecordResponse(ExecRecordResult.Successfull);
      }
      catch (ExecTroublesException ete)
      {
        response = new ExecRecordResponse(ExecRecordResult.Troubles, ete.Troubles);
        return;
      }
      catch (System.Exception)
      {
        response = new ExecRecordResponse(ExecRecordResult.ExecFailed);
        return;
      }

      AfterOperation(MethodType.Delete);
    }
    #endregion
  }
}
