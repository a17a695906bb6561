/*
 * Holds the recipient and body of a message-to-PC action. It is valid only when both are
 * non-empty, and Definice serialises it as "Adresat|Telo".
 */
using System;

namespace BRILAVIO.BriroVio.Client.Access
{
  [Serializable]
  public class MessengerDefiniceAkceZpravaNaPc: Client.BaseObjects.BaseObject
  {
    #region Atributy
    private string adresat;
	  /// <summary>
	  /// 	<para>Hodnotu pridelene HodnoteId:     AtributKodDB     </para><para>Hodnotu pridelene HodnoteSeskupeni:     AtributSeskupeni     </para>
	  /// </summary>
	  public string Adresat { get { return adresat; } set
    {
      // Equal values return before PropertyChanged, so only actual changes are reported; Telo
      // behaves the same.
      if (adresat == value)
        return;
      adresat = value;
      PropertyChanged("Adresat");
    }}

    private string telo;
	  /// <summary>
	  /// 	<para>Hodnotu pridelene HodnoteId:     AtributKodDB     </para><para>Hodnotu pridelene HodnoteSeskupeni:     AtributSeskupeni     </para>
	  /// </summary>
	  public string Telo { get { return telo; } set
    {
      if (telo == value)
        return;
      telo = value;
      PropertyChanged("Telo");
    }}
    #endregion

    public bool Valid
    {
      // Only null and "" are rejected, so whitespace-only strings count as non-empty here.
      get { return !string.IsNullOrEmpty(Adresat) && !string.IsNullOrEmpty(Telo); }
    }

    public string Definice
    {
      get
      {
        // Nulls become empty strings so there is always exactly one pipe; Adresat "pc1" with Telo
        // null gives "pc1|".
        string AdresatValue = (Adresat == null ? string.Empty : Adresat);
        string TeloValue = (Telo == null ? string.Empty : Telo);
        return string.Format("{0}|{1}", AdresatValue, TeloValue);
      }
    }

    #region Construktor

    public MessengerDefiniceAkceZpravaNaPc()
    {
      OnConstructor();
    }

    #endregion construktor
  }
}
