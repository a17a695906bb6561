/*
 * Edits a structured price in a WinForms user control: full price, VAT rate, VAT amount, VAT base,
 * a food amount and two overhead amounts, each in a DevExpress numeric text field. Callers
 * exchange the price object through EditValue. The setter copies the object's values into the text
 * fields, and the getter parses the fields back into that same object. When focus leaves one of
 * the first four fields, FillCena fills in the other three price values from what was typed. When
 * ZdrojFormular is PrispevekCena, entering a field can prefill the default rate, and CheckPlnaCena
 * and CheckRezie let a caller test whether the entered amounts agree.
 */
using System;
using System.Text;
using System.Windows.Forms;
using static BRILAVIO.BriroVio.Client.GlobalWin.ResourceManager;
using BRILAVIO.BriroVio.Client.Catering;
using BRILAVIO.BriroVio.Client.BaseObjects;
using BRILAVIO.BriroVio.Client.GlobalWin;

namespace BRILAVIO.BriroVio.Client.CateringWin
{
    /// <summary>
    /// BRILAVIO.BriroVio.Client.CateringWin.CenaEditListControl2 :
    /// Edit control for CenaStrukturovana
    /// </summary>   
    public class CenaEditListControl2 : SpecialControl
    {
        /// <summary>
        /// The price object being edited; GetValue writes the text fields into it in place and
        /// returns this same reference.
        /// </summary>
        private CenaStrukturovana cena = null;
        private CenaStrukturovana oldCena = null;
        private ZdrojForm zdrojFormular;
        /// <summary>
        /// Rate that dosadDPH writes into the rate field when the form is blank; it is set by the
        /// caller through SazbaDPH_default.
        /// </summary>
        private decimal sazbaDPH_default;
        private bool editable;

        private System.ComponentModel.IContainer components = null;
        private DevExpress.XtraEditors.TextEdit txtCastkaRezie2;
        private DevExpress.XtraEditors.LabelControl lblCastkaRezie2;
        private DevExpress.XtraEditors.TextEdit txtCastkaRezie1;
        private DevExpress.XtraEditors.LabelControl lblCastkaRezie1;
        private DevExpress.XtraEditors.LabelControl lblCastkaNaPotraviny;
        private DevExpress.XtraEditors.TextEdit txtZakladDPH;
        private DevExpress.XtraEditors.LabelControl lblZakladDPH;
        private DevExpress.XtraEditors.TextEdit txtCastkaDPH;
        private DevExpress.XtraEditors.LabelControl lblCastkaDPH;
        private DevExpress.XtraEditors.TextEdit txtSazbaDPH;
        private DevExpress.XtraEditors.LabelControl lblSazbaDPH;
        private DevExpress.XtraEditors.LabelControl lblProcento;
        private DevExpress.XtraEditors.TextEdit txtPlnaCena;
        private DevExpress.XtraEditors.LabelControl lblPlnaCena;
        private DevExpress.XtraEditors.TextEdit txtCastkaNaPotraviny;


        /// <summary>
        /// PrispevekCena is the only member and equals 1, so the field's default value 0 matches no
        /// member and the Enter handlers do nothing until a caller sets ZdrojFormular.
        /// </summary>
        public enum ZdrojForm  //zdrojovy formular
        {
            PrispevekCena = 1,

        }

        /// <summary>
        /// Tells FillCena which field the user just left; that field is taken as the given value
        /// and the others are derived from it.
        /// </summary>
        public enum CenaPrvek { PlnaCena=1,SazbaDPH=2,CastkaDPH=3,ZakladDPH=4}
       
        

        /// <summary>
        /// InitializeComponent must run first because Localize sets label texts and subscribes
        /// handlers on the controls it creates.
        /// </summary>
        public CenaEditListControl2()
        {
            InitializeComponent();
            Localize();
            GetData();
        }

        // vlastnosti
        public ZdrojForm ZdrojFormular
        {
            get { return zdrojFormular; }
            set { this.zdrojFormular = value; }
        }

         public  decimal SazbaDPH_default
        {
            get { return sazbaDPH_default; }
            set { this.sazbaDPH_default = value; }
        }

