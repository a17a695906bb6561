/*
 * Embedded data pack client identified by the alias "sUzivatele", with all other behavior
 * inherited.
 */
using BRILAVIO.BriroVio.Client.GlobalWin;
using BRILAVIO.BriroVio.Client.BaseObjects;

namespace BRILAVIO.BriroVio.Client.CoreWin
{
    public class UzivateleDataPackClient : EmbeddedDataPackClient
    {
        protected override string GetPrvekAlias()
        {
            return "sUzivatele";
        }
    }
}
