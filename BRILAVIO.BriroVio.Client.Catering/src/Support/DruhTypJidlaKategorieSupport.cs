/*
 * Holds one kind, type and category row together with its price and subsidy objects, for display,
 * serialization and a report. Identity, classification and flag setters compare with the stored
 * value and call the base PropertyChanged with the property name only when it differs. The report
 * text properties only store what callers set. The read-only properties build display strings on
 * each read from Cena, Prispevek and VychoziTyp. The Guid constructor writes the id field
 * directly, resets the change state and then calls OnConstructor, while the parameterless one
 * leaves every field at its default.
 */
using System;
using System.Data.SqlClient;
using System.Xml.Serialization;
using BRILAVIO.BriroVio.Client.BaseObjects;

namespace BRILAVIO.BriroVio.Client.Catering.Support
{
    /// <summary>
    /// doplňuje o další atributy pro DruhTypJidlaKategorieDS.KategoriePrispevku (je zde jenom pro serializační účely, nevím, proč to XmlSerializer serializuje takhle)
    /// </summary>
    public class DruhTypJidlaKategorieSupport : BaseObject
    {
        /// <summary>
        /// Written straight by the Guid constructor, which bypasses the IdRecord setter, so no
        /// change is raised for the initial id.
        /// </summary>
        private Guid idRecord;
        private Guid idParent;
        private string nazev;
        /// <summary>
        /// May stay null: PlnaCena, SazbaDPH and ZakladDPH then return null instead of text.
        /// </summary>
        private CenaStrukturovana cena;
        /// <summary>
        /// May stay null: Prispevky and PrispevkyProc then return null.
        /// </summary>
        private PrispevekStrukturovany prispevek;
        private bool prispevekProDoplnkyZvlast;
        /// <summary>
        /// A null value makes VychoziTypNazev null.
        /// </summary>
        private TypJidla vychoziTyp;
        private bool objNaVydeji;
        /// <summary>
        /// DruhJidlaPoradi reads PoradiDruhu from this without a null check.
        /// </summary>
        private DruhJidla druhJidla;
        private TypJidla typJidla;
        /// <summary>
        /// Its numeric value is the sort key DruhDoplnkuPoradi.
        /// </summary>
        private DruhPokrmuEnum druhDoplnku;
        /// <summary>
        /// Kept apart from druhDoplnku, and nothing here updates one when the other changes.
        /// </summary>
        private string druhDoplnkuText; 
        private bool prispevekJeNaCeleMenu;
        private bool checkBoxVychozi;
        private bool isDelete;


        //ReportDS
        private string cenaBezPrispevkuBezDPH;
        /// <summary>
        /// Report strings are filled by callers, and no other member in this class reads them.
        /// </summary>
        private string cenaPrispevkyDPH;
        private string cenaBezPrispevkuDPH;
        private string rezieText;
        private string potravinyText;
        private string sazbaDPHText;
        private string prispevekProDoplnkyZvlastText;

        public Guid IdRecord
        {
            get
            {
                return idRecord;
            }
            set
            {
                // Setters raise PropertyChanged only when the value really differs, so assigning
                // the same value leaves no change to track.
                if (idRecord != value)
                {
                    idRecord = value;
                    // The name passed must match the property name exactly, so renaming a property
                    // means changing its literal as well.
                    PropertyChanged("IdRecord");
                }
            }
        }

        public Guid IdParent
        {
            get
            {
                return idParent;
            }
            set
            {
                // Guid compares by value, so assigning an equal id raises nothing.
                if (idParent != value)
                {
                    idParent = value;
                    PropertyChanged("IdParent");
                }
            }
        }

        public string Nazev
        {
            get
            {
                return nazev;
            }
            set
            {
                // C# compares strings by content, so the same text raises nothing, but a change
                // from null to empty text or back does notify.
                if (nazev != value)
                {
                    nazev = value;
                    PropertyChanged("Nazev");
                }
            }
        }
        public CenaStrukturovana Cena
        {
            get
            {
                return cena;
            }
            set
            {
                // Reference comparison: a different object with equal content still counts as a
                // change.
                if (cena != value)
                {
                    cena = value;
                    // Only "Cena" is raised, even though PlnaCena, SazbaDPH and ZakladDPH read
                    // this object on every get. Edits made inside the existing price object raise
                    // nothing here at all.
                    PropertyChanged("Cena");
                }
            }
        }
        public PrispevekStrukturovany Prispevek
        {
            get
            {
                return prispevek;
            }
            set
            {
                if (prispevek != value)
                {
                    prispevek = value;
                    // Only "Prispevek" is raised, so listeners bound to Prispevky or PrispevkyProc
                    // get no change signal of their own.
                    PropertyChanged("Prispevek");
                }
            }
        }

