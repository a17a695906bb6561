/*
 * Stores and loads PolozkaSablony records on the server. It builds stored-procedure commands
 * through a BaseDataAccess instance, reads rows back into PolozkaSablony objects and hands writes
 * to EditOperations. Reads (Get, GetRecords) map the fixed columns and resolve the linked calendar
 * template, wage component and shift type records through their own services. They also copy the
 * configured user columns and finish with AfterSelect, which turns minute counts into TimeSpan
 * values. Writes (the two Insert overloads and Update) add the common parameters and then call
 * ParameterModify, which adds the time and break parameters in minutes, so reads and writes use
 * the same minute encoding.
 */
using System;
using System.Collections.Generic;
using System.Data.Common;
using BRILAVIO.BriroVio.Client.Global;
using BRILAVIO.BriroVio.Client.Attendance;
using BRILAVIO.BriroVio.Server.BaseDbObjects;
using BRILAVIO.BriroVio.Server.BaseDbObjects.BaseClientObjects;
using BRILAVIO.BriroVio.Server.GlobalService;
using BRILAVIO.BriroVio.Client.BaseObjects;

namespace BRILAVIO.BriroVio.Server.AttendanceService
{
    /// <summary>
    /// Rozhraní služby pro evidenci PolozkaSablony.
    /// </summary>
    public class PolozkaSablonyService : PolozkaSablonyClient, IAgendaService
    {
        #region Proměnné
        /// <summary>
        /// Agenda number passed to the user-column lookup, the restore validity check and
        /// ExecInsert, and exposed through ID_Agenda.
        /// </summary>
        private const int agendaId = 58;
        /// <summary>
        /// Data access used to build and run every command of this service; set by the constructors
        /// or the DataAccess property.
        /// </summary>
        private BaseDataAccess dataAccess = null;
        #endregion

        #region EmbeddedDataPack metody
        /// <summary>
        /// Rozšíří načítanou PolozkaSablony o další data.
        /// </summary>
        /// <param name="obj">Načítaná PolozkaSablony, rozšířená na AfterSelect</param>
        protected override PolozkaSablony AfterSelect(PolozkaSablony obj, MethodType typ, DbDataReader reader)
        {
            // Fields are set between LockChanging and UnlockChanging(false); Get and GetRecords
            // call this method while their own lock on the record is already held.
            obj.LockChanging();
            // Times are stored as whole minutes: the quotient gives hours and the remainder gives
            // minutes, so 495 becomes 8 h 15 min. A NULL column leaves the property as it was.
            if (reader["Zacatek"] != System.DBNull.Value) obj.Zacatek = new TimeSpan((int)reader["Zacatek"] / 60, (int)reader["Zacatek"] % 60, 0);
            if (reader["Konec"] != System.DBNull.Value) obj.Konec = new TimeSpan((int)reader["Konec"] / 60, (int)reader["Konec"] % 60, 0);
            if (reader["PrestavkyCelkem"] != System.DBNull.Value) obj.PrestavkyCelkem = new TimeSpan((int)reader["PrestavkyCelkem"] / 60, (int)reader["PrestavkyCelkem"] % 60, 0);
            // The overtime and lost-time columns can be NULL, matching ParameterModify, which
            // writes DBNull when these properties have no value.
            if (reader["PrescasPred"] != System.DBNull.Value) obj.PrescasPred = new TimeSpan((int)reader["PrescasPred"] / 60, (int)reader["PrescasPred"] % 60, 0);
            if (reader["PrescasPo"] != System.DBNull.Value) obj.PrescasPo = new TimeSpan((int)reader["PrescasPo"] / 60, (int)reader["PrescasPo"] % 60, 0);
            if (reader["ZtratovyCasPred"] != System.DBNull.Value) obj.ZtratovyCasPred = new TimeSpan((int)reader["ZtratovyCasPred"] / 60, (int)reader["ZtratovyCasPred"] % 60, 0);
            if (reader["ZtratovyCasPo"] != System.DBNull.Value) obj.ZtratovyCasPo = new TimeSpan((int)reader["ZtratovyCasPo"] / 60, (int)reader["ZtratovyCasPo"] % 60, 0);
            // The fixed-break data is kept as the raw byte array; NULL maps to null.
            obj.PevnePrestavky = (reader["PevnePrestavky"] != System.DBNull.Value ? (byte[])reader["PevnePrestavky"] : null);
            obj.UnlockChanging(false);
            return obj;
        }
        #endregion

