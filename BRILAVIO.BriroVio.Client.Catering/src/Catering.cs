/*
 * Defines the serializable client-side records for catering: dishes, dish groups, meal types,
 * serving points and their places, plus category-level records for prices, contributions and
 * parameter lists. Classes built on EditRecord pass a fixed number and the id to the base
 * constructor and then call OnConstructor. Classes built on BaseObject write their id field
 * directly, call SetChangedFalse and then OnConstructor. Most settable properties follow one
 * pattern: compare with the stored value and, only when it differs, store it and call
 * PropertyChanged with a name string. Records refer to each other through object references and
 * lists, and no code here keeps those links in step in both directions.
 */
using System;
using System.Collections.Generic;
using System.Data.SqlClient;
using System.Data.Common;
using BRILAVIO.BriroVio.Client.Global;
using BRILAVIO.BriroVio.Client.BaseObjects;
using BRILAVIO.BriroVio.Client.Catering.Data.ClassesClient;

namespace BRILAVIO.BriroVio.Client.Catering
{
    #region Objekty
    #region Pokrm
    /// <summary>
    /// Dish record. It holds both a price id (ID_Cena) and a linked CenaStrukturovana object in
    /// separate fields, and setting one does not update the other.
    /// </summary>
    [Serializable]
    public class Pokrm : EditRecord
    {
        private Guid id_Cena;

        public Guid ID_Cena
        {
            get { return id_Cena; }
            set
            {
                // Guid compares by value, so assigning the id it already has is a no-op and raises
                // no notification.
                if (id_Cena != value)
                {
                    id_Cena = value;
                    PropertyChanged("ID_Cena");
                }
            }
        }
        private string nazev;
        private decimal? kjNaPorci;
        private string upresneniNazvu;
        private int druhPokrmu;
        /// <summary>
        /// Stav starts as true for every new instance until a load or a caller sets it otherwise.
        /// </summary>
        private bool stav=true;
        private string poznamka;
        private CenaStrukturovana dpCateringCenaStrukturovana;

        /// <summary>
        /// Both constructors pass 33 and the id to EditRecord and then call OnConstructor. The
        /// longer one also hands the change time, the changer's id and name, and the history flag
        /// to the base.
        /// </summary>
        public Pokrm(Guid id)
            : base(33, id)
        {
            OnConstructor();
        }

        public Pokrm(Guid id, DateTime casZmeny, Guid idZmenil, string zmenil, bool history)
            : base(33, id, casZmeny, idZmenil, zmenil, history)
        {
            OnConstructor();
        }

        public virtual string Nazev
        {
            get { return nazev; }
            set
            {
                // Strings compare by value with ordinal rules, so an equal string in a new
                // instance raises nothing, while null versus an empty string counts as a change.
                if (nazev != value)
                {
                    nazev = value;
                    PropertyChanged("Nazev");
                }
            }
        }

        public virtual decimal? KjNaPorci
        {
            get { return kjNaPorci; }
            set
            {
                // This uses lifted comparison on decimal?, so going from null to 0 counts as a
                // change and raises KjNaPorci, while null to null does not. Decimal equality also
                // ignores scale, so 1.5 replaced by 1.50 raises nothing.
                if (kjNaPorci != value)
                {
                    kjNaPorci = value;
                    PropertyChanged("KjNaPorci");
                }
            }
        }

        public virtual string UpresneniNazvu
        {
            get { return upresneniNazvu; }
            set
            {
                if (upresneniNazvu != value)
                {
                    upresneniNazvu = value;
                    PropertyChanged("UpresneniNazvu");
                }
            }
        }

        public virtual int DruhPokrmu
        {
            get { return druhPokrmu; }
            set
            {
                if (druhPokrmu != value)
                {
                    druhPokrmu = value;
                    PropertyChanged("DruhPokrmu");
                }
            }
        }

        public virtual bool Stav
        {
            get { return stav; }
            set
            {
                if (stav != value)
                {
                    stav = value;
                    PropertyChanged("Stav");
                }
            }
        }

        public virtual string Poznamka
        {
            get { return poznamka; }
            set
            {
                if (poznamka != value)
                {
                    poznamka = value;
                    PropertyChanged("Poznamka");
                }
            }
        }

