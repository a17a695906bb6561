namespace BRILAVIO.BriroVio.Client.Access
{
    using System;
    using BRILAVIO.BriroVio.Client.BaseObjects;

    #region Messenger: data class

    /// <summary>
    /// Daty třídy Messenger
    /// </summary>
    /// <remarks>
    /// 
    /// <para>Každá změna dat vyvolá událost <c>PropertyChanged</c>.</para>
    /// </remarks>
    [Serializable]
    public class Messenger : EditRecord
    {
        /// <summary>
        /// The Nazev property is backed by the field name; its notification uses "Nazev".
        /// </summary>
        private string name;
        private bool? isActive;

        /// <summary>
        /// Konstruktor pro vytvoření záznamu.
        /// </summary>
        /// <param name="id">Unikátní ID záznamu.</param>
        public Messenger(Guid id) : 
            base(30, id)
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
        public Messenger(Guid id, DateTime casZmeny, Guid idZmenil, string zmenil, bool history) : 
            base(30, id, casZmeny, idZmenil, zmenil, history)
        {
            this.OnConstructor();
        }

        #region Gettery a Settery

        /// <summary>
        /// Nazev
        /// </summary>
        public virtual string Nazev
        {
            get { return name; }
            set
            {
                if (name != value)
                {
                    name = value;
                    this.PropertyChanged("Nazev");
                }
            }
        }

        /// <summary>
        /// Active
        /// </summary>
        public bool? Aktivni
        {
            get { return isActive; }
            set
            {
                if (isActive != value)
                {
                    isActive = value;
                    this.PropertyChanged("Aktivni");
                }
            }
        }

        /// <summary>
        /// Vrací stringovou reprezentaci objektu
        /// </summary>
        /// <returns></returns>
        public override string GetDescription()
        {
            // The description is the raw name, which may be null; SpecialDescription is not
            // applied here, unlike the other records.
            return name;
        }
        #endregion
    }
    #endregion
}
