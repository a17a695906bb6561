/*
 * Embedded data pack client whose only override returns the alias "DpModelSmena" from
 * GetPrvekAlias.
 */
using BRILAVIO.BriroVio.Client.GlobalWin;

namespace BRILAVIO.BriroVio.Client.AttendanceWin
{
    public class ModelSmenaDataPackClient: EmbeddedDataPackClient
    {
        protected override string GetPrvekAlias()
        {
            return "DpModelSmena";
        }

    }
}
