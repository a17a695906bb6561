/*
 * Serves Pokrm records on the server: it reads them through stored procedures into Pokrm objects,
 * and it writes, deletes and restores them on request. ExecRecord is the entry point for changes.
 * It routes an ExecRecordRequest by its ExecType to the private Insert, Update or Delete, which
 * run their checks, build a procedure command on the shared dataAccess and hand it to
 * EditOperations. Get and GetRecords fill each object from a reader row, copy any user-defined
 * columns for agenda 33 and finish through AfterSelect, which sets the ID_Cena that
 * ParameterModify later reads on update. Related photos, groups and structured prices are loaded
 * by data packs whose ParentRecord is the given Pokrm.
 */
using System;
using System.Collections.Generic;
using BRILAVIO.BriroVio.Client.Global;
using BRILAVIO.BriroVio.Server.BaseDbObjects;
using System.Data.Common;
using System.Data;
using BRILAVIO.BriroVio.Client.BaseObjects;
using BRILAVIO.BriroVio.Server.GlobalService;
using BRILAVIO.BriroVio.Client.Catering;
using BRILAVIO.BriroVio.Server.BaseDbObjects.BaseClientObjects;

namespace BRILAVIO.BriroVio.Server.CateringService
{
    /// <summary>
    /// Služba pro práci zápisem evidence POKRM
    /// </summary>
    public class PokrmService : PokrmClient, IAgendaService
    {
        #region "--- Private members"
        
        /// <summary>
        /// Agenda number of this service. ID_Agenda returns it, and it is passed to the user-column
        /// lookup, to restore validation and to ExecInsert, so changing it changes all of these
        /// together.
        /// </summary>
        internal const int agendaId = 33;
        /// <summary>
        /// Data access on which every stored procedure command in this class is built. Either
        /// constructor sets it and the DataAccess property can replace it, so a replacement affects
        /// only commands built after that point.
        /// </summary>
        private BaseDataAccess dataAccess;

        #endregion


        #region "--- Overrided PokrmClient methods"

        /// <summary>
        /// Points a photo data pack at the given Pokrm as its parent, loads it and casts its Data.
        /// A null Data gives a null result.
        /// </summary>
        public override Fotografie GetFotografie(Pokrm pokrm)
        {
            Fotografie fotografie;

            FotografieCateringServerDataPack dataPack = new FotografieCateringServerDataPack();
            dataPack.ParentRecord = pokrm;
            dataPack.LoadData();
            fotografie = (Fotografie)dataPack.Data;

            return fotografie;
        }

        /// <summary>
        /// The empty list created first is replaced by the pack's Data, so the caller gets whatever
        /// the pack loaded, null included.
        /// </summary>
        public override List<SkupinaPokrmu> GetSkupinyPokrmu(Pokrm pokrm)
        {
            List<SkupinaPokrmu> list = new List<SkupinaPokrmu>();

            PokrmSkupinyPokrmuServerDataPack dataPack = new PokrmSkupinyPokrmuServerDataPack();
            dataPack.ParentRecord = pokrm;
            dataPack.LoadData();
            list = (List<SkupinaPokrmu>)dataPack.Data;

            return list;
        }

        /// <summary>
        /// As with the groups, the new CenaStrukturovana is replaced by the pack's Data after
        /// LoadData.
        /// </summary>
        public override CenaStrukturovana GetCenaStrukturovana(Pokrm pokrm)
        {
            CenaStrukturovana cena = new CenaStrukturovana();

            CenaStrukturovanaServerDataPack dataPack = new CenaStrukturovanaServerDataPack();
            dataPack.ParentRecord = pokrm;
            dataPack.LoadData();
            cena = (CenaStrukturovana)dataPack.Data;

            return cena;
        }

        /// <summary>
        /// Pokrmy zařazené do skupiny.
        /// </summary>
        internal List<Pokrm> GetBySkupinaPokrmu(SkupinaPokrmu skupinaPokrmu)
        {
            // Works in two steps: the link procedure yields only Pokrm IDs for the group's
            // IdRecord, then GetRecords loads the full objects in one further call. An empty group
            // passes an empty ID list to GetRecords.
            List<Guid> ids = new List<Guid>();
            DbCommand command = dataAccess.CreateCommandProc("proc_SkupinaPokrmuPokrmSelect");
            dataAccess.CreateParameter(command, "ID_Parent", BaseDbType.Guid, ParameterDirection.Input, false, skupinaPokrmu.IdRecord);
            dataAccess.ExecuteReader(command, delegate(RowDataReader reader) { ids.Add(reader.Get<Guid>("ID_Pokrm")); });
            return GetRecords(ids);
        }

