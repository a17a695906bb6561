/*
 * Enumerates three values that DefiniceZvolenehoObdobiEventArgs carries as TypObdobi.
 */
namespace BRILAVIO.BriroVio.Client.AttendanceWin
{
    public enum DefiniceObdobiTyp
    {
        Mesic,
        Tyden,
        Vlastni
    }
}
