using System;

namespace BRILAVIO.BriroVio.Client.Access
{
  /// <summary>
  /// Holds the weekdays, the holiday flag and three more flags (S1 to S3). They are stored as an
  /// 11-character "0"/"1" string.
  /// </summary>
  [Serializable]
  public class MessengerDefiniceDenTyden: Client.BaseObjects.BaseObject
  {
    #region Atributy
    private bool pondeli;
	  /// <summary>
	  /// 	<para>Hodnotu pridelene HodnoteId:     AtributKodDB     </para><para>Hodnotu pridelene HodnoteSeskupeni:     AtributSeskupeni     </para>
	  /// </summary>
	  public bool Pondeli { get { return pondeli; } set
    {
      if (pondeli == value)
        return;
      pondeli = value;
      PropertyChanged("Pondeli");
    }}

    private bool utery;
	  /// <summary>
	  /// 	<para>Hodnotu pridelene HodnoteId:     AtributKodDB     </para><para>Hodnotu pridelene HodnoteSeskupeni:     AtributSeskupeni     </para>
	  /// </summary>
	  public bool Utery { get { return utery; } set
    {
      if (utery == value)
        return;
      utery = value;
      PropertyChanged("Utery");
    }}

    private bool streda;
	  /// <summary>
	  /// 	<para>Hodnotu pridelene HodnoteId:     AtributKodDB     </para><para>Hodnotu pridelene HodnoteSeskupeni:     AtributSeskupeni     </para>
	  /// </summary>
	  public bool Streda { get { return streda; } set
    {
      if (streda == value)
        return;
      streda = value;
      PropertyChanged("Streda");
    }}

    private bool ctvrtek;
	  /// <summary>
	  /// 	<para>Hodnotu pridelene HodnoteId:     AtributKodDB     </para><para>Hodnotu pridelene HodnoteSeskupeni:     AtributSeskupeni     </para>
	  /// </summary>
	  public bool Ctvrtek { get { return ctvrtek; } set
    {
      if (ctvrtek == value)
        return;
      ctvrtek = value;
      PropertyChanged("Ctvrtek");
    }}

    private bool patek;
	  /// <summary>
	  /// 	<para>Hodnotu pridelene HodnoteId:     AtributKodDB     </para><para>Hodnotu pridelene HodnoteSeskupeni:     AtributSeskupeni     </para>
	  /// </summary>
	  public bool Patek { get { return patek; } set
    {
      if (patek == value)
        return;
      patek = value;
      PropertyChanged("Patek");
    }}

    private bool sobota;
	  /// <summary>
	  /// 	<para>Hodnotu pridelene HodnoteId:     AtributKodDB     </para><para>Hodnotu pridelene HodnoteSeskupeni:     AtributSeskupeni     </para>
	  /// </summary>
	  public bool Sobota { get { return sobota; } set
    {
      if (sobota == value)
        return;
      sobota = value;
      PropertyChanged("Sobota");
    }}

    private bool nedele;
	  /// <summary>
	  /// 	<para>Hodnotu pridelene HodnoteId:     AtributKodDB     </para><para>Hodnotu pridelene HodnoteSeskupeni:     AtributSeskupeni     </para>
	  /// </summary>
	  public bool Nedele { get { return nedele; } set
    {
      if (nedele == value)
        return;
      nedele = value;
      PropertyChanged("Nedele");
    }}

    private bool svatek;
	  /// <summary>
	  /// 	<para>Hodnotu pridelene HodnoteId:     AtributKodDB     </para><para>Hodnotu pridelene HodnoteSeskupeni:     AtributSeskupeni     </para>
	  /// </summary>
	  public bool Svatek { get { return svatek; } set
    {
      if (svatek == value)
        return;
      svatek = value;
      PropertyChanged("Svatek");
    }}

    private bool s1;
	  /// <summary>
	  /// 	<para>Hodnotu pridelene HodnoteId:     AtributKodDB     </para><para>Hodnotu pridelene HodnoteSeskupeni:     AtributSeskupeni     </para>
	  /// </summary>
	  public bool S1 { get { return s1; } set
    {
      if (s1 == value)
        return;
      s1 = value;
      PropertyChanged("S1");
    }}

