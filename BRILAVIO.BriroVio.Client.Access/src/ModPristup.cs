/*
 * Holds an editable record filed under the ModPristup agenda code, with name and value strings.
 * Setters fire PropertyChanged only on a content change. GetDescription turns the name into text
 * through the base SpecialDescription.
 */
using System;

using BRILAVIO.BriroVio.Client.BaseObjects;
using BRILAVIO.BriroVio.Client.Global;

namespace BRILAVIO.BriroVio.Client.Access
{
  /// <summary>
  /// An editable record of kind (int)KodAgenda.ModPristup, holding a name and a value.
  /// </summary>
  [Serializable]
  public class ModPristup : EditRecord
  {
    #region Variables

    private string nazev;
    private string hodnota;

    #endregion

    #region Contructors

    /// <summary>
    /// The agenda code is fixed for both constructors. The longer one also passes change time,
    /// changer id, changer name and the history flag to EditRecord.
    /// </summary>
    public ModPristup(Guid id) : base((int)KodAgenda.ModPristup, id) { OnConstructor(); }
    public ModPristup(Guid id, DateTime casZmeny, Guid idZmenil, string zmenil, bool history) : base((int)KodAgenda.ModPristup, id, casZmeny, idZmenil, zmenil, history) { OnConstructor(); }
 
    #endregion

    #region Common properties
    #endregion
    #region Specific properties

    public virtual string Nazev
    {
      get { return nazev; }
      set
      {
        // The check is by string content, so reassigning equal text is silent.
        if (nazev != value)
        {
          nazev = value;
          PropertyChanged("Nazev");
        }
      }
    }
    public virtual string Hodnota
    {
      get { return hodnota; }
      set
      {
        if (hodnota != value)
        {
          hodnota = value;
          PropertyChanged("Hodnota");
        }
      }
    }

    #endregion

    #region GetDescription

    public override string GetDescription()
    {
      // A null Nazev yields an empty string, which SpecialDescription then processes.
      string description = string.Format("{0}", Nazev);
      return SpecialDescription(description);
    }

    #endregion
  }
}
