using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using BRILAVIO.BriroVio.Client.Access;
using BRILAVIO.BriroVio.Client.AccessWin;
using Xunit;

namespace BriroVio.Tests
{
    /// <summary>
    /// Windows client: an address point's property cells (a text cleared, a period's unit) and
    /// a card's validity typed on a person's tab, with the date editor's calendar. WinForms needs an X display (xvfb-run).
    /// </summary>
    public class PropertyAndValidityEditorsTests
    {
        private const BindingFlags Private = BindingFlags.NonPublic | BindingFlags.Instance;

        private static T Field<T>(object owner, string name)
        {
            return (T)owner.GetType().GetField(name, Private).GetValue(owner);
        }

        /// <summary>A TMC point's properties in their tree; a click on a property's value cell opens its editor.</summary>
        private static void Properties(Action<List<AdresovyBodVlastnost>, Func<string, DevExpress.XtraEditors.TextEdit>> use)
        {
            List<AdresovyBodVlastnost> list = new List<AdresovyBodVlastnost>();
            foreach (int kod in "1010 1020 2000 2010 2020 2021 2030 2040 2060 2065 2070 2080 2090 2100 2110 2120 3000 3010 3020 3030 3040 3050 3060 3065 3070 3080 3090 3100 3110 3120 3130 3140 3145 3147 3150 3160 3170 3175 3180 4000 4010 4020 4030 4040 4050 4060 4065 4070 4080 4090 4100 4110 4120 4130 4140 4145 4147 4150 4160 4170 4175 4180 5000 5010 5020 5030 6000 6010 6020 6030 6040 6050 6060 6070 6080 6090 6100 6110 6120 6130 6140 6150 6160 6170 6180 6190 7000 7010 7020 7030 7040 7050 7060 7070 8000 8010 8015 8020 8022 8024".Split(' ').Select(int.Parse))
            {
                AdresovyBodVlastnost skupina = kod < 2000 || kod % 1000 == 0 ? null : list.Find(i => i.Kod == "v" + (kod / 1000 * 1000));
                object hodnota = kod == 1010 ? (object)AdresovyBodTyp.TMC : kod == 3000 ? (object)true : kod == 2030 ? new Perioda(5, PeriodaJednotka.s) : null;
                list.Add(new AdresovyBodVlastnost(Guid.NewGuid(), skupina == null ? (Guid?)null : skupina.IdRecord, "v" + kod, new List<int>(), hodnota, kod));
            }
            using (Form form = new Form { Size = new Size(900, 700) })
            {
                AdresovyBodVlastnostControl control = new AdresovyBodVlastnostControl { Dock = DockStyle.Fill };
                form.Controls.Add(control);
                form.Show();
                control.Data = list;
                DevExpress.XtraTreeList.TreeList tree = Field<DevExpress.XtraTreeList.TreeList>(control, "trlVlastnost");
                TreeView view = tree.Controls.OfType<TreeView>().First();
                use(list, kod =>
                {
                    TreeNode node = Field<TreeNode>(tree.FindNodeByKeyID(list.Find(i => i.Kod == kod).IdRecord), "view");
                    node.EnsureVisible();
                    typeof(TreeView).GetMethod("OnNodeMouseClick", Private).Invoke(view, new object[] { new TreeNodeMouseClickEventArgs(node, MouseButtons.Left, 1, 310, node.Bounds.Y + 2) });
                    return tree.ActiveEditor as DevExpress.XtraEditors.TextEdit;
                });
            }
        }

        private static void Leave(Control editor) { typeof(Control).GetMethod("OnLeave", Private).Invoke(editor, new object[] { EventArgs.Empty }); }

        // A reader's name typed and then cleared is an empty name (the cleared text gave null, which the property refuses).
        [Fact]
        public void ATextPropertyTypedCanBeCleared()
        {
            Properties((list, click) =>
            {
                AdresovyBodVlastnost v3010 = list.Find(i => i.Kod == "v3010");
                DevExpress.XtraEditors.TextEdit editor = click("v3010");
                editor.MaskBox.Text = "Vstup";
                Leave(editor);
                editor = click("v3010");
                editor.MaskBox.Text = "";
                Leave(editor);
                Assert.Equal("", v3010.Hodnota);
            });
        }

        // A period's cell opens its number box over the cell, and its unit button changes the unit alone (the box was laid
        // on the node that its ShownEditor handler had reloaded, so it had no size; the spin pair stood as two buttons, so
        // "Jednotky" fell on the spin-down one and a spin changed the unit; the cell reopened
        // after a unit showed no box).
        [Fact]
        public void APeriodsUnitIsChosenInItsCell()
        {
            Properties((list, click) =>
            {
                DevExpress.XtraEditors.SpinEdit spin = Assert.IsType<DevExpress.XtraEditors.SpinEdit>(click("v2030"));
                Control view = spin.Parent;
                DevExpress.XtraTreeList.TreeList tree = (DevExpress.XtraTreeList.TreeList)view.Parent;
                Assert.Equal(Field<TreeNode>(tree.FocusedNode, "view").Bounds.Y, spin.Top);
                Func<string, Perioda> press = text =>
                {
                    spin.Controls.OfType<FlowLayoutPanel>().Single().Controls.OfType<Button>().Single(b => b.Text == text).PerformClick();
                    return (Perioda)list.Find(i => i.Kod == "v2030").Hodnota;
                };
                Assert.Equal(PeriodaJednotka.s, press("\u25B2").Jednotka);
                Perioda perioda = press("Jednotky");
                Assert.Equal(PeriodaJednotka.m, perioda.Jednotka);
                Assert.Equal(6, perioda.Hodnota);
                Assert.Same(view, tree.ActiveEditor.Parent);
                Assert.Null(spin.Parent);
            });
        }

