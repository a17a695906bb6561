/*
 * Declares the Import/Export schema and creates it object by object. agendy describes each agenda
 * table by its name and a pipe-separated column list, which AgendaObjekty expands into named
 * objects. objekty holds ready DDL for the batch-definition link table, its select, insert and
 * delete procedures, and the batch list view. UpdateDbObject creates the agenda objects first,
 * then objekty in array order, and finally registers the agenda tree built from the same column
 * lists.
 */
using System.Collections.Generic;
using System.Linq;
using BRILAVIO.BriroVio.Client.Global;
using BRILAVIO.BriroVio.Server.BaseDbObjects;
using BRILAVIO.BriroVio.Server.GlobalService;

namespace BRILAVIO.BriroVio.Server.ImportExportService
{
    /// <summary>
    /// Schema modulu Import/Export (MariaDB, sql_mode MSSQL): definice, dávky a logy s historií, definice dávky
    /// a pohled dávek pro automat; zakládá se při startu serveru (AutoCreateDb), po schématu Core (GetZmenil).
    /// </summary>
    public class UpdateImportExportService : UpdateAgendaObjects
    {
        /// <summary>
        /// Each entry is {table name, column definitions joined by '|'}. Each definition begins
        /// with the column name followed by a space, which the tree registration relies on when it
        /// keeps only the text before the first space.
        /// </summary>
        private static readonly string[][] agendy =
        {
            new[] { "ImpExpDefinice", "Nazev varchar(100) NOT NULL|Zdroj varchar(255) NOT NULL|Cesta varchar(255) NOT NULL|Agenda int NOT NULL|Komplet BOOLEAN NOT NULL|Poznamka varchar(4000) NOT NULL|VcetneHlavicky BOOLEAN NOT NULL|Setting LONGTEXT NULL" },
            new[] { "ImpExpDavka", "Nazev varchar(100) NOT NULL|Poznamka varchar(4000) NOT NULL|Automat BOOLEAN NOT NULL|Opakovani int NULL|PosledniDatum datetime(3) NULL|SpousteniDen int NOT NULL|SpousteniCas datetime NOT NULL" },
            new[] { "ImpExpLog", "ID_ImpExpDavka CHAR(36) NULL|ID_ImpExpDefinice CHAR(36) NULL|CelkovaChyba varchar(4000) NOT NULL|PocetZaznamu int NOT NULL|PocetChyby int NOT NULL|Log LONGTEXT NULL" },
        };

        /// <summary>
        /// Each entry is {object name, full CREATE statement}, created in array order, so the table
        /// comes before the procedures that use it. The select sorts by Poradi and the delete
        /// removes all rows of one batch; ImpExpDavkaDefiniceServerDataPack relies on both for
        /// ordered loading and replace-on-save.
        /// </summary>
        private static readonly string[][] objekty =
        {
            new[] { "ImpExpDavkaDefinice", "CREATE TABLE ImpExpDavkaDefinice (ID_ImpExpDavka CHAR(36) NOT NULL, ID_ImpExpDefinice CHAR(36) NOT NULL, Smer CHAR(1) NOT NULL, JeMaster BOOLEAN NOT NULL, Poradi int NOT NULL, INDEX IX_ImpExpDavkaDefinice (ID_ImpExpDavka))" },
            new[] { "proc_ImpExpDavkaDefiniceSelect", "CREATE PROCEDURE proc_ImpExpDavkaDefiniceSelect(IN ID_ImpExpDavka CHAR(36)) SELECT d.ID_ImpExpDefinice, d.Smer, d.JeMaster, d.Poradi FROM ImpExpDavkaDefinice d WHERE d.ID_ImpExpDavka = ID_ImpExpDavka ORDER BY d.Poradi" },
            new[] { "proc_ImpExpDavkaDefiniceInsert", "CREATE PROCEDURE proc_ImpExpDavkaDefiniceInsert(IN ID_ImpExpDavka CHAR(36), IN ID_ImpExpDefinice CHAR(36), IN Smer CHAR(1), IN JeMaster BOOLEAN, IN Poradi int) INSERT INTO ImpExpDavkaDefinice (ID_ImpExpDavka, ID_ImpExpDefinice, Smer, JeMaster, Poradi) VALUES (ID_ImpExpDavka, ID_ImpExpDefinice, Smer, JeMaster, Poradi)" },
            new[] { "proc_ImpExpDavkaDefiniceDelete", "CREATE PROCEDURE proc_ImpExpDavkaDefiniceDelete(IN ID_ImpExpDavka CHAR(36)) DELETE d FROM ImpExpDavkaDefinice d WHERE d.ID_ImpExpDavka = ID_ImpExpDavka" },
            new[] { "view_PresList_ImpExpDavka", @"CREATE OR REPLACE VIEW view_PresList_ImpExpDavka AS
SELECT t.ID_ImpExpDavka, t.CasZmeny, t.ID_Zmenil, GetZmenil(t.ID_Zmenil) AS Zmenil, t.Nazev, t.Poznamka, t.Automat, t.Opakovani, t.PosledniDatum, t.SpousteniDen, t.SpousteniCas FROM ImpExpDavka t" },
        };

        public UpdateImportExportService(BaseDataAccess dataAccess)
            : base(dataAccess)
        {
        }

        /// <summary>
        /// Builds the tree entry for each agenda from its column names plus CasZmeny, and only
        /// ImpExpDavka also gets DpImpExpDefinice. For example, the batch entry becomes
        /// "ImpExpDavka Nazev Poznamka Automat Opakovani PosledniDatum SpousteniDen SpousteniCas
        /// CasZmeny DpImpExpDefinice". An agenda whose name is not defined in KodAgenda is left out
        /// of the tree, although its objects are still created.
        /// </summary>
        public override void UpdateDbObject(bool newDb)
        {
            foreach (string[] agenda in agendy)
            {
                // The column string is split on '|' into single definitions before expansion, so
                // each element holds exactly one column.
                foreach (KeyValuePair<string, string> objekt in AgendaObjekty(agenda[0], agenda[1].Split('|'), null))
                {
                    Zalozit(objekt.Key, objekt.Value);
                }
            }
            foreach (string[] objekt in objekty)
            {
                // Ready-made objects are created only after all agenda objects exist, so the view
                // can read ImpExpDavka columns such as CasZmeny and ID_Zmenil.
                Zalozit(objekt[0], objekt[1]);
            }
            // strom agend: sloupce tabulky agendy, CasZmeny a datove balicky agendy
            AgendaStromZalozit("ImportExport", 16, agendy.Where(a => System.Enum.IsDefined(typeof(KodAgenda), a[0]))
                .Select(a => a[0] + " " + string.Join(" ", a[1].Split('|').Select(s => s.Split(' ')[0])) + " CasZmeny" + (a[0] == "ImpExpDavka" ? " DpImpExpDefinice" : "")).ToArray());
        }
    }
}
