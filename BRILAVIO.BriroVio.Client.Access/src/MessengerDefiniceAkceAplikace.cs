using System;

namespace BRILAVIO.BriroVio.Client.Access
{
  /// <summary>
  /// Settings for starting a program. Definice joins them with '|'.
  /// </summary>
  [Serializable]
  public class MessengerDefiniceAkceAplikace: Client.BaseObjects.BaseObject
  {
    #region Atributy
    private string cil;
	  /// <summary>
	  /// 	<para>Hodnotu pridelene HodnoteId:     AtributKodDB     </para><para>Hodnotu pridelene HodnoteSeskupeni:     AtributSeskupeni     </para>
	  /// </summary>
	  public string Cil { get { return cil; } set
    {
      if (cil == value)
        return;
      cil = value;
      PropertyChanged("Cil");
    }}

		private MessengerDefiniceAkceAplikaceSpustitV spustitV;
	  /// <summary>
	  /// 	<para>Hodnotu pridelene HodnoteId:     AtributKodDB     </para><para>Hodnotu pridelene HodnoteSeskupeni:     AtributSeskupeni     </para>
	  /// </summary>
		public MessengerDefiniceAkceAplikaceSpustitV SpustitV { get { return spustitV; } set
    {
      if (spustitV == value)
        return;
      spustitV = value;
      PropertyChanged("SpustitV");
    }}

    private string spustit;
	  /// <summary>
	  /// 	<para>Hodnotu pridelene HodnoteId:     AtributKodDB     </para><para>Hodnotu pridelene HodnoteSeskupeni:     AtributSeskupeni     </para>
	  /// </summary>
	  public string Spustit { get { return spustit; } set
    {
      if (spustit == value)
        return;
      spustit = value;
      PropertyChanged("Spustit");
    }}

    private string parametry;
	  /// <summary>
	  /// 	<para>Hodnotu pridelene HodnoteId:     AtributKodDB     </para><para>Hodnotu pridelene HodnoteSeskupeni:     AtributSeskupeni     </para>
	  /// </summary>
	  public string Parametry { get { return parametry; } set
    {
      if (parametry == value)
        return;
      parametry = value;
      PropertyChanged("Parametry");
    }}
    #endregion

    public bool Valid
    {
      // Only Spustit is required. Cil and Parametry may stay empty.
      get { return !string.IsNullOrEmpty(Spustit); }
    }

    public string Definice
    {
      get
      {
        string CilValue =       (Cil == null ? string.Empty : Cil);
        // The enum is written as its number, not its name.
        string SpustitVValue =  ((int)SpustitV).ToString();
        string SpustitValue =   (Spustit == null ? string.Empty : Spustit);
        string ParametryValue = (Parametry == null ? string.Empty : Parametry);
        // Null parts become empty strings, so there are always four fields. For example, with only
        // Spustit set, the output is "|0|x|". A '|' inside a value is not escaped.
        return string.Format("{0}|{1}|{2}|{3}", CilValue, SpustitVValue, SpustitValue, ParametryValue);
      }
    }

    #region Construktor

    public MessengerDefiniceAkceAplikace()
    {
      OnConstructor();
    }

    #endregion construktor
	}
}
