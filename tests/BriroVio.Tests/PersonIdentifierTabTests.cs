using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using BRILAVIO.BriroVio.Client.Access;
using BRILAVIO.BriroVio.Client.AccessWin;
using BRILAVIO.BriroVio.Client.Base;
using BRILAVIO.BriroVio.Client.Global;
using BRILAVIO.BriroVio.Client.GlobalWeb;
using BRILAVIO.BriroVio.Server.AccessService;
using BRILAVIO.BriroVio.Server.BaseDbObjects;
using BRILAVIO.BriroVio.Server.BaseService;
using BRILAVIO.BriroVio.Server.GlobalService;
using Xunit;

namespace BriroVio.Tests
{
    /// <summary>
    /// A person's identifiers tab, on a fresh MariaDB database (BRIROVIO_TEST_DB + "_identifier"); the person
    /// and the cards go in through their insert procedures (the demo licence refuses them).
    /// </summary>
    public class PersonIdentifierTabTests : IClassFixture<PersonIdentifierTabTests.Fixture>
    {
        private readonly Fixture fixture;

        public PersonIdentifierTabTests(Fixture fixture)
        {
            this.fixture = fixture;
        }

        // The person's pack stores what the tab set on its cards: a free card given to the person active with its
        // validity and note, a removed card free again, a lost card lost and no longer offered as free.
        [ServerBaseTests.DbFact]
        public void ThePersonsPackStoresTheStateValidityAndNoteTheTabGaveItsCards()
        {
            Assert.Equal("ExecRecord_OK|K-1:1:Veselý:2027-12-31:vydána|K-2:0:-::|K-3:2:-::|free:K-2", fixture.Worker.TabSaved());
        }

        // The Windows tab fills its page (its layout docked, the list's columns shown), and a free card picked for a new
        // row is the card itself with Stav 1, no longer offered as free (the row took over its values under a new id, and
        // saving the person was refused for the number held twice).
        [Fact]
        public void TheWindowsTabIsLaidOutAndAFreeCardPickedForANewRowIsTheCardItself()
        {
            ObjektIdentifikatorControl control = new ObjektIdentifikatorControl();
            Identifikator volna = new Identifikator(Guid.NewGuid(), DateTime.Now, Guid.NewGuid(), "admin", false) { EvidencniCislo = "K-1", InterniCislo = "0000000000001" };
            ObjektIdentifikator karty = new ObjektIdentifikator(new List<Identifikator>(), new List<Identifikator> { volna });
            control.Data = karty;
            Func<string, object> field = name => typeof(ObjektIdentifikatorControl).GetField(name, BindingFlags.NonPublic | BindingFlags.Instance).GetValue(control);
            Func<string, object[], object> call = (name, args) => typeof(ObjektIdentifikatorControl).GetMethod(name, BindingFlags.NonPublic | BindingFlags.Instance).Invoke(control, args);
            Assert.Equal(DockStyle.Fill, ((Control)field("lc")).Dock);
            Assert.True(((DevExpress.XtraGrid.Columns.GridColumn)field("colEvidencniCislo")).Visible);
            call("RecordAdd", new object[] { -1 });
            Assert.True((bool)call("CheckIdentifikator", new object[] { volna }));
            Assert.Same(volna, karty.IdentifikatoryPrirazene.Single());
            Assert.Equal(1, volna.Stav);
            Assert.Empty(karty.IdentifikatoryNeprirazene);
        }

        // The web tab's rows can be ticked (Odstranit and Ztracen act on the ticked rows) and its popup's number takes
        // a typed one (the popup's path for a new card): both in the pages' markup as the site serves it.
        [Fact]
        public void TheWebTabsRowsCanBeTickedAndItsPopupTakesATypedNumber()
        {
            Func<string, string> markup = name => new System.IO.StreamReader(typeof(BRILAVIO.BriroVio.Client.AccessWeb.Controls.ObjektIdentifikatorCtrl).Assembly
                .GetManifestResourceStream("BRILAVIO.BriroVio.Client.AccessWeb.Controls." + name)).ReadToEnd();
            Assert.Matches("<dxwgv:GridViewCommandColumn [^>]*ShowSelectCheckbox=\"True\"", markup("ObjektIdentifikatorCtrl.ascx"));
            Assert.Matches("ID=\"cmbCislo\"[^>]*DropDownStyle=\"DropDown\"", markup("ObjektIdentifikatorEdit.aspx"));
        }

