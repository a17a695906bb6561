/*
 * Client-side records for activities. Cinnost and its type CinnostTyp are EditRecords of agendas
 * 26 and 27, and their setters raise PropertyChanged only on a real change. CinnostObjekt and
 * ObjektCinnost are BaseObjects for the two sides of the link between an activity and an assigned
 * object. Each carries cancellation data (who, when, why), and editing that data sets Changed. A
 * Cinnost holds its CinnostTyp by reference, and ObjektCinnost reads its number and description
 * from its Cinnost on every read, so later edits to that Cinnost show through the link.
 */
using System;
using BRILAVIO.BriroVio.Client.BaseObjects;

namespace BRILAVIO.BriroVio.Client.Base
{
    /// <summary>
    /// Činnost (agenda 26); CinnostService ji plní ze sloupců Cislo, Popis, DatumOd, DatumDo, ID_CinnostTyp, Storno.
    /// </summary>
    [Serializable]
    public class Cinnost : EditRecord
    {
        /// <summary>
        /// Both constructors pass this to the EditRecord base, so every instance reports agenda 26.
        /// </summary>
        public const int AgendaId = 26;

        private string cislo;
        private string popis;
        private DateTime? datumOd;
        private DateTime? datumDo;
        private CinnostTyp typ;
        private bool storno;

        public Cinnost(Guid id) : base(AgendaId, id) { }

        public Cinnost(Guid id, DateTime casZmeny, Guid idZmenil, string zmenil, bool history)
            : base(AgendaId, id, casZmeny, idZmenil, zmenil, history) { }

        /// <summary>
        /// Each setter compares with != and raises PropertyChanged with the property name only when
        /// the value differs. For example, setting Storno = false when the field is already false
        /// raises nothing.
        /// </summary>
        public string Cislo { get { return cislo; } set { if (cislo != value) { cislo = value; PropertyChanged("Cislo"); } } }
        public string Popis { get { return popis; } set { if (popis != value) { popis = value; PropertyChanged("Popis"); } } }
        public DateTime? DatumOd { get { return datumOd; } set { if (datumOd != value) { datumOd = value; PropertyChanged("DatumOd"); } } }
        public DateTime? DatumDo { get { return datumDo; } set { if (datumDo != value) { datumDo = value; PropertyChanged("DatumDo"); } } }
        public CinnostTyp Typ { get { return typ; } set { if (typ != value) { typ = value; PropertyChanged("Typ"); } } }
        public bool Storno { get { return storno; } set { if (storno != value) { storno = value; PropertyChanged("Storno"); } } }

        public override string GetDescription()
        {
            // String.Format turns a null Cislo into an empty string, so SpecialDescription never
            // receives null.
            return SpecialDescription(String.Format("{0}", Cislo));
        }
    }

    /// <summary>
    /// Typ činnosti (agenda 27).
    /// </summary>
    [Serializable]
    public class CinnostTyp : EditRecord
    {
        public const int AgendaId = 27;

        private string nazev;
        private string popis, zkratka;
        /// <summary>
        /// These flags say whether a Cinnost of this type uses its dates. They are bool here, while
        /// the matching DatumOd and DatumDo on Cinnost are DateTime?.
        /// </summary>
        private bool datumOd, datumDo;

        public CinnostTyp(Guid id) : base(AgendaId, id) { }

        public CinnostTyp(Guid id, DateTime casZmeny, Guid idZmenil, string zmenil, bool history)
            : base(AgendaId, id, casZmeny, idZmenil, zmenil, history) { }

        public string Nazev { get { return nazev; } set { if (nazev != value) { nazev = value; PropertyChanged("Nazev"); } } }
        public string Popis { get { return popis; } set { if (popis != value) { popis = value; PropertyChanged("Popis"); } } }
        public string Zkratka { get { return zkratka; } set { if (zkratka != value) { zkratka = value; PropertyChanged("Zkratka"); } } }
        /// <summary>Činnost tohoto typu má datum od (webový editor je jinak nepovolí).</summary>
        public bool DatumOd { get { return datumOd; } set { if (datumOd != value) { datumOd = value; PropertyChanged("DatumOd"); } } }
        /// <summary>Činnost tohoto typu má datum do.</summary>
        public bool DatumDo { get { return datumDo; } set { if (datumDo != value) { datumDo = value; PropertyChanged("DatumDo"); } } }

