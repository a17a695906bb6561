using System;
using BRILAVIO.BriroVio.Client.Global;
using BRILAVIO.BriroVio.Client.WebDataService;
using BRILAVIO.BriroVio.Server.GlobalService;
using Xunit;

namespace BriroVio.Tests
{
    /// <summary>
    /// A settings change on the site stores what the site changed and leaves the values that the
    /// Windows client stored meanwhile (fresh database BRIROVIO_TEST_DB + "_webconfig").
    /// </summary>
    public class WebConfigMergeTests : IClassFixture<WebConfigMergeTests.Fixture>
    {
        private readonly Fixture fixture;

        public WebConfigMergeTests(Fixture fixture)
        {
            this.fixture = fixture;
        }

        [ServerBaseTests.DbFact]
        public void ThePageSizeSavedOnTheSiteKeepsTheWindowsLayoutStoredAfterTheSitesLogin()
        {
            Assert.Equal("40|<ActiveGroupIndex>5", fixture.Worker.PageSizeAfterWindowsLayout());
        }

        public class Fixture : ServiceDomainFixture<Worker>
        {
            public Fixture() : base("_webconfig", "WebConfigMergeTests", "BRILAVIO.BriroVio.Server.GlobalService", "BRILAVIO.BriroVio.Server.CoreService") { }
        }

        /// <summary>Works in the fixture's domain; answers in strings.</summary>
        public class Worker : MarshalByRefObject
        {
            /// <summary>The stored page size and Windows layout after the site, logged in before, saves its page size.</summary>
            public string PageSizeAfterWindowsLayout()
            {
                Guid idAdmin = new Guid("00000000-0000-0000-0000-000000000001");
                new CommonService().SetUserConfig(new UserConfig { NavigatorConfig = "<ActiveGroupIndex>0" }, idAdmin);
                WebUserConfig site = new WebUserConfig(idAdmin);
                site.LoadConfig();
                // the Windows client logs off with another active group
                new CommonService().SetUserConfig(new UserConfig { NavigatorConfig = "<ActiveGroupIndex>5" }, idAdmin);
                site.GridPageSize = 40;
                site.SaveConfig();
                UserConfig stored = new CommonService().GetUserConfig(idAdmin);
                return stored.GridPageSize + "|" + stored.NavigatorConfig;
            }
        }
    }
}
