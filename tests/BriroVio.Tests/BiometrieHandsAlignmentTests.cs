using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using BRILAVIO.BriroVio.Client.Access;
using BRILAVIO.BriroVio.Client.AccessWin;
using DevExpress.XtraEditors;
using DevExpress.XtraGrid.Views.Grid;
using Xunit;

namespace BriroVio.Tests
{
    /// <summary>
    /// Windows Access: the fingers with a stored print marked on the Biometrie tab's hands, and a
    /// message item's alignment chosen by a double click. WinForms needs an X display (xvfb-run).
    /// </summary>
    public class BiometrieHandsAlignmentTests
    {
        private const BindingFlags Private = BindingFlags.NonPublic | BindingFlags.Instance;

        private static T Field<T>(object owner, string name)
        {
            return (T)owner.GetType().GetField(name, Private).GetValue(owner);
        }

        // The tab marks the stored right index finger on the right hand, and the hand is whole beside the left one (the
        // marks lay under the picture, and the hands' pictures were scaled by the font apart from the control's fixed size).
        [Fact]
        public void AStoredFingerIsMarkedOnTheWholeRightHand()
        {
            using (Form form = new Form { Size = new Size(500, 400) })
            {
                OsobaBiometrieControl control = new OsobaBiometrieControl { Dock = DockStyle.Fill };
                form.Controls.Add(control);
                form.Show();
                control.Data = new OsobaOtisky { FingerMarkItems = new List<FingerMarkItem> { new FingerMarkItem(FingerType.PravyUkazovacek) } };
                Application.DoEvents();
                ControlHands hands = Field<ControlHands>(control, "controlHands");
                PictureEdit right = Field<PictureEdit>(hands, "pceRightHand");
                Assert.Equal(hands.Width, right.Right);
                using (Bitmap shot = new Bitmap(hands.Width, hands.Height))
                {
                    using (Graphics g = Graphics.FromImage(shot)) Draw(hands, g, Point.Empty);
                    Color mark = shot.GetPixel(right.Left + right.Width * 3 / 10, hands.Height / 2);
                    Color free = shot.GetPixel(right.Left + right.Width * 5 / 10, hands.Height / 2);
                    Assert.True(mark.R - mark.B > 60 && free.R - free.B < 40, mark + " " + free);
                }
            }
        }

        // Prints loaded after the tab is shown keep their validity when the block is ticked (the editors kept the values
        // from before the load, and the tick wrote them over the loaded ones).
        [Fact]
        public void TickingTheBlockKeepsTheLoadedValidity()
        {
            using (Form form = new Form { Size = new Size(500, 400) })
            {
                OsobaBiometrieControl control = new OsobaBiometrieControl { Dock = DockStyle.Fill };
                form.Controls.Add(control);
                form.Show();
                OsobaOtisky otisky = new OsobaOtisky { PlatnostOd = new DateTime(2024, 1, 1), FingerMarkItems = new List<FingerMarkItem>() };
                control.Data = otisky;
                Field<CheckEdit>(control, "chckBlokace").Checked = true;
                Assert.Equal(new DateTime(2024, 1, 1), otisky.PlatnostOd);
            }
        }

        // Draws a control as the screen shows it, but not from the screen (which under Xvfb may not show a new window yet):
        // the control's own drawing, then its shown children from the bottom one (the last) to the top one (the first), each
        // at its place. Mono's DrawToBitmap draws no children; a see-through control draws its parent's picture itself.
        private static void Draw(Control control, Graphics g, Point at)
        {
            using (Bitmap own = new Bitmap(control.Width, control.Height))
            {
                control.DrawToBitmap(own, new Rectangle(Point.Empty, control.Size));
                g.DrawImage(own, at);
            }
            foreach (Control child in control.Controls.Cast<Control>().Reverse().Where(c => c.Visible && c.Width > 0 && c.Height > 0))
                Draw(child, g, new Point(at.X + child.Left, at.Y + child.Top));
        }

        // A double click on an item of a row's alignment list: the first click chooses it and closes the list, the second
        // lands where the list was, on the cell; the list it opens there takes the next choice into the row.
        [Fact]
        public void AnAlignmentChosenByADoubleClickIsTheRows()
        {
            List<HlaseniPolozka> items = Enumerable.Range(1, 3).Select(k => new HlaseniPolozka(k, 0, "", null)).ToList();
            using (Form form = new Form { Size = new Size(700, 500) })
            {
                HlaseniPolozkaControl control = new HlaseniPolozkaControl { Dock = DockStyle.Fill };
                form.Controls.Add(control);
                form.Show();
                control.Data = items;
                Application.DoEvents();
                GridView view = Field<GridView>(control, "gdvInformace");
                DataGridView table = view.GridControl.Controls.OfType<DataGridView>().Single();
                int column = table.Columns.Cast<DataGridViewColumn>().Single(c => c.Tag == Field<object>(control, "colInfoTyp")).Index;
                Rectangle cell = table.GetCellDisplayRectangle(column, 0, false);
                Action<DataGridView> click = t => typeof(DataGridView).GetMethod("OnCellMouseClick", Private).Invoke(t, new object[] { new DataGridViewCellMouseEventArgs(column, 0, 5, 5, new MouseEventArgs(MouseButtons.Left, 1, 5, 5, 0)) });
                Action<PopupBaseEdit, int> choose = (editor, index) =>
                {
                    ListBox list = (ListBox)((ToolStripControlHost)((ToolStripDropDown)typeof(PopupBaseEdit).GetField("dropDown", Private).GetValue(editor)).Items[0]).Control;
                    list.SelectedIndex = index;
                    Rectangle r = list.GetItemRectangle(index);
                    typeof(Control).GetMethod("OnMouseClick", Private).Invoke(list, new object[] { new MouseEventArgs(MouseButtons.Left, 1, r.X + 2, r.Y + 2, 0) });
                };

                click(table);
                choose((PopupBaseEdit)view.ActiveEditor, 2);
                Control hit = table.GetChildAtPoint(new Point(cell.X + 5, cell.Y + 5), GetChildAtPointSkip.Invisible);
                if (hit is PopupBaseEdit) typeof(Control).GetMethod("OnMouseUp", Private).Invoke(hit, new object[] { new MouseEventArgs(MouseButtons.Left, 1, 5, 5, 0) });
                else click(table);
                Application.DoEvents();
                choose((PopupBaseEdit)(hit ?? view.ActiveEditor), 1);

                Assert.Equal(HlaseniPolozkaZarovnani.Vpravo, items[0].Zarovnani);
            }
        }
    }
}
