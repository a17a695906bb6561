/*
 * Checks the server's mapping of procedure return codes directly, and everything else through real
 * remoting. ServerFixture.Register, called at the top of each remoting test, first creates a
 * separate application domain whose config file names the database. It then starts the application
 * server kernel there through ServerWorker and registers this domain's client types at that port.
 * After that every client the tests create is a transparent proxy to the server object of the same
 * name, and all tests share one server and database. ServerWorker also runs the object delete
 * right check in that domain on a database of its own. Dispose unloads the domain and deletes the
 * temporary config file.
 */
using System;
using System.Collections.Generic;
using System.Data.Common;
using System.IO;
using System.Linq;
using System.Runtime.Remoting;
using BRILAVIO.BriroVio.Client.Core;
using BRILAVIO.BriroVio.Client.Global;
using BRILAVIO.BriroVio.Server.AppServer;
using BRILAVIO.BriroVio.Server.BaseDbObjects;
using BRILAVIO.BriroVio.Server.GlobalService;
using Xunit;

namespace BriroVio.Tests
{
    /// <summary>
    /// GlobalService and the application server: the return codes of EditOperations, and over remoting against
    /// a server started in its own domain on a free loopback port (DB from BRIROVIO_TEST_DB): the licence
    /// answer without a licence, the login, and the form manager's layouts, print reports and window settings;
    /// the object delete right on a database of its own.
    /// </summary>
    public class GlobalServiceTests : IClassFixture<GlobalServiceTests.ServerFixture>
    {
        /// <summary>
        /// Created once for the class by xUnit; Register makes the server start only on first use.
        /// </summary>
        private readonly ServerFixture server;

        public GlobalServiceTests(ServerFixture server)
        {
            this.server = server;
        }

        [Fact]
        public void ProcedureCodesGiveTheExecResults()
        {
            // GetExecResult maps a procedure's return code to a result; a code it does not map,
            // such as 1205, gives null.
            Assert.Equal(ExecRecordResult.OK, EditOperations.GetExecResult(0));
            Assert.Equal(ExecRecordResult.RecordChanged, EditOperations.GetExecResult(-1));
            Assert.Equal(ExecRecordResult.RecordDeleted, EditOperations.GetExecResult(-2));
            Assert.Equal(ExecRecordResult.OptionRecord, EditOperations.GetExecResult(-100));
            Assert.Equal(ExecRecordResult.DbConsistence, EditOperations.GetExecResult(547));
            Assert.Equal(ExecRecordResult.Duplicity, EditOperations.GetExecResult(2627));
            Assert.Null(EditOperations.GetExecResult(1205));
        }

        [Fact]
        public void WithoutStoredLicenceTheServerAnswersDemo()
        {
            server.Register();
            List<string> outOfLimitParams;
            CommonClient client = new CommonClient();
            // IsTransparentProxy shows Register redirected the client type, so the calls below
            // really go to the server.
            Assert.True(RemotingServices.IsTransparentProxy(client));
            // With no licence stored the check answers LicenceNotAvailable and lists nothing out
            // of limit, while the licensed agendas still contain "4".
            Assert.Equal(LicenceExecResult.LicenceNotAvailable, client.LicenceCheck(out outOfLimitParams));
            Assert.Empty(outOfLimitParams);
            Assert.Contains("4", client.GetLicencedAgendy());
        }

        [Fact]
        public void LoginOverRemotingChecksThePassword()
        {
            server.Register();
            UserLogDetail detail = new UserLogDetail("test", "localhost");
            Guid? idOsoba;

            // On the fresh database admin has an empty password; a wrong password or an empty
            // login both throw UserLogLoginException.
            Uzivatel admin = new UzivatelClient().LogInUser(new LoginInformation("admin", null, ""), detail, out idOsoba);
            Assert.Equal("admin", admin.Login);
            Assert.Throws<UserLogLoginException>(() => new UzivatelClient().LogInUser(new LoginInformation("admin", null, "wrong"), detail, out idOsoba));
            Assert.Throws<UserLogLoginException>(() => new UzivatelClient().LogInUser(new LoginInformation("", null, ""), detail, out idOsoba));
            Assert.Contains(new UzivatelClient().GetRecords(null), u => u.Login == "admin");
        }