        // The web popup gives a free card picked for the person the type and technology chosen in its combos (karta,
        // bezkontaktní), not the card's old ones; the person's save (the server's) is not run here: refused, it leaves
        // the popup open (it closed and refreshed the person's page as if the card were saved).
        [Fact]
        public void TheWebPopupGivesAPickedCardTheChosenTypeAndTechnologyAndStaysOpenWhenThePersonIsRefused()
        {
            Identifikator volna = new Identifikator(Guid.NewGuid(), DateTime.Now, Guid.NewGuid(), "admin", false) { EvidencniCislo = "K-1", InterniCislo = "0000000000001" };
            // the site's register (it scans the site's bin) holding the identifiers' agenda that the popup validates with
            FieldInfo single = typeof(WebModuleRegister).GetField("register", BindingFlags.NonPublic | BindingFlags.Static);
            object site = single.GetValue(null), register = System.Runtime.Serialization.FormatterServices.GetUninitializedObject(typeof(WebModuleRegister));
            typeof(WebModuleRegister).GetField("dictionaryAgendy", BindingFlags.NonPublic | BindingFlags.Instance)
                .SetValue(register, new Dictionary<KodAgenda, Agenda> { { KodAgenda.Identifikator, new BRILAVIO.BriroVio.Client.AccessWeb.AgendaIdentifikator() } });
            single.SetValue(null, register);
            Popup popup;
            try
            {
                popup = new Popup(new ObjektIdentifikator(new List<Identifikator>(), new List<Identifikator> { volna }));
            }
            finally
            {
                single.SetValue(null, site);
            }
            typeof(BRILAVIO.BriroVio.Client.AccessWeb.Controls.ObjektIdentifikatorEdit).GetMethod("btnCinnostSave_Click", BindingFlags.NonPublic | BindingFlags.Instance)
                .Invoke(popup, new object[] { null, EventArgs.Empty });
            Assert.Same(volna, popup.Karty.IdentifikatoryPrirazene.Single());
            Assert.Equal("2|1", volna.Typ + "|" + volna.Technologie);
            Assert.Null(popup.CloseScript);
        }

        private class Popup : BRILAVIO.BriroVio.Client.AccessWeb.Controls.ObjektIdentifikatorEdit
        {
            private readonly Osoba osoba = new Osoba(Guid.NewGuid());

            public Popup(ObjektIdentifikator karty)
            {
                objektIdentifikator = karty;
                btnIdentifikatorSave = new DevExpress.Web.ASPxEditors.ASPxButton();
                cmbCislo = new BRILAVIO.WebControls.DevExpr.ASPxEditors.ASPxComboBox();
                cmbCislo.Items.Add(new DevExpress.Web.ASPxEditors.ListEditItem("K-1", karty.IdentifikatoryNeprirazene[0].IdRecord));
                cmbCislo.SelectedIndex = 0;
                cmbTyp = new BRILAVIO.WebControls.DevExpr.ASPxEditors.ASPxComboBox { Value = "2" };
                cmbTechnologie = new BRILAVIO.WebControls.DevExpr.ASPxEditors.ASPxComboBox { Value = "1" };
                chckBlokace = new BRILAVIO.WebControls.DevExpr.ASPxEditors.ASPxCheckBox();
                txtInterniCislo = new BRILAVIO.WebControls.DevExpr.ASPxEditors.ASPxTextBox { Text = "0000000000001" };
                dateDatumOd = new BRILAVIO.WebControls.DevExpr.ASPxEditors.ASPxDateEdit();
                dateDatumDo = new BRILAVIO.WebControls.DevExpr.ASPxEditors.ASPxDateEdit();
                txtPoznamka = new BRILAVIO.WebControls.DevExpr.ASPxEditors.ASPxMemoEdit();
            }

            public ObjektIdentifikator Karty { get { return objektIdentifikator; } }

            public string CloseScript { get { return btnIdentifikatorSave.ClientSideEvents.Init; } }

            protected override BRILAVIO.BriroVio.Client.BaseObjects.EditRecord ParentRecord { get { return osoba; } }

            protected override bool ParentReSave(BRILAVIO.BriroVio.Client.BaseObjects.EditRecord record) { return false; }
        }