        /// <summary>
        /// Returns true when VAT amount plus VAT base, each rounded to two decimals, equals the
        /// full price. It also returns true when either part is 0, treating a missing part as not
        /// entered; text that does not parse counts as 0.
        /// </summary>
        public bool CheckPlnaCena()
        {
            bool vysledek = false;

            double PlnaCena;
            double.TryParse(txtPlnaCena.Text, out PlnaCena);
            double ZakladDPH;
            double.TryParse(txtZakladDPH.Text, out ZakladDPH);
            double CastkaDPH;
            double.TryParse(txtCastkaDPH.Text, out CastkaDPH);


            if ((CastkaDPH != 0) && (ZakladDPH != 0))
            {
                // Example: 99.99 + 21.01 rounds to 121.00, which matches a full price of 121, so
                // the check passes; a full price of 120 fails it.
                if (Math.Round((CastkaDPH + ZakladDPH), 2) == Math.Round(PlnaCena, 2))
                {
                    vysledek = true;
                }
                else
                {
                    vysledek = false;
                }
            }
            else
            {
                vysledek = true;
            }
            return vysledek;
        }

        /// <summary>
        /// Returns true when the food amount plus both overhead amounts does not exceed the value
        /// in the VAT base field; text that does not parse counts as 0.
        /// </summary>
        public bool CheckRezie()
        {
            bool vysledek = false;

            double PlnaCena;
            // The local named PlnaCena is parsed from txtZakladDPH, so the limit is the VAT base,
            // not the full price field.
            double.TryParse(txtZakladDPH.Text, out PlnaCena);
            double Rezie1;
            double.TryParse(txtCastkaRezie1.Text, out Rezie1);
            double Rezie2;
            double.TryParse(txtCastkaRezie2.Text, out Rezie2);
            double CastkaNaPotraviny;
            double.TryParse(txtCastkaNaPotraviny.Text, out CastkaNaPotraviny);


            // Example: base 100 with 50 + 30 + 20 gives exactly 100 and passes; 50 + 30 + 21 gives
            // 101 and fails.
            if (Rezie1 + Rezie2 + CastkaNaPotraviny <= PlnaCena) //pokud je to v pohode
            {
                vysledek = true;
            }

            return vysledek;
        }


        #region Localize()
        /// <summary>
        /// Each call adds another subscription to every handler, so it must run only once per
        /// instance; the constructor is where it is called.
        /// </summary>
        private void Localize()
        {
            lblPlnaCena.Text = ObjectRM.GetString("Catering_CenaDialog_PlnaCena");
            lblSazbaDPH.Text = ObjectRM.GetString("Catering_CenaDialog_SazbaDPH"); ;
            lblCastkaDPH.Text = ObjectRM.GetString("Catering_CenaDialog_CastkaDPH"); ;
            lblZakladDPH.Text = ObjectRM.GetString("Catering_CenaDialog_ZakladDPH");
            lblCastkaNaPotraviny.Text = ObjectRM.GetString("Catering_CenaDialog_CastkaNaPotraviny");
            lblCastkaRezie1.Text = ObjectRM.GetString("Catering_CenaDialog_CastkaRezie1");
            lblCastkaRezie2.Text = ObjectRM.GetString("Catering_CenaDialog_CastkaRezie2");


            //eventy

            txtPlnaCena.Leave += new EventHandler(txtPlnaCena_Leave);
            txtSazbaDPH.Leave += new EventHandler(txtSazbaDPH_Leave);
            txtCastkaDPH.Leave += new EventHandler(txtCastkaDPH_Leave);
            txtZakladDPH.Leave += new EventHandler(txtZakladDPH_Leave);
            txtCastkaNaPotraviny.Leave += new EventHandler(txtCastkaNaPotraviny_Leave);

            txtCastkaRezie1.Leave += new EventHandler(txtCastkaRezie1_Leave);
            txtCastkaRezie2.Leave += new EventHandler(txtCastkaRezie2_Leave);

            txtPlnaCena.Enter += new EventHandler(txtPlnaCena_Enter);
            txtSazbaDPH.Enter += new EventHandler(txtSazbaDPH_Enter);
            txtCastkaDPH.Enter += new EventHandler(txtCastkaDPH_Enter);
            txtZakladDPH.Enter += new EventHandler(txtZakladDPH_Enter);
            txtCastkaNaPotraviny.Enter += new EventHandler(txtCastkaNaPotraviny_Enter); ;
            txtCastkaRezie1.Enter += new EventHandler(txtCastkaRezie1_Enter);
            txtCastkaRezie2.Enter += new EventHandler(txtCastkaRezie2_Enter);
        }
        #endregion

        #region GetData()

