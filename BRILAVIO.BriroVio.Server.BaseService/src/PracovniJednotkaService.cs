/*
 * Serves PracovniJednotka records of agenda 82 through stored procedures on a BaseDataAccess. Get
 * and GetRecords read rows, copy the fixed columns and any user-defined columns into client
 * objects, and pass each object through AfterSelect. ExecRecord routes requests to Insert, Update
 * or Delete. Each of these runs a check, builds a procedure command, lets ParameterModify adjust
 * it, executes it through EditOperations and then calls AfterOperation. RestoreRecord rebuilds a
 * deleted record from its history row and inserts it again under its own id, while GetOsoby and
 * GetVedouci load related people through embedded server data packs.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.Common;
using System.Linq;

using BRILAVIO.BriroVio.Server.BaseDbObjects;
using BRILAVIO.BriroVio.Server.GlobalService;
using BRILAVIO.BriroVio.Client.Global;
using BRILAVIO.BriroVio.Client.BaseObjects;
using TlxGlobal = BRILAVIO.BriroVio.Client.Base;

using BRILAVIO.BriroVio.Server.BaseDbObjects.BaseClientObjects;

namespace BRILAVIO.BriroVio.Server.BaseService
{
    public class PracovniJednotkaService : BriroVio.Client.Base.PracovniJednotkaClient, IAgendaService
    {
        /// <summary>
        /// Agenda number returned by ID_Agenda; it selects the user-defined columns and is passed
        /// to EditOperations on the restore insert.
        /// </summary>
        private const int agendaId = 82;
        /// <summary>
        /// Connection used for every command this instance builds; the constructors set it and
        /// DataAccess can replace it.
        /// </summary>
        BaseDataAccess dataAccess;    
        /// <summary>
        /// Loads the people of the given unit by having a server data pack, with the unit as
        /// parent, read them. The result is whatever the pack's Data holds; the empty list created
        /// first is discarded.
        /// </summary>
        public override List<BriroVio.Client.Base.PracovniJednotkaOsoba> GetOsoby(BriroVio.Client.Base.PracovniJednotka pracovniJednotka)
        {
            List<BriroVio.Client.Base.PracovniJednotkaOsoba> data = new List<BriroVio.Client.Base.PracovniJednotkaOsoba>();
            PracovniJednotkaOsobaServerDataPack pracovniJednotkaOsobaDataPack = new PracovniJednotkaOsobaServerDataPack();
            pracovniJednotkaOsobaDataPack.ParentRecord = pracovniJednotka;
            pracovniJednotkaOsobaDataPack.LoadData();
            data = (List<BriroVio.Client.Base.PracovniJednotkaOsoba>)pracovniJednotkaOsobaDataPack.Data;
            return data;
        }
        /// <summary>
        /// Same flow as GetOsoby, but through the pack that reads the unit's leaders; it returns
        /// the same item type.
        /// </summary>
        public override List<BriroVio.Client.Base.PracovniJednotkaOsoba> GetVedouci(BriroVio.Client.Base.PracovniJednotka pracovniJednotka)
        {
            List<BriroVio.Client.Base.PracovniJednotkaOsoba> data = new List<BriroVio.Client.Base.PracovniJednotkaOsoba>();
            PracovniJednotkaVedouciServerDataPack pracovniJednotkaOsobaDataPack = new PracovniJednotkaVedouciServerDataPack();
            pracovniJednotkaOsobaDataPack.ParentRecord = pracovniJednotka;
            pracovniJednotkaOsobaDataPack.LoadData();
            data = (List<BriroVio.Client.Base.PracovniJednotkaOsoba>)pracovniJednotkaOsobaDataPack.Data;
            return data;
        }
        public BaseDataAccess DataAccess
        {
            get { return dataAccess; }
            set { dataAccess = value; }
        }
        public int ID_Agenda
        {
            get { return agendaId; }
        }
        /// <summary>
        /// Uses the shared BaseDataAccess.DataAccess instance.
        /// </summary>
        public PracovniJednotkaService()
        {
            dataAccess = BaseDataAccess.DataAccess;
        }
        public PracovniJednotkaService(BaseDataAccess dataAccess)
        {
            this.dataAccess = dataAccess;
        }
        #region Database operations
        /// <summary>
        /// Dispatches by request type; for any type other than Insert, Update or Delete, the
        /// response stays null.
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
        /// Runs CheckBeforeDelete before any command is built, then calls
        /// proc_PracovniJednotkaDelete with the record id and the acting user. EditOperations
        /// receives a new object that carries only the id.
        /// </summary>
        public override void DeleteById(Guid id, Guid idUzivatel)
        {
            // Check before delete
            CheckBeforeDelete(id, idUzivatel);
            DbCommand cmd = dataAccess.CreateCommandProc("proc_PracovniJednotkaDelete");
            dataAccess.CreateParameterReturn(cmd);
            dataAccess.CreateParameter(cmd, "ID_PracovniJednotka", BaseDbType.Guid, ParameterDirection.Input, false, id);
            dataAccess.CreateParameter(cmd, "ID_Zmenil", BaseDbType.Guid, ParameterDirection.Input, false, idUzivatel);
            new EditOperations(dataAccess).ExecDelete(cmd, new BriroVio.Client.Base.PracovniJednotka(id), idUzivatel);
        }
        /// <summary>
        /// Reads one record: the live row, or, when history is set, a history row whose id column
        /// is ID_HistPracovniJednotka. Only the first row is returned, and the method returns null
        /// when the procedure yields no rows.
        /// </summary>
        public override TlxGlobal.PracovniJednotka Get(Guid id, Guid idUzivatel, Boolean history)
        {
            TlxGlobal.PracovniJednotka data;
            DbCommand cmd = dataAccess.CreateCommandProc("proc_PracovniJednotkaSelect");
            dataAccess.CreateParameter(cmd, "ID_PracovniJednotka", BaseDbType.Guid, ParameterDirection.Input, false, id);
            dataAccess.CreateParameter(cmd, "ID_Zmenil", BaseDbType.Guid, ParameterDirection.Input, false, idUzivatel);
            dataAccess.CreateParameter(cmd, "History", BaseDbType.Boolean, ParameterDirection.Input, false, history);
            List<TlxGlobal.PracovniJednotka> result = new List<TlxGlobal.PracovniJednotka>();
            // Nacteni uživatelských sloupců
            Dictionary<String, Boolean> uzivatelskeSloupce;
            // The keys are the names of this agenda's user-defined columns; a reader column is
            // copied to the record only when its name is a key.
            uzivatelskeSloupce = new CommonService().GetUzivatelskeSloupce(ID_Agenda); 
            dataAccess.ExecuteReader(cmd, delegate(DbDataReader reader)
            {
                RowDataReader rdr = new RowDataReader(reader);
                // ReadNext is tested first, so when it is false, reader.Read is not called and
                // reading stops.
                while (rdr.ReadNext && reader.Read())
                {
                    data = new TlxGlobal.PracovniJednotka(rdr.Get<Guid>(history ? "ID_HistPracovniJednotka" : "ID_PracovniJednotka"),
                        rdr.Get<DateTime>("CasZmeny"), rdr.Get<Guid>("ID_Zmenil"), rdr.Get<string>("Zmenil"),
                        history);
                    // All fixed fields, user columns and the AfterSelect call are applied between
                    // LockChanging and UnlockChanging(false).
                    data.LockChanging();
                    data.Nazev = rdr.Get<String>("Nazev");
                    data.Kod = rdr.Get<String>("Kod");
                    data.Poznamka = rdr.Get<String>("Poznamka");
                    // Načtení hodnot uživatelských sloupců
                    for (int i = 0; i < reader.FieldCount; i++)
                    {
                        if (uzivatelskeSloupce.ContainsKey(reader.GetName(i)))
                        {
                            data.AddUserColValue(reader.GetName(i), reader.GetValue(i));
                        }
                    }
                    // AfterSelect may return a different object, which replaces data before it is
                    // added.
                    data = AfterSelect(data, MethodType.Select, reader);
                    data.UnlockChanging(false);
                    result.Add(data);
                }
            });
            return (result.Count > 0) ? result[0] : null;
        }
        /// <summary>
        /// Reads the records for the given ids in one call; CommonService.GetPodminka turns the id
        /// list into the Podminka text passed to the procedure. Rows are always built as
        /// non-history records and returned in reader order, and an empty result gives an empty
        /// list.
        /// </summary>
        public override List<TlxGlobal.PracovniJednotka> GetRecords(List<Guid> idRecords)
        {
            TlxGlobal.PracovniJednotka data;
            DbCommand cmd = dataAccess.CreateCommandProc("proc_PracovniJednotkaSelectList");
            dataAccess.CreateParameterString(cmd, "Podminka", BaseDbType.AnsiString, Int32.MaxValue, ParameterDirection.Input, false, new CommonService().GetPodminka(idRecords));
            // Nacteni uživatelských sloupců
            Dictionary<String, Boolean> uzivatelskeSloupce;
            uzivatelskeSloupce = new CommonService().GetUzivatelskeSloupce(ID_Agenda); 
            List<TlxGlobal.PracovniJednotka> result = new List<TlxGlobal.PracovniJednotka>();
            dataAccess.ExecuteReader(cmd, delegate(DbDataReader reader)
            {
                // Pozice ve výstupním datasetu 
                int c_ID_PracovniJednotka = reader.GetOrdinal("ID_PracovniJednotka");
                int c_CasZmeny = reader.GetOrdinal("CasZmeny");
                int c_ID_Zmenil = reader.GetOrdinal("ID_Zmenil");
                int c_Zmenil = reader.GetOrdinal("Zmenil");
                int c_Nazev = reader.GetOrdinal("Nazev");
                int c_Kod = reader.GetOrdinal("Kod");
                int c_Poznamka = reader.GetOrdinal("Poznamka");
                // Unlike Get, which looks columns up by name on each row, the ordinals here are
                // resolved once before the loop.
                RowDataReader rdr = new RowDataReader(reader);
                while (rdr.ReadNext && reader.Read())
                {
                    data = new TlxGlobal.PracovniJednotka(rdr.Get<Guid>(c_ID_PracovniJednotka), 
                                                          rdr.Get<DateTime>(c_CasZmeny), 
                                                          rdr.Get<Guid>(c_ID_Zmenil), 
                                                          rdr.Get<string>(c_Zmenil), 
                                                          false);
                    data.LockChanging();
                    data.Nazev = rdr.Get<String>(c_Nazev);
                    data.Kod = rdr.Get<String>(c_Kod);
                    data.Poznamka = rdr.Get<String>(c_Poznamka);
                    // Načtení hodnot uživatelských sloupců
                    for (int i = 0; i < reader.FieldCount; i++)
                    {
                        if (uzivatelskeSloupce.ContainsKey(reader.GetName(i)))
                        {
                            data.AddUserColValue(reader.GetName(i), reader.GetValue(i));
                        }
                    }
                    data = AfterSelect(data, MethodType.SelectList, reader);
                    data.UnlockChanging(false);
                    result.Add(data);
                }
            });
            return result;
        }
        /// <summary>
        /// Restores a deleted record. IsValidRestoreRecord decides whether the restore may go on
        /// and supplies the history record id; if it refuses, the restoreResult it set is kept.
        /// Otherwise the history version is loaded and its embedded packs are collected. If any
        /// sub-items are reported, the restore stops with Error_RecordIsDeleted_ExistSubItems and
        /// their names are returned.
        /// </summary>
        public override void RestoreRecord(Guid id, Guid idUzivatel, out ExecRestoreRecordResult restoreResult, out List<String> subItems)
        {
            Guid idRecord;
            if (!(new EditOperations().IsValidRestoreRecord(agendaId, id, idUzivatel, out restoreResult, out idRecord)))
            {
                subItems = null;
                return;
            }

            TlxGlobal.PracovniJednotka data = Get(idRecord, idUzivatel, true);
            
            List<IServerEmbeddedDataPack> serverEmbDataPack = new EditOperations().GetRestoreRecordDataPacks(data, out subItems);
            if(subItems.Count > 0)
            { 
                restoreResult = ExecRestoreRecordResult.Error_RecordIsDeleted_ExistSubItems;
                return;
            }          
            // CopyId(id) gives the loaded history data the restored record's own id before it is
            // inserted with the collected packs.
            try
            {
                // Insert obnovovaného záznamu
                Insert((TlxGlobal.PracovniJednotka)data.CopyId(id), idUzivatel, serverEmbDataPack);
                subItems = null;
                restoreResult = ExecRestoreRecordResult.Success;                
            }
            catch (Exception e)
            {
                // A failure whose message is exactly Duplicity becomes
                // Error_ExistDuplicityRecords; any other failure propagates as a new Exception
                // with the same message.
                if (e.Message == "Duplicity")
                {
                    restoreResult = ExecRestoreRecordResult.Error_ExistDuplicityRecords;
                    subItems = null;
                }
                else
                {
                    throw new Exception(e.Message);
                }
            }
        }
        /// <summary>
        /// Insert used by RestoreRecord. Its check overload returns nothing, ObnovaZaznamu is sent
        /// as true and ParameterModify receives InsertForce. EditOperations.ExecInsert then stores
        /// the record together with its embedded packs under agendaId.
        /// </summary>
        private void Insert(TlxGlobal.PracovniJednotka obj, Guid idUzivatel, List<IServerEmbeddedDataPack> serverEmbDataPack)
        {
            // Check before insert
            CheckBeforeInsert(obj, idUzivatel);
            DbCommand cmd = dataAccess.CreateCommandProc("proc_PracovniJednotkaInsert");
            dataAccess.CreateParameterReturn(cmd);
            dataAccess.CreateParameter(cmd, "ID_PracovniJednotka", BaseDbType.Guid, ParameterDirection.Input, false, obj.IdRecord);
            dataAccess.CreateParameter(cmd, "ID_Zmenil", BaseDbType.Guid, ParameterDirection.Input, false, idUzivatel);
            // Null strings are sent as empty strings. Nazev and Kod are declared with length 100
            // and Poznamka with 4000, the same in every insert and update here.
            dataAccess.CreateParameterString(cmd, "Nazev", BaseDbType.AnsiString, 100, ParameterDirection.Input, false, (obj.Nazev == null ? String.Empty : obj.Nazev));   
            dataAccess.CreateParameterString(cmd, "Kod", BaseDbType.AnsiString, 100, ParameterDirection.Input, false, (obj.Kod == null ? String.Empty : obj.Kod));
            dataAccess.CreateParameterString(cmd, "Poznamka", BaseDbType.AnsiString, 4000, ParameterDirection.Input, false, (obj.Poznamka == null ? String.Empty : obj.Poznamka)); 
            dataAccess.CreateParameter(cmd, "ObnovaZaznamu", BaseDbType.Boolean, ParameterDirection.Input, false, true);
            cmd = ParameterModify(cmd, obj, MethodType.InsertForce);
            new EditOperations(dataAccess).ExecInsert(agendaId, cmd, obj, idUzivatel,serverEmbDataPack);

            // AfterOperation
            AfterOperation(MethodType.InsertForce);
        }
        /// <summary>
        /// Insert for client requests. A non-null response from CheckBeforeInsert ends the call
        /// with that response. Otherwise the response comes from ExecInsertUpdate, which receives
        /// request.CheckDuplicity, and AfterOperation is called once it returns, whatever response
        /// it gave.
        /// </summary>
        private void Insert(ExecRecordRequest request, out ExecRecordResponse response)
        {
            TlxGlobal.PracovniJednotka obj = (TlxGlobal.PracovniJednotka)request.Record;
            response = null;
            // Check before insert
            if ((response = CheckBeforeInsert(obj, request.IdUzivatel, response)) != null)
            { 
                return; 
            }
            DbCommand cmd = dataAccess.CreateCommandProc("proc_PracovniJednotkaInsert");
            dataAccess.CreateParameterReturn(cmd);
            dataAccess.CreateParameter(cmd, "ID_PracovniJednotka", BaseDbType.Guid, ParameterDirection.Input, false, obj.IdRecord);
            dataAccess.CreateParameter(cmd, "ID_Zmenil", BaseDbType.Guid, ParameterDirection.Input, false, request.IdUzivatel);
            dataAccess.CreateParameterString(cmd, "Nazev", BaseDbType.AnsiString, 100, ParameterDirection.Input, false, (obj.Nazev == null ? String.Empty : obj.Nazev));   
            dataAccess.CreateParameterString(cmd, "Kod", BaseDbType.AnsiString, 100, ParameterDirection.Input, false, (obj.Kod == null ? String.Empty : obj.Kod));
            dataAccess.CreateParameterString(cmd, "Poznamka", BaseDbType.AnsiString, 4000, ParameterDirection.Input, false, (obj.Poznamka == null ? String.Empty : obj.Poznamka));
            // Unlike the restore path, no ObnovaZaznamu parameter is added, and ParameterModify
            // receives CheckDuplicityForInsert.
            cmd = ParameterModify(cmd, obj, MethodType.CheckDuplicityForInsert);
            response = new EditOperations(dataAccess).ExecInsertUpdate(this, cmd, obj, request.IdUzivatel, request.CheckDuplicity);
            // AfterOperation
            AfterOperation(MethodType.CheckDuplicityForInsert);
        }
        /// <summary>
        /// Runs two checks in turn, the general modify check and then CheckBeforeUpdate; the first
        /// non-null response is returned as is, and nothing is written.
        /// </summary>
        private void Update(ExecRecordRequest request, out ExecRecordResponse response)
        {
            // Check before modify operations
            if ((response = new EditOperations().CheckBeforeModifyOperations(new PracovniJednotkaService(), request)) != null)
            { 
                return; 
            }
            TlxGlobal.PracovniJednotka obj = (TlxGlobal.PracovniJednotka)request.Record;
            // Check before update
            if ((response = CheckBeforeUpdate(obj, request.IdUzivatel, response)) != null)
            { 
                return; 
            }
            DbCommand cmd = dataAccess.CreateCommandProc("proc_PracovniJednotkaUpdate");
            dataAccess.CreateParameterReturn(cmd);
            dataAccess.CreateParameter(cmd, "ID_PracovniJednotka", BaseDbType.Guid, ParameterDirection.Input, false, obj.IdRecord);
            dataAccess.CreateParameter(cmd, "ID_Zmenil", BaseDbType.Guid, ParameterDirection.Input, false, request.IdUzivatel);
            dataAccess.CreateParameterString(cmd, "Nazev", BaseDbType.AnsiString, 100, ParameterDirection.Input, false, (obj.Nazev == null ? String.Empty : obj.Nazev));   
            dataAccess.CreateParameterString(cmd, "Kod", BaseDbType.AnsiString, 100, ParameterDirection.Input, false, (obj.Kod == null ? String.Empty : obj.Kod));
            dataAccess.CreateParameterString(cmd, "Poznamka", BaseDbType.AnsiString, 4000, ParameterDirection.Input, false, (obj.Poznamka == null ? String.Empty : obj.Poznamka));
            // ParameterModify receives CheckDuplicityForUpdate; ExecInsertUpdate produces the
            // response, and AfterOperation runs once it returns.
            cmd = ParameterModify(cmd, obj, MethodType.CheckDuplicityForUpdate);
            response = new EditOperations(dataAccess).ExecInsertUpdate(this, cmd, obj, request.IdUzivatel, request.CheckDuplicity);
            // AfterOperation
            AfterOperation(MethodType.CheckDuplicityForUpdate);
        }
        /// <summary>
        /// Turns failures into responses: an ExecTroublesException keeps its Troubles under
        /// ExecTroubles, and any other exception becomes Error. Both catch paths return early, so
        /// AfterOperation(Delete) runs only after a successful delete.
        /// </summary>
        private void Delete(ExecRecordRequest request, out ExecRecordResponse response)
        {
            // Check before modify operations
            if ((response = new EditOperations().CheckBeforeModifyOperations(this,request)) != null)
            { 
                return; 
            }
            try
            {
                DeleteById(request.IdRecordForExec, request.IdUzivatel);
                response = new ExecRecordResponse(ExecRecordResult.Success);
            }
            catch (ExecTroublesException e)
            {
                response = new ExecRecordResponse(ExecRecordResult.ExecTroubles, e.Troubles);
                return;
            }
            catch (Exception) 
            {
                response = new ExecRecordResponse(ExecRecordResult.Error);    
                return;
            }
            // AfterOperation
            AfterOperation(MethodType.Delete);
        }
        #endregion
        #region IAgendaService Members

        /// <summary>
        /// These explicit interface members forward to the base class's GetEditRecords and
        /// GetEditRecord, so callers going through IAgendaService get the base behaviour.
        /// </summary>
        List<EditRecord> IAgendaService.GetEditRecords(List<Guid> idRecords)
        {
            return base.GetEditRecords(idRecords);
        }

        EditRecord IAgendaService.GetEditRecord(Guid id, Guid idUzivatel, bool history)
        {
            return base.GetEditRecord(id, idUzivatel, history);
        }
        #endregion
    }
}    
