/*
 * Opens a new menu's edit form against an application server started in the fixture's domain,
 * selects the soup tab inside its meals control, and resizes the form. It then reports which inner
 * tab is selected before and after the resize. SoupTabAfterResize starts the server, points each
 * client proxy at it and sets the user, and only then builds the form. The private tab controls
 * are reached by reflection, and Application.DoEvents after each change lets the form handle its
 * queued messages before the next read. A result of the same tab name twice means the resize kept
 * the selection.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Reflection;
using System.Runtime.Remoting;
using System.Windows.Forms;
using BRILAVIO.BriroVio.Client.Base;
using BRILAVIO.BriroVio.Client.Catering;
using BRILAVIO.BriroVio.Client.CateringWin;
using BRILAVIO.BriroVio.Client.Core;
using BRILAVIO.BriroVio.Client.Global;
using BRILAVIO.BriroVio.Client.GlobalWin;
using BRILAVIO.BriroVio.Server.AppServer;
using Xunit;

namespace BriroVio.Tests
{
    /// <summary>
    /// A menu's edit form keeps the inner tab of its meals through a resize. WinForms needs an X
    /// display (xvfb-run).
    /// </summary>
    public class JidelnicekResizeTests : IClassFixture<JidelnicekResizeTests.Fixture>
    {
        private readonly Fixture fixture;

        public JidelnicekResizeTests(Fixture fixture)
        {
            this.fixture = fixture;
        }

        [ServerBaseTests.DbFact]
        public void AMenusMealsKeepTheSoupTabThroughAResizeOfItsEditForm()
        {
            Assert.Equal("tbPolevka|tbPolevka", fixture.Worker.SoupTabAfterResize());
        }

        public class Fixture : ServiceDomainFixture<Worker>
        {
            /// <summary>
            /// The database carries the "_jidelnicek" suffix, and these service assemblies load in
            /// its domain.
            /// </summary>
            public Fixture() : base("_jidelnicek", "JidelnicekResizeTests", "BRILAVIO.BriroVio.Server.GlobalService", "BRILAVIO.BriroVio.Server.CoreService",
                "BRILAVIO.BriroVio.Server.BaseService", "BRILAVIO.BriroVio.Server.CateringService") { }
        }

        /// <summary>Works in the fixture's domain with the server published there; answers in strings.</summary>
        public class Worker : MarshalByRefObject
        {
            /// <summary>
            /// The form's tab group and the meal control's fields are private instance members, so
            /// they are read with these flags.
            /// </summary>
            private const BindingFlags Private = BindingFlags.Instance | BindingFlags.NonPublic;
            private static readonly Guid admin = new Guid("00000000-0000-0000-0000-000000000001");

            /// <summary>
            /// A new menu's edit form, its meals tab shown and there the soup tab selected; the form resized to
            /// 1000×680: the inner tab selected before and after the resize.
            /// </summary>
            public string SoupTabAfterResize()
            {
                // Start(0) leaves the choice of port to the server, so the port is read from
                // kernel.Port afterwards.
                AppServerKernel kernel = new AppServerKernel();
                kernel.Start(0);
                string mask = "tcp://127.0.0.1:" + kernel.Port + "/{0}";
                // Each client type is published at the URL of its type name without the "Client"
                // suffix; for example, JidelnicekClient goes to .../Jidelnicek.
                foreach (Type client in new[] { typeof(UzivatelClient), typeof(CommonClient), typeof(RecordClient), typeof(NavigatorClient), typeof(ConfigManagerClient),
                    typeof(FormManagerClient), typeof(UzivatelskySloupecClient), typeof(JidelnicekClient), typeof(DruhJidlaClient), typeof(TypJidlaClient), typeof(VydejnaClient) })
                    RemotingConfiguration.RegisterWellKnownClientType(client, string.Format(mask, client.Name.Substring(0, client.Name.Length - "Client".Length)));
                // The form and its clients act as this user.
                AppManager.ObjectAM.IdUser = admin;

                AgendaJidelnicek agenda = new AgendaJidelnicek();
                using (frmEdit form = agenda.GetFormEdit(agenda, null))
                {
                    form.EditRecord = agenda.GetNewRecord();
                    form.Show();
                    DevExpress.XtraLayout.TabbedControlGroup tabs = (DevExpress.XtraLayout.TabbedControlGroup)typeof(frmEdit).GetField("tcgTabGroup", Private).GetValue(form);
                    // The meals control sits on the last tab of tcgTabGroup, which is selected
                    // before the control is looked up.
                    tabs.SelectedTabPageIndex = tabs.TabPages.Count - 1;
                    Application.DoEvents();
                    // Exactly one embedded control must be a JidelnicekTabControl, because Single
                    // throws otherwise.
                    JidelnicekTabControl jidla = ((List<EmbeddedControl>)typeof(frmEdit).GetProperty("EmbeddedControls", Private).GetValue(form, null)).OfType<JidelnicekTabControl>().Single();
                    DevExpress.XtraTab.XtraTabControl vnitrni = (DevExpress.XtraTab.XtraTabControl)typeof(JidelnicekTabControl).GetField("tbControlJidelnicek", Private).GetValue(jidla);
                    vnitrni.SelectedTabPage = (DevExpress.XtraTab.XtraTabPage)typeof(JidelnicekTabControl).GetField("tbPolevka", Private).GetValue(jidla);
                    Application.DoEvents();
                    string pred = vnitrni.SelectedTabPage.Name;
                    // The new size always differs from the current one: 1000×680, or 1100×700 if
                    // the form already has that size.
                    form.Size = form.Size == new Size(1000, 680) ? new Size(1100, 700) : new Size(1000, 680);
                    Application.DoEvents();
                    return pred + "|" + vnitrni.SelectedTabPage.Name;
                }
            }
        }
    }
}
