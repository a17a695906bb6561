/*
 * Embedded data-pack client bound to the "DpOsobaPracovniJednotka" element, whose validation
 * accepts any data without checking it.
 */
using BRILAVIO.BriroVio.Client.GlobalWin;
using BRILAVIO.BriroVio.Client.Base;
using BRILAVIO.BriroVio.Client.Global;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using BRILAVIO.BriroVio.Client.Core;

namespace BRILAVIO.BriroVio.Client.BaseWin
{
    public class OsobaPracovniJednotkaDataPackClient : EmbeddedDataPackClient
    {
        protected override string GetPrvekAlias()
        {
            return "DpOsobaPracovniJednotka";
        }

        /// <summary>
        /// Returns true without looking at DataPack, so this element never rejects its rows here.
        /// </summary>
        public override bool ValidateData()
        {
            return true;
        }
    }
}
