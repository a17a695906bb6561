/*
 * Embedded data pack under alias "DpSablonaPlanovanaSmena" that loads, for the given user, the
 * PlanovanaSmena list that SablonaKalendareClient.GetPlanovaneSmeny returns for the parent
 * SablonaKalendare record.
 */
using System;
using System.Collections.Generic;
using BRILAVIO.BriroVio.Client.BaseObjects;
using BRILAVIO.BriroVio.Client.Base;

namespace BRILAVIO.BriroVio.Client.Attendance
{
  [Serializable]
  public class SablonaPlanovanaSmenaDataPack : EmbeddedDataPack
  {
    protected override string GetPrvekAlias()
    {
      return "DpSablonaPlanovanaSmena";
    }

    protected override object LoadData(System.Guid idUser)
    {
      List<PlanovanaSmena> loadedData = null;
      // ParentRecord must be a SablonaKalendare, or this cast throws InvalidCastException.
      loadedData = new SablonaKalendareClient().GetPlanovaneSmeny((SablonaKalendare)this.ParentRecord,idUser);

      if (loadedData == null)
      {
        loadedData = new List<PlanovanaSmena>();
      }
      return loadedData;
    }
  }
}
