using System;
using System.Collections.Generic;
using System.Drawing;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Runtime.Serialization.Formatters.Binary;
using System.Threading;
using System.Windows.Forms;
using BRILAVIO.BriroVio.Client.Access;
using BRILAVIO.BriroVio.Client.AccessWin;
using BRILAVIO.BriroVio.Client.Attendance;
using BRILAVIO.BriroVio.Client.AttendanceWin;
using BRILAVIO.BriroVio.Client.BaseObjects;
using BRILAVIO.BriroVio.Client.Global;
using BRILAVIO.BriroVio.Client.GlobalWin.Controls;
using DevExpress.XtraLayout;
using Xunit;

namespace BriroVio.Tests
{
    /// <summary>
    /// Windows client: a right's validity typed in a person's access rights, and the attendance
    /// forms whose records, loaded again after a save, read as changed. WinForms needs an X display (xvfb-run).
    /// </summary>
    public class RightValidityAndReloadTests
    {
        private const BindingFlags Private = BindingFlags.NonPublic | BindingFlags.Instance;

        private static T Field<T>(object owner, string name) { return (T)owner.GetType().GetField(name, Private).GetValue(owner); }

        // A validity of another year is typed key by key into a right's cell: each partial date was posted, the control
        // reopened the cell's editor and the stand-in put a new box, all selected, in its place, so the year ended current.
        [Fact]
        public void ARightsValidityOfAnotherYearIsTyped()
        {
            CultureInfo culture = Thread.CurrentThread.CurrentCulture;
            Thread.CurrentThread.CurrentCulture = new CultureInfo("cs-CZ");
            try
            {
                using (Form form = new Form { Size = new Size(900, 500) })
                {
                    PristupPravoControl control = new PristupPravoControl { Dock = DockStyle.Fill };
                    form.Controls.Add(control);
                    form.Show();
                    PristupPravoItem pravo = new PristupPravoItem(Guid.NewGuid(), null, 0, "Hardware", true, true, true);
                    control.DataSource = new List<PristupPravoItem> { pravo };
                    DevExpress.XtraTreeList.TreeList tree = Field<DevExpress.XtraTreeList.TreeList>(control, "trlPravoPristup");
                    TreeView view = tree.Controls.OfType<TreeView>().First();
                    TreeNode node = Field<TreeNode>(tree.FindNodeByKeyID(pravo.IdRecord), "view");
                    int x = Enumerable.Range(0, view.Width).First(i => tree.CalcHitInfo(new Point(i + view.Left, node.Bounds.Y + 2 + view.Top)).Column == Field<object>(control, "colPlatnostOd"));
                    typeof(TreeView).GetMethod("OnNodeMouseClick", Private).Invoke(view, new object[] { new TreeNodeMouseClickEventArgs(node, MouseButtons.Left, 1, x + 5, node.Bounds.Y + 2) });
                    foreach (char c in "01.02.2027") ((DevExpress.XtraEditors.TextEdit)tree.ActiveEditor).MaskBox.SelectedText = c.ToString();
                    Assert.Equal(new DateTime(2027, 2, 1), pravo.PlatnostOd);
                }
            }
            finally { Thread.CurrentThread.CurrentCulture = culture; }
        }

        // A shift's fixed breaks and a payroll component's settings, loaded into the form as after "Uložit a zavřít", left
        // the record changed (the controls reported the values they were given), so the form asked to save it again; what
        // the user changes afterwards is still reported.
        [Fact]
        public void AttendanceRecordsLoadedIntoTheirFormsReadUnchanged()
        {
            Func<BRILAVIO.BriroVio.Client.GlobalWin.Agenda, string, EditRecord, Control> load = (agenda, alias, record) =>
            {
                // no form: the payroll settings take the form they sit on for a frmEdit
                LayoutControl layout = new LayoutControl { BindingContext = new BindingContext() };
                BRILAVIO.Controls.DevExpr.Interface.IEditAble editor = agenda.GetControl(alias, null);
                layout.BeginInit();
                layout.Root.AddItem(new LayoutControlEditItem(new AgendaPrvekItem { AliasColumn = alias }) { Control = editor });
                layout.EndInit();
                layout.CreateControl();
                record.SetChangedFalse();
                agenda.BindControlsToEditRecord(layout, record);
                return editor.UserControl;
            };
            PlanovanaSmena smena = new PlanovanaSmena(Guid.NewGuid());
            using (MemoryStream ms = new MemoryStream())
            {
                new BinaryFormatter().Serialize(ms, new List<PevnaPrestavka> { new PevnaPrestavka { Zacatek = new TimeSpan(9, 0, 0), Konec = new TimeSpan(9, 30, 0) } });
                smena.PevnePrestavky = ms.ToArray();
            }
            Control prestavky = load(new AgendaPlanovanaSmena(), "PevnePrestavky", smena);
            Assert.False(smena.Changed);
            prestavky.Controls.OfType<DevExpress.XtraEditors.MemoEdit>().Single().Text = "09:00 - 09:30\r\n12:00 - 12:30";
            Assert.Equal(2, PevnaPrestavka.Deserialize(smena.PevnePrestavky).Count);

            MzdovaSlozka slozka = new MzdovaSlozka(Guid.NewGuid()) { SettingHolder = new MzdovaSlozkaSettingHolder { TypSlozky = TypSlozky.Pruchod, SettingObject = new MzdovaSlozkaPruchod() } };
            Control nastaveni = load(new AgendaMzdovaSlozka(), "SettingHolder", slozka);
            Assert.False(slozka.Changed);
            Field<DevExpress.XtraEditors.CheckEdit>(Field<object>(nastaveni, "mssPruchod"), "chckSchvalovat").Checked = true;
            Assert.True(slozka.Changed);
        }
    }
}
