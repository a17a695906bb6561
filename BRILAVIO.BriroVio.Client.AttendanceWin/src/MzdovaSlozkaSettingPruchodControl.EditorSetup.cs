/*
 * Part of MzdovaSlozkaSettingPruchodControl: the handler shared by its "use default" tick boxes,
 * plus extra editor setup. Each tick box guards one group of editors. Ticking a box disables its
 * group and copies the matching DefaultSetting values into it, turning nullable flags into radio
 * indexes. When the control is not in default mode, the handler unticks the box again at once, so
 * the copy happens once and the editors stay usable. MyInitializeComponent sets the time formats,
 * the duration range, a digit mask and three-state check boxes, which the copied null values
 * depend on.
 */
using System;
using System.Windows.Forms;

using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraLayout;

using BRILAVIO.BriroVio.Client.GlobalWin;
using BRILAVIO.Controls.DevExpr.Interface;
using BRILAVIO.Controls.DevExpr.XtraEditors;
using BRILAVIO.Controls.DevExpr;
using CheckEdit = DevExpress.XtraEditors.CheckEdit;

namespace BRILAVIO.BriroVio.Client.AttendanceWin
{
	/// <summary>
	/// Summary description for MzdovaSlozkaSettingPruchodControl.
	/// </summary>
	public partial class MzdovaSlozkaSettingPruchodControl : BRILAVIO.BriroVio.Client.GlobalWin.SpecialControl, ILayoutControlLoadSave
	{
        /// <summary>
        /// Shared handler for every "use default" tick box: ticking one disables its related
        /// editors and copies the inherited DefaultSetting values into them; unticking only
        /// re-enables the editors and leaves whatever values they already hold.
        /// </summary>
        private void DefaultValue_CheckedChanged(object sender, EventArgs e)
        {
            // Absence approval maps the nullable byte as null → 0, 0 → 1, 1 → 2, 2 → 3. Any other
            // value leaves the current selection untouched.
            if (sender == this.chbEnblAbsence)
            {
                // The sender is cast to CheckEdit in every branch, so the handler must be attached
                // only to CheckEdit boxes; the radio is disabled while the default box is ticked
                // and enabled when it is not.
                this.radioUznaniAbsence.Enabled = !(sender as CheckEdit).Checked;

                if ((sender as CheckEdit).Checked)
                {
                    // DefaultSetting is read without a null test here and in every other branch,
                    // so it must be assigned before any default box is ticked.
                    if (!DefaultSetting.UznaniAbsence.HasValue)
                    {
                        this.radioUznaniAbsence.SelectedIndex = 0;
                    }
                    else if (DefaultSetting.UznaniAbsence.Value == (byte)0)
                    {
                        this.radioUznaniAbsence.SelectedIndex = 1;
                    }
                    else if (DefaultSetting.UznaniAbsence.Value == (byte)1)
                    {
                        this.radioUznaniAbsence.SelectedIndex = 2;
                    }
                    else if (DefaultSetting.UznaniAbsence.Value == (byte)2)
                    {
                        this.radioUznaniAbsence.SelectedIndex = 3;
                    }
                }
            }
            else if (sender == this.chbEnblDopocet)
            {
                // All seven top-up editors share one default box, so they are disabled and
                // re-enabled together.
                this.radioDopocetZaPreruseniDolni.Enabled = !(sender as CheckEdit).Checked;
                this.radioDolniCasChapatJako.Enabled = !(sender as CheckEdit).Checked;
                this.timeDolniCasDopocet.Enabled = !(sender as CheckEdit).Checked;
                this.radioDopocetZaPreruseniHorni.Enabled = !(sender as CheckEdit).Checked;
                this.radioHorniCasChapatJako.Enabled = !(sender as CheckEdit).Checked;
                this.timeHorniCasDopocet.Enabled = !(sender as CheckEdit).Checked;
                this.chckOmezeniDleDopoctu.Enabled = !(sender as CheckEdit).Checked;

                if ((sender as CheckEdit).Checked)
                {
                    // The lower top-up flags are tested in this order and the first true one wins;
                    // index 0 is never chosen here and index 7 covers the case where no flag is
                    // true. Reordering the tests changes which option is shown when several flags
                    // are true.
                    if (DefaultSetting.DopocetDolniSmluvni == true)
                    {
                        // Example: DopocetDolniJadro and DopocetDolniFond both true select index
                        // 2, because Jadro is tested before Fond.
                        this.radioDopocetZaPreruseniDolni.SelectedIndex = 1;
                    }
                    else if (DefaultSetting.DopocetDolniJadro == true)
                    {
                        this.radioDopocetZaPreruseniDolni.SelectedIndex = 2;
                    }
                    else if (DefaultSetting.DopocetDolniLimit == true)
                    {
                        this.radioDopocetZaPreruseniDolni.SelectedIndex = 3;
                    }
                    else if (DefaultSetting.DopocetDolniPreruseni == true)
                    {
                        this.radioDopocetZaPreruseniDolni.SelectedIndex = 4;
                    }
                    else if (DefaultSetting.DopocetDolniFond == true)
                    {
                        this.radioDopocetZaPreruseniDolni.SelectedIndex = 5;
                    }
                    else if (DefaultSetting.DopocetDolniPrumernyFond == true)
                    {
                        this.radioDopocetZaPreruseniDolni.SelectedIndex = 6;
                    }
                    else
                    {
                        this.radioDopocetZaPreruseniDolni.SelectedIndex = 7;
                    }

                    // The lower time is copied directly, even when the default holds null.
                    this.timeDolniCasDopocet.EditValue = DefaultSetting.DopocetDolni;
                    // If neither the fixed nor the determined flag is true, the "treat time as"
                    // radio keeps its previous selection.
                    if (DefaultSetting.DopocetDolniPevny == true)
                    {
                        // Example: DopocetDolniPevny true selects index 0 even if
                        // DopocetDolniUrceny is also true.
                        this.radioDolniCasChapatJako.SelectedIndex = 0;
                    }
                    else if (DefaultSetting.DopocetDolniUrceny == true)
                    {
                        this.radioDolniCasChapatJako.SelectedIndex = 1;
                    }

                    // Same mapping as the lower limit, applied to the upper-limit flags.
                    if (DefaultSetting.DopocetHorniSmluvni == true)
                    {
                        this.radioDopocetZaPreruseniHorni.SelectedIndex = 1;
                    }
                    else if (DefaultSetting.DopocetHorniJadro == true)
                    {
                        this.radioDopocetZaPreruseniHorni.SelectedIndex = 2;
                    }
                    else if (DefaultSetting.DopocetHorniLimit == true)
                    {
                        this.radioDopocetZaPreruseniHorni.SelectedIndex = 3;
                    }
                    else if (DefaultSetting.DopocetHorniPreruseni == true)
                    {
                        this.radioDopocetZaPreruseniHorni.SelectedIndex = 4;
                    }
                    else if (DefaultSetting.DopocetHorniFond == true)
                    {
                        this.radioDopocetZaPreruseniHorni.SelectedIndex = 5;
                    }
                    else if (DefaultSetting.DopocetHorniPrumernyFond == true)
                    {
                        this.radioDopocetZaPreruseniHorni.SelectedIndex = 6;
                    }
                    else
                    {
                        this.radioDopocetZaPreruseniHorni.SelectedIndex = 7;
                    }

                    // The upper time is copied the same way as the lower one, after the upper
                    // radio has been set.
                    this.timeHorniCasDopocet.EditValue = DefaultSetting.DopocetHorni;
                    if (DefaultSetting.DopocetHorniPevny == true)
                    {
                        this.radioHorniCasChapatJako.SelectedIndex = 0;
                    }
                    else if (DefaultSetting.DopocetHorniUrceny == true)
                    {
                        this.radioHorniCasChapatJako.SelectedIndex = 1;
                    }

                    // A null restriction flag shows as the grayed state, which
                    // MyInitializeComponent enables for this box.
                    this.chckOmezeniDleDopoctu.EditValue = DefaultSetting.OmezeniDleDopoctu;
                }
            }
            else if (sender == this.chbEnblGenerovani)
            {
                // The plan-generation radio and its two bounding times form one group under the
                // generation default box.
                this.radioPlanGenerovani.Enabled = !(sender as CheckEdit).Checked;
                this.timePlanDolniCas.Enabled = !(sender as CheckEdit).Checked;
                this.timePlanHorniCas.Enabled = !(sender as CheckEdit).Checked;

                if ((sender as CheckEdit).Checked)
                {
                    // The radio indexes are not in the order of the tests: Fond → 1, PrumernyFond
                    // → 2, Smluvni → 3, Jadro → 4, Limit → 5, otherwise 6. Fond is checked before
                    // Smluvni, so Fond wins when both are set.
                    if (DefaultSetting.PlanFond == true)
                    {
                        // Example: PlanSmluvni and PlanPrumernyFond both true give index 3,
                        // because Smluvni is tested before PrumernyFond even though its index is
                        // higher.
                        this.radioPlanGenerovani.SelectedIndex = 1;
                    }
                    else if (DefaultSetting.PlanSmluvni == true)
                    {
                        this.radioPlanGenerovani.SelectedIndex = 3;
                    }
                    else if (DefaultSetting.PlanPrumernyFond == true)
                    {
                        this.radioPlanGenerovani.SelectedIndex = 2;
                    }
                    else if (DefaultSetting.PlanJadro == true)
                    {
                        this.radioPlanGenerovani.SelectedIndex = 4;
                    }
                    else if (DefaultSetting.PlanLimit == true)
                    {
                        this.radioPlanGenerovani.SelectedIndex = 5;
                    }
                    else
                    {
                        this.radioPlanGenerovani.SelectedIndex = 6;
                    }

                    // Both plan bounds are copied directly, whichever plan option was selected
                    // above.
                    this.timePlanDolniCas.EditValue = DefaultSetting.PlanDolniCas;
                    this.timePlanHorniCas.EditValue = DefaultSetting.PlanHorniCas;
                }
            }
            else if (sender == this.chbEnblMaxInterval)
            {
                // This branch and the single-editor branches after it share one shape: the editor
                // is disabled while the box is ticked and, on ticking, receives one DefaultSetting
                // property.
                this.timeJednotliveMax.Enabled = !(sender as CheckEdit).Checked;
                if ((sender as CheckEdit).Checked)
                {
                    this.timeJednotliveMax.EditValue = DefaultSetting.JednotliveMax;
                }
            }
            else if (sender == this.chbEnblMaxPoSmene)
            {
                this.timeMaxPoSmene.Enabled = !(sender as CheckEdit).Checked;
                if ((sender as CheckEdit).Checked)
                {
                    this.timeMaxPoSmene.EditValue = DefaultSetting.MaxPoSmene;
                }
            }
            else if (sender == this.chbEnblMaxPredSmenou)
            {
                // The before-shift and after-shift maximums have separate default boxes, so each
                // can inherit its default independently.
                this.timeMaxPredSmenou.Enabled = !(sender as CheckEdit).Checked;
                if ((sender as CheckEdit).Checked)
                {
                    this.timeMaxPredSmenou.EditValue = DefaultSetting.MaxPredSmenou;
                }
            }
            else if (sender == this.chbEnblMaxPreruseniPritomnost)
            {
                this.timeMaxSPritomnosti.Enabled = !(sender as CheckEdit).Checked;
                if ((sender as CheckEdit).Checked)
                {
                    this.timeMaxSPritomnosti.EditValue = DefaultSetting.MaxSPritomnosti;
                }
            }
            else if (sender == this.chbEnblMinInterval)
            {
                // The single-interval minimum and maximum are governed by separate boxes,
                // chbEnblMinInterval here and chbEnblMaxInterval above.
                this.timeJednotliveMin.Enabled = !(sender as CheckEdit).Checked;
                if ((sender as CheckEdit).Checked)
                {
                    this.timeJednotliveMin.EditValue = DefaultSetting.JednotliveMin;
                }
            }
            else if (sender == this.chbEnblNulovatFondNeprit)
            {
                // A null NulovatFond shows as grayed, because this box allows three states.
                this.chckNulovatFond.Enabled = !(sender as CheckEdit).Checked;
                if ((sender as CheckEdit).Checked)
                {
                    this.chckNulovatFond.EditValue = DefaultSetting.NulovatFond;
                }
            }
            else if (sender == this.chbEnblPocitatDny)
            {
                // PocitatDny follows the same three-state rule as NulovatFond.
                this.chckPocitatDny.Enabled = !(sender as CheckEdit).Checked;
                if ((sender as CheckEdit).Checked)
                {
                    this.chckPocitatDny.EditValue = DefaultSetting.PocitatDny;
                }
            }
            else if (sender == this.chbEnblPrenos)
            {
                // Enabled is cleared on all three carry-over editors. The EditAble values set
                // below stay after unticking, because the unticked path only restores Enabled.
                this.chckPovoliPrenos.Enabled = !(sender as CheckEdit).Checked;
                this.spinPrenosTrvanlivost.Enabled = !(sender as CheckEdit).Checked;
                this.radioTypPrenosu.Enabled = !(sender as CheckEdit).Checked;
                
                if ((sender as CheckEdit).Checked)
                {
                    this.chckPovoliPrenos.EditValue = DefaultSetting.PovolitPrenos;
                    // Editability of the duration and type editors follows the copied carry-over
                    // flag, so this must come after chckPovoliPrenos.EditValue is set. A grayed
                    // (indeterminate) state counts as not checked here.
                    this.spinPrenosTrvanlivost.EditAble = (this.chckPovoliPrenos.CheckState == CheckState.Checked);
                    // Example: a grayed PovolitPrenos leaves duration and unit read-only while the
                    // default box is ticked.
                    this.radioTypPrenosu.EditAble = (this.chckPovoliPrenos.CheckState == CheckState.Checked);

                    // A null default duration shows as 0, matching the spin editor's MinValue of
                    // 0.
                    this.spinPrenosTrvanlivost.Value = (decimal)(DefaultSetting.PrenosTrvanlivost ?? 0);

                    // A null carry-over type and type 2 both select index 2; the two cases cannot
                    // be told apart once shown.
                    if (DefaultSetting.PrenosTyp == null)
                    {
                        // Example: PrenosTyp 1 selects index 1, while a value above 2 matches no
                        // branch and keeps the previous selection.
                        this.radioTypPrenosu.SelectedIndex = 2;
                    }
                    else if (DefaultSetting.PrenosTyp.Value == (byte)0)
                    {
                        this.radioTypPrenosu.SelectedIndex = 0;
                    }
                    else if (DefaultSetting.PrenosTyp.Value == (byte)1)
                    {
                        this.radioTypPrenosu.SelectedIndex = 1;
                    }
                    else if (DefaultSetting.PrenosTyp.Value == (byte)2)
                    {
                        this.radioTypPrenosu.SelectedIndex = 2;
                    }
                }
            }
            else if (sender == this.chbEnblPrepocetNaCelek)
            {
                // The whole-shift recalculation radio has its own default box and no related time
                // editors.
                this.radioPrepocetZaCelek.Enabled = !(sender as CheckEdit).Checked;
                if ((sender as CheckEdit).Checked)
                {
                    // SmenaPul takes precedence over SmenaCela; index 0 is shown when neither is
                    // true.
                    if (DefaultSetting.SmenaPul == true)
                    {
                        // Example: SmenaPul and SmenaCela both true select index 1.
                        this.radioPrepocetZaCelek.SelectedIndex = 1;
                    }
                    else if (DefaultSetting.SmenaCela == true)
                    {
                        this.radioPrepocetZaCelek.SelectedIndex = 2;
                    }
                    else
                    {
                        this.radioPrepocetZaCelek.SelectedIndex = 0;
                    }
                }
            }
            else if (sender == this.chbEnblSchvalovat)
            {
                this.chckSchvalovat.Enabled = !(sender as CheckEdit).Checked;
                if ((sender as CheckEdit).Checked)
                {
                    this.chckSchvalovat.EditValue = DefaultSetting.Schvalovat;
                }
            }
            else if (sender == this.chbEnblSledovat)
            {
                // This box is filled from DefaultSetting.Vyskyt, and a null value shows as grayed.
                this.chckSledovatVyskyt.Enabled = !(sender as CheckEdit).Checked;
                if ((sender as CheckEdit).Checked)
                {
                    this.chckSledovatVyskyt.EditValue = DefaultSetting.Vyskyt;
                }
            }
            else if (sender == this.chbEnblSmena)
            {
                // One default box covers radioPocitatDle and both per-shift interval limits.
                this.radioPocitatDle.Enabled = !(sender as CheckEdit).Checked;
                this.timeMinIntervaluZaSmenu.Enabled = !(sender as CheckEdit).Checked;
                this.timeMaxIntervaluZaSmenu.Enabled = !(sender as CheckEdit).Checked;

                if ((sender as CheckEdit).Checked)
                {
                    this.timeMinIntervaluZaSmenu.EditValue = DefaultSetting.SmenaMin;
                    this.timeMaxIntervaluZaSmenu.EditValue = DefaultSetting.SmenaMax;
                    // SmenaFond → 1, else SmenaPrumernyFond → 0, else 2; the radio order differs
                    // from the test order.
                    if (DefaultSetting.SmenaFond == true)
                    {
                        // Example: SmenaFond and SmenaPrumernyFond both true give index 1, because
                        // SmenaFond is tested first.
                        this.radioPocitatDle.SelectedIndex = 1;
                    }
                    else
                    {
                        if (DefaultSetting.SmenaPrumernyFond == true)
                        {
                            this.radioPocitatDle.SelectedIndex = 0;
                        }
                        else
                        {
                            this.radioPocitatDle.SelectedIndex = 2;
                        }
                    }
                }
            }
            else if (sender == this.chbEnblZakazatNahrPrest)
            {
                // chckZakazatPreuseni takes DefaultSetting.ZakazatPrestavku, and the three-state
                // box shows a null value as grayed.
                this.chckZakazatPreuseni.Enabled = !(sender as CheckEdit).Checked;
                if ((sender as CheckEdit).Checked)
                {
                    this.chckZakazatPreuseni.EditValue = DefaultSetting.ZakazatPrestavku;
                }
            }
            else if (sender == this.chbEnblZaokrJednotlIntervalu)
            {
                // The four rounding editors (single interval, end, all intervals, start) each have
                // their own default box and each copy one TimeSpan property.
                this.timeZaokrJednotlive.Enabled = !(sender as CheckEdit).Checked;
                if ((sender as CheckEdit).Checked)
                {
                    this.timeZaokrJednotlive.EditValue = DefaultSetting.JednotliveZaokrouhleni;
                }
            }
            else if (sender == this.chbEnblZaokrKonec)
            {
                this.timeZaokrKonec.Enabled = !(sender as CheckEdit).Checked;
                if ((sender as CheckEdit).Checked)
                {
                    this.timeZaokrKonec.EditValue = DefaultSetting.ZaokrKonce;
                }
            }
            else if (sender == this.chbEnblZaokrVsechIntervalu)
            {
                this.timeZaokrVsech.Enabled = !(sender as CheckEdit).Checked;
                if ((sender as CheckEdit).Checked)
                {
                    // The all-intervals rounding editor is filled from SmenaZaokrouhleni.
                    this.timeZaokrVsech.EditValue = DefaultSetting.SmenaZaokrouhleni;
                }
            }
            else if (sender == this.chbEnblZaokrZacatek)
            {
                this.timeZaokrZacatku.Enabled = !(sender as CheckEdit).Checked;
                if ((sender as CheckEdit).Checked)
                {
                    this.timeZaokrZacatku.EditValue = DefaultSetting.ZaokrZacatku;
                }
            }
            else if (sender == this.chbEnblZapocitano)
            {
                // Disabling the day editor locks both the validity days and the shift-type set at
                // once; Platnost is assigned without a fallback for null.
                this.dayZpocitani.Enabled = !(sender as CheckEdit).Checked;

                if ((sender as CheckEdit).Checked)
                {
                    // The day-alignment editor takes both the validity value and the shift-type
                    // set from the defaults.
                    this.dayZpocitani.EditValue = DefaultSetting.Platnost;
                    this.dayZpocitani.ZapocitaniTypuSmeny = DefaultSetting.TypySmen;
                }
            }
            else if (sender == this.chbEnblZarovnaniNaDny)
            {
                // The alignment radio and the minimum alignment length share one default box.
                this.radioZarovaniNaDny.Enabled = !(sender as CheckEdit).Checked;
                this.timeMinDelkaZarovnani.Enabled = !(sender as CheckEdit).Checked;

                if ((sender as CheckEdit).Checked)
                {
                    // The half-day test comes first, so ZarovnaniPulDen wins over the others;
                    // index 0 is the case where no alignment flag is true.
                    if (DefaultSetting.ZarovnaniPulDen == true)
                    {
                        // Example: if only ZarovnaniPodil is true, index 4 is selected.
                        this.radioZarovaniNaDny.SelectedIndex = 1;
                    }
                    else if (DefaultSetting.ZarovnaniDen == true)
                    {
                        this.radioZarovaniNaDny.SelectedIndex = 2;
                    }
                    else if (DefaultSetting.ZarovnaniDenPul == true)
                    {
                        this.radioZarovaniNaDny.SelectedIndex = 3;
                    }
                    else if (DefaultSetting.ZarovnaniPodil == true)
                    {
                        this.radioZarovaniNaDny.SelectedIndex = 4;
                    }
                    else
                    {
                        this.radioZarovaniNaDny.SelectedIndex = 0;
                    }

                    // The minimum length is copied whichever alignment option was selected,
                    // including index 0, the case with no alignment flag set.
                    this.timeMinDelkaZarovnani.EditValue = DefaultSetting.ZarovnaniMinDelka;
                }
            }

            // When useDefault is false the sender is forced back to unchecked after its branch has
            // run. Unchecking it raises this handler again, which re-enables the editors, so
            // defaults may be copied in once but the fields end up editable.
            if (this.useDefault == false)
            {
                (sender as CheckEdit).Checked = false;
            }
        }

