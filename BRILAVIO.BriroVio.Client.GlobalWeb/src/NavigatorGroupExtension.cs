/*
 * Group captions come from the resource key "AgendaItemSkupina_" plus IdGroup padded to three
 * digits. IdGroup 7 gives "AgendaItemSkupina_007", and without that resource the caption is just
 * "007".
 */
using System.Text;
using BRILAVIO.BriroVio.Client.Global;

namespace BRILAVIO.BriroVio.Client.GlobalWeb
{
    public static class NavigatorGroupExtension
    {
        public static string Caption(this NavigatorGroup navigatorGroup)
        {
            string s = string.Format("AgendaItemSkupina_{0}", navigatorGroup.IdGroup.ToString("000"));
            s = WebResourceManager.GetString(s);
            if (s == null)
            {
                s = navigatorGroup.IdGroup.ToString("000");
            }
            return s;
        }
    }
}
