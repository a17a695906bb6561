using System.Web.UI;

namespace BRILAVIO.BriroVio.Client.GlobalWeb
{
    public abstract class BaseUserControl : UserControl
    {
        #region Public properties

        public BasePage BasePage
        {
            // The cast throws InvalidCastException when the control is hosted on a page that does
            // not derive from BasePage.
            get { return (BasePage)Page; }
        }
        public WebDataService.SessionHandler SessionHandler 
        {
            get { return ((BasePage)Page).SessionHandler; } 
        }

        /// <summary>
        /// Akcia aj s jej parametrami, kt. bola vykon. po zobr. aktivity do ktorej sme sa prest.
        /// </summary>
        public string UrlGoingFrom
        {
            get
            {
                // Falls back to the site start page when nothing was stored, so a return link
                // always has a target.
                return (string) this.ViewState["GoingFrom"] ?? "~/default.aspx";
            }
            // Kept in ViewState, so the value survives postbacks of this page but not navigation
            // to another page.
            set { this.ViewState["GoingFrom"] = value; }
        }
        #endregion

    }
}
