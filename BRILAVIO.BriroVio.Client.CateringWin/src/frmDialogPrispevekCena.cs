using System;
using System.Collections.Generic;
using System.Windows.Forms;

using BRILAVIO.BriroVio.Client;
using BRILAVIO.BriroVio.Client.CateringWin;
using BRILAVIO.Controls.DevExpr.XtraEditors;
using BRILAVIO.BriroVio.Client.GlobalWin;
using BRILAVIO.BriroVio.Client.Catering;
using BRILAVIO.BriroVio.Client.Catering.Support;
using DevExpress.XtraEditors;


namespace BRILAVIO.BriroVio.Client.CateringWin
{
    public partial class frmDialogPrispevekCena : frmBase
    {
        //definovani promennych
        private EZdrojPrispevku zdrojPrispevku;
        private EZpusobVypoctuCeny zdrojCeny;
        private EZadaniPrispevkuCeny zadaniPrispevkuCeny;

        //definovani properties
        public CenaStrukturovana cena;
        public PrispevekStrukturovany prispevek;
        public List<DruhTypJidlaKategorieSupport> povoleneDruhy = null;
        public bool prispevkyZvlast;

        private string druhJidla;
        private string typJidla;
        private string kategorie;
        private decimal sazbaDPH;
        private decimal prispevekCastka;
        private decimal prispevekProc;
        private decimal cenaProStravnika;
        private decimal prispevekProStravnikaCelkem;
        
        //definovani metod
        #region METHODS
        public frmDialogPrispevekCena(EZpusobVypoctuCeny zdrojCeny, EZdrojPrispevku zdrojPrispevku, EZadaniPrispevkuCeny zadaniPrispevkuCeny, CenaStrukturovana cena, PrispevekStrukturovany prispevek, List<DruhTypJidlaKategorieSupport> povoleneDruhy, bool prispevkyZvlast, string druhJidla, string typJidla, decimal sazbaDPH, string kategorie)
        {
            // Fields are stored before InitializeComponent so that Localize, cenaEnabled and
            // setValue can read them once the controls exist.
            this.zdrojCeny = zdrojCeny;
            this.zdrojPrispevku = zdrojPrispevku;
            this.zadaniPrispevkuCeny = zadaniPrispevkuCeny;
            this.cena = cena;
            this.prispevek = prispevek;
            this.povoleneDruhy = povoleneDruhy;
            this.prispevkyZvlast = prispevkyZvlast;
            this.druhJidla = druhJidla;
            this.typJidla = typJidla;
            this.sazbaDPH = sazbaDPH;
            this.kategorie = kategorie;
            InitializeComponent();
            Localize();
            cenaEnabled();
            // cenaEnabled must run before setValue, because setValue reads checkBoxCenaPrevzata to
            // decide whether the price list is filled at all.
            setValue();
        }

        //metoda pro nastaveni prispevku pro jednoho stravnika
        public void prispevekProStravnika(decimal castka, decimal procenta)
        {
            prispevekCastka = castka;
            prispevekProc = procenta;
            setCenaProStravnikaPrispevek();
        }

        //metoda pro nastaveni plne ceny pro jednoho stravnika
        public decimal CenaProStravnika
        {
            set
            {
                this.cenaProStravnika = value;
                setCenaProStravnikaCena();
            }
        }

        //metoda pro vyplneni textu labelu a caption formulare a nastaveni viditelnosti controlu
        private void Localize()
        {
            //nastaveni textu labelu a captionu formulare
            btnZavrit.Text = ResourceManager.ObjectRM.GetString("Catering_DialogPrispevekCena_Ulozit");
            btnUlozit.Text = ResourceManager.ObjectRM.GetString("Catering_DialogPrispevekCena_Zavrit");
            checkBoxCenaPrevzata.Text = ResourceManager.ObjectRM.GetString("Catering_DialogPrispevekCena_CheckEditCenaPrevzata");
            groupCena.Text = ResourceManager.ObjectRM.GetString("Catering_DialogPrispevekCena_GroupCena");
            lblKategorie.Text = ResourceManager.ObjectRM.GetString("Catering_DialogPrispevekCena_Kategorie");
            lblDruhJidla.Text = ResourceManager.ObjectRM.GetString("Catering_DialogPrispevekCena_DruhJidla");
            this.Text = ResourceManager.ObjectRM.GetString("Catering_DialogPrispevekCena_Title");


            // Each input mode changes the type label and the price-per-diner label. In the
            // druhJidlaKategorie mode the type row is hidden because there is no type to show.
            switch (zadaniPrispevkuCeny)
            {
                //prispevky a ceny pro druh, typ a kategorii
                case EZadaniPrispevkuCeny.TypJidlaKategorie:
                    lblTyp.Text = ResourceManager.ObjectRM.GetString("Catering_DialogPrispevekCena_Typ");
                    lblCenaProStravnika.Text = ResourceManager.ObjectRM.GetString("Catering_DialogPrispevekCena_TypJidlaKategorie_CenaProStravinka");
                    break;

                //prispevky a ceny pro druh a kategorii
                case EZadaniPrispevkuCeny.DruhJidlaKategorie:
                    lblTyp.Visible = false;
                    txtTyp.Visible = false;
                    lblCenaProStravnika.Text = ResourceManager.ObjectRM.GetString("Catering_DialogPrispevekCena_DruhJidlaKategorie_CenaProStravinka");
                    break;

                //prispevky a ceny pro doplnky
                case EZadaniPrispevkuCeny.DruhDoplnkuDruhuJidla:

                    //nastaveni textu labelu typ, protoze ten je pro doplnky jine
                    lblTyp.Text = ResourceManager.ObjectRM.GetString("Catering_DialogPrispevekCena_Doplnek");
                    lblCenaProStravnika.Text = ResourceManager.ObjectRM.GetString("Catering_DialogPrispevekCena_TypJidlaKategorie_CenaProStravinka");
                    break;
            }
        }

