/*
 * Embedded data pack client whose only override returns the alias "DpOsobaModelPracovniDoby" from
 * GetPrvekAlias.
 */
using BRILAVIO.BriroVio.Client.GlobalWin;

namespace BRILAVIO.BriroVio.Client.AttendanceWin
{
    public class OsobaModelDataPackClient: EmbeddedDataPackClient
    {
        protected override string GetPrvekAlias()
        {
            return "DpOsobaModelPracovniDoby";
        }
    }
}
