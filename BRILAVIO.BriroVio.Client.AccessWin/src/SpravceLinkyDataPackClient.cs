/*
 * Embedded data pack for line administrators; it only supplies its fixed alias, "SpravceLinky",
 * and leaves all other behaviour to the base class.
 */
using System;
using BRILAVIO.BriroVio.Client.GlobalWin;
using BRILAVIO.BriroVio.Client.Global;
using BRILAVIO.BriroVio.Client.BaseObjects;

namespace BRILAVIO.BriroVio.Client.AccessWin
{
    [Serializable]
    public class SpravceLinkyDataPackClient : EmbeddedDataPackClient
    {
        #region Properties
        #endregion

        #region Base Class Overrides
        protected override string GetPrvekAlias()
        {
            return "SpravceLinky";
        }
        #endregion
    }
}
