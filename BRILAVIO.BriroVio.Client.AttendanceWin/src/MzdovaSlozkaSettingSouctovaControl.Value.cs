/*
 * Shows one summary wage-component setting (MzdovaSlozkaSouctova) in this control's editors and
 * reads it back. SetValue copies each nullable field into its editor. When a field is null and
 * useDefault is on, SetValue shows the matching DefaultSetting value instead, checks the paired
 * chbEnbl… "use default" checkbox and disables the editor. GetValue builds a new object and leaves
 * null every field whose default checkbox is checked while useDefault is on; numeric text goes
 * through Cislo. The EditAble setter pushes read-only state to every editor, with IsSystemova also
 * locking the component list and tracking mode, and then re-runs DefaultValue_CheckedChanged.
 * Layout is handed to editLayoutControl.
 */
using System;
using System.Windows.Forms;
using BRILAVIO.BriroVio.Client.BaseObjects;
using BRILAVIO.BriroVio.Client.GlobalWin;
using BRILAVIO.BriroVio.Client.GlobalWin.Controls;
using BRILAVIO.Controls.DevExpr;
using BRILAVIO.Controls.DevExpr.Interface;
using BRILAVIO.BriroVio.Client.Attendance;
using BRILAVIO.Controls.DevExpr.XtraTreeList;
using BRILAVIO.Controls.DevExpr.XtraEditors;


namespace BRILAVIO.BriroVio.Client.AttendanceWin
{
    /// <summary>
    /// Nastavení mzdové složky součtové.
    /// </summary>
    public partial class MzdovaSlozkaSettingSouctovaControl : SpecialControl, ILayoutControlLoadSave
    {

        #region -- Inicializace ------------------------------------------------------------------


