/*
 * Loads and saves import/export definitions through stored procedures run on a BaseDataAccess, and
 * keeps each definition's column mapping (Setting) as an XML string in the database. ExecRecord
 * sends a request to the private Insert, Update or Delete method. Each write validates the record,
 * builds a procedure command, lets ParameterModify add the serialized Setting, and passes the
 * command to EditOperations before calling AfterOperation. Get and GetRecords fill objects between
 * LockChanging and UnlockChanging, copy the user-defined columns registered for this agenda id,
 * and call AfterSelect to rebuild Setting from XML. RestoreRecord reloads a history row and
 * inserts it again under the requested id.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.Common;
using BRILAVIO.BriroVio.Server.BaseDbObjects;
using System.Xml.Serialization;
using System.IO;
using BRILAVIO.BriroVio.Server.GlobalService;
using BDO = BRILAVIO.BriroVio.Server.BaseDbObjects.BaseClientObjects;
using BRILAVIO.BriroVio.Client.ImportExport;
using BRILAVIO.BriroVio.Client.BaseObjects;
using BRILAVIO.BriroVio.Client.Global;

namespace BRILAVIO.BriroVio.Server.ImportExportService
{
    /// <summary>
    /// Server implementation of the definition client, registered as an agenda service under the
    /// constant agendaId. Its only instance state is the data access object and a cached
    /// serializer.
    /// </summary>
    public class ImpExpDefiniceService : BRILAVIO.BriroVio.Client.ImportExport.ImpExpDefiniceClient, IAgendaService
    {
        /// <summary>
        /// Backing field for Serializer. It stays null until the first serialization or
        /// deserialization needs it.
        /// </summary>
        private XmlSerializer serializer;
        /// <summary>
        /// Connection and command factory used by every database call in this class. It is set by a
        /// constructor or through the DataAccess property.
        /// </summary>
        private BaseDataAccess dataAccess;
        /// <summary>
        /// Builds the XmlSerializer for MapovaniSloupcu on first use and reuses it afterwards, so
        /// the type is analysed once per service instance rather than once per record.
        /// </summary>
        private XmlSerializer Serializer
        {
            get
            {
                if (serializer == null)
                {
                    serializer = new XmlSerializer(typeof(MapovaniSloupcu));
                }
                return serializer;
            }
        }

        //--------------------------------------------------------------------------------------------
        protected override DbCommand ParameterModify(DbCommand command, ImpExpDefinice obj, MethodType typ)
        {
            // The same command object is returned. Callers still assign the result back to their
            // command variable.
            DbCommand result = command;

            // Only write operations get the extra Setting parameter. Get, GetRecords, Delete and
            // any other method type leave the command untouched.
            switch (typ)
            {
                case MethodType.Insert:
                case MethodType.InsertUpdate:
                case MethodType.Update:

                    //------------------------------------------
                    obj.Setting.VcetneHlavicky = obj.VcetneHlavicky;

                    // Serializes the whole MapovaniSloupcu into an in-memory string, which becomes
                    // the value of the "Setting" parameter.
                    StringWriter stringWriter = new StringWriter();
                    Serializer.Serialize(stringWriter, obj.Setting);
                    // This parameter is appended after all the fixed parameters that the Insert
                    // and Update methods have already created.
                    dataAccess.CreateParameterString(command, "Setting", BaseDbType.String, 0, ParameterDirection.Input, false, stringWriter.ToString());
                    break;
            }
            return result;
        }

        //--------------------------------------------------------------------------------------------
        protected override ImpExpDefinice AfterSelect(ImpExpDefinice obj, MethodType typ, DbDataReader reader)
        {
            // Locks change tracking while Setting is replaced, so that loading the mapping does
            // not count as a user edit.
            obj.LockChanging();
            // The reader's current row must contain a "Setting" column. A database NULL is turned
            // into an empty string before it reaches the deserializer.
            string setting = reader["Setting"] != DBNull.Value ? (string)reader["Setting"] : string.Empty;
            // Replaces whatever mapping the object held with the one deserialized from the stored
            // XML.
            obj.Setting = (MapovaniSloupcu)Serializer.Deserialize(new StringReader(setting));
            obj.UnlockChanging();
            return obj;
        }

        #region IAgendaService Members

        /// <summary>
        /// Lets the agenda infrastructure swap the data access object after construction. Later
        /// calls use the new value.
        /// </summary>
        public BaseDataAccess DataAccess
        {
            get { return dataAccess; }
            set { dataAccess = value; }
        }

        /// <summary>
        /// Agenda identifier shared by user-column lookup, restore validation and ExecInsert.
        /// Changing it changes which user-defined columns and restore rules apply.
        /// </summary>
        private const Int32 agendaId = 71;
        public Int32 ID_Agenda { get { return agendaId; } }

        #endregion

        #region Konstruktor

        /// <summary>
        /// Uses the static BaseDataAccess.DataAccess instance.
        /// </summary>
        public ImpExpDefiniceService()
        {
            dataAccess = BaseDataAccess.DataAccess;
        }

        /// <summary>
        /// Uses the data access object that the caller supplies instead of the static default.
        /// </summary>
        public ImpExpDefiniceService(BaseDataAccess dataAccess)
        {
            this.dataAccess = dataAccess;
        }

        #endregion

        #region ExecRecord

        /// <summary>
        /// Jedna metoda , která se zavolá , bez ohledu s jakým typem operace.
        /// </summary>
        /// <param name="request"></param>
        /// <param name="response"></param>
        public override void ExecRecord(ExecRecordRequest request, out ExecRecordResponse response)
        {
            // An ExecType outside Insert, Update and Delete matches no case below, so the caller
            // gets a null response.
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

        #endregion

        #region DeleteById
        /// <summary>
        /// Smazani zaznamu
        /// </summary>
        /// <param name="id">identifikator zaznamu</param>
        /// <param name="idUzivatel">identifikator uzivatele</param>
        /// <returns>Uspěch operace</returns>
        public override void DeleteById(Guid id, Guid idUzivatel)
        {
            // Runs the base class checks first. This check is the only thing that can stop the
            // delete before the procedure runs.
            CheckBeforeDelete(id, idUzivatel);
            //--------------------------------------
            DbCommand command = dataAccess.CreateCommandProc("proc_ImpExpDefiniceDelete");
            // Adds the return-value parameter, which EditOperations can read after the procedure
            // runs.
            dataAccess.CreateParameterReturn(command);
            dataAccess.CreateParameter(command, "ID_ImpExpDefinice", BaseDbType.UniqueIdentifier, ParameterDirection.Input, false, id);
            dataAccess.CreateParameter(command, "ID_Zmenil", BaseDbType.UniqueIdentifier, ParameterDirection.Input, false, idUzivatel);
            // EditOperations gets a bare object carrying only the id, because the delete needs no
            // other field values.
            new EditOperations(dataAccess).ExecDelete(command, new ImpExpDefinice(id), idUzivatel);
        }
        #endregion

        #region Get
        /// <summary>
        /// Vraci data objektu.
        /// </summary>
        /// <param name="id">identifikator zaznamu</param>
        /// <param name="history">zda se ma jednat o zaznam historie</param>
        /// <param name="idUzivatel">id noveho vlastnika</param>
        /// <returns>pokud nastane chyba pri nacitani, dojde k vyvolani vyjimky</returns>
        public override ImpExpDefinice Get(Guid id, Guid idUzivatel ,bool history)
        {
            // The procedure reads either the current row or a history row, depending on the
            // History parameter.
            DbCommand command = dataAccess.CreateCommandProc("proc_ImpExpDefiniceSelect");
            dataAccess.CreateParameter(command, "ID_ImpExpDefinice", BaseDbType.UniqueIdentifier, ParameterDirection.Input, false, id);
            dataAccess.CreateParameter(command, "ID_Zmenil", BaseDbType.UniqueIdentifier, ParameterDirection.Input, false, idUzivatel);
            dataAccess.CreateParameter(command, "History", BaseDbType.Boolean, ParameterDirection.Input, false, history);
            //--------------------------------------
            List<ImpExpDefinice> resultList = new List<ImpExpDefinice>();
            // Names of user-defined columns for this agenda. Any result column whose name is a key
            // here is copied onto the object.
            Dictionary<string, bool> uzivatelskeSloupce = new CommonService().GetUzivatelskeSloupce(agendaId);

            dataAccess.ExecuteReader(command, delegate(DbDataReader reader)
            {
                // Wraps the reader so values can be fetched by column name with a typed Get.
                BaseDbObjects.RowDataReader S = new BaseDbObjects.RowDataReader(reader);

                ImpExpDefinice obj;

                // ReadNext is tested before reader.Read(). When it is false, the && stops
                // evaluation and the reader is not advanced.
                while (S.ReadNext && reader.Read())
                {
                    // A history row is identified by ID_HistImpExpDefinice instead of
                    // ID_ImpExpDefinice. The history flag is also stored on the object.
                    obj = new ImpExpDefinice(
                        S.Get<Guid>(history ? "ID_HistImpExpDefinice" : "ID_ImpExpDefinice"),
                        S.Get<DateTime>("CasZmeny"),
                        S.Get<Guid>("ID_Zmenil"),
                        S.Get<string>("Zmenil"),
                        history);

                    // Edits are locked so that filling fields from the database does not mark the
                    // object as changed.
                    obj.LockChanging();
                    obj.Nazev = S.Get<String>("Nazev");
                    obj.Zdroj = S.Get<String>("Zdroj");
                    obj.Cesta = S.Get<String>("Cesta");
                    obj.Agenda = S.Get<Int32>("Agenda");
                    obj.Komplet = S.Get<Boolean>("Komplet");
                    obj.Poznamka = S.Get<String>("Poznamka");
                    obj.VcetneHlavicky = S.Get<Boolean>("VcetneHlavicky");

                    // Scans every result column, so extra columns the procedure returns are picked
                    // up if they are registered as user columns.
                    for (int i = 0; i < reader.FieldCount; i++)
                    {
                        if (uzivatelskeSloupce.ContainsKey(reader.GetName(i)))
                           obj.AddUserColValue(reader.GetName(i), reader.GetValue(i));
                    }

                    // Rebuilds Setting from its XML while the object is still locked by this loop.
                    AfterSelect(obj, MethodType.Get, reader);
                    obj.UnlockChanging();
                    resultList.Add(obj);
                }
            }
            );

            //pokud existuje polozka v dtb, tak muzu vratit zaznam
            return resultList.Count > 0 ? resultList[0] : null;
        }
        #endregion

        #region GetRecords
        /// <summary>
        ///  Vraci pole zaznamu.
        /// </summary>
        /// <param name="idRecords">kolekce identifikatoru zaznamu, ktere se maji nacist</param>
        public override List<ImpExpDefinice> GetRecords(List<Guid> idRecords)
        {
            // Loads many records with one procedure call instead of calling Get once per id.
            DbCommand command = dataAccess.CreateCommandProc("proc_ImpExpDefiniceSelectList");

            // The id list is turned into one condition string by CommonService.GetPodminka and
            // passed with maximum size, so long id lists are not cut off.
            dataAccess.CreateParameterString(command, "Podminka", BaseDbType.String, Int32.MaxValue, ParameterDirection.Input, false, new CommonService().GetPodminka(idRecords));

            Dictionary<string, bool> uzivatelskeSloupce = new CommonService().GetUzivatelskeSloupce(agendaId);

            //--------------------------------------
            List<ImpExpDefinice> resultList = new List<ImpExpDefinice>();

            dataAccess.ExecuteReader(command, delegate(DbDataReader reader)
            {
                // Column ordinals are looked up once per result set. The loop then reads by index
                // instead of by name. A missing column throws here, before any row is read.
                Int32 iID_ImpExpDefinice = reader.GetOrdinal("ID_ImpExpDefinice");
                Int32 iCasZmeny = reader.GetOrdinal("CasZmeny");
                Int32 iID_Zmenil = reader.GetOrdinal("ID_Zmenil");
                Int32 iZmenil = reader.GetOrdinal("Zmenil");
                Int32 iNazev = reader.GetOrdinal("Nazev");
                Int32 iZdroj = reader.GetOrdinal("Zdroj");
                Int32 iCesta = reader.GetOrdinal("Cesta");
                Int32 iAgenda = reader.GetOrdinal("Agenda");
                Int32 iKomplet = reader.GetOrdinal("Komplet");
                Int32 iPoznamka = reader.GetOrdinal("Poznamka");
                Int32 iVcetneHlavicky = reader.GetOrdinal("VcetneHlavicky");

                BaseDbObjects.RowDataReader S = new BaseDbObjects.RowDataReader(reader);

                ImpExpDefinice obj;
                // Same row loop as in Get, but rows are always current records (history false) and
                // every row is kept.
                while (S.ReadNext && reader.Read())
                {
                    obj = new ImpExpDefinice(
                        S.Get<Guid>(iID_ImpExpDefinice),
                        S.Get<DateTime>(iCasZmeny),
                        S.Get<Guid>(iID_Zmenil),
                        S.Get<string>(iZmenil),
                        false);

                    obj.LockChanging();
                    obj.Nazev = S.Get<String>(iNazev);
                    obj.Zdroj = S.Get<String>(iZdroj);
                    obj.Cesta = S.Get<String>(iCesta);
                    obj.Agenda = S.Get<Int32>(iAgenda);
                    obj.Komplet = S.Get<Boolean>(iKomplet);
                    obj.Poznamka = S.Get<String>(iPoznamka);
                    obj.VcetneHlavicky = S.Get<Boolean>(iVcetneHlavicky);

                    for (int i = 0; i < reader.FieldCount; i++)
                    {
                        if (uzivatelskeSloupce.ContainsKey(reader.GetName(i)))
                            obj.AddUserColValue(reader.GetName(i), reader.GetValue(i));
                    }

                    // Tags the call as GetRecords. AfterSelect handles it exactly the same as Get.
                    AfterSelect(obj, MethodType.GetRecords, reader);
                    obj.UnlockChanging();
                    resultList.Add(obj);
                }
            });
            // Returns an empty list rather than null when nothing matches.
            return resultList;
        }
        #endregion

        #region RestoreRecord
        /// <summary>
        /// Obnova historickeho zaznamu
        /// </summary>
        /// <param name="id">identifikator zaznamu</param>
        /// <param name="idUzivatel">identifikator aktualniho uzivatele</param>
        /// <param name="restoreResult">v pripade potreby, informace o postupu uzivatele</param>
        /// <param name="subItems">seznam id s ohledem na podrazene zaznamy</param>
        /// <returns>Uspěch operace</returns>
        public override void RestoreRecord(Guid id, Guid idUzivatel, out ExecRestoreRecordResult restoreResult,
            out List<String> subItems)
        {
            Guid idCurrent;
            // IsValidRestoreRecord sets restoreResult and supplies idCurrent, which is the id of
            // the history row to load.
            if (!new EditOperations().IsValidRestoreRecord(agendaId, id, idUzivatel, out restoreResult,
                                                                    out idCurrent))
            {
                // When restore is rejected, the result from the validation is returned unchanged
                // and no sub-items are reported.
                subItems = null;
                return;
            }

            // Loads the history version, because the history flag is true.
            ImpExpDefinice obj = Get(idCurrent, idUzivatel, true);

            // Collects embedded data packs to insert along with the record. It also lists
            // sub-records that block the restore.
            List<BDO.IServerEmbeddedDataPack> serverEmbDataPack = new EditOperations().GetRestoreRecordDataPacks(obj, out subItems);
            if (subItems.Count > 0)
            {
                // When at least one sub-record is reported, the restore stops here, and subItems
                // is left holding that list for the caller.
                restoreResult = ExecRestoreRecordResult.HasSubRecords;
                return;
            }

            try
            {
                // CopyId gives a copy of the history object carrying the requested id. That copy
                // is inserted through the restore-only Insert overload.
                Insert((ImpExpDefinice)obj.CopyId(id), idUzivatel, serverEmbDataPack);
                subItems = null;
                restoreResult = ExecRestoreRecordResult.Ok;
            }
            catch (System.Exception e)
            {
                // A duplicate is recognised only by the exact exception message "Duplicity". It is
                // reported as a result value instead of an error.
                if (e.Message == "Duplicity")
                {
                    restoreResult = ExecRestoreRecordResult.SourceRecordIsDuplicit;
                    subItems = null;
                }
                else
                {
                    // Any other failure is thrown again as a plain Exception that carries only the
                    // message text.
                    throw new Exception(e.Message);
                }
            }
        }
        #endregion

        //#####################################################################################################
        //#####################################################################################################
        //##
        //## CRUD operace
        //##
        //##
        //#####################################################################################################
        //#####################################################################################################


        #region Insert

        #region Insert(ImpExpDefinice ...
        /// <summary>
        /// Metoda pro obnovu zaznamu slouzi k ulozeni aktualniho i historickeho zaznamu.
        /// Provede se kontrola vstupu, pri chybe dojde k vyvolani vyjimky.
        /// </summary>
        /// <param name="obj"></param>
        /// <param name="idUzivatel"></param>
        /// <param name="serverEmbDataPack">Predpripravene zaznamy pro vlozeni/editaci</param>
        /// <returns>Uspěch operace</returns>
        private void Insert(ImpExpDefinice obj, Guid idUzivatel, List<BDO.IServerEmbeddedDataPack> serverEmbDataPack)
        {
            // This overload validates by throwing, unlike the request overload, which returns a
            // response.
            CheckBeforeInsert(obj, idUzivatel);
            //------------------------
            DbCommand command = dataAccess.CreateCommandProc("proc_ImpExpDefiniceInsert");
            // Parameters must match those declared by proc_ImpExpDefiniceInsert. Setting is
            // appended later by ParameterModify.
            dataAccess.CreateParameterReturn(command);
            dataAccess.CreateParameter(command, "ID_ImpExpDefinice", BaseDbType.UniqueIdentifier, ParameterDirection.Input, false, obj.IdRecord);
            dataAccess.CreateParameter(command, "ID_Zmenil", BaseDbType.UniqueIdentifier, ParameterDirection.Input, false, idUzivatel);
            // Null strings are sent as empty strings. The sizes 100, 255, 255 and 4000 give the
            // parameter lengths for Nazev, Zdroj, Cesta and Poznamka.
            dataAccess.CreateParameterString(command, "Nazev", BaseDbType.String, 100, ParameterDirection.Input, false, obj.Nazev != null ? obj.Nazev : string.Empty);
            dataAccess.CreateParameterString(command, "Zdroj", BaseDbType.String, 255, ParameterDirection.Input, false, obj.Zdroj != null ? obj.Zdroj : string.Empty);
            dataAccess.CreateParameterString(command, "Cesta", BaseDbType.String, 255, ParameterDirection.Input, false, obj.Cesta != null ? obj.Cesta : string.Empty);
            dataAccess.CreateParameter(command, "Agenda", BaseDbType.Int32, ParameterDirection.Input, false, obj.Agenda);
            dataAccess.CreateParameter(command, "Komplet", BaseDbType.Boolean, ParameterDirection.Input, false, obj.Komplet);
            dataAccess.CreateParameterString(command, "Poznamka", BaseDbType.String, 4000, ParameterDirection.Input, false, obj.Poznamka != null ? obj.Poznamka : string.Empty);
            dataAccess.CreateParameter(command, "VcetneHlavicky", BaseDbType.Boolean, ParameterDirection.Input, false, obj.VcetneHlavicky);
            // Marks this insert as a restore of a record. The insert reached from ExecRecord does
            // not send this parameter.
            dataAccess.CreateParameter(command, "ObnovaZaznamu", BaseDbType.Boolean, ParameterDirection.Input, false, true);
            //--------
            command = ParameterModify(command, obj, MethodType.Insert);
            //--------------------------------------
            new EditOperations(dataAccess).ExecInsert(agendaId, command, obj, idUzivatel, serverEmbDataPack);
            //--------
            AfterOperation(MethodType.Insert);
        }
        #endregion

        #region Insert(ExecRecordRequest...
        /// <summary>
        /// Pridani zaznamu do dtb z datoveho objektu.
        /// Provede se kontrola vstupu, pri chybe dojde k vyvolani vyjimky.
        /// </summary>
        /// <param name="request">Datovy objekt</param>
        /// <param name="response">Odpoved na pozadavek</param>
        /// <returns>Uspěch operace</returns>
        private void Insert(ExecRecordRequest request, out ExecRecordResponse response)
        {
            // The request's record must be an ImpExpDefinice. Any other type makes this cast
            // throw.
            ImpExpDefinice obj = (ImpExpDefinice)request.Record;

            response = null;
            //--------------------------------------
            if ((response = CheckBeforeInsert(obj, request.IdUzivatel, response)) != null) return;
            //--------------------------------------
            DbCommand command = dataAccess.CreateCommandProc("proc_ImpExpDefiniceInsert");
            dataAccess.CreateParameterReturn(command);
            dataAccess.CreateParameter(command, "ID_ImpExpDefinice", BaseDbType.UniqueIdentifier, ParameterDirection.Input, false, obj.IdRecord);
            dataAccess.CreateParameter(command, "ID_Zmenil", BaseDbType.UniqueIdentifier, ParameterDirection.Input, false, request.IdUzivatel);
            dataAccess.CreateParameterString(command, "Nazev", BaseDbType.String, 100, ParameterDirection.Input, false, obj.Nazev != null ? obj.Nazev : string.Empty);
            dataAccess.CreateParameterString(command, "Zdroj", BaseDbType.String, 255, ParameterDirection.Input, false, obj.Zdroj != null ? obj.Zdroj : string.Empty);
            dataAccess.CreateParameterString(command, "Cesta", BaseDbType.String, 255, ParameterDirection.Input, false, obj.Cesta != null ? obj.Cesta : string.Empty);
            dataAccess.CreateParameter(command, "Agenda", BaseDbType.Int32, ParameterDirection.Input, false, obj.Agenda);
            dataAccess.CreateParameter(command, "Komplet", BaseDbType.Boolean, ParameterDirection.Input, false, obj.Komplet);
            dataAccess.CreateParameterString(command, "Poznamka", BaseDbType.String, 4000, ParameterDirection.Input, false, obj.Poznamka != null ? obj.Poznamka : string.Empty);
            dataAccess.CreateParameter(command, "VcetneHlavicky", BaseDbType.Boolean, ParameterDirection.Input, false, obj.VcetneHlavicky);
            //--------
            command = ParameterModify(command, obj, MethodType.InsertUpdate);
            //--------------------------------------
            response = new EditOperations(dataAccess).ExecInsertUpdate(this, command, obj, request.IdUzivatel, request.CheckDuplicity);
            //--------
            AfterOperation(MethodType.InsertUpdate);
        }
        #endregion
        #endregion

        #region Update
        /// <summary>
        /// Aktualizace zaznamu v dtb z datoveho objektu.
        /// Provede se kontrola vstupu, pri chybe dojde k vyvolani vyjimky.
        /// </summary>
        /// <param name="request">Datovy objekt</param>
        /// <param name="response">Odpoved v pripade chyby nebo varovani</param>
        /// <returns>Uspěch operace</returns>
        private void Update(ExecRecordRequest request, out ExecRecordResponse response)
        {
            // The pre-check receives a new service built with the parameterless constructor. It
            // therefore uses BaseDataAccess.DataAccess, not this instance's dataAccess.
            if ((response = new EditOperations().CheckBeforeModifyOperations(new ImpExpDefiniceService(), request)) != null) return;
            //--------------------------------------
            ImpExpDefinice obj = (ImpExpDefinice)request.Record;
            // A non-null response here means validation failed. The update is then skipped.
            if ((response = CheckBeforeUpdate(obj, request.IdUzivatel, response)) != null) return;
            //--------------------------------------
            DbCommand command = dataAccess.CreateCommandProc("proc_ImpExpDefiniceUpdate");
            dataAccess.CreateParameterReturn(command);
            dataAccess.CreateParameter(command, "ID_ImpExpDefinice", BaseDbType.UniqueIdentifier, ParameterDirection.Input, false, obj.IdRecord);
            dataAccess.CreateParameter(command, "ID_Zmenil", BaseDbType.UniqueIdentifier, ParameterDirection.Input, false, request.IdUzivatel);
            dataAccess.CreateParameterString(command, "Nazev", BaseDbType.String, 100, ParameterDirection.Input, false, obj.Nazev != null ? obj.Nazev : string.Empty);
            dataAccess.CreateParameterString(command, "Zdroj", BaseDbType.String, 255, ParameterDirection.Input, false, obj.Zdroj != null ? obj.Zdroj : string.Empty);
            dataAccess.CreateParameterString(command, "Cesta", BaseDbType.String, 255, ParameterDirection.Input, false, obj.Cesta != null ? obj.Cesta : string.Empty);
            dataAccess.CreateParameter(command, "Agenda", BaseDbType.Int32, ParameterDirection.Input, false, obj.Agenda);
            dataAccess.CreateParameter(command, "Komplet", BaseDbType.Boolean, ParameterDirection.Input, false, obj.Komplet);
            dataAccess.CreateParameterString(command, "Poznamka", BaseDbType.String, 4000, ParameterDirection.Input, false, obj.Poznamka != null ? obj.Poznamka : string.Empty);
            dataAccess.CreateParameter(command, "VcetneHlavicky", BaseDbType.Boolean, ParameterDirection.Input, false, obj.VcetneHlavicky);
            //--------
            command = ParameterModify(command, obj, MethodType.Update);
            //--------------------------------------
            response = new EditOperations(dataAccess).ExecInsertUpdate(this, command, obj, request.IdUzivatel, request.CheckDuplicity);
            //--------
            AfterOperation(MethodType.Update);
        }
        #endregion

        #region Delete
        /// <summary>
        /// Smazani zaznamu v dtb pro datovy objekt
        /// Provede se kontrola vstupu, pri chybe dojde k vyvolani vyjimky.
        /// </summary>
        /// <param name="request">Datovy objekt</param>
        /// <param name="response">Odpoved v pripade chyby nebo varovani</param>
        private void Delete(ExecRecordRequest request, out ExecRecordResponse response)
        {
            // Unlike Update, the pre-check here receives this instance.
            if ((response = new EditOperations().CheckBeforeModifyOperations(this, request)) != null) return;
            //--------------------------------------
            try
            {
                // Deletes by the id given in the request, not by any id on request.Record.
                DeleteById(request.IdRecordForExec, request.IdUzivatel);
                response = new ExecRecordResponse(ExecRecordResult.Ok);
            }
            catch (ExecTroublesException e)
            {
                // Troubles on dependent records are passed back in the response rather than
                // thrown.
                response = new ExecRecordResponse(ExecRecordResult.RecordHasSubTroubles, e.Troubles);
                return;
            }
            catch (Exception)
            {
                // Every other exception becomes an UnknowException result, and its details are not
                // returned.
                response = new ExecRecordResponse(ExecRecordResult.UnknowException);
                return;
            }
            //--------
            AfterOperation(MethodType.Delete);
        }
        #endregion

        /// <summary>
        /// Explicit interface implementation that only passes the call to the base class's
        /// GetEditRecords.
        /// </summary>
        System.Collections.Generic.List<BRILAVIO.BriroVio.Client.BaseObjects.EditRecord> BRILAVIO.BriroVio.Server.GlobalService.IAgendaService.GetEditRecords(System.Collections.Generic.List<System.Guid> x)
        {
            return base.GetEditRecords(x);
        }

        /// <summary>
        /// Explicit interface implementation that passes all three arguments unchanged to the base
        /// class's GetEditRecord.
        /// </summary>
        BRILAVIO.BriroVio.Client.BaseObjects.EditRecord BRILAVIO.BriroVio.Server.GlobalService.IAgendaService.GetEditRecord(System.Guid x, System.Guid y, bool z)
        {
            return base.GetEditRecord(x, y, z);
        }
    }
}
