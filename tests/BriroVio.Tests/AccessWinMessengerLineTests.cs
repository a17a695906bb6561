using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using BRILAVIO.BriroVio.Client.Access;
using BRILAVIO.BriroVio.Client.AccessWin;
using BRILAVIO.BriroVio.Client.BaseObjects;
using BRILAVIO.BriroVio.Client.Global;
using BRILAVIO.BriroVio.Client.GlobalWin.Controls;
using BRILAVIO.BriroVio.Server.AccessService;
using BRILAVIO.BriroVio.Server.BaseDbObjects;
using BRILAVIO.BriroVio.Server.BaseDbObjects.BaseClientObjects;
using DevExpress.XtraLayout;
using Xunit;

namespace BriroVio.Tests
{
    /// <summary>
    /// Windows Access (a line's second record, a message's language, the messenger's object tree, its saving
    /// and summaries) and the server rules they rest on, on a fresh MariaDB database (BRIROVIO_TEST_DB + "_messline").
    /// </summary>
    public class AccessWinMessengerLineTests : IClassFixture<AccessWinMessengerLineTests.Fixture>
    {
        private readonly Fixture fixture;

        public AccessWinMessengerLineTests(Fixture fixture)
        {
            this.fixture = fixture;
        }

        // A new definition's object tree is the organisation structure (type 1) with its persons (2), each taking its state
        // from the node above; its HW tree the HW structure (0) and the groups of readers (1) (both were empty).
        [ServerBaseTests.DbFact]
        public void ANewDefinitionsTreesListTheStructuresToChooseFrom()
        {
            string[][] stromy = fixture.Worker.NewTrees();
            Assert.Contains("1:-:0", stromy[0]);
            Assert.Contains("2:Nováková Eva:2", stromy[0]);
            Assert.Contains("0:-:0", stromy[1]);
            Assert.Contains("1:Čtečky:0", stromy[1]);
        }

        // A global definition with a chosen person is saved (a person has no image: 'Nullable object must have a value')
        // and read back with its objects, and the tab's line names the person.
        [ServerBaseTests.DbFact]
        public void AGlobalDefinitionIsSavedAndReopenedWithItsObjects()
        {
            string[] result = fixture.Worker.SavedObjects();
            Assert.Contains("2:Svobodová Jana:3", result);
            Assert.Equal("Svobodová Jana", new AgendaMessenger().GetDefinicePopisObjekt(result[0]));
        }

        // A reopened direct-output definition's event line names its input, MultiCon and point (the server gave none).
        [ServerBaseTests.DbFact]
        public void AReopenedDirectOutputDefinitionNamesItsMultiConAndPoint()
        {
            string udalost = fixture.Worker.DirectOutputEvent();
            Assert.Equal("0|Dvere A|10|Dvere B|0", udalost);
            string popis = new AgendaMessenger().GetDefinicePopisUdalost(udalost);
            Assert.EndsWith(", Dvere A, Dvere B", popis);
        }

        // A change of the object type, or of the processing mode, alone rebuilds the summaries that read it after the
        // dialog's OK (they kept their strings: the vehicle under "persons", then the objects of a direct output).
        [Fact]
        public void AChangedModeOrObjectTypeRebuildsTheSummaries()
        {
            MessengerDefinice definice = new MessengerDefinice(Guid.NewGuid(), new MessengerDefiniceGlobal(), null, null, null, null, null);
            const System.Reflection.BindingFlags pole = System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Instance;
            typeof(MessengerDefinice).GetField("udalosti", pole).SetValue(definice, new List<MessengerDefiniceUdalostItem> { new MessengerDefiniceUdalostItem(Guid.NewGuid(), null, "Příchod", MessengerDefiniceUdalostTyp.HlaseniPolozka, null, null, "001.001", true, true) });
            typeof(MessengerDefinice).GetField("objekty", pole).SetValue(definice, new List<MessengerDefiniceObjektItem>
            {
                new MessengerDefiniceObjektItem(Guid.NewGuid(), null, null, "Svobodová Jana", MessengerDefiniceTypObjekt.Osoby) { Option = 1 },
                new MessengerDefiniceObjektItem(Guid.NewGuid(), null, null, "1AB 2345", MessengerDefiniceTypObjekt.Vozidla) { Option = 1 }
            });
            Assert.Equal("1AB 2345|Svobodová Jana|0", definice.DefiniceObjekt);
            definice.Global.TypObjekt = MessengerDefiniceTypObjekt.Osoby;
            definice.RefreshChanges();
            Assert.Equal("Svobodová Jana|0", definice.DefiniceObjekt);
            definice.Global.ZpusobZpracovaniPodminek = MessengerDefiniceZpusobZpracovaniPodminek.PrimeRizeniVystupu;
            definice.RefreshChanges();
            Assert.Null(definice.DefiniceObjekt);
        }

