/*
 * Loads, validates and writes Identifikator records through stored procedures, and adapts them to
 * the shared edit pipeline. Reads go through Get and GetRecords, which fill each object while it
 * is locked, add any user-defined columns, and let AfterSelect attach the holder (an OsobaService
 * or VozidloService record chosen by DrzitelTyp). Writes enter through ExecRecord, which sends
 * each request to Insert, Update or Delete. Inserts and updates first run the CheckBefore* hooks,
 * which reject a duplicate InterniCislo and, for inserts, a breach of the ActiveIDCount licence
 * limit; then EditOperations runs the command. RestoreRecord re-inserts a historical version under
 * its original id.
 */
using System; 
using System.Collections.Generic; 
using System.Data; 
using System.Data.Common; 
using BRILAVIO.BriroVio.Server.BaseDbObjects;
using BRILAVIO.BriroVio.Client.Access; 
using BRILAVIO.BriroVio.Client.Global; 
using BRILAVIO.BriroVio.Client.BaseObjects;
using BRILAVIO.BriroVio.Server.BaseDbObjects.BaseClientObjects;
using BRILAVIO.BriroVio.Server.BaseService;
using BRILAVIO.BriroVio.Server.GlobalService;
using static BRILAVIO.BriroVio.Server.GlobalService.LicenseChecker;
using BRILAVIO.BriroVio.Server.AccessService;


namespace BRILAVIO.BriroVio.Server.AccessService
{
///<summary>
///Identifikátor - service
///</summary>
public class IdentifikatorService :  IdentifikatorClient, IAgendaService
{
    #region Член класса
    /// <summary>
    /// Data access object used to build and run every command in this instance; helper instances
    /// created inside this class with the parameterless constructor use BaseDataAccess.DataAccess
    /// instead.
    /// </summary>
    private BaseDataAccess dataAccess;
    /// <summary>
    /// Agenda number used to look up user-defined columns and to validate restores; ID_Agenda
    /// exposes the same value.
    /// </summary>
    private const int agendaId = 21;
    #endregion

    #region Свойства
    public BaseDataAccess DataAccess
    {
        get { return dataAccess; }
        set { dataAccess = value; }
    }
    public int ID_Agenda { get { return agendaId; } }
    #endregion

    #region Конструкторы класса

    /// <summary>
    /// Uses the shared BaseDataAccess.DataAccess instance.
    /// </summary>
    public IdentifikatorService()
    {
        dataAccess = BaseDataAccess.DataAccess;
    }
    public IdentifikatorService(BaseDataAccess dataAccess)
    {
        this.dataAccess = dataAccess;
    }

    #endregion

    #region Методы этого класса - переопределение