        #region - Parametry -
        /// <summary>
        /// Parametry pro vstupní proceduru.
        /// </summary>
        /// <param name="command">DbCommand pro konkrétní proceduru</param>
        /// <param name="obj">PolozkaSablony, ze které se získávají data</param>
        /// <param name="typ">Metoda, pro kterou je command určen.</param>
        protected override DbCommand ParameterModify(DbCommand command, PolozkaSablony obj, MethodType typ)
        {
            // Only the write method types add parameters; any other MethodType returns the command
            // unchanged.
            switch (typ)
            {
                case MethodType.Insert:
                case MethodType.Update:
                case MethodType.ExecRecord:                                                                                                                                 
                    // TimeSpan.TotalMinutes reverses AfterSelect's split: 8 h 15 min is sent as
                    // 495. These three parameters are marked non-nullable, so they are always
                    // sent.
                    dataAccess.CreateParameter(command, "Zacatek", BaseDbType.Integer, System.Data.ParameterDirection.Input, false, obj.Zacatek.TotalMinutes);
                    dataAccess.CreateParameter(command, "Konec", BaseDbType.Integer, System.Data.ParameterDirection.Input, false, obj.Konec.TotalMinutes);
                    dataAccess.CreateParameter(command, "PrestavkyCelkem", BaseDbType.Integer, System.Data.ParameterDirection.Input, false, obj.PrestavkyCelkem.TotalMinutes);
                    // Optional times: a missing value is sent as DBNull, so the parameter is still
                    // present and the column becomes NULL.
                    if (obj.PrescasPred != null)
                        dataAccess.CreateParameter(command, "PrescasPred", BaseDbType.Integer, System.Data.ParameterDirection.Input, true, obj.PrescasPred.Value.TotalMinutes);
                    else
                        dataAccess.CreateParameter(command, "PrescasPred", BaseDbType.Integer, System.Data.ParameterDirection.Input, true, DBNull.Value);
                    if (obj.PrescasPo != null)
                        dataAccess.CreateParameter(command, "PrescasPo", BaseDbType.Integer, System.Data.ParameterDirection.Input, true, obj.PrescasPo.Value.TotalMinutes);
                    else
                        dataAccess.CreateParameter(command, "PrescasPo", BaseDbType.Integer, System.Data.ParameterDirection.Input, true, DBNull.Value);
                    if (obj.ZtratovyCasPred != null)
                        dataAccess.CreateParameter(command, "ZtratovyCasPred", BaseDbType.Integer, System.Data.ParameterDirection.Input, true, obj.ZtratovyCasPred.Value.TotalMinutes);
                    else
                        dataAccess.CreateParameter(command, "ZtratovyCasPred", BaseDbType.Integer, System.Data.ParameterDirection.Input, true, DBNull.Value);
                    if (obj.ZtratovyCasPo != null)
                        dataAccess.CreateParameter(command, "ZtratovyCasPo", BaseDbType.Integer, System.Data.ParameterDirection.Input, true, obj.ZtratovyCasPo.Value.TotalMinutes);
                    else
                        dataAccess.CreateParameter(command, "ZtratovyCasPo", BaseDbType.Integer, System.Data.ParameterDirection.Input, true, DBNull.Value);
                    // Sent as given, including null, as a nullable binary parameter.
                    dataAccess.CreateParameter(command, "PevnePrestavky", BaseDbType.Binary, System.Data.ParameterDirection.Input, true, obj.PevnePrestavky);
                    break;
            }
            return command;
        }
        #endregion

        #region Ostatní - implementace IAgendaService 
        /// <summary>
        /// Vrací mzdové složky pro danou položku šablony
        /// </summary>
        /// <param name="polozkaSablony">položka šablony</param>
        /// <param name="idUser">id uživatele</param>
        public override List<DataPropojeniMzdovaSlozka> GetMzdoveSlozky(PolozkaSablony polozkaSablony, System.Guid idUser) 
        {
            // This empty list is replaced by the data pack's loaded list below.
            List<DataPropojeniMzdovaSlozka> dataPropojeni = new List<DataPropojeniMzdovaSlozka>();
            PolozkaSablonyMzdovaSlozkaServerDataPack serverEmbDataPack = new PolozkaSablonyMzdovaSlozkaServerDataPack();
            // ParentRecord and IdUzivatel are set before LoadData so the pack loads the wage
            // components linked to this template item for the given user.
            serverEmbDataPack.ParentRecord = polozkaSablony;
            serverEmbDataPack.IdUzivatel = idUser;
            serverEmbDataPack.LoadData();
            // Data is cast straight to the list type; a different type would throw
            // InvalidCastException.
            dataPropojeni = (List<DataPropojeniMzdovaSlozka>)serverEmbDataPack.Data;
            return dataPropojeni;
        }

