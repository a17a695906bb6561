/*
 * Embedded data pack under the alias PodminenePruchody that loads a PruchodPravoItem list for a
 * parent Osoba, Vozidlo or OrganizacniStruktura. It picks the PruchodPravoClient overload from the
 * parent's runtime type and forwards the requesting user id.
 */
using System;
using System.Collections.Generic;
using System.Xml.Serialization;
using BRILAVIO.BriroVio.Client.BaseObjects;
using BRILAVIO.BriroVio.Client.Base;

namespace BRILAVIO.BriroVio.Client.Access
{
    /// <summary>
    /// <p class="descr">Podmíněné průchody.</p>
    /// </summary>
    [Serializable]

    public class PodminenePruchodyDataPack : EmbeddedDataPack
    {

        protected override string GetPrvekAlias()
        {
            return "PodminenePruchody";
        }

        protected override object LoadData(Guid idUser)
        {
            List<PruchodPravoItem> data = null;
            // The checks are not chained with else. A parent of any other type, or a null parent,
            // leaves data null, and that null is returned.
            if (ParentRecord is Osoba)
            {
                data = new PruchodPravoClient().GetPodminenePruchody((Osoba)ParentRecord, idUser);
            }
            if (ParentRecord is Vozidlo)
            {
                data = new PruchodPravoClient().GetPodminenePruchody((Vozidlo)ParentRecord, idUser);
            }
            if (ParentRecord is OrganizacniStruktura)
            {
                data = new PruchodPravoClient().GetPodminenePruchody((OrganizacniStruktura)ParentRecord, idUser);
            }
            return data;
        }    
    }
}
