/*
 * Embedded data pack client whose only override returns the alias "DpPlanovanaSmenaMzdovaSlozka"
 * from GetPrvekAlias, for its EmbeddedDataPackClient base.
 */
using BRILAVIO.BriroVio.Client.GlobalWin;


namespace BRILAVIO.BriroVio.Client.AttendanceWin
{
    public class PlanovanaSmenaMzdovaSlozkaDataPackClient: EmbeddedDataPackClient
    {
        protected override string GetPrvekAlias()
        {
            return "DpPlanovanaSmenaMzdovaSlozka";
        }
    }
}
