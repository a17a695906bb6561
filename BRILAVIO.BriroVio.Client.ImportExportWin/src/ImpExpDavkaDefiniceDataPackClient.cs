/*
 * Embedded data pack client whose only addition is overriding the element alias it reports,
 * returning the fixed value "DpImpExpDefinice".
 */
using BRILAVIO.BriroVio.Client.GlobalWin;

namespace BRILAVIO.BriroVio.Client.ImportExportWin
{
    public class ImpExpDavkaDefiniceDataPackClient : BRILAVIO.BriroVio.Client.GlobalWin.EmbeddedDataPackClient
    {
        protected override string GetPrvekAlias()
        {
            return "DpImpExpDefinice";
        }
    }
}