        /// <summary>
        /// Loads Value into the editors field by field; each block repeats one pattern, so a new
        /// field needs its own block here and a matching line in GetValue. A default branch only
        /// ever sets its chbEnbl… checkbox to checked; the else branches leave those checkboxes as
        /// they are.
        /// </summary>
        private void SetValue(MzdovaSlozkaSouctova Value)
        {
            // Transfer falls back to DefaultSetting only on PovolitPrenos being null; the duration
            // and type are then also taken from DefaultSetting, even if Value has its own duration
            // or type.
            if (Value.PovolitPrenos == null && useDefault)
            {
                chbEnblPrenos.Checked = true;
                chckPovoliPrenos.Enabled = false;
                spinPrenosTrvanlivost.Enabled = false;
                radioTypPrenosu.Enabled = false;
                chckPovoliPrenos.EditValue = DefaultSetting.PovolitPrenos;
                // The duration and type editors are editable only while the transfer check is
                // fully checked, so a null or false PovolitPrenos locks them. This runs after the
                // check editor has received its value, so the state read here is the one just
                // shown.
                spinPrenosTrvanlivost.EditAble = chckPovoliPrenos.CheckState == CheckState.Checked;
                radioTypPrenosu.EditAble = chckPovoliPrenos.CheckState == CheckState.Checked;
                // A missing duration is shown as 0, and GetValue turns 0 back into null, so "no
                // duration" and "zero duration" are saved the same way.
                spinPrenosTrvanlivost.Value = DefaultSetting.PrenosTrvanlivost ?? 0;
                // A null type selects index 2, the same index as Mesic. A byte matching none of
                // the three enum values leaves the radio group's previous selection in place.
                if (DefaultSetting.PrenosTyp == null)
                    radioTypPrenosu.SelectedIndex = 2;
                else if (DefaultSetting.PrenosTyp == (byte)PrenosTyp.Den)
                    radioTypPrenosu.SelectedIndex = 0;
                else if (DefaultSetting.PrenosTyp == (byte)PrenosTyp.Tyden)
                    radioTypPrenosu.SelectedIndex = 1;
                else if (DefaultSetting.PrenosTyp == (byte)PrenosTyp.Mesic)
                    radioTypPrenosu.SelectedIndex = 2;
            }
            else
            {
                // Shows the control's own transfer values, including nulls, when useDefault is off
                // or PovolitPrenos is set.
                chckPovoliPrenos.EditValue = Value.PovolitPrenos;
                spinPrenosTrvanlivost.EditAble = chckPovoliPrenos.CheckState == CheckState.Checked;
                radioTypPrenosu.EditAble = chckPovoliPrenos.CheckState == CheckState.Checked;
                spinPrenosTrvanlivost.Value = Value.PrenosTrvanlivost ?? 0;
                if (Value.PrenosTyp == null)
                    radioTypPrenosu.SelectedIndex = 2;
                else if (Value.PrenosTyp == (byte)PrenosTyp.Den)
                    radioTypPrenosu.SelectedIndex = 0;
                else if (Value.PrenosTyp == (byte)PrenosTyp.Tyden)
                    radioTypPrenosu.SelectedIndex = 1;
                else if (Value.PrenosTyp == (byte)PrenosTyp.Mesic)
                    radioTypPrenosu.SelectedIndex = 2;
            }

            // Approval, counting period, accumulation and the time limits below each follow the
            // same rule: null plus useDefault means show the default, check the box and disable
            // the editor.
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

            if (Value.Platnost == null && useDefault)
            {
                chbEnblZapocitani.Checked = true;
                dayZpocitani.Enabled = false;
                dayZpocitani.EditValue = DefaultSetting.Platnost;
            }
            else
            {
                dayZpocitani.EditValue = Value.Platnost;
            }

            // The shift types have no default checkbox of their own; they live on the same
            // dayZpocitani editor as Platnost, and GetValue saves both under chbEnblZapocitani.
            if (Value.TypySmen == null && useDefault)
            {
                dayZpocitani.ZapocitaniTypuSmeny = DefaultSetting.TypySmen;
            }
            else
            {
                dayZpocitani.ZapocitaniTypuSmeny = Value.TypySmen;
            }

            if (Value.Sledovat == null && useDefault)
            {
                chbEnblPocitatSoucty.Checked = true;
                radioPocitatSoucty.Enabled = false;
                // A null tracking mode maps to index 0, and the four TypSledovatSoucty values map to
                // indexes 1-4. An unknown value leaves the selection unchanged.
                if (DefaultSetting.Sledovat == null)
                    radioPocitatSoucty.SelectedIndex = 0;
                else if (DefaultSetting.Sledovat.Value == (byte)TypSledovatSoucty.Den)
                    radioPocitatSoucty.SelectedIndex = 1;
                else if (DefaultSetting.Sledovat.Value == (byte)TypSledovatSoucty.Tyden)
                    radioPocitatSoucty.SelectedIndex = 2;
                else if (DefaultSetting.Sledovat.Value == (byte)TypSledovatSoucty.Mesic)
                    radioPocitatSoucty.SelectedIndex = 3;
                else if (DefaultSetting.Sledovat.Value == (byte)TypSledovatSoucty.Rok)
                    radioPocitatSoucty.SelectedIndex = 4;
            }
            else
            {
                // This is the inverse of GetValue, which stores SelectedIndex - 1; for example, a
                // stored 2 selects index 3, and index 3 is saved back as 2.
                if (Value.Sledovat == null)
                    radioPocitatSoucty.SelectedIndex = 0;
                else if (Value.Sledovat.Value == (byte)TypSledovatSoucty.Den)
                    radioPocitatSoucty.SelectedIndex = 1;
                else if (Value.Sledovat.Value == (byte)TypSledovatSoucty.Tyden)
                    radioPocitatSoucty.SelectedIndex = 2;
                else if (Value.Sledovat.Value == (byte)TypSledovatSoucty.Mesic)
                    radioPocitatSoucty.SelectedIndex = 3;
                else if (Value.Sledovat.Value == (byte)TypSledovatSoucty.Rok)
                    radioPocitatSoucty.SelectedIndex = 4;
            }

            if (Value.Kumulativni == null && useDefault)
            {
                chbEnblKumulovat.Checked = true;
                chckKumulovat.Enabled = false;
                chckKumulovat.EditValue = DefaultSetting.Kumulativni;
            }
            else
            {
                chckKumulovat.EditValue = Value.Kumulativni;
            }

            if (Value.CasZaokrouhleni == null && useDefault)
            {
                chbEnblZaokrSouctu.Checked = true;
                timeCasZaokrouhleni.Enabled = false;
                timeCasZaokrouhleni.EditValue = DefaultSetting.CasZaokrouhleni;
            }
            else
            {
                timeCasZaokrouhleni.EditValue = Value.CasZaokrouhleni;
            }

            if (Value.CasMin == null && useDefault)
            {
                chbEnblMinProUplatneni.Checked = true;
                timeMinCas.Enabled = false;
                timeMinCas.EditValue = DefaultSetting.CasMin;
            }
            else
            {
                timeMinCas.EditValue = Value.CasMin;
            }

            if (Value.CasMax == null && useDefault)
            {
                chbEnblMaxProUplatneni.Checked = true;
                timeMaxCas.Enabled = false;
                timeMaxCas.EditValue = DefaultSetting.CasMax;
            }
            else
            {
                timeMaxCas.EditValue = Value.CasMax;
            }

            if (Value.PenizeZaokrouhleni == null && useDefault)
            {
                chbEnblZaokrVsechPenez.Checked = true;
                txtPenizeZaokrouhleni.Enabled = false;
                // Numbers are shown as text through ToString, and null becomes an empty string,
                // which Cislo reads back as null.
                txtPenizeZaokrouhleni.EditValue = DefaultSetting.PenizeZaokrouhleni.HasValue ? DefaultSetting.PenizeZaokrouhleni.ToString() : "";
            }
            else
            {
                txtPenizeZaokrouhleni.EditValue = Value.PenizeZaokrouhleni.HasValue ? Value.PenizeZaokrouhleni.ToString() : "";
            }

            if (Value.PenizeMax == null && useDefault)
            {
                chbEnblMaxPenezProUplatneni.Checked = true;
                txtPenizeMax.Enabled = false;
                txtPenizeMax.Text = DefaultSetting.PenizeMax.HasValue ? DefaultSetting.PenizeMax.ToString() : "";
            }
            else
            {
                txtPenizeMax.Text = Value.PenizeMax.HasValue ? Value.PenizeMax.ToString() : "";
            }

            if (Value.PenizeMin == null && useDefault)
            {
                chbEnblMinPenezProUplatneni.Checked = true;
                txtPenizeMin.Enabled = false;
                txtPenizeMin.Text = DefaultSetting.PenizeMin.HasValue ? DefaultSetting.PenizeMin.ToString() : "";
            }
            else
            {
                txtPenizeMin.Text = Value.PenizeMin.HasValue ? Value.PenizeMin.ToString() : "";
            }

            if (Value.DnyZaokrouhleni == null && useDefault)
            {
                chbEnblZaokrVsechDnu.Checked = true;
                txtZaoktrouhleni.Enabled = false;
                txtZaoktrouhleni.Text = DefaultSetting.DnyZaokrouhleni.HasValue ? DefaultSetting.DnyZaokrouhleni.ToString() : "";
            }
            else
            {
                txtZaoktrouhleni.Text = Value.DnyZaokrouhleni.HasValue ? Value.DnyZaokrouhleni.ToString() : "";
            }

            if (Value.DnyMin == null && useDefault)
            {
                chbEnblMinDnuProUplatneni.Checked = true;
                txtDnyMin.Enabled = false;
                txtDnyMin.Text = DefaultSetting.DnyMin.HasValue ? DefaultSetting.DnyMin.ToString() : "";
            }
            else
            {
                txtDnyMin.Text = Value.DnyMin.HasValue ? Value.DnyMin.ToString() : "";
            }

            if (Value.DnyMax == null && useDefault)
            {
                chbEnblMaxDnuProUplatneni.Checked = true;
                txtDnyMax.Enabled = false;
                txtDnyMax.Text = DefaultSetting.DnyMax.HasValue ? DefaultSetting.DnyMax.ToString() : "";
            }
            else
            {
                txtDnyMax.Text = Value.DnyMax.HasValue ? Value.DnyMax.ToString() : "";
            }

            if (Value.VyskytMin == null && useDefault)
            {
                chbEnblMinVyskytu.Checked = true;
                txtVyskytMin.Enabled = false;
                txtVyskytMin.Text = DefaultSetting.VyskytMin.HasValue ? DefaultSetting.VyskytMin.ToString() : "";
            }
            else
            {
                txtVyskytMin.Text = Value.VyskytMin.HasValue ? Value.VyskytMin.ToString() : "";
            }

            if (Value.VyskytMax == null && useDefault)
            {
                chbEnblMaxVyskytu.Checked = true;
                txtVyskytMax.Enabled = false;
                txtVyskytMax.Text = DefaultSetting.VyskytMax.HasValue ? DefaultSetting.VyskytMax.ToString() : "";
            }
            else
            {
                txtVyskytMax.Text = Value.VyskytMax.HasValue ? Value.VyskytMax.ToString() : "";
            }

            // The ad-hoc group uses the default only when all three of its fields are null; if any
            // one is set, the whole group shows Value, including its nulls.
            if (Value.AdHocKDatu == null && Value.AdHocSoucet == null && Value.AdHocRozliseni == null && useDefault)
            {
                chbEnblAdHoc.Checked = true;
                txtAdHocSoucet.Enabled = false;
                chckAdHocRozliseni.Enabled = false;
                radioAdHocSoucty.Enabled = false;
                txtAdHocSoucet.EditValue = DefaultSetting.AdHocSoucet.HasValue ? DefaultSetting.AdHocSoucet.ToString() : "";
                chckAdHocRozliseni.EditValue = DefaultSetting.AdHocRozliseni;
                // The counting-day type is shown only when a date is present. Otherwise the radio
                // group keeps whatever selection it had before.
                if (DefaultSetting.AdHocKDatu != null)
                {
                    if (DefaultSetting.TypPocitatKeDni == TypPocitatKeDni.Podle_smlouvy)
                        radioAdHocSoucty.SelectedIndex = 0;
                    else if (DefaultSetting.TypPocitatKeDni == TypPocitatKeDni.Pracovni)
                        radioAdHocSoucty.SelectedIndex = 1;
                    else if (DefaultSetting.TypPocitatKeDni == TypPocitatKeDni.Kalendarni)
                        radioAdHocSoucty.SelectedIndex = 2;
                }
            }
            else
            {
                txtAdHocSoucet.EditValue = Value.AdHocSoucet.HasValue ? Value.AdHocSoucet.ToString() : "";
                chckAdHocRozliseni.EditValue = Value.AdHocRozliseni;
                if ((Value.AdHocKDatu) != null)
                {
                    if (Value.TypPocitatKeDni == TypPocitatKeDni.Podle_smlouvy)
                        radioAdHocSoucty.SelectedIndex = 0;
                    else if (Value.TypPocitatKeDni == TypPocitatKeDni.Pracovni)
                        radioAdHocSoucty.SelectedIndex = 1;
                    else if (Value.TypPocitatKeDni == TypPocitatKeDni.Kalendarni)
                        radioAdHocSoucty.SelectedIndex = 2;
                }
            }


            // An empty component list counts as unset, just like null, so with useDefault on, an
            // empty list is replaced by DefaultSetting.Slozky.
            if (useDefault && ((Value.Slozky == null) || (Value.Slozky.Count == 0)))
            {
                chbEnblMzdoveSlozky.Checked = true;
                mzdovaSlozkaSouctovaItems.EditAble = false;
                mzdovaSlozkaSouctovaItems.EditValue = DefaultSetting.Slozky;
            }
            else
            {
                mzdovaSlozkaSouctovaItems.EditValue = Value.Slozky;
            }
        }
        