        public class Fixture : ServiceDomainFixture<Worker>
        {
            public Fixture() : base("_identifier", "PersonIdentifierTabTests", "BRILAVIO.BriroVio.Server.GlobalService", "BRILAVIO.BriroVio.Server.CoreService", "BRILAVIO.BriroVio.Server.BaseService", "BRILAVIO.BriroVio.Server.AccessService") { }
        }

        public class Worker : MarshalByRefObject
        {
            private static readonly Guid admin = SystemUsers.GetSystemUserId(UzivatelTypSystem.SystemovyUzivatel);

            private static void Proc(string sql, params object[] values)
            {
                BaseDataAccess dataAccess = BaseDataAccess.DataAccess;
                System.Data.Common.DbCommand command = dataAccess.CreateCommandText(sql);
                for (int i = 0; i < values.Length; i += 2)
                    dataAccess.CreateParameter(command, (string)values[i], values[i + 1]);
                dataAccess.ExecuteNonQuery(command);
            }

            private static void Karta(string cislo, Guid? drzitel)
            {
                Proc("CALL proc_IdentifikatorInsert(UUID(), @zmenil, @interni, '', @cislo, 0, @stav, 0, NULL, NULL, 0, @drzitel, 0, @rv)",
                    "zmenil", admin, "interni", "00000000000" + cislo.Substring(2), "cislo", cislo, "stav", drzitel.HasValue ? 1 : 0, "drzitel", drzitel);
            }

            /// <summary>
            /// Karel Veselý holds K-2 and K-3, K-1 is free; the tab gives him K-1 with validity and note (as the Windows
            /// tab's pick from the free cards or the web popup does), removes K-2 and marks K-3 lost, and the person is
            /// saved with the tab's pack; answers the save's result, each card as stored and the free cards offered.
            /// </summary>
            public string TabSaved()
            {
                Guid idOsoba = Guid.NewGuid();
                Proc("CALL proc_OsobaInsert(@id, @zmenil, 'Karel', '', 'Veselý', '', '', '', NULL, '', '', 0, '', NULL, '', '', '', '', '', '', '', '', '', 0, @rv)",
                    "id", idOsoba, "zmenil", admin);
                Karta("K-1", null);
                Karta("K-2", idOsoba);
                Karta("K-3", idOsoba);
                Osoba osoba = new OsobaService().Get(idOsoba, admin, false);
                ObjektIdentifikator karty = new AccessBaseService().GetObjektIdentifikator(osoba);
                Identifikator k1 = karty.IdentifikatoryNeprirazene.Single(i => i.EvidencniCislo == "K-1");
                karty.IdentifikatoryNeprirazene.Remove(k1);
                k1.Stav = 1;
                k1.PlatnostDo = new DateTime(2027, 12, 31);
                k1.Poznamka = "vydána";
                karty.IdentifikatoryPrirazene.Add(k1);
                foreach (Identifikator karta in karty.IdentifikatoryPrirazene.Where(i => i.EvidencniCislo != "K-1").ToList())
                {
                    karta.Stav = karta.EvidencniCislo == "K-2" ? 0 : 2;
                    karty.IdentifikatoryPrirazene.Remove(karta);
                    karty.IdentifikatoryNeprirazene.Add(karta);
                }
                osoba.AddEmbeddedDataPack(new ObjektIdentifikatorDataPack { Data = karty });
                ExecRecordResponse response;
                new OsobaService().ExecRecord(new ExecRecordRequest(osoba, ExecRecordType.Update, admin), out response);
                karty = new AccessBaseService().GetObjektIdentifikator(osoba);
                IdentifikatorService service = new IdentifikatorService();
                string ulozene = string.Join("|", new[] { "K-1", "K-2", "K-3" }.Select(cislo =>
                {
                    Identifikator karta = service.Get("00000000000" + cislo.Substring(2));
                    return cislo + ":" + karta.Stav + ":" + (karta.Drzitel == null ? "-" : ((Osoba)karta.Drzitel).Prijmeni) + ":"
                        + (karta.PlatnostDo.HasValue ? karta.PlatnostDo.Value.ToString("yyyy-MM-dd") : "") + ":" + karta.Poznamka;
                }));
                return response.ExecResult + "|" + ulozene + "|free:" + string.Join(",", karty.IdentifikatoryNeprirazene.Where(i => i.Stav == 0).Select(i => i.EvidencniCislo));
            }
        }
    }
}
