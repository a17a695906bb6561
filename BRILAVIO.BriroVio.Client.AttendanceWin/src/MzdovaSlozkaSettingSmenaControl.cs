/*
 * Edits a MzdovaSlozkaSmena shift setting through check boxes, time-span editors, a radio group
 * for the interval, a transfer count with a unit, and a PlatnostControl for day counting. SetValue
 * pushes a setting into the editors, and GetValue builds a new MzdovaSlozkaSmena from them on
 * every read of EditValue, so the editors hold the only state. When the control is built with
 * useDefault, each group has a companion chbEnbl* check box. Ticking it disables the group, fills
 * it from DefaultSetting, and makes GetValue skip that group's properties, so they stay as a new
 * object has them. In that mode SetValue ticks those boxes itself for properties that arrive null.
 * Any editor change is forwarded as the base class's property-changed notification, and the layout
 * is saved and restored through ILayoutControlLoadSave.
 */
using System;
using System.Data;
using System.Windows.Forms;
using BRILAVIO.BriroVio.Client.Attendance;
using BRILAVIO.BriroVio.Client.BaseObjects;
using BRILAVIO.BriroVio.Client.GlobalWin;
using BRILAVIO.Controls.DevExpr;
using BRILAVIO.Controls.DevExpr.Interface;

