namespace BRILAVIO.BriroVio.Client.Web
{
    public partial class TransferAgenda
    {
        protected global::System.Web.UI.HtmlControls.HtmlHead HeadTag;
        protected global::System.Web.UI.WebControls.Literal ltrScript;
        protected global::System.Web.UI.HtmlControls.HtmlGenericControl BodyTag;
        protected global::System.Web.UI.HtmlControls.HtmlForm form1;
        protected global::System.Web.UI.WebControls.PlaceHolder phBefore;
        protected global::BRILAVIO.BriroVio.Client.Web.AgendaHeader agendaHeader;
        protected global::System.Web.UI.WebControls.PlaceHolder placeAgendaList;
        protected global::System.Web.UI.WebControls.PlaceHolder phAfter;
    }
}
