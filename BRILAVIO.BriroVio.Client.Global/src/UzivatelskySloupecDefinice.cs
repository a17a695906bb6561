using System;
using System.ComponentModel;

using BRILAVIO.BriroVio.Client.BaseObjects;

namespace BRILAVIO.BriroVio.Client.Global
{
    /// <summary>
    /// Druh editoru uživatelského sloupce.
    /// </summary>
    public enum UzivatelskySloupecEditorType
    {
        Text = 1, Number, Datetime, Check, Combo, ListCombo
    }

    /// <summary>
    /// Definice uživatelského sloupce (uložená v textu UzivatelskySloupec.Definice): druh editoru,
    /// datový typ, u externího sloupce jeho SELECT a nastavení editoru podle druhu (Text, Number,
    /// Datetime, Combo). Změny hlásí i událostí PropertyChanged, na kterou se váže editor definice.
    /// </summary>
    [Serializable]
    public class UzivatelskySloupecDefinice : BaseObject, INotifyPropertyChanged
    {
        [field: NonSerialized]
        public new event PropertyChangedEventHandler PropertyChanged;

        private int textMaxLength;
        private string textMask;
        private int numberMaxLength;
        private int numberDecimalPlaces;
        private string numberMask;
        private decimal? numberMinValue;
        private decimal? numberMaxValue;
        private string datetimeMask;
        private DateTime? datetimeMinValue;
        private DateTime? datetimeMaxValue;
        private int comboMaxLength;
        private string comboMask;
        private bool comboTextEditor;
        private UzivatelskySloupecEditorType editorType = UzivatelskySloupecEditorType.Text;
        private string editorDataType = typeof(string).FullName;
        private bool externi;
        private string externiSelect;
        private string comboItemsSelect;

        /// <summary>
        /// Druh editoru; určuje datový typ hodnoty (EditorDataType), jak ji dá GetEditValue.
        /// </summary>
        public UzivatelskySloupecEditorType EditorType { get { return editorType; } set { if (editorType != value) { editorType = value; EditorDataType = GetDataType(value).FullName; Changed("EditorType"); } } }
        public string EditorDataType { get { return editorDataType; } set { if (editorDataType != value) { editorDataType = value; Changed("EditorDataType"); } } }
        public bool Externi { get { return externi; } set { if (externi != value) { externi = value; Changed("Externi"); } } }
        public string ExterniSelect { get { return externiSelect; } set { if (externiSelect != value) { externiSelect = value; Changed("ExterniSelect"); } } }
        public string ComboItemsSelect { get { return comboItemsSelect; } set { if (comboItemsSelect != value) { comboItemsSelect = value; Changed("ComboItemsSelect"); } } }
    
        public int TextMaxLength { get { return textMaxLength; } set { if (textMaxLength != value) { textMaxLength = value; Changed("TextMaxLength"); } } }
        public string TextMask { get { return textMask; } set { if (textMask != value) { textMask = value; Changed("TextMask"); } } }
        public int NumberMaxLength { get { return numberMaxLength; } set { if (numberMaxLength != value) { numberMaxLength = value; Changed("NumberMaxLength"); } } }
        public int NumberDecimalPlaces { get { return numberDecimalPlaces; } set { if (numberDecimalPlaces != value) { numberDecimalPlaces = value; Changed("NumberDecimalPlaces"); } } }
        public string NumberMask { get { return numberMask; } set { if (numberMask != value) { numberMask = value; Changed("NumberMask"); } } }
        public decimal? NumberMinValue { get { return numberMinValue; } set { if (numberMinValue != value) { numberMinValue = value; Changed("NumberMinValue"); } } }
        public decimal? NumberMaxValue { get { return numberMaxValue; } set { if (numberMaxValue != value) { numberMaxValue = value; Changed("NumberMaxValue"); } } }
        public string DatetimeMask { get { return datetimeMask; } set { if (datetimeMask != value) { datetimeMask = value; Changed("DatetimeMask"); } } }
        public DateTime? DatetimeMinValue { get { return datetimeMinValue; } set { if (datetimeMinValue != value) { datetimeMinValue = value; Changed("DatetimeMinValue"); } } }
        public DateTime? DatetimeMaxValue { get { return datetimeMaxValue; } set { if (datetimeMaxValue != value) { datetimeMaxValue = value; Changed("DatetimeMaxValue"); } } }
        public int ComboMaxLength { get { return comboMaxLength; } set { if (comboMaxLength != value) { comboMaxLength = value; Changed("ComboMaxLength"); } } }
        public string ComboMask { get { return comboMask; } set { if (comboMask != value) { comboMask = value; Changed("ComboMask"); } } }
        /// <summary>
        /// Do seznamu lze zapsat i hodnotu, která v něm není.
        /// </summary>
        public bool ComboTextEditor { get { return comboTextEditor; } set { if (comboTextEditor != value) { comboTextEditor = value; Changed("ComboTextEditor"); } } }

