/*
 * The test methods only forward to Worker, which runs in the fixture's domain against a fresh
 * database built by the listed services, and return strings to compare. Worker saves records
 * through each service's ExecRecord with a fixed admin id. Its helpers build what a menu needs: a
 * DruhJidla, a TypJidla of that kind with an optional price pack, and Pokrm dishes. Embedded data
 * is attached through S before saving. Each method creates records with its own names and looks
 * results up by their ids, names or definition, so the methods don't depend on one another's rows.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Runtime.Remoting;
using System.Text;
using BRILAVIO.BriroVio.Client.BaseObjects;
using BRILAVIO.BriroVio.Client.Catering;
using BRILAVIO.BriroVio.Client.CateringWin;
using BRILAVIO.BriroVio.Client.Global;
using BRILAVIO.BriroVio.Client.ImportExport;
using BRILAVIO.BriroVio.Client.ImportExportModules;
using BRILAVIO.BriroVio.Server.AppServer;
using BRILAVIO.BriroVio.Server.CateringService;
using BRILAVIO.BriroVio.Server.GlobalService.ServerModuleRegister;
using BRILAVIO.BriroVio.Server.ImportExportModulesService;
using BRILAVIO.BriroVio.Server.ImportExportService;
using Xunit;
using Register = BRILAVIO.BriroVio.Client.GlobalWin.ModuleRegister.ModuleRegister;

namespace BriroVio.Tests
{
    /// <summary>
    /// The Windows ordering points, a menu copied with its side dishes, a meal taking its type's
    /// price, the journal's descriptions and the import's errors, on the schema the services create in a
    /// fresh database (BRIROVIO_TEST_DB + "_cateringrules").
    /// </summary>
    public class CateringAgendaRulesTests : IClassFixture<CateringAgendaRulesTests.Fixture>
    {
        private readonly Fixture fixture;

        public CateringAgendaRulesTests(Fixture fixture)
        {
            this.fixture = fixture;
        }

        [Fact]
        public void TheNavigatorFindsTheOrderingPointAgenda()
        {
            // The client module register maps KodAgenda.ObjednaciMisto to AgendaObjednaciMisto;
            // this needs no database.
            Assert.IsType<AgendaObjednaciMisto>(Register.ObjectRegister.GetAgenda(KodAgenda.ObjednaciMisto));
        }

        [ServerBaseTests.DbFact]
        public void ACopiedMenuLeavesTheSourceItsSideDish()
        {
            // Source and copy must both show the side dish "Rýže", and the copy's side dish and
            // its price must have ids of their own.
            Assert.Equal(new[] { "Rýže", "Rýže", "new ids" }, fixture.Worker.CopyMenuWithSideDish());
        }

        [ServerBaseTests.DbFact]
        public void AMealOfATypeChosenFromTheListTakesTheTypesPrice()
        {
            // The type's price of 85 must reach the meal, written with two decimals in the
            // invariant culture.
            Assert.Equal("85.00", fixture.Worker.MealPriceFromTypeOfList());
        }

        [ServerBaseTests.DbFact]
        public void DeletingAMealTypeOrAMenuJournalsItsDescription()
        {
            // Expects "O5 Menu O5" for the type, from its Kod and its Popis, and the menu's day,
            // nine days ahead, written as d.M.yyyy.
            Assert.Equal(new[] { "O5 Menu O5", DateTime.Today.AddDays(9).ToString("d.M.yyyy") }, fixture.Worker.DeleteJournal());
        }

        [ServerBaseTests.DbFact]
        public void AnImportRunNamesTheMissingSettingsOrPropertyType()
        {
            // The entries are: the run without settings, its log line, the run without a property
            // type, and that run's log line.
            string[] result = fixture.Worker.ImportErrors();
            Assert.Equal("not run", result[0]);
            Assert.Contains("Definice 'bez nastavení' nemá nastavení", result[1]);
            Assert.Equal("not run", result[2]);
            // The line reads as PocetZaznamu 0 and PocetChyby 0, then the overall error naming the
            // property Nazev.
            Assert.Equal("I:0:0:Typ sloupce pro vlastnost 'Nazev' zopologuje nelze identifikovat.", result[3]);
        }

        public class Fixture : ServiceDomainFixture<Worker>
        {
            /// <summary>
            /// Every server service assembly that Worker's calls reach is listed, from global and
            /// core through catering and import-export.
            /// </summary>
            public Fixture() : base("_cateringrules", "CateringAgendaRulesTests", "BRILAVIO.BriroVio.Server.GlobalService", "BRILAVIO.BriroVio.Server.CoreService", "BRILAVIO.BriroVio.Server.BaseService",
                "BRILAVIO.BriroVio.Server.AccessService", "BRILAVIO.BriroVio.Server.CateringService", "BRILAVIO.BriroVio.Server.ImportExportService", "BRILAVIO.BriroVio.Server.ImportExportModulesService") { }
        }

        /// <summary>
        /// Works in the fixture's domain and answers in strings.
        /// </summary>
        public class Worker : MarshalByRefObject
        {
            /// <summary>
            /// This fixed id is passed as the user on every request and delete.
            /// </summary>
            private static readonly Guid admin = new Guid("00000000-0000-0000-0000-000000000001");

            /// <summary>
            /// Saves the record with the given operation and fails the test at once unless the
            /// response is ExecRecord_OK, so a broken setup step shows where it happened.
            /// </summary>
            private static void Run<T>(EditRecordClient<T> service, EditRecord record, ExecRecordType type) where T : EditRecord
            {
                ExecRecordResponse response;
                service.ExecRecord(new ExecRecordRequest(record, type, admin), out response);
                Assert.Equal(ExecRecordResult.ExecRecord_OK, response.ExecResult);
            }

            private static T S<T>(T record, string alias, object data) where T : EditRecord
            {
                // Gets the pack for the alias from the server module register, fills in its data
                // and attaches it to the record before it is saved; the record is returned so that
                // S can wrap an initializer.
                EmbeddedDataPack pack = ServerModuleRegister.ObjectRegister.GetEmbeddedDataPack(alias);
                pack.Data = data;
                record.AddEmbeddedDataPack(pack);
                return record;
            }

            private static DruhJidla Druh(string nazev)
            {
                DruhJidla druh = new DruhJidla(Guid.NewGuid()) { Nazev = nazev, ObjednaniDo = new DayTime(), RuseniDo = new DayTime(), Poznamka = "" };
                Run(new DruhJidlaService(), druh, ExecRecordType.Insert);
                return druh;
            }

            private static TypJidla Typ(string kod, DruhJidla druh, decimal? cena)
            {
                // Popis is "Menu " plus the code, which the journal test's expected "O5 Menu O5"
                // relies on; the price pack is added only when a price is given.
                TypJidla typ = new TypJidla(Guid.NewGuid()) { Kod = kod, Popis = "Menu " + kod, DpDruhJidla = druh, Stav = true, Poznamka = "" };
                if (cena.HasValue)
                    S(typ, "DpCateringCenaStrukturovana", new CenaStrukturovana(Guid.NewGuid()) { PlnaCena = cena.Value });
                Run(new TypJidlaService(), typ, ExecRecordType.Insert);
                return typ;
            }

            private static Pokrm Pokrm(string nazev)
            {
                Pokrm pokrm = new Pokrm(Guid.NewGuid()) { Nazev = nazev, UpresneniNazvu = "", Poznamka = "" };
                Run(new PokrmService(), pokrm, ExecRecordType.Insert);
                return pokrm;
            }

            /// <summary>
            /// A menu whose meal has a side dish; its meals are copied (as the Copy button) into a menu of the next
            /// day: the side dish of the source, of the copy, and whether the copy's side dish has its own ids.
            /// </summary>
            public string[] CopyMenuWithSideDish()
            {
                DruhJidla druh = Druh("Oběd 28");
                Jidlo jidlo = new Jidlo(Guid.NewGuid()) { Pokrm = Pokrm("Kuře 28"), TypJidla = Typ("K28", druh, null), MaxPorci = 10, NazevJidla = "Kuře" };
                // The side dish is a required part of the meal and carries its own price record of
                // 20, so the copy must make new ids for both.
                jidlo.Prilohy = new List<DoplnekJidla> { new DoplnekJidla(Guid.NewGuid()) { Pokrm = Pokrm("Rýže 28"), NazevDoplnku = "Rýže", JePovinnaSoucastJidla = true, Cena = new CenaStrukturovana(Guid.NewGuid()) { PlnaCena = 20m } } };
                JidelnicekService service = new JidelnicekService();
                Jidelnicek zdroj = S(new Jidelnicek(Guid.NewGuid()) { Den = DateTime.Today, DpDruhJidla = druh, Poznamka = "" }, "DpCateringJidelnicekJidlo", new JidelnicekDetail { Jidla = new List<Jidlo> { jidlo } });
                Run(service, zdroj, ExecRecordType.Insert);
                List<Jidlo> kopie = new List<Jidlo>();
                // The source meals are read back from the service, so the copy starts from stored
                // records with their ids; KopirujJidla fills kopie for the new menu's kind.
                JidloEditListControl.KopirujJidla(kopie, service.GetJidelnicekDetail(zdroj).Jidla, druh);
                Jidelnicek cil = S(new Jidelnicek(Guid.NewGuid()) { Den = DateTime.Today.AddDays(1), DpDruhJidla = druh, Poznamka = "" }, "DpCateringJidelnicekJidlo", new JidelnicekDetail { Jidla = kopie });
                Run(service, cil, ExecRecordType.Insert);
                // The source is read again after the copy is saved, to show that saving the copy
                // took nothing from it.
                DoplnekJidla puvodni = service.GetJidelnicekDetail(zdroj).Jidla.Single().Prilohy.Single();
                DoplnekJidla nova = service.GetJidelnicekDetail(cil).Jidla.Single().Prilohy.Single();
                // "new ids" only when both the side dish ids and its price ids differ; sharing
                // either one gives "shared ids".
                return new[] { puvodni.NazevDoplnku, nova.NazevDoplnku, puvodni.IdRecord != nova.IdRecord && puvodni.Cena.IdRecord != nova.Cena.IdRecord ? "new ids" : "shared ids" };
            }

            /// <summary>
            /// A meal type with its price, taken from a row of its list (as the meal dialog's type picker gives
            /// it), chosen in the meal dialog whose clients call this domain's server: the meal's price.
            /// </summary>
            public string MealPriceFromTypeOfList()
            {
                AppServerKernel kernel = new AppServerKernel();
                // The kernel is started and Port is read after Start, so the client registration
                // below uses the port the kernel actually took.
                kernel.Start(0);
                try
                {
                    // After this registration, TypJidlaClient objects created in this domain are
                    // proxies to the kernel, so the dialog's type lookups reach this server. .NET
                    // Remoting allows one such registration per type in a domain.
                    RemotingConfiguration.RegisterWellKnownClientType(typeof(TypJidlaClient), "tcp://127.0.0.1:" + kernel.Port + "/TypJidla");
                    DruhJidla druh = Druh("Oběd 85");
                    TypJidla typ = Typ("O1", druh, 85m);
                    // The row carries only list columns with no price, like a row from the type
                    // picker, so the dialog has to get the price from the server.
                    ListRecord radek = new ListRecord((int)KodAgenda.TypJidla, typ.IdRecord, null);
                    radek.AddColValue("BASE|CasZmeny", DateTime.Now);
                    radek.AddColValue("BASE|Zmenil", "admin");
                    radek.AddColValue("BASE|Kod", "O1");
                    radek.AddColValue("BASE|Stav", true);
                    TypJidla zeSeznamu = (TypJidla)new AgendaTypJidla().GetEditRecordFromListRecord(radek);
                    // A new meal with an empty price record, which the dialog fills once a type is
                    // chosen.
                    Jidlo jidlo = new Jidlo(Guid.NewGuid()) { IsNew = true, DruhJidla = druh, Prilohy = new List<DoplnekJidla>(), Cena = new CenaStrukturovana(Guid.NewGuid()) };
                    using (frmDialogJidlo dialog = new frmDialogJidlo(jidlo, druh, new Vydejna(Guid.NewGuid()), Guid.Empty))
                    {
                        ((BRILAVIO.BriroVio.Client.GlobalWin.Controls.TransferEdit)dialog.Controls.Find("transferEdit2", true)[0]).EditValue = zeSeznamu;
                        // The price is read after the type is set on the dialog's transfer editor;
                        // the invariant format gives "85.00" whatever the culture.
                        return dialog.Jidlo.Cena.PlnaCena.ToString("0.00", System.Globalization.CultureInfo.InvariantCulture);
                    }
                }
                finally
                {
                    // Stopping in finally frees the kernel even when the dialog or an assertion
                    // throws.
                    kernel.Stop();
                }
            }

            /// <summary>
            /// A meal type and a menu deleted: the description of each one's deletion in the journal.
            /// </summary>
            public string[] DeleteJournal()
            {
                DruhJidla druh = Druh("Večeře 28");
                TypJidla typ = Typ("O5", druh, null);
                Jidelnicek menu = S(new Jidelnicek(Guid.NewGuid()) { Den = DateTime.Today.AddDays(9), DpDruhJidla = druh, Poznamka = "" }, "DpCateringJidelnicekJidlo", new JidelnicekDetail { Jidla = new List<Jidlo>() });
                Run(new JidelnicekService(), menu, ExecRecordType.Insert);
                // The type is deleted first, then the menu, and the returned array keeps that
                // order.
                new TypJidlaService().DeleteById(typ.IdRecord, admin);
                new JidelnicekService().DeleteById(menu.IdRecord, admin);
                return new[] { typ.IdRecord, menu.IdRecord }.Select(id =>
                {
                    BRILAVIO.BriroVio.Server.BaseDbObjects.BaseDataAccess dataAccess = BRILAVIO.BriroVio.Server.BaseDbObjects.BaseDataAccess.DataAccess;
                    // Reads the journal description of each deleted record, filtered by its id and
                    // the operation code 3.
                    System.Data.Common.DbCommand command = dataAccess.CreateCommandText("SELECT PopisZaznam FROM Zurnal WHERE IdZaznam = @id AND Operace = 3");
                    dataAccess.CreateParameter(command, "id", id);
                    // One scalar per id; a record without a matching journal row gives a null
                    // entry.
                    return dataAccess.ExecuteScalar<string>(command);
                }).ToArray();
            }

            /// <summary>
            /// Saves the definition, wraps it in a new batch as its only item, saves the batch,
            /// then runs the batch as read back from the service; a null result from RunDavka is
            /// reported as "not run".
            /// </summary>
            private static string RunDavka(ImpExpDefinice definice)
            {
                ExecRecordResponse response;
                new ImpExpDefiniceService().ExecRecord(new ExecRecordRequest(definice, ExecRecordType.Insert, admin), out response);
                ImpExpDavka davka = new ImpExpDavka(Guid.NewGuid()) { Nazev = "Dávka " + definice.Nazev, Poznamka = "", SpousteniDen = 127 };
                davka.AddEmbeddedDataPack(new ImpExpDavkaDefiniceDataPack { Data = new List<DavkaDefiniceItem> { new DavkaDefiniceItem(definice, 'I', true, 0) } });
                new ImpExpDavkaService().ExecRecord(new ExecRecordRequest(davka, ExecRecordType.Insert, admin), out response);
                return new ImpExpModuleService().RunDavka(new ImpExpDavkaService().Get(davka.IdRecord, admin, false), admin) == null ? "not run" : "run";
            }

            private static string Log(Func<ImpExpLog, bool> ktery)
            {
                // Reads the whole import log, keeps the matching entries and joins them with
                // commas; no match gives an empty string.
                return string.Join(",", new ImpExpLogService().GetRecords(null).Where(ktery).Select(l => "I:" + l.PocetZaznamu + ":" + l.PocetChyby + ":" + l.CelkovaChyba));
            }

            /// <summary>
            /// A text import definition without settings, and one whose column has no property type: each run
            /// and the error it logs.
            /// </summary>
            public string[] ImportErrors()
            {
                // A unique temporary file with the header NAZEV and one row, Bufet, in UTF-8; it
                // is deleted in finally.
                string file = Path.Combine(Path.GetTempPath(), Guid.NewGuid() + ".in");
                File.WriteAllText(file, "NAZEV\nBufet\n", Encoding.UTF8);
                try
                {
                    // This definition has no Setting filled in, so its run is expected not to
                    // start and its log entry to name it.
                    ImpExpDefinice bez = new ImpExpDefinice(Guid.NewGuid()) { Nazev = "bez nastavení", Cesta = file, Agenda = (int)KodAgenda.Vydejna, Zdroj = typeof(ImpExpTextModule).FullName, Poznamka = "" };
                    List<string> result = new List<string> { RunDavka(bez), Log(l => l.CelkovaChyba != null && l.CelkovaChyba.Contains("bez nastavení")) };

                    ImpExpDefinice definice = new ImpExpDefinice(Guid.NewGuid()) { Nazev = "bez typu", Cesta = file, Agenda = (int)KodAgenda.Vydejna, Zdroj = typeof(ImpExpTextModule).FullName, VcetneHlavicky = true, Poznamka = "" };
                    // The header flag is set both on the definition and on its Setting.
                    definice.Setting.VcetneHlavicky = true;
                    definice.Setting.ParametryClassName = BaseImportExport.GetTypeName(typeof(ImpExpTextParametry));
                    // Code page 65001 is UTF-8, matching how the file was written; rows are split
                    // on ';'.
                    definice.Setting.Parametry = new ImpExpTextParametry { Kodovani = 65001, Oddelovac = ';' };
                    // Maps the file's NAZEV column to the alias BASE|Nazev as a data column; this
                    // run is expected to log that the column type of the property can't be found.
                    MapovaniSloupcuItem sloupec = new MapovaniSloupcuItem(BaseImportExport.GetTypeName(typeof(ImpExpTextDoplnek))) { Alias = "BASE|Nazev", IEName = "NAZEV", Typ = (byte)TypSloupce.Data };
                    definice.Setting.Data.Add(sloupec);
                    result.Add(RunDavka(definice));
                    // This run's log entry is found by its definition's id.
                    result.Add(Log(l => l.DpImpExpDefiniceDavky != null && l.DpImpExpDefiniceDavky.IdRecord == definice.IdRecord));
                    return result.ToArray();
                }
                finally
                {
                    File.Delete(file);
                }
            }
        }
    }
}