        #endregion

        #region Konstruktory
        /// <summary>
        /// Přiřadí do proměnné dataAccess přiřazenou instanci třídy BaseDataAccess
        /// </summary>
        public PolozkaSablonyService()
        {
            // Uses the shared BaseDataAccess.DataAccess instance.
            this.dataAccess = BaseDataAccess.DataAccess;
        }
        /// <summary>
        /// Přiřadí do proměnné dataAccess instanci třídy BaseDataAccess
        /// </summary>
        /// <param name="dataAccess">BaseDataAccess</param>
        public PolozkaSablonyService(BaseDataAccess dataAccess)
        {
            // Lets a caller supply its own data access, for example a derived one.
            this.dataAccess = dataAccess;
        }

        #endregion

        #region Vlastnosti
        /// <summary>
        /// Proměnná třídy BaseDataAccess nebo jedna z potomků
        /// </summary>
        public BaseDataAccess DataAccess { get { return dataAccess; } set { dataAccess = value; } }

        /// <summary>
        /// Id agendy
        /// </summary>
        public int ID_Agenda { get { return agendaId; } }
        #endregion

        #region Metody
        #region VerejnePlneMetody 
        /// <summary>
        /// Metoda, která provede servisní informace dle daného typu Record.
        /// </summary>
        /// <param name="request">Vstupní data pro servisní metodu.</param>     
        public override void ExecRecord(ExecRecordRequest request, out ExecRecordResponse response)
        {
            // Stays null for any ExecType other than Insert, Update or Delete.
            response = null;

            // Dispatches to the private request overloads, each of which sets response itself.
            switch (request.ExecType)
            {
                case ExecRecordType.Insert: Insert(request, out response); break;
                case ExecRecordType.Update: Update(request, out response); break;
                case ExecRecordType.Delete: Delete(request, out response); break;
            }
        }
        /// <summary>
        /// Metoda, která smaže záznam podle id.
        /// </summary>
        /// <param name="id">Id záznamu, který mazu chci.</param>
        public override void DeleteById(Guid id, Guid idUzivatel)
        {
            //proveď defaultní kontroly
            CheckBeforeDelete(id, idUzivatel);

            // The delete procedure gets a return parameter, the record id and the id of the user
            // making the change.
            DbCommand command = dataAccess.CreateCommandProc("proc_PolozkaSablonyDelete");
            dataAccess.CreateParameterReturn(command);
            dataAccess.CreateParameter(command, "ID_PolozkaSablony", BaseDbType.Guid, System.Data.ParameterDirection.Input, false, id);

            dataAccess.CreateParameter(command, "ID_Zmenil", BaseDbType.Guid, System.Data.ParameterDirection.Input, false, idUzivatel);

            EditOperations editOperations = new EditOperations(dataAccess);
            // Only the id is known here, so a bare PolozkaSablony carrying it is passed to
            // ExecDelete.
            editOperations.ExecDelete(command, new PolozkaSablony(id), idUzivatel);
        }