        /// <summary>
        /// Maska má nejvýš tolik znaků, kolik jich smí mít hodnota.
        /// </summary>
        public int GetTextMaskMaxLength() { return TextMaxLength; }
        public int GetNumberMaskMaxLength() { return NumberMaxLength; }
        public int GetComboMaskMaxLength() { return ComboMaxLength; }

        /// <summary>
        /// Největší číslo, které se vejde do počtu číslic (z nich desetinná místa): 5 číslic dá 99999,
        /// 5 a 2 desetinná 999,99; bez počtu číslic 0 (rozsah se neomezuje).
        /// </summary>
        public decimal GetNumberMax()
        {
            decimal max = 1m, step = 1m;
            for (int i = 0; i < NumberDecimalPlaces; i++) step /= 10;
            for (int i = NumberDecimalPlaces; i < NumberMaxLength; i++) max *= 10;
            return NumberMaxLength > 0 ? max - step : 0;
        }

        /// <summary>
        /// Hodnota sloupce pro jeho editor: server ji uchovává jako text (invariantní kultura), číslo, datum
        /// a zaškrtnutí ji dostanou ve svém typu; prázdná nebo nečitelná je null.
        /// </summary>
        public object GetEditValue(object value)
        {
            string text = value as string;
            if (value == null || value is DBNull) return null;
            if (text == null) return value;
            decimal number; DateTime date; bool check;
            switch (EditorType)
            {
                case UzivatelskySloupecEditorType.Number: return decimal.TryParse(text, System.Globalization.NumberStyles.Number, System.Globalization.CultureInfo.InvariantCulture, out number) ? (object)number : null;
                case UzivatelskySloupecEditorType.Datetime: return DateTime.TryParse(text, System.Globalization.CultureInfo.InvariantCulture, System.Globalization.DateTimeStyles.None, out date) ? (object)date : null;
                case UzivatelskySloupecEditorType.Check: return bool.TryParse(text, out check) ? (object)check : null;
            }
            return value;
        }

        /// <summary>
        /// Datový typ hodnoty sloupce s editorem daného druhu: číslo decimal, datum DateTime, zaškrtnutí bool, jinak text.
        /// </summary>
        private static Type GetDataType(UzivatelskySloupecEditorType type)
        {
            switch (type)
            {
                case UzivatelskySloupecEditorType.Number: return typeof(decimal);
                case UzivatelskySloupecEditorType.Datetime: return typeof(DateTime);
                case UzivatelskySloupecEditorType.Check: return typeof(bool);
            }
            return typeof(string);
        }

        /// <summary>
        /// Hodnota sloupce pro seznam (server ji uchovává jako text v invariantní kultuře), jak ji ukáže formulář: datum
        /// v krátkém tvaru, číslo s desetinným oddělovačem kultury, zaškrtnutí jako zaškrtávací pole (☑/☐); jiná hodnota jak je.
        /// </summary>
        public object GetListValue(object value)
        {
            object edit = GetEditValue(value);
            if (edit is DateTime) return ((DateTime)edit).ToString("d");
            if (edit is decimal) return ((decimal)edit).ToString();
            return edit is bool ? ((bool)edit ? "\u2611" : "\u2610") : value;
        }

        private void Changed(string propertyName)
        {
            base.PropertyChanged(propertyName);
            if (PropertyChanged != null)
            {
                PropertyChanged(this, new PropertyChangedEventArgs(propertyName));
            }
        }
    }
}
