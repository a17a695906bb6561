/*
 * Converts the state of this control's editors into a MzdovaSlozkaPruchod object and back, which
 * is how the EditValue property exposes the settings. GetValue works through the settings in
 * groups. Each group has its own chbEnbl checkbox: while that box is checked, the group's fields
 * stay as the new object has them, and while it is unchecked, they are read from the editors.
 * Radio groups become mutually exclusive nullable flags or byte enum codes, where an unselected
 * option gives null rather than false. SetValue, the reverse direction, is called only from the
 * EditValue setter.
 */
using System;
using System.Windows.Forms;
using BRILAVIO.BriroVio.Client.GlobalWin;
using BRILAVIO.BriroVio.Client.Attendance;
using BRILAVIO.BriroVio.Client.Core;
using BRILAVIO.Controls.DevExpr.Interface;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Controls;

namespace BRILAVIO.BriroVio.Client.AttendanceWin
{
    public partial class MzdovaSlozkaSettingPruchodControl : SpecialControl, ILayoutControlLoadSave
    {
        /// <summary>
        /// The getter returns a new object built from the current editor state on every call, so
        /// changing the returned object does not change the editors.
        /// </summary>
        public override object EditValue
        {
            get { return GetValue(); }
            set
            {
                // Calls SetValue only when the freshly built value compares unequal to the
                // incoming one under ==. A value that is neither null nor a MzdovaSlozkaPruchod
                // makes this cast throw InvalidCastException.
                if (GetValue() == (MzdovaSlozkaPruchod)value)
                    return;
                SetValue((MzdovaSlozkaPruchod)value);
            }
        }
        
        private void Localize()
        {
        }

