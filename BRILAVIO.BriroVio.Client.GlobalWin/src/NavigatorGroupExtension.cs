/*
 * Looks up a navigator group's caption in the resources by a key made from its zero-padded id, and
 * falls back to the padded id.
 */
using System.Text;
using BRILAVIO.BriroVio.Client.Global;

namespace BRILAVIO.BriroVio.Client.GlobalWin
{
    public static class NavigatorGroupExtension
    {
        public static string Caption(this NavigatorGroup navigatorGroup)
        {
            // Id 7 gives the key AgendaItemSkupina_007, and id 1234 gives AgendaItemSkupina_1234.
            string caption = string.Format("AgendaItemSkupina_{0}", navigatorGroup.IdGroup.ToString("000"));
            caption = ResourceManager.ObjectRM.GetString(caption);
            // Used only when the lookup returns null.
            if (caption == null) caption = navigatorGroup.IdGroup.ToString("000");
            return caption;
        }
    }
}
