/*
 * Tests the text import/export module on its own and whole import/export batches run against the
 * database. The three plain facts drive the TextModule subclass directly: export pads, cuts and
 * aligns each cell and appends the separator, while import matches cells to columns by header
 * name, trims them and keeps empty cells in place. The database facts call a Worker in the
 * fixture's domain. Each worker method writes a temporary file, builds definitions with Sloupec
 * and Definice, and stores and runs them as a batch through Run. It then reports the outcome as
 * strings from Vydejny and Log and deletes its files.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Text;
using BRILAVIO.BriroVio.Client.Global;
using BRILAVIO.BriroVio.Client.ImportExport;
using BRILAVIO.BriroVio.Client.ImportExportModules;
using BRILAVIO.BriroVio.Server.BaseDbObjects;
using BRILAVIO.BriroVio.Server.GlobalService;
using BRILAVIO.BriroVio.Server.ImportExportModulesService;
using BRILAVIO.BriroVio.Server.ImportExportService;
using Xunit;

namespace BriroVio.Tests
{
    /// <summary>
    /// Import/export (035/036): the text module's rules, and batches of text definitions run by ImpExpModuleService
    /// against the catering agenda Vydejna on the schema the services create in a fresh database
    /// (BRIROVIO_TEST_DB + "_impexp").
    /// </summary>
    public class ImportExportTests : IClassFixture<ImportExportTests.Fixture>
    {
        private readonly Fixture fixture;

        public ImportExportTests(Fixture fixture)
        {
            this.fixture = fixture;
        }

        [Fact]
        public void TextExportPadsCutsAndAlignsEachColumnAndEndsItWithTheSeparator()
        {
            string file = Path.GetTempFileName();
            try
            {
                // An export definition (false), so the separator is '|'. Width 6, right-aligned
                // with '0', turns V1 into 0000V1; width 4 cuts Jídelna to Jíde; centring ab in 6
                // with '*' puts the four fill characters two on each side.
                ImpExpDefinice definice = Worker.Definice(file, false, true,
                    Worker.Sloupec("Kod", "KOD", 6, Zarovnani.Napravo, '0'),
                    Worker.Sloupec("Nazev", "NAZEV", 4, Zarovnani.Nalevo, ' '),
                    Worker.Sloupec("Poznamka", "POZN", 6, Zarovnani.Stred, '*'));
                TextModule module = new TextModule(definice);
                ListRecord record = new ListRecord(34, Guid.NewGuid(), null);
                // Values are keyed by the same "BASE|" alias that Sloupec gives each column, which
                // is how the module finds a column's cell.
                record.AddColValue("BASE|Kod", "V1");
                record.AddColValue("BASE|Nazev", "Jídelna");
                record.AddColValue("BASE|Poznamka", "ab");
                Assert.Equal("0000V1|Jíde|**ab**|", module.Export(record));
                // The header line holds the IE names unpadded, each still followed by the
                // separator, ahead of the record line.
                Assert.Equal(new[] { "KOD|NAZEV|POZN|", "0000V1|Jíde|**ab**|" }, File.ReadAllLines(file));
            }
            finally
            {
                // Removes the temporary file even when an assertion fails.
                File.Delete(file);
            }
        }

        [Fact]
        public void TextImportMatchesCellsToColumnsByTheHeaderAndTrimsThem()
        {
            string file = Path.GetTempFileName();
            try
            {
                // The header order differs from the definition and the cells carry spaces. The
                // result still comes back in definition order, trimmed: V2, then Bufet.
                File.WriteAllText(file, "NAZEV ; KOD\n Bufet ;V2\n");
                ImpExpDefinice definice = Worker.Definice(file, false, true,
                    Worker.Sloupec("Kod", "KOD", 0, Zarovnani.Nalevo, ' '), Worker.Sloupec("Nazev", "NAZEV", 0, Zarovnani.Nalevo, ' '));
                // Definice gives '|' for import=false, so ';' is set here to match the file.
                definice.Setting.Parametry = new ImpExpTextParametry { Kodovani = 65001, Oddelovac = ';' };
                Assert.Equal(new[] { "V2", "Bufet" }, new TextModule(definice).Import());
            }
            finally
            {
                File.Delete(file);
            }
        }

        [Fact]
        public void TextImportKeepsTheColumnsAfterAnEmptyCellInPlace()
        {
            string file = Path.GetTempFileName();
            try
            {
                File.WriteAllText(file, "KOD;POZN;NAZEV;\nV2;;Bufet;\n");
                ImpExpDefinice definice = Worker.Definice(file, true, true, Worker.Sloupec("Kod", "KOD", 0, Zarovnani.Nalevo, ' '),
                    Worker.Sloupec("Poznamka", "POZN", 0, Zarovnani.Nalevo, ' '), Worker.Sloupec("Nazev", "NAZEV", 0, Zarovnani.Nalevo, ' '));
                // The empty POZN cell reads as null, and Bufet still lands in NAZEV, so the
                // separators of an empty cell are still counted.
                Assert.Equal(new[] { "V2", null, "Bufet" }, new TextModule(definice).Import());
            }
            finally
            {
                File.Delete(file);
            }
        }

        [ServerBaseTests.DbFact]
        public void ABatchImportsATextFileAndAnotherExportsTheRecordsEachWithItsLog()
        {
            // Import runs, stores both rows and logs 2 records, 0 errors and no run error. Export
            // then runs, writes lines ending with ';' and logs 2:0.
            Assert.Equal(new[] { "run", "V1:Jídelna,V2:Bufet", "I:2:0:", "run", "V1;Jídelna;|V2;Bufet;|", "E:2:0:" }, fixture.Worker.ImportThenExport());
        }

        [ServerBaseTests.DbFact]
        public void AFileWithAColumnMoreThanItsHeaderFailsTheRunUndoesItAndLogsTheError()
        {
            // Holds the run state, the stored V3 rows and the log. The extra cell makes the run
            // fail with an index error recorded as the run error, and no V3 record remains.
            string[] result = fixture.Worker.ImportMissingColumn();
            Assert.Equal("not run", result[0]);
            Assert.Equal("", result[1]);
            Assert.StartsWith("I:0:0:Index was out of range", result[2]);
        }

        [ServerBaseTests.DbFact]
        public void ACompleteImportKeepsTheStoredRecordItsRowMatches()
        {
            // Both runs succeed, and exactly one record carries the imported Guid as its Kod.
            Assert.Equal(new[] { "run", "run", "1" }, fixture.Worker.CompleteImportOfAStoredRecord());
        }

        [ServerBaseTests.DbFact]
        public void ARowTheAgendaRefusesAsADuplicateIsLoggedAsAnError()
        {
            // The second run still counts as run; W1 keeps Jedna, and its log shows one record
            // with one error.
            Assert.Equal(new[] { "run", "run", "W1:Jedna", "I:1:1:" }, fixture.Worker.ImportADuplicate());
        }

        [ServerBaseTests.DbFact]
        public void ACompleteImportMatchesStoredRecordsByAllKeyColumnsEditsTheMatchAndReplacesTheRest()
        {
            // K47a is the stored record, edited to Stav False. K47b is gone, and K47c is a new
            // record.
            Assert.Equal(new[] { "run", "run", "K47a:Jídelna:False:kept", "K47c:Výdej:True:new" }, fixture.Worker.CompleteImportByKeyColumns());
        }

        /// <summary>
        /// The text module with its protected steps opened for the rules' tests.
        /// </summary>
        private class TextModule : ImpExpTextModule
        {
            private readonly ImpExpDefinice definice;

            public TextModule(ImpExpDefinice definice)
                : base(definice, null, Guid.Empty)
            {
                this.definice = definice;
            }

            public string Export(ListRecord record)
            {
                ImpExpResult result;
                // InnerExport needs the export opened first, and CloseExport runs before returning
                // so the file can be read afterwards.
                OpenExport();
                string line = InnerExport(record, out result);
                CloseExport();
                return line;
            }

            public string[] Import()
            {
                // FillImportMap leaves each cell in its column item's TempValue, which is read
                // back below in the definition's column order.
                OpenImport(true);
                FillImportMap();
                CloseImport();
                return definice.Setting.Data.Select(item => (string)item.TempValue).ToArray();
            }
        }

        public class Fixture : ServiceDomainFixture<Worker>
        {
            /// <summary>
            /// The suffix for the test database and the service assemblies the fixture loads for
            /// the worker's domain.
            /// </summary>
            public Fixture() : base("_impexp", "ImportExportTests", "BRILAVIO.BriroVio.Server.GlobalService", "BRILAVIO.BriroVio.Server.CoreService", "BRILAVIO.BriroVio.Server.CateringService", "BRILAVIO.BriroVio.Server.ImportExportService", "BRILAVIO.BriroVio.Server.ImportExportModulesService") { }
        }

        /// <summary>
        /// Works in the fixture's domain and answers in strings.
        /// </summary>
        public class Worker : MarshalByRefObject
        {
            /// <summary>
            /// The system user on whose behalf every service call in the worker runs.
            /// </summary>
            private static readonly Guid admin = SystemUsers.GetSystemUserId(UzivatelTypSystem.SystemovyUzivatel);

            /// <summary>
            /// Column propertyName of Vydejna as text column ieName: width, alignment and fill.
            /// </summary>
            public static MapovaniSloupcuItem Sloupec(string propertyName, string ieName, int delka, Zarovnani zarovnani, char vypln)
            {
                // The text add-on's type name tells the item which Doplnek it carries. Data and
                // string are the defaults, and the complete-import tests change the type for Guid
                // and bool columns.
                MapovaniSloupcuItem item = new MapovaniSloupcuItem(BaseImportExport.GetTypeName(typeof(ImpExpTextDoplnek)));
                item.Alias = "BASE|" + propertyName;
                item.IEName = ieName;
                item.Typ = (byte)TypSloupce.Data;
                item.PropertyType = typeof(string).FullName;
                item.Doplnek = new ImpExpTextDoplnek { Delka = delka, Zarovnani = zarovnani, Vypln = vypln };
                return item;
            }

            /// <summary>
            /// Text definition over Vydejna (agenda 34) reading or writing file, with the header, '|' as separator
            /// for an export and ';' for an import.
            /// </summary>
            public static ImpExpDefinice Definice(string file, bool import, bool hlavicka, params MapovaniSloupcuItem[] sloupce)
            {
                // The name and path are both the file. VcetneHlavicky is set on the definition and
                // on its setting, and 65001 is the UTF-8 code page the test files are written in.
                ImpExpDefinice definice = new ImpExpDefinice(Guid.NewGuid()) { Nazev = file, Cesta = file, Agenda = (int)KodAgenda.Vydejna, Zdroj = typeof(ImpExpTextModule).FullName, VcetneHlavicky = hlavicka, Poznamka = "" };
                definice.Setting.VcetneHlavicky = hlavicka;
                definice.Setting.ParametryClassName = BaseImportExport.GetTypeName(typeof(ImpExpTextParametry));
                definice.Setting.Parametry = new ImpExpTextParametry { Kodovani = 65001, Oddelovac = import ? ';' : '|' };
                definice.Setting.Data.AddRange(sloupce);
                return definice;
            }

            /// <summary>
            /// Stores the definitions and a batch of them (direction by the definition) and runs it.
            /// </summary>
            private static string Run(params ImpExpDefinice[] definice)
            {
                ExecRecordResponse response;
                List<DavkaDefiniceItem> items = new List<DavkaDefiniceItem>();
                foreach (ImpExpDefinice item in definice)
                {
                    new ImpExpDefiniceService().ExecRecord(new ExecRecordRequest(item, ExecRecordType.Insert, admin), out response);
                    // The direction comes from the path: a name ending in .in imports and anything
                    // else exports. Only the first item gets true, and the last argument is its
                    // position in the batch.
                    items.Add(new DavkaDefiniceItem(item, item.Cesta.EndsWith(".in") ? 'I' : 'E', items.Count == 0, items.Count));
                }
                ImpExpDavka davka = new ImpExpDavka(Guid.NewGuid()) { Nazev = "Dávka", Poznamka = "", SpousteniDen = 127 };
                davka.AddEmbeddedDataPack(new ImpExpDavkaDefiniceDataPack { Data = items });
                new ImpExpDavkaService().ExecRecord(new ExecRecordRequest(davka, ExecRecordType.Insert, admin), out response);
                // The stored batch is read back through the service before it runs; a null result
                // from RunDavka is reported as not run.
                return new ImpExpModuleService().RunDavka(new ImpExpDavkaService().Get(davka.IdRecord, admin, false), admin) == null ? "not run" : "run";
            }

            private static string Vydejny()
            {
                // Returns Kod:Nazev for every Vydejna record, sorted so the result doesn't depend
                // on storage order, for example V1:Jídelna,V2:Bufet.
                return string.Join(",", new RecordService().LoadData(34, new List<Column> { new Column(34, "BASE", "Kod"), new Column(34, "BASE", "Nazev") }, null, null, admin)
                    .Select(r => r.GetColValue("BASE|Kod") + ":" + r.GetColValue("BASE|Nazev")).OrderBy(s => s));
            }

            /// <summary>
            /// The logs of the definition: direction, records, errors and the error of the run.
            /// </summary>
            private static string Log(ImpExpDefinice definice)
            {
                // Only logs tied to this definition count, one entry per log joined by commas. A
                // failed run looks like I:0:0: followed by the error message.
                return string.Join(",", new ImpExpLogService().GetRecords(null).Where(l => l.DpImpExpDefiniceDavky != null && l.DpImpExpDefiniceDavky.IdRecord == definice.IdRecord)
                    .Select(l => (definice.Cesta.EndsWith(".in") ? "I:" : "E:") + l.PocetZaznamu + ":" + l.PocetChyby + ":" + l.CelkovaChyba));
            }

            public string[] ImportThenExport()
            {
                string dir = Path.Combine(Path.GetTempPath(), Guid.NewGuid().ToString());
                Directory.CreateDirectory(dir);
                File.WriteAllText(Path.Combine(dir, "vydejny.in"), "KOD;NAZEV\nV1;Jídelna\nV2;Bufet\n", Encoding.UTF8);
                ImpExpDefinice import = Definice(Path.Combine(dir, "vydejny.in"), true, true, Sloupec("Kod", "KOD", 0, Zarovnani.Nalevo, ' '), Sloupec("Nazev", "NAZEV", 0, Zarovnani.Nalevo, ' '));
                List<string> result = new List<string> { Run(import), Vydejny(), Log(import) };

                // This is an export even though import is true. The path doesn't end in .in, so
                // Run treats it as E, while true picks ';' as the separator. There is no header,
                // and the out folder doesn't exist yet, so the run is expected to create it.
                ImpExpDefinice export = Definice(Path.Combine(dir, "out", "vydejny.txt"), true, false, Sloupec("Kod", "KOD", 0, Zarovnani.Nalevo, ' '), Sloupec("Nazev", "NAZEV", 0, Zarovnani.Nalevo, ' '));
                result.Add(Run(export));
                // Sorted lines joined with '|' plus a trailing '|', giving V1;Jídelna;|V2;Bufet;|.
                result.Add(string.Join("|", File.ReadAllLines(export.Cesta).OrderBy(s => s)) + "|");
                result.Add(Log(export));
                // The recursive delete removes both the input file and the export's folder.
                Directory.Delete(dir, true);
                return result.ToArray();
            }

            /// <summary>
            /// Stores a Vydejna whose Kod is a Guid, then imports that Guid completely as the key and id column.
            /// </summary>
            public string[] CompleteImportOfAStoredRecord()
            {
                // A Guid string as Kod makes this row unique, so it can be counted after the
                // second run.
                string id = Guid.NewGuid().ToString(), file = Path.Combine(Path.GetTempPath(), Guid.NewGuid() + ".in");
                File.WriteAllText(file, "KOD;NAZEV\n" + id + ";Úplný\n", Encoding.UTF8);
                List<string> result = new List<string> { Run(Definice(file, true, true, Sloupec("Kod", "KOD", 0, Zarovnani.Nalevo, ' '), Sloupec("Nazev", "NAZEV", 0, Zarovnani.Nalevo, ' '))) };
                File.WriteAllText(file, "KOD\n" + id + "\n", Encoding.UTF8);
                MapovaniSloupcuItem kod = Sloupec("Kod", "KOD", 0, Zarovnani.Nalevo, ' ');
                // The only column is now read as a Guid and marked as both the property id and the
                // IE id, so the row is matched to the record stored by the first run.
                kod.PropertyType = typeof(Guid).FullName;
                kod.JePropertyID = kod.JeIEID = true;
                ImpExpDefinice komplet = Definice(file, true, true, kod);
                komplet.Komplet = true;
                result.Add(Run(komplet));
                // Counts the Vydejna entries starting with the id. 1 means the complete import
                // kept the stored record rather than dropping it or adding a second one.
                result.Add(Vydejny().Split(',').Count(v => v.StartsWith(id)).ToString());
                // Cleans up by Nazev, the value only the first run wrote.
                BaseDataAccess.DataAccess.ExecuteNonQuery("DELETE FROM Vydejna WHERE Nazev = 'Úplný'");
                File.Delete(file);
                return result.ToArray();
            }

            /// <summary>
            /// Stores K47a Jídelna and K47b Bufet, then imports K47a Jídelna and K47c Výdej completely with Kod and Nazev as key columns, a Guid
            /// in Poznamka as the id column and Stav as a value: Kod, Nazev, Stav and whether each record is the stored one.
            /// </summary>
            public string[] CompleteImportByKeyColumns()
            {
                string file = Path.Combine(Path.GetTempPath(), Guid.NewGuid() + ".in");
                File.WriteAllText(file, "KOD;NAZEV\nK47a;Jídelna\nK47b;Bufet\n", Encoding.UTF8);
                List<string> result = new List<string> { Run(Definice(file, true, true, Sloupec("Kod", "KOD", 0, Zarovnani.Nalevo, ' '), Sloupec("Nazev", "NAZEV", 0, Zarovnani.Nalevo, ' '))) };
                List<Column> columns = new List<Column> { new Column(34, "BASE", "Kod"), new Column(34, "BASE", "Nazev"), new Column(34, "BASE", "Stav") };
                // The ids of all Vydejna records before the complete import, used below to tell
                // kept records from new ones.
                List<Guid> stored = new RecordService().LoadData(34, columns, null, null, admin).Select(r => r.IdRecord).ToList();
                // The fresh Guids in POZN match no stored record, so matching goes through Kod and
                // Nazev. K47a finds the stored record, K47b has no row, and K47c has no stored
                // counterpart.
                File.WriteAllText(file, "KOD;NAZEV;POZN;STAV\nK47a;Jídelna;" + Guid.NewGuid() + ";False\nK47c;Výdej;" + Guid.NewGuid() + ";True\n", Encoding.UTF8);
                MapovaniSloupcuItem kod = Sloupec("Kod", "KOD", 0, Zarovnani.Nalevo, ' '), nazev = Sloupec("Nazev", "NAZEV", 0, Zarovnani.Nalevo, ' ');
                MapovaniSloupcuItem id = Sloupec("Poznamka", "POZN", 0, Zarovnani.Nalevo, ' '), stav = Sloupec("Stav", "STAV", 0, Zarovnani.Nalevo, ' ');
                kod.JeIEID = nazev.JeIEID = id.JePropertyID = true;
                id.PropertyType = typeof(Guid).FullName;
                stav.PropertyType = typeof(bool).FullName;
                ImpExpDefinice komplet = Definice(file, true, true, kod, nazev, id, stav);
                komplet.Komplet = true;
                result.Add(Run(komplet));
                // Only the K47 rows, each with its fields and kept/new, sorted by text, so K47a
                // comes before K47c.
                result.AddRange(new RecordService().LoadData(34, columns, null, null, admin).Where(r => ((string)r.GetColValue("BASE|Kod")).StartsWith("K47"))
                    .Select(r => r.GetColValue("BASE|Kod") + ":" + r.GetColValue("BASE|Nazev") + ":" + r.GetColValue("BASE|Stav") + ":" + (stored.Contains(r.IdRecord) ? "kept" : "new")).OrderBy(s => s));
                BaseDataAccess.DataAccess.ExecuteNonQuery("DELETE FROM Vydejna WHERE Kod LIKE 'K47%'");
                File.Delete(file);
                return result.ToArray();
            }

            /// <summary>
            /// Imports W1 Jedna, then W1 Dva, whose code Vydejna already holds: the runs, the W1 records, the second run's log.
            /// </summary>
            public string[] ImportADuplicate()
            {
                string file = Path.Combine(Path.GetTempPath(), Guid.NewGuid() + ".in");
                File.WriteAllText(file, "KOD;NAZEV\nW1;Jedna\n", Encoding.UTF8);
                List<string> result = new List<string> { Run(Definice(file, true, true, Sloupec("Kod", "KOD", 0, Zarovnani.Nalevo, ' '), Sloupec("Nazev", "NAZEV", 0, Zarovnani.Nalevo, ' '))) };
                // The same path is reused with the same code W1 and a different name.
                File.WriteAllText(file, "KOD;NAZEV\nW1;Dva\n", Encoding.UTF8);
                ImpExpDefinice druhy = Definice(file, true, true, Sloupec("Kod", "KOD", 0, Zarovnani.Nalevo, ' '), Sloupec("Nazev", "NAZEV", 0, Zarovnani.Nalevo, ' '));
                result.Add(Run(druhy));
                result.Add(string.Join(",", Vydejny().Split(',').Where(v => v.StartsWith("W1"))));
                // Reads the second run's log only; expected is I:1:1:, with the row counted and
                // refused but no run-level error.
                result.Add(Log(druhy));
                BaseDataAccess.DataAccess.ExecuteNonQuery("DELETE FROM Vydejna WHERE Kod = 'W1'");
                File.Delete(file);
                return result.ToArray();
            }

            public string[] ImportMissingColumn()
            {
                string file = Path.Combine(Path.GetTempPath(), Guid.NewGuid() + ".in");
                // The header names one column but the row has two cells.
                File.WriteAllText(file, "KOD\nV3;Výdej\n", Encoding.UTF8);
                ImpExpDefinice import = Definice(file, true, true, Sloupec("Kod", "KOD", 0, Zarovnani.Nalevo, ' '), Sloupec("Nazev", "NAZEV", 0, Zarovnani.Nalevo, ' '));
                // Runs the import, then collects the V3 rows and the log, before the file is
                // removed.
                string[] result = { Run(import), string.Join(",", Vydejny().Split(',').Where(v => v.StartsWith("V3"))), Log(import) };
                File.Delete(file);
                return result;
            }
        }
    }
}
