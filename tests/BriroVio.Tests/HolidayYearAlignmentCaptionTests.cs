/*
 * Runs three checks by reaching into private members through reflection. The web calendar control
 * gets a grid and a year menu item set directly, has its year handler invoked with a combo holding
 * 2027, and is then checked for Good Friday's date and its view state. The year template's handler
 * runs on a page inside a hand-built HttpContext that has an in-process session, so the page's
 * SessionHandler can read the user config. The alignment captions are compared between the Windows
 * repository item and the web list, keyed by each alignment's value.
 */
using System;
using System.Linq;
using System.Reflection;
using System.Web;
using System.Web.SessionState;
using System.Web.UI;
using System.Windows.Forms;
using BRILAVIO.BriroVio.Client.Access;
using BRILAVIO.BriroVio.Client.AccessWeb.Controls;
using BRILAVIO.BriroVio.Client.AccessWin;
using BRILAVIO.BriroVio.Client.GlobalWeb;
using DevExpress.Web.ASPxEditors;
using DevExpress.Web.ASPxGridView;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraEditors.Repository;
using Xunit;

namespace BriroVio.Tests
{
    /// <summary>
    /// The web's access calendar: movable holidays of the year chosen in the menu; and a message item's alignment
    /// captions in both clients.
    /// </summary>
    public class HolidayYearAlignmentCaptionTests
    {
        /// <summary>
        /// Every private field, method and property reached below is a non-public instance member,
        /// so the same flags serve each lookup.
        /// </summary>
        private const BindingFlags Private = BindingFlags.Instance | BindingFlags.NonPublic;

        // The menu's year combo (its value type set to Type.GetType("Int32"), as its template does) chooses 2027:
        // Good Friday is that year's, and the year is kept in the view state that the next request starts from.
        [Fact]
        public void AMovableHolidayFallsInTheYearChosenInTheMenu()
        {
            PristupovyKalendarPolozkaCtrl ctrl = new PristupovyKalendarPolozkaCtrl();
            ASPxGridView grid = new ASPxGridView();
            // The grid gets only a Datum date column, bound to the Datum field, and is set into
            // gridSvatek in place of a grid built by a page.
            grid.Columns.Add(new GridViewDataDateColumn { Name = "Datum", FieldName = "Datum" });
            typeof(PristupovyKalendarPolozkaCtrl).GetField("gridSvatek", Private).SetValue(ctrl, grid);
            typeof(PristupovyKalendarPolozkaCtrl).GetField("itemYear", Private).SetValue(ctrl, new DevExpress.Web.ASPxMenu.MenuItem());
            ctrl.Data = new System.Collections.Generic.List<PristupovyKalendarPolozka>();
            ASPxComboBox combo = new ASPxComboBox { ValueType = Type.GetType("Int32"), Value = "2027" };

            // The handler is invoked with the combo as sender, which is how the chosen year
            // reaches the control.
            typeof(PristupovyKalendarPolozkaCtrl).GetMethod("PristupovyKalendarPolozkaCtrl_PageCountChanged", Private).Invoke(ctrl, new object[] { combo, EventArgs.Empty });

            DateTime velkyPatek = (DateTime)typeof(PristupovyKalendarPolozkaCtrl).GetMethod("GetSvatekDate", Private)
                .Invoke(ctrl, new object[] { KalendarPohyblivySvatek.VelkyPatek });
            // Easter Sunday 2027 falls on 28 March, so Good Friday, two days earlier, is 26 March.
            Assert.Equal(new DateTime(2027, 3, 26), velkyPatek);
            StateBag viewState = (StateBag)typeof(System.Web.UI.Control).GetProperty("ViewState", Private).GetValue(ctrl, null);
            // The year is kept as a boxed int, so it must equal the int 2027 and not the string
            // the combo was given.
            Assert.Equal(2027, viewState["year"]);
        }

        private class TestPage : BasePage
        {
            public override System.Web.UI.WebControls.Literal ScriptHead { get { return null; } }
            protected override string GetTitle() { return ""; }
        }

        // Picking 2027 in the menu's year combo hands the year to the calendar; the user's page size stays 20.
        [Fact]
        public void AYearPickedInTheMenuLeavesTheUsersPageSize()
        {
            TestPage page = new TestPage();
            // The request and response only have to exist; the session is added so that
            // page.SessionHandler has a session to read the user config from. The 20 passed to the
            // container is the session timeout in minutes.
            HttpContext.Current = new HttpContext(new HttpRequest("", "http://127.0.0.1/EditPage.aspx", ""), new HttpResponse(System.IO.TextWriter.Null));
            SessionStateUtility.AddHttpSessionStateToContext(HttpContext.Current, new HttpSessionStateContainer("s", new SessionStateItemCollection(),
                new HttpStaticObjectsCollection(), 20, true, HttpCookieMode.UseCookies, SessionStateMode.InProc, false));
            try
            {
                ASPxComboBox combo = new ASPxComboBox { Value = "2027" };
                // The combo sits on the same test page whose SessionHandler the last assert reads.
                page.Controls.Add(combo);
                MenuDropDownYearTemplate template = new MenuDropDownYearTemplate();
                object picked = null;
                // With no ValueType set, the combo's Value stays the string "2027", which is what
                // the event hands on.
                template.PageCountChanged += (s, e) => picked = ((ASPxComboBox)s).Value;

                typeof(MenuDropDownYearTemplate).GetMethod("comboBox_SelectedIndexChanged", Private).Invoke(template, new object[] { combo, EventArgs.Empty });

                Assert.Equal("2027", picked);
                Assert.Equal(20, page.SessionHandler.UserConfig.GridPageSize);
            }
            finally
            {
                // The context is cleared even when an assert fails, so later tests do not inherit
                // this request or its session.
                HttpContext.Current = null;
            }
        }

        // Each caption names the alignment it stores, in the Windows client's item editor as in the web's grid.
        [Fact]
        public void EachAlignmentCaptionNamesTheAlignmentItStoresInBothClients()
        {
            Form form = new Form();
            try
            {
                HlaseniPolozkaControl control = new HlaseniPolozkaControl();
                form.Controls.Add(control);
                form.Show();
                RepositoryItemImageComboBox win = (RepositoryItemImageComboBox)typeof(HlaseniPolozkaControl).GetField("rpsInfoIceTyp", Private).GetValue(control);
                ListEditItem[] web = new HlaseniPolozkaCtrl().CreateListCollection("TypInfo");

                // expected is indexed by each alignment's integer value, so Vlevo, Vpravo and
                // NaStred line up with indexes 0, 1 and 2.
                string[] expected = { "vlevo", "vpravo", "na střed" };
                foreach (HlaseniPolozkaZarovnani zarovnani in new[] { HlaseniPolozkaZarovnani.Vlevo, HlaseniPolozkaZarovnani.Vpravo, HlaseniPolozkaZarovnani.NaStred })
                {
                    // Windows items store the enum value itself, while the web items store its
                    // int, so the two lookups compare different types.
                    Assert.Equal(expected[(int)zarovnani], win.Items.Cast<ImageComboBoxItem>().Single(i => Equals(i.Value, zarovnani)).Description);
                    Assert.Equal(expected[(int)zarovnani], web.Single(i => Equals(i.Value, (int)zarovnani)).Text);
                }
            }
            finally
            {
                // Closing in finally disposes the shown form even when an assert fails.
                form.Close();
            }
        }
    }
}
