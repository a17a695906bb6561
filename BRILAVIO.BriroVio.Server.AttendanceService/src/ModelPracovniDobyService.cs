/*
 * Loads, saves, deletes and restores working-time model records through stored procedures, keeping
 * the shift-length, rounding and tolerance values as whole minutes in the database and as TimeSpan
 * values on the record. ExecRecord dispatches a client request to the private Insert, Update or
 * Delete. Each of those runs an inherited check first, builds a procedure command with one
 * parameter per scalar field, lets ParameterModify append the minute-valued parameters, and hands
 * the command to EditOperations. On reads, Get and GetRecords fill the scalar fields, copy any
 * user-defined columns, and then AfterSelect converts the minute columns back to TimeSpan.
 * RestoreRecord reads a history row and reinserts it under the original id through the
 * restore-flavoured Insert overload.
 */
using System;
using System.Collections.Generic;
using System.Data.SqlClient;
using System.Data;
using BRILAVIO.BriroVio.Server.BaseDbObjects;
using BRILAVIO.BriroVio.Server.BaseDbObjects.BaseClientObjects;
using BRILAVIO.BriroVio.Client.Global;
using BRILAVIO.BriroVio.Client.BaseObjects;
using BRILAVIO.BriroVio.Server.GlobalService;
using BRILAVIO.BriroVio.Client.Attendance;
using System.Data.Common;

namespace BRILAVIO.BriroVio.Server.AttendanceService
{
	/// <summary>
	/// Service pro práci s modely pracovní doby.
	/// </summary>
	public class ModelPracovniDobyService : ModelPracovniDobyClient, IAgendaService
	{
        /// <summary>
        /// Agenda number for this service. It is returned by ID_Agenda, picks the user-defined
        /// columns to load, and is passed to the restore validation and to ExecInsert.
        /// </summary>
        private const int agendaId = 55;

		#region IAgendaService Members

		/// <summary>
		/// Data access shared by every command this instance builds; the parameterless constructor
		/// fills it from BaseDataAccess.DataAccess.
		/// </summary>
		private BaseDataAccess dataAccess;

		/// <summary>
		/// Replacing the data access after construction redirects all later commands of this
		/// instance, but not helper objects created elsewhere with their own access.
		/// </summary>
		public BaseDataAccess DataAccess
		{
			get { return dataAccess; }
			set { dataAccess = value; }
		}

		/// <summary>
		/// Always returns the constant agenda number; it cannot be changed per instance.
		/// </summary>
		public int ID_Agenda
		{
			get { return agendaId; }
		}

		#endregion

		#region Konstruktory

		/// <summary>
		/// Konstruktor bez parametru
		/// </summary>
		public ModelPracovniDobyService()
		{
            // Uses the shared default data access, so services created this way work against
            // BaseDataAccess.DataAccess.
            dataAccess = BaseDataAccess.DataAccess;
        }

		/// <summary>
		/// Konstruktor s parametrem
		/// </summary>
		/// <param name="dataAccess"></param>
		public ModelPracovniDobyService(BaseDataAccess dataAccess)
		{
			// Stores the given data access as is; nothing here checks it for null, so a null only
			// fails later when a command is created.
			this.dataAccess = dataAccess;
		}

		#endregion

		#region Methods

