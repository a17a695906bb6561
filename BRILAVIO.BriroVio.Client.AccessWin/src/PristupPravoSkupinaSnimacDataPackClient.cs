/*
 * Embedded data pack for a reader group on an access right, registered under the alias
 * PristupPravoSkupinaSnimacu.
 */
using System;
using BRILAVIO.BriroVio.Client.GlobalWin;

namespace BRILAVIO.BriroVio.Client.AccessWin
{
    [Serializable]
    public class PristupPravoSkupinaSnimacDataPackClient : EmbeddedDataPackClient
    {
        #region Properties
        #endregion

        #region Base Class Overrides
        protected override string GetPrvekAlias()
        {
            return "PristupPravoSkupinaSnimacu";
        }

        /// <summary>
        /// Left empty, so nothing in this class reacts when the embedded control is set.
        /// </summary>
        protected override void OnEmbeddedControlChange()
        {
        }
        #endregion
    }
}
