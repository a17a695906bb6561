/*
 * Embedded data pack client whose only override returns the alias "DpOsobaSablonaKalendare" from
 * GetPrvekAlias, handing that string to its EmbeddedDataPackClient base.
 */
using BRILAVIO.BriroVio.Client.GlobalWin;
using BRILAVIO.BriroVio.Client.BaseObjects;
using BRILAVIO.BriroVio.Client.Attendance;

namespace BRILAVIO.BriroVio.Client.AttendanceWin
{
    public class OsobaSablonaKalendareDataPackClient : EmbeddedDataPackClient
    {
        protected override string GetPrvekAlias()
        {
            return "DpOsobaSablonaKalendare";
        }
    }
}
