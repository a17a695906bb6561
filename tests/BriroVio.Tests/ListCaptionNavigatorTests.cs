/*
 * Tests four things a user reads in lists and the navigator. These are a web list column's header,
 * the captions of the employee list's records, the question asked when one employee's passages
 * were changed and the list moves on, and the navigator's recently opened group cut to the user's
 * count. The database tests run in a Worker inside the fixture's domain. Start runs once per
 * domain: it starts the application server there, points the client proxies at it, sets the user
 * and inserts two persons, whom EmployeeCaptions and SwitchQuestion then use. RecentlyOpened works
 * through the services alone.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using System.Runtime.Remoting;
using System.Windows.Forms;
using BRILAVIO.BriroVio.Client.Attendance;
using BRILAVIO.BriroVio.Client.AttendanceWin;
using BRILAVIO.BriroVio.Client.Core;
using BRILAVIO.BriroVio.Client.Global;
using BRILAVIO.BriroVio.Client.GlobalWin;
using BRILAVIO.BriroVio.Server.AppServer;
using BRILAVIO.BriroVio.Server.BaseDbObjects;
using BRILAVIO.BriroVio.Server.GlobalService;
using Xunit;

namespace BriroVio.Tests
{
    /// <summary>
    /// A web list column's header, a loaded list record's caption, the passages' save question naming the edited person, and
    /// the navigator's recently opened agendas cut to the user's setting (services on a fresh database
    /// BRIROVIO_TEST_DB + "_lists").
    /// </summary>
    public class ListCaptionNavigatorTests : IClassFixture<ListCaptionNavigatorTests.Fixture>
    {
        private readonly Fixture fixture;

        public ListCaptionNavigatorTests(Fixture fixture)
        {
            this.fixture = fixture;
        }

        [Fact]
        public void AWebListColumnWithoutATextIsHeadedByItsColumnNameAsInTheWindowsList()
        {
            // a zone's column: its text where the web resources hold one, else the column's name (not its key)
            Assert.Equal("Cas zmeny", BRILAVIO.BriroVio.Client.GlobalWeb.AgendaPrvekItemExtension.GetCaption(
                new AgendaPrvekItem { Agenda = (int)KodAgenda.Zona, Alias = "BASE|CasZmeny", AliasColumn = "CasZmeny", IsColumn = true }));
            // Antipassback comes back unchanged as its column name, while CasZmeny above gets a
            // text that differs from its name.
            Assert.Equal("Antipassback", BRILAVIO.BriroVio.Client.GlobalWeb.AgendaPrvekItemExtension.GetCaption(
                new AgendaPrvekItem { Agenda = (int)KodAgenda.Zona, Alias = "BASE|Antipassback", AliasColumn = "Antipassback", IsColumn = true }));
        }

        [ServerBaseTests.DbFact]
        public void EachRecordOfTheEmployeeListIsCaptionedWithItsPersonsName()
        {
            // Each caption is the surname followed by the first name of a person inserted by
            // Start.
            Assert.Equal("Novák Jan,Svoboda Petr", fixture.Worker.EmployeeCaptions());
        }

        [ServerBaseTests.DbFact]
        public void OnSwitchingEmployeeThePassagesQuestionNamesTheEmployeeWhosePassagesWereChanged()
        {
            // The question names the employee being left, not the one switched to.
            Assert.Equal("Průchody osoby Novák Jan byly změněny. Uložit změny?", fixture.Worker.SwitchQuestion());
        }

        [ServerBaseTests.DbFact]
        public void TheRecentlyOpenedGroupHoldsOnlyTheNewestAgendasUpToTheUsersCount()
        {
            // four opened, the setting at 2: the two opened last; at 10 all four
            Assert.Equal(new[] { "L26,L4", "L2,L26,L4,L5" }, fixture.Worker.RecentlyOpened());
        }

        public class Fixture : ServiceDomainFixture<Worker>
        {
            /// <summary>
            /// The services of these assemblies run on the "_lists" database in the fixture's
            /// domain.
            /// </summary>
            public Fixture() : base("_lists", "ListCaptionNavigatorTests", "BRILAVIO.BriroVio.Server.GlobalService", "BRILAVIO.BriroVio.Server.CoreService",
                "BRILAVIO.BriroVio.Server.BaseService", "BRILAVIO.BriroVio.Server.AttendanceService") { }
        }

        /// <summary>Works in the fixture's domain; answers in strings.</summary>
        public class Worker : MarshalByRefObject
        {
            private static readonly Guid admin = new Guid("00000000-0000-0000-0000-000000000001");
            /// <summary>
            /// New ids for each domain, used both for the inserted rows and to select the employees
            /// later.
            /// </summary>
            private static readonly Guid novak = Guid.NewGuid(), svoboda = Guid.NewGuid();
            /// <summary>
            /// Set once the server has started, and its being non-null is what makes Start return
            /// early.
            /// </summary>
            private static string mask;

            /// <summary>The application server in this domain, the clients pointed at it, and two persons.</summary>
            private static void Start()
            {
                // Start runs once per domain, so a second test neither starts another server nor
                // inserts the persons again.
                if (mask != null)
                    return;
                AppServerKernel kernel = new AppServerKernel();
                // Port 0 lets the server pick its port, which is read back on the next line.
                kernel.Start(0);
                mask = "tcp://127.0.0.1:" + kernel.Port + "/{0}";
                // Each client type is published at the URL of its name without "Client".
                foreach (Type client in new[] { typeof(UzivatelClient), typeof(CommonClient), typeof(RecordClient), typeof(NavigatorClient), typeof(ConfigManagerClient),
                    typeof(FormManagerClient), typeof(UzivatelskySloupecClient), typeof(ZamestnanecClient), typeof(AttendanceCommonClient) })
                    RemotingConfiguration.RegisterWellKnownClientType(client, string.Format(mask, client.Name.Substring(0, client.Name.Length - "Client".Length)));
                AppManager.ObjectAM.IdUser = admin;
                // Novák Jan and Svoboda Petr, with the first name then the surname in each array.
                foreach (KeyValuePair<Guid, string[]> osoba in new Dictionary<Guid, string[]> { { novak, new[] { "Jan", "Novák" } }, { svoboda, new[] { "Petr", "Svoboda" } } })
                {
                    BaseDataAccess data = BaseDataAccess.DataAccess;
                    // Only the id, the names, the changing user and the change time get values;
                    // the other columns get empty text or 0.
                    var command = data.CreateCommandText(@"INSERT INTO Osoba (ID_Osoba, Jmeno, Poznamka, Prijmeni, PrijmeniRodne, TitulPred, TitulZa, RodneCislo, OsobniCislo, Pohlavi, PIN,
CisloUctu, KodBanky, VariabilniSymbol, SpecifickySymbol, Ulice, Obec, PSC, CisloPopisne, Stat, ID_Zmenil, CasZmeny) VALUES (@id, @jmeno, '', @prijmeni, '', '', '', '', '', 0, '', '', '', '', '', '', '', '', '', '', @admin, NOW(3))");
                    data.CreateParameter(command, "id", osoba.Key);
                    data.CreateParameter(command, "jmeno", osoba.Value[0]);
                    data.CreateParameter(command, "prijmeni", osoba.Value[1]);
                    data.CreateParameter(command, "admin", admin);
                    data.ExecuteNonQuery(command);
                }
            }

            /// <summary>The captions of the records that the employee list loads.</summary>
            public string EmployeeCaptions()
            {
                Start();
                string dialog;
                bool cancel;
                LicenceCheckResultTests.Worker.MainWindow("admin", out dialog, out cancel);
                AgendaZamestnanec agenda = new AgendaZamestnanec();
                using (frmList form = agenda.GetFormList(agenda, ListFormShowState.None, (string)null))
                {
                    object[] args = { new RecordClient(), true, Guid.NewGuid(), 0 };
                    // GetData is private, so it is invoked by reflection, and the records it
                    // returns carry the captions checked.
                    List<ListRecord> records = (List<ListRecord>)typeof(frmList).GetMethod("GetData", BindingFlags.Instance | BindingFlags.NonPublic).Invoke(form, args);
                    // Sorted so the answer doesn't depend on the order of loading.
                    return string.Join(",", records.Select(r => r.Caption).OrderBy(c => c));
                }
            }

            /// <summary>
            /// The passages' question when the list moves from one employee, whose passages were changed, to another
            /// (answered No by a timer).
            /// </summary>
            public string SwitchQuestion()
            {
                Start();
                var period = new BRILAVIO.Controls.DevExpr.DatePeriod(new DateTime(2026, 12, 1), new DateTime(2026, 12, 31));
                var type = BRILAVIO.Controls.DevExpr.XtraBars.Ribbon.DatePeriodSelectedType.Mesic;
                DochazkaDataManager manager = new DochazkaDataManager();
                // The first SetObdobi opens Novák's period, and marking his passages changed makes
                // the next switch ask before leaving.
                manager.SetObdobi(novak, "Novák Jan", period, type, false);
                manager.IsPruchodyChanged = true;
                string message = null;
                // A Windows Forms timer ticks through the message loop, which the modal question
                // box keeps running while SetObdobi waits on it.
                using (Timer timer = new Timer { Interval = 200 })
                {
                    timer.Tick += delegate
                    {
                        // Before the box shows, a tick finds no visible form and waits for the
                        // next tick, 200 ms later.
                        Form box = Application.OpenForms.Cast<Form>().FirstOrDefault(f => f.Visible);
                        if (box == null)
                            return;
                        FieldInfo text = box.GetType().GetField("msgbox_text", BindingFlags.Instance | BindingFlags.NonPublic);
                        // The question's text is read from the box's private msgbox_text field
                        // where its type has one, and otherwise from the form's title.
                        message = text == null ? box.Text : (string)text.GetValue(box);
                        // Answering No closes the box so that SetObdobi can return.
                        box.DialogResult = DialogResult.No;
                        box.Close();
                    };
                    timer.Start();
                    manager.SetObdobi(svoboda, "Svoboda Petr", period, type, false);
                }
                // Null if no box was ever shown.
                return message;
            }

            /// <summary>
            /// The recently opened group's agenda items as the navigator service gives them, with the setting at 2
            /// and at 10.
            /// </summary>
            public string[] RecentlyOpened()
            {
                NavigatorService service = new NavigatorService();
                DateTime time = new DateTime(2026, 12, 1, 8, 0, 0);
                Navigator navigator = service.Get(admin);
                foreach (KodAgenda agenda in new[] { KodAgenda.Uzivatel, KodAgenda.Role, KodAgenda.Osoba, KodAgenda.Cinnost })
                {
                    // The times come out as Uzivatel 8:10, Role 7:40, Osoba 7:50 and Cinnost 8:00,
                    // so Role's step back makes the order by time differ from the order of adding.
                    time = time.AddMinutes(agenda == KodAgenda.Role ? -30 : 10);
                    // Each item is of type Last, the type the recently opened group is filtered by
                    // below.
                    navigator.Items.Add(new NavigatorItem("X" + (int)agenda, null, null, admin, (int)agenda, null, 103, NavigatorItemViewType.List, agenda.ToString(), 5, false, 0, time, 1, NavigatorItemType.Last, false));
                }
                // Saved so that the later Get calls read the items back through the service.
                service.Save(admin, navigator);
                // The ids are sorted ordinally, so L26 comes before L4.
                Func<string> last = () => string.Join(",", service.Get(admin).Items.Where(i => i.Type == NavigatorItemType.Last).Select(i => i.Id).OrderBy(id => id, StringComparer.Ordinal));

                CommonService common = new CommonService();
                UserConfig config = common.GetUserConfig(admin);
                // Count 2 keeps the navigator config already stored, and the newest two items are
                // Uzivatel at 8:10 and Cinnost at 8:00.
                common.SetUserConfig(new UserConfig { NavigatorAgendaLastCount = 2, NavigatorConfig = config == null ? null : config.NavigatorConfig }, admin);
                string cut = last();
                // With the count at 10, above the four items, none is cut.
                common.SetUserConfig(new UserConfig { NavigatorAgendaLastCount = 10 }, admin);
                return new[] { cut, last() };
            }
        }
    }
}
