/*
 * Embedded data pack client whose only override returns the alias "DpSablonaPolozkaSablony" from
 * GetPrvekAlias.
 */
using BRILAVIO.BriroVio.Client.GlobalWin;

namespace BRILAVIO.BriroVio.Client.AttendanceWin
{
    public class SablonaPolozkaSablonyClient: EmbeddedDataPackClient
    {
        protected override string GetPrvekAlias()
        {
            return "DpSablonaPolozkaSablony";
        }
    }
}
