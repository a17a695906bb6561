namespace BRILAVIO.BriroVio.Client.CoreWeb.Controls
{
    public partial class AgendaPravoShowCtrl
    {
        protected global::DevExpress.Web.ASPxMenu.ASPxPopupMenu popupMenu;

        protected global::DevExpress.Web.ASPxTreeList.ASPxTreeList treeAgenda;

        protected global::DevExpress.Web.ASPxGridView.ASPxGridView gridPravoAgenda;

        protected global::DevExpress.Web.ASPxGridView.ASPxGridView gridPravoSloupec;

        protected global::DevExpress.Web.ASPxEditors.ASPxButton btnAPPB;
    }
}
