namespace BRILAVIO.BriroVio.Client.AccessWeb.Controls
{
    public partial class PristupPravoHwEdit
    {
        protected System.Web.UI.HtmlControls.HtmlHead head;
        protected System.Web.UI.WebControls.Literal ltrScript;
        protected System.Web.UI.HtmlControls.HtmlGenericControl tagBody;
        protected System.Web.UI.HtmlControls.HtmlForm form1;
        protected System.Web.UI.WebControls.PlaceHolder phBeforeControls;
        protected DevExpress.Web.ASPxMenu.ASPxMenu menuDataPack;
        protected System.Web.UI.WebControls.PlaceHolder phGrid;
        protected System.Web.UI.WebControls.PlaceHolder phAfterControls;
    }
}