        public virtual CenaStrukturovana DpCateringCenaStrukturovana
        {
            get { return dpCateringCenaStrukturovana; }
            set
            {
                // This is a reference-type comparison. Unless CenaStrukturovana defines its own
                // equality operator, a different instance with equal content still counts as a
                // change, and edits made inside the current instance raise nothing here.
                if (dpCateringCenaStrukturovana != value)
                {
                    dpCateringCenaStrukturovana = value;
                    PropertyChanged("DpCateringCenaStrukturovana");
                }
            }
        }


        public override string GetDescription()
        {
            // string.Format turns a null Nazev into an empty string, so SpecialDescription
            // receives an empty string rather than null.
            string spojeni = string.Format("{0}", this.Nazev);
            return SpecialDescription(spojeni);
        }
    }
    #endregion Pokrm

    #region PrispevekStrukturovany
    /// <summary>
    /// Strukturovana cost trida ( standartně vyuzivana na formularich
    /// </summary>
    [Serializable]
    public class PrispevekStrukturovany : BaseObject
    {
        private Guid idRecord; //sql identity
        private decimal prispCelkemCastka; //celkem
        /// <summary>
        /// The amount and percentage of each pair are stored independently and neither is derived
        /// from the other. A caller that changes PrispCelkemCastka must also set PrispCelkemProc if
        /// the two have to agree.
        /// </summary>
        private decimal prispCelkemProc;
        private decimal prispFKSPCastka; // fksp
        private decimal prispFKSPProc;
        private bool isUse;

        public Guid IdRecord
        {
            get { return idRecord; }
            set
            {
                if (idRecord == value)
                {
                    return;
                }
                idRecord = value;
                // The notification name is Id_PrispevekStrukturovany rather than IdRecord, so a
                // listener that filters by property name must match this string.
                base.PropertyChanged("Id_PrispevekStrukturovany");
            }
        }

        public decimal PrispCelkemCastka
        {
            get { return prispCelkemCastka; }
            set
            {
                // Decimal equality ignores scale, so replacing 10.0 with 10.00 counts as no change
                // and the stored value keeps the old scale.
                if (prispCelkemCastka == value)
                {
                    return;
                }
                prispCelkemCastka = value;
                base.PropertyChanged("PrispCelkemCastka");
            }
        }

        public decimal PrispCelkemProc
        {
            get { return prispCelkemProc; }
            set
            {
                if (prispCelkemProc == value)
                {
                    return;
                }
                prispCelkemProc = value;
                base.PropertyChanged("PrispCelkemProc");
            }
        }

        public decimal PrispFKSPCastka
        {
            get { return prispFKSPCastka; }
            set
            {
                if (prispFKSPCastka == value)
                {
                    return;
                }
                prispFKSPCastka = value;
                base.PropertyChanged("PrispFKSPCastka");
            }
        }

        public decimal PrispFKSPProc
        {
            get { return prispFKSPProc; }
            set
            {
                if (prispFKSPProc == value)
                {
                    return;
                }
                prispFKSPProc = value;
                base.PropertyChanged("PrispFKSPProc");
            }
        }

        public bool IsUse
        {
            get { return isUse; }
            set
            {
                if (isUse == value)
                {
                    return;
                }
                isUse = value;
                base.PropertyChanged("IsUse");
            }
        }

        public PrispevekStrukturovany(Guid idRecord)
        {
            // The id goes straight into the field, skipping the IdRecord setter, so construction
            // raises no Id_PrispevekStrukturovany notification before SetChangedFalse and
            // OnConstructor run.
            this.idRecord = idRecord;
            SetChangedFalse(); //nastaveni priznaku atributy nezmeneny
            OnConstructor();
        }
    }
    #endregion PrispevekStrukturovany

