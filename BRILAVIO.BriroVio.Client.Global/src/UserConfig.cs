using System;
using System.Collections.Generic;
using System.Drawing;
using System.Globalization;

using BRILAVIO.BriroVio.Client.BaseObjects;

namespace BRILAVIO.BriroVio.Client.Global
{
    /// <summary>
    /// Jazyk aplikace; hodnota je index do seznamu kultur klienta (en-us, cs-cz, hu-hu, de-de, sk-sk).
    /// </summary>
    public enum ApplicationLanguage
    {
        English = 0, Czech = 1, Hungarian = 2, German = 3, Slovak = 4
    }

    /// <summary>
    /// Uživatelská konfigurace: dvojice Parameter/Value tak, jak je čte služba z databáze; vlastnosti
    /// jsou typované pohledy na hodnotu parametru stejného jména. Chybějící parametr dává výchozí hodnotu.
    /// </summary>
    [Serializable]
    public class UserConfig : BaseObject
    {
        private Dictionary<string, string> values;

        public UserConfig() : this(new Dictionary<string, string>()) { }

        public UserConfig(Dictionary<string, string> values)
        {
            this.values = values;
        }

        /// <summary>
        /// Parametry a jejich hodnoty (pro uložení).
        /// </summary>
        public Dictionary<string, string> Values { get { return values; } }

        public int GridPageSize { get { return GetInt("GridPageSize", 20); } set { Set("GridPageSize", value.ToString(CultureInfo.InvariantCulture)); } }
        public NavigatorAgendaLastSortType NavigatorAgendaLastSort { get { return (NavigatorAgendaLastSortType)GetInt("NavigatorAgendaLastSort", (int)NavigatorAgendaLastSortType.TimeDown); } set { Set("NavigatorAgendaLastSort", ((int)value).ToString(CultureInfo.InvariantCulture)); } }
        /// <summary>
        /// NavigatorAgendaLastSort jako číslo (hodnota položky výběru v editoru konfigurace).
        /// </summary>
        public int NavigatorAgendaLastSortINT { get { return (int)NavigatorAgendaLastSort; } set { NavigatorAgendaLastSort = (NavigatorAgendaLastSortType)value; } }
        public int NavigatorAgendaLastCount { get { return GetInt("NavigatorAgendaLastCount", 10); } set { Set("NavigatorAgendaLastCount", value.ToString(CultureInfo.InvariantCulture)); } }
        public bool HSCardProgramming { get { return GetBool("HSCardProgramming"); } set { Set("HSCardProgramming", value.ToString()); } }
        public bool SaveChangesIgnore { get { return GetBool("SaveChangesIgnore"); } set { Set("SaveChangesIgnore", value.ToString()); } }
        public bool BehaviourESC { get { return GetBool("BehaviourESC"); } set { Set("BehaviourESC", value.ToString()); } }
        public bool BehaviourMultiAgenda { get { return GetBool("BehaviourMultiAgenda"); } set { Set("BehaviourMultiAgenda", value.ToString()); } }
        public bool BehaviourOneAgendaMulti { get { return GetBool("BehaviourOneAgendaMulti"); } set { Set("BehaviourOneAgendaMulti", value.ToString()); } }
        public string ShowNavig { get { return Get("ShowNavig"); } set { Set("ShowNavig", value); } }
        /// <summary>
        /// Vzhled (téma); bez uloženého ten, s nímž klient startuje. Web z něj bere téma stránek (App_Themes).
        /// </summary>
        public string Skin { get { return Get("Skin") ?? "Black"; } set { Set("Skin", value); } }
        /// <summary>
        /// Rozložení stromu navigace webu (Base64 jeho ClientLayout).
        /// </summary>
        public string NavigLayout { get { return Get("NavigLayout"); } set { Set("NavigLayout", value); } }
        /// <summary>
        /// Rozložení navigátoru Windows klienta (XML NavigatorConfig v Navigator.Config).
        /// </summary>
        public string NavigatorConfig { get { return Get("NavigatorConfig"); } set { Set("NavigatorConfig", value); } }
        public ApplicationLanguage Language { get { return (ApplicationLanguage)GetInt("Language", (int)ApplicationLanguage.Czech); } set { Set("Language", ((int)value).ToString(CultureInfo.InvariantCulture)); } }
        /// <summary>
        /// Language jako číslo (hodnota položky výběru v editoru konfigurace).
        /// </summary>
        public int LanguageINT { get { return (int)Language; } set { Language = (ApplicationLanguage)value; } }
        /// <summary>
        /// Jméno kultury jazyka (web ho ukládá do cookie ACulture a Global.asax z něj tvoří CultureInfo).
        /// </summary>
        public string LanguageName { get { return new[] { "en-us", "cs-cz", "hu-hu", "de-de", "sk-sk" }[(int)Language]; } }
        public Color UserColumnColorSQL { get { return GetColor("UserColumnColorSQL"); } set { SetColor("UserColumnColorSQL", value); } }
        public Color UserColumnColorEditor { get { return GetColor("UserColumnColorEditor"); } set { SetColor("UserColumnColorEditor", value); } }
        public Color HistoryColorCurrent { get { return GetColor("HistoryColorCurrent"); } set { SetColor("HistoryColorCurrent", value); } }
        public Color HistoryColorChange { get { return GetColor("HistoryColorChange"); } set { SetColor("HistoryColorChange", value); } }

        /// <summary>
        /// Kopie má vlastní slovník hodnot, takže úpravy kopie nemění originál.
        /// </summary>
        public override BaseObject Clone()
        {
            UserConfig copy = (UserConfig)base.Clone();
            copy.values = new Dictionary<string, string>(values);
            return copy;
        }

        private string Get(string parameter)
        {
            string value;
            return values.TryGetValue(parameter, out value) ? value : null;
        }

        private void Set(string parameter, string value)
        {
            if (Get(parameter) == value) { return; }
            values[parameter] = value;
            PropertyChanged(parameter);
        }

        private int GetInt(string parameter, int defaultValue)
        {
            int value;
            return int.TryParse(Get(parameter), NumberStyles.Integer, CultureInfo.InvariantCulture, out value) ? value : defaultValue;
        }

        private bool GetBool(string parameter)
        {
            bool value;
            return bool.TryParse(Get(parameter), out value) && value;
        }

        /// <summary>
        /// Barva se ukládá jako ARGB číslo; prázdná barva (Color.Empty) jako chybějící hodnota.
        /// </summary>
        private Color GetColor(string parameter)
        {
            int argb;
            return int.TryParse(Get(parameter), NumberStyles.Integer, CultureInfo.InvariantCulture, out argb) ? Color.FromArgb(argb) : Color.Empty;
        }

        private void SetColor(string parameter, Color value)
        {
            Set(parameter, value.IsEmpty ? null : value.ToArgb().ToString(CultureInfo.InvariantCulture));
        }
    }
}
