/*
 * Gives an ObjektPravoItem's display name, returning the localized base-error text instead when
 * the item has neither a parent id nor the structure flag.
 */
using System.Text;
using BRILAVIO.BriroVio.Client.GlobalWeb;
using System.Web.UI;
using BRILAVIO.BriroVio.Client.Base;


namespace BRILAVIO.BriroVio.Client.BaseWeb
{
    public static class ObjektPravoItemExtension
    {
        public static string Nazev(this ObjektPravoItem objektPravoItem)
        {
            if (!objektPravoItem.IdParent.HasValue && !objektPravoItem.IsStructure)
                return WebResourceManager.GetString("Echo_Error_BaseError");
            return objektPravoItem.Nazev;
        }
    }
}
