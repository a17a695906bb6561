using System;
using BRILAVIO.BriroVio.Client.BaseObjects;
using BRILAVIO.BriroVio.Client.Global;

namespace BRILAVIO.BriroVio.Client.Access
{
    #region Hlaseni: data class

    /// <summary>
    /// Daty třídy Hlaseni
    /// </summary>
    /// <remarks>
    /// 
    /// <para>Každá změna dat vyvolá událost <c>PropertyChanged</c>.</para>
    /// </remarks>
    [Serializable]
    public class Hlaseni: EditRecord
    {
        /// <summary>
        /// The record number 17 passed to the base constructors identifies this record type;
        /// Vychozi raises no notifications.
        /// </summary>
        private bool vychozi;
        private string nazev;
        private string poznamka;
        private int jazyk;
        private int grafika;


        /// <summary>
        /// Vychozi is a plain property with no change check and no PropertyChanged, unlike the
        /// other properties of this record.
        /// </summary>
        public bool Vychozi { get { return vychozi; } set { vychozi = value; } }

        /// <summary>
        /// Konstruktor pro vytvoření záznamu.
        /// </summary>
        /// <param name="id">Unikátní ID záznamu.</param>
        public Hlaseni(Guid id) : 
            base(17, id)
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
        public Hlaseni(Guid id, DateTime casZmeny, Guid idZmenil, string zmenil, bool history) : 
            base(17, id, casZmeny, idZmenil, zmenil, history)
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
        /// Poznámka
        /// </summary>
        public virtual string Poznamka
        {
            get { return poznamka; }
            set
            {
                if (poznamka != value)
                {
                    poznamka = value;
                    this.PropertyChanged("Poznamka");
                }
            }
        }

        /// <summary>
        /// Jazyk
        /// </summary>
        public virtual int Jazyk
        {
            get { return jazyk; }
            set
            {
                if (jazyk != value)
                {
                    jazyk = value;
                    this.PropertyChanged("Jazyk");
                }
            }
        }

        /// <summary>
        /// Grafika
        /// </summary>
        public virtual int Grafika
        {
            get { return grafika; }
            set
            {
                if (grafika != value)
                {
                    grafika = value;
                    this.PropertyChanged("Grafika");
                }
            }
        }

        /// <summary>
        /// Vrací stringovou reprezentaci objektu
        /// </summary>
        /// <returns></returns>
        public override string GetDescription()
        {
            // Only Nazev forms the description; Poznamka, Jazyk and Grafika are left out.
            string result = string.Format("{0}", Nazev);
            return SpecialDescription(result);
        }
        #endregion
    }
    #endregion

}