        // A message's language is stored as the number of the chosen item (the items had their text as their value).
        [Fact]
        public void AMessagesLanguageAndGraphicsAreTheirItemsNumbers()
        {
            Assert.Equal(new object[] { 0, 1, 2, 3, 4 }, HlaseniPolozkaRepositories.JazykRepository.Items.Cast<DevExpress.XtraEditors.Controls.ImageComboBoxItem>().Select(i => i.Value));
            Assert.Equal(1, HlaseniPolozkaRepositories.GrafikaRepository.Items[1].Value);
        }

        // A line entered after another in the same form takes its typed number; the previous line keeps its own
        // (Mono's removed binding wrote into it, and its change put the new line's value back into the editor).
        [Fact]
        public void ASecondLineInTheSameFormTakesItsTypedNumber()
        {
            AgendaKomunikacniLinka agenda = new AgendaKomunikacniLinka();
            var editor = (BRILAVIO.Controls.DevExpr.XtraEditors.SpinEdit)agenda.GetControl("Com", null).UserControl;
            LayoutControl layout = new LayoutControl();
            Form form = new Form();
            form.Controls.Add(layout);
            layout.BeginInit();
            layout.Root.AddItem(new LayoutControlEditItem(new AgendaPrvekItem { AliasColumn = "Com" }) { Control = (BRILAVIO.Controls.DevExpr.Interface.IEditAble)editor });
            layout.EndInit();
            KomunikacniLinka prvni = new KomunikacniLinka(Guid.NewGuid());
            KomunikacniLinka druha = new KomunikacniLinka(Guid.NewGuid());
            agenda.BindControlsToEditRecord(layout, prvni);
            form.Show();
            editor.EditValue = 12m;
            layout.BindingContext[prvni].EndCurrentEdit();
            agenda.BindControlsToEditRecord(layout, druha);
            editor.EditValue = 34m;
            layout.BindingContext[druha].EndCurrentEdit();
            Assert.Equal(12, prvni.Com);
            Assert.Equal(34, druha.Com);
            form.Close();
        }

        public class Fixture : ServiceDomainFixture<Worker>
        {
            public Fixture() : base("_messline", "AccessWinMessengerLineTests", "BRILAVIO.BriroVio.Server.GlobalService", "BRILAVIO.BriroVio.Server.CoreService", "BRILAVIO.BriroVio.Server.BaseService", "BRILAVIO.BriroVio.Server.AccessService") { }
        }

        /// <summary>
        /// Works in the fixture's domain and answers in strings.
        /// </summary>
        public class Worker : MarshalByRefObject
        {
            private static readonly Guid admin = SystemUsers.GetSystemUserId(UzivatelTypSystem.SystemovyUzivatel);
            private static readonly Guid koren = new Guid("22222222-2222-2222-2222-222222222222");

            private static void Sql(string sql, params object[] values)
            {
                BaseDataAccess dataAccess = BaseDataAccess.DataAccess;
                System.Data.Common.DbCommand command = dataAccess.CreateCommandText(sql);
                for (int i = 0; i < values.Length; i += 2)
                    dataAccess.CreateParameter(command, (string)values[i], values[i + 1]);
                dataAccess.ExecuteNonQuery(command);
            }

