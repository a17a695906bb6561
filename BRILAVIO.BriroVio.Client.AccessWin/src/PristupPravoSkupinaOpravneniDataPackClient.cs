/*
 * Embedded data pack for an access right's authorisation group; it adds only its fixed alias and
 * keeps all inherited behaviour.
 */
using System;
using BRILAVIO.BriroVio.Client.GlobalWin;

namespace BRILAVIO.BriroVio.Client.AccessWin
{
    [Serializable]
    public class PristupPravoSkupinaOpravneniDataPackClient : EmbeddedDataPackClient
    {
        #region Properties
        #endregion

        #region Base Class Overrides
        protected override string GetPrvekAlias()
        {
            return "PristupPravoSkupinaOpravneni";
        }
        #endregion
    }
}
