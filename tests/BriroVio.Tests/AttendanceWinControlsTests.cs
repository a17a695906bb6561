using System;
using System.Collections.Generic;
using System.Drawing;
using System.Reflection;
using System.Windows.Forms;
using BRILAVIO.BriroVio.Client.Attendance;
using BRILAVIO.BriroVio.Client.AttendanceWin;
using BRILAVIO.BriroVio.Client.GlobalWin;
using Xunit;

namespace BriroVio.Tests
{
    /// <summary>
    /// The Windows Attendance screens, through the project's own controls: a manual payroll
    /// component's values, the picker's check of a typed text and a person's passages. WinForms needs an
    /// X display (xvfb-run).
    /// </summary>
    public class AttendanceWinControlsTests
    {
        private static T Find<T>(Control parent) where T : Control
        {
            foreach (Control c in parent.Controls)
            {
                T found = c as T ?? Find<T>(c);
                if (found != null) return found;
            }
            return null;
        }

        // Time, days and money typed into a manual component are told to the form (its save reads the
        // setting when told) and are in the setting.
        [Fact]
        public void ManualComponentTellsItsTimeDaysAndMoney()
        {
            MzdovaSlozkaSettingRucniControl control = new MzdovaSlozkaSettingRucniControl();
            int told = 0;
            control.EditValueChanged += delegate { told++; };
            BaseEditField(control, "timeCas").EditValue = TimeSpan.FromHours(2);
            BaseEditField(control, "spinDny").EditValue = 1m;
            BaseEditField(control, "spinPenize").EditValue = 150m;

            MzdovaSlozkaRucni setting = (MzdovaSlozkaRucni)control.EditValue;
            Assert.Equal(3, told);
            Assert.Equal(new object[] { TimeSpan.FromHours(2), 1, 150m }, new object[] { setting.Cas, setting.Dny, setting.Penize });
        }

        private static DevExpress.XtraEditors.BaseEdit BaseEditField(object owner, string name)
        {
            return (DevExpress.XtraEditors.BaseEdit)owner.GetType().GetField(name, BindingFlags.Instance | BindingFlags.NonPublic).GetValue(owner);
        }

        // A manual component's own time, days and money are shown as its own, not as the defaults, and
        // are read back.
        [Fact]
        public void ManualComponentKeepsItsOwnValuesBesideDefaults()
        {
            MzdovaSlozkaSettingRucniControl control = new MzdovaSlozkaSettingRucniControl(true) { DefaultSetting = new MzdovaSlozkaRucni() };
            control.EditValue = new MzdovaSlozkaRucni { Cas = TimeSpan.FromHours(2), Dny = 1, Penize = 150m };

            MzdovaSlozkaRucni setting = (MzdovaSlozkaRucni)control.EditValue;
            Assert.Equal(new object[] { TimeSpan.FromHours(2), 1, 150m }, new object[] { setting.Cas, setting.Dny, setting.Penize });
        }

        // A picker's typed text checked against its list before the list has begun loading finds no
        // record (the picker then opens the list) instead of failing on the records not there yet.
        [Fact]
        public void PickerTextAgainstAListNotYetLoadedFindsNoRecord()
        {
            using (frmList list = new frmList())
            {
                Assert.Null(list.FindRecordByDescription("abc"));
            }
        }

        private class PruchodyPanel : DockZamestnanecPruchody
        {
            public void Nacti(List<Pruchod> pruchody) { OnPruchodyDataChange(this, new PruchodyDataChangeEventArgs(pruchody)); }
        }

        private static List<Pruchod> Pruchody(params int[] hodiny)
        {
            List<Pruchod> list = new List<Pruchod>();
            foreach (int h in hodiny) list.Add(new Pruchod(Guid.NewGuid()) { CasUdalosti = new DateTime(2026, 12, 3, h, 0, 0) });
            return list;
        }

        // Switching from a person's second passage to a person with one passage and back shows each
        // person's own passages, with nothing marked as changed; nor does a cell editor left unchanged.
        [Fact]
        public void SwitchingPersonsShowsEachPersonsOwnPassages()
        {
            using (Form form = new Form { ClientSize = new Size(900, 400) })
            using (PruchodyPanel panel = new PruchodyPanel { Dock = DockStyle.Fill })
            {
                DochazkaDataManager manager = new DochazkaDataManager();
                form.Controls.Add(panel);
                panel.InitManager(manager);
                List<Pruchod> novak = Pruchody(7, 15), dvorakova = Pruchody(8);
                panel.Nacti(novak);
                form.Show();
                DataGridView table = Find<DataGridView>(panel);
                table.CurrentCell = table.Rows[1].Cells["colCas"];

                panel.Nacti(dvorakova);
                panel.Nacti(novak);
                panel.Nacti(dvorakova);

                Assert.Equal(1, table.RowCount);
                Assert.Equal("08:00", table.Rows[0].Cells["colCas"].FormattedValue);
                Assert.Equal(new DateTime(2026, 12, 3, 7, 0, 0), novak[0].CasUdalosti);
                Assert.False(manager.IsPruchodyChanged);
                table.CurrentCell = table.Rows[0].Cells["colCas"];
                table.BeginEdit(true);
                table.EndEdit();
                Assert.Equal(new DateTime(2026, 12, 3, 8, 0, 0), dvorakova[0].CasUdalosti);
                Assert.False(manager.IsPruchodyChanged);
            }
        }
    }
}
