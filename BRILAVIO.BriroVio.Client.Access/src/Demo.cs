using System;
using BRILAVIO.BriroVio.Client.BaseObjects;
using BRILAVIO.BriroVio.Client.Global;

namespace BRILAVIO.BriroVio.Client.Access
{
	#region Demo: data class

    /// <summary>
    /// Daty třídy Demo
    /// </summary>
    /// <remarks>
    /// 
    /// <para>Každá změna dat vyvolá událost <c>PropertyChanged</c>.</para>
    /// </remarks>
    [Serializable]
	public class Demo: EditRecord
	{
		/// <summary>
		/// Holds the two constructor forms of the record plus four properties that raise
		/// PropertyChanged.
		/// </summary>
		private string textovy;
		private int cislo;
        private string specialControl;
        private bool pravdivost;

        /// <summary>
        /// Konstruktor pro vytvoření záznamu.
        /// </summary>
        /// <param name="id">Unikátní ID záznamu.</param>
		public Demo(Guid id): 
			base(88, id)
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
		public Demo(Guid id, DateTime casZmeny, Guid idZmenil, string zmenil, bool history): 
			base(88, id, casZmeny, idZmenil, zmenil, history)
		{
			this.OnConstructor();
		}

        /// <summary>
        /// Textový název objektu.
        /// </summary>
        public virtual string Textovy
		{
			get { return textovy; }
			set 
			{
				if(textovy != value)
				{
					textovy = value;
					this.PropertyChanged("Textovy");
				}
			}
		}

        /// <summary>
        /// PRavdivost
        /// </summary>
        public virtual bool Pravdivost
        {
            get { return pravdivost; }
            set
            {
                if (pravdivost != value)
                {
                    pravdivost = value;
                    PropertyChanged("Pravdivost");
                }
            }
        }

        /// <summary>
        /// Special text
        /// </summary>
        public virtual string SpecialControl
        {
            get { return specialControl; }
            set
            {
                if (specialControl != value)
                {
                    specialControl = value;
                    PropertyChanged("SpecialControl");
                }
            }
        }

        /// <summary>
        /// Vrací stringovou reprezentaci objektu
        /// </summary>
        /// <returns></returns>
        public override string GetDescription()
        {
            // The text formatted here is not used, because this class's SpecialDescription ignores
            // its argument.
            string result = string.Format("{0}", Textovy);
            return SpecialDescription(result);
        }

        /// <summary>
        /// Číslo
        /// </summary>
        public virtual int Cislo
		{
			get { return cislo; }
			// Like the others, this setter raises a change notification.
			set
			{
				if (cislo != value)
				{
					cislo = value;
					PropertyChanged("Cislo");
				}
			}
		}

        /// <summary>
        ///  SpecialDescription
        /// </summary>
        /// <param name="description"></param>
        /// <returns></returns>
        public override string SpecialDescription(string description)
        {
            // The description ignores the text passed in and adds 5 to Cislo: Textovy "A" with
            // Cislo 3 gives "A::8".
            return string.Format("{0}::{1}", Textovy, Cislo + 5);
        }
    }
	#endregion

}
