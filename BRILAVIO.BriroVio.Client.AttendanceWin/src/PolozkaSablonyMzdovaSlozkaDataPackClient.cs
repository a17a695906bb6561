/*
 * Embedded data pack client whose only override returns the alias "DpPolozkaSablonyMzdovaSlozka"
 * from GetPrvekAlias, for its EmbeddedDataPackClient base.
 */
using BRILAVIO.BriroVio.Client.GlobalWin;

namespace BRILAVIO.BriroVio.Client.AttendanceWin
{
    public class PolozkaSablonyMzdovaSlozkaDataPackClient: EmbeddedDataPackClient
    {
        protected override string GetPrvekAlias()
        {
            return "DpPolozkaSablonyMzdovaSlozka";
        }
    }
}
