using BRILAVIO.BriroVio.Client.GlobalWin;
using BRILAVIO.BriroVio.Client.BaseObjects;

namespace BRILAVIO.BriroVio.Client.CoreWin
{
    /// <summary>
    /// Embedded client listing roles.
    /// </summary>
    public class RoleDataPackClient: EmbeddedDataPackClient
    {
        protected override string GetPrvekAlias()
        {
            return "sRole";
        }
    }
}
