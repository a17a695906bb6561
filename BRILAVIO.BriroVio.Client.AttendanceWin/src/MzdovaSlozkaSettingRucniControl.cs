/*
 * Edits one MzdovaSlozkaRucni setting and keeps it in sync with a set of editors: an approval
 * flag, a carry-over group (allowed, duration, unit), a time, an amount of money and a day count.
 * Reading EditValue builds a fresh object from the editors in GetValue, and writing it fills the
 * editors through SetValue while change notifications are held back. Any other edit reaches
 * EditValueChanged and raises the base class's property-changed event. When built with defaults
 * enabled, each group has a "use default" checkbox: while it is ticked, the editor is disabled and
 * shows DefaultSetting's value, and GetValue leaves that field as a new object has it. Saving and
 * loading the layout is handed to the inner layout control under a fixed identifier.
 */
using System;
using System.Windows.Forms;
using BRILAVIO.Controls;
using BRILAVIO.Controls.DevExpr.Interface;
using BRILAVIO.BriroVio.Client.GlobalWin.Controls;
using BRILAVIO.BriroVio.Client.BaseObjects;
using BRILAVIO.BriroVio.Client.Attendance;
using BRILAVIO.BriroVio.Client.GlobalWin;

namespace BRILAVIO.BriroVio.Client.AttendanceWin
{
    public partial class MzdovaSlozkaSettingRucniControl : SpecialControl, ILayoutControlLoadSave
    {
        #region declarations
        /// <summary>
        /// Backing field of EditAble, false until that setter runs; SetValue and the carry-over
        /// handler also read it to decide whether the duration and unit editors may be edited.
        /// </summary>
        protected bool editable;
        /// <summary>
        /// Fixed by the constructor; when false, SetValue always uses the given values and every
        /// "use default" box that gets ticked is unticked again at once.
        /// </summary>
        private bool useDefault;
        /// <summary>
        /// True while SetValue fills the editors with a given setting: that is no change to announce.
        /// </summary>
        private bool nastavovani;

        public TypSlozky TypSlozky{get;set;}
        /// <summary>
        /// The values shown while a "use default" box is ticked; SetValue and the checkbox handler
        /// read it.
        /// </summary>
        public MzdovaSlozkaRucni DefaultSetting { get; set; }
        #endregion declarations
        #region constructor

        /// <summary>
        /// The parameterless form turns defaults off, so the carry-over and approval default boxes
        /// are hidden.
        /// </summary>
        public MzdovaSlozkaSettingRucniControl():this(false) { }

        /// <summary>
        /// The same key for every instance, returned by GetLayoutIdentifier.
        /// </summary>
        readonly string  layoutIdentifier = "MzdovaSlozkaSettingRucniControl";
        public MzdovaSlozkaSettingRucniControl(bool UseDefault)
        {
            useDefault = UseDefault;
            InitializeComponent();
            chckPovoliPrenos.EditValueChanged += EditValueChanged;
            chckSchvalovat.EditValueChanged += EditValueChanged;
            radioTypPrenosu.SelectedIndexChanged += EditValueChanged;
            spinPrenosTrvanlivost.EditValueChanged += EditValueChanged;
            timeCas.EditValueChanged += EditValueChanged;
            spinDny.EditValueChanged += EditValueChanged;
            spinPenize.EditValueChanged += EditValueChanged;

            chbEnblPrenos.CheckedChanged += chbDefaultSett_CheckedChanged;
            chbEnblSchvalovat.CheckedChanged += chbDefaultSett_CheckedChanged;
            chbEnblCas.CheckedChanged += chbDefaultSett_CheckedChanged;
            chbEnblDny.CheckedChanged += chbDefaultSett_CheckedChanged;
            chbEnblPenize.CheckedChanged += chbDefaultSett_CheckedChanged;

            // Duration and unit start read-only; they become editable only once carry-over is
            // fully checked and the control is editable.
            spinPrenosTrvanlivost.EditAble = false;
            radioTypPrenosu.EditAble = false;

            // Grayed lets both checkboxes hold a third state besides true and false; GetValue
            // reads their EditValue as bool?, so that state can come out as null.
            chckPovoliPrenos.Properties.AllowGrayed = true;
            chckSchvalovat.Properties.AllowGrayed = true;

            Localize();

            if (!UseDefault)
            {
                DefaultCheckerHide();
            }
        }

        /// <summary>
        /// Hides only the layout items that hold the carry-over and approval default boxes; the
        /// time, money and day boxes stay visible.
        /// </summary>
        public void DefaultCheckerHide()
        {
            layoutControlItem5.Visibility = DevExpress.XtraLayout.Utils.LayoutVisibility.Never;
            layoutControlItem6.Visibility = DevExpress.XtraLayout.Utils.LayoutVisibility.Never;
        }

