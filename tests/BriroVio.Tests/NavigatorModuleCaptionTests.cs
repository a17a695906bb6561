using System;
using System.Linq;
using BRILAVIO.BriroVio.Client.Global;
using BRILAVIO.BriroVio.Server.GlobalService;
using Xunit;
using Web = BRILAVIO.BriroVio.Client.GlobalWeb;
using Win = BRILAVIO.BriroVio.Client.GlobalWin;

namespace BriroVio.Tests
{
    /// <summary>
    /// The navigator's group of each module's agendas is captioned with the module's text in both clients
    /// (services of every module on a fresh database BRIROVIO_TEST_DB + "_navcaption").
    /// </summary>
    public class NavigatorModuleCaptionTests : IClassFixture<NavigatorModuleCaptionTests.Fixture>
    {
        private readonly Fixture fixture;

        public NavigatorModuleCaptionTests(Fixture fixture)
        {
            this.fixture = fixture;
        }

        [ServerBaseTests.DbFact]
        public void TheGroupOfAnAgendaOfEachModuleIsCaptionedWithItsModulesText()
        {
            // per agenda: the Windows group, the web group, and the folder of the agenda tree (group 101) in each client
            Assert.Equal(new[] { "Obecné", "Systém", "Přístup", "Docházka", "Stravování", "Import a export dávek" }.Select(t => string.Join("|", t, t, t, t)),
                fixture.Worker.Captions(KodAgenda.Osoba, KodAgenda.Uzivatel, KodAgenda.Identifikator, KodAgenda.Zamestnanec, KodAgenda.Pokrm, KodAgenda.ImpExpDefinice));
        }

        public class Fixture : ServiceDomainFixture<Worker>
        {
            public Fixture() : base("_navcaption", "NavigatorModuleCaptionTests", "BRILAVIO.BriroVio.Server.GlobalService", "BRILAVIO.BriroVio.Server.CoreService",
                "BRILAVIO.BriroVio.Server.BaseService", "BRILAVIO.BriroVio.Server.AccessService", "BRILAVIO.BriroVio.Server.CateringService",
                "BRILAVIO.BriroVio.Server.AttendanceService", "BRILAVIO.BriroVio.Server.ImportExportService") { }
        }

        /// <summary>Works in the fixture's domain; answers in strings.</summary>
        public class Worker : MarshalByRefObject
        {
            /// <summary>For each agenda, the captions of its navigator group and of its folder in the agenda tree, as the clients show them.</summary>
            public string[] Captions(params KodAgenda[] agendy)
            {
                Navigator navigator = new NavigatorService().Get(new Guid("00000000-0000-0000-0000-000000000001"));
                return agendy.Select(agenda =>
                {
                    NavigatorGroup group = navigator.Groups.Single(g => g.IdGroup == navigator.Items.Single(i => i.IdAgenda == (int)agenda && i.IdGroup < 100).IdGroup);
                    NavigatorItem folder = navigator.Items.Single(i => i.Id == navigator.Items.Single(a => a.IdAgenda == (int)agenda && a.IdGroup == 101).IdParent);
                    return string.Join("|", Win.NavigatorGroupExtension.Caption(group), Web.NavigatorGroupExtension.Caption(group),
                        Win.NavigatorItemExtension.Nazev(folder), Web.NavigatorItemExtension.Nazev(folder));
                }).ToArray();
            }
        }
    }
}
