/*
 * Embedded data pack under alias "DpModelMzdovaSlozka" that loads, for the given user, the
 * DataPropojeniMzdovaSlozka list that ModelPracovniDobyClient returns for the parent
 * ModelPracovniDoby record.
 */
using System;
using System.Collections.Generic;
using BRILAVIO.BriroVio.Client.BaseObjects;
using BRILAVIO.BriroVio.Client.Base;


namespace BRILAVIO.BriroVio.Client.Attendance
{
  [Serializable]
  public class ModelMzdovaSlozkaDataPack : EmbeddedDataPack
  {
    protected override string GetPrvekAlias()
    {
      return "DpModelMzdovaSlozka";
    }

    protected override object LoadData(System.Guid idUser)
    {
      List<DataPropojeniMzdovaSlozka> loadedData = null;
      loadedData = new ModelPracovniDobyClient().GetMzdoveSlozky((ModelPracovniDoby)this.ParentRecord,idUser);

      // A null reply is swapped for an empty list, so LoadData never returns null.
      if (loadedData == null)
      {
        loadedData = new List<DataPropojeniMzdovaSlozka>();
      }
      return loadedData;
    }
  }
}
