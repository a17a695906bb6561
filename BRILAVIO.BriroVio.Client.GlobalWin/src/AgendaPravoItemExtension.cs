/*
 * Builds the display caption for a rights-tree node according to its kind, checking in order for a
 * right, an item, an agenda and a group. Each branch looks up a resource string and falls back to
 * a key, alias or enum name when the resource is missing. A node of none of these kinds gets null.
 */
using BRILAVIO.BriroVio.Client.Global;

namespace BRILAVIO.BriroVio.Client.GlobalWin
{
    /// <summary>
    /// Texty položek stromu práv: právo, prvek (sloupec), agenda a skupina agend; text ze zdrojů,
    /// když chybí, jméno nebo klíč.
    /// </summary>
    public static class AgendaPravoItemExtension
    {
        public static string GetCaption(this AgendaPravoItem pravoItem)
        {
            string caption = null;
            if (pravoItem.IsPravo)
            {
                // IdPravoTyp.Value throws for a right that has no type. The key is "AgendaPravo_"
                // followed by the OptionTypeAgenda member name.
                caption = ResourceManager.ObjectRM.GetString(string.Format("AgendaPravo_{0}", ((OptionTypeAgenda)pravoItem.IdPravoTyp.Value).ToString()));
                if (caption == null) caption = pravoItem.KeyField;
            }
            else if (pravoItem.IsPrvek)
            {
                // User columns use their own caption instead of a resource string. The alias still
                // serves as the fallback when that caption is null.
                if (pravoItem.UserColumnDefinition == null)
                    caption = ResourceManager.ObjectRM.GetString(string.Format("AgendaItemPrvek_{0}_{1}", ((KodAgenda)pravoItem.IdAgenda.Value).ToString(), pravoItem.AliasColumn));
                else
                    caption = pravoItem.UserColumnCaption;
                if (caption == null) caption = pravoItem.AliasColumn;
            }
            else if (pravoItem.IsAgenda)
            {
                caption = ResourceManager.ObjectRM.GetString(string.Format("AgendaItemAgenda_Plural_{0}", ((KodAgenda)pravoItem.IdAgenda.Value).ToString()));
                if (caption == null) caption = ((KodAgenda)pravoItem.IdAgenda.Value).ToString();
            }
            else if (pravoItem.IsSkupina)
            {
                // The group id is padded to three digits, so group 7 gives the key
                // "AgendaItemSkupina_007".
                caption = ResourceManager.ObjectRM.GetString(string.Format("AgendaItemSkupina_{0}", pravoItem.IdSkupina.ToString("000")));
                if (caption == null) caption = ((KodAgenda)pravoItem.IdSkupina).ToString();
            }
            return caption;
        }
    }
}
