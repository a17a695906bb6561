/*
 * Checks the Access services by asking one Worker for plain strings and comparing them with
 * expected strings. The Worker builds records either through the services' ExecRecord or by direct
 * SQL where a licence would block the service, then reads them back. It returns only strings,
 * arrays and bools, which cross the domain boundary through the MarshalByRefObject proxy. All
 * tests of the class share one database and one Worker. The static koren/dvereId pair lets
 * Details, AccessRights and Passes reuse one hardware tree whichever runs first. Each Osoba call
 * adds another "Výroba" structure and person, so no test counts those rows globally.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using BRILAVIO.BriroVio.Client.Access;
using BRILAVIO.BriroVio.Client.Base;
using BRILAVIO.BriroVio.Client.BaseObjects;
using BRILAVIO.BriroVio.Client.Core;
using BRILAVIO.BriroVio.Client.Global;
using BRILAVIO.BriroVio.Server.AccessService;
using BRILAVIO.BriroVio.Server.BaseDbObjects;
using BRILAVIO.BriroVio.Server.BaseService;
using BRILAVIO.BriroVio.Server.GlobalService;
using Xunit;

namespace BriroVio.Tests
{
    /// <summary>
    /// The Access services (002) on the schema they create in a fresh MariaDB database (BRIROVIO_TEST_DB + "_access").
    /// Without a licence access points and identifiers are refused; the tests put them in by SQL where they need them.
    /// </summary>
    public class AccessServiceTests : IClassFixture<AccessServiceTests.Fixture>
    {
        /// <summary>
        /// xUnit creates this fixture once and hands the same instance to every test of the class,
        /// so every test shares the database and the Worker.
        /// </summary>
        private readonly Fixture fixture;

        public AccessServiceTests(Fixture fixture)
        {
            this.fixture = fixture;
        }

        [ServerBaseTests.DbFact]
        public void AgendaRecordsGoThroughInsertGetListUpdateDeleteRestore()
        {
            // Expected trace of Trip: insert OK, read name A, read B after the update, list B,
            // delete OK, null after the delete, restore RecordRestored, and B again after the
            // restore.
            string[] trip = { "OK", "A", "B", "B", "OK", "null", "RecordRestored", "B" };
            // The agenda key is prefixed to both sides, so a failing assertion names the agenda,
            // e.g. "Zona:OK,A,…" against the actual sequence.
            foreach (KeyValuePair<string, string[]> result in fixture.Worker.RoundTrips())
                Assert.Equal(result.Key + ":" + string.Join(",", trip), result.Key + ":" + string.Join(",", result.Value));
        }

        [ServerBaseTests.DbFact]
        public void CalendarDaysReportItemsAndHardwareTreeAreKeptWithTheirRecords()
        {
            // In order: the calendar item as date:type:text, the message item as key:text:83 (83
            // is Details' marker for an attached global message), that global message's text, the
            // door's parent/name:image, and the door's entry in a new zone's access list.
            Assert.Equal(new[] { "2026-12-24:1:Vánoce", "1:Vstup:83", "Vstup", "Budova/Dveře:6", "Dveře:False" }, fixture.Worker.Details());
        }

        [ServerBaseTests.DbFact]
        public void PersonInheritsTheAccessRightsOfTheGroupSetOnItsStructuresRoot()
        {
            // In order: the root's stored source and type number, the person's type and parent
            // type numbers, the person's door and root rights (children first), then identifier
            // count with the door's right on the identifier's own list.
            Assert.Equal(new[] { "Organizace:2", "0:0", "Dveře:1", "Budova:0", "1:Dveře:1" }, fixture.Worker.AccessRights());
        }

        [ServerBaseTests.DbFact]
        public void PersonInheritsPassesOfItsStructure()
        {
            // The structure's own pass is not inherited; the person below it gets the same door
            // pass marked as inherited.
            Assert.Equal(new[] { "Dveře:False", "Dveře:True" }, fixture.Worker.Passes());
        }

        [ServerBaseTests.DbFact]
        public void AccessPointsAndIdentifiersAreRefusedWithoutLicenceAndADuplicateCardNumberIsRefused()
        {
            // Address point and identifier inserts are refused. Restoring a deleted identifier
            // throws, and Restore turns that into its message. A card renaming itself succeeds.
            // Taking another card's number gives result 1 and keeps K-3. The reader's last number
            // stays 3 when 2 is offered.
            Assert.Equal(new[] { "LicenceRestriction", "LicenceRestriction", "License param exceeded", "OK", "1:K-3", "3", "3" }, fixture.Worker.Refusals());
        }

        [ServerBaseTests.DbFact]
        public void CommServerGetsTheDeviceManagerWithItsLineAndTerminal()
        {
            // Format from DeviceManager: manager name:IP | line class:IP:port:router IP | point
            // name:type:hardware address:first reader active.
            Assert.Equal("Správce:127.0.0.1|EthernetLinkaInfo:127.0.0.1:7016:255.255.255.255|Vchod:KMC:1:True", fixture.Worker.DeviceManager());
        }

        [ServerBaseTests.DbFact]
        public void CommServerGetsTheDoorInputApartFromTheTamperInput()
        {
            Assert.Equal("True:False", fixture.Worker.DoorAndTamperInputs());
        }

        [ServerBaseTests.DbFact]
        public void AnAddressPointPutInBySqlIsReadWithItsLine()
        {
            // UpdatingInterval was left out of the SQL insert, so the line reads back with a null
            // interval.
            Assert.Equal("Vrátnice:127.0.0.1:null", fixture.Worker.AddressPointWithLine());
        }

        [ServerBaseTests.DbFact]
        public void EachTimeModeListShowsOnlyItsOwnModes()
        {
            // RoundTrips also puts in a mode named "B"; TimeModeLists filters by name, so only the
            // two modes made there are compared.
            Assert.Equal(new[] { "10:Vstup", "11:Stahování" }, fixture.Worker.TimeModeLists());
        }

        [ServerBaseTests.DbFact]
        public void AMessageItemKeepsItsTypeWhenTheMessageIsSaved()
        {
            Assert.Equal("1:1", fixture.Worker.MessageItemType());
        }

        [ServerBaseTests.DbFact]
        public void AFullUpdateOnASpecialDayReadsThatDaysBlockOfTheUpdateMode()
        {
            Assert.True(fixture.Worker.FullUpdateOnSpecialDay());
        }

        public class Fixture : ServiceDomainFixture<Worker>
        {
            /// <summary>
            /// "_access" is the database suffix the class summary names; the other strings are
            /// handed to ServiceDomainFixture as they stand.
            /// </summary>
            public Fixture() : base("_access", "AccessServiceTests", "BRILAVIO.BriroVio.Server.GlobalService", "BRILAVIO.BriroVio.Server.CoreService", "BRILAVIO.BriroVio.Server.BaseService", "BRILAVIO.BriroVio.Server.AccessService") { }
        }

        /// <summary>
        /// Works in the fixture's domain and answers in strings.
        /// </summary>
        public class Worker : MarshalByRefObject
        {
            /// <summary>
            /// Acting user of every request and the ID_Zmenil of every SQL insert, so rows put in
            /// by SQL look changed by the same user.
            /// </summary>
            private static readonly Guid admin = SystemUsers.GetSystemUserId(UzivatelTypSystem.SystemovyUzivatel);

            /// <summary>
            /// Has the shape of the services' ExecRecord, so a method group such as zona.ExecRecord
            /// can be passed to Exec and Trip.
            /// </summary>
            private delegate void ExecFunc(ExecRecordRequest request, out ExecRecordResponse response);

            /// <summary>
            /// Has the shape of the services' RestoreRecord; Restore ignores the subItems list.
            /// </summary>
            private delegate void RestoreFunc(Guid id, Guid idUzivatel, out ExecRestoreRecordResult result, out List<string> subItems);

            /// <summary>
            /// Turns a result into a string. Code 0 becomes "OK" and code 8 becomes
            /// "LicenceRestriction"; any other code keeps its enum name. The expected arrays spell
            /// these exact words.
            /// </summary>
            private static string Exec(ExecFunc exec, EditRecord record, ExecRecordType type)
            {
                ExecRecordResponse response;
                exec(new ExecRecordRequest(record, type, admin), out response);
                switch ((int)response.ExecResult)
                {
                    case 0: return "OK";
                    case 8: return "LicenceRestriction";
                    default: return response.ExecResult.ToString();
                }
            }

            /// <summary>
            /// A restore that throws counts as a result: its message is returned. This is how
            /// "License param exceeded" reaches Refusals' array instead of failing the test.
            /// </summary>
            private static string Restore(RestoreFunc restore, Guid id)
            {
                ExecRestoreRecordResult result;
                List<string> subItems;
                try
                {
                    restore(id, admin, out result, out subItems);
                }
                catch (Exception ex)
                {
                    return ex.Message;
                }
                return result.ToString();
            }

            /// <summary>
            /// values come in name/value pairs ("id", guid, "zmenil", admin); each name is given
            /// without '@', as every call here writes it.
            /// </summary>
            private static void Sql(string sql, params object[] values)
            {
                BaseDataAccess dataAccess = BaseDataAccess.DataAccess;
                System.Data.Common.DbCommand command = dataAccess.CreateCommandText(sql);
                for (int i = 0; i < values.Length; i += 2)
                    dataAccess.CreateParameter(command, (string)values[i], values[i + 1]);
                dataAccess.ExecuteNonQuery(command);
            }

            /// <summary>
            /// Links the pack both ways, to the record and back to its parent. The data is written
            /// only when the record is then saved through ExecRecord, which every caller does next.
            /// </summary>
            private static T Pack<T>(EditRecord record, object data) where T : EmbeddedDataPack, new()
            {
                T pack = new T();
                record.AddEmbeddedDataPack(pack);
                pack.ParentRecord = record;
                pack.Data = data;
                return pack;
            }

            /// <summary>
            /// Insert (name A), get, update (name B), list, delete, get after delete, restore, get.
            /// </summary>
            private static string[] Trip<T>(ExecFunc exec, Func<Guid, T> get, Func<List<Guid>, List<T>> list, RestoreFunc restore, T record, Func<T, string> name, Action<T, string> rename)
                where T : EditRecord
            {
                List<string> result = new List<string>();
                // The record is named before the insert, so the first read-back shows whether the
                // insert stored the name.
                rename(record, "A");
                result.Add(Exec(exec, record, ExecRecordType.Insert));
                T stored = get(record.IdRecord);
                result.Add(stored == null ? "null" : name(stored));
                // The loaded record, not the inserted instance, is renamed and updated, as an edit
                // form would do with a fetched record.
                rename(stored, "B");
                // The update's result is not kept; the read that follows shows whether "B" was
                // stored.
                Exec(exec, stored, ExecRecordType.Update);
                result.Add(name(get(record.IdRecord)));
                // GetRecords is asked for just this id; joining the names with '|' would expose a
                // duplicate as "B|B".
                result.Add(string.Join("|", list(new List<Guid> { record.IdRecord }).Select(name)));
                // The delete is made on a freshly loaded record, not on the one read before the
                // update.
                result.Add(Exec(exec, get(record.IdRecord), ExecRecordType.Delete));
                // "still there" means the delete left the record readable through Get.
                result.Add(get(record.IdRecord) == null ? "null" : "still there");
                result.Add(Restore(restore, record.IdRecord));
                T restored = get(record.IdRecord);
                result.Add(restored == null ? "null" : name(restored));
                return result.ToArray();
            }

            /// <summary>
            /// Each agenda starts from a new Guid with whatever extra fields it needs set:
            /// antipassback, image index, IP address, line type. The name accessor is Nazev except
            /// the line (Poznamka), global message (CZText) and Demo (Textovy).
            /// </summary>
            public Dictionary<string, string[]> RoundTrips()
            {
                Dictionary<string, string[]> result = new Dictionary<string, string[]>();
                ZonaService zona = new ZonaService();
                result["Zona"] = Trip(zona.ExecRecord, id => zona.Get(id, admin, false), zona.GetRecords, zona.RestoreRecord, new Zona(Guid.NewGuid()) { Antipassback = true }, z => z.Nazev, (z, n) => z.Nazev = n);
                SkupinaOpravneniService skupina = new SkupinaOpravneniService();
                result["SkupinaOpravneni"] = Trip(skupina.ExecRecord, id => skupina.Get(id, admin, false), skupina.GetRecords, skupina.RestoreRecord, new SkupinaOpravneni(Guid.NewGuid()), z => z.Nazev, (z, n) => z.Nazev = n);
                SkupinaSnimacuService snimace = new SkupinaSnimacuService();
                result["SkupinaSnimacu"] = Trip(snimace.ExecRecord, id => snimace.Get(id, admin, false), snimace.GetRecords, snimace.RestoreRecord, new SkupinaSnimacu(Guid.NewGuid()), z => z.Nazev, (z, n) => z.Nazev = n);
                PristupovyKalendarService kalendar = new PristupovyKalendarService();
                result["PristupovyKalendar"] = Trip(kalendar.ExecRecord, id => kalendar.Get(id, admin, false), kalendar.GetRecords, kalendar.RestoreRecord, new PristupovyKalendar(Guid.NewGuid()), z => z.Nazev, (z, n) => z.Nazev = n);
                ModPristupService mod = new ModPristupService();
                result["ModPristup"] = Trip(mod.ExecRecord, id => mod.Get(id, admin, false), mod.GetRecords, mod.RestoreRecord, new ModPristup(Guid.NewGuid()), z => z.Nazev, (z, n) => z.Nazev = n);
                HwStrukturaTypService typ = new HwStrukturaTypService();
                result["HwStrukturaTyp"] = Trip(typ.ExecRecord, id => typ.Get(id, admin, false), typ.GetRecords, typ.RestoreRecord, new HwStrukturaTyp(Guid.NewGuid()) { ImageIndex = 3 }, z => z.Nazev, (z, n) => z.Nazev = n);
                SpravceZarizeniService spravce = new SpravceZarizeniService();
                result["SpravceZarizeni"] = Trip(spravce.ExecRecord, id => spravce.Get(id, admin, false), spravce.GetRecords, spravce.RestoreRecord, new SpravceZarizeni(Guid.NewGuid()) { IpAddress = "127.0.0.1" }, z => z.Nazev, (z, n) => z.Nazev = n);
                KomunikacniLinkaService linka = new KomunikacniLinkaService();
                result["KomunikacniLinka"] = Trip(linka.ExecRecord, id => linka.Get(id, admin, false), linka.GetRecords, linka.RestoreRecord, new KomunikacniLinka(Guid.NewGuid()) { Typ = KomunikacniLinkaTyp.ZarizeniNaETH, IpAddress = "127.0.0.1" }, z => z.Poznamka, (z, n) => z.Poznamka = n);
                GlobalniHlaseniService globalni = new GlobalniHlaseniService();
                result["GlobalniHlaseni"] = Trip(globalni.ExecRecord, id => globalni.Get(id, admin, false), globalni.GetRecords, globalni.RestoreRecord, new GlobalniHlaseni(Guid.NewGuid()), z => z.CZText, (z, n) => z.CZText = n);
                HlaseniService hlaseni = new HlaseniService();
                result["Hlaseni"] = Trip(hlaseni.ExecRecord, id => hlaseni.Get(id, admin, false), hlaseni.GetRecords, hlaseni.RestoreRecord, new Hlaseni(Guid.NewGuid()), z => z.Nazev, (z, n) => z.Nazev = n);
                DemoService demo = new DemoService();
                result["Demo"] = Trip(demo.ExecRecord, id => demo.Get(id, admin, false), demo.GetRecords, demo.RestoreRecord, new Demo(Guid.NewGuid()) { Cislo = 7, Pravdivost = true }, z => z.Textovy, (z, n) => z.Textovy = n);
                return result;
            }

            public string[] Details()
            {
                List<string> result = new List<string>();
                PristupovyKalendarService kalendarService = new PristupovyKalendarService();
                PristupovyKalendar kalendar = new PristupovyKalendar(Guid.NewGuid()) { Nazev = "Svátky" };
                // The item is packed before the insert, so it is saved together with the new
                // calendar.
                Pack<PristupovyKalendarPolozkaDataPack>(kalendar, new List<PristupovyKalendarPolozka> { new PristupovyKalendarPolozka(new DateTime(2026, 12, 24), 1, "Vánoce", null) });
                Exec(kalendarService.ExecRecord, kalendar, ExecRecordType.Insert);
                result.AddRange(kalendarService.GetPolozky(kalendarService.Get(kalendar.IdRecord, admin, false)).Select(p => p.Datum.ToString("yyyy-MM-dd") + ":" + p.Typ + ":" + p.Popis));

                GlobalniHlaseniService globalniService = new GlobalniHlaseniService();
                GlobalniHlaseni globalni = new GlobalniHlaseni(Guid.NewGuid()) { CZText = "Vstup" };
                Exec(globalniService.ExecRecord, globalni, ExecRecordType.Insert);
                HlaseniService hlaseniService = new HlaseniService();
                Hlaseni hlaseni = new Hlaseni(Guid.NewGuid()) { Nazev = "Hlášení" };
                // The message item points at the global message inserted just above; the "83"
                // marker in the result shows that link survives the save.
                Pack<HlaseniPolozkaDataPack>(hlaseni, new List<HlaseniPolozka> { new HlaseniPolozka(1, 0, "Vstup", globalni) });
                Exec(hlaseniService.ExecRecord, hlaseni, ExecRecordType.Insert);
                result.AddRange(hlaseniService.GetPolozky(hlaseniService.Get(hlaseni.IdRecord, admin, false)).Select(p => p.Klavesa + ":" + p.Popis + ":" + (p.GHlaseni == null ? "-" : "83")));
                // Items are read through the local, unfetched record here, and the first item's
                // global message must still carry its text.
                result.Add(hlaseniService.GetPolozky(hlaseni)[0].GHlaseni.CZText);

                Guid dvere = Strom();
                HwStruktura uzel = new HwStrukturaService().Get(dvere, admin, false);
                // The parent's name comes from Strom's SQL rename of the root, giving
                // "Budova/Dveře:6".
                result.Add(uzel.HwNadStruktura.Nazev + "/" + uzel.Nazev + ":" + uzel.ImageIndex);
                // A new, unsaved zone's access list is filtered to the door and reports its name
                // and Vstup flag.
                result.Add(string.Join(",", new ZonaService().GetPristup(new Zona(Guid.NewGuid())).Where(i => i.IdRecord == dvere).Select(i => i.Nazev + ":" + i.Vstup)));
                return result.ToArray();
            }

            /// <summary>
            /// Root and door ids shared by every caller of Strom; Guid.Empty means the tree is not
            /// built yet.
            /// </summary>
            private static Guid koren;
            private static Guid dvereId;

            /// <summary>
            /// HW structure: the schema's root (renamed "Budova" by SQL: the service keeps the root) and "Dveře" under it, of a type with image 6.
            /// </summary>
            private static Guid Strom()
            {
                // Later calls return the cached door, so the tree and its "Dveře" type are
                // inserted once however many tests call Strom.
                if (koren != Guid.Empty) return dvereId;
                HwStrukturaService service = new HwStrukturaService();
                koren = service.GetRoot().IdRecord;
                Sql("UPDATE HwStruktura SET Nazev = 'Budova' WHERE ID_HwStruktura = @id", "id", koren);
                HwStrukturaTyp typ = new HwStrukturaTyp(Guid.NewGuid()) { Nazev = "Dveře", ImageIndex = 6 };
                Exec(new HwStrukturaTypService().ExecRecord, typ, ExecRecordType.Insert);
                // The parent is fetched after the SQL rename, so the new node hangs under the
                // renamed root.
                HwStruktura dvere = new HwStruktura(Guid.NewGuid()) { Nazev = "Dveře", HwNadStruktura = service.Get(koren, admin, false), Typ = typ };
                Exec(service.ExecRecord, dvere, ExecRecordType.Insert);
                dvereId = dvere.IdRecord;
                return dvereId;
            }

            /// <summary>
            /// A person (by SQL: the service needs a licence) in structure "Výroba" under the root.
            /// </summary>
            private static Guid Osoba(out OrganizacniStruktura root)
            {
                OrganizacniStrukturaService service = new OrganizacniStrukturaService();
                // The root is handed back to the caller, which AccessRights needs to set rights on
                // it.
                root = service.GetRoot();
                // A new "Výroba" is inserted on every call, so several structures of that name can
                // exist side by side.
                OrganizacniStruktura vyroba = new OrganizacniStruktura(Guid.NewGuid()) { Nazev = "Výroba", NadStruktura = root };
                Exec(service.ExecRecord, vyroba, ExecRecordType.Insert);
                Guid osoba = Guid.NewGuid();
                // Text columns get empty strings and CasZmeny gets NOW(3), the current time with
                // milliseconds.
                Sql(@"INSERT INTO Osoba (ID_Osoba, Jmeno, Poznamka, Prijmeni, PrijmeniRodne, TitulPred, TitulZa, RodneCislo, OsobniCislo, Pohlavi, PIN, ID_OrganizacniStruktura, CisloUctu, KodBanky, ID_Zmenil, CasZmeny)
VALUES (@id, 'Jan', '', 'Novák', '', '', '', '', '', 0, '', @struktura, '', '', @zmenil, NOW(3))", "id", osoba, "struktura", vyroba.IdRecord, "zmenil", admin);
                return osoba;
            }

            public string[] AccessRights()
            {
                List<string> result = new List<string>();
                Guid dvere = Strom();
                SkupinaOpravneniService skupinaService = new SkupinaOpravneniService();
                SkupinaOpravneni skupina = new SkupinaOpravneni(Guid.NewGuid()) { Nazev = "Vstup" };
                // Starts from the service's right list for the unsaved group and grants the door
                // only (OptionAccess 1).
                List<PristupPravoItem> prava = new PristupPravoService().GetPristupPravo(skupina);
                prava.Single(i => i.IdRecord == dvere).OptionAccess = 1;
                Pack<PristupPravoSkupinaOpravneniDataPack>(skupina, prava);
                Exec(skupinaService.ExecRecord, skupina, ExecRecordType.Insert);

                OrganizacniStruktura root;
                Guid idOsoba = Osoba(out root);
                PristupPravoObjektService service = new PristupPravoObjektService();
                // The root's current right object supplies the access value and data that the new
                // info keeps.
                PristupPravoObjekt pravoRoot = service.GetPristupPravoObjekt(root, null);
                // The new info names the group as the source of the root's rights while keeping
                // the root's existing access setting.
                PristupPravoObjektInfo info = new PristupPravoObjektInfo(null, PristupPravoObjektTyp.SkupinaOpravneni, PristupPravoObjektTyp.OrganizacniStruktura, pravoRoot.Info.OrganizacniStrukturaAccess, skupinaService.Get(skupina.IdRecord, admin, false));
                Pack<PristupPravoObjektDataPack>(root, new PristupPravoObjekt(info, pravoRoot.Data));
                // The rights are saved by updating the root structure, which carries the pack.
                Exec(new OrganizacniStrukturaService().ExecRecord, root, ExecRecordType.Update);
                // The root is fetched again, so the result shows what was stored, not the
                // in-memory object.
                PristupPravoObjekt ulozeno = service.GetPristupPravoObjekt(new OrganizacniStrukturaService().GetRoot(), null);
                result.Add(ulozeno.Info.OrganizacniStrukturaAccess + ":" + (int)ulozeno.Info.Typ);

                Osoba osoba = new OsobaService().Get(idOsoba, admin, false);
                PristupPravoObjekt pravoOsoby = service.GetPristupPravoObjekt(osoba, null);
                result.Add((int)pravoOsoby.Info.Typ + ":" + (int)pravoOsoby.Info.TypParent);
                // Items with a parent sort first, so the door comes before the root: "Dveře:1",
                // "Budova:0".
                result.AddRange(pravoOsoby.Data.Pristup.OrderBy(i => i.IdParent.HasValue ? 0 : 1).Select(i => i.Nazev + ":" + i.OptionAccess));

                // its own identifier with its own right: the identifier's list, not the group's
                Guid idKarta = Guid.NewGuid();
                // Stav 1 and ID_Drzitel tie this card to the person; the service is bypassed
                // because identifiers need a licence.
                Sql(@"INSERT INTO Identifikator (ID_Identifikator, InterniCislo, Poznamka, EvidencniCislo, Technologie, Stav, Typ, Blokace, ID_Drzitel, ID_Zmenil, CasZmeny)
VALUES (@id, 'P-1', '', 'P-1', 0, 1, 0, 0, @drzitel, @zmenil, NOW(3))", "id", idKarta, "drzitel", idOsoba, "zmenil", admin);
                ObjektIdentifikator karty = new AccessBaseService().GetObjektIdentifikator(osoba);
                // OptionAccess + 1 printed as 1 means the card's own door right is 0, unlike the
                // group's 1.
                result.Add(karty.IdentifikatoryPrirazene.Count + ":" + string.Join(",", new PristupPravoService().GetPristupPravo(karty.IdentifikatoryPrirazene[0]).Where(i => i.IdRecord == dvere).Select(i => i.Nazev + ":" + (i.OptionAccess + 1))));
                return result.ToArray();
            }

            /// <summary>
            /// A message item whose one type (key 1: alignment to the right) was put in by SQL, read and saved with its message as the edit form does.
            /// </summary>
            public string MessageItemType()
            {
                HlaseniService service = new HlaseniService();
                Hlaseni hlaseni = new Hlaseni(Guid.NewGuid()) { Nazev = "Typ" };
                // The message is inserted without items; its one item is then added by SQL with
                // Zarovnani 1.
                Exec(service.ExecRecord, hlaseni, ExecRecordType.Insert);
                Sql("INSERT INTO HlaseniPolozka (ID_Hlaseni, Klavesa, Typ, Popis, Zarovnani, Smer) VALUES (@id, 1, 1, 'Vpravo', 1, 0)", "id", hlaseni.IdRecord);
                hlaseni = service.Get(hlaseni.IdRecord, admin, false);
                // The items are packed exactly as read, so the update writes them back unchanged.
                Pack<HlaseniPolozkaDataPack>(hlaseni, service.GetPolozky(hlaseni));
                Exec(service.ExecRecord, hlaseni, ExecRecordType.Update);
                // "1:1" means key 1 still has alignment 1 after the save.
                return string.Join(",", service.GetPolozky(service.Get(hlaseni.IdRecord, admin, false)).Select(p => p.Klavesa + ":" + (int)p.Zarovnani));
            }

            public string[] Passes()
            {
                Guid dvere = Strom();
                OrganizacniStruktura root;
                Guid idOsoba = Osoba(out root);
                Osoba osoba = new OsobaService().Get(idOsoba, admin, false);
                // The person's structure is loaded by id, so the pass is saved on that structure.
                OrganizacniStruktura vyroba = new OrganizacniStrukturaService().Get(osoba.OrganizacniStruktura.IdRecord, admin, false);
                PruchodPravoService service = new PruchodPravoService();
                // The loop has one owner; the pass item names the person and the door.
                foreach (EditRecord vlastnik in new EditRecord[] { vyroba })
                {
                    PodminenePruchodyDataPack pack = Pack<PodminenePruchodyDataPack>(vlastnik, new List<PruchodPravoItem>
                    {
                        new PruchodPravoItem(idOsoba, dvere, "", "", "", "", 0, 0, 1, 1, PruchodPravoTypObjekt.Osoby, PruchodPravoTypOblast.HwStruktura, PruchodPravoTypObjekt.Osoby, false)
                    });
                }
                // The pass is stored by updating the structure that carries the pack.
                Exec(new OrganizacniStrukturaService().ExecRecord, vyroba, ExecRecordType.Update);
                List<string> result = new List<string>();
                result.AddRange(service.GetPodminenePruchody(vyroba, admin).Select(i => i.NazevOblast + ":" + i.Inherited));
                // The person has no pass of its own, so any entry here comes from its structure.
                result.AddRange(service.GetPodminenePruchody(osoba, admin).Select(i => i.NazevOblast + ":" + i.Inherited));
                return result.ToArray();
            }

            /// <summary>
            /// A device manager with one UDP line and one terminal (hardware address 1), put in by SQL, as DataProSpravce hands it to the communication server.
            /// </summary>
            public string DeviceManager()
            {
                Guid spravce = Guid.NewGuid(), linka = Guid.NewGuid(), bod = Guid.NewGuid();
                // The manager row carries its IP and remote admin port.
                Sql("INSERT INTO SpravceZarizeni (ID_SpravceZarizeni, Poznamka, Nazev, IpAddress, RemoteAdminPort, RemoteAdminNet, ID_Zmenil, CasZmeny) VALUES (@id, '', 'Správce', '127.0.0.1', 8086, 0, @zmenil, NOW(3))", "id", spravce, "zmenil", admin);
                Sql(@"INSERT INTO KomunikacniLinka (ID_KomunikacniLinka, Poznamka, ID_SpravceZarizeni, Typ, IpAddress, Port, CBC, PartialUpdating, UpdatingInterval, ID_Zmenil, CasZmeny)
VALUES (@id, '', @spravce, 2, '127.0.0.1', 7016, 0, 0, '10 s', @zmenil, NOW(3))", "id", linka, "spravce", spravce, "zmenil", admin);
                Sql("INSERT INTO AdresovyBod (ID_AdresovyBod, Nazev, Poznamka, ID_KomunikacniLinka, ID_Zmenil, CasZmeny) VALUES (@id, 'Vchod', '', @linka, @zmenil, NOW(3))", "id", bod, "linka", linka, "zmenil", admin);
                // Each property row is a code/value pair of the address point, all with Sort 0;
                // UUID() gives each row its own id.
                foreach (string[] vlastnost in new[] { new[] { "v1010", "18" }, new[] { "v1020", "True" }, new[] { "v2010", "1" }, new[] { "v3000", "True" } })
                    Sql("INSERT INTO AdresovyBodVlastnost (ID_AdresovyBodVlastnost, ID_AdresovyBod, Kod, Hodnota, Sort) VALUES (UUID(), @id, @kod, @hodnota, 0)", "id", bod, "kod", vlastnost[0], "hodnota", vlastnost[1]);

                BRILAVIO.BriroVio.Server.CommServer.Api.SpravceZarizeniInfo info = new DataProSpravce().DejSpravceZarizeni(spravce);
                // Single throws unless the manager has exactly one line, and the cast fails unless
                // that line is a UdpLinkaInfo.
                BRILAVIO.BriroVio.Server.CommServer.Api.KomunikacniLinky.UdpLinkaInfo udp = (BRILAVIO.BriroVio.Server.CommServer.Api.KomunikacniLinky.UdpLinkaInfo)info.KomunikacniLinky.Single();
                BRILAVIO.BriroVio.Server.CommServer.Api.AdresovyBodInfo terminal = udp.AdresoveBody.Single();
                // The router IP is not set by the test; it reads back as 255.255.255.255.
                return string.Format("{0}:{1}|{2}:{3}:{4}:{5}|{6}:{7}:{8}:{9}", info.Nazev, info.IPadresa, udp.GetType().Name, udp.IPAddress, udp.Port, udp.RouterIPAddress,
                    terminal.Nazev, terminal.TypAdresovehoBodu, terminal.Parametry_HWAdresa, terminal.Snimac[0].Aktivni);
            }

            /// <summary>
            /// A terminal whose door input (v5020) is on and tamper input (v5030) off, as DataProSpravce hands it to the communication server.
            /// </summary>
            public string DoorAndTamperInputs()
            {
                Guid spravce = Guid.NewGuid(), linka = Guid.NewGuid(), bod = Guid.NewGuid();
                Sql("INSERT INTO SpravceZarizeni (ID_SpravceZarizeni, Poznamka, Nazev, IpAddress, RemoteAdminPort, RemoteAdminNet, ID_Zmenil, CasZmeny) VALUES (@id, '', 'Správce', '127.0.0.1', 8086, 0, @zmenil, NOW(3))", "id", spravce, "zmenil", admin);
                Sql(@"INSERT INTO KomunikacniLinka (ID_KomunikacniLinka, Poznamka, ID_SpravceZarizeni, Typ, IpAddress, Port, CBC, PartialUpdating, UpdatingInterval, ID_Zmenil, CasZmeny)
VALUES (@id, '', @spravce, 2, '127.0.0.1', 7016, 0, 0, '10 s', @zmenil, NOW(3))", "id", linka, "spravce", spravce, "zmenil", admin);
                Sql("INSERT INTO AdresovyBod (ID_AdresovyBod, Nazev, Poznamka, ID_KomunikacniLinka, ID_Zmenil, CasZmeny) VALUES (@id, 'Vchod', '', @linka, @zmenil, NOW(3))", "id", bod, "linka", linka, "zmenil", admin);
                // Same manager, line and point as DeviceManager, but v3000 is replaced by the door
                // input on and the tamper input off.
                foreach (string[] vlastnost in new[] { new[] { "v1010", "18" }, new[] { "v1020", "True" }, new[] { "v2010", "1" }, new[] { "v5020", "True" }, new[] { "v5030", "False" } })
                    Sql("INSERT INTO AdresovyBodVlastnost (ID_AdresovyBodVlastnost, ID_AdresovyBod, Kod, Hodnota, Sort) VALUES (UUID(), @id, @kod, @hodnota, 0)", "id", bod, "kod", vlastnost[0], "hodnota", vlastnost[1]);

                BRILAVIO.BriroVio.Server.CommServer.Api.SpravceZarizeniInfo info = new DataProSpravce().DejSpravceZarizeni(spravce);
                BRILAVIO.BriroVio.Server.CommServer.Api.AdresovyBodInfo terminal = ((BRILAVIO.BriroVio.Server.CommServer.Api.KomunikacniLinky.UdpLinkaInfo)info.KomunikacniLinky.Single()).AdresoveBody.Single();
                // "True:False" shows the two inputs are read from separate codes rather than one
                // shared value.
                return terminal.Vstup_DOOR + ":" + terminal.Vstup_TAMPER;
            }

            /// <summary>
            /// A line and an address point on it put in by SQL with only the columns they need (no periods): the point's Get reads its line.
            /// </summary>
            public string AddressPointWithLine()
            {
                Guid linka = Guid.NewGuid(), bod = Guid.NewGuid();
                // No manager, PartialUpdating or UpdatingInterval is given, so the line has only
                // the columns it needs.
                Sql("INSERT INTO KomunikacniLinka (ID_KomunikacniLinka, Poznamka, Typ, IpAddress, Port, ID_Zmenil, CasZmeny) VALUES (@id, '', 2, '127.0.0.1', 7016, @zmenil, NOW(3))", "id", linka, "zmenil", admin);
                Sql("INSERT INTO AdresovyBod (ID_AdresovyBod, Nazev, Poznamka, ID_KomunikacniLinka, ID_Zmenil, CasZmeny) VALUES (@id, 'Vrátnice', '', @linka, @zmenil, NOW(3))", "id", bod, "linka", linka, "zmenil", admin);
                AdresovyBod adresovyBod = new AdresovyBodService().Get(bod, admin, false);
                // Get must bring the line along with the point; a null line would throw here, not
                // return a string.
                return adresovyBod.Nazev + ":" + adresovyBod.KomunikacniLinka.IpAddress + ":" + (adresovyBod.KomunikacniLinka.UpdatingInterval == null ? "null" : "interval");
            }

            /// <summary>
            /// An access mode and an update mode (changed: the service sends no kind), both in CasovyMod: the list of agenda 10 and of agenda 11 (column Nazev).
            /// </summary>
            public string[] TimeModeLists()
            {
                Exec(new ModPristupService().ExecRecord, new ModPristup(Guid.NewGuid()) { Nazev = "Vstup" }, ExecRecordType.Insert);
                ModAktualizaceService aktualizace = new ModAktualizaceService();
                ModAktualizace mod = new ModAktualizace(Guid.NewGuid()) { Nazev = "Stahování" };
                Exec(aktualizace.ExecRecord, mod, ExecRecordType.Insert);
                // The mode is reloaded and changed, then updated, so the check also covers a mode
                // saved through an update.
                mod = aktualizace.Get(mod.IdRecord, admin, false);
                mod.Poznamka = "změna";
                Exec(aktualizace.ExecRecord, mod, ExecRecordType.Update);
                // Agendas 10 and 11 are each loaded with the Nazev column only, and each row
                // prints as "agenda:name".
                return new[] { 10, 11 }.SelectMany(agenda => new RecordService().LoadData(agenda, new List<Column> { new Column(agenda, "BASE", "Nazev") }, null, null, admin)
                    .Select(r => agenda + ":" + r.GetColValue("BASE|Nazev")).Where(s => s.EndsWith("Vstup") || s.EndsWith("Stahování"))).ToArray();
            }

            /// <summary>
            /// An update mode (type 1) that allows the full update only on the day block of special day type 1 (block 7 + 1), and a calendar with today of that type.
            /// </summary>
            public bool FullUpdateOnSpecialDay()
            {
                Guid mod = Guid.NewGuid(), kalendar = Guid.NewGuid();
                // Eleven blocks of 96 characters: blocks 0–7 are '1', block 8 is '0', blocks 9–10
                // are '1'. Block 8 alone differs, so the asserted True depends only on that block.
                string hodnota = new string('1', 8 * 96) + new string('0', 96) + new string('1', 2 * 96);
                Sql("INSERT INTO CasovyMod (ID_CasovyMod, Poznamka, Nazev, Hodnota, ID_Typ, ID_Zmenil, CasZmeny) VALUES (@id, '', 'Plán', @hodnota, 1, @zmenil, NOW(3))", "id", mod, "hodnota", hodnota, "zmenil", admin);
                // Only a calendar item is inserted, dated today with type 1, under the calendar id
                // given to the check.
                Sql("INSERT INTO PristupovyKalendarPolozka (ID_PristupovyKalendar, Datum, Typ, Popis) VALUES (@id, @datum, 1, '')", "id", kalendar, "datum", DateTime.Today);
                return new DataProSpravce().JeMoznoProvestPlnouAktualizaci(mod, kalendar);
            }

            public string[] Refusals()
            {
                List<string> result = new List<string>();
                AdresovyBodService bodService = new AdresovyBodService();
                // Address point with only a name: refused for the missing licence.
                result.Add(Exec(bodService.ExecRecord, new AdresovyBod(Guid.NewGuid()) { Nazev = "Vrátnice" }, ExecRecordType.Insert));
                IdentifikatorService service = new IdentifikatorService();
                // Identifier inserted through the service: refused for the missing licence.
                result.Add(Exec(service.ExecRecord, new Identifikator(Guid.NewGuid()) { InterniCislo = "K-0", EvidencniCislo = "K-0" }, ExecRecordType.Insert));

                // an identifier put in by SQL: deleted and restored, the restore meets the same licence check
                Guid id = Guid.NewGuid();
                Sql(@"INSERT INTO Identifikator (ID_Identifikator, InterniCislo, Poznamka, EvidencniCislo, Technologie, Stav, Typ, Blokace, ID_Zmenil, CasZmeny)
VALUES (@id, 'K-1', '', 'K-1', 0, 0, 0, 0, @zmenil, NOW(3))", "id", id, "zmenil", admin);
                // A history row matching the card is inserted alongside it, with its own UUID.
                Sql(@"INSERT INTO HistIdentifikator (ID_HistIdentifikator, ID_Identifikator, InterniCislo, Poznamka, EvidencniCislo, Technologie, Stav, Typ, Blokace, ID_Zmenil, CasZmeny)
VALUES (UUID(), @id, 'K-1', '', 'K-1', 0, 0, 0, 0, @zmenil, NOW(3))", "id", id, "zmenil", admin);
                Identifikator karta = service.Get(id, admin, false);
                // The delete's result is not kept; only the restore's outcome is reported.
                Exec(service.ExecRecord, karta, ExecRecordType.Delete);
                result.Add(Restore(service.RestoreRecord, id));

                // a card may keep or change its own internal number, not take another card's
                Guid druha = Guid.NewGuid();
                // This card starts with internal number K-1, the first card's number, and evidence
                // number K-2.
                Sql(@"INSERT INTO Identifikator (ID_Identifikator, InterniCislo, Poznamka, EvidencniCislo, Technologie, Stav, Typ, Blokace, ID_Zmenil, CasZmeny)
VALUES (@id, 'K-1', '', 'K-2', 0, 0, 0, 0, @zmenil, NOW(3))", "id", druha, "zmenil", admin);
                Identifikator k2 = service.Get(druha, admin, false);
                // Changing its own internal number to K-2 is accepted ("OK").
                k2.InterniCislo = "K-2";
                result.Add(Exec(service.ExecRecord, k2, ExecRecordType.Update));
                Guid treti = Guid.NewGuid();
                Sql(@"INSERT INTO Identifikator (ID_Identifikator, InterniCislo, Poznamka, EvidencniCislo, Technologie, Stav, Typ, Blokace, ID_Zmenil, CasZmeny)
VALUES (@id, 'K-3', '', 'K-3', 0, 0, 0, 0, @zmenil, NOW(3))", "id", treti, "zmenil", admin);
                Identifikator k3 = service.Get(treti, admin, false);
                // Taking the number K-2 that the second card now holds is refused. The card is
                // then reloaded to show K-3 was kept.
                k3.InterniCislo = "K-2";
                result.Add((int)DuplicitaResult(service, k3) + ":" + service.Get(treti, admin, false).InterniCislo);

                // card numbers of the reader only grow
                AccessCommonService common = new AccessCommonService();
                // Raises the reader's last card number to 3; offering 2 afterwards returns 3, and
                // the global config also keeps 3.
                common.UpdateCardReaderLastNumber(3);
                result.Add(common.UpdateCardReaderLastNumber(2).ToString());
                result.Add(common.GetAccessGlobalConfig().CardReaderLastNumber.ToString());
                return result.ToArray();
            }

            /// <summary>
            /// Unlike Exec, this returns the raw result so the test prints its number, 1, for the
            /// refused duplicate.
            /// </summary>
            private static ExecRecordResult DuplicitaResult(IdentifikatorService service, Identifikator record)
            {
                ExecRecordResponse response;
                service.ExecRecord(new ExecRecordRequest(record, ExecRecordType.Update, admin), out response);
                return response.ExecResult;
            }
        }
    }
}