        /// <summary>
        /// Metoda, která načte záznam podle id.
        /// </summary>
        /// <param name="id">Id záznamu, který chci.</param>
        /// <param name="idUzivatel">ID zamestnance</param>
        public override PolozkaSablony Get(Guid id, Guid idUzivatel, bool history)
        {
            /// proměnná pro výstupní hodnotu
            PolozkaSablony result = null;

            // History is passed to the procedure and also chooses which key column the row is read
            // with below.
            DbCommand command = dataAccess.CreateCommandProc("proc_PolozkaSablonySelect");
            /// in parametry
            dataAccess.CreateParameter(command, "ID_PolozkaSablony", BaseDbType.Guid, System.Data.ParameterDirection.Input, false, id);

            dataAccess.CreateParameter(command, "ID_Zmenil", BaseDbType.Guid, System.Data.ParameterDirection.Input, false, idUzivatel);
            dataAccess.CreateParameter(command, "History", BaseDbType.Boolean, System.Data.ParameterDirection.Input, false, history);

            List<PolozkaSablony> results = new List<PolozkaSablony>();
 
            //Sloupce speciální
            CommonService commonService = new CommonService();
            // Names of the configured user columns for this agenda; any result column with such a
            // name is copied into the record.
            Dictionary<string, bool> userColumns = commonService.GetUzivatelskeSloupce(agendaId);
 
            dataAccess.ExecuteReader(command, reader =>
            {
                /// načte výsledek do proměnné - je zde pouze jeden záznam
                RowDataReader reader2 = new RowDataReader(reader);
                // The loop keeps reading while both the RowDataReader and the underlying reader
                // report a row.
                while (reader2.ReadNext && reader.Read())
                {
                    // With history set, the record is built from ID_HistPolozkaSablony and
                    // receives history as its last constructor argument.
                    result = new PolozkaSablony
                        (
                            reader2.Get<Guid>(history ? "ID_HistPolozkaSablony" : "ID_PolozkaSablony"),
                            reader2.Get<DateTime>("CasZmeny"),
                            reader2.Get<Guid>("ID_Zmenil"),
                            reader2.Get<string>("Zmenil"),
                            history
                        );
                    // Change tracking stays locked until all fields, user columns and AfterSelect
                    // are applied.
                    result.LockChanging();
                    result.Nazev = reader2.Get<string>("Nazev");
                    // Linked records are fetched through their own services with an empty user id
                    // and without history; a NULL key leaves the link null.
                    result.DpSablonaKalendare = (reader2.Get<Guid?>("ID_SablonaKalendare") == null) ? null : new SablonaKalendareService().Get(reader2.Get<Guid>("ID_SablonaKalendare"), Guid.Empty, false);
                    // The wage component key is read as a non-nullable Guid, so this link is
                    // loaded for every row without a null check.
                    Guid pokus = reader2.Get<Guid>("ID_MzdovaSlozka"); result.DpMzdovaSlozka = new MzdovaSlozkaService().Get(reader2.Get<Guid>("ID_MzdovaSlozka"), Guid.Empty, false);
                    // Poradi is nullable, PoradiDne is not.
                    result.Poradi = reader2.Get<int?>("Poradi");
                    result.PoradiDne = reader2.Get<int>("PoradiDne");
                    result.DpTypSmeny = (reader2.Get<Guid?>("ID_TypSmeny") == null) ? null : new TypSmenyService().Get(reader2.Get<Guid>("ID_TypSmeny"), Guid.Empty, false);
                    result.Poznamka = reader2.Get<string>("Poznamka");
                    
                    // Copies every result column whose name is in the user-column dictionary,
                    // keeping the raw reader value.
                    for (int i = 0; i < reader.FieldCount; i++)
                        if (userColumns.ContainsKey(reader.GetName(i))) result.AddUserColValue(reader.GetName(i), reader.GetValue(i));
                    // AfterSelect adds the minute-based times and the fixed breaks from the same
                    // row.
                    result = AfterSelect(result, MethodType.Get, reader);
                    result.UnlockChanging(false);
                    results.Add(result);
                }
            });

            // Only the first row read is returned; with no row the result is null.
            if (results.Count > 0)
                return results[0];
            else
                return null;
        }
        /// <summary>
        /// Metoda, která na základě list id najde záznamy v DB a uloží je do proměnné Value, která je vrácena.
        /// </summary>
        /// <param name="idRecords">Vstupní list id</param>
        /// <returns></returns>
        public override List<PolozkaSablony> GetRecords(List<Guid> idRecords)
        {
            //příprava souboru pro vstupní proceduru
            DbCommand command = dataAccess.CreateCommandProc("proc_PolozkaSablonySelectList");
            CommonService commonService = new CommonService();
            // CommonService.GetPodminka turns the id list into a single condition string, which is
            // passed without a length limit.
            dataAccess.CreateParameterString(command, "Podminka", BaseDbType.VariableCharacter, int.MaxValue, System.Data.ParameterDirection.Input, false, commonService.GetPodminka(idRecords));
            Dictionary<string, bool> userColumns = commonService.GetUzivatelskeSloupce(agendaId);
            List<PolozkaSablony> results = new List<PolozkaSablony>();
 
            dataAccess.ExecuteReader(command, reader =>
            {
                // Ordinals are resolved once per result set so the per-row reads below go by index
                // instead of by name.
                int orginID_PolozkaSablony = reader.GetOrdinal("ID_PolozkaSablony");
                int orginCasZmeny = reader.GetOrdinal("CasZmeny");
                int orginID_Zmenil = reader.GetOrdinal("ID_Zmenil");
                int orginZmenil = reader.GetOrdinal("Zmenil");
                int orginNazev = reader.GetOrdinal("Nazev");
                int orginID_SablonaKalendare = reader.GetOrdinal("ID_SablonaKalendare");
                int orginID_MzdovaSlozka = reader.GetOrdinal("ID_MzdovaSlozka");
                int orginPoradi = reader.GetOrdinal("Poradi");
                int orginPoradiDne = reader.GetOrdinal("PoradiDne");
                int orginID_TypSmeny = reader.GetOrdinal("ID_TypSmeny");
                int orginPoznamka = reader.GetOrdinal("Poznamka");

                RowDataReader reader2 = new RowDataReader(reader);
                // Each row becomes a new current record (history false), added in reader order; no
                // rows give an empty list.
                while (reader2.ReadNext && reader.Read())
                {
                    /// nová instance pro každý záznam
                    PolozkaSablony result = new PolozkaSablony
                        (
                            reader2.Get<Guid>(orginID_PolozkaSablony),
                            reader2.Get<DateTime>(orginCasZmeny),
                            reader2.Get<Guid>(orginID_Zmenil),
                            reader2.Get<string>(orginZmenil),
                            false
                        );
                    result.LockChanging();
                    result.Nazev = reader2.Get<string>(orginNazev);
                    // Linked records are resolved as in Get, with one service call per row and per
                    // link.
                    result.DpSablonaKalendare = (reader2.Get<Guid?>(orginID_SablonaKalendare) == null) ? null : new SablonaKalendareService().Get(reader2.Get<Guid>(orginID_SablonaKalendare), Guid.Empty, false);
                    Guid pokus = reader2.Get<Guid>(orginID_MzdovaSlozka); result.DpMzdovaSlozka = new MzdovaSlozkaService().Get(reader2.Get<Guid>(orginID_MzdovaSlozka), Guid.Empty, false);
                    result.Poradi = reader2.Get<int?>(orginPoradi);
                    result.PoradiDne = reader2.Get<int>(orginPoradiDne);
                    result.DpTypSmeny = (reader2.Get<Guid?>(orginID_TypSmeny) == null) ? null : new TypSmenyService().Get(reader2.Get<Guid>(orginID_TypSmeny), Guid.Empty, false);
                    result.Poznamka = reader2.Get<string>(orginPoznamka);
                    
                    for (int i = 0; i < reader.FieldCount; i++)
                        if (userColumns.ContainsKey(reader.GetName(i))) result.AddUserColValue(reader.GetName(i), reader.GetValue(i));
                    // AfterSelect does the same work whatever MethodType it receives.
                    result = AfterSelect(result, MethodType.GetRecords, reader);
                    result.UnlockChanging(false);
                    results.Add(result);
                }
            });
            // Returned in the order the procedure delivered the rows.
            return results;
        }

