/*
 * Embedded data pack for person biometrics; it only supplies its fixed alias, "OsobaBiometrie",
 * and inherits all other behaviour unchanged.
 */
using System;
using BRILAVIO.BriroVio.Client.GlobalWin;

namespace BRILAVIO.BriroVio.Client.AccessWin
{
    [Serializable]
    public class OsobaBiometrieDataPackClient : EmbeddedDataPackClient
    {
        #region Properties
        #endregion

        #region Base Class Overrides
        protected override string GetPrvekAlias()
        {
            return "OsobaBiometrie";
        }
        #endregion
    }
}