		/// <summary>
		/// Editor setup applied on top of the designer-generated settings: limits, time formats, a
		/// numeric mask and three-state check boxes.
		/// </summary>
		private void MyInitializeComponent()
		{
            // --------------------------------- Settings ------------------------------

            // ---- PRENOS
            this.spinPrenosTrvanlivost.Properties.MinValue = new decimal(0);
            this.spinPrenosTrvanlivost.Properties.MaxValue = decimal.MaxValue;
            this.spinPrenosTrvanlivost.Properties.IsFloatValue = false;
            
            // ---- TIME EDIT
            this.timeMaxSPritomnosti.TimeSpanFormat = TimeSpanFormat.HoursMinutes;
            this.timeMaxPredSmenou.TimeSpanFormat = TimeSpanFormat.HoursMinutes;
            this.timeMaxPoSmene.TimeSpanFormat = TimeSpanFormat.HoursMinutes;
            this.timeJednotliveMin.TimeSpanFormat = TimeSpanFormat.HoursMinutes;
            this.timeJednotliveMax.TimeSpanFormat = TimeSpanFormat.HoursMinutes;
            this.timeZaokrZacatku.TimeSpanFormat = TimeSpanFormat.HoursMinutesSeconds;
            this.timeZaokrKonec.TimeSpanFormat = TimeSpanFormat.HoursMinutesSeconds;
            this.timeZaokrJednotlive.TimeSpanFormat = TimeSpanFormat.HoursMinutesSeconds;
            this.timeZaokrVsech.TimeSpanFormat = TimeSpanFormat.HoursMinutesSeconds;
            this.timeMinIntervaluZaSmenu.TimeSpanFormat = TimeSpanFormat.HoursMinutes;
            this.timeMaxIntervaluZaSmenu.TimeSpanFormat = TimeSpanFormat.HoursMinutes;
            this.timeMinDelkaZarovnani.TimeSpanFormat = TimeSpanFormat.HoursMinutes;
            this.timeDolniCasDopocet.TimeSpanFormat = TimeSpanFormat.HoursMinutes;
            this.timeHorniCasDopocet.TimeSpanFormat = TimeSpanFormat.HoursMinutes;
            this.timePlanDolniCas.TimeSpanFormat = TimeSpanFormat.HoursMinutes;
            this.timePlanHorniCas.TimeSpanFormat = TimeSpanFormat.HoursMinutes;

            // ---- TRANSFER HODNOTA
            this.transferHodnota.Properties.Mask.MaskType = DevExpress.XtraEditors.Mask.MaskType.RegEx;
            this.transferHodnota.Properties.Mask.EditMask = @"\d{0,6}";
            this.transferHodnota.Properties.Mask.IgnoreMaskBlank = true;
            this.transferHodnota.Properties.Mask.UseMaskAsDisplayFormat = true;

            // ---- NEUREČITÁ HODNOTA
            this.chckNulovatFond.Properties.AllowGrayed = true;
            this.chckOmezeniDleDopoctu.Properties.AllowGrayed = true;
            this.chckPocitatDny.Properties.AllowGrayed = true;
            this.chckPovoliPrenos.Properties.AllowGrayed = true;
            this.chckSchvalovat.Properties.AllowGrayed = true;
            this.chckSledovatVyskyt.Properties.AllowGrayed = true;
            this.chckZakazatPreuseni.Properties.AllowGrayed = true;
            
		}
    }
}
