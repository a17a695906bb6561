/*
 * Runs the Core user, role, journal and configuration services against a real MariaDB database set
 * up by the fixture. Each test calls one method of the nested Worker, which runs the whole
 * scenario inside the fixture's domain and returns only strings. Every check is therefore a single
 * Assert.Equal on text built from result codes, names and flags joined with colons and commas. All
 * writes go through ExecRecord as the seeded system user. The scenarios share one database, so
 * each creates its own records under fresh Guids and does not rely on rows another scenario left
 * behind.
 */
using System;
using System.Collections.Generic;
using System.Data.Common;
using System.Linq;
using BRILAVIO.BriroVio.Client.Core;
using BRILAVIO.BriroVio.Client.Global;
using BRILAVIO.BriroVio.Server.BaseDbObjects;
using BRILAVIO.BriroVio.Server.CoreService;
using BRILAVIO.BriroVio.Server.GlobalService;
using Xunit;

namespace BriroVio.Tests
{
    /// <summary>
    /// The Core services (021) on the schema they create in a fresh MariaDB database (BRIROVIO_TEST_DB + "_core").
    /// </summary>
    public class CoreServiceTests : IClassFixture<CoreServiceTests.Fixture>
    {
        private readonly Fixture fixture;

        public CoreServiceTests(Fixture fixture)
        {
            this.fixture = fixture;
        }

        [ServerBaseTests.DbFact]
        public void LoginAcceptsTheSeededUserAndRefusesWrongPasswordEmptyLoginAndBlockedUser()
        {
            // The four entries follow Worker.Logins. The seeded admin with an empty password
            // answers with its name. The wrong password and the empty login both throw the login
            // error, and the seeded impexp user throws the validity error; for each exception its
            // message is what lands in the array.
            Assert.Equal(new[] { "Systémový uživatel", "Echo_Error_UserLogLoginError", "Echo_Error_UserLogLoginError", "Echo_Error_UserLogValidityError" },
                fixture.Worker.Logins());
        }

        [ServerBaseTests.DbFact]
        public void UserIsUpdatedDeletedWithHistoryAndInsertRestoreAndDuplicateAreRefused()
        {
            // The order follows the steps of Worker.UserLifeCycle. Codes are the int values of the
            // result enums, built the same way by R and Worker.Exec, so renumbering an enum moves
            // both sides together.
            Assert.Equal(new[]
            {
                R(ExecRecordResult.LicenceRestriction),     // no licence: a new user is refused
                R(ExecRecordResult.OK), "Jan Novák",        // update keeps the password
                R(ExecRecordResult.Troubles),               // another user's login
                R(ExecRecordResult.OK), "True",             // delete
                "Jan:0,Jan Novák:0,Jan Novák:1",            // history with the storno row
                "License param exceeded",                   // restore is an insert too
                (int)ExecRestoreRecordResult.OK + ":Správci:" + (int)ExecRestoreRecordResult.CannotShowRestoredRecord_CurrentRecord
            }, fixture.Worker.UserLifeCycle());
        }

        [ServerBaseTests.DbFact]
        public void DeleteWritesAJournalRowWhoseRestoreBringsTheRecordBack()
        {
            // the deleted role's journal row: its agenda and name; the restore brings it back and is journalled too
            Assert.Equal("5:Vrátní:Vrátní:1,3,4", fixture.Worker.JournalRestore());
        }

        [ServerBaseTests.DbFact]
        public void KonfiguracePackSavedWithTheUserAndTheGlobalConfigurationIsReadBack()
        {
            // Each half is an update code, then the skin and one setting read back after a reload:
            // the user's sort is 2 and the global language is 0.
            Assert.Equal("0:Skin A:2,0:Skin B:0", fixture.Worker.KonfiguraceSave());
        }

        /// <summary>
        /// Turns a result into the same number text that Worker.Exec returns, so expected and
        /// actual values compare as strings.
        /// </summary>
        private static string R(ExecRecordResult result)
        {
            return ((int)result).ToString();
        }

        public class Fixture : ServiceDomainFixture<Worker>
        {
            /// <summary>
            /// Builds the fixture on the database suffix "_core" and passes this class's name and
            /// the two server service namespaces.
            /// </summary>
            public Fixture() : base("_core", "CoreServiceTests", "BRILAVIO.BriroVio.Server.GlobalService", "BRILAVIO.BriroVio.Server.CoreService") { }
        }

        /// <summary>
        /// Works in the fixture's domain and answers in strings.
        /// </summary>
        public class Worker : MarshalByRefObject
        {
            /// <summary>
            /// Session details passed to every login; one instance serves all calls.
            /// </summary>
            private static readonly UserLogDetail detail = new UserLogDetail("test", "localhost");
            /// <summary>
            /// Id of the seeded system user. Every request below acts as this user, and its
            /// configuration is the one KonfiguraceSave writes.
            /// </summary>
            private static readonly Guid admin = SystemUsers.GetSystemUserId(UzivatelTypSystem.SystemovyUzivatel);

