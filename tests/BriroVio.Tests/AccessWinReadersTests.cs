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
    /// Windows Access: a zone's readers tab, a reader group's access cell, a text cell of an address
    /// point's properties, a person list's scanner reads after its close and the hands of the Biometrie tab.
    /// WinForms needs an X display (xvfb-run).
    /// </summary>
    public class AccessWinReadersTests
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

        // A click on a TMC point's reader name (v3010) opens its text editor over the cell; the typed name is the property's
        // value when the editor is left (the editor was closed at once, so the point kept no reader name).
        [Fact]
        public void ATypedReaderNameIsTheTmcPointsProperty()
        {
            List<AdresovyBodVlastnost> list = new List<AdresovyBodVlastnost>();
            foreach (int kod in "1010 1020 2000 2010 2020 2021 2030 2040 2060 2065 2070 2080 2090 2100 2110 2120 3000 3010 3020 3030 3040 3050 3060 3065 3070 3080 3090 3100 3110 3120 3130 3140 3145 3147 3150 3160 3170 3175 3180 4000 4010 4020 4030 4040 4050 4060 4065 4070 4080 4090 4100 4110 4120 4130 4140 4145 4147 4150 4160 4170 4175 4180 5000 5010 5020 5030 6000 6010 6020 6030 6040 6050 6060 6070 6080 6090 6100 6110 6120 6130 6140 6150 6160 6170 6180 6190 7000 7010 7020 7030 7040 7050 7060 7070 8000 8010 8015 8020 8022 8024".Split(' ').Select(int.Parse))
            {
                AdresovyBodVlastnost skupina = kod < 2000 || kod % 1000 == 0 ? null : list.Find(i => i.Kod == "v" + (kod / 1000 * 1000));
                object hodnota = kod == 1010 ? (object)AdresovyBodTyp.TMC : kod == 3000 ? (object)true : null;
                list.Add(new AdresovyBodVlastnost(Guid.NewGuid(), skupina == null ? (Guid?)null : skupina.IdRecord, "v" + kod, new List<int>(), hodnota, kod));
            }
            using (Form form = new Form { Size = new Size(900, 700) })
            {
                AdresovyBodVlastnostControl control = new AdresovyBodVlastnostControl { Dock = DockStyle.Fill };
                form.Controls.Add(control);
                form.Show();
                control.Data = list;
                DevExpress.XtraTreeList.TreeList tree = Field<DevExpress.XtraTreeList.TreeList>(control, "trlVlastnost");
                TreeView view = Find<TreeView>(tree);
                AdresovyBodVlastnost v3010 = list.Find(i => i.Kod == "v3010");
                TreeNode node = Field<TreeNode>(tree.FindNodeByKeyID(v3010.IdRecord), "view");
                node.EnsureVisible();
                typeof(TreeView).GetMethod("OnNodeMouseClick", Private).Invoke(view, new object[] { new TreeNodeMouseClickEventArgs(node, MouseButtons.Left, 1, 310, node.Bounds.Y + 2) });
                DevExpress.XtraEditors.TextEdit editor = Assert.IsType<DevExpress.XtraEditors.TextEdit>(tree.ActiveEditor);
                Assert.Same(view, editor.Parent);
                editor.Text = "Čtečka vstup";
                typeof(Control).GetMethod("OnLeave", Private).Invoke(editor, new object[] { EventArgs.Empty });
                Assert.Equal("Čtečka vstup", v3010.Hodnota);
                Assert.Null(tree.ActiveEditor);
            }
        }

        // A person list that was closed takes no more reads from the shared scanner (its BeginInvoke on the closed form ended
        // the client).
        [Fact]
        public void AClosedPersonListTakesNoMoreFingerReads()
        {
            FingerPrintManager manager = FingerPrintManager.ObjectFPManager;
            frmListObjekt list = (frmListObjekt)System.Runtime.Serialization.FormatterServices.GetUninitializedObject(typeof(frmListObjekt));
            typeof(frmListObjekt).GetField("fingerPrintManager", Private).SetValue(list, manager);
            manager.OnFingerPrintRead += (FingerPrintReadEventHandler)Delegate.CreateDelegate(typeof(FingerPrintReadEventHandler), list, "fingerPrintManager_OnFingerPrintRead");
            typeof(frmListObjekt).GetMethod("frmListObjekt_FrmListOsobaClosed", Private).Invoke(list, new object[] { list, EventArgs.Empty });
            Delegate handlers = Field<Delegate>(manager, "OnFingerPrintRead");
            Assert.True(handlers == null || handlers.GetInvocationList().All(d => d.Target != list));
        }

        // The Biometrie tab's hands are shown at their size (the placeholders' one colour was made transparent, and Mono's
        // GDI+ drew no 1-bit image).
        [Fact]
        public void TheHandsAreVisibleAtTheirSize()
        {
            using (Form form = new Form())
            {
                ControlHands hands = new ControlHands();
                form.Controls.Add(hands);
                form.Show();
                foreach (string name in new[] { "pceLeftHand", "pceRightHand" })
                {
                    Bitmap image = (Bitmap)Field<DevExpress.XtraEditors.PictureEdit>(hands, name).Image;
                    Assert.Equal(new Size(153, 158), image.Size);
                    Assert.Contains(Enumerable.Range(0, image.Width).Select(x => image.GetPixel(x, image.Height / 2).A), a => a == 255);
                }
            }
        }
    }
}
