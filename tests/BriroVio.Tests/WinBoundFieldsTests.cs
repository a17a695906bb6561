/*
 * Drives the Windows client's own edit controls on shown forms and checks that what an editor
 * holds reaches the bound record. Tests that need the database run in the fixture's domain through
 * Worker, whose methods answer in strings that the tests compare. In that domain Start brings up
 * an application server on the local machine once, points the client proxies at it and opens the
 * main window. Each Worker scenario then opens the users' list form. Wait, Pump and LoadThread
 * read the form's private loading state and pump its messages, so loads running off the form's
 * thread can finish and post their results back.
 */
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using BRILAVIO.BriroVio.Client.Global;
using BRILAVIO.BriroVio.Client.ImportExport;
using BRILAVIO.BriroVio.Client.ImportExportWin;
using BRILAVIO.BriroVio.Client.ImportExportModulesWin;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Controls;
using Xunit;

namespace BriroVio.Tests
{
    /// <summary>
    /// The Windows client's bound fields, each through the project's own controls as the
    /// program joins them. WinForms needs an X display (xvfb-run).
    /// </summary>
    public class WinBoundFieldsTests : IClassFixture<WinBoundFieldsTests.Fixture>
    {
        /// <summary>
        /// Shared by all tests of the class; its Worker lives in the fixture's domain.
        /// </summary>
        private readonly Fixture fixture;

        public WinBoundFieldsTests(Fixture fixture)
        {
            this.fixture = fixture;
        }

        /// <summary>
        /// Reads a private instance field by name from the owner's runtime type. An unknown name
        /// makes GetField return null, so the call fails with a NullReferenceException, and a field
        /// of another type fails the cast.
        /// </summary>
        private static T Field<T>(object owner, string name)
        {
            return (T)owner.GetType().GetField(name, BindingFlags.Instance | BindingFlags.NonPublic).GetValue(owner);
        }

        [Fact]
        public void AMappingRuleKeepsItsPropertyTypeWhenItsFieldIsVisited()
        {
            // The form is shown so the control exists on screen; Focus below has no effect on a
            // control that cannot take focus.
            using (Form form = new Form())
            using (frmImpExpTextDoplnek doplnek = new frmImpExpTextDoplnek())
            {
                MapovaniSloupcuControl control = new MapovaniSloupcuControl { FrmDoplnek = doplnek };
                form.Controls.Add(control);
                form.Show();
                ImageComboBoxEdit combo = Field<ImageComboBoxEdit>(control, "cbePropertyName");
                // The only rule choice: a text-valued property of the "BASE|Kod" alias, with no
                // image (index -1).
                combo.Properties.Items.Add(new ImageComboBoxItem("Nákladový okruh - Kód", new AgendaPrvekItem { Alias = "BASE|Kod", Agenda = -1 }, -1));
                control.DataSource = new MapovaniSloupcu();
                // RecordAdd is private; it adds the rule that the assertion later reads as
                // Data[0].
                control.GetType().GetMethod("RecordAdd", BindingFlags.Instance | BindingFlags.NonPublic).Invoke(control, null);
                // Choosing the property fills the type field, which the next assertion reads as
                // "System.String".
                combo.SelectedItem = combo.Properties.Items[0];

                TextEdit typ = Field<TextEdit>(control, "txePropertyType");
                Assert.Equal("System.String", typ.Text);
                // Focus and DoValidate run the type field's validation as leaving the field would;
                // the stored PropertyType must still be "System.String" afterwards.
                typ.Focus();
                typ.DoValidate();
                Assert.Equal("System.String", control.DataSource.Data[0].PropertyType);
            }
        }