    /// <summary>
    /// Runs after the fixed columns are read and before the object is unlocked, so changes made
    /// here go through the same locked state. With no ID_Drzitel the holder stays null. Otherwise
    /// DrzitelTyp 2 loads the holder through OsobaService and 3 through VozidloService; any other
    /// value leaves it null. The history flag of the object is passed on, so a historical
    /// identifier looks up a historical holder.
    /// </summary>
    protected override Identifikator AfterSelect(Identifikator obj, MethodType typ, DbDataReader reader)
    {
        obj.Drzitel = null;
        if (reader["ID_Drzitel"] != DBNull.Value)
        {
            int drzitelTyp = (int)reader["DrzitelTyp"];
            switch (drzitelTyp)
            {
                case 2:
                    obj.Drzitel = new OsobaService().Get((Guid)reader["ID_Drzitel"], Guid.Empty, obj.History);
                    break;
                case 3:
                    obj.Drzitel = new VozidloService().Get((Guid)reader["ID_Drzitel"], Guid.Empty, obj.History);
                    break;
                default:
                    break;
            }

            // When the first lookup finds nothing and Stav is 1, the holder is looked up again
            // with history off. If that also fails, Stav is set to 0 on the returned object only;
            // nothing is written back to the database.
            if (obj.Drzitel == null && obj.Stav == 1)
            {
                switch ((int)reader["DrzitelTyp"])
                {
                    case 2:
                        obj.Drzitel = new OsobaService().Get((Guid)reader["ID_Drzitel"], Guid.Empty, false);
                        break;
                    case 3:
                        obj.Drzitel = new VozidloService().Get((Guid)reader["ID_Drzitel"], Guid.Empty, false);
                        break;
                    default:
                        break;
                }

                if (obj.Drzitel == null)
                {
                    obj.Stav = 0;
                }
            }
        }
        
        
       
        return obj;


    }
    /// <summary>
    /// Metoda převedena na lokální, protože v této metodě se nekontroluje platnost ID a Licence
    /// </summary>
    /// <param name="interniCislo"></param>
    /// <returns></returns>
    public override Identifikator Get(string interniCislo)
    {
        // Resolves the internal number to a record id and then loads the full record through
        // Get(Guid, Guid, bool), so AfterSelect and the user columns apply here too.
        DbCommand command = dataAccess.CreateCommandProc("proc_IdentifikatorSelectIntCislo");
        dataAccess.CreateParameterString(command, "sInterniCislo", BaseDbType.BdCHAR, 100, ParameterDirection.Input, false, interniCislo);
        // Keeps its initial value when the procedure returns no row, and the final Get then runs
        // with that value.
        Guid idIdentifikator = Guid.Empty;
        this.dataAccess.ExecuteReader(command, delegate(RowDataReader dataReader)
        {
            idIdentifikator = dataReader.Get<Guid>("ID_Identifikator");
        });

        return this.Get(idIdentifikator, Guid.Empty, false);
    }

    

    /// <summary>
    /// Throwing form used by the restore path. A duplicate internal number or a failed licence
    /// check aborts the insert with an exception before any command is built.
    /// </summary>
    protected override void CheckBeforeInsert(Identifikator obj, System.Guid idUzivatel)
    {
        // The check runs on a fresh instance, so its lookup uses BaseDataAccess.DataAccess rather
        // than the data access of this instance.
        if (!new IdentifikatorService().IsValidInterniCislo(obj.IdRecord, obj.InterniCislo))
        {
            throw new Exception("Error DB consistence");
        }
        if (!this.LicenseCheck(obj))
        {
            throw new Exception("License param exceeded");
        }
    }
    /// <summary>
    /// Form used by ExecRecord inserts. It returns an error response on failure and otherwise hands
    /// back the response it was given; Insert passes null, so null means the insert may go ahead.
    /// </summary>
    protected override ExecRecordResponse CheckBeforeInsert(Identifikator obj, System.Guid idUzivatel, ExecRecordResponse response)
    {
        if (!new IdentifikatorService().IsValidInterniCislo(obj.IdRecord, obj.InterniCislo))
        {
            // Carries the rejected internal number so the caller can report which value clashed.
            ExecRecordTroubles troubles = new IdentifikatorExecRecordTroubles(obj.InterniCislo);
            return new ExecRecordResponse(ExecRecordResult.erDvojiceVnitrniCislo, troubles);
        }
        // kontrola limitu licence pouze pokud je vkládaný identifikátor s přiřazeným držitelem a stavem identifikátorů Aktivní
        if (!this.LicenseCheck(obj))
        {
            return new ExecRecordResponse(ExecRecordResult.erLicenceExceeded);
        }
        return response;
    }

    /// <summary>
    /// Returns false when the global licence is not OK. Only identifiers that have a holder and
    /// Stav 1 are counted against the limit; every other identifier passes. For counted ones, the
    /// ActiveIDCount parameter from the current licence is reduced by one and handed to
    /// AccessLicenceCheckParams.Check, for example "50" becomes "49".
    /// </summary>
    private bool LicenseCheck(Identifikator obj)
    {
        if (!LicenseChecker.ObjectLCh.LicenseOk)
            return false;

        if (obj.Drzitel != null && obj.Stav == 1)
        {
            string activeIDCount = LicenseChecker.ObjectLCh.LicenseActual.GetParameterValue("Access", "ActiveIDCount");

            AccessLicenceCheckParams licence = new AccessLicenceCheckParams();
            // Convert.ToInt32 returns 0 for a null string, giving "-1", and throws FormatException
            // for text that is not a number.
            if (licence.Check("ActiveIDCount", (Convert.ToInt32(activeIDCount)-1).ToString()))
            {
                return true;
            }
            else
            {
                return false;
            }
        }
        return true;
    }

