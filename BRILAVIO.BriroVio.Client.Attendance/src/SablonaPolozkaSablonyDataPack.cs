/*
 * Embedded data pack under alias "DpSablonaPolozkaSablony" that loads, for the given user, the
 * PolozkaSablony list that SablonaKalendareClient returns for the parent SablonaKalendare record.
 */
using System;
using System.Collections.Generic;
using BRILAVIO.BriroVio.Client.BaseObjects;
using BRILAVIO.BriroVio.Client.Base;


namespace BRILAVIO.BriroVio.Client.Attendance
{
  [Serializable]
  public class SablonaPolozkaSablonyDataPack : EmbeddedDataPack
  {
    protected override string GetPrvekAlias()
    {
      return "DpSablonaPolozkaSablony";
    }

    protected override object LoadData(System.Guid idUser)
    {
      List<PolozkaSablony> loadedData = null;
      loadedData = new SablonaKalendareClient().GetPolozkySablony((SablonaKalendare)this.ParentRecord,idUser);

      // A null reply becomes an empty list, so the returned value is never null.
      if (loadedData == null)
      {
        loadedData = new List<PolozkaSablony>();
      }
      return loadedData;
    }
  }
}