        /// <summary>
        /// Binds each text field to the matching property of cena, with formatting on and
        /// OnPropertyChanged so every text change is pushed to the object. It adds bindings only if
        /// cena is non-null when it is called.
        /// </summary>
        private void GetData()
        {
            // nastavení vazeb na control ovládací prvky
            if (cena != null)
            {
                txtPlnaCena.DataBindings.Add("Text", cena, "PlnaCena", true, DataSourceUpdateMode.OnPropertyChanged);
                txtSazbaDPH.DataBindings.Add("Text", cena, "SazbaDPH", true, DataSourceUpdateMode.OnPropertyChanged);
                txtCastkaDPH.DataBindings.Add("Text", cena, "CastkaDPH", true, DataSourceUpdateMode.OnPropertyChanged);
                txtZakladDPH.DataBindings.Add("Text", cena, "ZakladDPH", true, DataSourceUpdateMode.OnPropertyChanged);
                txtCastkaNaPotraviny.DataBindings.Add("Text", cena, "CastkaPotraviny", true, DataSourceUpdateMode.OnPropertyChanged);
                txtCastkaRezie1.DataBindings.Add("Text", cena, "CastkaRezie1", true, DataSourceUpdateMode.OnPropertyChanged);
                txtCastkaRezie2.DataBindings.Add("Text", cena, "CastkaRezie2", true, DataSourceUpdateMode.OnPropertyChanged);

            }
        }

        #endregion

        #region GetValue()
        /// <summary>
        /// Parses all seven fields into cena and returns it, or returns null when no price is set.
        /// </summary>
        private Object GetValue()
        {
            if (cena != null)
            {
                // Convert.ToDecimal uses the current culture and throws FormatException for empty
                // or non-numeric text, so every field must hold a number before this runs.
                cena.PlnaCena = Convert.ToDecimal(this.txtPlnaCena.Text);
                cena.SazbaDPH = Convert.ToDecimal(this.txtSazbaDPH.Text);
                cena.CastkaDPH = Convert.ToDecimal(this.txtCastkaDPH.Text);
                cena.ZakladDPH = Convert.ToDecimal(this.txtZakladDPH.Text);
                cena.CastkaPotraviny = Convert.ToDecimal(this.txtCastkaNaPotraviny.Text);
                cena.CastkaRezie1 = Convert.ToDecimal(this.txtCastkaRezie1.Text);
                cena.CastkaRezie2 = Convert.ToDecimal(this.txtCastkaRezie2.Text);
                return cena;
            }
            return null;
        }
        #endregion

        #region SetValue(Object value)
        /// <summary>
        /// Aktualizace dat controlu 
        /// </summary>
        /// <param name="value"></param>
        private void SetValue(Object value)
        {
            // A value of another type throws InvalidCastException. Null is accepted, clears cena
            // and leaves the field texts unchanged.
            cena = (CenaStrukturovana)value;


            if (cena != null)
            {
                // nastavení control 
                txtPlnaCena.Text = cena.PlnaCena.ToString();
                txtSazbaDPH.Text = cena.SazbaDPH.ToString();
                txtCastkaDPH.Text = cena.CastkaDPH.ToString();
                txtZakladDPH.Text = cena.ZakladDPH.ToString();
                txtCastkaNaPotraviny.Text = cena.CastkaPotraviny.ToString();
                txtCastkaRezie1.Text = cena.CastkaRezie1.ToString();
                txtCastkaRezie2.Text = cena.CastkaRezie2.ToString();

            }


        }
        #endregion

        #region SetCena(CenaStrukturovana newCena)
        /// <summary>
        /// Copies the seven values of newCena into the existing cena object. Both must be non-null;
        /// the reference held in cena is not replaced.
        /// </summary>
        private void SetCena(CenaStrukturovana newCena)
        {
            cena.PlnaCena = newCena.PlnaCena;
            cena.SazbaDPH = newCena.SazbaDPH;
            cena.CastkaDPH = newCena.CastkaDPH;
            cena.ZakladDPH = newCena.ZakladDPH;
            cena.CastkaPotraviny = newCena.CastkaPotraviny;
            cena.CastkaRezie1 = newCena.CastkaRezie1;
            cena.CastkaRezie2 = newCena.CastkaRezie2;
        }
        #endregion