        /// <summary>
        /// Metoda, která obnoví záznam spuštění metodou, která zajistí jeho obnovu ze záznamu historie.
        /// </summary>
        /// <param name="id">Id záznamu z tabulky historie.</param>
        /// <param name="idUzivatel">Id přihlášeného uživatele</param>
        /// <param name="restoreResult">Výsledek obnovy záznamu.</param>
        /// <param name="subItems">Podřízené položky, které brání obnově.</param>
        public override void RestoreRecord(Guid id, Guid idUzivatel, out ExecRestoreRecordResult restoreResult, out List<string> subItems)
        {
            // Created without a data access, unlike the EditOperations instances used for writes.
            EditOperations editOperations = new EditOperations();
            Guid oldID;
            // When the restore is not valid, restoreResult keeps the value set by
            // IsValidRestoreRecord and nothing is written; otherwise oldID gives the key of the
            // record to read.
            if (!editOperations.IsValidRestoreRecord(agendaId, id, idUzivatel, out restoreResult, out oldID)) { subItems = null; return; }

            // Read with history true, so oldID is looked up through the history key column.
            PolozkaSablony pomRecord = Get(oldID, idUzivatel, true);
            // Collects the data packs to insert with the record; any sub-items it lists block the
            // restore.
            List<IServerEmbeddedDataPack> serverEmbeddedDataPacks = editOperations.GetRestoreRecordDataPacks(pomRecord, out subItems);
            if (subItems.Count > 0)
            {
                restoreResult = ExecRestoreRecordResult.SubItems;
                return;
            }
            try 
            {
                // Inserts a copy of the history record that carries id, together with its data
                // packs, through the overload that sends ObnovaZaznamu.
                Insert((PolozkaSablony)pomRecord.CopyId(id), idUzivatel, serverEmbeddedDataPacks);
                subItems = null;
                restoreResult = ExecRestoreRecordResult.Ok;
            }
            catch (Exception ex) {
                // Only an exception whose message is exactly "Duplicity" is reported as a
                // duplicate; any other is rethrown as a plain Exception carrying only its message.
                if (ex.Message == "Duplicity")
                {
                    restoreResult = ExecRestoreRecordResult.Duplicity;
                    subItems = null;
                }
                else
                    throw new Exception(ex.Message);
            }
        }

