/*
 * Embedded data pack under alias "DpSmenaMzdovaSlozka" that loads, for the given user, the
 * DataPropojeniMzdovaSlozka list that SmenaClient returns for the parent Smena record.
 */
using System;
using System.Collections.Generic;
using BRILAVIO.BriroVio.Client.BaseObjects;
using BRILAVIO.BriroVio.Client.Base;

namespace BRILAVIO.BriroVio.Client.Attendance
{
  [Serializable]
  public class SmenaMzdovaSlozkaDataPack : EmbeddedDataPack
  {
    protected override string GetPrvekAlias()
    {
      return "DpSmenaMzdovaSlozka";
    }

    protected override object LoadData(System.Guid idUser)
    {
      List<DataPropojeniMzdovaSlozka> loadedData = null;
      // ParentRecord must be a Smena, or this cast throws InvalidCastException.
      loadedData = new SmenaClient().GetMzdoveSlozky((Smena)this.ParentRecord,idUser);

      if (loadedData == null)
      {
        loadedData = new List<DataPropojeniMzdovaSlozka>();
      }
      return loadedData;
    }
  }
}