        #region FillCena()
        /// <summary>
        /// Reads the full price, rate, VAT amount and base, fills in missing values from the field
        /// named by prvek, and writes all four back rounded to two decimals. Empty or unparsable
        /// text becomes 0, and 0 means "not entered" in every branch.
        /// </summary>
        private void FillCena(CenaPrvek prvek)
        {
    
            double SazbaDPH;
            double.TryParse(txtSazbaDPH.Text, out SazbaDPH);
            double PlnaCena;
            double.TryParse(txtPlnaCena.Text, out PlnaCena);
            double ZakladDPH;
            double.TryParse(txtZakladDPH.Text, out ZakladDPH);
            double CastkaDPH;
            double.TryParse(txtCastkaDPH.Text, out CastkaDPH);
          
            switch (prvek)
            {
                 
                case CenaPrvek.PlnaCena:
                    if (PlnaCena != 0)
                    {
                        if (SazbaDPH != 0)
                        {
                            double Koeficient;
                            // Example with rate 21 and full price 121: 21/121 = 0.173553… rounds
                            // to 0.1736. The VAT amount is 121 × 0.1736 = 21.0056, rounded to
                            // 21.01, and the base is 99.99.
                            Koeficient = SazbaDPH / (100 + SazbaDPH);
                            Koeficient = Math.Round(Koeficient, 4);
                            CastkaDPH = Math.Round((PlnaCena * Koeficient), 2);
                            // The base is the remainder, so base + VAT amount equals the full
                            // price exactly despite the rounded coefficient.
                            ZakladDPH = PlnaCena - CastkaDPH;
                        }
                        else
                        {
                            // With no rate, the VAT amount is the gap between price and base.
                            // Example: price 120, base 100, amount 0 gives an amount of 20. The
                            // next test then recomputes the base as 120 − 20 = 100; if an amount
                            // was already present, it overwrites the base instead.
                            if ((ZakladDPH != 0) && (CastkaDPH==0))
                            {
                                CastkaDPH = PlnaCena - ZakladDPH;
                            }

                            if ((PlnaCena != 0) && (CastkaDPH != 0))
                            {
                                ZakladDPH = PlnaCena - CastkaDPH;
                            }
                        }
                    }
                    break;

                case CenaPrvek.CastkaDPH:
                     if (CastkaDPH != 0)
                    {
                        if (SazbaDPH != 0)
                        {
                            // Fills only when both price and base are empty. Example: amount 21,
                            // rate 21 gives base 21 / 21 × 100 = 100 and price 121; the outer test
                            // keeps the divisor non-zero.
                            if (PlnaCena == 0  && ZakladDPH==0)
                            {
                                ZakladDPH = CastkaDPH / SazbaDPH*100;
                                PlnaCena = ZakladDPH + CastkaDPH;
                            }
                        }
                        else
                        {
                            // Without a rate, the missing one of price or base is derived by
                            // adding or subtracting the amount; if both are present, nothing
                            // changes.
                            if ((ZakladDPH != 0) && (PlnaCena ==0))
                            {
                                PlnaCena = ZakladDPH + CastkaDPH;
                            }

                            if ((PlnaCena  != 0) && (ZakladDPH==0))
                            {
                                ZakladDPH = PlnaCena - CastkaDPH;
                            }
                        }
                    }
                    break;
                 case CenaPrvek.ZakladDPH:
                    if (ZakladDPH != 0)
                    {
                        if (SazbaDPH != 0)
                        {
                            if ((CastkaDPH == 0) && (PlnaCena == 0))
                            {
                                // Example: base 100, rate 21 gives an amount of 21 and a price of
                                // 121, but only when both were empty.
                                CastkaDPH = ZakladDPH*SazbaDPH / 100;
                                PlnaCena = ZakladDPH + CastkaDPH;
                            }
                        }
                        else
                        {
                            if ((CastkaDPH != 0) && (PlnaCena == 0))
                            {
                                PlnaCena = ZakladDPH + CastkaDPH;
                            }

                            if ((PlnaCena != 0) && (CastkaDPH == 0))
                            {
                                CastkaDPH = PlnaCena - ZakladDPH;
                            }
                        }
                    }
                    break;

                case CenaPrvek.SazbaDPH:
                    if (SazbaDPH != 0)
                    {
                        // A known full price takes priority and is split exactly as in the
                        // full-price branch, replacing any existing amount and base.
                        if (PlnaCena != 0)
                        {
                            double Koeficient;
                            Koeficient = SazbaDPH / (100 + SazbaDPH);
                            Koeficient = Math.Round(Koeficient, 4);
                            CastkaDPH = Math.Round((PlnaCena * Koeficient), 2);
                            ZakladDPH = PlnaCena - CastkaDPH;
                        }
                        else
                        {
                                                       
                            // With no price, a base alone gives the amount and price. Example:
                            // base 100, rate 21 gives 21 and 121. If everything is 0, all stay 0.
                            if ((CastkaDPH == 0) && (PlnaCena == 0))
                            {
                                CastkaDPH = ZakladDPH * SazbaDPH / 100;
                                PlnaCena = ZakladDPH + CastkaDPH;
                            }

                            // Runs after the block above; once that block has set a price this one
                            // is skipped, so only an amount with no base reaches it. Example:
                            // amount 21, rate 21 gives base 100 and price 121.
                            if ((PlnaCena == 0) && (ZakladDPH == 0 ))
                            {
                                ZakladDPH = CastkaDPH/SazbaDPH *100;
                                PlnaCena = ZakladDPH + CastkaDPH;
                            }
                            
                        }
                    }
                    break;


            }

            // The rate is also written back rounded to two decimals, in current-culture format.
            txtPlnaCena.Text = Math.Round(PlnaCena,2).ToString();
            txtCastkaDPH.Text = Math.Round(CastkaDPH,2).ToString();
            txtZakladDPH.Text = Math.Round(ZakladDPH,2).ToString();
            txtSazbaDPH.Text = Math.Round(SazbaDPH,2).ToString();
            // The subsidy dialog (frmDialogPrispevekCena, the only one that sets
            // ZdrojForm.PrispevekCena and took the recomputed full price here) belongs to the
            // category screens of another version, which are left out of this build.

        }

