/*
 * Reads attendance passage records (Pruchod) and computed-value records (SpocitaneHodnoty) through
 * stored procedures, and writes passages back through another stored procedure. Each reader
 * resolves column ordinals once per result set, turns every row into an object inside a
 * LockChanging/UnlockChanging pair, and for passages fetches the linked wage component through
 * MzdovaSlozkaService. Passages loaded this way are marked unchanged, so SavePruchody only writes
 * records the caller has since edited or created. SavePruchody opens the connection and starts a
 * transaction only when none exists yet, and it closes, commits or rolls back only what it started
 * itself. All methods share the one BaseDataAccess held by the instance.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.Common;
using BRILAVIO.BriroVio.Server;
using BRILAVIO.BriroVio.Server.BaseDbObjects;
using BRILAVIO.BriroVio.Server.BaseDbObjects.BaseClientObjects;
using BRILAVIO.BriroVio.Client.BaseObjects;
using BRILAVIO.BriroVio.Client.Attendance;

namespace BRILAVIO.BriroVio.Server.AttendanceService
{
    /// <summary>
    /// Server-side overrides of the AttendanceCommonClient contract. Every database call goes
    /// through the dataAccess field, so the instance works on whatever connection and transaction
    /// state that object holds.
    /// </summary>
    public class AttendanceCommonService : AttendanceCommonClient
    {
        /// <summary>
        /// Set only in a constructor and never replaced afterwards. Its Connection and
        /// IsInTransaction state decide how SavePruchody opens the connection and handles the
        /// transaction.
        /// </summary>
        private BaseDataAccess dataAccess;

        public BaseDataAccess DataAccess
        {
            get { return dataAccess; }
        }

        /// <summary>
        /// Uses the static BaseDataAccess.DataAccess instance, so instances built this way share
        /// one data-access object and its connection.
        /// </summary>
        public AttendanceCommonService() : base()
        {
            dataAccess = BaseDataAccess.DataAccess;
        }

        /// <summary>
        /// Lets the caller pass a specific data access. If that object is already in a transaction,
        /// SavePruchody joins it and does not start or commit its own.
        /// </summary>
        public AttendanceCommonService(BaseDataAccess dataAccess) : base()
        {
            this.dataAccess = dataAccess;
        }

        /// <summary>
        /// Runs proc_PruchodSelect for one passage id and maps the rows into Pruchod objects. It
        /// returns the first object, or null when there are no rows. idUzivatel is used only to
        /// load each row's wage component.
        /// </summary>
        public override Pruchod GetPruchod(Guid id, Guid idUzivatel)
        {
            Pruchod data = null;
            DbCommand command = dataAccess.CreateCommandProc("proc_PruchodSelect");
            dataAccess.CreateParameter(command, "qIdPruchod", BaseDbType.UniqueIdentifier, ParameterDirection.Input, false, id);

            List<Pruchod> dataList = new List<Pruchod>();
            dataAccess.ExecuteReader(command, delegate (DbDataReader reader)
            {
                // Ordinals are resolved once before the loop, so each row is read by index.
                // GetOrdinal throws if the procedure's result lacks any of these column names.
                // Some variables have different names from their columns: Prichod reads Smer,
                // Operace reads Udalost and ZacatekSmenyID reads ID_Smena.
                int ID = reader.GetOrdinal("ID_PrijataData");
                int OsobaID = reader.GetOrdinal("ID_Drzitel");
                int MzdovaSlozkaID = reader.GetOrdinal("ID_MzdovaSlozka");
                int CasZmeny = reader.GetOrdinal("CasZmeny");
                int CasUdalosti = reader.GetOrdinal("CasUdalosti");
                int Prichod = reader.GetOrdinal("Smer");
                int Smazany = reader.GetOrdinal("Smazany");
                int Neplatny = reader.GetOrdinal("Neplatny");
                int Duplicitni = reader.GetOrdinal("Duplicitni");
                int Dopocitany = reader.GetOrdinal("Dopocitany");
                int Rucni = reader.GetOrdinal("Rucni");
                int JeDochazkovy = reader.GetOrdinal("JeDochazkovy");
                int IgnorovatLimity = reader.GetOrdinal("IgnorovatLimity");
                int IgnorovatZarovnani = reader.GetOrdinal("IgnorovatZarovnani");
                int TypMzdoveSlozky = reader.GetOrdinal("TypMzdoveSlozky");
                int Varovani = reader.GetOrdinal("Varovani");
                int Historie = reader.GetOrdinal("Historie");
                int Poznamka = reader.GetOrdinal("Poznamka");
                int ZacatekSmenyID = reader.GetOrdinal("ID_Smena");
                int Zmenil = reader.GetOrdinal("Zmenil");
                int ZmenilID = reader.GetOrdinal("ID_Zmenil");
                int ParentID = reader.GetOrdinal("ID_Parent");
                int Operace = reader.GetOrdinal("Udalost");
                RowDataReader dataReader = new RowDataReader(reader);
                // Both conditions must hold for the loop to continue. Because && short-circuits,
                // reader.Read() is not called once dataReader.ReadNext is false.
                while (dataReader.ReadNext && reader.Read())
                {
                    // TypMzdoveSlozky is read as a raw object so that DBNull becomes a null
                    // short?. Any other value goes through Convert.ToInt16. For example, a stored
                    // 4 of any numeric type becomes (short)4, and a value outside the short range
                    // makes Convert.ToInt16 throw OverflowException.
                    object v1 = dataReader.GetObject(TypMzdoveSlozky);
                    short? v2 = (v1 != DBNull.Value) ? new short?(Convert.ToInt16(v1)) : default(short?);
                    // The arguments are positional and must follow the Pruchod constructor's
                    // parameter order exactly, because several neighbours share a type (a run of
                    // bools, three Guid? values) and a swap would still compile. Smazany and
                    // Zmenil are not constructor arguments and are assigned below.
                    data = new Pruchod(dataReader.Get<Guid>(ID), dataReader.Get<Guid>(OsobaID), dataReader.Get<Guid?>(MzdovaSlozkaID), dataReader.Get<DateTime>(CasZmeny), dataReader.Get<DateTime>(CasUdalosti), dataReader.Get<byte>(Prichod), dataReader.Get<bool>(Neplatny), dataReader.Get<bool>(Duplicitni), dataReader.Get<bool>(Dopocitany), dataReader.Get<bool>(Rucni), dataReader.Get<bool>(JeDochazkovy), dataReader.Get<bool>(IgnorovatLimity), dataReader.Get<bool>(IgnorovatZarovnani), v2, dataReader.Get<int>(Varovani), dataReader.Get<byte[]>(Historie), dataReader.Get<string>(Poznamka), dataReader.Get<Guid?>(ZacatekSmenyID), dataReader.Get<Guid>(ZmenilID), dataReader.Get<Guid?>(ParentID), dataReader.Get<int>(Operace));
                    // The assignments that follow run between LockChanging and
                    // UnlockChanging(false). Setting Changed to false afterwards makes the freshly
                    // loaded record count as unmodified, so SavePruchody skips it unless the
                    // caller edits it.
                    data.LockChanging();
                    // A new MzdovaSlozkaService is created for every row and queried by that row's
                    // wage-component id with the caller's user id. A result of N rows therefore
                    // triggers N further lookups inside the reader callback.
                    data.MzdovaSlozka = new MzdovaSlozkaService().Get(dataReader.Get<Guid>(MzdovaSlozkaID), idUzivatel, false);
                    data.Smazany = dataReader.Get<bool>(Smazany);
                    // Zmenil is read by column name rather than through the ordinal resolved
                    // above. Both refer to the same column.
                    data.Zmenil = dataReader.Get<string>("Zmenil");
                    data.UnlockChanging(false);
                    data.Changed = false;
                    dataList.Add(data);
                }
            });
            // When the procedure returns several rows, all of them are mapped but only the first
            // is returned. No rows gives null, not an exception.
            if (dataList.Count > 0)
                return dataList[0];
            else
                return null;
        }

        /// <summary>
        /// Sends the holder id and the begin/end bounds to proc_PruchodObdobiSelectList. Which rows
        /// fall inside the range is decided by the procedure. It returns an empty list, never null,
        /// when nothing matches. idUser is used only to load the wage components.
        /// </summary>
        public override List<Pruchod> GetPruchody(Guid idOsoba, DateTime begin, DateTime end, Guid idUser)
        {
            Pruchod data = null;
            DbCommand command = dataAccess.CreateCommandProc("proc_PruchodObdobiSelectList");
            dataAccess.CreateParameter(command, "qIdDrzitel", BaseDbType.UniqueIdentifier, ParameterDirection.Input, false, idOsoba);
            dataAccess.CreateParameter(command, "qDateBegin", BaseDbType.DateTime, ParameterDirection.Input, false, begin);
            dataAccess.CreateParameter(command, "qDateEnd", BaseDbType.DateTime, ParameterDirection.Input, false, end);

            List<Pruchod> dataList = new List<Pruchod>();
            dataAccess.ExecuteReader(command, delegate (DbDataReader reader)
            {
                // The column mapping is identical to GetPruchod and GetPruchodyHistory. A change
                // in the procedures' result columns must be made in all three readers.
                int ID = reader.GetOrdinal("ID_PrijataData");
                int OsobaID = reader.GetOrdinal("ID_Drzitel");
                int MzdovaSlozkaID = reader.GetOrdinal("ID_MzdovaSlozka");
                int CasZmeny = reader.GetOrdinal("CasZmeny");
                int CasUdalosti = reader.GetOrdinal("CasUdalosti");
                int Prichod = reader.GetOrdinal("Smer");
                int Smazany = reader.GetOrdinal("Smazany");
                int Neplatny = reader.GetOrdinal("Neplatny");
                int Duplicitni = reader.GetOrdinal("Duplicitni");
                int Dopocitany = reader.GetOrdinal("Dopocitany");
                int Rucni = reader.GetOrdinal("Rucni");
                int JeDochazkovy = reader.GetOrdinal("JeDochazkovy");
                int IgnorovatLimity = reader.GetOrdinal("IgnorovatLimity");
                int IgnorovatZarovnani = reader.GetOrdinal("IgnorovatZarovnani");
                int TypMzdoveSlozky = reader.GetOrdinal("TypMzdoveSlozky");
                int Varovani = reader.GetOrdinal("Varovani");
                int Historie = reader.GetOrdinal("Historie");
                int Poznamka = reader.GetOrdinal("Poznamka");
                int ZacatekSmenyID = reader.GetOrdinal("ID_Smena");
                int Zmenil = reader.GetOrdinal("Zmenil");
                int ZmenilID = reader.GetOrdinal("ID_Zmenil");
                int ParentID = reader.GetOrdinal("ID_Parent");
                int Operace = reader.GetOrdinal("Udalost");
                RowDataReader dataReader = new RowDataReader(reader);
                // The same read loop as in GetPruchod, except that every mapped row is kept and
                // the whole list is returned.
                while (dataReader.ReadNext && reader.Read())
                {
                    object v1 = dataReader.GetObject(TypMzdoveSlozky);
                    short? v2 = (v1 != DBNull.Value) ? new short?(Convert.ToInt16(v1)) : default(short?);
                    data = new Pruchod(dataReader.Get<Guid>(ID), dataReader.Get<Guid>(OsobaID), dataReader.Get<Guid?>(MzdovaSlozkaID), dataReader.Get<DateTime>(CasZmeny), dataReader.Get<DateTime>(CasUdalosti), dataReader.Get<byte>(Prichod), dataReader.Get<bool>(Neplatny), dataReader.Get<bool>(Duplicitni), dataReader.Get<bool>(Dopocitany), dataReader.Get<bool>(Rucni), dataReader.Get<bool>(JeDochazkovy), dataReader.Get<bool>(IgnorovatLimity), dataReader.Get<bool>(IgnorovatZarovnani), v2, dataReader.Get<int>(Varovani), dataReader.Get<byte[]>(Historie), dataReader.Get<string>(Poznamka), dataReader.Get<Guid?>(ZacatekSmenyID), dataReader.Get<Guid>(ZmenilID), dataReader.Get<Guid?>(ParentID), dataReader.Get<int>(Operace));
                    data.LockChanging();
                    data.MzdovaSlozka = new MzdovaSlozkaService().Get(dataReader.Get<Guid>(MzdovaSlozkaID), idUser, false);
                    data.Smazany = dataReader.Get<bool>(Smazany);
                    data.Zmenil = dataReader.Get<string>("Zmenil");
                    data.UnlockChanging(false);
                    // Marks the record as unmodified so that handing the list back to SavePruchody
                    // writes nothing unless items were edited.
                    data.Changed = false;
                    dataList.Add(data);
                }
            });
            return dataList;
        }

        /// <summary>
        /// Loads the rows proc_PruchodHistorySelectList returns for the given passage id, using the
        /// same mapping and the same per-row wage-component lookup as the other readers.
        /// </summary>
        public override List<Pruchod> GetPruchodyHistory(Guid idPruchodInRow, Guid idUser)
        {
            Pruchod data = null;
            DbCommand command = dataAccess.CreateCommandProc("proc_PruchodHistorySelectList");
            dataAccess.CreateParameter(command, "qIdPruchod", BaseDbType.UniqueIdentifier, ParameterDirection.Input, false, idPruchodInRow);

            List<Pruchod> dataList = new List<Pruchod>();
            dataAccess.ExecuteReader(command, delegate (DbDataReader reader)
            {
                int ID = reader.GetOrdinal("ID_PrijataData");
                int OsobaID = reader.GetOrdinal("ID_Drzitel");
                int MzdovaSlozkaID = reader.GetOrdinal("ID_MzdovaSlozka");
                int CasZmeny = reader.GetOrdinal("CasZmeny");
                int CasUdalosti = reader.GetOrdinal("CasUdalosti");
                int Prichod = reader.GetOrdinal("Smer");
                int Smazany = reader.GetOrdinal("Smazany");
                int Neplatny = reader.GetOrdinal("Neplatny");
                int Duplicitni = reader.GetOrdinal("Duplicitni");
                int Dopocitany = reader.GetOrdinal("Dopocitany");
                int Rucni = reader.GetOrdinal("Rucni");
                int JeDochazkovy = reader.GetOrdinal("JeDochazkovy");
                int IgnorovatLimity = reader.GetOrdinal("IgnorovatLimity");
                int IgnorovatZarovnani = reader.GetOrdinal("IgnorovatZarovnani");
                int TypMzdoveSlozky = reader.GetOrdinal("TypMzdoveSlozky");
                int Varovani = reader.GetOrdinal("Varovani");
                int Historie = reader.GetOrdinal("Historie");
                int Poznamka = reader.GetOrdinal("Poznamka");
                int ZacatekSmenyID = reader.GetOrdinal("ID_Smena");
                int Zmenil = reader.GetOrdinal("Zmenil");
                int ZmenilID = reader.GetOrdinal("ID_Zmenil");
                int ParentID = reader.GetOrdinal("ID_Parent");
                int Operace = reader.GetOrdinal("Udalost");
                RowDataReader dataReader = new RowDataReader(reader);
                while (dataReader.ReadNext && reader.Read())
                {
                    object v1 = dataReader.GetObject(TypMzdoveSlozky);
                    short? v2 = (v1 != DBNull.Value) ? new short?(Convert.ToInt16(v1)) : default(short?);
                    // The positional argument order must match the Pruchod constructor, just as in
                    // the other two readers.
                    data = new Pruchod(dataReader.Get<Guid>(ID), dataReader.Get<Guid>(OsobaID), dataReader.Get<Guid?>(MzdovaSlozkaID), dataReader.Get<DateTime>(CasZmeny), dataReader.Get<DateTime>(CasUdalosti), dataReader.Get<byte>(Prichod), dataReader.Get<bool>(Neplatny), dataReader.Get<bool>(Duplicitni), dataReader.Get<bool>(Dopocitany), dataReader.Get<bool>(Rucni), dataReader.Get<bool>(JeDochazkovy), dataReader.Get<bool>(IgnorovatLimity), dataReader.Get<bool>(IgnorovatZarovnani), v2, dataReader.Get<int>(Varovani), dataReader.Get<byte[]>(Historie), dataReader.Get<string>(Poznamka), dataReader.Get<Guid?>(ZacatekSmenyID), dataReader.Get<Guid>(ZmenilID), dataReader.Get<Guid?>(ParentID), dataReader.Get<int>(Operace));
                    data.LockChanging();
                    data.MzdovaSlozka = new MzdovaSlozkaService().Get(dataReader.Get<Guid>(MzdovaSlozkaID), idUser, false);
                    data.Smazany = dataReader.Get<bool>(Smazany);
                    data.Zmenil = dataReader.Get<string>("Zmenil");
                    data.UnlockChanging(false);
                    data.Changed = false;
                    // Every row is kept, so the result holds as many entries as the procedure
                    // returned. An empty result gives an empty list.
                    dataList.Add(data);
                }
            });
            return dataList;
        }

        /// <summary>
        /// Resolves the record a passage derives from. If p has an ID_Parent, that parent is
        /// loaded; otherwise p is reloaded by its own ID. For example, a passage with ID_Parent = X
        /// gives GetPruchod(X). The result is null when that id is not found, and p itself must not
        /// be null because its members are read directly.
        /// </summary>
        public override Pruchod GetOriginalPruchod(Pruchod p, Guid idUzivatel)
        {
            Pruchod item = null;
            if (!p.ID_Parent.HasValue)
                item = GetPruchod(p.ID, idUzivatel);
            else
                item = GetPruchod(p.ID_Parent.Value, idUzivatel);

            return item;
        }


        /// <summary>
        /// Writes every new or changed passage in datalist through proc_PruchodInsertUpdate, all in
        /// one transaction. An empty list, or one with only unchanged items, executes nothing and
        /// still commits any transaction it started. idZmenil is recorded as the modifier for every
        /// row written.
        /// </summary>
        public override void SavePruchody(List<Pruchod> datalist, Guid idZmenil)
        {
            BaseTransaction transaction = null;
            bool isMyTransaction = false;
            bool isOpened = false;
            try
            {
                // The connection is opened only if it is not already open. isOpened records this
                // so that the finally block closes only a connection this method opened.
                if (dataAccess.Connection.State != ConnectionState.Open)
                {
                    dataAccess.Connection.Open();
                    isOpened = true;
                }

                // If the data access is already in a transaction, the writes join it. Only a
                // transaction started here (isMyTransaction) is committed or rolled back by this
                // method.
                if (!dataAccess.IsInTransaction)
                {
                    transaction = dataAccess.BeginTransaction();
                    isMyTransaction = true;
                }

                // The command and all its parameters are built once, outside the loop. The
                // Guid.Empty and null values are placeholders that each item overwrites before the
                // procedure runs, so the same command object is reused for every write.
                DbCommand command = dataAccess.CreateCommandProc("proc_PruchodInsertUpdate");
                dataAccess.CreateParameter(command, "@bInsert", BaseDbType.Boolean, ParameterDirection.Input, false, null);
                dataAccess.CreateParameter(command, "@qIdPrijataData", BaseDbType.UniqueIdentifier, ParameterDirection.Input, false, Guid.Empty);
                dataAccess.CreateParameter(command, "@qIdMzdovaSlozka", BaseDbType.UniqueIdentifier, ParameterDirection.Input, false, Guid.Empty);
                dataAccess.CreateParameter(command, "@qIdDrzitel", BaseDbType.UniqueIdentifier, ParameterDirection.Input, false, Guid.Empty);
                dataAccess.CreateParameter(command, "@iUdalost", BaseDbType.Int32, ParameterDirection.Input, false, null);
                dataAccess.CreateParameter(command, "@iSmer", BaseDbType.Int32, ParameterDirection.Input, false, null);
                dataAccess.CreateParameter(command, "@dCasUdalosti", BaseDbType.DateTime, ParameterDirection.Input, false, null);
                dataAccess.CreateParameter(command, "@bJeDochazkovy", BaseDbType.Boolean, ParameterDirection.Input, false, null);
                dataAccess.CreateParameter(command, "@bDopocitany", BaseDbType.Boolean, ParameterDirection.Input, false, null);
                dataAccess.CreateParameter(command, "@bRucni", BaseDbType.Boolean, ParameterDirection.Input, false, null);
                dataAccess.CreateParameter(command, "@iTypMzdoveSlozky", BaseDbType.Int16, ParameterDirection.Input, false, null);
                dataAccess.CreateParameter(command, "@iVarovani", BaseDbType.Int32, ParameterDirection.Input, false, null);
                dataAccess.CreateParameter(command, "@qHistorie", BaseDbType.Binary, ParameterDirection.Input, false, null);
                dataAccess.CreateParameter(command, "@qPoznamka", BaseDbType.String, ParameterDirection.Input, false, null);
                dataAccess.CreateParameter(command, "@qIdSmena", BaseDbType.UniqueIdentifier, ParameterDirection.Input, false, Guid.Empty);
                dataAccess.CreateParameter(command, "@bNeplatny", BaseDbType.Boolean, ParameterDirection.Input, false, null);
                dataAccess.CreateParameter(command, "@bSmazany", BaseDbType.Boolean, ParameterDirection.Input, true, null);
                dataAccess.CreateParameter(command, "@bIgnorovatLimity", BaseDbType.Boolean, ParameterDirection.Input, false, null);
                dataAccess.CreateParameter(command, "@bIgnorovatZarovnani", BaseDbType.Boolean, ParameterDirection.Input, false, null);
                dataAccess.CreateParameter(command, "@qIdZmenil", BaseDbType.UniqueIdentifier, ParameterDirection.Input, false, Guid.Empty);

                foreach (Pruchod data in datalist)
                {
                    // Items loaded by the readers carry Changed = false, so they are skipped
                    // unless edited. IsNew both admits an item and is passed as @bInsert, which
                    // chooses between insert and update in the procedure.
                    if (data.Changed || data.IsNew)
                    {
                        command.Parameters["@bInsert"].Value = data.IsNew;
                        command.Parameters["@qIdPrijataData"].Value = data.ID;
                        // The modifier id comes from the method argument, not from the item's own
                        // ZmenilID. Every row written in this call gets the same value.
                        command.Parameters["@qIdZmenil"].Value = idZmenil;

                        command.Parameters["@qIdMzdovaSlozka"].Value = data.MzdovaSlozkaID;
                        command.Parameters["@qIdDrzitel"].Value = data.OsobaID;
                        command.Parameters["@iUdalost"].Value = data.Operace;
                        command.Parameters["@iSmer"].Value = data.Prichod;
                        command.Parameters["@dCasUdalosti"].Value = data.CasUdalosti;
                        command.Parameters["@bJeDochazkovy"].Value = data.JeDochazkovy;
                        command.Parameters["@bDopocitany"].Value = data.Dopocitany;
                        command.Parameters["@bRucni"].Value = data.Rucni;
                        command.Parameters["@iTypMzdoveSlozky"].Value = data.TypMzdoveSlozky;
                        command.Parameters["@iVarovani"].Value = data.Varovani;
                        command.Parameters["@qHistorie"].Value = data.Historie;
                        command.Parameters["@qPoznamka"].Value = data.Poznamka;
                        command.Parameters["@qIdSmena"].Value = data.ZacatekSmenyID;
                        command.Parameters["@bNeplatny"].Value = data.Neplatny;
                        command.Parameters["@bSmazany"].Value = data.Smazany;
                        command.Parameters["@bIgnorovatLimity"].Value = data.IgnorovatLimity;
                        command.Parameters["@bIgnorovatZarovnani"].Value = data.IgnorovatZarovnani;

                        // Items are written one at a time in list order. A failure on any item
                        // abandons the rest and goes to the catch block.
                        dataAccess.ExecuteProcedure(command);
                    }
                }

                // Commits only a transaction started here. If Commit itself throws, the flag is
                // still set, so the catch block rolls back.
                if (isMyTransaction)
                {
                    transaction.Commit();
                    isMyTransaction = false;
                }
            }
            catch (Exception ex)
            {
                // Rolls back only a transaction started here. A caller's transaction is left for
                // the caller to handle, with the failure passed on to it.
                if (isMyTransaction)
                {
                    transaction.Rollback();
                    isMyTransaction = false;
                }
                // Every failure, including one from opening the connection or starting the
                // transaction, is rethrown as a new Exception whose message is the procedure name.
                // The original exception is kept as InnerException.
                throw new Exception("proc_PruchodInsertUpdate", ex);
            }
            finally
            {
                // Closes the connection only if this method opened it. A connection the caller had
                // already opened stays open for the caller's further work.
                if (dataAccess.Connection.State != ConnectionState.Closed)
                {
                    if (isOpened)
                        dataAccess.Connection.Close();
                }
            }
        }


        /// <summary>
        /// Runs proc_SpocitaneHodnotyDataSelect for one computed-value record id. Columns are read
        /// by name rather than by precomputed ordinal. It returns the first mapped object, or null
        /// when there are no rows.
        /// </summary>
        public override SpocitaneHodnoty GetSpocitaneHodnoty(Guid guid)
        {
            SpocitaneHodnoty data = null;
            DbCommand command = dataAccess.CreateCommandProc("proc_SpocitaneHodnotyDataSelect");
            dataAccess.CreateParameter(command, "qIdSpocitaneHodnoty", BaseDbType.UniqueIdentifier, ParameterDirection.Input, false, guid);

            List<SpocitaneHodnoty> dataList = new List<SpocitaneHodnoty>();
            dataAccess.ExecuteReader(command, delegate (DbDataReader reader)
            {
                RowDataReader dataReader = new RowDataReader(reader);
                while (dataReader.ReadNext && reader.Read())
                {
                    // A fresh object is created for each row, but only the first row's object is
                    // returned.
                    data = new SpocitaneHodnoty();

                    data.LockChanging();
                    data.ID = dataReader.Get<Guid>("ID_SpocitaneHodnoty");
                    // Version is filled from the row's CasZmeny column.
                    data.Version = dataReader.Get<DateTime>("CasZmeny");
                    data.OsobaID = dataReader.Get<Guid>("ID_Osoba");
                    data.SeznamIntervaluID = dataReader.Get<Guid?>("ID_SeznamIntervalu");
                    data.MzdovaSlozkaID = dataReader.Get<Guid>("ID_MzdovaSlozka");
                    data.Spocteny = dataReader.Get<bool>("Spocteny");
                    data.DatumObdobi = dataReader.Get<DateTime>("DatumObdobi");
                    data.Datum = dataReader.Get<DateTime>("Datum");
                    // Cas is stored as a whole number of minutes and becomes a TimeSpan. For
                    // example, 90 gives 01:30:00. When the column is NULL, Cas is not assigned at
                    // all and keeps whatever value the new object started with.
                    if (!dataReader.IsDBNull("Cas"))
                        data.Cas = TimeSpan.FromMinutes(dataReader.Get<int>("Cas"));

                    // These columns are read as nullable types, so database NULLs come back as
                    // null rather than defaults.
                    data.Penize = dataReader.Get<decimal?>("Penize");
                    data.Dny = dataReader.Get<float?>("Dny");
                    data.Vyskyt = dataReader.Get<int?>("Vyskyt");
                    data.Sledovani = dataReader.Get<byte>("Sledovani");
                    data.Prenos = dataReader.Get<bool>("Prenos");
                    data.PrenosObdobi = dataReader.Get<DateTime?>("PrenosObdobi");
                    data.PlatnostDo = dataReader.Get<DateTime?>("PlatnostDo");
                    data.Preneseno = dataReader.Get<bool?>("Preneseno");
                    data.Kopirovat = dataReader.Get<bool>("Kopirovat");
                    data.Neplatny = dataReader.Get<bool>("Neplatny");

                    data.Schvalit = dataReader.Get<bool>("Schvalit");
                    data.SchvalilID = dataReader.Get<Guid?>("SchvalilID");
                    data.SchvalilDne = dataReader.Get<DateTime?>("SchvalilDne");

                    data.Poznamka = dataReader.Get<string>("Poznamka");
                    data.Historie = dataReader.Get<byte[]>("Historie");

                    // Ends the change-locked block opened before the assignments, with the same
                    // false argument the passage readers use.
                    data.UnlockChanging(false);
                    dataList.Add(data);
                }
            });
            if (dataList.Count > 0)
                return dataList[0];
            else
                return null;
        }

    }
}
