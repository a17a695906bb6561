/*
 * Checks that user columns reach agenda items and lists. Two database tests run a Worker in the
 * fixture's domain, where an application server is started and remoting clients are registered.
 * They save a new cost-centre column and read the agenda's items again without a restart: once
 * through the Windows agenda, once as two web page requests. The other tests need no server. They
 * check that a date user column is formatted the same in both lists under cs-CZ, and that
 * binary-serialized break lists are shown as times.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Runtime.Remoting;
using System.Runtime.Serialization.Formatters.Binary;
using System.Threading;
using System.Web;
using BRILAVIO.BriroVio.Client.Attendance;
using BRILAVIO.BriroVio.Client.AttendanceWin;
using BRILAVIO.BriroVio.Client.Core;
using BRILAVIO.BriroVio.Client.CoreWin;
using BRILAVIO.BriroVio.Client.Global;
using BRILAVIO.BriroVio.Client.GlobalWin;
using BRILAVIO.BriroVio.Server.AppServer;
using BRILAVIO.BriroVio.Server.CoreService;
using BRILAVIO.BriroVio.Server.GlobalService;
using Xunit;

namespace BriroVio.Tests
{
    /// <summary>
    /// A new user column on its agenda's records without a restart (both clients), a date user
    /// column in the lists as its form shows it, and the breaks of two attendance lists.
    /// </summary>
    public class UserColumnListTests : IClassFixture<UserColumnListTests.Fixture>
    {
        /// <summary>
        /// The shared fixture keeps one Worker and its domain for all tests of this class.
        /// </summary>
        private readonly Fixture fixture;

        public UserColumnListTests(Fixture fixture)
        {
            this.fixture = fixture;
        }

        [ServerBaseTests.DbFact]
        public void AColumnSavedInTheWindowsClientIsOnItsAgendasItemsAtTheNextOpening()
        {
            // Expects the column to be absent before the save and present on the next reading of
            // the items.
            Assert.Equal("False|True", fixture.Worker.WindowsNextOpening());
        }

        [ServerBaseTests.DbFact]
        public void AColumnSavedMeanwhileIsOnTheSitesNextPageAndItsServicesSaveIt()
        {
            // Expects the column absent on the first page, present on the next one, and present in
            // the services' user columns.
            Assert.Equal("False|True|True", fixture.Worker.WebNextPage());
        }

        [Fact]
        public void BothListsShowADateUserColumnAsItsFormShowsIt()
        {
            // The culture is restored in finally, so cs-CZ does not leak into other tests on this
            // thread.
            CultureInfo culture = Thread.CurrentThread.CurrentCulture;
            Thread.CurrentThread.CurrentCulture = new CultureInfo("cs-CZ");
            try
            {
                ListRecord record = new ListRecord((int)KodAgenda.NakladovyOkruh, Guid.NewGuid(), 0);
                // The stored value uses month-first text. The list must show it day-first, as the
                // form does.
                record.AddColValue("BASE|US_Termin", "03/20/2026 00:00:00");
                // The UserColumnDefinition with a Datetime editor is what makes the lists treat
                // the value as a date.
                AgendaPrvekItem prvek = new AgendaPrvekItem { Alias = "BASE|US_Termin", AliasColumn = "US_Termin", UserColumnDefinition = new UzivatelskySloupecDefinice { EditorType = UzivatelskySloupecEditorType.Datetime } };
                // The same record and item go to the Windows and the web cost-centre agenda, and
                // both must give "20.03.2026".
                Assert.Equal("20.03.2026|20.03.2026", new BRILAVIO.BriroVio.Client.BaseWin.AgendaNakladovyOkruh().GetListRecordValue(record, prvek) + "|"
                    + new BRILAVIO.BriroVio.Client.BaseWeb.AgendaNakladovyOkruh().GetListRecordValue(record, prvek));
            }
            finally
            {
                Thread.CurrentThread.CurrentCulture = culture;
            }
        }

        [Fact]
        public void TemplateItemsAndPlannedShiftsListTheirBreaksAsTimes()
        {
            byte[] prestavky;
            using (MemoryStream ms = new MemoryStream())
            {
                // The breaks are stored as bytes: one fixed break from 12:00 to 12:30, written
                // with BinaryFormatter.
                new BinaryFormatter().Serialize(ms, new List<PevnaPrestavka> { new PevnaPrestavka { Zacatek = new TimeSpan(12, 0, 0), Konec = new TimeSpan(12, 30, 0) } });
                prestavky = ms.ToArray();
            }
            ListRecord record = new ListRecord((int)KodAgenda.PlanovanaSmena, Guid.NewGuid(), 0);
            record.AddColValue("BASE|PevnePrestavky", prestavky);
            // A total of 0 is expected to be shown as "00:00".
            record.AddColValue("BASE|PrestavkyCelkem", 0);
            AgendaPrvekItem pevne = new AgendaPrvekItem { Alias = "BASE|PevnePrestavky", AliasColumn = "PevnePrestavky" };
            // The template item agenda lists the fixed breaks as "12:00 - 12:30;". The planned
            // shift agenda formats the total as a time.
            Assert.Equal("12:00 - 12:30;|00:00", new AgendaPolozkaSablony().GetListRecordValue(record, pevne) + "|"
                + new AgendaPlanovanaSmena().GetListRecordValue(record, new AgendaPrvekItem { Alias = "BASE|PrestavkyCelkem", AliasColumn = "PrestavkyCelkem" }));
        }

        public class Fixture : ServiceDomainFixture<Worker>
        {
            /// <summary>
            /// The arguments are a suffix, the test class name and the server assemblies loaded
            /// into the fixture's domain.
            /// </summary>
            public Fixture() : base("_columnlist", "UserColumnListTests", "BRILAVIO.BriroVio.Server.GlobalService", "BRILAVIO.BriroVio.Server.CoreService",
                "BRILAVIO.BriroVio.Server.BaseService") { }
        }

        /// <summary>Works in the fixture's domain with the server published there; answers in strings.</summary>
        public class Worker : MarshalByRefObject
        {
            private static readonly Guid admin = new Guid("00000000-0000-0000-0000-000000000001");
            /// <summary>
            /// Static per domain, so the server is started and the clients registered only once,
            /// however many tests call Start.
            /// </summary>
            private static bool started;

            /// <summary>The user columns' service of the application server, another process: its cache refresh does not reach the site.</summary>
            private class ServerProcessService : UzivatelskySloupecService
            {
                /// <summary>
                /// An empty AfterOperation leaves out the step that the base service runs after a
                /// save. The web agenda therefore cannot learn of the column through it.
                /// </summary>
                protected override void AfterOperation(MethodType typ) { }
            }

            private static void Start()
            {
                if (started)
                    return;
                started = true;
                // Start(0) does not fix a port. The port in use is read back from kernel.Port for
                // the client URLs.
                AppServerKernel kernel = new AppServerKernel();
                kernel.Start(0);
                foreach (Type client in new[] { typeof(UzivatelClient), typeof(CommonClient), typeof(UzivatelskySloupecClient) })
                    RemotingConfiguration.RegisterWellKnownClientType(client, "tcp://127.0.0.1:" + kernel.Port + "/" + client.Name.Substring(0, client.Name.Length - "Client".Length));
                // Later calls in this domain run as the admin user.
                AppManager.ObjectAM.IdUser = admin;
            }

            private static UzivatelskySloupec Column(string nazev)
            {
                // The record comes from the agenda's GetNewRecord, as the user columns' form would
                // create it. The given name is used as both system and user name.
                UzivatelskySloupec column = (UzivatelskySloupec)new AgendaUzivatelskySloupec().GetNewRecord();
                column.Agenda = (int)KodAgenda.NakladovyOkruh; column.NazevSystem = nazev; column.NazevUzivatel = nazev; column.Poznamka = "";
                return column;
            }

            /// <summary>
            /// The cost centres' items read, a column saved from the user columns' form (its agenda's ExecRecordTry), the
            /// items read again: whether each holds the column.
            /// </summary>
            public string WindowsNextOpening()
            {
                Start();
                BRILAVIO.BriroVio.Client.GlobalWin.Agenda agenda = new BRILAVIO.BriroVio.Client.BaseWin.AgendaNakladovyOkruh();
                // The items are read once before the save, so a later reading has to see the
                // change.
                bool before = agenda.GetItems(false).Exists(item => item.AliasColumn == "US_Win");
                ExecRecordResponse response;
                // The save goes through the agenda's ExecRecordTry, the same path the form uses.
                // The response is not checked.
                new AgendaUzivatelskySloupec().ExecRecordTry(new ExecRecordRequest(Column("Win"), ExecRecordType.Insert, admin), out response);
                // Column("Win") has system name "Win", and the items are searched for alias
                // "US_Win".
                return before + "|" + agenda.GetItems(false).Exists(item => item.AliasColumn == "US_Win");
            }

            /// <summary>
            /// A page of the site reads the cost centres' items and the user columns that its services save; a column is
            /// saved (on the server); the next page: whether the items hold it before and after, and whether the services
            /// save it.
            /// </summary>
            public string WebNextPage()
            {
                BRILAVIO.BriroVio.Client.GlobalWeb.Agenda agenda = new BRILAVIO.BriroVio.Client.BaseWeb.AgendaNakladovyOkruh();
                // Each HttpContext stands for one page request. Setting a new one later starts the
                // "next page".
                HttpContext.Current = new HttpContext(new HttpRequest("", "http://localhost/AgendaPage.aspx", "ida=81"), new HttpResponse(TextWriter.Null));
                bool before = agenda.GetItems(false).Exists(item => item.AliasColumn == "US_Web");
                // The services' user columns are read before the save, so a later reading has to
                // pick up the new column.
                new CommonService().GetUzivatelskeSloupce((int)KodAgenda.NakladovyOkruh);
                ExecRecordResponse response;
                // The save goes through ServerProcessService, so the after-operation step does not
                // run.
                new ServerProcessService().ExecRecord(new ExecRecordRequest(Column("Web"), ExecRecordType.Insert, admin), out response);
                HttpContext.Current = new HttpContext(new HttpRequest("", "http://localhost/EditPage.aspx", "ida=81"), new HttpResponse(TextWriter.Null));
                bool after = agenda.GetItems(false).Exists(item => item.AliasColumn == "US_Web");
                // The context is cleared, so it does not outlive this call.
                HttpContext.Current = null;
                // The third value shows whether the services read the new column again after the
                // save.
                return before + "|" + after + "|" + new CommonService().GetUzivatelskeSloupce((int)KodAgenda.NakladovyOkruh).ContainsKey("US_Web");
            }
        }
    }
}
