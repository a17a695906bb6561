/*
 * Fills the editors of MzdovaSlozkaSettingPruchodControl from one MzdovaSlozkaPruchod object, one
 * #region per setting or group of settings. Every region chooses its source the same way. When the
 * object's value (or every value of the group) is null and the useDefault field is set, it ticks
 * the group's chbEnbl* checkbox, disables the group's editors and shows the matching value from
 * DefaultSetting; otherwise it shows the object's own values, nulls included. Nullable flags
 * become radio-group indexes through ordered if/else chains in which the first true flag wins. The
 * else branches never touch the chbEnbl* checkboxes or Enabled, so those keep whatever state they
 * had before the call.
 */
using System;
using System.Windows.Forms;

namespace BRILAVIO.BriroVio.Client.AttendanceWin
{
    partial class MzdovaSlozkaSettingPruchodControl
    {
        /// <summary>
        /// Nastaví hodnoty komponent v tomto formuláři
        /// </summary>
        private void SetValue(BRILAVIO.BriroVio.Client.Attendance.MzdovaSlozkaPruchod Value)
        {
            #region PovolitPrenos

            // Value must not be null, since this first member access would throw. With useDefault
            // false this test always fails, so every null in Value is written straight into the
            // editors below and never replaced by a default.
            if (Value.PovolitPrenos == null && useDefault)
            {
                this.chbEnblPrenos.Checked = true;

                // The three transfer editors are disabled together, so none of the displayed
                // defaults can be changed while chbEnblPrenos is ticked.
                this.chckPovoliPrenos.Enabled = false;
                this.spinPrenosTrvanlivost.Enabled = false;
                this.radioTypPrenosu.Enabled = false;

                // EditValue must be set before the two EditAble lines, because they read
                // CheckState back from this editor. Any state other than Checked, as from a false
                // or null default, makes the duration and type editors read-only.
                this.chckPovoliPrenos.EditValue = this.DefaultSetting.PovolitPrenos;
                this.spinPrenosTrvanlivost.EditAble = (this.chckPovoliPrenos.CheckState == CheckState.Checked);
                this.radioTypPrenosu.EditAble = (this.chckPovoliPrenos.CheckState == CheckState.Checked);

                // A null duration is shown as 0: a default of 5 shows 5, and a default of null
                // shows 0. The result is cast to Decimal before it reaches the spin editor.
                this.spinPrenosTrvanlivost.Value = (Decimal)(this.DefaultSetting.PrenosTrvanlivost != null ?
                    this.DefaultSetting.PrenosTrvanlivost : 0);

                // Maps PrenosTyp to the radio index: null and 2 both select 2, 0 selects 0, and 1
                // selects 1. Any value outside 0 to 2 matches no branch and leaves the previous
                // selection in place.
                if ((int?)this.DefaultSetting.PrenosTyp == null)
                {
                    // A null default type shares index 2 with an explicit 2, so once displayed the
                    // two cannot be told apart.
                    this.radioTypPrenosu.SelectedIndex = 2;
                }
                else if (this.DefaultSetting.PrenosTyp == 0)
                {
                    this.radioTypPrenosu.SelectedIndex = 0;
                }
                else if (this.DefaultSetting.PrenosTyp == 1)
                {
                    this.radioTypPrenosu.SelectedIndex = 1;
                }
                else if (this.DefaultSetting.PrenosTyp == 2)
                {
                    this.radioTypPrenosu.SelectedIndex = 2;
                }
            }
            else
            {
                // The object's own flag is shown here even when it is null, which happens whenever
                // useDefault is false. EditAble is again derived from the CheckState just set, so
                // this assignment must stay first.
                this.chckPovoliPrenos.EditValue = Value.PovolitPrenos;
                this.spinPrenosTrvanlivost.EditAble = (this.chckPovoliPrenos.CheckState == CheckState.Checked); ;
                this.radioTypPrenosu.EditAble = (this.chckPovoliPrenos.CheckState == CheckState.Checked); ;

                // The same fallback as in the default branch applies: a null duration shows 0.
                this.spinPrenosTrvanlivost.Value = (Decimal)(Value.PrenosTrvanlivost != null ?
                    Value.PrenosTrvanlivost : 0);

                // The mapping is the same as in the default branch: 0 to 0, 1 to 1, 2 to 2, and
                // any other number leaves the selection unchanged.
                if ((int?)Value.PrenosTyp == null)
                {
                    // Typ nulový ber jako závislý
                    this.radioTypPrenosu.SelectedIndex = 2;
                }
                else if (Value.PrenosTyp == 0)
                {
                    this.radioTypPrenosu.SelectedIndex = 0;
                }
                else if (Value.PrenosTyp == 1)
                {
                    this.radioTypPrenosu.SelectedIndex = 1;
                }
                else if (Value.PrenosTyp == 2)
                {
                    this.radioTypPrenosu.SelectedIndex = 2;
                }
            }

            #endregion PovolitPrenos

            #region Schvalovat

            // Single-flag regions like this one pair one checkbox with one editor. The default
            // flag reaches chckSchvalovat only when Value.Schvalovat is null and useDefault is
            // set; a false Value.Schvalovat is shown as false, not replaced.
            if (Value.Schvalovat == null && useDefault)
            {
                this.chbEnblSchvalovat.Checked = true;

                this.chckSchvalovat.Enabled = false;
                this.chckSchvalovat.EditValue = this.DefaultSetting.Schvalovat;
            }
            else
            {
                this.chckSchvalovat.EditValue = Value.Schvalovat;
            }

            #endregion Schvalovat

            #region Platnost

            // Platnost and TypySmen in the next region both feed the same dayZpocitani control,
            // but only Platnost has a chbEnbl checkbox and disables the control.
            if (Value.Platnost == null && useDefault)
            {
                this.chbEnblZapocitano.Checked = true;

                this.dayZpocitani.Enabled = false;
                // Disabling dayZpocitani here also disables the control that receives
                // ZapocitaniTypuSmeny in the next region.
                this.dayZpocitani.EditValue = this.DefaultSetting.Platnost;
            }
            else
            {
                this.dayZpocitani.EditValue = Value.Platnost;
            }

            #endregion Platnost

            #region TypySmen

            // TypySmen falls back on its own null, independently of Platnost, and neither ticks a
            // checkbox nor disables anything. A Value with Platnost set and TypySmen null
            // therefore mixes the object's Platnost with the default TypySmen in one control.
            if (Value.TypySmen == null && useDefault)
            {
                this.dayZpocitani.ZapocitaniTypuSmeny = this.DefaultSetting.TypySmen;
            }
            else
            {
                this.dayZpocitani.ZapocitaniTypuSmeny = Value.TypySmen;
            }

            #endregion TypySmen

            #region MaxSPritomnosti

            // The time regions from here through SmenaZaokrouhleni repeat the single-value
            // pattern, each with its own chbEnbl checkbox and time editor. EditValue receives the
            // raw value, so a null from Value is passed to the editor as null.
            if (Value.MaxSPritomnosti == null && useDefault)
            {
                this.chbEnblMaxPreruseniPritomnost.Checked = true;

                this.timeMaxSPritomnosti.Enabled = false;
                this.timeMaxSPritomnosti.EditValue = this.DefaultSetting.MaxSPritomnosti;
            }
            else
            {
                this.timeMaxSPritomnosti.EditValue = Value.MaxSPritomnosti;
            }

            #endregion MaxSPritomnosti

            #region MaxPredSmenou

            // MaxPredSmenou uses the default only when its own value is null and useDefault is
            // set; no other field affects this choice.
            if (Value.MaxPredSmenou == null && useDefault)
            {
                this.chbEnblMaxPredSmenou.Checked = true;

                this.timeMaxPredSmenou.Enabled = false;
                this.timeMaxPredSmenou.EditValue = this.DefaultSetting.MaxPredSmenou;
            }
            else
            {
                this.timeMaxPredSmenou.EditValue = Value.MaxPredSmenou;
            }

            #endregion MaxPredSmenou

            #region MaxPoSmene

            // MaxPoSmene chooses its source independently of MaxPredSmenou, so one editor can show
            // a default while the other shows the object's value.
            if (Value.MaxPoSmene == null && useDefault)
            {
                this.chbEnblMaxPoSmene.Checked = true;

                this.timeMaxPoSmene.Enabled = false;
                this.timeMaxPoSmene.EditValue = this.DefaultSetting.MaxPoSmene;
            }
            else
            {
                this.timeMaxPoSmene.EditValue = Value.MaxPoSmene;
            }

            #endregion MaxPoSmene

            #region JednotliveMin

            // JednotliveMin and JednotliveMax each choose their source separately; one can come
            // from DefaultSetting while the other comes from Value.
            if (Value.JednotliveMin == null && useDefault)
            {
                this.chbEnblMinInterval.Checked = true;

                this.timeJednotliveMin.Enabled = false;
                this.timeJednotliveMin.EditValue = this.DefaultSetting.JednotliveMin;
            }
            else
            {
                this.timeJednotliveMin.EditValue = Value.JednotliveMin;
            }

            #endregion JednotliveMin

            #region JednotliveMax

            // Only chbEnblMaxInterval and timeJednotliveMax change here; the minimum editor keeps
            // what the previous region set.
            if (Value.JednotliveMax == null && useDefault)
            {
                this.chbEnblMaxInterval.Checked = true;

                this.timeJednotliveMax.Enabled = false;
                this.timeJednotliveMax.EditValue = this.DefaultSetting.JednotliveMax;
            }
            else
            {
                this.timeJednotliveMax.EditValue = Value.JednotliveMax;
            }

            #endregion JednotliveMax

            #region ZaokrZacatku

            // ZaokrZacatku and ZaokrKonce likewise choose their sources separately, and
            // chbEnblZaokrZacatek is ticked only for the start value.
            if (Value.ZaokrZacatku == null && useDefault)
            {
                this.chbEnblZaokrZacatek.Checked = true;

                this.timeZaokrZacatku.Enabled = false;
                this.timeZaokrZacatku.EditValue = this.DefaultSetting.ZaokrZacatku;
            }
            else
            {
                this.timeZaokrZacatku.EditValue = Value.ZaokrZacatku;
            }

            #endregion ZaokrZacatku

            #region ZaokrKonce

            // The end rounding is written to timeZaokrKonec with its own chbEnblZaokrKonec
            // checkbox.
            if (Value.ZaokrKonce == null && useDefault)
            {
                this.chbEnblZaokrKonec.Checked = true;

                this.timeZaokrKonec.Enabled = false;
                this.timeZaokrKonec.EditValue = this.DefaultSetting.ZaokrKonce;
            }
            else
            {
                this.timeZaokrKonec.EditValue = Value.ZaokrKonce;
            }

            #endregion ZaokrKonce

            #region JednotliveZaokrouhleni

            // The editor and checkbox names do not follow the field name here:
            // JednotliveZaokrouhleni goes to timeZaokrJednotlive under
            // chbEnblZaokrJednotlIntervalu.
            if (Value.JednotliveZaokrouhleni == null && useDefault)
            {
                this.chbEnblZaokrJednotlIntervalu.Checked = true;

                this.timeZaokrJednotlive.Enabled = false;
                this.timeZaokrJednotlive.EditValue = this.DefaultSetting.JednotliveZaokrouhleni;
            }
            else
            {
                this.timeZaokrJednotlive.EditValue = Value.JednotliveZaokrouhleni;
            }

            #endregion JednotliveZaokrouhleni

            #region SmenaZaokrouhleni

            // SmenaZaokrouhleni goes to timeZaokrVsech under chbEnblZaokrVsechIntervalu, so match
            // controls to fields by the code, not by the names.
            if (Value.SmenaZaokrouhleni == null && useDefault)
            {
                this.chbEnblZaokrVsechIntervalu.Checked = true;

                this.timeZaokrVsech.Enabled = false;
                this.timeZaokrVsech.EditValue = this.DefaultSetting.SmenaZaokrouhleni;
            }
            else
            {
                this.timeZaokrVsech.EditValue = Value.SmenaZaokrouhleni;
            }

            #endregion SmenaZaokrouhleni

            #region SmenaMax

            // This is a group rule: the default applies only when SmenaFond, SmenaPrumernyFond,
            // SmenaMin and SmenaMax are all null. If any one is set, the whole group comes from
            // Value. For example, a Value with only SmenaMin set shows that minimum, a null
            // maximum and radio index 2.
            if (Value.SmenaFond == null && Value.SmenaPrumernyFond == null && Value.SmenaMin == null && Value.SmenaMax == null && useDefault)
            {
                this.chbEnblSmena.Checked = true;

                this.radioPocitatDle.Enabled = false;
                this.timeMinIntervaluZaSmenu.Enabled = false;
                this.timeMaxIntervaluZaSmenu.Enabled = false;

                // SmenaMin and SmenaMax go to the editors unchanged, nulls included, before the
                // radio index is chosen.
                this.timeMinIntervaluZaSmenu.EditValue = this.DefaultSetting.SmenaMin;
                this.timeMaxIntervaluZaSmenu.EditValue = this.DefaultSetting.SmenaMax;

                // The radio index comes from two flags, and the first true one wins: SmenaFond
                // selects 1, else SmenaPrumernyFond selects 0, else 2. If both are true, index 1
                // is shown; a null flag counts the same as false.
                if (this.DefaultSetting.SmenaFond != null && this.DefaultSetting.SmenaFond == true)
                {
                    this.radioPocitatDle.SelectedIndex = 1;
                }
                else if (this.DefaultSetting.SmenaPrumernyFond != null && this.DefaultSetting.SmenaPrumernyFond == true)
                {
                    this.radioPocitatDle.SelectedIndex = 0;
                }
                else
                {
                    this.radioPocitatDle.SelectedIndex = 2;
                }
            }
            else
            {
                this.timeMinIntervaluZaSmenu.EditValue = Value.SmenaMin;
                this.timeMaxIntervaluZaSmenu.EditValue = Value.SmenaMax;

                // The same flag-to-index rule as in the default branch is applied to Value's
                // flags, so both true again gives 1.
                if (Value.SmenaFond != null && Value.SmenaFond == true)
                {
                    this.radioPocitatDle.SelectedIndex = 1;
                }
                else if (Value.SmenaPrumernyFond != null && Value.SmenaPrumernyFond == true)
                {
                    this.radioPocitatDle.SelectedIndex = 0;
                }
                else
                {
                    this.radioPocitatDle.SelectedIndex = 2;
                }
            }

            #endregion SmenaMax

            #region SmenaMax

            // SmenaPul and SmenaCela form their own group, although the region reuses the SmenaMax
            // name. The default is used only when both are null and useDefault is set.
            if (Value.SmenaPul == null && Value.SmenaCela == null && useDefault)
            {
                this.chbEnblPrepocetNaCelek.Checked = true;

                this.radioPrepocetZaCelek.Enabled = false;

                // SmenaPul true selects 1, else SmenaCela true selects 2, else 0. With both true,
                // index 1 wins.
                if (this.DefaultSetting.SmenaPul != null && this.DefaultSetting.SmenaPul == true)
                {
                    this.radioPrepocetZaCelek.SelectedIndex = 1;
                }
                else if (this.DefaultSetting.SmenaCela != null && this.DefaultSetting.SmenaCela == true)
                {
                    this.radioPrepocetZaCelek.SelectedIndex = 2;
                }
                else
                {
                    this.radioPrepocetZaCelek.SelectedIndex = 0;
                }
            }
            else
            {
                // For example, SmenaPul false and SmenaCela true select 2, and both null with
                // useDefault false select 0.
                if (Value.SmenaPul != null && Value.SmenaPul == true)
                {
                    this.radioPrepocetZaCelek.SelectedIndex = 1;
                }
                else if (Value.SmenaCela != null && Value.SmenaCela == true)
                {
                    this.radioPrepocetZaCelek.SelectedIndex = 2;
                }
                else
                {
                    this.radioPrepocetZaCelek.SelectedIndex = 0;
                }
            }

            #endregion SmenaMax

            #region ZarovnaniNaDny

            // Five fields form this group: the four alignment flags and ZarovnaniMinDelka. A
            // non-null ZarovnaniMinDelka alone switches the whole group to Value, where all-null
            // flags then select index 0.
            if (Value.ZarovnaniPulDen == null && Value.ZarovnaniDen == null && Value.ZarovnaniDenPul == null && Value.ZarovnaniPodil == null && Value.ZarovnaniMinDelka == null && useDefault)
            {
                this.chbEnblZarovnaniNaDny.Checked = true;

                this.radioZarovaniNaDny.Enabled = false;
                this.timeMinDelkaZarovnani.Enabled = false;

                // Flags are tested in the order PulDen, Den, DenPul, Podil, giving indexes 1 to 4;
                // none true gives 0. If several flags are true, the earliest one tested wins.
                if (this.DefaultSetting.ZarovnaniPulDen != null && this.DefaultSetting.ZarovnaniPulDen == true)
                {
                    this.radioZarovaniNaDny.SelectedIndex = 1;
                }
                else if (this.DefaultSetting.ZarovnaniDen != null && this.DefaultSetting.ZarovnaniDen == true)
                {
                    this.radioZarovaniNaDny.SelectedIndex = 2;
                }
                else if (this.DefaultSetting.ZarovnaniDenPul != null && this.DefaultSetting.ZarovnaniDenPul == true)
                {
                    this.radioZarovaniNaDny.SelectedIndex = 3;
                }
                else if (this.DefaultSetting.ZarovnaniPodil != null && this.DefaultSetting.ZarovnaniPodil == true)
                {
                    this.radioZarovaniNaDny.SelectedIndex = 4;
                }
                else
                {
                    this.radioZarovaniNaDny.SelectedIndex = 0;
                }
                // The minimum length is written after the radio and does not depend on which flag
                // was chosen.
                this.timeMinDelkaZarovnani.EditValue = this.DefaultSetting.ZarovnaniMinDelka;
            }
            else
            {
                // Same order and indexes as the default branch; for example, ZarovnaniDenPul true
                // with PulDen and Den null selects 3.
                if (Value.ZarovnaniPulDen != null && Value.ZarovnaniPulDen == true)
                {
                    this.radioZarovaniNaDny.SelectedIndex = 1;
                }
                else if (Value.ZarovnaniDen != null && Value.ZarovnaniDen == true)
                {
                    this.radioZarovaniNaDny.SelectedIndex = 2;
                }
                else if (Value.ZarovnaniDenPul != null && Value.ZarovnaniDenPul == true)
                {
                    this.radioZarovaniNaDny.SelectedIndex = 3;
                }
                else if (Value.ZarovnaniPodil != null && Value.ZarovnaniPodil == true)
                {
                    this.radioZarovaniNaDny.SelectedIndex = 4;
                }
                else
                {
                    this.radioZarovaniNaDny.SelectedIndex = 0;
                }
                this.timeMinDelkaZarovnani.EditValue = Value.ZarovnaniMinDelka;
            }

            #endregion ZarovnaniNaDny

            #region Doplocet

            // The default is taken only when all nineteen fields are null: the lower and upper
            // method flags, their times, their Pevny and Urceny flags, and OmezeniDleDopoctu.
            // Setting any single one, for example only DopocetHorni, makes every other field in
            // the group come from Value too.
            if (Value.DopocetDolniSmluvni == null && Value.DopocetDolniJadro == null && Value.DopocetDolniLimit == null && Value.DopocetDolniPreruseni == null && Value.DopocetDolniFond == null && Value.DopocetDolniPrumernyFond == null && Value.DopocetDolni == null && Value.DopocetDolniPevny == null && Value.DopocetDolniUrceny == null && Value.DopocetHorniSmluvni == null && Value.DopocetHorniJadro == null && Value.DopocetHorniLimit == null && Value.DopocetHorniPreruseni == null && Value.DopocetHorniFond == null && Value.DopocetHorniPrumernyFond == null && Value.DopocetHorni == null && Value.DopocetHorniPevny == null && Value.DopocetHorniUrceny == null && Value.OmezeniDleDopoctu == null && useDefault)
            {
                this.chbEnblDopocet.Checked = true;

                // All seven editors of the group are disabled together under the single
                // chbEnblDopocet checkbox.
                this.radioDopocetZaPreruseniDolni.Enabled = false;
                this.radioDolniCasChapatJako.Enabled = false;
                this.timeDolniCasDopocet.Enabled = false;
                this.radioDopocetZaPreruseniHorni.Enabled = false;
                this.radioHorniCasChapatJako.Enabled = false;
                this.timeHorniCasDopocet.Enabled = false;
                this.chckOmezeniDleDopoctu.Enabled = false;

                // Lower method index: Smluvni 1, Jadro 2, Limit 3, Preruseni 4, Fond 5,
                // PrumernyFond 6, and none true gives 7. This method never selects index 0.
                if (this.DefaultSetting.DopocetDolniSmluvni != null && this.DefaultSetting.DopocetDolniSmluvni == true)
                {
                    this.radioDopocetZaPreruseniDolni.SelectedIndex = 1;
                }
                else if (this.DefaultSetting.DopocetDolniJadro != null && this.DefaultSetting.DopocetDolniJadro == true)
                {
                    this.radioDopocetZaPreruseniDolni.SelectedIndex = 2;
                }
                else if (this.DefaultSetting.DopocetDolniLimit != null && this.DefaultSetting.DopocetDolniLimit == true)
                {
                    this.radioDopocetZaPreruseniDolni.SelectedIndex = 3;
                }
                else if (this.DefaultSetting.DopocetDolniPreruseni != null && this.DefaultSetting.DopocetDolniPreruseni == true)
                {
                    this.radioDopocetZaPreruseniDolni.SelectedIndex = 4;
                }
                else if (this.DefaultSetting.DopocetDolniFond != null && this.DefaultSetting.DopocetDolniFond == true)
                {
                    this.radioDopocetZaPreruseniDolni.SelectedIndex = 5;
                }
                else if (this.DefaultSetting.DopocetDolniPrumernyFond != null && this.DefaultSetting.DopocetDolniPrumernyFond == true)
                {
                    this.radioDopocetZaPreruseniDolni.SelectedIndex = 6;
                }
                else
                {
                    this.radioDopocetZaPreruseniDolni.SelectedIndex = 7;
                }
                this.timeDolniCasDopocet.EditValue = this.DefaultSetting.DopocetDolni;

                // Pevny selects 0 and Urceny selects 1. When neither is true there is no else, so
                // radioDolniCasChapatJako keeps its earlier selection.
                if (this.DefaultSetting.DopocetDolniPevny != null && this.DefaultSetting.DopocetDolniPevny == true)
                {
                    this.radioDolniCasChapatJako.SelectedIndex = 0;
                }
                else if (this.DefaultSetting.DopocetDolniUrceny != null && this.DefaultSetting.DopocetDolniUrceny == true)
                {
                    this.radioDolniCasChapatJako.SelectedIndex = 1;
                }

                // The upper side uses the same test order and indexes as the lower side, writing
                // to radioDopocetZaPreruseniHorni.
                if (this.DefaultSetting.DopocetHorniSmluvni != null && this.DefaultSetting.DopocetHorniSmluvni == true)
                {
                    this.radioDopocetZaPreruseniHorni.SelectedIndex = 1;
                }
                else if (this.DefaultSetting.DopocetHorniJadro != null && this.DefaultSetting.DopocetHorniJadro == true)
                {
                    this.radioDopocetZaPreruseniHorni.SelectedIndex = 2;
                }
                else if (this.DefaultSetting.DopocetHorniLimit != null && this.DefaultSetting.DopocetHorniLimit == true)
                {
                    this.radioDopocetZaPreruseniHorni.SelectedIndex = 3;
                }
                else if (this.DefaultSetting.DopocetHorniPreruseni != null && this.DefaultSetting.DopocetHorniPreruseni == true)
                {
                    this.radioDopocetZaPreruseniHorni.SelectedIndex = 4;
                }
                else if (this.DefaultSetting.DopocetHorniFond != null && this.DefaultSetting.DopocetHorniFond == true)
                {
                    this.radioDopocetZaPreruseniHorni.SelectedIndex = 5;
                }
                else if (this.DefaultSetting.DopocetHorniPrumernyFond != null && this.DefaultSetting.DopocetHorniPrumernyFond == true)
                {
                    this.radioDopocetZaPreruseniHorni.SelectedIndex = 6;
                }
                else
                {
                    this.radioDopocetZaPreruseniHorni.SelectedIndex = 7;
                }
                this.timeHorniCasDopocet.EditValue = this.DefaultSetting.DopocetHorni;

                // As with the lower time, if neither Pevny nor Urceny is true, the previous
                // selection of radioHorniCasChapatJako stays.
                if (this.DefaultSetting.DopocetHorniPevny != null && this.DefaultSetting.DopocetHorniPevny == true)
                {
                    this.radioHorniCasChapatJako.SelectedIndex = 0;
                }
                else if (this.DefaultSetting.DopocetHorniUrceny != null && this.DefaultSetting.DopocetHorniUrceny == true)
                {
                    this.radioHorniCasChapatJako.SelectedIndex = 1;
                }

                this.chckOmezeniDleDopoctu.EditValue = this.DefaultSetting.OmezeniDleDopoctu;
            }
            else
            {
                // Value's lower flags map exactly as the default's do. For example,
                // DopocetDolniLimit true with Smluvni and Jadro null or false selects 3.
                if (Value.DopocetDolniSmluvni != null && Value.DopocetDolniSmluvni == true)
                {
                    this.radioDopocetZaPreruseniDolni.SelectedIndex = 1;
                }
                else if (Value.DopocetDolniJadro != null && Value.DopocetDolniJadro == true)
                {
                    this.radioDopocetZaPreruseniDolni.SelectedIndex = 2;
                }
                else if (Value.DopocetDolniLimit != null && Value.DopocetDolniLimit == true)
                {
                    this.radioDopocetZaPreruseniDolni.SelectedIndex = 3;
                }
                else if (Value.DopocetDolniPreruseni != null && Value.DopocetDolniPreruseni == true)
                {
                    this.radioDopocetZaPreruseniDolni.SelectedIndex = 4;
                }
                else if (Value.DopocetDolniFond != null && Value.DopocetDolniFond == true)
                {
                    this.radioDopocetZaPreruseniDolni.SelectedIndex = 5;
                }
                else if (Value.DopocetDolniPrumernyFond != null && Value.DopocetDolniPrumernyFond == true)
                {
                    this.radioDopocetZaPreruseniDolni.SelectedIndex = 6;
                }
                else
                {
                    this.radioDopocetZaPreruseniDolni.SelectedIndex = 7;
                }
                this.timeDolniCasDopocet.EditValue = Value.DopocetDolni;

                // There is no else here either: a Value with both flags null or false keeps the
                // selection from before the call.
                if (Value.DopocetDolniPevny != null && Value.DopocetDolniPevny == true)
                {
                    this.radioDolniCasChapatJako.SelectedIndex = 0;
                }
                else if (Value.DopocetDolniUrceny != null && Value.DopocetDolniUrceny == true)
                {
                    this.radioDolniCasChapatJako.SelectedIndex = 1;
                }

                if (Value.DopocetHorniSmluvni != null && Value.DopocetHorniSmluvni == true)
                {
                    this.radioDopocetZaPreruseniHorni.SelectedIndex = 1;
                }
                else if (Value.DopocetHorniJadro != null && Value.DopocetHorniJadro == true)
                {
                    this.radioDopocetZaPreruseniHorni.SelectedIndex = 2;
                }
                else if (Value.DopocetHorniLimit != null && Value.DopocetHorniLimit == true)
                {
                    this.radioDopocetZaPreruseniHorni.SelectedIndex = 3;
                }
                else if (Value.DopocetHorniPreruseni != null && Value.DopocetHorniPreruseni == true)
                {
                    this.radioDopocetZaPreruseniHorni.SelectedIndex = 4;
                }
                else if (Value.DopocetHorniFond != null && Value.DopocetHorniFond == true)
                {
                    this.radioDopocetZaPreruseniHorni.SelectedIndex = 5;
                }
                else if (Value.DopocetHorniPrumernyFond != null && Value.DopocetHorniPrumernyFond == true)
                {
                    this.radioDopocetZaPreruseniHorni.SelectedIndex = 6;
                }
                else
                {
                    this.radioDopocetZaPreruseniHorni.SelectedIndex = 7;
                }
                this.timeHorniCasDopocet.EditValue = Value.DopocetHorni;

                if (Value.DopocetHorniPevny != null && Value.DopocetHorniPevny == true)
                {
                    this.radioHorniCasChapatJako.SelectedIndex = 0;
                }
                else if (Value.DopocetHorniUrceny != null && Value.DopocetHorniUrceny == true)
                {
                    this.radioHorniCasChapatJako.SelectedIndex = 1;
                }

                // OmezeniDleDopoctu is written last, after both sides, and may be null when
                // useDefault is false.
                this.chckOmezeniDleDopoctu.EditValue = Value.OmezeniDleDopoctu;
            }
            #endregion Doplocet

            #region Plan

            // Seven fields decide the default: the five plan flags and both plan times. If only
            // PlanDolniCas is set, all flags fall through and index 6 is selected.
            if (Value.PlanFond == null && Value.PlanPrumernyFond == null && Value.PlanSmluvni == null && Value.PlanJadro == null && Value.PlanLimit == null && Value.PlanDolniCas == null && Value.PlanHorniCas == null && useDefault)
            {
                this.chbEnblGenerovani.Checked = true;

                this.radioPlanGenerovani.Enabled = false;
                this.timePlanDolniCas.Enabled = false;
                this.timePlanHorniCas.Enabled = false;

                // Tests run Fond, Smluvni, PrumernyFond, Jadro, Limit, which is not index order:
                // Fond 1, Smluvni 3, PrumernyFond 2, Jadro 4, Limit 5, none 6. If both Smluvni and
                // PrumernyFond are true, index 3 wins because Smluvni is tested first. Index 0 is
                // never selected.
                if (this.DefaultSetting.PlanFond != null && this.DefaultSetting.PlanFond == true)
                {
                    this.radioPlanGenerovani.SelectedIndex = 1;
                }
                else if (this.DefaultSetting.PlanSmluvni != null && this.DefaultSetting.PlanSmluvni == true)
                {
                    this.radioPlanGenerovani.SelectedIndex = 3;
                }
                else if (this.DefaultSetting.PlanPrumernyFond != null && this.DefaultSetting.PlanPrumernyFond == true)
                {
                    this.radioPlanGenerovani.SelectedIndex = 2;
                }
                else if (this.DefaultSetting.PlanJadro != null && this.DefaultSetting.PlanJadro == true)
                {
                    this.radioPlanGenerovani.SelectedIndex = 4;
                }
                else if (this.DefaultSetting.PlanLimit != null && this.DefaultSetting.PlanLimit == true)
                {
                    this.radioPlanGenerovani.SelectedIndex = 5;
                }
                else
                {
                    this.radioPlanGenerovani.SelectedIndex = 6;
                }

                // Both plan times are written unchanged after the radio, independent of the chosen
                // index.
                this.timePlanDolniCas.EditValue = this.DefaultSetting.PlanDolniCas;
                this.timePlanHorniCas.EditValue = this.DefaultSetting.PlanHorniCas;
            }
            else
            {
                // Same test order as the default branch, so the same precedence applies to Value's
                // flags.
                if (Value.PlanFond != null && Value.PlanFond == true)
                {
                    this.radioPlanGenerovani.SelectedIndex = 1;
                }
                else if (Value.PlanSmluvni != null && Value.PlanSmluvni == true)
                {
                    this.radioPlanGenerovani.SelectedIndex = 3;
                }
                else if (Value.PlanPrumernyFond != null && Value.PlanPrumernyFond == true)
                {
                    this.radioPlanGenerovani.SelectedIndex = 2;
                }
                else if (Value.PlanJadro != null && Value.PlanJadro == true)
                {
                    this.radioPlanGenerovani.SelectedIndex = 4;
                }
                else if (Value.PlanLimit != null && Value.PlanLimit == true)
                {
                    this.radioPlanGenerovani.SelectedIndex = 5;
                }
                else
                {
                    this.radioPlanGenerovani.SelectedIndex = 6;
                }

                this.timePlanDolniCas.EditValue = Value.PlanDolniCas;
                this.timePlanHorniCas.EditValue = Value.PlanHorniCas;
            }
            #endregion Plan

            #region UznaniAbsence

            // UznaniAbsence is shifted by one compared with PrenosTyp: null selects 0, 0 selects
            // 1, 1 selects 2, and 2 selects 3. A value outside 0 to 2 leaves the previous
            // selection.
            if ((int?)Value.UznaniAbsence == null && useDefault)
            {
                this.chbEnblAbsence.Checked = true;

                this.radioUznaniAbsence.Enabled = false;

                if ((int?)this.DefaultSetting.UznaniAbsence == null)
                {
                    this.radioUznaniAbsence.SelectedIndex = 0;
                }
                else if (this.DefaultSetting.UznaniAbsence == 0)
                {
                    this.radioUznaniAbsence.SelectedIndex = 1;
                }
                else if (this.DefaultSetting.UznaniAbsence == 1)
                {
                    this.radioUznaniAbsence.SelectedIndex = 2;
                }
                else if (this.DefaultSetting.UznaniAbsence == 2)
                {
                    this.radioUznaniAbsence.SelectedIndex = 3;
                }
            }
            else
            {
                // With useDefault false, a null UznaniAbsence reaches this chain and selects 0,
                // the same index a null default produces.
                if ((int?)Value.UznaniAbsence == null)
                {
                    this.radioUznaniAbsence.SelectedIndex = 0;
                }
                else if (Value.UznaniAbsence == 0)
                {
                    this.radioUznaniAbsence.SelectedIndex = 1;
                }
                else if (Value.UznaniAbsence == 1)
                {
                    this.radioUznaniAbsence.SelectedIndex = 2;
                }
                else if (Value.UznaniAbsence == 2)
                {
                    this.radioUznaniAbsence.SelectedIndex = 3;
                }
            }

            #endregion UznaniAbsence

            #region PocitatDny

            // The last four regions repeat the single-flag pattern, each pairing one chbEnbl
            // checkbox with one check editor.
            if (Value.PocitatDny == null && useDefault)
            {
                this.chbEnblPocitatDny.Checked = true;

                this.chckPocitatDny.Enabled = false;
                this.chckPocitatDny.EditValue = this.DefaultSetting.PocitatDny;
            }
            else
            {
                this.chckPocitatDny.EditValue = Value.PocitatDny;
            }

            #endregion PocitatDny

            #region NulovatFond

            // NulovatFond is controlled by chbEnblNulovatFondNeprit; the checkbox name does not
            // follow the field name.
            if (Value.NulovatFond == null && useDefault)
            {
                this.chbEnblNulovatFondNeprit.Checked = true;

                this.chckNulovatFond.Enabled = false;
                this.chckNulovatFond.EditValue = this.DefaultSetting.NulovatFond;
            }
            else
            {
                this.chckNulovatFond.EditValue = Value.NulovatFond;
            }

            #endregion NulovatFond

            #region ZakazatPrestavku

            // ZakazatPrestavku is shown in chckZakazatPreuseni, whose name again differs from the
            // field's.
            if (Value.ZakazatPrestavku == null && useDefault)
            {
                this.chbEnblZakazatNahrPrest.Checked = true;

                this.chckZakazatPreuseni.Enabled = false;
                this.chckZakazatPreuseni.EditValue = this.DefaultSetting.ZakazatPrestavku;
            }
            else
            {
                this.chckZakazatPreuseni.EditValue = Value.ZakazatPrestavku;
            }

            #endregion ZakazatPrestavku

            #region Vyskyt

            // Vyskyt uses chbEnblSledovat and chckSledovatVyskyt. As the final region, nothing
            // after it depends on these values.
            if (Value.Vyskyt == null && useDefault)
            {
                this.chbEnblSledovat.Checked = true;

                this.chckSledovatVyskyt.Enabled = false;
                this.chckSledovatVyskyt.EditValue = this.DefaultSetting.Vyskyt;
            }
            else
            {
                this.chckSledovatVyskyt.EditValue = Value.Vyskyt;
            }

            #endregion Vyskyt
        }
    }
}
