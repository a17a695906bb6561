using System;
using System.Drawing;
using System.Linq;
using System.Runtime.Remoting;
using System.Windows.Forms;
using BRILAVIO.BriroVio.Client.Core;
using BRILAVIO.BriroVio.Client.Global;
using BRILAVIO.BriroVio.Client.GlobalWin;
using BRILAVIO.BriroVio.Client.GlobalWin.Controls;
using BRILAVIO.BriroVio.Server.AppServer;
using Xunit;

namespace BriroVio.Tests
{
    /// <summary>
    /// After "Odhlášení od aplikace" and a new login, the restored active group's sections share a
    /// smaller pane as they did before the logout, and the next logout stores the heights shown (services on a fresh
    /// database BRIROVIO_TEST_DB + "_navheights").
    /// </summary>
    public class NavigatorSectionHeightsTests : IClassFixture<NavigatorSectionHeightsTests.Fixture>
    {
        private readonly Fixture fixture;

        public NavigatorSectionHeightsTests(Fixture fixture)
        {
            this.fixture = fixture;
        }

        [ServerBaseTests.DbFact]
        public void AfterANewLoginTheRestoredSectionsShareASmallerPaneAndAreStoredAsShown()
        {
            string[] sections = fixture.Worker.SectionsOfASmallerWindowAfterANewLogin();
            Assert.Equal("the sections end at the pane's bottom, in the proportions saved", sections[0]);
            Assert.Equal(sections[1], sections[2]);
        }

        public class Fixture : ServiceDomainFixture<Worker>
        {
            public Fixture() : base("_navheights", "NavigatorSectionHeightsTests", "BRILAVIO.BriroVio.Server.GlobalService", "BRILAVIO.BriroVio.Server.CoreService",
                "BRILAVIO.BriroVio.Server.BaseService", "BRILAVIO.BriroVio.Server.AttendanceService") { }
        }

        /// <summary>Works in the fixture's domain; answers in strings.</summary>
        public class Worker : MarshalByRefObject
        {
            /// <summary>
            /// admin makes Docházka the active group and logs out, logs in again (a new main window, as Program does),
            /// makes the main window 1272×700 and logs out again: where the shown sections end, their heights, and the
            /// heights then stored for them.
            /// </summary>
            public string[] SectionsOfASmallerWindowAfterANewLogin()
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
                Application.DoEvents();
                main.LogOut();
                NavigatorConfig saved = Stored(navigator);

                main = LicenceCheckResultTests.Worker.MainWindow("admin", out dialog, out cancel);
                main.Show();
                main.WindowState = FormWindowState.Normal;
                main.Size = new Size(1272, 700);
                Application.DoEvents();
                navigator = main.Controls.OfType<ApplicationNavigator>().Single();
                Control pane = navigator.ActiveGroup.ControlContainer.Controls[0];
                ApplicationNavigatorTree[] trees = pane.Controls.OfType<ApplicationNavigatorTree>().Where(t => t.Visible).OrderBy(t => t.IndexInGroup).ToArray();
                // a section is its caption row (18 px) and its tree
                int[] shown = trees.Select(t => t.Height + 18).ToArray();
                int[] before = trees.Select(t => saved.LayoutGroupHeights[navigator.LayoutControlGroups.IndexOf(t.LayoutControlGroup)]).ToArray();
                bool proportions = shown.Select((h, i) => Math.Abs(h * before.Sum() - before[i] * shown.Sum())).All(d => d <= before.Sum());
                int gap = pane.Height - trees.Last().Bottom;
                string end = (gap >= 0 && gap <= 2 ? "the sections end at the pane's bottom" : "the sections end " + (-gap) + " px below the pane's bottom")
                    + (proportions ? ", in the proportions saved" : ", not in the proportions saved " + string.Join(":", before) + " but " + string.Join(":", shown));
                main.LogOut();
                NavigatorConfig stored = Stored(navigator);
                main.Dispose();
                return new[] { end, string.Join(",", shown), string.Join(",", trees.Select(t => stored.LayoutGroupHeights[navigator.LayoutControlGroups.IndexOf(t.LayoutControlGroup)])) };
            }

            /// <summary>The layout that the navigator gave to be stored at the logout.</summary>
            private static NavigatorConfig Stored(ApplicationNavigator navigator)
            {
                return (NavigatorConfig)new System.Xml.Serialization.XmlSerializer(typeof(NavigatorConfig)).Deserialize(new System.IO.StringReader(navigator.DataSource.Config));
            }
        }
    }
}
