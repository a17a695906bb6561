/*
 * Embedded data pack under alias "DpPolozkaSablonyMzdovaSlozka" that loads, for the given user,
 * the DataPropojeniMzdovaSlozka list that PolozkaSablonyClient returns for the parent
 * PolozkaSablony record.
 */
using System;
using System.Collections.Generic;
using BRILAVIO.BriroVio.Client.BaseObjects;
using BRILAVIO.BriroVio.Client.Base;


namespace BRILAVIO.BriroVio.Client.Attendance
{
  [Serializable]
  public class PolozkaSablonyMzdovaSlozkaDataPack : EmbeddedDataPack
  {
    protected override string GetPrvekAlias()
    {
      return "DpPolozkaSablonyMzdovaSlozka";
    }

    protected override object LoadData(System.Guid idUser)
    {
      List<DataPropojeniMzdovaSlozka> loadedData = null;
      loadedData = new PolozkaSablonyClient().GetMzdoveSlozky((PolozkaSablony)this.ParentRecord,idUser);

      // Null from the client becomes an empty list, so LoadData never returns null.
      if (loadedData == null)
      {
        loadedData = new List<DataPropojeniMzdovaSlozka>();
      }
      return loadedData;
    }
  }
}
