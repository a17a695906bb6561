/*
 * Embedded data pack under the alias PristupPravoObjekt that loads one PristupPravoObjekt for a
 * parent Osoba, Vozidlo or OrganizacniStruktura. It uses the PristupPravoObjektClient overload
 * that matches the parent's runtime type.
 */
using System;
using System.Xml.Serialization;
using BRILAVIO.BriroVio.Client.BaseObjects;
using BRILAVIO.BriroVio.Client.Base;

namespace BRILAVIO.BriroVio.Client.Access
{
    [Serializable]
    public class PristupPravoObjektDataPack : EmbeddedDataPack
    {

        protected override string GetPrvekAlias()
        {
            return "PristupPravoObjekt";
        }

        protected override object LoadData(Guid idUser)
        {
            PristupPravoObjekt data = null;
            // Each call passes null as the second argument. A parent that matches none of the
            // three types leaves the result null.
            if (ParentRecord is Osoba)
            {
                data = new PristupPravoObjektClient().GetPristupPravoObjekt((Osoba)ParentRecord, null);
            }
            if (ParentRecord is Vozidlo)
            {
                data = new PristupPravoObjektClient().GetPristupPravoObjekt((Vozidlo)ParentRecord, null);
            }
            if (ParentRecord is OrganizacniStruktura)
            {
                data = new PristupPravoObjektClient().GetPristupPravoObjekt((OrganizacniStruktura)ParentRecord, null);
            }
            return data;
        }
    }
}
