/*
 * Wraps its child controls in a three-by-three HTML table whose eight outer cells carry rb-*
 * classes for drawing rounded corners and edges through CSS. RenderBeginTag writes the table, the
 * top row and the opening of the middle cell, the children render inside that cell, and
 * RenderEndTag closes it and writes the bottom row, so the two methods must stay matched. The
 * table class comes from CssPrefix.
 */
using System;
using System.Text;
using System.ComponentModel;
using System.Web;
using System.Web.UI;
using System.Web.UI.WebControls;

namespace BRILAVIO.BriroVio.Client.GlobalWeb.Controls
{
    [ToolboxData("<{0}:RoundedBox runat=server>Pridejte controly zde</{0}:RoundedBox>")]
    [DefaultProperty("CSSPrefix")]
    [ParseChildren(typeof(Control))]
    public class RoundedBox : WebControl, INamingContainer
    {
        [Bindable(true)]
        [Category("Appearance")]
        [DefaultValue("")]
        [Localizable(true)]
        public string CssPrefix
        {
            get
            {
                // The prefix lives in ViewState under "CSSPrefix", so it survives postbacks; an
                // unset value reads as an empty string.
                String s = (String)ViewState["CSSPrefix"];
                return (s == null) ? String.Empty : s;
            }

            set
            {
                ViewState["CSSPrefix"] = value;
            }
        }
        public override void RenderBeginTag(HtmlTextWriter writer)
        {
            string pom;
            // With prefix "blue" the table class becomes "blue_RoundedBox"; an empty prefix gives
            // plain "RoundedBox".
            if (CssPrefix != "")
            {
                pom = CssPrefix + "_RoundedBox";
            }
            else
            {
                pom = "RoundedBox";
            }
            StringBuilder SBuild = new StringBuilder();
            SBuild.AppendFormat("<table class=\"{0}\" cellspacing=\"0\" cellpadding=\"0\" border=\"0\">", pom);
            SBuild.Append("<tr>");
            SBuild.Append("<td class=\"rb-tl\"></td><td class=\"rb-tc\"></td><td class=\"rb-tr\"></td>");
            SBuild.Append("</tr>");
            SBuild.Append("<tr>");
            SBuild.Append("<td class=\"rb-ml\"></td><td class=\"rb-mc\">");
            writer.Write(SBuild.ToString());
        }
        public override void RenderEndTag(HtmlTextWriter writer)
        {
            StringBuilder SBuild = new StringBuilder();
            SBuild.Append("</td><td class=\"rb-mr\"></td>");
            SBuild.Append("</tr>");
            SBuild.Append("<tr>");
            SBuild.Append("<td class=\"rb-bl\"></td><td class=\"rb-bc\"></td><td class=\"rb-br\"></td>");
            SBuild.Append("</tr>");
            SBuild.Append("</table>");
            writer.Write(SBuild.ToString());
        }
    }
}