    #region SeznamParametruKategorie
    /// <summary>
    /// třída slouží k načítání a ukládání seznamu parametrů kategorie
    /// </summary>
    [Serializable]
    public class SeznamParmetruKategorie : BaseObject
    {
        private Guid idRecord;
        private EZpusobVypoctuCeny zdrojCenyJidla; //1
        private EZdrojPrispevku zdrojPrispevku; //2
        private decimal koeficientPorce; //4
        private decimal minZustatekKonta; //5
        private decimal zaokrDesMist; // 6
        private EZpusobPlatby zpusobPlatby; //7
        private decimal zustatekProHlaseni;
        private EDruhKonta druhKonta; //9
        private decimal sazbaDPH; //10
        private bool zakazRuseniObj; //11
        private int maxPorciJidla; //12
        private EZpusobUctovani zpusobUctovani; //13
        private int limitDotaciDenDruh; //14
        private int limitDotaciRok; //15
        private List<DruhJidlaKategorie> colDruhJidlaKategorie; //17
        private List<Vydejna> colVydejna;
        private Vydejna vychoziVydejna;
        private DateTime platnostOd;
        private bool povolenoAutObj;
        /// <summary>
        /// Each enum setting has a matching display text field with the suffix Text. The two are
        /// stored and notified separately, so changing an enum leaves its text untouched until the
        /// caller sets that too.
        /// </summary>
        private string zdrojCenyJidlaText;
        private string zdrojPrispevkuText;
        private string zpusobUctovaniText;
        private string zpusobPlatbyText;
        private string druhKontaText;
        private bool isDelete;
        private Kategorie parentRec;

        /// <summary>
        /// This is a plain setter with no equality check and no PropertyChanged, so reassigning the
        /// parent category is not reported as a change to this object.
        /// </summary>
        public Kategorie Parent
        {
            get { return parentRec; }
            set { parentRec = value; }
        }

        public Guid IdRecord
        {
            get { return idRecord; }
            set
            {
                if (idRecord == value)
                {
                    return;
                }
                idRecord = value;
                // This raises Id_SeznamParametruKategorie rather than IdRecord, so listeners must
                // match that exact string.
                base.PropertyChanged("Id_SeznamParametruKategorie");
            }
        }

        public EZpusobVypoctuCeny ZdrojCenyJidla
        {
            get { return zdrojCenyJidla; }
            set
            {
                if (zdrojCenyJidla == value)
                {
                    return;
                }
                zdrojCenyJidla = value;
                base.PropertyChanged("ZdrojCenyJidla");
            }
        }

        public string ZdrojCenyJidlaText
        {
            get { return zdrojCenyJidlaText; }
            set
            {
                if (zdrojCenyJidlaText == value)
                {
                    return;
                }
                zdrojCenyJidlaText = value;
                base.PropertyChanged("ZdrojCenyJidlaText");
            }
        }

        public EZdrojPrispevku ZdrojPrispevku
        {
            get { return zdrojPrispevku; }
            set
            {
                if (zdrojPrispevku == value)
                {
                    return;
                }
                zdrojPrispevku = value;
                base.PropertyChanged("ZdrojPrispevku");
            }
        }

        public string ZdrojPrispevkuText
        {
            get { return zdrojPrispevkuText; }
            set
            {
                if (zdrojPrispevkuText == value)
                {
                    return;
                }
                zdrojPrispevkuText = value;
                base.PropertyChanged("ZdrojPrispevkuText");
            }
        }

        public decimal KoeficientPorce
        {
            get { return koeficientPorce; }
            set
            {
                if (koeficientPorce == value)
                {
                    return;
                }
                koeficientPorce = value;
                base.PropertyChanged("KoeficientPorce");
            }
        }

        public decimal MinZustatekKonta
        {
            get { return minZustatekKonta; }
            set
            {
                if (minZustatekKonta == value)
                {
                    return;
                }
                minZustatekKonta = value;
                base.PropertyChanged("MinZustatekKonta");
            }
        }

        public decimal ZaokrDesMist
        {
            get { return zaokrDesMist; }
            set
            {
                if (zaokrDesMist == value)
                {
                    return;
                }
                zaokrDesMist = value;
                base.PropertyChanged("ZaokrDesMist");
            }
        }

        public EZpusobPlatby ZpusobPlatby
        {
            get { return zpusobPlatby; }
            set
            {
                if (zpusobPlatby == value)
                {
                    return;
                }
                zpusobPlatby = value;
                base.PropertyChanged("ZpusobPlatby");
            }
        }