        public bool PrispevekProDoplnkyZvlast
        {
            get
            {
                return prispevekProDoplnkyZvlast;
            }
            set
            {
                if (prispevekProDoplnkyZvlast != value)
                {
                    prispevekProDoplnkyZvlast = value;
                    // This flag and PrispevekProDoplnkyZvlastText are separate, and the text is
                    // not derived from the flag.
                    PropertyChanged("PrispevekProDoplnkyZvlast");
                }
            }
        }

        public DruhJidla DruhJidla
        {
            get
            {
                return druhJidla;
            }
            set
            {
                if (druhJidla != value)
                {
                    druhJidla = value;
                    PropertyChanged("DruhJidla");
                }
            }
        }

        public bool ISDelete
        {
            get
            {
                return isDelete;
            }
            set
            {
                if (isDelete != value)
                {
                    isDelete = value;
                    // The notified name keeps the property's own spelling, "ISDelete", not the
                    // field's.
                    PropertyChanged("ISDelete");
                }
            }
        }
        public TypJidla TypJidla
        {
            get
            {
                return typJidla;
            }
            set
            {
                if (typJidla != value)
                {
                    typJidla = value;
                    PropertyChanged("TypJidla");
                }
            }
        }
        public DruhPokrmuEnum DruhDoplnku
        {
            get
            {
                return druhDoplnku;
            }
            set
            {
                if (druhDoplnku != value)
                {
                    druhDoplnku = value;
                    // No notification is raised for DruhDoplnkuPoradi, which is derived from this
                    // value.
                    PropertyChanged("DruhDoplnku");
                }
            }
        }
        /// <summary>
        /// Unlike most properties here, this setter raises no change notification; it is display
        /// text only.
        /// </summary>
        public string DruhDoplnkuText
        {
            get
            {
                return druhDoplnkuText;
            }
            set
            {
               druhDoplnkuText = value;
            }
        }

        public bool PrispevekJeNaCeleMenu
        {
            get
            {
                return prispevekJeNaCeleMenu;
            }
            set
            {
                if (prispevekJeNaCeleMenu != value)
                {
                    prispevekJeNaCeleMenu = value;
                    PropertyChanged("PrispevekJeNaCeleMenu");
                }
            }
        }

        /// <summary>
        /// Report column: null when there is no price object, empty text when the price is not in
        /// use.
        /// </summary>
        public string PlnaCena
        {
            get
            {
                if (cena != null)
                {
                  // Example: if a price exists but IsUse is false, the result is "" and not the
                  // stored PlnaCena.
                  return  cena.IsUse ?  cena.PlnaCena.ToString() : "";
                }
                else
                    return null;
            }
        }

        public string SazbaDPH
        {
            get
            {
                if (cena != null)
                {
                    return cena.IsUse ? cena.SazbaDPH.ToString() : "";
                }
                else
                    return null;
            }
        }

        /// <summary>
        /// Unlike PlnaCena and SazbaDPH, the base is shown even when the price is not in use.
        /// </summary>
        public string ZakladDPH
        {
            get
            {
                if (cena != null)
                {
                    // The base is formatted whatever the IsUse value, so a price that is not in
                    // use still shows it.
                    return cena.ZakladDPH.ToString();
                }
                else
                    return null;
            }
        }

        /// <summary>
        /// Same rule as for the price: null without a subsidy object, empty text when the subsidy
        /// is not in use.
        /// </summary>
        public string Prispevky
        {
            get
            {
                if (prispevek != null)
                {
                    // Gives the total subsidy amount, while PrispevkyProc gives the total subsidy
                    // percentage from the same object.
                    return prispevek.IsUse ? prispevek.PrispCelkemCastka.ToString() : "";
                }
                else
                    return null;
            }
        }