            /// <summary>
            /// Returns the user's Jmeno when the login succeeds and the exception's message when it
            /// throws UserLogLoginException. Any other exception escapes and fails the test.
            /// </summary>
            private static string Login(string login, string password)
            {
                Guid? idOsoba;
                try
                {
                    return new UzivatelService().LogInUser(new LoginInformation(login, null, password), detail, out idOsoba).Jmeno;
                }
                catch (UserLogLoginException ex)
                {
                    return ex.Message;
                }
            }

            public string[] Logins()
            {
                // This order fixes the expected array: admin with its empty password, admin with a
                // wrong one, an empty login, then the impexp user.
                return new[] { Login("admin", ""), Login("admin", "x"), Login("", ""), Login("impexp", "") };
            }

            /// <summary>
            /// Sends one record through a service's ExecRecord as admin and returns the numeric
            /// result. The delegate lets the user and role services share this helper.
            /// </summary>
            private static string Exec(EditRecordClientExec exec, BRILAVIO.BriroVio.Client.BaseObjects.EditRecord record, ExecRecordType type)
            {
                ExecRecordResponse response;
                exec(new ExecRecordRequest(record, type, admin), out response);
                return ((int)response.ExecResult).ToString();
            }

            private delegate void EditRecordClientExec(ExecRecordRequest request, out ExecRecordResponse response);

            public string[] UserLifeCycle()
            {
                List<string> result = new List<string>();
                UzivatelService service = new UzivatelService();
                BaseDataAccess dataAccess = BaseDataAccess.DataAccess;

                Uzivatel novy = new Uzivatel(Guid.NewGuid()) { Jmeno = "Jan", Login = "novak", Password = "heslo" };
                // The first entry: inserting through the service is refused for lack of a licence,
                // so the user does not exist after this line.
                result.Add(Exec(service.ExecRecord, novy, ExecRecordType.Insert));

                // the user comes in through its procedure (the service refuses it without a licence)
                DbCommand command = dataAccess.CreateCommandProc("proc_UzivatelInsert");
                dataAccess.CreateParameterReturn(command);
                // Parameters are given as name, value pairs: the loop reads even slots as names
                // and odd slots as values, so an odd count would read past the end. The password
                // goes in already hashed by CreatePassHash, which is what lets the later login
                // with "heslo" succeed.
                object[] values = { "ID_Uzivatel", novy.IdRecord, "ID_Zmenil", admin, "Jmeno", "Jan", "Login", "novak", "Password", new CommonService().CreatePassHash("heslo"),
                    "Overovani_NT", false, "PlatnostOd", null, "PlatnostDo", null, "Poznamka", "", "SystemTyp", null, "AutoLogin", false, "Blokace", false };
                for (int i = 0; i < values.Length; i += 2)
                    dataAccess.CreateParameter(command, (string)values[i], values[i + 1]);
                dataAccess.ExecuteProcedure(command);

                Uzivatel uzivatel = service.Get(novy.IdRecord, admin, false);
                uzivatel.Jmeno = "Jan Novák";
                // Only the name is changed; the login that follows, with the original password,
                // shows the stored hash survived the update and answers with the new name.
                result.Add(Exec(service.ExecRecord, uzivatel, ExecRecordType.Update));
                result.Add(Login("novak", "heslo"));

                Uzivatel duplicita = service.Get(novy.IdRecord, admin, false);
                duplicita.Login = "admin";
                // A second copy of the user, given the admin's login, is refused as a duplicate
                // and nothing is saved, so the delete below still finds the record.
                result.Add(Exec(service.ExecRecord, duplicita, ExecRecordType.Update));

                result.Add(Exec(service.ExecRecord, service.Get(novy.IdRecord, admin, false), ExecRecordType.Delete));
                // After the delete the service finds nothing, which gives "True".
                result.Add((service.Get(novy.IdRecord, admin, false) == null).ToString());

                // Reads the history straight from HistUzivatel as one name:Storno pair per change,
                // in time order. Insert, update and delete give three pairs, and only the last one
                // is marked.
                command = dataAccess.CreateCommandText("SELECT GROUP_CONCAT(Jmeno, ':', Storno ORDER BY CasZmeny) FROM HistUzivatel WHERE ID_Uzivatel = @id");
                dataAccess.CreateParameter(command, "id", novy.IdRecord);
                result.Add(dataAccess.ExecuteScalar<string>(command));

                ExecRestoreRecordResult restoreResult;
                List<string> subItems;
                // Restoring the user counts as an insert against the licence. The refusal comes as
                // an exception, and its message is stored instead of a code.
                try
                {
                    service.RestoreRecord(novy.IdRecord, admin, out restoreResult, out subItems);
                    result.Add(((int)restoreResult).ToString());
                }
                catch (Exception ex)
                {
                    result.Add(ex.Message);
                }

                // a role (no licence limit) comes back from its history, a live one is not restored
                RoleService roleService = new RoleService();
                Role role = new Role(Guid.NewGuid()) { Nazev = "Správci" };
                Exec(roleService.ExecRecord, role, ExecRecordType.Insert);
                // The role's own insert and delete results are not recorded; only the restores are
                // checked.
                Exec(roleService.ExecRecord, roleService.Get(role.IdRecord, admin, false), ExecRecordType.Delete);
                roleService.RestoreRecord(role.IdRecord, admin, out restoreResult, out subItems);
                // Reading the name after the first restore proves the row is back.
                string restored = (int)restoreResult + ":" + roleService.Get(role.IdRecord, admin, false).Nazev;
                // A second restore of the now live role gives a different result code instead of
                // restoring it again.
                roleService.RestoreRecord(role.IdRecord, admin, out restoreResult, out subItems);
                result.Add(restored + ":" + (int)restoreResult);
                return result.ToArray();
            }

