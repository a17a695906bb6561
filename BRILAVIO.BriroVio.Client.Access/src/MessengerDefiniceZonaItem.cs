/*
 * Holds one zone entry with editable input and output flags, an optional comparison operator and
 * an optional count. Each setter raises PropertyChanged only on a real change. ItemOperator and
 * Pocet keep each other in step. Clearing the operator clears the count, and setting an operator
 * gives a missing count 0. Setting a count supplies VseRovno as a missing operator and switches
 * Vstup on when neither flag is set. The constructors assign fields directly, so none of this
 * coupling runs during construction.
 */
using System;

using BRILAVIO.BriroVio.Client.BaseObjects;

namespace BRILAVIO.BriroVio.Client.Access
{
  [Serializable]
  public class MessengerDefiniceZonaItem : BaseObject
  {
    #region Variables

    private Guid recordId;
    private string nazev;
    private bool vstup;
    private bool vystup;
    private MessengerDefiniceZonaOperator? itemOperator;
    private int? pocet;

    #endregion

    #region Common properties
    public Guid IdRecord { get { return recordId; } }

    #endregion
    #region Specific properties

    public string Nazev { get { return nazev; } }
    public bool Vstup {
      get { return vstup; }
      set
      {
        if (vstup == value) { return; }
        vstup = value;
        PropertyChanged("Vstup");
      }
    }    
    public bool Vystup
    {
      get { return vystup; }
      set
      {
        if (vystup == value) { return; }
        vystup = value;
        PropertyChanged("Vystup");
      }
    }
    public MessengerDefiniceZonaOperator? ItemOperator
    {
      get { return itemOperator; }
      set
      {
        if (itemOperator == value) { return; }
        itemOperator = value;
        PropertyChanged("ItemOperator");
        // Setting the operator to null makes Pocet null, and Pocet's setter then stops because the
        // count has no value. Setting an operator while the count is null starts the count at 0.
        if (!itemOperator.HasValue) { Pocet = null; }
        else if (!Pocet.HasValue) { Pocet = 0; }
      }
    }
    public int? Pocet
    {
      get { return pocet; }
      set
      {
        if (pocet == value) { return; }
        pocet = value;
        PropertyChanged("Pocet");
        // Example: Pocet = 5 with no operator sets ItemOperator to VseRovno. That setter sees
        // Pocet already has a value, so the calls do not recurse further.
        if (Pocet.HasValue) { if (!ItemOperator.HasValue) { ItemOperator = MessengerDefiniceZonaOperator.VseRovno; } }
        if (Pocet.HasValue && !Vstup && !Vystup) { Vstup = true; }
      }
    }

    #endregion

    #region Contructors

    /// <summary>
    /// Passes count 0 with a null operator. The setters are bypassed, so the count is not cleared.
    /// </summary>
    public MessengerDefiniceZonaItem(Guid recordId, string nazev)
      : this(recordId, nazev, false, false, null, 0)
    {
    }
    public MessengerDefiniceZonaItem(Guid recordId, string nazev, 
      bool vstup, bool vystup, MessengerDefiniceZonaOperator? itemOperator, int pocet)
    {
      this.recordId = recordId;
      this.nazev = nazev;
      this.vstup = vstup;
      this.vystup = vystup;
      this.itemOperator = itemOperator;
      // pocet is a non-nullable int here, so a newly built item always has a count.
      this.pocet = pocet;
      OnConstructor();
    }

    #endregion
  }
}
