using System;

namespace BRILAVIO.BriroVio.Client.Access
{
  /// <summary>
  /// Holds the five action flags. They are stored as a fixed-order string of "0"/"1" characters.
  /// </summary>
  [Serializable]
  public class MessengerDefiniceAkce: Client.BaseObjects.BaseObject
  {
    #region Atributy
    private bool akceNaAdresovyBod;
	  /// <summary>
	  /// 	<para>Hodnotu pridelene HodnoteId:     AtributKodDB     </para><para>Hodnotu pridelene HodnoteSeskupeni:     AtributSeskupeni     </para><para> Nastaveni se provedou na AO definovane AtributemKodAplikace </para>
	  /// </summary>
	  public bool AkceNaAdresovyBod { get { return akceNaAdresovyBod; } set
    {
      if (akceNaAdresovyBod == value)
        return;
      akceNaAdresovyBod = value;
      PropertyChanged("AkceNaAdresovyBod");
    }}

    private bool spustitAplikaci;
	  /// <summary>
	  /// 	<para>Hodnotu pridelene HodnoteId:     AtributKodDB     </para><para>Hodnotu pridelene HodnoteSeskupeni:     AtributSeskupeni     </para>
	  /// </summary>
	  public bool SpustitAplikaci { get { return spustitAplikaci; } set
    {
      if (spustitAplikaci == value)
        return;
      spustitAplikaci = value;
      PropertyChanged("SpustitAplikaci");
    }}

    private bool zaslaniEmailu;
	  /// <summary>
	  /// 	<para>Hodnotu pridelene HodnoteId:     AtributKodDB     </para><para>Hodnotu pridelene HodnoteSeskupeni:     AtributSeskupeni     </para>
	  /// </summary>
	  public bool ZaslaniEmailu { get { return zaslaniEmailu; } set
    {
      if (zaslaniEmailu == value)
        return;
      zaslaniEmailu = value;
      PropertyChanged("ZaslaniEmailu");
    }}

    private bool zaslaniZpravyNaPC;
	  /// <summary>
	  /// 	<para>Hodnotu pridelene HodnoteId:     AtributKodDB     </para><para>Hodnotu pridelene HodnoteSeskupeni:     AtributSeskupeni     </para>
	  /// </summary>
	  public bool ZaslaniZpravyNaPC { get { return zaslaniZpravyNaPC; } set
    {
      if (zaslaniZpravyNaPC == value)
        return;
      zaslaniZpravyNaPC = value;
      PropertyChanged("ZaslaniZpravyNaPC");
    }}

    private bool preposlaniDatPoTcpIp;
	  /// <summary>
	  /// 	<para>Hodnotu pridelene HodnoteId:     AtributKodDB     </para><para>Hodnotu pridelene HodnoteSeskupeni:     AtributSeskupeni     </para>
	  /// </summary>
	  public bool PreposlaniDatPoTcpIp { get { return preposlaniDatPoTcpIp; } set
    {
      if (preposlaniDatPoTcpIp == value)
        return;
      preposlaniDatPoTcpIp = value;
      PropertyChanged("PreposlaniDatPoTcpIp");
    }}
    #endregion

    /// <summary>
    /// Vrati hodnotu atributu zformátovanou pro hodnotu v DB (atribut 'MessengerDefiniceAkce')
    /// </summary>
    public string DbValue
    {
      // The order is fixed: point, program, e-mail, PC message, TCP/IP. For example, only e-mail
      // on gives "00100". Reordering these lines changes what stored strings mean.
      get
      {
        string result = string.Empty;
        result += GetStringValue(AkceNaAdresovyBod);
        result += GetStringValue(SpustitAplikaci);
        result += GetStringValue(ZaslaniEmailu);
        result += GetStringValue(ZaslaniZpravyNaPC);
        result += GetStringValue(PreposlaniDatPoTcpIp);
        return result;
      }
      set
      {
        // The expected length comes from the getter, so it is always 5 and grows if a flag is
        // added.
        string currentDbValue = DbValue;

        if (value == currentDbValue) // No change
          return;

        // Throws on any length other than 5. An identical string returns before this check.
        if (value.Length != currentDbValue.Length)
          throw new Exception("Incorrect value of 'DbValue' property.");

        // Each flag goes through its own setter, so only the flags that change raise
        // PropertyChanged.
        AkceNaAdresovyBod = GetBoolValue(value.Substring(0, 1));
        SpustitAplikaci = GetBoolValue(value.Substring(1, 1));
        ZaslaniEmailu = GetBoolValue(value.Substring(2, 1));
        ZaslaniZpravyNaPC = GetBoolValue(value.Substring(3, 1));
        PreposlaniDatPoTcpIp = GetBoolValue(value.Substring(4, 1));
      }
    }

    /// <summary>
    /// Kontroluje, jestli aktualni hodnota od defaultni lisi (MessengerDefiniceAkce)
    /// </summary>
    public bool DefaultValue
    {
      get
      {
        // True when every flag equals a new instance, which means all flags are off ("00000").
        return this.DbValue == new MessengerDefiniceAkce().DbValue;
      }
    }

    public bool ObsahujeAkci
    {
      get
      {
        // True if at least one action flag is on.
        return DbValue.IndexOf("1") >= 0;
      }
    }

    #region Construktor

    /// <summary>
    /// Constructor that initializes value to default.
    /// </summary>
    public MessengerDefiniceAkce()
    {
      OnConstructor();
    }

    /// <summary>
    /// Constructor that initializes instance from value in DB. 
    /// </summary>
    public MessengerDefiniceAkce(string dbValue)
    {
      // The stored string is applied before OnConstructor runs.
      DbValue = dbValue;
      OnConstructor();
    }

    #endregion construktor

    private string GetStringValue(bool boolValue)
    {
      if (boolValue)
        return "1";
      return "0";
    }

    private bool GetBoolValue(string stringValue)
    {
      // Only "0" reads as false. Any other single character, such as "1" or "x", reads as true.
      return !(stringValue == "0" || stringValue.Length != 1);
    }

  }
}