        [Fact]
        public void UserPasswordConfigAndLicenceUpdateThroughCommon()
        {
            server.Register();
            Guid? idOsoba;
            Guid idAdmin = new UzivatelClient().LogInUser(new LoginInformation("admin", null, ""), new UserLogDetail("test", "localhost"), out idOsoba).IdRecord;
            CommonClient client = new CommonClient();

            // A change needs the current password. "wrong" fails. "" succeeds and sets "new". ""
            // then fails because it is no longer current. "new" restores the empty password, so
            // later tests can still log in with "".
            Assert.False(client.UserPasswordChange(idAdmin, "wrong", "new"));
            Assert.True(client.UserPasswordChange(idAdmin, "", "new"));
            Assert.False(client.UserPasswordChange(idAdmin, "", "other"));
            Assert.True(client.UserPasswordChange(idAdmin, "new", ""));

            // GridPageSize 42 is written for admin and read back through the same user.
            UserConfig config = new UserConfig();
            config.GridPageSize = 42;
            client.SetUserConfig(config, idAdmin);
            Assert.Equal(42, client.GetUserConfig(idAdmin).GridPageSize);

            List<string> outOfLimitParams;
            // The key "123-456" with OnlyXml gives RequestError and a bare License element gives
            // Corrupted; neither stores a licence, so the check still answers LicenceNotAvailable.
            Assert.Equal(LicenceExecResult.RequestError, client.LicenceUpdate(idAdmin, "123-456", LicenceDownlodType.OnlyXml, out outOfLimitParams));
            Assert.Equal(LicenceExecResult.Corrupted, client.LicenceUpdate(idAdmin, "<License/>", LicenceDownlodType.LicAsXmlString, out outOfLimitParams));
            Assert.Equal(LicenceExecResult.LicenceNotAvailable, client.LicenceCheck(out outOfLimitParams));
            // The update request string must contain the key it was built for.
            Assert.Contains("123-456", client.LicenceUpdateRequestString("123-456"));
        }

        [Fact]
        public void RecordListReadsTheAgendaViewAndItsHistory()
        {
            server.Register();
            Guid? idOsoba;
            Guid idAdmin = new UzivatelClient().LogInUser(new LoginInformation("admin", null, ""), new UserLogDetail("test", "localhost"), out idOsoba).IdRecord;
            RecordClient client = new RecordClient();
            // One column: agenda 4, join alias BASE, column Login; its values come back under the
            // key "BASE|Login".
            List<Column> columns = new List<Column> { new Column(4, "BASE", "Login", 0, 2, null) };
            int count, rest;

            // The filter text limits the list to admin, so count is 1 and the single row is
            // admin's.
            List<ListRecord> list = client.GetList(true, Guid.NewGuid(), 4, columns, "Login = 'admin'", idAdmin, null, out count);
            Assert.Equal(1, count);
            Assert.Equal(idAdmin, list[0].IdRecord);
            Assert.Equal("admin", list[0].GetColValue("BASE|Login"));

            // Two calls share one thread id: the one with true returns rows, and the following one
            // with false on that id returns null.
            Guid threadId = Guid.NewGuid();
            Assert.NotEmpty(client.GetList(true, threadId, 4, columns, null, idAdmin, idAdmin, null, out count));
            Assert.Null(client.GetList(false, threadId, 4, columns, null, idAdmin, idAdmin, null, out rest));
            // GetListRecords reads the listed ids again with the same columns, giving admin's row
            // once more.
            List<ListRecord> history = client.GetListRecords(4, columns, list.ConvertAll(r => r.IdRecord), false);
            Assert.Equal("admin", Assert.Single(history).GetColValue("BASE|Login"));
        }

