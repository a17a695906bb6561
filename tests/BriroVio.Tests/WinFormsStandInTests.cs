using System;
using System.Collections.Generic;
using System.Drawing;
using System.Reflection;
using System.Windows.Forms;
using BRILAVIO.BriroVio.Client.Access;
using BRILAVIO.BriroVio.Client.AccessWin;
using BRILAVIO.BriroVio.Client.Attendance;
using BRILAVIO.BriroVio.Client.AttendanceWin;
using BRILAVIO.BriroVio.Client.Global;
using BRILAVIO.BriroVio.Client.GlobalWin.Controls;
using BRILAVIO.BriroVio.Client.ImportExport;
using BRILAVIO.BriroVio.Client.ImportExportWin;
using DevExpress.XtraEditors;
using DevExpress.XtraLayout;
using Xunit;
using Agenda = BRILAVIO.BriroVio.Client.GlobalWin.Agenda;
using EditRecord = BRILAVIO.BriroVio.Client.BaseObjects.EditRecord;

namespace BriroVio.Tests
{
    /// <summary>
    /// The Windows screens that the editors, layout and grid broke, each through the project's own
    /// controls as the program joins them: the device manager's IP address, the shift's breaks, the column
    /// mapping's rows, a passage's time and a time mode's dragged cells. WinForms needs an X display (xvfb-run).
    /// </summary>
    public class WinFormsStandInTests
    {
        /// <summary>The edit form's page: one item per column of the agenda, each with the agenda's editor, bound to the record.</summary>
        private static LayoutControl EditPage(Form form, Agenda agenda, EditRecord record, params string[] aliases)
        {
            LayoutControl layout = new LayoutControl { Dock = DockStyle.Fill };
            form.Controls.Add(layout);
            LayoutControlGroup page = new LayoutControlGroup();
            TabbedControlGroup tabs = new TabbedControlGroup();
            tabs.TabPages.Add(page);
            layout.BeginInit();
            layout.Root.AddItem(tabs);
            foreach (string alias in aliases)
            {
                LayoutControlEditItem item = new LayoutControlEditItem(new AgendaPrvekItem { AliasColumn = alias });
                page.AddItem(item);
                item.Control = agenda.GetControl(alias, null);
                item.Text = alias + ":";
            }
            layout.EndInit();
            form.Show();
            agenda.BindControlsToEditRecord(layout, record);
            return layout;
        }

