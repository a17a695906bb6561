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
        #region member

        /// <summary>
        /// Read without a null check by DefaultValue_CheckedChanged whenever a section's box is
        /// checked. It must be assigned before EditValue is set or any "use default" box can become
        /// checked.
        /// </summary>
        public MzdovaSlozkaSouctova DefaultSetting { get; set; }

        protected bool editable = false;

        private bool useDefault = false;

        #endregion

        /// <summary>
        /// Hodnota
        /// </summary>
        public override object EditValue
        {

            get
            {
                // Builds a new object from the editors on every read, so changes to the returned
                // object do not reach the control.
                return new MzdovaSlozkaSouctova()
                {
                    PovolitPrenos = chckPovoliPrenos.Checked,
                    PrenosTrvanlivost = (int)spinPrenosTrvanlivost.Value,
                    PrenosTyp = !radioTypPrenosu.SelectedIndex.HasValue ? (byte?)null : radioTypPrenosu.SelectedIndex.Value == 0 ? (byte)0 : radioTypPrenosu.SelectedIndex.Value == 1 ? (byte)1 : (byte)2,
                    Schvalovat = chckSchvalovat.Checked,
                    Platnost = dayZpocitani.EditValue as MzdovaSlozkaSouctovaPlatnost,
                    TypySmen = dayZpocitani.ZapocitaniTypuSmeny,
                    Sledovat = !radioPocitatSoucty.SelectedIndex.HasValue ? (byte?)null : radioPocitatSoucty.SelectedIndex.Value == 0 ? (byte)0 : radioPocitatSoucty.SelectedIndex.Value == 1 ? (byte)1 : radioPocitatSoucty.SelectedIndex.Value == 2 ? (byte)2 : (byte)3,
                    Kumulativni = chckKumulovat.Checked,
                    AdHocSoucet = string.IsNullOrEmpty(txtAdHocSoucet.EditValue as String) ? (int?)null : int.Parse(txtAdHocSoucet.EditValue as String),
                    AdHocRozliseni = chckAdHocRozliseni.Checked,
                    AdHocKDatu = !radioAdHocSoucty.SelectedIndex.HasValue ? (byte?)null : radioAdHocSoucty.SelectedIndex.Value == 0 ? (byte)0 : radioAdHocSoucty.SelectedIndex.Value == 1 ? (byte)1 : (byte)2,
                    CasZaokrouhleni = timeCasZaokrouhleni.EditValue as TimeSpan?,
                    CasMin = timeMinCas.EditValue as TimeSpan?,
                    CasMax = timeMaxCas.EditValue as TimeSpan?,
                    PenizeZaokrouhleni = String.IsNullOrEmpty(Convert.ToString(txtPenizeZaokrouhleni.EditValue)) ? (int?)null : int.Parse(Convert.ToString(txtPenizeZaokrouhleni.EditValue)),
                    PenizeMax = String.IsNullOrEmpty(txtPenizeMax.EditValue as String) ? (int?)null : int.Parse(txtPenizeMax.EditValue as String),
                    PenizeMin = String.IsNullOrEmpty(txtPenizeMin.EditValue as String) ? (int?)null : int.Parse(txtPenizeMin.EditValue as String),
                    DnyZaokrouhleni = String.IsNullOrEmpty(txtZaoktrouhleni.EditValue as String) ? (int?)null : int.Parse(txtZaoktrouhleni.EditValue as String),
                    DnyMin = String.IsNullOrEmpty(txtDnyMin.EditValue as String) ? (int?)null : int.Parse(txtDnyMin.EditValue as String),
                    DnyMax = String.IsNullOrEmpty(txtDnyMax.EditValue as String) ? (int?)null : int.Parse(txtDnyMax.EditValue as String),
                    VyskytMin = String.IsNullOrEmpty(txtVyskytMin.EditValue as String) ? (int?)null : int.Parse(txtVyskytMin.EditValue as String),
                    VyskytMax = String.IsNullOrEmpty(txtVyskytMax.EditValue as String) ? (int?)null : int.Parse(txtVyskytMax.EditValue as String),
                    Slozky = mzdovaSlozkaSouctovaItems.EditValue as List<Guid>
                };
            }

            set
            {
                if (value == null)
                    value = new MzdovaSlozkaSouctova();


                //alespon jeden checkedit musi byt zaskrtnut
                if ((value as MzdovaSlozkaSouctova).PovolitPrenos == null && (value as MzdovaSlozkaSouctova).Schvalovat == null && (value as MzdovaSlozkaSouctova).Platnost == null && (value as MzdovaSlozkaSouctova).Sledovat == null && (value as MzdovaSlozkaSouctova).PenizeMin == null
                    && (value as MzdovaSlozkaSouctova).PenizeMax == null && (value as MzdovaSlozkaSouctova).PenizeZaokrouhleni == null && (value as MzdovaSlozkaSouctova).DnyMin == null && (value as MzdovaSlozkaSouctova).DnyMax == null && (value as MzdovaSlozkaSouctova).DnyZaokrouhleni == null
                    && (value as MzdovaSlozkaSouctova).Kumulativni == null && (value as MzdovaSlozkaSouctova).CasMax == null && (value as MzdovaSlozkaSouctova).CasMin == null && (value as MzdovaSlozkaSouctova).CasZaokrouhleni == null && (value as MzdovaSlozkaSouctova).AdHocRozliseni == null
                    && (value as MzdovaSlozkaSouctova).AdHocSoucet == null && (value as MzdovaSlozkaSouctova).VyskytMax == null && (value as MzdovaSlozkaSouctova).VyskytMin == null && (value as MzdovaSlozkaSouctova).Slozky == null)
                    useDefault = false;
                else
                    useDefault = true;

                chckPovoliPrenos.Checked = (bool?)(value as MzdovaSlozkaSouctova).PovolitPrenos??false;
                // Set here from the new Checked state, because the carry-over editors are editable
                // only when carry-over is allowed and the whole control is editable.
                spinPrenosTrvanlivost.EditAble = chckPovoliPrenos.CheckState == CheckState.Checked && editable;
                spinPrenosTrvanlivost.Value = (int?)(value as MzdovaSlozkaSouctova).PrenosTrvanlivost ?? 0;
                // Index 2 is preset so that a null PrenosTyp, or one outside 0..2, ends on index
                // 2. Values 0, 1 and 2 then map to the same index.
                radioTypPrenosu.SelectedIndex = 2;

                if ((value as MzdovaSlozkaSouctova).PrenosTyp == 0)
                    radioTypPrenosu.SelectedIndex = 0;

                if ((value as MzdovaSlozkaSouctova).PrenosTyp == 1)
                    radioTypPrenosu.SelectedIndex = 1;

                if ((value as MzdovaSlozkaSouctova).PrenosTyp == 2)
                    radioTypPrenosu.SelectedIndex = 2;


                chckPovoliPrenos.CheckedChanged += new EventHandler(chckPovoliPrenos_CheckedChanged);
                chckSchvalovat.Checked = (value as MzdovaSlozkaSouctova).Schvalovat ?? false;
                dayZpocitani.EditValue = (value as MzdovaSlozkaSouctova).Platnost;
                dayZpocitani.ZapocitaniTypuSmeny = (value as MzdovaSlozkaSouctova).TypySmen;
                // Index 0 stands for null, and stored values 0..3 move up by one, so Sledovat 2
                // selects index 3. A value outside 0..3 leaves the previous selection unchanged.
                if ((value as MzdovaSlozkaSouctova).Sledovat == null)
                {
                    radioPocitatSoucty.SelectedIndex = 0;
                }
                if ((value as MzdovaSlozkaSouctova).Sledovat == 0)
                {
                    radioPocitatSoucty.SelectedIndex = 1;
                }
                if ((value as MzdovaSlozkaSouctova).Sledovat == 1)
                {
                    radioPocitatSoucty.SelectedIndex = 2;
                }
                if ((value as MzdovaSlozkaSouctova).Sledovat == 2)
                {
                    radioPocitatSoucty.SelectedIndex = 3;
                }
                if ((value as MzdovaSlozkaSouctova).Sledovat == 3)
                {
                    radioPocitatSoucty.SelectedIndex = 4;
                }

                chckKumulovat.Checked = (value as MzdovaSlozkaSouctova).Kumulativni ?? false;

                // Null becomes an empty string, and the getter reads an empty string back as null,
                // so an unset limit survives a round trip.
                txtAdHocSoucet.EditValue = (value as MzdovaSlozkaSouctova).AdHocSoucet == null ? "" : (value as MzdovaSlozkaSouctova).AdHocSoucet.ToString();

                chckAdHocRozliseni.Checked = (value as MzdovaSlozkaSouctova).AdHocRozliseni ?? false;

                // Same shift as Sledovat: index 0 is null and values 0..2 select indexes 1..3.
                // Other values keep the previous selection.
                if ((value as MzdovaSlozkaSouctova).AdHocKDatu == null)
                    radioAdHocSoucty.SelectedIndex = 0;
                if ((value as MzdovaSlozkaSouctova).AdHocKDatu == 0)
                    radioAdHocSoucty.SelectedIndex = 1;
                if ((value as MzdovaSlozkaSouctova).AdHocKDatu == 1)
                    radioAdHocSoucty.SelectedIndex = 2;
                if ((value as MzdovaSlozkaSouctova).AdHocKDatu == 2)
                    radioAdHocSoucty.SelectedIndex = 3;

                timeCasZaokrouhleni.EditValue = (value as MzdovaSlozkaSouctova).CasZaokrouhleni;
                timeMinCas.EditValue = (value as MzdovaSlozkaSouctova).CasMin;
                timeMaxCas.EditValue = (value as MzdovaSlozkaSouctova).CasMax;
                txtPenizeZaokrouhleni.EditValue = (value as MzdovaSlozkaSouctova).PenizeZaokrouhleni == null ? "" : (value as MzdovaSlozkaSouctova).PenizeZaokrouhleni.ToString();
                txtPenizeMax.EditValue = (value as MzdovaSlozkaSouctova).PenizeMax == null ? "" : (value as MzdovaSlozkaSouctova).PenizeMax.ToString();
                txtPenizeMin.EditValue = (value as MzdovaSlozkaSouctova).PenizeMin == null ? "" : (value as MzdovaSlozkaSouctova).PenizeMin.ToString();
                txtZaoktrouhleni.EditValue = (value as MzdovaSlozkaSouctova).DnyZaokrouhleni == null ? "" : (value as MzdovaSlozkaSouctova).DnyZaokrouhleni.ToString();
                txtDnyMin.EditValue = (value as MzdovaSlozkaSouctova).DnyMin == null ? "" : (value as MzdovaSlozkaSouctova).DnyMin.ToString();
                txtDnyMax.EditValue = (value as MzdovaSlozkaSouctova).DnyMax == null ? "" : (value as MzdovaSlozkaSouctova).DnyMax.ToString();
                txtVyskytMin.EditValue = (value as MzdovaSlozkaSouctova).VyskytMin == null ? "" : (value as MzdovaSlozkaSouctova).VyskytMin.ToString();
                txtVyskytMax.EditValue = (value as MzdovaSlozkaSouctova).VyskytMax == null ? "" : (value as MzdovaSlozkaSouctova).VyskytMax.ToString();

                mzdovaSlozkaSouctovaItems.EditValue = (value as MzdovaSlozkaSouctova).Slozky;

                // Replays each section's default handler after all fields are loaded. A section
                // whose "use default" box is checked then overwrites the loaded values with
                // DefaultSetting and is disabled. If useDefault is false, each box is cleared
                // instead. This must stay after the field assignments, or the loaded values would
                // overwrite the defaults.
                DefaultValue_CheckedChanged(chbEnblPrenos, new EventArgs());
                DefaultValue_CheckedChanged(chbEnblSchvalovat, new EventArgs());
                DefaultValue_CheckedChanged(chbEnblZapocitani, new EventArgs());
                DefaultValue_CheckedChanged(chbEnblPocitatSoucty, new EventArgs());
                DefaultValue_CheckedChanged(chbEnblZaokrVsechDnu, new EventArgs());
                DefaultValue_CheckedChanged(chbEnblMaxPenezProUplatneni, new EventArgs());
                DefaultValue_CheckedChanged(chbEnblMinPenezProUplatneni, new EventArgs());
                DefaultValue_CheckedChanged(chbEnblZaokrVsechPenez, new EventArgs());
                DefaultValue_CheckedChanged(chbEnblMaxProUplatneni, new EventArgs());
                DefaultValue_CheckedChanged(chbEnblMinProUplatneni, new EventArgs());
                DefaultValue_CheckedChanged(chbEnblZaokrSouctu, new EventArgs());
                DefaultValue_CheckedChanged(chbEnblAdHoc, new EventArgs());
                DefaultValue_CheckedChanged(chbEnblKumulovat, new EventArgs());
                DefaultValue_CheckedChanged(chbEnblMinDnuProUplatneni, new EventArgs());
                DefaultValue_CheckedChanged(chbEnblMaxDnuProUplatneni, new EventArgs());
                DefaultValue_CheckedChanged(chbEnblMinVyskytu, new EventArgs());
                DefaultValue_CheckedChanged(chbEnblMaxVyskytu, new EventArgs());
                DefaultValue_CheckedChanged(chbEnblMzdoveSlozky, new EventArgs());


            }
        }


        /// <summary>
        /// Shared handler for all "use default" boxes, dispatched by sender. A checked box disables
        /// its section's editors and copies the DefaultSetting values into them. An unchecked box
        /// only re-enables the editors and keeps whatever values they currently show.
        /// </summary>
        private void DefaultValue_CheckedChanged(object sender, EventArgs e)
        {
            if (sender == chbEnblPrenos)
            {
                // Carry-over covers three editors: the allow box, the duration spin and the type
                // radio group. All three follow the one default box.
                chckPovoliPrenos.Enabled = !(sender as CheckEdit).Checked;
                spinPrenosTrvanlivost.Enabled = !(sender as CheckEdit).Checked;
                radioTypPrenosu.Enabled = !(sender as CheckEdit).Checked;
                if ((sender as CheckEdit).Checked)
                {
                    chckPovoliPrenos.EditValue = DefaultSetting.PovolitPrenos;
                    spinPrenosTrvanlivost.EditAble = chckPovoliPrenos.CheckState == CheckState.Checked;
                    radioTypPrenosu.EditAble = chckPovoliPrenos.CheckState == CheckState.Checked;
                    spinPrenosTrvanlivost.Value = DefaultSetting.PrenosTrvanlivost ?? 0;
                    // Same mapping as the setter: null, or a value outside 0..2, selects index 2.
                    if (DefaultSetting.PrenosTyp == null)
                    {
                        radioTypPrenosu.SelectedIndex = 2;
                    }
                    else
                    {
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
                if ((sender as CheckEdit).Checked)
                    chckSchvalovat.Checked = DefaultSetting.Schvalovat ?? false;
            }
            else if (sender == chbEnblZapocitani)
            {
                dayZpocitani.Enabled = !(sender as CheckEdit).Checked;
                if ((sender as CheckEdit).Checked)
                {
                    dayZpocitani.EditValue = DefaultSetting.Platnost;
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
                    txtPenizeZaokrouhleni.EditValue = DefaultSetting.PenizeZaokrouhleni == null ? "" : DefaultSetting.PenizeZaokrouhleni.ToString();
                }
            }
            else if (sender == chbEnblMaxPenezProUplatneni)
            {
                txtPenizeMax.Enabled = !(sender as CheckEdit).Checked;
                if ((sender as CheckEdit).Checked)
                {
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
                    chckAdHocRozliseni.Checked = DefaultSetting.AdHocRozliseni ?? false;
                    // A null AdHocKDatu leaves the current selection unchanged. Otherwise the
                    // index comes from TypPocitatKeDni: 0 for the enum's default value, 1 for
                    // KdalsiDen, 2 for PredchoziDen.
                    if (DefaultSetting.AdHocKDatu != null)
                    {
                        if (DefaultSetting.TypPocitatKeDni == default(TypPocitatKeDni))
                        {
                            radioAdHocSoucty.SelectedIndex = 0;
                        }
                        else if (DefaultSetting.TypPocitatKeDni == TypPocitatKeDni.KdalsiDen)
                        {
                            radioAdHocSoucty.SelectedIndex = 1;
                        }
                        else if (DefaultSetting.TypPocitatKeDni == TypPocitatKeDni.PredchoziDen)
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
                if ((sender as CheckEdit).Checked)
                {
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
        /// Editability
        /// </summary>
        public override bool EditAble
        {

            get { return editable; }

            set
            {
                // Stored so that later carry-over toggles can combine it with the allow box in
                // chckPovoliPrenos_CheckedChanged.
                editable = value;

                chckPovoliPrenos.EditAble = value;
                // The duration and type editors are editable only when the control is editable and
                // carry-over is checked. Keep this in step with chckPovoliPrenos_CheckedChanged
                // and the EditValue setter.
                spinPrenosTrvanlivost.EditAble = value && chckPovoliPrenos.CheckState == CheckState.Checked;
                radioTypPrenosu.EditAble = value && chckPovoliPrenos.CheckState == CheckState.Checked;
                chckSchvalovat.EditAble = value;
                dayZpocitani.EditAble = value;
                radioPocitatSoucty.EditAble = value;
                chckKumulovat.EditAble = value;

                txtAdHocSoucet.EditAble = value;
                chckAdHocRozliseni.EditAble = value;
                radioAdHocSoucty.EditAble = value;

                timeCasZaokrouhleni.EditAble = value;
                timeMinCas.EditAble = value;
                timeMaxCas.EditAble = value;

                txtPenizeZaokrouhleni.EditAble = value;
                txtPenizeMax.EditAble = value;
                txtPenizeMin.EditAble = value;

                txtZaoktrouhleni.EditAble = value;
                txtDnyMin.EditAble = value;
                txtDnyMax.EditAble = value;

                txtVyskytMin.EditAble = value;
                txtVyskytMax.EditAble = value;


                mzdovaSlozkaSouctovaItems.EditAble = value;
                // The "use default" boxes are shown only while the control is editable. A
                // read-only view displays the values without the switches.
                chbEnblPrenos.Visible = value;
                chbEnblSchvalovat.Visible = value;
                chbEnblZapocitani.Visible = value;
                chbEnblPocitatSoucty.Visible = value;
                chbEnblKumulovat.Visible = value;
                chbEnblZaokrSouctu.Visible = value;
                chbEnblMaxProUplatneni.Visible = value;
                chbEnblMinProUplatneni.Visible = value;
                chbEnblAdHoc.Visible = value;
                chbEnblZaokrVsechPenez.Visible = value;
                chbEnblMaxPenezProUplatneni.Visible = value;
                chbEnblMinPenezProUplatneni.Visible = value;
                chbEnblZaokrVsechDnu.Visible = value;
                chbEnblMaxDnuProUplatneni.Visible = value;
                chbEnblMinDnuProUplatneni.Visible = value;
                chbEnblMinVyskytu.Visible = value;
                chbEnblMaxVyskytu.Visible = value;
                chbEnblMzdoveSlozky.Visible = value;
            }
        }

        /// <summary>
        /// Recomputes carry-over editability on every toggle of the allow box, by the same rule as
        /// the EditAble setter.
        /// </summary>
        private void chckPovoliPrenos_CheckedChanged(object sender, EventArgs e)
        {
            spinPrenosTrvanlivost.EditAble = chckPovoliPrenos.CheckState == CheckState.Checked && editable;
            radioTypPrenosu.EditAble = chckPovoliPrenos.CheckState == CheckState.Checked && editable;
        }

        /// <summary>
        /// Both handlers forward any editor change as a property change of this control.
        /// </summary>
        private void PropertyChangedHandle(object sender, PropertyChangedEventArgs e)
        {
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
        FormLayoutDefinition ILayoutControlLoadSave.GetLayout()
        {
            return GetLayout();
        }

        void ILayoutControlLoadSave.SetLayout(FormLayoutDefinition layoutDefinition)
        {
            SetLayout(layoutDefinition);
        }

        /// <summary>
        /// GetLayoutIdentifier returns this field, null until it is assigned.
        /// </summary>
        string layoutIdentifier = null;
        string ILayoutControlLoadSave.GetLayoutIdentifier()
        {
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
            base.Dispose(disposing);
        }

        #endregion
    }
}
