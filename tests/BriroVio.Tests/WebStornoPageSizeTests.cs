using System;
using System.Collections.Specialized;
using System.IO;
using System.Reflection;
using System.Text.RegularExpressions;
using System.Web;
using System.Web.UI;
using Literal = System.Web.UI.WebControls.Literal;
using BRILAVIO.BriroVio.Client.BaseWeb;
using BRILAVIO.BriroVio.Client.BaseWeb.Controls;
using BRILAVIO.BriroVio.Client.GlobalWeb;
using BRILAVIO.BriroVio.Client.GlobalWeb.Controls;
using DevExpress.Web.ASPxEditors;
using DevExpress.Web.ASPxMenu;
using DevExpress.Web.ASPxPopupControl;
using Xunit;

namespace BriroVio.Tests
{
    /// <summary>
    /// The site: the activity storno prompt's cancel, a page size that the lists' drop-down does not offer.
    /// </summary>
    public class WebStornoPageSizeTests
    {
        private const BindingFlags Private = BindingFlags.Instance | BindingFlags.NonPublic;

        private class TestPage : BasePage
        {
            public override Literal ScriptHead { get { return null; } }
            protected override string GetTitle() { return ""; }
        }

        // The edit menu's "Stornovat" shows the reason prompt on the client; its "Storno" hides it there and posts nothing.
        [Fact]
        public void TheStornoPromptsCancelHidesThePromptWithoutAPostBack()
        {
            EdtSpecCinnost ctrl = new EdtSpecCinnost { Agenda = new AgendaCinnost() };
            TestPage page = new TestPage();
            page.Controls.Add(ctrl);
            typeof(Page).GetMethod("SetContext", Private).Invoke(page, new object[] { new HttpContext(new HttpRequest("", "http://127.0.0.1/EditPage.aspx", "ida=26"), new HttpResponse(TextWriter.Null)) });
            typeof(EditBaseControl).GetMethod("Page_Init", Private).Invoke(ctrl, new object[] { null, EventArgs.Empty });
            // the prompt's controls as its markup declares them
            ASPxButton cancel = new ASPxButton { ID = "btnCancel", AutoPostBack = false };
            typeof(EdtSpecCinnost).GetField("popupStornoPromt", Private).SetValue(ctrl, new ASPxPopupControl { ID = "popupStornoPromt", ClientInstanceName = "popupStornoPromt" });
            typeof(EdtSpecCinnost).GetField("lblPromt", Private).SetValue(ctrl, new ASPxLabel());
            typeof(EdtSpecCinnost).GetField("btnPromt", Private).SetValue(ctrl, new ASPxButton());
            typeof(EdtSpecCinnost).GetField("btnCancel", Private).SetValue(ctrl, cancel);

            typeof(EdtSpecCinnost).GetMethod("CreateMenu", Private).Invoke(ctrl, null);

            Assert.Contains("popupStornoPromt.Hide();", cancel.ClientSideEvents.Click ?? "");
            Assert.Contains("e.processOnServer = false;", cancel.ClientSideEvents.Click);
        }

        // A list's page-size drop-down holding the user's 3 (none of its items) posts it back as it was, so the
        // template's change handler does not store 0 as the user's page size.
        [Fact]
        public void APageSizeThatTheDropDownDoesNotOfferIsNoChangeOnPostBack()
        {
            Page page = new Page();
            ASPxMenu menu = new ASPxMenu { ID = "menuGrid" };
            menu.Items.Add(new MenuItem { DataItem = 3, Template = new MenuDropDownTemplate() });
            page.Controls.Add(menu);
            typeof(Control).GetMethod("EnsureChildControls", Private).Invoke(menu, null);
            StringWriter html = new StringWriter();
            menu.RenderControl(new HtmlTextWriter(html));

            // a browser posts a select's first option when none is selected
            Match select = Regex.Match(html.ToString(), "<select name=\"([^\"]+)\"[^>]*>\\s*<option value=\"([^\"]*)\"");
            ASPxComboBox combo = (ASPxComboBox)page.FindControl(select.Groups[1].Value);
            NameValueCollection form = new NameValueCollection { { select.Groups[1].Value, select.Groups[2].Value } };
            Assert.False(((IPostBackDataHandler)combo).LoadPostData(select.Groups[1].Value, form));
            Assert.Equal(3, combo.Value);
        }
    }
}
