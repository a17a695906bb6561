/*
 * Embedded data pack under alias "DpOsobaKalendar" that loads the OsobaMistniKalendar list that
 * OsobaDochazkaClient.GetMistniKalendare returns for the parent Osoba record.
 */
using System;
using System.Collections.Generic;
using BRILAVIO.BriroVio.Client.BaseObjects;
using BRILAVIO.BriroVio.Client.Base;

namespace BRILAVIO.BriroVio.Client.Attendance
{
  [Serializable]
  public class OsobaMistniKalendarDataPack : EmbeddedDataPack
  {
    protected override string GetPrvekAlias()
    {
      return "DpOsobaKalendar";
    }

    protected override object LoadData(System.Guid idUser)
    {
      List<OsobaMistniKalendar> loadedData = null;
      loadedData = new OsobaDochazkaClient().GetMistniKalendare((Osoba)this.ParentRecord);

      // An empty list is substituted when the client returns null, so the result is never null.
      if (loadedData == null)
      {
        loadedData = new List<OsobaMistniKalendar>();
      }
      return loadedData;
    }
  }
}
