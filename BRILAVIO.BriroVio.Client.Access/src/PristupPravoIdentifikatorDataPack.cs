/*
 * Embedded data pack under the alias PristupPravoIdentifikator that loads the PristupPravoItem
 * list of its parent Identifikator through PristupPravoClient.
 */
using System;
using System.Collections.Generic;
using System.Xml.Serialization;
using BRILAVIO.BriroVio.Client.BaseObjects;
using BRILAVIO.BriroVio.Client.Base;

namespace BRILAVIO.BriroVio.Client.Access
{
    [Serializable]

    public class PristupPravoIdentifikatorDataPack : EmbeddedDataPack
    {

        protected override string GetPrvekAlias()
        {
            return "PristupPravoIdentifikator";
        }

        protected override object LoadData(Guid idUser)
        {
            List<PristupPravoItem> data = null;
                // The Identifikator cast selects this GetPristupPravo overload. The
                // SkupinaOpravneni and SkupinaSnimacu packs call the same method name with their
                // own casts.
                data = new PristupPravoClient().GetPristupPravo((Identifikator)ParentRecord);
            return data;
        }    
    }
}
