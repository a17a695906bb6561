/*
 * Embedded data pack under alias "DpPlanovanaSmenaMzdovaSlozka" that loads the
 * DataPropojeniMzdovaSlozka list that PlanovanaSmenaClient returns for the parent PlanovanaSmena
 * record.
 */
using System;
using System.Collections.Generic;
using BRILAVIO.BriroVio.Client.BaseObjects;
using BRILAVIO.BriroVio.Client.Base;


namespace BRILAVIO.BriroVio.Client.Attendance
{
  [Serializable]
  public class PlanovanaSmenaMzdovaSlozkaDataPack : EmbeddedDataPack
  {
    protected override string GetPrvekAlias()
    {
      return "DpPlanovanaSmenaMzdovaSlozka";
    }

    protected override object LoadData(System.Guid idUser)
    {
      List<DataPropojeniMzdovaSlozka> loadedData = null;
      // The cast requires ParentRecord to be a PlanovanaSmena, and a null reply is replaced below
      // by an empty list.
      loadedData = new PlanovanaSmenaClient().GetMzdoveSlozky((PlanovanaSmena)this.ParentRecord);

      if (loadedData == null)
      {
        loadedData = new List<DataPropojeniMzdovaSlozka>();
      }
      return loadedData;
    }
  }
}
