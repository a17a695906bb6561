/*
 * Embedded data pack under the alias ObjektIdentifikator that chooses the AccessBaseClient
 * overload from the runtime type of its parent, Osoba or Vozidlo, and falls back to an empty
 * ObjektIdentifikator.
 */
using System;
using System.Collections.Generic;
using System.Xml.Serialization;
using BRILAVIO.BriroVio.Client.BaseObjects;
using BRILAVIO.BriroVio.Client.Base;

namespace BRILAVIO.BriroVio.Client.Access
{
    [Serializable]
    public class ObjektIdentifikatorDataPack : EmbeddedDataPack
    {

        protected override string GetPrvekAlias()
        {
            return "ObjektIdentifikator";
        }

        protected override object LoadData(Guid idUser)
        {
            ObjektIdentifikator data = null;
            // The two type tests are not joined by else. A parent of any other type, or a null
            // parent, skips both calls.
            if (ParentRecord is Osoba)
            {
                data = new AccessBaseClient().GetObjektIdentifikator((Osoba)ParentRecord);
            }
            if (ParentRecord is Vozidlo)
            {
                data = new AccessBaseClient().GetObjektIdentifikator((Vozidlo)ParentRecord);
            }
            if (data == null)
            {
                // The fallback holds two empty Identifikator lists, so any parent type produces a
                // non-null object.
                data = new ObjektIdentifikator(new List<Identifikator>(), new List<Identifikator>());
            }
            return data;
        }
    }
}
