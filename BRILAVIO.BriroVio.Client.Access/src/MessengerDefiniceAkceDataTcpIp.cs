/*
 * Holds the recipient, port and body of a TCP/IP data-forwarding action. Valid reports whether all
 * three are usable, and Definice flattens them into one pipe-separated string.
 */
using System;

namespace BRILAVIO.BriroVio.Client.Access
{
  [Serializable]
  public class MessengerDefiniceAkceDataTcpIp: Client.BaseObjects.BaseObject
  {
    #region Atributy
    private string adresat;
	  /// <summary>
	  /// 	<para>Hodnotu pridelene HodnoteId:     AtributKodDB     </para><para>Hodnotu pridelene HodnoteSeskupeni:     AtributSeskupeni     </para>
	  /// </summary>
	  public string Adresat { get { return adresat; } set
    {
      // Returning early on an equal value means PropertyChanged is called only on a real change;
      // Port and Telo follow the same pattern.
      if (adresat == value)
        return;
      adresat = value;
      PropertyChanged("Adresat");
    }}

    private int port;
	  /// <summary>
	  /// 	<para>Hodnotu pridelene HodnoteId:     AtributKodDB     </para><para>Hodnotu pridelene HodnoteSeskupeni:     AtributSeskupeni     </para>
	  /// </summary>
	  public int Port { get { return port; } set
    {
      if (port == value)
        return;
      port = value;
      PropertyChanged("Port");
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
      get { 
        // Valid needs a non-empty Adresat, Port above zero and a non-empty Telo. Only then is
        // Adresat checked to have exactly 15 characters once underscores are dropped, so a
        // 16-character value with one underscore passes.
        bool result = false;
        if(!string.IsNullOrEmpty(Adresat) && Port > 0 && !string.IsNullOrEmpty(Telo))
          result = (Adresat.Replace("_", "").Length == 15);
        return result;
      }
    }

    public string Definice
    {
      get
      {
        // Nulls become empty strings so the field count stays fixed; Adresat null, Port 0 and Telo
        // "x" give "|0|x".
        string AdresatValue = (Adresat == null ? string.Empty : Adresat);
        string PortValue = Port.ToString();
        string TeloValue = (Telo == null ? string.Empty : Telo);
        return string.Format("{0}|{1}|{2}", AdresatValue, PortValue, TeloValue);
      }
    }

    #region Construktor

    public MessengerDefiniceAkceDataTcpIp()
    {
      OnConstructor();
    }
    #endregion construktor
	}
}
