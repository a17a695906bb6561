/*
 * Embedded data pack under alias "DpMzdovaSlozkaHlaseniPolozka" that loads the
 * HlaseniHlaseniPolozka list MzdovaSlozkaClient returns for the parent MzdovaSlozka, the given
 * user and the parent's History value.
 */
using System;
using System.Collections.Generic;
using BRILAVIO.BriroVio.Client.BaseObjects;
using BRILAVIO.BriroVio.Client.Base;


namespace BRILAVIO.BriroVio.Client.Attendance
{
  [Serializable]
  public class MzdovaSlozkaHlaseniPolozkaDataPack : EmbeddedDataPack
  {
    protected override string GetPrvekAlias()
    {
      return "DpMzdovaSlozkaHlaseniPolozka";
    }

    protected override object LoadData(System.Guid idUser)
    {
      List<HlaseniHlaseniPolozka> loadedData = null;
      loadedData = new MzdovaSlozkaClient().GetPolozkyHlaseni((MzdovaSlozka)this.ParentRecord,idUser,this.ParentRecord.History);

      // Null from the client becomes an empty list, so LoadData never returns null.
      if (loadedData == null)
      {
        loadedData = new List<HlaseniHlaseniPolozka>();
      }
      return loadedData;
    }
  }
}