        public string ZpusobPlatbyText
        {
            get { return zpusobPlatbyText; }
            set
            {
                if (zpusobPlatbyText == value)
                {
                    return;
                }
                zpusobPlatbyText = value;
                base.PropertyChanged("ZpusobPlatbyText");
            }
        }

        public decimal ZustatekProHlaseni
        {
            get { return zustatekProHlaseni; }
            set
            {
                if (zustatekProHlaseni == value)
                {
                    return;
                }
                zustatekProHlaseni = value;
                base.PropertyChanged("ZustatekProHlaseni");
            }
        }

        public EDruhKonta DruhKonta
        {
            get { return druhKonta; }
            set
            {
                if (druhKonta == value)
                {
                    return;
                }
                druhKonta = value;
                base.PropertyChanged("DruhKonta");
            }
        }

        public string DruhKontaText
        {
            get { return druhKontaText; }
            set
            {
                if (druhKontaText == value)
                {
                    return;
                }
                druhKontaText = value;
                base.PropertyChanged("DruhKontaText");
            }
        }

        public decimal SazbaDPH
        {
            get { return sazbaDPH; }
            set
            {
                if (sazbaDPH == value)
                {
                    return;
                }
                sazbaDPH = value;
                base.PropertyChanged("SazbaDPH");
            }
        }

        public bool ZakazRuseniObj
        {
            get { return zakazRuseniObj; }
            set
            {
                if (zakazRuseniObj == value)
                {
                    return;
                }
                zakazRuseniObj = value;
                base.PropertyChanged("ZakazRuseniObj");
            }
        }

        public bool PovolenoAutObj
        {
            get { return povolenoAutObj; }
            set
            {
                if (povolenoAutObj == value)
                {
                    return;
                }
                povolenoAutObj = value;
                base.PropertyChanged("PovolenoAutObj");
            }
        }

        public int MaxPorciJidla
        {
            get { return maxPorciJidla; }
            set
            {
                if (maxPorciJidla == value)
                {
                    return;
                }
                maxPorciJidla = value;
                base.PropertyChanged("MaxPorciJidla");
            }
        }

        public EZpusobUctovani ZpusobUctovani
        {
            get { return zpusobUctovani; }
            set
            {
                if (zpusobUctovani == value)
                {
                    return;
                }
                zpusobUctovani = value;
                base.PropertyChanged("ZpusobUctovani");
            }
        }

        public string ZpusobUctovaniText
        {
            get { return zpusobUctovaniText; }
            set
            {
                if (zpusobUctovaniText == value)
                {
                    return;
                }
                zpusobUctovaniText = value;
                base.PropertyChanged("ZpusobUctovaniText");
            }
        }

        public int LimitDotaciDenDruh
        {
            get { return limitDotaciDenDruh; }
            set
            {
                if (limitDotaciDenDruh == value)
                {
                    return;
                }
                limitDotaciDenDruh = value;
                base.PropertyChanged("LimitDotaciDenDruh");
            }
        }

        public int LimitDotaciRok
        {
            get { return limitDotaciRok; }
            set
            {
                if (limitDotaciRok == value)
                {
                    return;
                }
                limitDotaciRok = value;
                base.PropertyChanged("LimitDotaciRok");
            }
        }

        /// <summary>
        /// Only the list reference is compared, not its contents. Adding or removing items in the
        /// current list raises nothing; only assigning a different List instance raises
        /// ColDruhJidlaKategorie.
        /// </summary>
        public List<DruhJidlaKategorie> ColDruhJidlaKategorie
        {
            get { return colDruhJidlaKategorie; }
            set
            {
                if (colDruhJidlaKategorie == value)
                {
                    return;
                }
                colDruhJidlaKategorie = value;
                base.PropertyChanged("ColDruhJidlaKategorie");
            }
        }

        /// <summary>
        /// As with ColDruhJidlaKategorie, edits inside the list are not reported here; only a new
        /// list instance is.
        /// </summary>
        public List<Vydejna> ColVydejna
        {
            get { return colVydejna; }
            set
            {
                if (colVydejna == value)
                {
                    return;
                }
                colVydejna = value;
                base.PropertyChanged("ColVydejna");
            }
        }

