/*
 * Embedded data pack for the zones used to define access. It overrides nothing but the alias,
 * which returns "ZonaPristup", so binding, validation and event handling all come from
 * EmbeddedDataPackClient.
 */
using System;
using BRILAVIO.BriroVio.Client.GlobalWin;
using BRILAVIO.BriroVio.Client.BaseObjects;
using BRILAVIO.BriroVio.Client.Core;
using BRILAVIO.BriroVio.Client.Global;
using System.Windows.Forms;
using BRILAVIO.BriroVio.Client.Base;



namespace BRILAVIO.BriroVio.Client.AccessWin
{
    /// <summary>
    /// Vložený datový blok pro komponentu Zóny pro definici přístupu
    /// </summary>
    [Serializable]
    public class ZonaPristupDataPackClient : EmbeddedDataPackClient
    {
        #region Properties
        #endregion

        #region Base Class Overrides
        protected override string GetPrvekAlias()
        {
            return "ZonaPristup";
        }
        #endregion
    }
}
