/*
 * Embedded data pack that loads the PristupPravoItem list of its parent SkupinaSnimacu through
 * PristupPravoClient. Its alias, PristupPravoSkupinaSnimacu, differs from the class name.
 */
using System;
using System.Collections.Generic;
using System.Xml.Serialization;
using BRILAVIO.BriroVio.Client.BaseObjects;


namespace BRILAVIO.BriroVio.Client.Access
{
    [Serializable]

    public class PristupPravoSkupinaSnimacDataPack : EmbeddedDataPack
    {

        protected override string GetPrvekAlias()
        {
            return "PristupPravoSkupinaSnimacu";
        }

        protected override object LoadData(Guid idUser)
        {
            List<PristupPravoItem> data = null;
                // The cast throws for a parent that is not a SkupinaSnimacu.
                data = new PristupPravoClient().GetPristupPravo((SkupinaSnimacu)ParentRecord);
            return data;
        }    
    }
}
