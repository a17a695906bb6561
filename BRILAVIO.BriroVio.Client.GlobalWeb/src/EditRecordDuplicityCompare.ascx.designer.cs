namespace BRILAVIO.BriroVio.Client.GlobalWeb
{
	public partial class EditRecordDuplicityCompare
	{
		protected global::DevExpress.Web.ASPxEditors.ASPxRadioButtonList radioSave;
		protected global::DevExpress.Web.ASPxEditors.ASPxListBox lstDuplicityRecords;
		protected global::System.Web.UI.WebControls.PlaceHolder phControls;
	}
}
