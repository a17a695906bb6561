/*
 * Each test asks the Worker for one scenario and compares the strings it returns; the fixture runs
 * the Worker in its own domain over the _joined schema, given the Global, Core, Base and Access
 * service names. The Worker seeds rows with plain SQL through Sql and AddressPoint, attaches data
 * packs to records with Pack, and runs ExecRecord as the system user through Exec. It then reads
 * the results back through the same services. One fixture serves the whole class, so rows a
 * scenario inserts stay visible to the others, and each scenario uses its own names so that its
 * Single lookups match one row.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using BRILAVIO.BriroVio.Client.Access;
using BRILAVIO.BriroVio.Client.BaseObjects;
using BRILAVIO.BriroVio.Client.Core;
using BRILAVIO.BriroVio.Client.Global;
using BRILAVIO.BriroVio.Server.AccessService;
using BRILAVIO.BriroVio.Server.BaseDbObjects;
using Xunit;

namespace BriroVio.Tests
{
    /// <summary>
    /// The data behind the Access screens joined together (messenger definitions, monitor, address point
    /// properties), through the services on the schema they create (BRIROVIO_TEST_DB + "_joined").
    /// </summary>
    public class AccessJoinedScreensTests : IClassFixture<AccessJoinedScreensTests.Fixture>
    {
        private readonly Fixture fixture;

        public AccessJoinedScreensTests(Fixture fixture)
        {
            this.fixture = fixture;
        }

        [ServerBaseTests.DbFact]
        public void AMessengerDefinitionIsSavedWithItsMessengerAndReadBack()
        {
            // The insert result comes first, then the definition as read back: the processing
            // mode, the action code, the e-mail recipient, subject and body joined by |, and the
            // address point action with its unset length still null.
            Assert.Equal(new[] { "OK", "PrimeRizeniVystupu", "00100", "vratny@firma.cz|Dvere|Vstup", "Zapnout:null" }, fixture.Worker.MessengerDefinition());
        }

        [ServerBaseTests.DbFact]
        public void TheMessengersAddressPointsHaveTheTypeAndAddressOfTheirProperties()
        {
            // Expects the type that the point's v1010 row (4) is read as, the address from its
            // v2010 row (7) and Snimac1 from its v3000 row.
            Assert.Equal("Dveře:KMC256k:7:True", fixture.Worker.MessengerAddressPoints());
        }

        [ServerBaseTests.DbFact]
        public void AnAddressPointGetsTheDefaultsOfItsMissingPropertiesAndItsPackKeepsASavedValue()
        {
            // Expects the first read with defaults (100 properties, v1010 as KMC256k, v2040 True),
            // then the refused update's result, then the unchanged re-read, and last the re-read
            // after the pack is saved on its own.
            Assert.Equal(new[] { "100:KMC256k:True", "erLicenceExceeded", "100:True", "100:False" }, fixture.Worker.AddressPointProperties());
        }

        [ServerBaseTests.DbFact]
        public void TheMonitorListsTheDeviceManagers()
        {
            // One communication line was inserted for this manager.
            Assert.Equal("Správce monitoru:1", fixture.Worker.MonitorManagers());
        }

        public class Fixture : ServiceDomainFixture<Worker>
        {
            public Fixture() : base("_joined", "AccessJoinedScreensTests", "BRILAVIO.BriroVio.Server.GlobalService", "BRILAVIO.BriroVio.Server.CoreService", "BRILAVIO.BriroVio.Server.BaseService", "BRILAVIO.BriroVio.Server.AccessService") { }
        }

        /// <summary>
        /// Works in the fixture's domain and answers in strings.
        /// </summary>
        public class Worker : MarshalByRefObject
        {
            /// <summary>
            /// The system user acts in every service call and stands as ID_Zmenil in every seeded
            /// row.
            /// </summary>
            private static readonly Guid admin = SystemUsers.GetSystemUserId(UzivatelTypSystem.SystemovyUzivatel);

            /// <summary>
            /// Matches the ExecRecord methods with their out response, so one Exec serves both
            /// MessengerService and AdresovyBodService.
            /// </summary>
            private delegate void ExecFunc(ExecRecordRequest request, out ExecRecordResponse response);

            private static string Exec(ExecFunc exec, EditRecord record, ExecRecordType type)
            {
                ExecRecordResponse response;
                exec(new ExecRecordRequest(record, type, admin), out response);
                // A result of 0 reads as OK; any other result gives its enum name, as
                // erLicenceExceeded does for the refused address point update.
                return (int)response.ExecResult == 0 ? "OK" : response.ExecResult.ToString();
            }

            /// <summary>
            /// Values come in name and value pairs: Sql(sql, "id", bod, "nazev", nazev) adds two
            /// parameters, and an odd count fails on values[i + 1].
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
            /// Registers the pack on the record and points it back at the record with its data, so
            /// the record carries the pack into ExecRecord.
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
            /// Properties come in triples of code, value type and value, each stored as its own row
            /// with a new UUID and Sort 0; Dveře gets three rows and Brána one.
            /// </summary>
            private static Guid AddressPoint(string nazev, params string[] vlastnosti)
            {
                Guid bod = Guid.NewGuid();
                Sql("INSERT INTO AdresovyBod (ID_AdresovyBod, Nazev, Poznamka, ID_Zmenil, CasZmeny) VALUES (@id, @nazev, '', @zmenil, NOW(3))", "id", bod, "nazev", nazev, "zmenil", admin);
                for (int i = 0; i < vlastnosti.Length; i += 3)
                    Sql("INSERT INTO AdresovyBodVlastnost (ID_AdresovyBodVlastnost, ID_AdresovyBod, Kod, TypHodnoty, Hodnota, Sort) VALUES (UUID(), @id, @kod, @typ, @hodnota, 0)",
                        "id", bod, "kod", vlastnosti[i], "typ", vlastnosti[i + 1], "hodnota", vlastnosti[i + 2]);
                return bod;
            }

            /// <summary>
            /// A new messenger saved with its definition (direct output control, an e-mail action, the address point action
            /// switched on with no length), then its definition read again as the messenger's tab reads it.
            /// </summary>
            public string[] MessengerDefinition()
            {
                MessengerService service = new MessengerService();
                Messenger messenger = new Messenger(Guid.NewGuid()) { Nazev = "Hlídání dveří" };
                // Starts from the definition that GetDefinice gives for the messenger not yet
                // saved, then fills its global part.
                MessengerDefinice definice = service.GetDefinice(messenger, admin);
                definice.Global.ZpusobZpracovaniPodminek = MessengerDefiniceZpusobZpracovaniPodminek.PrimeRizeniVystupu;
                definice.Global.Akce.DbValue = "00100";
                definice.Global.AkceEmail.Adresat = "vratny@firma.cz";
                definice.Global.AkceEmail.Predmet = "Dvere";
                definice.Global.AkceEmail.Telo = "Vstup";
                definice.Global.AkceAdresovyBodAkce = MessengerDefiniceAkceAdresovyBodAkce.Zapnout;
                // The definition goes in as the messenger's pack, and the insert's result opens
                // the list.
                Pack<MessengerDefiniceDataPack>(messenger, definice);
                List<string> result = new List<string> { Exec(service.ExecRecord, messenger, ExecRecordType.Insert) };

                // Reads the messenger again by id and asks for its definition anew, so the
                // compared values come from storage, not from definice.
                MessengerDefinice ulozena = service.GetDefinice(service.Get(messenger.IdRecord, admin, false), admin);
                result.Add(ulozena.Global.ZpusobZpracovaniPodminek.ToString());
                result.Add(ulozena.Global.Akce.DbValue);
                result.Add(ulozena.Global.AkceEmail.Definice);
                // AkceAdresovyBodAkceDelka was never set, so the expected text is null.
                result.Add(ulozena.Global.AkceAdresovyBodAkce + ":" + (ulozena.Global.AkceAdresovyBodAkceDelka.HasValue ? "set" : "null"));
                return result.ToArray();
            }

            /// <summary>
            /// The address points that the messenger's pages offer, with the type and address stored as the point's properties.
            /// </summary>
            public string MessengerAddressPoints()
            {
                AddressPoint("Dveře", "v1010", "System.Int32", "4", "v2010", "System.Int32", "7", "v3000", "System.Boolean", "True");
                // Single fails on no match or on several, so only this scenario may insert a point
                // named Dveře.
                MessengerAbRecord bod = new MessengerService().GetAbRecords(admin).Single(i => i.Nazev == "Dveře");
                return string.Format("{0}:{1}:{2}:{3}", bod.Nazev, bod.Typ, bod.Adresa, bod.Snimac1);
            }

            /// <summary>
            /// A point stored with its type only: its properties come with every code's default. Without a licence the point's
            /// update is refused (nothing changes); its properties' pack, which the update saves, keeps a changed value.
            /// </summary>
            public string[] AddressPointProperties()
            {
                // Here the value type of v1010 names AdresovyBodTyp by its assembly-qualified name
                // instead of System.Int32.
                Guid id = AddressPoint("Brána", "v1010", "BRILAVIO.BriroVio.Client.Access.AdresovyBodTyp, BRILAVIO.BriroVio.Client.Access", "4");
                AdresovyBodService service = new AdresovyBodService();
                AdresovyBod bod = service.Get(id, admin, false);
                // Only v1010 is stored, yet 100 properties are expected, with v2040 among them
                // carrying True.
                List<AdresovyBodVlastnost> vlastnosti = service.GetVlastnosti(bod);
                List<string> result = new List<string>
                {
                    vlastnosti.Count + ":" + vlastnosti.Single(v => v.Kod == "v1010").Hodnota + ":" + vlastnosti.Single(v => v.Kod == "v2040").Hodnota
                };
                // Changes the same list object that is then attached as the pack, so the update
                // carries False.
                vlastnosti.Single(v => v.Kod == "v2040").Hodnota = false;
                Pack<AdresovyBodVlastnostDataPack>(bod, vlastnosti);
                result.Add(Exec(service.ExecRecord, bod, ExecRecordType.Update));
                List<AdresovyBodVlastnost> znovu = service.GetVlastnosti(service.Get(id, admin, false));
                result.Add(znovu.Count + ":" + znovu.Single(v => v.Kod == "v2040").Hodnota);
                // Saving the same list directly through the server pack, outside ExecRecord, is
                // expected to store False.
                new AdresovyBodVlastnostServerDataPack { ParentRecord = bod, Data = vlastnosti }.Save(BaseDataAccess.DataAccess, admin);
                znovu = service.GetVlastnosti(service.Get(id, admin, false));
                result.Add(znovu.Count + ":" + znovu.Single(v => v.Kod == "v2040").Hodnota);
                return result.ToArray();
            }

            /// <summary>
            /// The monitor record (agenda 80) lists the device managers with their lines.
            /// </summary>
            public string MonitorManagers()
            {
                Guid spravce = Guid.NewGuid();
                Sql("INSERT INTO SpravceZarizeni (ID_SpravceZarizeni, Poznamka, Nazev, IpAddress, RemoteAdminPort, RemoteAdminNet, ID_Zmenil, CasZmeny) VALUES (@id, '', 'Správce monitoru', '127.0.0.1', 8086, 0, @zmenil, NOW(3))", "id", spravce, "zmenil", admin);
                // One line is tied to the manager through @spravce, and it is this line that the
                // expected count of 1 counts.
                Sql(@"INSERT INTO KomunikacniLinka (ID_KomunikacniLinka, Poznamka, ID_SpravceZarizeni, Typ, IpAddress, Port, CBC, PartialUpdating, UpdatingInterval, ID_Zmenil, CasZmeny)
VALUES (UUID(), '', @spravce, 2, '127.0.0.1', 7016, 0, 0, '10 s', @zmenil, NOW(3))", "spravce", spravce, "zmenil", admin);
                // The monitor is asked for under a new random id; the test still expects its list
                // of managers to hold the seeded one.
                Monitor monitor = new MonitorService().Get(Guid.NewGuid(), admin, false);
                // Single fails unless exactly one manager is named Správce monitoru.
                BRILAVIO.BriroVio.Server.CommServer.Api.SpravceZarizeniInfo info = monitor.SpravceZarizeniInfoList.Single(s => s.Nazev == "Správce monitoru");
                return info.Nazev + ":" + info.KomunikacniLinky.Length;
            }
        }
    }
}
