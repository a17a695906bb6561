/*
 * Tests catering rules on plain client objects, then runs each catering service against a fresh
 * test database through a Worker that lives in the fixture's separate domain. Each database test
 * calls one Worker method, which performs a whole scenario and returns its results as strings. The
 * test compares those strings with one expected array, so the order of entries in that array
 * follows the order of steps in the Worker. The Worker's private helpers insert prerequisite
 * records, attach embedded data packs the way the client does, and send every call with the same
 * fixed user id.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Runtime.Remoting;
using BRILAVIO.BriroVio.Client.BaseObjects;
using BRILAVIO.BriroVio.Client.Catering;
using BRILAVIO.BriroVio.Client.Catering.Support;
using BRILAVIO.BriroVio.Client.CateringWin;
using BRILAVIO.BriroVio.Client.Global;
using BRILAVIO.BriroVio.Server.AppServer;
using BRILAVIO.BriroVio.Server.CateringService;
using BRILAVIO.BriroVio.Server.GlobalService;
using BRILAVIO.BriroVio.Server.GlobalService.ServerModuleRegister;
using Xunit;

namespace BriroVio.Tests
{
    /// <summary>
    /// Catering (015/016): the rules of the client model, and the services on the schema they create in a
    /// fresh MariaDB database (BRIROVIO_TEST_DB + "_catering").
    /// </summary>
    public class CateringTests : IClassFixture<CateringTests.Fixture>
    {
        private readonly Fixture fixture;

        public CateringTests(Fixture fixture)
        {
            this.fixture = fixture;
        }

        [Fact]
        public void DayTimeSplitsMinutesIntoDaysAndClockTime()
        {
            // A default DayTime is one day and 14:00, so its total is 1 × 1440 + 14 × 60 = 2280
            // minutes; two days plus 30 minutes gives 2 × 1440 + 30 = 2910.
            DayTime dayTime = new DayTime();
            Assert.Equal(1, dayTime.PocetDnu);
            Assert.Equal(14 * 60, dayTime.Cas.Hour * 60 + dayTime.Cas.Minute);
            Assert.Equal(2280, dayTime.PocetMinutCelkem);
            Assert.Equal(2 * 1440 + 30, new DayTime(DateTime.Today.AddMinutes(30), 2).PocetMinutCelkem);
        }

        [Fact]
        public void OrderCodesAreOneSetSharedByAllReaders()
        {
            // The code set belongs to a singleton that lives for the whole process, so "A1" may
            // already be present from an earlier run; that is why the result of this first Add is
            // not checked. A repeated Add then returns false, as on a set.
            ObjedKodUtils.Instance.KodSet.Add("A1");
            Assert.Same(ObjedKodUtils.Instance, ObjedKodUtils.Instance);
            Assert.Contains("A1", ObjedKodUtils.Instance.KodSet);
            Assert.False(ObjedKodUtils.Instance.KodSet.Add("A1"));
        }

        [Fact]
        public void PriceIsChangedOnlyByADifferentValue()
        {
            // A new price must not count as changed. Assigning 0m leaves Changed false, so the
            // test relies on PlnaCena starting at 0 and on Changed being set only when the value
            // actually differs.
            CenaStrukturovana cena = new CenaStrukturovana(Guid.NewGuid());
            Assert.False(cena.Changed);
            cena.PlnaCena = 0m;
            Assert.False(cena.Changed);
            cena.PlnaCena = 52.5m;
            Assert.True(cena.Changed);
        }

        [ServerBaseTests.DbTheory]
        [InlineData("SkupinaPokrmu", "Polévky", "Polévky 2")]
        [InlineData("Pokrm", "Guláš", "Guláš 2")]
        [InlineData("Jidelnicek", "", "upd")]
        [InlineData("DruhJidla", "Oběd|2280", "Oběd 2|1470")]
        [InlineData("TypJidla", "Menu A", "Menu A2")]
        [InlineData("Vydejna", "Výdejna", "Výdejna 2")]
        [InlineData("VydejniMisto", "Okno 1", "Okno 2")]
        [InlineData("Kategorie", "Zaměstnanci", "Hosté")]
        [InlineData("ObjednaciMisto", "Terminál", "Terminál 2")]
        public void EachAgendaGoesThroughInsertGetListUpdateDeleteRestore(string agenda, string first, string second)
        {
            // The expected sequence mirrors the steps in Kolo: insert OK, value read back, one
            // record listed, update OK, new value, delete OK, "gone" after the delete, restore
            // result, and the updated value surviving the restore. For DruhJidla the values also
            // carry the minutes: 2280 for the default DayTime, and 1440 + 30 = 1470 after the
            // update.
            string ok = ExecRecordResult.ExecRecord_OK.ToString(), restored = ExecRestoreRecordResult.RecordRestored.ToString();
            Assert.Equal(new[] { ok, first, "1", ok, second, ok, "gone", restored, second }, fixture.Worker.LifeCycle(agenda));
        }

        [ServerBaseTests.DbFact]
        public void DishKeepsItsPriceGroupsAndPhotoAcrossAnUpdateWithoutThem()
        {
            // After the insert, the dish reads as price 52.50, one group and a 3-byte photo. An
            // update that sends no packs leaves all three in place. Sending a null price, an empty
            // group list and an empty photo removes them, giving "|0|".
            Assert.Equal(new[] { Ok, "52.50|1|3", Ok, "52.50|1|3", Ok, "|0|" }, fixture.Worker.DishPacks());
        }

        [ServerBaseTests.DbFact]
        public void DishPriceSetByAnUpdateSurvivesDeleteAndRestore()
        {
            // The price added by the update is still there after delete and restore, while the
            // dish has no groups and no photo.
            Assert.Equal(new[] { Ok, Ok, ExecRestoreRecordResult.RecordRestored.ToString(), "41.00|0|" }, fixture.Worker.DishPriceRestore());
        }

        [ServerBaseTests.DbFact]
        public void CanteenSavesItsMealTypesAndServingPoints()
        {
            // After the insert, the canteen shows the meal type code, the serving point name, and
            // also itself when reached from the type's side. Sending empty lists unlinks both, so
            // all three counts drop to zero.
            Assert.Equal(new[] { Ok, "A|Okno|Jídelna", Ok, "0|0|0" }, fixture.Worker.CanteenPacks());
        }

        [ServerBaseTests.DbFact]
        public void CategorySavesItsParametersWithMealKindsTypesAndSideDishes()
        {
            // Replacing '.' with ',' makes the comparison work whichever decimal separator the
            // current culture uses, because the Worker formats these numbers without a fixed
            // culture.
            Assert.Equal(new[] { Ok, "1|1,5|Oběd|B|30,00|Priloha|40,00|10,00|20,00|5,00" }, fixture.Worker.CategoryPacks().Select(x => x.Replace('.', ',')));
        }

        [ServerBaseTests.DbFact]
        public void MenuSavesItsMealsWithPricesAndIsCopiedToAnotherMenu()
        {
            // The copied menu keeps the meal, its code and its price, but the copied meal gets an
            // id different from the source meal's id.
            Assert.Equal(new[] { Ok, "1|Guláš|K1|65.00", Ok, "1|Guláš|K1|65.00|new id" }, fixture.Worker.MenuPacksAndCopy());
        }

        [ServerBaseTests.DbFact]
        public void TwoNewMealsFromTheMealDialogKeepPricesOfTheirOwn()
        {
            // "2|2" means both meals from the dialog were saved with a price and the two prices
            // have different ids.
            Assert.Equal(new[] { Ok, "2|2" }, fixture.Worker.NewMealsFromTheDialog());
        }

        [ServerBaseTests.DbFact]
        public void MenuSavesTheSideDishesOfItsMealsAndItsOwnExtras()
        {
            // The side dish is saved with its mandatory flag and price. An update whose meal has
            // no side dishes removes it, while the menu's own extra "Vývar" remains.
            Assert.Equal(new[] { Ok, "Rýže|1|25.00|Vývar", Ok, "0|Vývar" }, fixture.Worker.MenuSideDishes());
        }

        [ServerBaseTests.DbFact]
        public void EachAgendaRefusesItsBrokenRule()
        {
            // The expected results follow the order of the scenarios in Refusals. Each entry is
            // the result of the one call that breaks the rule named in its comment.
            Assert.Equal(new[]
            {
                ExecRecordResult.ZAZNAM_SE_NENACHAZI.ToString(),  // skupina: změna smazané
                ExecRecordResult.RecordDeleted.ToString(),        // pokrm: změna smazaného
                ExecRecordResult.IncorrectInputData.ToString(),   // druh jídla: smazání druhu, který má typy
                ExecRecordResult.ZAZNAM_SE_NENACHAZI.ToString(),  // typ jídla: kód znovu v témže druhu
                ExecRecordResult.DbUniqueKonstrVio.ToString(),    // výdejna: kód znovu
                ExecRecordResult.CommonError.ToString(),          // výdejní místo: označení znovu v téže výdejně
                ExecRecordResult.RecordDeleted.ToString(),        // kategorie: změna smazané
                ExecRecordResult.Error.ToString(),                // jídelníček: dvě jídla téhož typu
                ExecRecordResult.Troubles.ToString(),             // objednací místo: adresní bod znovu
            }, fixture.Worker.Refusals());
        }

        [ServerBaseTests.DbFact]
        public void MenuKindAndCanteenGoThroughTheirAgendaItems()
        {
            // Filling the menu only through its agenda column properties is enough for the meal
            // kind and the canteen to be saved and read back.
            Assert.Equal(new[] { Ok, "Večeře 2|Jídelna E" }, fixture.Worker.MenuReferencesByAgendaItems());
        }

        [ServerBaseTests.DbFact]
        public void SqlErrorReachesTheCallerAsDataExceptionWithItsText()
        {
            // the worker's domain serializes the error as remoting does for the client, which has no MySqlConnector
            System.Data.DataException ex = Assert.Throws<System.Data.DataException>(() => fixture.Worker.ListWithBrokenCondition());
            // The message keeps the name of the missing column from the broken condition.
            Assert.Contains("Neexistuje", ex.Message);
        }

        /// <summary>
        /// Text of the success result, which most database expectations start with.
        /// </summary>
        private static readonly string Ok = ExecRecordResult.ExecRecord_OK.ToString();

        public class Fixture : ServiceDomainFixture<Worker>
        {
            /// <summary>
            /// Builds the shared domain fixture for the Worker with the database suffix named in
            /// the class summary and the server libraries listed by name.
            /// </summary>
            public Fixture() : base("_catering", "CateringTests", "BRILAVIO.BriroVio.Server.GlobalService", "BRILAVIO.BriroVio.Server.CoreService", "BRILAVIO.BriroVio.Server.BaseService",
                "BRILAVIO.BriroVio.Server.AccessService", "BRILAVIO.BriroVio.Server.CateringService") { }
        }

        /// <summary>
        /// Works in the fixture's domain and answers in strings.
        /// </summary>
        public class Worker : MarshalByRefObject
        {
            /// <summary>
            /// Passed as the user id on every service call the Worker makes.
            /// </summary>
            private static readonly Guid admin = new Guid("00000000-0000-0000-0000-000000000001");

            /// <summary>
            /// Wraps the record in an ExecRecordRequest of the given type. It returns only the
            /// ExecResult as text, so callers never get other details of the response.
            /// </summary>
            private static string Run<T>(EditRecordClient<T> service, EditRecord record, ExecRecordType type) where T : EditRecord
            {
                ExecRecordResponse response;
                service.ExecRecord(new ExecRecordRequest(record, type, admin), out response);
                return response.ExecResult.ToString();
            }

            /// <summary>
            /// Balík prvku alias s daty, jak ho klient posílá se záznamem.
            /// </summary>
            private static T S<T>(T record, string alias, object data) where T : EditRecord
            {
                // A fresh pack is taken from the register for each call. The record is returned so
                // that calls can be nested to attach several packs in one expression.
                EmbeddedDataPack pack = ServerModuleRegister.ObjectRegister.GetEmbeddedDataPack(alias);
                pack.Data = data;
                record.AddEmbeddedDataPack(pack);
                return record;
            }

            /// <summary>
            /// Insert, get, list, update, delete, restore of one record; read gives the value compared.
            /// </summary>
            private static string[] Kolo<T>(EditRecordClient<T> service, T record, Func<T, string> read, Action<T> change) where T : EditRecord
            {
                // The id is taken before the insert, because every later get, list, delete and
                // restore addresses the record by it.
                Guid id = record.IdRecord;
                List<string> result = new List<string>();
                ExecRestoreRecordResult restoreResult;
                List<string> subItems;
                result.Add(Run(service, record, ExecRecordType.Insert));
                T obj = service.Get(id, admin, false);
                result.Add(read(obj));
                result.Add(service.GetRecords(new List<Guid> { id }).Count.ToString());
                // The change is applied to the copy read from the server, and that same object is
                // sent to both the update and the delete.
                change(obj);
                result.Add(Run(service, obj, ExecRecordType.Update));
                result.Add(read(service.Get(id, admin, false)));
                result.Add(Run(service, obj, ExecRecordType.Delete));
                // A deleted record must not be returned by Get; any non-null result is reported as
                // "still".
                result.Add(service.Get(id, admin, false) == null ? "gone" : "still");
                service.RestoreRecord(id, admin, out restoreResult, out subItems);
                result.Add(restoreResult.ToString());
                result.Add(read(service.Get(id, admin, false)));
                return result.ToArray();
            }

            /// <summary>
            /// Inserts a meal kind whose order and cancellation deadlines are both the default
            /// DayTime, that is 2280 minutes. The insert result is not returned, so a failed insert
            /// shows only in later results.
            /// </summary>
            private static DruhJidla Druh(string nazev)
            {
                DruhJidla druh = new DruhJidla(Guid.NewGuid()) { Nazev = nazev, ObjednaniDo = new DayTime(), RuseniDo = new DayTime(), Poznamka = "" };
                Run(new DruhJidlaService(), druh, ExecRecordType.Insert);
                return druh;
            }

            /// <summary>
            /// Meal types belong to a meal kind, so callers insert one with Druh first. The
            /// description is "Menu " followed by the code.
            /// </summary>
            private static TypJidla Typ(string kod, DruhJidla druh)
            {
                TypJidla typ = new TypJidla(Guid.NewGuid()) { Kod = kod, Popis = "Menu " + kod, DpDruhJidla = druh, Poznamka = "" };
                Run(new TypJidlaService(), typ, ExecRecordType.Insert);
                return typ;
            }

            /// <summary>
            /// Callers pass a different code each time ("V1", "V2", "P", "R", "V8", "E"), because
            /// all scenarios share one database and Refusals shows that a repeated canteen code is
            /// refused.
            /// </summary>
            private static Vydejna Vydejna(string kod)
            {
                Vydejna vydejna = new Vydejna(Guid.NewGuid()) { Kod = kod, Nazev = "Jídelna " + kod, Poznamka = "" };
                Run(new VydejnaService(), vydejna, ExecRecordType.Insert);
                return vydejna;
            }

            /// <summary>
            /// Inserts a dish with empty name detail and note. Like the other helpers, it ignores
            /// the insert result.
            /// </summary>
            private static Pokrm Pokrm(string nazev)
            {
                Pokrm pokrm = new Pokrm(Guid.NewGuid()) { Nazev = nazev, UpresneniNazvu = "", Poznamka = "" };
                Run(new PokrmService(), pokrm, ExecRecordType.Insert);
                return pokrm;
            }

            public string[] LifeCycle(string agenda)
            {
                Guid id = Guid.NewGuid();
                // Unknown agenda names fall through to the ordering point case. A type, serving
                // point or ordering point first needs its parent (kind or canteen) inserted by a
                // helper.
                switch (agenda)
                {
                    case "SkupinaPokrmu":
                        return Kolo(new SkupinaPokrmuService(), new SkupinaPokrmu(id) { Nazev = "Polévky", Popis = "", Poznamka = "" }, o => o.Nazev, o => o.Nazev = "Polévky 2");
                    case "Pokrm":
                        return Kolo(new PokrmService(), new Pokrm(id) { Nazev = "Guláš", UpresneniNazvu = "hovězí", Poznamka = "" }, o => o.Nazev, o => o.Nazev = "Guláš 2");
                    case "Jidelnicek":
                        return Kolo(new JidelnicekService(), new Jidelnicek(id) { Den = DateTime.Today, Poznamka = "" }, o => o.Poznamka, o => o.Poznamka = "upd");
                    case "DruhJidla":
                        // DayTime: objednání do (dnů a čas) se ukládá v minutách a vrací se stejné
                        return Kolo(new DruhJidlaService(), new DruhJidla(id) { Nazev = "Oběd", ObjednaniDo = new DayTime(), RuseniDo = new DayTime(), Poznamka = "" }, o => o.Nazev + "|" + o.ObjednaniDo.PocetMinutCelkem,
                            o => { o.Nazev = "Oběd 2"; o.ObjednaniDo = new DayTime(DateTime.Today.AddHours(0.5), 1); S(o, "DpDruhJidlaTypy", null); });
                    case "TypJidla":
                        return Kolo(new TypJidlaService(), new TypJidla(id) { Kod = "A", Popis = "Menu A", DpDruhJidla = Druh("Večeře"), Poznamka = "" }, o => o.Popis, o => o.Popis = "Menu A2");
                    case "Vydejna":
                        return Kolo(new VydejnaService(), new Vydejna(id) { Kod = "J1", Nazev = "Výdejna", Poznamka = "" }, o => o.Nazev, o => o.Nazev = "Výdejna 2");
                    case "VydejniMisto":
                        return Kolo(new VydejniMistoService(), new VydejniMisto(id) { Oznaceni = "O1", Nazev = "Okno 1", DpVydejna = Vydejna("V1"), Poznamka = "" }, o => o.Nazev, o => o.Nazev = "Okno 2");
                    case "Kategorie":
                        return Kolo(new KategorieService(), new Kategorie(id) { Kod = "Z", Nazev = "Zaměstnanci", Poznamka = "" }, o => o.Nazev, o => o.Nazev = "Hosté");
                    default:
                        return Kolo(new ObjednaciMistoService(), new ObjednaciMisto(id) { Oznaceni = "T1", Nazev = "Terminál", Vydejna = Vydejna("V2"), Poznamka = "" }, o => o.Nazev, o => o.Nazev = "Terminál 2");
                }
            }

            /// <summary>
            /// Builds a "price|groups|photo bytes" string. The price uses the invariant culture,
            /// and a missing price or photo becomes an empty field, so 52.5, one group and three
            /// bytes give "52.50|1|3".
            /// </summary>
            private static string Pokrmy(Pokrm pokrm)
            {
                PokrmService service = new PokrmService();
                CenaStrukturovana cena = service.GetCenaStrukturovana(pokrm);
                Fotografie foto = service.GetFotografie(pokrm);
                return (cena == null ? "" : cena.PlnaCena.ToString("0.00", System.Globalization.CultureInfo.InvariantCulture)) + "|" + service.GetSkupinyPokrmu(pokrm).Count + "|" + (foto == null ? "" : foto.Foto.Length.ToString());
            }

            /// <summary>
            /// Pokrm s cenou, skupinou a fotografií; změna bez balíků je ponechá; prázdné balíky je odeberou.
            /// </summary>
            public string[] DishPacks()
            {
                // The group is inserted first so that the dish's group pack can refer to an
                // existing record.
                SkupinaPokrmu skupina = new SkupinaPokrmu(Guid.NewGuid()) { Nazev = "Hlavní", Popis = "", Poznamka = "" };
                Run(new SkupinaPokrmuService(), skupina, ExecRecordType.Insert);
                PokrmService service = new PokrmService();
                Pokrm pokrm = new Pokrm(Guid.NewGuid()) { Nazev = "Svíčková", UpresneniNazvu = "", Poznamka = "" };
                S(pokrm, "DpCateringCenaStrukturovana", new CenaStrukturovana(Guid.NewGuid()) { PlnaCena = 52.5m, SazbaDPH = 15m });
                S(pokrm, "DpPokrmSkupinyPokrmu", new List<SkupinaPokrmu> { skupina });
                S(pokrm, "DpCateringFotografie", new Fotografie(new byte[] { 1, 2, 3 }, null));
                List<string> result = new List<string> { Run(service, pokrm, ExecRecordType.Insert), Pokrmy(service.Get(pokrm.IdRecord, admin, false)) };
                // The dish is read again so that the update carries no packs and only its note
                // changes.
                Pokrm obj = service.Get(pokrm.IdRecord, admin, false);
                obj.Poznamka = "bez balíků";
                result.Add(Run(service, obj, ExecRecordType.Update));
                result.Add(Pokrmy(service.Get(pokrm.IdRecord, admin, false)));
                obj = service.Get(pokrm.IdRecord, admin, false);
                // All three packs are replaced in one update: a null price, an empty group list
                // and a photo built without data.
                S(S(S(obj, "DpCateringCenaStrukturovana", null), "DpPokrmSkupinyPokrmu", new List<SkupinaPokrmu>()), "DpCateringFotografie", new Fotografie());
                result.Add(Run(service, obj, ExecRecordType.Update));
                result.Add(Pokrmy(service.Get(pokrm.IdRecord, admin, false)));
                return result.ToArray();
            }

            /// <summary>
            /// Pokrm bez ceny dostane cenu změnou; po smazání a obnově ji má.
            /// </summary>
            public string[] DishPriceRestore()
            {
                PokrmService service = new PokrmService();
                Pokrm pokrm = Pokrm("Řízek");
                // The dish was inserted without a price by the Pokrm helper, so the price first
                // arrives through this update.
                Pokrm obj = S(service.Get(pokrm.IdRecord, admin, false), "DpCateringCenaStrukturovana", new CenaStrukturovana(Guid.NewGuid()) { PlnaCena = 41m });
                // The delete sends a freshly read copy, which already holds the price saved by the
                // update.
                List<string> result = new List<string> { Run(service, obj, ExecRecordType.Update), Run(service, service.Get(pokrm.IdRecord, admin, false), ExecRecordType.Delete) };
                ExecRestoreRecordResult restoreResult;
                List<string> subItems;
                service.RestoreRecord(pokrm.IdRecord, admin, out restoreResult, out subItems);
                result.Add(restoreResult.ToString());
                result.Add(Pokrmy(service.Get(pokrm.IdRecord, admin, false)));
                return result.ToArray();
            }

            /// <summary>
            /// Výdejna s typem jídla a výdejním místem; pak bez nich.
            /// </summary>
            public string[] CanteenPacks()
            {
                // The meal kind must exist before the type, so it is created inside the call.
                TypJidla typ = Typ("A", Druh("Snídaně"));
                // The serving point is inserted without a canteen and is linked only through the
                // canteen's pack below.
                VydejniMisto misto = new VydejniMisto(Guid.NewGuid()) { Oznaceni = "O", Nazev = "Okno", Poznamka = "" };
                Run(new VydejniMistoService(), misto, ExecRecordType.Insert);
                VydejnaService service = new VydejnaService();
                Vydejna vydejna = S(S(new Vydejna(Guid.NewGuid()) { Kod = "P", Nazev = "Jídelna", Poznamka = "" }, "DpVydejnaTypyJidel", new List<TypJidla> { typ }),
                    "DpVydejnaVydejniMista", new List<VydejniMisto> { misto });
                List<string> result = new List<string> { Run(service, vydejna, ExecRecordType.Insert) };
                // Type codes, then serving point names, then the canteens reached from the type's
                // side, joined into one line: "A|Okno|Jídelna".
                result.Add(string.Join("|", service.GetTypyJidel(vydejna).Select(t => t.Kod).Concat(service.GetVydejniMista(vydejna).Select(m => m.Nazev))
                    .Concat(new TypJidlaService().GetVydejny(typ).Select(v => v.Nazev))));
                // Empty lists, not missing packs, are what unlink the types and serving points.
                // The counts below read the links from both sides.
                Vydejna obj = S(S(service.Get(vydejna.IdRecord, admin, false), "DpVydejnaTypyJidel", new List<TypJidla>()), "DpVydejnaVydejniMista", new List<VydejniMisto>());
                result.Add(Run(service, obj, ExecRecordType.Update));
                result.Add(service.GetTypyJidel(vydejna).Count + "|" + service.GetVydejniMista(vydejna).Count + "|" + new TypJidlaService().GetVydejny(typ).Count);
                return result.ToArray();
            }

            /// <summary>
            /// Kategorie s parametry: druh jídla s výchozím typem, typ jídla s cenou a druh doplňku s cenou.
            /// </summary>
            public string[] CategoryPacks()
            {
                DruhJidla druh = Druh("Oběd");
                TypJidla typ = Typ("B", druh);
                // A portion coefficient of 1.5 is printed with one decimal, giving "1.5" or "1,5"
                // depending on culture.
                SeznamParmetruKategorie parametry = new SeznamParmetruKategorie(Guid.NewGuid()) { PlatnostOd = DateTime.Today, KoeficientPorce = 1.5m };
                // The kind entry has a default type and a contribution of 10. It holds one type
                // entry with price 30 and a 20 percent contribution, and one side dish kind with
                // price 40 and a contribution of 5.
                DruhJidlaKategorie druhKategorie = new DruhJidlaKategorie(Guid.NewGuid()) { DruhJidla = druh, VychoziTyp = typ, Prispevek = new PrispevekStrukturovany(Guid.NewGuid()) { PrispCelkemCastka = 10m } };
                druhKategorie.ColTypJidlaKategorie = new List<TypJidlaKategorie>
                {
                    new TypJidlaKategorie(Guid.NewGuid()) { TypJidla = typ, Cena = new CenaStrukturovana(Guid.NewGuid()) { PlnaCena = 30m }, Prispevek = new PrispevekStrukturovany(Guid.NewGuid()) { PrispCelkemProc = 20m } }
                };
                druhKategorie.ColDruhDoplnkuDruhuJidlaKategorie = new List<DruhDoplnkuDruhuJidlaKategorie>
                {
                    new DruhDoplnkuDruhuJidlaKategorie(Guid.NewGuid()) { DruhDoplnku = DruhPokrmuEnum.Priloha, Cena = new CenaStrukturovana(Guid.NewGuid()) { PlnaCena = 40m }, Prispevek = new PrispevekStrukturovany(Guid.NewGuid()) { PrispFKSPCastka = 5m } }
                };
                parametry.ColDruhJidlaKategorie = new List<DruhJidlaKategorie> { druhKategorie };
                KategorieService service = new KategorieService();
                Kategorie kategorie = S(new Kategorie(Guid.NewGuid()) { Kod = "K", Nazev = "Kategorie", Poznamka = "" }, "DpSeznamParametruKategorie", new List<SeznamParmetruKategorie> { parametry });
                List<string> result = new List<string> { Run(service, kategorie, ExecRecordType.Insert) };
                List<SeznamParmetruKategorie> seznam = service.GetSeznamParametru(kategorie);
                // Only the first parameter list and its first kind are read, since exactly one of
                // each was saved.
                DruhJidlaKategorie d = seznam[0].ColDruhJidlaKategorie[0];
                // The fields follow the order of the expected string: count, coefficient, kind
                // name, type code, type price, side dish kind, side dish price, then the three
                // contributions.
                result.Add(string.Join("|", seznam.Count, seznam[0].KoeficientPorce.ToString("0.0"), d.DruhJidla.Nazev, d.ColTypJidlaKategorie[0].TypJidla.Kod,
                    d.ColTypJidlaKategorie[0].Cena.PlnaCena.ToString("0.00"), d.ColDruhDoplnkuDruhuJidlaKategorie[0].DruhDoplnku, d.ColDruhDoplnkuDruhuJidlaKategorie[0].Cena.PlnaCena.ToString("0.00"),
                    d.Prispevek.PrispCelkemCastka.ToString("0.00"), d.ColTypJidlaKategorie[0].Prispevek.PrispCelkemProc.ToString("0.00"), d.ColDruhDoplnkuDruhuJidlaKategorie[0].Prispevek.PrispFKSPCastka.ToString("0.00")));
                return result.ToArray();
            }

            /// <summary>
            /// Reads the saved meals and joins count, dish name, order code and price of the first
            /// meal. When an original id is given, it adds whether the first meal kept that id,
            /// which tells a copy from a re-save.
            /// </summary>
            private static string Jidla(Jidelnicek jidelnicek, Guid puvodni)
            {
                List<Jidlo> jidla = new JidelnicekService().GetJidelnicekDetail(jidelnicek).Jidla;
                return string.Join("|", jidla.Count, jidla[0].Pokrm.Nazev, jidla[0].ObjednavaciKod, jidla[0].Cena.PlnaCena.ToString("0.00", System.Globalization.CultureInfo.InvariantCulture))
                    + (puvodni == Guid.Empty ? "" : jidla[0].IdRecord == puvodni ? "|same id" : "|new id");
            }

            /// <summary>
            /// Dvě nová jídla (typy bez vlastní ceny) projdou dialogem jídla, jehož klienti volají server této domény,
            /// a uloží se v jednom jídelníčku: jídla s cenou a různá id jejich cen.
            /// </summary>
            public string[] NewMealsFromTheDialog()
            {
                // Port 0 is passed to Start, and the port the client URLs use is read from
                // kernel.Port afterwards.
                AppServerKernel kernel = new AppServerKernel();
                kernel.Start(0);
                try
                {
                    // These registrations make the TypJidlaClient and PokrmClient that the dialog
                    // creates connect over TCP to this kernel, which serves this domain's
                    // database.
                    RemotingConfiguration.RegisterWellKnownClientType(typeof(TypJidlaClient), "tcp://127.0.0.1:" + kernel.Port + "/TypJidla");
                    RemotingConfiguration.RegisterWellKnownClientType(typeof(PokrmClient), "tcp://127.0.0.1:" + kernel.Port + "/Pokrm");
                    DruhJidla druh = Druh("Přesnídávka");
                    Vydejna vydejna = Vydejna("V8");
                    List<Jidlo> jidla = new List<Jidlo>();
                    foreach (string kod in new[] { "P1", "P2" })
                    {
                        // jako tlačítko Přidat seznamu jídel
                        Jidlo jidlo = new Jidlo(Guid.NewGuid()) { IsNew = true, DruhJidla = druh, Prilohy = new List<DoplnekJidla>(), ObjednavaciKod = kod, Cena = new CenaStrukturovana(Guid.NewGuid()) };
                        jidlo.Pokrm = Pokrm("Rohlík " + kod);
                        using (frmDialogJidlo dialog = new frmDialogJidlo(jidlo, druh, vydejna, Guid.Empty))
                        {
                            // typ jídla vybraný v dialogu
                            ((BRILAVIO.BriroVio.Client.GlobalWin.Controls.TransferEdit)dialog.Controls.Find("transferEdit2", true)[0]).EditValue = Typ(kod, druh);
                            jidla.Add(dialog.Jidlo);
                        }
                    }
                    Jidelnicek menu = S(new Jidelnicek(Guid.NewGuid()) { Den = DateTime.Today, DpDruhJidla = druh, Poznamka = "" }, "DpCateringJidelnicekJidlo", new JidelnicekDetail { Jidla = jidla });
                    string result = Run(new JidelnicekService(), menu, ExecRecordType.Insert);
                    List<Jidlo> ulozena = new JidelnicekService().GetJidelnicekDetail(menu).Jidla;
                    // Counts the saved meals that have a price, and the distinct ids of those
                    // prices.
                    return new[] { result, ulozena.Count(j => j.Cena != null) + "|" + ulozena.Where(j => j.Cena != null).Select(j => j.Cena.IdRecord).Distinct().Count() };
                }
                finally
                {
                    // The kernel is stopped even when the scenario throws.
                    kernel.Stop();
                }
            }

            /// <summary>
            /// Jídelníček s jídlem a jeho cenou; jídla se zkopírují (jako tlačítko Kopírovat klienta) do jiného jídelníčku.
            /// </summary>
            public string[] MenuPacksAndCopy()
            {
                DruhJidla druh = Druh("Svačina");
                TypJidla typ = Typ("S", druh);
                // MaxPorci, order code, name and a price of 65 are what the copy must carry over.
                Jidlo jidlo = new Jidlo(Guid.NewGuid()) { Pokrm = Pokrm("Guláš"), TypJidla = typ, MaxPorci = 50, ObjednavaciKod = "K1", NazevJidla = "Guláš", Cena = new CenaStrukturovana(Guid.NewGuid()) { PlnaCena = 65m } };
                JidelnicekService service = new JidelnicekService();
                Jidelnicek zdroj = S(new Jidelnicek(Guid.NewGuid()) { Den = DateTime.Today, DpDruhJidla = druh, Poznamka = "" }, "DpCateringJidelnicekJidlo", new JidelnicekDetail { Jidla = new List<Jidlo> { jidlo } });
                // An empty Guid makes Jidla leave out the id comparison for the source menu.
                List<string> result = new List<string> { Run(service, zdroj, ExecRecordType.Insert), Jidla(zdroj, Guid.Empty) };
                List<Jidlo> kopie = new List<Jidlo>();
                // Copies the meals as they were read back from the server into a new list for the
                // same meal kind. The list is then saved as the next day's menu.
                BRILAVIO.BriroVio.Client.CateringWin.JidloEditListControl.KopirujJidla(kopie, service.GetJidelnicekDetail(zdroj).Jidla, druh);
                Jidelnicek cil = S(new Jidelnicek(Guid.NewGuid()) { Den = DateTime.Today.AddDays(1), DpDruhJidla = druh, Poznamka = "" }, "DpCateringJidelnicekJidlo", new JidelnicekDetail { Jidla = kopie });
                result.Add(Run(service, cil, ExecRecordType.Insert));
                // The source meal's id is given, so the result ends with "new id" when the copy
                // received its own id.
                result.Add(Jidla(cil, jidlo.IdRecord));
                return result.ToArray();
            }

            /// <summary>
            /// Jídlo s přílohou a jídelníček s vlastním doplňkem; změna bez přílohy ji smaže, doplněk zůstane.
            /// </summary>
            public string[] MenuSideDishes()
            {
                DruhJidla druh = Druh("Oběd 3");
                // The side dish below is mandatory and has a price of 25. The menu also has its
                // own extra with no price.
                Jidlo jidlo = new Jidlo(Guid.NewGuid()) { Pokrm = Pokrm("Kuře"), TypJidla = Typ("R", druh), MaxPorci = 10 };
                jidlo.Prilohy = new List<DoplnekJidla> { new DoplnekJidla(Guid.NewGuid()) { Pokrm = Pokrm("Rýže"), NazevDoplnku = "Rýže", JePovinnaSoucastJidla = true, Cena = new CenaStrukturovana(Guid.NewGuid()) { PlnaCena = 25m } } };
                JidelnicekDetail detail = new JidelnicekDetail { Jidla = new List<Jidlo> { jidlo }, DoplnkyJidla = new List<DoplnekJidla> { new DoplnekJidla(Guid.NewGuid()) { Pokrm = Pokrm("Vývar"), NazevDoplnku = "Vývar" } } };
                JidelnicekService service = new JidelnicekService();
                Jidelnicek jidelnicek = S(new Jidelnicek(Guid.NewGuid()) { Den = DateTime.Today.AddDays(5), DpDruhJidla = druh, Poznamka = "" }, "DpCateringJidelnicekJidlo", detail);
                List<string> result = new List<string> { Run(service, jidelnicek, ExecRecordType.Insert) };
                detail = service.GetJidelnicekDetail(jidelnicek);
                DoplnekJidla priloha = detail.Jidla[0].Prilohy[0];
                result.Add(string.Join("|", priloha.Pokrm.Nazev, priloha.JePovinnaSoucastJidla ? 1 : 0, priloha.Cena.PlnaCena.ToString("0.00", System.Globalization.CultureInfo.InvariantCulture), detail.DoplnkyJidla[0].NazevDoplnku));
                // The detail as read from the server is edited and sent back. Only the meal's side
                // dishes are removed, and the menu's extras stay in the same detail.
                detail.Jidla[0].Prilohy.Clear();
                // The update sends a freshly read menu that carries the edited detail pack.
                result.Add(Run(service, S(service.Get(jidelnicek.IdRecord, admin, false), "DpCateringJidelnicekJidlo", detail), ExecRecordType.Update));
                detail = service.GetJidelnicekDetail(jidelnicek);
                result.Add(detail.Jidla[0].Prilohy.Count + "|" + detail.DoplnkyJidla[0].NazevDoplnku);
                return result.ToArray();
            }

            /// <summary>
            /// Jídelníček vyplněný jako editační formulář: hodnota prvku agendy jde do vlastnosti záznamu jména prvku.
            /// </summary>
            public string[] MenuReferencesByAgendaItems()
            {
                DruhJidla druh = Druh("Večeře 2");
                Vydejna vydejna = Vydejna("E");
                // The menu is created without a meal kind or canteen; both are set only through
                // the agenda columns below.
                Jidelnicek jidelnicek = S(new Jidelnicek(Guid.NewGuid()) { Den = DateTime.Today.AddDays(9), Poznamka = "" }, "DpCateringJidelnicekJidlo", new JidelnicekDetail { Jidla = new List<Jidlo>() });
                List<string> result = new List<string>();
                // Only base items that are columns of the menu agenda are used, read with an empty
                // Guid.
                foreach (AgendaPrvekItem item in new CommonService().GetAgendaSloupecAll((int)KodAgenda.Jidelnicek, Guid.Empty).Where(i => i.IsBaseItem && i.IsColumn))
                {
                    // The column alias is looked up as a property name of Jidelnicek. Any alias
                    // with no such property is added to the result, which would make the expected
                    // array differ.
                    System.Reflection.PropertyInfo property = typeof(Jidelnicek).GetProperty(item.AliasColumn);
                    if (property == null)
                        result.Add(item.AliasColumn);
                    else if (property.PropertyType == typeof(DruhJidla))
                        property.SetValue(jidelnicek, druh, null);
                    else if (property.PropertyType == typeof(Vydejna))
                        property.SetValue(jidelnicek, vydejna, null);
                }
                JidelnicekService service = new JidelnicekService();
                result.Add(Run(service, jidelnicek, ExecRecordType.Insert));
                Jidelnicek obj = service.Get(jidelnicek.IdRecord, admin, false);
                // The meal kind and canteen are read back through DpDruhJidla and DPVydejna, with
                // an empty field when either is missing.
                result.Add((obj.DpDruhJidla == null ? "" : obj.DpDruhJidla.Nazev) + "|" + (obj.DPVydejna == null ? "" : obj.DPVydejna.Nazev));
                return result.ToArray();
            }

            public void ListWithBrokenCondition()
            {
                // The condition names a column that does not exist, so the load fails. The test
                // expects that failure to arrive as a DataException.
                new RecordService().LoadData((int)KodAgenda.Jidelnicek, null, "BASE.Neexistuje = 1", null, admin);
            }

            public string[] Refusals()
            {
                List<string> result = new List<string>();
                // Update of a food group with a fresh id that was never inserted.
                result.Add(Run(new SkupinaPokrmuService(), new SkupinaPokrmu(Guid.NewGuid()) { Nazev = "x", Popis = "", Poznamka = "" }, ExecRecordType.Update));
                // Update of a dish with a fresh id that was never inserted.
                result.Add(Run(new PokrmService(), new Pokrm(Guid.NewGuid()) { Nazev = "x", UpresneniNazvu = "", Poznamka = "" }, ExecRecordType.Update));
                DruhJidla druh = Druh("Přesnídávka");
                TypJidla typ = Typ("D", druh);
                // Deleting a meal kind that already has the type "D".
                result.Add(Run(new DruhJidlaService(), druh, ExecRecordType.Delete));
                // A second type with code "D" in the same meal kind.
                result.Add(Run(new TypJidlaService(), new TypJidla(Guid.NewGuid()) { Kod = "D", Popis = "", DpDruhJidla = druh, Poznamka = "" }, ExecRecordType.Insert));
                Vydejna vydejna = Vydejna("R");
                // A second canteen with the code "R".
                result.Add(Run(new VydejnaService(), new Vydejna(Guid.NewGuid()) { Kod = "R", Nazev = "jiná", Poznamka = "" }, ExecRecordType.Insert));
                // The first serving point "M" is inserted without its result being recorded, so
                // the next insert is the one that repeats the label within the canteen.
                Run(new VydejniMistoService(), new VydejniMisto(Guid.NewGuid()) { Oznaceni = "M", Nazev = "Místo", DpVydejna = vydejna, Poznamka = "" }, ExecRecordType.Insert);
                result.Add(Run(new VydejniMistoService(), new VydejniMisto(Guid.NewGuid()) { Oznaceni = "M", Nazev = "jiné", DpVydejna = vydejna, Poznamka = "" }, ExecRecordType.Insert));
                // Update of a category with a fresh id that was never inserted.
                result.Add(Run(new KategorieService(), new Kategorie(Guid.NewGuid()) { Kod = "x", Nazev = "x", Poznamka = "" }, ExecRecordType.Update));
                // Two meals of the same type in one menu.
                JidelnicekDetail detail = new JidelnicekDetail { Jidla = new List<Jidlo> { new Jidlo(Guid.NewGuid()) { TypJidla = typ }, new Jidlo(Guid.NewGuid()) { TypJidla = typ } } };
                result.Add(Run(new JidelnicekService(), S(new Jidelnicek(Guid.NewGuid()) { Den = DateTime.Today, DpDruhJidla = druh, Poznamka = "" }, "DpCateringJidelnicekJidlo", detail), ExecRecordType.Insert));
                BRILAVIO.BriroVio.Client.Access.AdresovyBod bod = new BRILAVIO.BriroVio.Client.Access.AdresovyBod(Guid.NewGuid());
                // The first ordering point takes the address point, and the second one below
                // reuses it; only the second result is recorded.
                Run(new ObjednaciMistoService(), new ObjednaciMisto(Guid.NewGuid()) { Oznaceni = "1", Nazev = "a", AdresovyBod = bod, Poznamka = "" }, ExecRecordType.Insert);
                result.Add(Run(new ObjednaciMistoService(), new ObjednaciMisto(Guid.NewGuid()) { Oznaceni = "2", Nazev = "b", AdresovyBod = bod, Poznamka = "" }, ExecRecordType.Insert));
                return result.ToArray();
            }
        }
    }
}
