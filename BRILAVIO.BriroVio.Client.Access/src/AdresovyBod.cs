/*
 * Defines an editable record with a name and a KomunikacniLinka reference; both constructors pass
 * the same agenda code to the base and then call OnConstructor, and setters notify only on real
 * changes.
 */
using System;
using BRILAVIO.BriroVio.Client.BaseObjects;
using BRILAVIO.BriroVio.Client.Global;

namespace BRILAVIO.BriroVio.Client.Access
{
  [Serializable]
  public class AdresovyBod : EditRecord
  {
    private string nazev;
    private KomunikacniLinka komunikacniLinka;

    public AdresovyBod(Guid id): base((int)KodAgenda.AdresovyBod, id)
    {
      this.OnConstructor();
    }

    public AdresovyBod(Guid id, DateTime casZmeny, Guid idZmenil, string zmenil, bool history) : base((int)KodAgenda.AdresovyBod, id, casZmeny, idZmenil, zmenil, history)
    {
      this.OnConstructor();
    }

    public virtual string Nazev 
    {
      get { return nazev; }
      set {
        // Equal assignments return early, so PropertyChanged does not fire for no-op sets.
        if (nazev != value)
        {
          nazev = value;
          PropertyChanged("Nazev");
        }
      }
    }

    public virtual KomunikacniLinka KomunikacniLinka 
    {
      get { return komunikacniLinka; }
      set {
        // Reference comparison means a different instance with identical content still raises the
        // notification.
        if (!ReferenceEquals(komunikacniLinka, value))
        {
          komunikacniLinka = value;
          PropertyChanged("KomunikacniLinka");
        }
      }
    }

    public override string GetDescription()
    {
      // A null Nazev formats as an empty string before reaching SpecialDescription.
      string result = String.Format("{0}", this.Nazev);
      return SpecialDescription(result);
    }
  }
}