        /// <summary>
        /// Nastavení z editorů (obrácení SetValue): hodnota, jejíž zaškrtávátko "výchozí" je zaškrtnuto, zůstane
        /// prázdná (platí výchozí nastavení); prázdný text čísla je prázdná hodnota.
        /// </summary>
        private MzdovaSlozkaSouctova GetValue()
        {
            // Starts from a fresh object, so every field not assigned below stays null, which
            // means "use the default".
            MzdovaSlozkaSouctova value = new MzdovaSlozkaSouctova();
            // Each field is read from its editor unless useDefault is on and its default checkbox
            // is checked; with useDefault off, every editor is read no matter what the checkboxes
            // show.
            if (!(useDefault && chbEnblPrenos.Checked))
            {
                value.PovolitPrenos = chckPovoliPrenos.EditValue as bool?;
                // A spin value of 0 is saved as null, and a fractional spin value is truncated to
                // an integer.
                value.PrenosTrvanlivost = spinPrenosTrvanlivost.Value == 0 ? (int?)null : (int)spinPrenosTrvanlivost.Value;
                // The type is saved only together with a duration, and the radio index is stored
                // directly as the byte. For example, duration 5 with index 1 saves
                // PrenosTrvanlivost 5 and PrenosTyp 1; duration 0 saves neither.
                if (value.PrenosTrvanlivost != null && radioTypPrenosu.SelectedIndex >= 0)
                    value.PrenosTyp = (byte)radioTypPrenosu.SelectedIndex;
            }
            if (!(useDefault && chbEnblSchvalovat.Checked))
                value.Schvalovat = chckSchvalovat.EditValue as bool?;
            if (!(useDefault && chbEnblZapocitani.Checked))
            {
                // Platnost is read with an as-cast, so a value that is not a boxed int becomes
                // null.
                value.Platnost = dayZpocitani.EditValue as int?;
                value.TypySmen = dayZpocitani.ZapocitaniTypuSmeny;
            }
            // Index 0 means no tracking and leaves Sledovat null. Higher indexes shift down by
            // one; for example, index 4 is saved as 3.
            if (!(useDefault && chbEnblPocitatSoucty.Checked) && radioPocitatSoucty.SelectedIndex > 0)
                value.Sledovat = (byte)(radioPocitatSoucty.SelectedIndex - 1);
            if (!(useDefault && chbEnblKumulovat.Checked))
                value.Kumulativni = chckKumulovat.EditValue as bool?;
            if (!(useDefault && chbEnblZaokrSouctu.Checked))
                value.CasZaokrouhleni = timeCasZaokrouhleni.EditValue as TimeSpan?;
            if (!(useDefault && chbEnblMinProUplatneni.Checked))
                value.CasMin = timeMinCas.EditValue as TimeSpan?;
            if (!(useDefault && chbEnblMaxProUplatneni.Checked))
                value.CasMax = timeMaxCas.EditValue as TimeSpan?;
            if (!(useDefault && chbEnblZaokrVsechPenez.Checked))
                value.PenizeZaokrouhleni = (int?)Cislo(txtPenizeZaokrouhleni.EditValue);
            if (!(useDefault && chbEnblMinPenezProUplatneni.Checked))
                value.PenizeMin = Cislo(txtPenizeMin.EditValue);
            if (!(useDefault && chbEnblMaxPenezProUplatneni.Checked))
                value.PenizeMax = Cislo(txtPenizeMax.EditValue);
            if (!(useDefault && chbEnblZaokrVsechDnu.Checked))
                value.DnyZaokrouhleni = (int?)Cislo(txtZaoktrouhleni.EditValue);
            if (!(useDefault && chbEnblMinDnuProUplatneni.Checked))
                value.DnyMin = (float?)Cislo(txtDnyMin.EditValue);
            if (!(useDefault && chbEnblMaxDnuProUplatneni.Checked))
                value.DnyMax = (float?)Cislo(txtDnyMax.EditValue);
            if (!(useDefault && chbEnblMinVyskytu.Checked))
                value.VyskytMin = (int?)Cislo(txtVyskytMin.EditValue);
            if (!(useDefault && chbEnblMaxVyskytu.Checked))
                value.VyskytMax = (int?)Cislo(txtVyskytMax.EditValue);
            if (!(useDefault && chbEnblAdHoc.Checked))
            {
                value.AdHocSoucet = (int?)Cislo(txtAdHocSoucet.EditValue);
                value.AdHocRozliseni = chckAdHocRozliseni.EditValue as bool?;
                if (radioAdHocSoucty.SelectedIndex >= 0)
                    value.TypPocitatKeDni = (TypPocitatKeDni)radioAdHocSoucty.SelectedIndex;
            }
            if (!(useDefault && chbEnblMzdoveSlozky.Checked))
                value.Slozky = mzdovaSlozkaSouctovaItems.EditValue as System.Collections.Generic.List<MzdovaSlozkaSouctovaItem>;
            return value;
        }

