/*
 * Tests attendance payroll components and import/export in two ways. Worker runs in the fixture's
 * own domain with a fresh database: it creates records through the server services, runs batches
 * and reads the results back as strings. The remaining tests only build Windows controls in the
 * test's own domain and drive them through their properties or non-public members. Worker.Start is
 * called only by LogListNames; it starts an application server once and points the batch and
 * definition clients at it before the client log agenda formats its cells.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Text;
using BRILAVIO.BriroVio.Client.Attendance;
using BRILAVIO.BriroVio.Client.Global;
using BRILAVIO.BriroVio.Client.ImportExport;
using BRILAVIO.BriroVio.Client.ImportExportModules;
using BRILAVIO.BriroVio.Server.AttendanceService;
using BRILAVIO.BriroVio.Server.BaseDbObjects;
using BRILAVIO.BriroVio.Server.ImportExportModulesService;
using BRILAVIO.BriroVio.Server.ImportExportService;
using Xunit;

namespace BriroVio.Tests
{
    /// <summary>
    /// An overtime component's rounding, a new component's settings, the column mapping's rows,
    /// an incremental export run twice, a batch's state after a run and the run log's names; the services on the schema
    /// they create in a fresh database (BRIROVIO_TEST_DB + "_payrollimpexp").
    /// </summary>
    public class PayrollImportExportTests : IClassFixture<PayrollImportExportTests.Fixture>
    {
        private readonly Fixture fixture;

        public PayrollImportExportTests(Fixture fixture)
        {
            this.fixture = fixture;
        }

        [ServerBaseTests.DbFact]
        public void OvertimeComponentKeepsItsRounding()
        {
            // Read as rounding:start-end:minimum-maximum, all in minutes; 15 minutes, 14:00 is
            // 840, 16:00 is 960, then 15 and 2 hours, which is 120.
            Assert.Equal("15:840-960:15-120", fixture.Worker.OvertimeRounding());
        }

        [ServerBaseTests.DbFact]
        public void IncrementalExportRunTwiceExportsOnlyWhatChangedSinceTheFirstRun()
        {
            // The first run exports both names under the NAZEV header. The second run exports only
            // the renamed row. The two log entries are for 2 records, then 1, both with no errors.
            Assert.Equal(new[] { "run", "Bufet|Jídelna|NAZEV", "run", "Jídelna 2|NAZEV", "E:2:0:,E:1:0:" }, fixture.Worker.IncrementalExportTwice());
        }

        [ServerBaseTests.DbFact]
        public void RunLogListNamesItsBatchAndDefinition()
        {
            // The batch and definition keys come out as their names, and the error cell's "-" is
            // left as it is.
            Assert.Equal(new[] { "Přírůstky", "Export výdejen", "-" }, fixture.Worker.LogListNames());
        }

        [Fact]
        public void NewComponentOfAKindShowsAndGivesAnEmptySettingNotThePreviousOne()
        {
            var control = new BRILAVIO.BriroVio.Client.AttendanceWin.MzdovaSlozkaSettingControl();
            control.EditValue = new MzdovaSlozkaSettingHolder
            {
                TypSlozky = TypSlozky.Souctova,
                SettingObject = new MzdovaSlozkaSouctova { Platnost = 31, PovolitPrenos = true, PrenosTrvanlivost = 3, CasZaokrouhleni = TimeSpan.FromMinutes(15), CasMax = TimeSpan.FromMinutes(1200) }
            };
            // nová složka: nastavení průchodu, pak volba typu Součtová
            control.EditValue = new MzdovaSlozkaSettingHolder();
            var combo = (BRILAVIO.Controls.DevExpr.XtraEditors.ImageComboBoxEdit)typeof(BRILAVIO.BriroVio.Client.AttendanceWin.MzdovaSlozkaSettingControl)
                .GetField("cmbTypSlozky", BindingFlags.Instance | BindingFlags.NonPublic).GetValue(control);
            // The combo's item is found by the enum's int value, and selecting it builds a new
            // setting object in EditValue.
            combo.SelectedItem = combo.Properties.Items.GetItem((int)TypSlozky.Souctova);
            var souctova = (MzdovaSlozkaSouctova)((MzdovaSlozkaSettingHolder)control.EditValue).SettingObject;
            Assert.Equal(new object[] { null, null, null }, new object[] { souctova.PrenosTrvanlivost, souctova.CasZaokrouhleni, souctova.CasMax });
        }

        /// <summary>
        /// The field is looked up on the runtime type only, so a private field declared on a base
        /// class is not found and GetValue is called on null.
        /// </summary>
        private static T Field<T>(object owner, string name)
        {
            return (T)owner.GetType().GetField(name, BindingFlags.Instance | BindingFlags.NonPublic).GetValue(owner);
        }

        [Fact]
        public void ThreeMappingRowsEachKeepTheColumnChosenForIt()
        {
            using (var form = new System.Windows.Forms.Form())
            using (var doplnek = new BRILAVIO.BriroVio.Client.ImportExportModulesWin.frmImpExpTextDoplnek())
            {
                var control = new BRILAVIO.BriroVio.Client.ImportExportWin.MapovaniSloupcuControl { FrmDoplnek = doplnek };
                form.Controls.Add(control);
                // The control sits on a shown form so it has a window and its bindings are active
                // while the rows are added.
                form.Show();
                var combo = Field<BRILAVIO.Controls.DevExpr.XtraEditors.ImageComboBoxEdit>(control, "cbePropertyName");
                // Each item carries an AgendaPrvekItem whose Alias is what a mapping row stores
                // when that item is chosen.
                foreach (string sloupec in new[] { "Nazev", "KjNaPorci", "Stav" })
                    combo.Properties.Items.Add(new DevExpress.XtraEditors.Controls.ImageComboBoxItem("Pokrm - " + sloupec, new AgendaPrvekItem { Alias = "BASE|" + sloupec, Agenda = -1 }, -1));
                control.DataSource = new MapovaniSloupcu();
                MethodInfo add = control.GetType().GetMethod("RecordAdd", BindingFlags.Instance | BindingFlags.NonPublic);
                for (int i = 0; i < 3; i++)
                {
                    // RecordAdd appends a row, and the combo choice right after it must land on
                    // that new row, not on an earlier one.
                    add.Invoke(control, null);
                    combo.SelectedItem = combo.Properties.Items[i];
                }
                Assert.Equal(new[] { "BASE|Nazev", "BASE|KjNaPorci", "BASE|Stav" }, control.DataSource.Data.Select(m => m.Alias).ToArray());
            }
        }

        [Fact]
        public void BatchRunTimeAsTheServiceStoresItLoadsUnchanged()
        {
            // The editor comes from the batch agenda as it builds the SpousteniCas control, with
            // null as its second argument.
            var time = (DevExpress.XtraEditors.TimeEdit)new BRILAVIO.BriroVio.Client.ImportExportWin.AgendaImpExpDavka().GetControl("SpousteniCas", null).UserControl;
            time.EditValue = new DateTime(1900, 1, 1, 14, 30, 0);
            Assert.Equal((object)new DateTime(1900, 1, 1, 14, 30, 0), time.EditValue);
            // A value on another day keeps its time of day and moves to the same base day as the
            // first value.
            time.EditValue = new DateTime(2026, 12, 14, 6, 15, 0);
            Assert.Equal((object)new DateTime(1900, 1, 1, 6, 15, 0), time.EditValue);
        }

        [Fact]
        public void AClearedBatchRunTimeStaysEmpty()
        {
            var time = (DevExpress.XtraEditors.TimeEdit)new BRILAVIO.BriroVio.Client.ImportExportWin.AgendaImpExpDavka().GetControl("SpousteniCas", null).UserControl;
            time.EditValue = new DateTime(1900, 1, 1, 14, 30, 0);
            // Clearing must give null, not a default time.
            time.EditValue = null;
            Assert.Null(time.EditValue);
        }

        public class Fixture : ServiceDomainFixture<Worker>
        {
            public Fixture() : base("_payrollimpexp", "PayrollImportExportTests", "BRILAVIO.BriroVio.Server.GlobalService", "BRILAVIO.BriroVio.Server.CoreService", "BRILAVIO.BriroVio.Server.BaseService",
                "BRILAVIO.BriroVio.Server.CateringService", "BRILAVIO.BriroVio.Server.AttendanceService", "BRILAVIO.BriroVio.Server.ImportExportService", "BRILAVIO.BriroVio.Server.ImportExportModulesService") { }
        }

        /// <summary>
        /// Works in the fixture's domain and answers in strings.
        /// </summary>
        public class Worker : MarshalByRefObject
        {
            /// <summary>
            /// The system user's id serves as the acting user both for server requests and, once
            /// Start runs, for the client.
            /// </summary>
            private static readonly Guid admin = SystemUsers.GetSystemUserId(UzivatelTypSystem.SystemovyUzivatel);

            /// <summary>
            /// The component is stored and then read back through a fresh service instance; each
            /// setting is nullable, so Value throws if a setting did not survive loading.
            /// </summary>
            public string OvertimeRounding()
            {
                ExecRecordResponse response;
                MzdovaSlozka prescas = new MzdovaSlozka(Guid.NewGuid()) { Nazev = "Prescas po smene", Typ = TypSlozky.Prescas, Zobrazovat = true };
                prescas.SettingObject = new MzdovaSlozkaPrescas { SmenaZaokrouhleni = TimeSpan.FromMinutes(15), Zacatek = new TimeSpan(14, 0, 0), Konec = new TimeSpan(16, 0, 0),
                    SmenaMinPo = TimeSpan.FromMinutes(15), SmenaMaxPo = TimeSpan.FromHours(2), PoKonci = true };
                new MzdovaSlozkaService().ExecRecord(new ExecRecordRequest(prescas, ExecRecordType.Insert, admin), out response);
                MzdovaSlozkaPrescas nacteny = (MzdovaSlozkaPrescas)new MzdovaSlozkaService().Get(prescas.IdRecord, admin, false).SettingObject;
                return nacteny.SmenaZaokrouhleni.Value.TotalMinutes + ":" + nacteny.Zacatek.Value.TotalMinutes + "-" + nacteny.Konec.Value.TotalMinutes + ":"
                    + nacteny.SmenaMinPo.Value.TotalMinutes + "-" + nacteny.SmenaMaxPo.Value.TotalMinutes;
            }

            /// <summary>
            /// A non-null mask also marks the server as started in this domain, so Start runs its
            /// body only once.
            /// </summary>
            private static string mask;

            /// <summary>The application server published in this domain, the import/export clients pointed at it.</summary>
            private static void Start()
            {
                if (mask != null)
                    return;
                BRILAVIO.BriroVio.Server.AppServer.AppServerKernel kernel = new BRILAVIO.BriroVio.Server.AppServer.AppServerKernel();
                kernel.Start(0);
                mask = "tcp://127.0.0.1:" + kernel.Port + "/{0}";
                foreach (Type client in new[] { typeof(ImpExpDavkaClient), typeof(ImpExpDefiniceClient) })
                    System.Runtime.Remoting.RemotingConfiguration.RegisterWellKnownClientType(client, string.Format(mask, client.Name.Substring(0, client.Name.Length - "Client".Length)));
                BRILAVIO.BriroVio.Client.GlobalWin.AppManager.ObjectAM.IdUser = admin;
            }

            /// <summary>
            /// The run log list's batch, definition and error cells as it shows them (cells holding the keys of a stored
            /// batch and definition).
            /// </summary>
            public string[] LogListNames()
            {
                Start();
                ExecRecordResponse response;
                ImpExpDefinice definice = ImportExportTests.Worker.Definice("vydejny.txt", false, true);
                definice.Nazev = "Export výdejen";
                new ImpExpDefiniceService().ExecRecord(new ExecRecordRequest(definice, ExecRecordType.Insert, admin), out response);
                ImpExpDavka davka = new ImpExpDavka(Guid.NewGuid()) { Nazev = "Přírůstky", Poznamka = "", SpousteniDen = 127 };
                new ImpExpDavkaService().ExecRecord(new ExecRecordRequest(davka, ExecRecordType.Insert, admin), out response);
                var agenda = new BRILAVIO.BriroVio.Client.ImportExportWin.AgendaImpExpLog();
                // The bitmap only supplies a Graphics for the event arguments; nothing is drawn.
                using (var bitmap = new System.Drawing.Bitmap(10, 10))
                using (var graphics = System.Drawing.Graphics.FromImage(bitmap))
                {
                    return new[] { "ID_ImpExpDavka", "ID_ImpExpDefinice", "CelkovaChyba" }.Select(sloupec =>
                    {
                        // Each cell's value is the batch id, the definition id or "-", its display
                        // text starts as "-", and the column name is the "BASE|" alias that the
                        // agenda checks.
                        var e = new DevExpress.XtraGrid.Views.Base.RowCellCustomDrawEventArgs(graphics, System.Drawing.Rectangle.Empty, null, 0,
                            new DevExpress.XtraGrid.Columns.GridColumn { Name = "BASE|" + sloupec }, sloupec == "ID_ImpExpDavka" ? davka.IdRecord : sloupec == "ID_ImpExpDefinice" ? (object)definice.IdRecord : "-", "-");
                        // DisplayCellFormat rewrites DisplayText in place, and the lambda returns
                        // that new text.
                        agenda.DisplayCellFormat(null, e);
                        return e.DisplayText;
                    }).ToArray();
                }
            }

            private static void Sql(string sql)
            {
                BaseDataAccess.DataAccess.ExecuteNonQuery(sql);
            }

            private static string Run(ImpExpDavka davka)
            {
                // The batch is read back through the service so the run sees it as stored; a null
                // result from RunDavka counts as "not run".
                return new ImpExpModuleService().RunDavka(new ImpExpDavkaService().Get(davka.IdRecord, admin, false), admin) == null ? "not run" : "run";
            }

            public string[] IncrementalExportTwice()
            {
                // A unique temporary folder keeps each run's export file apart.
                string dir = Path.Combine(Path.GetTempPath(), Guid.NewGuid().ToString());
                Directory.CreateDirectory(dir);
                // Both rows are dated a day back, so they count as changed before the first run.
                Sql("INSERT INTO Vydejna (ID_Vydejna, Kod, Nazev, Stav, Poznamka, ID_Zmenil, CasZmeny) VALUES (UUID(), 'V1', 'Jídelna', 1, '', '" + admin + "', NOW(3) - INTERVAL 1 DAY),"
                    + " (UUID(), 'V2', 'Bufet', 1, '', '" + admin + "', NOW(3) - INTERVAL 1 DAY)");
                ImpExpDefinice export = ImportExportTests.Worker.Definice(Path.Combine(dir, "vydejny.txt"), false, true, ImportExportTests.Worker.Sloupec("Nazev", "NAZEV", 0, Zarovnani.Nalevo, ' '));
                ExecRecordResponse response;
                new ImpExpDefiniceService().ExecRecord(new ExecRecordRequest(export, ExecRecordType.Insert, admin), out response);
                ImpExpDavka davka = new ImpExpDavka(Guid.NewGuid()) { Nazev = "Přírůstky", Poznamka = "", SpousteniDen = 127 };
                davka.AddEmbeddedDataPack(new ImpExpDavkaDefiniceDataPack { Data = new List<DavkaDefiniceItem> { new DavkaDefiniceItem(export, 'E', true, 0) } });
                new ImpExpDavkaService().ExecRecord(new ExecRecordRequest(davka, ExecRecordType.Insert, admin), out response);

                // Trailing "|" separators are trimmed and lines sorted, so the comparison depends
                // neither on column padding nor on row order.
                List<string> result = new List<string> { Run(davka), string.Join("|", File.ReadAllLines(export.Cesta).Select(s => s.TrimEnd('|')).OrderBy(s => s)) };
                // Only this row gets a change time after the first run, so an incremental second
                // run picks up just this row.
                Sql("UPDATE Vydejna SET Nazev = 'Jídelna 2', CasZmeny = NOW(3) WHERE Kod = 'V1'");
                result.Add(Run(davka));
                result.Add(string.Join("|", File.ReadAllLines(export.Cesta).Select(s => s.TrimEnd('|')).OrderBy(s => s)));
                // Only this definition's log entries are kept, and the one with 2 records comes
                // first, so the order does not depend on how the log is returned.
                result.Add(string.Join(",", new ImpExpLogService().GetRecords(null).Where(l => l.DpImpExpDefiniceDavky != null && l.DpImpExpDefiniceDavky.IdRecord == export.IdRecord)
                    .OrderBy(l => l.PocetZaznamu == 2 ? 0 : 1).Select(l => "E:" + l.PocetZaznamu + ":" + l.PocetChyby + ":" + l.CelkovaChyba)));
                Directory.Delete(dir, true);
                return result.ToArray();
            }
        }
    }
}