        //metoda pro nastaveni hodnot, ktere predavam z jidelnicku (tj. cena, kategorie, druh jidla, typ jidla)
        private void setValue()
        {
            //pokud cena nebyla prevzata z dms, tak naplnim CenaEditListControl2
            if (!checkBoxCenaPrevzata.Checked)
            {
                cenaEditListControl21.ZdrojFormular = CenaEditListControl2.ZdrojForm.PrispevekCena;
                cenaEditListControl21.SazbaDPH_default = this.sazbaDPH;
                cenaEditListControl21.EditValue = this.cena;
            }
            
            // All settings must be on prispevekControl1 before setPrispevek is called, since that
            // call builds its contents from them.
            prispevekControl1.ZdrojPrispevku = this.zdrojPrispevku;
            prispevekControl1.ZadaniPrispevkuCeny = this.zadaniPrispevkuCeny;
            prispevekControl1.ListDruhDoplnku = this.povoleneDruhy;
            prispevekControl1.PrispevkyZvlast = this.prispevkyZvlast;
            prispevekControl1.DruhDoplnku = typJidla;
            prispevekControl1.Prispevek = this.prispevek;
            prispevekControl1.setPrispevek();
            
            txtDruhJidla.Text = this.druhJidla;
            txtTyp.Text = this.typJidla;
            txtKategorie.Text = this.kategorie;
            // Runs last so it reads the contribution that prispevekControl1 has just been loaded
            // with.
            setCenaProStravnikaInitialize();
            
        }

        //metoda pro nastaveni cenyListu pro editaci
        private void cenaEnabled()
        {
            // Only potravinyVKategoriiRuzneJidla changes anything. For other sources the checkbox
            // keeps its designer state (unchecked) and the price list keeps its designer Enabled
            // state.
            switch (zdrojCeny)
            {
                case EZpusobVypoctuCeny.Zjidelnicku:
                    checkBoxCenaPrevzata.Checked = true;//nastavim checkbox na true
                    cenaEditListControl21.Enabled = false;//deaktivuji CenaEditListControl2
                    break;
            }
        }

        //metoda pro vypocteni ceyn pro jednoho stravnika - provadi se pri vyplneni prispevku
        private void setCenaProStravnikaPrispevek()
        {
            CenaStrukturovana cena = (CenaStrukturovana)cenaEditListControl21.EditValue;//ulozim si do promenne hodnotu z cenolistu

            if (cena != null)
            {

                //prispevek zadan v castce                
                if (this.prispevekCastka != 0)
                {
                    this.prispevekProStravnikaCelkem = cena.PlnaCena - this.prispevekCastka;
                }
                //prispevek zadan v procentu
                else if (this.prispevekProc != 0)
                {
                    this.prispevekProStravnikaCelkem = cena.PlnaCena - (cena.PlnaCena * (this.prispevekProc / 100));
                }
                //neni zadan zadny prispevek
                else
                {
                    this.prispevekProStravnikaCelkem = cena.PlnaCena;
                }

                txtCenaProStravnika.Text = this.prispevekProStravnikaCelkem.ToString();
            }
        }