        /// <summary>
        /// Metoda vloží data do DB.
        /// </summary>
        /// <param name="obj"></param>
        /// <param name="idUzivatel">Id přihlášeného uživatele</param>
        /// <param name="serverEmbDataPack">Data pro serverové datové pack</param>
        private void Insert(PolozkaSablony obj, Guid idUzivatel, List<IServerEmbeddedDataPack> serverEmbDataPack)
        {
            // Its result, if any, is not used here; unlike the request overload, no response can
            // stop the insert at this point.
            CheckBeforeInsert(obj, idUzivatel);

            //dlouhodobe vazby
            DbCommand command = dataAccess.CreateCommandProc("proc_PolozkaSablonyInsert");
            dataAccess.CreateParameterReturn(command);
            // The record's own IdRecord is sent as the primary key.
            dataAccess.CreateParameter(command, "ID_PolozkaSablony", BaseDbType.Guid, System.Data.ParameterDirection.Input, false, obj.IdRecord);
            dataAccess.CreateParameter(command, "ID_Zmenil", BaseDbType.Guid, System.Data.ParameterDirection.Input, false, idUzivatel);
            // A null name or note is sent as an empty string; the name parameter holds up to 100
            // characters, the note up to 4000.
            dataAccess.CreateParameterString(command, "Nazev", BaseDbType.VariableCharacter, 100, System.Data.ParameterDirection.Input, false, obj.Nazev == null ? string.Empty : obj.Nazev);
            // Optional links add their parameter only when set, so a missing link leaves that
            // parameter out of the command.
            if (obj.DpSablonaKalendare != null)
                dataAccess.CreateParameter(command, "ID_SablonaKalendare", BaseDbType.Guid, System.Data.ParameterDirection.Input, true, obj.DpSablonaKalendare.IdRecord);
            if (obj.DpMzdovaSlozka != null)
                dataAccess.CreateParameter(command, "ID_MzdovaSlozka", BaseDbType.Guid, System.Data.ParameterDirection.Input, false, obj.DpMzdovaSlozka.IdRecord);
            dataAccess.CreateParameter(command, "Poradi", BaseDbType.Integer, System.Data.ParameterDirection.Input, true, obj.Poradi);
            dataAccess.CreateParameter(command, "PoradiDne", BaseDbType.Integer, System.Data.ParameterDirection.Input, false, obj.PoradiDne);
            if (obj.DpTypSmeny != null)
                dataAccess.CreateParameter(command, "ID_TypSmeny", BaseDbType.Guid, System.Data.ParameterDirection.Input, true, obj.DpTypSmeny.IdRecord);
            dataAccess.CreateParameterString(command, "Poznamka", BaseDbType.VariableCharacter, 4000, System.Data.ParameterDirection.Input, false, obj.Poznamka == null ? string.Empty : obj.Poznamka);
            // Only this overload sends ObnovaZaznamu, set to true, which is how the restore path
            // differs from a normal insert.
            dataAccess.CreateParameter(command, "ObnovaZaznamu", BaseDbType.Boolean, System.Data.ParameterDirection.Input, false, true);
            // Adds the minute-based times and fixed breaks after the common parameters.
            command = ParameterModify(command, obj, MethodType.Insert);
           
            EditOperations editOperations = new EditOperations(dataAccess);
            // ExecInsert also receives the agenda id and the data packs collected by
            // RestoreRecord.
            editOperations.ExecInsert(agendaId, command, obj, idUzivatel, serverEmbDataPack);

            // Reached only if ExecInsert returns normally.
            this.AfterOperation(MethodType.Insert);
        }
        /// <summary>
        /// Metoda vloží data do DB.
        /// </summary>
        /// <param name="request"></param>
        /// <param name="response"></param>
        private void Insert(ExecRecordRequest request, out ExecRecordResponse response)
        {
            // The request carries the record as a base type; the cast throws if it is not a
            // PolozkaSablony.
            PolozkaSablony obj = (PolozkaSablony)request.Record;

            // A non-null response from CheckBeforeInsert ends the insert and is returned to the
            // caller as it is.
            response = null;
            //proveď defaultní kontroly
            if ((response = CheckBeforeInsert(obj, request.IdUzivatel, response)) != null) return;

            //dlouhodobe vazby
            DbCommand command = dataAccess.CreateCommandProc("proc_PolozkaSablonyInsert");
            dataAccess.CreateParameterReturn(command);
            // Parameters match the restore insert, except that ObnovaZaznamu is not sent.
            dataAccess.CreateParameter(command, "ID_PolozkaSablony", BaseDbType.Guid, System.Data.ParameterDirection.Input, false, obj.IdRecord);
            dataAccess.CreateParameter(command, "ID_Zmenil", BaseDbType.Guid, System.Data.ParameterDirection.Input, false, request.IdUzivatel);

            dataAccess.CreateParameterString(command, "Nazev", BaseDbType.VariableCharacter, 100, System.Data.ParameterDirection.Input, false, 
                    obj.Nazev == null ? string.Empty : obj.Nazev);
            if (obj.DpSablonaKalendare != null)
                dataAccess.CreateParameter(command, "ID_SablonaKalendare", BaseDbType.Guid, System.Data.ParameterDirection.Input, true, 
                    obj.DpSablonaKalendare.IdRecord);
            if (obj.DpMzdovaSlozka != null)
                dataAccess.CreateParameter(command, "ID_MzdovaSlozka", BaseDbType.Guid, System.Data.ParameterDirection.Input, false, 
                    obj.DpMzdovaSlozka.IdRecord);
            dataAccess.CreateParameter(command, "Poradi", BaseDbType.Integer, System.Data.ParameterDirection.Input, true, 
                    obj.Poradi);
            dataAccess.CreateParameter(command, "PoradiDne", BaseDbType.Integer, System.Data.ParameterDirection.Input, false, 
                    obj.PoradiDne);
            if (obj.DpTypSmeny != null)
                dataAccess.CreateParameter(command, "ID_TypSmeny", BaseDbType.Guid, System.Data.ParameterDirection.Input, true, 
                    obj.DpTypSmeny.IdRecord);

            dataAccess.CreateParameterString(command, "Poznamka", BaseDbType.VariableCharacter, 4000, System.Data.ParameterDirection.Input, false, 
                    obj.Poznamka == null ? string.Empty : obj.Poznamka);
            // MethodType.ExecRecord selects the same parameter set in ParameterModify as Insert
            // and Update.
            command = ParameterModify(command, obj, MethodType.ExecRecord);

            EditOperations editOperations = new EditOperations(dataAccess);
            // ExecInsertUpdate receives this service and the caller's CheckDuplicity flag and
            // produces the response.
            response = editOperations.ExecInsertUpdate(this, command, obj, request.IdUzivatel, request.CheckDuplicity);

            // Runs whatever the response reports, since only an exception skips it.
            this.AfterOperation(MethodType.ExecRecord);
        }

