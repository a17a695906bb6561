namespace BRILAVIO.BriroVio.Client.BaseWeb.Controls
{
    public partial class ObjektPravoOsobaEdit
    {
        protected global::System.Web.UI.HtmlControls.HtmlHead head;
        protected global::System.Web.UI.WebControls.Literal ltrScript;
        protected global::System.Web.UI.HtmlControls.HtmlGenericControl tagBody;
        protected global::System.Web.UI.HtmlControls.HtmlForm form1;
        protected global::System.Web.UI.WebControls.PlaceHolder phBeforeControls;
        protected global::DevExpress.Web.ASPxMenu.ASPxMenu menuDataPack;
        protected global::System.Web.UI.WebControls.PlaceHolder phGrid;
        protected global::System.Web.UI.WebControls.PlaceHolder placeAgendaList;
        protected global::System.Web.UI.WebControls.PlaceHolder phAfterControls;
    }
}