        [Fact]
        public void ACheckBoxColumnMadeInAFormThatShowedADateRangeIsStoredAsGiven()
        {
            BRILAVIO.BriroVio.Client.CoreWin.AgendaUzivatelskySloupec agenda = new BRILAVIO.BriroVio.Client.CoreWin.AgendaUzivatelskySloupec();
            // A date editor with a range; serialized to XML, it becomes the Definice text of the
            // first record, so the editor first shows a date range.
            UzivatelskySloupecDefinice datum = new UzivatelskySloupecDefinice { EditorType = UzivatelskySloupecEditorType.Datetime,
                DatetimeMinValue = new System.DateTime(2026, 1, 1), DatetimeMaxValue = new System.DateTime(2026, 12, 31) };
            System.IO.MemoryStream xml = new System.IO.MemoryStream();
            new System.Xml.Serialization.XmlSerializer(typeof(UzivatelskySloupecDefinice)).Serialize(xml, datum);
            BRILAVIO.BriroVio.Client.Core.UzivatelskySloupec sloupec = (BRILAVIO.BriroVio.Client.Core.UzivatelskySloupec)agenda.GetNewRecord();
            sloupec.Definice = System.Text.Encoding.UTF8.GetString(xml.ToArray());
            using (Form form = new Form())
            {
                DevExpress.XtraLayout.LayoutControl layout = new DevExpress.XtraLayout.LayoutControl { Dock = DockStyle.Fill };
                form.Controls.Add(layout);
                BRILAVIO.BriroVio.Client.GlobalWin.Controls.LayoutControlEditItem item = new BRILAVIO.BriroVio.Client.GlobalWin.Controls.LayoutControlEditItem(new AgendaPrvekItem { AliasColumn = "Definice" });
                layout.Root.AddItem(item);
                // The editor for Definice is built by the agenda and placed in the layout item
                // before the form is shown and bound.
                item.Control = agenda.GetControl("Definice", null);
                form.Show();
                agenda.BindControlsToEditRecord(layout, sloupec);

                BRILAVIO.BriroVio.Client.Core.UzivatelskySloupec novy = (BRILAVIO.BriroVio.Client.Core.UzivatelskySloupec)agenda.GetNewRecord();
                // Rebinding the same layout to a fresh record checks that the date range shown
                // before does not spill into the new column's definition.
                agenda.BindControlsToEditRecord(layout, novy);
                // ibeTypEditor is the editor's private type picker; setting it to Check should
                // write a new definition into novy.Definice, which is read back here.
                BRILAVIO.Controls.DevExpr.XtraEditors.ImageComboBoxEdit typ = Field<BRILAVIO.Controls.DevExpr.XtraEditors.ImageComboBoxEdit>(item.Control, "ibeTypEditor");
                typ.EditValue = UzivatelskySloupecEditorType.Check;
                UzivatelskySloupecDefinice ulozena = (UzivatelskySloupecDefinice)new System.Xml.Serialization.XmlSerializer(typeof(UzivatelskySloupecDefinice)).Deserialize(new System.IO.StringReader(novy.Definice));
                Assert.Equal(UzivatelskySloupecEditorType.Check, ulozena.EditorType);
            }
        }

        [Fact]
        public void AMenusClearedDayReachesTheRecordForTheAgendasDateCheck()
        {
            BRILAVIO.BriroVio.Client.CateringWin.AgendaJidelnicek agenda = new BRILAVIO.BriroVio.Client.CateringWin.AgendaJidelnicek();
            // The day starts set, so the assertion can only pass if clearing the editor writes the
            // record.
            BRILAVIO.BriroVio.Client.Catering.Jidelnicek jidelnicek = new BRILAVIO.BriroVio.Client.Catering.Jidelnicek(System.Guid.NewGuid()) { Den = new System.DateTime(2026, 12, 14) };
            using (Form form = new Form())
            {
                DevExpress.XtraLayout.LayoutControl layout = new DevExpress.XtraLayout.LayoutControl { Dock = DockStyle.Fill };
                form.Controls.Add(layout);
                BRILAVIO.BriroVio.Client.GlobalWin.Controls.LayoutControlEditItem item = new BRILAVIO.BriroVio.Client.GlobalWin.Controls.LayoutControlEditItem(new AgendaPrvekItem { AliasColumn = "Den" });
                layout.Root.AddItem(item);
                item.Control = agenda.GetControl("Den", null);
                form.Show();
                agenda.BindControlsToEditRecord(layout, jidelnicek);

                // The layout item's control wraps the DateEdit in UserControl.
                DateEdit den = (DateEdit)item.Control.UserControl;
                den.Focus();
                // A cleared editor must reach the record as DateTime.MinValue, the value the
                // agenda's date check then sees.
                den.EditValue = null;
                Assert.Equal(System.DateTime.MinValue, jidelnicek.Den);
            }
        }

        [ServerBaseTests.DbFact]
        public void AListReadWhileItReloadsAfterASaveGivesItsShownRows()
        {
            // Expected: the first load gives rows, the read during the reload returns, and the
            // reload gives rows again.
            Assert.Equal("loaded:read:reloaded", fixture.Worker.ReadWhileReloading());
        }

