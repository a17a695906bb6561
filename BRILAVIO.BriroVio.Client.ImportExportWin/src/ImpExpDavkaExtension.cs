/*
 * Turns the run-day bitmask of an ImpExpDavka into a readable, comma-separated list of localized
 * weekday names. Each of the seven low bits maps to one day, from Monday at value 1 through Sunday
 * at 64. The names are fetched from the ObjectRM resource manager and always appear in that fixed
 * Monday-to-Sunday order, whatever order the bits were set in.
 */
using System;
using System.Linq;
using System.Text;

namespace BRILAVIO.BriroVio.Client.ImportExportWin
{
    /// <summary>
    /// rozšiřující metody pro BRILAVIO.BriroVio.Client.ImportExport.ImpExpDavka
    /// </summary>
    public static class ImpExpDavkaExtension
    {
        /// <summary>
        /// textová forma dnu v týdnu pro dávku
        /// </summary>
        /// <param name="davka">objekt dávky</param>
        public static string SpoustetVeDny(this BRILAVIO.BriroVio.Client.ImportExport.ImpExpDavka davka)
        {
            // Each matched day is appended with a trailing ", " so that the last separator can be
            // stripped in a single step at the end.
            StringBuilder sb = new StringBuilder();
            // Bits above 64 are never tested, so they add no name.
            if ((davka.SpousteniDen & 1) == 1)
            {
                sb.Append(GlobalWin.ResourceManager.ObjectRM.GetString("ImportExport_DayOfWeekCheckEditsControl_Monday") + ", ");
            }
            if ((davka.SpousteniDen & 2) == 2)
            {
                sb.Append(GlobalWin.ResourceManager.ObjectRM.GetString("ImportExport_DayOfWeekCheckEditsControl_Tuesday") + ", ");
            }
            if ((davka.SpousteniDen & 4) == 4)
            {
                sb.Append(GlobalWin.ResourceManager.ObjectRM.GetString("ImportExport_DayOfWeekCheckEditsControl_Wednesday") + ", ");
            }
            if ((davka.SpousteniDen & 8) == 8)
            {
                sb.Append(GlobalWin.ResourceManager.ObjectRM.GetString("ImportExport_DayOfWeekCheckEditsControl_Thursday") + ", ");
            }
            if ((davka.SpousteniDen & 16) == 16)
            {
                sb.Append(GlobalWin.ResourceManager.ObjectRM.GetString("ImportExport_DayOfWeekCheckEditsControl_Friday") + ", ");
            }
            if ((davka.SpousteniDen & 32) == 32)
            {
                sb.Append(GlobalWin.ResourceManager.ObjectRM.GetString("ImportExport_DayOfWeekCheckEditsControl_Saturday") + ", ");
            }
            if ((davka.SpousteniDen & 64) == 64)
            {
                sb.Append(GlobalWin.ResourceManager.ObjectRM.GetString("ImportExport_DayOfWeekCheckEditsControl_Sunday") + ", ");
            }

            // A "*" marker follows the last separator, so replacing ", *" drops both together; for
            // example, mask 5 gives "Monday, Wednesday, *" and then "Monday, Wednesday".
            sb.Append("*");

            if (sb.Length > 0)
            {
                // When no bit is set, the builder holds only "*", the pattern does not match, and
                // "*" is returned.
                return sb.Replace(", *", "").ToString();
            }
            return String.Empty;
        }
    }
}