        private static T Field<T>(object owner, string name)
        {
            return (T)owner.GetType().GetField(name, BindingFlags.NonPublic | BindingFlags.Instance).GetValue(owner);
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

        // The IP field takes the address key by key: a partial address stands in the field while the record keeps
        // the last whole one, and the typed address reaches the record.
        [Fact]
        public void DeviceManagersIpAddressTakesTheTypedAddress()
        {
            using (Form form = new Form())
            {
                SpravceZarizeni spravce = new SpravceZarizeni(Guid.NewGuid());
                LayoutControl layout = EditPage(form, new AgendaSpravceZarizeni(), spravce, "IpAddress");
                TextEdit ip = (TextEdit)layout.Controls.Find("IpAddress", false)[0];
                string typed = "192.168.1.10";
                for (int i = 1; i <= typed.Length; i++)
                {
                    ip.MaskBox.Text = typed.Substring(0, i);
                    Assert.Equal(typed.Substring(0, i), ip.Text);
                    if (i == 7) Assert.Null(spravce.IpAddress);
                }
                layout.BindingContext[spravce].EndCurrentEdit();
                Assert.Equal("192.168.1.10", spravce.IpAddress);
            }
        }

        // On the shift form the days, the note and the fixed breaks keep their own height below the one-line
        // editors (the page scrolls to them), and the breaks typed there reach the shift.
        [Fact]
        public void ShiftFormReachesItsBreaksAndTakesThem()
        {
            using (Form form = new Form { ClientSize = new Size(700, 300) })
            {
                Smena smena = new Smena(Guid.NewGuid());
                LayoutControl layout = EditPage(form, new AgendaSmena(), smena, "Nazev", "Dny", "Poznamka", "Zacatek", "Konec", "CelkovaDelka",
                    "JadroZacatek", "JadroKonec", "LimitZacatek", "LimitKonec", "PrescasPred", "PrescasPo", "PevnePrestavky");
                Control dny = layout.Controls.Find("Dny", false)[0], prestavky = layout.Controls.Find("PevnePrestavky", false)[0];
                Assert.True(dny.Height >= 40, "days " + dny.Height);
                Assert.True(prestavky.Height >= 40, "breaks " + prestavky.Height);
                Assert.True(prestavky.Bottom > layout.ClientSize.Height && layout.VerticalScroll.Visible);

                Find<MemoEdit>(prestavky).Text = "10:00 - 10:30\r\n12:00 - 12:30";
                layout.BindingContext[smena].EndCurrentEdit();
                List<PevnaPrestavka> ulozene = PevnaPrestavka.Deserialize(smena.PevnePrestavky);
                Assert.Equal(2, ulozene.Count);
                Assert.Equal(new TimeSpan(12, 30, 0), ulozene[1].Konec);
            }
        }

        // Each row of the column mapping keeps what was typed while it was focused.
        [Fact]
        public void ColumnMappingRowsKeepTheirOwnValues()
        {
            using (Form form = new Form { ClientSize = new Size(800, 600) })
            {
                MapovaniSloupcuControl control = new MapovaniSloupcuControl { Dock = DockStyle.Fill };
                MapovaniSloupcu setting = new MapovaniSloupcu();
                setting.Data.Add(new MapovaniSloupcuItem { Sql = "sql1" });
                setting.Data.Add(new MapovaniSloupcuItem());
                form.Controls.Add(control);
                control.DataSource = setting;
                form.Show();
                DevExpress.XtraGrid.Views.Grid.GridView rows = Field<DevExpress.XtraGrid.Views.Grid.GridView>(control, "gdvList");
                TextEdit sql = Field<TextEdit>(control, "txeSql");

                rows.FocusedRowHandle = 1;
                Assert.Equal(string.Empty, sql.Text);
                sql.Text = "sql2";
                rows.FocusedRowHandle = 0;
                Assert.Equal("sql1", sql.Text);
                Assert.Equal("sql1", setting.Data[0].Sql);
                Assert.Equal("sql2", setting.Data[1].Sql);
            }
        }

        private class PruchodyPanel : DockZamestnanecPruchody
        {
            public void Nacti(List<Pruchod> pruchody) { OnPruchodyDataChange(this, new PruchodyDataChangeEventArgs(pruchody)); }
        }

        // A passage's time edited in its cell keeps the passage's day; a text that is no time leaves it.
        [Fact]
        public void PassageTimeEditedInTheGridKeepsItsDate()
        {
            using (Form form = new Form { ClientSize = new Size(900, 400) })
            using (PruchodyPanel panel = new PruchodyPanel { Dock = DockStyle.Fill })
            {
                Pruchod pruchod = new Pruchod(Guid.NewGuid()) { CasUdalosti = new DateTime(2026, 12, 3, 8, 0, 0) };
                form.Controls.Add(panel);
                panel.InitManager(new DochazkaDataManager());
                panel.Nacti(new List<Pruchod> { pruchod });
                form.Show();
                DataGridView table = Find<DataGridView>(panel);

                Edit(table, "09:15");
                Assert.Equal(new DateTime(2026, 12, 3, 9, 15, 0), pruchod.CasUdalosti);
                Assert.True(pruchod.Rucni);
                Edit(table, "25:99");
                Assert.Equal(new DateTime(2026, 12, 3, 9, 15, 0), pruchod.CasUdalosti);
            }
        }

        private static void Edit(DataGridView table, string text)
        {
            table.CurrentCell = table.Rows[0].Cells["colCas"];
            table.BeginEdit(true);
            table.EditingControl.Text = text;
            table.EndEdit();
            table.CancelEdit();
        }

        // Cells chosen by dragging the mouse over a time mode's grid take the chosen value (access forbidden, 1).
        [Fact]
        public void TimeModeCellsChosenByDraggingAreStored()
        {
            using (Form form = new Form { ClientSize = new Size(900, 400) })
            {
                ModHodnotaControl control = new ModHodnotaControl { Dock = DockStyle.Fill };
                control.KodAgenda = KodAgenda.ModPristup;
                control.EditValue = null;
                control.EditAble = true;
                form.Controls.Add(control);
                form.Show();
                foreach (Control c in Field<Control>(control, "tbpPristup").Controls)
                {
                    CheckEdit check = c as CheckEdit;
                    if (check != null && Convert.ToString(check.Tag) == "1") check.Checked = true;
                }
                DataGridView table = Find<DataGridView>(Field<Control>(control, "gdcMod"));

                Mouse(table, "OnMouseDown", table.GetCellDisplayRectangle(8, 0, false), MouseButtons.Left);
                Mouse(table, "OnMouseMove", table.GetCellDisplayRectangle(10, 0, false), MouseButtons.Left);
                Mouse(table, "OnMouseMove", table.GetCellDisplayRectangle(11, 1, false), MouseButtons.Left);
                Mouse(table, "OnMouseUp", table.GetCellDisplayRectangle(11, 1, false), MouseButtons.Left);

                string hodnota = (string)control.EditValue;
                Assert.Equal("00000000111100000", hodnota.Substring(0, 17));
                Assert.Equal("00000000111100000", hodnota.Substring(96, 17));
                Assert.Equal(8, hodnota.Replace("0", string.Empty).Length);
            }
        }

        /// <summary>A mouse event at the middle of a cell, as the table gets it from the window system.</summary>
        private static void Mouse(DataGridView table, string method, Rectangle cell, MouseButtons button)
        {
            MouseEventArgs e = new MouseEventArgs(button, 1, cell.X + cell.Width / 2, cell.Y + cell.Height / 2, 0);
            typeof(DataGridView).GetMethod(method, BindingFlags.NonPublic | BindingFlags.Instance, null, new[] { typeof(MouseEventArgs) }, null).Invoke(table, new object[] { e });
        }

        // The received data's direction and a dish's kind show what their values mean, in Czech like the rest.
        [Fact]
        public void DirectionAndDishKindShowWhatTheirValuesMean()
        {
            DevExpress.XtraEditors.Repository.RepositoryItem smer = new AgendaPrijataData().GetRepository("Smer");
            Assert.Equal(new[] { "Průchod", "Příchod", "Odchod" }, new[] { smer.GetDisplayText(0), smer.GetDisplayText(1), smer.GetDisplayText(2) });
            DevExpress.XtraEditors.Repository.RepositoryItem druh = new BRILAVIO.BriroVio.Client.CateringWin.AgendaPokrm().GetRepository("DruhPokrmu");
            Assert.Equal("Typ 3", druh.GetDisplayText(3));
            Assert.Equal("Typ 8", druh.GetDisplayText(8));
        }
    }
}
