/*
 * Embedded data pack client whose only override returns the alias "DpSablonaPlanovanaSmena" from
 * GetPrvekAlias, for its EmbeddedDataPackClient base.
 */
using BRILAVIO.BriroVio.Client.GlobalWin;

namespace BRILAVIO.BriroVio.Client.AttendanceWin
{
    public class SablonaPlanovanaSmenaDataPackClient : EmbeddedDataPackClient
    {
        protected override string GetPrvekAlias()
        {
            return "DpSablonaPlanovanaSmena";
        }
    }
}
