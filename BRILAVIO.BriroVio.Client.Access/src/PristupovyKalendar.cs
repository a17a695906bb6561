/*
 * Holds an access calendar record under the PristupovyKalendar agenda code, with a name and a
 * default flag. Both setters raise PropertyChanged only on a real change. The description is the
 * name processed by SpecialDescription.
 */
using System;

using BRILAVIO.BriroVio.Client.BaseObjects;
using BRILAVIO.BriroVio.Client.Global;

namespace BRILAVIO.BriroVio.Client.Access
{
  /// <summary>
  /// An access calendar record of kind (int)KodAgenda.PristupovyKalendar, with a name and a default flag.
  /// </summary>
  [Serializable]
  public class PristupovyKalendar : EditRecord
  {
    #region Variables

    private string nazev;
    private bool vychozi;

    #endregion


    #region Contructors

    /// <summary>
    /// Both constructors pass the fixed agenda code to EditRecord. The longer one also forwards
    /// change time, changer id and name, and the history flag.
    /// </summary>
    public PristupovyKalendar(Guid id) : base((int)KodAgenda.PristupovyKalendar, id) { OnConstructor(); }
    public PristupovyKalendar(Guid id, DateTime casZmeny, Guid idZmenil, string zmenil, bool history) : base((int)KodAgenda.PristupovyKalendar, id, casZmeny, idZmenil, zmenil, history) { OnConstructor(); }

    #endregion

    #region Common properties
    #endregion
    #region Specific properties

    public virtual string Nazev
    {
      get { return nazev; }
      set
      {
        // String content comparison, so assigning equal text does nothing.
        if (nazev != value)
        {
          nazev = value;
          PropertyChanged("Nazev");
        }
      }
    }
    public virtual bool Vychozi
    {
      get { return vychozi; }
      set
      {
        // Setting the flag to its current value raises no notification.
        if (vychozi != value)
        {
          vychozi = value;
          PropertyChanged("Vychozi");
        }
      }
    }

    #endregion

    #region GetDescription

    public override string GetDescription()
    {
      // A null Nazev becomes an empty string before SpecialDescription.
      string description = string.Format("{0}", Nazev);
      return SpecialDescription(description);
    }

    #endregion
  }
}
