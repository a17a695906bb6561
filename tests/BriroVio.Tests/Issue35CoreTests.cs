using System;
using System.Windows.Forms;
using BRILAVIO.BriroVio.Client.Core;
using BRILAVIO.BriroVio.Client.CoreWin;
using BRILAVIO.BriroVio.Client.Global;
using BRILAVIO.BriroVio.Client.GlobalWin;
using BRILAVIO.BriroVio.Client.GlobalWin.Controls;
using DevExpress.XtraEditors;
using DevExpress.XtraLayout;
using Xunit;

namespace BriroVio.Tests
{
    /// <summary>
    /// Issue 35 (Windows Core): the configuration tab, a user column's lengths and a cleared number field, each
    /// through the project's own controls as the edit form joins them. WinForms needs an X display (xvfb-run).
    /// </summary>
    public class Issue35CoreTests
    {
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
            tabs.TabPages.Add(new LayoutControlGroup());
            LayoutEmbeddedControlGroup page = new LayoutEmbeddedControlGroup(embedded);
            tabs.TabPages.Add(page);
            layout.Root.AddItem(tabs);
            LayoutControlEditItem edit = new LayoutControlEditItem(new AgendaPrvekItem { AliasColumn = embedded.PrvekAlias });
            edit.Control = embedded;
            embedded.LayoutItem = edit;
            page.AddItem(edit);
            return tabs;
        }

        [Fact]
        public void TheConfigurationTabGetsItsDataWhenShownAndTakesAnEdit()
        {
            UserConfig config = new UserConfig { BehaviourESC = true, NavigatorAgendaLastCount = 7 };
            KonfiguraceControl control = new KonfiguraceControl();
            // as EmbeddedDataPackClient: the data is loaded when the tab is shown
            control.OnShow += delegate { control.Data = config; };
            using (Form form = new Form())
            {
                TabbedControlGroup tabs = TabWith(form, control);
                form.Show();
                tabs.SelectedTabPageIndex = 1;
                CheckEdit esc = Find<CheckEdit>(control, "cheBehaviourESC");
                SpinEdit count = Find<SpinEdit>(control, "speNavigatorAgendaLastCount");

                Assert.True(esc.Checked);
                Assert.Equal(7m, count.Value);
                esc.Checked = false;
                Assert.False(config.BehaviourESC);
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
            item.Control = agenda.GetControl("Definice", null);
            form.Show();
            agenda.BindControlsToEditRecord(layout, sloupec);
            return (UzivatelskySloupecDefiniceControl)item.Control;
        }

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
                maxLength.Focus();
                maxLength.MaskBox.Text = "20";
                Assert.Equal(20, Definice(sloupec).TextMaxLength);

                // Backspace over the number: the field is empty, the length 0 (no limit)
                maxLength.MaskBox.Text = "";
                Assert.Equal(0, Definice(sloupec).TextMaxLength);
                Assert.Equal(0m, maxLength.EditValue);
            }
        }
    }
}
