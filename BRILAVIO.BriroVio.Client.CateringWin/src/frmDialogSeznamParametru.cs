/*
 * Shows a dialog for editing or creating one parameter set (SeznamParmetruKategorie) of a
 * category, and refuses to close with OK until that set passes validation. The constructor loads
 * the set and the category into the embedded KategorieTabControl, wires the inherited ribbon
 * commands to the handlers below, and builds the window title. On save, validateParametr reads the
 * edited values back from the control into the parametr and parentKategorie fields. It then checks
 * required fields, uniqueness through KategorieClient, prices for each meal kind, and validity
 * dates against listParametr. The caller reads the result through the Parametr, ParentKategorie
 * and newParametr members after the dialog closes with OK.
 */
using System;
using System.Collections.Generic;
using System.Text;
using System.Windows.Forms;
using DevExpress.XtraEditors;

namespace BRILAVIO.BriroVio.Client.CateringWin
{
    /// <summary>
    /// Třída dialogu pro editi a založení nového parametru zařízení
    /// </summary>
    public class frmDialogSeznamParametru : BRILAVIO.BriroVio.Client.GlobalWin.frmRibbonDialog
    {
        /// <summary>
        /// Stays null until validateParametr copies the control's set into it, so the Parametr
        /// property is only meaningful after a save attempt.
        /// </summary>
        private BRILAVIO.BriroVio.Client.Catering.SeznamParmetruKategorie parametr;
        private BRILAVIO.BriroVio.Client.Catering.Kategorie parentKategorie;
        /// <summary>
        /// The category's other parameter sets, used only to detect a duplicate start date and to
        /// find the currently valid set.
        /// </summary>
        private List<BRILAVIO.BriroVio.Client.Catering.SeznamParmetruKategorie> listParametr;
        /// <summary>
        /// Set to true only by btnNovy_Click; it is false otherwise.
        /// </summary>
        public Boolean newParametr;
        private System.ComponentModel.IContainer components;
        private BRILAVIO.Controls.DevExpr.XtraEditors.SimpleButton btnUlozit;
        private BRILAVIO.Controls.DevExpr.XtraEditors.SimpleButton btnZavrit;
        private KategorieTabControl kategorieTabControl1;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem1;