        #endregion

        #region dosadDPH()
        /// <summary>
        /// When the form is entirely zero, the rate field is filled with the configured default
        /// rate (sazbaDPH_default) before the user starts typing. Text that is empty or not a
        /// number counts as 0.
        /// </summary>
        private void dosadDPH()
        {
            // Both rate locals are parsed from txtSazbaDPH, so the test below needs that field to
            // read 0. The full price field is not part of the test.
            decimal SazbaDPH; decimal.TryParse(txtSazbaDPH.Text, out SazbaDPH);
            decimal SazbaDPH_default; decimal.TryParse(txtSazbaDPH.Text, out SazbaDPH_default);
            decimal CastkaDPH; decimal.TryParse(txtCastkaDPH.Text, out CastkaDPH);
            decimal ZakladDPH; decimal.TryParse(txtZakladDPH.Text, out ZakladDPH);
            decimal CastkaNaPotraviny; decimal.TryParse(txtCastkaNaPotraviny.Text, out CastkaNaPotraviny);
            decimal CastkaRezie1; decimal.TryParse(txtCastkaRezie1.Text, out CastkaRezie1);
            decimal CastkaRezie2; decimal.TryParse(txtCastkaRezie2.Text, out CastkaRezie2);

            //pokud jsou vsechna pole nulova , nasadit defaultní sazbu
            if (SazbaDPH_default == 0 && SazbaDPH == 0 && CastkaDPH == 0 && ZakladDPH == 0 && CastkaNaPotraviny == 0 && CastkaRezie1 == 0 && CastkaRezie2 == 0)
            {
                // Writes the member sazbaDPH_default, not the local of similar name, which is
                // always 0 when this line runs.
                txtSazbaDPH.Text = sazbaDPH_default.ToString();
            }
        } 
        #endregion

        #region txtPlnaCena_Leave()
        /// <summary>
        /// Leaving the full price field derives the VAT amount and base from it.
        /// </summary>
        private void txtPlnaCena_Leave(object sender, EventArgs e)
        {
           
            FillCena(CenaPrvek.PlnaCena);
        }
#endregion

        #region txtSazbaDPH_Leave()
        /// <summary>
        /// Leaving the rate field re-splits the price, or derives it from the base or amount when
        /// the price is empty.
        /// </summary>
        private void txtSazbaDPH_Leave(object sender, EventArgs e)
        {
            
            FillCena(CenaPrvek.SazbaDPH);
        } 
        #endregion

        #region txtCastkaDPH_Leave()
        private void txtCastkaDPH_Leave(object sender, EventArgs e)
        {
           
            FillCena(CenaPrvek.CastkaDPH);
        } 
        #endregion
        
        #region txtZakladDPH_Leave()
        private void txtZakladDPH_Leave(object sender, EventArgs e)
        {
          
            FillCena(CenaPrvek.ZakladDPH);
        } 
        #endregion

        #region txtCastkaNaPotraviny_Leave()
        /// <summary>
        /// Rewrites the text as the parsed number, so text that does not parse becomes "0"; the
        /// same holds for both overhead fields below.
        /// </summary>
        private void txtCastkaNaPotraviny_Leave(object sender, EventArgs e)
        {
            double Castka;
            double.TryParse(txtCastkaNaPotraviny.Text,out Castka);
            txtCastkaNaPotraviny.Text = Castka.ToString();
        }
#endregion

        #region txtCastkaRezie1_Leave()
        private void txtCastkaRezie1_Leave(object sender, EventArgs e)
        {
            double Castka;
            double.TryParse(txtCastkaRezie1.Text, out Castka);
            txtCastkaRezie1.Text = Castka.ToString();
        } 
        #endregion

