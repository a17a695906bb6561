namespace BRILAVIO.BriroVio.Client.GlobalWeb
{
	public partial class EditRecordTimeCompare
	{
		protected global::System.Web.UI.WebControls.PlaceHolder phControls;
	}
}