        public override Guid GetPokrmId(string nazevPokrmu)
        {
            // new Guid() is Guid.Empty, which is returned when the name matches no row. With
            // several matching rows the callback overwrites idPokrm for each one, so the last row
            // read is returned.
            Guid idPokrm = new Guid();

            DbCommand command = dataAccess.CreateCommandProc("proc_SelectPokrmId");
            // The name is sent as a string parameter of length 100, the same length Nazev gets on
            // insert and update.
            dataAccess.CreateParameterString(command, "@qNazevPokrmu", BaseDbType.String, 100, ParameterDirection.Input, false, nazevPokrmu);
            dataAccess.ExecuteReader(command, 
                new RowDataReaderCallback(
                    delegate(RowDataReader dataReader)
                    {
                    idPokrm = dataReader.Get<Guid>("ID_Pokrm");
                    }));

            return idPokrm;
        }

        protected override Pokrm AfterSelect(Pokrm obj, MethodType typ, DbDataReader reader)
        {
            // Runs for each row read by Get and GetRecords, inside their own LockChanging and
            // UnlockChanging(false) calls, so the ID_Cena assignment here sits in a second, nested
            // pair.
            obj.LockChanging();
            // A NULL ID_Cena becomes Guid.Empty. ParameterModify treats Guid.Empty as no price to
            // pass on update.
            obj.ID_Cena = reader["ID_Cena"] != DBNull.Value ? (Guid)reader["ID_Cena"] : Guid.Empty;
            obj.UnlockChanging(false);
            return obj;
        }

        #endregion


        #region "--- Properties"

        public BaseDataAccess DataAccess
        {
            get { return dataAccess; }
            set { dataAccess = value; }
        }

        public int ID_Agenda
        {
            get { return agendaId; }
        }

        #endregion


        #region "--- Constructs"

        /// <summary>
        /// Konstruktor <see cref="PokrmService"/>
        /// </summary>
        public PokrmService()
            : base()
        {
            // Takes the static BaseDataAccess.DataAccess. The other constructor lets the caller
            // supply its own instance instead.
            dataAccess = BaseDataAccess.DataAccess;
        }
   
        /// <summary>
        /// Konstruktor <see cref="PokrmService"/>
        /// </summary>
        /// <param name="dataAccess">Instance <see cref="BaseDataAccess"/></param>
        public PokrmService(BaseDataAccess dataAccess)
            : base()
        {
            this.dataAccess = dataAccess;
        }

        #endregion
        

        #region "--- Public methods"
        
        #region " Database metody "