        #region  txtCastkaRezie2_Leave()
        private void txtCastkaRezie2_Leave(object sender, EventArgs e)
        {
            double Castka;
            double.TryParse(txtCastkaRezie2.Text, out Castka);
            txtCastkaRezie2.Text = Castka.ToString();
        } 
        #endregion

        #region txtPlnaCena_Enter()
        private void txtPlnaCena_Enter(object sender, EventArgs e)
        {
            
            // The default rate is offered only when the control is used in the PrispevekCena
            // setting; the other Enter handlers except the rate field follow the same rule.
            if (this.zdrojFormular == ZdrojForm.PrispevekCena )
            {
                dosadDPH();

            }
        } 
        #endregion

        #region txtSazbaDPH_Enter()
        private void txtSazbaDPH_Enter(object sender, EventArgs e)
        {
            
            
        } 
        #endregion

        #region txtCastkaDPH_Enter()
        private void txtCastkaDPH_Enter(object sender, EventArgs e)
        {
            
            if (this.zdrojFormular == ZdrojForm.PrispevekCena)
            {
                dosadDPH();

            }
        } 
        #endregion

        #region txtZakladDPH_Enter()
        private void txtZakladDPH_Enter(object sender, EventArgs e)
        {
            
            if (this.zdrojFormular == ZdrojForm.PrispevekCena)
            {
                dosadDPH();

            }
        } 
        #endregion

        #region txtCastkaNaPotraviny_Enter()
        private void txtCastkaNaPotraviny_Enter(object sender, EventArgs e)
        {
            
            if (this.zdrojFormular == ZdrojForm.PrispevekCena)
            {
                dosadDPH();

            }
        } 
        #endregion

        #region txtCastkaRezie1_Enter()
        private void txtCastkaRezie1_Enter(object sender, EventArgs e)
        {
           
            if (this.zdrojFormular == ZdrojForm.PrispevekCena)
            {
                dosadDPH();

            }
        } 
        #endregion

        #region txtCastkaRezie2_Enter()
        private void txtCastkaRezie2_Enter(object sender, EventArgs e)
        {
            
            if (this.zdrojFormular == ZdrojForm.PrispevekCena)
            {
                dosadDPH();

            }
        } 
        #endregion

        #region SpecialControl Members

        // data control
        public override Object EditValue
        {
            get
            {
                return GetValue();
            }
            // GetValue runs first and writes the current texts into the outgoing cena before the
            // comparison, so a non-numeric field throws here even when the same object is passed
            // in again.
            set
            {
                Object kontrola = GetValue();
                // Reference comparison: passing in the object already held skips the reload of the
                // text fields.
                if (kontrola == value) return;
                SetValue(value);
            }
        }

        /// <summary>
        /// No layout is stored for this control; SetLayout below accepts a definition and ignores
        /// it.
        /// </summary>
        public override FormLayoutDefinition GetLayout()
        {
            return null;
        }

        public override void SetLayout(FormLayoutDefinition layoutDefinition)
        {

        }

        public override bool EditAble
        {
            get
            {
                return editable;
            }
            set
            {
                editable = value;
            }
        }
        #endregion

        #region Dispose(bool disposing)
        /// <summary>
        /// Disposes the components container when one exists, then lets the base class release the
        /// control and its child controls.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
        #endregion

