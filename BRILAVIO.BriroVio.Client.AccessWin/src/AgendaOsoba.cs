using System;

using BRILAVIO.BriroVio.Client.Global;
using BRILAVIO.BriroVio.Client.GlobalWin;

namespace BRILAVIO.BriroVio.Client.AccessWin
{
	/// <summary>
	/// Person agenda that plugs the object edit and list forms of this library (card reader,
	/// fingerprint scanner) into the base person agenda.
	/// </summary>
	public class AgendaOsoba : BRILAVIO.BriroVio.Client.BaseWin.AgendaOsoba
	{
		public override BRILAVIO.BriroVio.Client.GlobalWin.frmEdit GetFormEdit(Agenda agenda, BaseObjects.EditRecord lastHistoryRecord)
		{
			return new frmEditObjekt(agenda, lastHistoryRecord);
		}

		public override object ShowAgenda(ListFormShowState showState, Guid? startingLayoutId)
		{
			return new frmListObjekt(this, showState, startingLayoutId);
		}
	}
}
