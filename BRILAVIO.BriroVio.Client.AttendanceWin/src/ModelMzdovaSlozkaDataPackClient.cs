/*
 * Embedded data pack client whose only override returns the alias "DpModelMzdovaSlozka" from
 * GetPrvekAlias.
 */
using BRILAVIO.BriroVio.Client.GlobalWin;

namespace BRILAVIO.BriroVio.Client.AttendanceWin
{
    public class ModelMzdovaSlozkaDataPackClient : EmbeddedDataPackClient
    {
        protected override string GetPrvekAlias()
        {
            return "DpModelMzdovaSlozka";
        }
    }
}