namespace BRILAVIO.BriroVio.Client.AttendanceWin
{
    /// <summary>
    /// Contains a special control for editing the shift settings of a wage component.
    /// </summary>
    public partial class MzdovaSlozkaSettingSmenaControl : SpecialControl, ILayoutControlLoadSave
    {
        /// <summary>
        /// Fixed key returned from ILayoutControlLoadSave.GetLayoutIdentifier to identify this
        /// control's saved layout.
        /// </summary>
        private string layoutIdentifier = "MzdovaSlozkaSettingSmenaControl";
        /// <summary>
        /// Regulates if default values can be used
        /// </summary>
        private bool useDefault;
        /// <summary>
        /// Regulates, if this control can be edited by user
        /// </summary>
        protected bool editable;
        /// <summary>
        /// Reference to MzdovaSlozkaSmena which is used as default values
        /// </summary>
        public MzdovaSlozkaSmena DefaultSetting { get; set; }
        /// <summary>
        /// Informs which type of component needs to be showen
        /// </summary>
        public TypSlozky TypSlozky { get; set; }
        /// <summary>
        /// Constructor
        /// </summary>
        public MzdovaSlozkaSettingSmenaControl()
            : this(false)
        {
        }
        /// <summary>
        /// Constructor
        /// </summary>
        /// <param name="useDefault"></param>
        public MzdovaSlozkaSettingSmenaControl(bool useDefault)
        {
            // Stored before anything else because the end of the constructor and every SetValue
            // branch test it. When false, properties that arrive null are shown as unchecked or
            // empty instead of being taken from DefaultSetting.
            this.useDefault = useDefault;
            // The designer controls must exist before MyInitializeComponent configures them and
            // RegistrateHandlers subscribes to them.
            InitializeComponent();
            MyInitializeComponent();
            RegistrateHandlers();
            // The interval start and end stay read-only until the interval radio selects index 3.
            // The transfer count and unit stay read-only until the transfer box is checked. The
            // handlers registered above re-evaluate this on each change.
            timeVymezeniIntervaluKonec.EditAble = false;
            timeVymezeniIntervaluZacatek.EditAble = false;
            spinPrenosTrvanlivost.EditAble = false;
            radioTypPrenosu.EditAble = false;
            // These check boxes accept a third, grayed state in addition to checked and unchecked.
            chckDelitDoDnu.Properties.AllowGrayed = true;
            chckJenSmena.Properties.AllowGrayed = true;
            chckPovoliPrenos.Properties.AllowGrayed = true;
            chckSchvalovat.Properties.AllowGrayed = true;
            chckVyskyt.Properties.AllowGrayed = true;
            this.Localize();
            // Without the default mode the companion default boxes have no meaning, so their
            // layout items are hidden.
            if (!useDefault)
            {
                DefaultCheckerHide();
            }
        }
        /// <summary>
        /// Hides the ten layout items, layoutControlItem15 to layoutControlItem24, that hold the
        /// chbEnbl* default check boxes. It is public, so a caller can also hide them later.
        /// </summary>
        public void DefaultCheckerHide()
        {
            layoutControlItem15.Visibility = DevExpress.XtraLayout.Utils.LayoutVisibility.Never;
            layoutControlItem16.Visibility = DevExpress.XtraLayout.Utils.LayoutVisibility.Never;
            layoutControlItem17.Visibility = DevExpress.XtraLayout.Utils.LayoutVisibility.Never;
            layoutControlItem18.Visibility = DevExpress.XtraLayout.Utils.LayoutVisibility.Never;
            layoutControlItem19.Visibility = DevExpress.XtraLayout.Utils.LayoutVisibility.Never;
            layoutControlItem20.Visibility = DevExpress.XtraLayout.Utils.LayoutVisibility.Never;
            layoutControlItem21.Visibility = DevExpress.XtraLayout.Utils.LayoutVisibility.Never;
            layoutControlItem22.Visibility = DevExpress.XtraLayout.Utils.LayoutVisibility.Never;
            layoutControlItem23.Visibility = DevExpress.XtraLayout.Utils.LayoutVisibility.Never;
            layoutControlItem24.Visibility = DevExpress.XtraLayout.Utils.LayoutVisibility.Never;
        }
        /// <summary>
        /// Wires every default box to the shared DefaultValue_CheckedChanged, and the interval
        /// radio to its own handler that toggles the start and end editors. All value editors go to
        /// EditValueChanged, so any edit raises a property-changed notification. The transfer check
        /// box's enable logic is attached separately in the designer through CheckStateChanged.
        /// </summary>
        private void RegistrateHandlers()
        {
            this.chbEnblDelitNocni.CheckedChanged += DefaultValue_CheckedChanged;
            this.chbEnblInterval.CheckedChanged += DefaultValue_CheckedChanged;
            this.chbEnblMaxZaSmenu.CheckedChanged += DefaultValue_CheckedChanged;
            this.chbEnblMinZaSmenu.CheckedChanged += DefaultValue_CheckedChanged;
            this.chbEnblPocitatCelouSmenu.CheckedChanged += DefaultValue_CheckedChanged;
            this.chbEnblPrenos.CheckedChanged += DefaultValue_CheckedChanged;
            this.chbEnblSchvalovat.CheckedChanged += DefaultValue_CheckedChanged;
            this.chbEnblSledovat.CheckedChanged += DefaultValue_CheckedChanged;
            this.chbEnblZaokrouhlit.CheckedChanged += DefaultValue_CheckedChanged;
            this.chbEnblZapocitani.CheckedChanged += DefaultValue_CheckedChanged;
            this.chckPovoliPrenos.EditValueChanged += EditValueChanged;
            this.chckSchvalovat.EditValueChanged += EditValueChanged;
            this.radioTypPrenosu.SelectedIndexChanged += EditValueChanged;
            this.spinPrenosTrvanlivost.EditValueChanged += EditValueChanged;
            this.dayZpocitani.PropertyChanged += dayZpocitani_PropertyChanged;
            this.radioVymezeniIntervalu.SelectedIndexChanged += radioVymezeniIntervalu_SelectedIndexChanged;
            this.chckDelitDoDnu.EditValueChanged += EditValueChanged;
            this.chckJenSmena.EditValueChanged += EditValueChanged;
            this.chckVyskyt.EditValueChanged += EditValueChanged;
            this.timeSmenaMax.EditValueChanged += EditValueChanged;
            this.timeSmenaMin.EditValueChanged += EditValueChanged;
            this.timeSmenaZaokrouhleni.EditValueChanged += EditValueChanged;
            this.timeVymezeniIntervaluKonec.EditValueChanged += EditValueChanged;
            this.timeVymezeniIntervaluZacatek.EditValueChanged += EditValueChanged;

        }
        /// <summary>
        /// The transfer count accepts only whole numbers from 0 up, which matches GetValue casting
        /// it to int and treating 0 as no limit. The rounding editor uses the DOUBLEHOUR format,
        /// while the other four time editors use DEFAULT.
        /// </summary>
        private void MyInitializeComponent()
        {
            spinPrenosTrvanlivost.Properties.MinValue = 0;
            spinPrenosTrvanlivost.Properties.MaxValue = Decimal.MaxValue;
            spinPrenosTrvanlivost.Properties.IsFloatValue = false;

            timeSmenaMin.TimeSpanFormat = TimeSpanFormat.DEFAULT;
            timeSmenaMax.TimeSpanFormat = TimeSpanFormat.DEFAULT;
            timeVymezeniIntervaluKonec.TimeSpanFormat = TimeSpanFormat.DEFAULT;
            timeVymezeniIntervaluZacatek.TimeSpanFormat = TimeSpanFormat.DEFAULT;
            timeSmenaZaokrouhleni.TimeSpanFormat = TimeSpanFormat.DOUBLEHOUR;
        }
        /// <summary>
        ///  Set or get the current setting of this control
        /// </summary>
        public override object EditValue
        {
            // Each read builds a fresh object from the editors, so changes made to the returned
            // object never reach the control.
            get
            {
                return this.GetValue();
            }
            set
            {
                // The value is cast to MzdovaSlozkaSmena, so any other type throws
                // InvalidCastException. SetValue is skipped only when the type's == operator
                // reports the freshly built current value equal to the new one.
                if (this.GetValue() == (MzdovaSlozkaSmena)value)
                    return;
                this.SetValue((MzdovaSlozkaSmena)value);
            }
        }
        private void Localize()
        {
        }

