/*
 * Builds a display caption for a rights or agenda item. It asks the web resource manager for text
 * under a key made from the item's kind and identifiers, and falls back to a raw identifier when
 * the lookup returns null. The kind flags are tested in a fixed order: right, column, agenda,
 * group. If several flags were set, the first match would win.
 */
using BRILAVIO.BriroVio.Client.Global;
using BRILAVIO.BriroVio.Client.GlobalWeb;

namespace BRILAVIO.BriroVio.Client.GlobalWeb
{
    public static class AgendaPravoItemExtension
    {
        public static string GetCaption(this AgendaPravoItem pravoItem)
        {
            string caption = null;
            if (pravoItem.IsPravo)
            {
                // The key embeds the OptionTypeAgenda member name of the right type. If no
                // localized text exists, KeyField is shown instead.
                caption = string.Format("AgendaPravo_{0}", ((OptionTypeAgenda)pravoItem.IdPravoTyp.Value).ToString());
                caption = WebResourceManager.GetString(caption);
                if (caption == null)
                {
                    caption = pravoItem.KeyField;
                }
            }
            else if (pravoItem.IsPrvek)
            {
                // A user-defined column carries its own caption and skips the resource lookup.
                // Otherwise the key combines the agenda code name and the column alias. In both
                // cases a null result falls back to AliasColumn.
                if (pravoItem.UserColumnDefinition == null)
                {
                    caption = string.Format("AgendaItemPrvek_{0}_{1}", ((KodAgenda)pravoItem.IdAgenda.Value).ToString(), pravoItem.AliasColumn);
                    caption = WebResourceManager.GetString(caption);
                }
                else
                {
                    caption = pravoItem.UserColumnCaption;
                }
                if (caption == null)
                {
                    caption = pravoItem.AliasColumn;
                }
            }
            else if (pravoItem.IsAgenda)
            {
                caption = string.Format("AgendaItemAgenda_Plural_{0}", ((KodAgenda)pravoItem.IdAgenda.Value).ToString());
                caption = WebResourceManager.GetString(caption);
                if (caption == null)
                {
                    caption = ((KodAgenda)pravoItem.IdAgenda.Value).ToString();
                }
            }
            else if (pravoItem.IsSkupina)
            {
                // The group id is padded to three digits, so IdSkupina 7 gives the key
                // AgendaItemSkupina_007.
                caption = string.Format("AgendaItemSkupina_{0}", pravoItem.IdSkupina.ToString("000"));
                caption = WebResourceManager.GetString(caption);
                if (caption == null)
                {
                    // The fallback reuses the group id as a KodAgenda value. An id with no
                    // matching enum member prints as its number.
                    caption = ((KodAgenda)pravoItem.IdSkupina).ToString();
                }
            }

            else
            {
                // An item of none of the four kinds gets no caption, and the method returns null.
                caption = null;
            }
            return caption;
        }
    }
}
