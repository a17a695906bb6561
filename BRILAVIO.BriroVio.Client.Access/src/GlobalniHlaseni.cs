using System;
using BRILAVIO.BriroVio.Client.BaseObjects;
using BRILAVIO.BriroVio.Client.Global;

namespace BRILAVIO.BriroVio.Client.Access
{
    #region GlobalniHlaseni: data class

    /// <summary>
    /// Daty třídy GlobalniHlaseni
    /// </summary>
    /// <remarks>
    /// 
    /// <para>Každá změna dat vyvolá událost <c>PropertyChanged</c>.</para>
    /// </remarks>
    [Serializable]
    public class GlobalniHlaseni: EditRecord
    {
        private string cZText;
        private string sKText;
        private string eNText;
        private string dEText;
        private string hUText;

        /// <summary>
        /// Speciální popis pro třídu GlobalniHlaseni.
        /// </summary>
        /// <param name="description">Textová reprezentace záznamu.</param>
        /// <returns>Záznam bude popsán textem této metody.</returns>
        public override string SpecialDescription(string description)
        {
            // The order CZ, SK, EN, DE, HU sets the order of the joined description.
            string[] items = { 
                                   cZText,
                                   sKText,
                                   eNText,
                                   dEText,
                                   hUText
                               };
            // Empty and null texts are left out, so "a", null, "b" gives "a, b"; if all are empty
            // the result is an empty string. The description passed in is ignored.
            return string.Join(", ", Array.FindAll<string>(items, (item) => { return !string.IsNullOrEmpty(item); }));
        }

        /// <summary>
        /// Konstruktor pro vytvoření záznamu.
        /// </summary>
        /// <param name="id">Unikátní ID záznamu.</param>
        public GlobalniHlaseni(Guid id) : 
            base(83, id)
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
        public GlobalniHlaseni(Guid id, DateTime casZmeny, Guid idZmenil, string zmenil, bool history) : 
            base(83, id, casZmeny, idZmenil, zmenil, history)
        {
            this.OnConstructor();
        }

        /// <summary>
        /// Konstruktor pro vytvoření záznamu.
        /// </summary>
        /// <param name="id">Unikátní ID záznamu.</param>
        public GlobalniHlaseni(Guid id, string czText, string skText, string enText, string deText, string huText) :
            base(83, id)
        {
            // Fields are set directly, so building a record with texts raises no change
            // notifications before OnConstructor.
            this.cZText = czText;
            this.sKText = skText;
            this.eNText = enText;
            this.dEText = deText;
            this.hUText = huText;
            this.OnConstructor();
        }
        #region Gettery a Settery

        /// <summary>
        /// Text cesky
        /// </summary>
        public virtual string CZText
        {
            get { return cZText; }
            set
            {
                if (cZText != value)
                {
                    cZText = value;
                    this.PropertyChanged("CZText");
                }
            }
        }

        /// <summary>
        /// Text slovensky
        /// </summary>
        public virtual string SKText
        {
            get { return sKText; }
            set
            {
                if (sKText != value)
                {
                    sKText = value;
                    this.PropertyChanged("SKText");
                }
            }
        }

        /// <summary>
        /// Text anglicky
        /// </summary>
        public virtual string ENText
        {
            get { return eNText; }
            set
            {
                if (eNText != value)
                {
                    eNText = value;
                    this.PropertyChanged("ENText");
                }
            }
        }

        /// <summary>
        /// Text nemecky
        /// </summary>
        public virtual string DEText
        {
            get { return dEText; }
            set
            {
                if (dEText != value)
                {
                    dEText = value;
                    this.PropertyChanged("DEText");
                }
            }
        }

        /// <summary>
        /// Text madarsky
        /// </summary>
        public virtual string HUText
        {
            get { return hUText; }
            set
            {
                if (hUText != value)
                {
                    hUText = value;
                    this.PropertyChanged("HUText");
                }
            }
        }

        
        /// <summary>
        /// Vrací stringovou reprezentaci objektu
        /// </summary>
        /// <returns></returns>
        public override string GetDescription()
        {
            // This space-joined text is discarded, because SpecialDescription builds its own
            // comma-joined list.
            string result = string.Format("{0} {1} {2} {3} {4}", CZText, SKText, ENText, DEText, HUText);
            return SpecialDescription(result);
        }
        #endregion
    }
    #endregion
}
