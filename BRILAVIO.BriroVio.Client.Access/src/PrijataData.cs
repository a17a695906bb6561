/*
 * Stores one event received from a device: hardware structure, address point, communication line,
 * device manager, identifier, holder, report, direction, event code and text, zone and event time.
 * Every field comes from the single constructor. Only Identifikator and UdalostText have setters,
 * and neither raises PropertyChanged. The base record is created with Guid.Empty and an empty
 * string as the changer. GetDescription shows the change time rather than the event time.
 */
using System;

using BRILAVIO.BriroVio.Client.BaseObjects;
using BRILAVIO.BriroVio.Client.Global;

namespace BRILAVIO.BriroVio.Client.Access
{
  /// <summary>
  /// An event received from a device, of kind (int)KodAgenda.PrijataData. It is read-only apart from the
  /// identifier text and the event text.
  /// </summary>
  [Serializable]
  public class PrijataData : EditRecord
  {
    #region Variables

    private string hwStruktura;
    private string adresovyBod;
    private string komunikacniLinka;
    private string spravceZarizeni;
    private string identifikator;
    private string drzitel;
    private string hlaseni;
    private int smer;
    private int udalost;
    private string udalostText;
    private string zona;
    private DateTime casUdalosti;

    #endregion

    #region Contructors

    /// <summary>
    /// In the parameter list casUdalosti comes before udalostText, unlike the field order, so
    /// positional callers must follow this signature.
    /// </summary>
    public PrijataData(Guid id, DateTime casZmeny, bool history, string hwStruktura, string adresovyBod, 
      string komunikacniLinka, string spravceZarizeni, string identifikator, string drzitel, string hlaseni, 
      int smer, int udalost, DateTime casUdalosti, string udalostText, string zona)
      : base((int)KodAgenda.PrijataData, id, casZmeny, Guid.Empty, string.Empty, history)
    {
      this.hwStruktura = hwStruktura;
      this.adresovyBod = adresovyBod;
      this.komunikacniLinka = komunikacniLinka;
      this.spravceZarizeni = spravceZarizeni;
      this.identifikator = identifikator;
      this.drzitel = drzitel;
      this.hlaseni = hlaseni;
      this.smer = smer;
      this.udalost = udalost;
      this.casUdalosti = casUdalosti;
      this.udalostText = udalostText;
      this.zona = zona;
      OnConstructor();
    }

    #endregion

    #region Common properties

    /// <summary>
    /// HwStruktura is the only virtual property of this class.
    /// </summary>
    public virtual string HwStruktura { get { return hwStruktura; } }
    public string AdresovyBod { get { return adresovyBod; } }
    public string KomunikacniLinka { get { return komunikacniLinka; } }
    public string SpravceZarizeni { get { return spravceZarizeni; } }
    /// <summary>
    /// Writable, but it skips the PropertyChanged notification used by the setters in other record
    /// types.
    /// </summary>
    public string Identifikator { get { return identifikator; } set { identifikator = value; } }
    public string Drzitel { get { return drzitel; } }
    public string Hlaseni { get { return hlaseni; } }
    public int Smer { get { return smer; } }
    public int Udalost { get { return udalost; } }
    public string UdalostText { get { return udalostText; } set { udalostText = value; } }
    public DateTime CasUdalosti { get { return casUdalosti; } }
    public string Zona { get { return zona; } }
    
    #endregion
    #region Specific properties
    #endregion

    #region GetDescription

    /// <summary>
    /// Uses the base CasZmeny formatted for the current culture. SpecialDescription is not applied.
    /// </summary>
    public override string GetDescription()
    {
      return CasZmeny.ToString();
    }

    #endregion
  }
}