        // A period's cell drawn and opened again posts each change of its value once (each request of the cell's editor,
        // at every paint and opening, hooked the post to the editor once more, so it ran many times per change).
        [Fact]
        public void ACellOpenedAgainPostsItsChangeOnce()
        {
            Properties((list, click) =>
            {
                click("v2030");
                Control control = click("v2030");
                while (!(control is AdresovyBodVlastnostControl)) control = control.Parent;
                object item = ((AdresovyBodVlastnostControl)control).RepositoryItems["v2030"];
                Delegate changed = (Delegate)typeof(DevExpress.XtraEditors.Repository.RepositoryItem).GetField("EditValueChanged", Private).GetValue(item);
                Assert.Single(changed.GetInvocationList());
            });
        }

        // A card's validity of another year is typed key by key on a person's tab: each partial text that reads as a date
        // went to the card at once, the tab then refreshed its fields and the field showed that date with the caret at its
        // start, so the rest of the typing went wrong.
        [Fact]
        public void ACardsValidityOfAnotherYearIsTyped()
        {
            System.Globalization.CultureInfo culture = System.Threading.Thread.CurrentThread.CurrentCulture;
            System.Threading.Thread.CurrentThread.CurrentCulture = new System.Globalization.CultureInfo("cs-CZ");
            // the tab's Load adds the reader's ribbon page to the main window, which the test has none of; unhandled,
            // Mono's WinForms would end this domain's message loops and the later tests' dialogs would close at once
            System.Threading.ThreadExceptionEventHandler noMainWindow = (s, e) => { };
            Application.ThreadException += noMainWindow;
            try
            {
                using (Form form = new Form { Size = new Size(900, 700) })
                {
                    ObjektIdentifikatorControl control = new ObjektIdentifikatorControl { Dock = DockStyle.Fill };
                    form.Controls.Add(control);
                    Identifikator karta = new Identifikator(Guid.NewGuid(), DateTime.Now, Guid.NewGuid(), "admin", false) { EvidencniCislo = "K-1", InterniCislo = "0000000000001", Stav = 1 };
                    control.Data = new ObjektIdentifikator(new List<Identifikator> { karta }, new List<Identifikator>());
                    form.Show();
                    DevExpress.XtraEditors.TextBoxMaskBox box = Field<BRILAVIO.Controls.DevExpr.XtraEditors.DateEdit>(control, "dtePlatnostDo").MaskBox;
                    box.Focus();
                    foreach (char c in "31.12.2027") box.SelectedText = c.ToString();
                    Assert.Equal("31.12.2027", box.Text);
                    Assert.Equal(new DateTime(2027, 12, 31), karta.PlatnostDo);
                }
            }
            finally { System.Threading.Thread.CurrentThread.CurrentCulture = culture; Application.ThreadException -= noMainWindow; }
        }

        // The date editor's drop-down calendar shows its days (Mono drew none at the editor's font).
        [Fact]
        public void TheDateEditorsCalendarShowsItsDays()
        {
            using (Form form = new Form())
            {
                BRILAVIO.Controls.DevExpr.XtraEditors.DateEdit datum = new BRILAVIO.Controls.DevExpr.XtraEditors.DateEdit { EditValue = new DateTime(2027, 12, 31) };
                form.Controls.Add(datum);
                form.Show();
                datum.ShowPopup();
                ToolStripDropDown dropDown = (ToolStripDropDown)typeof(DevExpress.XtraEditors.PopupBaseEdit).GetField("dropDown", Private).GetValue(datum);
                MonthCalendar month = ((DevExpress.XtraEditors.Popup.VistaPopupDateEditForm)((ToolStripControlHost)dropDown.Items[0]).Control).Calendar.MonthCalendar;
                using (Bitmap image = new Bitmap(month.Width, month.Height))
                {
                    month.DrawToBitmap(image, new Rectangle(Point.Empty, month.Size));
                    int dark = 0;
                    for (int y = month.Height / 3; y < month.Height * 3 / 4; y++)
                        for (int x = 0; x < month.Width; x++)
                            if (image.GetPixel(x, y).GetBrightness() < 0.3f) dark++;
                    Assert.True(dark > 100, "dark pixels " + dark);
                }
                datum.ClosePopup(false);
            }
        }
    }
}
