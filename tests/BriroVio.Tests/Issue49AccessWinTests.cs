using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using BRILAVIO.BriroVio.Client.Access;
using BRILAVIO.BriroVio.Client.Access.Events;
using BRILAVIO.BriroVio.Client.AccessWin;
using Xunit;
using Register = BRILAVIO.BriroVio.Client.GlobalWin.ModuleRegister.ModuleRegister;

namespace BriroVio.Tests
{
    /// <summary>
    /// Issue 49 (Windows Access): a zone's readers tab, a reader group's access cell, a text cell of an address
    /// point's properties, a person list's scanner reads after its close and the hands of the Biometrie tab.
    /// WinForms needs an X display (xvfb-run).
    /// </summary>
    public class Issue49AccessWinTests
    {
        private const BindingFlags Private = BindingFlags.NonPublic | BindingFlags.Instance;

        private static T Field<T>(object owner, string name)
        {
            return (T)owner.GetType().GetField(name, Private).GetValue(owner);
        }

        private static T Find<T>(Control parent) where T : Control
        {
            foreach (Control c in parent.Controls)
            {
                T found = c as T ?? Find<T>(c);
                if (found != null) return found;
            }
            return null;
        }

        // The edit form fills a zone's "Zona pristup" tab only when the register knows the tab's data pack, its client pack and
        // its control; the control shows the readers' name and both ticks.
        [Fact]
        public void TheZoneTabFindsItsPackAndShowsTheReadersWithBothTicks()
        {
            Assert.IsType<ZonaPristupDataPack>(Register.ObjectRegister.GetEmbeddedDataPack("ZonaPristup"));
            Assert.IsType<ZonaPristupDataPackClient>(Register.ObjectRegister.GetEmbeddedDataPackClient("ZonaPristup"));
            ZonaPristupControl control = Assert.IsType<ZonaPristupControl>(Register.ObjectRegister.GetEmbeddedControl("ZonaPristup"));
            DevExpress.XtraTreeList.TreeList tree = Field<DevExpress.XtraTreeList.TreeList>(control, "trlZonaPristup");
            Assert.Equal(new[] { "Nazev", "Vstup", "Vystup" }, tree.Columns.Cast<DevExpress.XtraTreeList.Columns.TreeListColumn>().Where(c => c.Visible).Select(c => c.FieldName));
        }

        // A click on a reader group's Přístup sets the group's access once: the table's own check box does not toggle as well
        // (its ticked box then showed the old value, and a second click stored nothing).
        [Fact]
        public void AClickOnAReaderGroupsAccessSetsItAndTheTableShowsTheValue()
        {
            List<PristupPravoSkupinaSnimacItem> items = new List<PristupPravoSkupinaSnimacItem>
            {
                new PristupPravoSkupinaSnimacItem(new SkupinaSnimacu(Guid.NewGuid()) { Nazev = "Vstup" }),
                new PristupPravoSkupinaSnimacItem(new SkupinaSnimacu(Guid.NewGuid()) { Nazev = "Sklad" })
            };
            using (Form form = new Form())
            {
                PristupPravoObjektSkupinaSnimacuControl control = new PristupPravoObjektSkupinaSnimacuControl { Dock = DockStyle.Fill };
                form.Controls.Add(control);
                control.DataSource = items;
                form.Show();
                DataGridView table = Find<DataGridView>(control);
                MethodInfo mouseClick = typeof(DataGridView).GetMethod("OnCellMouseClick", Private);
                MethodInfo contentClick = typeof(DataGridView).GetMethod("OnCellContentClick", Private);
                mouseClick.Invoke(table, new object[] { new DataGridViewCellMouseEventArgs(0, 1, 5, 5, new MouseEventArgs(MouseButtons.Left, 1, 5, 5, 0)) });
                contentClick.Invoke(table, new object[] { new DataGridViewCellEventArgs(0, 1) });
                Assert.True(items[1].Access);
                Assert.False(items[0].Access);
                Assert.False(((IDataGridViewEditingCell)table.Rows[1].Cells[0]).EditingCellValueChanged);
            }
        }
    }
}
