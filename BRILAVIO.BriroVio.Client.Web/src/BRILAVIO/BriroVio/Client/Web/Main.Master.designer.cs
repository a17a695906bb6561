namespace BRILAVIO.BriroVio.Client.Web
{
    public partial class Main
    {
        protected global::System.Web.UI.HtmlControls.HtmlHead head;
        protected global::System.Web.UI.WebControls.Literal ltrHead;
        protected global::System.Web.UI.HtmlControls.HtmlForm formMain;
        protected global::DevExpress.Web.ASPxHiddenField.ASPxHiddenField hdnUniversal;
        protected global::DevExpress.Web.ASPxRoundPanel.ASPxRoundPanel rndLgn;
        protected global::System.Web.UI.WebControls.PlaceHolder placeHead;
        protected global::System.Web.UI.WebControls.Image imgLogo;
        protected global::System.Web.UI.WebControls.PlaceHolder placeNavig;
        protected global::DevExpress.Web.ASPxRoundPanel.ASPxRoundPanel rndPanel;
        protected global::System.Web.UI.WebControls.PlaceHolder phQuickNavig;
        protected global::System.Web.UI.WebControls.ContentPlaceHolder phContent;
        protected global::System.Web.UI.WebControls.PlaceHolder placeFoot;
        protected global::DevExpress.Web.ASPxLoadingPanel.ASPxLoadingPanel LoadingPanel;
        protected global::DevExpress.Web.ASPxEditors.ASPxButton btnRefresh;
    }
}