        [Fact]
        public void UsersListWithItsListItemsGivesItsRows()
        {
            server.Register();
            Guid? idOsoba;
            Guid idAdmin = new UzivatelClient().LogInUser(new LoginInformation("admin", null, ""), new UserLogDetail("test", "localhost"), out idOsoba).IdRecord;
            // Only items shown in the present list and loaded with data become query columns.
            List<AgendaPrvekItem> items = new CommonClient().GetAgendaSloupecAll((int)KodAgenda.Uzivatel, idAdmin).FindAll(f => f.ShowInPresentList && f.LoadData);
            List<Column> columns = items.ConvertAll(f => new Column(f.Agenda, f.AliasJoin, f.AliasColumn, f.SortIndex, f.SortOrder, f.UserColumnDefinition));
            int count;
            List<ListRecord> list = new RecordClient().GetList(true, Guid.NewGuid(), (int)KodAgenda.Uzivatel, columns, null, idAdmin, null, out count);
            // the grids read a value under the item's column name and build the column from the item's type
            AgendaPrvekItem login = items.Find(f => f.AliasColumn == "Login");
            Assert.Equal("admin", list.Find(r => r.IdRecord == idAdmin).GetColValue(login.Alias));
            // Login, Blokace and CasZmeny must have item types 2, 3 and 5.
            Assert.Equal(new int?[] { 2, 3, 5 }, new[] { "Login", "Blokace", "CasZmeny" }.Select(a => items.Find(f => f.AliasColumn == a).Type));
            // PasswordCheck is left out by the filter above, since it is not shown in the present
            // list.
            Assert.DoesNotContain(items, f => f.AliasColumn == "PasswordCheck");
        }

        [Fact]
        public void ConfigItemsAndNavigatorOfAUser()
        {
            server.Register();
            Guid idUser = Guid.NewGuid();
            ConfigManagerClient config = new ConfigManagerClient();
            // Port and State are stored first. A second call with State alone sets it to false and
            // leaves Port at COM3, so SetConfigItems updates by Identifier rather than replacing
            // the user's whole set.
            config.SetConfigItems(new List<ConfigItem> { new ConfigItem("Port", "COM3"), new ConfigItem("State", true) }, idUser);
            ConfigItem state = new ConfigItem("State", false);
            config.SetConfigItems(new List<ConfigItem> { state }, idUser);
            List<ConfigItem> items = config.GetConfigItems(idUser);
            Assert.Equal("COM3", items.Find(i => i.Identifier == "Port").ItemValue);
            Assert.False(items.Find(i => i.Identifier == "State").ItemValueBOOL);

            Guid? idOsoba;
            Guid idAdmin = new UzivatelClient().LogInUser(new LoginInformation("admin", null, ""), new UserLogDetail("test", "localhost"), out idOsoba).IdRecord;
            UserConfig userConfig = new UserConfig();
            userConfig.NavigatorConfig = "layout";
            // Config and NavigLayout are stored through the user config; the navigator's Config
            // must come from it, and saving the navigator must leave NavigLayout as it was.
            userConfig.NavigLayout = "d2Vi";
            new CommonClient().SetUserConfig(userConfig, idAdmin);
            // Clearing the last section first means Get returns no item of type Last.
            new NavigatorClient().ClearLastSection(idAdmin);
            Navigator navigator = new NavigatorClient().Get(idAdmin);
            Assert.Equal("layout", navigator.Config);
            new NavigatorClient().Save(idAdmin, navigator);
            Assert.Equal("d2Vi", new CommonClient().GetUserConfig(idAdmin).NavigLayout);
            Assert.DoesNotContain(navigator.Items, i => i.Type == NavigatorItemType.Last);
        }

