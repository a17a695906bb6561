using System;
using System.Collections.Generic;
using System.Linq;
using BRILAVIO.BriroVio.Client.Access;
using BRILAVIO.BriroVio.Client.Base;
using BRILAVIO.BriroVio.Client.BaseObjects;
using BRILAVIO.BriroVio.Client.Core;
using BRILAVIO.BriroVio.Client.Global;
using BRILAVIO.BriroVio.Server.GlobalService;
using BRILAVIO.BriroVio.Server.AccessService;
using BRILAVIO.BriroVio.Server.BaseDbObjects;
using BRILAVIO.BriroVio.Server.BaseService;
using Xunit;

namespace BriroVio.Tests
{
    /// <summary>
    /// A person's saved passage rights as the passage tabs read them back, on the schema the services
    /// create (BRIROVIO_TEST_DB + "_passage").
    /// </summary>
    public class PassageRightsTests : IClassFixture<PassageRightsTests.Fixture>
    {
        private readonly Fixture fixture;

        public PassageRightsTests(Fixture fixture)
        {
            this.fixture = fixture;
        }

        /// <summary>
        /// A stored row names its object and carries the object's node code of the add dialog's tree, so the
        /// real-rights dialog matches it to that node only (an empty code matched every node, the root too).
        /// </summary>
        [ServerBaseTests.DbFact]
        public void ASavedPassageRightIsReadBackWithItsObjectsNameAndNodeCode()
        {
            Assert.Equal(new[] { "Malá Eva:Malá Eva", "Výroba:Výroba" }, fixture.Worker.SavedRights());
        }

        public class Fixture : ServiceDomainFixture<Worker>
        {
            public Fixture() : base("_passage", "PassageRightsTests", "BRILAVIO.BriroVio.Server.GlobalService", "BRILAVIO.BriroVio.Server.CoreService", "BRILAVIO.BriroVio.Server.BaseService", "BRILAVIO.BriroVio.Server.AccessService") { }
        }

        /// <summary>
        /// Works in the fixture's domain and answers in strings.
        /// </summary>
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

            private static Guid Osoba(string jmeno, string prijmeni, Guid struktura)
            {
                Guid id = Guid.NewGuid();
                Sql(@"INSERT INTO Osoba (ID_Osoba, Jmeno, Poznamka, Prijmeni, PrijmeniRodne, TitulPred, TitulZa, RodneCislo, OsobniCislo, Pohlavi, PIN, ID_OrganizacniStruktura, CisloUctu, KodBanky, VariabilniSymbol, SpecifickySymbol, Ulice, Obec, PSC, CisloPopisne, Stat, ID_Zmenil, CasZmeny)
VALUES (@id, @jmeno, '', @prijmeni, '', '', '', '', '', 0, '1234', @struktura, '', '', '', '', '', '', '', '', '', @zmenil, NOW(3))", "id", id, "jmeno", jmeno, "prijmeni", prijmeni, "struktura", struktura, "zmenil", admin);
                return id;
            }

            public string[] SavedRights()
            {
                OrganizacniStrukturaService strukturaService = new OrganizacniStrukturaService();
                OrganizacniStruktura vyroba = new OrganizacniStruktura(Guid.NewGuid()) { Nazev = "Výroba", NadStruktura = strukturaService.GetRoot() };
                ExecRecordResponse response;
                strukturaService.ExecRecord(new ExecRecordRequest(vyroba, ExecRecordType.Insert, admin), out response);
                Guid petr = Osoba("Petr", "Svoboda", vyroba.IdRecord);
                Guid eva = Osoba("Eva", "Malá", vyroba.IdRecord);
                Guid vchod = new HwStrukturaService().GetRoot().IdRecord;
                // the rows as the passage tabs' pack stores them: a person and a unit as objects, the HW root as area
                foreach (Guid objekt in new[] { eva, vyroba.IdRecord })
                    Sql("INSERT INTO PruchodPravo VALUES (@vlastnik, 0, @objekt, @oblast, 1, 1, 2, 0, 2)", "vlastnik", petr, "objekt", objekt, "oblast", vchod);

                PruchodPravoService service = new PruchodPravoService();
                List<PruchodPravoOrganizacniStrukturaItem> strom = service.GetEditData(PruchodPravoTyp.Podmineny, petr, admin).OrganizacniStruktura;
                return service.GetPodminenePruchody(new OsobaService().Get(petr, admin, false), admin).OrderBy(p => p.NazevObjekt)
                    .Select(p => p.NazevObjekt + ":" + string.Join(",", strom.Where(uzel => uzel.StructNodeCode.StartsWith(p.StructNodeCodeObjekt, StringComparison.Ordinal)).Select(uzel => uzel.Nazev)))
                    .ToArray();
            }
        }
    }
}