        /// <summary>
        /// Every section follows one rule: a checked chbEnbl box means that section's fields are
        /// never assigned here. A later check can only change fields it reaches while its own box
        /// is unchecked.
        /// </summary>
        private MzdovaSlozkaPruchod GetValue()
        {
            MzdovaSlozkaPruchod value = new MzdovaSlozkaPruchod();
            if (!chbEnblSchvalovat.Checked)
                value.Schvalovat = (bool?)chckSchvalovat.EditValue;
            if (!chbEnblPrenos.Checked)
            {
                // Transfer duration and type are read only when transfer is explicitly true; null
                // or false clears both.
                value.PovolitPrenos = (bool?)chckPovoliPrenos.EditValue;
                if (value.PovolitPrenos != null && (bool)value.PovolitPrenos)
                {
                    // A spin value of 0 stands for no duration, so it maps to null. For example, 3
                    // stays 3.
                    value.PrenosTrvanlivost = spinPrenosTrvanlivost.Value == 0 ? null : (int?)spinPrenosTrvanlivost.Value;
                    // With a duration, radio indexes 0, 1 and 2 give Den, Tyden and Mesic, and any
                    // other index (such as -1) gives null. For example, spin 3 with index 1 gives
                    // PrenosTrvanlivost 3 and PrenosTyp Tyden. Without a duration, the type is
                    // always null.
                    if (value.PrenosTrvanlivost == null)
                        value.PrenosTyp = null;
                    else if (radioTypPrenosu.SelectedIndex == 0)
                        value.PrenosTyp = (byte)PrenosTyp.Den;
                    else if (radioTypPrenosu.SelectedIndex == 1)
                        value.PrenosTyp = (byte)PrenosTyp.Tyden;
                    else if (radioTypPrenosu.SelectedIndex == 2)
                        value.PrenosTyp = (byte)PrenosTyp.Mesic;
                    else
                        value.PrenosTyp = null;
                }
                else
                {
                    value.PrenosTyp = null;
                    value.PrenosTrvanlivost = null;
                }
            }                
            if (!chbEnblZapocitano.Checked)
            {
                // Validity and shift types both come from the same dayZpocitani editor and are
                // read together.
                value.Platnost = (int?)dayZpocitani.EditValue;
                value.TypySmen = dayZpocitani.ZapocitaniTypuSmeny; 
            }
            if (!chbEnblMaxPreruseniPritomnost.Checked)
                value.MaxSPritomnosti = (TimeSpan?)timeMaxSPritomnosti.EditValue;
            // The before-shift and after-shift limits are read only while Hodnota is non-null.
            // Otherwise they stay as constructed, whatever their checkboxes say.
            if (Hodnota != null)
            {
                if (!chbEnblMaxPredSmenou.Checked)
                    value.MaxPredSmenou = (TimeSpan?)timeMaxPredSmenou.EditValue;
                if (!chbEnblMaxPoSmene.Checked)
                    value.MaxPoSmene = (TimeSpan?)timeMaxPoSmene.EditValue;
            }
            if (!chbEnblMinInterval.Checked)
                value.JednotliveMin = (TimeSpan?)timeJednotliveMin.EditValue;
            if (!chbEnblMaxInterval.Checked)
                value.JednotliveMax = (TimeSpan?)timeJednotliveMax.EditValue;
            if (!chbEnblZaokrZacatek.Checked)
                value.ZaokrZacatku = (TimeSpan?)timeZaokrZacatku.EditValue;
            if (!chbEnblZaokrKonec.Checked)
                value.ZaokrKonce = (TimeSpan?)timeZaokrKonec.EditValue;
            if (!chbEnblZaokrJednotlIntervalu.Checked)
                value.JednotliveZaokrouhleni = (TimeSpan?)timeZaokrJednotlive.EditValue;
            if (!chbEnblZaokrVsechIntervalu.Checked)
                value.SmenaZaokrouhleni = (TimeSpan?)timeZaokrVsech.EditValue;
            if (!chbEnblSmena.Checked)
            {
                // Index 0 sets the average-fund flag, index 1 sets the fund flag and index 2 sets
                // neither but reads the min and max times. At index 0 or 1, SmenaMin and SmenaMax
                // are not assigned at all.
                value.SmenaFond = radioPocitatDle.SelectedIndex == 1 ? true : (bool?)null;
                value.SmenaPrumernyFond = radioPocitatDle.SelectedIndex == 0 ? true : (bool?)null;
                if (radioPocitatDle.SelectedIndex == 2)
                {
                    value.SmenaMin = (TimeSpan?)timeMinIntervaluZaSmenu.EditValue;
                    value.SmenaMax = (TimeSpan?)timeMaxIntervaluZaSmenu.EditValue;
                }
            }
            if (!chbEnblPrepocetNaCelek.Checked)
            {
                // Index 0 leaves both flags null; index 1 means half and index 2 means whole.
                value.SmenaPul = radioPrepocetZaCelek.SelectedIndex == 1 ? true : (bool?)null;
                value.SmenaCela = radioPrepocetZaCelek.SelectedIndex == 2 ? true : (bool?)null;
            }
            if (!chbEnblZarovnaniNaDny.Checked)
            {
                // Index 0 sets no flag and indexes 1 to 4 each set exactly one. The minimum length
                // is read whatever the index.
                value.ZarovnaniPulDen = radioZarovaniNaDny.SelectedIndex == 1 ? true : (bool?)null;
                value.ZarovnaniDen = radioZarovaniNaDny.SelectedIndex == 2 ? true : (bool?)null;
                value.ZarovnaniDenPul = radioZarovaniNaDny.SelectedIndex == 3 ? true : (bool?)null;
                value.ZarovnaniPodil = radioZarovaniNaDny.SelectedIndex == 4 ? true : (bool?)null;
                value.ZarovnaniMinDelka = (TimeSpan?)timeMinDelkaZarovnani.EditValue;
            }
            if (!chbEnblDopocet.Checked)
            {
                // The lower bound maps indexes 1 to 6 onto one flag each. Index 0 sets none.
                value.DopocetDolniSmluvni = radioDopocetZaPreruseniDolni.SelectedIndex == 1 ? true : (bool?)null;
                value.DopocetDolniJadro = radioDopocetZaPreruseniDolni.SelectedIndex == 2 ? true : (bool?)null;
                value.DopocetDolniLimit = radioDopocetZaPreruseniDolni.SelectedIndex == 3 ? true : (bool?)null;
                value.DopocetDolniPreruseni = radioDopocetZaPreruseniDolni.SelectedIndex == 4 ? true : (bool?)null;
                value.DopocetDolniFond = radioDopocetZaPreruseniDolni.SelectedIndex == 5 ? true : (bool?)null;
                value.DopocetDolniPrumernyFond = radioDopocetZaPreruseniDolni.SelectedIndex == 6 ? true : (bool?)null;
                // Index 7 means an explicit time. The second radio then decides fixed (index 0) or
                // determined (index 1).
                if (radioDopocetZaPreruseniDolni.SelectedIndex == 7)
                {
                    value.DopocetDolni = (TimeSpan?)timeDolniCasDopocet.EditValue;
                    value.DopocetDolniPevny = radioDolniCasChapatJako.SelectedIndex == 0 ? true : (bool?)null;
                    value.DopocetDolniUrceny = radioDolniCasChapatJako.SelectedIndex == 1 ? true : (bool?)null;
                }
                else
                {
                    // Unlike the shift and plan sections, here the explicit time and its kind are
                    // cleared to null whenever index 7 is not chosen.
                    value.DopocetDolni = null;
                    value.DopocetDolniPevny = null;
                    value.DopocetDolniUrceny = null;
                }
                // The upper bound repeats the lower-bound mapping exactly, using its own radio
                // groups and time editor.
                value.DopocetHorniSmluvni = radioDopocetZaPreruseniHorni.SelectedIndex == 1 ? true : (bool?)null;
                value.DopocetHorniJadro = radioDopocetZaPreruseniHorni.SelectedIndex == 2 ? true : (bool?)null;
                value.DopocetHorniLimit = radioDopocetZaPreruseniHorni.SelectedIndex == 3 ? true : (bool?)null;
                value.DopocetHorniPreruseni = radioDopocetZaPreruseniHorni.SelectedIndex == 4 ? true : (bool?)null;
                value.DopocetHorniFond = radioDopocetZaPreruseniHorni.SelectedIndex == 5 ? true : (bool?)null;
                value.DopocetHorniPrumernyFond = radioDopocetZaPreruseniHorni.SelectedIndex == 6 ? true : (bool?)null;
                if (radioDopocetZaPreruseniHorni.SelectedIndex == 7)
                {
                    value.DopocetHorni = (TimeSpan?)timeHorniCasDopocet.EditValue;
                    value.DopocetHorniPevny = radioHorniCasChapatJako.SelectedIndex == 0 ? true : (bool?)null;
                    value.DopocetHorniUrceny = radioHorniCasChapatJako.SelectedIndex == 1 ? true : (bool?)null;
                }
                else
                {
                    value.DopocetHorni = null;
                    value.DopocetHorniPevny = null;
                    value.DopocetHorniUrceny = null;
                }
                value.OmezeniDleDopoctu = (bool?)chckOmezeniDleDopoctu.EditValue;
            }
            if (!chbEnblGenerovani.Checked)
            {
                // The index order differs from the assignment order: 1 fund, 2 average fund, 3
                // contractual, 4 core, 5 limit.
                value.PlanFond = radioPlanGenerovani.SelectedIndex == 1 ? true : (bool?)null;
                value.PlanSmluvni = radioPlanGenerovani.SelectedIndex == 3 ? true : (bool?)null;
                value.PlanPrumernyFond = radioPlanGenerovani.SelectedIndex == 2 ? true : (bool?)null;
                value.PlanJadro = radioPlanGenerovani.SelectedIndex == 4 ? true : (bool?)null;
                value.PlanLimit = radioPlanGenerovani.SelectedIndex == 5 ? true : (bool?)null;
                // At index 6 both plan times are read. At any other index they are left unassigned
                // rather than cleared.
                if (radioPlanGenerovani.SelectedIndex == 6)
                {
                    value.PlanDolniCas = (TimeSpan?)timePlanDolniCas.EditValue;
                    value.PlanHorniCas = (TimeSpan?)timePlanHorniCas.EditValue;
                }
            }
            if (!chbEnblAbsence.Checked)
            {
                // Indexes 1 to 3 store the matching TypUznaniAbsencePruchoduNovy member as a byte.
                // Index 0 or no selection stores null.
                if (radioUznaniAbsence.SelectedIndex == 1)
                    value.UznaniAbsence = (byte)TypUznaniAbsencePruchoduNovy.UznavatVse;
                else if (radioUznaniAbsence.SelectedIndex == 2)
                    value.UznaniAbsence = (byte)TypUznaniAbsencePruchoduNovy.NeuznavatPlneTyp;
                else if (radioUznaniAbsence.SelectedIndex == 3)
                    value.UznaniAbsence = (byte)TypUznaniAbsencePruchoduNovy.NeuznavatNicPlne;
                else
                    value.UznaniAbsence = null;
            }
            // These checkbox casts keep null as null and throw if EditValue holds a non-bool.
            if (!chbEnblPocitatDny.Checked)
                value.PocitatDny = (bool?)chckPocitatDny.EditValue;
            if (!chbEnblNulovatFondNeprit.Checked)
                value.NulovatFond = (bool?)chckNulovatFond.EditValue;
            if (!chbEnblZakazatNahrPrest.Checked)
                value.ZakazatPrestavku = (bool?)chckZakazatPreuseni.EditValue;
            if (!chbEnblSledovat.Checked)
                value.Vyskyt = (bool?)chckSledovatVyskyt.EditValue;
            // The result may have only some groups filled, depending on which chbEnbl boxes were
            // unchecked.
            return value;
        }
    }
}