        /// <summary>
        /// Metoda aktualizuje data v DB.
        /// </summary>
        /// <param name="request"></param>
        /// <param name="response"></param>
        private void Update(ExecRecordRequest request, out ExecRecordResponse response)
        {
            // The modify check is given a new service instance built on the shared data access,
            // not this one; a non-null response stops the update.
            if ((response = new EditOperations().CheckBeforeModifyOperations(new PolozkaSablonyService(), request)) != null) return;

            PolozkaSablony obj = (PolozkaSablony)request.Record;

            // Reset before the update check, which receives null as its previous response.
            response = null;
            //proveď defaultní kontroly
            if ((response = CheckBeforeUpdate(obj, request.IdUzivatel, response)) != null) return;
            //dlouhodobe vazby
            DbCommand command = dataAccess.CreateCommandProc("proc_PolozkaSablonyUpdate");
            dataAccess.CreateParameterReturn(command);
            // Same parameter set as the request insert, sent to the update procedure.
            dataAccess.CreateParameter(command, "ID_PolozkaSablony", BaseDbType.Guid, System.Data.ParameterDirection.Input, false, obj.IdRecord);
            dataAccess.CreateParameter(command, "ID_Zmenil", BaseDbType.Guid, System.Data.ParameterDirection.Input, false, request.IdUzivatel);

            dataAccess.CreateParameterString(command, "Nazev", BaseDbType.VariableCharacter, 100, System.Data.ParameterDirection.Input, false, 
                obj.Nazev == null ? string.Empty : obj.Nazev);
            if (obj.DpSablonaKalendare != null)
                dataAccess.CreateParameter(command, "ID_SablonaKalendare", BaseDbType.Guid, System.Data.ParameterDirection.Input, true, 
                    obj.DpSablonaKalendare.IdRecord);
            if (obj.DpMzdovaSlozka != null)
                dataAccess.CreateParameter(command, "ID_MzdovaSlozka", BaseDbType.Guid, System.Data.ParameterDirection.Input, false, 
                    obj.DpMzdovaSlozka.IdRecord);
            dataAccess.CreateParameter(command, "Poradi", BaseDbType.Integer, System.Data.ParameterDirection.Input, true, 
                    obj.Poradi);
            dataAccess.CreateParameter(command, "PoradiDne", BaseDbType.Integer, System.Data.ParameterDirection.Input, false, 
                    obj.PoradiDne);
            if (obj.DpTypSmeny != null)
                dataAccess.CreateParameter(command, "ID_TypSmeny", BaseDbType.Guid, System.Data.ParameterDirection.Input, true, 
                    obj.DpTypSmeny.IdRecord);
            dataAccess.CreateParameterString(command, "Poznamka", BaseDbType.VariableCharacter, 4000, System.Data.ParameterDirection.Input, false, 
                obj.Poznamka == null ? string.Empty : obj.Poznamka);

            // Adds the minute-based times and fixed breaks with MethodType.Update.
            command = ParameterModify(command, obj, MethodType.Update);

            EditOperations editOperations = new EditOperations(dataAccess);
            response = editOperations.ExecInsertUpdate(this, command, obj, request.IdUzivatel, request.CheckDuplicity);

            // As with insert, called whatever the response reports.
            this.AfterOperation(MethodType.Update);
        }

