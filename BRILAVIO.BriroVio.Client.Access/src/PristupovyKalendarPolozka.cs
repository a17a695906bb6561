/*
 * Holds one dated entry of an access calendar with a type, a description and an optional code.
 * When a code is present the date is frozen. Because the code is set only by the constructor, this
 * state is fixed for the life of the item.
 */
using System;

using BRILAVIO.BriroVio.Client.BaseObjects;

namespace BRILAVIO.BriroVio.Client.Access
{
  [Serializable]
  public class PristupovyKalendarPolozka : BaseObject
  {
    private DateTime datum;
    private int typ;
    private string popis;
    private int? kod;

    public DateTime Datum
    {
      get { return datum; }
      set
      {
        // With a code, assignments to Datum are silently ignored, with no exception and no
        // notification.
        if (PriznakKod) { return; }
        if (datum == value) { return; }
        datum = value;
        PropertyChanged("Datum");
      }
    }
    public int Rok
    {
      // Derived from Datum, so it changes only when the date changes.
      get { return Datum.Year; }
    }
    public int Typ
    {
      get { return typ; }
      set
      {
        if (typ == value) { return; }
        typ = value;
        PropertyChanged("Typ");
      }
    }
    public string Popis
    {
      get { return popis; }
      set
      {
        if (popis == value) { return; }
        popis = value;
        PropertyChanged("Popis");
      }
    }
    public int? Kod { get { return kod; } }
    /// <summary>
    /// True exactly when a code was passed to the constructor.
    /// </summary>
    public bool PriznakKod { get { return Kod.HasValue; } }

    public PristupovyKalendarPolozka(DateTime datum, int typ, string popis, int? kod)
    {
      this.datum = datum;
      this.typ = typ;
      this.popis = popis;
      this.kod = kod;
      OnConstructor();
    }
  }
}