    /// <summary>
    /// Only the internal-number uniqueness check applies to updates; the licence limit is not
    /// checked here.
    /// </summary>
    protected override ExecRecordResponse CheckBeforeUpdate(Identifikator obj, System.Guid idUzivatel, ExecRecordResponse response)
    {
        if (!new IdentifikatorService().IsValidInterniCislo(obj.IdRecord, obj.InterniCislo))
        {
            ExecRecordTroubles troubles = new IdentifikatorExecRecordTroubles(obj.InterniCislo);
            return new ExecRecordResponse(ExecRecordResult.erDvojiceVnitrniCislo, troubles);
        }
        return response;
    }

    #endregion
    #region Методы этого класса
    /// <summary>
    /// Null or empty numbers are always rejected. A number is accepted when no record holds it, or
    /// when the record holding it has the same id as the record being saved, so saving a record
    /// with its own unchanged number passes. Example: record A holds "123"; saving A with "123"
    /// passes, while saving record B with "123" fails.
    /// </summary>
    private bool IsValidInterniCislo(Guid idIdentifikator, string interniCislo)
    {
        if (string.IsNullOrEmpty(interniCislo))
        {
            return false;
        }

        Identifikator identifikator = Get(interniCislo);
        if (identifikator == null || identifikator.IdRecord == idIdentifikator)
        {
            return true;
        }
        else
        {
            return false;
        }
    }

    /// <summary>
    /// Reads only the first row of proc_IdentifikatorCount and returns its IDCount column as a
    /// string, or string.Empty when no row is read.
    /// </summary>
    internal string GetIDCount(bool aktivni)
    {
        string idCountCurrent = string.Empty;
        DbCommand command = dataAccess.CreateCommandProc("proc_IdentifikatorCount");
        // Aktivni is sent to the procedure as a bit that selects which identifiers are counted.
        dataAccess.CreateParameter(command, "Aktivni", BaseDbType.BdBIT, ParameterDirection.Input, false, aktivni);
        this.dataAccess.ExecuteReader(command, (DbDataReader dataReader) =>
        {
            RowDataReader reader = new RowDataReader(dataReader);
            if (reader.ReadNext && dataReader.Read())
            {
                idCountCurrent = reader.Get<string>("IDCount");
            }
        });
        return idCountCurrent;
    }
    #endregion