        /// <summary>
        /// Metoda smaže data z DB, pokud je to možné.
        /// </summary>
        /// <param name="request"></param>
        /// <param name="response"></param>
        private void Delete(ExecRecordRequest request, out ExecRecordResponse response)
        {
            // Unlike Update, the modify check is given this instance.
            if ((response = new EditOperations().CheckBeforeModifyOperations(this, request)) != null) return;
            // An ExecTroublesException becomes DependentRecord with its troubles list, and any
            // other exception becomes a generic Error; both return before AfterOperation.
            try
            {
                // DeleteById runs its own checks before calling the delete procedure.
                DeleteById(request.IdRecordForExec, request.IdUzivatel);
                response = new ExecRecordResponse(ExecRecordResult.Ok);
            }
            catch (ExecTroublesException ex) { response = new ExecRecordResponse(ExecRecordResult.DependentRecord, ex.Troubles); return;}
            catch (Exception) { response = new ExecRecordResponse(ExecRecordResult.Error); return; }
            // Reached only after a successful delete.
            this.AfterOperation(MethodType.Delete);
        }

        #endregion
        #region rozhrani IAgendaService

        /// <summary>
        /// Explicit interface members forward to the base class implementations.
        /// </summary>
        List<EditRecord> IAgendaService.GetEditRecords(List<Guid> idRecords)
        {
            return base.GetEditRecords(idRecords);
        }

        /// <summary>
        /// Forwards to the base implementation with the same history flag.
        /// </summary>
        EditRecord IAgendaService.GetEditRecord(Guid id, Guid idUzivatel, bool history)
        {
            return base.GetEditRecord(id, idUzivatel, history);
        }

        #endregion

        #endregion
    }
}