        /// <summary>
        /// Vytvoří novou instanci třídy
        /// </summary>
        /// <param name="parametr"></param>
        /// <param name="kategorie"></param>
        /// <param name="listParametr"></param>
        public frmDialogSeznamParametru(BRILAVIO.BriroVio.Client.Catering.SeznamParmetruKategorie parametr, BRILAVIO.BriroVio.Client.Catering.Kategorie kategorie, List<BRILAVIO.BriroVio.Client.Catering.SeznamParmetruKategorie> listParametr)
        {
            InitializeComponent();
            this.listParametr = listParametr;

            // Without an incoming set, the control is reset to empty values instead, so Seznam is
            // still populated when the caption is built below.
            if (parametr != null)
                this.kategorieTabControl1.Seznam = parametr;
            else
                this.kategorieTabControl1.setNullValue();

            this.kategorieTabControl1.ParentKategorie = kategorie;
            // setValue is called after both Seznam and ParentKategorie are assigned, so the tabs
            // show both.
            this.kategorieTabControl1.setValue();

            // Hides three inherited ribbon record commands; only save, new and close get handlers
            // here.
            bbiZaznamObnovitData.SetVisibilityAgenda(DevExpress.XtraBars.BarItemVisibility.Never);
            bbiZaznamKopie.SetVisibilityAgenda(DevExpress.XtraBars.BarItemVisibility.Never);
            bbiZaznamSmazat.SetVisibilityAgenda(DevExpress.XtraBars.BarItemVisibility.Never);

            bbiZaznamUlozit.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.btnUlozit_Click);
            bbiZaznamNovy.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.btnNovy_Click);
            bbiOknoZavrit.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.btnZavrit_Click);


            StringBuilder caption = new StringBuilder();

            // Reads the tab values back so that Seznam.PlatnostOd is current before it goes into
            // the title.
            kategorieTabControl1.getTabValue();

            // Formats the start date as day, month and year separated by ". " with no zero
            // padding, for example "5. 3. " followed by the four-digit year.
            String datumPlatnosti = kategorieTabControl1.Seznam.PlatnostOd.Day + ". " + kategorieTabControl1.Seznam.PlatnostOd.Month + ". " + kategorieTabControl1.Seznam.PlatnostOd.Year;

            // The resource string receives the category name as {0} and the formatted date as {1}.
            caption.Append(string.Format(BRILAVIO.BriroVio.Client.GlobalWin.ResourceManager.ObjectRM.GetString("Catering_DialogSeznamParametru_Title"), kategorie.Nazev, datumPlatnosti));

            this.Text = caption.ToString();

        }


        public BRILAVIO.BriroVio.Client.Catering.SeznamParmetruKategorie Parametr
        {
            get { return this.parametr; }
        }

        /// <summary>
        /// Vrací Kategorii personálu
        /// </summary>
        public BRILAVIO.BriroVio.Client.Catering.Kategorie ParentKategorie
        {
            get { return this.parentKategorie; }
        }


        public List<BRILAVIO.BriroVio.Client.Catering.SeznamParmetruKategorie> ListParametr
        {
            get { return this.listParametr; }
        }

        /// <summary>
        /// Validuje vstupní parametr při úpravě nebo založení nového parametru zařízení
        /// </summary>
        /// <returns>true - data jsou v pořádku, false - byla nalezena nějaká chyba</returns>
        private Boolean validateParametr()
        {
            Boolean result = true;

            // Pulls the edited values from the tabs first; every check below works on these
            // copies.
            this.kategorieTabControl1.getTabValue();

            this.parametr = this.kategorieTabControl1.Seznam;
            this.parentKategorie = this.kategorieTabControl1.ParentKategorie;

            StringBuilder povinneUdaje = new StringBuilder();

            // Each missing required field adds one line to a single combined message. Checking
            // continues afterwards, so later checks can show further message boxes.
            if (this.parentKategorie.Kod == "")
            {
                povinneUdaje.Append(string.Format("{0} \n", BRILAVIO.BriroVio.Client.GlobalWin.ResourceManager.ObjectRM.GetString("Catering_KategorieZakladniUdaje_Oznaceni")));
                result = false;
            }

            if (this.parentKategorie.Nazev == "")
            {
                povinneUdaje.Append(string.Format("{0} \n", BRILAVIO.BriroVio.Client.GlobalWin.ResourceManager.ObjectRM.GetString("Catering_KategorieZakladniUdaje_Nazev")));
                result = false;
            }

            if (this.parametr.ZpusobPlatby == BRILAVIO.BriroVio.Client.Catering.EZpusobPlatby.UNDEFINED)
            {
                povinneUdaje.Append(string.Format("{0} \n", BRILAVIO.BriroVio.Client.GlobalWin.ResourceManager.ObjectRM.GetString("Catering_KategorieZakladniUdaje_ZpusobPlatby")));
                result = false;
            }

            if (this.parametr.DruhKonta == BRILAVIO.BriroVio.Client.Catering.EDruhKonta.UNDEFINED)
            {
                povinneUdaje.Append(string.Format("{0} \n", BRILAVIO.BriroVio.Client.GlobalWin.ResourceManager.ObjectRM.GetString("Catering_KategorieZakladniUdaje_DruhKonta")));
                result = false;
            }

            if (result == false)
                XtraMessageBox.Show(BRILAVIO.BriroVio.Client.GlobalWin.ResourceManager.ObjectRM.GetString("Catering_DialogSeznamParametru_PovinneUdaje") + ":\n" + povinneUdaje, BRILAVIO.BriroVio.Client.GlobalWin.ResourceManager.ObjectRM.GetString("Catering_Jidelnicek_MessageBoxCaption"), MessageBoxButtons.OK, MessageBoxIcon.Error);


            // The uniqueness checks run even when required fields are missing, and each failure
            // shows its own warning.
            BRILAVIO.BriroVio.Client.Catering.KategorieClient kkc = new BRILAVIO.BriroVio.Client.Catering.KategorieClient();

            Boolean unKod = kkc.IsKodUnique(this.parentKategorie);
            Boolean unNazev = kkc.IsNazevUnique(this.parentKategorie);

            if (unKod == false)
            {
                XtraMessageBox.Show("Zadaný kód již existuje", BRILAVIO.BriroVio.Client.GlobalWin.ResourceManager.ObjectRM.GetString("Catering_Jidelnicek_MessageBoxCaption"), MessageBoxButtons.OK, MessageBoxIcon.Warning);
                result = false;
            }

            if (unNazev == false)
            {
                XtraMessageBox.Show("Zadaný název již existuje", BRILAVIO.BriroVio.Client.GlobalWin.ResourceManager.ObjectRM.GetString("Catering_Jidelnicek_MessageBoxCaption"), MessageBoxButtons.OK, MessageBoxIcon.Warning);
                result = false;
            }

            // Only two price sources are checked. Any other ZdrojCenyJidla value skips price
            // validation.
            switch (this.parametr.ZdrojCenyJidla)
            {

                case BRILAVIO.BriroVio.Client.Catering.EZpusobVypoctuCeny.ZDruhuJidlaKategorie:
                    //jen jidlo
                    foreach (BRILAVIO.BriroVio.Client.Catering.DruhJidlaKategorie druh in this.parametr.ColDruhJidlaKategorie)
                    {

                        
                        // When prices come from the meal kind, every kind in the collection needs
                        // its own price. The first kind without one stops the loop with a single
                        // message.
                        if (druh.Cena.IsUse == false)
                        {
                            result = false;
                            XtraMessageBox.Show("Cena musí být zadána pro každý povolený druh", BRILAVIO.BriroVio.Client.GlobalWin.ResourceManager.ObjectRM.GetString("Catering_Jidelnicek_MessageBoxCaption"), MessageBoxButtons.OK, MessageBoxIcon.Error);
                            break;
                        }

                    }

                    break;

                case BRILAVIO.BriroVio.Client.Catering.EZpusobVypoctuCeny.ZTypuJidlaKategorie:


                    // When prices come from the meal type, a kind without its own price passes
                    // only if every one of its types has a price. A null type collection fails. An
                    // empty one passes, because the inner loop never sets returned.
                    foreach (BRILAVIO.BriroVio.Client.Catering.DruhJidlaKategorie druh in this.parametr.ColDruhJidlaKategorie)
                    {
                        Boolean returned = false;

                        if (druh.Cena.IsUse == false)
                        {
                            if (druh.ColTypJidlaKategorie != null)
                            {
                                foreach (BRILAVIO.BriroVio.Client.Catering.TypJidlaKategorie typ in druh.ColTypJidlaKategorie)
                                {


                                    if (typ.Cena.IsUse == false)
                                    {
                                        returned = true;
                                        break;
                                    }


                                }
                            }
                            else
                                returned = true;
                        }

                        if (returned == true)
                        {
                            result = false;
                            XtraMessageBox.Show(BRILAVIO.BriroVio.Client.GlobalWin.ResourceManager.ObjectRM.GetString("Catering_Jidelnicek_SeznamParametruZadanaCena"), BRILAVIO.BriroVio.Client.GlobalWin.ResourceManager.ObjectRM.GetString("Catering_Jidelnicek_MessageBoxCaption"), MessageBoxButtons.OK, MessageBoxIcon.Error);
                            break;
                        }
                    }
                    break;
            }

            DateTime dnes = DateTime.Now;
            // Drops the time of day so that today compares on calendar dates with PlatnostOd.
            dnes = new DateTime(dnes.Year, dnes.Month, dnes.Day);

            // AktualniParametr returns an array holding the id of the currently valid set at index
            // 0 and its start date as text at index 1. The date is parsed with the current
            // culture.
            String[] aktParametr = new BRILAVIO.BriroVio.Client.Catering.KategorieClient().AktualniParametr(this.parentKategorie);


            String idAktualniParametru;
            DateTime datAktualniParametru;

            if (aktParametr[0] != null)
            {
                idAktualniParametru = aktParametr[0];
                datAktualniParametru = DateTime.Parse(aktParametr[1]);
            }
            else
            {
                // With no id from the client, the id starts as an empty Guid and is replaced by the
                // id of the set picked from the local list below.
                Guid IDAktRecord = Guid.Empty;
                idAktualniParametru = IDAktRecord.ToString();
                datAktualniParametru = new DateTime(1, 1, 1);

                // Falls back to the local list and picks the non-deleted set with the latest start
                // not after today. Example: with sets starting on days 10 and 20 and today being
                // day 15, the set from day 10 is chosen. If nothing qualifies, the date stays at
                // year 1 and the id stays at the empty Guid text.
                foreach (BRILAVIO.BriroVio.Client.Catering.SeznamParmetruKategorie prmKat in this.listParametr)
                {
                    if ((prmKat.ISDelete == false) && (prmKat.PlatnostOd <= dnes) && (prmKat.PlatnostOd > datAktualniParametru))
                    {
                        datAktualniParametru = prmKat.PlatnostOd;
                        idAktualniParametru = prmKat.IdRecord.ToString();
                    }
                }

            }


            // No two non-deleted sets may share a start date. The set being edited is skipped by
            // comparing IdRecord, so saving an unchanged existing set does not collide with
            // itself.
            foreach (BRILAVIO.BriroVio.Client.Catering.SeznamParmetruKategorie prmKat in this.listParametr)
            {

                if ((prmKat.ISDelete == false) && (this.parametr.PlatnostOd == prmKat.PlatnostOd) && (this.parametr.IdRecord != prmKat.IdRecord))
                {
                    result = false;
                    XtraMessageBox.Show(BRILAVIO.BriroVio.Client.GlobalWin.ResourceManager.ObjectRM.GetString("Catering_Jidelnicek_SeznamParametruParametrJizExistuje"), BRILAVIO.BriroVio.Client.GlobalWin.ResourceManager.ObjectRM.GetString("Catering_Jidelnicek_MessageBoxCaption"), MessageBoxButtons.OK, MessageBoxIcon.Error);
                    break;
                }

            }


            // A set other than the current one may not start on or before the current set's start.
            // Example: the current set starts day 10 and today is day 15. A new set starting day 5
            // or day 10 is rejected, and one starting day 12 passes. When no current set was
            // found, only a start date of year 1 reaches the inner check.
            if ((datAktualniParametru <= dnes) && (this.parametr.PlatnostOd <= datAktualniParametru))
            {
                if (idAktualniParametru != this.parametr.IdRecord.ToString())
                {
                    result = false;
                    XtraMessageBox.Show(BRILAVIO.BriroVio.Client.GlobalWin.ResourceManager.ObjectRM.GetString("Catering_Jidelnicek_SeznamParametruPlatnost"), BRILAVIO.BriroVio.Client.GlobalWin.ResourceManager.ObjectRM.GetString("Catering_Jidelnicek_MessageBoxCaption"), MessageBoxButtons.OK, MessageBoxIcon.Error);
                }
            }
            return result;
        }

        /// <summary>
        /// Validuje data a ukončí dialog
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnUlozit_Click(object sender, System.EventArgs e)
        {
            // Closes with OK only on successful validation; otherwise the dialog stays open with
            // the edited values.
            if (validateParametr() == true)
            {
                this.DialogResult = DialogResult.OK;
                this.Close();
            }
        }
        /// <summary>
        /// Založí nový parametr
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnNovy_Click(object sender, System.EventArgs e)
        {
            // Clears the result and resets the tabs to empty values while keeping the
            // ParentKategorie already set on the control.
            this.parametr = null;

            this.newParametr = true;


            this.kategorieTabControl1.setNullValue();
            this.kategorieTabControl1.setValue();
        }
        /// <summary>
        /// Ukončí dialog
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnZavrit_Click(object sender, System.EventArgs e)
        {
            // Closes with Cancel. The parametr field keeps whatever the last save attempt
            // assigned, or null.
            this.DialogResult = DialogResult.Cancel;
            this.Close();
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Hides the data, edit and view ribbon groups, places the tab control in the single layout
        /// item, and fixes the window size by giving it equal minimum and maximum sizes.
        /// </summary>
        private void InitializeComponent()
        {
            this.kategorieTabControl1 = new KategorieTabControl();
            this.layoutControlItem1 = new DevExpress.XtraLayout.LayoutControlItem();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControl)).BeginInit();
            this.layoutControl.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlGroup1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem1)).BeginInit();
            this.SuspendLayout();
            // 
            // rbcRibbon
            // 
            this.rbcRibbon.Size = new System.Drawing.Size(716, 141);
            // 
            // rpgData
            // 
            this.rpgData.Visible = false;
            // 
            // rpgUpravy
            // 
            this.rpgUpravy.Visible = false;
            // 
            // rpgZobrazit
            // 
            this.rpgZobrazit.Visible = false;
            // 
            // layoutControl
            // 
            this.layoutControl.Appearance.DisabledLayoutGroupCaption.ForeColor = System.Drawing.SystemColors.GrayText;
            this.layoutControl.Appearance.DisabledLayoutGroupCaption.Options.UseForeColor = true;
            this.layoutControl.Appearance.DisabledLayoutItem.ForeColor = System.Drawing.SystemColors.GrayText;
            this.layoutControl.Appearance.DisabledLayoutItem.Options.UseForeColor = true;
            this.layoutControl.Controls.Add(this.kategorieTabControl1);
            this.layoutControl.Size = new System.Drawing.Size(716, 345);
            // 
            // layoutControlGroup1
            // 
            this.layoutControlGroup1.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] {
            this.layoutControlItem1});
            this.layoutControlGroup1.Size = new System.Drawing.Size(716, 345);
            // 
            // kategorieTabControl1
            // 
            this.kategorieTabControl1.Location = new System.Drawing.Point(7, 7);
            this.kategorieTabControl1.Name = "kategorieTabControl1";
            this.kategorieTabControl1.ParentKategorie = null;
            this.kategorieTabControl1.Seznam = null;
            this.kategorieTabControl1.Size = new System.Drawing.Size(703, 332);
            this.kategorieTabControl1.TabIndex = 4;
            // 
            // layoutControlItem1
            // 
            this.layoutControlItem1.Control = this.kategorieTabControl1;
            this.layoutControlItem1.CustomizationFormText = "layoutControlItem1";
            this.layoutControlItem1.Location = new System.Drawing.Point(0, 0);
            this.layoutControlItem1.Name = "layoutControlItem1";
            this.layoutControlItem1.Size = new System.Drawing.Size(714, 343);
            this.layoutControlItem1.Text = "layoutControlItem1";
            this.layoutControlItem1.TextLocation = DevExpress.Utils.Locations.Left;
            this.layoutControlItem1.TextSize = new System.Drawing.Size(0, 0);
            this.layoutControlItem1.TextToControlDistance = 0;
            this.layoutControlItem1.TextVisible = false;
            // 
            // frmDialogSeznamParametru
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.ClientSize = new System.Drawing.Size(716, 486);
            this.MaximumSize = new System.Drawing.Size(724, 516);
            this.MinimumSize = new System.Drawing.Size(724, 516);
            this.Name = "frmDialogSeznamParametru";
            ((System.ComponentModel.ISupportInitialize)(this.layoutControl)).EndInit();
            this.layoutControl.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlGroup1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem1)).EndInit();
            this.ResumeLayout(false);

        }


    }
}
