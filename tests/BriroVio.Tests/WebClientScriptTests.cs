using System;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Text.RegularExpressions;
using System.Web.UI;
using DevExpress.Web.ASPxEditors;
using DevExpress.Web.ASPxHiddenField;
using DevExpress.Web.ASPxMenu;
using Xunit;

namespace BriroVio.Tests
{
    /// <summary>
    /// Webový klient v prohlížeči: klientské objekty ovládacích prvků a skripty, které stránky vkládají.
    /// </summary>
    public class WebClientScriptTests
    {
        private const BindingFlags Instance = BindingFlags.Instance | BindingFlags.NonPublic;

        /// <summary>The controls' pre-render and render on a page, then the page's script blocks, as the page writes them.</summary>
        private static string Render(params Control[] controls)
        {
            Page page = new Page();
            foreach (Control control in controls)
                page.Controls.Add(control);
            foreach (Control control in controls)
                typeof(Control).GetMethod("OnPreRender", Instance).Invoke(control, new object[] { EventArgs.Empty });
            StringWriter output = new StringWriter();
            HtmlTextWriter writer = new HtmlTextWriter(output);
            typeof(ClientScriptManager).GetMethod("WriteClientScriptBlocks", Instance).Invoke(page.ClientScript, new object[] { writer });
            foreach (Control control in controls)
                control.RenderControl(writer);
            typeof(ClientScriptManager).GetMethod("WriteStartupScriptBlocks", Instance).Invoke(page.ClientScript, new object[] { writer });
            return output.ToString();
        }

        [Fact]
        public void EachControlWithAClientNameOrEventsGetsItsClientObjectWithThoseEvents()
        {
            // as the edit page builds them: the edit menu, a memo with its limit, a picker, hdnEdit
            ASPxMenu menu = new ASPxMenu { ID = "menuEditor", ClientInstanceName = "menuGrid", AutoPostBack = true };
            menu.ClientSideEvents.ItemClick = "function(s, e) {PrePostBackValid(s,e); }";
            menu.Items.Add(new MenuItem("Uložit", "MI_SAVE"));
            ASPxMemo memo = new ASPxMemo { ID = "Poznamka" };
            memo.ClientSideEvents.Init = "function(s, e) { return setMaxLength(s.GetInputElement(), 4000); }";
            ASPxButtonEdit picker = new ASPxButtonEdit { ID = "txtTyp" };
            picker.Buttons.Add(new EditButton("..."));
            picker.ClientSideEvents.ButtonClick = "function(s,e){}";
            ASPxHiddenField hidden = new ASPxHiddenField { ID = "hdnEdit", ClientInstanceName = "hdnEdit" };
            ASPxTextBox plain = new ASPxTextBox { ID = "Kod" };

            string html = Render(menu, memo, picker, hidden, plain);

            // the stand-in's client script once, then one object per control, its events as script
            Assert.Single(Regex.Matches(html, "function ASPxClientControl\\("));
            Assert.Contains("new ASPxClientControl('menuEditor','menuEditor','menuGrid',{ItemClick:function(s, e) {PrePostBackValid(s,e); }});", html);
            Assert.Contains("new ASPxClientControl('Poznamka','Poznamka','',{Init:function(s, e) { return setMaxLength(s.GetInputElement(), 4000); }});", html);
            Assert.Contains("new ASPxClientControl('hdnEdit','hdnEdit','hdnEdit',{});", html);
            Assert.DoesNotContain("new ASPxClientControl('Kod'", html);
            // the elements that the objects take: the menu item by its name, the hidden field's input by its id
            Assert.Contains("data-name=\"MI_SAVE\"", html);
            Assert.Contains("name=\"hdnEdit\" id=\"hdnEdit\"", html);
            // a button that only runs its client ButtonClick does not post the page
            Assert.Contains("type=\"button\" name=\"txtTyp$B0\"", html);
        }

        [Fact]
        public void TheScriptsThatThePagesIncludeStandInTheSiteAndHoldTheFunctionsThatTheCodeCalls()
        {
            // BasePage.JScripts names them; LayoutPage and PopupWindowPage link them under ~/support/scripts/
            string folder = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "../../../../BRILAVIO.BriroVio.Client.Web/support/scripts");
            string[] files = { "main.js", "controls.js", "gridmenu.js", "treemenu.js", "gridtransfermenu.js", "treetransfermenu.js" };
            string all = string.Concat(files.Select(file => File.ReadAllText(Path.Combine(folder, file))));
            string[] called = { "PopupWindowOpen", "PopupWindowRefreshParent", "HardCloseChildren", "UserDetail", "SystemLogout", "NavigExpCol",
                "setMaxLength", "getElementsByAttribute", "MenuGridItemClick", "PrePostBackValidGridMenu", "PrePostBackValid", "ConfirmDeleteMenu",
                "ObjektCinnostStorno", "ObjektIdentifikatorOdebrat", "ObjektIdentifikatorZtracen" };
            Assert.Empty(called.Where(name => !all.Contains("function " + name + "(") && !all.Contains("." + name + " = function (")));
            Assert.Contains("var windows", all);
        }
    }
}
