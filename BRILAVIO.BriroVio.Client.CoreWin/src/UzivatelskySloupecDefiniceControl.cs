/*
 * A WinForms user control for editing one user-defined column definition, handed in and out as XML
 * text through EditValue. Its editors are data-bound to a UzivatelskySloupecDefinice that is
 * created lazily or replaced by deserialised XML; each replacement re-subscribes to the
 * definition's PropertyChanged and rebinds every editor. When a bound property changes, the
 * handler re-derives the limits that depend on it (mask lengths, the number min/max range) and
 * then raises PropertyChanged("EditValue") and EditValueChanged. EditAble walks the whole control
 * tree and switches every nested IEditAble editor.
 */
using System;
using System.Text;
using System.Windows.Forms;
using System.Data;
using System.Xml.Serialization;
using System.ComponentModel;
using System.IO;

using BRILAVIO.Controls.DevExpr.Interface;
using BRILAVIO.BriroVio.Client.Global;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Controls;

namespace BRILAVIO.BriroVio.Client.CoreWin
{
    public partial class UzivatelskySloupecDefiniceControl : DevExpress.XtraEditors.XtraUserControl, INotifyPropertyChanged, IEditAble
    {
        #region Serialization

        /// <summary>
        /// Cached serializer, created on the first read of Serializer and reused for every later
        /// EditValue read or write.
        /// </summary>
        XmlSerializer serializer;

        private XmlSerializer Serializer
        {
            get
            {
                if (serializer == null)
                {
                    serializer = new XmlSerializer(typeof(BRILAVIO.BriroVio.Client.Global.UzivatelskySloupecDefinice));
                }

                return serializer;
            }
        }

        /// <summary>
        /// Backing field. It stays null until Definice is first read or EditValue assigns a parsed
        /// definition.
        /// </summary>
        BRILAVIO.BriroVio.Client.Global.UzivatelskySloupecDefinice definice;

        private BRILAVIO.BriroVio.Client.Global.UzivatelskySloupecDefinice Definice
        {
            get
            {
                if (definice == null)
                {
                    // The field is assigned before BindControlToDefinice runs. That method reads
                    // Definice again, and would recurse without end if the field were still null.
                    definice = new BRILAVIO.BriroVio.Client.Global.UzivatelskySloupecDefinice();
                    definice.PropertyChanged += new PropertyChangedEventHandler(definice_PropertyChanged);
                    BindControlToDefinice();
                }
                
                return definice;
            }

            set
            {
                // Every definition assigned here, including a freshly deserialised one, is
                // subscribed to and rebound, so the controls always edit the current instance; the
                // replaced one is let go (a stale binding still writing into it reports nothing).
                if (definice != null)
                {
                    // Removing a newly built delegate works because delegates compare equal by
                    // target and method, so the old instance stops calling the handler.
                    definice.PropertyChanged -= new PropertyChangedEventHandler(definice_PropertyChanged);
                }
                definice = value;
                // The value must not be null, or this line throws. EditValue only assigns the
                // result of a successful Deserialize.
                definice.PropertyChanged += new PropertyChangedEventHandler(definice_PropertyChanged);
                BindControlToDefinice();
            }
        }


        /// <summary>
        /// The getter reads through Definice, so it can create and bind an empty definition. The
        /// setter alone moves the tab; loading XML through EditValue leaves the selected tab as it
        /// is.
        /// </summary>
        public bool Externi
        {
            get { return Definice.Externi; }

            set
            {
                Definice.Externi = value;
                tbcSloupec.SelectedTabPage = value ? tbpExterni : tbpUzivatelsky;
            }
        }

        public string EditValue
        {
            get
            {
                // Stays null if serialisation throws, so callers get null rather than an
                // exception.
                string result = null;

                try
                {
                    // Every read serialises the whole definition again. This includes the equality
                    // check in the setter.
                    MemoryStream stream = new MemoryStream();
                    Serializer.Serialize(stream, Definice);
                    byte[] data = stream.ToArray();

                    result = Encoding.UTF8.GetString(data);   // Obsahuje XML definici!
                }
                catch (Exception)
                {
                }

                return result;
            }

            set
            {
                // Aby se nedal vyvolat Definice_PropertyChanged - EditValue pokud je stejna hodnota !!!!!
                if (value == EditValue)
                {
                    return;
                }

                // Any failure, such as malformed XML, is swallowed and the current definition and
                // bindings stay in place. A null value either equals a failed serialisation and
                // returns early, or throws in GetBytes and is caught.
                try
                {
                    BRILAVIO.BriroVio.Client.Global.UzivatelskySloupecDefinice definiceNew = null;

                    byte[] data = Encoding.UTF8.GetBytes(value);

                    MemoryStream stream = new MemoryStream(data);
                    stream.Position = 0;

                    definiceNew = (BRILAVIO.BriroVio.Client.Global.UzivatelskySloupecDefinice)Serializer.Deserialize(stream);

                    Definice = definiceNew;
                }
                catch (Exception)
                {
                }
            }
        }

