/*
 * Serializable embedded data-pack client whose only override returns the fixed element alias
 * DpVydejnaVydejniMista, which the abstract base requires.
 */
using System;
using BRILAVIO.BriroVio.Client.Catering;
using BRILAVIO.BriroVio.Client.GlobalWin;
using BRILAVIO.BriroVio.Client.Global;

namespace BRILAVIO.BriroVio.Client.CateringWin
{
    [Serializable()]
    public class VydejnaVydejniMistaDataPackClient : EmbeddedDataPackClient
    {
        #region implementace abstraktních metod

        protected override string GetPrvekAlias()
        {
            return "DpVydejnaVydejniMista";
        }

        #endregion // implementace abstraktních metod
    }
}
