using System;
using System.Collections.Generic;
using System.Linq;
using System.Runtime.Remoting;
using System.Windows.Forms;
using BRILAVIO.BriroVio.Client.Core;
using BRILAVIO.BriroVio.Client.Global;
using BRILAVIO.BriroVio.Client.GlobalWin;
using BRILAVIO.BriroVio.Server.AppServer;
using BRILAVIO.BriroVio.Server.GlobalService;
using Xunit;

namespace BriroVio.Tests
{
    /// <summary>
    /// Windows client: the main window made after a login whose licence check is not OK first shows the
    /// check's result in frmDialogLicenseCheckResult; its Cancel goes on in demo mode, and otherwise the window does not run.
    /// An expired licence cannot be made here: the server's check answers Expired while Expired is set.
    /// </summary>
    public class LicenceCheckResultTests : IClassFixture<LicenceCheckResultTests.Fixture>
    {
        private readonly Fixture fixture;

        public LicenceCheckResultTests(Fixture fixture)
        {
            this.fixture = fixture;
        }

        [ServerBaseTests.DbFact]
        public void ALoginWithoutLicenceShowsTheCheckResultBeforeTheMainWindow()
        {
            // an expired licence: Aktualizovat/Ukončit, Ukončit: the window does not run; then the server's demo (no licence):
            // Aktivovat/Pokračovat with the demo text, Pokračovat runs the window, at each login
            Assert.Equal(new[] { "&Aktualizovat,&Ukončit:Z verze {0} byla vybrána pouze dílčí funkcionalita, která je/byla využívána.|False",
                "&Aktivovat,&Pokračovat:Verze, kterou používáte, je pouze demo-verze.|True",
                "&Aktivovat,&Pokračovat:Verze, kterou používáte, je pouze demo-verze.|True" }, fixture.Worker.Logins());
        }

        public class Fixture : ServiceDomainFixture<Worker>
        {
            public Fixture() : base("_licencecheck", "LicenceCheckResultTests", "BRILAVIO.BriroVio.Server.GlobalService", "BRILAVIO.BriroVio.Server.CoreService",
                "BRILAVIO.BriroVio.Server.BaseService") { }
        }

        public class ExpiredCommonService : CommonService
        {
            public static bool Expired = true;

            public override LicenceExecResult LicenceCheck(out List<string> outOfLimitParams)
            {
                LicenceExecResult result = base.LicenceCheck(out outOfLimitParams);
                return Expired ? LicenceExecResult.Expired : result;
            }
        }

        /// <summary>Works in the fixture's domain with the server published there; answers in strings.</summary>
        public class Worker : MarshalByRefObject
        {
            /// <summary>
            /// The main window as Program makes it after a login; a timer answers the licence dialog with Cancel (Pokračovat
            /// in the demo). The dialog's buttons and first line, and whether the window is to run.
            /// </summary>
            public static frmMain MainWindow(string userName, out string dialog, out bool cancel)
            {
                string shown = "";
                using (Timer timer = new Timer { Interval = 200 })
                {
                    timer.Tick += delegate
                    {
                        Form box = Application.OpenForms.OfType<frmDialogLicenseCheckResult>().FirstOrDefault(f => f.Visible);
                        if (box == null)
                            return;
                        shown = string.Join(",", box.Controls.OfType<Button>().Reverse().Select(b => b.Text));
                        string message = box.Controls.OfType<Label>().Single().Text;
                        if (message != "")
                            shown += ":" + message.Split('\n')[0];
                        box.DialogResult = DialogResult.Cancel;
                    };
                    timer.Start();
                    frmMain form = new frmMain(userName, out cancel);
                    dialog = shown;
                    return form;
                }
            }

            private static string Login()
            {
                string dialog;
                bool cancel;
                MainWindow("admin", out dialog, out cancel).Dispose();
                return dialog + "|" + cancel;
            }

            public string[] Logins()
            {
                AppServerKernel kernel = new AppServerKernel();
                kernel.Start(0);
                RemotingConfiguration.RegisterWellKnownServiceType(typeof(ExpiredCommonService), "ExpiredCommon", WellKnownObjectMode.SingleCall);
                foreach (Type client in new[] { typeof(UzivatelClient), typeof(NavigatorClient), typeof(ConfigManagerClient), typeof(FormManagerClient) })
                    RemotingConfiguration.RegisterWellKnownClientType(client, "tcp://127.0.0.1:" + kernel.Port + "/" + client.Name.Substring(0, client.Name.Length - "Client".Length));
                RemotingConfiguration.RegisterWellKnownClientType(typeof(CommonClient), "tcp://127.0.0.1:" + kernel.Port + "/ExpiredCommon");
                AppManager.ObjectAM.IdUser = new Guid("00000000-0000-0000-0000-000000000001");
                string expired = Login();
                ExpiredCommonService.Expired = false;
                return new[] { expired, Login(), Login() };
            }
        }
    }
}
