/*
 * Loads the property list of the parent AdresovyBod through AdresovyBodClient, as an embedded data
 * pack under the alias AdresovyBodVlastnost.
 */
using System;
using System.Collections.Generic;
using System.Xml.Serialization;
using BRILAVIO.BriroVio.Client.BaseObjects;


namespace BRILAVIO.BriroVio.Client.Access
{
    [Serializable]

    public class AdresovyBodVlastnostDataPack : EmbeddedDataPack
    {

        protected override string GetPrvekAlias()
        {
            return "AdresovyBodVlastnost";
        }

        protected override object LoadData(Guid idUser)
        {
            List<AdresovyBodVlastnost> data = null;
                // The cast throws if the parent is not an AdresovyBod.
                data = new AdresovyBodClient().GetVlastnosti((AdresovyBod)ParentRecord);
            return data;
        }    
    }
}
