namespace BRILAVIO.BriroVio.Client.AccessWeb.Controls
{
    public partial class PristupPravoHwStromCtrl
    {
        protected DevExpress.Web.ASPxTreeList.ASPxTreeList treePravoPristup;
    }
}