        [ServerBaseTests.DbFact]
        public void APrintWithAColumnNotYetLoadedWaitsForTheReloadAndPrintsItsValues()
        {
            // Both users' names must print though Jmeno was not among the loaded columns.
            Assert.Equal("Import/export,Systémový uživatel", fixture.Worker.PrintWithANewColumn());
        }

        // Refreshed twice before the first reload ends: each user once, and the bound list changed on the form's thread alone.
        [ServerBaseTests.DbFact]
        public void ARefreshPressedTwiceQuicklyShowsEachRowOnceAndFillsTheGridOnTheFormsThread()
        {
            // "2/2" means one load and two quick loads give the same row count; "True" means every
            // change of the bound list ran on the form's thread.
            Assert.Equal("2/2:True", fixture.Worker.ReloadTwiceQuickly());
        }

        // A list whose load fails on the server (its condition names a column the view lacks) reports the error like
        // the form's other errors, and the application lives on.
        [ServerBaseTests.DbFact]
        public void AListWhoseLoadFailsOnTheServerReportsTheErrorOnTheFormsThread()
        {
            Assert.Equal("reported on the form's thread", fixture.Worker.LoadFailingOnTheServer());
        }

        // A history list's caption holds the record's description, here with a '/'.
        [ServerBaseTests.DbFact]
        public void AListWhoseCaptionHoldsASlashExportsByEmailWithTheFileAttached()
        {
            Assert.Equal("True:attachment", fixture.Worker.EmailWithASlashInTheCaption());
        }

        public class Fixture : ServiceDomainFixture<Worker>
        {
            public Fixture() : base("_bound", "WinBoundFieldsTests", "BRILAVIO.BriroVio.Server.GlobalService", "BRILAVIO.BriroVio.Server.CoreService") { }
        }

        /// <summary>Works in the fixture's domain; answers in strings.</summary>
        public class Worker : System.MarshalByRefObject
        {
            /// <summary>
            /// Returns whether the list holds rows once loading has stopped.
            /// </summary>
            private static bool Wait(BRILAVIO.BriroVio.Client.GlobalWin.frmList form)
            {
                FieldInfo loading = typeof(BRILAVIO.BriroVio.Client.GlobalWin.frmList).GetField("dataLoading", BindingFlags.Instance | BindingFlags.NonPublic);
                FieldInfo records = typeof(BRILAVIO.BriroVio.Client.GlobalWin.frmList).GetField("records", BindingFlags.Instance | BindingFlags.NonPublic);
                // At most 500 rounds of 20 ms, about 10 s; it stops early only when dataLoading is
                // false and records is not empty, so a load that ends empty waits the whole time.
                for (int i = 0; i < 500 && ((bool)loading.GetValue(form) || ((System.Collections.IList)records.GetValue(form)).Count == 0); i++)
                {
                    Application.DoEvents();
                    System.Threading.Thread.Sleep(20);
                }
                // One more round runs the messages that the last load step posted.
                Application.DoEvents();
                return ((System.Collections.IList)records.GetValue(form)).Count > 0;
            }

            /// <summary>
            /// The form's current loader thread; read right after each RefreshData, since a later
            /// refresh replaces it.
            /// </summary>
            private static System.Threading.Thread LoadThread(BRILAVIO.BriroVio.Client.GlobalWin.frmList form)
            {
                return (System.Threading.Thread)typeof(BRILAVIO.BriroVio.Client.GlobalWin.frmList).GetField("loadThread", BindingFlags.Instance | BindingFlags.NonPublic).GetValue(form);
            }

            /// <summary>Handles the form's messages until the loader threads have ended and a bit after.</summary>
            private static void Pump(params System.Threading.Thread[] loaders)
            {
                // Up to 1000 rounds of 10 ms while any given loader lives, then 20 rounds more, so
                // work that the loaders posted as they ended still runs on this thread.
                for (int i = 0; i < 1000 && loaders.Any(t => t.IsAlive); i++)
                {
                    Application.DoEvents();
                    System.Threading.Thread.Sleep(10);
                }
                for (int i = 0; i < 20; i++)
                {
                    Application.DoEvents();
                    System.Threading.Thread.Sleep(10);
                }
            }