        /// <summary>
        /// Reads each group only when its default box is unticked. A ticked group is skipped, so
        /// the result carries no override for it. Example: with only chbEnblSchvalovat ticked,
        /// Schvalovat stays as the constructor left it, while every other property is read from its
        /// editor.
        /// </summary>
        private MzdovaSlozkaSmena GetValue()
        {
            MzdovaSlozkaSmena value = new MzdovaSlozkaSmena();

            if (!chbEnblSchvalovat.Checked)
            {
                value.Schvalovat = chckSchvalovat.Checked;
            }
            if (!chbEnblPrenos.Checked)
            {
                value.PovolitPrenos = chckPovoliPrenos.Checked;
                // Duration and unit are read only when transfer is allowed; otherwise both are
                // cleared in the else branch.
                if (value.PovolitPrenos != null && (bool)value.PovolitPrenos)
                {
                    
                    // A count of 0 means no limit and becomes null. For example, 5 stays 5, while
                    // 0 becomes null and forces PrenosTyp to null as well.
                    value.PrenosTrvanlivost = spinPrenosTrvanlivost.Value != 0 ? (int)spinPrenosTrvanlivost.Value : (int?)null;
                    if(value.PrenosTrvanlivost != null)
                    {
                        // Maps the radio index to a unit: 0 is Den, 1 is Tyden, 2 is Mesic, and no
                        // selection (index -1) gives null. Example: count 3 with index 1 gives
                        // PrenosTrvanlivost 3 and PrenosTyp Tyden.
                        if (radioTypPrenosu.SelectedIndex == 0)
                        {
                            value.PrenosTyp = (byte)PrenosTyp.Den;
                        }
                        else if (radioTypPrenosu.SelectedIndex == 1)
                        {
                            value.PrenosTyp = (byte)PrenosTyp.Tyden;
                        }
                        else if (radioTypPrenosu.SelectedIndex == 2)
                        {
                            value.PrenosTyp = (byte)PrenosTyp.Mesic;
                        }
                        else
                        {
                            value.PrenosTyp = null;
                        }
                    }
                    else
                    {
                        value.PrenosTyp = null;
                    }
                }
                else
                {
                    value.PrenosTyp = null;
                    value.PrenosTrvanlivost = null;
                }
            }
            if (!chbEnblZapocitani.Checked)
            {
                // The PlatnostControl's EditValue is unboxed as int?, so it must hold an int or
                // null. The shift types from the same control belong to this group too.
                value.Platnost = (int?)dayZpocitani.EditValue;
                value.TypySmen = dayZpocitani.ZapocitaniTypuSmeny;
            }
            if (!chbEnblPocitatCelouSmenu.Checked)
            {
                value.JenSmena = chckJenSmena.Checked;
            }
            if (!chbEnblSledovat.Checked)
            {
                value.Vyskyt = chckVyskyt.Checked;
            }
            if (!chbEnblDelitNocni.Checked)
            {
                value.DelitDoDnu = chckDelitDoDnu.Checked;
            }
            if (!chbEnblInterval.Checked)
            {
                // Exactly one of the three flags becomes true and the other two become null, never
                // false. For example, index 1 gives JakoSmluvni null, JakoJadro true and JakoLimit
                // null, and index 3 leaves all three null.
                value.JakoSmluvni = radioVymezeniIntervalu.SelectedIndex == 0 ? true : (bool?)null;
                value.JakoJadro = radioVymezeniIntervalu.SelectedIndex == 1 ? true : (bool?)null;
                value.JakoLimit = radioVymezeniIntervalu.SelectedIndex == 2 ? true : (bool?)null;
                // Start and end are cleared first so they are kept only for index 3 ("Podle
                // hodnot"). For the other choices, anything still left in the time editors is
                // dropped.
                value.Zacatek = null;
                value.Konec = null;
                if (radioVymezeniIntervalu.SelectedIndex == 3)
                {
                    value.Zacatek = (TimeSpan?)timeVymezeniIntervaluZacatek.EditValue;
                    value.Konec = (TimeSpan?)timeVymezeniIntervaluKonec.EditValue;
                }
            }
            if (!chbEnblZaokrouhlit.Checked)
            {
                // The time editors are unboxed as TimeSpan?, so an empty editor yields null.
                value.SmenaZaokrouhleni = (TimeSpan?)timeSmenaZaokrouhleni.EditValue;
            }
            if (!chbEnblMinZaSmenu.Checked)
            {
                value.SmenaMin = (TimeSpan?)timeSmenaMin.EditValue;
            }
            if (!chbEnblMaxZaSmenu.Checked)
            {
                value.SmenaMax = (TimeSpan?)timeSmenaMax.EditValue;
            }

            return value;
        }

