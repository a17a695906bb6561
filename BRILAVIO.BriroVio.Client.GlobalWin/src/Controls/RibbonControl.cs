/*
 * Adds a ribbon step that shows, hides, enables or disables its agenda-typed buttons from a list
 * of agenda rights, in one pass over the ribbon's items.
 */
using System.Collections.Generic;
using System.Windows.Forms;
using System.Security.Permissions;
using BRILAVIO.BriroVio.Client.Global;
using DevExpress.XtraBars;
using DevExpress.XtraBars.Ribbon;

namespace BRILAVIO.BriroVio.Client.GlobalWin.Controls
{
    public class RibbonControl : DevExpress.XtraBars.Ribbon.RibbonControl
    {
        public RibbonControl()
        {

        }

        /// <summary>
        /// Only BarButtonEnableItem buttons whose OptionTypeAgenda is not None are changed. A null
        /// list leaves each one visible but disabled, while an empty list hides them all. Otherwise
        /// a button uses the first right whose IdPravoTyp equals its OptionTypeAgenda as an int.
        /// With no match the button is hidden. With a match it is shown, and enabled only if Option
        /// is true.
        /// </summary>
        public void ApplyPravoAgenda(List<AgendaPravoApplyItem> agendaPravoApplyItems)
        {
            BarButtonEnableItem barButtonEnableItem = null;
            AgendaPravoApplyItem agendaPravoApplyItem = null;
            foreach (var item in base.Items)
            {
                if(item is BarButtonEnableItem)
                {
                    barButtonEnableItem = (BarButtonEnableItem)item;
                    if (barButtonEnableItem.OptionTypeAgenda != OptionTypeAgenda.None)
                    {
                        if (agendaPravoApplyItems == null)
                        {
                            barButtonEnableItem.SetVisibilityAgenda(BarItemVisibility.Always);
                            barButtonEnableItem.SetEnabledAgenda(false);
                        }
                        else
                        {
                            agendaPravoApplyItem = null;
                            foreach (var item1 in agendaPravoApplyItems)
                            {
                                if (item1.IdPravoTyp == (int)barButtonEnableItem.OptionTypeAgenda)
                                {
                                    agendaPravoApplyItem = item1;
                                    break;
                                }
                            }
                            barButtonEnableItem.SetVisibilityAgenda(agendaPravoApplyItem != null ? BarItemVisibility.Always : BarItemVisibility.Never);
                            barButtonEnableItem.SetEnabledAgenda(agendaPravoApplyItem != null && agendaPravoApplyItem.Option);
                        }
                    }
                }
            }
        }
    }
}