        /// <summary>
        /// VychoziVydejna is a separate reference. No code here checks that it is one of the items
        /// in ColVydejna, or that its own Vychozi flag is true.
        /// </summary>
        public Vydejna VychoziVydejna
        {
            get { return vychoziVydejna; }
            set
            {
                if (vychoziVydejna == value)
                {
                    return;
                }
                vychoziVydejna = value;
                base.PropertyChanged("VychoziVydejna");
            }
        }

        public DateTime PlatnostOd
        {
            get { return platnostOd; }
            set
            {
                // DateTime equality compares ticks only and ignores Kind, so a value with the same
                // ticks but a different Kind raises no PlatnostOd notification.
                if (platnostOd == value)
                {
                    return;
                }
                platnostOd = value;
                base.PropertyChanged("PlatnostOd");
            }
        }

        /// <summary>
        /// This only stores the flag and raises ISDelete under that spelling; nothing in this class
        /// removes the entry from any list.
        /// </summary>
        public bool ISDelete
        {
            get { return isDelete; }
            set
            {
                if (isDelete == value)
                {
                    return;
                }
                isDelete = value;
                base.PropertyChanged("ISDelete");
            }
        }

        public SeznamParmetruKategorie(Guid idRecord)
        {
            // Neither list is created here, so ColDruhJidlaKategorie and ColVydejna stay null
            // until assigned, and callers must check before enumerating them. The id skips its
            // setter for the same reason as in PrispevekStrukturovany.
            this.idRecord = idRecord;
            SetChangedFalse(); //nastaveni priznaku atributy nezmeneny
            OnConstructor();
        }
    }
    #endregion SeznamParametruKategorie

    #region SkupinaPokrmu
    /// <summary>
    /// Dish group record, built on EditRecord with 31 passed to the base constructor. Its Polozky
    /// list is an auto-property, so unlike the other members it starts null and raises no
    /// PropertyChanged when replaced.
    /// </summary>
    [Serializable]
    public class SkupinaPokrmu : EditRecord
    {
        private string nazev;
        private string popis;
        private bool stav=true;
        private string poznamka;

        public SkupinaPokrmu(Guid id)
            : base(31, id)
        {
            OnConstructor();
        }

        public SkupinaPokrmu(Guid id, DateTime casZmeny, Guid idZmenil, string zmenil, bool history)
            : base(31, id, casZmeny, idZmenil, zmenil, history)
        {
            OnConstructor();
        }

        public virtual string Nazev
        {
            get { return nazev; }
            set
            {
                if (nazev != value)
                {
                    nazev = value;
                    PropertyChanged("Nazev");
                }
            }
        }

        public virtual string Popis
        {
            get { return popis; }
            set
            {
                // Ordinal string comparison again: null and an empty string differ, so clearing a
                // null description to an empty string raises Popis.
                if (popis != value)
                {
                    popis = value;
                    PropertyChanged("Popis");
                }
            }
        }
        public virtual bool Stav
        {
            get { return stav; }
            set
            {
                if (stav != value)
                {
                    stav = value;
                    PropertyChanged("Stav");
                }
            }
        }

        public virtual string Poznamka
        {
            get { return poznamka; }
            set
            {
                if (poznamka != value)
                {
                    poznamka = value;
                    PropertyChanged("Poznamka");
                }
            }
        }

        /// <summary>
        /// Pokrmy skupiny (načítá je serverový balík skupiny).
        /// </summary>
        public List<Pokrm> Polozky { get; set; }

        /// <summary>
        /// The description uses Nazev only; Popis and Poznamka are not included.
        /// </summary>
        public override string GetDescription()
        {
            string spojeni = string.Format("{0}", this.Nazev);
            return SpecialDescription(spojeni);
        }
    }
    #endregion SkupinaPokrmu

    #region TypJidla
    /// <summary>
    /// Meal type record (35 passed to the base) that, like Pokrm, carries both an ID_Cena and a
    /// linked CenaStrukturovana, plus a linked DruhJidla. None of these links update each other.
    /// </summary>
    [Serializable]
    public class TypJidla : EditRecord
    {
        private Guid id_Cena;

