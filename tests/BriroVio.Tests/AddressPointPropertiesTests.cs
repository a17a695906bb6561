/*
 * Stores an address point's properties of four value types through the server data pack and reads
 * them back through the address point service. It checks that each value keeps its type and that a
 * zone is stored as its id. The Worker runs in the fixture's domain with a database of its own.
 * Each call inserts a fresh point by SQL, and all writes and reads share one static data access. A
 * second check stores a period with a unit the period doesn't know and expects the read to fail
 * with the period's own message.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using BRILAVIO.BriroVio.Client.Access;
using BRILAVIO.BriroVio.Client.Core;
using BRILAVIO.BriroVio.Client.Global;
using BRILAVIO.BriroVio.Server.AccessService;
using BRILAVIO.BriroVio.Server.BaseDbObjects;
using Xunit;

namespace BriroVio.Tests
{
    /// <summary>
    /// An address point's properties: saved as the web properties tab saves them (002's server data pack) and read
    /// back as its pack loads them (AdresovyBodService.GetVlastnosti), on a fresh database (BRIROVIO_TEST_DB + "_abvlastnost").
    /// Without a licence an address point is refused, so the point is put in by SQL.
    /// </summary>
    public class AddressPointPropertiesTests : IClassFixture<AddressPointPropertiesTests.Fixture>
    {
        private readonly Fixture fixture;

        public AddressPointPropertiesTests(Fixture fixture)
        {
            this.fixture = fixture;
        }

        [ServerBaseTests.DbFact]
        public void SavedPropertiesAreReadBackWithTheirTypesAndTheZoneGoesToTheCommServerAsItsId()
        {
            // In order: the enum's name, the boolean, the period's DbValue, the zone's name with
            // whether its id matched, and "zone id" when the view column holds the zone's id.
            Assert.Equal(new[] { "TMC", "True", "5|m", "Hala:True", "zone id" }, fixture.Worker.SaveAndReadBack());
        }

        [ServerBaseTests.DbFact]
        public void AStoredPeriodWithAnUnknownUnitIsRefusedByThePeriodItself()
        {
            // The unit 'd' goes in by SQL, and the read must fail with a message naming the stored
            // text 5|d and the dbValue parameter.
            Assert.Contains("Incorrect value (5|d) of 'dbValue' parameter.", fixture.Worker.UnknownUnit());
        }

        public class Fixture : ServiceDomainFixture<Worker>
        {
            public Fixture() : base("_abvlastnost", "AddressPointPropertiesTests", "BRILAVIO.BriroVio.Server.GlobalService", "BRILAVIO.BriroVio.Server.CoreService", "BRILAVIO.BriroVio.Server.BaseService", "BRILAVIO.BriroVio.Server.AccessService") { }
        }

        public class Worker : MarshalByRefObject
        {
            private static readonly Guid admin = SystemUsers.GetSystemUserId(UzivatelTypSystem.SystemovyUzivatel);

            private static readonly BaseDataAccess dataAccess = BaseDataAccess.DataAccess;

            /// <summary>
            /// Values come in name, value pairs, each added as a parameter of the command.
            /// </summary>
            private static System.Data.Common.DbCommand Command(string sql, params object[] values)
            {
                System.Data.Common.DbCommand command = dataAccess.CreateCommandText(sql);
                for (int i = 0; i < values.Length; i += 2)
                    dataAccess.CreateParameter(command, (string)values[i], values[i + 1]);
                return command;
            }

            /// <summary>
            /// Inserts the point by SQL and reads it through the service, so it has the shape the
            /// pack and GetVlastnosti work with.
            /// </summary>
            private static AdresovyBod NewPoint()
            {
                Guid bod = Guid.NewGuid();
                dataAccess.ExecuteNonQuery(Command("INSERT INTO AdresovyBod (ID_AdresovyBod, Nazev, Poznamka, ID_Zmenil, CasZmeny) VALUES (@id, 'Vchod', '', @zmenil, NOW(3))", "id", bod, "zmenil", admin));
                return new AdresovyBodService().Get(bod, admin, false);
            }

            public string[] SaveAndReadBack()
            {
                Zona zona = new Zona(Guid.NewGuid()) { Nazev = "Hala" };
                ExecRecordResponse response;
                // The zone is saved first so its id exists when the property pointing to it is
                // stored; the response isn't checked.
                new ZonaService().ExecRecord(new ExecRecordRequest(zona, ExecRecordType.Insert, admin), out response);
                AdresovyBod bod = NewPoint();
                // The four values are an AdresovyBodTyp, a bool, a Perioda and a Zona, with sort
                // keys 10 to 40.
                new AdresovyBodVlastnostServerDataPack
                {
                    ParentRecord = bod,
                    Data = new List<AdresovyBodVlastnost>
                    {
                        new AdresovyBodVlastnost(Guid.NewGuid(), null, "v1010", new List<int>(), AdresovyBodTyp.TMC, 10),
                        new AdresovyBodVlastnost(Guid.NewGuid(), null, "v1020", new List<int>(), true, 20),
                        new AdresovyBodVlastnost(Guid.NewGuid(), null, "v2030", new List<int>(), new Perioda(5, PeriodaJednotka.m), 30),
                        new AdresovyBodVlastnost(Guid.NewGuid(), null, "v3100", new List<int>(), zona, 40)
                    }
                }.Save(BaseDataAccess.DataAccess, admin);

                // Keyed by property code; a code read twice would make ToDictionary throw.
                Dictionary<string, object> read = new AdresovyBodService().GetVlastnosti(bod).ToDictionary(v => v.Kod, v => v.Hodnota);
                // The property comes back as a Zona record, not as a bare id.
                Zona readZona = (Zona)read["v3100"];
                string v3100 = null;
                // Reads the raw stored column from the view to see what the zone became in the
                // database.
                dataAccess.ExecuteReader(Command("SELECT v3100 FROM view_AdresovyBodVlastnost WHERE ID_AdresovyBod = @id", "id", bod.IdRecord), delegate(RowDataReader r) { v3100 = Convert.ToString(r.Get<object>("v3100")); });
                return new[] { read["v1010"].ToString(), read["v1020"].ToString(), ((Perioda)read["v2030"]).DbValue, readZona.Nazev + ":" + (readZona.IdRecord == zona.IdRecord),
                    zona.IdRecord.ToString().Equals(v3100, StringComparison.OrdinalIgnoreCase) ? "zone id" : v3100 };
            }

            public string UnknownUnit()
            {
                AdresovyBod bod = NewPoint();
                // TypHodnoty holds Perioda's assembly-qualified name, so GetVlastnosti rebuilds
                // the value as a Perioda from '5|d'.
                dataAccess.ExecuteNonQuery(Command("INSERT INTO AdresovyBodVlastnost (ID_AdresovyBodVlastnost, ID_AdresovyBod, Kod, Typy, TypHodnoty, Hodnota, Sort) VALUES (UUID(), @id, 'v2030', '', @typ, '5|d', 0)",
                    "id", bod.IdRecord, "typ", typeof(Perioda).AssemblyQualifiedName));
                try
                {
                    new AdresovyBodService().GetVlastnosti(bod);
                    return "read";
                }
                catch (Exception ex)
                {
                    // The message is returned so the test can match the period's wording; "read"
                    // means nothing was refused.
                    return ex.Message;
                }
            }
        }
    }
}
