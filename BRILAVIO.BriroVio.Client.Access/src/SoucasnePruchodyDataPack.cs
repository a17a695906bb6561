/*
 * Embedded data pack under the alias SoucasnePruchody that loads the PruchodPravoItem list for a
 * parent Osoba or Vozidlo. It passes the requesting user id to the matching PruchodPravoClient
 * overload.
 */
using System;
using System.Collections.Generic;
using System.Xml.Serialization;
using BRILAVIO.BriroVio.Client.BaseObjects;
using BRILAVIO.BriroVio.Client.Base;

namespace BRILAVIO.BriroVio.Client.Access
{
    /// <summary>
    /// <p class="descr">Skutečný stav průchodů.</p>
    /// </summary>
    [Serializable]

    public class SoucasnePruchodyDataPack : EmbeddedDataPack
    {

        protected override string GetPrvekAlias()
        {
            return "SoucasnePruchody";
        }

        protected override object LoadData(Guid idUser)
        {
            List<PruchodPravoItem> data = null;
            // Only these two parent types are handled. Unlike the PodminenePruchody pack, an
            // OrganizacniStruktura parent gets null here.
            if (ParentRecord is Osoba)
            {
                data = new PruchodPravoClient().GetSoucasnePruchody((Osoba)ParentRecord, idUser);
            }
            if (ParentRecord is Vozidlo)
            {
                data = new PruchodPravoClient().GetSoucasnePruchody((Vozidlo)ParentRecord, idUser);
            }
            return data;
        }    
    }
}
