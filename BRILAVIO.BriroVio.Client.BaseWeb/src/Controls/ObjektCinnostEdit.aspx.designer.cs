namespace BRILAVIO.BriroVio.Client.BaseWeb.Controls
{
    public partial class ObjektCinnostEdit
    {
        protected global::System.Web.UI.HtmlControls.HtmlHead head;
        protected global::System.Web.UI.WebControls.Literal ltrScript;
        protected global::System.Web.UI.HtmlControls.HtmlGenericControl tagBody;
        protected global::System.Web.UI.HtmlControls.HtmlForm form1;
        protected global::System.Web.UI.WebControls.PlaceHolder phBeforeControls;
        protected global::System.Web.UI.HtmlControls.HtmlTable tblFoto;
        protected global::DevExpress.Web.ASPxEditors.ASPxLabel lblCislo;
        protected global::BRILAVIO.WebControls.DevExpr.ASPxEditors.ASPxTextBox txtCislo;
        protected global::DevExpress.Web.ASPxEditors.ASPxLabel lblTyp;
        protected global::BRILAVIO.BriroVio.Client.GlobalWeb.Controls.TransferEdit tranferTypCinnosti;
        protected global::DevExpress.Web.ASPxEditors.ASPxLabel lblDatumOd;
        protected global::BRILAVIO.WebControls.DevExpr.ASPxEditors.ASPxDateEdit dataDatumOd;
        protected global::DevExpress.Web.ASPxEditors.ASPxLabel lblDatumDo;
        protected global::BRILAVIO.WebControls.DevExpr.ASPxEditors.ASPxDateEdit dateDatumDo;
        protected global::DevExpress.Web.ASPxEditors.ASPxLabel lblPopis;
        protected global::BRILAVIO.WebControls.DevExpr.ASPxEditors.ASPxMemoEdit txtPopis;
        protected global::DevExpress.Web.ASPxEditors.ASPxLabel lblPoznamka;
        protected global::BRILAVIO.WebControls.DevExpr.ASPxEditors.ASPxMemoEdit txtPoznamka;
        protected global::System.Web.UI.WebControls.PlaceHolder placeAgendaList;
        protected global::DevExpress.Web.ASPxEditors.ASPxButton btnPostBackTyp;
        protected global::System.Web.UI.WebControls.PlaceHolder phAfterControls;
    }
}
