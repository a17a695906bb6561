/*
 * Extension methods on NavigatorItem choose the icon index and the displayed caption for a
 * navigator entry. GetImageIndex moves graph items past the base images in the shared small-image
 * list. Nazev picks the caption from the item type, group id and view type. It reads localized
 * strings from ResourceManager.ObjectRM and falls back to the item's own name or the agenda code.
 */
using System;
using System.Collections.Generic;
using System.Text;
using BRILAVIO.BriroVio.Client.Global;

namespace BRILAVIO.BriroVio.Client.GlobalWin
{
    public static class NavigatorItemExtension
    {
        public static int? GetImageIndex(this NavigatorItem navigatorItem)
        {
            // A null item gives -1. A missing ImageIndexBase throws.
            if (navigatorItem == null)
                return -1;
            int ii = navigatorItem.ImageIndexBase.Value;
            // Graph items use the images that follow the base set: for example, base index 3 with
            // 50 base images gives 53.
            if (navigatorItem.ViewType == NavigatorItemViewType.Graph)//graf
                ii += ResourceManager.ObjectRM.SmallImages.BaseImagesCount;
            return ii;
        }
        public static string Nazev(this NavigatorItem navigatorItem)
        {
            string s = string.Empty;
            // The checks run in order, so a section item never reaches the view-type branches
            // below.
            if (navigatorItem.Type == NavigatorItemType.Section)
                s = navigatorItem.Nazev;
            else if (navigatorItem.IdGroup == 101 && navigatorItem.ViewType == NavigatorItemViewType.Layout)
                s = ResourceManager.ObjectRM.GetString("NavigatorGroupSection_Layouts");
            else
            {
                // The resource key pads the group id to three digits: for example, 7 gives
                // "AgendaItemSkupina_007".
                if (navigatorItem.ViewType == NavigatorItemViewType.Group)//skupina
                {
                    // Falls back to the category code name when no resource matches.
                    s = ResourceManager.ObjectRM.GetString(string.Format("AgendaItemSkupina_{0}", navigatorItem.IdAgendaSkupina.Value.ToString("000")));
                    if (s == null)
                        s = ((KodAgenda)navigatorItem.IdAgenda).ToString();
                }
                if (navigatorItem.ViewType == NavigatorItemViewType.List)//seznam
                {
                    // List items use the plural caption keyed by the agenda's enum name; a null
                    // IdAgenda throws here.
                    s = ResourceManager.ObjectRM.GetString(string.Format("AgendaItemAgenda_Plural_{0}", ((KodAgenda)navigatorItem.IdAgenda.Value).ToString()));
                    if (s == null)
                        s = ((KodAgenda)navigatorItem.IdAgenda.Value).ToString();
                }
                if (navigatorItem.ViewType == NavigatorItemViewType.Graph)//graf
                    s = navigatorItem.Nazev;
                if (navigatorItem.ViewType == NavigatorItemViewType.Layout || navigatorItem.ViewType == NavigatorItemViewType.Folder)
                    s = navigatorItem.Nazev;
                // The item id "LAYOUTS" overrides any caption chosen above.
                if (navigatorItem.Id == "LAYOUTS")
                    s = ResourceManager.ObjectRM.GetString("NavigatorGroupSection_Layouts");
            }
            // An item whose view type matches none of the branches gets an empty string, unless
            // its Id is "LAYOUTS".
            return s;
        }
    }
}
