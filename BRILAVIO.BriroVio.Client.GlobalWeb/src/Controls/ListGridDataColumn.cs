/*
 * Grid data column that keeps the agenda item it was created for and exposes it read-only through
 * Prvek.
 */
using DevExpress.Web.ASPxGridView;
using BRILAVIO.BriroVio.Client.Global;

namespace BRILAVIO.BriroVio.Client.GlobalWeb.Controls
{
	public class ListGridDataColumn:GridViewDataColumn
	{
		private AgendaPrvekItem prvek;
		public AgendaPrvekItem Prvek
		{
			get { return prvek; }
		}
		public ListGridDataColumn(AgendaPrvekItem prvek)
		{
			this.prvek = prvek;
		}
	}
}
