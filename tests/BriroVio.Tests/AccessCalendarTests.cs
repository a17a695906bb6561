using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;
using BRILAVIO.BriroVio.Client.Access;
using BRILAVIO.BriroVio.Client.AccessWin;
using Xunit;

namespace BriroVio.Tests
{
    /// <summary>
    /// A date typed into an access calendar's item (its grid's date column has its own date editor).
    /// </summary>
    public class AccessCalendarTests
    {
        // The second item's date is typed (Czech culture): the editor the grid opens is the column's date editor,
        // limited to the shown year, and the date reaches the item; a text that is no date leaves the date as it was.
        [Fact]
        public void ADateTypedIntoTheSecondItemReachesItAndANonDateIsRefused()
        {
            CultureInfo culture = Thread.CurrentThread.CurrentCulture;
            Thread.CurrentThread.CurrentCulture = new CultureInfo("cs-CZ");
            Form form = new Form();
            try
            {
                int rok = DateTime.Now.Year;
                PristupovyKalendarPolozkaControl control = new PristupovyKalendarPolozkaControl();
                form.Controls.Add(control);
                form.Show();
                List<PristupovyKalendarPolozka> polozky = new List<PristupovyKalendarPolozka>
                {
                    new PristupovyKalendarPolozka(new DateTime(rok, 1, 1), 0, "", null),
                    new PristupovyKalendarPolozka(new DateTime(rok, 1, 2), 0, "", null)
                };
                control.Data = polozky;
                var view = (DevExpress.XtraGrid.Views.Grid.GridView)typeof(PristupovyKalendarPolozkaControl)
                    .GetField("gdvPrehled", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(control);
                DataGridView table = view.GridControl.Controls.OfType<DataGridView>().Single();

                table.CurrentCell = table.Rows[1].Cells[0];
                Assert.True(table.BeginEdit(true));
                DevExpress.XtraEditors.DateEdit editor = Assert.IsAssignableFrom<DevExpress.XtraEditors.DateEdit>(view.ActiveEditor);
                Assert.Equal(new DateTime(rok, 1, 1), editor.Properties.MinValue);
                Assert.Equal(new DateTime(rok, 12, 31), editor.Properties.MaxValue);
                table.EditingControl.Text = "24/12/" + rok;
                table.EndEdit();
                Assert.Equal(new DateTime(rok, 12, 24), polozky[1].Datum);

                table.CurrentCell = table.Rows[0].Cells[0];
                Assert.True(table.BeginEdit(true));
                table.EditingControl.Text = "abc";
                table.EndEdit();
                table.CancelEdit();
                Assert.Equal(new DateTime(rok, 1, 1), polozky[0].Datum);
            }
            finally
            {
                form.Close();
                Thread.CurrentThread.CurrentCulture = culture;
            }
        }

        // An error reaching the list's loading thread (its Invoke brings back the window's errors) is shown by the
        // window's thread: a dialog made on the failing thread lost its drawing when that thread ended.
        [Fact]
        public void AnErrorOfAnotherThreadIsShownByTheWindowsThread()
        {
            string exe = Path.Combine(Path.GetDirectoryName(typeof(AccessCalendarTests).Assembly.Location),
                "../../../../BRILAVIO.BriroVio.Client.WinForms/bin/Debug/BRILAVIO.BriroVio.Client.WinForms.exe");
            MethodInfo handler = Assembly.LoadFrom(exe).GetType("BRILAVIO.BriroVio.Client.WinForms.Program")
                .GetMethod("CurrentDomain_UnhandledException", BindingFlags.NonPublic | BindingFlags.Static);
            Form form = new Form();
            form.Show();
            bool? dialogOfWindowsThread = null;
            System.Windows.Forms.Timer timer = new System.Windows.Forms.Timer { Interval = 50 };
            timer.Tick += (s, e) =>
            {
                Form dialog = Application.OpenForms.Cast<Form>().FirstOrDefault(f => f.GetType().Name == "frmDialogErrorMessageBox");
                if (dialog == null)
                    return;
                dialogOfWindowsThread = !dialog.InvokeRequired;
                if (dialog.InvokeRequired)
                    dialog.Invoke(new Action(dialog.Close));
                else
                    dialog.Close();
            };
            timer.Start();
            Thread loading = new Thread(() => handler.Invoke(null, new object[] { null, new UnhandledExceptionEventArgs(new InvalidOperationException("chyba"), false) }));
            loading.Start();
            while (loading.IsAlive)
            {
                Application.DoEvents();
                Thread.Sleep(10);
            }
            timer.Stop();
            form.Close();
            Assert.True(dialogOfWindowsThread);
        }
    }
}
