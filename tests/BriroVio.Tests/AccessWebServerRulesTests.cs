using System;
using System.Linq;
using BRILAVIO.BriroVio.Client.Access;
using BRILAVIO.BriroVio.Client.Base;
using BRILAVIO.BriroVio.Client.Global;
using BRILAVIO.BriroVio.Server.AccessService;
using BRILAVIO.BriroVio.Server.BaseDbObjects;
using BRILAVIO.BriroVio.Server.BaseService;
using BRILAVIO.BriroVio.Server.GlobalService;
using Xunit;

namespace BriroVio.Tests
{
    /// <summary>
    /// The server rules behind the web's HW structure form and a person's identifiers tab, on a fresh
    /// MariaDB database (BRIROVIO_TEST_DB + "_accessweb"); the door's address point, the person and the card go in by
    /// SQL (the demo licence refuses them).
    /// </summary>
    public class AccessWebServerRulesTests : IClassFixture<AccessWebServerRulesTests.Fixture>
    {
        private readonly Fixture fixture;

        public AccessWebServerRulesTests(Fixture fixture)
        {
            this.fixture = fixture;
        }

        [ServerBaseTests.DbFact]
        public void ADoorNodeMovesWithoutATypeAndKeepsOneChosenForIt()
        {
            Assert.Equal(new[] { "OK:Budova A:-", "OK:Budova A:-", "OK:Hardware:Dveře" }, fixture.Worker.DoorNodeMoves());
        }

        [ServerBaseTests.DbFact]
        public void AnIdentifierAddedInThePersonsPackGetsThePersonAsHolder()
        {
            Assert.Equal("K-77:0", fixture.Worker.IdentifierAdded());
        }

        [ServerBaseTests.DbFact]
        public void ANewCardRefusedInThePersonsPackGivesItsTroublesAndChangesNothing()
        {
            Assert.Equal("True:True:K-78", fixture.Worker.RefusedNewCard());
        }

        public class Fixture : ServiceDomainFixture<Worker>
        {
            public Fixture() : base("_accessweb", "AccessWebServerRulesTests", "BRILAVIO.BriroVio.Server.GlobalService", "BRILAVIO.BriroVio.Server.CoreService", "BRILAVIO.BriroVio.Server.BaseService", "BRILAVIO.BriroVio.Server.AccessService") { }
        }

        public class Worker : MarshalByRefObject
        {
            private static readonly Guid admin = SystemUsers.GetSystemUserId(UzivatelTypSystem.SystemovyUzivatel);

            private static void Sql(string sql, params object[] values)
            {
                BaseDataAccess dataAccess = BaseDataAccess.DataAccess;
                System.Data.Common.DbCommand command = dataAccess.CreateCommandText(sql);
                for (int i = 0; i < values.Length; i += 2)
                    dataAccess.CreateParameter(command, (string)values[i], values[i + 1]);
                dataAccess.ExecuteNonQuery(command);
            }

            /// <summary>
            /// A door node (an address point's node under the root) saved as the web form saves it: moved under
            /// "Budova A" with no type (the form sends none), moved as read (the read gives a typeless node a
            /// stand-in type), then given type "Dveře" and moved back; each answer with the node's parent and type.
            /// </summary>
            public string[] DoorNodeMoves()
            {
                HwStrukturaService service = new HwStrukturaService();
                HwStruktura root = service.GetRoot();
                HwStruktura budova = new HwStruktura(Guid.NewGuid()) { Nazev = "Budova A", HwNadStruktura = root };
                ExecRecordResponse response;
                service.ExecRecord(new ExecRecordRequest(budova, ExecRecordType.Insert, admin), out response);
                HwStrukturaTyp typ = new HwStrukturaTyp(Guid.NewGuid()) { Nazev = "Dveře", ImageIndex = 6 };
                new HwStrukturaTypService().ExecRecord(new ExecRecordRequest(typ, ExecRecordType.Insert, admin), out response);
                Guid bod = Guid.NewGuid(), uzel = Guid.NewGuid();
                Sql("INSERT INTO AdresovyBod (ID_AdresovyBod, Nazev, Poznamka, ID_Zmenil, CasZmeny) VALUES (@id, 'Dveře sklad', '', @zmenil, NOW(3))", "id", bod, "zmenil", admin);
                Sql("INSERT INTO HwStruktura (ID_HwStruktura, Nazev, Poznamka, ID_AdresovyBod, ID_HwNadStruktura, Snimac1, ID_Zmenil, CasZmeny) VALUES (@uzel, 'Dveře sklad', '', @bod, @root, 0, @zmenil, NOW(3))",
                    "uzel", uzel, "bod", bod, "root", root.IdRecord, "zmenil", admin);
                Func<HwStruktura, string> move = dvere =>
                {
                    service.ExecRecord(new ExecRecordRequest(dvere, ExecRecordType.Update, admin), out response);
                    HwStruktura ulozeny = service.Get(uzel, admin, false);
                    return (int)response.ExecResult == 0 ? "OK:" + ulozeny.HwNadStruktura.Nazev + ":" + (ulozeny.Typ.IdRecord == Guid.Empty ? "-" : ulozeny.Typ.Nazev) : response.ExecResult.ToString();
                };
                HwStruktura bezTypu = service.Get(uzel, admin, false);
                bezTypu.HwNadStruktura = service.Get(budova.IdRecord, admin, false);
                bezTypu.Typ = null;
                string[] result = { move(bezTypu), move(service.Get(uzel, admin, false)), null };
                HwStruktura sTypem = service.Get(uzel, admin, false);
                sTypem.HwNadStruktura = root;
                sTypem.Typ = typ;
                result[2] = move(sTypem);
                return result;
            }

