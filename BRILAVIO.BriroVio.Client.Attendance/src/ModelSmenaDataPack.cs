/*
 * Embedded data pack under alias "DpModelSmena" that loads, for the given user, the ModelSmena
 * list that ModelPracovniDobyClient.GetSmeny returns for the parent ModelPracovniDoby record.
 */
using System;
using System.Collections.Generic;
using BRILAVIO.BriroVio.Client.BaseObjects;
using BRILAVIO.BriroVio.Client.Base;


namespace BRILAVIO.BriroVio.Client.Attendance
{
  [Serializable]
  public class ModelSmenaDataPack : EmbeddedDataPack
  {
    protected override string GetPrvekAlias()
    {
      return "DpModelSmena";
    }

    protected override object LoadData(System.Guid idUser)
    {
      List<ModelSmena> loadedData = null;
      // If ParentRecord is of any other type, this cast throws InvalidCastException before the
      // client is called.
      loadedData = new ModelPracovniDobyClient().GetSmeny((ModelPracovniDoby)this.ParentRecord,idUser);

      if (loadedData == null)
      {
        loadedData = new List<ModelSmena>();
      }
      return loadedData;
    }
  }
}