        [Fact]
        public void NavigatorGivesItsGroupsAndTheUsersAgendaWithItsColumns()
        {
            server.Register();
            // A user id with no stored data still gets the navigator; its first three groups must
            // be 101, 102 and 103.
            Navigator navigator = new NavigatorClient().Get(Guid.NewGuid());
            Assert.Equal(new[] { 101, 102, 103 }, navigator.Groups.ConvertAll(g => g.IdGroup).GetRange(0, 3));
            // The users agenda must appear once in a group below 100 with no parent, and once in
            // group 101 under a group-view item.
            NavigatorItem users = Assert.Single(navigator.Items, i => i.IdAgenda == (int)KodAgenda.Uzivatel && i.IdGroup < 100);
            Assert.Null(users.IdParent);
            Assert.Contains(navigator.Groups, g => g.IdGroup == users.IdGroup);
            NavigatorItem inAgendy = Assert.Single(navigator.Items, i => i.IdAgenda == (int)KodAgenda.Uzivatel && i.IdGroup == 101);
            Assert.Contains(navigator.Items, i => i.Id == inAgendy.IdParent && i.ViewType == NavigatorItemViewType.Group);

            // With Guid.Empty as the user the column set still comes back: Login is a column,
            // sRole is an item but not a column, PasswordCheck is hidden from the present list.
            List<AgendaPrvekItem> columns = new CommonClient().GetAgendaSloupecAll((int)KodAgenda.Uzivatel, Guid.Empty);
            Assert.Contains(columns, c => c.Alias == "BASE|Login" && c.IsColumn);
            Assert.Contains(columns, c => c.Alias == "sRole" && !c.IsColumn);
            Assert.Contains(columns, c => c.Alias == "BASE|PasswordCheck" && !c.ShowInPresentList);
        }

        [Fact]
        public void ObjectDeleteRightIsTheProcedureResultAndFreeWithoutOne()
        {
            server.Register();
            Guid idUzivatel = Guid.NewGuid(), zakazano = Guid.NewGuid(), povoleno = Guid.NewGuid();
            // Expected false for the object stored with OptionDelete false, true for the one
            // stored with true, and true for an object with no stored row.
            Assert.Equal(new[] { false, true, true }, server.Worker.HasPravoObjektDelete(idUzivatel, zakazano, povoleno, Guid.NewGuid()));
        }

        [Fact]
        public void LayoutsAreSavedOverwrittenAndDeletedOnlyByTheirAuthor()
        {
            server.Register();
            FormManagerClient client = new FormManagerClient();
            Guid autor = Guid.NewGuid(), jiny = Guid.NewGuid();
            // A layout of agenda 4 named "Pohled" by autor with value {1}; Guid.Empty as the
            // second argument saves it as new.
            ListOrEditLayoutItem item = new ListOrEditLayoutItem(Guid.NewGuid(), 4, true, false, "Pohled", false, false, autor, new byte[] { 1 });

            Assert.Equal(ExecListOrEditLayoutResult.Ok, client.SaveListOrEditLayoutItem(item, Guid.Empty));
            // A second layout with the same name for the same author and Guid.Empty gives
            // AlreadyExists, and only the first is listed.
            Assert.Equal(ExecListOrEditLayoutResult.AlreadyExists, client.SaveListOrEditLayoutItem(new ListOrEditLayoutItem(Guid.NewGuid(), 4, true, false, "Pohled", false, null, autor, null), Guid.Empty));
            ListOrEditLayoutItem saved = Assert.Single(client.GetListOrEditLayoutItems(4, true, false, autor));
            // The author's only layout is the author's basic one.
            Assert.True(saved.IsBasicForUser(autor));
            // The other user sees nothing yet, and the same author sees nothing when the first
            // flag is false.
            Assert.Empty(client.GetListOrEditLayoutItems(4, true, false, jiny));
            Assert.Empty(client.GetListOrEditLayoutItems(4, false, false, autor));

            ListOrEditLayoutItem cizi = new ListOrEditLayoutItem(Guid.NewGuid(), 4, true, false, "Pohled", true, null, jiny, new byte[] { 9 });
            // An overwrite of the author's layout by the other user gives ForbiddenEditing and a
            // delete by them gives ExecNotEditable, so the value stays {1}.
            Assert.Equal(ExecListOrEditLayoutResult.ForbiddenEditing, client.SaveListOrEditLayoutItem(cizi, item.IdLayout));
            Assert.Equal(ExecListOrEditLayoutResult.ExecNotEditable, client.DeleteListOrEditLayoutItem(item.IdLayout, jiny));
            Assert.Equal(new byte[] { 1 }, client.GetListOrEditLayoutValue(item.IdLayout));

            // The author's overwrite has true in the sixth argument and value {2}; after it the
            // other user lists that same layout id, and the author can delete it.
            Assert.Equal(ExecListOrEditLayoutResult.Ok, client.SaveListOrEditLayoutItem(new ListOrEditLayoutItem(Guid.NewGuid(), 4, true, false, "Pohled", true, null, autor, new byte[] { 2 }), item.IdLayout));
            Assert.Equal(new byte[] { 2 }, client.GetListOrEditLayoutValue(item.IdLayout));
            Assert.Equal(item.IdLayout, Assert.Single(client.GetListOrEditLayoutItems(4, true, false, jiny)).IdLayout);
            Assert.Equal(ExecListOrEditLayoutResult.Exec, client.DeleteListOrEditLayoutItem(item.IdLayout, autor));
            Assert.Empty(client.GetListOrEditLayoutItems(4, true, false, autor));
        }

