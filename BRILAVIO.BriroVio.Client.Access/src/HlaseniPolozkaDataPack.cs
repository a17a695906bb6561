/*
 * Embedded data pack under the alias HlaseniPolozka that loads the item list of its parent Hlaseni
 * through HlaseniClient.GetPolozky.
 */
using System;
using System.Collections.Generic;
using System.Xml.Serialization;
using BRILAVIO.BriroVio.Client.BaseObjects;


namespace BRILAVIO.BriroVio.Client.Access
{
    [Serializable]

    public class HlaseniPolozkaDataPack : EmbeddedDataPack
    {

        protected override string GetPrvekAlias()
        {
            return "HlaseniPolozka";
        }

        protected override object LoadData(Guid idUser)
        {
            List<HlaseniPolozka> data = null;
                // The client's result is passed on unchanged, with no empty-list substitute for
                // null.
                data = new HlaseniClient().GetPolozky((Hlaseni)ParentRecord);
            return data;
        }    
    }
}
