/*
 * Embedded data pack client identified by the alias "Columns", which it builds in a local before
 * returning.
 */
using BRILAVIO.BriroVio.Client.GlobalWin;
using BRILAVIO.BriroVio.Client.Global;
using System.Windows.Forms;

namespace BRILAVIO.BriroVio.Client.CoreWin
{
    public class AgendaPrvekConfigDataPackClient : EmbeddedDataPackClient
    {
        protected override string GetPrvekAlias()
        {
            string result = "Columns";
            return result;
        }
    }
}
