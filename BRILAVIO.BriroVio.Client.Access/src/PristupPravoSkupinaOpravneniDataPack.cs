/*
 * Embedded data pack under the alias PristupPravoSkupinaOpravneni that loads the PristupPravoItem
 * list of its parent SkupinaOpravneni through PristupPravoClient.
 */
using System;
using System.Collections.Generic;
using System.Xml.Serialization;
using BRILAVIO.BriroVio.Client.BaseObjects;


namespace BRILAVIO.BriroVio.Client.Access
{
    [Serializable]

    public class PristupPravoSkupinaOpravneniDataPack : EmbeddedDataPack
    {

        protected override string GetPrvekAlias()
        {
            return "PristupPravoSkupinaOpravneni";
        }

        protected override object LoadData(Guid idUser)
        {
            List<PristupPravoItem> data = null;
                // The cast throws for a parent that is not a SkupinaOpravneni.
                data = new PristupPravoClient().GetPristupPravo((SkupinaOpravneni)ParentRecord);
            return data;
        }    
    }
}
