/*
 * Offers a list form where selected records are cancelled (storno) instead of deleted. The
 * constructor hides the delete item and shows the storno item; a context-menu item shares the same
 * click handler. RefreshFormItemsSpecial enables storno from the BASE|Storno values of the
 * selected rows. Clicking asks for confirmation and a reason, then StornoObjektCinnost calls the
 * service once per record that is not yet cancelled. The handler then shows what the service
 * returned for each record and reloads the list.
 */
using System;
using System.Collections.Generic;
using System.Text;
using BRILAVIO.BriroVio.Client.GlobalWin;
using BRILAVIO.BriroVio.Client.Global;
using static BRILAVIO.BriroVio.Client.GlobalWin.ResourceManager;
using BRILAVIO.BriroVio.Client.GlobalWin.Controls;
using BRILAVIO.BriroVio.Client.Base;
using System.Windows.Forms;
using DevExpress.XtraEditors;

namespace BRILAVIO.BriroVio.Client.BaseWin
{
    public partial class frmListCinnost : frmList
    {
        public frmListCinnost(Agenda agenda, ListFormShowState showState, Guid? startingLayoutId) : base (agenda, showState, startingLayoutId)
        {
             InitializeComponent();
            // Hides the delete item and always shows storno, so cancelling replaces deleting here;
            // barButtonItem1 gets the same caption because it fires the same handler.
            this.bbiZaznamSmazat.SetVisibilitySystem(DevExpress.XtraBars.BarItemVisibility.Never);
			bbiZaznamStorno.SetVisibilitySystem(DevExpress.XtraBars.BarItemVisibility.Always);
			bbiZaznamStorno.Caption = ObjectRM.GetString("FormMenuItem_bbiZaznamStornovat");
            barButtonItem1.Caption = ObjectRM.GetString("FormMenuItem_bbiZaznamStornovat");
			
            Localize();
        }

		/// <summary>
		/// Storno is enabled only when at least one row is selected and none of them has
		/// BASE|Storno set to true, so a single cancelled row in the selection disables it; a
		/// missing column or a null value counts as not cancelled.
		/// </summary>
		protected override void RefreshFormItemsSpecial()
		{
			bool isStorno = false;
			foreach (ListRecord listRecord in ListControl.GetSelectedRecords())
			{
				if (listRecord.HasColValue("BASE|Storno"))
				{
					if (listRecord.GetColValue("BASE|Storno") != null)
					{
						if ((bool)listRecord.GetColValue("BASE|Storno"))
						{
							isStorno = true;
							break;
						}
					}
				}
			}
			bbiZaznamStorno.SetEnabledSystem(ListControl.RowCountSelection > 0 && !isStorno);
		}

		protected void bbiZaznamStorno_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
		{
			StringBuilder seznamPolozek = new StringBuilder();
			foreach (ListRecord listRecord in ListControl.GetSelectedRecords())
			{
				if (!listRecord.HasColValue("BASE|Storno")
					|| listRecord.GetColValue("BASE|Storno") == null
					|| !((bool)listRecord.GetColValue("BASE|Storno")))
				{
					// Each name gets a leading space and a trailing comma, and the last comma is
					// cut below, so records A and B give " A, B".
					seznamPolozek.Append(" " + listRecord.GetDescription() + ",");
				}
			}
			if (seznamPolozek.Length > 0)
			{
				seznamPolozek.Remove(seznamPolozek.Length - 1, 1);
			}

			string text = string.Format(ObjectRM.GetString("Base_ObjektCinnostControl_StornoQuestion_Plural"), seznamPolozek.ToString());

			if (XtraMessageBox.Show(text, ObjectRM.GetString("ApplicationName"), MessageBoxButtons.YesNo, MessageBoxIcon.Question, MessageBoxDefaultButton.Button2) != DialogResult.Yes)
				return;

			string duvod = string.Empty;
			string dialogBoxText = ObjectRM.GetString("Base_ObjektCinnostControl_DialogStornoText");
			string dialogBoxLabel = ObjectRM.GetString("Base_ObjektCinnostControl_DialogStornoLabel");

			frmDialogBox dlg = new frmDialogBox(new DialogBoxParams(DialogResult.OK, dialogBoxText, bbiZaznamSmazat.ImageIndex, dialogBoxLabel, duvod, 100));
			// Reopens the dialog until a non-empty reason is entered; only Cancel leaves without
			// cancelling anything.
			while (duvod == string.Empty)
			{
				DialogResult dialogResult = dlg.ShowDialog();
				if (dialogResult == DialogResult.Cancel)
					return;
				duvod = dlg.InputText;
			}
			Dictionary<ListRecord, List<string>> result = StornoObjektCinnost(duvod);

			seznamPolozek = new StringBuilder();
			// Builds one line per processed record: its description, then in parentheses the
			// strings the service returned, joined by ", " with the final separator cut, or a
			// localized text when the list is empty.
			foreach (ListRecord key in result.Keys)
			{
				if (!key.HasColValue("BASE|Storno")
					|| key.GetColValue("BASE|Storno") == null
					|| !((bool)key.GetColValue("BASE|Storno")))
				{
					seznamPolozek.Append(key.GetDescription() + "(");

					if (result[key].Count > 0)
					{
						foreach (string record in result[key])
						{
							seznamPolozek.Append(record + ", ");
						}
						seznamPolozek.Remove(seznamPolozek.Length - 2, 2);
					}
					else
					{
						seznamPolozek.Append(ObjectRM.GetString("Base_frmListCinnost_StornoResult_0_Records"));
					}
					seznamPolozek.Append(") \n");
				}
			}


			text = string.Format(ObjectRM.GetString("Base_frmListCinnost_StornoResult"), seznamPolozek.ToString());

			XtraMessageBox.Show(text, ObjectRM.GetString("ApplicationName"), MessageBoxButtons.OK, MessageBoxIcon.Question, MessageBoxDefaultButton.Button2);

			// Reloads the list so it reflects the cancelled records.
			ReLoad();

		}

		/// <summary>
		/// Every selected record not yet cancelled is sent in its own call, with one shared
		/// timestamp, the current user and the given reason. Each sent record maps to the strings
		/// returned for it.
		/// </summary>
		private Dictionary<ListRecord, List<string>> StornoObjektCinnost(string stornoDuvod)
		{
			Dictionary<ListRecord, List<string>> result = new Dictionary<ListRecord, List<string>>();
			CinnostClient objektClient = new CinnostClient();
			DateTime stornoDate = DateTime.Now;
			Guid stornoIdOsoba = AppManager.ObjectAM.IdUser;
			List<ListRecord> list = ListControl.GetSelectedRecords();
			for (int i = 0; i < list.Count; i++)
			{
				if (!list[i].HasColValue("BASE|Storno")
					|| list[i].GetColValue("BASE|Storno") == null
					|| !((bool)list[i].GetColValue("BASE|Storno")))
				{
					result.Add(list[i], objektClient.StornoCinnostObjekt(list[i].IdRecord, stornoDate, stornoDuvod, stornoIdOsoba, true));
				}
			}
			return result;
		}
	}
}
