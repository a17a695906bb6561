/*
 * Adapts the base AgendaVozidlo for this client. Record problems are reported in a warning box,
 * editing opens a frmEditObjekt, and the list view is a frmListObjekt built for this agenda.
 */
using System;
using System.Text;

using BRILAVIO.BriroVio.Client.Global;
using BRILAVIO.BriroVio.Client.GlobalWin;
using BRILAVIO.BriroVio.Client.BaseObjects;
using System.Windows.Forms;
using DevExpress.XtraEditors;

namespace BRILAVIO.BriroVio.Client.AccessWin
{
	public class AgendaVozidlo : BRILAVIO.BriroVio.Client.BaseWin.AgendaVozidlo
	{
		public AgendaVozidlo()
		{
		}

		/// <summary>
		/// Zobrazi popis problemu se zaznamem jako upozorneni.
		/// </summary>
		/// <returns>> True, spoustet standardni dialog.
		/// > False, nesmi se spoustet standardni dialog.
		/// </returns>
		public override bool ExecRecordTroublesSolve(EditRecord record, ExecRecordTroubles execTroubles)
		{
			Access.ObjektExecRecordTroubles trouble = (Access.ObjektExecRecordTroubles)execTroubles;
			// GetErrorDetail supplies the resource key of the message text, and GetEcho fills its
			// placeholder. The cast above throws for any other troubles type.
			string echo = string.Format(ResourceManager.ObjectRM.GetString(trouble.GetErrorDetail()), trouble.GetEcho());
			DevExpress.XtraEditors.XtraMessageBox.Show(echo, ResourceManager.ObjectRM.GetString("ApplicationName"), MessageBoxButtons.OK, MessageBoxIcon.Warning);

			// Returns false in every case, so the standard dialog is never run after the warning.
			return false;
		}

		public override BRILAVIO.BriroVio.Client.GlobalWin.frmEdit GetFormEdit(Agenda agenda, BaseObjects.EditRecord lastHistoryRecord)
		{
			return new frmEditObjekt(agenda, lastHistoryRecord);
		}


		public override object ShowAgenda(ListFormShowState showState, Guid? startingLayoutId)
		{
			// Only constructs the list form and returns it as object.
			frmListObjekt frmAgenda = new frmListObjekt(this, showState, startingLayoutId);
			return frmAgenda;
		}
	}
}