        /// <summary>
        /// Vykoná modifikační databázovou operaci.
        /// </summary>
        /// <param name="request">Instance <see cref="ExecRecordRequest">požadavku</see> na vykonání DB operace.</param>
        public override void ExecRecord(ExecRecordRequest request, out ExecRecordResponse response)
        {
            // Stays null when ExecType is none of Insert, Update and Delete, because the switch
            // has no default branch.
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
        /// Metoda slouží k vymazání záznamu v databázi v evidenci POKRM.
        /// </summary>
        /// <param name="id">ID mazaného záznamu.</param>
        /// <param name="idUzivatel">ID uživatele, který zahajuje modifikační operaci.</param>
        public override void DeleteById(Guid id, Guid idUzivatel)
        {
            // The delete checks run before any command is built, so a check that throws stops the
            // delete with nothing sent to the database.
            CheckBeforeDelete(id, idUzivatel);

            DbCommand command = this.dataAccess.CreateCommandProc("proc_PokrmDelete");
            // The return parameter is created before the input parameters, the same order that
            // both Insert methods and Update use.
            dataAccess.CreateParameterReturn(command);
            dataAccess.CreateParameter(command, "ID_Pokrm", BaseDbType.Guid, ParameterDirection.Input, false, id);
            dataAccess.CreateParameter(command, "ID_Zmenil", BaseDbType.Guid, ParameterDirection.Input, false, idUzivatel);

            EditOperations editOperation = new EditOperations(dataAccess);
            // A Pokrm built from the id alone is enough for ExecDelete here; the user reaches the
            // procedure as ID_Zmenil.
            editOperation.ExecDelete(command, new Pokrm(id), idUzivatel);
        }
        /// <summary>
        /// Metoda slouží k načtení záznamu v evidenci POKRM.
        /// </summary>
        /// <param name="id">ID požadovaného záznamu v evidenci POKRM.</param>
        /// <param name="idUzivatel">ID uživatele, který požaduje operaci.</param>
        /// <param name="history">Specifikuje se, zda operace probíhá nad historickými daty (true), nebo nad aktuálními daty (false).</param>
        /// <returns>Vrátí instanci objektu Pokrm.</returns>
        public override Pokrm Get(Guid id, Guid idUzivatel, bool history)
        {
            Pokrm pokrm;
            // With history true, id names a history row and the object's ID is read from
            // ID_HistPokrm instead of ID_Pokrm. RestoreRecord relies on this to read a deleted
            // record back.
            DbCommand command = this.dataAccess.CreateCommandProc("proc_PokrmSelect");
            dataAccess.CreateParameter(command, "ID_Pokrm", BaseDbType.Guid, ParameterDirection.Input, false, id);
            dataAccess.CreateParameter(command, "ID_Zmenil", BaseDbType.Guid, ParameterDirection.Input, false, idUzivatel);
            dataAccess.CreateParameter(command, "History", BaseDbType.Boolean, ParameterDirection.Input, false, history);

            List<Pokrm> pokrmList = new List<Pokrm>();
            // User-defined column names for this agenda. Only the keys are used below, to choose
            // which extra result columns are copied onto the object.
            Dictionary<string, bool> userCols = new CommonService().GetUzivatelskeSloupce(agendaId);

            dataAccess.ExecuteReader(command, delegate(DbDataReader reader)
            {
                RowDataReader dataReader = new RowDataReader(reader);

                // The loop continues only while both dataReader.ReadNext and reader.Read() are
                // true. ReadNext is tested first, so once it is false no further row is read.
                while (dataReader.ReadNext && reader.Read())
                {
                    // The change time, changer ID and changer name go into the constructor
                    // together with the history flag, before any other field is set.
                    pokrm = new Pokrm(dataReader.Get<Guid>(history ? "ID_HistPokrm" : "ID_Pokrm"), dataReader.Get<DateTime>("CasZmeny"), dataReader.Get<Guid>("ID_Zmenil"), dataReader.Get<string>("Zmenil"), history);
                    pokrm.LockChanging();
                    pokrm.Nazev = dataReader.Get<string>("Nazev");
                    pokrm.KjNaPorci = dataReader.Get<decimal?>("KjNaPorci");
                    pokrm.UpresneniNazvu = dataReader.Get<string>("UpresneniNazvu");
                    pokrm.DruhPokrmu = dataReader.Get<int>("DruhPokrmu");
                    pokrm.Stav = dataReader.Get<bool>("Stav");
                    pokrm.Poznamka = dataReader.Get<string>("Poznamka");
                    // Copies every result column whose name is a user-column key, together with
                    // its raw value, so a NULL in such a column arrives as DBNull.Value.
                    for (int i = 0; i < reader.FieldCount; i++)
                    {
                        if (userCols.ContainsKey(reader.GetName(i))) pokrm.AddUserColValue(reader.GetName(i), reader.GetValue(i));
                    }
                    pokrm = AfterSelect(pokrm, MethodType.Get, reader);
                    pokrm.UnlockChanging(false);
                    pokrmList.Add(pokrm);
                }
            });

            // Every row becomes an object but only the first is returned. When there is no row the
            // result is null, so callers such as RestoreRecord get null for a missing record.
            if (pokrmList.Count > 0)
                return pokrmList[0];
            else
                return null;
        }
        /// <summary>
        /// Metoda slouží k načtení záznamů v evidenci POKRM.
        /// </summary>
        /// <param name="idRecords">List ID požadovaných záznamů v evidenci POKRM.</param>
        /// <returns>Vrátí List instancí objektu Pokrm</returns>
        public override List<Pokrm> GetRecords(List<Guid> idRecords)
        {
            Pokrm pokrm;
            DbCommand command = this.dataAccess.CreateCommandProc("proc_PokrmSelectList");
            // CommonService.GetPodminka turns the ID list into one filter string, which is sent
            // with int.MaxValue as its length.
            dataAccess.CreateParameterString(command, "Podminka", BaseDbType.String, int.MaxValue, ParameterDirection.Input, false, new CommonService().GetPodminka(idRecords));
            Dictionary<string, bool> userCols = new CommonService().GetUzivatelskeSloupce(agendaId);

            List<Pokrm> pokrmList = new List<Pokrm>();
            dataAccess.ExecuteReader(command, delegate(DbDataReader reader)
            {
                // Ordinals are looked up once per result set so that each row is read by index. A
                // missing column makes GetOrdinal throw before any row is read.
                int indID_Pokrm = reader.GetOrdinal("ID_Pokrm");
                int indCasZmeny = reader.GetOrdinal("CasZmeny");
                int indID_Zmenil = reader.GetOrdinal("ID_Zmenil");
                int indZmenil = reader.GetOrdinal("Zmenil");
                int indNazev = reader.GetOrdinal("Nazev");
                int indKjNaPorci = reader.GetOrdinal("KjNaPorci");
                int indUpresneniNazvu = reader.GetOrdinal("UpresneniNazvu");
                int indDruhPokrmu = reader.GetOrdinal("DruhPokrmu");
                int indStav = reader.GetOrdinal("Stav");
                int indPoznamka = reader.GetOrdinal("Poznamka");

                RowDataReader dataReader = new RowDataReader(reader);

                while (dataReader.ReadNext && reader.Read())
                {
                    // The history flag is always false here, so this method builds only current
                    // records, never history ones.
                    pokrm = new Pokrm(dataReader.Get<Guid>(indID_Pokrm), dataReader.Get<DateTime>(indCasZmeny), dataReader.Get<Guid>(indID_Zmenil), dataReader.Get<string>(indZmenil), false);
                    pokrm.LockChanging();
                    pokrm.Nazev = dataReader.Get<string>(indNazev);
                    pokrm.KjNaPorci = dataReader.Get<decimal?>(indKjNaPorci);
                    pokrm.UpresneniNazvu = dataReader.Get<string>(indUpresneniNazvu);
                    pokrm.DruhPokrmu = dataReader.Get<int>(indDruhPokrmu);
                    pokrm.Stav = dataReader.Get<bool>(indStav);
                    pokrm.Poznamka = dataReader.Get<string>(indPoznamka);
                    for (int i = 0; i < reader.FieldCount; i++)
                    {
                        if (userCols.ContainsKey(reader.GetName(i))) pokrm.AddUserColValue(reader.GetName(i), reader.GetValue(i));
                    }
                    // AfterSelect still reads ID_Cena by name, so this procedure's result must
                    // also contain that column.
                    pokrm = AfterSelect(pokrm, MethodType.SelectList, reader);
                    pokrm.UnlockChanging(false);
                    pokrmList.Add(pokrm);
                }
            });

            // Empty when no row matches. The list follows the order the procedure returns, not the
            // order of idRecords.
            return pokrmList;
        }

        /// <summary>
        /// Metoda slouží k obnově smazaného záznamu v evidenci POKRM
        /// </summary>
        /// <param name="id">ID záznamu v evidenci POKRM v Historii</param>
        /// <param name="idUzivatel">ID uživatele, který provádí obnovu.</param>
        /// <param name="restoreResult">Instance <see cref="ExecRestoreRecordResult">výsledku</see> obnovy záznamu.</param>
        /// <param name="subItems">Seznam záznamů vázaných relacemi FK</param>
        public override void RestoreRecord(Guid id, Guid idUzivatel, out ExecRestoreRecordResult restoreResult, out List<string> subItems)
        {
            Guid idPokrm;
            // Here id is the record's ID; the validation also yields idPokrm, the history record's
            // ID under which the record is read back from history. On failure restoreResult is already set
            // by the check and subItems is null.
            if (!new EditOperations().IsValidRestoreRecord(agendaId, id, idUzivatel, out restoreResult, out idPokrm))
            {
                subItems = null;
                return;
            }

            //Získání obnovovaného záznamu z historie.
            Pokrm newPokrm = Get(idPokrm, idUzivatel, true);

            //Získání závislých n:n vazeb
            List<IServerEmbeddedDataPack> embDataPack = new EditOperations().GetRestoreRecordDataPacks(newPokrm, out subItems);
            // If GetRestoreRecordDataPacks lists any item, the restore stops with Troubles and
            // nothing is inserted. That list stays in subItems for the caller.
            if (subItems.Count > 0)
            {
                restoreResult = ExecRestoreRecordResult.Troubles;
                return;
            }

            try
            {
                // CopyId gives the history copy the original id before the insert, so the restored
                // record gets back its former ID rather than the history ID it was read under.
                Insert((Pokrm)newPokrm.CopyId(id), idUzivatel, embDataPack);
                subItems = null;
                restoreResult = ExecRestoreRecordResult.Ok;
            }
            catch (Exception e)
            {
                // Only an exception whose message is exactly "Duplicity" maps to the Duplicity
                // result. Any other is raised again as a new Exception that carries only the
                // message.
                if (e.Message == "Duplicity")
                {
                    restoreResult = ExecRestoreRecordResult.Duplicity;
                    subItems = null;
                    return;
                }
                else
                {
                    throw new Exception(e.Message);
                }
            }
        }
        #endregion
        #endregion

        #region "--- Private help methods"

        /// <summary>
        /// Metoda slouží k uložení editovaného záznamu v evidenci POKRM, který neexistuje v databázi.
        /// </summary>
        /// <param name="obj">Instance <see cref="Pokrm">objektu</see> editovaného záznamu.</param>
        /// <param name="idUzivatel">ID uživatele, který požaduje záznam uložit.</param>
        private void Insert(Pokrm obj, Guid idUzivatel, List<IServerEmbeddedDataPack> serverEmbDataPack)
        {
            // This overload is called only by RestoreRecord. It runs the form of CheckBeforeInsert
            // that returns nothing and passes the restored embedded packs on to ExecInsert.
            CheckBeforeInsert(obj, idUzivatel);

            DbCommand command = dataAccess.CreateCommandProc("proc_PokrmInsert");
            dataAccess.CreateParameterReturn(command);
            dataAccess.CreateParameter(command, "ID_Pokrm", BaseDbType.Guid, ParameterDirection.Input, false, obj.IdRecord);
            dataAccess.CreateParameter(command, "ID_Zmenil", BaseDbType.Guid, ParameterDirection.Input, false, idUzivatel);
            // Null strings are sent as empty strings. The lengths 100, 1000 and 4000 match those
            // in the request-based Insert and in Update.
            dataAccess.CreateParameterString(command, "Nazev", BaseDbType.String, 100, ParameterDirection.Input, false, obj.Nazev == null ? string.Empty : obj.Nazev);
            // KjNaPorci is the only parameter here given true in that argument, matching its
            // nullable decimal? type.
            dataAccess.CreateParameter(command, "KjNaPorci", BaseDbType.Decimal, ParameterDirection.Input, true, obj.KjNaPorci);
            dataAccess.CreateParameterString(command, "UpresneniNazvu", BaseDbType.String, 1000, ParameterDirection.Input, false, obj.UpresneniNazvu == null ? string.Empty : obj.UpresneniNazvu);
            dataAccess.CreateParameter(command, "DruhPokrmu", BaseDbType.Int32, ParameterDirection.Input, false, obj.DruhPokrmu);
            dataAccess.CreateParameter(command, "Stav", BaseDbType.Boolean, ParameterDirection.Input, false, obj.Stav);
            dataAccess.CreateParameterString(command, "Poznamka", BaseDbType.String, 4000, ParameterDirection.Input, false, obj.Poznamka == null ? string.Empty : obj.Poznamka);
            // ObnovaZaznamu is added only on this restore path, set to true. The request-based
            // Insert does not send it.
            dataAccess.CreateParameter(command, "ObnovaZaznamu", BaseDbType.Boolean, ParameterDirection.Input, false, true);
            
            // With MethodType.Commit, ParameterModify adds nothing, because it acts only on
            // Update.
            command = ParameterModify(command, obj, MethodType.Commit);

            EditOperations editOperation = new EditOperations(dataAccess);
            editOperation.ExecInsert(agendaId, command, obj, idUzivatel, serverEmbDataPack);
            AfterOperation(MethodType.Commit);
        }

        /// <summary>
        /// Metoda slouží k uložení editovaného záznamu v evidenci POKRM, který neexistuje v databázi.
        /// </summary>
        /// <param name="request">Instance <see cref="ExecRecordRequest">požadavku</see> na vykonání DB operace.</param>
        /// <param name="response">Odpověď na provedenou DB operaci.</param>
        private void Insert(ExecRecordRequest request, out ExecRecordResponse response)
        {
            Pokrm obj = (Pokrm)request.Record;
            response = null;

            // CheckBeforeInsert receives the still-null response. A non-null result ends the
            // insert before any command is built and goes back to the caller unchanged.
            if ((response = CheckBeforeInsert(obj, request.IdUzivatel, response)) != null) 
                return;

            DbCommand command = dataAccess.CreateCommandProc("proc_PokrmInsert");
            dataAccess.CreateParameterReturn(command);
            dataAccess.CreateParameter(command, "ID_Pokrm", BaseDbType.Guid, ParameterDirection.Input, false, obj.IdRecord);
            dataAccess.CreateParameter(command, "ID_Zmenil", BaseDbType.Guid, ParameterDirection.Input, false, request.IdUzivatel);
            dataAccess.CreateParameterString(command, "Nazev", BaseDbType.String, 100, ParameterDirection.Input, false, obj.Nazev == null ? string.Empty : obj.Nazev);
            dataAccess.CreateParameter(command, "KjNaPorci", BaseDbType.Decimal, ParameterDirection.Input, true, obj.KjNaPorci);
            dataAccess.CreateParameterString(command, "UpresneniNazvu", BaseDbType.String, 1000, ParameterDirection.Input, false, obj.UpresneniNazvu == null ? string.Empty : obj.UpresneniNazvu);
            dataAccess.CreateParameter(command, "DruhPokrmu", BaseDbType.Int32, ParameterDirection.Input, false, obj.DruhPokrmu);
            dataAccess.CreateParameter(command, "Stav", BaseDbType.Boolean, ParameterDirection.Input, false, obj.Stav);
            dataAccess.CreateParameterString(command, "Poznamka", BaseDbType.String, 4000, ParameterDirection.Input, false, obj.Poznamka == null ? string.Empty : obj.Poznamka);

            command = ParameterModify(command, obj, MethodType.InsertUpdate);

            EditOperations editOperation = new EditOperations(dataAccess);
            // ExecInsertUpdate gets this service and the request's CheckDuplicity flag, and its
            // result becomes the response returned to the caller.
            response = editOperation.ExecInsertUpdate(this, command, obj, request.IdUzivatel, request.CheckDuplicity);

            // AfterOperation runs once ExecInsertUpdate returns, whatever response it produced.
            AfterOperation(MethodType.InsertUpdate);
        }


        /// <summary>
        /// Metoda slouží k aktualizaci záznamu v evidenci POKRM, který existuje v databázi
        /// </summary>
        /// <param name="request">Instance <see cref="ExecRecordRequest">požadavku</see> na vykonání DB operace.</param>
        private void Update(ExecRecordRequest request, out ExecRecordResponse response)
        {
            // Update runs two checks in order: first the common modify check, then
            // CheckBeforeUpdate. The first non-null response ends the update before any command is
            // built.
            if ((response = new EditOperations().CheckBeforeModifyOperations(new PokrmService(), request)) != null) return;

            Pokrm obj = (Pokrm)request.Record;
            if ((response = CheckBeforeUpdate(obj, request.IdUzivatel, response)) != null) 
                return;

            DbCommand command = dataAccess.CreateCommandProc("proc_PokrmUpdate");
            dataAccess.CreateParameterReturn(command);
            dataAccess.CreateParameter(command, "ID_Pokrm", BaseDbType.Guid, ParameterDirection.Input, false, obj.IdRecord);
            dataAccess.CreateParameter(command, "ID_Zmenil", BaseDbType.Guid, ParameterDirection.Input, false, request.IdUzivatel);
            dataAccess.CreateParameterString(command, "Nazev", BaseDbType.String, 100, ParameterDirection.Input, false, obj.Nazev == null ? string.Empty : obj.Nazev);
            dataAccess.CreateParameter(command, "KjNaPorci", BaseDbType.Decimal, ParameterDirection.Input, true, obj.KjNaPorci);
            dataAccess.CreateParameterString(command, "UpresneniNazvu", BaseDbType.String, 1000, ParameterDirection.Input, false, obj.UpresneniNazvu == null ? string.Empty : obj.UpresneniNazvu);
            dataAccess.CreateParameter(command, "DruhPokrmu", BaseDbType.Int32, ParameterDirection.Input, false, obj.DruhPokrmu);
            dataAccess.CreateParameter(command, "Stav", BaseDbType.Boolean, ParameterDirection.Input, false, obj.Stav);
            dataAccess.CreateParameterString(command, "Poznamka", BaseDbType.String, 4000, ParameterDirection.Input, false, obj.Poznamka == null ? string.Empty : obj.Poznamka);

            // ParameterModify acts only for Update, so this is the one path where it may add
            // Id_Cena.
            command = ParameterModify(command, obj, MethodType.Update);

            EditOperations editOperation = new EditOperations(dataAccess);
            response = editOperation.ExecInsertUpdate(this, command, obj, request.IdUzivatel, request.CheckDuplicity);

            AfterOperation(MethodType.Update);
        }

        private void Delete(ExecRecordRequest request, out ExecRecordResponse response)
        {
            // Delete runs the same common modify check as Update before it calls DeleteById.
            if ((response = new EditOperations().CheckBeforeModifyOperations(this, request)) != null) return;
            try
            {
                DeleteById(request.IdRecordForExec, request.IdUzivatel);
                response = new ExecRecordResponse(ExecRecordResult.Ok);
            }
            catch (ExecTroublesException ex)
            {
                // An ExecTroublesException raised during the delete becomes a Troubles response
                // that carries its Troubles list.
                response = new ExecRecordResponse(ExecRecordResult.Troubles, ex.Troubles);
                return;
            }
            catch (Exception)
            {
                // Any other exception becomes a plain Error response, and its details are not
                // passed on.
                response = new ExecRecordResponse(ExecRecordResult.Error);
                return;
            }
            // Reached only after a successful delete, because both catch blocks return first.
            AfterOperation(MethodType.Delete);
        }

        /// <summary>
        /// Metoda přenastaví konektory pro práci s databází.
        /// </summary>
        /// <param name="command">Instance <see cref="DbCommand"/></param>
        /// <param name="obj">Editovaný objekt.</param>
        /// <param name="typ">Typ metody.</param>
        /// <returns>Vrátí instanci <see cref="DbCommand"/>.</returns>
        protected override DbCommand ParameterModify(DbCommand command, Pokrm obj, MethodType typ)
        {
            // com and command refer to the same object, so parameters added to command below
            // appear on the command that is returned.
            DbCommand com = command;

            if (typ == MethodType.Update)
            {
                foreach (EmbeddedDataPack dp in obj.EmbeddedDataPacks)
                {
                    // Example: an update whose embedded packs include a CenaStrukturovanaDataPack
                    // with null Data, on a Pokrm whose ID_Cena was read as a non-empty GUID, gets
                    // an extra Id_Cena input parameter. If ID_Cena is Guid.Empty or the pack holds
                    // data, nothing is added.
                    if (dp is CenaStrukturovanaDataPack && dp.Data == null && obj.ID_Cena != Guid.Empty)
                    {
                        dataAccess.CreateParameter(command, "Id_Cena", BaseDbType.Guid, ParameterDirection.Input, false, obj.ID_Cena);
                    }
                }
            }

            return com;
        }

        #region "--- Načtení objektů připravených pro službu"

        /// <summary>
        /// Metoda pro načtení objektu POKRM as ENTITY ancestor pro jednotné volání 
        /// </summary>
        /// <returns><see cref="EditRecord">Entita Vazba</see></returns>
        List<EditRecord> IAgendaService.GetEditRecords(List<Guid> ListID)
        {
            // Both interface members forward to the base class, so the agenda-level calls and the
            // typed calls share one implementation.
            return base.GetEditRecords(ListID);
        }

        /// <summary>
        /// Metoda pro načtení objektu POKRM jako ENTITY ancestor pro jednotné volání 
        /// </summary>
        /// <returns><see cref="EditRecord">Entita Vazba</see></returns>
        EditRecord IAgendaService.GetEditRecord(Guid id, Guid idUzivatel, bool history)
        {
            return base.GetEditRecord(id, idUzivatel, history);
        }

        #endregion


        #endregion
    }
}
