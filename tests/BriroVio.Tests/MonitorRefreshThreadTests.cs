using System;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Runtime.Remoting;
using System.Threading;
using System.Windows.Forms;
using BRILAVIO.BriroVio.Client.Access;
using BRILAVIO.BriroVio.Client.AccessWin;
using BRILAVIO.BriroVio.Client.Core;
using BRILAVIO.BriroVio.Client.Global;
using BRILAVIO.BriroVio.Client.GlobalWin;
using BRILAVIO.BriroVio.Client.GlobalWin.Controls;
using BRILAVIO.BriroVio.Server.AppServer;
using Xunit;

namespace BriroVio.Tests
{
    /// <summary>
    /// The Monitor opened from the navigator starts one refresh thread, not one more at each resize of
    /// the main window (services on a fresh database BRIROVIO_TEST_DB + "_monitor").
    /// </summary>
    public class MonitorRefreshThreadTests : IClassFixture<MonitorRefreshThreadTests.Fixture>
    {
        private readonly Fixture fixture;

        public MonitorRefreshThreadTests(Fixture fixture)
        {
            this.fixture = fixture;
        }

        [ServerBaseTests.DbFact]
        public void ResizingTheMainWindowStartsNoFurtherRefreshThreadOfTheMonitor()
        {
            Assert.Equal("0 more after 4 resizes, fewer after closing", fixture.Worker.ThreadsOfTheMonitor());
        }

        public class Fixture : ServiceDomainFixture<Worker>
        {
            public Fixture() : base("_monitor", "MonitorRefreshThreadTests", "BRILAVIO.BriroVio.Server.GlobalService", "BRILAVIO.BriroVio.Server.CoreService",
                "BRILAVIO.BriroVio.Server.BaseService", "BRILAVIO.BriroVio.Server.AccessService") { }
        }

        /// <summary>Works in the fixture's domain; answers in a string.</summary>
        public class Worker : MarshalByRefObject
        {
            private static int Threads()
            {
                return Directory.GetDirectories("/proc/self/task").Length;
            }

            /// <summary>
            /// admin opens Přístup → Monitor as the navigator does it, maximizes it, resizes the main window four times and
            /// closes the Monitor; the process's threads are counted after each step.
            /// </summary>
            public string ThreadsOfTheMonitor()
            {
                // the client's setting RemoteMask (the comm server's address, not called with no device manager) joins the
                // domain's config file before the file is read (a socket reads it)
                string config = AppDomain.CurrentDomain.SetupInformation.ConfigurationFile;
                File.WriteAllText(config, File.ReadAllText(config).Replace("</configuration>",
                    "  <appSettings>\n    <add key=\"RemoteMask\" value=\"tcp://127.0.0.1:1/{0}\" />\n  </appSettings>\n</configuration>"));
                AppServerKernel kernel = new AppServerKernel();
                kernel.Start(0);
                foreach (Type client in new[] { typeof(UzivatelClient), typeof(CommonClient), typeof(NavigatorClient), typeof(ConfigManagerClient), typeof(FormManagerClient), typeof(RecordClient), typeof(MonitorClient), typeof(SpravceZarizeniClient) })
                    RemotingConfiguration.RegisterWellKnownClientType(client, "tcp://127.0.0.1:" + kernel.Port + "/" + client.Name.Substring(0, client.Name.Length - "Client".Length));
                AppManager.ObjectAM.IdUser = new Guid("00000000-0000-0000-0000-000000000001");

                string dialog;
                bool cancel;
                frmMain main = LicenceCheckResultTests.Worker.MainWindow("admin", out dialog, out cancel);
                main.Show();
                ApplicationNavigator navigator = main.Controls.OfType<ApplicationNavigator>().Single();
                typeof(ApplicationNavigator).GetMethod("AgendaInvokedEvent", BindingFlags.NonPublic | BindingFlags.Instance)
                    .Invoke(navigator, new object[] { BRILAVIO.BriroVio.Client.GlobalWin.ModuleRegister.ModuleRegister.ObjectRegister.GetAgenda(KodAgenda.Monitor), null });
                // maximized (the button on its caption), the Monitor is resized with the main window
                Form monitor = main.MdiChildren.OfType<frmEditMonitor>().Single();
                monitor.WindowState = FormWindowState.Maximized;
                Application.DoEvents();
                int opened = Threads();
                for (int i = 1; i <= 4; i++)
                {
                    main.Size = new Size(900 + 40 * i, 700 + 30 * i);
                    Application.DoEvents();
                }
                int resized = Threads();
                monitor.Close();
                Application.DoEvents();
                for (int i = 0; i < 50 && Threads() >= opened; i++)
                    Thread.Sleep(100);
                int closed = Threads();
                main.Dispose();
                return (resized - opened) + " more after 4 resizes, " + (closed < opened ? "fewer" : (closed - opened) + " more") + " after closing";
            }
        }
    }
}
