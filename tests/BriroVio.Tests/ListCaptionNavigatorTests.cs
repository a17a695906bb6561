using System;
using System.Linq;
using BRILAVIO.BriroVio.Client.Global;
using BRILAVIO.BriroVio.Server.GlobalService;
using Xunit;

namespace BriroVio.Tests
{
    /// <summary>
    /// Issues 33 and 37: the navigator's recently opened agendas cut to the user's setting (services on a fresh
    /// database BRIROVIO_TEST_DB + "_h2lists").
    /// </summary>
    public class ListCaptionNavigatorTests : IClassFixture<ListCaptionNavigatorTests.Fixture>
    {
        private readonly Fixture fixture;

        public ListCaptionNavigatorTests(Fixture fixture)
        {
            this.fixture = fixture;
        }

        [ServerBaseTests.DbFact]
        public void TheRecentlyOpenedGroupHoldsOnlyTheNewestAgendasUpToTheUsersCount()
        {
            // four opened, the setting at 2: the two opened last; at 10 all four
            Assert.Equal(new[] { "L26,L4", "L2,L26,L4,L5" }, fixture.Worker.RecentlyOpened());
        }

        public class Fixture : ServiceDomainFixture<Worker>
        {
            public Fixture() : base("_h2lists", "ListCaptionNavigatorTests", "BRILAVIO.BriroVio.Server.GlobalService", "BRILAVIO.BriroVio.Server.CoreService",
                "BRILAVIO.BriroVio.Server.BaseService") { }
        }

        /// <summary>Works in the fixture's domain; answers in strings.</summary>
        public class Worker : MarshalByRefObject
        {
            private static readonly Guid admin = new Guid("00000000-0000-0000-0000-000000000001");

            /// <summary>
            /// The recently opened group's agenda items as the navigator service gives them, with the setting at 2
            /// and at 10.
            /// </summary>
            public string[] RecentlyOpened()
            {
                NavigatorService service = new NavigatorService();
                DateTime time = new DateTime(2026, 12, 1, 8, 0, 0);
                Navigator navigator = service.Get(admin);
                foreach (KodAgenda agenda in new[] { KodAgenda.Uzivatel, KodAgenda.Role, KodAgenda.Osoba, KodAgenda.Cinnost })
                {
                    time = time.AddMinutes(agenda == KodAgenda.Role ? -30 : 10);
                    navigator.Items.Add(new NavigatorItem("X" + (int)agenda, null, null, admin, (int)agenda, null, 103, NavigatorItemViewType.List, agenda.ToString(), 5, false, 0, time, 1, NavigatorItemType.Last, false));
                }
                service.Save(admin, navigator);
                Func<string> last = () => string.Join(",", service.Get(admin).Items.Where(i => i.Type == NavigatorItemType.Last).Select(i => i.Id).OrderBy(id => id, StringComparer.Ordinal));

                CommonService common = new CommonService();
                UserConfig config = common.GetUserConfig(admin);
                common.SetUserConfig(new UserConfig { NavigatorAgendaLastCount = 2, NavigLayout = config == null ? null : config.NavigLayout }, admin);
                string cut = last();
                common.SetUserConfig(new UserConfig { NavigatorAgendaLastCount = 10 }, admin);
                return new[] { cut, last() };
            }
        }
    }
}