        #endregion


        #region - UzivatelskySloupecDefiniceControl -

        /// <summary>
        /// Only builds the controls. No binding exists until something first reads Definice,
        /// Externi or EditValue.
        /// </summary>
        public UzivatelskySloupecDefiniceControl()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Handles every property change of the current definition. Named properties re-derive
        /// dependent limits; every change, named or not, is then forwarded as a change of
        /// EditValue.
        /// </summary>
        private void definice_PropertyChanged(object sender, PropertyChangedEventArgs e)
        {
            switch (e.PropertyName)
            {
                case "TextMaxLength":
                    {
                        // The text mask length follows the text max length as computed by the
                        // definition.
                        txeText_Mask.Properties.MaxLength = Definice.GetTextMaskMaxLength();
                    }
                    break;

                case "NumberMaxLength":
                    {
                        // Decimal places may not exceed the digit count. With NumberMaxLength 5,
                        // the decimal spin allows 0 to 5, and the min/max range is then
                        // recomputed.
                        speNumber_DecimalPlaces.Properties.MaxValue = Definice.NumberMaxLength;     // Upravit MaxValue DecimalPlaces
                        txeNumber_Mask.Properties.MaxLength = Definice.GetNumberMaskMaxLength();
                        Number_SetMinMax();
                    }
                    break;

                case "NumberDecimalPlaces":
                    {
                        Number_SetMinMax();
                    }
                    break;

                case "ComboMaxLength":
                    {
                        txeCombo_Mask.Properties.MaxLength = Definice.GetComboMaskMaxLength();
                    }
                    break;

                // A type change re-applies only the limits of the newly chosen editor; the other
                // types have nothing to adjust. The data type field is set here: Mono's binding does not
                // follow the definition's PropertyChanged.
                case "EditorDataType":
                    txeTypSloupec.EditValue = Definice.EditorDataType;
                    // Only Text, Number and Combo have derived limits; other editor types fall
                    // through untouched.
                    switch (Definice.EditorType)
                    {
                        case UzivatelskySloupecEditorType.Text:
                            txeText_Mask.Properties.MaxLength = Definice.GetTextMaskMaxLength();
                            break;

                        case UzivatelskySloupecEditorType.Number:
                            speNumber_DecimalPlaces.Properties.MaxValue = Definice.NumberMaxLength;     // Upravit MaxValue DecimalPlaces
                            txeNumber_Mask.Properties.MaxLength = Definice.GetNumberMaskMaxLength();
                            Number_SetMinMax();
                            break;

                        case UzivatelskySloupecEditorType.Combo:
                            txeCombo_Mask.Properties.MaxLength = Definice.GetComboMaskMaxLength();
                            break;
                    }
                    break;
            }

            // Odesle se PropertyChange celé Definice - vola se pri Set Externi, TextMaxLength, ..., Combo

            if (PropertyChanged != null)
            {
                // Sent for any property name, including ones the switch ignores, so listeners
                // always re-read the full XML.
                PropertyChanged(this, new PropertyChangedEventArgs("EditValue"));
            }
            if (EditValueChanged != null)
            {
                EditValueChanged(this, EventArgs.Empty);
            }
        }

        private void ibeTypEditor_SelectedValueChanged(object sender, EventArgs e)
        {
            // The enum's integer value minus one is the page index in tbcEditor. A value of 1
            // selects the first page, tbpText, in the order the pages were added. EditValue must
            // hold a UzivatelskySloupecEditorType; the unboxing cast rejects null.
            tbcEditor.SelectedTabPageIndex = (int)(UzivatelskySloupecEditorType)ibeTypEditor.EditValue - 1;
        }

        /// <summary>
        /// Wired to the min/max spin and date editors. Their Right-kind button empties the editor,
        /// and the binding then stores null in the definition.
        /// </summary>
        private void PropertyControl_ButtonClick(object sender, ButtonPressedEventArgs e)
        {
            if (e.Button.Kind == ButtonPredefines.Right)
            {
                ((BaseEdit)sender).EditValue = null;
            }
        }

