/*
 * Embedded data pack under the alias ZonaPristup that fills its rows by asking a new ZonaClient
 * for the access list of the parent record, which must be a Zona.
 */
using System;
using System.Collections.Generic;
using System.Xml.Serialization;
using BRILAVIO.BriroVio.Client.BaseObjects;


namespace BRILAVIO.BriroVio.Client.Access
{
    [Serializable]

    public class ZonaPristupDataPack : EmbeddedDataPack
    {

        protected override string GetPrvekAlias()
        {
            return "ZonaPristup";
        }

        protected override object LoadData(Guid idUser)
        {
            List<ZonaPristupItem> data = null;
                // The cast requires a Zona parent.
                data = new ZonaClient().GetPristup((Zona)ParentRecord);
            return data;
        }    
    }
}
