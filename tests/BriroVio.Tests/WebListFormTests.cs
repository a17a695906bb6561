/*
 * Checks two behaviours of the web client. The communication line form is set up by invoking its
 * Page_Init through reflection and adding the type combo and IP address editor to its placeholder.
 * Its private SetControlsByTyp is then called twice to show that the second type undoes the first.
 * The database test runs in the fixture's domain and saves cost centres with duplicate codes, once
 * by insert and once by update. Each refusal must name the existing record.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using BRILAVIO.BriroVio.Client.Access;
using BRILAVIO.BriroVio.Client.AccessWeb;
using BRILAVIO.BriroVio.Client.AccessWeb.Controls;
using BRILAVIO.BriroVio.Client.Base;
using BRILAVIO.BriroVio.Client.Core;
using BRILAVIO.BriroVio.Client.Global;
using BRILAVIO.BriroVio.Server.BaseService;
using BRILAVIO.WebControls.DevExpr;
using Xunit;
using ASPxComboBox = BRILAVIO.WebControls.DevExpr.ASPxEditors.ASPxComboBox;

namespace BriroVio.Tests
{
    /// <summary>
    /// Web lists and forms: a line's address rows follow its type within one post-back, and a duplicate
    /// key names the records it duplicates.
    /// </summary>
    public class WebListFormTests : IClassFixture<WebListFormTests.Fixture>
    {
        /// <summary>
        /// The fixture is shared by the tests of this class.
        /// </summary>
        private readonly Fixture fixture;

        public WebListFormTests(Fixture fixture)
        {
            this.fixture = fixture;
        }

        [Fact]
        public void ALinesAddressRowsDisabledForTheOldTypeAreEnabledForEthernet()
        {
            // On a post-back the form first sets the rows for the type in its view state, then for the posted one.
            EdtSpecKomunikacniLinka form = new EdtSpecKomunikacniLinka();
            // Page_Init is invoked directly through reflection, so the form builds its controls
            // without a page request.
            typeof(BRILAVIO.BriroVio.Client.GlobalWeb.EditBaseControl).GetMethod("Page_Init", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(form, new object[] { null, EventArgs.Empty });
            System.Web.UI.Control controls = form.FindControl("phControls");
            AgendaKomunikacniLinka agenda = new AgendaKomunikacniLinka();
            // Both editors come from the line's agenda, as on the real form.
            ASPxComboBox typ = (ASPxComboBox)agenda.GetControl("Typ", null, true, true);
            IEditAble ip = agenda.GetControl("IpAddress", null, true, true);
            // The IDs are set, so the form can find the controls by name in phControls.
            typ.ID = "Typ";
            ip.UserControl.ID = "IpAddress";
            controls.Controls.Add(typ);
            controls.Controls.Add(ip.UserControl);
            // The private method that enables and disables the address rows for the type held in
            // the given combo.
            MethodInfo setByTyp = typeof(EdtSpecKomunikacniLinka).GetMethod("SetControlsByTyp", BindingFlags.NonPublic | BindingFlags.Instance);

            // The first call stands for the type from view state. PortCOM is expected to disable
            // the IP address.
            typ.EditValue = KomunikacniLinkaTyp.PortCOM;
            setByTyp.Invoke(form, new object[] { typ });
            Assert.False(ip.EditAble);
            // The second call stands for the posted type. ZarizeniNaETH must enable the field
            // again after the first call disabled it.
            typ.EditValue = KomunikacniLinkaTyp.ZarizeniNaETH;
            setByTyp.Invoke(form, new object[] { typ });
            Assert.True(ip.EditAble);
        }

        [ServerBaseTests.DbFact]
        public void ADuplicateCodeIsRefusedWithTheRecordsHavingIt()
        {
            // Expects both the insert and the update to be refused with result "Duplicity", naming
            // "Okruh jedna".
            Assert.Equal(new[] { "Duplicity:Okruh jedna", "Duplicity:Okruh jedna" }, fixture.Worker.DuplicateCodes());
        }

        public class Fixture : ServiceDomainFixture<Worker>
        {
            /// <summary>
            /// Loads the global, core and base service assemblies into the fixture's domain.
            /// </summary>
            public Fixture() : base("_weblistform", "WebListFormTests", "BRILAVIO.BriroVio.Server.GlobalService", "BRILAVIO.BriroVio.Server.CoreService", "BRILAVIO.BriroVio.Server.BaseService") { }
        }

        public class Worker : MarshalByRefObject
        {
            /// <summary>
            /// Every record is saved in the name of the system user.
            /// </summary>
            private static readonly Guid admin = SystemUsers.GetSystemUserId(UzivatelTypSystem.SystemovyUzivatel);

            /// <summary>A new record with a code that exists, then a saved one changed to it.</summary>
            public string[] DuplicateCodes()
            {
                NakladovyOkruhService okruhy = new NakladovyOkruhService();
                ExecRecordResponse response;
                // "Okruh jedna" holds code NO1, and the later saves collide with it.
                okruhy.ExecRecord(new ExecRecordRequest(new NakladovyOkruh(Guid.NewGuid()) { Nazev = "Okruh jedna", Kod = "NO1" }, ExecRecordType.Insert, admin), out response);
                NakladovyOkruh dva = new NakladovyOkruh(Guid.NewGuid()) { Nazev = "Okruh dva", Kod = "NO2" };
                // "Okruh dva" is saved with its own code NO2, so it can be changed to NO1 later.
                okruhy.ExecRecord(new ExecRecordRequest(dva, ExecRecordType.Insert, admin), out response);
                List<string> result = new List<string>();
                // This insert uses the longer request form. Its duplicate of NO1 must be reported
                // in the response.
                okruhy.ExecRecord(new ExecRecordRequest(new NakladovyOkruh(Guid.NewGuid()) { Nazev = "Okruh tři", Kod = "NO1" }, ExecRecordType.Insert, admin, null, true, true, null), out response);
                // Each result is the ExecResult followed by the descriptions of the records it
                // duplicates, joined by commas.
                result.Add(response.ExecResult + ":" + string.Join(",", response.Duplicities.Select(d => d.GetDescription())));
                // The record is read back from the service before it is changed, so the update
                // works on the stored version.
                NakladovyOkruh zmena = okruhy.Get(dva.IdRecord, admin, false);
                zmena.Kod = "NO1";
                // The update changes code NO2 to NO1, which must be refused with the same
                // duplicate.
                okruhy.ExecRecord(new ExecRecordRequest(zmena, ExecRecordType.Update, admin, null, true, true, null), out response);
                result.Add(response.ExecResult + ":" + string.Join(",", response.Duplicities.Select(d => d.GetDescription())));
                return result.ToArray();
            }
        }
    }
}