            /// <summary>
            /// A person's identifiers as the tab reads them, with the free card put among the person's, as the
            /// tab's "Přidat" does, saved by the person's pack; answers the person's cards and the free ones left.
            /// </summary>
            public string IdentifierAdded()
            {
                Guid idOsoba = Guid.NewGuid();
                Sql(@"INSERT INTO Osoba (ID_Osoba, Jmeno, Poznamka, Prijmeni, PrijmeniRodne, TitulPred, TitulZa, RodneCislo, OsobniCislo, Pohlavi, PIN, CisloUctu, KodBanky, VariabilniSymbol, SpecifickySymbol, Ulice, Obec, PSC, CisloPopisne, Stat, ID_Zmenil, CasZmeny)
VALUES (@id, 'Jana', '', 'Dvořáková', '', '', '', '', '', 1, '', '', '', '', '', '', '', '', '', '', @zmenil, NOW(3))", "id", idOsoba, "zmenil", admin);
                Sql(@"INSERT INTO Identifikator (ID_Identifikator, InterniCislo, Poznamka, EvidencniCislo, Technologie, Stav, Typ, Blokace, ID_Zmenil, CasZmeny)
VALUES (UUID(), '0000012345678', '', 'K-77', 0, 1, 0, 0, @zmenil, NOW(3))", "zmenil", admin);
                Osoba osoba = new OsobaService().Get(idOsoba, admin, false);
                ObjektIdentifikator karty = new AccessBaseService().GetObjektIdentifikator(osoba);
                Identifikator karta = karty.IdentifikatoryNeprirazene.Single();
                karta.Drzitel = osoba;
                karty.IdentifikatoryPrirazene.Add(karta);
                ObjektIdentifikatorServerDataPack pack = new ObjektIdentifikatorServerDataPack { Data = karty, ParentRecord = osoba };
                pack.Save(BaseDataAccess.DataAccess, admin);
                karty = new AccessBaseService().GetObjektIdentifikator(osoba);
                return string.Join(",", karty.IdentifikatoryPrirazene.Select(i => i.EvidencniCislo)) + ":" + karty.IdentifikatoryNeprirazene.Count;
            }

            /// <summary>
            /// A person holding card K-78 saved with its identifiers' pack holding also a new card with no number
            /// (the tab's popup saved with no card chosen); answers whether the save gave troubles, whether they are
            /// the identifier's, and the person's cards after it.
            /// </summary>
            public string RefusedNewCard()
            {
                Guid idOsoba = Guid.NewGuid();
                Sql(@"INSERT INTO Osoba (ID_Osoba, Jmeno, Poznamka, Prijmeni, PrijmeniRodne, TitulPred, TitulZa, RodneCislo, OsobniCislo, Pohlavi, PIN, CisloUctu, KodBanky, VariabilniSymbol, SpecifickySymbol, Ulice, Obec, PSC, CisloPopisne, Stat, ID_Zmenil, CasZmeny)
VALUES (@id, 'Petr', '', 'Malý', '', '', '', '', '', 0, '', '', '', '', '', '', '', '', '', '', @zmenil, NOW(3))", "id", idOsoba, "zmenil", admin);
                Sql(@"INSERT INTO Identifikator (ID_Identifikator, InterniCislo, Poznamka, EvidencniCislo, Technologie, Stav, Typ, Blokace, ID_Drzitel, ID_Zmenil, CasZmeny)
VALUES (UUID(), '0000012345679', '', 'K-78', 0, 1, 0, 0, @id, @zmenil, NOW(3))", "id", idOsoba, "zmenil", admin);
                Osoba osoba = new OsobaService().Get(idOsoba, admin, false);
                ObjektIdentifikator karty = new AccessBaseService().GetObjektIdentifikator(osoba);
                karty.IdentifikatoryPrirazene.Add(new Identifikator(Guid.NewGuid()) { Drzitel = osoba });
                osoba.AddEmbeddedDataPack(new ObjektIdentifikatorDataPack { Data = karty });
                ExecRecordResponse response;
                new OsobaService().ExecRecord(new ExecRecordRequest(osoba, ExecRecordType.Update, admin), out response);
                karty = new AccessBaseService().GetObjektIdentifikator(osoba);
                return (response.ExecResult == ExecRecordResult.Troubles) + ":" + (response.ExecTroubles is IdentifikatorExecRecordTroubles) + ":" + string.Join(",", karty.IdentifikatoryPrirazene.Select(i => i.EvidencniCislo));
            }
        }
    }
}
