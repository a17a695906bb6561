/*
 * Embedded data pack client whose only override returns the alias "DpOsobaKalendar" from
 * GetPrvekAlias, handing that string to its EmbeddedDataPackClient base.
 */
using BRILAVIO.BriroVio.Client.GlobalWin;
using BRILAVIO.BriroVio.Client.BaseObjects;
using BRILAVIO.BriroVio.Client.Attendance;

namespace BRILAVIO.BriroVio.Client.AttendanceWin
{
    public class OsobaMistniKalendarDataPackClient : EmbeddedDataPackClient
    {
        protected override string GetPrvekAlias()
        {
            return "DpOsobaKalendar";
        }
    }
}
