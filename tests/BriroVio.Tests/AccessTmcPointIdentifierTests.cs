using System;
using System.Collections.Generic;
using System.Reflection;
using System.Windows.Forms;
using BRILAVIO.BriroVio.Client.Access;
using BRILAVIO.BriroVio.Client.AccessWin;
using BRILAVIO.BriroVio.Client.BaseObjects;
using BRILAVIO.BriroVio.Client.Global;
using BRILAVIO.BriroVio.Client.GlobalWin.Controls;
using BRILAVIO.BriroVio.Server.AccessService;
using BRILAVIO.BriroVio.Server.BaseDbObjects;
using BRILAVIO.BriroVio.Server.CommServer.Api;
using BRILAVIO.Controls.DevExpr.Interface;
using DevExpress.XtraLayout;
using Xunit;

namespace BriroVio.Tests
{
    /// <summary>
    /// Windows Access (a TMC point's address list, an identifier's state) and the received data's
    /// holder, on a fresh MariaDB database (BRIROVIO_TEST_DB + "_tmcident").
    /// </summary>
    public class AccessTmcPointIdentifierTests : IClassFixture<AccessTmcPointIdentifierTests.Fixture>
    {
        private readonly Fixture fixture;

        public AccessTmcPointIdentifierTests(Fixture fixture)
        {
            this.fixture = fixture;
        }

        // A TMC point's address list holds only filled items (its 15 empty slots ended the client), and a stored address
        // names its own item in the list.
        [Fact]
        public void ATmcPointsAddressListHasNoEmptyItemAndNamesTheStoredAddress()
        {
            AgendaAdresovyBod agenda = new AgendaAdresovyBod();
            DevExpress.XtraEditors.Controls.ImageComboBoxItem[] items = agenda.GetAddressImageComboBoxItems(8);
            Assert.Equal(220, items.Length);
            Assert.DoesNotContain(null, items);
            ListRecord record = new ListRecord((int)KodAgenda.AdresovyBod, Guid.NewGuid(), 0);
            record.AddColValue("BASE|v1010", 8);
            record.AddColValue("BASE|v2010", 49);
            Assert.Equal("03-01 [049]", agenda.GetListRecordValue(record, new AgendaPrvekItem { Alias = "BASE|v2010", AliasColumn = "v2010" }));
        }

        // A card saved in the client (internal number padded to 13 digits) names its holder in the received data when the
        // terminal reports its number.
        [ServerBaseTests.DbFact]
        public void ACardSavedInTheClientNamesItsHolderInTheReceivedData()
        {
            Assert.Equal("Novák Jan", fixture.Worker.ReceivedHolder("0000012345678", "12345678"));
        }

        // An active identifier set to Deaktivovaný loses its holder and stays deactivated (the holder's editor wrote the
        // old holder back, which made it active again).
        [Fact]
        public void AnIdentifierSetDeactivatedLosesItsHolderAndStaysDeactivated()
        {
            AgendaIdentifikator agenda = new AgendaIdentifikator();
            Identifikator identifikator = new Identifikator(Guid.NewGuid()) { Stav = 1, Drzitel = new BRILAVIO.BriroVio.Client.Base.Osoba(Guid.NewGuid()) };
            frmEditIdentifikator form = (frmEditIdentifikator)System.Runtime.Serialization.FormatterServices.GetUninitializedObject(typeof(frmEditIdentifikator));
            Dictionary<string, LayoutControlEditItem> items = new Dictionary<string, LayoutControlEditItem>();
            LayoutControl layout = new LayoutControl();
            layout.BeginInit();
            foreach (string alias in new[] { "Stav", "PlatnostOd", "PlatnostDo", "Blokace", "Drzitel", "PristupPravoIdentifikator" })
            {
                IEditAble control = agenda.GetControl(alias == "PristupPravoIdentifikator" ? "Poznamka" : alias, null);
                items[alias] = new LayoutControlEditItem(new AgendaPrvekItem { AliasColumn = alias }) { Control = control };
                if (alias != "PristupPravoIdentifikator") layout.Root.AddItem(items[alias]);
            }
            layout.EndInit();
            typeof(frmEditIdentifikator).GetField("items", BindingFlags.NonPublic | BindingFlags.Instance).SetValue(form, items);
            typeof(frmEditIdentifikator).GetField("identifikator", BindingFlags.NonPublic | BindingFlags.Instance).SetValue(form, identifikator);
            identifikator.ChangedData += (BaseObjectPropertyChangeEvent)Delegate.CreateDelegate(typeof(BaseObjectPropertyChangeEvent), form, "identifikator_ChangedData");
            using (Form window = new Form())
            {
                window.Controls.Add(layout);
                agenda.BindControlsToEditRecord(layout, identifikator);
                window.Show();
                ((DevExpress.XtraEditors.BaseEdit)items["Stav"].Control.UserControl).EditValue = 0;
                Assert.Equal(0, identifikator.Stav);
                Assert.Null(identifikator.Drzitel);
            }
        }

