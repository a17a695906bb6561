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
    /// Issue 35 (Windows Core): the configuration tab, each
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
    }
}