        //metoda pro vypocteni ceyn pro jednoho stravnika - provadi pri naplnění strukturovane ceny
        private void setCenaProStravnikaCena()
        {
            this.prispevekCastka = prispevekControl1.PrispevekProStravnika;//naplnim si z prispevekControl1
            this.prispevekProc = prispevekControl1.PrispevekProStravnikaProc;//naplni si z prispevekControl1

            //prispevek zadan v castce                
            if (this.prispevekCastka != 0)
            {
                // Same rule as the price-list variant, but based on cenaProStravnika. With 80 and
                // 10 %, the result is 80 - 8 = 72.
                this.prispevekProStravnikaCelkem = this.cenaProStravnika - this.prispevekCastka;
            }
            //prispevek zadan v procentu
            else if (this.prispevekProc != 0)
            {
                this.prispevekProStravnikaCelkem = this.cenaProStravnika - (this.cenaProStravnika * (this.prispevekProc / 100));
            }
            //neni zadan zadny prispevek
            else
            {
                this.prispevekProStravnikaCelkem = this.cenaProStravnika;
            }

            txtCenaProStravnika.Text = this.prispevekProStravnikaCelkem.ToString();
        }

        //metoda pro vypocteni ceyn pro jednoho stravnika - provadi se pri nastaveni textboxu
        private void setCenaProStravnikaInitialize()
        {
            this.prispevekCastka = prispevekControl1.PrispevekProStravnika;//naplnim si z prispevekControl1
            this.prispevekProc = prispevekControl1.PrispevekProStravnikaProc;//naplni si z prispevekControl1
            // This cast of EditValue to CenaStrukturovana assumes the price list holds either that
            // type or null.
            CenaStrukturovana cena = (CenaStrukturovana)cenaEditListControl21.EditValue;

            if (cena != null)
            {

                //prispevek zadan v castce                
                if (this.prispevekCastka != 0)
                {
                    this.prispevekProStravnikaCelkem = cena.PlnaCena - this.prispevekCastka;
                }
                //prispevek zadan v procentu
                else if (this.prispevekProc != 0)
                {
                    this.prispevekProStravnikaCelkem = cena.PlnaCena - (cena.PlnaCena * (this.prispevekProc / 100));
                }
                //neni zadan zadny prispevek
                else
                {
                    this.prispevekProStravnikaCelkem = cena.PlnaCena;
                }
            }
            // Sits outside the null check. Without a price, it shows whatever
            // prispevekProStravnikaCelkem already held, which is 0 on first display.
            txtCenaProStravnika.Text = this.prispevekProStravnikaCelkem.ToString();
        }


