using System;
using BRILAVIO.BriroVio.Client.BaseObjects;
using BRILAVIO.BriroVio.Client.Global;

namespace BRILAVIO.BriroVio.Client.Access
{
    #region HwStruktura: data class

    /// <summary>
    /// Daty třídy HwStruktura
    /// </summary>
    /// <remarks>
    /// 
    /// <para>Každá změna dat vyvolá událost <c>PropertyChanged</c>.</para>
    /// </remarks>
    [Serializable]
    public class HwStruktura: EditRecord
    {
        private string nazev;
        private AdresovyBod adresovyBod;
        /// <summary>
        /// HwNadStruktura points to the parent node of the same type; these setters never check it
        /// for cycles.
        /// </summary>
        private HwStruktura hwNadStruktura;
        private HwStrukturaTyp typ;
        /// <summary>
        /// A nullable bool that stays null until set, so it has three states.
        /// </summary>
        private bool? snimac1;

        /// <summary>
        /// Konstruktor pro vytvoření záznamu.
        /// </summary>
        /// <param name="id">Unikátní ID záznamu.</param>
        public HwStruktura(Guid id) : 
            base(14, id)
        {
            this.OnConstructor();
        }

        /// <summary>
        /// Konstruktor pro načtení záznamu.
        /// </summary>
        /// <param name="id">Unikátní ID záznamu.</param>
        /// <param name="casZmeny">Datum nejnovější verze.</param>
        /// <param name="idZmenil">Poslední zprácovatel.</param>
        /// <param name="zmenil">Jméno posledního zpracovatele.</param>
        /// <param name="history">Je platný pouze pro historickou verzi záznamu.</param>
        public HwStruktura(Guid id, DateTime casZmeny, Guid idZmenil, string zmenil, bool history) : 
            base(14, id, casZmeny, idZmenil, zmenil, history)
        {
            this.OnConstructor();
        }

        #region Gettery a Settery

        /// <summary>
        /// Název
        /// </summary>
        public virtual string Nazev
        {
            get { return nazev; }
            set
            {
                if (nazev != value)
                {
                    nazev = value;
                    this.PropertyChanged("Nazev");
                }
            }
        }

        /// <summary>
        /// Adresa bodu
        /// </summary>
        public virtual AdresovyBod AdresovyBod
        {
            get { return adresovyBod; }
            set
            {
                // AdresovyBod and HwStrukturaTyp are compared with != as references unless those
                // types overload it.
                if (adresovyBod != value)
                {
                    adresovyBod = value;
                    this.PropertyChanged("AdresovyBod");
                }
            }
        }

        /// <summary>
        /// Nadřízená struktura
        /// </summary>
        public virtual HwStruktura HwNadStruktura
        {
            get { return hwNadStruktura; }
            set
            {
                if (hwNadStruktura != value)
                {
                    hwNadStruktura = value;
                    this.PropertyChanged("HwNadStruktura");
                }
            }
        }

        /// <summary>
        /// Typ struktury
        /// </summary>
        public virtual HwStrukturaTyp Typ
        {
            get { return typ; }
            set
            {
                if (typ != value)
                {
                    typ = value;
                    this.PropertyChanged("Typ");
                }
            }
        }

        /// <summary>
        /// Využívat čtečku č.1
        /// </summary>
        public virtual bool? Snimac1
        {
            get { return snimac1; }
            set
            {
                // A change from null to false counts as a change and raises a notification.
                if (snimac1 != value)
                {
                    snimac1 = value;
                    this.PropertyChanged("Snimac1");
                }
            }
        }

        /// <summary>
        /// Vrací stringovou reprezentaci objektu
        /// </summary>
        /// <returns></returns>
        public override string GetDescription()
        {
            // Only Nazev forms the description.
            string result = string.Format("{0}", Nazev);
            return SpecialDescription(result);
        }
        #endregion
    }
    #endregion

}
