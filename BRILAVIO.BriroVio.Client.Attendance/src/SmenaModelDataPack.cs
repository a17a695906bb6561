/*
 * Embedded data pack under alias "DpModelPracovniDoby" that loads, for the given user, the
 * SmenaModel list that SmenaClient.GetModely returns for the parent Smena record.
 */
using System;
using System.Collections.Generic;
using BRILAVIO.BriroVio.Client.BaseObjects;
using BRILAVIO.BriroVio.Client.Base;


namespace BRILAVIO.BriroVio.Client.Attendance
{
  [Serializable]
  public class SmenaModelDataPack : EmbeddedDataPack
  {
    protected override string GetPrvekAlias()
    {
      return "DpModelPracovniDoby";
    }

    protected override object LoadData(System.Guid idUser)
    {
      List<SmenaModel> loadedData = null;
      loadedData = new SmenaClient().GetModely((Smena)this.ParentRecord,idUser);

      // An empty list in place of a null reply keeps the result non-null.
      if (loadedData == null)
      {
        loadedData = new List<SmenaModel>();
      }
      return loadedData;
    }
  }
}