        #endregion constructor

        #region base stuff
        public override object EditValue
        {
            get
            {
                return GetValue();
            }
            set
            {
                // This early return is taken only when the comparison reports equal; otherwise
                // every editor is refilled.
                if (GetValue() == (MzdovaSlozkaRucni)value)
                {
                    return;
                }
                // The flag is cleared in finally, so an exception thrown from SetValue does not
                // leave change notifications switched off for good.
                nastavovani = true;
                try
                {
                    // A null value is replaced by a new MzdovaSlozkaRucni before the editors are
                    // filled.
                    SetValue((MzdovaSlozkaRucni)value ?? new MzdovaSlozkaRucni());
                }
                finally
                {
                    nastavovani = false;
                }
            }
        }
        #endregion base stuff
        #region private methods
        private void Localize()
        {
        }

        #endregion private methods
        #region get/set Value
        /// <summary>
        /// Each field is read only when its "use default" box is unticked; a ticked field keeps
        /// whatever a new MzdovaSlozkaRucni holds, even though its editor shows the default.
        /// </summary>
        private MzdovaSlozkaRucni GetValue()
        {
            MzdovaSlozkaRucni retv = new MzdovaSlozkaRucni();
            if (!chbEnblSchvalovat.Checked)
            {
                retv.Schvalovat = (bool?)chckSchvalovat.EditValue;
            }
            if (!chbEnblPrenos.Checked)
            {
                retv.PovolitPrenos = (bool?)chckPovoliPrenos.EditValue;
                // Duration and unit are kept only when carry-over is true; false or undecided
                // clears both in the else branch.
                if (retv.PovolitPrenos != null && retv.PovolitPrenos.Value)
                {
                    // A zero duration means no limit: for example, spin 0 with "Týdnů" selected
                    // yields null duration and null unit, while spin 14 with index 1 yields
                    // duration 14 and unit 1. The (int) cast drops any fraction.
                    retv.PrenosTrvanlivost = spinPrenosTrvanlivost.Value == 0 ? (int?)null : (int)spinPrenosTrvanlivost.Value;
                    // Radio indices 0, 1 and 2 map straight to unit codes 0, 1 and 2; no selection
                    // gives null.
                    if (retv.PrenosTrvanlivost == null)
                    {
                        retv.PrenosTyp = (byte?)null;
                    }
                    else if (radioTypPrenosu.SelectedIndex == 0)
                    {
                        retv.PrenosTyp = 0;
                    }
                    else if (radioTypPrenosu.SelectedIndex == 1)
                    {
                        retv.PrenosTyp = 1;
                    }
                    else if( radioTypPrenosu.SelectedIndex == 2)
                    {
                        retv.PrenosTyp = 2;
                    }
                    else
                    {
                        retv.PrenosTyp = (byte?)null;
                    }
                }
                else
                {
                    retv.PrenosTyp = (byte?)null;
                    retv.PrenosTrvanlivost = (int?)null;
                }
            }
            if (!chbEnblCas.Checked)
            {
                // Unboxes the editor's value directly, so a null editor value becomes a null
                // TimeSpan?.
                retv.Cas = (TimeSpan?)timeCas.EditValue;
            }
            if (!chbEnblPenize.Checked)
            {
                retv.Penize = spinPenize.EditValue == null ? (decimal?)null : Convert.ToDecimal(spinPenize.EditValue);
            }
            if (!chbEnblDny.Checked)
            {
                // Convert.ToInt32 on a decimal rounds to the nearest integer, with ties going to
                // the even one, rather than truncating like the duration cast above.
                retv.Dny = spinDny.EditValue == null ? (int?)null : Convert.ToInt32(spinDny.EditValue);
            }


            return retv;
        }
        /// <summary>
        /// The order matters. Each "use default" checkbox is ticked before its editor is filled
        /// from DefaultSetting, so the CheckedChanged handler has already run by then.
        /// DefaultSetting must be non-null whenever useDefault is true and a field is null. Only the
        /// carry-over else branch unticks a box that an earlier call ticked.
        /// </summary>
        private void SetValue(MzdovaSlozkaRucni Value)
        {
            if (Value.PovolitPrenos == null && useDefault)
            {
                chbEnblPrenos.Checked = true;
                chckPovoliPrenos.Enabled = false;
                spinPrenosTrvanlivost.Enabled = false;
                radioTypPrenosu.Enabled = false;
                
                chckPovoliPrenos.EditValue = DefaultSetting.PovolitPrenos;
                // The default branch ignores editable, but the editors were just disabled, so they
                // cannot be changed while the box stays ticked.
                spinPrenosTrvanlivost.EditAble = chckPovoliPrenos.CheckState == System.Windows.Forms.CheckState.Checked;
                radioTypPrenosu.EditAble = chckPovoliPrenos.CheckState == System.Windows.Forms.CheckState.Checked;
                spinPrenosTrvanlivost.Value = DefaultSetting.PrenosTrvanlivost ?? 0;
                if (DefaultSetting.PrenosTyp == null)
                {
                    // A null unit selects index 2 ("Měsíců"); codes outside 0 to 2 leave the
                    // previous selection in place.
                    radioTypPrenosu.SelectedIndex = 2;
                }
                else if (DefaultSetting.PrenosTyp == 0)
                {
                    radioTypPrenosu.SelectedIndex = 0;
                }
                else if (DefaultSetting.PrenosTyp == 1)
                {
                    radioTypPrenosu.SelectedIndex = 1;
                }
                else if (DefaultSetting.PrenosTyp == 2)
                {
                    radioTypPrenosu.SelectedIndex = 2;
                }
            }
            else
            {
                // Unticking runs the checkbox handler, which re-enables the three carry-over
                // editors before they are filled from Value.
                chbEnblPrenos.Checked = false;
                chckPovoliPrenos.EditValue = Value.PovolitPrenos;
                // Duration and unit become editable only when carry-over is fully checked and the
                // control is editable; unchecked or grayed leaves them read-only.
                spinPrenosTrvanlivost.EditAble = chckPovoliPrenos.CheckState == System.Windows.Forms.CheckState.Checked && editable;
                radioTypPrenosu.EditAble = chckPovoliPrenos.CheckState == System.Windows.Forms.CheckState.Checked && editable;
                spinPrenosTrvanlivost.Value = Value.PrenosTrvanlivost ?? 0;
                if (Value.PrenosTyp == null)
                {
                    radioTypPrenosu.SelectedIndex = 2;
                }
                else if (Value.PrenosTyp == 0)
                {
                    radioTypPrenosu.SelectedIndex = 0;
                }
                else if (Value.PrenosTyp == 1)
                {
                    radioTypPrenosu.SelectedIndex = 1;
                }
                else if (Value.PrenosTyp == 2)
                {
                    radioTypPrenosu.SelectedIndex = 2;
                }
            }
            if (Value.Schvalovat == null && useDefault)
            {
                chbEnblSchvalovat.Checked = true;
                chckSchvalovat.Enabled = false;
                chckSchvalovat.EditValue = DefaultSetting.Schvalovat;
            }
            else
            {
                chckSchvalovat.EditValue = Value.Schvalovat;
            }

            if (Value.Cas == null && useDefault)
            {
                chbEnblCas.Checked = true;
                timeCas.Enabled = false;
                timeCas.EditValue = DefaultSetting.Cas;
            }
            else
            {
                timeCas.EditValue = Value.Cas;
            }
            if ((Value.Penize == null && useDefault))
            {
                chbEnblPenize.Checked = true;
                spinPenize.Enabled = false;
                spinPenize.EditValue = DefaultSetting.Penize;
            }
            else
            {
                spinPenize.EditValue = Value.Penize;
            }
            if ((Value.Dny == null && useDefault))
            {
                chbEnblDny.Checked = true;
                spinDny.Enabled = false;
                spinDny.EditValue = DefaultSetting.Dny;
            }
            else
            {
                spinDny.EditValue = Value.Dny;
            }


        }
        #endregion get/set Value
        #region layout control methods
        /// <summary>
        /// Layout persistence belongs entirely to the inner layout control; these overrides only
        /// pass the definition through.
        /// </summary>
        public override FormLayoutDefinition GetLayout()
        {
            return editLayoutControl.GetLayout();
        }

