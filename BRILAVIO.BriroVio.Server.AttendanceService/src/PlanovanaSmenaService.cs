/*
 * Reads and writes planned shift records for agenda 59 through stored procedures, turning each
 * data-reader row into a PlanovanaSmena and each PlanovanaSmena back into command parameters. Get
 * and GetRecords build the object from its identity columns, load its linked records through their
 * own services and copy user-defined columns; they then call AfterSelect to fill the time fields.
 * Insert and Update set the key and link parameters, then call ParameterModify for those same time
 * fields, so the column pairs in AfterSelect and ParameterModify must stay in step. ExecRecord
 * sends client requests to the private Insert, Update and Delete, which report failed checks
 * through an ExecRecordResponse. RestoreRecord reloads a history row with Get and inserts it again
 * through the other Insert overload, and all database work goes through the dataAccess field.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Data;
using System.Data.Common;

using BRILAVIO.BriroVio.Server.BaseDbObjects;
using BRILAVIO.BriroVio.Client.Global;
using BRILAVIO.BriroVio.Client.Attendance;
using BRILAVIO.BriroVio.Server.GlobalService;
using BRILAVIO.BriroVio.Client.BaseObjects;
using BRILAVIO.BriroVio.Server.BaseDbObjects.BaseClientObjects;

namespace BRILAVIO.BriroVio.Server.AttendanceService
{    
    /// <summary>
    /// Server side of PlanovanaSmenaClient: overrides its load, save and restore members and
    /// implements IAgendaService, whose two members forward to the base class.
    /// </summary>
    public class PlanovanaSmenaService : PlanovanaSmenaClient, IAgendaService
    {
        /// <summary>
        /// 0x3B
        /// </summary>
        private const int agendaId = 59;

        /// <summary>
        /// Data access used for every command built here; the parameterless constructor sets it to
        /// BaseDataAccess.DataAccess, and it can be replaced through the DataAccess property.
        /// </summary>
        private BaseDataAccess dataAccess;

        #region Manager implementation
        /// <summary>
        /// Dopoèty
        /// </summary>
        /// <param name="obj">Objekt</param>
        /// <param name="typ">Typ narez76otoku se záznamem - Select, Insert, Update, Delete</param>
        /// <param name="reader">Data reader z databáze (možnost naèíst si z nìj doplòující informace)</param>
        /// <returns>Objekt</returns>
        protected override PlanovanaSmena AfterSelect(PlanovanaSmena obj, MethodType typ, DbDataReader reader)
        {
            // The object stays locked for the whole fill and is unlocked with false at the end;
            // Get and GetRecords also lock before calling and unlock after, so the pairs nest and
            // must stay balanced. Durations are stored as whole minutes, so 95 becomes TimeSpan(1,
            // 35, 0). A NULL duration column leaves its property unchanged. Zacatek and Konec are
            // cast directly and must not be NULL, or the cast throws. PevnePrestavky becomes a
            // byte array or null.
            obj.LockChanging();
            /*-----------------------Automatické načítání------------------------*/
            /*AUTO*/obj.Zacatek = (DateTime)reader["Zacatek"];
            /*AUTO*/obj.Konec = (DateTime)reader["Konec"];
            /*AUTO*/if (reader["PrescasPred"] != DBNull.Value)
            { /*AUTO*/obj.PrescasPred = new TimeSpan((int)reader["PrescasPred"] / 60, (int)reader["PrescasPred"] % 60, 0); };
            /*AUTO*/if (reader["PrescasPo"] != DBNull.Value)
            { /*AUTO*/obj.PrescasPo = new TimeSpan((int)reader["PrescasPo"] / 60, (int)reader["PrescasPo"] % 60, 0); };
            /*AUTO*/if (reader["ZtratovyCasPred"] != DBNull.Value)
            { /*AUTO*/obj.ZtratovyCasPred = new TimeSpan((int)reader["ZtratovyCasPred"] / 60, (int)reader["ZtratovyCasPred"] % 60, 0); };
            /*AUTO*/if (reader["ZtratovyCasPo"] != DBNull.Value)
            { /*AUTO*/obj.ZtratovyCasPo = new TimeSpan((int)reader["ZtratovyCasPo"] / 60, (int)reader["ZtratovyCasPo"] % 60, 0); };
            /*AUTO*/if (reader["PrestavkyCelkem"] != DBNull.Value)
            { /*AUTO*/obj.PrestavkyCelkem = new TimeSpan((int)reader["PrestavkyCelkem"] / 60, (int)reader["PrestavkyCelkem"] % 60, 0); };
            /*AUTO*/obj.PevnePrestavky = (reader["PevnePrestavky"] != DBNull.Value) ? (byte[])reader["PevnePrestavky"] : null;
            /*-------------------Konec automatického načítání--------------------*/
            obj.UnlockChanging(false);
            // Returns the same instance it was given, so callers may reassign or ignore the
            // result.
            return obj;
        }


        /// <summary>
        /// Vytvoøí command s parametry volajícího objektu - pro Insert a Update (pøidání vstupních parametrù pro konkrétní typ databáze)
        /// </summary>
        /// <param name="command">DbCommand - parametr procedury</param>
        /// <param name="obj">parametry objektu</param>
        /// <param name="typ">Typ narez76otoku se záznamem - Select, Insert, Update, Delete</param>
        /// <returns>command</returns>
        protected override DbCommand ParameterModify(DbCommand command, PlanovanaSmena obj, MethodType typ)
        {
            // Only the write types add the time fields; for Select, SelectList, Delete or any
            // other MethodType the command comes back unchanged.
            switch (typ)
            {
                case MethodType.Insert:
                case MethodType.InsertUpdate:
                // Each duration is sent as whole minutes, Hours * 60 + Minutes, so 2 h 15 min
                // becomes 135, the value AfterSelect splits back into 2 and 15. The four optional
                // durations go as DBNull when unset, while Zacatek, Konec and PrestavkyCelkem are
                // always sent. PevnePrestavky is passed as is, null included.
                case MethodType.Update:
                    /*AUTO*/dataAccess.CreateParameter(command,"Zacatek",BaseDbType.DateTime,ParameterDirection.Input,false,obj.Zacatek);
                    /*AUTO*/dataAccess.CreateParameter(command, "Konec", BaseDbType.DateTime, ParameterDirection.Input,false, obj.Konec);
                    /*AUTO*/if (obj.PrescasPred != null)
                    { /*AUTO*/dataAccess.CreateParameter(command, "PrescasPred", BaseDbType.Int, ParameterDirection.Input, true, obj.PrescasPred.Value.Hours * 60 + obj.PrescasPred.Value.Minutes); }
                    /*AUTO*/else
                    { /*AUTO*/dataAccess.CreateParameter(command, "PrescasPred", BaseDbType.Int, ParameterDirection.Input, true, DBNull.Value); };
                    /*AUTO*/if (obj.PrescasPo != null)
                    { /*AUTO*/dataAccess.CreateParameter(command, "PrescasPo", BaseDbType.Int, ParameterDirection.Input, true, obj.PrescasPo.Value.Hours * 60 + obj.PrescasPo.Value.Minutes); }
                    /*AUTO*/else
                    { /*AUTO*/dataAccess.CreateParameter(command, "PrescasPo", BaseDbType.Int, ParameterDirection.Input, true, DBNull.Value); };
                    /*AUTO*/if (obj.ZtratovyCasPred != null)
                    { /*AUTO*/dataAccess.CreateParameter(command, "ZtratovyCasPred", BaseDbType.Int, ParameterDirection.Input, true, obj.ZtratovyCasPred.Value.Hours * 60 + obj.ZtratovyCasPred.Value.Minutes); }
                    /*AUTO*/else
                    { /*AUTO*/dataAccess.CreateParameter(command, "ZtratovyCasPred", BaseDbType.Int, ParameterDirection.Input, true, DBNull.Value); };
                    /*AUTO*/if (obj.ZtratovyCasPo != null)
                    { /*AUTO*/dataAccess.CreateParameter(command, "ZtratovyCasPo", BaseDbType.Int, ParameterDirection.Input, true, obj.ZtratovyCasPo.Value.Hours * 60 + obj.ZtratovyCasPo.Value.Minutes); }
                    /*AUTO*/else
                    { /*AUTO*/dataAccess.CreateParameter(command, "ZtratovyCasPo", BaseDbType.Int, ParameterDirection.Input, true, DBNull.Value); };
                    /*AUTO*/dataAccess.CreateParameter(command, "PrestavkyCelkem", BaseDbType.Int, ParameterDirection.Input, false, obj.PrestavkyCelkem.Hours * 60 + obj.PrestavkyCelkem.Minutes);
                    /*AUTO*/dataAccess.CreateParameter(command, "PevnePrestavky", BaseDbType.Binary, ParameterDirection.Input, true, obj.PevnePrestavky);
                    break;
            }
            // The same command object is returned with the parameters added, so the callers'
            // reassignment keeps their reference.
            return command;
        }

        /// <summary>
        /// Udržuje pøipojení k databázi
        /// </summary>
        public BaseDataAccess DataAccess
        {
            get { return this.dataAccess; }
            set { this.dataAccess = value; }
        }

        /// <summary>
        /// Identifikator agendy
        /// </summary>
        public int ID_Agenda
        {
            // Always 59, the same value passed to GetUzivatelskeSloupce, IsValidRestoreRecord and
            // ExecInsert.
            get { return agendaId; }
        }
        #endregion
        #region Konstruktory
        /// <summary>
        /// Konstruktor - vytvoøí datový pøístup
        /// </summary>
        public PlanovanaSmenaService()
        {
            // Takes the shared BaseDataAccess.DataAccess instance; Update builds its check service
            // through this constructor.
            this.dataAccess = BaseDataAccess.DataAccess;
        }
        /// <summary>
        /// Konstruktor
        /// </summary>
        /// <param name="dataAccess">Datový pøístup - již konkrétní</param>
        public PlanovanaSmenaService(BaseDataAccess dataAccess)
        {
            // Stored as given with no null check, so a null value fails only when the first
            // command is built.
            this.dataAccess = dataAccess;
        }
        #endregion

        /// <summary>
        /// Metoda každého konkrétního serveru - volá operace pro server
        /// </summary>
        /// <param name="request">request</param>
        /// <param name="response">response</param>
        public override void ExecRecord(ExecRecordRequest request, out ExecRecordResponse response)
        {
            // The response stays null for any ExecType other than Insert, Update or Delete, so
            // callers must handle a null response.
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

        #region čisté metody serveru a nejsou součástí ExecRecord

        /*==============================================================================================================
         * Write
         * */
        /// <summary>
        /// Smazání záznamu - ID
        /// </summary>
        public override void DeleteById(Guid id, Guid idUzivatel)
        {
            // CheckBeforeDelete runs before any command is built. Delete(request) turns an
            // ExecTroublesException or any other exception from this path into a response.
            CheckBeforeDelete(id, idUzivatel);
            DbCommand command = dataAccess.CreateCommandProc("proc_PlanovanaSmenaDelete");
            // The return-value parameter is added first, ahead of the inputs; both Insert
            // overloads and Update follow the same order.
            dataAccess.CreateParameterReturn(command);
            dataAccess.CreateParameter(command, "ID_PlanovanaSmena", BaseDbType.Uniqueidentifier, ParameterDirection.Input, false, id);
            dataAccess.CreateParameter(command, "ID_Zmenil", BaseDbType.Uniqueidentifier, ParameterDirection.Input, false, idUzivatel);
            //AUTO
            new EditOperations(dataAccess).ExecDelete(command, new PlanovanaSmena(id), idUzivatel);
        }

        /// <summary>
        /// Získá záznam
        /// </summary>
        public override PlanovanaSmena Get(Guid id, Guid idUzivatel, bool history)
        {
            // The History flag goes to the procedure and also decides below which id column
            // supplies the record's identity.
            DbCommand command = dataAccess.CreateCommandProc("proc_PlanovanaSmenaSelect");
            dataAccess.CreateParameter(command, "ID_PlanovanaSmena", BaseDbType.Uniqueidentifier, ParameterDirection.Input, false, id);
            dataAccess.CreateParameter(command, "ID_Zmenil", BaseDbType.Uniqueidentifier, ParameterDirection.Input, false, idUzivatel);
            dataAccess.CreateParameter(command, "History", BaseDbType.Boolean, ParameterDirection.Input, false, history);

            // Rows are collected in a list although only the first is returned, so a missing
            // record gives null rather than an exception.
            List<PlanovanaSmena> lResult = new List<PlanovanaSmena>();
            //AUTO
            Dictionary<string, bool> uzivatelskeSloupce = new CommonService().GetUzivatelskeSloupce(agendaId);
            // The callback runs inside ExecuteReader; columns named in uzivatelskeSloupce, loaded
            // once per call for agenda 59, are copied into each object as user column values.
            dataAccess.ExecuteReader(command, delegate(DbDataReader reader)
            {
                PlanovanaSmena objPlanovanaSmena;
                // Columns are read by name through rdr; with history true the object's id comes
                // from ID_HistPlanovanaSmena instead of ID_PlanovanaSmena.
                RowDataReader rdr = new RowDataReader(reader);
                // The loop ends when rdr.ReadNext is false or the reader runs out of rows;
                // ReadNext is tested first, so reader.Read is not called once it is false.
                while (rdr.ReadNext && reader.Read())
                {

                    /*AUTO*/
                    objPlanovanaSmena = new PlanovanaSmena(rdr.Get<Guid>(history ? "ID_HistPlanovanaSmena" : "ID_PlanovanaSmena"),
                    /*AUTO*/                                              rdr.Get<DateTime>("CasZmeny"),
                    /*AUTO*/                                              rdr.Get<Guid>("ID_Zmenil"),
                    /*AUTO*/                                              rdr.Get<string>("Zmenil"),
                    /*AUTO*/                                              history);

                    /*-----------------------Automatické načítání------------------------*/
                    /*AUTO*/objPlanovanaSmena.LockChanging();
                    /*AUTO*/ objPlanovanaSmena.DpSablonaKalendare = (rdr.Get<Guid?>("ID_SablonaKalendare") == null)
                    /*AUTO*/    ? null
                    /*AUTO*/    : new SablonaKalendareService().Get(rdr.Get<Guid>("ID_SablonaKalendare"), Guid.Empty, false);
                    /*AUTO*/ objPlanovanaSmena.DPTypSmeny = (rdr.Get<Guid?>("ID_TypSmeny") == null)
                    /*AUTO*/    ? null
                    /*AUTO*/    : new TypSmenyService().Get(rdr.Get<Guid>("ID_TypSmeny"), Guid.Empty, false);
                    /*AUTO*/ objPlanovanaSmena.DpPolozkaSablony = (rdr.Get<Guid?>("ID_PolozkaSablony") == null)
                    /*AUTO*/    ? null
                    /*AUTO*/    : new PolozkaSablonyService().Get(rdr.Get<Guid>("ID_PolozkaSablony"), Guid.Empty, false);
                    /*AUTO*/ objPlanovanaSmena.DpMzdovaSlozka = new MzdovaSlozkaService().Get(rdr.Get<Guid>("ID_MzdovaSlozka"), Guid.Empty, false);
                    /*-------------------Konec automatického načítání--------------------*/

                    objPlanovanaSmena.Poznamka = rdr.Get<string>("Poznamka");

                    //AUTO USERCOL
                    for (int index = 0; index < reader.FieldCount; index++)
                        if (uzivatelskeSloupce.ContainsKey(reader.GetName(index)))
                            objPlanovanaSmena.AddUserColValue(reader.GetName(index), reader.GetValue(index));

                    // AfterSelect runs last, after the links, Poznamka and user columns, and reads
                    // the time fields from the same row, so it must be called before the reader
                    // advances. Each link set above costs a separate service Get with Guid.Empty
                    // as user and history false; ID_MzdovaSlozka is looked up with no null test.
                    objPlanovanaSmena = AfterSelect(objPlanovanaSmena, MethodType.Select, reader);
                    // Releases the lock taken before the links were set, after AfterSelect has
                    // done its own lock and unlock.
                    objPlanovanaSmena.UnlockChanging(false);
                    lResult.Add(objPlanovanaSmena);
                }
            });
            // Zero rows give null; when the procedure returns more than one row, only the first is
            // used.
            return (lResult.Count > 0) ? lResult[0] : null;
        }

        /// <summary>
        /// Mzdové složky plánované směny (balík DpPlanovanaSmenaMzdovaSlozka).
        /// </summary>
        public override List<DataPropojeniMzdovaSlozka> GetMzdoveSlozky(PlanovanaSmena planovanaSmena)
        {
            // The linked wage components are loaded by a data pack whose ParentRecord must be set
            // before LoadData is called.
            PlanovanaSmenaMzdovaSlozkaServerDataPack dataPack = new PlanovanaSmenaMzdovaSlozkaServerDataPack();
            dataPack.ParentRecord = planovanaSmena;
            dataPack.LoadData();
            // A direct cast, so it throws InvalidCastException if the pack's Data holds any other
            // type.
            return (List<DataPropojeniMzdovaSlozka>)dataPack.Data;
        }

        /// <summary>
        /// Získá seznam záznamù
        /// </summary>
        public override List<PlanovanaSmena> GetRecords(List<Guid> idRecords)
        {
            // Loads many records in one call; CommonService.GetPodminka turns the id list into a
            // condition string, passed as Podminka with length Int32.MaxValue.
            DbCommand command = dataAccess.CreateCommandProc("proc_PlanovanaSmenaSelectList");
            dataAccess.CreateParameterString(command, "Podminka", BaseDbType.NVarChar, Int32.MaxValue, ParameterDirection.Input, false, new CommonService().GetPodminka(idRecords));
            
            //AUTO USERCOL
            Dictionary<string, bool> uzivatelskeSloupce = new CommonService().GetUzivatelskeSloupce(agendaId);  
            
            // Unlike Get, columns are found by ordinals looked up once before the loop, and every
            // object is built with history false.
            List<PlanovanaSmena> lResult = new List<PlanovanaSmena>();
            dataAccess.ExecuteReader(command, delegate(DbDataReader reader)
            {
                PlanovanaSmena objPlanovanaSmena;
                // GetOrdinal throws IndexOutOfRangeException if the result lacks any of these
                // columns, even when it has no rows.
                Int32 idxPlanovanaSmena = reader.GetOrdinal("ID_PlanovanaSmena");
                Int32 idxCasZmeny = reader.GetOrdinal("CasZmeny");
                Int32 idxID_Zmenil = reader.GetOrdinal("ID_Zmenil");
                Int32 idxZmenil = reader.GetOrdinal("Zmenil");
                Int32 idxID_SablonaKalendare = reader.GetOrdinal("ID_SablonaKalendare");
                Int32 idxID_TypSmeny = reader.GetOrdinal("ID_TypSmeny");
                Int32 idxID_PolozkaSablony = reader.GetOrdinal("ID_PolozkaSablony");
                Int32 idxID_MzdovaSlozka = reader.GetOrdinal("ID_MzdovaSlozka");
                Int32 idxPoznamka = reader.GetOrdinal("Poznamka");
                RowDataReader rdr = new RowDataReader(reader);

                // Same loop condition as in Get: ReadNext is tested before reader.Read.
                while (rdr.ReadNext && reader.Read())
                {
                    /*AUTO*/
                    objPlanovanaSmena = new PlanovanaSmena(rdr.Get<Guid>(idxPlanovanaSmena),
                    /*AUTO*/                                              rdr.Get<DateTime>(idxCasZmeny),
                    /*AUTO*/                                              rdr.Get<Guid>(idxID_Zmenil),
                    /*AUTO*/                                              rdr.Get<string>(idxZmenil),
                    /*AUTO*/                                              false);

                    /*-----------------------Automatické načítání------------------------*/
                    /*AUTO*/objPlanovanaSmena.LockChanging();
                    /*AUTO*/ objPlanovanaSmena.DpSablonaKalendare = (rdr.Get<Guid?>(idxID_SablonaKalendare) == null)
                    /*AUTO*/    ? null
                    /*AUTO*/    : new SablonaKalendareService().Get(rdr.Get<Guid>(idxID_SablonaKalendare), Guid.Empty, false);
                    /*AUTO*/ objPlanovanaSmena.DPTypSmeny = (rdr.Get<Guid?>(idxID_TypSmeny) == null)
                    /*AUTO*/    ? null
                    /*AUTO*/    : new TypSmenyService().Get(rdr.Get<Guid>(idxID_TypSmeny), Guid.Empty, false);
                    /*AUTO*/ objPlanovanaSmena.DpPolozkaSablony = (rdr.Get<Guid?>(idxID_PolozkaSablony) == null)
                    /*AUTO*/    ? null
                    /*AUTO*/    : new PolozkaSablonyService().Get(rdr.Get<Guid>(idxID_PolozkaSablony), Guid.Empty, false);
                    /*AUTO*/ objPlanovanaSmena.DpMzdovaSlozka = new MzdovaSlozkaService().Get(rdr.Get<Guid>(idxID_MzdovaSlozka), Guid.Empty, false);
                    /*-------------------Konec automatického načítání--------------------*/

                    objPlanovanaSmena.Poznamka = rdr.Get<string>(idxPoznamka);

                    //AUTO USERCOL
                    for (int index = 0; index < reader.FieldCount; index++)
                        if (uzivatelskeSloupce.ContainsKey(reader.GetName(index)))
                            objPlanovanaSmena.AddUserColValue(reader.GetName(index), reader.GetValue(index));

                    // SelectList is passed here and Select in Get; AfterSelect as written ignores
                    // typ, so both fill the same fields.
                    objPlanovanaSmena = AfterSelect(objPlanovanaSmena, MethodType.SelectList, reader);
                    objPlanovanaSmena.UnlockChanging(false);
                    lResult.Add(objPlanovanaSmena);
                }
            });
            // Returns every row read, in the procedure's order; it is an empty list when nothing
            // matches, never null.
            return lResult;
        }

        /// <summary>
        /// Obnova záznamu do pùvodní tabulky - z historie
        /// </summary>
        /// <param name="id">ID_HISTx nebo id</param>
        /// <param name="idUzivatel">Zmìna - kdo</param>
        /// <param name="restoreResult">Vrátí navrácení</param>
        /// <param name="subItems">položky potøebné obnovit</param>
        public override void RestoreRecord(Guid id, Guid idUzivatel,
            out ExecRestoreRecordResult restoreResult, out List<string> subItems)
        {
            // A restore has three stages: IsValidRestoreRecord checks the given id and yields
            // idOriginal, Get loads that record as history, and GetRestoreRecordDataPacks lists
            // sub-items still to be restored.
            Guid idOriginal;
            if (!new EditOperations().IsValidRestoreRecord(agendaId, id, idUzivatel, out restoreResult, out idOriginal))
            {
                // On a failed check, restoreResult keeps whatever IsValidRestoreRecord set and
                // subItems is null.
                subItems = null;
                return;
            }

            PlanovanaSmena objPlanovanaSmena = Get(idOriginal, idUzivatel, true);
            List<IServerEmbeddedDataPack> serverEmbDataPack = new EditOperations().GetRestoreRecordDataPacks(objPlanovanaSmena, out subItems);
            // Any pending sub-items stop the restore with result SubItems, and the list is
            // returned to the caller.
            if (subItems.Count > 0)
            {
                restoreResult = ExecRestoreRecordResult.SubItems;
                return;
            }
            try
            {
                // CopyId(id) gives the loaded object the id passed in, and it is then inserted
                // through the overload that sets ObnovaZaznamu to true. The as cast yields null if
                // CopyId returns another type.
                Insert((objPlanovanaSmena.CopyId(id) as PlanovanaSmena), idUzivatel, serverEmbDataPack);
                subItems = null;
                restoreResult = ExecRestoreRecordResult.Ok;
            }
            catch (Exception ex)
            {
                // A duplicate is recognised only when the exception message is exactly
                // "Duplicity", which maps to the Duplicity result; any other failure is thrown
                // again as a plain Exception carrying only the message.
                if (ex.Message == "Duplicity")
                {
                    restoreResult = ExecRestoreRecordResult.Duplicity;
                    subItems = null;
                }
                else 
                    throw new Exception(ex.Message);
            }
        }
        #endregion

        #region ExecRecord - Insert, Update, Delete
        /// <summary>
        /// Vloží záznam
        /// </summary>
        private void Insert(PlanovanaSmena obj, Guid idUzivatel, List<IServerEmbeddedDataPack> serverEmbDataPack)
        {
            // The overload used by RestoreRecord: it calls the CheckBeforeInsert form that returns
            // no response and passes agendaId and the restore's embedded data packs to ExecInsert.
            CheckBeforeInsert(obj, idUzivatel);
            DbCommand command = dataAccess.CreateCommandProc("proc_PlanovanaSmenaInsert");
            dataAccess.CreateParameterReturn(command);
            dataAccess.CreateParameter(command, "ID_PlanovanaSmena", BaseDbType.Uniqueidentifier, ParameterDirection.Input, false, obj.IdRecord);
            dataAccess.CreateParameter(command, "ID_Zmenil", BaseDbType.Uniqueidentifier, ParameterDirection.Input, false, idUzivatel);
            /*AUTO*/if (obj.DpSablonaKalendare != null)
            { /*AUTO*/dataAccess.CreateParameter(command, "ID_SablonaKalendare", BaseDbType.Uniqueidentifier, ParameterDirection.Input, true, obj.DpSablonaKalendare.IdRecord); }
            /*AUTO*/if (obj.DPTypSmeny != null)
            { /*AUTO*/dataAccess.CreateParameter(command, "ID_TypSmeny", BaseDbType.Uniqueidentifier, ParameterDirection.Input, true, obj.DPTypSmeny.IdRecord); }
            /*AUTO*/if (obj.DpPolozkaSablony != null)
            { /*AUTO*/dataAccess.CreateParameter(command, "ID_PolozkaSablony", BaseDbType.Uniqueidentifier, ParameterDirection.Input, true, obj.DpPolozkaSablony.IdRecord); }
            /*AUTO*/if (obj.DpMzdovaSlozka != null)
            { /*AUTO*/dataAccess.CreateParameter(command, "ID_MzdovaSlozka", BaseDbType.Uniqueidentifier, ParameterDirection.Input, false, obj.DpMzdovaSlozka.IdRecord); }
            // A null Poznamka is sent as an empty string, limited to 4000 characters. Links that
            // are null are left out of the command entirely rather than sent as DBNull, unlike the
            // durations in ParameterModify.
            dataAccess.CreateParameterString(command, "Poznamka", BaseDbType.NVarChar, 4000, ParameterDirection.Input, false, (obj.Poznamka == null) ? string.Empty : obj.Poznamka);
            // Only this overload sets ObnovaZaznamu to true; the request Insert leaves it out.
            dataAccess.CreateParameter(command, "ObnovaZaznamu", BaseDbType.Boolean, ParameterDirection.Input, false, true);
            //AUTO
            command = ParameterModify(command, obj, MethodType.Insert);
            //AUTO
            new EditOperations(dataAccess).ExecInsert(agendaId, command, obj, idUzivatel, serverEmbDataPack);
            // AfterOperation is reached only if ExecInsert returns without throwing.
            AfterOperation(MethodType.Insert);
        }

        /// <summary>
        /// Insert
        /// </summary>
        private void Insert(ExecRecordRequest request, out ExecRecordResponse response)
        {
            // The direct cast throws InvalidCastException if the request carries a record of
            // another type.
            PlanovanaSmena obj = (PlanovanaSmena)request.Record;
            response = null;
            // A non-null response from CheckBeforeInsert ends the insert before any command is
            // built and goes back to the caller unchanged.
            if ((response = CheckBeforeInsert(obj, request.IdUzivatel, response)) != null)
            { return; }
            DbCommand command = dataAccess.CreateCommandProc("proc_PlanovanaSmenaInsert");
            dataAccess.CreateParameterReturn(command);
            dataAccess.CreateParameter(command, "ID_PlanovanaSmena", BaseDbType.Uniqueidentifier, ParameterDirection.Input, false, obj.IdRecord);
            dataAccess.CreateParameter(command, "ID_Zmenil", BaseDbType.Uniqueidentifier, ParameterDirection.Input, false, request.IdUzivatel);
            /*AUTO*/if (obj.DpSablonaKalendare != null)
            { /*AUTO*/dataAccess.CreateParameter(command, "ID_SablonaKalendare", BaseDbType.Uniqueidentifier, ParameterDirection.Input, true, obj.DpSablonaKalendare.IdRecord); }
            /*AUTO*/if (obj.DPTypSmeny != null)
            { /*AUTO*/dataAccess.CreateParameter(command, "ID_TypSmeny", BaseDbType.Uniqueidentifier, ParameterDirection.Input, true, obj.DPTypSmeny.IdRecord); }
            /*AUTO*/if (obj.DpPolozkaSablony != null)
            { /*AUTO*/dataAccess.CreateParameter(command, "ID_PolozkaSablony", BaseDbType.Uniqueidentifier, ParameterDirection.Input, true, obj.DpPolozkaSablony.IdRecord); }
            /*AUTO*/if (obj.DpMzdovaSlozka != null)
            { /*AUTO*/dataAccess.CreateParameter(command, "ID_MzdovaSlozka", BaseDbType.Uniqueidentifier, ParameterDirection.Input, false, obj.DpMzdovaSlozka.IdRecord); }
            // Same Poznamka rule as in the other Insert: null becomes an empty string, limited to
            // 4000 characters.
            dataAccess.CreateParameterString(command, "Poznamka", BaseDbType.NVarChar, 4000, ParameterDirection.Input, false, (obj.Poznamka == null) ? string.Empty : obj.Poznamka);
            //AUTO
            command = ParameterModify(command, obj, MethodType.InsertUpdate);
            //AUTO
            response = new EditOperations(dataAccess).ExecInsertUpdate(this, command, obj, request.IdUzivatel, request.CheckDuplicity);
            // ParameterModify gets InsertUpdate here, and ExecInsertUpdate gets this service and
            // the request's CheckDuplicity flag; AfterOperation also runs with InsertUpdate, not
            // Insert.
            AfterOperation(MethodType.InsertUpdate);
        }

        /// <summary>
        /// Update
        /// </summary>
        private void Update(ExecRecordRequest request, out ExecRecordResponse response)
        {
            // Two checks run before any command is built, CheckBeforeModifyOperations with a new
            // PlanovanaSmenaService and then CheckBeforeUpdate; a non-null response from either
            // ends the call.
            if ((response = new EditOperations().CheckBeforeModifyOperations(new PlanovanaSmenaService(), request)) != null)
            { return; }
            PlanovanaSmena obj = (PlanovanaSmena)request.Record;            
            if ((response = CheckBeforeUpdate(obj, request.IdUzivatel, response)) != null)
            { return; }
            // The parameter set matches the request Insert but goes to proc_PlanovanaSmenaUpdate,
            // so the shared part must change in both places together.
            DbCommand command = dataAccess.CreateCommandProc("proc_PlanovanaSmenaUpdate");
            dataAccess.CreateParameterReturn(command);
            dataAccess.CreateParameter(command, "ID_PlanovanaSmena", BaseDbType.Uniqueidentifier, ParameterDirection.Input, false, obj.IdRecord);
            dataAccess.CreateParameter(command, "ID_Zmenil", BaseDbType.Uniqueidentifier, ParameterDirection.Input, false, request.IdUzivatel);
            /*AUTO*/if (obj.DpSablonaKalendare != null)
            { /*AUTO*/dataAccess.CreateParameter(command, "ID_SablonaKalendare", BaseDbType.Uniqueidentifier, ParameterDirection.Input, true, obj.DpSablonaKalendare.IdRecord); }
            /*AUTO*/if (obj.DPTypSmeny != null)
            { /*AUTO*/dataAccess.CreateParameter(command, "ID_TypSmeny", BaseDbType.Uniqueidentifier, ParameterDirection.Input, true, obj.DPTypSmeny.IdRecord); }
            /*AUTO*/if (obj.DpPolozkaSablony != null)
            { /*AUTO*/dataAccess.CreateParameter(command, "ID_PolozkaSablony", BaseDbType.Uniqueidentifier, ParameterDirection.Input, true, obj.DpPolozkaSablony.IdRecord); }
            /*AUTO*/if (obj.DpMzdovaSlozka != null)
            { /*AUTO*/dataAccess.CreateParameter(command, "ID_MzdovaSlozka", BaseDbType.Uniqueidentifier, ParameterDirection.Input, false, obj.DpMzdovaSlozka.IdRecord); }
            dataAccess.CreateParameterString(command, "Poznamka", BaseDbType.NVarChar, 4000, ParameterDirection.Input, false, (obj.Poznamka == null) ? string.Empty : obj.Poznamka);
            //AUTO
            command = ParameterModify(command, obj, MethodType.Update);
            //AUTO
            response = new EditOperations(dataAccess).ExecInsertUpdate(this, command, obj, request.IdUzivatel, request.CheckDuplicity);
            // Runs whenever ExecInsertUpdate returns, whatever result the response carries.
            AfterOperation(MethodType.Update);
        }

        /// <summary>
        /// Delete
        /// </summary>
        private void Delete(ExecRecordRequest request, out ExecRecordResponse response)
        {
            // This check gets this instance itself, while Update passes a new service.
            if ((response = new EditOperations().CheckBeforeModifyOperations(this, request)) != null)
            { return; }
            try
            {
                // Deletes by the request's IdRecordForExec; DeleteById signals problems by
                // throwing, and the handlers below turn them into responses.
                DeleteById(request.IdRecordForExec, request.IdUzivatel);
                response = new ExecRecordResponse(ExecRecordResult.Ok);
            }
            catch (ExecTroublesException ex)
            {
                // An ExecTroublesException keeps its trouble list in the response; the early
                // returns mean AfterOperation(Delete) runs only after a successful delete.
                response = new ExecRecordResponse(ExecRecordResult.Troubles, ex.Troubles);
                return;
            }
            catch (Exception)
            {
                // Any other exception becomes a bare Error response, and its message is not kept.
                response = new ExecRecordResponse(ExecRecordResult.Error);
                return;
            }
            AfterOperation(MethodType.Delete);
        }
        #endregion

        #region interface IAgendaService
        List<EditRecord> IAgendaService.GetEditRecords(List<Guid> records)
        {
            // Explicit interface member that forwards the list of ids to the base class
            // GetEditRecords.
            return base.GetEditRecords(records);
        }

        EditRecord IAgendaService.GetEditRecord(Guid id, Guid idUzivatel, bool history)
        {
            // Forwards to the base class GetEditRecord with the same arguments.
            return base.GetEditRecord(id, idUzivatel, history); ;
        }
        #endregion
    }
}