    #region Операции из IEditRecordService
    /// <summary>
    /// Dispatches on the request type; an unrecognised type leaves response null.
    /// </summary>
    public override void ExecRecord(ExecRecordRequest request, out ExecRecordResponse response)
    {
        response = null;
        switch (request.ExecType)
        {
            case ExecRecordType.etInsert:
                Insert(request, out response);
                break;
            case ExecRecordType.etUpdate:
                Update(request, out response);
                break;
            case ExecRecordType.etDelete:
                Delete(request, out response);
                break;
            default:
                break;
        }
    }
    /// <summary>
    /// Runs the inherited delete check before building the command. The return parameter and the
    /// user id go with the call so that EditOperations.ExecDelete can judge the outcome and record
    /// who made the change.
    /// </summary>
    public override void DeleteById(Guid id, Guid idUzivatel)
    {
        CheckBeforeDelete(id, idUzivatel);

        DbCommand command = dataAccess.CreateCommandProc("proc_IdentifikatorDelete");
        dataAccess.CreateParameterReturn(command);
        dataAccess.CreateParameter(command, "ID_Identifikator", BaseDbType.BdUNIQUEIDENTIFIER, ParameterDirection.Input, false, id);
        dataAccess.CreateParameter(command, "ID_Zmenil", BaseDbType.BdUNIQUEIDENTIFIER, ParameterDirection.Input, false, idUzivatel);

        new EditOperations(dataAccess).ExecDelete(command, new Identifikator(id), idUzivatel);
    }
    /// <summary>
    /// The procedure selects by id, user and history flag. Each row becomes one object, but only
    /// the first is returned, and null when there are no rows.
    /// </summary>
    public override Identifikator Get(Guid id, Guid idUzivatel, bool history)
    {
        Identifikator obj;
        DbCommand command=dataAccess.CreateCommandProc("proc_IdentifikatorSelect");
        dataAccess.CreateParameter(command, "ID_Identifikator", BaseDbType.BdUNIQUEIDENTIFIER, ParameterDirection.Input, false, id);
        dataAccess.CreateParameter(command, "ID_Zmenil", BaseDbType.BdUNIQUEIDENTIFIER, ParameterDirection.Input, false, idUzivatel);
        dataAccess.CreateParameter(command, "History", BaseDbType.BdBIT, ParameterDirection.Input, false, history);

	    List<Identifikator> list = new List<Identifikator>();
        // Names of user-defined columns for this agenda; any result column whose name is a key
        // here is copied into the object as a user value.
        Dictionary<string, bool> userCols = new CommonService().GetUzivatelskeSloupce(agendaId);
        dataAccess.ExecuteReader(command, delegate(DbDataReader dataReader)
        {
            RowDataReader reader = new RowDataReader(dataReader);
             // Get values of the row.
            while (reader.ReadNext && dataReader.Read())
            {
                // History rows carry their own key in ID_HistIdentifikator, so the object id comes
                // from that column when history is requested.
                obj = new Identifikator(reader.Get<Guid>(history ? "ID_HistIdentifikator" : "ID_Identifikator"), reader.Get<DateTime>("CasZmeny"), reader.Get<Guid>("ID_Zmenil"), reader.Get<string>("Zmenil"), history);
                // The fields are set while the object is locked, and UnlockChanging(false) below
                // releases it after AfterSelect.
                obj.LockChanging();
                obj.InterniCislo = reader.Get<string>("InterniCislo");
                obj.Poznamka = reader.Get<string>("Poznamka");
                obj.EvidencniCislo = reader.Get<string>("EvidencniCislo");
                obj.Technologie = reader.Get<int>("Technologie");
                obj.Stav = reader.Get<int>("Stav");
                obj.Typ = reader.Get<int>("Typ");
                obj.PlatnostOd = reader.Get<Nullable<DateTime>>("PlatnostOd");
                obj.PlatnostDo = reader.Get<Nullable<DateTime>>("PlatnostDo");
                obj.Blokace = reader.Get<bool>("Blokace");
                for (int i = 0; i < dataReader.FieldCount; i++)
                {
                    if (userCols.ContainsKey(dataReader.GetName(i)))
                    {
                        obj.AddUserColValue(dataReader.GetName(i), dataReader.GetValue(i));
                    }
                }
                obj = AfterSelect(obj, MethodType.mtGet, dataReader);
                obj.UnlockChanging(false); // Allow changing the class and values again.
                list.Add(obj);
            }
	    });
   	    return list.Count>0 ? list[0] : null;
    }
    /// <summary>
    /// Loads all records named in idRecords in a single procedure call; the id list is turned into
    /// a condition string by CommonService.GetPodminka. Records are always built as current,
    /// non-history versions.
    /// </summary>
    public override List<Identifikator> GetRecords(List<Guid> idRecords)
    {
        Identifikator obj;
        DbCommand command=dataAccess.CreateCommandProc("proc_IdentifikatorSelectList");
        // The condition is sent with length Int32.MaxValue, so the length of the id list is not
        // cut short at this point.
        dataAccess.CreateParameterString(command, "Podminka", BaseDbType.BdCHAR,Int32.MaxValue,ParameterDirection.Input, false, new CommonService().GetPodminka(idRecords));
        Dictionary<string, bool> userCols = new CommonService().GetUzivatelskeSloupce(agendaId);

        List<Identifikator> list = new List<Identifikator>();
        dataAccess.ExecuteReader(command, delegate(DbDataReader dataReader)
        {
            // Column ordinals are looked up once per result set and reused on every row, instead
            // of matching names for each field read.
            Int32 nID_Identifikator=dataReader.GetOrdinal("ID_Identifikator");
            Int32 nCasZmeny=dataReader.GetOrdinal("CasZmeny");
            Int32 nID_Zmenil=dataReader.GetOrdinal("ID_Zmenil");
            Int32 nZmenil=dataReader.GetOrdinal("Zmenil");
            Int32 nInterniCislo=dataReader.GetOrdinal("InterniCislo");
            Int32 nPoznamka=dataReader.GetOrdinal("Poznamka");
            Int32 nEvidencniCislo=dataReader.GetOrdinal("EvidencniCislo");
            Int32 nTechnologie=dataReader.GetOrdinal("Technologie");
            Int32 nStav=dataReader.GetOrdinal("Stav");
            Int32 nTyp=dataReader.GetOrdinal("Typ");
            Int32 nPlatnostOd=dataReader.GetOrdinal("PlatnostOd");
            Int32 nPlatnostDo=dataReader.GetOrdinal("PlatnostDo");
            Int32 nBlokace=dataReader.GetOrdinal("Blokace");
            RowDataReader reader = new RowDataReader(dataReader);
            while (reader.ReadNext && dataReader.Read())
            {
                obj = new Identifikator(reader.Get<Guid>(nID_Identifikator), reader.Get<DateTime>(nCasZmeny), reader.Get<Guid>(nID_Zmenil), reader.Get<string>(nZmenil), false);
                obj.LockChanging();
                obj.InterniCislo = reader.Get<string>(nInterniCislo);
                obj.Poznamka = reader.Get<string>(nPoznamka);
                obj.EvidencniCislo = reader.Get<string>(nEvidencniCislo);
                obj.Technologie = reader.Get<int>(nTechnologie);
                obj.Stav = reader.Get<int>(nStav);
                obj.Typ = reader.Get<int>(nTyp);
                obj.PlatnostOd = reader.Get<Nullable<DateTime>>(nPlatnostOd);
                obj.PlatnostDo = reader.Get<Nullable<DateTime>>(nPlatnostDo);
                obj.Blokace = reader.Get<bool>(nBlokace);
                for (int i = 0; i < dataReader.FieldCount; i++)
                {
                    if (userCols.ContainsKey(dataReader.GetName(i)))
                    {
                        obj.AddUserColValue(dataReader.GetName(i), dataReader.GetValue(i));
                    }
                }
                obj = AfterSelect(obj, MethodType.mtGetRecords, dataReader);
                obj.UnlockChanging(false); // Allow changing the class and values again.
                list.Add(obj);
            }
        });
        return list;
    }
    /// <summary>
    /// Restores a deleted record in steps. EditOperations validates the restore and yields the id
    /// of the version to read. That version is loaded with history on, and its embedded data packs
    /// are collected. Restore stops with errSubItems when any dependent items are reported.
    /// Otherwise a copy carrying the original id is inserted.
    /// </summary>
    public override void RestoreRecord(Guid id, Guid idUzivatel, out ExecRestoreRecordResult restoreResult, out List<string> subItems)
    {
        Guid idNewRecord;
        // On an invalid restore, restoreResult comes from IsValidRestoreRecord and subItems is
        // null.
        if (!new EditOperations().IsValidRestoreRecord(agendaId, id, idUzivatel, out restoreResult, out idNewRecord))
        {
            subItems = null;
            return;
        }

        Identifikator obj = Get(idNewRecord, idUzivatel, true);
        List<IServerEmbeddedDataPack> serverEmbDataPack = new EditOperations().GetRestoreRecordDataPacks(obj, out subItems);
        if (subItems.Count > 0)
        {
            restoreResult = ExecRestoreRecordResult.errSubItems;
            return;
        }
        try
        {
            // CopyId(id) gives the historical data the original record id back, so the record
            // returns under its former key.
            Insert((Identifikator)obj.CopyId(id), idUzivatel, serverEmbDataPack);
            subItems = null;
            restoreResult = ExecRestoreRecordResult.erOK;
        }
        catch (Exception exception)
        {
            // A failure whose message is exactly "Duplicity" is reported as a duplicate key; any
            // other failure is thrown again as a new Exception that keeps only the message.
            if (exception.Message == "Duplicity")
            {
                restoreResult = ExecRestoreRecordResult.errDuplicityKey;
                subItems = null;
            }
            else
            {
                throw new Exception(exception.Message);
            }
        }
    }
    #endregion

