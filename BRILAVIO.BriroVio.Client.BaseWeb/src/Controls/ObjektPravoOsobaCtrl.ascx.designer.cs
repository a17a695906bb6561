namespace BRILAVIO.BriroVio.Client.BaseWeb.Controls
{
    public partial class ObjektPravoOsobaCtrl
    {
        protected global::DevExpress.Web.ASPxEditors.ASPxButton btnNastavit;
    }
}
