/*
 * Embedded data pack client whose only override returns the alias "DpSmenaMzdovaSlozka" from
 * GetPrvekAlias.
 */
using BRILAVIO.BriroVio.Client.GlobalWin;

namespace BRILAVIO.BriroVio.Client.AttendanceWin
{
    public class SmenaMzdovaSlozkaDataPackClient: EmbeddedDataPackClient
    {
        protected override string GetPrvekAlias()
        {
            return "DpSmenaMzdovaSlozka";
        }
    }
}