        /// <summary>
        /// Applies each group in turn. If the incoming property is null and useDefault is on, the
        /// group's default box is ticked, its editors are disabled and they are filled from
        /// DefaultSetting, which must then be non-null. Otherwise the incoming value is shown, with
        /// null shown as unchecked or empty. Ticking a default box that was unticked also fires
        /// DefaultValue_CheckedChanged, which fills the same editors from DefaultSetting again.
        /// </summary>
        private void SetValue(MzdovaSlozkaSmena Value)
        {

            // Only PovolitPrenos decides this group, so a null PovolitPrenos with a set
            // PrenosTrvanlivost still takes all transfer values from the defaults.
            if (Value.PovolitPrenos == null && useDefault)
            {
                chbEnblPrenos.Checked = true;
                chckPovoliPrenos.Enabled = false;
                spinPrenosTrvanlivost.Enabled = false;
                radioTypPrenosu.Enabled = false;
                chckPovoliPrenos.Checked = DefaultSetting.PovolitPrenos == null ? false : (bool)DefaultSetting.PovolitPrenos;
                // Count and unit are editable only when the transfer box ends up checked.
                spinPrenosTrvanlivost.EditAble = chckPovoliPrenos.Checked;
                radioTypPrenosu.EditAble = chckPovoliPrenos.Checked;
                // A null duration shows as 0, which GetValue turns back into null.
                spinPrenosTrvanlivost.Value = DefaultSetting.PrenosTrvanlivost == null ? 0 : (int)DefaultSetting.PrenosTrvanlivost; ;
                if (DefaultSetting.PrenosTyp == null)
                {
                    // The radio index is set to the PrenosTyp numeric value, while GetValue maps
                    // indexes 0, 1 and 2 to Den, Tyden and Mesic. The round trip therefore relies
                    // on those enum values being 0, 1 and 2. A null unit shows as Mesic, and a
                    // value that matches none leaves the previous selection.
                    radioTypPrenosu.SelectedIndex = (byte)PrenosTyp.Mesic;
                }
                else if (DefaultSetting.PrenosTyp == (byte)PrenosTyp.Den)
                {
                    radioTypPrenosu.SelectedIndex = (byte)PrenosTyp.Den;
                }
                else if (DefaultSetting.PrenosTyp == (byte)PrenosTyp.Tyden)
                {
                    radioTypPrenosu.SelectedIndex = (byte)PrenosTyp.Tyden;
                }
                else if (DefaultSetting.PrenosTyp == (byte)PrenosTyp.Mesic)
                {
                    radioTypPrenosu.SelectedIndex = (byte)PrenosTyp.Mesic;
                } 
            }
            else
            {
                // This is the only else branch that unticks its default box; the other groups'
                // else branches leave their default boxes and Enabled states as they were.
                chbEnblPrenos.Checked = false;
                chckPovoliPrenos.Checked = Value.PovolitPrenos == null ? false : (bool)Value.PovolitPrenos;
                spinPrenosTrvanlivost.EditAble = chckPovoliPrenos.Checked;
                radioTypPrenosu.EditAble = chckPovoliPrenos.Checked;
                spinPrenosTrvanlivost.Value = Value.PrenosTrvanlivost == null ? 0 : (int)Value.PrenosTrvanlivost; 
                if (Value.PrenosTyp == null)
                {
                    radioTypPrenosu.SelectedIndex = (byte)PrenosTyp.Mesic;
                }
                else if ((byte)Value.PrenosTyp == (byte)PrenosTyp.Den)
                {
                    radioTypPrenosu.SelectedIndex = (byte)PrenosTyp.Den;
                }
                else if ((byte)Value.PrenosTyp == (byte)PrenosTyp.Tyden)
                {
                    radioTypPrenosu.SelectedIndex = (byte)PrenosTyp.Tyden;
                }
                else if (Value.PrenosTyp == (byte)PrenosTyp.Mesic)
                {
                    radioTypPrenosu.SelectedIndex = (byte)PrenosTyp.Mesic;
                } 
            }
            if (Value.Schvalovat == null && useDefault)
            {
                chbEnblSchvalovat.Checked = true;
                chckSchvalovat.Enabled = false;
                chckSchvalovat.Checked = DefaultSetting.Schvalovat == null ? false : (bool)DefaultSetting.Schvalovat;
            }
            else
            {
                chckSchvalovat.Checked = Value.Schvalovat == null ? false : (bool)Value.Schvalovat;
            }
            // The day-counting group counts as inherited only when both Platnost and TypySmen are
            // null.
            if (Value.Platnost == null && Value.TypySmen == null && useDefault)
            {
                chbEnblZapocitani.Checked = true;
                dayZpocitani.Enabled = false;
                dayZpocitani.EditValue = DefaultSetting.Platnost;
            }
            else
            {
                dayZpocitani.EditValue = Value.Platnost;
            }
            // TypySmen is decided on its own. When useDefault is on, a set Platnost with a null
            // TypySmen still takes the default shift types.
            if (Value.TypySmen == null && useDefault)
                dayZpocitani.ZapocitaniTypuSmeny = DefaultSetting.TypySmen;
            else
            {
                dayZpocitani.ZapocitaniTypuSmeny = Value.TypySmen;
            }
            // Vyskyt, JenSmena and DelitDoDnu are written as plain booleans, so the grayed state
            // is never shown after SetValue.
            if (Value.Vyskyt == null && useDefault)
            {
                chbEnblSledovat.Checked = true;
                chckVyskyt.Enabled = false;
                chckVyskyt.EditValue = DefaultSetting.Vyskyt == null ? false : (bool)DefaultSetting.Vyskyt;
            }
            else
            {
                chckVyskyt.EditValue = Value.Vyskyt == null ? false : (bool)Value.Vyskyt;
            }
            if (Value.JenSmena == null && useDefault)
            {
                chbEnblPocitatCelouSmenu.Checked = true;
                chckJenSmena.Enabled = false;
                chckJenSmena.EditValue = DefaultSetting.JenSmena == null ? false : (bool)DefaultSetting.JenSmena;
            }
            else
            {
                chckJenSmena.EditValue = Value.JenSmena == null ? false : (bool)Value.JenSmena;
            }
            if (Value.DelitDoDnu == null && useDefault)
            {
                chbEnblDelitNocni.Checked = true;
                chckDelitDoDnu.Enabled = false;
                chckDelitDoDnu.EditValue = DefaultSetting.DelitDoDnu == null ? false : (bool)DefaultSetting.DelitDoDnu;
            }
            else
            {
                chckDelitDoDnu.EditValue = Value.DelitDoDnu == null ? false : (bool)Value.DelitDoDnu;
            }
            // The interval is inherited only when all five interval properties are null. The radio
            // is then chosen by the first true flag in the order JakoSmluvni, JakoJadro,
            // JakoLimit. If none is true, it falls back to index 3 with the default start and end.
            if (Value.JakoSmluvni == null && Value.JakoJadro == null && Value.JakoLimit == null && Value.Zacatek == null && Value.Konec == null && useDefault)
            {
                chbEnblInterval.Checked = true;
                radioVymezeniIntervalu.Enabled = false;
                timeVymezeniIntervaluKonec.Enabled = false;
                timeVymezeniIntervaluZacatek.Enabled = false;
                if (DefaultSetting.JakoSmluvni != null && (bool)DefaultSetting.JakoSmluvni)
                {
                    radioVymezeniIntervalu.SelectedIndex = 0;
                }
                else if (DefaultSetting.JakoJadro != null && (bool)DefaultSetting.JakoJadro)
                {
                    radioVymezeniIntervalu.SelectedIndex = 1;
                }
                else if (DefaultSetting.JakoLimit != null && (bool)DefaultSetting.JakoLimit)
                {
                    radioVymezeniIntervalu.SelectedIndex = 2;
                }
                else
                {
                    // Selecting index 3 also fires radioVymezeniIntervalu_SelectedIndexChanged,
                    // which makes the start and end editable. They still cannot be used here
                    // because they were disabled above.
                    radioVymezeniIntervalu.SelectedIndex = 3;
                    timeVymezeniIntervaluZacatek.EditValue = DefaultSetting.Zacatek;
                    timeVymezeniIntervaluKonec.EditValue = DefaultSetting.Konec;
                }
                
            }
            else
            {
                if (Value.JakoSmluvni != null && (bool)Value.JakoSmluvni)
                {
                    radioVymezeniIntervalu.SelectedIndex = 0;
                }
                else if (Value.JakoJadro != null && (bool)Value.JakoJadro)
                {
                    radioVymezeniIntervalu.SelectedIndex = 1;
                }
                else if (Value.JakoLimit != null && (bool)Value.JakoLimit)
                {
                    radioVymezeniIntervalu.SelectedIndex = 2;

                }
                else
                {
                    // With no true flag the fallback is index 3, so an all-null interval with
                    // useDefault off shows "Podle hodnot" with empty start and end.
                    radioVymezeniIntervalu.SelectedIndex = 3;
                    timeVymezeniIntervaluZacatek.EditValue = Value.Zacatek;
                    timeVymezeniIntervaluKonec.EditValue = Value.Konec;
                }
            }

            // Rounding, minimum and maximum follow the same pattern: a null value with useDefault
            // on takes the default and disables the editor.
            if (Value.SmenaZaokrouhleni == null && useDefault)
            {
                chbEnblZaokrouhlit.Checked = true;
                timeSmenaZaokrouhleni.Enabled = false;
                timeSmenaZaokrouhleni.EditValue = DefaultSetting.SmenaZaokrouhleni;
            }
            else
            {
                timeSmenaZaokrouhleni.EditValue = Value.SmenaZaokrouhleni;
            }
            if (Value.SmenaMin == null && useDefault)
            {
                chbEnblMinZaSmenu.Checked = true;
                timeSmenaMin.Enabled = false;
                timeSmenaMin.EditValue = DefaultSetting.SmenaMin;
            }
            else
            {
                timeSmenaMin.EditValue = Value.SmenaMin;
            }
            if (Value.SmenaMax == null && useDefault)
            {
                chbEnblMaxZaSmenu.Checked = true;
                timeSmenaMax.Enabled = false;
                timeSmenaMax.EditValue = DefaultSetting.SmenaMax;
            }
            else
            {
                timeSmenaMax.EditValue = Value.SmenaMax;
            }
        }
        /// <summary>
        ///  Get the layout from this control's editor to a form to save the layout in the database
        /// </summary>
        /// <returns>Containing the layout</returns>
        public override FormLayoutDefinition GetLayout()
        {
            // Delegates to the inner EditLayoutControl, which holds all the editors.
            return editLayoutControl.GetLayout();
        }
        /// <summary>
        ///  Set the layout in a control
        /// </summary>
        /// <param name="layoutDefinition">Containing the layout of the editor control</param>
        public override void SetLayout(FormLayoutDefinition layoutDefinition)
        {
            editLayoutControl.SetLayout(layoutDefinition);
        }
        /// <summary>
        ///  Regulates, if this control will be editable or read only
        /// </summary>
        public override bool EditAble
        {
            // Sets the read-only state of every value editor at once, including the interval times
            // and the transfer count and unit, regardless of the radio selection or the transfer
            // box. Those rules are applied again only when the radio or the transfer box next
            // changes. Default boxes are enabled or disabled instead of being made read-only.
            set
            {
                this.radioTypPrenosu.EditAble = value;
                this.radioVymezeniIntervalu.EditAble = value;
                this.dayZpocitani.EditAble = value;
                this.timeSmenaMax.EditAble = value;
                this.timeSmenaMin.EditAble = value;
                this.timeSmenaZaokrouhleni.EditAble = value;
                this.timeVymezeniIntervaluKonec.EditAble = value;
                this.timeVymezeniIntervaluZacatek.EditAble = value;
                this.chckDelitDoDnu.EditAble = value;
                this.chckJenSmena.EditAble = value;
                this.chckPovoliPrenos.EditAble = value;
                this.chckSchvalovat.EditAble = value;
                this.chckVyskyt.EditAble = value;
                spinPrenosTrvanlivost.EditAble = value;

                chbEnblDelitNocni.Enabled = value;
                chbEnblInterval.Enabled = value;
                chbEnblMaxZaSmenu.Enabled = value;
                chbEnblMinZaSmenu.Enabled = value;
                chbEnblPocitatCelouSmenu.Enabled = value;
                chbEnblPrenos.Enabled = value;
                chbEnblSchvalovat.Enabled = value;
                chbEnblSledovat.Enabled = value;
                chbEnblZaokrouhlit.Enabled = value;
                chbEnblZapocitani.Enabled = value;
        

                // Stored so that chckPovoliPrenos_CheckedChanged keeps the count and unit
                // read-only while the whole control is read-only.
                this.editable = value;
            }
            get
            {
                return this.editable;
            }
        }
        /// <summary>
        /// Shared handler for the ten default boxes, which finds the group by comparing sender. It
        /// disables the group's editors while the box is ticked and re-enables them when it is
        /// unticked. Values are copied from DefaultSetting only on ticking, so unticking leaves the
        /// default values in place as a starting point for editing.
        /// </summary>
        private void DefaultValue_CheckedChanged(object sender, EventArgs e)
        {
            if (sender == chbEnblPrenos)
            {
                chckPovoliPrenos.Enabled = !(sender as DevExpress.XtraEditors.CheckEdit).Checked;
                spinPrenosTrvanlivost.Enabled = !(sender as DevExpress.XtraEditors.CheckEdit).Checked;
                radioTypPrenosu.Enabled = !(sender as DevExpress.XtraEditors.CheckEdit).Checked;
                if ((sender as DevExpress.XtraEditors.CheckEdit).Checked)
                {
                    // A null default leaves the box in a state other than CheckState.Checked, so
                    // the count and unit below stay read-only.
                    chckPovoliPrenos.EditValue = DefaultSetting.PovolitPrenos;
                    spinPrenosTrvanlivost.EditAble = chckPovoliPrenos.CheckState == CheckState.Checked;
                    radioTypPrenosu.EditAble = chckPovoliPrenos.CheckState == CheckState.Checked;
                    spinPrenosTrvanlivost.Value = DefaultSetting.PrenosTrvanlivost == null ? 0 : (int)DefaultSetting.PrenosTrvanlivost;
                    if (DefaultSetting.PrenosTyp == null)
                    {
                        radioTypPrenosu.SelectedIndex = (byte)PrenosTyp.Mesic;
                    }
                    else if (DefaultSetting.PrenosTyp == (byte)PrenosTyp.Den)
                    {
                        radioTypPrenosu.SelectedIndex = (byte)PrenosTyp.Den;
                    }
                    else if (DefaultSetting.PrenosTyp == (byte)PrenosTyp.Tyden)
                    {
                        radioTypPrenosu.SelectedIndex = (byte)PrenosTyp.Tyden;
                    }
                    else if (DefaultSetting.PrenosTyp == (byte)PrenosTyp.Mesic)
                    {
                        radioTypPrenosu.SelectedIndex = (byte)PrenosTyp.Mesic;
                    } 
                }
            }
            else if (sender == chbEnblSchvalovat)
            {
                chckSchvalovat.Enabled = !(sender as DevExpress.XtraEditors.CheckEdit).Checked;
                if ((sender as DevExpress.XtraEditors.CheckEdit).Checked)
                {
                    chckSchvalovat.EditValue = DefaultSetting.Schvalovat;
                }
            }
            else if (sender == chbEnblSledovat)
            {
                chckVyskyt.Enabled = !(sender as DevExpress.XtraEditors.CheckEdit).Checked;
                if ((sender as DevExpress.XtraEditors.CheckEdit).Checked)
                {
                    chckVyskyt.EditValue = DefaultSetting.Vyskyt;
                }

            }
            else if (sender == chbEnblZapocitani)
            {
                // Both Platnost and the shift types are copied, matching how GetValue reads this
                // group.
                dayZpocitani.Enabled = !(sender as DevExpress.XtraEditors.CheckEdit).Checked;
                if ((sender as DevExpress.XtraEditors.CheckEdit).Checked)
                {
                    dayZpocitani.EditValue = DefaultSetting.Platnost;
                    dayZpocitani.ZapocitaniTypuSmeny = DefaultSetting.TypySmen;
                }

            }
            else if (sender == chbEnblDelitNocni)
            {
                chckDelitDoDnu.Enabled = !(sender as DevExpress.XtraEditors.CheckEdit).Checked;
                if ((sender as DevExpress.XtraEditors.CheckEdit).Checked)
                {
                    chckDelitDoDnu.EditValue = DefaultSetting.DelitDoDnu;
                }

            }
            else if (sender == chbEnblPocitatCelouSmenu)
            {
                chckJenSmena.Enabled = !(sender as DevExpress.XtraEditors.CheckEdit).Checked;
                if ((sender as DevExpress.XtraEditors.CheckEdit).Checked)
                {
                    chckJenSmena.EditValue = DefaultSetting.JenSmena;
                }
            }
            else if (sender == chbEnblInterval)
            {
                // Start and end are disabled whatever the radio selection. Unticking re-enables
                // them, but whether they are read-only still depends on index 3.
                radioVymezeniIntervalu.Enabled = !(sender as DevExpress.XtraEditors.CheckEdit).Checked;
                timeVymezeniIntervaluZacatek.Enabled = !(sender as DevExpress.XtraEditors.CheckEdit).Checked;
                timeVymezeniIntervaluKonec.Enabled = !(sender as DevExpress.XtraEditors.CheckEdit).Checked;
                if ((sender as DevExpress.XtraEditors.CheckEdit).Checked)
                {
                    if (DefaultSetting.JakoSmluvni != null && (bool)DefaultSetting.JakoSmluvni)
                    {
                        radioVymezeniIntervalu.SelectedIndex = 0;
                    }
                    else if (DefaultSetting.JakoJadro != null && (bool)DefaultSetting.JakoJadro)
                    {
                        radioVymezeniIntervalu.SelectedIndex = 1;
                    }
                    else if (DefaultSetting.JakoLimit != null && (bool)DefaultSetting.JakoLimit)
                    {
                        radioVymezeniIntervalu.SelectedIndex = 2;
                    }
                    else
                    {
                        radioVymezeniIntervalu.SelectedIndex = 3;
                        timeVymezeniIntervaluZacatek.EditValue = DefaultSetting.Zacatek;
                        timeVymezeniIntervaluKonec.EditValue = DefaultSetting.Konec;
                    }
                } 
            }
            else if (sender == chbEnblMinZaSmenu)
            {
                timeSmenaMin.Enabled = !(sender as DevExpress.XtraEditors.CheckEdit).Checked;
                if ((sender as DevExpress.XtraEditors.CheckEdit).Checked)
                {
                    timeSmenaMin.EditValue = DefaultSetting.SmenaMin;
                }
            }
            else if (sender == chbEnblMaxZaSmenu)
            {
                timeSmenaMax.Enabled = !(sender as DevExpress.XtraEditors.CheckEdit).Checked;
                if ((sender as DevExpress.XtraEditors.CheckEdit).Checked)
                {
                    timeSmenaMax.EditValue = DefaultSetting.SmenaMax;
                }
            }
            else if (sender == chbEnblZaokrouhlit)
            {
                timeSmenaZaokrouhleni.Enabled = !(sender as DevExpress.XtraEditors.CheckEdit).Checked;
                if ((sender as DevExpress.XtraEditors.CheckEdit).Checked)
                {
                    timeSmenaZaokrouhleni.EditValue = DefaultSetting.SmenaZaokrouhleni;
                }
            }
            // Outside default mode a tick is undone at once. Setting Checked to false raises this
            // handler again with the box unticked, which re-enables the group's editors.
            if (!useDefault)
            {
                (sender as DevExpress.XtraEditors.CheckEdit).Checked = false;
            }
        }
        /// <summary>
        /// Attached in the designer to CheckStateChanged, so it also runs when code changes the
        /// box. The count and unit are editable only when the box is fully checked (not grayed) and
        /// the control itself is editable.
        /// </summary>
        private void chckPovoliPrenos_CheckedChanged(object sender, EventArgs e)
        {
            spinPrenosTrvanlivost.EditAble = chckPovoliPrenos.CheckState == CheckState.Checked && editable;
            radioTypPrenosu.EditAble = chckPovoliPrenos.CheckState == CheckState.Checked && editable;
        }
        private void radioVymezeniIntervalu_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Only index 3 ("Podle hodnot") uses explicit start and end times, matching GetValue,
            // which reads them only for that index.
            if (this.radioVymezeniIntervalu.SelectedIndex == 3)
            {
                this.timeVymezeniIntervaluZacatek.EditAble = true;
                this.timeVymezeniIntervaluKonec.EditAble = true;
            }
            else
            {
                this.timeVymezeniIntervaluZacatek.EditAble = false;
                this.timeVymezeniIntervaluKonec.EditAble = false;
            }
            // Forwarded so that an interval change also raises the property-changed notification.
            EditValueChanged(sender, e);
        }
        #region Events
        /// <summary>
        /// Changes inside the PlatnostControl are passed on as this control's own property-changed
        /// notification.
        /// </summary>
        private void dayZpocitani_PropertyChanged(object sender, System.ComponentModel.PropertyChangedEventArgs e)
        {
            ThrowPropertyChangedEvent();
        }
        /// <summary>
        /// Common target for all value editors, so any edit tells listeners that EditValue may now
        /// read differently.
        /// </summary>
        private void EditValueChanged(object sender, EventArgs e)
        {
            ThrowPropertyChangedEvent();
        }
        
        #endregion

        #region Implementation of ILayoutControlLoadSave

        /// <summary>
        /// The explicit interface members forward to the public overrides, so both paths use the
        /// inner layout control.
        /// </summary>
        FormLayoutDefinition ILayoutControlLoadSave.GetLayout()
        {
            return GetLayout();
        }

        void ILayoutControlLoadSave.SetLayout(FormLayoutDefinition layoutDefinition)
        {
            SetLayout(layoutDefinition);
        }

        /// <summary>
        /// Returns the fixed key, which is the same for every instance of this control.
        /// </summary>
        string ILayoutControlLoadSave.GetLayoutIdentifier()
        {
            return layoutIdentifier;
        }

        #endregion
    }
}
