/*
 * Defines the person record Osoba (agenda 2) as an EditRecord holding personal, address and bank
 * fields plus a link to its OrganizacniStruktura node. It also defines the photo holders that
 * OsobaClient and VozidloClient both return. Osoba setters raise PropertyChanged only on a real
 * change, and the description is surname followed by given name. Fotografie carries the image
 * bytes and marks Changed when the array is replaced. FotografieId identifies a stored photo and
 * its update time without the bytes.
 */
using System;
using BRILAVIO.BriroVio.Client.BaseObjects;

namespace BRILAVIO.BriroVio.Client.Base
{
    /// <summary>
    /// Osoba (agenda 2); OsobaService ji plní ze sloupců stejných jmen.
    /// </summary>
    [Serializable]
    public class Osoba : EditRecord
    {
        public const int AgendaId = 2;

        /// <summary>
        /// The text fields are stored exactly as given, with no format checks in this class. This
        /// applies, for example, to PSC, RodneCislo and CisloUctu.
        /// </summary>
        private string osobniCislo, jmeno, prijmeni, prijmeniRodne, titulPred, titulZa, rodneCislo, pin;
        private string ulice, cisloPopisne, obec, psc, stat, cisloUctu, kodBanky, variabilniSymbol, specifickySymbol;
        private DateTime? datumNarozeni;
        private int pohlavi;
        /// <summary>
        /// Links the person into the OrganizacniStruktura tree.
        /// </summary>
        private OrganizacniStruktura organizacniStruktura;

        public Osoba(Guid id) : base(AgendaId, id) { }

        public Osoba(Guid id, DateTime casZmeny, Guid idZmenil, string zmenil, bool history)
            : base(AgendaId, id, casZmeny, idZmenil, zmenil, history) { }

        public string OsobniCislo { get { return osobniCislo; } set { if (osobniCislo != value) { osobniCislo = value; PropertyChanged("OsobniCislo"); } } }
        public string Jmeno { get { return jmeno; } set { if (jmeno != value) { jmeno = value; PropertyChanged("Jmeno"); } } }
        public string Prijmeni { get { return prijmeni; } set { if (prijmeni != value) { prijmeni = value; PropertyChanged("Prijmeni"); } } }
        public string PrijmeniRodne { get { return prijmeniRodne; } set { if (prijmeniRodne != value) { prijmeniRodne = value; PropertyChanged("PrijmeniRodne"); } } }
        public string TitulPred { get { return titulPred; } set { if (titulPred != value) { titulPred = value; PropertyChanged("TitulPred"); } } }
        public string TitulZa { get { return titulZa; } set { if (titulZa != value) { titulZa = value; PropertyChanged("TitulZa"); } } }
        public string RodneCislo { get { return rodneCislo; } set { if (rodneCislo != value) { rodneCislo = value; PropertyChanged("RodneCislo"); } } }
        public string PIN { get { return pin; } set { if (pin != value) { pin = value; PropertyChanged("PIN"); } } }
        public DateTime? DatumNarozeni { get { return datumNarozeni; } set { if (datumNarozeni != value) { datumNarozeni = value; PropertyChanged("DatumNarozeni"); } } }
        /// <summary>Hodnota OsobaPohlavi jako číslo (sloupec Pohlavi).</summary>
        public int Pohlavi { get { return pohlavi; } set { if (pohlavi != value) { pohlavi = value; PropertyChanged("Pohlavi"); } } }
        public string Ulice { get { return ulice; } set { if (ulice != value) { ulice = value; PropertyChanged("Ulice"); } } }
        public string CisloPopisne { get { return cisloPopisne; } set { if (cisloPopisne != value) { cisloPopisne = value; PropertyChanged("CisloPopisne"); } } }
        public string Obec { get { return obec; } set { if (obec != value) { obec = value; PropertyChanged("Obec"); } } }
        public string PSC { get { return psc; } set { if (psc != value) { psc = value; PropertyChanged("PSC"); } } }
        public string Stat { get { return stat; } set { if (stat != value) { stat = value; PropertyChanged("Stat"); } } }
        public string CisloUctu { get { return cisloUctu; } set { if (cisloUctu != value) { cisloUctu = value; PropertyChanged("CisloUctu"); } } }
        public string KodBanky { get { return kodBanky; } set { if (kodBanky != value) { kodBanky = value; PropertyChanged("KodBanky"); } } }
        public string VariabilniSymbol { get { return variabilniSymbol; } set { if (variabilniSymbol != value) { variabilniSymbol = value; PropertyChanged("VariabilniSymbol"); } } }
        public string SpecifickySymbol { get { return specifickySymbol; } set { if (specifickySymbol != value) { specifickySymbol = value; PropertyChanged("SpecifickySymbol"); } } }
        public OrganizacniStruktura OrganizacniStruktura { get { return organizacniStruktura; } set { if (organizacniStruktura != value) { organizacniStruktura = value; PropertyChanged("OrganizacniStruktura"); } } }

        public override string GetDescription()
        {
            // Produces "Prijmeni Jmeno". For example, surname "A" and given name "B" give "A B",
            // and a null given name gives "A " with a trailing space.
            return SpecialDescription(String.Format("{0} {1}", Prijmeni, Jmeno));
        }
    }

    /// <summary>
    /// Fotografie osoby nebo vozidla: obrázek a čas jeho poslední změny.
    /// </summary>
    [Serializable]
    public class Fotografie : BaseObject
    {
        private byte[] foto;

        public Fotografie()
        {
            OnConstructor();
        }

        /// <summary>
        /// For byte[], != is a reference comparison. Assigning a new array with identical bytes
        /// still marks Changed, while editing the existing array in place does not.
        /// </summary>
        public byte[] Foto { get { return foto; } set { if (foto != value) { foto = value; Changed = true; } } }
        /// <summary>
        /// A plain auto-property, so updating the time does not set Changed.
        /// </summary>
        public DateTime? CasAktualizace { get; set; }
    }

    /// <summary>
    /// Identifikace uložené fotografie bez obrázku (data se načtou zvlášť podle Id).
    /// </summary>
    [Serializable]
    public class FotografieId
    {
        public Guid? Id { get; set; }
        public DateTime? CasAktualizace { get; set; }
    }
}
