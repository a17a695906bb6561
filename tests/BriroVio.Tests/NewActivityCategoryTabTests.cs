/*
 * Drives the Windows client's activity edit form and category tab control against server services,
 * using a Worker that lives in the fixture's domain and returns plain strings and string arrays
 * for the assertions here. Activity and Category each call Worker.Start first; it starts one
 * application server per domain and points the remoting client types at it. They then create the
 * records the controls need through server services or raw SQL, drive the controls by invoking
 * their non-public handlers and fields by reflection, and read the stored result back through the
 * services. The last test needs no database and runs a tab control directly in the test's own
 * domain.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using System.Runtime.Remoting;
using System.Windows.Forms;
using BRILAVIO.BriroVio.Client.Base;
using BRILAVIO.BriroVio.Client.BaseObjects;
using BRILAVIO.BriroVio.Client.BaseWin;
using BRILAVIO.BriroVio.Client.Catering;
using BRILAVIO.BriroVio.Client.CateringWin;
using BRILAVIO.BriroVio.Client.Core;
using BRILAVIO.BriroVio.Client.Global;
using BRILAVIO.BriroVio.Client.GlobalWin;
using BRILAVIO.BriroVio.Client.GlobalWin.Events;
using BRILAVIO.BriroVio.Server.AppServer;
using BRILAVIO.BriroVio.Server.BaseService;
using Xunit;

namespace BriroVio.Tests
{
    /// <summary>
    /// The Windows client: a new activity's objects and its cancellation, and a
    /// category's meal kinds and types with prices and contributions. WinForms needs an X display (xvfb-run).
    /// </summary>
    public class NewActivityCategoryTabTests : IClassFixture<NewActivityCategoryTabTests.Fixture>
    {
        /// <summary>
        /// Every reflection lookup uses these flags, so only non-public instance members are found;
        /// a static or public member looked up with them returns null and the following GetValue or
        /// Invoke call throws.
        /// </summary>
        private const BindingFlags Private = BindingFlags.Instance | BindingFlags.NonPublic;
        private readonly Fixture fixture;

        /// <summary>
        /// xUnit builds one Fixture for the whole class and hands it to every test, so all tests
        /// share one Worker domain, its database and the kernel started in it.
        /// </summary>
        public NewActivityCategoryTabTests(Fixture fixture)
        {
            this.fixture = fixture;
        }

        [ServerBaseTests.DbFact]
        public void ANewActivityShowsItsAddBarTakesTwoPersonsIsCancelledWithThemAndItsCopyGetsTheNextNumber()
        {
            // The expected values follow the order in which Activity appends its results: bar
            // visible, insert result, sorted object descriptions, update result, the two
            // cancellation reasons, bar hidden after cancelling, bar visible again on the copy,
            // the copy's insert result and the copy's number.
            Assert.Equal(new[] { "True", "True", "Dvořáková Eva|Novák Jan", "True", "Zrušeno|Zrušeno", "False", "True", "True", "2" }, fixture.Worker.Activity());
        }

        /// <summary>
        /// Columns come as name/value pairs, and each name gets the "BASE|" prefix; for example
        /// "Nazev", "Oběd" becomes the column "BASE|Nazev" with the value "Oběd". An odd count
        /// makes columns[i + 1] run past the end and throw. The change time and user columns are
        /// always added first.
        /// </summary>
        private static ListRecord Row(KodAgenda agenda, Guid id, params object[] columns)
        {
            ListRecord row = new ListRecord((int)agenda, id, 0);
            row.AddColValue("BASE|CasZmeny", DateTime.Now);
            row.AddColValue("BASE|Zmenil", "admin");
            for (int i = 0; i < columns.Length; i += 2)
                row.AddColValue("BASE|" + (string)columns[i], columns[i + 1]);
            return row;
        }

        [ServerBaseTests.DbFact]
        public void AKindATypeAndItsPriceAndContributionAddedInTheTabAreSavedWithTheCategory()
        {
            // Read as: whether the control raised DataChange, then the stored kind name, type
            // code, full price and total contribution, joined with "|".
            Assert.Equal("True|Oběd|O1|75|20", fixture.Worker.Category());
        }

        [Fact]
        public void ACategoryHandedOverAfterItsParametersIsShownAndTakesTheTypedName()
        {
            Kategorie kategorie = new Kategorie(Guid.NewGuid()) { Kod = "ZAM", Nazev = "Zaměstnanci", Poznamka = "", Stav = true };
            using (KategorieTabControl control = new KategorieTabControl())
            {
                // a tab shown before the form holds its record gets its data first
                control.Data = new List<SeznamParmetruKategorie>();
                // Here ParentRecord is set after Data, the reverse of the order used in Category,
                // and the name box must still show the record's name.
                control.ParentRecord = kategorie;
                Control nazev = control.Controls.Find("txtNazev", true)[0];
                Assert.Equal("Zaměstnanci", nazev.Text);
                nazev.Text = "Hosté";
                // Typing into the box writes straight through to the record, with no save or Leave
                // handler called.
                Assert.Equal("Hosté", kategorie.Nazev);
            }
        }

        public class Fixture : ServiceDomainFixture<Worker>
        {
            /// <summary>
            /// The suffix is added to the test database's name, and the listed server assemblies
            /// are those loaded into the Worker's domain.
            /// </summary>
            public Fixture() : base("_activitycategory", "NewActivityCategoryTabTests", "BRILAVIO.BriroVio.Server.GlobalService", "BRILAVIO.BriroVio.Server.CoreService",
                "BRILAVIO.BriroVio.Server.BaseService", "BRILAVIO.BriroVio.Server.CateringService") { }
        }

        /// <summary>Works in the fixture's domain with the server published there; answers in strings.</summary>
        public class Worker : MarshalByRefObject
        {
            /// <summary>
            /// This one user id is the acting user for every service request, the client's current
            /// user, and the ID_Zmenil written by the raw person insert.
            /// </summary>
            private static readonly Guid admin = new Guid("00000000-0000-0000-0000-000000000001");

            /// <summary>
            /// The flag is static, so it lives once per domain; Activity and Category both call
            /// Start, and only the first call starts a kernel and registers the clients.
            /// </summary>
            private static bool started;

            private static void Start()
            {
                if (started)
                    return;
                started = true;
                AppServerKernel kernel = new AppServerKernel();
                kernel.Start(0);
                string mask = "tcp://127.0.0.1:" + kernel.Port + "/{0}";
                foreach (Type client in new[] { typeof(UzivatelClient), typeof(CommonClient), typeof(RecordClient), typeof(NavigatorClient), typeof(ConfigManagerClient),
                    typeof(FormManagerClient), typeof(UzivatelskySloupecClient), typeof(CinnostClient), typeof(CinnostTypClient), typeof(DruhJidlaClient), typeof(TypJidlaClient) })
                    RemotingConfiguration.RegisterWellKnownClientType(client, string.Format(mask, client.Name.Substring(0, client.Name.Length - "Client".Length)));
                // The client side then acts as the same user as the server requests.
                AppManager.ObjectAM.IdUser = admin;
            }

            private static ListRecord Osoba(string jmeno, string prijmeni)
            {
                // The row stands in the list the way a person list hands over a pick, and the SQL
                // below stores a person under the same id, so the activity's objects point to a
                // person that exists.
                ListRecord row = Row(KodAgenda.Osoba, Guid.NewGuid(), "Jmeno", jmeno, "Prijmeni", prijmeni, "Pohlavi", 0);
                BRILAVIO.BriroVio.Server.BaseDbObjects.BaseDataAccess dataAccess = BRILAVIO.BriroVio.Server.BaseDbObjects.BaseDataAccess.DataAccess;
                // Every other non-null column gets an empty string or 0, and the change time comes
                // from the database clock to milliseconds.
                System.Data.Common.DbCommand command = dataAccess.CreateCommandText(@"INSERT INTO Osoba (ID_Osoba, Jmeno, Poznamka, Prijmeni, PrijmeniRodne, TitulPred, TitulZa, RodneCislo, OsobniCislo, Pohlavi, PIN,
CisloUctu, KodBanky, VariabilniSymbol, SpecifickySymbol, Ulice, Obec, PSC, CisloPopisne, Stat, ID_Zmenil, CasZmeny) VALUES (@id, @jmeno, '', @prijmeni, '', '', '', '', '', 0, '', '', '', '', '', '', '', '', '', '', @zmenil, NOW(3))");
                dataAccess.CreateParameter(command, "id", row.IdRecord);
                dataAccess.CreateParameter(command, "jmeno", jmeno);
                dataAccess.CreateParameter(command, "prijmeni", prijmeni);
                dataAccess.CreateParameter(command, "zmenil", admin);
                dataAccess.ExecuteNonQuery(command);
                return row;
            }

            /// <summary>
            /// A new activity's edit form, its objects tab shown: whether the Přidat bar is visible; two persons picked
            /// and the activity saved: the save's result and the stored objects; the activity cancelled with a reason
            /// as Stornovat does: the update's result, the stored reasons, and the bar after the save; the activity
            /// copied (Kopie): the bar, the save's result and the copy's stored number.
            /// </summary>
            public string[] Activity()
            {
                Start();
                ExecRecordResponse response;
                // The activity type is inserted first because the activity being saved refers to
                // it through Typ.
                CinnostTyp typ = new CinnostTyp(Guid.NewGuid()) { Nazev = "Kontrola", Popis = "", Zkratka = "", DatumOd = true };
                new CinnostTypService().ExecRecord(new ExecRecordRequest(typ, ExecRecordType.Insert, admin), out response);
                List<ListRecord> osoby = new List<ListRecord> { Osoba("Jan", "Novák"), Osoba("Eva", "Dvořáková") };

                AgendaCinnost agenda = new AgendaCinnost();
                List<string> result = new List<string>();
                using (frmEdit form = agenda.GetFormEdit(agenda, null))
                {
                    Cinnost cinnost = new Cinnost(Guid.NewGuid()) { Popis = "Kontrola skladu", Typ = typ, Poznamka = "", IsNew = true };
                    // IsNew marks the record as unsaved before the form shows it.
                    form.EditRecord = cinnost;
                    form.Show();
                    DevExpress.XtraLayout.TabbedControlGroup tabs = (DevExpress.XtraLayout.TabbedControlGroup)typeof(frmEdit).GetField("tcgTabGroup", Private).GetValue(form);
                    // The last tab page is selected, and pending messages are processed so the
                    // selection is applied before its embedded controls are searched.
                    tabs.SelectedTabPageIndex = tabs.TabPages.Count - 1;
                    Application.DoEvents();
                    // Single throws unless the form holds exactly one objects control.
                    CinnostObjektControl objekty = ((List<EmbeddedControl>)typeof(frmEdit).GetProperty("EmbeddedControls", Private).GetValue(form, null)).OfType<CinnostObjektControl>().Single();
                    DevExpress.XtraBars.Bar bar = (DevExpress.XtraBars.Bar)typeof(CinnostObjektControl).GetField("bar", Private).GetValue(objekty);
                    result.Add(bar.Visible.ToString());

                    // This calls the handler the list form's transfer raises, with a null sender
                    // and the two person rows, as if both had been picked in the list.
                    typeof(CinnostObjektControl).GetMethod("ListForm_OnRecordTransfer", Private).Invoke(objekty, new object[] { null, new RecordTransferEventArgs(osoby) });
                    // The overload is chosen by its single ExecRecordType parameter, and the same
                    // MethodInfo is reused for the insert, the update and the copy's insert.
                    MethodInfo exec = typeof(frmEdit).GetMethod("Exec", Private, null, new[] { typeof(ExecRecordType) }, null);
                    result.Add(exec.Invoke(form, new object[] { ExecRecordType.Insert }).ToString());
                    // Descriptions are sorted so the result does not depend on the order in which
                    // the service returns the objects.
                    result.Add(string.Join("|", new CinnostService().GetObjekty(cinnost).Select(o => o.Objekt.GetDescription()).OrderBy(d => d)));

                    // Stornovat after its question and the reason dialog
                    typeof(frmEditCinnost).GetMethod("StornoObjektCinnost", Private).Invoke(form, new object[] { "Zrušeno" });
                    result.Add(exec.Invoke(form, new object[] { ExecRecordType.Update }).ToString());
                    result.Add(string.Join("|", new CinnostService().GetObjekty(cinnost).Select(o => o.StornoDuvod)));
                    // Messages are processed before the bar is read, so a change made by the save
                    // reaches the bar first.
                    Application.DoEvents();
                    result.Add(bar.Visible.ToString());

                    // Kopie: the copy takes objects again and is saved with the next number
                    form.CreateRecordCopy();
                    Application.DoEvents();
                    result.Add(bar.Visible.ToString());
                    result.Add(exec.Invoke(form, new object[] { ExecRecordType.Insert }).ToString());
                    result.Add(new CinnostService().Get(form.EditRecord.IdRecord, admin, false).Cislo);
                }
                return result.ToArray();
            }

            /// <summary>
            /// The generic parameter ties the client to an EditRecord type, and any result other
            /// than ExecRecord_OK fails the test at the step that made it.
            /// </summary>
            private static void Run<T>(EditRecordClient<T> service, EditRecord record, ExecRecordType type) where T : EditRecord
            {
                ExecRecordResponse response;
                service.ExecRecord(new ExecRecordRequest(record, type, admin), out response);
                Assert.Equal(ExecRecordResult.ExecRecord_OK, response.ExecResult);
            }

            /// <summary>
            /// A new category's kinds-and-types tab: Oběd picked by Přidat druh, O1 by Přidat typ, the type's price 75
            /// and contribution 20 typed in their boxes; the category saved with the control's data and read again:
            /// whether the control announced the change, and the stored kind, type, price and contribution.
            /// </summary>
            public string Category()
            {
                Start();
                // The kind is stored before the type because the type refers to it through
                // DpDruhJidla.
                DruhJidla obed = new DruhJidla(Guid.NewGuid()) { Nazev = "Oběd", ObjednaniDo = new DayTime(), RuseniDo = new DayTime(), Poznamka = "" };
                Run(new BRILAVIO.BriroVio.Server.CateringService.DruhJidlaService(), obed, ExecRecordType.Insert);
                TypJidla o1 = new TypJidla(Guid.NewGuid()) { Kod = "O1", Popis = "Menu 1", DpDruhJidla = obed, Poznamka = "" };
                Run(new BRILAVIO.BriroVio.Server.CateringService.TypJidlaService(), o1, ExecRecordType.Insert);

                Kategorie kategorie = new Kategorie(Guid.NewGuid()) { Kod = "ZAM", Nazev = "Zaměstnanci", Poznamka = "", Stav = true };
                List<SeznamParmetruKategorie> seznamy = new List<SeznamParmetruKategorie>();
                int changes = 0;
                using (KategorieTabControl control = new KategorieTabControl())
                {
                    control.ParentRecord = kategorie;
                    control.Data = seznamy;
                    // Every DataChange raised by the control counts once; the result only asks
                    // whether there was at least one.
                    control.DataChange += delegate { changes++; };
                    KategorieDruhyTypyJidel tab = (KategorieDruhyTypyJidel)typeof(KategorieTabControl).GetField("kategorieDruhyTypyJidel", Private).GetValue(control);
                    Type type = typeof(KategorieDruhyTypyJidel);
                    DevExpress.XtraTreeList.TreeList tree = (DevExpress.XtraTreeList.TreeList)type.GetField("treeList1", Private).GetValue(tab);
                    // Each call invokes a non-public handler of the tab with a null sender and the
                    // given argument; transfer handlers get RecordTransferEventArgs and Leave
                    // handlers get EventArgs.Empty.
                    Action<string, object> call = (name, argument) => type.GetMethod(name, Private).Invoke(tab, new[] { null, argument });

                    // The kind picked in the list becomes the first root node of the tree.
                    call("ListForm_OnRecordTransfer", new RecordTransferEventArgs(new List<ListRecord> { Row(KodAgenda.DruhJidla, obed.IdRecord, "Nazev", "Oběd", "PoradiDruhu", 0, "Stav", true) }));
                    // The kind's node is focused so the type transferred next is added under that
                    // kind.
                    tree.FocusedNode = tree.Nodes[0];
                    call("ListFormTyp_OnRecordTransfer", new RecordTransferEventArgs(new List<ListRecord> { Row(KodAgenda.TypJidla, o1.IdRecord, "Kod", "O1", "Popis", "Menu 1", "Stav", true) }));
                    // The type's node is focused so the price and contribution typed next apply to
                    // that type.
                    tree.FocusedNode = tree.Nodes[0].Nodes[0];
                    ((Control)type.GetField("txtCena", Private).GetValue(tab)).Text = "75";
                    // The Leave handler is what moves the typed text into the data; setting Text
                    // alone is not called on its own.
                    call("txtCena_Leave", EventArgs.Empty);
                    ((Control)type.GetField("txtPrispevekKc", Private).GetValue(tab)).Text = "20";
                    call("txtPrispevekKc_Leave", EventArgs.Empty);
                }

                // seznamy is the same list the control filled, handed to the server pack by
                // reference and attached to the category so the insert also saves it.
                EmbeddedDataPack pack = BRILAVIO.BriroVio.Server.GlobalService.ServerModuleRegister.ServerModuleRegister.ObjectRegister.GetEmbeddedDataPack("DpSeznamParametruKategorie");
                pack.Data = seznamy;
                kategorie.AddEmbeddedDataPack(pack);
                BRILAVIO.BriroVio.Server.CateringService.KategorieService service = new BRILAVIO.BriroVio.Server.CateringService.KategorieService();
                Run(service, kategorie, ExecRecordType.Insert);
                // Each Single checks that exactly one list, one kind and one type were stored.
                DruhJidlaKategorie druh = service.GetSeznamParametru(kategorie).Single().ColDruhJidlaKategorie.Single();
                TypJidlaKategorie typ = druh.ColTypJidlaKategorie.Single();
                // ToString("0") drops decimals, so a stored 75 reads back as "75".
                return string.Join("|", changes > 0, druh.DruhJidla.Nazev, typ.TypJidla.Kod, typ.Cena.PlnaCena.ToString("0"), typ.Prispevek.PrispCelkemCastka.ToString("0"));
            }
        }
    }
}