        //VALIDACE OBSAHU FORMULARE
        private bool validatePrispevekCena()
        {
            bool cenaPrispevek = true;
            bool prispevekPouziti = true;
            bool prispevekFKSP = true;
            bool zakladRazeni = true;

            decimal prispevekCelkem = 0;//promenna na celkovy prispevek
            decimal prispevekCelkemProc = 0;//promenna na procenta celkoveho prispevku
            decimal prispevekFKSPCastka = 0;//promenna na fksp prispevek
            decimal prispevekFKSPProc = 0;//promenna na fksp prispevek procento

            //nastaveni properties formulare
            this.prispevek = this.prispevekControl1.Prispevek;
            // The form's public fields are overwritten from the controls before any check runs.
            // They are therefore updated even when validation fails and the dialog stays open.
            this.povoleneDruhy = (List<DruhTypJidlaKategorieSupport>)prispevekControl1.EditValue;
            this.prispevkyZvlast = this.prispevekControl1.PrispevkyZvlast;
            this.cena = (CenaStrukturovana)this.cenaEditListControl21.EditValue;

            //zjisteni prispevku, ktere se budou porovnavat v pripade prispevku pro doplnky a volby nastaveni zvlast pro dany typ
            //jinak se vezmou ty, ktere u objektu zustaly
            if (this.zadaniPrispevkuCeny == EZadaniPrispevkuCeny.DruhDoplnkuDruhuJidla && this.prispevkyZvlast)
            {
                // If several entries match typJidla, the last one wins. If none match, all four
                // values stay at 0 and the price and FKSP checks pass trivially.
                foreach (DruhTypJidlaKategorieSupport druh in povoleneDruhy)
                {
                    // Matching is done on the string form of DruhDoplnku against the type name
                    // passed in.
                    if (druh.DruhDoplnku.ToString() == this.typJidla)
                    {
                        prispevekCelkem = druh.Prispevek.PrispCelkemCastka;
                        prispevekCelkemProc = druh.Prispevek.PrispCelkemProc;
                        prispevekFKSPCastka = druh.Prispevek.PrispFKSPCastka;
                        prispevekFKSPProc = druh.Prispevek.PrispFKSPProc;
                    }
                }
            }
            else
            {
                prispevekCelkem = this.prispevek.PrispCelkemCastka;
                prispevekCelkemProc = this.prispevek.PrispCelkemProc;
                prispevekFKSPCastka = this.prispevek.PrispFKSPCastka;
                prispevekFKSPProc = this.prispevek.PrispFKSPProc;
            }

            

            bool prispevekZvlast = false;

            // Checks every allowed kind regardless of mode. The last entry with a percentage over
            // 100 replaces the values being checked, and it forces the percentage error through
            // prispevekZvlast.
            foreach (DruhTypJidlaKategorieSupport druhTmp in povoleneDruhy)
            {
                if ((druhTmp.Prispevek.PrispCelkemProc > 100) || (druhTmp.Prispevek.PrispFKSPProc > 100))
                {
                    prispevekCelkem = druhTmp.Prispevek.PrispCelkemCastka;
                    prispevekCelkemProc = druhTmp.Prispevek.PrispCelkemProc;
                    prispevekFKSPCastka = druhTmp.Prispevek.PrispFKSPCastka;
                    prispevekFKSPProc = druhTmp.Prispevek.PrispFKSPProc;

                    prispevekZvlast = true;
                }
            }

            //VALIDACE CENY A PRISPEVKU
            //kontrola jestli cena prispevku neni vyssi nez cena (pokud existuje)
            if (this.zdrojCeny != EZpusobVypoctuCeny.Zjidelnicku)
            {
                // Only the total amount is compared with the full price; a percentage is checked
                // only against the 100 limit.
                if (prispevekCelkem > this.cena.PlnaCena)
                {
                    DevExpress.XtraEditors.XtraMessageBox.Show(ResourceManager.ObjectRM.GetString("Catering_Jidelnicek_PrispevekCenaDoplnek"),
                                ResourceManager.ObjectRM.GetString("Catering_Jidelnicek_MessageBoxCaption"), MessageBoxButtons.OK, MessageBoxIcon.Error, MessageBoxDefaultButton.Button1);
                    cenaPrispevek = false;
                }
            }

            //kontrola procent prispevku - nemuzou byt vyssi nez 100
            if ((prispevekCelkemProc > 100) || (prispevekFKSPProc > 100) || prispevekZvlast)
            {

                DevExpress.XtraEditors.XtraMessageBox.Show(ResourceManager.ObjectRM.GetString("Catering_Jidelnicek_PrispevekCenaProcenta"),
                            ResourceManager.ObjectRM.GetString("Catering_Jidelnicek_MessageBoxCaption"), MessageBoxButtons.OK, MessageBoxIcon.Error, MessageBoxDefaultButton.Button1);
                prispevekPouziti = false;
            }

            //kontrola jestli prispevek FKSP neni vyssi nez prispevek celkem
            if (prispevekFKSPCastka > prispevekCelkem)
            {
                DevExpress.XtraEditors.XtraMessageBox.Show(ResourceManager.ObjectRM.GetString("Catering_Jidelnicek_PrispevekCenaVyse"),
                            ResourceManager.ObjectRM.GetString("Catering_Jidelnicek_MessageBoxCaption"), MessageBoxButtons.OK, MessageBoxIcon.Error, MessageBoxDefaultButton.Button1);
                prispevekFKSP = false;
            }

            //VALIDACE CENY A FORMU - CENA A FORMA MUSI BYT VYPLNENA BUD CEROU NEBO NIZSIM NEZ 0
            if (this.zdrojCeny != EZpusobVypoctuCeny.Zjidelnicku)
            {
                // Same exemption as the price check: a price that was taken over has no overhead
                // base to validate.
                if (!cenaEditListControl21.CheckRezie())
                {
                    zakladRazeni = false;
                    DevExpress.XtraEditors.XtraMessageBox.Show(ResourceManager.ObjectRM.GetString("Catering_CenaDialog_ZakladError"),
                                ResourceManager.ObjectRM.GetString("Catering_Jidelnicek_MessageBoxCaption"), MessageBoxButtons.OK, MessageBoxIcon.Error, MessageBoxDefaultButton.Button1);
                }
            }
            
            //vysledna vyhodnoceni
            if (cenaPrispevek && prispevekPouziti && prispevekFKSP && zakladRazeni)
            {
                return true;
            }
            return false;            
        }

        #endregion
                
        //definovani udalosti
        #region EVENTS
        private void btnZavrit_Click(object sender, EventArgs e)
        {
            // Setting DialogResult lets the caller, which shows this form with ShowDialog, tell a
            // cancel from a save.
            this.DialogResult = DialogResult.Cancel;


            this.Close();
        }

        private void btnUlozit_Click(object sender, EventArgs e)
        {
            //validace obsahu formulare a jeho uzavreni

            if (validatePrispevekCena())
            {
                this.DialogResult = DialogResult.OK;
                this.Close();
            }
            
        }


        #endregion

    }
}