        [Fact]
        public void PrintItemsAreThePrintReportsOfTheAgenda()
        {
            server.Register();
            Guid? idOsoba;
            Guid idAdmin = new UzivatelClient().LogInUser(new LoginInformation("admin", null, ""), new UserLogDetail("test", "localhost"), out idOsoba).IdRecord;
            // A random agenda code of 1000 or more, so the only print report found is the one
            // inserted here.
            int agenda = new Random().Next(1000, int.MaxValue);
            TiskovaSestava sestava = new TiskovaSestava(Guid.NewGuid()) { Nazev = "Sestava", Agenda = agenda, Definice = new byte[] { 7, 8 } };
            ExecRecordResponse response;
            new TiskovaSestavaClient().ExecRecord(new ExecRecordRequest(sestava, ExecRecordType.Insert, idAdmin), out response);
            Assert.Equal(ExecRecordResult.OK, response.ExecResult);

            FormManagerClient client = new FormManagerClient();
            PrintItem item = Assert.Single(client.GetListPrintItems(agenda, idAdmin));
            Assert.Equal("Sestava", item.Name);
            // The report's definition bytes come back by its IdTiskovaSestava.
            Assert.Equal(new byte[] { 7, 8 }, client.GetListPrintValue(item.IdTiskovaSestava));
        }

        [Fact]
        public void ThePrintDialogPrintsTheWholeListUnlessTheSelectionIsChosen()
        {
            server.Register();
            using (BRILAVIO.BriroVio.Client.GlobalWin.frmDialogListPrint dialog = new BRILAVIO.BriroVio.Client.GlobalWin.frmDialogListPrint())
            {
                // The dialog is created but never shown; it starts by printing the whole list, and
                // choosing the second radio option switches it to the selection.
                Assert.False(dialog.PrintSelectionOnly);
                ((DevExpress.XtraEditors.RadioGroup)dialog.Controls.Find("rdgChoice", true)[0]).SelectedIndex = 1;
                Assert.True(dialog.PrintSelectionOnly);
            }
        }

        [Fact]
        public void DialogLayoutsAndFormOptionsOfAUser()
        {
            server.Register();
            FormManagerClient client = new FormManagerClient();
            Guid idUser = Guid.NewGuid();
            // Two saves under the same user and name replace the value, so {3} is read; a name
            // never saved gives null.
            client.SaveDialogLayoutItems(new List<DialogLayoutItem> { new DialogLayoutItem(idUser, "Main", new byte[] { 1 }) });
            client.SaveDialogLayoutItems(new List<DialogLayoutItem> { new DialogLayoutItem(idUser, "Main", new byte[] { 3 }) });
            Assert.Equal(new byte[] { 3 }, client.GetDialogLayoutItem(idUser, "Main").Value);
            Assert.Null(client.GetDialogLayoutItem(idUser, "Other"));

            // After the form name: window state 2, then x 10, y 20, width 300 and height 400, read
            // back as Location and Size.
            client.SetFormOptions(new List<FormOption> { new FormOption("frmList", 2, 10, 20, 300, 400) }, idUser);
            FormOption option = client.GetFormOption("frmList", idUser);
            Assert.Equal(2, option.WindowStateBase);
            Assert.Equal(new System.Drawing.Rectangle(10, 20, 300, 400), new System.Drawing.Rectangle(option.Location, option.Size));
            // After clearing, the form option is gone and GetFormOption gives null.
            client.ClearFormOptions(idUser);
            Assert.Null(client.GetFormOption("frmList", idUser));
        }

