using System;
using BRILAVIO.BriroVio.Client.BaseObjects;
using BRILAVIO.BriroVio.Client.Global;

namespace BRILAVIO.BriroVio.Client.Access
{
    #region HwStrukturaFyzicka: data class

    /// <summary>
    /// Daty třídy HwStrukturaFyzicka
    /// </summary>
    /// <remarks>
    /// 
    /// <para>Každá změna dat vyvolá událost <c>PropertyChanged</c>.</para>
    /// </remarks>
    [Serializable]
	public class HwStrukturaFyzicka : EditRecord
    {
        /// <summary>
        /// This record has only a name.
        /// </summary>
        private string nazev;

        #region Gettery a Settery

        /// <summary>
        /// Nazev
        /// </summary>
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

        #endregion

        /// <summary>
        /// Konstruktor pro vytvoření záznamu.
        /// </summary>
        /// <param name="id">Unikátní ID záznamu.</param>
        public HwStrukturaFyzicka(Guid id) :
            base(19, id)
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
        public HwStrukturaFyzicka(Guid id, DateTime casZmeny, Guid idZmenil, string zmenil, bool history) :
            base(19, id, casZmeny, idZmenil, zmenil, history)
        {
            this.OnConstructor();
        }

        #region Gettery a Settery

        /// <summary>
        /// Vrací stringovou reprezentaci objektu
        /// </summary>
        /// <returns></returns>
        public override string GetDescription()
        {
            string result = string.Format("{0}", Nazev);
            return SpecialDescription(result);
        }
        #endregion
    }
    #endregion
}
