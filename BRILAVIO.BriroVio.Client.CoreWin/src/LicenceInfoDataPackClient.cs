/*
 * Embedded data pack client identified by the alias "Licence". It overrides nothing else, so all
 * other behavior comes from EmbeddedDataPackClient.
 */
using System.Windows.Forms;
using DevExpress.XtraEditors;
using BRILAVIO.BriroVio.Client.Core;
using BRILAVIO.BriroVio.Client.GlobalWin;
using BRILAVIO.BriroVio.Client.BaseObjects;

namespace BRILAVIO.BriroVio.Client.CoreWin
{
    public class LicenceInfoDataPackClient : EmbeddedDataPackClient
    {        
        protected override string GetPrvekAlias()
        {
            return "Licence";
        }
    }
}