        /// <summary>
        /// Starts the application server's kernel inside the server domain and gives its port.
        /// </summary>
        public class ServerWorker : MarshalByRefObject
        {
            /// <summary>
            /// Runs in the server domain, so the kernel reads that domain's config file; port 0
            /// takes a free port, returned to the caller.
            /// </summary>
            public int Start()
            {
                AppServerKernel kernel = new AppServerKernel();
                kernel.Start(0);
                return kernel.Port;
            }

            /// <summary>
            /// EditOperations.HasPravoObjektDelete on its own database (BRIROVIO_TEST_DB + "_objektpravo"), whose
            /// proc_ObjektPravoApply stands in for BaseService's: it gives the OptionDelete stored for user and object.
            /// </summary>
            public bool[] HasPravoObjektDelete(Guid idUzivatel, Guid zakazano, Guid povoleno, Guid bezPrava)
            {
                // The connection string comes from this domain's default data access; the suffix
                // on the database name gives a separate database, so the procedure created here
                // touches nothing in the shared one.
                MySqlConnector.MySqlConnectionStringBuilder builder = new MySqlConnector.MySqlConnectionStringBuilder(BaseDataAccess.DataAccess.Configuration.ConnectionString);
                string database = builder.Database;
                builder.Database += "_objektpravo";
                // The new database is created over the default connection, since a connection to
                // it cannot open before it exists.
                BaseDataAccess.DataAccess.ExecuteNonQuery("CREATE DATABASE IF NOT EXISTS " + builder.Database);
                // This data access is handed to EditOperations below, so HasPravoObjektDelete runs
                // against the new database.
                BaseDataAccess dataAccess = new BRILAVIO.BriroVio.Server.MariaDb.DataAccess("Default", builder.ConnectionString);
                dataAccess.ExecuteNonQuery("CREATE TABLE IF NOT EXISTS Pravo (ID_Uzivatel char(36) NOT NULL, ID_Objekt char(36) NOT NULL, OptionDelete BOOLEAN NOT NULL)");
                // CREATE OR REPLACE sets the procedure on every run. It returns the OptionDelete
                // stored for the given user and object, or no row at all.
                dataAccess.ExecuteNonQuery(@"CREATE OR REPLACE PROCEDURE proc_ObjektPravoApply(IN qIdUzivatel char(36), IN qIdObjekt char(36))
SELECT p.ID_Objekt, p.OptionDelete FROM Pravo p WHERE p.ID_Uzivatel = qIdUzivatel AND p.ID_Objekt = qIdObjekt");
                // The ids come fresh from the caller, so rows left by earlier runs never match;
                // zakazano is stored with false and povoleno with true.
                foreach (Guid id in new[] { zakazano, povoleno })
                {
                    DbCommand command = dataAccess.CreateCommandText("INSERT INTO Pravo (ID_Uzivatel, ID_Objekt, OptionDelete) VALUES (@u, @o, @d)");
                    dataAccess.CreateParameter(command, "u", idUzivatel);
                    dataAccess.CreateParameter(command, "o", id);
                    dataAccess.CreateParameter(command, "d", id == povoleno);
                    dataAccess.ExecuteNonQuery(command);
                }
                EditOperations operations = new EditOperations(dataAccess);
                // The third id has no row, so the procedure returns nothing and the right comes
                // out true.
                return new[] { operations.HasPravoObjektDelete(idUzivatel, zakazano), operations.HasPravoObjektDelete(idUzivatel, povoleno), operations.HasPravoObjektDelete(idUzivatel, bezPrava) };
            }
        }