            /// <summary>
            /// Per domain, so the server start, the proxy registration and the main window happen
            /// once for all Worker calls.
            /// </summary>
            private static bool started;

            private static void Start()
            {
                if (started)
                    return;
                started = true;
                BRILAVIO.BriroVio.Server.AppServer.AppServerKernel kernel = new BRILAVIO.BriroVio.Server.AppServer.AppServerKernel();
                // The proxy URLs use kernel.Port read after Start(0).
                kernel.Start(0);
                string mask = "tcp://127.0.0.1:" + kernel.Port + "/{0}";
                foreach (System.Type client in new[] { typeof(BRILAVIO.BriroVio.Client.Core.UzivatelClient), typeof(CommonClient), typeof(RecordClient), typeof(NavigatorClient),
                    typeof(ConfigManagerClient), typeof(FormManagerClient), typeof(BRILAVIO.BriroVio.Client.Core.UzivatelskySloupecClient) })
                    System.Runtime.Remoting.RemotingConfiguration.RegisterWellKnownClientType(client, string.Format(mask, client.Name.Substring(0, client.Name.Length - "Client".Length)));
                // The system user is the application's user before the main window opens.
                BRILAVIO.BriroVio.Client.GlobalWin.AppManager.ObjectAM.IdUser = SystemUsers.GetSystemUserId(UzivatelTypSystem.SystemovyUzivatel);
                string dialog;
                bool cancel;
                // Opens the main window for "admin" as the licence tests do; the dialog text and
                // the cancel flag are not used here.
                LicenceCheckResultTests.Worker.MainWindow("admin", out dialog, out cancel);
            }

            /// <summary>
            /// The users' list loaded, reloaded (as after a save) and read by the edit form while the loader has begun
            /// (as Uložit – nový asks the list for the new record's position).
            /// </summary>
            public string ReadWhileReloading()
            {
                Start();
                BRILAVIO.BriroVio.Client.CoreWin.AgendaUzivatel agenda = new BRILAVIO.BriroVio.Client.CoreWin.AgendaUzivatel();
                // A null condition loads the users' list without filter.
                using (BRILAVIO.BriroVio.Client.GlobalWin.frmList form = agenda.GetFormList(agenda, ListFormShowState.None, (string)null))
                {
                    form.Show();
                    string result = Wait(form) ? "loaded:" : "empty:";
                    // RefreshData starts the reload; the 500 ms sleep lets its loader begin before
                    // the edit form's position query reads the list.
                    form.RefreshData();
                    System.Threading.Thread.Sleep(500);
                    // An unknown Guid still makes the form search its records while they reload;
                    // "read:" is only added if this returns.
                    form.GetPositionInfo(System.Guid.NewGuid());
                    result += "read:";
                    return result + (Wait(form) ? "reloaded" : "empty");
                }
            }

            /// <summary>
            /// The users' names printed from the users' list after Jmeno was dropped from its loaded columns and the
            /// list reloaded without it.
            /// </summary>
            public string PrintWithANewColumn()
            {
                Start();
                BRILAVIO.BriroVio.Client.CoreWin.AgendaUzivatel agenda = new BRILAVIO.BriroVio.Client.CoreWin.AgendaUzivatel();
                using (BRILAVIO.BriroVio.Client.GlobalWin.frmList form = agenda.GetFormList(agenda, ListFormShowState.None, (string)null))
                {
                    form.Show();
                    Wait(form);
                    PropertyInfo columns = typeof(BRILAVIO.BriroVio.Client.GlobalWin.frmList).GetProperty("ColumnsForLoad", BindingFlags.Instance | BindingFlags.NonPublic);
                    ((System.Collections.Generic.List<Column>)columns.GetValue(form)).RemoveAll(c => c.Alias == "BASE|Jmeno");
                    form.RefreshData();
                    Wait(form);
                    System.Data.DataTable printed = form.GetDataSourceForPrint(new System.Collections.Generic.List<string> { "BASE|Jmeno" });
                    // The first printed column of each row, sorted so that the answer does not
                    // depend on row order: "Import/export,Systémový uživatel".
                    return string.Join(",", printed.Rows.Cast<System.Data.DataRow>().Select(r => r[0].ToString()).OrderBy(n => n));
                }
            }