        public override string GetDescription()
        {
            return SpecialDescription(String.Format("{0}", Nazev));
        }
    }

    /// <summary>
    /// Objekt (osoba, vozidlo, struktura) přiřazený k činnosti, se stornem (kdo, kdy, proč).
    /// </summary>
    [Serializable]
    public class CinnostObjekt : BaseObject
    {
        private string stornoDuvod;
        private DateTime? stornoCas;
        private Guid? idStornoval;

        public CinnostObjekt(EditRecord objekt)
            : this(objekt, null, null, null, null) { }

        /// <summary>
        /// The constructor writes the fields directly instead of going through the setters, so
        /// building an object does not set Changed. The one-argument constructor passes nulls,
        /// which gives a link with no cancellation data.
        /// </summary>
        public CinnostObjekt(EditRecord objekt, Guid? idStornoval, string stornoDuvod, DateTime? stornoCas, string stornoval)
        {
            OnConstructor();
            Objekt = objekt;
            this.idStornoval = idStornoval;
            this.stornoDuvod = stornoDuvod;
            this.stornoCas = stornoCas;
            Stornoval = stornoval;
        }

        public EditRecord Objekt { get; set; }
        /// <summary>
        /// Computed from Objekt on every read, so it follows later changes to the object and is
        /// null when no object is set.
        /// </summary>
        public string ObjektDescription { get { return Objekt == null ? null : Objekt.GetDescription(); } }
        /// <summary>
        /// Objekt and Stornoval are plain auto-properties and, unlike the three cancellation
        /// properties below, do not set Changed.
        /// </summary>
        public string Stornoval { get; set; }
        public Guid? IdStornoval { get { return idStornoval; } set { if (idStornoval != value) { idStornoval = value; Changed = true; } } }
        public DateTime? StornoCas { get { return stornoCas; } set { if (stornoCas != value) { stornoCas = value; Changed = true; } } }
        public string StornoDuvod { get { return stornoDuvod; } set { if (stornoDuvod != value) { stornoDuvod = value; Changed = true; } } }
    }

    /// <summary>
    /// Činnost, ke které je objekt (osoba, vozidlo, struktura) přiřazen, se stornem.
    /// </summary>
    [Serializable]
    public class ObjektCinnost : BaseObject
    {
        private string stornoDuvod;
        private DateTime? stornoCas;
        private Guid? idStornoval;

        public ObjektCinnost(Cinnost cinnost)
        {
            OnConstructor();
            Cinnost = cinnost;
        }

        public Cinnost Cinnost { get; set; }
        /// <summary>
        /// Reads Cinnost without a null check, so it needs a Cinnost to be set. CinnostCislo and
        /// CinnostPopis instead return null when there is none.
        /// </summary>
        public Guid IdCinnost { get { return Cinnost.IdRecord; } }
        public string CinnostCislo { get { return Cinnost == null ? null : Cinnost.Cislo; } }
        public string CinnostPopis { get { return Cinnost == null ? null : Cinnost.Popis; } }
        public string Stornoval { get; set; }
        /// <summary>
        /// Setting any of these three to a different value marks Changed. The constructor leaves
        /// all three null.
        /// </summary>
        public Guid? IdStornoval { get { return idStornoval; } set { if (idStornoval != value) { idStornoval = value; Changed = true; } } }
        public DateTime? StornoCas { get { return stornoCas; } set { if (stornoCas != value) { stornoCas = value; Changed = true; } } }
        public string StornoDuvod { get { return stornoDuvod; } set { if (stornoDuvod != value) { stornoDuvod = value; Changed = true; } } }
    }
}
