/*
 * Event handlers for the summing wage-component settings control. A single handler serves all the
 * "use default" checkboxes and picks its branch by comparing the sender's reference. Each branch
 * sets its section's editors to the opposite of the box. When the box is checked, the branch also
 * copies values from DefaultSetting into those editors, using the same value-to-index mappings as
 * SetValue. The shared state is the useDefault and editable flags and DefaultSetting. Editor
 * changes are passed on through ThrowPropertyChangedEvent, and layout calls are forwarded to
 * editLayoutControl.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Windows.Forms;
using BRILAVIO.BriroVio.Client.BaseObjects;
using BRILAVIO.BriroVio.Client.GlobalWin;
using BRILAVIO.Controls.DevExpr;
using BRILAVIO.Controls.DevExpr.Interface;
using BRILAVIO.Controls.DevExpr.XtraEditors;
using CheckEdit = DevExpress.XtraEditors.CheckEdit;
using BRILAVIO.BriroVio.Client.Attendance;
using DevExpress.XtraLayout;
namespace BRILAVIO.BriroVio.Client.AttendanceWin
{
    /// <summary>
    /// řízení sloužící k nastavení mzdových složek
    /// </summary>
    public partial class MzdovaSlozkaSettingSouctovaControl : SpecialControl, ILayoutControlLoadSave
    {
        /// <summary>
        /// Shared handler for all "use default" boxes, dispatched by sender. A checked box disables
        /// its section's editors and copies the DefaultSetting values into them. An unchecked box
        /// only re-enables the editors and keeps whatever values they currently show.
        /// </summary>
        private void DefaultValue_CheckedChanged(object sender, EventArgs e)
        {
            // The branches are tested in order, and at most one runs. A sender that matches none
            // of them goes straight to the useDefault check at the end.
            if (sender == chbEnblPrenos)
            {
                // Carry-over covers three editors: the allow box, the duration spin and the type
                // radio group. All three follow the one default box.
                chckPovoliPrenos.Enabled = !(sender as CheckEdit).Checked;
                // Enabled depends only on the box. When the EditAble setter calls this handler
                // again, this line overrides the Enabled value that the setter has just given to
                // chckPovoliPrenos.
                spinPrenosTrvanlivost.Enabled = !(sender as CheckEdit).Checked;
                radioTypPrenosu.Enabled = !(sender as CheckEdit).Checked;
                // The EditAble setter calls this handler for each of its sixteen boxes. So every
                // time editability changes, each checked box reloads its DefaultSetting values
                // over whatever its editors show.
                if ((sender as CheckEdit).Checked)
                {
                    chckPovoliPrenos.EditValue = DefaultSetting.PovolitPrenos;
                    // This must run after the EditValue assignment above, because it reads the
                    // CheckState that assignment produces. For example, a false default leaves the
                    // duration and the type read-only. Unlike chckPovoliPrenos_CheckedChanged, it
                    // does not also check the editable flag.
                    spinPrenosTrvanlivost.EditAble = chckPovoliPrenos.CheckState == CheckState.Checked;
                    radioTypPrenosu.EditAble = chckPovoliPrenos.CheckState == CheckState.Checked;
                    // A null duration is shown as 0. GetValue reads 0 back as null, so the two
                    // cannot be told apart after a round trip.
                    spinPrenosTrvanlivost.Value = DefaultSetting.PrenosTrvanlivost ?? 0;
                    // Same mapping as the setter: null, or a value outside 0..2, selects index 2.
                    if (DefaultSetting.PrenosTyp == null)
                    {
                        // GetValue writes PrenosTyp back whenever a duration is set. So a null
                        // type shown here comes back as 2, not as null.
                        radioTypPrenosu.SelectedIndex = 2;
                    }
                    else
                    {
                        // The literals 0, 1 and 2 are compared with the nullable byte. A value
                        // such as 3 matches none of them and leaves the radio group's previous
                        // index in place.
                        if (DefaultSetting.PrenosTyp == 0)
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

            }
            else if (sender == chbEnblSchvalovat)
            {
                chckSchvalovat.Enabled = !(sender as CheckEdit).Checked;
                // Here a null Schvalovat default is shown as false, unlike Kumulativni further
                // down, which passes null through unchanged.
                if ((sender as CheckEdit).Checked)
                    chckSchvalovat.Checked = DefaultSetting.Schvalovat ?? false;
            }
            else if (sender == chbEnblZapocitani)
            {
                dayZpocitani.Enabled = !(sender as CheckEdit).Checked;
                if ((sender as CheckEdit).Checked)
                {
                    dayZpocitani.EditValue = DefaultSetting.Platnost;
                    // The shift types are stored on the same dayZpocitani editor as Platnost.
                    // GetValue reads both back under this one checkbox.
                    dayZpocitani.ZapocitaniTypuSmeny = DefaultSetting.TypySmen;
                }
            }
            else if (sender == chbEnblPocitatSoucty)
            {
                radioPocitatSoucty.Enabled = !(sender as CheckEdit).Checked;
                if ((sender as CheckEdit).Checked)
                {
                    // Same shift by one as the setter: null gives index 0 and Sledovat 3 gives
                    // index 4.
                    if (DefaultSetting.Sledovat == null)
                    {
                        // Index = Sledovat + 1, and GetValue reverses this by subtracting 1. For
                        // example, Sledovat 2 gives index 3, which reads back as (byte)(3 - 1) =
                        // 2. Index 0 reads back as null.
                        radioPocitatSoucty.SelectedIndex = 0;
                    }
                    else
                    {
                        if (DefaultSetting.Sledovat == 0)
                        {
                            radioPocitatSoucty.SelectedIndex = 1;
                        }
                        else if (DefaultSetting.Sledovat == 1)
                        {
                            radioPocitatSoucty.SelectedIndex = 2;
                        }
                        else if (DefaultSetting.Sledovat == 2)
                        {
                            radioPocitatSoucty.SelectedIndex = 3;
                        }
                        else if (DefaultSetting.Sledovat == 3)
                        {
                            // A Sledovat above 3 matches no branch, and the radio group keeps its
                            // earlier selection.
                            radioPocitatSoucty.SelectedIndex = 4;
                        }
                    }

                }
            }
            else if (sender == chbEnblKumulovat)
            {
                chckKumulovat.Enabled = !(sender as CheckEdit).Checked;
                if ((sender as CheckEdit).Checked)
                {
                    // EditValue takes the nullable default as it is, so a null default reaches the
                    // checkbox unchanged.
                    chckKumulovat.EditValue = DefaultSetting.Kumulativni;
                }
            }
            else if (sender == chbEnblZaokrSouctu)
            {
                timeCasZaokrouhleni.Enabled = !(sender as CheckEdit).Checked;
                if ((sender as CheckEdit).Checked)
                {
                    timeCasZaokrouhleni.EditValue = DefaultSetting.CasZaokrouhleni;
                }
            }
            else if (sender == chbEnblMinProUplatneni)
            {
                timeMinCas.Enabled = !(sender as CheckEdit).Checked;
                if ((sender as CheckEdit).Checked)
                {
                    timeMinCas.EditValue = DefaultSetting.CasMin;
                }
            }
            else if (sender == chbEnblMaxProUplatneni)
            {
                timeMaxCas.Enabled = !(sender as CheckEdit).Checked;
                if ((sender as CheckEdit).Checked)
                {
                    timeMaxCas.EditValue = DefaultSetting.CasMax;
                }
            }
            else if (sender == chbEnblZaokrVsechPenez)
            {
                txtPenizeZaokrouhleni.Enabled = !(sender as CheckEdit).Checked;
                if ((sender as CheckEdit).Checked)
                {
                    // A null amount is shown as empty text. GetValue's Cislo turns empty or
                    // non-numeric text back into null, because decimal.TryParse fails on it.
                    txtPenizeZaokrouhleni.EditValue = DefaultSetting.PenizeZaokrouhleni == null ? "" : DefaultSetting.PenizeZaokrouhleni.ToString();
                }
            }
            else if (sender == chbEnblMaxPenezProUplatneni)
            {
                txtPenizeMax.Enabled = !(sender as CheckEdit).Checked;
                if ((sender as CheckEdit).Checked)
                {
                    // Text is set here, while the rounding amount above uses EditValue. GetValue
                    // reads all of these fields through EditValue.
                    txtPenizeMax.Text = DefaultSetting.PenizeMax == null ? "" : DefaultSetting.PenizeMax.ToString();
                }
            }
            else if (sender == chbEnblMinPenezProUplatneni)
            {
                txtPenizeMin.Enabled = !(sender as CheckEdit).Checked;
                if ((sender as CheckEdit).Checked)
                {
                    txtPenizeMin.Text = DefaultSetting.PenizeMin == null ? "" : DefaultSetting.PenizeMin.ToString();
                }
            }
            else if (sender == chbEnblZaokrVsechDnu)
            {
                txtZaoktrouhleni.Enabled = !(sender as CheckEdit).Checked;
                if ((sender as CheckEdit).Checked)
                {
                    // The day values pass through ToString and come back through Cislo as a
                    // decimal, which GetValue then casts to int? or float?.
                    txtZaoktrouhleni.Text = DefaultSetting.DnyZaokrouhleni == null ? "" : DefaultSetting.DnyZaokrouhleni.ToString();
                }
            }
            else if (sender == chbEnblMinDnuProUplatneni)
            {
                txtDnyMin.Enabled = !(sender as CheckEdit).Checked;
                if ((sender as CheckEdit).Checked)
                {
                    txtDnyMin.Text = DefaultSetting.DnyMin == null ? "" : DefaultSetting.DnyMin.ToString();
                }
            }
            else if (sender == chbEnblMaxDnuProUplatneni)
            {
                txtDnyMax.Enabled = !(sender as CheckEdit).Checked;
                if ((sender as CheckEdit).Checked)
                {
                    txtDnyMax.Text = DefaultSetting.DnyMax == null ? "" : DefaultSetting.DnyMax.ToString();
                }
            }
            else if (sender == chbEnblMinVyskytu)
            {
                txtVyskytMin.Enabled = !(sender as CheckEdit).Checked;
                if ((sender as CheckEdit).Checked)
                {
                    txtVyskytMin.Text = DefaultSetting.VyskytMin == null ? "" : DefaultSetting.VyskytMin.ToString();
                }
            }
            else if (sender == chbEnblMaxVyskytu)
            {
                txtVyskytMax.Enabled = !(sender as CheckEdit).Checked;
                if ((sender as CheckEdit).Checked)
                {
                    txtVyskytMax.Text = DefaultSetting.VyskytMax == null ? "" : DefaultSetting.VyskytMax.ToString();
                }
            }
            else if (sender == chbEnblAdHoc)
            {
                // The ad hoc section covers the sum text, the distinction box and the date radio
                // group.
                txtAdHocSoucet.Enabled = !(sender as CheckEdit).Checked;
                chckAdHocRozliseni.Enabled = !(sender as CheckEdit).Checked;
                radioAdHocSoucty.Enabled = !(sender as CheckEdit).Checked;
                if ((sender as CheckEdit).Checked)
                {
                    txtAdHocSoucet.EditValue = DefaultSetting.AdHocSoucet == null ? "" : DefaultSetting.AdHocSoucet.ToString();
                    // A null AdHocRozliseni default is shown as false, so GetValue would later
                    // read it as an explicit false.
                    chckAdHocRozliseni.Checked = DefaultSetting.AdHocRozliseni ?? false;
                    // A null AdHocKDatu leaves the current selection unchanged. Otherwise the
                    // index comes from TypPocitatKeDni: 0 for the enum's default value, 1 for
                    // KdalsiDen, 2 for PredchoziDen.
                    if (DefaultSetting.AdHocKDatu != null)
                    {
                        // GetValue casts the selected index straight to TypPocitatKeDni. Index 0
                        // therefore reads back as the enum value 0, which is
                        // default(TypPocitatKeDni).
                        if (DefaultSetting.TypPocitatKeDni == default(TypPocitatKeDni))
                        {
                            radioAdHocSoucty.SelectedIndex = 0;
                        }
                        else if (DefaultSetting.TypPocitatKeDni == TypPocitatKeDni.Pracovni)
                        {
                            radioAdHocSoucty.SelectedIndex = 1;
                        }
                        else if (DefaultSetting.TypPocitatKeDni == TypPocitatKeDni.Kalendarni)
                        {
                            radioAdHocSoucty.SelectedIndex = 2;
                        }
                    }


                }

            }
            else if (sender == chbEnblMzdoveSlozky)
            {
                // The component list is switched through EditAble rather than Enabled, unlike the
                // other sections.
                mzdovaSlozkaSouctovaItems.EditAble = !(sender as CheckEdit).Checked;
                // The list's EditAble follows only this box and ignores both the editable flag and
                // IsSystemova. The EditAble setter does not call this branch.
                if ((sender as CheckEdit).Checked)
                {
                    // The DefaultSetting.Slozky list is passed straight to the editor. While this
                    // box is checked, GetValue leaves Slozky unset rather than reading it back.
                    mzdovaSlozkaSouctovaItems.EditValue = DefaultSetting.Slozky;
                }
            }
            // When the last loaded value had every field null, every "use default" box is forced
            // back to unchecked, including ones the user just ticked. Any other value leaves the
            // boxes as they are.
            if (!useDefault)
                (sender as CheckEdit).Checked = false;
        }

        /// <summary>
        /// Recomputes carry-over editability on every toggle of the allow box, by the same rule as
        /// the EditAble setter.
        /// </summary>
        private void chckPovoliPrenos_CheckedChanged(object sender, EventArgs e)
        {
            // Both conditions must hold. For example, with EditAble false the duration and type
            // stay read-only even while carry-over is checked.
            spinPrenosTrvanlivost.EditAble = chckPovoliPrenos.CheckState == CheckState.Checked && editable;
            radioTypPrenosu.EditAble = chckPovoliPrenos.CheckState == CheckState.Checked && editable;
        }

        /// <summary>
        /// Both handlers forward any editor change as a property change of this control.
        /// </summary>
        private void PropertyChangedHandle(object sender, PropertyChangedEventArgs e)
        {
            // Editor changes of either event shape end up in the same notification, so the
            // control's subscribers see one kind of change event.
            ThrowPropertyChangedEvent();
        }

        private void EditValueChanged(object sender, EventArgs e)
        {
            ThrowPropertyChangedEvent();
        }

        private void radioTypPrenosu_SelectedIndexChanged(object sender, EventArgs e)
        {

        }


        #region PoLoadSave
        /// <summary>
        /// These explicit members forward to the public GetLayout and SetLayout overrides, so
        /// callers that hold only the interface still reach editLayoutControl.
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
            // The identifier is returned exactly as stored in the layoutIdentifier field.
            return layoutIdentifier;
        }
        #endregion



        #region BaseControl

        /// <summary>
        /// clean up
        /// </summary>
        /// <param name="disposing"></param>
        protected override void Dispose(bool disposing)
        {
            // components can be null when the designer created no component container, hence the
            // check before disposing it.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            // base.Dispose runs whether or not disposing is set, and after the components
            // container has been released.
            base.Dispose(disposing);
        }

        #endregion
    }
}
