namespace BRILAVIO.BriroVio.Client.BaseWeb.Controls
{
    public partial class ObjektPravoStromCtrl
    {
        protected global::DevExpress.Web.ASPxTreeList.ASPxTreeList treePravoPristup;
    }
}