        public class ServerFixture : IDisposable
        {
            private AppDomain domain;
            private string configFile;
            /// <summary>
            /// mask also marks the server as started: non-null means Register already ran and
            /// returns at once.
            /// </summary>
            private string mask;

            public ServerWorker Worker { get; private set; }

            /// <summary>
            /// Starts the server in its own domain (its config names the database) once, and points the
            /// Global and Core clients of this domain at it.
            /// </summary>
            public void Register()
            {
                if (mask != null)
                {
                    return;
                }
                string connectionString = Environment.GetEnvironmentVariable("BRIROVIO_TEST_DB");
                // GuidFormat=Char36 is appended unless the string already sets a GuidFormat, so
                // Guids map to char(36) columns like the one used in HasPravoObjektDelete.
                if (connectionString.IndexOf("GuidFormat", StringComparison.OrdinalIgnoreCase) < 0)
                    connectionString += ";GuidFormat=Char36";
                // A temporary config for the server domain: the MariaDb data access assembly and
                // both service assemblies, with the connection string XML-escaped because it sits
                // in an attribute.
                configFile = Path.GetTempFileName();
                File.WriteAllText(configFile, string.Format(@"<?xml version=""1.0"" encoding=""utf-8""?>
<configuration>
  <configSections>
    <section name=""dataAccess"" type=""BRILAVIO.BriroVio.Server.BaseDbObjects.ConfigDataAccessSection, BRILAVIO.BriroVio.Server.BaseDbObjects"" />
  </configSections>
  <dataAccess>
    <instances>
      <add key=""Default"" connectionString=""{0}"" dbAssembly=""BRILAVIO.BriroVio.Server.MariaDb.dll"" autoCreateDb=""true"">
        <add assembly=""BRILAVIO.BriroVio.Server.GlobalService"" />
        <add assembly=""BRILAVIO.BriroVio.Server.CoreService"" />
      </add>
    </instances>
  </dataAccess>
</configuration>", System.Security.SecurityElement.Escape(connectionString)));
                // The same base directory loads the same assemblies, while the domain reads its
                // own configuration file.
                domain = AppDomain.CreateDomain("GlobalServiceTests", null, new AppDomainSetup
                {
                    ApplicationBase = AppDomain.CurrentDomain.BaseDirectory,
                    ConfigurationFile = configFile
                });
                // The worker is created inside the new domain and reached through a proxy, so
                // Start runs the kernel there.
                Worker = (ServerWorker)domain.CreateInstanceAndUnwrap(typeof(ServerWorker).Assembly.FullName, typeof(ServerWorker).FullName);
                mask = "tcp://127.0.0.1:" + Worker.Start() + "/{0}";
                // Each client type is bound to the server object of the same name on the started
                // port, so constructing it in this domain yields a proxy.
                RemotingConfiguration.RegisterWellKnownClientType(typeof(CommonClient), string.Format(mask, "Common"));
                RemotingConfiguration.RegisterWellKnownClientType(typeof(UzivatelClient), string.Format(mask, "Uzivatel"));
                RemotingConfiguration.RegisterWellKnownClientType(typeof(RecordClient), string.Format(mask, "Record"));
                RemotingConfiguration.RegisterWellKnownClientType(typeof(NavigatorClient), string.Format(mask, "Navigator"));
                RemotingConfiguration.RegisterWellKnownClientType(typeof(ConfigManagerClient), string.Format(mask, "ConfigManager"));
                RemotingConfiguration.RegisterWellKnownClientType(typeof(FormManagerClient), string.Format(mask, "FormManager"));
                RemotingConfiguration.RegisterWellKnownClientType(typeof(TiskovaSestavaClient), string.Format(mask, "TiskovaSestava"));
            }

            public void Dispose()
            {
                // Unloading the domain ends the server running in it; the config file is deleted
                // only after that.
                if (domain != null)
                    AppDomain.Unload(domain);
                if (configFile != null)
                    File.Delete(configFile);
            }
        }
    }
}
