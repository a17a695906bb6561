/*
 * Edits the basic settings of a catering category, split over two objects: the code, name, note
 * and active flag on a Kategorie, and the payment, account, price and ordering settings on a
 * SeznamParmetruKategorie. The host sets the Kategorie through ParentKategorie and the parameter
 * list through EditValue. SetValue copies the list into the controls, and GetValue copies the
 * controls back into the same object and returns it. Changes to the price source, contribution
 * source, rounding and VAT rate are also sent at once to the KategorieTabControl found three
 * parents up, so the control only works when placed at that depth.
 */
using System;
using System.Collections.Generic;
using System.Text;
using System.Windows.Forms;
using BRILAVIO.BriroVio.Client.GlobalWin;
using BRILAVIO.BriroVio.Client.Catering;
using System.Text.RegularExpressions;
using BRILAVIO.BriroVio.Client.BaseObjects;

namespace BRILAVIO.BriroVio.Client.CateringWin
{
    public partial class KategorieZakladniUdaje : SpecialControl
    {
        /// <summary>
        /// The parameter object being edited, null until EditValue is set. While it is null,
        /// GetValue returns null. The radio handlers write into it, so it must be set before the
        /// user changes a radio choice.
        /// </summary>
        SeznamParmetruKategorie seznamParametru;
        /// <summary>
        /// The Kategorie given through ParentKategorie; the getter writes the edited fields into
        /// this same instance.
        /// </summary>
        Kategorie parentKategorie;
        /// <summary>
        /// Backing flag for EditAble; it is only stored, and the child controls keep their own
        /// EditAble settings.
        /// </summary>
        private bool editable;

        #region Construktory - Inicializace
        public KategorieZakladniUdaje()
            : base()
        {
            // InitializeComponent must run first because Localize and addItem write into the
            // controls it creates. txtZaokrouhlit keeps the empty Leave handler hooked by the
            // designer as well, so both handlers run on leave.
            InitializeComponent();
            Localize();
            addItem();
            txtSazbaDPH.Leave += new System.EventHandler(this.txtSazbaDPH_Leave);
            txtZaokrouhlit.Leave += new System.EventHandler(this.txtZaokrouhlit_Leave);
        }

        /// <summary>
        /// Reads the name box directly, so it shows unsaved edits without touching parentKategorie.
        /// </summary>
        public string TxtNazev { get { return txtNazev.Text; } }

        public Kategorie ParentKategorie
        {
            get
            {
                // Copies code, name, note and the active check from the controls into the stored
                // Kategorie before returning it, so reading the property commits the edits. It
                // throws if the setter was never called.
                parentKategorie.Kod = txtOznaceni.Text;
                parentKategorie.Nazev = txtNazev.Text;
                parentKategorie.Poznamka = memoEditPoznamka.Text;
                parentKategorie.Stav = checkBoxAktivni.Checked;
                return parentKategorie;
            }
            set
            {
                parentKategorie = value;
                // A null Kod, Nazev or Poznamka leaves the matching box with the text it already
                // had, so loading a category with a null name after another one keeps the earlier
                // name visible; Stav is always copied.
                if (parentKategorie.Kod != null)
                    txtOznaceni.Text = parentKategorie.Kod.ToString();
                if (parentKategorie.Nazev != null)
                    txtNazev.Text = parentKategorie.Nazev.ToString();
                if (parentKategorie.Poznamka != null)
                    memoEditPoznamka.Text = parentKategorie.Poznamka.ToString();
                checkBoxAktivni.Checked = parentKategorie.Stav;
            }
        }

