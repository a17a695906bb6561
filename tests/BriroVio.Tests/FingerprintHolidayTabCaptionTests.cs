using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using System.Runtime.Remoting;
using System.Windows.Forms;
using BRILAVIO.BriroVio.Client.Access;
using BRILAVIO.BriroVio.Client.AccessWin;
using BRILAVIO.BriroVio.Client.BaseObjects;
using BRILAVIO.BriroVio.Client.Core;
using BRILAVIO.BriroVio.Client.Global;
using BRILAVIO.BriroVio.Client.GlobalWin;
using BRILAVIO.BriroVio.Server.AccessService;
using BRILAVIO.BriroVio.Server.AppServer;
using BRILAVIO.BriroVio.Server.BaseDbObjects;
using BRILAVIO.BriroVio.Server.CoreService;
using BRILAVIO.BriroVio.Server.GlobalService;
using Xunit;

namespace BriroVio.Tests
{
    /// <summary>
    /// A person found by a fingerprint on the server (BRIROVIO_TEST_DB + "_fingerprint"), a movable
    /// holiday inserted with its name, an edit form's tabs titled by their texts. WinForms needs an X display (xvfb-run).
    /// </summary>
    public class FingerprintHolidayTabCaptionTests : IClassFixture<FingerprintHolidayTabCaptionTests.Fixture>
    {
        private readonly Fixture fixture;

        public FingerprintHolidayTabCaptionTests(Fixture fixture)
        {
            this.fixture = fixture;
        }

        // The schema's proc_BiometrieSelectAll gives each print's person: a stored print finds its person, an unknown one
        // nobody, and a login by the stored print logs in the person's user.
        [ServerBaseTests.DbFact]
        public void AStoredPrintFindsItsPersonAndLogsInTheirUser()
        {
            Assert.Equal("True||jana|True", fixture.Worker.FingerIdentified());
        }

        // "Vložit pohyblivý" → Velký pátek inserts the day with the holiday's name.
        [Fact]
        public void AMovableHolidayIsInsertedWithItsName()
        {
            using (Form form = new Form())
            {
                PristupovyKalendarPolozkaControl control = new PristupovyKalendarPolozkaControl();
                form.Controls.Add(control);
                form.Show();
                List<PristupovyKalendarPolozka> polozky = new List<PristupovyKalendarPolozka>();
                control.Data = polozky;
                ((BarButtonKalendarItem)typeof(PristupovyKalendarPolozkaControl).GetField("bbiB", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(control)).PerformClick();
                Assert.Equal("Velký pátek", polozky.Single().Popis);
            }
        }

        // A person's edit form titles its access rights and conditional passages tabs with their texts.
        [ServerBaseTests.DbFact]
        public void APersonsEditFormTitlesItsTabsWithTheirTexts()
        {
            Assert.Equal(new[] { "Přístupová práva", "Podmíněné průchody" }, fixture.Worker.PersonTabTitles());
        }

        public class Fixture : ServiceDomainFixture<Worker>
        {
            public Fixture() : base("_fingerprint", "FingerprintHolidayTabCaptionTests", "BRILAVIO.BriroVio.Server.GlobalService", "BRILAVIO.BriroVio.Server.CoreService", "BRILAVIO.BriroVio.Server.BaseService", "BRILAVIO.BriroVio.Server.AccessService") { }
        }

        public class Worker : MarshalByRefObject
        {
            private static readonly Guid admin = SystemUsers.GetSystemUserId(UzivatelTypSystem.SystemovyUzivatel);

            private static void Proc(string sql, params object[] values)
            {
                BaseDataAccess dataAccess = BaseDataAccess.DataAccess;
                System.Data.Common.DbCommand command = dataAccess.CreateCommandText(sql);
                for (int i = 0; i < values.Length; i += 2)
                    dataAccess.CreateParameter(command, (string)values[i], values[i + 1]);
                dataAccess.ExecuteNonQuery(command);
            }

            /// <summary>
            /// Jana Malá with a stored print and her user jana: the person found for the print and for an unknown one,
            /// and the user and person of a login by the print.
            /// </summary>
            public string FingerIdentified()
            {
                Guid osoba = Guid.NewGuid(), uzivatel = Guid.NewGuid();
                byte[] otisk = Enumerable.Range(1, 384).Select(i => (byte)(i * 7)).ToArray();
                Proc("CALL proc_OsobaInsert(@id, @zmenil, 'Jana', '', 'Malá', '', '', '', NULL, '', '', 0, '', NULL, '', '', '', '', '', '', '', '', '', 0, @rv)", "id", osoba, "zmenil", admin);
                Proc("INSERT INTO OsobaOtisk (ID_Osoba, FingerType, MarkA, QualityA, QualityB, QualityC) VALUES (@id, 3, @otisk, 100, 0, 0)", "id", osoba, "otisk", otisk);
                Proc("CALL proc_UzivatelInsert(@id, @zmenil, 'Jana Malá', 'jana', '', 0, NULL, NULL, '', NULL, 0, 0, 0, @rv)", "id", uzivatel, "zmenil", admin);
                Proc("INSERT INTO UzivatelOsoba (ID_Uzivatel, ID_Osoba, ID_Zmenil) VALUES (@id, @osoba, @zmenil)", "id", uzivatel, "osoba", osoba, "zmenil", admin);
                Guid? idOsoba;
                string login = new UzivatelService().LogInUser(new LoginInformation(otisk), new UserLogDetail("jana", "pc"), out idOsoba).Login;
                return string.Join("|", new AccessCommonService().GetFpOsobaId(otisk) == osoba, new AccessCommonService().GetFpOsobaId(Enumerable.Reverse(otisk).ToArray()), login, idOsoba == osoba);
            }

            /// <summary>The titles of a person's edit form's tabs PristupPravoObjekt and PodminenePruchody.</summary>
            public string[] PersonTabTitles()
            {
                AppServerKernel kernel = new AppServerKernel();
                kernel.Start(0);
                foreach (Type client in new[] { typeof(UzivatelClient), typeof(CommonClient), typeof(RecordClient), typeof(NavigatorClient), typeof(ConfigManagerClient), typeof(FormManagerClient), typeof(UzivatelskySloupecClient) })
                    RemotingConfiguration.RegisterWellKnownClientType(client, "tcp://127.0.0.1:" + kernel.Port + "/" + client.Name.Substring(0, client.Name.Length - "Client".Length));
                AppManager.ObjectAM.IdUser = admin;
                Agenda agenda = new BRILAVIO.BriroVio.Client.BaseWin.AgendaOsoba();
                using (frmEdit form = agenda.GetFormEdit(agenda, null))
                {
                    DevExpress.XtraLayout.TabbedControlGroup tabs = (DevExpress.XtraLayout.TabbedControlGroup)typeof(frmEdit).GetField("tcgTabGroup", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(form);
                    return new[] { "PristupPravoObjekt", "PodminenePruchody" }.Select(alias => tabs.TabPages.Single(p => p.Name == "TabPage_" + alias).Text).ToArray();
                }
            }
        }
    }
}