        public Guid ID_Cena
        {
            get { return id_Cena; }
            set
            {
                if (id_Cena != value)
                {
                    id_Cena = value;
                    PropertyChanged("ID_Cena");
                }
            }
        }
        private string kod;
        private string popis;
        private DruhJidla dpDruhJidla;
        private bool stav=true;
        private string poznamka;
        private CenaStrukturovana dpCateringCenaStrukturovana;

        public TypJidla(Guid id)
            : base(35, id)
        {
            OnConstructor();
        }

        public TypJidla(Guid id, DateTime casZmeny, Guid idZmenil, string zmenil, bool history)
            : base(35, id, casZmeny, idZmenil, zmenil, history)
        {
            OnConstructor();
        }

        public virtual string Kod
        {
            get { return kod; }
            set
            {
                if (kod != value)
                {
                    kod = value;
                    PropertyChanged("Kod");
                }
            }
        }

        public virtual string Popis
        {
            get { return popis; }
            set
            {
                if (popis != value)
                {
                    popis = value;
                    PropertyChanged("Popis");
                }
            }
        }

        public virtual DruhJidla DpDruhJidla
        {
            get { return dpDruhJidla; }
            set
            {
                // DruhJidla is compared as a reference, so swapping in another instance
                // representing the same row still raises DpDruhJidla.
                if (dpDruhJidla != value)
                {
                    dpDruhJidla = value;
                    PropertyChanged("DpDruhJidla");
                }
            }
        }

        public virtual bool Stav
        {
            get { return stav; }
            set
            {
                if (stav != value)
                {
                    stav = value;
                    PropertyChanged("Stav");
                }
            }
        }

        public virtual string Poznamka
        {
            get { return poznamka; }
            set
            {
                if (poznamka != value)
                {
                    poznamka = value;
                    PropertyChanged("Poznamka");
                }
            }
        }

        public virtual CenaStrukturovana DpCateringCenaStrukturovana
        {
            get { return dpCateringCenaStrukturovana; }
            set
            {
                if (dpCateringCenaStrukturovana != value)
                {
                    dpCateringCenaStrukturovana = value;
                    PropertyChanged("DpCateringCenaStrukturovana");
                }
            }
        }


        public override string GetDescription()
        {
            // Joins Kod and Popis with a single space, e.g. Kod A1 and Popis Lunch give "A1
            // Lunch". A null Popis leaves a trailing space, "A1 ", and both null give a lone
            // space.
            string spojeni = string.Format("{0} {1}", this.Kod, this.Popis);
            return SpecialDescription(spojeni);
        }
    }
    #endregion TypJidla

    #region TypJidlaKategorie
    /// <summary>
    /// Links a TypJidla to a category together with its own price and contribution objects and two
    /// flags. The read-only string properties further down format figures taken from those two
    /// objects.
    /// </summary>
    [Serializable]
    public class TypJidlaKategorie : BaseObject
    {
        private Guid idRecord;
        private TypJidla typJidla;
        private CenaStrukturovana cena;
        private PrispevekStrukturovany prispevek;
        private bool prispevekJeNaCeleMenu;
        private bool objNaVydeji;
        private bool isDelete;

        public Guid IdRecord
        {
            get { return idRecord; }
            set
            {
                if (idRecord == value)
                {
                    return;
                }
                idRecord = value;
                // The notification name is Id_TypJidlaKategorie, not IdRecord.
                base.PropertyChanged("Id_TypJidlaKategorie");
            }
        }

        public TypJidla TypJidla
        {
            get { return typJidla; }
            set
            {
                if (typJidla == value)
                {
                    return;
                }
                typJidla = value;
                base.PropertyChanged("TypJidla");
            }
        }

        public CenaStrukturovana Cena
        {
            get { return cena; }
            set
            {
                // Only Cena is notified here. The derived PlnaCena, ZakladDPH, Potraviny, Rezie,
                // SazbaDPH and CenaPrispevkyDPH raise no notification under their own names when
                // the price object is replaced or edited.
                if (cena == value)
                {
                    return;
                }
                cena = value;
                base.PropertyChanged("Cena");
            }
        }

        public PrispevekStrukturovany Prispevek
        {
            get { return prispevek; }
            set
            {
                // Only Prispevek is notified. Prispevky, PrispevkyProc and CenaPrispevkyDPH read
                // from it but raise nothing under their own names.
                if (prispevek == value)
                {
                    return;
                }
                prispevek = value;
                base.PropertyChanged("Prispevek");
            }
        }

