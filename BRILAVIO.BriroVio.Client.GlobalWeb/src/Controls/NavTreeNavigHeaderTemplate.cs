/*
 * Builds a tree header as a single HTML table row. The row holds an icon, the header text, three
 * navigation buttons and a "previous" button. Every button's Click goes through one private
 * handler that passes it on to the public OnButtonClick delegate. The buttons carry the
 * CommandArgument values "0", "102", "103" and "-1", so a single subscriber can tell which one was
 * pressed by reading the sender. The page passed to the constructor supplies the Theme used to
 * build the path of the previous button's image.
 */
using System;
using System.Text;
using DevExpress.Web.ASPxEditors;
using System.Web.UI;
using System.Web.UI.WebControls;
using DevExpress.Web.ASPxClasses;

namespace BRILAVIO.BriroVio.Client.GlobalWeb.Controls
{
    /// <summary>
    /// Navigacia v hlavicke stromu
    /// </summary>
    public class NavTreeNavigHeaderTemplate : ITemplate
    {
        /// <summary>
        /// Page
        /// </summary>
        private Page page;

        /// <summary>
        /// Text v hlavicke
        /// </summary>
        private string headerText;

        /// <summary>
        /// Index ikony
        /// </summary>
        private int imgIndex;

        /// <summary>
        /// Event pre review
        /// </summary>
        public EventHandler OnButtonClick;

        /// <summary>
        /// Konštruktor
        /// </summary>
        /// <param name="headerText"></param>
        /// <param name="imgIndex"></param>
        /// <param name="page"></param>
        public NavTreeNavigHeaderTemplate(
            string headerText
            , int imgIndex
            , Page page
            )
        {
            // The values are only stored here. No controls exist until the container calls
            // InstantiateIn, which reads the page's Theme at that point.
            this.headerText = headerText;
            this.page = page;
            this.imgIndex = imgIndex;
        }

        /// <summary>
        /// Implementation of ITemplate.InstantiateIn()
        /// </summary>
        /// <param name="container"></param>
        public void InstantiateIn(Control container)
        {
            // prev
            ASPxButton prev = new ASPxButton()
            {
                ImageUrl =
                    // png je otransp. lepšie sa vizual.
                    "~/App_Themes/"
                    + this.page.Theme
                    + "/BRILAVIO/pPrev.png",
                Cursor = "pointer",
                CommandArgument = "-1",
                EnableTheming = false,
                EnableDefaultAppearance = false,
            };
            // The previous button is created and wired here, but it is added to the container only
            // at the end, so it renders in the rightmost cell.
            prev.Click += new EventHandler(img_Click);

            // The layout is built from raw literal fragments. The icon and each button sit in a
            // 22px cell, and the header cell has no width, so it takes the remaining space. Every
            // fragment must open and close the cells in matching order, or the table markup
            // breaks.
            container.Controls.Add(new LiteralControl(
                "<table style=\"width:100%\"><tr><td style=\"width:22px\">"
                ));

            // ik.
            ASPxImage ikona = new ASPxImage();
            // The icon comes from the index given to the constructor. The button icons below use
            // the fixed indexes 94, 108 and 109.
            ikona.ImageUrl = WebResourceManager.GetIconWithRelativeUrl(this.imgIndex);
            container.Controls.Add(ikona);

            // text
            container.Controls.Add(new LiteralControl("</td><td>"));
            container.Controls.Add(new LiteralControl(this.headerText));

            container.Controls.Add(new LiteralControl("</td><td style=\"width:22px\">"));
            // The IDs showNavig0, showNavig102 and showNavig103 differ, so the three buttons stay
            // distinct within the container. The tooltips come from resource strings keyed by the
            // same numbers.
            ASPxButton img = new ASPxButton()
            {
                ImageUrl = WebResourceManager.GetIconWithRelativeUrl(94),
                CommandArgument = "0",
                ID = "showNavig0",
                EnableDefaultAppearance = false,
                EnableTheming = false, 
                CssClass = "navig-btn",
                ImagePosition = ImagePosition.Top,
                ToolTip = WebResourceManager.GetString("AgendaItemSkupina_101")
            };
            img.Click += new EventHandler(img_Click);
            container.Controls.Add(img);

            container.Controls.Add(new LiteralControl("</td><td style=\"width:22px\">"));
            // Reassigning the variable does not affect the earlier button, because that button was
            // already added to the container.
            img = new ASPxButton()
            {
                ID = "showNavig102",
                ImageUrl = WebResourceManager.GetIconWithRelativeUrl(108),
                EnableDefaultAppearance = false,
                EnableTheming = false,
                CommandArgument = "102",
                CssClass = "navig-btn",
                ImagePosition = ImagePosition.Top,
                ToolTip = WebResourceManager.GetString("AgendaItemSkupina_102")
            };
            img.Click += new EventHandler(img_Click);
            container.Controls.Add(img);
            
            container.Controls.Add(new LiteralControl("</td><td style=\"width:22px\">"));
            img = new ASPxButton()
            {
                ID = "showNavig103",
                ImageUrl = WebResourceManager.GetIconWithRelativeUrl(109),
                EnableDefaultAppearance = false,
                EnableTheming = false,
                CommandArgument = "103",
                CssClass = "navig-btn",
                ImagePosition = ImagePosition.Top,
                ToolTip = WebResourceManager.GetString("AgendaItemSkupina_103")
            };
            img.Click += new EventHandler(img_Click);
            container.Controls.Add(img);

            // predosla
            container.Controls.Add(new LiteralControl("</td><td style=\"width:22px\">"));
            // Adding the button here, after the three navigation buttons, places it last even
            // though it was created first.
            container.Controls.Add(prev);

            // koniec
            container.Controls.Add(new LiteralControl("</td></tr></table>"));
        }
        /// <summary>
        /// The original sender is forwarded, so a subscriber can read that button's
        /// CommandArgument. With no subscriber attached, clicks are ignored.
        /// </summary>
        private void img_Click(object sender, EventArgs e)
        {
            if (OnButtonClick != null)
            { OnButtonClick(sender, e); }
        }
    }
}
