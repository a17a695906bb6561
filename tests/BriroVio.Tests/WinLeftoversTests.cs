/*
 * Drives two Windows-client paths against a real app server started inside the fixture's domain.
 * One is the add-passage dialog's OK without a payroll component; the other is a refused save from
 * the holiday edit form. The Worker starts the server once, maps the remoting clients to it and
 * acts as admin. Each method reaches private dialog or form members by reflection, checks the
 * outcome through the server services directly, and answers with an array of strings that the
 * facts compare.
 */
using System;
using System.Linq;
using System.Reflection;
using System.Runtime.Remoting;
using System.Windows.Forms;
using BRILAVIO.BriroVio.Client.Attendance;
using BRILAVIO.BriroVio.Client.AttendanceWin;
using BRILAVIO.BriroVio.Client.Core;
using BRILAVIO.BriroVio.Client.Global;
using BRILAVIO.BriroVio.Client.GlobalWin;
using BRILAVIO.BriroVio.Server.AppServer;
using BRILAVIO.BriroVio.Server.AttendanceService;
using Xunit;

namespace BriroVio.Tests
{
    /// <summary>The Windows client's leftovers: the add-passage dialog and the edit form's refused save.</summary>
    public class WinLeftoversTests : IClassFixture<WinLeftoversTests.Fixture>
    {
        private readonly Fixture fixture;

        public WinLeftoversTests(Fixture fixture)
        {
            this.fixture = fixture;
        }

        [ServerBaseTests.DbFact]
        public void APassageWithoutPayrollComponentIsAddedAndListed()
        {
            // Expected: the dialog closed with OK, one passage at 08:15 with direction 1 and no
            // component, and a count of 1.
            Assert.Equal(new[] { "OK", "2026-12-01 08:15:1:-", "1" }, fixture.Worker.PassageWithoutComponent());
        }

        [ServerBaseTests.DbFact]
        public void ASecondHolidayOnTheSameDateIsRefusedWithAMessage()
        {
            // Expected: the save fails, the form shows the server's refusal text, and only the
            // first holiday is stored.
            Assert.Equal(new[] { "False", "Server záznam odmítl, nebyl uložen.", "1" }, fixture.Worker.SecondHoliday());
        }

        public class Fixture : ServiceDomainFixture<Worker>
        {
            public Fixture() : base("_winleftovers", "WinLeftoversTests", "BRILAVIO.BriroVio.Server.GlobalService", "BRILAVIO.BriroVio.Server.CoreService",
                "BRILAVIO.BriroVio.Server.BaseService", "BRILAVIO.BriroVio.Server.AttendanceService") { }
        }

        /// <summary>Works in the fixture's domain with the server published there; answers in strings.</summary>
        public class Worker : MarshalByRefObject
        {
            /// <summary>
            /// The user id used for every service call and for the client's IdUser in this worker.
            /// </summary>
            private static readonly Guid admin = new Guid("00000000-0000-0000-0000-000000000001");
            /// <summary>
            /// Null until Start runs. It then guards Start, so the server start and the client
            /// registrations happen only once per domain however many worker methods call it.
            /// </summary>
            private static string mask;

            private static void Start()
            {
                if (mask != null)
                    return;
                AppServerKernel kernel = new AppServerKernel();
                kernel.Start(0);
                mask = "tcp://127.0.0.1:" + kernel.Port + "/{0}";
                foreach (Type client in new[] { typeof(UzivatelClient), typeof(CommonClient), typeof(RecordClient), typeof(NavigatorClient), typeof(ConfigManagerClient),
                    typeof(FormManagerClient), typeof(UzivatelskySloupecClient), typeof(SvatekClient) })
                    RemotingConfiguration.RegisterWellKnownClientType(client, string.Format(mask, client.Name.Substring(0, client.Name.Length - "Client".Length)));
                AppManager.ObjectAM.IdUser = admin;
            }

            private static MistniKalendar Kalendar(string nazev)
            {
                // Creates a local calendar with the given name and the fixed LCID and week bytes,
                // and inserts it straight through its service.
                MistniKalendar kalendar = new MistniKalendar(Guid.NewGuid()) { Nazev = nazev, LCID = 1029, Tyden = new byte[] { 1, 1, 1, 1, 1, 2, 4 } };
                ExecRecordResponse response;
                new MistniKalendarService().ExecRecord(new ExecRecordRequest(kalendar, ExecRecordType.Insert, admin), out response);
                return kalendar;
            }

