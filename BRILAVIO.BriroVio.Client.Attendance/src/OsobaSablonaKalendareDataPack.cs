/*
 * Embedded data pack under alias "DpOsobaSablonaKalendare" that loads the OsobaSablonaKalendare
 * list that OsobaDochazkaClient.GetSablonyKalendare returns for the parent Osoba record.
 */
using System;
using System.Collections.Generic;
using BRILAVIO.BriroVio.Client.BaseObjects;
using BRILAVIO.BriroVio.Client.Base;

namespace BRILAVIO.BriroVio.Client.Attendance
{
  [Serializable]
  public class OsobaSablonaKalendareDataPack : EmbeddedDataPack
  {
    protected override string GetPrvekAlias()
    {
      return "DpOsobaSablonaKalendare";
    }

    protected override object LoadData(System.Guid idUser)
    {
      List<OsobaSablonaKalendare> loadedData = null;
      loadedData = new OsobaDochazkaClient().GetSablonyKalendare((Osoba)this.ParentRecord);

      // An empty list replaces a null reply from the client, so LoadData never returns null.
      if (loadedData == null)
      {
        loadedData = new List<OsobaSablonaKalendare>();
      }
      return loadedData;
    }
  }
}