    #region Операции из IAgendaService

    /// <summary>
    /// Explicit interface members that forward to the inherited GetEditRecords and GetEditRecord.
    /// </summary>
    List<EditRecord> IAgendaService.GetEditRecords(List<Guid> idRecords)
    {
        return this.GetEditRecords(idRecords);
    }

    EditRecord IAgendaService.GetEditRecord(Guid id, Guid idUzivatel, bool history)
    {
        return this.GetEditRecord(id, idUzivatel, history);
    }


    #endregion

    #region Операции модификации
    /// <summary>
    /// Insert used only by RestoreRecord. It uses the throwing check, sets ObnovaZaznamu to true,
    /// and passes the embedded data packs to ExecInsert, whereas the request-based insert goes
    /// through ExecInsertUpdate.
    /// </summary>
    private void Insert(Identifikator obj, Guid idUzivatel, List<IServerEmbeddedDataPack> serverEmbDataPack)
    {
        CheckBeforeInsert(obj, idUzivatel);
        DbCommand command = dataAccess.CreateCommandProc("proc_IdentifikatorInsert");
        dataAccess.CreateParameterReturn(command);
        dataAccess.CreateParameter(command, "ID_Identifikator", BaseDbType.BdUNIQUEIDENTIFIER, ParameterDirection.Input, false, obj.IdRecord);
        dataAccess.CreateParameter(command, "ID_Zmenil", BaseDbType.BdUNIQUEIDENTIFIER, ParameterDirection.Input, false, idUzivatel);
        // The string parameters are not nullable, so null values are sent as empty strings; both
        // number columns take 13 characters and Poznamka takes 4000.
        dataAccess.CreateParameterString(command, "InterniCislo", BaseDbType.BdCHAR, 13, ParameterDirection.Input, false, obj.InterniCislo == null ? "" : obj.InterniCislo);
        dataAccess.CreateParameterString(command, "Poznamka", BaseDbType.BdCHAR, 4000, ParameterDirection.Input, false, obj.Poznamka == null ? "" : obj.Poznamka);
        dataAccess.CreateParameterString(command, "EvidencniCislo", BaseDbType.BdCHAR, 13, ParameterDirection.Input, false, obj.EvidencniCislo == null ? "" : obj.EvidencniCislo);
        dataAccess.CreateParameter(command, "Technologie", BaseDbType.BdINT, ParameterDirection.Input, false, obj.Technologie);
        dataAccess.CreateParameter(command, "Stav", BaseDbType.BdINT, ParameterDirection.Input, false, obj.Stav);
        dataAccess.CreateParameter(command, "Typ", BaseDbType.BdINT, ParameterDirection.Input, false, obj.Typ);
        dataAccess.CreateParameter(command, "PlatnostOd", BaseDbType.BdDATETIME, ParameterDirection.Input, true, obj.PlatnostOd);
        dataAccess.CreateParameter(command, "PlatnostDo", BaseDbType.BdDATETIME, ParameterDirection.Input, true, obj.PlatnostDo);
        dataAccess.CreateParameter(command, "Blokace", BaseDbType.BdBIT, ParameterDirection.Input, false, obj.Blokace);
        // With no holder the ID_Drzitel parameter is left out of the command entirely instead of
        // being sent as null.
        if (obj.Drzitel != null)
        {
            dataAccess.CreateParameter(command, "ID_Drzitel", BaseDbType.BdUNIQUEIDENTIFIER, ParameterDirection.Input, true, obj.Drzitel.IdRecord);
        }
        dataAccess.CreateParameter(command, "ObnovaZaznamu", BaseDbType.BdBIT, ParameterDirection.Input, false, true);
        // ParameterModify may add or change parameters after the fixed set is built, so it must
        // run last, just before execution.
        command = ParameterModify(command, obj, MethodType.mtInsert);
        new EditOperations(dataAccess).ExecInsert(agendaId, command, obj, idUzivatel, serverEmbDataPack);

        AfterOperation(MethodType.mtInsert);
    }
    /// <summary>
    /// Request-based insert. It stops at the first non-null check response. Otherwise it builds the
    /// same parameters as the restore insert, without ObnovaZaznamu, and takes its response from
    /// ExecInsertUpdate, honouring the duplicity flag of the request.
    /// </summary>
    private void Insert(ExecRecordRequest request, out ExecRecordResponse response)
    {
        Identifikator obj = (Identifikator)request.Record;
        response = null;
        if ((response = CheckBeforeInsert(obj, request.IdUzivatel, response)) != null)
            return;

        DbCommand command = dataAccess.CreateCommandProc("proc_IdentifikatorInsert");
        dataAccess.CreateParameterReturn(command);
        dataAccess.CreateParameter(command, "ID_Identifikator", BaseDbType.BdUNIQUEIDENTIFIER, ParameterDirection.Input, false, obj.IdRecord);
        dataAccess.CreateParameter(command, "ID_Zmenil", BaseDbType.BdUNIQUEIDENTIFIER, ParameterDirection.Input, false, request.IdUzivatel);
        dataAccess.CreateParameterString(command, "InterniCislo", BaseDbType.BdCHAR, 13, ParameterDirection.Input, false, obj.InterniCislo == null ? "" : obj.InterniCislo);
        dataAccess.CreateParameterString(command, "Poznamka", BaseDbType.BdCHAR, 4000, ParameterDirection.Input, false, obj.Poznamka == null ? "" : obj.Poznamka);
        dataAccess.CreateParameterString(command, "EvidencniCislo", BaseDbType.BdCHAR, 13, ParameterDirection.Input, false, obj.EvidencniCislo == null ? "" : obj.EvidencniCislo);
        dataAccess.CreateParameter(command, "Technologie", BaseDbType.BdINT, ParameterDirection.Input, false, obj.Technologie);
        dataAccess.CreateParameter(command, "Stav", BaseDbType.BdINT, ParameterDirection.Input, false, obj.Stav);
        dataAccess.CreateParameter(command, "Typ", BaseDbType.BdINT, ParameterDirection.Input, false, obj.Typ);
        dataAccess.CreateParameter(command, "PlatnostOd", BaseDbType.BdDATETIME, ParameterDirection.Input, true, obj.PlatnostOd);
        dataAccess.CreateParameter(command, "PlatnostDo", BaseDbType.BdDATETIME, ParameterDirection.Input, true, obj.PlatnostDo);
        dataAccess.CreateParameter(command, "Blokace", BaseDbType.BdBIT, ParameterDirection.Input, false, obj.Blokace);
        if (obj.Drzitel != null)
        {
            dataAccess.CreateParameter(command, "ID_Drzitel", BaseDbType.BdUNIQUEIDENTIFIER, ParameterDirection.Input, true, obj.Drzitel.IdRecord);
        }
        command = ParameterModify(command, obj, MethodType.mtInsertUpdate);
        response = new EditOperations(dataAccess).ExecInsertUpdate(this, command, obj, request.IdUzivatel, request.CheckDuplicity);

        AfterOperation(MethodType.mtInsertUpdate);
    }
    /// <summary>
    /// Update first passes the shared modify checks, run against a fresh service instance, and then
    /// the internal-number check; each returns early with its error response. Parameters match the
    /// insert, and ExecInsertUpdate produces the final response.
    /// </summary>
    private void Update(ExecRecordRequest request, out ExecRecordResponse response)
    {
        if ((response = new EditOperations().CheckBeforeModifyOperations(new IdentifikatorService(), request)) != null)
            return;

        Identifikator obj = ((Identifikator)request.Record);
        if ((response = CheckBeforeUpdate(obj, request.IdUzivatel, response)) != null) return;

        DbCommand command = dataAccess.CreateCommandProc("proc_IdentifikatorUpdate");
        dataAccess.CreateParameterReturn(command);
        dataAccess.CreateParameter(command, "ID_Identifikator", BaseDbType.BdUNIQUEIDENTIFIER, ParameterDirection.Input, false, obj.IdRecord);
        dataAccess.CreateParameter(command, "ID_Zmenil", BaseDbType.BdUNIQUEIDENTIFIER, ParameterDirection.Input, false, request.IdUzivatel);
        dataAccess.CreateParameterString(command, "InterniCislo", BaseDbType.BdCHAR, 13, ParameterDirection.Input, false, obj.InterniCislo == null ? "" : obj.InterniCislo);
        dataAccess.CreateParameterString(command, "Poznamka", BaseDbType.BdCHAR, 4000, ParameterDirection.Input, false, obj.Poznamka == null ? "" : obj.Poznamka);
        dataAccess.CreateParameterString(command, "EvidencniCislo", BaseDbType.BdCHAR, 13, ParameterDirection.Input, false, obj.EvidencniCislo == null ? "" : obj.EvidencniCislo);
        dataAccess.CreateParameter(command, "Technologie", BaseDbType.BdINT, ParameterDirection.Input, false, obj.Technologie);
        dataAccess.CreateParameter(command, "Stav", BaseDbType.BdINT, ParameterDirection.Input, false, obj.Stav);
        dataAccess.CreateParameter(command, "Typ", BaseDbType.BdINT, ParameterDirection.Input, false, obj.Typ);
        dataAccess.CreateParameter(command, "PlatnostOd", BaseDbType.BdDATETIME, ParameterDirection.Input, true, obj.PlatnostOd);
        dataAccess.CreateParameter(command, "PlatnostDo", BaseDbType.BdDATETIME, ParameterDirection.Input, true, obj.PlatnostDo);
        dataAccess.CreateParameter(command, "Blokace", BaseDbType.BdBIT, ParameterDirection.Input, false, obj.Blokace);
        if (obj.Drzitel != null)
        {
            dataAccess.CreateParameter(command, "ID_Drzitel", BaseDbType.BdUNIQUEIDENTIFIER, ParameterDirection.Input, true, obj.Drzitel.IdRecord);
        }
        command = ParameterModify(command, obj, MethodType.mtUpdate);
        response = new EditOperations(dataAccess).ExecInsertUpdate(this, command, obj, request.IdUzivatel, request.CheckDuplicity);

        AfterOperation(MethodType.mtUpdate);
    }
    /// <summary>
    /// Any ExecTroublesException from DeleteById is reported as erDvojiceVnitrniCislo with its
    /// troubles, and any other exception as erDatabaseProcNull. AfterOperation runs only after a
    /// successful delete, once erOK is set.
    /// </summary>
    private void Delete(ExecRecordRequest request, out ExecRecordResponse response)
    {
        if ((response = new EditOperations().CheckBeforeModifyOperations(this, request)) != null)
            return;

        try
        {
            DeleteById(request.IdRecordForExec, request.IdUzivatel);
        }
        catch (ExecTroublesException tex)
        {
            response = new ExecRecordResponse(ExecRecordResult.erDvojiceVnitrniCislo, tex.Troubles);
            return;
        }
        catch (Exception)
        {
            response = new ExecRecordResponse(ExecRecordResult.erDatabaseProcNull);
            return;
        }
        response = new ExecRecordResponse(ExecRecordResult.erOK);
                AfterOperation(MethodType.mtDelete);
    }
    #endregion
}
}
