/*
 * Renders a one-row table holding an agenda's icon and its caption, the caption inside a span
 * styled pageh. The hosting page sets Agenda, and Page_Load then appends literal HTML and an Image
 * control to this control's children.
 */
namespace BRILAVIO.BriroVio.Client.Web
{
    using System;
    using System.Web;
    using System.Web.Security;
    using System.Web.UI;
    using System.Web.UI.WebControls;
    using System.Web.UI.WebControls.WebParts;
    using System.Web.UI.HtmlControls;

    using BRILAVIO.BriroVio.Client.GlobalWeb;
    using BRILAVIO.BriroVio.Client.Global;
    using BRILAVIO.BriroVio.Client.Core;
    using BRILAVIO.BriroVio.Client.BaseObjects;
    using DevExpress.Web.ASPxPopupControl;
    using DevExpress.Web.ASPxEditors;
    public partial class AgendaHeader : UserControl
    {
        #region Public properties

        public Agenda Agenda
        {
            get;
            set;
        }

        #endregion

        #region Page event

        protected void Page_Load(object sender, EventArgs e)
        {
            CreateControls();

        }

        #endregion

        #region Private methods

        private void CreateControls()
        {
            // With no Agenda set the control renders nothing. The caption is written as literal
            // text between the opening and closing markup.
            if (Agenda != null)
            {
                this.Controls.Add(new LiteralControl("<table><tr><td>"));

                // The fixed ID imgH stays predictable within this control's naming scope.
                Image img = new Image { ImageUrl = WebResourceManager.GetIconWithRelativeUrl(Agenda.ImageIndex), ID = "imgH" };
                this.Controls.Add(img);
                this.Controls.Add(new LiteralControl("</td><td><span class=\"pageh\">"));
                this.Controls.Add(new LiteralControl(Agenda.PresentCaption));
                this.Controls.Add(new LiteralControl("</span></td></tr></table>"));
            }
        }


        #endregion
    }
}
