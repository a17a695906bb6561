/*
 * Chooses the caption shown for a navigator item from its type, group, view type and Id, mostly
 * through resource strings with the agenda code name as fallback.
 */
using System;
using System.Text;
using BRILAVIO.BriroVio.Client.Global;

namespace BRILAVIO.BriroVio.Client.GlobalWeb
{
    /// <summary>
    /// Rozšíření NavigatorItem o zobrazení prvku
    /// </summary>
    public static class NavigatorItemExtension
    {
        /// <summary>
        /// Vrací nadpis pro daný prvek navigátoru
        /// </summary>
        /// <param name="navigatorItem">Prvek navigátoru.</param>
        /// <returns>Nadpis prvku navigátoru.</returns>
        public static string Nazev(this NavigatorItem navigatorItem)
        {
            string s = string.Empty;
            // SK items show their own Nazev; every other type goes through the view-type rules
            // below.
            if (navigatorItem.Type == NavigatorItemType.SK)
            {
                s = navigatorItem.Nazev;
            }
            else
            {
                // FO items in group 101 take the layouts caption and skip the remaining rules.
                if (navigatorItem.IdGroup == 101 && navigatorItem.ViewType == NavigatorItemViewType.FO)
                {
                    s = WebResourceManager.GetString("NavigatorGroupSection_Layouts");
                }
                else
                {
                    // The view-type checks are separate ifs but test one value, so at most one
                    // sets s, and a view type matching none leaves the empty string. RA needs
                    // IdAgendaSkupina and IdAgenda, and GR needs IdAgenda, since .Value on an
                    // empty nullable throws.
                    if (navigatorItem.ViewType == NavigatorItemViewType.RA)
                    {
                        s = WebResourceManager.GetString(string.Format("AgendaItemSkupina_{0}", navigatorItem.IdAgendaSkupina.Value.ToString("000")));
                        if (s == null)
                        {
                            s = ((KodAgenda)navigatorItem.IdAgenda.Value).ToString();
                        }
                    }
                    if (navigatorItem.ViewType == NavigatorItemViewType.GR)
                    {
                        s = WebResourceManager.GetString(string.Format("AgendaItemAgenda_Plural_{0}", ((KodAgenda)(navigatorItem.IdAgenda.Value)).ToString()));
                        if (s == null)
                        {
                            s = ((KodAgenda)(navigatorItem.IdAgenda.Value)).ToString();
                        }
                    }
                    if (navigatorItem.ViewType == NavigatorItemViewType.PA)
                    {
                        s = navigatorItem.Nazev;
                    }
                    if (navigatorItem.ViewType == NavigatorItemViewType.FO)
                    {
                        s = navigatorItem.Nazev;
                    }
                    // An Id of "LAYOUTS" overrides whatever the view type set; if that resource is
                    // missing, the result is null.
                    if (navigatorItem.Id == "LAYOUTS")
                    {
                        s = WebResourceManager.GetString("NavigatorGroupSection_Layouts");
                    }
                }
            }
            return s;
        }
    }
}