        /// <summary>
        /// lokalizace popisků
        /// </summary>
        private void Localize()
        {
            // Replaces the designer's placeholder captions ("labelControl1" and so on) with
            // strings looked up by key in ResourceManager.ObjectRM.
            checkBoxAktivni.Text = ResourceManager.ObjectRM.GetString("Catering_KategorieZakladniUdaje_Aktivni");
            checkBoxAutomatickeObjednavani.Text = ResourceManager.ObjectRM.GetString("Catering_KategorieZakladniUdaje_AutomatickeObjednavani");
            checkBoxZakazRuseni.Text = ResourceManager.ObjectRM.GetString("Catering_KategorieZakladniUdaje_ZakazRuseniObjednavek");
            lblPlatnostOd.Text = ResourceManager.ObjectRM.GetString("Catering_KategorieZakladniUdaje_Platnost");
            lblOznaceni.Text = ResourceManager.ObjectRM.GetString("Catering_KategorieZakladniUdaje_Oznaceni");
            lblNazev.Text = ResourceManager.ObjectRM.GetString("Catering_KategorieZakladniUdaje_Nazev");
            lblPoznamka.Text = ResourceManager.ObjectRM.GetString("Catering_KategorieZakladniUdaje_Poznamka");
            lblZpusobPlatby.Text = ResourceManager.ObjectRM.GetString("Catering_KategorieZakladniUdaje_ZpusobPlatby");
            lblZaokrouhlit.Text = ResourceManager.ObjectRM.GetString("Catering_KategorieZakladniUdaje_Zaokrouhlit");
            lblDruhKonta.Text = ResourceManager.ObjectRM.GetString("Catering_KategorieZakladniUdaje_DruhKonta");
            lblMinZustatek.Text = ResourceManager.ObjectRM.GetString("Catering_KategorieZakladniUdaje_Zustatek");
            lblPoklesZustatku.Text = ResourceManager.ObjectRM.GetString("Catering_KategorieZakladniUdaje_PoklesZustatku");
            lblZdrojCeny.Text = ResourceManager.ObjectRM.GetString("Catering_KategorieZakladniUdaje_ZdrojCeny");
            lblZdrojPrispevku.Text = ResourceManager.ObjectRM.GetString("Catering_KategorieZakladniUdaje_ZdrojPrispevku");
            lblKoeficientPorce.Text = ResourceManager.ObjectRM.GetString("Catering_KategorieZakladniUdaje_KoeficientPorce");
            lblSazbaDPH.Text = ResourceManager.ObjectRM.GetString("Catering_KategorieZakladniUdaje_SazbaDPH");
            lblMaxObjednani.Text = ResourceManager.ObjectRM.GetString("Catering_KategorieZakladniUdaje_PocetPorci");
        }

        /// <summary>
        /// Metoda přidá radio Item, combo Item apod
        /// </summary>        
        private void addItem()
        {
            // Each item carries an enum value, but GetValue and the change handlers read
            // SelectedIndex and cast it to the enum. The item order here must therefore match the
            // enums' numeric order.
            this.radioZdrojCeny.Properties.Items.AddRange(new DevExpress.XtraEditors.Controls.RadioGroupItem[] {
            new DevExpress.XtraEditors.Controls.RadioGroupItem(EZpusobVypoctuCeny.Zjidelnicku, ResourceManager.ObjectRM.GetString("Catering_EZpusobVypoctuCeny_Zjidelnicku")),
            new DevExpress.XtraEditors.Controls.RadioGroupItem(EZpusobVypoctuCeny.ZDruhuJidlaKategorie, ResourceManager.ObjectRM.GetString("Catering_EZpusobVypoctuCeny_ZDruhuJidlaKategorie")),
            new DevExpress.XtraEditors.Controls.RadioGroupItem(EZpusobVypoctuCeny.ZTypuJidlaKategorie, ResourceManager.ObjectRM.GetString("Catering_EZpusobVypoctuCeny_ZTypuJidlaKategorie"))});

            this.radioZdrojPrispevku.Properties.Items.AddRange(new DevExpress.XtraEditors.Controls.RadioGroupItem[] {
            new DevExpress.XtraEditors.Controls.RadioGroupItem(EZdrojPrispevku.ZPrispevatelu, ResourceManager.ObjectRM.GetString("Catering_EZdrojPrispevku_ZPrispevatelu")),
            new DevExpress.XtraEditors.Controls.RadioGroupItem(EZdrojPrispevku.ZKategorie, ResourceManager.ObjectRM.GetString("Catering_EZdrojPrispevku_ZKategorie"))});

            // Only display strings are added here. GetValue casts the selected position to
            // EZpusobPlatby, so the six strings must stay in the enum's order.
            this.comboZpusobPlatby.Properties.Items.AddRange(new object[] {
            ResourceManager.ObjectRM.GetString("Catering_EZpusobPlatby_VHotovosti"),
            ResourceManager.ObjectRM.GetString("Catering_EZpusobPlatby_SrazkaZeMzdy"),
            ResourceManager.ObjectRM.GetString("Catering_EZpusobPlatby_Slozenkou"),
            ResourceManager.ObjectRM.GetString("Catering_EZpusobPlatby_Sporoziro"),
            ResourceManager.ObjectRM.GetString("Catering_EZpusobPlatby_BankovniPrevod"),
            ResourceManager.ObjectRM.GetString("Catering_EZpusobPlatby_Faktura")});


            // Positions 0 and 1 are cast to EDruhKonta in the same way.
            this.comboDruhKonta.Properties.Items.AddRange(new object[] {
            ResourceManager.ObjectRM.GetString("Catering_EDruhKonta_Kreditni"),
            ResourceManager.ObjectRM.GetString("Catering_EDruhKonta_Debetni")});
        }

