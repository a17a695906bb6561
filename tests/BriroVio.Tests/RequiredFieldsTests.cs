/*
 * Checks which agenda items the server reports as required, and that the client validates a
 * record's embedded packs. Worker runs in the fixture's domain with a fresh database. It asks
 * CommonService for an agenda's items and keeps the aliases flagged Required, and
 * RequiredAfterConfiguration first saves a column configuration pack and then asks again. The
 * validation test runs in the test's own domain, where a timer closes the warning box the pack
 * client raises.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using BRILAVIO.BriroVio.Client.Access;
using BRILAVIO.BriroVio.Client.Base;
using BRILAVIO.BriroVio.Client.BaseObjects;
using BRILAVIO.BriroVio.Client.Core;
using BRILAVIO.BriroVio.Client.Global;
using BRILAVIO.BriroVio.Client.GlobalWin;
using BRILAVIO.BriroVio.Server.CoreService;
using BRILAVIO.BriroVio.Server.GlobalService;
using Xunit;

namespace BriroVio.Tests
{
    /// <summary>
    /// The agenda items that the code needs filled come required from the server, an item made required in the
    /// global configuration's column configuration too, and the Windows client checks a record's embedded packs through their clients.
    /// </summary>
    public class RequiredFieldsTests : IClassFixture<RequiredFieldsTests.Fixture>
    {
        private readonly Fixture fixture;

        public RequiredFieldsTests(Fixture fixture)
        {
            this.fixture = fixture;
        }

        [ServerBaseTests.DbFact]
        public void AUsersLoginAndPasswordsAndEachAgendasNameAreRequiredAndTheRestIsNot()
        {
            // Aliases come in the order the service returns them, which is the order these arrays
            // expect.
            Assert.Equal(new[] { "Jmeno", "Login", "Password", "PasswordCheck" }, fixture.Worker.Required((int)KodAgenda.Uzivatel));
            Assert.Equal(new[] { "Nazev" }, fixture.Worker.Required((int)KodAgenda.CinnostTyp));
            Assert.Equal(new[] { "Typ" }, fixture.Worker.Required((int)KodAgenda.Cinnost));
            Assert.Equal(new[] { "NazevUzivatel" }, fixture.Worker.Required((int)KodAgenda.UzivatelskySloupec));
        }

        [ServerBaseTests.DbFact]
        public void AnItemMadeRequiredInTheColumnConfigurationIsRequiredAndCanBeMadeOptionalAgain()
        {
            // After the note is made required the list is "Nazev,Poznamka"; after the second save
            // it is back to "Nazev".
            Assert.Equal(new[] { "Nazev,Poznamka", "Nazev" }, fixture.Worker.RequiredAfterConfiguration());
        }

        [Fact]
        public void AnAccessRightOfTypePermissionGroupWithoutAGroupStopsTheSave()
        {
            Osoba osoba = new Osoba(Guid.NewGuid());
            PristupPravoObjektDataPack pack = new PristupPravoObjektDataPack();
            // The right is of type SkupinaOpravneni but carries a null group, which the pack
            // client must reject.
            pack.Data = new PristupPravoObjekt(new PristupPravoObjektInfo(null, PristupPravoObjektTyp.SkupinaOpravneni, PristupPravoObjektTyp.DleNadrazene, null, null), null);
            osoba.AddEmbeddedDataPack(pack);
            Agenda agenda = BRILAVIO.BriroVio.Client.GlobalWin.ModuleRegister.ModuleRegister.ObjectRegister.GetAgenda(KodAgenda.SPRAVA_OSOB);

            // the pack client warns in a message box; the test closes it
            int shown = 0;
            // A WinForms timer ticks through the message loop, which a modal box keeps running, so
            // every 300 ms it closes any open modal form and counts it.
            Timer timer = new Timer { Interval = 300 };
            timer.Tick += (s, e) => { foreach (Form form in Application.OpenForms.Cast<Form>().Where(f => f.Modal).ToList()) { shown++; form.Close(); } };
            timer.Start();
            bool valid = agenda.ValidateEmbeddedData(osoba);
            timer.Stop();
            Assert.False(valid);
            // Exactly one box must appear for one invalid pack.
            Assert.Equal(1, shown);

            ((PristupPravoObjekt)pack.Data).Info.SkupinaOpravneni = new SkupinaOpravneni(Guid.NewGuid());
            // The timer is already stopped here, so this call passes only if it shows no box.
            Assert.True(agenda.ValidateEmbeddedData(osoba));
        }

        public class Fixture : ServiceDomainFixture<Worker>
        {
            public Fixture() : base("_required", "RequiredFieldsTests", "BRILAVIO.BriroVio.Server.GlobalService", "BRILAVIO.BriroVio.Server.CoreService", "BRILAVIO.BriroVio.Server.BaseService") { }
        }

        public class Worker : MarshalByRefObject
        {
            public string[] Required(int agenda)
            {
                // Every item of the agenda is fetched and only those with Required set are kept,
                // by their AliasColumn.
                return new CommonService().GetAgendaSloupecAll(agenda, Guid.Empty).Where(i => i.Required).Select(i => i.AliasColumn).ToArray();
            }

            /// <summary>The activity type's note made required in the column configuration, then optional again.</summary>
            public string[] RequiredAfterConfiguration()
            {
                List<string> result = new List<string>();
                // Each pass builds a new item and pack, so the second save overwrites the first
                // one's required flag.
                foreach (bool required in new[] { true, false })
                {
                    AgendaPrvekConfig poznamka = new AgendaPrvekConfig("A27|Poznamka", "A27", "Poznamka", 0, 2, true, false, false, 1, 27, 2, false, null, null);
                    poznamka.RequireCustom = required;
                    AgendaPrvekConfigServerDataPack pack = (AgendaPrvekConfigServerDataPack)BRILAVIO.BriroVio.Server.GlobalService.ServerModuleRegister.ServerModuleRegister.ObjectRegister.GetServerEmbeddedDataPack("Columns");
                    pack.Data = new List<AgendaPrvekConfig> { poznamka };
                    // The pack is saved under a global configuration record with this fixed id,
                    // and the agenda's required list is read again after each save.
                    pack.ParentRecord = new BRILAVIO.BriroVio.Client.Core.GlobalniKonfigurace(new Guid("11111111-1111-1111-1111-111111111111"));
                    pack.Save(BRILAVIO.BriroVio.Server.BaseDbObjects.BaseDataAccess.DataAccess, Guid.Empty);
                    result.Add(string.Join(",", Required((int)KodAgenda.CinnostTyp)));
                }
                return result.ToArray();
            }
        }
    }
}
