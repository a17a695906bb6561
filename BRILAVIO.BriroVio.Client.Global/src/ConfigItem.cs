using System;
using System.Globalization;

namespace BRILAVIO.BriroVio.Client.Global
{
    /// <summary>
    /// Položka konfigurace uživatele (ConfigManager): identifikátor a hodnota uložená jako text.
    /// Changed: hodnota se od načtení změnila; IsNew: položka na serveru ještě není.
    /// </summary>
    [Serializable]
    public class ConfigItem
    {
        private string itemValue;

        public ConfigItem(string identifier, object itemValue)
        {
            Identifier = identifier;
            this.itemValue = Convert.ToString(itemValue, CultureInfo.InvariantCulture);
        }

        public string Identifier { get; private set; }

        public string ItemValue
        {
            get { return itemValue; }
            set
            {
                if (itemValue != value)
                {
                    itemValue = value;
                    Changed = true;
                }
            }
        }

        public int ItemValueINT { get { return int.Parse(itemValue, CultureInfo.InvariantCulture); } }

        public bool ItemValueBOOL { get { return bool.Parse(itemValue); } }

        public bool IsNew { get; set; }

        public bool Changed { get; set; }
    }
}