            /// <summary>
            /// The add-passage dialog's OK with a time and a direction but no payroll component: its result, the
            /// stored passage (time:direction:component) as the passages dock reads it, and how many are stored.
            /// </summary>
            public string[] PassageWithoutComponent()
            {
                Start();
                Guid osoba = Guid.NewGuid();
                DateTime den = new DateTime(2026, 12, 1);
                // The first two dates span den to the last day of its month, for a person with a
                // new id.
                using (frmDialogPruchod dialog = new frmDialogPruchod(den, den.AddMonths(1).AddDays(-1), osoba, den))
                {
                    Type type = typeof(frmDialogPruchod);
                    BindingFlags flags = BindingFlags.Instance | BindingFlags.NonPublic;
                    ((BRILAVIO.Controls.DevExpr.XtraEditors.TimeEdit)type.GetField("timeCas", flags).GetValue(dialog)).EditValue = den.AddHours(8.25);
                    ((BRILAVIO.Controls.DevExpr.XtraEditors.ImageComboBoxEdit)type.GetField("cmbSmer", flags).GetValue(dialog)).SelectedIndex = 1;
                    // Once the time is set to 8.25 hours past midnight (08:15) and the second
                    // direction is picked, the private OK handler runs with sbtOK as sender, as a
                    // click would. No payroll component is ever chosen.
                    type.GetMethod("sbtButton_Click", flags).Invoke(dialog, new[] { type.GetField("sbtOK", flags).GetValue(dialog), EventArgs.Empty });
                    AttendanceCommonService service = new AttendanceCommonService();
                    // dialog.Data is saved through the attendance service as admin and then read
                    // back for the month.
                    service.SavePruchody(new System.Collections.Generic.List<Pruchod> { (Pruchod)dialog.Data }, admin);
                    var pruchody = service.GetPruchody(osoba, den, den.AddMonths(1), admin);
                    // Each passage is written as time:direction:component, with - for a missing
                    // component. So the expected 08:15:1:- means the time was kept, the direction
                    // is 1 and there is no component.
                    return new[] { dialog.DialogResult.ToString(),
                        string.Join(",", pruchody.Select(p => p.CasUdalosti.ToString("yyyy-MM-dd HH:mm") + ":" + p.Prichod + ":" + (p.MzdovaSlozka == null ? "-" : p.MzdovaSlozka.Nazev))),
                        pruchody.Count.ToString() };
                }
            }

            /// <summary>
            /// A second holiday on a date of the same local calendar saved from the holiday's edit form: the save's
            /// result, the message the form shows (closed by a timer), and how many holidays the calendar holds.
            /// </summary>
            public string[] SecondHoliday()
            {
                Start();
                MistniKalendar kalendar = Kalendar("Brno");
                DateTime datum = new DateTime(2027, 1, 1);
                ExecRecordResponse response;
                // The first holiday goes in directly through SvatekService, so the form's save is
                // the second on that date in that calendar.
                new SvatekService().ExecRecord(new ExecRecordRequest(new Svatek(Guid.NewGuid()) { Nazev = "Nový rok", Datum = datum, DpMistniKalendar = kalendar, Poznamka = "" }, ExecRecordType.Insert, admin), out response);

                AgendaSvatek agenda = new AgendaSvatek();
                string message = null;
                // The edit form comes from the agenda as the program builds it. The timer closes
                // the message box the refused save opens, which would otherwise wait for a click.
                using (frmEdit form = agenda.GetFormEdit(agenda, null))
                using (Timer timer = new Timer { Interval = 200 })
                {
                    // IsNew marks the record as one being inserted, matching the Insert passed to
                    // Exec.
                    form.EditRecord = new Svatek(Guid.NewGuid()) { Nazev = "Druhý", Datum = datum, DpMistniKalendar = kalendar, Poznamka = "", IsNew = true };
                    timer.Tick += delegate
                    {
                        // Every 200 ms the timer takes any other visible open form to be the
                        // message box.
                        Form box = Application.OpenForms.Cast<Form>().FirstOrDefault(f => f != form && f.Visible);
                        if (box == null)
                            return;
                        // msgbox_text is read when the box's type has that field; otherwise the
                        // box's caption Text is used.
                        FieldInfo text = box.GetType().GetField("msgbox_text", BindingFlags.Instance | BindingFlags.NonPublic);
                        message = text == null ? box.Text : (string)text.GetValue(box);
                        box.Close();
                    };
                    timer.Start();
                    // Exec is private and is picked by its single ExecRecordType parameter. The
                    // timer can only tick while messages are pumped, which the message box shown
                    // during the save does.
                    bool saved = (bool)typeof(frmEdit).GetMethod("Exec", BindingFlags.Instance | BindingFlags.NonPublic, null, new[] { typeof(ExecRecordType) }, null)
                        .Invoke(form, new object[] { ExecRecordType.Insert });
                    // Holidays are counted from the day before to the day after the date in this
                    // calendar, so only the two holidays on that date can count.
                    return new[] { saved.ToString(), message, new SvatekService().GetSvatky(datum.AddDays(-1), datum.AddDays(1), kalendar).Count.ToString() };
                }
            }
        }
    }
}
