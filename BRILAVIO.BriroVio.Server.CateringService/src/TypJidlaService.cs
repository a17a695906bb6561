/*
 * Reads, writes, deletes and restores records of the TypJidla agenda through stored procedures,
 * and exposes them to the agenda framework through IAgendaService. ExecRecord routes each request
 * to the private Insert, Update or Delete. Each of these runs the validation hooks first, then
 * builds the procedure command and passes it through ParameterModify before EditOperations
 * executes it. Get and GetRecords map each result row onto a TypJidla, including user-defined
 * columns, and finish it with AfterSelect. Every database call goes through the shared dataAccess
 * field, which is set by a constructor or the DataAccess property.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.Common;
using System.Linq;
using BRILAVIO.BriroVio.Client.BaseObjects;
using BRILAVIO.BriroVio.Client.Catering;
using BRILAVIO.BriroVio.Client.Global;
using BRILAVIO.BriroVio.Server.BaseDbObjects;
using BRILAVIO.BriroVio.Server.BaseDbObjects.BaseClientObjects;
using BRILAVIO.BriroVio.Server.GlobalService;

namespace BRILAVIO.BriroVio.Server.CateringService
{
    /// <summary>
    /// Služba pro <see cref="TypJidlaClient"/>
    /// </summary>
    public class TypJidlaService : BRILAVIO.BriroVio.Client.Catering.TypJidlaClient, IAgendaService
    {
        #region ### Promenne ###
        /// <summary>
        /// Agenda key returned by ID_Agenda and also passed to the user-column lookup, restore
        /// validation and EditOperations.ExecInsert, so all of these refer to the same agenda.
        /// </summary>
        private const int agendaId = 35;

        /// <summary>
        /// Database access used by every command this class builds, including the private
        /// uniqueness and usage checks.
        /// </summary>
        private BaseDataAccess dataAccess;
        #endregion

        /// <summary>
        /// Vraci seznam vydejnen na kterych se jidlo vari
        /// </summary>
        /// <param name="vydejna">typ jidla</param>
        /// <returns>seznam vydejen</returns>
        public override List<Vydejna> GetVydejny(TypJidla vydejna)
        {
            // This empty list is replaced by the loaded data below, so the caller gets whatever
            // the data pack holds, or null if its Data is null.
            List<Vydejna> stav = new List<Vydejna>();

            TypJidlaVydejnyServerDataPack vysdp = new TypJidlaVydejnyServerDataPack();
            // The data pack loads the rows belonging to this parent record, so ParentRecord must
            // be set before LoadData.
            vysdp.ParentRecord = vydejna;
            vysdp.LoadData();
            // The cast throws if the data pack returns something other than a List<Vydejna>.
            stav = (List<Vydejna>)vysdp.Data;

            return stav;
        }

        /// <summary>
        /// Vraci strukturovanou cenu typu jidla
        /// </summary>
        /// <param name="typJidla">typ jidla</param>
        /// <returns>strukturovana cena</returns>
        public override CenaStrukturovana GetCenaStrukturovana(TypJidla typJidla)
        {
            CenaStrukturovana result = new CenaStrukturovana();

            // Uses the same parent-record loading pattern as GetVydejny, here for the structured
            // price of the given meal type.
            CenaStrukturovanaServerDataPack cssdp = new CenaStrukturovanaServerDataPack();
            cssdp.ParentRecord = typJidla;
            cssdp.LoadData();
            result = (CenaStrukturovana)cssdp.Data;

            return result;
        }

        /// <summary>
        /// Metody umožnující doplnit kontrolu před vložením nového záznamu (vhodné zejména při použití transakçí, kdy již neppůjde zastavit běh programu)
        /// </summary>
        /// <param name="obj">objekt</param>
        /// <param name="idUzivatel">identifikator uzivatele</param>
        /// <param name="response">response z CheckBeforInsert metody</param>
        /// <returns>response</returns>
        protected override ExecRecordResponse CheckBeforeInsert(TypJidla obj, Guid idUzivatel, ExecRecordResponse response)
        {
            // Uniqueness is checked only when a DruhJidla is assigned, because its IdRecord is
            // part of the check; the record's own IdRecord is passed so that the record itself can
            // be excluded by the procedure.
            if (obj != null && obj.DpDruhJidla != null)
            {
                // A new service instance is created for the check; its default constructor takes
                // BaseDataAccess.DataAccess rather than this instance's dataAccess.
                TypJidlaService typJidlaService = new TypJidlaService();
                if (!typJidlaService.IsTypJidlaUnique(obj.Kod, obj.DpDruhJidla.IdRecord, obj.IdRecord))
                {
                    response = new ExecRecordResponse(ExecRecordResult.ZAZNAM_SE_NENACHAZI);
                }
            }

            // A changed DruhJidla is refused once the meal type is used in a menu. This result
            // overwrites the response from the uniqueness check, and both failures produce the
            // same ZAZNAM_SE_NENACHAZI result.
            if (obj != null && obj.DpDruhJidla != null && obj.DpDruhJidla.Changed)
            {
                TypJidlaService typJidlaService = new TypJidlaService();
                if (typJidlaService.IsTypJidlaInJidelnicek(obj.IdRecord))
                {
                    response = new ExecRecordResponse(ExecRecordResult.ZAZNAM_SE_NENACHAZI);
                }
            }

            // Returns the incoming response unchanged when both checks pass. Callers pass null and
            // continue only when the result is still null.
            return response;
        }

        /// <summary>
        /// Metody umožnující doplnit kontrolu před editací záznamu (vhodné zejména při použití transakçí, kdy již neppůjde zastavit běh programu)
        /// </summary>
        /// <param name="obj">objekt</param>
        /// <param name="idUzivatel">identifikator uzivatele</param>
        /// <param name="response">response z CheckBeforInsert metody</param>
        /// <returns>response</returns>
        protected override ExecRecordResponse CheckBeforeUpdate(TypJidla obj, Guid idUzivatel, ExecRecordResponse response)
        {
            // Applies the same two checks as CheckBeforeInsert, so a rule changed there likely
            // needs the same change here.
            if (obj != null && obj.DpDruhJidla != null)
            {
                TypJidlaService typJidlaService = new TypJidlaService();
                if (!typJidlaService.IsTypJidlaUnique(obj.Kod, obj.DpDruhJidla.IdRecord, obj.IdRecord))
                {
                    response = new ExecRecordResponse(ExecRecordResult.ZAZNAM_SE_NENACHAZI);
                }
            }

            if (obj != null && obj.DpDruhJidla != null && obj.DpDruhJidla.Changed)
            {
                TypJidlaService typJidlaService = new TypJidlaService();
                if (typJidlaService.IsTypJidlaInJidelnicek(obj.IdRecord))
                {
                    response = new ExecRecordResponse(ExecRecordResult.ZAZNAM_SE_NENACHAZI);
                }
            }

            // A non-null result makes Update return before any command is built.
            return response;
        }

        /// <summary>
        /// Metody umožnující modifikovat objekt po načtení ze select metody. Pracuje i nad objektem typ.idGui, může tedy v potomcích přidávat vlasní metody na úpravu dat
        /// </summary>
        /// <param name="obj">modifikovaný objekt</param>
        /// <param name="typ">typ metody, která data načítá</param>
        /// <param name="reader">právě načítající record set</param>
        /// <returns>modifikovaný objekt</returns>
        protected override TypJidla AfterSelect(TypJidla obj, MethodType typ, DbDataReader reader)
        {
            // The ID_Cena assignment is placed between LockChanging and UnlockChanging, matching
            // how Get and GetRecords fill the other properties.
            obj.LockChanging();

            // A database NULL becomes Guid.Empty, which ParameterModify treats as "no price id".
            // The result set must contain an ID_Cena column for this read to work.
            obj.ID_Cena = reader["ID_Cena"] != DBNull.Value ? (Guid)reader["ID_Cena"] : System.Guid.Empty;

            obj.UnlockChanging();

            return obj;
        }

        /// <summary>
        /// Metoda umožnující upravit připravený příkaz před spuštění příkazu
        /// </summary>
        /// <param name="command">vstupní sql příkaz</param>
        /// <param name="typ">typ metody</param>
        /// <returns>modifikovaný sql příkaz</returns>
        protected override DbCommand ParameterModify(DbCommand command, TypJidla obj, MethodType typ)
        {
            // The same command object is returned; parameters are only added to it.
            DbCommand result = command;

            switch (typ)
            {
                // Restore and Insert add the same parameter. Update and every other method type
                // leave the command as built.
                case MethodType.Restore:
                    foreach (EmbeddedDataPack edp in obj.EmbeddedDataPacks)
                    {
                        // Adds Id_Cena only when the object carries a CenaStrukturovanaDataPack
                        // whose Data was not loaded and a price id is known. Example: a record
                        // read by Get gets ID_Cena from AfterSelect; if its price pack stays
                        // empty, that existing id is sent to the procedure. If there are several
                        // such packs, the parameter is added once per pack.
                        if (edp is CenaStrukturovanaDataPack && edp.Data == null && obj.ID_Cena != System.Guid.Empty)
                        {
                            dataAccess.CreateParameter(command, "Id_Cena", BaseDbType.Guid, ParameterDirection.Input, false, obj.ID_Cena);
                        }
                    }
                    break;
                case MethodType.Insert:
                    foreach (EmbeddedDataPack edp in obj.EmbeddedDataPacks)
                    {
                        if (edp is CenaStrukturovanaDataPack && edp.Data == null && obj.ID_Cena != System.Guid.Empty)
                        {
                            dataAccess.CreateParameter(command, "Id_Cena", BaseDbType.Guid, ParameterDirection.Input, false, obj.ID_Cena);
                        }
                    }
                    break;
            }

            return result;
        }

        #region ### Pomocné metody ###

        /// <summary>
        /// Zjišťuje jestli kód již v typ jídla existuje
        /// </summary>
        /// <param name="kod">kod</param>
        /// <param name="idDruhJidla">ID_DruhJidla</param>
        /// <param name="idRecord">ID_TypJidla</param>
        /// <returns>true - existuje / false - neexistuje</returns>
        private bool IsTypJidlaUnique(string kod, Guid idDruhJidla, Guid idRecord)
        {
            // Defaults to unique, so a procedure that returns nothing does not block the save.
            bool result = true;

            DbCommand procCommand = dataAccess.CreateCommandProc("proc_TypJidlaIsUnique");
            // The code is sent with size 100, while Insert and Update send Kod with size 5.
            dataAccess.CreateParameterString(procCommand, "qKod", BaseDbType.String, 100, ParameterDirection.Input, false, kod);
            dataAccess.CreateParameter(procCommand, "qIdDruhJidla", BaseDbType.Guid, ParameterDirection.Input, false, idDruhJidla);
            dataAccess.CreateParameter(procCommand, "qIdRecord", BaseDbType.Guid, ParameterDirection.Input, false, idRecord);

            dataAccess.ExecuteReader(procCommand, dataReader =>
            {
                // Stores the "isUnique" column returned by proc_TypJidlaIsUnique.
                result = dataReader.Get<bool>("isUnique");
            });

            return result;
        }

        /// <summary>
        /// Zjišťuje jestli je typ jídla použit v jídelníčku
        /// </summary>
        /// <returns>true - použit / false - nepoužit</returns>
        private bool IsTypJidlaInJidelnicek(Guid IdRecord)
        {
            // Defaults to "not used", so an empty result lets a DruhJidla change through.
            bool result = false;

            DbCommand procCommand = dataAccess.CreateCommandProc("proc_TypJidlaIsInJidelnicek");
            // The Guid is passed through CreateParameterString with size 100, declared as
            // BaseDbType.Guid.
            dataAccess.CreateParameterString(procCommand, "iIdTypJidla", BaseDbType.Guid, 100, ParameterDirection.Input, false, IdRecord);

            dataAccess.ExecuteReader(procCommand, dataReader =>
            {
                result = dataReader.Get<bool>("IsInJidelnicek");
            });

            return result;
        }

        #endregion

        #region ### IAgendaService ###
        /// <summary>
        /// Pristup k databazi
        /// </summary>
        public BaseDataAccess DataAccess
        {
            get { return this.dataAccess; }
            // Replacing this after construction redirects every later command of this instance,
            // but not the separate TypJidlaService instances created inside the check methods.
            set { dataAccess = value; }
        }

        /// <summary>
        /// kod agendy
        /// </summary>
        public int ID_Agenda
        {
            get { return agendaId; }
        }
        #endregion

        #region ### Konstruktory ###

        /// <summary>
        /// Konstruktor služby
        /// </summary>
        public TypJidlaService()
        {
            // Uses the shared default connection from BaseDataAccess. This constructor is also
            // what the validation code uses when it creates helper instances.
            this.dataAccess = BaseDataAccess.DataAccess;
        }

        /// <summary>
        /// Konstruktor služby
        /// </summary>
        /// <param name="dataAccess">připojení k databázi</param>
        public TypJidlaService(BaseDataAccess dataAccess)
        {
            this.dataAccess = dataAccess;
        }
        #endregion

        #region ### Provedení operací ###
        /// <summary>
        /// Provádí operace nad dany objektem (INSERT,UPDATE,DELETE)
        /// </summary>
        /// <param name="request">ExecRecordRequest</param>
        public override void ExecRecord(ExecRecordRequest request, out ExecRecordResponse response)
        {
            // Response stays null for any ExecType other than INSERT, UPDATE or DELETE.
            response = null;
            switch (request.ExecType)
            {
                case ExecRecordType.INSERT:
                    this.Insert(request, out response);
                    break;
                case ExecRecordType.UPDATE:
                    this.Update(request, out response);
                    break;
                case ExecRecordType.DELETE:
                    this.Delete(request, out response);
                    break;
            }
        }

        /// <summary>
        /// Smaže záznam se zadaným id
        /// </summary>
        /// <param name="id">id TypJidla</param>
        public override void DeleteById(Guid id, Guid idUzivatel)
        {
            // Runs the delete check before anything is built. Its return value is not used here,
            // so it can only stop the delete by throwing.
            this.CheckBeforeDelete(id, idUzivatel);

            DbCommand spCommand = dataAccess.CreateCommandProc("proc_TypJidlaDelete");
            // Adds the return-value parameter, which EditOperations reads after execution.
            dataAccess.CreateParameterReturn(spCommand);
            dataAccess.CreateParameter(spCommand, "ID_TypJidla", BaseDbType.Guid, ParameterDirection.Input, false, id);
            dataAccess.CreateParameter(spCommand, "ID_Zmenil", BaseDbType.Guid, ParameterDirection.Input, false, idUzivatel);

            EditOperations operations = new EditOperations(dataAccess);
            // Only the id is known here, so a TypJidla is constructed from it for ExecDelete.
            // Exceptions propagate to the private Delete, which turns them into responses.
            operations.ExecDelete(spCommand, new TypJidla(id), idUzivatel);
        }

        /// <summary>
        /// Načte záznam z tabulky
        /// </summary>
        /// <param name="id">id záznamu</param>
        public override TypJidla Get(Guid id, Guid idUzivatel, bool history)
        {
            // The History flag selects live data or a history row; RestoreRecord uses true with a
            // history id.
            DbCommand spCommand = dataAccess.CreateCommandProc("proc_TypJidlaSelect");
            dataAccess.CreateParameter(spCommand, "ID_TypJidla", BaseDbType.Guid, ParameterDirection.Input, false, id);
            dataAccess.CreateParameter(spCommand, "ID_Zmenil", BaseDbType.Guid, ParameterDirection.Input, false, idUzivatel);
            dataAccess.CreateParameter(spCommand, "History", BaseDbType.Boolean, ParameterDirection.Input, false, history);

            TypJidla current = null;
            List<TypJidla> TypJidlaCol = new List<TypJidla>();
            // Names of user-defined columns for this agenda; only matching result columns are
            // copied onto the object.
            Dictionary<string, bool> usercolumns = new CommonService().GetUzivatelskeSloupce(agendaId);
            dataAccess.ExecuteReader(spCommand, reader =>
            {
                RowDataReader dataReader = new RowDataReader(reader);

                // Rows are read while both the RowDataReader allows more and the underlying reader
                // has a row.
                while (dataReader.ReadNext && reader.Read())
                {
                    // In history mode the row key comes from ID_HistTypJidla instead of
                    // ID_TypJidla.
                    current = new TypJidla(dataReader.Get<Guid>(history ? "ID_HistTypJidla" : "ID_TypJidla"), dataReader.Get<DateTime>("CasZmeny"), dataReader.Get<Guid>("ID_Zmenil"), dataReader.Get<string>("Zmenil"), history);

                    current.LockChanging();

                    current.Kod = dataReader.Get<string>("Kod");
                    current.Popis = dataReader.Get<string>("Popis");
                    // A NULL ID_DruhJidla gives a null DpDruhJidla; otherwise the full DruhJidla
                    // is loaded by a separate service call for each row.
                    current.DpDruhJidla = dataReader.Get<Guid?>("ID_DruhJidla") == null ? null : new DruhJidlaService().Get(dataReader.Get<Guid>("ID_DruhJidla"), System.Guid.Empty, false);
                    current.Stav = dataReader.Get<bool>("Stav");
                    current.Poznamka = dataReader.Get<string>("Poznamka");

                    // Copies every result column whose name is among the agenda's user columns, so
                    // new user columns need no code change here.
                    for (int i = 0; i < reader.FieldCount; i++)
                    {
                        if (usercolumns.ContainsKey(reader.GetName(i)))
                        {
                            current.AddUserColValue(reader.GetName(i), reader.GetValue(i));
                        }
                    }

                    // AfterSelect still sees the current row, which is how it reads ID_Cena.
                    current = AfterSelect(current, MethodType.Select, reader);

                    current.UnlockChanging();
                    TypJidlaCol.Add(current);
                }
            });

            // Every row is mapped, but only the first is returned; null means no record was found.
            return TypJidlaCol.Count > 0 ? TypJidlaCol[0] : null;
        }

        /// <summary>
        /// Načte seznam objektů typu TypJidla
        /// (pokud je prázdný seznam idRecords, načtou se všechny záznamy)
        /// </summary>
        /// <param name="idRecords">seznam ID načítaných záznamů - pokud je prázdný seznam idRecords, načtou se všechny záznamy </param>
        public override List<TypJidla> GetRecords(List<Guid> idRecords)
        {
            DbCommand spCommand = dataAccess.CreateCommandProc("proc_TypJidlaSelectList");
            // CommonService.GetPodminka turns the id list into the procedure's condition. Per the
            // summary above, an empty list loads every record.
            dataAccess.CreateParameterString(spCommand, "Podminka", BaseDbType.String, Int32.MaxValue, ParameterDirection.Input, false, new CommonService().GetPodminka(idRecords));

            Dictionary<string, bool> usercolumns = new CommonService().GetUzivatelskeSloupce(agendaId);

            List<TypJidla> result = new List<TypJidla>();

            dataAccess.ExecuteReader(spCommand, reader =>
            {
                TypJidla current = null;
                // Column ordinals are resolved once per reader and reused for every row, unlike
                // Get, which looks up columns by name.
                int idTypJidla = reader.GetOrdinal("ID_TypJidla");
                int casZmeny = reader.GetOrdinal("CasZmeny");
                int idZmenil = reader.GetOrdinal("ID_Zmenil");
                int zmenil = reader.GetOrdinal("Zmenil");
                int kod = reader.GetOrdinal("Kod");
                int popis = reader.GetOrdinal("Popis");
                int idDruhJidla = reader.GetOrdinal("ID_DruhJidla");
                int stav = reader.GetOrdinal("Stav");
                int pozn = reader.GetOrdinal("Poznamka");

                RowDataReader dataReader = new RowDataReader(reader);

                while (dataReader.ReadNext && reader.Read())
                {
                    current = new TypJidla(dataReader.Get<Guid>(idTypJidla), dataReader.Get<DateTime>(casZmeny), dataReader.Get<Guid>(idZmenil), dataReader.Get<string>(zmenil), false);

                    current.LockChanging();

                    current.Kod = dataReader.Get<string>(kod);
                    current.Popis = dataReader.Get<string>(popis);
                    // Each non-null DruhJidla id causes a separate DruhJidlaService().Get call, so
                    // the number of extra queries grows with the number of rows.
                    current.DpDruhJidla = dataReader.Get<Guid?>(idDruhJidla) == null ? null : new DruhJidlaService().Get(dataReader.Get<Guid>(idDruhJidla), System.Guid.Empty , false);
                    current.Stav = dataReader.Get<bool>(stav);
                    current.Poznamka = dataReader.Get<string>(pozn);

                    for (int i = 0; i < reader.FieldCount; i++)
                    {
                        if (usercolumns.ContainsKey(reader.GetName(i)))
                        {
                            current.AddUserColValue(reader.GetName(i), reader.GetValue(i));
                        }
                    }

                    // Marked SelectList so AfterSelect can tell a list load from a single Get.
                    current = AfterSelect(current, MethodType.SelectList, reader);

                    current.UnlockChanging();
                    result.Add(current);
                }
            });

            return result;
        }

        /// <summary>
        /// metoda pro provedení obnovy záznamu z historie
        /// </summary>
        /// <param name="id">ID_HistTypJidla (ID obnovovaného záznamu z historie)</param>
        public override void RestoreRecord(Guid id, Guid idUzivatel, out ExecRestoreRecordResult restoreResult, out List<string> subItems)
        {
            Guid idRecord;
            // IsValidRestoreRecord yields both the result code and idRecord, which is used to load
            // the history row; on failure the result code is left as it set it.
            if (!(new EditOperations().IsValidRestoreRecord(agendaId,id,idUzivatel,out restoreResult, out idRecord)))
            {
                subItems = null;
                return;
            }


            // Loads the history version (history = true) into a TypJidla object.
            BRILAVIO.BriroVio.Client.Catering.TypJidla vydejna = this.Get(idRecord, idUzivatel, true);

            // Collects the embedded data packs to be restored with the record. Any entries left in
            // subItems stop the restore and are returned to the caller.
            List<IServerEmbeddedDataPack> serverEmbDataPack = new EditOperations().GetRestoreRecordDataPacks(vydejna, out subItems);
            if (subItems.Count > 0)
            {
                restoreResult = ExecRestoreRecordResult.NESPECIFIKOVANY_KOD_STRUKTURA;
                return;
            }
            try
            {
                // Inserts the history data through the restore overload of Insert, using the
                // object produced by CopyId(id).
                this.Insert((BRILAVIO.BriroVio.Client.Catering.TypJidla)vydejna.CopyId(id), idUzivatel, serverEmbDataPack);
                subItems = null;
                restoreResult = ExecRestoreRecordResult.OK;
            }
            catch (Exception ex)
            {
                // Only an exception whose message is exactly "Duplicity" is mapped to
                // DUPLICITA_RECORD.
                if (ex.Message == "Duplicity")
                {
                    restoreResult = ExecRestoreRecordResult.DUPLICITA_RECORD;
                    subItems = null;
                }
                else
                {
                    // Any other failure is rethrown as a plain Exception carrying only the
                    // message.
                    throw new Exception(ex.Message);
                }
            }
        }
        #endregion

        #region ### Zálohování operací ###

        /// <summary>
        /// Metoda umožňuje doplnit záznam do tabulky TypJidla
        /// </summary>
        private void Insert(TypJidla obj, Guid idUzivatel, List<IServerEmbeddedDataPack> serverEmbDataPack)
        {
            // Calls the two-argument CheckBeforeInsert, not the three-argument override above; its
            // return value is not used.
            this.CheckBeforeInsert(obj, idUzivatel);

            DbCommand spCommand = dataAccess.CreateCommandProc("proc_TypJidlaInsert");
            dataAccess.CreateParameterReturn(spCommand);
            dataAccess.CreateParameter(spCommand, "ID_TypJidla", BaseDbType.Guid, ParameterDirection.Input, false, obj.IdRecord);
            dataAccess.CreateParameter(spCommand, "ID_Zmenil", BaseDbType.Guid, ParameterDirection.Input, false, idUzivatel);
            // Null strings are sent as empty strings. Sizes are 5 for Kod, 100 for Popis and 4000
            // for Poznamka.
            dataAccess.CreateParameterString(spCommand, "Kod", BaseDbType.String, 5, ParameterDirection.Input, false, obj.Kod == null ? string.Empty : obj.Kod);
            dataAccess.CreateParameterString(spCommand, "Popis", BaseDbType.String, 100, ParameterDirection.Input, false, obj.Popis == null ? string.Empty : obj.Popis);
            // ID_DruhJidla is added, and marked nullable, only when a DruhJidla is assigned;
            // otherwise the parameter is left out.
            if (obj.DpDruhJidla != null) dataAccess.CreateParameter(spCommand, "ID_DruhJidla", BaseDbType.Guid, ParameterDirection.Input, true, obj.DpDruhJidla.IdRecord);
            dataAccess.CreateParameter(spCommand, "Stav", BaseDbType.Boolean, ParameterDirection.Input, false, obj.Stav);
            dataAccess.CreateParameterString(spCommand, "Poznamka", BaseDbType.String, 4000, ParameterDirection.Input, false, obj.Poznamka == null ? string.Empty : obj.Poznamka);
            // ObnovaZaznamu is set to true only in this restore path; the request-driven Insert
            // does not send it.
            dataAccess.CreateParameter(spCommand, "ObnovaZaznamu", BaseDbType.Boolean, ParameterDirection.Input, false, true);

            // Restore mode lets ParameterModify add Id_Cena under the same condition as Insert.
            spCommand = this.ParameterModify(spCommand, obj, MethodType.Restore);

            EditOperations operations = new EditOperations(dataAccess);
            // Unlike the request path, this passes the agenda id and the restored embedded packs
            // to ExecInsert.
            operations.ExecInsert(agendaId, spCommand, obj, idUzivatel, serverEmbDataPack);

            this.AfterOperation(MethodType.Restore);
        }

        /// <summary>
        /// Metoda umožňuje doplnit záznam do tabulky TypJidla
        /// </summary>
        private void Insert(ExecRecordRequest request, out ExecRecordResponse response)
        {
            TypJidla obj = (TypJidla)request.Record;
            response = null;

            // The three-argument hook returns non-null when validation fails; that response is
            // then returned without touching the database.
            if ((response = this.CheckBeforeInsert(obj, request.IdUzivatel, response)) != null) return;

            DbCommand spCommand = dataAccess.CreateCommandProc("proc_TypJidlaInsert");
            dataAccess.CreateParameterReturn(spCommand);
            dataAccess.CreateParameter(spCommand, "ID_TypJidla", BaseDbType.Guid, ParameterDirection.Input, false, obj.IdRecord);
            dataAccess.CreateParameter(spCommand, "ID_Zmenil", BaseDbType.Guid, ParameterDirection.Input, false, request.IdUzivatel);
            dataAccess.CreateParameterString(spCommand, "Kod", BaseDbType.String, 5, ParameterDirection.Input, false, obj.Kod == null ? string.Empty : obj.Kod);
            dataAccess.CreateParameterString(spCommand, "Popis", BaseDbType.String, 100, ParameterDirection.Input, false, obj.Popis == null ? string.Empty : obj.Popis);
            if (obj.DpDruhJidla != null) dataAccess.CreateParameter(spCommand, "ID_DruhJidla", BaseDbType.Guid, ParameterDirection.Input, true, obj.DpDruhJidla.IdRecord);
            dataAccess.CreateParameter(spCommand, "Stav", BaseDbType.Boolean, ParameterDirection.Input, false, obj.Stav);
            dataAccess.CreateParameterString(spCommand, "Poznamka", BaseDbType.String, 4000, ParameterDirection.Input, false, obj.Poznamka == null ? string.Empty : obj.Poznamka);

            spCommand = this.ParameterModify(spCommand, obj, MethodType.Insert);

            // ExecInsertUpdate produces the response and honours the request's CheckDuplicity
            // flag.
            response = new EditOperations(dataAccess).ExecInsertUpdate(this, spCommand, obj, request.IdUzivatel, request.CheckDuplicity);
            this.AfterOperation(MethodType.Insert);
        }

        /// <summary>
        /// Metoda umožňuje editovat záznam v tabulce TypJidla
        /// </summary>
        private void Update(ExecRecordRequest request, out ExecRecordResponse response)
        {
            // Runs the generic pre-modify check on a fresh default-connection instance, whereas
            // Delete passes this instance.
            if ((response = new EditOperations().CheckBeforeModifyOperations(new TypJidlaService(), request)) != null) return;

            TypJidla obj = (TypJidla)request.Record;

            // Response is null at this point, so a non-null result can only come from the
            // CheckBeforeUpdate rules.
            if ((response = this.CheckBeforeUpdate(obj, request.IdUzivatel, response)) != null) return;

            DbCommand spCommand = dataAccess.CreateCommandProc("proc_TypJidlaUpdate");
            dataAccess.CreateParameterReturn(spCommand);
            dataAccess.CreateParameter(spCommand, "ID_TypJidla", BaseDbType.Guid, ParameterDirection.Input, false, obj.IdRecord);
            dataAccess.CreateParameter(spCommand, "ID_Zmenil", BaseDbType.Guid, ParameterDirection.Input, false, request.IdUzivatel);
            dataAccess.CreateParameterString(spCommand, "Kod", BaseDbType.String, 5, ParameterDirection.Input, false, obj.Kod == null ? string.Empty : obj.Kod);
            dataAccess.CreateParameterString(spCommand, "Popis", BaseDbType.String, 100, ParameterDirection.Input, false, obj.Popis == null ? string.Empty : obj.Popis);
            if (obj.DpDruhJidla != null) dataAccess.CreateParameter(spCommand, "ID_DruhJidla", BaseDbType.Guid, ParameterDirection.Input, true, obj.DpDruhJidla.IdRecord);
            dataAccess.CreateParameter(spCommand, "Stav", BaseDbType.Boolean, ParameterDirection.Input, false, obj.Stav);
            dataAccess.CreateParameterString(spCommand, "Poznamka", BaseDbType.String, 4000, ParameterDirection.Input, false, obj.Poznamka == null ? string.Empty : obj.Poznamka);

            // ParameterModify adds nothing for Update, so Id_Cena is never sent on update.
            spCommand = this.ParameterModify(spCommand, obj, MethodType.Update);

            response = new EditOperations(dataAccess).ExecInsertUpdate(this, spCommand, obj, request.IdUzivatel, request.CheckDuplicity);
            this.AfterOperation(MethodType.Update);
        }

        /// <summary>
        /// Metoda umožňuje smazat záznam v tabulce TypJidla
        /// </summary>
        private void Delete(ExecRecordRequest request, out ExecRecordResponse response)
        {
            // Any response from the generic pre-modify check ends the delete before DeleteById
            // runs.
            if ((response = new EditOperations().CheckBeforeModifyOperations(this, request)) != null) return;

            try
            {
                this.DeleteById(request.IdRecordForExec, request.IdUzivatel);
                response = new ExecRecordResponse(ExecRecordResult.OK);
            }
            catch (ExecTroublesException execTroublesException)
            {
                // An ExecTroublesException keeps its Troubles list in the response; AfterOperation
                // is skipped.
                response = new ExecRecordResponse(ExecRecordResult.TROUBLES, execTroublesException.Troubles);
                return;
            }
            catch (Exception) { response = new ExecRecordResponse(ExecRecordResult.ZAZNAM_SE_NENACHAZI); return; }

            // Reached only after a successful delete.
            this.AfterOperation(MethodType.Delete);
        }
        #endregion

        #region IAgendaService Members
        /// <summary>
        /// Explicit interface implementation that forwards to the base class version.
        /// </summary>
        List<EditRecord> BRILAVIO.BriroVio.Server.GlobalService.IAgendaService.GetEditRecords(List<Guid> IdRecords)
        {
            return base.GetEditRecords(IdRecords);
        }

        /// <summary>
        /// Forwards to the base class GetEditRecord with the same id, user and history flag.
        /// </summary>
        EditRecord BRILAVIO.BriroVio.Server.GlobalService.IAgendaService.GetEditRecord(Guid IdRecord, Guid idUzivatel, bool history)
        {
            return base.GetEditRecord(IdRecord, idUzivatel, history);
        }
        #endregion
    }
}