        /// <summary>
        /// Each editor's bindings are cleared before one is added, so rebinding to a new definition
        /// never leaves a second binding on the old one. OnPropertyChanged pushes every edit into
        /// the definition immediately, which in turn fires definice_PropertyChanged.
        /// </summary>
        private void BindControlToDefinice()
        {
            // IP - sloupec

            meSQL.DataBindings.Clear();
            meSQL.DataBindings.Add(VazbaNaPrazdnou("ExterniSelect"));


            // Uzivatelsky sloupec

            ibeTypEditor.DataBindings.Clear();
            // Plain binding: the editor type is never empty, so no DBNull conversion is needed.
            ibeTypEditor.DataBindings.Add(new Binding("EditValue", Definice, "EditorType", true, DataSourceUpdateMode.OnPropertyChanged));

            // Text

            speText_MaxLength.DataBindings.Clear();
            speText_MaxLength.DataBindings.Add(new Binding("EditValue", Definice, "TextMaxLength", true, DataSourceUpdateMode.OnPropertyChanged));

            txeText_Mask.DataBindings.Clear();
            txeText_Mask.DataBindings.Add(VazbaNaPrazdnou("TextMask"));

            // Number

            speNumber_MaxLength.DataBindings.Clear();
            speNumber_MaxLength.DataBindings.Add(new Binding("EditValue", Definice, "NumberMaxLength", true, DataSourceUpdateMode.OnPropertyChanged));

            speNumber_DecimalPlaces.DataBindings.Clear();
            speNumber_DecimalPlaces.DataBindings.Add(new Binding("EditValue", Definice, "NumberDecimalPlaces", true, DataSourceUpdateMode.OnPropertyChanged));

            txeNumber_Mask.DataBindings.Clear();
            txeNumber_Mask.DataBindings.Add(VazbaNaPrazdnou("NumberMask"));

            speNumber_MinValue.DataBindings.Clear();
            speNumber_MinValue.DataBindings.Add(VazbaNaPrazdnou("NumberMinValue"));

            speNumber_MaxValue.DataBindings.Clear();
            speNumber_MaxValue.DataBindings.Add(VazbaNaPrazdnou("NumberMaxValue"));

            // DatetimeValue

            txeDateTime_Mask.DataBindings.Clear();
            txeDateTime_Mask.DataBindings.Add(VazbaNaPrazdnou("DatetimeMask"));

            dteDateTime_MinValue.DataBindings.Clear();
            dteDateTime_MinValue.DataBindings.Add(VazbaNaPrazdnou("DatetimeMinValue"));

            dteDateTime_MaxValue.DataBindings.Clear();
            dteDateTime_MaxValue.DataBindings.Add(VazbaNaPrazdnou("DatetimeMaxValue"));

            // Combo

            speCombo_MaxLength.DataBindings.Clear();
            speCombo_MaxLength.DataBindings.Add(new Binding("EditValue", Definice, "ComboMaxLength", true, DataSourceUpdateMode.OnPropertyChanged));

            txeCombo_Mask.DataBindings.Clear();
            txeCombo_Mask.DataBindings.Add(VazbaNaPrazdnou("ComboMask"));

            cheCombo_TextEditor.DataBindings.Clear();
            cheCombo_TextEditor.DataBindings.Add(new Binding("EditValue", Definice, "ComboTextEditor", true, DataSourceUpdateMode.OnPropertyChanged));

            txeCombo_Mask.DataBindings.Clear();
            txeCombo_Mask.DataBindings.Add(VazbaNaPrazdnou("ComboMask"));

            meCombo_Items.DataBindings.Clear();
            meCombo_Items.DataBindings.Add(VazbaNaPrazdnou("ComboItemsSelect"));

            // Definice 
             
            txeTypSloupec.DataBindings.Clear();
            txeTypSloupec.DataBindings.Add(VazbaNaPrazdnou("EditorDataType"));
        }

        /// <summary>
        /// Vazba editoru na vlastnost definice, která smí být prázdná: prázdný editor (DBNull) jí dá null. Obsluha je na
        /// vazbě už v Add, kde Mono hned přenese hodnotu nové definice do editoru a editor ji vrátí (Nový po datu, masce).
        /// </summary>
        private Binding VazbaNaPrazdnou(string vlastnost)
        {
            Binding binding = new Binding("EditValue", Definice, vlastnost, true, DataSourceUpdateMode.OnPropertyChanged);
            binding.Parse += (sender, e) => { if (e.Value == DBNull.Value) e.Value = null; };
            return binding;
        }

