/*
 * Bundles three lists, of PruchodPravoOrganizacniStrukturaItem, PruchodPravoHwStrukturaItem and
 * PruchodPravoSkupinaSnimacuItem, which are handed over whole in the constructor and exposed
 * read-only.
 */
using System;
using System.Collections.Generic;
using BRILAVIO.BriroVio.Client.BaseObjects;

namespace BRILAVIO.BriroVio.Client.Access
{
    #region PruchodPravoEditData
    [Serializable]
    public class PruchodPravoEditData : BaseObject
    {
        #region Properties
        private List<PruchodPravoOrganizacniStrukturaItem> organizacniStruktura;

        public List<PruchodPravoOrganizacniStrukturaItem> OrganizacniStruktura
        {
            // The lists are returned exactly as stored. Unlike PristupPravoObjektData, a null
            // passed to the constructor stays null, so callers must check before use. The
            // properties have no setters, but the contents of each list can still be changed.
            get { return organizacniStruktura; }
        }

        private List<PruchodPravoHwStrukturaItem> hwStruktura;

        public List<PruchodPravoHwStrukturaItem> HwStruktura
        {
            get { return hwStruktura; }
        }

        private List<PruchodPravoSkupinaSnimacuItem> skupinaSnimacu;

        public List<PruchodPravoSkupinaSnimacuItem> SkupinaSnimacu
        {
            get { return skupinaSnimacu; }
        }
        #endregion

        #region Constructor
        public PruchodPravoEditData(List<PruchodPravoOrganizacniStrukturaItem> organizacniStruktura, List<PruchodPravoHwStrukturaItem> hwStruktura, List<PruchodPravoSkupinaSnimacuItem> skupinaSnimacu)
        {
            this.organizacniStruktura = organizacniStruktura;
            this.hwStruktura = hwStruktura;
            this.skupinaSnimacu = skupinaSnimacu;

            this.OnConstructor();
        }
        #endregion
    }
    #endregion
}
