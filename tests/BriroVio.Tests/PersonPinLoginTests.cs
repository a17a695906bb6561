using System;
using BRILAVIO.BriroVio.Client.Core;
using BRILAVIO.BriroVio.Client.Global;
using BRILAVIO.BriroVio.Server.BaseDbObjects;
using BRILAVIO.BriroVio.Server.CoreService;
using Xunit;

namespace BriroVio.Tests
{
    /// <summary>
    /// A person's user logged in by personal number and
    /// PIN and by a card and PIN through UzivatelService, whose procedures the schema now holds (BRIROVIO_TEST_DB + "_pinlogin").
    /// </summary>
    public class PersonPinLoginTests : IClassFixture<PersonPinLoginTests.Fixture>
    {
        private readonly Fixture fixture;

        public PersonPinLoginTests(Fixture fixture)
        {
            this.fixture = fixture;
        }

        // Personal number 4711 with PIN 1234 logs in Jana's user and gives her person; a wrong PIN and an unknown
        // number are refused as an unknown login.
        [ServerBaseTests.DbFact]
        public void APersonsUserLogsInByPersonalNumberAndPin()
        {
            Assert.Equal(new[] { "jana|True", "Echo_Error_UserLogLoginError", "Echo_Error_UserLogLoginError" },
                fixture.Worker.LogIn(LoginType.IdPin, "4711|1234", "4711|9999", "4712|1234"));
        }

        // Jana's card with her PIN logs in her user; with a wrong PIN it is refused as an unknown login, and a card
        // whose validity has ended is refused as a card out of its validity.
        [ServerBaseTests.DbFact]
        public void APersonsUserLogsInByCardAndPin()
        {
            Assert.Equal(new[] { "jana|True", "Echo_Error_UserLogLoginError", "Echo_Error_UserLogCardValidityError" },
                fixture.Worker.LogIn(LoginType.Card, "0000012345678|1234", "0000012345678|9999", "0000087654321|1234"));
        }

        public class Fixture : ServiceDomainFixture<Worker>
        {
            public Fixture() : base("_pinlogin", "PersonPinLoginTests", "BRILAVIO.BriroVio.Server.GlobalService", "BRILAVIO.BriroVio.Server.CoreService", "BRILAVIO.BriroVio.Server.BaseService", "BRILAVIO.BriroVio.Server.AccessService") { }
        }

        public class Worker : MarshalByRefObject
        {
            private static readonly Guid admin = SystemUsers.GetSystemUserId(UzivatelTypSystem.SystemovyUzivatel);
            private static readonly Guid osoba = Guid.NewGuid();
            private static bool seeded;

            private static void Proc(string sql, params object[] values)
            {
                BaseDataAccess dataAccess = BaseDataAccess.DataAccess;
                System.Data.Common.DbCommand command = dataAccess.CreateCommandText(sql);
                for (int i = 0; i < values.Length; i += 2)
                    dataAccess.CreateParameter(command, (string)values[i], values[i + 1]);
                dataAccess.ExecuteNonQuery(command);
            }

            /// <summary>
            /// Jana Malá (personal number 4711, PIN 1234) with her user jana, her card 0000012345678 and a card
            /// 0000087654321 valid until yesterday, stored by the schema's insert procedures (once).
            /// </summary>
            private static void Seed()
            {
                if (seeded)
                    return;
                seeded = true;
                Guid uzivatel = Guid.NewGuid();
                Proc("CALL proc_OsobaInsert(@id, @zmenil, 'Jana', '', 'Malá', '', '', '', NULL, '', '4711', 0, '1234', NULL, '', '', '', '', '', '', '', '', '', 0, @rv)", "id", osoba, "zmenil", admin);
                Proc("CALL proc_UzivatelInsert(@id, @zmenil, 'Jana Malá', 'jana', '', 0, NULL, NULL, '', NULL, 0, 0, 0, @rv)", "id", uzivatel, "zmenil", admin);
                Proc("INSERT INTO UzivatelOsoba (ID_Uzivatel, ID_Osoba, ID_Zmenil) VALUES (@id, @osoba, @zmenil)", "id", uzivatel, "osoba", osoba, "zmenil", admin);
                Proc("CALL proc_IdentifikatorInsert(@id, @zmenil, '0000012345678', '', '4711', 2, 1, 0, NULL, NULL, 0, @osoba, 0, @rv)", "id", Guid.NewGuid(), "zmenil", admin, "osoba", osoba);
                Proc("CALL proc_IdentifikatorInsert(@id, @zmenil, '0000087654321', '', '4711', 2, 1, 0, NULL, @do, 0, @osoba, 0, @rv)", "id", Guid.NewGuid(), "zmenil", admin, "do", DateTime.Today.AddDays(-1), "osoba", osoba);
            }

            /// <summary>For each "identifier|PIN": the logged-in user's login and whether the person is Jana, or the refusal's text key.</summary>
            public string[] LogIn(LoginType type, params string[] attempts)
            {
                Seed();
                return Array.ConvertAll(attempts, attempt =>
                {
                    try
                    {
                        Guid? idOsoba;
                        string[] parts = attempt.Split('|');
                        return new UzivatelService().LogInUser(new LoginInformation(parts[0], parts[1], type), new UserLogDetail("jana", "pc"), out idOsoba).Login + "|" + (idOsoba == osoba);
                    }
                    catch (UserLogLoginException ex)
                    {
                        return ex.Message;
                    }
                });
            }
        }
    }
}
