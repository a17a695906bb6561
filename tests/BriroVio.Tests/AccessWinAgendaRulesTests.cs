/*
 * Runs the Access rules of the Windows client against a database and inside the client's own
 * editors. The database tests call the fixture's Worker, which runs in the fixture's domain,
 * drives the server services as the system user and returns plain strings that the tests compare.
 * Each Worker method creates its own records under new GUIDs, so the tests don't depend on one
 * another. The two plain facts need no database: they build the agenda's editors and, for the
 * port, a real form and layout so that WinForms data binding can move values both ways.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Runtime.Serialization.Formatters.Binary;
using System.Windows.Forms;
using BRILAVIO.BriroVio.Client.Access;
using BRILAVIO.BriroVio.Client.AccessWin;
using BRILAVIO.BriroVio.Client.Base;
using BRILAVIO.BriroVio.Client.BaseObjects;
using BRILAVIO.BriroVio.Client.Global;
using BRILAVIO.BriroVio.Client.GlobalWin.Controls;
using BRILAVIO.BriroVio.Server.AccessService;
using BRILAVIO.BriroVio.Server.BaseDbObjects;
using BRILAVIO.BriroVio.Server.BaseService;
using BRILAVIO.BriroVio.Server.GlobalService;
using DevExpress.XtraLayout;
using Xunit;

namespace BriroVio.Tests
{
    /// <summary>
    /// The Access agendas of the Windows client (communication line, demo) and the server rules they rest on
    /// (messenger's Aktivni, a new message's items, rights of a person without a unit, the demo's refusal), the server
    /// parts on a fresh MariaDB database (BRIROVIO_TEST_DB + "_accessrules").
    /// </summary>
    public class AccessWinAgendaRulesTests : IClassFixture<AccessWinAgendaRulesTests.Fixture>
    {
        /// <summary>
        /// xUnit creates one fixture per test class, hands it to the constructor, and shares it
        /// across all tests here.
        /// </summary>
        private readonly Fixture fixture;

        public AccessWinAgendaRulesTests(Fixture fixture)
        {
            this.fixture = fixture;
        }

        [ServerBaseTests.DbFact]
        public void MessengersAktivniIsStoredOnInsertAndUpdate()
        {
            // "True,False" is Aktivni read back after the insert and again after the update that
            // cleared it.
            Assert.Equal("True,False", fixture.Worker.MessengerAktivni());
        }

        [ServerBaseTests.DbFact]
        public void ANewMessageHasAnItemForEachTerminalKeyAndAStoredMessageKeepsItsOwn()
        {
            string[] result = fixture.Worker.MessageItems();
            // Range(1, 3) gives keys 1 to 3, Range(49, 18) gives 49 to 66 and Range(90, 18) gives
            // 90 to 107, so a new message lists 39 keys in that order.
            Assert.Equal(string.Join(",", Enumerable.Range(1, 3).Concat(Enumerable.Range(49, 18)).Concat(Enumerable.Range(90, 18))), result[0]);
            // The stored message lists only the one item put in by SQL, key 1 with description
            // Vstup, and none of the default keys.
            Assert.Equal("1:Vstup", result[1]);
        }

        [ServerBaseTests.DbFact]
        public void APersonWithoutUnitHasItsOwnRightsAndInheritsNothing()
        {
            // "1:1" is the stored rights' type and parent type; "0:0" is the inherited type and
            // the number of rights it brings, none.
            Assert.Equal(new[] { "1:1", "0:0" }, fixture.Worker.RightsWithoutUnit());
        }

        [ServerBaseTests.DbFact]
        public void TheDemoRefusesNumber42WithTroublesThatTravel()
        {
            // The ExecResult as a number, then the refused number as carried by the troubles after
            // a binary round trip.
            Assert.Equal("1:42", fixture.Worker.DemoRefusal());
        }

        // The demo's number is edited in an image combo of its numbers (it cast a repository the agenda had not made).
        [Fact]
        public void DemoNumberEditorListsItsNumbers()
        {
            var combo = (BRILAVIO.Controls.DevExpr.XtraEditors.ImageComboBoxEdit)new AgendaDemo().GetControl("Cislo", null).UserControl;
            // The editor's list holds 100 numbers; item 42 holding 42 checks that the list starts
            // at 0 and keeps number order.
            Assert.Equal(100, combo.Properties.Items.Count);
            Assert.Equal(42, combo.Properties.Items[42].Value);
        }

        // A line's port typed in its spin editor reaches the record's int? property (the editor's decimal could not).
        [Fact]
        public void LinePortTypedInTheFormReachesTheLine()
        {
            AgendaKomunikacniLinka agenda = new AgendaKomunikacniLinka();
            var editor = (BRILAVIO.Controls.DevExpr.XtraEditors.SpinEdit)agenda.GetControl("Port", null).UserControl;
            // The agenda must also build the editor for SpravceZarizeni.
            Assert.NotNull(agenda.GetControl("SpravceZarizeni", null));
            LayoutControl layout = new LayoutControl();
            Form form = new Form();
            form.Controls.Add(layout);
            // Items are added between BeginInit and EndInit, the layout's own initialisation
            // bracket.
            layout.BeginInit();
            // The edit item's AliasColumn "Port" is what ties the spin editor to the record's Port
            // property.
            layout.Root.AddItem(new LayoutControlEditItem(new AgendaPrvekItem { AliasColumn = "Port" }) { Control = (BRILAVIO.Controls.DevExpr.Interface.IEditAble)editor });
            layout.EndInit();
            KomunikacniLinka linka = new KomunikacniLinka(Guid.NewGuid()) { Typ = KomunikacniLinkaTyp.ZarizeniNaETH };
            // the edit form binds its editors before it is shown
            agenda.BindControlsToEditRecord(layout, linka);
            // Showing the form creates the controls' handles and binding context; WinForms binding
            // pushes the record's value into the editor only then.
            form.Show();
            // The editor holds a decimal, so the initial port of a ZarizeniNaETH line, 14001, is
            // compared as a decimal.
            Assert.Equal(14001m, Convert.ToDecimal(editor.EditValue));
            editor.EditValue = 7011m;
            // EndCurrentEdit on the line's binding manager writes the editor's 7011m back, which
            // must arrive as int 7011 in the int? Port.
            layout.BindingContext[linka].EndCurrentEdit();
            Assert.Equal(7011, linka.Port);
            form.Close();
        }

        /// <summary>
        /// Gives the base class the database suffix "_accessrules", the test's name and the server
        /// services the domain works with.
        /// </summary>
        public class Fixture : ServiceDomainFixture<Worker>
        {
            public Fixture() : base("_accessrules", "AccessWinAgendaRulesTests", "BRILAVIO.BriroVio.Server.GlobalService", "BRILAVIO.BriroVio.Server.CoreService", "BRILAVIO.BriroVio.Server.BaseService", "BRILAVIO.BriroVio.Server.AccessService") { }
        }

        /// <summary>
        /// Works in the fixture's domain and answers in strings.
        /// </summary>
        public class Worker : MarshalByRefObject
        {
            /// <summary>
            /// The system user's id, passed as the acting user on every request and every read.
            /// </summary>
            private static readonly Guid admin = SystemUsers.GetSystemUserId(UzivatelTypSystem.SystemovyUzivatel);

            /// <summary>
            /// Turns a callback-style call into a returned response: the callback stores what it
            /// receives, and if exec never calls it, null is returned.
            /// </summary>
            private static ExecRecordResponse Exec(Action<ExecRecordRequest, Action<ExecRecordResponse>> exec, EditRecord record, ExecRecordType type)
            {
                ExecRecordResponse result = null;
                exec(new ExecRecordRequest(record, type, admin), r => result = r);
                return result;
            }

            /// <summary>
            /// Values come in name, value pairs: "id", x adds parameter id with value x.
            /// </summary>
            private static void Sql(string sql, params object[] values)
            {
                BaseDataAccess dataAccess = BaseDataAccess.DataAccess;
                System.Data.Common.DbCommand command = dataAccess.CreateCommandText(sql);
                for (int i = 0; i < values.Length; i += 2)
                    dataAccess.CreateParameter(command, (string)values[i], values[i + 1]);
                dataAccess.ExecuteNonQuery(command);
            }

            /// <summary>
            /// Inserts a messenger with Aktivni true and reads it back, then saves it again with
            /// Aktivni false and reads once more, so both insert and update must store the flag.
            /// </summary>
            public string MessengerAktivni()
            {
                MessengerService service = new MessengerService();
                Messenger messenger = new Messenger(Guid.NewGuid()) { Nazev = "Poplach", Poznamka = "", Aktivni = true };
                Exec((q, a) => { ExecRecordResponse r; service.ExecRecord(q, out r); a(r); }, messenger, ExecRecordType.Insert);
                bool? vlozeno = service.Get(messenger.IdRecord, admin, false).Aktivni;
                // A second read gives a separate record to change and update.
                Messenger ulozeny = service.Get(messenger.IdRecord, admin, false);
                ulozeny.Aktivni = false;
                Exec((q, a) => { ExecRecordResponse r; service.ExecRecord(q, out r); a(r); }, ulozeny, ExecRecordType.Update);
                return vlozeno + "," + service.Get(messenger.IdRecord, admin, false).Aktivni;
            }

            public string[] MessageItems()
            {
                HlaseniService service = new HlaseniService();
                // The items of a message that was never saved show the default key set.
                string nove = string.Join(",", service.GetPolozky(new Hlaseni(Guid.NewGuid())).Select(p => p.Klavesa));
                Hlaseni hlaseni = new Hlaseni(Guid.NewGuid()) { Nazev = "Vstup" };
                Exec((q, a) => { ExecRecordResponse r; service.ExecRecord(q, out r); a(r); }, hlaseni, ExecRecordType.Insert);
                // The item goes straight into HlaseniPolozka, so the stored message has exactly
                // one item of its own.
                Sql("INSERT INTO HlaseniPolozka (ID_Hlaseni, Klavesa, Typ, Popis, Zarovnani, Smer) VALUES (@id, 1, 0, 'Vstup', 0, 0)", "id", hlaseni.IdRecord);
                return new[] { nove, string.Join(",", service.GetPolozky(hlaseni).Select(p => p.Klavesa + ":" + p.Popis)) };
            }

            /// <summary>
            /// A person put in without a unit: its rights as stored (own, type 1 with the root's parent type 1), and as the
            /// form asks for them when the inherited type is chosen (nothing to inherit: no rights).
            /// </summary>
            public string[] RightsWithoutUnit()
            {
                Guid id = Guid.NewGuid();
                // ID_OrganizacniStruktura is NULL, so the person has no unit.
                Sql(@"INSERT INTO Osoba (ID_Osoba, Jmeno, Poznamka, Prijmeni, PrijmeniRodne, TitulPred, TitulZa, RodneCislo, OsobniCislo, Pohlavi, PIN, ID_OrganizacniStruktura, CisloUctu, KodBanky, ID_Zmenil, CasZmeny)
VALUES (@id, 'Jan', '', 'Bez', '', '', '', '', '', 0, '', NULL, '', '', @zmenil, NOW(3))", "id", id, "zmenil", admin);
                Osoba osoba = new OsobaService().Get(id, admin, false);
                PristupPravoObjektService service = new PristupPravoObjektService();
                // A null info asks for the rights as stored.
                PristupPravoObjekt vlastni = service.GetPristupPravoObjekt(osoba, null);
                // Asks for the inherited type with OrganizacniStruktura as parent type, as the
                // form does when the inherited type is chosen.
                PristupPravoObjekt zdedene = service.GetPristupPravoObjekt(osoba, new PristupPravoObjektInfo(null, PristupPravoObjektTyp.Zdedene, PristupPravoObjektTyp.OrganizacniStruktura, null, null));
                return new[] { (int)vlastni.Info.Typ + ":" + (int)vlastni.Info.TypParent, (int)zdedene.Info.Typ + ":" + zdedene.Data.Pristup.Count };
            }

            public string DemoRefusal()
            {
                DemoService service = new DemoService();
                // Inserts a demo record with Cislo 42, the number the demo service refuses; the
                // response is kept for the round trip below.
                ExecRecordResponse response = Exec((q, a) => { ExecRecordResponse r; service.ExecRecord(q, out r); a(r); }, new Demo(Guid.NewGuid()) { Textovy = "A", Cislo = 42 }, ExecRecordType.Insert);
                // the response travels to the client by remoting: its troubles must serialize
                MemoryStream stream = new MemoryStream();
                // Serializing and then deserializing the response throws if anything in its
                // troubles can't be serialized.
                new BinaryFormatter().Serialize(stream, response);
                stream.Position = 0;
                ExecRecordResponse prijata = (ExecRecordResponse)new BinaryFormatter().Deserialize(stream);
                // The cast throws unless the troubles come back as DemoExecRecordTroubles.
                return (int)prijata.ExecResult + ":" + ((DemoExecRecordTroubles)prijata.ExecTroubles).WrongNumber;
            }
        }
    }
}