        #region InitializeComponent()
        /// <summary>
        /// Creates the seven numeric text fields and their labels. Tab order runs full price, rate,
        /// VAT amount, base, food, overhead 1 and overhead 2. The "label1" texts are placeholders
        /// that Localize replaces.
        /// </summary>
        private void InitializeComponent()
        {
            this.txtCastkaRezie2 = new DevExpress.XtraEditors.TextEdit();
            this.lblCastkaRezie2 = new DevExpress.XtraEditors.LabelControl();
            this.txtCastkaRezie1 = new DevExpress.XtraEditors.TextEdit();
            this.lblCastkaRezie1 = new DevExpress.XtraEditors.LabelControl();
            this.lblCastkaNaPotraviny = new DevExpress.XtraEditors.LabelControl();
            this.txtZakladDPH = new DevExpress.XtraEditors.TextEdit();
            this.lblZakladDPH = new DevExpress.XtraEditors.LabelControl();
            this.txtCastkaDPH = new DevExpress.XtraEditors.TextEdit();
            this.lblCastkaDPH = new DevExpress.XtraEditors.LabelControl();
            this.txtSazbaDPH = new DevExpress.XtraEditors.TextEdit();
            this.lblSazbaDPH = new DevExpress.XtraEditors.LabelControl();
            this.lblProcento = new DevExpress.XtraEditors.LabelControl();
            this.txtPlnaCena = new DevExpress.XtraEditors.TextEdit();
            this.lblPlnaCena = new DevExpress.XtraEditors.LabelControl();
            this.txtCastkaNaPotraviny = new DevExpress.XtraEditors.TextEdit();
            ((System.ComponentModel.ISupportInitialize)(this.txtCastkaRezie2.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtCastkaRezie1.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtZakladDPH.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtCastkaDPH.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtSazbaDPH.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtPlnaCena.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtCastkaNaPotraviny.Properties)).BeginInit();
            this.SuspendLayout();
            // 
            // txtCastkaRezie2
            // 
            this.txtCastkaRezie2.Location = new System.Drawing.Point(117, 167);
            this.txtCastkaRezie2.Name = "txtCastkaRezie2";
            this.txtCastkaRezie2.Properties.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.txtCastkaRezie2.Properties.EditFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.txtCastkaRezie2.Properties.Mask.MaskType = DevExpress.XtraEditors.Mask.MaskType.Numeric;
            this.txtCastkaRezie2.Size = new System.Drawing.Size(100, 20);
            this.txtCastkaRezie2.TabIndex = 7;
            // 
            // lblCastkaRezie2
            // 
            this.lblCastkaRezie2.Location = new System.Drawing.Point(3, 170);
            this.lblCastkaRezie2.Name = "lblCastkaRezie2";
            this.lblCastkaRezie2.Size = new System.Drawing.Size(28, 13);
            this.lblCastkaRezie2.TabIndex = 29;
            this.lblCastkaRezie2.Text = "label1";
            // 
            // txtCastkaRezie1
            // 
            this.txtCastkaRezie1.Location = new System.Drawing.Point(117, 141);
            this.txtCastkaRezie1.Name = "txtCastkaRezie1";
            this.txtCastkaRezie1.Properties.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.txtCastkaRezie1.Properties.EditFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.txtCastkaRezie1.Properties.Mask.MaskType = DevExpress.XtraEditors.Mask.MaskType.Numeric;
            this.txtCastkaRezie1.Size = new System.Drawing.Size(100, 20);
            this.txtCastkaRezie1.TabIndex = 6;
            // 
            // lblCastkaRezie1
            // 
            this.lblCastkaRezie1.Location = new System.Drawing.Point(3, 144);
            this.lblCastkaRezie1.Name = "lblCastkaRezie1";
            this.lblCastkaRezie1.Size = new System.Drawing.Size(28, 13);
            this.lblCastkaRezie1.TabIndex = 27;
            this.lblCastkaRezie1.Text = "label1";
            // 
            // lblCastkaNaPotraviny
            // 
            this.lblCastkaNaPotraviny.Location = new System.Drawing.Point(3, 118);
            this.lblCastkaNaPotraviny.Name = "lblCastkaNaPotraviny";
            this.lblCastkaNaPotraviny.Size = new System.Drawing.Size(28, 13);
            this.lblCastkaNaPotraviny.TabIndex = 25;
            this.lblCastkaNaPotraviny.Text = "label1";
            // 
            // txtZakladDPH
            // 
            this.txtZakladDPH.Location = new System.Drawing.Point(117, 78);
            this.txtZakladDPH.Name = "txtZakladDPH";
            this.txtZakladDPH.Properties.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.txtZakladDPH.Properties.EditFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.txtZakladDPH.Properties.Mask.MaskType = DevExpress.XtraEditors.Mask.MaskType.Numeric;
            this.txtZakladDPH.Size = new System.Drawing.Size(100, 20);
            this.txtZakladDPH.TabIndex = 4;
            // 
            // lblZakladDPH
            // 
            this.lblZakladDPH.Location = new System.Drawing.Point(3, 81);
            this.lblZakladDPH.Name = "lblZakladDPH";
            this.lblZakladDPH.Size = new System.Drawing.Size(28, 13);
            this.lblZakladDPH.TabIndex = 23;
            this.lblZakladDPH.Text = "label1";
            // 
            // txtCastkaDPH
            // 
            this.txtCastkaDPH.Location = new System.Drawing.Point(117, 52);
            this.txtCastkaDPH.Name = "txtCastkaDPH";
            this.txtCastkaDPH.Properties.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.txtCastkaDPH.Properties.EditFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.txtCastkaDPH.Properties.Mask.MaskType = DevExpress.XtraEditors.Mask.MaskType.Numeric;
            this.txtCastkaDPH.Size = new System.Drawing.Size(100, 20);
            this.txtCastkaDPH.TabIndex = 3;
            // 
            // lblCastkaDPH
            // 
            this.lblCastkaDPH.Location = new System.Drawing.Point(3, 55);
            this.lblCastkaDPH.Name = "lblCastkaDPH";
            this.lblCastkaDPH.Size = new System.Drawing.Size(28, 13);
            this.lblCastkaDPH.TabIndex = 21;
            this.lblCastkaDPH.Text = "label1";
            // 
            // txtSazbaDPH
            // 
            this.txtSazbaDPH.Location = new System.Drawing.Point(117, 26);
            this.txtSazbaDPH.Name = "txtSazbaDPH";
            this.txtSazbaDPH.Properties.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.txtSazbaDPH.Properties.EditFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.txtSazbaDPH.Properties.Mask.MaskType = DevExpress.XtraEditors.Mask.MaskType.Numeric;
            this.txtSazbaDPH.Size = new System.Drawing.Size(100, 20);
            this.txtSazbaDPH.TabIndex = 2;
            // 
            // lblSazbaDPH
            // 
            this.lblSazbaDPH.Location = new System.Drawing.Point(3, 29);
            this.lblSazbaDPH.Name = "lblSazbaDPH";
            this.lblSazbaDPH.Size = new System.Drawing.Size(28, 13);
            this.lblSazbaDPH.TabIndex = 19;
            this.lblSazbaDPH.Text = "label1";
            // 
            // lblProcento
            // 
            this.lblProcento.Location = new System.Drawing.Point(223, 29);
            this.lblProcento.Name = "lblProcento";
            this.lblProcento.Size = new System.Drawing.Size(11, 13);
            this.lblProcento.TabIndex = 18;
            this.lblProcento.Text = "%";
            // 
            // txtPlnaCena
            // 
            this.txtPlnaCena.Location = new System.Drawing.Point(117, 0);
            this.txtPlnaCena.Name = "txtPlnaCena";
            this.txtPlnaCena.Properties.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.txtPlnaCena.Properties.EditFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.txtPlnaCena.Properties.Mask.MaskType = DevExpress.XtraEditors.Mask.MaskType.Numeric;
            this.txtPlnaCena.Size = new System.Drawing.Size(100, 20);
            this.txtPlnaCena.TabIndex = 1;
            // 
            // lblPlnaCena
            // 
            this.lblPlnaCena.Location = new System.Drawing.Point(3, 3);
            this.lblPlnaCena.Name = "lblPlnaCena";
            this.lblPlnaCena.Size = new System.Drawing.Size(28, 13);
            this.lblPlnaCena.TabIndex = 16;
            this.lblPlnaCena.Text = "label1";
            // 
            // txtCastkaNaPotraviny
            // 
            this.txtCastkaNaPotraviny.Location = new System.Drawing.Point(117, 115);
            this.txtCastkaNaPotraviny.Name = "txtCastkaNaPotraviny";
            this.txtCastkaNaPotraviny.Properties.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.txtCastkaNaPotraviny.Properties.EditFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.txtCastkaNaPotraviny.Properties.Mask.MaskType = DevExpress.XtraEditors.Mask.MaskType.Numeric;
            this.txtCastkaNaPotraviny.Size = new System.Drawing.Size(100, 20);
            this.txtCastkaNaPotraviny.TabIndex = 5;
            // 
            // CenaEditListControl2
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.txtCastkaNaPotraviny);
            this.Controls.Add(this.txtCastkaRezie2);
            this.Controls.Add(this.lblCastkaRezie2);
            this.Controls.Add(this.txtCastkaRezie1);
            this.Controls.Add(this.lblCastkaRezie1);
            this.Controls.Add(this.lblCastkaNaPotraviny);
            this.Controls.Add(this.txtZakladDPH);
            this.Controls.Add(this.lblZakladDPH);
            this.Controls.Add(this.txtCastkaDPH);
            this.Controls.Add(this.lblCastkaDPH);
            this.Controls.Add(this.txtSazbaDPH);
            this.Controls.Add(this.lblSazbaDPH);
            this.Controls.Add(this.lblProcento);
            this.Controls.Add(this.txtPlnaCena);
            this.Controls.Add(this.lblPlnaCena);
            this.Name = "CenaEditListControl2";
            this.Size = new System.Drawing.Size(243, 190);
            ((System.ComponentModel.ISupportInitialize)(this.txtCastkaRezie2.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtCastkaRezie1.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtZakladDPH.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtCastkaDPH.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtSazbaDPH.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtPlnaCena.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtCastkaNaPotraviny.Properties)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }
        #endregion

    }
}
