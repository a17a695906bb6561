namespace BRILAVIO.BriroVio.Client.Web
{
  public partial class UserConfig
  {
    protected global::System.Web.UI.WebControls.PlaceHolder phContent;
    protected global::System.Web.UI.WebControls.PlaceHolder phEditCtrl;
  }
}
