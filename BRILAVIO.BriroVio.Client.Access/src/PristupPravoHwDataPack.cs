/*
 * Embedded data pack under the alias PristupPravoHW that loads the PristupPravoHwItem list for a
 * parent Uzivatel or Role through the matching AccessCoreClient overload.
 */
using System;
using System.Collections.Generic;
using System.Xml.Serialization;
using BRILAVIO.BriroVio.Client.BaseObjects;
using BRILAVIO.BriroVio.Client.Core;

namespace BRILAVIO.BriroVio.Client.Access
{
    [Serializable]

    public class PristupPravoHwDataPack : EmbeddedDataPack
    {

        protected override string GetPrvekAlias()
        {
            return "PristupPravoHW";
        }

        protected override object LoadData(Guid idUser)
        {
            List<PristupPravoHwItem> data = null;
            // Each type test runs on its own. A parent of another type, or a null parent, makes
            // the method return null.
            if (ParentRecord is Uzivatel)
            {
                data = new AccessCoreClient().GetPristupPravoHW((Uzivatel)ParentRecord);
            }
            if (ParentRecord is Role)
            {
                data = new AccessCoreClient().GetPristupPravoHW((Role)ParentRecord);
            }
            return data;
        }    
    }
}
