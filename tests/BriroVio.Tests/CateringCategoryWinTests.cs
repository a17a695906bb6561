/*
 * Checks the catering category screens of the Windows client. The module register must map the
 * category agenda and the parameters alias to their classes. A control given an empty parameter
 * list must add one new set. The database test runs in Worker, which inserts a kind, a type and a
 * category with its parameters through the client services. It then acts as the edit form: it
 * reads the category back, hands it to KategorieTabControl, types a new name and updates with the
 * same list.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using BRILAVIO.BriroVio.Client.BaseObjects;
using BRILAVIO.BriroVio.Client.Catering;
using BRILAVIO.BriroVio.Client.CateringWin;
using BRILAVIO.BriroVio.Client.Global;
using BRILAVIO.BriroVio.Server.CateringService;
using BRILAVIO.BriroVio.Server.GlobalService.ServerModuleRegister;
using Xunit;
using Register = BRILAVIO.BriroVio.Client.GlobalWin.ModuleRegister.ModuleRegister;

namespace BriroVio.Tests
{
    /// <summary>
    /// Catering categories in Windows: the agenda of code 38 and its parameters control
    /// (KategorieTabControl with the category screens), on the schema the services create in a fresh
    /// database (BRIROVIO_TEST_DB + "_category"). WinForms needs an X display (xvfb-run).
    /// </summary>
    public class CateringCategoryWinTests : IClassFixture<CateringCategoryWinTests.Fixture>
    {
        private readonly Fixture fixture;

        public CateringCategoryWinTests(Fixture fixture)
        {
            this.fixture = fixture;
        }

        [Fact]
        public void TheNavigatorFindsTheCategoryAgendaAndItsParametersControl()
        {
            // The agenda code must yield AgendaKategorie, and the alias the services use for the
            // parameters pack must yield KategorieTabControl.
            Assert.IsType<AgendaKategorie>(Register.ObjectRegister.GetAgenda(KodAgenda.Kategorie));
            Assert.IsType<KategorieTabControl>(Register.ObjectRegister.GetEmbeddedControl("DpSeznamParametruKategorie"));
        }

        [Fact]
        public void ACategoryWithoutParametersGetsANewSetValidFromToday()
        {
            // Never stored; the control only needs it as its parent.
            Kategorie kategorie = new Kategorie(Guid.NewGuid()) { Kod = "N", Nazev = "Nová", Poznamka = "" };
            List<SeznamParmetruKategorie> seznamy = new List<SeznamParmetruKategorie>();
            using (KategorieTabControl control = new KategorieTabControl())
            {
                control.ParentRecord = kategorie;
                // Given an empty list, the control adds its new set into that very list, so
                // Assert.Same ties Seznam to the list's only element.
                control.Data = seznamy;
                Assert.Same(control.Seznam, seznamy.Single());
                Assert.Equal(DateTime.Today, control.Seznam.PlatnostOd);
                Assert.Empty(control.Seznam.ColDruhJidlaKategorie);
            }
        }

        [ServerBaseTests.DbFact]
        public void ACategoryRenamedInItsTabsIsSavedWithItsKindTypeAndSideDishKind()
        {
            // The second string joins kind name, type code, type price, contribution, side-dish
            // kind and side-dish price, with amounts fixed to two decimals.
            Assert.Equal(new[] { "Hosté", "Oběd|H|30.00|10.00|Polevka|15.00" }, fixture.Worker.CategoryThroughTheTabs());
        }

        public class Fixture : ServiceDomainFixture<Worker>
        {
            public Fixture() : base("_category", "CateringCategoryWinTests", "BRILAVIO.BriroVio.Server.GlobalService", "BRILAVIO.BriroVio.Server.CoreService", "BRILAVIO.BriroVio.Server.BaseService",
                "BRILAVIO.BriroVio.Server.AccessService", "BRILAVIO.BriroVio.Server.CateringService") { }
        }

        /// <summary>
        /// Works in the fixture's domain and answers in strings.
        /// </summary>
        public class Worker : MarshalByRefObject
        {
            /// <summary>
            /// Passed with every request built in Run.
            /// </summary>
            private static readonly Guid admin = new Guid("00000000-0000-0000-0000-000000000001");

            /// <summary>
            /// Fails the test at once unless the service answers ExecRecord_OK, so a failing setup
            /// step stops the test there.
            /// </summary>
            private static void Run<T>(EditRecordClient<T> service, EditRecord record, ExecRecordType type) where T : EditRecord
            {
                ExecRecordResponse response;
                service.ExecRecord(new ExecRecordRequest(record, type, admin), out response);
                Assert.Equal(ExecRecordResult.ExecRecord_OK, response.ExecResult);
            }

            /// <summary>
            /// Adds the pack to whatever packs the record already carries, without clearing them
            /// first.
            /// </summary>
            private static T S<T>(T record, string alias, object data) where T : EditRecord
            {
                EmbeddedDataPack pack = ServerModuleRegister.ObjectRegister.GetEmbeddedDataPack(alias);
                pack.Data = data;
                record.AddEmbeddedDataPack(pack);
                return record;
            }

            /// <summary>
            /// A stored category with a meal kind (its type priced, the kind's contribution) and a side-dish kind is
            /// shown in the parameters control, renamed in its basic data and saved with the control's data: the
            /// stored name and the kind, type, price, contribution and side-dish kind read again.
            /// </summary>
            public string[] CategoryThroughTheTabs()
            {
                DruhJidla druh = new DruhJidla(Guid.NewGuid()) { Nazev = "Oběd", ObjednaniDo = new DayTime(), RuseniDo = new DayTime(), Poznamka = "" };
                Run(new DruhJidlaService(), druh, ExecRecordType.Insert);
                TypJidla typ = new TypJidla(Guid.NewGuid()) { Kod = "H", Popis = "Hlavní", DpDruhJidla = druh, Poznamka = "" };
                Run(new TypJidlaService(), typ, ExecRecordType.Insert);
                // Portion coefficient and maximum portions are both 1; the kind gets contribution
                // 10, its type price 30 and a soup side dish at 15.
                SeznamParmetruKategorie parametry = new SeznamParmetruKategorie(Guid.NewGuid()) { PlatnostOd = DateTime.Today, KoeficientPorce = 1m, MaxPorciJidla = 1 };
                DruhJidlaKategorie druhKategorie = new DruhJidlaKategorie(Guid.NewGuid()) { DruhJidla = druh, Prispevek = new PrispevekStrukturovany(Guid.NewGuid()) { PrispCelkemCastka = 10m } };
                druhKategorie.ColTypJidlaKategorie = new List<TypJidlaKategorie> { new TypJidlaKategorie(Guid.NewGuid()) { TypJidla = typ, Cena = new CenaStrukturovana(Guid.NewGuid()) { PlnaCena = 30m } } };
                druhKategorie.ColDruhDoplnkuDruhuJidlaKategorie = new List<DruhDoplnkuDruhuJidlaKategorie>
                {
                    new DruhDoplnkuDruhuJidlaKategorie(Guid.NewGuid()) { DruhDoplnku = DruhPokrmuEnum.Polevka, Cena = new CenaStrukturovana(Guid.NewGuid()) { PlnaCena = 15m } }
                };
                parametry.ColDruhJidlaKategorie = new List<DruhJidlaKategorie> { druhKategorie };
                KategorieService service = new KategorieService();
                Kategorie kategorie = new Kategorie(Guid.NewGuid()) { Kod = "Z", Nazev = "Zaměstnanci", Poznamka = "", Stav = true };
                // The category is inserted together with its parameter list as the
                // DpSeznamParametruKategorie pack, so all of its parameters are stored by this one
                // insert.
                Run(service, S(kategorie, "DpSeznamParametruKategorie", new List<SeznamParmetruKategorie> { parametry }), ExecRecordType.Insert);

                // as the edit form: the stored category and its parameters in the control, the name typed in the basic data
                Kategorie ulozena = service.Get(kategorie.IdRecord, admin, false);
                // The parameters are read separately from the category, as the form loads them for
                // the control.
                List<SeznamParmetruKategorie> seznamy = service.GetSeznamParametru(ulozena);
                using (KategorieTabControl control = new KategorieTabControl())
                {
                    control.ParentRecord = ulozena;
                    control.Data = seznamy;
                    // Find searches nested controls too; the first txtNazev found gets the new
                    // name, which must reach ulozena, the control's parent record.
                    control.Controls.Find("txtNazev", true)[0].Text = "Hosté";
                }
                // The update runs after the control is disposed, on the same ulozena and seznamy
                // objects the control edited.
                Run(service, S(ulozena, "DpSeznamParametruKategorie", seznamy), ExecRecordType.Update);

                // Single throws unless storage returns exactly one set with one kind.
                DruhJidlaKategorie d = service.GetSeznamParametru(ulozena).Single().ColDruhJidlaKategorie.Single();
                // InvariantCulture keeps the decimal point fixed, so 30 becomes "30.00" whatever
                // the machine's culture.
                string ceny = string.Join("|", d.DruhJidla.Nazev, d.ColTypJidlaKategorie.Single().TypJidla.Kod,
                    d.ColTypJidlaKategorie.Single().Cena.PlnaCena.ToString("0.00", System.Globalization.CultureInfo.InvariantCulture),
                    d.Prispevek.PrispCelkemCastka.ToString("0.00", System.Globalization.CultureInfo.InvariantCulture),
                    d.ColDruhDoplnkuDruhuJidlaKategorie.Single().DruhDoplnku,
                    d.ColDruhDoplnkuDruhuJidlaKategorie.Single().Cena.PlnaCena.ToString("0.00", System.Globalization.CultureInfo.InvariantCulture));
                // The name is read again from the service rather than from ulozena, so it shows
                // what was stored.
                return new[] { service.Get(kategorie.IdRecord, admin, false).Nazev, ceny };
            }
        }
    }
}
