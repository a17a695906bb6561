/*
 * Holds the recipient, subject and body of an e-mail action. Valid requires all three to be
 * non-empty, and Definice joins them with pipes.
 */
using System;

namespace BRILAVIO.BriroVio.Client.Access
{
  [Serializable]
  public class MessengerDefiniceAkceEmail: Client.BaseObjects.BaseObject
  {
    #region Atributy
    private string adresat;
	  /// <summary>
	  /// 	<para>Hodnotu pridelene HodnoteId:     AtributKodDB     </para><para>Hodnotu pridelene HodnoteSeskupeni:     AtributSeskupeni     </para>
	  /// </summary>
	  public string Adresat { get { return adresat; } set
    {
      // Equal values return before PropertyChanged, so only real changes are reported; Predmet and
      // Telo behave the same.
      if (adresat == value)
        return;
      adresat = value;
      PropertyChanged("Adresat");
    }}

    private string predmet;
	  /// <summary>
	  /// 	<para>Hodnotu pridelene HodnoteId:     AtributKodDB     </para><para>Hodnotu pridelene HodnoteSeskupeni:     AtributSeskupeni     </para>
	  /// </summary>
	  public string Predmet { get { return predmet; } set
    {
      if (predmet == value)
        return;
      predmet = value;
      PropertyChanged("Predmet");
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
      // IsNullOrEmpty treats null and "" alike, so a freshly constructed instance, whose strings
      // are still null, is not valid.
      get { return !string.IsNullOrEmpty(Adresat) && !string.IsNullOrEmpty(Predmet) && !string.IsNullOrEmpty(Telo); }
    }

    public string Definice
    {
      get
      {
        // Nulls are written as empty strings so Definice always has three fields and two pipes;
        // Adresat "a", Predmet null and Telo "b" give "a||b".
        string AdresatValue = (Adresat == null ? string.Empty : Adresat);
        string PredmetValue = (Predmet == null ? string.Empty : Predmet);
        string TeloValue = (Telo == null ? string.Empty : Telo);
        return string.Format("{0}|{1}|{2}", AdresatValue, PredmetValue, TeloValue);
      }
    }

    #region Construktor

    public MessengerDefiniceAkceEmail()
    {
      OnConstructor();
    }

    #endregion construktor
  }
}