        /// <summary>
        /// Číslo z textu editoru; prázdný či nečíselný text je prázdná hodnota.
        /// </summary>
        private static decimal? Cislo(object text)
        {
            decimal result;
            // Convert.ToString turns a null editor value into an empty string, which fails to
            // parse. decimal.TryParse with no provider uses the current culture, so the decimal
            // separator follows the user's regional settings; for example, "1,5" parses as 1.5
            // under a comma-decimal culture.
            return decimal.TryParse(Convert.ToString(text), out result) ? result : (decimal?)null;
        }

        public override BRILAVIO.BriroVio.Client.BaseObjects.FormLayoutDefinition GetLayout()
        {
            // Layout saving and loading are delegated entirely to the inner layout control.
            return editLayoutControl.GetLayout();
        }

        public override void SetLayout(BRILAVIO.BriroVio.Client.BaseObjects.FormLayoutDefinition layoutDefinition)
        {
            editLayoutControl.SetLayout(layoutDefinition);
        }

        #region --- Atributy editovatelnosti ------------------------

        /// <summary>
        /// The getter returns only the stored flag; the setter applies it to every editor and then
        /// re-applies the default-checkbox state.
        /// </summary>
        public override bool EditAble
        {
            get
            {
                return editable;
            }
            set
            {
                // Every editor takes the new editability, and this overrides the transfer-check
                // rule that SetValue applies to the duration and type editors.
                radioTypPrenosu.EditAble = value;
                radioAdHocSoucty.EditAble = value;
                dayZpocitani.EditAble = value;
                timeCasZaokrouhleni.EditAble = value;
                timeMaxCas.EditAble = value;
                timeMinCas.EditAble = value;
                txtAdHocSoucet.EditAble = value;
                txtDnyMax.EditAble = value;
                txtDnyMin.EditAble = value;
                txtPenizeMax.EditAble = value;
                txtPenizeMin.EditAble = value;
                txtPenizeZaokrouhleni.EditAble = value;
                txtVyskytMax.EditAble = value;
                txtVyskytMin.EditAble = value;
                txtZaoktrouhleni.EditAble = value;
                spinPrenosTrvanlivost.EditAble = value;
                chckAdHocRozliseni.EditAble = value;
                chckKumulovat.EditAble = value;
                chckPovoliPrenos.EditAble = value;
                chckSchvalovat.EditAble = value;
                // A system component (IsSystemova) keeps its component list and tracking mode
                // read-only even when the control is editable.
                mzdovaSlozkaSouctovaItems.EditAble = value && !IsSystemova;
                radioPocitatSoucty.EditAble = value && !IsSystemova;

                // The default checkboxes for the component list and tracking mode follow the same
                // system lock. These two are also the only default checkboxes not passed to
                // DefaultValue_CheckedChanged below.
                chbEnblMzdoveSlozky.Enabled = value && !IsSystemova;
                chbEnblPocitatSoucty.Enabled = value && !IsSystemova;

                chbEnblAdHoc.Enabled = value;
                chbEnblKumulovat.Enabled = value;
                chbEnblMaxDnuProUplatneni.Enabled = value;
                chbEnblMaxPenezProUplatneni.Enabled = value;
                chbEnblMaxProUplatneni.Enabled = value;
                chbEnblMaxVyskytu.Enabled = value;
                chbEnblMinDnuProUplatneni.Enabled = value;
                chbEnblMinPenezProUplatneni.Enabled = value;
                chbEnblMinProUplatneni.Enabled = value;
                chbEnblMinVyskytu.Enabled = value;
                chbEnblPrenos.Enabled = value;
                chbEnblSchvalovat.Enabled = value;
                chbEnblZaokrSouctu.Enabled = value;
                chbEnblZaokrVsechDnu.Enabled = value;
                chbEnblZaokrVsechPenez.Enabled = value;
                chbEnblZapocitani.Enabled = value;
                // Four check editors are enabled or disabled here without regard to their default
                // checkbox. The handler calls below come after this, so what the handler sets for
                // them is not overwritten.
                chckAdHocRozliseni.Enabled = value;
                chckKumulovat.Enabled = value;
                chckPovoliPrenos.Enabled = value;
                chckSchvalovat.Enabled = value;
                // The field is updated before the handler calls, so any read of editable inside
                // DefaultValue_CheckedChanged sees the new value.
                editable = value;

                // The handler is called once for each of the sixteen default checkboxes enabled
                // above, each with a fresh EventArgs, so their checked state is applied again
                // after the blanket assignments.
                DefaultValue_CheckedChanged(chbEnblAdHoc, new EventArgs());
                DefaultValue_CheckedChanged(chbEnblKumulovat, new EventArgs());
                DefaultValue_CheckedChanged(chbEnblMaxDnuProUplatneni, new EventArgs());
                DefaultValue_CheckedChanged(chbEnblMaxPenezProUplatneni, new EventArgs());
                DefaultValue_CheckedChanged(chbEnblMaxVyskytu, new EventArgs());
                DefaultValue_CheckedChanged(chbEnblMinDnuProUplatneni, new EventArgs());
                DefaultValue_CheckedChanged(chbEnblMinPenezProUplatneni, new EventArgs());
                DefaultValue_CheckedChanged(chbEnblMinProUplatneni, new EventArgs());
                DefaultValue_CheckedChanged(chbEnblMinVyskytu, new EventArgs());
                DefaultValue_CheckedChanged(chbEnblPrenos, new EventArgs());
                DefaultValue_CheckedChanged(chbEnblSchvalovat, new EventArgs());
                DefaultValue_CheckedChanged(chbEnblZaokrSouctu, new EventArgs());
                DefaultValue_CheckedChanged(chbEnblZaokrVsechDnu, new EventArgs());
                DefaultValue_CheckedChanged(chbEnblZaokrVsechPenez, new EventArgs());
                DefaultValue_CheckedChanged(chbEnblZapocitani, new EventArgs());
                DefaultValue_CheckedChanged(chbEnblMaxProUplatneni, new EventArgs());
            }
        }

        #endregion

        #endregion

    }
}
