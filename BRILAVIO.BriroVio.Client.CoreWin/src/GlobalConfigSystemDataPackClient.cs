/*
 * Embedded data pack client identified by the alias "GlobalConfigSystem", inheriting everything
 * else from EmbeddedDataPackClient.
 */
using BRILAVIO.BriroVio.Client.GlobalWin;
using BRILAVIO.BriroVio.Client.BaseObjects;

namespace BRILAVIO.BriroVio.Client.CoreWin
{
    public class GlobalConfigSystemDataPackClient : EmbeddedDataPackClient
    {
        protected override string GetPrvekAlias()
        {
            return "GlobalConfigSystem";
        }
    }
}
