/*
 * Drives the project's WinForms editors the way the edit form hosts them, and reads a user's
 * resulting rights from the rights dialog. TabWith and DefinicePage build the layout controls by
 * hand, and Find locates editors by name anywhere below a parent. The rights test runs in the
 * fixture's Worker, a MarshalByRefObject that returns strings. It first stores one right through
 * UzivatelService. It then starts an AppServerKernel and registers UzivatelClient against it.
 * Finally it builds two frmDialogAgendaPravoReal dialogs and reads their trees before the kernel
 * is stopped.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Runtime.Remoting;
using System.Windows.Forms;
using BRILAVIO.BriroVio.Client.Core;
using BRILAVIO.BriroVio.Client.CoreWin;
using BRILAVIO.BriroVio.Client.Global;
using BRILAVIO.BriroVio.Client.GlobalWin;
using BRILAVIO.BriroVio.Client.GlobalWin.Controls;
using BRILAVIO.BriroVio.Server.AppServer;
using BRILAVIO.BriroVio.Server.CoreService;
using DevExpress.XtraEditors;
using DevExpress.XtraLayout;
using DevExpress.XtraTreeList.Nodes;
using Xunit;

namespace BriroVio.Tests
{
    /// <summary>
    /// Windows Core: the configuration tab, a user column's lengths and a cleared number field, each
    /// through the project's own controls as the edit form joins them, and a user's resulting rights (services on a
    /// fresh database BRIROVIO_TEST_DB + "_coreforms"). WinForms needs an X display (xvfb-run).
    /// </summary>
    public class CoreWinFormControlsTests : IClassFixture<CoreWinFormControlsTests.Fixture>
    {
        private readonly Fixture fixture;

        public CoreWinFormControlsTests(Fixture fixture)
        {
            this.fixture = fixture;
        }

        /// <summary>
        /// Finds recursively. An empty result makes [0] throw IndexOutOfRangeException, and a
        /// control of another type fails the cast.
        /// </summary>
        private static T Find<T>(Control parent, string name) where T : Control
        {
            return (T)parent.Controls.Find(name, true)[0];
        }

        /// <summary>The edit form's tab group: a first page, then the embedded control's page (as frmEdit.InitEmbeddedControl).</summary>
        private static TabbedControlGroup TabWith(Form form, EmbeddedControl embedded)
        {
            LayoutControl layout = new LayoutControl { Dock = DockStyle.Fill };
            form.Controls.Add(layout);
            TabbedControlGroup tabs = new TabbedControlGroup();
            // The blank first page puts the embedded page at index 1, so the control stays hidden
            // until that tab is selected.
            tabs.TabPages.Add(new LayoutControlGroup());
            LayoutEmbeddedControlGroup page = new LayoutEmbeddedControlGroup(embedded);
            tabs.TabPages.Add(page);
            layout.Root.AddItem(tabs);
            // The item and the control point at each other: the item's Control is the embedded
            // control, and the control's LayoutItem is the item.
            LayoutControlEditItem edit = new LayoutControlEditItem(new AgendaPrvekItem { AliasColumn = embedded.PrvekAlias });
            edit.Control = embedded;
            embedded.LayoutItem = edit;
            page.AddItem(edit);
            return tabs;
        }

        [Fact]
        public void TheConfigurationTabGetsItsDataWhenShownAndTakesAnEdit()
        {
            UserConfig config = new UserConfig { BehaviourESC = true, NavigatorAgendaLastCount = 7, BehaviourOneAgendaMulti = true };
            KonfiguraceControl control = new KonfiguraceControl();
            // as EmbeddedDataPackClient: the data is loaded when the tab is shown
            control.OnShow += delegate { control.Data = config; };
            using (Form form = new Form())
            {
                TabbedControlGroup tabs = TabWith(form, control);
                // The form is shown before the tab is selected, so selecting index 1 brings the
                // control into view and raises OnShow.
                form.Show();
                tabs.SelectedTabPageIndex = 1;
                CheckEdit esc = Find<CheckEdit>(control, "cheBehaviourESC");
                SpinEdit count = Find<SpinEdit>(control, "speNavigatorAgendaLastCount");
                CheckEdit multi = Find<CheckEdit>(control, "cheBehaviourOneAgendaMulti");

                // The editors show the values that the OnShow handler loaded.
                Assert.True(esc.Checked);
                Assert.Equal(7m, count.Value);
                Assert.True(multi.Checked);
                // Changing an editor writes straight back into the same UserConfig instance, with
                // no save step.
                esc.Checked = false;
                Assert.False(config.BehaviourESC);
                multi.Checked = false;
                Assert.False(config.BehaviourOneAgendaMulti);
            }
        }

        /// <summary>A user column's definition editor on an edit page, bound to the record by its agenda.</summary>
        private static UzivatelskySloupecDefiniceControl DefinicePage(Form form, UzivatelskySloupec sloupec)
        {
            AgendaUzivatelskySloupec agenda = new AgendaUzivatelskySloupec();
            LayoutControl layout = new LayoutControl { Dock = DockStyle.Fill };
            form.Controls.Add(layout);
            LayoutControlEditItem item = new LayoutControlEditItem(new AgendaPrvekItem { AliasColumn = "Definice" });
            layout.Root.AddItem(item);
            // The agenda supplies the editor for the Definice column; it becomes the layout item's
            // control.
            item.Control = agenda.GetControl("Definice", null);
            // The form is shown before the record is bound, so the editor is already on screen
            // when binding happens.
            form.Show();
            agenda.BindControlsToEditRecord(layout, sloupec);
            return (UzivatelskySloupecDefiniceControl)item.Control;
        }

        /// <summary>
        /// Reads the record's Definice text back as XML, so each check sees what the editor wrote
        /// into the record, not the editor's own value.
        /// </summary>
        private static UzivatelskySloupecDefinice Definice(UzivatelskySloupec sloupec)
        {
            return (UzivatelskySloupecDefinice)new System.Xml.Serialization.XmlSerializer(typeof(UzivatelskySloupecDefinice)).Deserialize(new System.IO.StringReader(sloupec.Definice));
        }

        [Fact]
        public void AUserColumnsMaxLengthTypedInItsEditorReachesTheRecordAndAClearedOneIsEmpty()
        {
            UzivatelskySloupec sloupec = new UzivatelskySloupec(Guid.NewGuid()) { Agenda = (int)KodAgenda.Role, NazevUzivatel = "Telefon" };
            using (Form form = new Form())
            {
                SpinEdit maxLength = Find<SpinEdit>(DefinicePage(form, sloupec), "speText_MaxLength");
                // The text goes into the focused editor's mask box, as typing would put it, rather
                // than through Value.
                maxLength.Focus();
                maxLength.MaskBox.Text = "20";
                Assert.Equal(20, Definice(sloupec).TextMaxLength);

                // Backspace over the number: the field is empty, the length 0 (no limit)
                maxLength.MaskBox.Text = "";
                Assert.Equal(0, Definice(sloupec).TextMaxLength);
                // After the field is cleared, the editor's value is 0, not null.
                Assert.Equal(0m, maxLength.EditValue);
            }
        }

        [Fact]
        public void TheFilterDialogListsTheListsColumnsWhenFirstOpenedAndAChosenOneGoesIntoTheFilter()
        {
            ListControlGrid grid = new ListControlGrid();
            // The column's field name is the item's full Alias, BASE|Login, and that is the name
            // that ends up in the filter string.
            DevExpress.XtraGrid.Columns.GridColumn login = ((DevExpress.XtraGrid.Views.Base.ColumnView)grid.MainView).Columns.AddField("BASE|Login");
            login.Caption = "Login";
            AgendaPrvekItem prvek = new AgendaPrvekItem { Alias = "BASE|Login", ParentAlias = "BASE", AliasColumn = "Login", Visible = true, Agenda = (int)KodAgenda.Uzivatel };
            // The list holds the base item BASE and one visible column item whose ParentAlias is
            // BASE; the grid's FilterControlSource is passed with them.
            using (frmDialogColumns dialog = new frmDialogColumns("Uživatelé", new List<AgendaPrvekItem> { new AgendaPrvekItem { Alias = "BASE", IsBaseItem = true, Visible = true }, prvek },
                grid.FilterControlSource))
            {
                // Single throws unless the filter control holds exactly one ComboBox.
                ComboBox columns = Find<FilterControl>(dialog, "fctFilterControl").Controls.OfType<ComboBox>().Single();

                // the column under its item's tooltip, before the drop-down first opens
                Assert.Equal(new[] { prvek.GetToolTip() }, columns.Items.Cast<object>().Select(c => c.ToString()));
                // Picking the first entry puts the column's field name, in brackets, into the
                // dialog's filter.
                columns.SelectedIndex = 0;
                Assert.Equal("[BASE|Login]", dialog.FilterString);
            }
        }

        /// <summary>
        /// DbFact needs the test database. The three strings are the import user's Role row,
        /// whether a child node keyed "A" + Role + "#1" exists, and the system user's Role row.
        /// </summary>
        [ServerBaseTests.DbFact]
        public void TheResultingRightsShowEachAgendasRightsInTheColumnsOfTheirBitValues()
        {
            // the import user's one stored right (Prohlížet of Role) under Pravo1, the rest empty, the rights no rows of
            // their own; the system user every right given
            Assert.Equal(new[] { "1,,,,,,", "False", "1,1,1,1,1,1,1" }, fixture.Worker.RealRights());
        }

        public class Fixture : ServiceDomainFixture<Worker>
        {
            /// <summary>
            /// Passes the suffix _coreforms and the two service assembly names to
            /// ServiceDomainFixture&lt;Worker&gt;; the tests reach the worker through its Worker
            /// property.
            /// </summary>
            public Fixture() : base("_coreforms", "CoreWinFormControlsTests", "BRILAVIO.BriroVio.Server.GlobalService", "BRILAVIO.BriroVio.Server.CoreService") { }
        }

        /// <summary>
        /// Works in the fixture's domain and answers in strings.
        /// </summary>
        public class Worker : MarshalByRefObject
        {
            /// <summary>
            /// The system user's id. It is the acting user for the service calls and the user of
            /// the second dialog.
            /// </summary>
            private static readonly Guid admin = SystemUsers.GetSystemUserId(UzivatelTypSystem.SystemovyUzivatel);

            /// <summary>The dialog's Role agenda node: its value in each right column, Pravo1 to Pravo64.</summary>
            private static string RoleRights(DevExpress.XtraTreeList.TreeList tree)
            {
                // Agenda nodes are keyed "A" plus the agenda code.
                TreeListNode role = tree.FindNodeByKeyID("A" + (int)KodAgenda.Role);
                // Seven columns are named by bit value, so bits 0 to 6 give Pravo1, Pravo2, Pravo4
                // up to Pravo64. An empty cell converts to an empty string, so a row with only the
                // first right reads "1,,,,,,".
                return string.Join(",", Enumerable.Range(0, 7).Select(bit => Convert.ToString(role.GetValue(tree.Columns["Pravo" + (1 << bit)]))));
            }

            public string[] RealRights()
            {
                Guid impExp = SystemUsers.GetSystemUserId(UzivatelTypSystem.ImpExp);
                UzivatelService service = new UzivatelService();
                Uzivatel uzivatel = service.Get(impExp, admin, false);
                // Single throws unless exactly one right item matches the Role agenda with right
                // type 1.
                AgendaPravoItem prohlizet = service.GetAgendaPravo(uzivatel).Single(p => p.IsPravo && p.IdAgenda == (int)KodAgenda.Role && p.IdPravoTyp == 1);
                // The pack holds only this item with OptionDirect set. The Update below stores it,
                // which gives the single stored right expected under Pravo1.
                prohlizet.OptionDirect = true;
                uzivatel.AddEmbeddedDataPack(new AgendaPravoDataPack { ParentRecord = uzivatel, Data = new List<AgendaPravoItem> { prohlizet } });
                ExecRecordResponse response;
                service.ExecRecord(new ExecRecordRequest(uzivatel, ExecRecordType.Update, admin), out response);

                // The dialogs load through UzivatelClient, so a kernel is started with 0 and the
                // port it reports is read back from Port.
                AppServerKernel kernel = new AppServerKernel();
                kernel.Start(0);
                try
                {
                    // After this registration, new UzivatelClient objects in this domain connect
                    // to the kernel's /Uzivatel endpoint.
                    RemotingConfiguration.RegisterWellKnownClientType(typeof(UzivatelClient), "tcp://127.0.0.1:" + kernel.Port + "/Uzivatel");
                    // Both dialogs are created while the kernel runs, and their trees are read
                    // before the dialogs are disposed and before the kernel stops.
                    using (frmDialogAgendaPravoReal dialog = new frmDialogAgendaPravoReal(new Uzivatel(impExp)))
                    using (frmDialogAgendaPravoReal system = new frmDialogAgendaPravoReal(new Uzivatel(admin)))
                    {
                        DevExpress.XtraTreeList.TreeList tree = (DevExpress.XtraTreeList.TreeList)dialog.Controls.Find("trlAgendaPravo", true)[0];
                        return new[] { RoleRights(tree), (tree.FindNodeByKeyID("A" + (int)KodAgenda.Role + "#1") != null).ToString(),
                            RoleRights((DevExpress.XtraTreeList.TreeList)system.Controls.Find("trlAgendaPravo", true)[0]) };
                    }
                }
                finally
                {
                    // Runs even when creating a dialog or reading a tree throws, so the kernel
                    // does not outlive the method.
                    kernel.Stop();
                }
            }
        }
    }
}
