/*
 * Reads and writes activity records on the server through the stored procedures
 * proc_CinnostSelect, proc_CinnostSelectList, proc_CinnostInsert, proc_CinnostUpdate and
 * proc_CinnostDelete. ExecRecord routes a request by its type to the private Insert, Update or
 * Delete, which run checks, build parameters, pass them through ParameterModify and hand execution
 * to EditOperations. Both read paths fill each row between LockChanging and UnlockChanging(false),
 * copy any user-defined columns of agenda 26, and finish with AfterSelect, which sets Storno.
 * StornoCinnostObjekt cancels an activity's linked objects. RestoreRecord re-inserts a historical
 * version under its live id through a separate Insert overload.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.Common;
using BRILAVIO.BriroVio.Client.Base;
using BRILAVIO.BriroVio.Client.BaseObjects;
using BRILAVIO.BriroVio.Client.Global;
using BRILAVIO.BriroVio.Server.BaseDbObjects;
using BRILAVIO.BriroVio.Server.BaseDbObjects.BaseClientObjects;
using BRILAVIO.BriroVio.Server.GlobalService;

namespace BRILAVIO.BriroVio.Server.BaseService
{
    public class CinnostService : CinnostClient, IAgendaService
    {
        #region declarations

        /// <summary>
        /// Agenda number that keys the user-defined column lookup, the restore validation and
        /// ExecInsert; ID_Agenda reports it, so every instance shares the same value.
        /// </summary>
        private const int agendaId = 26;

        #endregion

        #region fields
        /// <summary>
        /// Data layer used to build and run every command here; set by the constructors or by the
        /// DataAccess setter.
        /// </summary>
        private BaseDataAccess dataAccess;
        #endregion

        #region public Functions

        /// <summary>
        /// Loads the current activity, then its linked objects, and stamps every object not yet
        /// cancelled with the canceller, time and reason. For example, with three linked objects of
        /// which one is already cancelled, two descriptions are returned and the pack is saved. An
        /// empty result means nothing was written. With list true, the activity itself is also
        /// passed through the Modify path before the save.
        /// </summary>
        public override System.Collections.Generic.List<string> StornoCinnostObjekt(Guid idCinnost, DateTime stornoCas, string stornoDuvod, Guid idZmenil, bool list)
        {
            Cinnost cinnost = this.Get(idCinnost, idZmenil, false);
            List<string> returnValue = new List<string>();

            CinnostObjektServerDataPack ccDataPack = new CinnostObjektServerDataPack();
            ccDataPack.ParentRecord = cinnost;

            ccDataPack.LoadData();
            foreach (CinnostObjekt ccItem in (List<CinnostObjekt>)ccDataPack.Data)
            {
                // An object that already has a canceller keeps its earlier storno data and is not
                // listed in the result.
                if (! ccItem.IdStornoval.HasValue)
                {
                    ccItem.IdStornoval = idZmenil;
                    ccItem.StornoCas = stornoCas;
                    ccItem.StornoDuvod = stornoDuvod;
                    returnValue.Add(ccItem.ObjektDescription);
                }
            }

            if (returnValue.Count > 0)
            {
                if (list)
                {
                    // The activity loaded above is sent unchanged as a Modify request; the
                    // response is not inspected, so the save below runs whatever it contains.
                    ExecRecordRequest ccRequest = new ExecRecordRequest(cinnost, ExecRecordType.Modify, idZmenil);
                    ExecRecordResponse ccResponse;
                    this.ExecRecord(ccRequest, out ccResponse);
                }

                // Saves through the DataAccess property, so a data layer assigned via the setter
                // is the one used.
                ccDataPack.Save(DataAccess, idZmenil);
            }


            return returnValue;
        }

        /// <summary>
        /// Returns the linked objects of the given activity by loading a pack with that activity as
        /// its parent; the cast fails if the pack's data is not a List&lt;CinnostObjekt&gt;.
        /// </summary>
        public override System.Collections.Generic.List<CinnostObjekt> GetObjekty(Cinnost cinnost)
        {
            CinnostObjektServerDataPack dataPack = new CinnostObjektServerDataPack();
            dataPack.ParentRecord = cinnost;
            dataPack.LoadData();
            return (List<CinnostObjekt>)dataPack.Data;
        }
        #endregion

        #region protected methods
        protected override Cinnost AfterSelect(Cinnost obj, MethodType typ, DbDataReader reader)
        {
            // A NULL Storno value reads as false; otherwise the stored boolean is used. The reader
            // must expose a column named Storno, or the indexer throws.
            obj.Storno = (reader["Storno"] != DBNull.Value) && ((bool)reader["Storno"]);
            return obj;
        }
        #endregion

        /// <summary>
        /// Sprístup k datám.
        /// </summary>
        public BaseDataAccess DataAccess
        {
            get { return dataAccess; }
            set { dataAccess = value; }
        }

        public int ID_Agenda
        {
            get { return CinnostService.agendaId; }
        }
        #region ctor
        /// <summary>
        /// Defaultní konstruktor.
        /// </summary>
        public CinnostService()
        {
            this.dataAccess = BaseDataAccess.DataAccess;
        }

        /// <summary>
        /// Konstruktor obsahující datovou vrstvu.
        /// </summary>
        /// <param name="dataAccess"></param>
        public CinnostService(BaseDataAccess dataAccess)
        {
            this.dataAccess = dataAccess;
        }
        #endregion

        /// <summary>
        /// Only Insert, Modify and Delete are dispatched; any other ExecType returns with response
        /// left null.
        /// </summary>
        public override void ExecRecord(ExecRecordRequest request, out ExecRecordResponse response)
        {
            response = null;
            
            switch (request.ExecType)            
            {
                case ExecRecordType.Insert:                    
                    this.Insert(request, out response);                    
                    break;
                case ExecRecordType.Modify:
                    this.Update(request, out response);
                    break;
                case ExecRecordType.Delete:
                    this.Delete(request, out response);
                    break;
            }
        }

        /// <summary>
        /// Provede smazání daného záznamu - záznam je fyzicky odstraněn z databáze včetně závislých objektů.
        /// </summary>
        /// <param name="id">Identifikace záznamu</param>
        /// <param name="idUzivatel">ID uživatele pro evidenci o zmenách</param>
        public override void DeleteById(Guid id, Guid idUzivatel)
        {            
            // The check runs before any command is built, so if it throws, nothing reaches the
            // database and Delete maps the exception to a response.
            this.CheckBeforeDelete(id, idUzivatel);

            DbCommand command = dataAccess.CreateCommandProc("proc_CinnostDelete");
            dataAccess.CreateParameterReturn(command);
            dataAccess.CreateParameter(command, "ID_Cinnost", BaseDbType.Guid, ParameterDirection.Input, false, id);
            dataAccess.CreateParameter(command, "ID_Zmenil", BaseDbType.Guid, ParameterDirection.Input, false, idUzivatel);
            
          
            EditOperations opr = new EditOperations(this.dataAccess);
            // A Cinnost holding only the id is passed along with the command, since the full
            // record is not loaded for a delete.
            opr.ExecDelete(command, new Cinnost(id), idUzivatel);
        }

        /// <summary>
        /// Vrací detail daného záznamu.
        /// </summary>
        /// <param name="id">Id vráceného záznamu</param>
        /// <param name="idUzivatel"></param>
        /// <param name="history">V parametru history je hodnota true, pokud se požaduji historická data</param>
        /// <returns>Detail objektu dle id.</returns>
        public override Cinnost Get(Guid id, Guid idUzivatel, bool history)
        {
            // The history flag changes both the History parameter and the id column read
            // (ID_HistCinnost instead of ID_Cinnost). Only the first row becomes the result, and
            // no rows yields null.
            Cinnost obj;

            DbCommand command = dataAccess.CreateCommandProc("proc_CinnostSelect");
            dataAccess.CreateParameter(command, "ID_Cinnost", BaseDbType.Guid, ParameterDirection.Input, false, id);
            dataAccess.CreateParameter(command, "ID_Zmenil", BaseDbType.Guid, ParameterDirection.Input, false, idUzivatel);
            dataAccess.CreateParameter(command, "History", BaseDbType.Boolean, ParameterDirection.Input, false, history);

            List<Cinnost> resultList = new List<Cinnost>();

            // User-defined columns for this agenda are fetched once per call, before reading, and
            // reused for every row.
            Dictionary<string, bool> ucSloupce = new CommonService().GetUzivatelskeSloupce(agendaId);

            dataAccess.ExecuteReader(command, delegate(DbDataReader reader)
            {

                RowDataReader rdr = new RowDataReader(reader);
                // ReadNext is tested before reader.Read, so when it is false no further row is
                // consumed from the reader.
                while (rdr.ReadNext && reader.Read())
                {
                    #region AgendaRecordSelect
                    // With history true, a historical row is identified by its history id and the
                    // object is flagged as historical through the last argument.
                    obj = new Cinnost(
                          rdr.Get<Guid>(history ? "ID_HistCinnost" : "ID_Cinnost")
                        , rdr.Get<DateTime>("CasZmeny")
                        , rdr.Get<Guid>("ID_Zmenil")
                        , rdr.Get<string>("Zmenil")
                        , history);

                    // All field assignments, including the ones made in AfterSelect, sit between
                    // this call and UnlockChanging(false) below.
                    obj.LockChanging();

                    #region AgendaTableSelect

                    obj.Cislo = rdr.Get<string>("Cislo");
                    obj.Popis = rdr.Get<string>("Popis");
                    obj.DatumOd = rdr.Get<DateTime?>("DatumOd");
                    obj.DatumDo = rdr.Get<DateTime?>("DatumDo");
                    // Each row makes a separate type lookup with an empty user id and history off,
                    // even when this row itself is historical.
                    obj.Typ = new CinnostTypService().Get(rdr.Get<Guid>("ID_CinnostTyp"), Guid.Empty, false);

                    obj.Poznamka = rdr.Get<string>("Poznamka");
                    #endregion

                    // Every result column is checked by name, so a user-defined value is copied
                    // only when the procedure returns a column whose name matches a key exactly.
                    for (int i = 0; i < reader.FieldCount; i++)
                    {
                        if (ucSloupce.ContainsKey(reader.GetName(i)))
                        {
                            obj.AddUserColValue(reader.GetName(i), reader.GetValue(i));
                        }
                    }

                    // EventAfterSelect
                    obj = this.AfterSelect(obj, MethodType.Get, reader);
                    obj.UnlockChanging(false);
                    resultList.Add(obj);
                    #endregion
                }
            });

            return resultList.Count > 0 ? resultList[0] : null;
        }

        /// <summary>
        /// Vrací vybranou skupinu záznamů.
        /// </summary>
        /// <param name="idRecords">Seznam identifikátorů záznamů</param>        
        /// <returns>Výběr záznamů.</returns>
        public override List<Cinnost> GetRecords(List<Guid> idRecords)
        {
            // Fetches current versions of the listed ids in one procedure call; the id list is
            // turned into one condition string by CommonService.GetPodminka and sent with length
            // int.MaxValue. The result is never null: no rows gives an empty list.
            Cinnost obj;

            DbCommand command = dataAccess.CreateCommandProc("proc_CinnostSelectList");
            dataAccess.CreateParameterString(command, "Podminka", BaseDbType.String, int.MaxValue, ParameterDirection.Input, false, new CommonService().GetPodminka(idRecords));

            Dictionary<string, bool> ucSloupce = new CommonService().GetUzivatelskeSloupce(agendaId);

            List<Cinnost> resultList = new List<Cinnost>();
            dataAccess.ExecuteReader(command, delegate(DbDataReader reader)
            {

                // Ordinals are resolved once per call, before the loop, so rows are read by index;
                // a column the procedure does not return makes GetOrdinal throw before any row is
                // read.
                int ordID_CINNOST = reader.GetOrdinal("ID_Cinnost");
                int ordCasZmeny = reader.GetOrdinal("CasZmeny");
                int ordID_Zmenil = reader.GetOrdinal("ID_Zmenil");
                int ordZmenil = reader.GetOrdinal("Zmenil");
                int ordCislo = reader.GetOrdinal("Cislo");
                int ordPopis = reader.GetOrdinal("Popis");
                int ordDatumOd = reader.GetOrdinal("DatumOd");
                int ordDatumDo = reader.GetOrdinal("DatumDo");
                int ordID_CinnostTyp = reader.GetOrdinal("ID_CinnostTyp");
                int ordPoznamka = reader.GetOrdinal("Poznamka");

                RowDataReader rdr = new RowDataReader(reader);
                while (rdr.ReadNext && reader.Read())
                {
                    #region AgendaRecordSelectList

                    obj = new Cinnost(
                          rdr.Get<Guid>(ordID_CINNOST)
                        , rdr.Get<DateTime>(ordCasZmeny)
                        , rdr.Get<Guid>(ordID_Zmenil)
                        , rdr.Get<string>(ordZmenil)
                        , false);

                    obj.LockChanging();

                    #region AgendaTableSelectList

                    obj.Cislo = rdr.Get<string>(ordCislo);
                    obj.Popis = rdr.Get<string>(ordPopis);
                    obj.DatumOd = rdr.Get<DateTime?>(ordDatumOd);
                    obj.DatumDo = rdr.Get<DateTime?>(ordDatumDo);
                    // As in Get, a type lookup runs for every row, so N rows cost N extra calls to
                    // CinnostTypService.
                    obj.Typ = new CinnostTypService().Get(rdr.Get<Guid>(ordID_CinnostTyp), Guid.Empty, false);
                    obj.Poznamka = rdr.Get<string>(ordPoznamka);
                    #endregion




                    for (int i = 0; i < reader.FieldCount; i++)
                    {
                        if (ucSloupce.ContainsKey(reader.GetName(i)))
                        {
                            obj.AddUserColValue(reader.GetName(i), reader.GetValue(i));
                        }
                    }

                    // EventAfterSelect
                    obj = this.AfterSelect(obj, MethodType.GetRecords, reader);
                    obj.UnlockChanging(false);
                    resultList.Add(obj);
                }
                #endregion
            });
            
            
            return resultList;
        }

        /// <summary>
        /// Restores a deleted record from history. When the validity check fails, its restoreResult
        /// is returned and subItems is null. When the historical record has dependent items, their
        /// list is returned with SubItems and nothing is inserted. Otherwise the record is inserted
        /// under the requested id and the result is Ok.
        /// </summary>
        public override void RestoreRecord(Guid id, Guid idUzivatel, out ExecRestoreRecordResult restoreResult, out List<string> subItems)
        {
            Guid histCinnostId;
            EditOperations editOp = new EditOperations();
            if (!editOp.IsValidRestoreRecord(agendaId, id, idUzivatel, out restoreResult, out  histCinnostId ))
            {                
                subItems = null;
                return;
            }

            // The id produced by the validity check is a history id, so the record is loaded with
            // history set to true.
            Cinnost obj = Get(histCinnostId, idUzivatel, true);

            List<IServerEmbeddedDataPack> serverEmbDataPack = editOp.GetRestoreRecordDataPacks(obj, out subItems);

            if (subItems.Count > 0)
            {
                restoreResult = ExecRestoreRecordResult.SubItems;
                return;
            }

            try
            {
                // CopyId(id) is applied so the inserted record carries the requested id rather
                // than the history id it was loaded with.
                Insert((Cinnost)obj.CopyId(id), idUzivatel, serverEmbDataPack);
                subItems = null;
                restoreResult = ExecRestoreRecordResult.Ok;
            }
            catch (Exception ex)
            {
                // A duplicate is recognized only by an exception message equal to "Duplicity". Any
                // other exception is rethrown as a plain Exception that carries only the message.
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

        /// <summary>
        /// Insert used by restore: it sends the same fields as the request-based insert plus
        /// ObnovaZaznamu, and passes the embedded packs to ExecInsert. Any check result or
        /// execution failure surfaces as an exception for RestoreRecord to map.
        /// </summary>
        private void Insert(Cinnost obj, Guid idUzivatel, List<IServerEmbeddedDataPack> serverEmbDataPack)
        {
            this.CheckBeforeInsert(obj, idUzivatel);

            DbCommand command = dataAccess.CreateCommandProc("proc_CinnostInsert");

            dataAccess.CreateParameterReturn(command);
            dataAccess.CreateParameter(command, "ID_Cinnost", BaseDbType.Guid, ParameterDirection.Input, false, obj.IdRecord);
            dataAccess.CreateParameter(command, "ID_Zmenil", BaseDbType.Guid, ParameterDirection.Input, false, idUzivatel);
            // Null text fields are sent as empty strings; 18, 1000 and 4000 are the declared
            // lengths of the Cislo, Popis and Poznamka parameters.
            dataAccess.CreateParameterString(command, "Cislo", BaseDbType.String, 18, ParameterDirection.Input, false, obj.Cislo == null ? String.Empty : obj.Cislo);
            dataAccess.CreateParameterString(command, "Popis", BaseDbType.String, 1000, ParameterDirection.Input, true, obj.Popis == null ? String.Empty : obj.Popis);
            dataAccess.CreateParameter(command, "DatumOd", BaseDbType.DateTime, ParameterDirection.Input, true, obj.DatumOd);
            dataAccess.CreateParameter(command, "DatumDo", BaseDbType.DateTime, ParameterDirection.Input, true, obj.DatumDo);
            // Without a type, the ID_CinnostTyp parameter is not created at all rather than being
            // sent as null.
            if (obj.Typ != null)
            {
                dataAccess.CreateParameter(command, "ID_CinnostTyp", BaseDbType.Guid, ParameterDirection.Input, false, obj.Typ.IdRecord);
            }
            dataAccess.CreateParameterString(command, "Poznamka", BaseDbType.String, 4000, ParameterDirection.Input, false, obj.Poznamka == null ? String.Empty : obj.Poznamka);

            // ObnovaZaznamu is added only on this restore path; the request-based insert and the
            // update do not send it.
            dataAccess.CreateParameter(command, "ObnovaZaznamu", BaseDbType.Boolean, ParameterDirection.Input, false, true);
            
            // Event CinnostServiceParameterModify
            command = this.ParameterModify(command, obj, MethodType.Insert);
            
            EditOperations opr = new EditOperations(dataAccess);
            opr.ExecInsert(agendaId, command, obj, idUzivatel, serverEmbDataPack);
            
            // Reached only when ExecInsert returns normally; a thrown exception skips
            // AfterOperation.
            this.AfterOperation(MethodType.Insert);
        }

        private void Insert(ExecRecordRequest request, out  ExecRecordResponse response)
        {

            Cinnost obj = (Cinnost)request.Record;
            response = null;

            // A non-null response from the check stops the insert before any command is built and
            // is returned to the caller as is.
            if ((response = this.CheckBeforeInsert(obj, request.IdUzivatel, response))!= null)
            {                
                return;
            }

            DbCommand command = dataAccess.CreateCommandProc("proc_CinnostInsert");

            dataAccess.CreateParameterReturn(command);
            dataAccess.CreateParameter(command, "ID_Cinnost", BaseDbType.Guid, ParameterDirection.Input, false, obj.IdRecord);
            dataAccess.CreateParameter(command, "ID_Zmenil", BaseDbType.Guid, ParameterDirection.Input, false, request.IdUzivatel);
            dataAccess.CreateParameterString(command, "Cislo", BaseDbType.String, 18, ParameterDirection.Input, false, obj.Cislo == null ? String.Empty : obj.Cislo);
            dataAccess.CreateParameterString(command, "Popis", BaseDbType.String, 1000, ParameterDirection.Input, true, obj.Popis == null ? String.Empty : obj.Popis);
            dataAccess.CreateParameter(command, "DatumOd", BaseDbType.DateTime, ParameterDirection.Input, true, obj.DatumOd);
            dataAccess.CreateParameter(command, "DatumDo", BaseDbType.DateTime, ParameterDirection.Input, true, obj.DatumDo);
            if (obj.Typ != null)
            {
                dataAccess.CreateParameter(command, "ID_CinnostTyp", BaseDbType.Guid, ParameterDirection.Input, false, obj.Typ.IdRecord);
            }
            dataAccess.CreateParameterString(command, "Poznamka", BaseDbType.String, 4000, ParameterDirection.Input, false, obj.Poznamka == null ? String.Empty : obj.Poznamka);
            
            // Event CinnostServiceParameterModify
            command = this.ParameterModify(command, obj, MethodType.InsertUpdate);
            
            EditOperations opr = new EditOperations(dataAccess);
            // Unlike the restore path, execution goes through ExecInsertUpdate, which takes this
            // service and the request's CheckDuplicity flag and supplies the final response.
            response = opr.ExecInsertUpdate(this, command, obj, request.IdUzivatel, request.CheckDuplicity);
            this.AfterOperation(MethodType.InsertUpdate);
        }

        private void Update(ExecRecordRequest request, out  ExecRecordResponse response)
        {            
            // The pre-modify check is given a new CinnostService on the default data layer, not
            // this instance, so a DataAccess set on this object does not apply to the check. A
            // non-null response ends the update.
            if ((response = new EditOperations().CheckBeforeModifyOperations(new CinnostService(), request)) != null)
            {
                return;
            }

            Cinnost obj = (Cinnost)request.Record;

            if ((response = this.CheckBeforeUpdate(obj, request.IdUzivatel, response)) != null)
            {
                return;
            }

            // Same parameter set as the request-based insert, minus nothing and plus nothing; only
            // the procedure name and the MethodType passed to ParameterModify differ.
            DbCommand command = dataAccess.CreateCommandProc("proc_CinnostUpdate");

            dataAccess.CreateParameterReturn(command);
            dataAccess.CreateParameter(command, "ID_Cinnost", BaseDbType.Guid, ParameterDirection.Input, false, obj.IdRecord);
            dataAccess.CreateParameter(command, "ID_Zmenil", BaseDbType.Guid, ParameterDirection.Input, false, request.IdUzivatel);
            dataAccess.CreateParameterString(command, "Cislo", BaseDbType.String, 18, ParameterDirection.Input, false, obj.Cislo == null ? String.Empty : obj.Cislo);
            dataAccess.CreateParameterString(command, "Popis", BaseDbType.String, 1000, ParameterDirection.Input, true, obj.Popis == null ? String.Empty : obj.Popis);
            dataAccess.CreateParameter(command, "DatumOd", BaseDbType.DateTime, ParameterDirection.Input, true, obj.DatumOd);
            dataAccess.CreateParameter(command, "DatumDo", BaseDbType.DateTime, ParameterDirection.Input, true, obj.DatumDo);
            if (obj.Typ != null)
            {
                dataAccess.CreateParameter(command, "ID_CinnostTyp", BaseDbType.Guid, ParameterDirection.Input, false, obj.Typ.IdRecord);
            }
            dataAccess.CreateParameterString(command, "Poznamka", BaseDbType.String, 4000, ParameterDirection.Input, false, obj.Poznamka == null ? String.Empty : obj.Poznamka);

            // Event CinnostServiceParameterModify
            command = this.ParameterModify(command, obj, MethodType.Update);

            EditOperations opr = new EditOperations(dataAccess);
            response = opr.ExecInsertUpdate(this, command, obj, request.IdUzivatel, request.CheckDuplicity);
            this.AfterOperation(MethodType.Update);
        }

        private void Delete(ExecRecordRequest request, out  ExecRecordResponse response)
        {            
            // Unlike Update, the pre-modify check here receives this instance.
            if ((response = new EditOperations().CheckBeforeModifyOperations(this, request)) != null)
            {
                return;
            }

            try
            {
                this.DeleteById(request.IdRecordForExec, request.IdUzivatel);
                response = new ExecRecordResponse(ExecRecordResult.Ok);
            }
            catch (ExecTroublesException exc)
            {
                // An ExecTroublesException, for example from CheckBeforeDelete, is reported as
                // BeforeOperationError with its troubles; any other exception becomes Unknown.
                // Both cases return before AfterOperation.
                response = new ExecRecordResponse(ExecRecordResult.BeforeOperationError, exc.Troubles);
                return;
            }
            catch (Exception)
            {
                response = new ExecRecordResponse(ExecRecordResult.Unknown);
                return;
            }

            this.AfterOperation(MethodType.Delete);
        }

        /// <summary>
        /// The two explicit IAgendaService members forward straight to the base class
        /// implementations.
        /// </summary>
        List<EditRecord> IAgendaService.GetEditRecords(List<Guid> ids)
        {
            return base.GetEditRecords(ids);
        }

        EditRecord IAgendaService.GetEditRecord(Guid id, Guid idUzivatel, bool history)
        {
            return base.GetEditRecord(id, idUzivatel, history);
        }
    }
}
