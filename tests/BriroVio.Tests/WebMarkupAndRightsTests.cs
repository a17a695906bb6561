/*
 * Checks parts of the web client without a server. It compares embedded markup with the
 * code-behind fields that the pages look up and checks where the identifier grid stands in its
 * markup. It builds the activity edit URL, and it follows how a changed agenda right spreads to
 * the rights it depends on, the rights that depend on it, and the agenda's state. It also checks
 * that popups still have a title when Page_Load did not run.
 */
using System;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Text.RegularExpressions;
using System.Web;
using BRILAVIO.BriroVio.Client.AccessWeb.Controls;
using BRILAVIO.BriroVio.Client.BaseWeb;
using BRILAVIO.BriroVio.Client.CoreWeb.Controls;
using BRILAVIO.BriroVio.Client.Global;
using Xunit;

namespace BriroVio.Tests
{
    /// <summary>
    /// Webový klient: značky ovládacích prvků, odkaz na editaci činnosti, práva uživatele k agendám.
    /// </summary>
    public class WebMarkupAndRightsTests
    {
        private static string Markup(Type type, string file)
        {
            // The markup is read from an embedded resource named after the type's namespace and
            // the file name. A missing resource gives a null stream, and the reader throws.
            using (Stream stream = type.Assembly.GetManifestResourceStream(type.Namespace + "." + file))
            using (StreamReader reader = new StreamReader(stream))
                return reader.ReadToEnd();
        }

        [Theory]
        [InlineData(typeof(PristupPravoObjektCtrl), "PristupPravoObjektCtrl.ascx", "btnNastavitVlastni,btnProhlednoutUroven,btnSkupinySnimacu,btnSkupinaOpravneni")]
        [InlineData(typeof(PristupPravoObjektEdit), "PristupPravoObjektEdit.aspx", "menuDataPack,phGrid")]
        public void TheMarkupHoldsEveryControlThatItsCodeBehindLooksUp(Type type, string file, string others)
        {
            // The parser sets each control field from the element with its ID; the access type's switch reads these.
            string markup = Markup(type, file);
            // The shared names come first, followed by the ones particular to each type.
            var missing = "mltControls,viVlastni,viDleNU,viSkupinySnimacu,viSkupinyOpravneni,lblVlastni,lblNadrazenaUroven,lblSkupinySnimacu,lblSkupinyOpr,transferSkupinaOpravneni"
                .Split(',').Concat(others.Split(','))
                .Where(name => type.GetField(name, BindingFlags.Instance | BindingFlags.NonPublic) != null)
                .Where(name => !markup.Contains("ID=\"" + name + "\""))
                .ToList();
            Assert.Empty(missing);
        }

        [Fact]
        public void TheIdentifierGridThatTheControlMovesToItsEndStandsLastInItsMarkup()
        {
            // Page_Load adds the grid again (to the end); view state is restored by position before that.
            string markup = Markup(typeof(ObjektIdentifikatorCtrl), "ObjektIdentifikatorCtrl.ascx");
            // EndsWith is exact, so even trailing whitespace after the closing grid tag would fail
            // the test.
            Assert.EndsWith("</dxwgv:ASPxGridView>", markup);
        }

        [Fact]
        public void AnActivityIsEditedOnTheEditPageAndComesBackToTheGivenPage()
        {
            // A request context is set for the call and cleared in finally, so it does not outlive
            // this test.
            HttpContext.Current = new HttpContext(new HttpRequest("", "http://127.0.0.1/", ""), new HttpResponse(TextWriter.Null));
            try
            {
                // The return page is passed in and is expected back as the "redir" parameter.
                string url = new AgendaCinnost().UrlShowEditRecord(Guid.Empty, "~/AgendaPage.aspx?ida=26", Guid.Empty);
                Assert.StartsWith("~/EditPage.aspx?", url);
                // The query is parsed from the '?' on, so ida and redir can be read by name.
                var query = HttpUtility.ParseQueryString(url.Substring(url.IndexOf('?')));
                Assert.Equal("26", query["ida"]);
                Assert.Equal("~/AgendaPage.aspx?ida=26", query["redir"]);
            }
            finally
            {
                HttpContext.Current = null;
            }
        }

