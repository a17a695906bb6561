using System;
using System.Linq;
using System.Runtime.Remoting;
using System.Windows.Forms;
using BRILAVIO.BriroVio.Client.Core;
using BRILAVIO.BriroVio.Client.Global;
using BRILAVIO.BriroVio.Client.GlobalWin;
using BRILAVIO.BriroVio.Client.GlobalWin.Controls;
using BRILAVIO.BriroVio.Server.AppServer;
using DevExpress.XtraNavBar;
using Xunit;

namespace BriroVio.Tests
{
    /// <summary>
    /// After "Odhlášení od aplikace" and a new login, the navigator's restored active group shows its
    /// sections as they were at the logout (services on a fresh database BRIROVIO_TEST_DB + "_navplaces").
    /// </summary>
    public class NavigatorSectionPlacesTests : IClassFixture<NavigatorSectionPlacesTests.Fixture>
    {
        private readonly Fixture fixture;

        public NavigatorSectionPlacesTests(Fixture fixture)
        {
            this.fixture = fixture;
        }

        [ServerBaseTests.DbFact]
        public void AfterANewLoginTheActiveGroupsSectionsHaveThePlacesTheyHadAtTheLogout()
        {
            string[] sections = fixture.Worker.SectionsBeforeAndAfterANewLogin();
            Assert.Equal(sections[0], sections[1]);
            Assert.Equal("Systém fills the pane", sections[2]);
        }

        public class Fixture : ServiceDomainFixture<Worker>
        {
            public Fixture() : base("_navplaces", "NavigatorSectionPlacesTests", "BRILAVIO.BriroVio.Server.GlobalService", "BRILAVIO.BriroVio.Server.CoreService",
                "BRILAVIO.BriroVio.Server.BaseService", "BRILAVIO.BriroVio.Server.AttendanceService") { }
        }

        /// <summary>Works in the fixture's domain; answers in strings.</summary>
        public class Worker : MarshalByRefObject
        {
            /// <summary>Top and height of each tree of the shown group Docházka.</summary>
            private static string Sections(frmMain main)
            {
                Application.DoEvents();
                NavBarGroup group = main.Controls.OfType<ApplicationNavigator>().Single().ActiveGroup;
                return group.Caption + ":" + string.Join(",", group.ControlContainer.Controls[0].Controls.OfType<ApplicationNavigatorTree>()
                    .Where(t => t.Visible).OrderBy(t => t.IndexInGroup).Select(t => t.Top + "+" + t.Height));
            }

            /// <summary>
            /// admin makes Docházka the active group and logs out (the main window saves the navigator), then logs in
            /// again as Program does it (a new main window).
            /// </summary>
            public string[] SectionsBeforeAndAfterANewLogin()
            {
                AppServerKernel kernel = new AppServerKernel();
                kernel.Start(0);
                foreach (Type client in new[] { typeof(UzivatelClient), typeof(CommonClient), typeof(NavigatorClient), typeof(ConfigManagerClient), typeof(FormManagerClient) })
                    RemotingConfiguration.RegisterWellKnownClientType(client, "tcp://127.0.0.1:" + kernel.Port + "/" + client.Name.Substring(0, client.Name.Length - "Client".Length));
                AppManager.ObjectAM.IdUser = new Guid("00000000-0000-0000-0000-000000000001");

                string dialog;
                bool cancel;
                frmMain main = LicenceCheckResultTests.Worker.MainWindow("admin", out dialog, out cancel);
                main.Show();
                ApplicationNavigator navigator = main.Controls.OfType<ApplicationNavigator>().Single();
                navigator.ActiveGroup = navigator.Groups.Single(g => g.Caption == "Docházka");
                string before = Sections(main);
                main.LogOut();

                main = LicenceCheckResultTests.Worker.MainWindow("admin", out dialog, out cancel);
                main.Show();
                string after = Sections(main);
                // a group not shown before the logout takes the whole pane: its trees end at the pane's bottom
                navigator = main.Controls.OfType<ApplicationNavigator>().Single();
                navigator.ActiveGroup = navigator.Groups.Single(g => g.Caption == "Systém");
                Application.DoEvents();
                Control pane = navigator.ActiveGroup.ControlContainer.Controls[0];
                int gap = pane.Height - pane.Controls.OfType<ApplicationNavigatorTree>().Where(t => t.Visible).Max(t => t.Bottom);
                string other = navigator.ActiveGroup.Caption + (gap <= 2 ? " fills the pane" : " ends " + gap + " px above the pane's bottom");
                main.Dispose();
                return new[] { before, after, other };
            }
        }
    }
}
