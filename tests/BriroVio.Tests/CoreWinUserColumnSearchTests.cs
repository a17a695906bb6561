/*
 * Tests a rights tab given a reloaded user's rights, New in a saved user column's form, four user
 * columns stored on the Role agenda, and list search repeated and by date. Only the New test runs
 * in the test's own domain; the others call the fixture's Worker, which answers in strings or a
 * bool. Worker.Start runs once per domain behind a static flag: it starts an AppServerKernel,
 * registers UzivatelClient and FormManagerClient against it, and sets the system user on
 * AppManager. FourColumns calls the services directly without Start. Both search methods call
 * ListSearchManager's private Searching by reflection while a timer closes modal forms.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Runtime.Remoting;
using System.Windows.Forms;
using System.Xml.Serialization;
using BRILAVIO.BriroVio.Client.Core;
using BRILAVIO.BriroVio.Client.CoreWin;
using BRILAVIO.BriroVio.Client.Global;
using BRILAVIO.BriroVio.Client.GlobalWin;
using BRILAVIO.BriroVio.Client.GlobalWin.Controls;
using BRILAVIO.BriroVio.Server.AppServer;
using BRILAVIO.BriroVio.Server.CoreService;
using BRILAVIO.BriroVio.Server.GlobalService;
using DevExpress.XtraEditors;
using DevExpress.XtraLayout;
using Xunit;

namespace BriroVio.Tests
{
    /// <summary>
    /// Windows Core: a user's rights tab after a save, "Nový" in a saved user column's form, several
    /// user columns on one agenda and a repeated search in a list (services on a fresh database BRIROVIO_TEST_DB +
    /// "_columnsearch"). WinForms needs an X display (xvfb-run).
    /// </summary>
    public class CoreWinUserColumnSearchTests : IClassFixture<CoreWinUserColumnSearchTests.Fixture>
    {
        private readonly Fixture fixture;

        public CoreWinUserColumnSearchTests(Fixture fixture)
        {
            this.fixture = fixture;
        }

        /// <summary>
        /// The check runs in the worker's domain; InheritedAfterReload returns whether every right
        /// item got an inherited value.
        /// </summary>
        [ServerBaseTests.DbFact]
        public void ARightsTabShownWhenItsRecordIsReloadedGetsTheInheritedValues()
        {
            Assert.True(fixture.Worker.InheritedAfterReload());
        }

        [Fact]
        public void NewInTheFormOfASavedUserColumnBindsTheNewRecordAndItsMaxLengthIsStored()
        {
            AgendaUzivatelskySloupec agenda = new AgendaUzivatelskySloupec();
            // A saved record with every field set. Binding it first puts the form in the state of
            // editing an existing column.
            UzivatelskySloupec ulozeny = new UzivatelskySloupec(Guid.NewGuid()) { Agenda = (int)KodAgenda.Role, NazevSystem = "US_Telefon", NazevUzivatel = "Telefon", Poznamka = "" };
            using (Form form = new Form())
            {
                LayoutControl layout = new LayoutControl { Dock = DockStyle.Fill };
                form.Controls.Add(layout);
                // Three edit items, one per column alias, each holding the control the agenda
                // makes for it.
                foreach (string alias in new[] { "NazevUzivatel", "Poznamka", "Definice" })
                {
                    LayoutControlEditItem item = new LayoutControlEditItem(new AgendaPrvekItem { AliasColumn = alias });
                    layout.Root.AddItem(item);
                    item.Control = agenda.GetControl(alias, null);
                }
                form.Show();
                agenda.BindControlsToEditRecord(layout, ulozeny);

                // GetNewRecord gives a fresh record, which is bound to the same layout, as New
                // would do. The length typed next must reach this record, not the saved one.
                UzivatelskySloupec novy = (UzivatelskySloupec)agenda.GetNewRecord();
                agenda.BindControlsToEditRecord(layout, novy);
                // The editor is looked up again after the rebinding, by name anywhere in the form.
                SpinEdit maxLength = (SpinEdit)form.Controls.Find("speText_MaxLength", true)[0];
                maxLength.Focus();
                maxLength.MaskBox.Text = "12";

                // The length is read back from the new record's Definice XML, not from the editor.
                Assert.Equal(12, ((UzivatelskySloupecDefinice)new XmlSerializer(typeof(UzivatelskySloupecDefinice)).Deserialize(new StringReader(novy.Definice))).TextMaxLength);
            }
        }

        /// <summary>
        /// FourColumns returns the number of Role columns that carry a definition, then a colon,
        /// then the four values read back from a stored role.
        /// </summary>
        [ServerBaseTests.DbFact]
        public void FourUserColumnsOnOneAgendaAreStoredAndARecordKeepsAValueInEach()
        {
            // four columns of 4000 characters: more than a row of the role table and its history holds as varchar
            Assert.Equal("4:a,b,c,d", fixture.Worker.FourColumns());
        }

        /// <summary>
        /// Each search starts after the focused row, so the three calls focus handles 5, 22 and 27
        /// in turn.
        /// </summary>
        [ServerBaseTests.DbFact]
        public void SearchAgainFindsTheNextHitsAfterTheFocusedOne()
        {
            // "LogOut" in rows 5, 22 and 27 of 30, searched three times from the first row
            Assert.Equal("5,22,27", fixture.Worker.SearchThreeTimes());
        }

        [ServerBaseTests.DbFact]
        public void ADateOnlySearchUnderAMonthFirstCultureFindsTheDay()
        {
            // 14 March 2026 15:30 in row 13 of 30 days, searched as 14 March 08:00 (date only) under en-US
            Assert.Equal("13", fixture.Worker.SearchADateUnderEnUs());
        }

        public class Fixture : ServiceDomainFixture<Worker>
        {
            /// <summary>
            /// Same fixture base as the other domain tests, with its own database suffix
            /// _columnsearch.
            /// </summary>
            public Fixture() : base("_columnsearch", "CoreWinUserColumnSearchTests", "BRILAVIO.BriroVio.Server.GlobalService", "BRILAVIO.BriroVio.Server.CoreService") { }
        }

        /// <summary>
        /// Works in the fixture's domain and answers in strings.
        /// </summary>
        public class Worker : MarshalByRefObject
        {
            /// <summary>
            /// The system user's id: the acting user of the service calls and the user that Start
            /// puts on AppManager.
            /// </summary>
            private static readonly Guid admin = SystemUsers.GetSystemUserId(UzivatelTypSystem.SystemovyUzivatel);

            /// <summary>
            /// The rights pack of a reloaded user (as after "Uložit") handed to the rights tab that is shown already.
            /// </summary>
            public bool InheritedAfterReload()
            {
                // Start runs before any control is built; after the first call it returns at once.
                Start();
                Uzivatel uzivatel = new Uzivatel(SystemUsers.GetSystemUserId(UzivatelTypSystem.ImpExp));
                // Both packs have the user as ParentRecord. The rights pack is empty when it is
                // handed to the control.
                uzivatel.AddEmbeddedDataPack(new RoleDataPack { ParentRecord = uzivatel });
                AgendaPravoDataPack prava = new AgendaPravoDataPack { ParentRecord = uzivatel };
                uzivatel.AddEmbeddedDataPack(prava);
                AgendaPravoControl control = new AgendaPravoControl();
                using (Form form = new Form())
                {
                    LayoutControl layout = new LayoutControl { Dock = DockStyle.Fill };
                    form.Controls.Add(layout);
                    LayoutControlEditItem item = new LayoutControlEditItem(new AgendaPrvekItem { AliasColumn = "AgendaPravo" }) { Control = control };
                    control.LayoutItem = item;
                    layout.Root.AddItem(item);
                    // The form is shown first, so the control is already on screen when the pack
                    // arrives, as on a tab that was shown before the reload.
                    form.Show();

                    // Setting EmbeddedControl hands the pack to the shown control. The result is
                    // then read from the control's Data as a list of AgendaPravoItem.
                    new AgendaPravoDataPackClient { DataPack = prava }.EmbeddedControl = control;
                    // Items that are not rights are skipped; the answer is true when each right
                    // item has OptionInherit set.
                    return ((List<AgendaPravoItem>)control.Data).Where(p => p.IsPravo).All(p => p.OptionInherit.HasValue);
                }
            }

            public string SearchThreeTimes()
            {
                Start();
                ListControlGrid grid = new ListControlGrid();
                // One visible string column, BASE|Operace, whose field name the condition below
                // searches.
                grid.Items = new List<AgendaPrvekItem> { new AgendaPrvekItem { Alias = "BASE|Operace", AliasColumn = "Operace", IsColumn = true, Visible = true, Type = (int)BRILAVIO.BriroVio.Client.BaseObjects.Enums.EAttrTyp.STRING } };
                // Thirty journal records with LogOut at indexes 5, 22 and 27 and Update elsewhere;
                // the expected row handles are these indexes.
                grid.DataSource = Enumerable.Range(0, 30).Select(i =>
                {
                    ListRecord record = new ListRecord((int)KodAgenda.Zurnal, Guid.NewGuid(), null);
                    record.AddColValue("BASE|Operace", i == 5 || i == 22 || i == 27 ? "LogOut" : "Update");
                    return record;
                }).ToList();
                ListSearchManager manager = new ListSearchManager(grid);
                // Searching is private, so it is taken by reflection. If it is renamed, GetMethod
                // returns null and Invoke throws.
                MethodInfo searching = typeof(ListSearchManager).GetMethod("Searching", BindingFlags.NonPublic | BindingFlags.Instance);
                // The value is lower case while the data reads LogOut, so these hits need a match
                // that ignores case. With SearchDirection true the hits come in rising order.
                ListSearchCondition condition = new ListSearchCondition { Name = "BASE|Operace", FieldName = "BASE|Operace", Type = DevExpress.Data.UnboundColumnType.String, Value = "logout", SearchDirection = true };
                // a not-found message is closed, so a search that misses ends
                Timer close = new Timer { Interval = 500 };
                // Every 500 ms, closes each modal form. The list is copied first because closing a
                // form changes Application.OpenForms.
                close.Tick += delegate { foreach (Form form in Application.OpenForms.Cast<Form>().Where(f => f.Modal).ToList()) form.Close(); };
                close.Start();
                List<int> hits = new List<int>();
                // The same condition is reused, and each call starts from the row the previous one
                // focused.
                for (int i = 0; i < 3; i++)
                {
                    searching.Invoke(manager, new object[] { condition });
                    hits.Add(grid.FocusedRowHandle);
                }
                // Disposing the timer also stops its ticks.
                close.Dispose();
                return string.Join(",", hits);
            }

            public string SearchADateUnderEnUs()
            {
                Start();
                // The thread culture is saved, set to en-US, where DateTime.ToString writes the
                // month first, and restored in finally.
                System.Globalization.CultureInfo culture = System.Threading.Thread.CurrentThread.CurrentCulture;
                System.Threading.Thread.CurrentThread.CurrentCulture = new System.Globalization.CultureInfo("en-US");
                try
                {
                    ListControlGrid grid = new ListControlGrid();
                    grid.Items = new List<AgendaPrvekItem> { new AgendaPrvekItem { Alias = "BASE|CasZmeny", AliasColumn = "CasZmeny", IsColumn = true, Visible = true, Type = (int)BRILAVIO.BriroVio.Client.BaseObjects.Enums.EAttrTyp.DATETIME } };
                    grid.DataSource = Enumerable.Range(0, 30).Select(i =>
                    {
                        ListRecord record = new ListRecord((int)KodAgenda.Zurnal, Guid.NewGuid(), null);
                        // Row i holds 1 March 2026 15:30 plus i days, so 14 March falls in row 13.
                        record.AddColValue("BASE|CasZmeny", new DateTime(2026, 3, 1, 15, 30, 0).AddDays(i));
                        return record;
                    }).ToList();
                    ListSearchManager manager = new ListSearchManager(grid);
                    // the value as the search dialog writes it: its date editor's value as text
                    ListSearchCondition condition = new ListSearchCondition { Name = "BASE|CasZmeny", FieldName = "BASE|CasZmeny", Type = DevExpress.Data.UnboundColumnType.DateTime, Value = new DateTime(2026, 3, 14, 8, 0, 0).ToString(), DateOnly = true, SearchDirection = true };
                    // a not-found message is closed, so a search that misses ends
                    using (Timer close = new Timer { Interval = 500 })
                    {
                        close.Tick += delegate { foreach (Form form in Application.OpenForms.Cast<Form>().Where(f => f.Modal).ToList()) form.Close(); };
                        close.Start();
                        // A single search from the first row; a hit focuses row 13.
                        typeof(ListSearchManager).GetMethod("Searching", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(manager, new object[] { condition });
                    }
                    return grid.FocusedRowHandle.ToString();
                }
                finally
                {
                    System.Threading.Thread.CurrentThread.CurrentCulture = culture;
                }
            }

            /// <summary>
            /// Static, so it holds for the whole application domain: one kernel per worker domain,
            /// shared by the worker's methods.
            /// </summary>
            private static bool started;

            private static void Start()
            {
                if (started)
                    return;
                started = true;
                // The kernel is never stopped here, so it stays up as long as the domain.
                AppServerKernel kernel = new AppServerKernel();
                kernel.Start(0);
                // Each endpoint is the client type's name without "Client": UzivatelClient goes to
                // /Uzivatel and FormManagerClient to /FormManager.
                foreach (Type client in new[] { typeof(UzivatelClient), typeof(FormManagerClient) })
                    RemotingConfiguration.RegisterWellKnownClientType(client, "tcp://127.0.0.1:" + kernel.Port + "/" + client.Name.Substring(0, client.Name.Length - "Client".Length));
                // The system user's id goes into AppManager.ObjectAM.IdUser once, together with
                // the kernel start.
                AppManager.ObjectAM.IdUser = admin;
            }

            public string FourColumns()
            {
                UzivatelskySloupecService sloupecService = new UzivatelskySloupecService();
                StringWriter definice = new StringWriter();
                // One definition serves all four columns: a text editor limited to 4000
                // characters, serialized once and reused as the same string.
                new XmlSerializer(typeof(UzivatelskySloupecDefinice)).Serialize(definice, new UzivatelskySloupecDefinice { EditorType = UzivatelskySloupecEditorType.Text, TextMaxLength = 4000 });
                // Columns A to D are inserted with these system names, and the role below
                // addresses them as US_A to US_D.
                foreach (string nazev in new[] { "A", "B", "C", "D" })
                {
                    ExecRecordResponse response;
                    sloupecService.ExecRecord(new ExecRecordRequest(new UzivatelskySloupec(Guid.NewGuid()) { Agenda = (int)KodAgenda.Role, NazevSystem = nazev, NazevUzivatel = nazev, Definice = definice.ToString(), Poznamka = "" }, ExecRecordType.Insert, admin), out response);
                }
                // Counts the Role agenda columns that carry a user column definition; a fresh
                // database gives 4.
                int polozky = new CommonService().GetAgendaSloupecAll((int)KodAgenda.Role, admin).Count(i => i.UserColumnDefinition != null);

                RoleService roleService = new RoleService();
                Role role = new Role(Guid.NewGuid()) { Nazev = "Sklad", Poznamka = "" };
                ExecRecordResponse ulozeno;
                // The role is inserted without values, then reloaded by id before the four values
                // are set and stored by an Update.
                roleService.ExecRecord(new ExecRecordRequest(role, ExecRecordType.Insert, admin), out ulozeno);
                role = roleService.Get(role.IdRecord, admin, false);
                role.SetUserColValue("US_A", "a");
                role.SetUserColValue("US_B", "b");
                role.SetUserColValue("US_C", "c");
                role.SetUserColValue("US_D", "d");
                roleService.ExecRecord(new ExecRecordRequest(role, ExecRecordType.Update, admin), out ulozeno);
                // The role is reloaded again so the values read back are the stored ones, not the
                // ones set in memory.
                role = roleService.Get(role.IdRecord, admin, false);
                // The answer is the count, a colon and the four values in order, for example
                // "4:a,b,c,d".
                return polozky + ":" + string.Join(",", new[] { "US_A", "US_B", "US_C", "US_D" }.Select(n => role.GetUserColValue(n)));
            }
        }
    }
}
