/*
 * Shows or enables menu items according to a list of agenda permissions. It matches each item's
 * OptionTypeAgenda, as an integer, against IdPravoTyp.
 */
using System.Collections.Generic;
using BRILAVIO.BriroVio.Client.Global;

namespace BRILAVIO.WebControls.DevExpr.ASPxMenu
{
	public class ASPxMenu : DevExpress.Web.ASPxMenu.ASPxMenu
	{
		public void ApplyPravoAgenda(List<AgendaPravoApplyItem> agendaPravoApplyItems)
		{
			MenuItem menuItem = null;
			AgendaPravoApplyItem agendaPravoApplyItem = null;

			// Only top-level Items are visited. Items that are not the derived MenuItem, or whose
			// type is None, are left untouched.
			foreach (DevExpress.Web.ASPxMenu.MenuItem item in this.Items)
			{
				if (item is MenuItem)
				{
					menuItem = (MenuItem)item;
					if (menuItem.OptionTypeAgenda != OptionTypeAgenda.None)
					{
						if (agendaPravoApplyItems == null)
						{
							// With no list at all, agenda items stay visible but disabled.
							menuItem.Visible = true;
							menuItem.Enabled = false;
						}

						else
						{
							agendaPravoApplyItem = null;
							foreach (AgendaPravoApplyItem rData in agendaPravoApplyItems)
							{
								// The first entry with a matching IdPravoTyp wins. Example: an
								// item whose type casts to 3, with an entry {IdPravoTyp 3, Option
								// false}, ends up visible but disabled. With an empty list, every
								// agenda item is hidden.
								if (rData.IdPravoTyp == (int)menuItem.OptionTypeAgenda)
								{
									agendaPravoApplyItem = rData;
									break;
								}
							}
							menuItem.Visible = agendaPravoApplyItem != null;
							menuItem.Enabled = agendaPravoApplyItem != null && agendaPravoApplyItem.Option;
						}
					}
				}
			}
		}

	}
}