        /// <summary>
        /// Sets a symmetric range of plus or minus the largest allowed value on both number limit
        /// spins. Current values are clamped first, so neither ends up outside its new bounds.
        /// Example: length 3, 1 decimal gives 99.9; a MinValue of 150 becomes 99.9 and the range is
        /// -99.9 to 99.9.
        /// </summary>
        private void Number_SetMinMax()
        {
            decimal maxValue = Number_GetMaxValue();
            decimal minValue = maxValue * -1;

            // Min value

            if (speNumber_MinValue.Value < minValue)
            {
                speNumber_MinValue.Value = minValue;
            }
            if (speNumber_MinValue.Value > maxValue)
            {
                speNumber_MinValue.Value = maxValue;
            }

            speNumber_MinValue.Properties.MinValue = minValue;
            speNumber_MinValue.Properties.MaxValue = maxValue;

            // Max value

            if (speNumber_MaxValue.Value < minValue)
            {
                speNumber_MaxValue.Value = minValue;
            }
            if (speNumber_MaxValue.Value > maxValue)
            {
                speNumber_MaxValue.Value = maxValue;
            }

            speNumber_MaxValue.Properties.MinValue = speNumber_MaxValue.Properties.MinValue = minValue;
            speNumber_MaxValue.Properties.MaxValue = speNumber_MinValue.Properties.MaxValue = maxValue;
            // The limit spins accept fractions only while the definition has at least one decimal
            // place.
            speNumber_MaxValue.Properties.IsFloatValue = speNumber_MinValue.Properties.IsFloatValue = Definice.NumberDecimalPlaces > 0;
        }

        /// <summary>
        /// Builds the largest number with NumberMaxLength digits, of which NumberDecimalPlaces come
        /// after a comma. Example: length 3 and 1 decimal give "999", then "99" + "," + "9" =
        /// "99,9". If decimals equal the length, "999" becomes ",999".
        /// </summary>
        private decimal Number_GetMaxValue()
        {
            int numberMaxLength = Definice.NumberMaxLength;
            int numberDecimalPlaces = Definice.NumberDecimalPlaces;

            // Nejsou vetsi nez maximum SpinEdit decimal places

            if (numberDecimalPlaces > (int)speNumber_DecimalPlaces.Properties.MaxValue)
            {
                // Decimals are capped by the spin's current MaxValue, which the change handler
                // keeps equal to NumberMaxLength.
                numberDecimalPlaces = (int)speNumber_DecimalPlaces.Properties.MaxValue;     // 18
            }

            string numberValue = "";

            // Appends '9' until the string has NumberMaxLength characters. A length of zero or
            // less leaves it empty.
            for (; numberValue.Length < numberMaxLength; numberValue += "9")
            {
            }

            // ( . ) presunu na spravne misto od konce, pokud jsou desetiny
            if (numberDecimalPlaces > 0)
            {
                // Substring starts at index 1 but only counts matter, since every character is
                // '9'. The integer part gets length minus decimals digits and the fraction gets
                // the last decimals digits.
                numberValue = numberValue.Substring(1, numberMaxLength - numberDecimalPlaces) + "," + numberValue.Substring(numberMaxLength - numberDecimalPlaces, numberDecimalPlaces);
            }

            // The comma separator is read through the current culture's number format; no digits
            // (Počet číslic 0) hold nothing but 0.
            return numberValue.Length == 0 ? 0 : decimal.Parse(numberValue);
        }
        #endregion

        #region - IEditAble -

        #region - PropertyChanged -

        /// <summary>
        /// Raised only with the name "EditValue", from definice_PropertyChanged.
        /// </summary>
        public event PropertyChangedEventHandler PropertyChanged;

        /// <summary>
        /// Raised with PropertyChanged; a binding of EditValue also listens for this event by its name.
        /// </summary>
        public event EventHandler EditValueChanged;

        #endregion

        /// <summary>
        /// The state is read from tbcSloupec, which acts as the single flag for the whole control.
        /// </summary>
        public bool EditAble
        {
            get
            {
                return tbcSloupec.EditAble;
            }

            set
            {
                // Aby se nedal vyvolat metoda - EditAble pokud je stejna hodnota !!!!!

                if (value == tbcSloupec.EditAble)
                {
                    return;
                }

                tbcSloupec.EditAble = value;

                // Applies the new state to every descendant, not just direct children.
                SetEditAble(this.Controls, value);
            }
        }

        /// <summary>
        /// Part of IEditAble: hands callers the control itself to host.
        /// </summary>
        public System.Windows.Forms.Control UserControl
        {
            get { return this; }
        }

        /// <summary>
        /// Depth-first walk: each control's children are switched before the control itself.
        /// Controls not implementing IEditAble are only descended into.
        /// </summary>
        private void SetEditAble(Control.ControlCollection controls, bool editAble)
        {
            foreach (Control itmControl in controls)
            {
                SetEditAble(itmControl.Controls, editAble);

                if (itmControl is IEditAble)
                {
                    ((IEditAble)itmControl).EditAble = editAble;
                }
            }
            
        }
        #endregion
    }
}
