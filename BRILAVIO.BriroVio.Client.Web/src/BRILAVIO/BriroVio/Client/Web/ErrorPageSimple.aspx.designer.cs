namespace BRILAVIO.BriroVio.Client.Web
{
  public partial class ErrorPageSimple
  {
    protected global::System.Web.UI.HtmlControls.HtmlHead head;
    protected global::System.Web.UI.WebControls.Literal ltrScript;
    protected global::System.Web.UI.HtmlControls.HtmlGenericControl tagBody;
    protected global::System.Web.UI.HtmlControls.HtmlForm form1;
    protected global::System.Web.UI.WebControls.PlaceHolder phBeforeControls;
    protected global::System.Web.UI.WebControls.PlaceHolder phContent;
    protected global::System.Web.UI.WebControls.PlaceHolder placeAgendaList;
    protected global::System.Web.UI.WebControls.PlaceHolder phAfterControls;
  }
}