        /// <summary>
        /// Zpracování dat.
        /// </summary>
        /// <param name="request">Požadavek</param>
        /// <param name="response">Odpoved</param>
        public override void ExecRecord(ExecRecordRequest request, out ExecRecordResponse response)
        {
            // Stays null when ExecType is not Insert, Update or Delete, so callers get no response
            // object for any other request type.
            response = null;

            // Each branch sets response itself through its out parameter; the switch only chooses
            // which one runs.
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
		/// Smazání dat
		/// </summary>
		/// <param name="id">Id</param>
        /// <param name="idUzivatel">Id uživatele</param>
        public override void DeleteById(Guid id, Guid idUzivatel)
        {
            // The inherited check runs before any command is built, so if it throws, nothing
            // reaches the database.
            CheckBeforeDelete(id, idUzivatel);

            // The return-value parameter is added first, ahead of the id and the user who made the
            // change.
            DbCommand command = dataAccess.CreateCommandProc("proc_ModelPracovniDobyDelete");
            dataAccess.CreateParameterReturn(command);
            dataAccess.CreateParameter(command, "ID_ModelPracovniDoby", BaseDbType.Guid, ParameterDirection.Input, false, id);
            dataAccess.CreateParameter(command, "ID_Zmenil", BaseDbType.Guid, ParameterDirection.Input, false, idUzivatel);

            // ExecDelete gets a record holding only the id, built here, together with the command
            // and the user id.
            new EditOperations(dataAccess).ExecDelete(command, new ModelPracovniDoby(id), idUzivatel);
        }

		/// <summary>
        /// Vybrání záznamu s daným id
        /// </summary>
        /// <param name="id">Id</param>
        /// <param name="idUzivatel">Id uživatele</param>
        /// <param name="history">Historie</param>
        /// <returns>Vybraný záznam</returns>
        public override ModelPracovniDoby Get(Guid id, Guid idUzivatel, Boolean history)
        {
            // The same procedure serves both current and history reads; the History parameter
            // tells it which table to read.
            DbCommand command = dataAccess.CreateCommandProc("proc_ModelPracovniDobySelect");
            dataAccess.CreateParameter(command, "ID_ModelPracovniDoby", BaseDbType.Guid, ParameterDirection.Input, false, id);
            dataAccess.CreateParameter(command, "ID_Zmenil", BaseDbType.Guid, ParameterDirection.Input, false, idUzivatel);
            dataAccess.CreateParameter(command, "History", BaseDbType.Boolean, ParameterDirection.Input, false, history);

            // A list is collected even though only the first element is returned, because the
            // reader callback may see more than one row.
            List<ModelPracovniDoby> result = new List<ModelPracovniDoby>();
            // Names of the user-defined columns for this agenda; any reader column whose name is a
            // key here is copied onto the record.
            Dictionary<string, Boolean> uzivatelskeSloupce = new CommonService().GetUzivatelskeSloupce(agendaId);
            dataAccess.ExecuteReader(command,
                reader =>
                {
                    var row = new RowDataReader(reader);

                    // Rows are read only while both the helper's ReadNext flag and reader.Read()
                    // are true.
                    while (row.ReadNext && reader.Read())
                    {
                        // History rows carry their key in ID_HistModelPracovniDoby, so with
                        // history = true the record's id is the history id rather than the model
                        // id.
                        ModelPracovniDoby obj = new ModelPracovniDoby(
                            row.Get<Guid>(history ? "ID_HistModelPracovniDoby" : "ID_ModelPracovniDoby"), row.Get<DateTime>("CasZmeny"), 
                            row.Get<Guid>("ID_Zmenil"), row.Get<string>("Zmenil"), history                            
                        );

          				// All property assignments, including those in AfterSelect, happen between
          				// LockChanging and UnlockChanging(false).
          				obj.LockChanging();

                        obj.Nazev = row.Get<string>("Nazev");
                        obj.SledovatTydenniFond = row.Get<Boolean>("SledovatTydenniFond");
                        obj.NedopocitavatSmenu = row.Get<Boolean>("NedopocitavatSmenu");
                        obj.ZapocistBezSalda = row.Get<Boolean>("ZapocistBezSalda");
                        obj.NeparovatPruchody = row.Get<Boolean>("NeparovatPruchody");
                        obj.DruhaSmenaJakoPrescas = row.Get<Boolean>("DruhaSmenaJakoPrescas");
                        obj.ZpracovatSmenuPodle = row.Get<Byte>("ZpracovatSmenuPodle");
                        obj.ZpracovatSmenuSo = row.Get<Byte?>("ZpracovatSmenuSo");
                        obj.ZpracovatSmenuNe = row.Get<Byte?>("ZpracovatSmenuNe");
                        obj.ZpracovatSmenuSv = row.Get<Byte?>("ZpracovatSmenuSv");
                        obj.ZpracovatSmenuMesic = row.Get<Byte?>("ZpracovatSmenuMesic");
                        obj.ZaokrRelativne = row.Get<Boolean>("ZaokrRelativne");
                        obj.NahrazeniAbsencePred = row.Get<Boolean>("NahrazeniAbsencePred");
                        obj.NahrazeniAbsencePo = row.Get<Boolean>("NahrazeniAbsencePo");
                        obj.NahradaDalsiDen = row.Get<Boolean>("NahradaDalsiDen");
                        obj.JenKrajniPruchody = row.Get<Boolean>("JenKrajniPruchody");
                        obj.MaxPrestavek = row.Get<Byte>("MaxPrestavek");
                        obj.PrestavkaDleSmeny = row.Get<Boolean>("PrestavkaDleSmeny");
                        obj.ZapocitatPrestavku = row.Get<Boolean>("ZapocitatPrestavku");

                        obj.Poznamka = row.Get<String>("Poznamka");

						// Scans every column in the result set, so user-defined columns are picked
						// up by name wherever they appear.
						for (int colIndex = 0; colIndex < reader.FieldCount; colIndex++)
						{
							if (uzivatelskeSloupce.ContainsKey(reader.GetName(colIndex)))
							{
								obj.AddUserColValue(reader.GetName(colIndex), reader.GetValue(colIndex));
							}
						}

                        // Minute-valued columns and Plugin are filled by AfterSelect from the same
                        // reader row, with MethodType.Select marking this as a single-record read.
                        obj = AfterSelect(obj, MethodType.Select, reader);

                        obj.UnlockChanging(false);

                        result.Add(obj);
                    }
                }
            );

            // No matching row gives null, not an exception; callers such as RestoreRecord receive
            // that null directly.
            if (result.Count > 0)
                return result[0];

            return null;
        }

        /// <summary>
        /// Vybrání záznamů s daným id
        /// </summary>
        /// <param name="idRecords">Seznam kódů</param>
        /// <returns>Vybrané záznamy</returns>
        public override List<ModelPracovniDoby> GetRecords(List<Guid> idRecords)
        {
            // The id list is turned into a single condition string by CommonService.GetPodminka
            // and passed unbounded in length; how an empty list is rendered is up to that method.
            DbCommand command = dataAccess.CreateCommandProc("proc_ModelPracovniDobySelectList");
            dataAccess.CreateParameterString(command, "Podminka", BaseDbType.String, Int32.MaxValue, ParameterDirection.Input, false, new CommonService().GetPodminka(idRecords));

            // Loaded once per call and shared by all rows of the result.
            Dictionary<string, Boolean> uzivatelskeSloupce = new CommonService().GetUzivatelskeSloupce(agendaId);
            List<ModelPracovniDoby> result = new List<ModelPracovniDoby>();
            dataAccess.ExecuteReader(command,
                reader =>
                {
                    // Ordinals are resolved once, before the row loop, so each row is read by
                    // index rather than by name lookup. GetOrdinal throws if any of these columns
                    // is absent from the result.
                    int I_id = reader.GetOrdinal("ID_ModelPracovniDoby");
                    int I_casZmeny = reader.GetOrdinal("CasZmeny");
                    int I_idZmenil = reader.GetOrdinal("ID_Zmenil");
                    int I_zmenil = reader.GetOrdinal("Zmenil");
            						int I_nazev = reader.GetOrdinal("Nazev");
						int I_sledovatTydenniFond = reader.GetOrdinal("SledovatTydenniFond");
						int I_nedopocitavatSmenu = reader.GetOrdinal("NedopocitavatSmenu");
						int I_zapocistBezSalda = reader.GetOrdinal("ZapocistBezSalda");
						int I_neparovatPruchody = reader.GetOrdinal("NeparovatPruchody");
						int I_druhaSmenaJakoPrescas = reader.GetOrdinal("DruhaSmenaJakoPrescas");
						int I_zpracovatSmenuPodle = reader.GetOrdinal("ZpracovatSmenuPodle");
						int I_zpracovatSmenuSo = reader.GetOrdinal("ZpracovatSmenuSo");
						int I_zpracovatSmenuNe = reader.GetOrdinal("ZpracovatSmenuNe");
						int I_zpracovatSmenuSv = reader.GetOrdinal("ZpracovatSmenuSv");
						int I_zpracovatSmenuMesic = reader.GetOrdinal("ZpracovatSmenuMesic");
						int I_zaokrRelativne = reader.GetOrdinal("ZaokrRelativne");
						int I_nahrazeniAbsencePred = reader.GetOrdinal("NahrazeniAbsencePred");
						int I_nahrazeniAbsencePo = reader.GetOrdinal("NahrazeniAbsencePo");
						int I_nahradaDalsiDen = reader.GetOrdinal("NahradaDalsiDen");
						int I_jenKrajniPruchody = reader.GetOrdinal("JenKrajniPruchody");
						int I_maxPrestavek = reader.GetOrdinal("MaxPrestavek");
						int I_prestavkaDleSmeny = reader.GetOrdinal("PrestavkaDleSmeny");
						int I_zapocitatPrestavku = reader.GetOrdinal("ZapocitatPrestavku");
						int I_poznamka = reader.GetOrdinal("Poznamka");

					var row = new RowDataReader(reader);
                    // Same loop condition as in Get: both the helper flag and reader.Read() must
                    // allow another row.
                    while (row.ReadNext && reader.Read())
                    {
                        // Records from this list read are always current, never history, so the
                        // last constructor argument is false and the id column is
                        // ID_ModelPracovniDoby.
                        ModelPracovniDoby obj = new ModelPracovniDoby(
                            row.Get<Guid>(I_id), row.Get<DateTime>(I_casZmeny),
                            row.Get<Guid>(I_idZmenil), row.Get<String>(I_zmenil), false                            
                        );

						obj.LockChanging();

                        obj.Nazev = row.Get<string>(I_nazev);
                        obj.SledovatTydenniFond = row.Get<Boolean>(I_sledovatTydenniFond);
                        obj.NedopocitavatSmenu = row.Get<Boolean>(I_nedopocitavatSmenu);
                        obj.ZapocistBezSalda = row.Get<Boolean>(I_zapocistBezSalda);
                        obj.NeparovatPruchody = row.Get<Boolean>(I_neparovatPruchody);
                        obj.DruhaSmenaJakoPrescas = row.Get<Boolean>(I_druhaSmenaJakoPrescas);
                        obj.ZpracovatSmenuPodle = row.Get<Byte>(I_zpracovatSmenuPodle);
                        obj.ZpracovatSmenuSo = row.Get<Byte?>(I_zpracovatSmenuSo);
                        obj.ZpracovatSmenuNe = row.Get<Byte?>(I_zpracovatSmenuNe);
                        obj.ZpracovatSmenuSv = row.Get<Byte?>(I_zpracovatSmenuSv);
                        obj.ZpracovatSmenuMesic = row.Get<Byte?>(I_zpracovatSmenuMesic);
                        obj.ZaokrRelativne = row.Get<Boolean>(I_zaokrRelativne);
                        obj.NahrazeniAbsencePred = row.Get<Boolean>(I_nahrazeniAbsencePred);
                        obj.NahrazeniAbsencePo = row.Get<Boolean>(I_nahrazeniAbsencePo);
                        obj.NahradaDalsiDen = row.Get<Boolean>(I_nahradaDalsiDen);
                        obj.JenKrajniPruchody = row.Get<Boolean>(I_jenKrajniPruchody);
                        obj.MaxPrestavek = row.Get<Byte>(I_maxPrestavek);
                        obj.PrestavkaDleSmeny = row.Get<Boolean>(I_prestavkaDleSmeny);
                        obj.ZapocitatPrestavku = row.Get<Boolean>(I_zapocitatPrestavku);

                        obj.Poznamka = row.Get<String>(I_poznamka);

						// Same user-column copy as in Get, done per row by name.
						for (int colIndex = 0; colIndex < reader.FieldCount; colIndex++)
						{
							if (uzivatelskeSloupce.ContainsKey(reader.GetName(colIndex)))
							{
								obj.AddUserColValue(reader.GetName(colIndex), reader.GetValue(colIndex));
							}
						}

                        // MethodType.Reload tells AfterSelect this is a list reload rather than a
                        // single select; the minute columns are still read by name through the
                        // reader indexer.
                        obj = AfterSelect(obj, MethodType.Reload, reader);

                        obj.UnlockChanging(false);

                        result.Add(obj);
                    }
                }
            );

            // Returns an empty list, never null, when no row matches.
            return result;
        }
        /// <summary>
		/// Obnova dat
		/// </summary>
		/// <param name="id">Id</param>
		/// <param name="idUzivatel">Id uživatele</param>
		/// <param name="restoreResult">Výsledek obnovy</param>
		/// <param name="subItems">Blokující podřízené položky</param>
		public override void RestoreRecord(Guid id, Guid idUzivatel, out ExecRestoreRecordResult restoreResult, out List<String> subItems)
		{
			// Built without a data access argument, unlike the EditOperations instances used by
			// the insert and delete paths.
			EditOperations editOperations = new EditOperations();
			
            Guid idRecord;
            // When the restore is not valid, restoreResult already holds the reason set by
            // IsValidRestoreRecord, and subItems is cleared before returning.
            if (!editOperations.IsValidRestoreRecord(agendaId, id, idUzivatel, out restoreResult, out idRecord))
            {
                subItems = null;
                return;
            }

			// idRecord comes from the validation step and is read as a history row (history =
			// true), so the returned object carries the history id.
			ModelPracovniDoby obj = Get(idRecord, idUzivatel, true);

            // subItems receives the names of blocking subordinate items; the data packs are kept
            // to be reinserted together with the record.
            List<IServerEmbeddedDataPack> serverEmbDataPack = editOperations.GetRestoreRecordDataPacks(obj, out subItems);
            // Any blocking item stops the restore before anything is written, and the list is
            // returned to the caller so it can show what blocks it.
            if (subItems.Count > 0)
            {
                restoreResult = ExecRestoreRecordResult.BlockedSubitems;
                return;
            }

			// Only a failure whose message is exactly "Duplicity" is turned into a result; every
			// other failure leaves the method as an exception.
			try
			{
				// CopyId swaps the history id for the original id, so the restored record is
				// inserted under its former key together with the embedded data packs.
				Insert(((ModelPracovniDoby)obj.CopyId(id)), idUzivatel, serverEmbDataPack);
				subItems = null;
				restoreResult = ExecRestoreRecordResult.Ok;
			}
			catch(Exception ex)
			{
				// Compares the message text exactly, so a differently worded or translated message
				// would not be recognised as a duplicate.
				if (ex.Message == "Duplicity")
				{
					restoreResult = ExecRestoreRecordResult.Duplicity;
					subItems = null;
				}
				else
				{
					// Rethrows as a plain Exception carrying only the message; the original
					// exception type and stack trace are not passed on.
					throw new Exception(ex.Message);
				}
			}
		}

        /// <summary>
        /// Mzdové složky modelu pracovní doby
        /// </summary>
        /// <param name="model">Model pracovní doby</param>
        /// <param name="idUser">Id uživatele</param>
        /// <returns>Seznam mzdových složek</returns>
        public override List<DataPropojeniMzdovaSlozka> GetMzdoveSlozky(ModelPracovniDoby model, Guid idUser)
        {
            // The data pack loads the wage components linked to the given model for the given
            // user; ParentRecord and IdUzivatel must be set before LoadData.
            ModelMzdovaSlozkaServerDataPack dataPack = new ModelMzdovaSlozkaServerDataPack();
            dataPack.ParentRecord = model;
            dataPack.IdUzivatel = idUser;
            dataPack.LoadData();

            // Returns whatever LoadData left in Data, cast to the list type.
            return (List<DataPropojeniMzdovaSlozka>)dataPack.Data;
        }

        /// <summary>
        /// Směny modelu pracovní doby
        /// </summary>
        /// <param name="model">Model pracovní doby</param>
        /// <param name="idUser">Id uživatele</param>
        /// <returns>Seznam směn</returns>
        public override List<ModelSmena> GetSmeny(ModelPracovniDoby model, Guid idUser)
        {
            // Same pattern as GetMzdoveSlozky: set the parent model and the user, then load the
            // shifts.
            ModelSmenaServerDataPack dataPack = new ModelSmenaServerDataPack();
            dataPack.ParentRecord = model;
            dataPack.IdUzivatel = idUser;
            dataPack.LoadData();

            return (List<ModelSmena>)dataPack.Data;
        }

        /// <summary>
        /// Načtení časových údajů uložených v minutách
        /// </summary>
        /// <param name="obj">Načtený záznam</param>
        /// <param name="typ">Typ metody</param>
        /// <param name="reader">Reader</param>
        /// <returns>Doplněný záznam</returns>
        protected override ModelPracovniDoby AfterSelect(ModelPracovniDoby obj, MethodType typ, DbDataReader reader)
        {
            // Called while the caller's lock is already held, so this lock nests inside it.
            obj.LockChanging();

            // FondSmeny, MaxSmena and MaximumPredPrestavkou are converted without a DBNull check,
            // so these columns must hold an integer; a null makes the unboxing cast in
            // MinutesToTimeSpan throw.
            obj.FondSmeny = MinutesToTimeSpan(reader["FondSmeny"]);
            // Nullable columns are assigned only when not DBNull; otherwise the property keeps the
            // value the newly constructed record started with.
            if (reader["PrumernyDenniFond"] != DBNull.Value)
                obj.PrumernyDenniFond = MinutesToTimeSpan(reader["PrumernyDenniFond"]);
            obj.MaxSmena = MinutesToTimeSpan(reader["MaxSmena"]);
            if (reader["MinimumProZapocet"] != DBNull.Value)
                obj.MinimumProZapocet = MinutesToTimeSpan(reader["MinimumProZapocet"]);
            if (reader["ZaokrZacatek"] != DBNull.Value)
                obj.ZaokrZacatek = MinutesToTimeSpan(reader["ZaokrZacatek"]);
            if (reader["ZaokrKonec"] != DBNull.Value)
                obj.ZaokrKonec = MinutesToTimeSpan(reader["ZaokrKonec"]);
            if (reader["ZaokrPreruseni"] != DBNull.Value)
                obj.ZaokrPreruseni = MinutesToTimeSpan(reader["ZaokrPreruseni"]);
            if (reader["ZaokrSmena"] != DBNull.Value)
                obj.ZaokrSmena = MinutesToTimeSpan(reader["ZaokrSmena"]);
            if (reader["ZaokrAbsence"] != DBNull.Value)
                obj.ZaokrAbsence = MinutesToTimeSpan(reader["ZaokrAbsence"]);
            if (reader["ZaokrPredcasnyOdchod"] != DBNull.Value)
                obj.ZaokrPredcasnyOdchod = MinutesToTimeSpan(reader["ZaokrPredcasnyOdchod"]);
            if (reader["ZtratovyCasPred"] != DBNull.Value)
                obj.ZtratovyCasPred = MinutesToTimeSpan(reader["ZtratovyCasPred"]);
            if (reader["ZtratovyCasPo"] != DBNull.Value)
                obj.ZtratovyCasPo = MinutesToTimeSpan(reader["ZtratovyCasPo"]);
            if (reader["ZaokrPozdniPrichod"] != DBNull.Value)
                obj.ZaokrPozdniPrichod = MinutesToTimeSpan(reader["ZaokrPozdniPrichod"]);
            if (reader["NepritomnostMax"] != DBNull.Value)
                obj.NepritomnostMax = MinutesToTimeSpan(reader["NepritomnostMax"]);
            if (reader["TolerancePrichodu"] != DBNull.Value)
                obj.TolerancePrichodu = MinutesToTimeSpan(reader["TolerancePrichodu"]);
            if (reader["ToleranceOdchodu"] != DBNull.Value)
                obj.ToleranceOdchodu = MinutesToTimeSpan(reader["ToleranceOdchodu"]);
            if (reader["MinimumPredPrestavkou"] != DBNull.Value)
                obj.MinimumPredPrestavkou = MinutesToTimeSpan(reader["MinimumPredPrestavkou"]);
            if (reader["PresahProPrestavku"] != DBNull.Value)
                obj.PresahProPrestavku = MinutesToTimeSpan(reader["PresahProPrestavku"]);
            if (reader["MaxPrescasTyden"] != DBNull.Value)
                obj.MaxPrescasTyden = MinutesToTimeSpan(reader["MaxPrescasTyden"]);
            if (reader["MaxPrescasMesic"] != DBNull.Value)
                obj.MaxPrescasMesic = MinutesToTimeSpan(reader["MaxPrescasMesic"]);
            // Converted unconditionally like FondSmeny, so the column must not be null.
            obj.MaximumPredPrestavkou = MinutesToTimeSpan(reader["MaximumPredPrestavkou"]);
            // Plugin is stored as raw bytes and cast directly to a byte array.
            if (reader["Plugin"] != DBNull.Value)
                obj.Plugin = (byte[])reader["Plugin"];

            obj.UnlockChanging(false);

            return obj;
        }

        /// <summary>
        /// Doplnění parametrů s časovými údaji v minutách
        /// </summary>
        /// <param name="command">Příkaz</param>
        /// <param name="obj">Záznam</param>
        /// <param name="typ">Typ metody</param>
        /// <returns>Doplněný příkaz</returns>
        protected override DbCommand ParameterModify(DbCommand command, ModelPracovniDoby obj, MethodType typ)
        {
            // Only Restore, Insert and Update add parameters; any other method type gets the
            // command back unchanged.
            switch (typ)
            {
                case MethodType.Restore:
                case MethodType.Insert:
                case MethodType.Update:
                    // Non-nullable durations are written as whole minutes by truncation, e.g. 7 h
                    // 30 min 45 s gives TotalMinutes 450.75, stored as 450.
                    dataAccess.CreateParameter(command, "FondSmeny", BaseDbType.Int32, ParameterDirection.Input, false, (int)obj.FondSmeny.TotalMinutes);
                    // Nullable durations go through CreateMinutesParameter, which sends DB null
                    // when the value is missing.
                    CreateMinutesParameter(command, "PrumernyDenniFond", obj.PrumernyDenniFond);
                    dataAccess.CreateParameter(command, "MaxSmena", BaseDbType.Int32, ParameterDirection.Input, false, (int)obj.MaxSmena.TotalMinutes);
                    CreateMinutesParameter(command, "MinimumProZapocet", obj.MinimumProZapocet);
                    CreateMinutesParameter(command, "ZaokrZacatek", obj.ZaokrZacatek);
                    CreateMinutesParameter(command, "ZaokrKonec", obj.ZaokrKonec);
                    CreateMinutesParameter(command, "ZaokrPreruseni", obj.ZaokrPreruseni);
                    CreateMinutesParameter(command, "ZaokrSmena", obj.ZaokrSmena);
                    CreateMinutesParameter(command, "ZaokrAbsence", obj.ZaokrAbsence);
                    CreateMinutesParameter(command, "ZaokrPozdniPrichod", obj.ZaokrPozdniPrichod);
                    CreateMinutesParameter(command, "ZaokrPredcasnyOdchod", obj.ZaokrPredcasnyOdchod);
                    CreateMinutesParameter(command, "ZtratovyCasPred", obj.ZtratovyCasPred);
                    CreateMinutesParameter(command, "ZtratovyCasPo", obj.ZtratovyCasPo);
                    CreateMinutesParameter(command, "NepritomnostMax", obj.NepritomnostMax);
                    CreateMinutesParameter(command, "TolerancePrichodu", obj.TolerancePrichodu);
                    CreateMinutesParameter(command, "ToleranceOdchodu", obj.ToleranceOdchodu);
                    CreateMinutesParameter(command, "MinimumPredPrestavkou", obj.MinimumPredPrestavkou);
                    dataAccess.CreateParameter(command, "MaximumPredPrestavkou", BaseDbType.Int32, ParameterDirection.Input, false, (int)obj.MaximumPredPrestavkou.TotalMinutes);
                    CreateMinutesParameter(command, "PresahProPrestavku", obj.PresahProPrestavku);
                    CreateMinutesParameter(command, "MaxPrescasTyden", obj.MaxPrescasTyden);
                    CreateMinutesParameter(command, "MaxPrescasMesic", obj.MaxPrescasMesic);
                    // Plugin is sent as a DB null in every case handled here.
                    dataAccess.CreateParameter(command, "Plugin", BaseDbType.Int32, ParameterDirection.Input, false, DBNull.Value);
                    break;
            }

            return command;
        }

		#endregion

		#region Private methods

        /// <summary>
        /// Převod minut na časový úsek
        /// </summary>
        /// <param name="minutes">Počet minut</param>
        /// <returns>Časový úsek</returns>
        private static TimeSpan MinutesToTimeSpan(object minutes)
        {
            // Needs a boxed int; DBNull or another numeric type such as a boxed long makes this
            // cast throw InvalidCastException.
            int value = (int)minutes;
            // Splits minutes into hours and remainder, e.g. 125 gives TimeSpan(2, 5, 0), which is
            // 2:05. A negative value such as -125 gives hours -2 and minutes -5, which is -2:05,
            // so the sign is kept.
            return new TimeSpan(value / 60, value % 60, 0);
        }

        /// <summary>
        /// Vytvoření parametru s časovým údajem v minutách
        /// </summary>
        /// <param name="command">Příkaz</param>
        /// <param name="name">Název parametru</param>
        /// <param name="value">Hodnota</param>
        private void CreateMinutesParameter(DbCommand command, string name, TimeSpan? value)
        {
            // A missing value becomes DB null; a present one is truncated to whole minutes, so any
            // seconds are lost on the way to the database.
            if (value.HasValue)
                dataAccess.CreateParameter(command, name, BaseDbType.Int32, ParameterDirection.Input, false, (int)value.Value.TotalMinutes);
            else
                dataAccess.CreateParameter(command, name, BaseDbType.Int32, ParameterDirection.Input, false, DBNull.Value);
        }

		/// <summary>
        /// Vkládání záznamu
        /// </summary>
        /// <param name="obj">Objekt k vložení</param>
        /// <param name="idUzivatel">Id uživatele</param>
        /// <param name="serverEmbDataPack">seznam embedded dat</param>
		private void Insert(ModelPracovniDoby obj, Guid idUzivatel, List<IServerEmbeddedDataPack> serverEmbDataPack)
        {
            // Throws on failure, unlike the request-based overload, which returns a response;
            // RestoreRecord relies on this to catch "Duplicity".
            CheckBeforeInsert(obj, idUzivatel);

            DbCommand command = dataAccess.CreateCommandProc("proc_ModelPracovniDobyInsert");
            dataAccess.CreateParameterReturn(command);
            dataAccess.CreateParameter(command, "ID_ModelPracovniDoby", BaseDbType.Guid, ParameterDirection.Input, false, obj.IdRecord);
            dataAccess.CreateParameter(command, "ID_Zmenil", BaseDbType.Guid, ParameterDirection.Input, false, idUzivatel);
            // Null text is sent as an empty string, limited to 100 characters; Poznamka below gets
            // the same treatment with a 4000-character limit.
            dataAccess.CreateParameterString(command, "Nazev", BaseDbType.String, 100, ParameterDirection.Input, false, (obj.Nazev == null) ? String.Empty : obj.Nazev);
            dataAccess.CreateParameter(command, "SledovatTydenniFond", BaseDbType.Boolean, ParameterDirection.Input, false, obj.SledovatTydenniFond);
            dataAccess.CreateParameter(command, "NedopocitavatSmenu", BaseDbType.Boolean, ParameterDirection.Input, false, obj.NedopocitavatSmenu);
            dataAccess.CreateParameter(command, "ZapocistBezSalda", BaseDbType.Boolean, ParameterDirection.Input, false, obj.ZapocistBezSalda);
            dataAccess.CreateParameter(command, "NeparovatPruchody", BaseDbType.Boolean, ParameterDirection.Input, false, obj.NeparovatPruchody);
            dataAccess.CreateParameter(command, "DruhaSmenaJakoPrescas", BaseDbType.Boolean, ParameterDirection.Input, false, obj.DruhaSmenaJakoPrescas);
            dataAccess.CreateParameter(command, "ZpracovatSmenuPodle", BaseDbType.Byte, ParameterDirection.Input, false, obj.ZpracovatSmenuPodle);
            // The four optional shift-processing bytes are the only parameters here created as
            // nullable, matching their Byte? properties.
            dataAccess.CreateParameter(command, "ZpracovatSmenuSo", BaseDbType.Byte, ParameterDirection.Input, true, obj.ZpracovatSmenuSo);
            dataAccess.CreateParameter(command, "ZpracovatSmenuNe", BaseDbType.Byte, ParameterDirection.Input, true, obj.ZpracovatSmenuNe);
            dataAccess.CreateParameter(command, "ZpracovatSmenuSv", BaseDbType.Byte, ParameterDirection.Input, true, obj.ZpracovatSmenuSv);
            dataAccess.CreateParameter(command, "ZpracovatSmenuMesic", BaseDbType.Byte, ParameterDirection.Input, true, obj.ZpracovatSmenuMesic);
            dataAccess.CreateParameter(command, "ZaokrRelativne", BaseDbType.Boolean, ParameterDirection.Input, false, obj.ZaokrRelativne);
            dataAccess.CreateParameter(command, "NahrazeniAbsencePred", BaseDbType.Boolean, ParameterDirection.Input, false, obj.NahrazeniAbsencePred);
            dataAccess.CreateParameter(command, "NahrazeniAbsencePo", BaseDbType.Boolean, ParameterDirection.Input, false, obj.NahrazeniAbsencePo);
            dataAccess.CreateParameter(command, "NahradaDalsiDen", BaseDbType.Boolean, ParameterDirection.Input, false, obj.NahradaDalsiDen);
            dataAccess.CreateParameter(command, "JenKrajniPruchody", BaseDbType.Boolean, ParameterDirection.Input, false, obj.JenKrajniPruchody);
            dataAccess.CreateParameter(command, "MaxPrestavek", BaseDbType.Byte, ParameterDirection.Input, false, obj.MaxPrestavek);
            dataAccess.CreateParameter(command, "PrestavkaDleSmeny", BaseDbType.Boolean, ParameterDirection.Input, false, obj.PrestavkaDleSmeny);
            dataAccess.CreateParameter(command, "ZapocitatPrestavku", BaseDbType.Boolean, ParameterDirection.Input, false, obj.ZapocitatPrestavku);
            dataAccess.CreateParameterString(command, "Poznamka", BaseDbType.String, 4000, ParameterDirection.Input, false, (obj.Poznamka == null) ? String.Empty : obj.Poznamka);
			// Marks this insert as a record restore for the procedure; the request-based Insert
			// does not send this parameter.
			dataAccess.CreateParameter( command, "ObnovaZaznamu", BaseDbType.Boolean, ParameterDirection.Input, false, true );


            // MethodType.Restore routes through the same minute-parameter branch as Insert and
            // Update.
            command = ParameterModify(command, obj, MethodType.Restore);

            // Besides the record, ExecInsert receives the agenda number and the embedded data
            // packs collected during restore, so they are written with it.
            new EditOperations(dataAccess).ExecInsert(agendaId, command, obj, idUzivatel, serverEmbDataPack);

            // Runs only when ExecInsert returned without throwing.
            AfterOperation(MethodType.Restore);
        }

		private void Insert(ExecRecordRequest request, out ExecRecordResponse response)
        {
            // The request record is cast directly; a record of any other type throws
            // InvalidCastException here.
            ModelPracovniDoby obj = (ModelPracovniDoby)request.Record;

            response = null;
            // A non-null response from the check means the insert is refused, and that response
            // goes back to the caller unchanged.
            if ((response = CheckBeforeInsert(obj, request.IdUzivatel, response)) != null)
                return;

            DbCommand command = dataAccess.CreateCommandProc("proc_ModelPracovniDobyInsert");
            dataAccess.CreateParameterReturn(command);
            // The id comes from the record itself, so the caller must supply the new record's key.
            dataAccess.CreateParameter(command, "ID_ModelPracovniDoby", BaseDbType.Guid, ParameterDirection.Input, false, obj.IdRecord);
            dataAccess.CreateParameter(command, "ID_Zmenil", BaseDbType.Guid, ParameterDirection.Input, false, request.IdUzivatel);
            dataAccess.CreateParameterString(command, "Nazev", BaseDbType.String, 100, ParameterDirection.Input, false, (obj.Nazev == null) ? String.Empty : obj.Nazev);
            dataAccess.CreateParameter(command, "SledovatTydenniFond", BaseDbType.Boolean, ParameterDirection.Input, false, obj.SledovatTydenniFond);
            dataAccess.CreateParameter(command, "NedopocitavatSmenu", BaseDbType.Boolean, ParameterDirection.Input, false, obj.NedopocitavatSmenu);
            dataAccess.CreateParameter(command, "ZapocistBezSalda", BaseDbType.Boolean, ParameterDirection.Input, false, obj.ZapocistBezSalda);
            dataAccess.CreateParameter(command, "NeparovatPruchody", BaseDbType.Boolean, ParameterDirection.Input, false, obj.NeparovatPruchody);
            dataAccess.CreateParameter(command, "DruhaSmenaJakoPrescas", BaseDbType.Boolean, ParameterDirection.Input, false, obj.DruhaSmenaJakoPrescas);
            dataAccess.CreateParameter(command, "ZpracovatSmenuPodle", BaseDbType.Byte, ParameterDirection.Input, false, obj.ZpracovatSmenuPodle);
            dataAccess.CreateParameter(command, "ZpracovatSmenuSo", BaseDbType.Byte, ParameterDirection.Input, true, obj.ZpracovatSmenuSo);
            dataAccess.CreateParameter(command, "ZpracovatSmenuNe", BaseDbType.Byte, ParameterDirection.Input, true, obj.ZpracovatSmenuNe);
            dataAccess.CreateParameter(command, "ZpracovatSmenuSv", BaseDbType.Byte, ParameterDirection.Input, true, obj.ZpracovatSmenuSv);
            dataAccess.CreateParameter(command, "ZpracovatSmenuMesic", BaseDbType.Byte, ParameterDirection.Input, true, obj.ZpracovatSmenuMesic);
            dataAccess.CreateParameter(command, "ZaokrRelativne", BaseDbType.Boolean, ParameterDirection.Input, false, obj.ZaokrRelativne);
            dataAccess.CreateParameter(command, "NahrazeniAbsencePred", BaseDbType.Boolean, ParameterDirection.Input, false, obj.NahrazeniAbsencePred);
            dataAccess.CreateParameter(command, "NahrazeniAbsencePo", BaseDbType.Boolean, ParameterDirection.Input, false, obj.NahrazeniAbsencePo);
            dataAccess.CreateParameter(command, "NahradaDalsiDen", BaseDbType.Boolean, ParameterDirection.Input, false, obj.NahradaDalsiDen);
            dataAccess.CreateParameter(command, "JenKrajniPruchody", BaseDbType.Boolean, ParameterDirection.Input, false, obj.JenKrajniPruchody);
            dataAccess.CreateParameter(command, "MaxPrestavek", BaseDbType.Byte, ParameterDirection.Input, false, obj.MaxPrestavek);
            dataAccess.CreateParameter(command, "PrestavkaDleSmeny", BaseDbType.Boolean, ParameterDirection.Input, false, obj.PrestavkaDleSmeny);
            dataAccess.CreateParameter(command, "ZapocitatPrestavku", BaseDbType.Boolean, ParameterDirection.Input, false, obj.ZapocitatPrestavku);
            dataAccess.CreateParameterString(command, "Poznamka", BaseDbType.String, 4000, ParameterDirection.Input, false, (obj.Poznamka == null) ? String.Empty : obj.Poznamka);


            // Parameter order matters only by name; the minute parameters are appended after the
            // scalar ones.
            command = ParameterModify(command, obj, MethodType.Insert);

            // ExecInsertUpdate produces the response, including the duplicate check when
            // request.CheckDuplicity asks for it.
            response = new EditOperations(dataAccess).ExecInsertUpdate(this, command, obj, request.IdUzivatel, request.CheckDuplicity);

            // Runs whenever ExecInsertUpdate returns, whatever the result stored in response.
            AfterOperation(MethodType.Insert);
        }


        private void Update(ExecRecordRequest request, out ExecRecordResponse response)
        {
            // The check is given a new service created by the parameterless constructor, so it
            // works through BaseDataAccess.DataAccess rather than this instance's data access.
            if ((response = new EditOperations().CheckBeforeModifyOperations(new ModelPracovniDobyService(), request)) != null)
                return;

            ModelPracovniDoby obj = (ModelPracovniDoby)request.Record;

            // The record-specific update check runs only after the general modify check has
            // passed.
            if ((response = CheckBeforeUpdate(obj, request.IdUzivatel, response)) != null)
                return;

            DbCommand command = dataAccess.CreateCommandProc("proc_ModelPracovniDobyUpdate");
            dataAccess.CreateParameterReturn(command);
            dataAccess.CreateParameter(command, "ID_ModelPracovniDoby", BaseDbType.Guid, ParameterDirection.Input, false, obj.IdRecord);
            dataAccess.CreateParameter(command, "ID_Zmenil", BaseDbType.Guid, ParameterDirection.Input, false, request.IdUzivatel);
            dataAccess.CreateParameterString(command, "Nazev", BaseDbType.String, 100, ParameterDirection.Input, false, (obj.Nazev == null) ? String.Empty : obj.Nazev);
            dataAccess.CreateParameter(command, "SledovatTydenniFond", BaseDbType.Boolean, ParameterDirection.Input, false, obj.SledovatTydenniFond);
            dataAccess.CreateParameter(command, "NedopocitavatSmenu", BaseDbType.Boolean, ParameterDirection.Input, false, obj.NedopocitavatSmenu);
            dataAccess.CreateParameter(command, "ZapocistBezSalda", BaseDbType.Boolean, ParameterDirection.Input, false, obj.ZapocistBezSalda);
            dataAccess.CreateParameter(command, "NeparovatPruchody", BaseDbType.Boolean, ParameterDirection.Input, false, obj.NeparovatPruchody);
            dataAccess.CreateParameter(command, "DruhaSmenaJakoPrescas", BaseDbType.Boolean, ParameterDirection.Input, false, obj.DruhaSmenaJakoPrescas);
            dataAccess.CreateParameter(command, "ZpracovatSmenuPodle", BaseDbType.Byte, ParameterDirection.Input, false, obj.ZpracovatSmenuPodle);
            dataAccess.CreateParameter(command, "ZpracovatSmenuSo", BaseDbType.Byte, ParameterDirection.Input, true, obj.ZpracovatSmenuSo);
            dataAccess.CreateParameter(command, "ZpracovatSmenuNe", BaseDbType.Byte, ParameterDirection.Input, true, obj.ZpracovatSmenuNe);
            dataAccess.CreateParameter(command, "ZpracovatSmenuSv", BaseDbType.Byte, ParameterDirection.Input, true, obj.ZpracovatSmenuSv);
            dataAccess.CreateParameter(command, "ZpracovatSmenuMesic", BaseDbType.Byte, ParameterDirection.Input, true, obj.ZpracovatSmenuMesic);
            dataAccess.CreateParameter(command, "ZaokrRelativne", BaseDbType.Boolean, ParameterDirection.Input, false, obj.ZaokrRelativne);
            dataAccess.CreateParameter(command, "NahrazeniAbsencePred", BaseDbType.Boolean, ParameterDirection.Input, false, obj.NahrazeniAbsencePred);
            dataAccess.CreateParameter(command, "NahrazeniAbsencePo", BaseDbType.Boolean, ParameterDirection.Input, false, obj.NahrazeniAbsencePo);
            dataAccess.CreateParameter(command, "NahradaDalsiDen", BaseDbType.Boolean, ParameterDirection.Input, false, obj.NahradaDalsiDen);
            dataAccess.CreateParameter(command, "JenKrajniPruchody", BaseDbType.Boolean, ParameterDirection.Input, false, obj.JenKrajniPruchody);
            dataAccess.CreateParameter(command, "MaxPrestavek", BaseDbType.Byte, ParameterDirection.Input, false, obj.MaxPrestavek);
            dataAccess.CreateParameter(command, "PrestavkaDleSmeny", BaseDbType.Boolean, ParameterDirection.Input, false, obj.PrestavkaDleSmeny);
            dataAccess.CreateParameter(command, "ZapocitatPrestavku", BaseDbType.Boolean, ParameterDirection.Input, false, obj.ZapocitatPrestavku);
            dataAccess.CreateParameterString(command, "Poznamka", BaseDbType.String, 4000, ParameterDirection.Input, false, (obj.Poznamka == null) ? String.Empty : obj.Poznamka);

            // Update uses the same minute parameters as Insert, built from the record's current
            // TimeSpan values.
            command = ParameterModify(command, obj, MethodType.Update);

            // Shares ExecInsertUpdate with Insert; the procedure name chosen above is what makes
            // this an update.
            response = new EditOperations(dataAccess).ExecInsertUpdate(this, command, obj, request.IdUzivatel, request.CheckDuplicity);

            AfterOperation(MethodType.Update);
        }

        private void Delete(ExecRecordRequest request, out ExecRecordResponse response)
        {
            // Unlike Update, the modify check here is given this instance.
            if ((response = new EditOperations().CheckBeforeModifyOperations(this, request)) != null)
                return;

            // Any failure in DeleteById, including a throwing CheckBeforeDelete, is turned into a
            // response instead of reaching the caller.
            try
            {
                DeleteById(request.IdRecordForExec, request.IdUzivatel);

                response = new ExecRecordResponse(ExecRecordResult.Ok);
            }
            catch (ExecTroublesException ex)
            {
                // Troubles reported by the delete are passed back in the response so the caller
                // can show them.
                response = new ExecRecordResponse(ExecRecordResult.Troubles, ex.Troubles);
                return;
            }
            catch (Exception)
            {
                // Every other exception becomes a plain Failed result, and its details are not
                // kept in the response.
                response = new ExecRecordResponse(ExecRecordResult.Failed);
                return;
            }

            // Reached only after a successful delete, because both catch blocks return.
            AfterOperation(MethodType.Delete);
        }

		#endregion

		#region Additional methods

		List<EditRecord> IAgendaService.GetEditRecords(List<Guid> idRecords)
        {
			// Explicit interface member that simply delegates to the inherited implementation.
			return base.GetEditRecords(idRecords);
        }

		EditRecord IAgendaService.GetEditRecord(Guid idUzivatel, Guid id, bool history)
        {
            // The parameters are passed on in the same order, user id first, to the inherited
            // GetEditRecord.
            return base.GetEditRecord(idUzivatel, id, history);
        }

		#endregion
	}
}
