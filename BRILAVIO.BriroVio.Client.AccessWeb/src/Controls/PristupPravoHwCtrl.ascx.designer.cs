namespace BRILAVIO.BriroVio.Client.AccessWeb.Controls
{
    public partial class PristupPravoHwCtrl
    {
        protected DevExpress.Web.ASPxEditors.ASPxButton btnNastavit;
    }
}
