/*
 * Holds the two lists of a PristupPravoObjekt's data, one of PristupPravoItem and one of
 * PristupPravoSkupinaSnimacItem. The constructor stores the given list references as they are,
 * without copying them.
 */
using System;
using System.Collections.Generic;
using BRILAVIO.BriroVio.Client.BaseObjects;

namespace BRILAVIO.BriroVio.Client.Access
{
    #region PristupPravoObjektData
    [Serializable]
    public class PristupPravoObjektData : BaseObject
    {
        #region Properties
        private List<PristupPravoItem> pristup;

        public List<PristupPravoItem> Pristup
        {
            get
            {
                // A null list, whether passed to the constructor or not, is replaced by an empty
                // one on first read, so this getter never returns null. Adding or removing items
                // in the list raises no change report here.
                if (pristup == null) pristup = new List<PristupPravoItem>();
                return pristup;
            }
        }

        private List<PristupPravoSkupinaSnimacItem> pristupSkupinaSnimac;

        public List<PristupPravoSkupinaSnimacItem> PristupSkupinaSnimac
        {
            get
            {
                if (pristupSkupinaSnimac == null) pristupSkupinaSnimac = new List<PristupPravoSkupinaSnimacItem>();
                return pristupSkupinaSnimac;
            }
        }
        #endregion

        #region Constructor
        public PristupPravoObjektData(List<PristupPravoItem> pristup, List<PristupPravoSkupinaSnimacItem> pristupSkupinaSnimac)
        {
            this.pristup = pristup;
            this.pristupSkupinaSnimac = pristupSkupinaSnimac;

            this.OnConstructor();
        }
        #endregion
    }
    #endregion
}