        public override void SetLayout(FormLayoutDefinition layoutDefinition)
        {
            editLayoutControl.SetLayout(layoutDefinition);
        }
        #endregion layout control methods

        #region public properties
        /// <summary>
        /// The setter applies value to every editor unconditionally, so duration and unit can
        /// become editable while carry-over is unchecked; the carry-over rule is applied again only
        /// by SetValue or the next carry-over state change.
        /// </summary>
        public override bool EditAble
        {
            get
            {
                return editable;
            }
            set
            {
                radioTypPrenosu.EditAble = value;
                spinPrenosTrvanlivost.EditAble = value;
                chckPovoliPrenos.EditAble = value;
                chckSchvalovat.EditAble = value;
                timeCas.EditAble = value;
                spinDny.EditAble = value;
                spinPenize.EditAble = value;

                // The default boxes use Enabled because they are plain DevExpress CheckEdits, not
                // the editors with an EditAble property.
                chbEnblPrenos.Enabled = value;
                chbEnblSchvalovat.Enabled = value;
                chbEnblCas.Enabled = value;
                chbEnblDny.Enabled = value;
                chbEnblPenize.Enabled = value;

                editable = value;
            }
        }
        #endregion public properties
        #region events
        #region check default settings
        /// <summary>
        /// One handler for all five default boxes, told apart by sender. Ticking disables the
        /// group's editors and loads DefaultSetting into them. Unticking only re-enables them and
        /// keeps the values they show as the starting point for manual edits.
        /// </summary>
        private void chbDefaultSett_CheckedChanged(object sender, EventArgs e)
        {
            if (sender == chbEnblPrenos)
            {
                chckPovoliPrenos.Enabled = !(sender as DevExpress.XtraEditors.CheckEdit).Checked;
                spinPrenosTrvanlivost.Enabled = !(sender as DevExpress.XtraEditors.CheckEdit).Checked;
                radioTypPrenosu.Enabled = !(sender as DevExpress.XtraEditors.CheckEdit).Checked;
                if ((sender as DevExpress.XtraEditors.CheckEdit).Checked)
                {
                    chckPovoliPrenos.EditValue = DefaultSetting.PovolitPrenos;
                    spinPrenosTrvanlivost.Value = DefaultSetting.PrenosTrvanlivost ?? 0;
                    if (DefaultSetting.PrenosTyp == null)
                    {
                        radioTypPrenosu.SelectedIndex = 2;
                    }
                    else if (DefaultSetting.PrenosTyp == 0)
                    {
                        radioTypPrenosu.SelectedIndex = 0;
                    }
                    else if (DefaultSetting.PrenosTyp == 1)
                    {
                        radioTypPrenosu.SelectedIndex = 1;
                    }
                    else if (DefaultSetting.PrenosTyp == 2)
                    {
                        radioTypPrenosu.SelectedIndex = 2;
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
            else if (sender == chbEnblCas)
            {
                timeCas.Enabled = !(sender as DevExpress.XtraEditors.CheckEdit).Checked;
                if ((sender as DevExpress.XtraEditors.CheckEdit).Checked && DefaultSetting != null)
                {
                    timeCas.EditValue = DefaultSetting.Cas;
                }
            }
            else if (sender == chbEnblDny)
            {
                spinDny.Enabled = !(sender as DevExpress.XtraEditors.CheckEdit).Checked;
                if ((sender as DevExpress.XtraEditors.CheckEdit).Checked && DefaultSetting != null)
                {
                    spinDny.EditValue = DefaultSetting.Dny;
                }
            }
            else if (sender == chbEnblPenize)
            {
                spinPenize.Enabled = !(sender as DevExpress.XtraEditors.CheckEdit).Checked;
                if ((sender as DevExpress.XtraEditors.CheckEdit).Checked && DefaultSetting != null)
                {
                    spinPenize.EditValue = DefaultSetting.Penize;
                }
            }
            // The reverse tick re-enters this handler with Checked false, which re-enables the
            // editor; the defaults were already copied in by the first pass.
            if (!useDefault)
            {
                (sender as DevExpress.XtraEditors.CheckEdit).Checked = false;
            }
        }
        #endregion check default settings
        #region povolit prenos
        /// <summary>
        /// Wired to CheckStateChanged in InitializeComponent, so it also fires on moves to and from
        /// the grayed state.
        /// </summary>
        private void chckPovoliPrenos_CheckedChanged(object sender, EventArgs e)
        {
            spinPrenosTrvanlivost.EditAble = chckPovoliPrenos.CheckState == System.Windows.Forms.CheckState.Checked && editable;
            radioTypPrenosu.EditAble = chckPovoliPrenos.CheckState == System.Windows.Forms.CheckState.Checked && editable;
            
            // Forwards so that the change is reported, subject to the same suppression during
            // SetValue.
            EditValueChanged(sender, e);
        }
        #endregion povolit prenos
        #endregion events
        #region eventHandler
        /// <summary>
        /// Every value editor's change event comes here; while SetValue is running nothing is
        /// raised, so loading a setting does not look like a user edit.
        /// </summary>
        private void EditValueChanged(object sender, EventArgs e)
        {
            if (nastavovani)
                return;
            ThrowPropertyChangedEvent();
        }

        #endregion eventHandler

        #region interface implementation
        /// <summary>
        /// The explicit interface members route to the public overrides, so both paths behave the
        /// same.
        /// </summary>
        FormLayoutDefinition ILayoutControlLoadSave.GetLayout()
        {
            return GetLayout();
        }

        void ILayoutControlLoadSave.SetLayout(FormLayoutDefinition layoutDefinition)
        {
            SetLayout(layoutDefinition);
        }

        string ILayoutControlLoadSave.GetLayoutIdentifier()
        {
            return layoutIdentifier;
        }
        #endregion interface implementation
    }
}
