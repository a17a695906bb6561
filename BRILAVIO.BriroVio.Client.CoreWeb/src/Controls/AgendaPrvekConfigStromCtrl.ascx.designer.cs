namespace BRILAVIO.BriroVio.Client.CoreWeb.Controls
{
    public partial class AgendaPrvekConfigStromCtrl
    {
        protected global::DevExpress.Web.ASPxTreeList.ASPxTreeList treeAgendaPrvekConfig;
    }
}