    private bool s2;
	  /// <summary>
	  /// 	<para>Hodnotu pridelene HodnoteId:     AtributKodDB     </para><para>Hodnotu pridelene HodnoteSeskupeni:     AtributSeskupeni     </para>
	  /// </summary>
	  public bool S2 { get { return s2; } set
    {
      if (s2 == value)
        return;
      s2 = value;
      PropertyChanged("S2");
    }}

    private bool s3;
	  /// <summary>
	  /// 	<para>Hodnotu pridelene HodnoteId:     AtributKodDB     </para><para>Hodnotu pridelene HodnoteSeskupeni:     AtributSeskupeni     </para>
	  /// </summary>
	  public bool S3 { get { return s3; } set
    {
      if (s3 == value)
        return;
      s3 = value;
      PropertyChanged("S3");
    }}
    #endregion

    /// <summary>
    /// Vrati hodnotu atributu zformátovanou pro hodnotu v DB (atribut 'MessengerDefiniceDenTyden')
    /// </summary>
    public string DbValue
    {
      get
      {
        // The order is fixed: Monday to Sunday, then holiday, then S1, S2, S3. For example,
        // weekdays only gives "11111000000".
        string result = string.Empty;
        result += GetStringValue(Pondeli);
        result += GetStringValue(Utery);
        result += GetStringValue(Streda);
        result += GetStringValue(Ctvrtek);
        result += GetStringValue(Patek);
        result += GetStringValue(Sobota);
        result += GetStringValue(Nedele);
        result += GetStringValue(Svatek);
        result += GetStringValue(S1);
        result += GetStringValue(S2);
        result += GetStringValue(S3);
        return result;
      }
      set
      {
        // The expected length comes from the getter, so it is always 11.
        string currentDbValue = DbValue;

        if (value == currentDbValue) // No change
          return;

        // Throws on any length other than 11. An identical string returns before this check.
        if (value.Length != currentDbValue.Length)
          throw new Exception("Incorrect value of 'DbValue' property.");

        // Each day goes through its setter, so only the flags that change raise PropertyChanged.
        Pondeli = GetBoolValue(value.Substring(0, 1));
        Utery = GetBoolValue(value.Substring(1, 1));
        Streda = GetBoolValue(value.Substring(2, 1));
        Ctvrtek = GetBoolValue(value.Substring(3, 1));
        Patek = GetBoolValue(value.Substring(4, 1));
        Sobota = GetBoolValue(value.Substring(5, 1));
        Nedele = GetBoolValue(value.Substring(6, 1));
        Svatek = GetBoolValue(value.Substring(7, 1));
        S1 = GetBoolValue(value.Substring(8, 1));
        S2 = GetBoolValue(value.Substring(9, 1));
        S3 = GetBoolValue(value.Substring(10, 1));
      }
    }

    /// <summary>
    /// Kontroluje, jestli aktualni hodnota od defaultni lisi (MessengerDefiniceDenTyden)
    /// </summary>
    public bool DefaultValue
    {
      get
      {
        // True only when every flag is off.
        return this.DbValue == new MessengerDefiniceDenTyden().DbValue;
      }
    }

    #region Construktor

    /// <summary>
    /// Constructor that initializes value to default.
    /// </summary>
    public MessengerDefiniceDenTyden()
    {
      OnConstructor();
    }

    /// <summary>
    /// Constructor that initializes instance from value in DB. 
    /// </summary>
    public MessengerDefiniceDenTyden(string dbValue)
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
      // Only "0" reads as false. Any other single character reads as true.
      return !(stringValue == "0" || stringValue.Length != 1);
    }
    public void SetToDefault()
    {
      // Clears every flag through the DbValue setter, so only the flags that were on raise
      // PropertyChanged.
      DbValue = new MessengerDefiniceDenTyden().DbValue;
    }
  }
}
