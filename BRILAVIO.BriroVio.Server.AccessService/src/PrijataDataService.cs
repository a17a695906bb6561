/*
 * Reads received-data records (PrijataData) from the database through stored procedures and turns
 * each result row into a PrijataData object. Both read methods follow the same path: build a
 * procedure command on the held BaseDataAccess, run it through ExecuteReader with a row callback,
 * construct the object from fixed columns, then copy in any user-defined columns that the
 * CommonService lookup lists for agenda 29. Get returns one record or null, while GetRecords
 * returns every matched row as a list. The class only reads; it has no insert, update or delete
 * path.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using BRILAVIO.BriroVio.Server.BaseDbObjects;
using BRILAVIO.BriroVio.Server.BaseDbObjects.BaseClientObjects;
using System.Data.Common;
using System.Data;
using BRILAVIO.BriroVio.Client.Access; 
using BRILAVIO.BriroVio.Client.BaseObjects;
using BRILAVIO.BriroVio.Server.GlobalService;

namespace BRILAVIO.BriroVio.Server.AccessService
{
    public class PrijataDataService : PrijataDataClient  
    {
        /// <summary>
        /// Passed to GetUzivatelskeSloupce in both read methods, so it decides which extra result
        /// columns are copied into each record as user column values.
        /// </summary>
        const int agendaId = 29;

        private BaseDataAccess dataAccess;

        public BaseDataAccess DataAccess
        {
            get { return dataAccess; }
        }

        /// <summary>
        /// Without an argument, the service uses the shared BaseDataAccess.DataAccess instance. The
        /// DataAccess property is read-only, so the instance chosen here is used for the service's
        /// whole lifetime.
        /// </summary>
        public PrijataDataService()
        {
            dataAccess = BaseDataAccess.DataAccess;
        }

        public PrijataDataService(BaseDataAccess dataAccess)
        {
            this.dataAccess = dataAccess;
        }

        /// <summary>
        /// Reads one record by id for the user idUzivatel, and reads it from history when history
        /// is true. Returns the first row the procedure yields, or null when it yields none.
        /// </summary>
        public override PrijataData Get(Guid id, Guid idUzivatel, bool history)
        {
            // Nacteni zaznamu
            DbCommand cmd = dataAccess.CreateCommandProc("proc_PrijataDataSelect");
            dataAccess.CreateParameter(cmd, "qIdPrijataData", BaseDbType.SQL_UNIQUEIDENTIFIER, ParameterDirection.Input, false, id);
            dataAccess.CreateParameter(cmd, "qIdZmenil", BaseDbType.SQL_UNIQUEIDENTIFIER, ParameterDirection.Input, false, idUzivatel);
            dataAccess.CreateParameter(cmd, "bHistory", BaseDbType.SQL_BIT, ParameterDirection.Input, false, history);

            List<PrijataData> list = new List<PrijataData>();
            // Looked up once per call, before the reader runs; only the keys are used, as a
            // membership test on column names.
            Dictionary<string, bool> colsUser = new CommonService().GetUzivatelskeSloupce(agendaId);

            dataAccess.ExecuteReader(cmd,
                delegate(DbDataReader reader)
                {
                    RowDataReader dr = new RowDataReader(reader);
                    // Short-circuit order matters: dr.ReadNext is checked before reader.Read(), so
                    // when ReadNext is false no further row is consumed from the reader.
                    while (dr.ReadNext && reader.Read())
                    {
                        // The id is always taken from ID_PrijataData, even when history is true;
                        // the history flag itself is passed on to the object.
                        PrijataData s = new PrijataData(dr.Get<Guid>("ID_PrijataData"), dr.Get<DateTime>("CasZmeny"), history, dr.Get<string>("HwStruktura"), dr.Get<string>("AdresovyBod"), dr.Get<string>("KomunikacniLinka"), dr.Get<string>("SpravceZarizeni"), dr.Get<string>("Identifikator"), dr.Get<string>("Drzitel"), dr.Get<string>("Hlaseni"), dr.Get<int>("Smer"), dr.Get<int>("Udalost"), dr.Get<DateTime>("CasUdalosti"), dr.Get<string>("UdalostText"), dr.Get<string>("Zona"));

                        // Every column in the row whose name is among the user columns is copied
                        // by name. For example, if colsUser holds the key of the sixteenth result
                        // column, that column's raw value is added, and any other extra column is
                        // skipped.
                        s.LockChanging();
                        for (int i = 0; i < reader.FieldCount; i++)
                            if (colsUser.ContainsKey(reader.GetName(i))) s.AddUserColValue(reader.GetName(i), reader.GetValue(i));
                        s.UnlockChanging(false);
                        list.Add(s);

                    }
                }
                );

            // Rows after the first are still built, but they are discarded here.
            if (list.Count <= 0) return null;
            else return list[0];
        }

        /// <summary>
        /// Reads several records in one procedure call. The ids are passed as a single condition
        /// string, and every record is built as a non-history object. An empty result gives an
        /// empty list, not null.
        /// </summary>
        public override List<PrijataData> GetRecords(List<Guid> idRecords)
        {
            // Nacteni zaznamu
            DbCommand cmd = dataAccess.CreateCommandProc("proc_PrijataDataSelectList");
            CommonService cs = new CommonService();
            // The condition text comes from CommonService.GetPodminka and is sent with size
            // Int32.MaxValue, so the parameter does not cap its length.
            dataAccess.CreateParameterString(cmd, "sPodminka", BaseDbType.SQL_STRING, Int32.MaxValue, ParameterDirection.Input, false, cs.GetPodminka(idRecords));

            Dictionary<string, bool> colsUser = cs.GetUzivatelskeSloupce(agendaId);

            List<PrijataData> list = new List<PrijataData>();

            dataAccess.ExecuteReader(cmd,
                delegate(DbDataReader reader)
                {
                    // Ordinals are resolved once, before the loop, so each row is read by index
                    // instead of by name. Every listed column must be present in the result set.
                    int colIndexID_PrijataData = reader.GetOrdinal("ID_PrijataData");
int colIndexCasZmeny = reader.GetOrdinal("CasZmeny");
int colIndexHwStruktura = reader.GetOrdinal("HwStruktura");
int colIndexAdresovyBod = reader.GetOrdinal("AdresovyBod");
int colIndexKomunikacniLinka = reader.GetOrdinal("KomunikacniLinka");
int colIndexSpravceZarizeni = reader.GetOrdinal("SpravceZarizeni");
int colIndexIdentifikator = reader.GetOrdinal("Identifikator");
int colIndexDrzitel = reader.GetOrdinal("Drzitel");
int colIndexHlaseni = reader.GetOrdinal("Hlaseni");
int colIndexSmer = reader.GetOrdinal("Smer");
int colIndexUdalost = reader.GetOrdinal("Udalost");
int colIndexCasUdalosti = reader.GetOrdinal("CasUdalosti");
int colIndexUdalostText = reader.GetOrdinal("UdalostText");
int colIndexZona = reader.GetOrdinal("Zona");

                    RowDataReader dr = new RowDataReader(reader);
                    while (dr.ReadNext && reader.Read())
                    {
                        PrijataData s = new PrijataData(dr.Get<Guid>(colIndexID_PrijataData), dr.Get<DateTime>(colIndexCasZmeny), false, dr.Get<string>(colIndexHwStruktura), dr.Get<string>(colIndexAdresovyBod), dr.Get<string>(colIndexKomunikacniLinka), dr.Get<string>(colIndexSpravceZarizeni), dr.Get<string>(colIndexIdentifikator), dr.Get<string>(colIndexDrzitel), dr.Get<string>(colIndexHlaseni), dr.Get<int>(colIndexSmer), dr.Get<int>(colIndexUdalost), dr.Get<DateTime>(colIndexCasUdalosti), dr.Get<string>(colIndexUdalostText), dr.Get<string>(colIndexZona));
                        s.LockChanging();
                        for (int i = 0; i < reader.FieldCount; i++)
                            if (colsUser.ContainsKey(reader.GetName(i))) s.AddUserColValue(reader.GetName(i), reader.GetValue(i));
                        s.UnlockChanging(false);
                        list.Add(s);
                    }
                }
                );

            return list;
        }
    }
}