            private static void Osoba(string jmeno, string prijmeni)
            {
                Sql(@"INSERT INTO Osoba (ID_Osoba, Jmeno, Poznamka, Prijmeni, PrijmeniRodne, TitulPred, TitulZa, RodneCislo, OsobniCislo, Pohlavi, PIN, ID_OrganizacniStruktura, CisloUctu, KodBanky, ID_Zmenil, CasZmeny)
VALUES (@id, @jmeno, '', @prijmeni, '', '', '', '', '', 0, '', @koren, '', '', @zmenil, NOW(3))", "id", Guid.NewGuid(), "jmeno", jmeno, "prijmeni", prijmeni, "koren", koren, "zmenil", admin);
            }

            private static string Popis(Guid? idParent, string nazev)
            {
                return idParent.HasValue ? nazev : "-";
            }

            public string[][] NewTrees()
            {
                Osoba("Eva", "Nováková");
                Sql("INSERT INTO SkupinaSnimacu (ID_SkupinaSnimacu, Nazev, Poznamka, ID_Zmenil, CasZmeny) VALUES (@id, 'Čtečky', '', @zmenil, NOW(3))", "id", Guid.NewGuid(), "zmenil", admin);
                MessengerService service = new MessengerService();
                return new[]
                {
                    service.GetDefiniceObjekty(Guid.NewGuid(), admin).Select(o => string.Format("{0}:{1}:{2}", (int)o.Typ, Popis(o.IdParent, o.Nazev), o.Option)).ToArray(),
                    service.GetDefiniceHw(Guid.NewGuid(), admin).Select(h => string.Format("{0}:{1}:{2}", (int)h.Typ, h.Typ == MessengerDefiniceHwStrukturaTyp.HwStruktura ? Popis(h.IdParent, h.Nazev) : h.Nazev, h.Option)).ToArray()
                };
            }

            /// <summary>
            /// The wizard's choice (the structure and one person of it, for a message item's event) saved by the definition's
            /// server pack as the messenger's save runs it; then the definition reopened. First the tab's object line.
            /// </summary>
            public string[] SavedObjects()
            {
                Osoba("Jana", "Svobodová");
                MessengerService service = new MessengerService();
                Messenger messenger = new Messenger(Guid.NewGuid()) { Nazev = "Vrátnice" };
                MessengerDefinice definice = service.GetDefinice(messenger, admin);
                definice.Global.ZpusobZpracovaniPodminek = MessengerDefiniceZpusobZpracovaniPodminek.GlobalniMessenger;
                List<MessengerDefiniceObjektItem> objekty = service.GetDefiniceObjekty(messenger.IdRecord, admin);
                objekty.Single(o => o.IdParent == null && o.Typ == MessengerDefiniceTypObjekt.VseStruktura).Option = 1;
                objekty.Single(o => o.Nazev == "Svobodová Jana").Option = 3;
                List<MessengerDefiniceUdalostItem> udalosti = new List<MessengerDefiniceUdalostItem>
                {
                    new MessengerDefiniceUdalostItem(Guid.NewGuid(), null, "Příchod", MessengerDefiniceUdalostTyp.HlaseniPolozka, null, null, "001.001", true, true)
                };
                const System.Reflection.BindingFlags pole = System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Instance;
                typeof(MessengerDefinice).GetField("objekty", pole).SetValue(definice, objekty);
                typeof(MessengerDefinice).GetField("udalosti", pole).SetValue(definice, udalosti);
                IServerEmbeddedDataPack pack = (IServerEmbeddedDataPack)Activator.CreateInstance(typeof(MessengerService).Assembly.GetType("BRILAVIO.BriroVio.Server.AccessService.MessengerDefiniceServerDataPack"), true);
                pack.ParentRecord = messenger;
                pack.Data = definice;
                pack.Save(BaseDataAccess.DataAccess, admin);
                MessengerDefinice znovu = service.GetDefinice(messenger, admin);
                return new[] { znovu.DefiniceObjekt }.Concat(service.GetDefiniceObjekty(messenger.IdRecord, admin).Select(o => string.Format("{0}:{1}:{2}", (int)o.Typ, o.Nazev, o.Option))).ToArray();
            }

            /// <summary>
            /// A stored direct-output definition: MultiCon Dvere A, input 1 of Dvere B negated; reopened.
            /// </summary>
            public string DirectOutputEvent()
            {
                Guid a = Guid.NewGuid(), b = Guid.NewGuid(), messenger = Guid.NewGuid();
                Sql("INSERT INTO AdresovyBod (ID_AdresovyBod, Nazev, Poznamka, ID_Zmenil, CasZmeny) VALUES (@a, 'Dvere A', '', @zmenil, NOW(3)), (@b, 'Dvere B', '', @zmenil, NOW(3))", "a", a, "b", b, "zmenil", admin);
                Sql("INSERT INTO MessengerDefiniceGlobal (ID_Messenger, LvvMultiCon, Zzp) VALUES (@m, @a, 0)", "m", messenger, "a", a);
                Sql("INSERT INTO MessengerDefiniceLvv (ID_Messenger, ID_AdresovyBod, Vstup, Negace) VALUES (@m, @b, 10, 1)", "m", messenger, "b", b);
                return new MessengerService().GetDefinice(new Messenger(messenger), admin).DefiniceUdalost;
            }
        }
    }
}
