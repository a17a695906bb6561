/*
 * Runs the Base service scenarios directly against the server services, not through client
 * proxies. Each DB test asks the Worker in the fixture's domain for one scenario and compares the
 * strings it returns. The results are built from Exec, which names each ExecRecordResult and
 * appends any trouble detail, and from Restore, which returns a restore result or an exception's
 * message. Zaklad gives the scenarios a shared structure node, made once per domain, and a new
 * person in it on each call, so persons pile up under that node across tests.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using BRILAVIO.BriroVio.Client.Base;
using BRILAVIO.BriroVio.Client.BaseObjects;
using BRILAVIO.BriroVio.Client.Core;
using BRILAVIO.BriroVio.Client.Global;
using BRILAVIO.BriroVio.Server.BaseDbObjects;
using BRILAVIO.BriroVio.Server.BaseDbObjects.BaseClientObjects;
using BRILAVIO.BriroVio.Server.BaseService;
using BRILAVIO.BriroVio.Server.CoreService;
using Xunit;

namespace BriroVio.Tests
{
    /// <summary>
    /// The Base services (012) on the schema they create in a fresh MariaDB database (BRIROVIO_TEST_DB + "_base").
    /// Without a licence people and vehicles are refused; the tests put them in by SQL and go on behind the check.
    /// </summary>
    public class BaseServiceTests : IClassFixture<BaseServiceTests.Fixture>
    {
        private readonly Fixture fixture;

        public BaseServiceTests(Fixture fixture)
        {
            this.fixture = fixture;
        }

        [ServerBaseTests.DbFact]
        public void ActivityTypeGoesThroughInsertUpdateDeleteRestoreAndDuplicateNumberIsRefused()
        {
            // Entries in order: type insert, its name in the list, update, new name, a duplicate
            // activity number C-1 (a result that Name does not name, so its number), delete of the
            // type still in use, activity delete, the activity gone, type delete, a restore giving
            // the name back, and a second restore.
            Assert.Equal(new[] { "OK", "Školení", "OK", "Kurz", "9", "DbConsistence", "OK", "True", "OK", "Kurz", "RecordExists" },
                fixture.Worker.ActivityTypeAndActivity());
        }

        [ServerBaseTests.DbFact]
        public void ActivityObjectsAreCancelledOnceAndTheActivityBecomesStorno()
        {
            // Objects of C-2, the person's activities with an empty canceller, the first cancel's
            // objects, Storno set, a second cancel touching none, and the reason and canceller
            // kept from the first cancel.
            Assert.Equal(new[] { "Novák Jan,Výroba", "C-2:", "Novák Jan,Výroba", "True", "0", "konec:Systémový uživatel" },
                fixture.Worker.ActivityStorno());
        }

        [ServerBaseTests.DbFact]
        public void StructureNeedsAParentOutsideItselfAndItsRootCannotBeDeleted()
        {
            // Root name, node insert, ImageIndex taken from the node's type, the parent link in
            // the list, a node without a parent, a node as its own parent, root delete, node
            // delete, and the node's restore.
            Assert.Equal(new[] { "Organizace", "OK", "4", "under root", "Troubles:OrganizacniStruktura_InvalidNadStruktura", "Troubles:OrganizacniStruktura_InvalidNadStruktura",
                "Troubles:OrganizacniStruktura_RootDelete", "OK", "RecordRestored" }, fixture.Worker.Structure());
        }

        [ServerBaseTests.DbFact]
        public void PersonIsRefusedWithoutLicenceAndItsPhotoCostCentreAndUnitsAreKept()
        {
            // A person insert refused by the licence, then an update of the name, PIN, photo and
            // cost centre. The PIN sent as X@X@ reads back as 1234, and the photo keeps its 3
            // bytes.
            Assert.Equal(new[] { "LicenceRestriction", "OK", "Jan Karel:1234:3", "R1", "U1", "Novák Jan Karel", "Novák Jan Karel:True", "LicenceRestriction" },
                fixture.Worker.PersonAndUnits());
        }

        [ServerBaseTests.DbFact]
        public void RightsToAPersonComeFromTheRoleOnItsStructureAndTheUserRowOverridesThem()
        {
            // Show:Delete for a user without rights and for admin, the role's item on Výroba, the
            // user through the role, the user after its own row, a delete by the user refused with
            // 9, a delete by admin done, and the restore's exception message.
            Assert.Equal(new[] { "False:False", "True:True", "Výroba:1:1", "True:True", "True:False", "9:True", "OK:False", "License param exceeded" },
                fixture.Worker.Rights());
        }

        [ServerBaseTests.DbFact]
        public void RightsTreeListsTheStructureWithThePersonUnderItsUnitAndKeepsOnlyTheSetRight()
        {
            // The structure item with IsStructure and OptionShow, the person item with its parent
            // and OptionEdit, the person after the edits and the save, and the count of its stored
            // rows.
            Assert.Equal(new[] { "Výroba:True:2", "Novák Jan:False:True:2", "Novák Jan:1:3", "1" }, fixture.Worker.RightsTree());
        }

        public class Fixture : ServiceDomainFixture<Worker>
        {
            /// <summary>
            /// The same service assemblies as BaseActivityTests, under the suffix _base.
            /// </summary>
            public Fixture() : base("_base", "BaseServiceTests", "BRILAVIO.BriroVio.Server.GlobalService", "BRILAVIO.BriroVio.Server.CoreService", "BRILAVIO.BriroVio.Server.BaseService") { }
        }

        /// <summary>
        /// Works in the fixture's domain and answers in strings.
        /// </summary>
        public class Worker : MarshalByRefObject
        {
            /// <summary>
            /// The default user of Exec and the user behind every Get and restore.
            /// </summary>
            private static readonly Guid admin = SystemUsers.GetSystemUserId(UzivatelTypSystem.SystemovyUzivatel);
            /// <summary>
            /// Id of the structure node that all scenarios in this domain share; Zaklad inserts it
            /// only while Get finds nothing.
            /// </summary>
            private static readonly Guid struktura = Guid.NewGuid();

            /// <summary>
            /// Matches the shape of the ExecRecord methods, so a service's ExecRecord method group
            /// can be passed to Exec.
            /// </summary>
            private delegate void ExecFunc(ExecRecordRequest request, out ExecRecordResponse response);

            private static string Exec(ExecFunc exec, EditRecord record, ExecRecordType type, Guid? uzivatel = null)
            {
                ExecRecordResponse response;
                // A null uzivatel means the request runs as admin.
                exec(new ExecRecordRequest(record, type, uzivatel ?? admin), out response);
                // E.g. a failed parent check gives
                // Troubles:OrganizacniStruktura_InvalidNadStruktura; with no troubles only the
                // name is returned.
                return response.ExecTroubles == null ? Name(response.ExecResult) : Name(response.ExecResult) + ":" + response.ExecTroubles.GetErrorDetail();
            }

            private static string Name(ExecRecordResult result)
            {
                // Only the listed values get names. Any other value, such as the 9 of the refused
                // duplicate or of the user's refused delete in Rights, comes back as its number.
                switch ((int)result)
                {
                    case 0: return "OK";
                    case 1: return "Troubles";
                    case 2: return "Duplicity";
                    case 7: return "DbConsistence";
                    case 8: return "LicenceRestriction";
                    default: return ((int)result).ToString();
                }
            }

            private delegate void RestoreFunc(Guid id, Guid idUzivatel, out ExecRestoreRecordResult result, out List<string> subItems);

            private static string Restore(RestoreFunc restore, Guid id)
            {
                ExecRestoreRecordResult result;
                List<string> subItems;
                // An exception from the restore becomes its message, which Rights expects as
                // License param exceeded for a person.
                try
                {
                    restore(id, admin, out result, out subItems);
                }
                catch (Exception ex)
                {
                    return ex.Message;
                }
                // On success, the enum's name, such as RecordRestored or RecordExists.
                return result.ToString();
            }

            private static void Sql(string sql, params object[] values)
            {
                BaseDataAccess dataAccess = BaseDataAccess.DataAccess;
                System.Data.Common.DbCommand command = dataAccess.CreateCommandText(sql);
                // Values come in name and value pairs; the SQL refers to each name with @.
                for (int i = 0; i < values.Length; i += 2)
                    dataAccess.CreateParameter(command, (string)values[i], values[i + 1]);
                dataAccess.ExecuteNonQuery(command);
            }

            private static T Pack<T>(EditRecord record, object data) where T : EmbeddedDataPack, new()
            {
                T pack = new T();
                // The pack is added to the record first, then given the record as its parent, then
                // its data.
                record.AddEmbeddedDataPack(pack);
                pack.ParentRecord = record;
                pack.Data = data;
                return pack;
            }

            /// <summary>
            /// A structure node under the root (once) and a new person in it (by SQL: the service needs a licence).
            /// </summary>
            private static Guid Zaklad()
            {
                OrganizacniStrukturaService service = new OrganizacniStrukturaService();
                // The node is inserted under the root once per domain, because struktura is static
                // and the check finds the node on later calls.
                if (service.Get(struktura, admin, false) == null)
                {
                    ExecRecordResponse response;
                    service.ExecRecord(new ExecRecordRequest(new OrganizacniStruktura(struktura) { Nazev = "Výroba", NadStruktura = service.GetRoot() }, ExecRecordType.Insert, admin), out response);
                }
                Guid osoba = Guid.NewGuid();
                // Each call adds another Novák Jan with OsobniCislo 100 into the node, so the node
                // ends up with several persons.
                Sql(@"INSERT INTO Osoba (ID_Osoba, Jmeno, Poznamka, Prijmeni, PrijmeniRodne, TitulPred, TitulZa, RodneCislo, OsobniCislo, Pohlavi, PIN, ID_OrganizacniStruktura,
CisloUctu, KodBanky, VariabilniSymbol, SpecifickySymbol, Ulice, Obec, PSC, CisloPopisne, Stat, ID_Zmenil, CasZmeny)
VALUES (@id, 'Jan', '', 'Novák', '', '', '', '', '100', 1, '1234', @s, '', '', '', '', '', '', '', '', '', @zmenil, NOW(3))", "id", osoba, "s", struktura, "zmenil", admin);
                return osoba;
            }

            public string[] ActivityTypeAndActivity()
            {
                List<string> result = new List<string>();
                CinnostTypService typy = new CinnostTypService();
                CinnostService cinnosti = new CinnostService();
                CinnostTyp typ = new CinnostTyp(Guid.NewGuid()) { Nazev = "Školení" };
                result.Add(Exec(typy.ExecRecord, typ, ExecRecordType.Insert));
                // The name is read through GetRecords, the list path, and after the update through
                // Get.
                result.Add(typy.GetRecords(null).Single(t => t.IdRecord == typ.IdRecord).Nazev);
                CinnostTyp zmena = typy.Get(typ.IdRecord, admin, false);
                zmena.Nazev = "Kurz";
                result.Add(Exec(typy.ExecRecord, zmena, ExecRecordType.Update));
                result.Add(typy.Get(typ.IdRecord, admin, false).Nazev);

                // The first activity ties typ to C-1; its result is not recorded.
                Cinnost cinnost = new Cinnost(Guid.NewGuid()) { Cislo = "C-1", Typ = typ };
                Exec(cinnosti.ExecRecord, cinnost, ExecRecordType.Insert);
                // A second activity that reuses the number C-1 is the duplicate.
                result.Add(Exec(cinnosti.ExecRecord, new Cinnost(Guid.NewGuid()) { Cislo = "C-1" }, ExecRecordType.Insert));
                // a type in use cannot go: the delete fails on the reference
                result.Add(new EditRecordDelete(typy).Delete(typ.IdRecord));
                // Deleting the activity first frees the type, so the type's own delete then
                // succeeds.
                result.Add(Exec(cinnosti.ExecRecord, cinnosti.Get(cinnost.IdRecord, admin, false), ExecRecordType.Delete));
                result.Add((cinnosti.Get(cinnost.IdRecord, admin, false) == null).ToString());
                result.Add(Exec(typy.ExecRecord, typy.Get(typ.IdRecord, admin, false), ExecRecordType.Delete));
                // The name is read back only when the restore reports RecordRestored; any other
                // answer records not restored.
                result.Add(Restore(typy.RestoreRecord, typ.IdRecord) == "RecordRestored" ? typy.Get(typ.IdRecord, admin, false).Nazev : "not restored");
                // Restoring the same type again is expected to give RecordExists.
                result.Add(Restore(typy.RestoreRecord, typ.IdRecord));
                return result.ToArray();
            }

            public string[] ActivityStorno()
            {
                Guid osoba = Zaklad();
                List<string> result = new List<string>();
                CinnostService cinnosti = new CinnostService();
                Cinnost cinnost = new Cinnost(Guid.NewGuid()) { Cislo = "C-2" };
                Exec(cinnosti.ExecRecord, cinnost, ExecRecordType.Insert);
                Cinnost zmena = cinnosti.Get(cinnost.IdRecord, admin, false);
                // The objects are the shared structure node and the new person; their
                // ObjektDescription values are read back sorted.
                Pack<CinnostObjektDataPack>(zmena, new List<CinnostObjekt> { new CinnostObjekt(new OrganizacniStrukturaService().Get(struktura, admin, false)), new CinnostObjekt(new OsobaService().Get(osoba, admin, false)) });
                Exec(cinnosti.ExecRecord, zmena, ExecRecordType.Update);
                result.Add(string.Join(",", cinnosti.GetObjekty(zmena).Select(o => o.ObjektDescription).OrderBy(d => d)));
                // CinnostCislo and IdStornoval of the person's activities; C-2: means no canceller
                // yet.
                result.Add(string.Join(",", new OsobaService().GetCinnosti(new Osoba(osoba)).Select(o => o.CinnostCislo + ":" + o.IdStornoval)));
                // The first cancel, with reason konec and as admin, returns the descriptions of
                // the objects it cancelled.
                result.Add(string.Join(",", cinnosti.StornoCinnostObjekt(cinnost.IdRecord, DateTime.Now, "konec", admin, false).OrderBy(d => d)));
                result.Add(cinnosti.Get(cinnost.IdRecord, admin, false).Storno.ToString());
                // A second cancel with another reason returns an empty list, so objects are
                // cancelled only once.
                result.Add(cinnosti.StornoCinnostObjekt(cinnost.IdRecord, DateTime.Now, "znovu", admin, false).Count.ToString());
                CinnostObjekt objekt = cinnosti.GetObjekty(zmena)[0];
                // The first object still has the first reason and the system user's name.
                result.Add(objekt.StornoDuvod + ":" + objekt.Stornoval);
                return result.ToArray();
            }

            public string[] Structure()
            {
                List<string> result = new List<string>();
                OrganizacniStrukturaService service = new OrganizacniStrukturaService();
                // ImageIndex 4 on the type is what the node must report after its insert.
                OrganizacniStrukturaTyp typ = new OrganizacniStrukturaTyp(Guid.NewGuid()) { Nazev = "Oddělení", ImageIndex = 4 };
                Exec(new OrganizacniStrukturaTypService().ExecRecord, typ, ExecRecordType.Insert);
                OrganizacniStruktura root = service.GetRoot();
                result.Add(root.Nazev);
                OrganizacniStruktura uzel = new OrganizacniStruktura(Guid.NewGuid()) { Nazev = "Sklad", Typ = typ, NadStruktura = root };
                result.Add(Exec(service.ExecRecord, uzel, ExecRecordType.Insert));
                result.Add(service.Get(uzel.IdRecord, admin, false).ImageIndex.ToString());
                // the list gives the tree its parent links
                result.Add(new BRILAVIO.BriroVio.Server.GlobalService.RecordService().LoadData((int)KodAgenda.OrganizacniStruktura, null, null, null, admin)
                    .Single(r => r.IdRecord == uzel.IdRecord).IdParent == root.IdRecord ? "under root" : "flat");
                // With no NadStruktura, the insert is refused with the trouble detail.
                result.Add(Exec(service.ExecRecord, new OrganizacniStruktura(Guid.NewGuid()) { Nazev = "Bez", Typ = typ }, ExecRecordType.Insert));
                OrganizacniStruktura sebe = service.Get(uzel.IdRecord, admin, false);
                // A node made its own parent must fail the same parent check.
                sebe.NadStruktura = sebe;
                result.Add(Exec(service.ExecRecord, sebe, ExecRecordType.Update));
                // The root delete is refused with RootDelete, while the node's delete and restore
                // go through.
                result.Add(Exec(service.ExecRecord, root, ExecRecordType.Delete));
                result.Add(Exec(service.ExecRecord, service.Get(uzel.IdRecord, admin, false), ExecRecordType.Delete));
                result.Add(Restore(service.RestoreRecord, uzel.IdRecord));
                return result.ToArray();
            }

            public string[] PersonAndUnits()
            {
                Guid osoba = Zaklad();
                List<string> result = new List<string>();
                OsobaService osoby = new OsobaService();
                // Inserting a person through the service is refused by the licence check; the
                // scenario relies on Zaklad's SQL row instead.
                result.Add(Exec(osoby.ExecRecord, new Osoba(Guid.NewGuid()) { Jmeno = "Petr", Prijmeni = "Malý" }, ExecRecordType.Insert));

                NakladovyOkruh okruh = new NakladovyOkruh(Guid.NewGuid()) { Nazev = "Režie", Kod = "R1" };
                Exec(new NakladovyOkruhService().ExecRecord, okruh, ExecRecordType.Insert);
                Osoba zmena = osoby.Get(osoba, admin, false);
                zmena.Jmeno = "Jan Karel";
                // This PIN does not replace the stored 1234, as the expected Jan Karel:1234:3
                // shows.
                zmena.PIN = "X@X@";
                // The photo and the cost centre go with the update as embedded packs.
                Pack<FotografieDataPack>(zmena, new Fotografie { Foto = new byte[] { 1, 2, 3 } });
                Pack<OsobaNakladovyOkruhDataPack>(zmena, new List<OsobaNakladovyOkruh> { new OsobaNakladovyOkruh { NakladovyOkruh = okruh, PlatnostOd = new DateTime(2026, 2, 1) } });
                result.Add(Exec(osoby.ExecRecord, zmena, ExecRecordType.Update));
                Osoba nova = osoby.Get(osoba, admin, false);
                result.Add(nova.Jmeno + ":" + nova.PIN + ":" + osoby.GetFotografie(nova).Foto.Length);
                result.Add(string.Join(",", osoby.GetNakladoveOkruhy(nova).Select(o => o.NakladovyOkruh.Kod)));

                PracovniJednotkaService jednotky = new PracovniJednotkaService();
                PracovniJednotka jednotka = new PracovniJednotka(Guid.NewGuid()) { Nazev = "Údržba", Kod = "U1" };
                Osoba clen = osoby.Get(osoba, admin, false);
                // The same person is a member of unit U1 and, through the leaders pack with true,
                // also its leader.
                Pack<PracovniJednotkaOsobaDataPack>(jednotka, new List<PracovniJednotkaOsoba> { new PracovniJednotkaOsoba(clen) });
                Pack<PracovniJednotkaVedouciDataPack>(jednotka, new List<PracovniJednotkaOsoba> { new PracovniJednotkaOsoba(clen, true) });
                Exec(jednotky.ExecRecord, jednotka, ExecRecordType.Insert);
                // Units are read through nova; the person's name is now Novák Jan Karel, as the
                // unit lists show.
                result.Add(string.Join(",", osoby.GetPracovniJednotky(nova).Select(o => o.PracovniJednotka.Kod)));
                result.Add(string.Join(",", jednotky.GetOsoby(jednotka).Select(o => o.JmenoPrijmeni)));
                result.Add(string.Join(",", jednotky.GetVedouci(jednotka).Select(o => o.JmenoPrijmeni + ":" + o.JeVedouci)));
                // A vehicle insert meets the same licence refusal as a person.
                result.Add(Exec(new VozidloService().ExecRecord, new Vozidlo(Guid.NewGuid()) { SPZ = "1A2 3456" }, ExecRecordType.Insert));
                return result.ToArray();
            }

            public string[] Rights()
            {
                Guid osoba = Zaklad();
                List<string> result = new List<string>();
                ObjektPravoService prava = new ObjektPravoService();
                Guid uzivatel = Guid.NewGuid();
                Role role = new Role(Guid.NewGuid()) { Nazev = "Personalisté" };
                // The user row and the user's role membership are written by SQL; the role itself
                // goes through its service.
                Sql("INSERT INTO Uzivatel (ID_Uzivatel, Jmeno, Login, Password, Overovani_NT, Poznamka, AutoLogin, Blokace, ID_Zmenil, CasZmeny) VALUES (@id, 'Pepa', 'pepa', '', 0, '', 0, 0, @zmenil, NOW(3))",
                    "id", uzivatel, "zmenil", admin);
                Exec(new RoleService().ExecRecord, role, ExecRecordType.Insert);
                // UzivatelRole is filled by column position: user, role, who changed it and when.
                Sql("INSERT INTO UzivatelRole VALUES (@u, @r, @zmenil, NOW(3))", "u", uzivatel, "r", role.IdRecord, "zmenil", admin);
                Osoba cil = new OsobaService().Get(osoba, admin, false);
                // Show:Delete of the given user's rights to the person, e.g. False:False while the
                // role grants nothing.
                Func<Guid, string> vysledek = u => { ObjektPravoResult r = prava.GetObjektPravoResult(u, cil); return r.OptionShow + ":" + r.OptionDelete; };
                result.Add(vysledek(uzivatel));
                result.Add(vysledek(admin));

                Role zmena = new RoleService().Get(role.IdRecord, admin, false);
                // The role gets a direct item on the structure node with Show and Delete set to 1,
                // sent with the role's update.
                Pack<ObjektPravoOsobaDataPack>(zmena, new ObjektPravo { DirectOptions = new List<ObjektPravoItem> { new ObjektPravoItem(struktura, "Výroba") { OptionShow = 1, OptionDelete = 1 } } });
                Exec(new RoleService().ExecRecord, zmena, ExecRecordType.Update);
                ObjektPravoItem item = prava.GetObjektPravo(zmena, PravoObjektType.Osoba).DirectOptions.Single(i => i.IdRecord == struktura);
                result.Add(item.Nazev + ":" + item.OptionShow + ":" + item.OptionDelete);
                // The user now gets True:True through the role, since the person sits in that
                // node.
                result.Add(vysledek(uzivatel));
                // A row for the user directly on the person: afterwards Show stays True and Delete
                // turns False, so the user's own row overrides the role.
                Sql("INSERT INTO ObjektPravo VALUES (@u, 2, @o, 4, 0, @zmenil)", "u", uzivatel, "o", osoba, "zmenil", admin);
                result.Add(vysledek(uzivatel));

                OsobaService osoby = new OsobaService();
                // A delete as the user is refused with 9 and the person is still there; as admin
                // the delete goes through and Get returns null.
                result.Add(Exec(osoby.ExecRecord, cil, ExecRecordType.Delete, uzivatel) + ":" + (osoby.Get(osoba, admin, false) != null));
                result.Add(Exec(osoby.ExecRecord, cil, ExecRecordType.Delete) + ":" + (osoby.Get(osoba, admin, false) != null));
                // Restoring the person throws, and the expected entry is the exception's message.
                result.Add(Restore(osoby.RestoreRecord, osoba));
                return result.ToArray();
            }

            public string[] RightsTree()
            {
                Guid osoba = Zaklad();
                List<string> result = new List<string>();
                Role role = new Role(Guid.NewGuid()) { Nazev = "Vrátní" };
                Exec(new RoleService().ExecRecord, role, ExecRecordType.Insert);
                Role zmena = new RoleService().Get(role.IdRecord, admin, false);
                // The tree lists the structure node and its persons as items with parent links.
                ObjektPravo strom = new ObjektPravoService().GetObjektPravo(zmena, PravoObjektType.Osoba);
                ObjektPravoItem uzel = strom.DirectOptions.Single(i => i.IdRecord == struktura), clen = strom.DirectOptions.Single(i => i.IdRecord == osoba);
                result.Add(uzel.Nazev + ":" + uzel.IsStructure + ":" + uzel.OptionShow);
                // The person item is not a structure, has the node as IdParent, and starts with
                // OptionEdit 2.
                result.Add(clen.Nazev + ":" + clen.IsStructure + ":" + (clen.IdParent == struktura) + ":" + clen.OptionEdit);
                clen.OptionEdit = 1;
                uzel.OptionShow = 1;
                // Only Edit is set on the person and Show on the node before SetByParent applies
                // the node to the person.
                clen.SetByParent(uzel);
                Pack<ObjektPravoOsobaDataPack>(zmena, strom);
                Exec(new RoleService().ExecRecord, zmena, ExecRecordType.Update);
                clen = new ObjektPravoService().GetObjektPravo(zmena, PravoObjektType.Osoba).DirectOptions.Single(i => i.IdRecord == osoba);
                // Expected Novák Jan:1:3, with Edit as set and Show as it reads after SetByParent
                // and the save.
                result.Add(clen.Nazev + ":" + clen.OptionEdit + ":" + clen.OptionShow);
                BaseDataAccess dataAccess = BaseDataAccess.DataAccess;
                // Counts the rows stored for the role and the person; one is expected.
                System.Data.Common.DbCommand command = dataAccess.CreateCommandText("SELECT COUNT(*) FROM ObjektPravo WHERE ID_Subjekt = @r AND ID_Objekt = @o");
                dataAccess.CreateParameter(command, "r", role.IdRecord);
                dataAccess.CreateParameter(command, "o", osoba);
                dataAccess.ExecuteReader(command, (RowDataReader r) => result.Add(r.Get<long>(0).ToString()));
                return result.ToArray();
            }

            /// <summary>
            /// A delete that the service refuses by an exception of the database (a reference) comes back as its result.
            /// </summary>
            private class EditRecordDelete
            {
                private readonly CinnostTypService service;

                public EditRecordDelete(CinnostTypService service)
                {
                    this.service = service;
                }

                public string Delete(Guid id)
                {
                    try
                    {
                        // DeleteById throws BaseDbException when the database refuses, and the
                        // catch turns that into a result string.
                        service.DeleteById(id, admin);
                        return "OK";
                    }
                    catch (BaseDbException ex)
                    {
                        // ErrorNum 547 is reported as DbConsistence, which ActivityTypeAndActivity
                        // expects for the type still referenced by C-1; other numbers come back as
                        // digits.
                        return ex.ErrorNum == 547 ? "DbConsistence" : ex.ErrorNum.ToString();
                    }
                }
            }
        }
    }
}