        #endregion

        #region implementace SpecialControl

        public override object EditValue
        {
            get { return GetValue(); }
            set
            {
                // This is a reference comparison. GetValue returns the stored object itself, so
                // assigning the same instance again returns early and does not reload the
                // controls. That GetValue call first copies the current control contents into the
                // stored object.
                if (GetValue() == value)
                    return;
                // A value that is not a SeznamParmetruKategorie throws InvalidCastException. Null
                // clears the stored object but leaves the controls showing their old values.
                SetValue((SeznamParmetruKategorie)value);
            }
        }

        private object GetValue()
        {
            // Writes the controls back into the stored object and returns that same instance, not
            // a copy. Boxes converted without an emptiness check make Convert throw when their
            // text is empty or not a number.
            if (seznamParametru != null)
            {
                String money = txtMinZustatek.Text;
                // Strips every character except digits, commas and the minus sign, so currency
                // symbols, spaces and group separators from the "c0" mask are removed before
                // conversion. A dot is removed too, so "1.500 Kč" becomes "1500".
                Regex NumberRegExpr = new Regex("[^0123456789,-]*");
                money = NumberRegExpr.Replace(money, "");
                // Drops the decimal part. For example, "1 500,00 Kč" becomes "1500,00" after the
                // regex and then "1500". A comma in the first position is left in place.
                if (money.IndexOf(",") > 0)
                {
                    money = money.Substring(0, money.IndexOf(","));
                }
                // The date text is parsed with the current culture, in which SetValue writes it.
                seznamParametru.PlatnostOd = Convert.ToDateTime(datePlatnostOd.Text);
                // SelectedIndex is -1 when nothing is selected, and that number is stored as it
                // is.
                seznamParametru.ZpusobPlatby = (EZpusobPlatby)Convert.ToInt32(comboZpusobPlatby.SelectedIndex);
                seznamParametru.DruhKonta = (EDruhKonta)Convert.ToInt32(comboDruhKonta.SelectedIndex);
                // The "\d*" mask on this box allows empty text, which keeps the stored value.
                if (!String.IsNullOrEmpty(txtZaokrouhlit.Text))
                    seznamParametru.ZaokrDesMist = Convert.ToDecimal(txtZaokrouhlit.Text);
                // Uses the cleaned text from above; if the box was empty, the string is empty and
                // Convert.ToDecimal throws.
                seznamParametru.MinZustatekKonta = Convert.ToDecimal(money);
                // This box is converted as it stands, without the cleaning applied to the minimum
                // balance.
                seznamParametru.ZustatekProHlaseni = Convert.ToDecimal(txtPoklesZustatku.Text);
                seznamParametru.ZdrojCenyJidla = (EZpusobVypoctuCeny)Convert.ToInt32(radioZdrojCeny.SelectedIndex);
                seznamParametru.ZdrojPrispevku = (EZdrojPrispevku)Convert.ToInt32(radioZdrojPrispevku.SelectedIndex);
                seznamParametru.KoeficientPorce = Convert.ToDecimal(txtKoeficientPorce.Text);
                // Empty VAT text keeps the stored rate, as with the rounding box.
                if (!String.IsNullOrEmpty(txtSazbaDPH.Text))
                    seznamParametru.SazbaDPH = Convert.ToDecimal(txtSazbaDPH.Text);
                seznamParametru.MaxPorciJidla = Convert.ToInt32(txtMaxObjednani.Text);
                seznamParametru.ZakazRuseniObj = checkBoxZakazRuseni.Checked;
                seznamParametru.PovolenoAutObj = checkBoxAutomatickeObjednavani.Checked;
                return seznamParametru;
            }
            else
                return null;

        }

