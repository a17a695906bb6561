/*
 * Embedded data pack under the alias PristupovyKalendarPolozka that loads the item list of its
 * parent PristupovyKalendar through PristupovyKalendarClient.GetPolozky.
 */
using System;
using System.Collections.Generic;
using System.Xml.Serialization;
using BRILAVIO.BriroVio.Client.BaseObjects;


namespace BRILAVIO.BriroVio.Client.Access
{
    [Serializable]

    public class PristupovyKalendarPolozkaDataPack : EmbeddedDataPack
    {

        protected override string GetPrvekAlias()
        {
            return "PristupovyKalendarPolozka";
        }

        protected override object LoadData(Guid idUser)
        {
            List<PristupovyKalendarPolozka> data = null;
                // A new client is created on each load. The cast throws for any parent that is not
                // a PristupovyKalendar.
                data = new PristupovyKalendarClient().GetPolozky((PristupovyKalendar)ParentRecord);
            return data;
        }    
    }
}