        public bool PrispevekJeNaCeleMenu
        {
            get { return prispevekJeNaCeleMenu; }
            set
            {
                if (prispevekJeNaCeleMenu == value)
                {
                    return;
                }
                prispevekJeNaCeleMenu = value;
                base.PropertyChanged("PrispevekJeNaCeleMenu");
            }
        }

        public bool ObjNaVydeji
        {
            get { return objNaVydeji; }
            set
            {
                if (objNaVydeji == value)
                {
                    return;
                }
                objNaVydeji = value;
                base.PropertyChanged("ObjNaVydeji");
            }
        }

        public bool ISDelete
        {
            get { return isDelete; }
            set
            {
                if (isDelete == value)
                {
                    return;
                }
                isDelete = value;
                base.PropertyChanged("ISDelete");
            }
        }
        #region properties které nemaí na servaru
        /// <summary>
        /// Each derived property returns null when its source object is missing. Otherwise it calls
        /// ToString without a format or culture, so the text follows the current thread culture.
        /// </summary>
        public string PlnaCena
        {
            get
            {

                if (cena != null)
                {
                    return cena.PlnaCena.ToString();
                }
                return null;

            }
        }

        public string ZakladDPH
        {
            get
            {
                if (cena != null)
                {
                    return cena.ZakladDPH.ToString();
                }
                return null;

            }
        }

        public string Potraviny
        {
            get
            {
                if (cena != null)
                {
                    return cena.CastkaPotraviny.ToString();
                }
                return null;
            }
        }

        public string Rezie
        {
            get
            {
                if (cena != null)
                {
                    // The two overhead parts are added before formatting, so a single combined
                    // figure is shown, e.g. 4 and 1.5 give 5.5.
                    return (cena.CastkaRezie1 + cena.CastkaRezie2).ToString();
                }
                return null;
            }
        }

        public string SazbaDPH
        {
            get
            {
                if (cena != null)
                {
                    return cena.SazbaDPH.ToString();
                }
                return null;
            }
        }

        public string Prispevky
        {
            get
            {
                if (prispevek != null)
                {
                    return prispevek.PrispCelkemCastka.ToString();
                }
                return null;
            }
        }

        public string PrispevkyProc
        {
            get
            {
                if (prispevek != null)
                {
                    return prispevek.PrispCelkemProc.ToString();
                }
                return null;
            }
        }

        /// <summary>
        /// Unlike the other derived properties, this one never returns null. It starts at 0, takes
        /// the full price if Cena exists, then subtracts the total contribution if Prispevek
        /// exists. For example, PlnaCena 80 and PrispCelkemCastka 25 give 55; no Cena with a
        /// contribution of 25 gives -25; neither object gives 0.
        /// </summary>
        public string CenaPrispevkyDPH
        {
            get
            {
                decimal result = 0;
                if (cena != null)
                {
                    result = cena.PlnaCena;
                }
                if (prispevek != null)
                {
                    result = result - prispevek.PrispCelkemCastka;
                }

                return result.ToString();
            }

        }


        #endregion

        public TypJidlaKategorie(Guid idRecord)
        {
            // Cena and Prispevek start null, so every derived property returns null, and
            // CenaPrispevkyDPH returns 0, until both are assigned.
            this.idRecord = idRecord;
            SetChangedFalse(); //nastaveni priznaku atributy nezmeneny
            OnConstructor();
        }

    }
    #endregion TypJidlaKategorie

    /// <summary>
    /// Serving point record (34 passed to the base) with a default flag and a list of its
    /// VydejniMisto places. The list is not created here and starts null.
    /// </summary>
    [Serializable]
    public class Vydejna : EditRecord
    {

        private bool vychozi;

        public bool Vychozi
        {
            get { return vychozi; }
            set
            {
                // Vychozi is independent on each instance. Setting it here does not clear it on
                // other Vydejna objects, so more than one can be true at once.
                if (vychozi != value)
                {
                    vychozi = value;
                    PropertyChanged("Vychozi");
                }
            }
        }

        private List<VydejniMisto> listVydejniMisto;

