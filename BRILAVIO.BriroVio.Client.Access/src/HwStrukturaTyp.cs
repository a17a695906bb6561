using System;
using BRILAVIO.BriroVio.Client.BaseObjects;

namespace BRILAVIO.BriroVio.Client.Access
{
    #region HwStrukturaTyp: data class

    /// <summary>
    /// Daty třídy HwStrukturaTyp
    /// </summary>
    /// <remarks>
    /// 
    /// <para>Každá změna dat vyvolá událost <c>PropertyChanged</c>.</para>
    /// </remarks>
    [Serializable]
	public class HwStrukturaTyp: EditRecord
	{
		private string nazev;

        /// <summary>
        /// Text na combu v detailu
        /// </summary>
        /// <returns></returns>
        public override string ToString()
        {
            // The text shown in combo boxes is Nazev, which may be null until it is set.
            return Nazev;
        }

        /// <summary>
        /// Konstruktor pro vytvoření záznamu.
        /// </summary>
        /// <param name="id">Unikátní ID záznamu.</param>
		public HwStrukturaTyp(Guid id): 
			base(15, id)
		{
			// The record number 15 passed to the base constructors identifies this record type.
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
		public HwStrukturaTyp(Guid id, DateTime casZmeny, Guid idZmenil, string zmenil, bool history): 
			base(15, id, casZmeny, idZmenil, zmenil, history)
		{
			this.OnConstructor();
		}

        #region Gettery a Settery
        /// <summary>
        /// Název typu
        /// </summary>
        public virtual string Nazev
		{
			get { return nazev; }
			set 
			{
				if(nazev != value)
				{
					nazev = value;
					this.PropertyChanged("Nazev");
				}
			}
		}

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