            /// <summary>
            /// The users' list refreshed twice in a row (Obnovit pressed twice): its row counts after one load and
            /// after both, and whether its bound list changed only on the form's thread.
            /// </summary>
            public string ReloadTwiceQuickly()
            {
                Start();
                BRILAVIO.BriroVio.Client.CoreWin.AgendaUzivatel agenda = new BRILAVIO.BriroVio.Client.CoreWin.AgendaUzivatel();
                using (BRILAVIO.BriroVio.Client.GlobalWin.frmList form = agenda.GetFormList(agenda, ListFormShowState.None, (string)null))
                {
                    form.Show();
                    Pump(LoadThread(form));
                    // The row count after the first load alone.
                    int once = form.GetData().Count;
                    bool onFormsThread = true;
                    // Each change of the bound list ANDs in whether it ran without a needed
                    // Invoke; a single change from another thread leaves false.
                    Field<BindingSource>(form, "bindingSource").ListChanged += (s, e) => onFormsThread &= !form.InvokeRequired;
                    form.RefreshData();
                    // The first loader is kept before the second RefreshData replaces the form's
                    // loadThread, so Pump can wait for both.
                    System.Threading.Thread first = LoadThread(form);
                    form.RefreshData();
                    Pump(first, LoadThread(form));
                    return once + "/" + form.GetData().Count + ":" + onFormsThread;
                }
            }

            /// <summary>The users' list captioned "Uzivatele [A/B]" exported by e-mail: the result and the written message's attachment.</summary>
            public string EmailWithASlashInTheCaption()
            {
                Start();
                BRILAVIO.BriroVio.Client.CoreWin.AgendaUzivatel agenda = new BRILAVIO.BriroVio.Client.CoreWin.AgendaUzivatel();
                using (BRILAVIO.BriroVio.Client.GlobalWin.frmList form = agenda.GetFormList(agenda, ListFormShowState.None, (string)null))
                {
                    form.Show();
                    Wait(form);
                    // The caption with '/' becomes the file name; the expected attachment
                    // "ExportUzivatele [A_B].pdf" has it as '_' after the "Export" prefix.
                    form.Text = "Uzivatele [A/B]";
                    // ExportEmail is private; its boxed result is expected to print as "True".
                    object sent = typeof(BRILAVIO.BriroVio.Client.GlobalWin.frmList).GetMethod("ExportEmail", BindingFlags.Instance | BindingFlags.NonPublic)
                        .Invoke(form, new object[] { BRILAVIO.BriroVio.Client.GlobalWin.ControlExportType.PDF });
                    // The newest .eml in the temp folder BriroVioMail is taken as the message just
                    // written; Last throws when none is there.
                    string mail = new System.IO.DirectoryInfo(System.IO.Path.Combine(System.IO.Path.GetTempPath(), "BriroVioMail")).GetFiles("*.eml").OrderBy(f => f.LastWriteTimeUtc).Last().FullName;
                    return sent + ":" + (System.IO.File.ReadAllText(mail).Contains("attachment; filename=\"ExportUzivatele [A_B].pdf\"") ? "attachment" : "none");
                }
            }

            /// <summary>What the application's error handler got from a users' list whose load fails on the server.</summary>
            public string LoadFailingOnTheServer()
            {
                Start();
                string reported = "nothing";
                // The thread running this method creates the form, so it is the form's thread.
                System.Threading.Thread formsThread = System.Threading.Thread.CurrentThread;
                System.Threading.ThreadExceptionEventHandler handler = (s, e) => reported = "reported " + (System.Threading.Thread.CurrentThread == formsThread ? "on the form's thread" : "on another thread");
                Application.ThreadException += handler;
                try
                {
                    BRILAVIO.BriroVio.Client.CoreWin.AgendaUzivatel agenda = new BRILAVIO.BriroVio.Client.CoreWin.AgendaUzivatel();
                    // The condition names a column that the view lacks, so the server's load
                    // fails.
                    using (BRILAVIO.BriroVio.Client.GlobalWin.frmList form = agenda.GetFormList(agenda, ListFormShowState.None, "BASE.NeniSloupec = 1"))
                    {
                        form.Show();
                        // Reaching the return leaves the application running; reported stays
                        // "nothing" if the handler never ran.
                        Pump(LoadThread(form));
                        return reported;
                    }
                }
                finally
                {
                    // Removed in finally so later Worker calls in this domain do not report into
                    // this result.
                    Application.ThreadException -= handler;
                }
            }
        }
    }
}
