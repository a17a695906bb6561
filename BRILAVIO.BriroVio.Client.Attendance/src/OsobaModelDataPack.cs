/*
 * Embedded data pack under alias "DpOsobaModelPracovniDoby" that loads the OsobaModelPracovniDoby
 * list that OsobaDochazkaClient returns for the parent Osoba record.
 */
using System;
using System.Collections.Generic;
using BRILAVIO.BriroVio.Client.BaseObjects;
using BRILAVIO.BriroVio.Client.Base;

namespace BRILAVIO.BriroVio.Client.Attendance
{
  [Serializable]
  public class OsobaModelDataPack : EmbeddedDataPack
  {
    protected override string GetPrvekAlias()
    {
      return "DpOsobaModelPracovniDoby";
    }

    protected override object LoadData(System.Guid idUser)
    {
      List<OsobaModelPracovniDoby> loadedData = null;
      // ParentRecord must be an Osoba, or this cast throws InvalidCastException before the client
      // is called.
      loadedData = new OsobaDochazkaClient().GetModelPracovniDoby((Osoba)this.ParentRecord);

      if (loadedData == null)
      {
        loadedData = new List<OsobaModelPracovniDoby>();
      }
      return loadedData;
    }
  }
}