        private void SetValue(SeznamParmetruKategorie value)
        {
            // The field is assigned before the controls are filled, so the radio change handlers
            // fired during loading write into the new object.
            this.seznamParametru = value;
            if (seznamParametru != null)
            {
                // Written in the current culture's short date form, which GetValue parses back.
                string date = seznamParametru.PlatnostOd.ToShortDateString();
                datePlatnostOd.Text = date;
                // Enum values are used directly as positions, the reverse of the casts in
                // GetValue.
                comboZpusobPlatby.SelectedIndex = (int)seznamParametru.ZpusobPlatby;
                comboDruhKonta.SelectedIndex = (int)seznamParametru.DruhKonta;
                // Numbers are written with the current culture, matching the Convert calls in
                // GetValue that read them back.
                txtZaokrouhlit.Text = seznamParametru.ZaokrDesMist.ToString();
                txtMinZustatek.Text = seznamParametru.MinZustatekKonta.ToString();
                txtPoklesZustatku.Text = seznamParametru.ZustatekProHlaseni.ToString();
                // A changed SelectedIndex changes the group's EditValue, so zdrojCenyChanged also
                // runs while loading and pushes the loaded value to the tab control.
                radioZdrojCeny.SelectedIndex = (int)seznamParametru.ZdrojCenyJidla;
                radioZdrojPrispevku.SelectedIndex = (int)seznamParametru.ZdrojPrispevku;
                txtKoeficientPorce.Text = seznamParametru.KoeficientPorce.ToString();
                txtSazbaDPH.Text = seznamParametru.SazbaDPH.ToString();
                txtMaxObjednani.Text = seznamParametru.MaxPorciJidla.ToString();
                checkBoxZakazRuseni.Checked = seznamParametru.ZakazRuseniObj;
                checkBoxAutomatickeObjednavani.Checked = seznamParametru.PovolenoAutObj;
            }
        }

        public override FormLayoutDefinition GetLayout()
        {
            // The control stores no layout: GetLayout returns null and SetLayout ignores its
            // argument.
            return null;
        }

        public override void SetLayout(FormLayoutDefinition layoutDefinition)
        { }
        public override bool EditAble { get { return editable; } set { editable = value; } }

        #endregion

        #region implementace SpecialControl virtual

        protected void SetChangedData()
        { }

        private KategorieTabControl GetKategorieTabControl()
        {
            // Walks exactly three parents up and casts the result. If the control sits at another
            // depth or under another type, this throws.
            Control a = Parent.Parent.Parent;
            KategorieTabControl tabControl = (KategorieTabControl)a;
            return tabControl;
        }
        private void RefreshdData()
        {

            KategorieTabControl tabControl = GetKategorieTabControl();
            tabControl.RefreshData();
        }
        #endregion

        #region výběr z kombobox
        private void zdrojCenyChanged(object sender, EventArgs e)
        {
            // Stores the price source at once and tells the tab control, so the other tabs follow
            // the choice before GetValue runs. It throws if seznamParametru is still null.
            seznamParametru.ZdrojCenyJidla = (EZpusobVypoctuCeny)radioZdrojCeny.SelectedIndex;
            Control a = this.Parent.Parent.Parent;
            KategorieTabControl tabControl = (KategorieTabControl)a;
            tabControl.setZdrojCeny((EZpusobVypoctuCeny)radioZdrojCeny.SelectedIndex);
        }

        private void zdrojPrispevkuChanged(object sender, EventArgs e)
        {
            // Same pattern for the contribution source, with the same three-parent cast.
            seznamParametru.ZdrojPrispevku = (EZdrojPrispevku)radioZdrojPrispevku.SelectedIndex;
            Control a = this.Parent.Parent.Parent;
            KategorieTabControl tabControl = (KategorieTabControl)a;
            tabControl.setZdrojPrispevku((EZdrojPrispevku)radioZdrojPrispevku.SelectedIndex);
        }

        /// <summary>
        /// Hooked to txtZaokrouhlit.Leave by the designer; the work on leave is done by
        /// txtZaokrouhlit_Leave.
        /// </summary>
        private void zaokrouhlitChanged(object sender, EventArgs e)
        {

        }

        /// <summary>
        /// On leave, the new number of decimal places is pushed to the tab control at once so other
        /// tabs can use it before saving. Empty text is not pushed.
        /// </summary>
        private void txtZaokrouhlit_Leave(object sender, EventArgs e)
        {
            if (String.IsNullOrEmpty(txtZaokrouhlit.Text))
                return;
            Control a = this.Parent.Parent.Parent;
            KategorieTabControl tabControl = (KategorieTabControl)a;
            // The "\d*" mask lets only digits through, so text "2" sends 2 decimal places to
            // setZaokrouhlit.
            tabControl.setZaokrouhlit(Convert.ToDecimal(txtZaokrouhlit.Text));
        }

        /// <summary>
        /// Pushes the VAT rate to the tab control as soon as focus leaves the box. Non-numeric
        /// text makes Convert.ToDecimal throw; empty text is not pushed.
        /// </summary>
        private void txtSazbaDPH_Leave(object sender, EventArgs e)
        {
            if (String.IsNullOrEmpty(txtSazbaDPH.Text))
                return;
            Control a = this.Parent.Parent.Parent;
            KategorieTabControl tabControl = (KategorieTabControl)a;
            tabControl.setSazbaDPH(Convert.ToDecimal(txtSazbaDPH.Text));
        }
        #endregion        
    }
}