        private static AgendaPravoItem Pravo(string key, int typ, int? zavislost)
        {
            // Builds a right under agenda "A2" with the given key and type. The dependency mask is
            // passed as zavislost, and every other argument is the same for all rights.
            return new AgendaPravoItem(key, "A2", null, 0, typ, false, true, false, false, 1, 2, typ, null, zavislost, null, null);
        }

        [Fact]
        public void AChangedAgendaRightSetsTheRightsItDependsOnAndThoseThatDependOnItAndTheAgendasState()
        {
            // The agenda item of "A2", whose ResultState follows its rights.
            AgendaPravoItem agenda = new AgendaPravoItem("A2", "S1", null, 0, 0, false, false, true, false, 1, 2, null, null, null, null, null);
            // editovat is given dependency mask 2 (1 << 1). The test expects allowing it to turn
            // on prohlizet, which has type 1.
            AgendaPravoItem prohlizet = Pravo("A2#1", 1, null), editovat = Pravo("A2#3", 3, 1 << 1);
            AgendaPravoShowCtrl ctrl = new AgendaPravoShowCtrl();
            ctrl.DataSource = new System.Collections.Generic.List<AgendaPravoItem> { agenda, prohlizet, editovat };
            // A control built with new has no tree, so one is put into its private treeAgenda
            // field.
            typeof(AgendaPravoShowCtrl).GetField("treeAgenda", BindingFlags.Instance | BindingFlags.NonPublic).SetValue(ctrl, new DevExpress.Web.ASPxTreeList.ASPxTreeList());
            int changes = 0;
            // Counts DataChanged events. Each reported change must raise exactly one.
            ctrl.DataChanged += delegate { changes++; };
            // The private handler that the tree's change event calls.
            MethodInfo changed = typeof(AgendaPravoShowCtrl).GetMethod("PristupPravoObjektStromCtrl_DataChanged", BindingFlags.Instance | BindingFlags.NonPublic);

            // the option cell of a right sets its choice and reports the item
            editovat.OptionResult = 1;
            // Allowing editovat must turn on prohlizet, which it depends on, and mark the agenda
            // as allowed.
            changed.Invoke(ctrl, new object[] { null, new AgendaPravoItemDataChangeArgs(editovat) });
            Assert.Equal(true, prohlizet.OptionDirect);
            Assert.Equal(true, agenda.ResultState);

            // Denying prohlizet must turn off editovat, which depends on it, and mark the agenda
            // as denied.
            prohlizet.OptionResult = 0;
            changed.Invoke(ctrl, new object[] { null, new AgendaPravoItemDataChangeArgs(prohlizet) });
            Assert.Equal(false, editovat.OptionDirect);
            Assert.Equal(false, agenda.ResultState);
            // Two handled changes must raise DataChanged twice.
            Assert.Equal(2, changes);
        }

        [Theory]
        [InlineData(typeof(PristupPravoObjektEdit))]
        [InlineData(typeof(AgendaPravoEdit))]
        [InlineData(typeof(BRILAVIO.BriroVio.Client.BaseWeb.Controls.ObjektPravoOsobaEdit))]
        public void APopupOpenedWithInvalidParametersStillHasATitle(Type page)
        {
            // Page_Load shows "Neplatné parametry" and leaves the parent agenda unset; the title is read when the page renders.
            MethodInfo caption = page.GetMethod("GetCaption", BindingFlags.Instance | BindingFlags.NonPublic);
            // The caption must be non-empty even though the parent agenda is unset.
            Assert.False(string.IsNullOrEmpty((string)caption.Invoke(Activator.CreateInstance(page), null)));
        }
    }
}
