using System;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Text.RegularExpressions;
using System.Web;
using BRILAVIO.BriroVio.Client.AccessWeb.Controls;
using BRILAVIO.BriroVio.Client.BaseWeb;
using Xunit;

namespace BriroVio.Tests
{
    /// <summary>
    /// Webový klient (issue 29): značky ovládacích prvků, odkaz na editaci činnosti.
    /// </summary>
    public class WebIssue29Tests
    {
        private static string Markup(Type type, string file)
        {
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
            Assert.EndsWith("</dxwgv:ASPxGridView>", markup);
        }

        [Fact]
        public void AnActivityIsEditedOnTheEditPageAndComesBackToTheGivenPage()
        {
            HttpContext.Current = new HttpContext(new HttpRequest("", "http://127.0.0.1/", ""), new HttpResponse(TextWriter.Null));
            try
            {
                string url = new AgendaCinnost().UrlShowEditRecord(Guid.Empty, "~/AgendaPage.aspx?ida=26", Guid.Empty);
                Assert.StartsWith("~/EditPage.aspx?", url);
                var query = HttpUtility.ParseQueryString(url.Substring(url.IndexOf('?')));
                Assert.Equal("26", query["ida"]);
                Assert.Equal("~/AgendaPage.aspx?ida=26", query["redir"]);
            }
            finally
            {
                HttpContext.Current = null;
            }
        }
    }
}