        public List<VydejniMisto> ListVydejniMisto
        {
            get { return listVydejniMisto; }
            set
            {
                // Only a different list instance is reported; adding places to the current list
                // raises nothing.
                if (listVydejniMisto != value)
                {
                    listVydejniMisto = value;
                    PropertyChanged("ListVydejniMisto");
                }
            }
        }
        private string nazev;
        private string kod;
        private bool stav=true;
        private string poznamka;

        public Vydejna(Guid id)
            : base(34, id)
        {
            OnConstructor();
        }

        public Vydejna(Guid id, DateTime casZmeny, Guid idZmenil, string zmenil, bool history)
            : base(34, id, casZmeny, idZmenil, zmenil, history)
        {
            OnConstructor();
        }

        public virtual string Nazev
        {
            get { return nazev; }
            set
            {
                if (nazev != value)
                {
                    nazev = value;
                    PropertyChanged("Nazev");
                }
            }
        }

        public virtual string Kod
        {
            get { return kod; }
            set
            {
                if (kod != value)
                {
                    kod = value;
                    PropertyChanged("Kod");
                }
            }
        }

        public virtual bool Stav
        {
            get { return stav; }
            set
            {
                if (stav != value)
                {
                    stav = value;
                    PropertyChanged("Stav");
                }
            }
        }

        public virtual string Poznamka
        {
            get { return poznamka; }
            set
            {
                if (poznamka != value)
                {
                    poznamka = value;
                    PropertyChanged("Poznamka");
                }
            }
        }

        public override string GetDescription()
        {
            string spojeni = string.Format("{0}", this.Nazev);
            return SpecialDescription(spojeni);
        }
    }

    /// <summary>
    /// Place within a serving point (36 passed to the base). It refers back through DpVydejna,
    /// while Vydejna lists its places in ListVydejniMisto, and setting either side leaves the other
    /// unchanged.
    /// </summary>
    [Serializable]
    public class VydejniMisto : EditRecord
    {
        private string nazev;
        private string oznaceni;
        private Vydejna dpVydejna;
        private bool stav=true;
        private string poznamka;

        /// <summary>
        /// property KOD vydejny na kterem je misto umisteno pouziti pro zobrazeni ve comboboxu 
        /// bez navazani objektu vydejny tj. nacteni celeho objektu
        /// </summary>
        public string VydejnaKod
        {
            // When DpVydejna is not linked, the getter returns null.
            get { return dpVydejna != null ? dpVydejna.Kod : null; }
        }


        public VydejniMisto(Guid id)
            : base(36, id)
        {
            OnConstructor();
        }

        public VydejniMisto(Guid id, DateTime casZmeny, Guid idZmenil, string zmenil, bool history)
            : base(36, id, casZmeny, idZmenil, zmenil, history)
        {
            OnConstructor();
        }

        public virtual string Nazev
        {
            get { return nazev; }
            set
            {
                if (nazev != value)
                {
                    nazev = value;
                    PropertyChanged("Nazev");
                }
            }
        }

        public virtual string Oznaceni
        {
            get { return oznaceni; }
            set
            {
                if (oznaceni != value)
                {
                    oznaceni = value;
                    PropertyChanged("Oznaceni");
                }
            }
        }

        public virtual Vydejna DpVydejna
        {
            get { return dpVydejna; }
            set
            {
                // Only DpVydejna is notified. The derived VydejnaKod raises no notification of its
                // own when the linked serving point changes or its Kod is edited.
                if (dpVydejna != value)
                {
                    dpVydejna = value;
                    PropertyChanged("DpVydejna");
                }
            }
        }

        public virtual bool Stav
        {
            get { return stav; }
            set
            {
                if (stav != value)
                {
                    stav = value;
                    PropertyChanged("Stav");
                }
            }
        }

        public virtual string Poznamka
        {
            get { return poznamka; }
            set
            {
                if (poznamka != value)
                {
                    poznamka = value;
                    PropertyChanged("Poznamka");
                }
            }
        }

        public override string GetDescription()
        {
            // The description uses Nazev only, not Oznaceni or the serving point code.
            string spojeni = string.Format("{0}", this.Nazev);
            return SpecialDescription(spojeni);
        }
    }
    #endregion
}