            /// <summary>
            /// The "Konfigurace" pack (as the edit form sends it) of the admin user and of the global configuration.
            /// </summary>
            public string KonfiguraceSave()
            {
                UzivatelService uzivatelService = new UzivatelService();
                Uzivatel uzivatel = uzivatelService.Get(admin, admin, false);
                // The sort is set through its INT property and read back through the enum property
                // cast to int, so the expected 2 checks both ends of the same setting.
                UserConfig config = new UserConfig { Skin = "Skin A", NavigatorAgendaLastSortINT = 2 };
                // ParentRecord ties the pack to the record whose update saves it.
                uzivatel.AddEmbeddedDataPack(new KonfiguraceDataPack { ParentRecord = uzivatel, Data = config });
                string result = Exec(uzivatelService.ExecRecord, uzivatel, ExecRecordType.Update);
                // Reloaded from the service instead of reusing the local object, so the values
                // must have made the round trip through the database.
                config = uzivatelService.GetUserConfig(uzivatelService.Get(admin, admin, false));
                result += ":" + config.Skin + ":" + (int)config.NavigatorAgendaLastSort;

                GlobalniKonfiguraceService globalService = new GlobalniKonfiguraceService();
                // Nothing here inserts this row, so the Get below relies on it already existing in
                // the fresh schema.
                Guid idGlobalni = new Guid("11111111-1111-1111-1111-111111111111");
                GlobalniKonfigurace globalni = globalService.Get(idGlobalni, admin, false);
                // Language 0 likewise goes in through LanguageINT and is read back through
                // Language.
                config = new UserConfig { Skin = "Skin B", LanguageINT = 0 };
                globalni.AddEmbeddedDataPack(new KonfiguraceDataPack { ParentRecord = globalni, Data = config });
                result += "," + Exec(globalService.ExecRecord, globalni, ExecRecordType.Update);
                config = globalService.GetUserConfig(globalService.Get(idGlobalni, admin, false));
                return result + ":" + config.Skin + ":" + (int)config.Language;
            }

            public string JournalRestore()
            {
                RoleService roleService = new RoleService();
                Role role = new Role(Guid.NewGuid()) { Nazev = "Vrátní" };
                Exec(roleService.ExecRecord, role, ExecRecordType.Insert);
                // Insert, then delete, so the journal holds a delete entry for this role.
                Exec(roleService.ExecRecord, roleService.Get(role.IdRecord, admin, false), ExecRecordType.Delete);

                // as the journal's edit form: the deleted record of the entry's agenda is restored
                Zurnal smazani = new ZurnalService().GetRecords(null).Single(z => z.IdZaznam == role.IdRecord && z.Operace == 3);
                ExecRestoreRecordResult restoreResult;
                List<string> subItems;
                // Restores by the journal entry's record id, as the journal form does, not by the
                // local role object. Single above fails if the delete was journalled more than
                // once.
                roleService.RestoreRecord(smazani.IdZaznam, admin, out restoreResult, out subItems);
                // The journal is read again after the restore so the restore's row is counted. The
                // role's operation codes are listed in ascending order: one each for the insert,
                // the delete (3) and the restore.
                return smazani.Oblast + ":" + smazani.PopisZaznam + ":" + roleService.Get(role.IdRecord, admin, false).Nazev + ":"
                    + string.Join(",", new ZurnalService().GetRecords(null).Where(z => z.IdZaznam == role.IdRecord).Select(z => z.Operace).OrderBy(o => o));
            }
        }
    }
}