        public string PrispevkyProc
        {
            get
            {
                if (prispevek != null)
                {
                    // Follows the same null and IsUse rule as Prispevky, using PrispCelkemProc.
                    return prispevek.IsUse ? prispevek.PrispCelkemProc.ToString() : "";
                }
                else
                    return null;
            }
        }

        /// <summary>
        /// Report text fields are plain storage, set from outside and never derived from Cena or
        /// Prispevek here.
        /// </summary>
        public string CenaBezPrispevkuBezDPH
        {
            get
            {
                return cenaBezPrispevkuBezDPH;
            }
            set
            {
                cenaBezPrispevkuBezDPH = value; 
            }
        }
        public string CenaBezPrispevkuDPH
        {
            get
            {
                return cenaBezPrispevkuDPH;
            }
            set
            {
                cenaBezPrispevkuDPH = value;
            }
        }

        public string CenaPrispevkyDPH
        {
            get
            {
                return cenaPrispevkyDPH;
            }
            set
            {
                cenaPrispevkyDPH = value;
            }
        }

        public string SazbaDPHText
        {
            get
            {
                return sazbaDPHText;
            }
            set
            {
                // Stored text that SazbaDPH does not use; SazbaDPH always formats the live price
                // object.
                sazbaDPHText = value;
            }
        }
        public string PotravinyText
        {
            get
            {
                return potravinyText;
            }
            set
            {
                potravinyText = value;
            }
        }
        public string RezieText
        {
            get
            {
                return rezieText;
            }
            set
            {
                rezieText = value;
            }
        }
        public string PrispevekProDoplnkyZvlastText
        {
            get
            {
                return prispevekProDoplnkyZvlastText;
            }
            set
            {
                prispevekProDoplnkyZvlastText = value;
            }
        }

        public TypJidla VychoziTyp
        {
            get
            {
                return vychoziTyp;
            }
            set
            {
                if (vychoziTyp != value)
                {
                    vychoziTyp = value;
                    // VychoziTypNazev depends on this value but gets no notification of its own.
                    PropertyChanged("VychoziTyp");
                }
            }
        }

        /// <summary>
        /// Shown as code and description joined by " - ", or null when no default type is set.
        /// </summary>
        public string VychoziTypNazev
        {
            get
            {
                // Example: Kod "A" with Popis "B" gives "A - B". A null Kod or Popis joins as
                // empty text, which gives "A - " or " - B".
                return vychoziTyp != null ? vychoziTyp.Kod + " - " + vychoziTyp.Popis : null;
            }
        }

        public bool ObjNaVydeji
        {
            get
            {
                return objNaVydeji;
            }
            set
            {
                if (objNaVydeji != value)
                {
                    objNaVydeji = value;
                    PropertyChanged("ObjNaVydeji");
                }
            }
        }
        public bool CheckBoxVychozi
        {
            get
            {
                return checkBoxVychozi;
            }
            set
            {
                if (checkBoxVychozi != value)
                {
                    checkBoxVychozi = value;
                    // Follows the same rule as the other flags: a change notification only when
                    // the value really changes.
                    PropertyChanged("CheckBoxVychozi");
                }
            }
        }

        /// <summary>
        /// Throws when DruhJidla is null; used as an ordering key.
        /// </summary>
        public int DruhJidlaPoradi => DruhJidla.PoradiDruhu;

        /// <summary>
        /// Sorts supplements by the numeric value of their DruhPokrmuEnum member.
        /// </summary>
        public int DruhDoplnkuPoradi => (int)DruhDoplnku;

        /// <summary>
        /// Marks the object unchanged after the id is set, so building it is not taken for an edit.
        /// </summary>
        public DruhTypJidlaKategorieSupport(Guid idRecord)
        {
            // The assignment comes before SetChangedFalse so that the reset covers the id as well,
            // and OnConstructor runs last, once that state is set.
            this.idRecord = idRecord;
            SetChangedFalse();
            OnConstructor();
        }

        /// <summary>
        /// Runs only the base constructor and skips SetChangedFalse and OnConstructor. Ids stay
        /// Guid.Empty, reference fields null and flags false. XmlSerializer needs a public
        /// parameterless constructor like this one to create instances.
        /// </summary>
        public DruhTypJidlaKategorieSupport() : base() { }

    }
}