        public class Fixture : ServiceDomainFixture<Worker>
        {
            public Fixture() : base("_tmcident", "AccessTmcPointIdentifierTests", "BRILAVIO.BriroVio.Server.GlobalService", "BRILAVIO.BriroVio.Server.CoreService", "BRILAVIO.BriroVio.Server.BaseService", "BRILAVIO.BriroVio.Server.AccessService") { }
        }

        /// <summary>
        /// Works in the fixture's domain and answers in strings.
        /// </summary>
        public class Worker : MarshalByRefObject
        {
            private static readonly Guid admin = SystemUsers.GetSystemUserId(UzivatelTypSystem.SystemovyUzivatel);

            private static void Sql(string sql, params object[] values)
            {
                BaseDataAccess dataAccess = BaseDataAccess.DataAccess;
                System.Data.Common.DbCommand command = dataAccess.CreateCommandText(sql);
                for (int i = 0; i < values.Length; i += 2)
                    dataAccess.CreateParameter(command, (string)values[i], values[i + 1]);
                dataAccess.ExecuteNonQuery(command);
            }

            /// <summary>
            /// A person's card stored with the internal number given, an address point; the communication server sends the
            /// terminal's card number (no identifier id). The received data's holder.
            /// </summary>
            public string ReceivedHolder(string interniCislo, string karta)
            {
                Guid osoba = Guid.NewGuid(), bod = Guid.NewGuid();
                Sql(@"INSERT INTO Osoba (ID_Osoba, Jmeno, Poznamka, Prijmeni, PrijmeniRodne, TitulPred, TitulZa, RodneCislo, OsobniCislo, Pohlavi, PIN, CisloUctu, KodBanky, ID_Zmenil, CasZmeny)
VALUES (@id, 'Jan', '', 'Novák', '', '', '', '', '', 0, '1234', '', '', @zmenil, NOW(3))", "id", osoba, "zmenil", admin);
                Sql(@"INSERT INTO Identifikator (ID_Identifikator, InterniCislo, Poznamka, EvidencniCislo, Technologie, Stav, Typ, Blokace, ID_Drzitel, ID_Zmenil, CasZmeny)
VALUES (UUID(), @cislo, '', 'K1', 0, 1, 0, 0, @osoba, @zmenil, NOW(3))", "cislo", interniCislo, "osoba", osoba, "zmenil", admin);
                Sql("INSERT INTO AdresovyBod (ID_AdresovyBod, Nazev, Poznamka, ID_Zmenil, CasZmeny) VALUES (@id, 'Vchod', '', @zmenil, NOW(3))", "id", bod, "zmenil", admin);
                new DataProSpravce().SendEvent(bod, new[] { new UdalostInfo { IdKarty = karta, TypUdalosti = 67, CasUdalosti = DateTime.Now, Smer = Smer.Prichod } });
                BaseDataAccess dataAccess = BaseDataAccess.DataAccess;
                System.Data.Common.DbCommand command = dataAccess.CreateCommandText("SELECT Drzitel FROM PrijataData WHERE Identifikator = @karta");
                dataAccess.CreateParameter(command, "karta", karta);
                return dataAccess.ExecuteScalar<string>(command);
            }
        }
    }
}
