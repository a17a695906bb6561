/*
 * Edits a meal subsidy made of a main row and six per-kind rows (Polevka, Dezert, Salat, Napoj,
 * Ostatni, Pridavek), each with an amount, a percentage, an FKSP amount and an FKSP percentage,
 * and keeps read-only totals of the two amount columns. The host sets ZdrojPrispevku,
 * ZadaniPrispevkuCeny, Prispevek, ListDruhDoplnku and DruhDoplnku, then calls setPrispevek, which
 * enables or clears rows, captures the parent dialog and computes both totals. From then on, Leave
 * handlers zero the sibling amount or percentage, recompute the totals, write the main row back
 * into Prispevek and push the per-diner subsidy pair to the parent dialog. The per-kind checkbox
 * switches between one combined main row and separate rows. GetValue copies the per-kind box
 * values back into the ListDruhDoplnku entries.
 */
using System;
using BRILAVIO.BriroVio.Client.Catering;

namespace BRILAVIO.BriroVio.Client.CateringWin
{
    public partial class PrispevekControl : BRILAVIO.BriroVio.Client.GlobalWin.SpecialControl
    {
        /// <summary>
        /// Picks which amount column vypocetCelkem adds up. Percent columns are never summed.
        /// </summary>
        public enum VypocetCeny
        {
            /// <summary>
            /// Sums the plain amount boxes of all seven rows into txtCelkemCastka.
            /// </summary>
            prispevek,
            /// <summary>
            /// Sums the FKSP amount boxes of all seven rows into txtCelkemCastkaFKSP.
            /// </summary>
            prispevekFKSP
        };

        /// <summary>
        /// setPrispevek reads this to choose between taking the subsidy as given and editing it
        /// from the category.
        /// </summary>
        BRILAVIO.BriroVio.Client.Catering.EZdrojPrispevku zdrojPrispevku;
        /// <summary>
        /// Must be set before setPrispevek runs. setPrispevek reacts only to ZPrispevatelu and
        /// ZKategorie, and any other value leaves the enabled state of the controls unchanged.
        /// </summary>
        public BRILAVIO.BriroVio.Client.Catering.EZdrojPrispevku ZdrojPrispevku
        {
            get { return this.zdrojPrispevku; }
            set { this.zdrojPrispevku = value; }
        }

        /// <summary>
        /// The entry mode. It decides which rows are active, whether the main row or a per-kind row
        /// sets the per-diner subsidy, and how the main-row label reads.
        /// </summary>
        BRILAVIO.BriroVio.Client.Catering.EZadaniPrispevkuCeny zadaniPrispevkuCeny;
        public BRILAVIO.BriroVio.Client.Catering.EZadaniPrispevkuCeny ZadaniPrispevkuCeny
        {
            get { return this.zadaniPrispevkuCeny; }
            set { this.zadaniPrispevkuCeny = value; }
        }

        /// <summary>
        /// The object the main row reads and writes. prispevekEnable(true) fills the main boxes
        /// from it, and the main-row Leave handlers store the edited amount or percentage back into
        /// it.
        /// </summary>
        BRILAVIO.BriroVio.Client.Catering.PrispevekStrukturovany prispevek;
        /// <summary>
        /// Must not be null before setPrispevek runs with ZKategorie, and not before a main-row box
        /// loses focus. Both paths dereference it without a check.
        /// </summary>
        public BRILAVIO.BriroVio.Client.Catering.PrispevekStrukturovany Prispevek
        {
            get { return this.prispevek; }
            set { this.prispevek = value; }
        }
        /// <summary>
        /// The last sum computed by vypocetCelkem for the amount column. It is written there and
        /// nowhere read back.
        /// </summary>
        decimal prispevekCelkem = 0;
        /// <summary>
        /// The last sum computed by vypocetCelkem for the FKSP amount column.
        /// </summary>
        decimal prispevekCelkemFKSP = 0;

        /// <summary>
        /// With prispevekProStravnikaProc, this forms the per-diner subsidy pair sent to frmParent.
        /// Every path except the checkbox handler sets one of the two to 0, so an amount and a
        /// percentage are not reported together.
        /// </summary>
        decimal prispevekProStravnika = 0;
        decimal prispevekProStravnikaProc = 0;
        /// <summary>
        /// Holds the pair saved when the per-kind checkbox is cleared, so that ticking it again can
        /// restore the pair.
        /// </summary>
        decimal prispevekProStravnikaOld = 0;
        decimal prispevekProStravnikaProcOld = 0;
        /// <summary>
        /// Becomes true at the first clearing of the per-kind checkbox. Before that, re-ticking has
        /// nothing to restore and sends nothing to the parent.
        /// </summary>
        bool prispevekOld = false;

        /// <summary>
        /// The dish kind this dialog is about, held as an enum name. Per-kind rows report the
        /// per-diner subsidy only when their DruhPokrmuEnum name equals this string.
        /// </summary>
        string druhDoplnku;

        /// <summary>
        /// Backing flag for EditAble. Only the property getter reads it.
        /// </summary>
        bool editable;

        /// <summary>
        /// Per-kind subsidy entries. zobrazeniPrispevku(true) and GetValue iterate it, and the
        /// Salat handlers iterate it whenever their box holds a non-zero value. It must not be null
        /// at those points.
        /// </summary>
        System.Collections.Generic.List<Catering.Support.DruhTypJidlaKategorieSupport> listDruhDoplnku;
        public System.Collections.Generic.List<Catering.Support.DruhTypJidlaKategorieSupport> ListDruhDoplnku
        {
            get { return this.listDruhDoplnku; }
            set { this.listDruhDoplnku = value; }
        }

        /// <summary>
        /// Set by setPrispevek. The Leave handlers and the checkbox handler call it to pass the
        /// per-diner pair up, so those paths need setPrispevek to have run first.
        /// </summary>
        frmDialogPrispevekCena frmParent;

        /// <summary>
        /// InitializeComponent must run first so that Localize and setEvents find the controls.
        /// Handlers are attached last, so designer initialization triggers none of them.
        /// </summary>
        public PrispevekControl()
        {
            InitializeComponent();
            Localize();
            this.setEvents();
        }

        /// <summary>
        /// Mirrors checkBoxPrispevkyZvlast. GetValue returns per-kind entries only while this is
        /// true.
        /// </summary>
        private bool prispevkyZvlast;
        public bool PrispevkyZvlast
        {
            get { return this.prispevkyZvlast; } 
            // The checkbox handler also writes this field, so the field and the box stay in step
            // from either side.
            set { prispevkyZvlast = value;
                  // Setting Checked to a different value raises CheckedChanged. The handler then
                  // runs zobrazeniPrispevku, so ListDruhDoplnku must already be set when true is
                  // assigned. Assigning false after a true value calls frmParent, which needs
                  // setPrispevek to have run.
                  checkBoxPrispevkyZvlast.Checked = value;
            }
        }

        /// <summary>
        /// The current per-diner amount, which is also pushed to the parent dialog on each change.
        /// </summary>
        public decimal PrispevekProStravnika
        {
            get { return this.prispevekProStravnika; }
        }
        public decimal PrispevekProStravnikaProc
        {
            get { return this.prispevekProStravnikaProc; }
        }
        /// <summary>
        /// Compared with DruhPokrmuEnum.X.ToString(), so it must hold an enum name such as the one
        /// Polevka produces.
        /// </summary>
        public string DruhDoplnku
        {
            get {return this.druhDoplnku;}
            set {druhDoplnku = value;}
        }

        /// <summary>
        /// Brings the controls into line with the source, the entry mode and the checkbox, then
        /// captures the parent dialog and computes both totals. Call it once all the properties
        /// above are set.
        /// </summary>
        public void setPrispevek()
        {
 
            switch (this.ZdrojPrispevku)
            {
                // A subsidy taken from contributors is shown ticked and locked.
                // prispevekEnable(false) disables the main row and clears all six per-kind rows.
                case EZdrojPrispevku.ZPrispevatelu:
                    checkBoxPrispevkyPrevzaty.Checked = true;
                    prispevekEnable(false);
                    break;
                // A category subsidy fills the main row from Prispevek. It shows the per-kind rows
                // or clears them according to the checkbox.
                case EZdrojPrispevku.ZKategorie:
                    checkBoxPrispevkyPrevzaty.Checked = false;
                    prispevekEnable(true);
                    break;
            }

            switch (this.ZadaniPrispevkuCeny)
            {
                // In this mode the per-kind rows are cleared unless the checkbox is ticked, but
                // only for a category source. The ZPrispevatelu branch above has already cleared
                // them.
                case EZadaniPrispevkuCeny.TypJidlaKategorie:
                    if (this.ZdrojPrispevku == EZdrojPrispevku.ZKategorie)
                    {
                       if(!checkBoxPrispevkyZvlast.Checked)
                        {
                            zobrazeniPrispevku(false);
                        }
                    }
                    break;
                // The main-row label is set to match the checkbox. Per-kind rows are cleared when
                // the box is clear, for either source.
                case EZadaniPrispevkuCeny.DruhJidlaKategorie:
                    prispevekZvlastLblHlavniJidlo();
                    if (!checkBoxPrispevkyZvlast.Checked)
                    {
                        zobrazeniPrispevku(false);
                    }
                    break;
                // In this mode the per-kind rows carry the per-diner subsidy, so the main row is
                // disabled. This runs after prispevekEnable, so it overrides prispevekEnable(true)
                // enabling that row.
                case EZadaniPrispevkuCeny.DruhDoplnkuDruhuJidla:
                    lblHlavniJidlo.Enabled = false;
                    txtHlavniJidloCastka.Enabled = false;
                    txtHlavniJidloCastkaPr.Enabled = false;
                    txtHlavniJidloCastkaFKSP.Enabled = false;
                    txtHlavniJidloCastkaPrFKSP.Enabled = false;
                    prispevekZvlastLblHlavniJidlo();
                    if (this.ZdrojPrispevku == EZdrojPrispevku.ZKategorie)
                    {
                        if (!checkBoxPrispevkyZvlast.Checked)
                        {
                            zobrazeniPrispevku(false);
                        }
                    }
                    break;
            }
            // This is a direct cast, so a parent of another type throws InvalidCastException. A
            // control with no parent leaves frmParent null, and later handlers that report to it
            // would fail.
            frmParent = (frmDialogPrispevekCena)this.Parent;
            // Totals come last, after the rows have been filled or cleared, so each total sums
            // only the boxes that are shown.
            vypocetCelkem(PrispevekControl.VypocetCeny.prispevek);
            vypocetCelkem(PrispevekControl.VypocetCeny.prispevekFKSP);

        }

        /// <summary>
        /// Attaches Leave handlers to the 28 editable boxes, four in each of the seven rows, and
        /// the CheckedChanged handler to the per-kind checkbox. Totals are therefore recomputed
        /// only when focus leaves a box, not on every keystroke.
        /// </summary>
        private void setEvents ()
        {
            this.txtHlavniJidloCastka.Leave += new System.EventHandler(txtHlavniJidloCastka_Leave);
            this.txtHlavniJidloCastkaPr.Leave += new System.EventHandler(txtHlavniJidloCastkaPr_Leave);
            this.txtHlavniJidloCastkaFKSP.Leave += new System.EventHandler(txtHlavniJidloCastkaFKSP_Leave);
            this.txtHlavniJidloCastkaPrFKSP.Leave += new System.EventHandler(txtHlavniJidloCastkaPrFKSP_Leave);

            this.txtPolevkaCastka.Leave += new System.EventHandler(txtPolevkaCastka_Leave);
            this.txtPolevkaCastkaPr.Leave += new System.EventHandler(txtPolevkaCastkaPr_Leave);
            this.txtPolevkaCastkaFKSP.Leave += new System.EventHandler(txtPolevkaCastkaFKSP_Leave);
            this.txtPolevkaCastkaPrFKSP.Leave += new System.EventHandler(txtPolevkaCastkaPrFKSP_Leave);

            this.txtDezertCastka.Leave += new System.EventHandler(txtDezertCastka_Leave);
            this.txtDezertCastkaPr.Leave += new System.EventHandler(txtDezertCastkaPr_Leave);
            this.txtDezertCastkaFKSP.Leave += new System.EventHandler(txtDezertCastkaFKSP_Leave);
            this.txtDezertCastkaPrFKSP.Leave += new System.EventHandler(txtDezertCastkaPrFKSP_Leave);

            this.txtSalatCastka.Leave += new System.EventHandler(txtSalatCastka_Leave);
            this.txtSalatCastkaPr.Leave += new System.EventHandler(txtSalatCastkaPr_Leave);
            this.txtSalatCastkaFKSP.Leave += new System.EventHandler(txtSalatCastkaFKSP_Leave);
            this.txtSalatCastkaPrFKSP.Leave += new System.EventHandler(txtSalatCastkaPrFKSP_Leave);

            this.txtNapojCastka.Leave += new System.EventHandler(txtNapojCastka_Leave);
            this.txtNapojCastkaPr.Leave += new System.EventHandler(txtNapojCastkaPr_Leave);
            this.txtNapojCastkaFKSP.Leave += new System.EventHandler(txtNapojCastkaFKSP_Leave);
            this.txtNapojCastkaPrFKSP.Leave += new System.EventHandler(txtNapojCastkaPrFKSP_Leave);

            this.txtOstatniCastka.Leave += new System.EventHandler(txtOstatniCastka_Leave);
            this.txtOstatniCastkaPr.Leave += new System.EventHandler(txtOstatniCastkaPr_Leave);
            this.txtOstatniCastkaFKSP.Leave += new System.EventHandler(txtOstatniCastkaFKSP_Leave);
            this.txtOstatniCastkaPrFKSP.Leave += new System.EventHandler(txtOstatniCastkaPrFKSP_Leave);

            this.txtPridavekCastka.Leave += new System.EventHandler(txtPridavekCastka_Leave);
            this.txtPridavekCastkaPr.Leave += new System.EventHandler(txtPridavekCastkaPr_Leave);
            this.txtPridavekCastkaFKSP.Leave += new System.EventHandler(txtPridavekCastkaFKSP_Leave);
            this.txtPridavekCastkaPrFKSP.Leave += new System.EventHandler(txtPridavekCastkaPrFKSP_Leave);

            this.checkBoxPrispevkyZvlast.CheckedChanged += new System.EventHandler(checkBoxPrispevkyZvlast_CheckedChanged);
            
        }
        /// <summary>
        /// Loads captions from the shared resource manager. lblCastkaPr and lblCastkaPrFKSP keep
        /// their designer text. prispevekZvlastLblHlavniJidlo may later replace the lblHlavniJidlo
        /// caption set here.
        /// </summary>
        private void Localize()
        {
            groupPrispevky.Text = GlobalWin.ResourceManager.ObjectRM.GetString("Catering_PrispevekControl_PrispevekGroup");
            groupSpolecne.Text = GlobalWin.ResourceManager.ObjectRM.GetString("Catering_PrispevekControl_SpolecneGroup");

            checkBoxPrispevkyPrevzaty.Text = GlobalWin.ResourceManager.ObjectRM.GetString("Catering_PrispevekControl_PrevzatoCheckBox");
            checkBoxPrispevkyZvlast.Text = GlobalWin.ResourceManager.ObjectRM.GetString("Catering_PrispevekControl_ProDoplnkyCheckBox");

            lblDruhyPokrmu.Text = GlobalWin.ResourceManager.ObjectRM.GetString("Catering_PrispevekControl_DruhPokrmu");
            lblCelkovyPrispevek.Text = GlobalWin.ResourceManager.ObjectRM.GetString("Catering_PrispevekControl_CelkovyPrispevek");
            lblCastka.Text = GlobalWin.ResourceManager.ObjectRM.GetString("Catering_PrispevekControl_Castka");
            lblZTohoFKSP.Text = GlobalWin.ResourceManager.ObjectRM.GetString("Catering_PrispevekControl_FKSP");
            lblCastkaFKSP.Text = GlobalWin.ResourceManager.ObjectRM.GetString("Catering_PrispevekControl_Castka");

            lblHlavniJidlo.Text = GlobalWin.ResourceManager.ObjectRM.GetString("Catering_DruhPokrmu_1");
            lblPolevka.Text = GlobalWin.ResourceManager.ObjectRM.GetString("Catering_DruhPokrmu_3");
            lblDezert.Text = GlobalWin.ResourceManager.ObjectRM.GetString("Catering_DruhPokrmu_4");
            lblSalat.Text = GlobalWin.ResourceManager.ObjectRM.GetString("Catering_DruhPokrmu_5");
            lblNapoj.Text = GlobalWin.ResourceManager.ObjectRM.GetString("Catering_DruhPokrmu_6");
            lblOstatni.Text = GlobalWin.ResourceManager.ObjectRM.GetString("Catering_DruhPokrmu_7");
            lblPridavek.Text = GlobalWin.ResourceManager.ObjectRM.GetString("Catering_DruhPokrmu_8");
            lblCelkem.Text = GlobalWin.ResourceManager.ObjectRM.GetString("Catering_PrispevekControl_Celkem");
        }

        /// <summary>
        /// With enabled true, fills and enables each row whose kind appears in listDruhDoplnku. Any
        /// row not found, or every row when enabled is false, is disabled and emptied. Emptied
        /// boxes count as 0 in vypocetCelkem and GetValue.
        /// </summary>
        private void zobrazeniPrispevku(bool enabled)
        {
            // The flags record which rows were filled. A row whose flag stays false is cleared in
            // the second half of the method.
            bool polozkaHlavniJidlo = false;
            bool polozkaPolevka = false;
            bool polozkaSalat = false;
            bool polozkaNapoj = false;
            bool polozkaOstatni = false;
            bool polozkaPridavek = false;


            if (enabled)
            {
                // If the list holds two entries of the same kind, the later one overwrites the
                // row. An entry whose kind matches no case is skipped.
                foreach (Catering.Support.DruhTypJidlaKategorieSupport item in listDruhDoplnku)
                {
                    switch (item.DruhDoplnku)
                    {
                        case DruhPokrmuEnum.Dezert:
                            txtDezertCastka.Text = item.Prispevek.PrispCelkemCastka.ToString();
                            txtDezertCastkaPr.Text = item.Prispevek.PrispCelkemProc.ToString();
                            txtDezertCastkaFKSP.Text = item.Prispevek.PrispFKSPCastka.ToString();
                            txtDezertCastkaPrFKSP.Text = item.Prispevek.PrispFKSPProc.ToString();

                            txtDezertCastkaPrFKSP.Enabled = true;
                            txtDezertCastkaFKSP.Enabled = true;
                            txtDezertCastkaPr.Enabled = true;
                            txtDezertCastka.Enabled = true;
                            lblDezert.Enabled = true;
                            // The flag named polozkaHlavniJidlo is the one that keeps the Dezert
                            // row from being cleared below.
                            polozkaHlavniJidlo = true;
                            // In per-kind mode, the entry for the dialog's own dish kind sets the
                            // per-diner pair, with the amount taking precedence. Amount 12 and
                            // percent 50 give (12, 0); amount 0 and percent 50 give (0, 50). The
                            // pair is stored here but not sent to frmParent.
                            if (this.zadaniPrispevkuCeny == Catering.EZadaniPrispevkuCeny.DruhDoplnkuDruhuJidla && this.DruhDoplnku == DruhPokrmuEnum.Dezert.ToString())
                            {
                                if (item.Prispevek.PrispCelkemCastka != 0)
                                {
                                    prispevekProStravnika = item.Prispevek.PrispCelkemCastka;
                                    prispevekProStravnikaProc = 0;
                                }
                                else
                                {
                                    prispevekProStravnika = 0;
                                    prispevekProStravnikaProc = item.Prispevek.PrispCelkemProc;
                                }
                            }
                            break;
                        case DruhPokrmuEnum.Polevka:
                            txtPolevkaCastka.Text = item.Prispevek.PrispCelkemCastka.ToString();
                            txtPolevkaCastkaPr.Text = item.Prispevek.PrispCelkemProc.ToString();
                            txtPolevkaCastkaFKSP.Text = item.Prispevek.PrispFKSPCastka.ToString();
                            txtPolevkaCastkaPrFKSP.Text = item.Prispevek.PrispFKSPProc.ToString();

                            txtPolevkaCastkaPrFKSP.Enabled = true;
                            txtPolevkaCastkaFKSP.Enabled = true;
                            txtPolevkaCastkaPr.Enabled = true;
                            txtPolevkaCastka.Enabled = true;
                            lblPolevka.Enabled = true;
                            polozkaPolevka = true;
                            if (this.zadaniPrispevkuCeny == Catering.EZadaniPrispevkuCeny.DruhDoplnkuDruhuJidla && this.DruhDoplnku == DruhPokrmuEnum.Polevka.ToString())
                            {
                                if (item.Prispevek.PrispCelkemCastka != 0)
                                {
                                    prispevekProStravnika = item.Prispevek.PrispCelkemCastka;
                                    prispevekProStravnikaProc = 0;
                                }
                                else
                                {
                                    prispevekProStravnika = 0;
                                    prispevekProStravnikaProc = item.Prispevek.PrispCelkemProc;
                                }
                            }
                            break;
                        case DruhPokrmuEnum.Salat:
                            txtSalatCastka.Text = item.Prispevek.PrispCelkemCastka.ToString();
                            txtSalatCastkaPr.Text = item.Prispevek.PrispCelkemProc.ToString();
                            txtSalatCastkaFKSP.Text = item.Prispevek.PrispFKSPCastka.ToString();
                            txtSalatCastkaPrFKSP.Text = item.Prispevek.PrispFKSPProc.ToString();
                            
                            txtSalatCastkaPrFKSP.Enabled = true;
                            txtSalatCastkaFKSP.Enabled = true;
                            txtSalatCastkaPr.Enabled = true;
                            txtSalatCastka.Enabled = true;
                            lblSalat.Enabled = true;
                            polozkaSalat = true;
                            if (this.zadaniPrispevkuCeny == Catering.EZadaniPrispevkuCeny.DruhDoplnkuDruhuJidla && this.DruhDoplnku == DruhPokrmuEnum.Salat.ToString())
                            {
                                if (item.Prispevek.PrispCelkemCastka != 0)
                                {
                                    prispevekProStravnika = item.Prispevek.PrispCelkemCastka;
                                    prispevekProStravnikaProc = 0;
                                }
                                else
                                {
                                    prispevekProStravnika = 0;
                                    prispevekProStravnikaProc = item.Prispevek.PrispCelkemProc;
                                }
                            }
                            break;
                        case DruhPokrmuEnum.Napoj:
                            txtNapojCastka.Text = item.Prispevek.PrispCelkemCastka.ToString();
                            txtNapojCastkaPr.Text = item.Prispevek.PrispCelkemProc.ToString();
                            txtNapojCastkaFKSP.Text = item.Prispevek.PrispFKSPCastka.ToString();
                            txtNapojCastkaPrFKSP.Text = item.Prispevek.PrispFKSPProc.ToString();
                            
                            txtNapojCastkaPrFKSP.Enabled = true;
                            txtNapojCastkaFKSP.Enabled = true;
                            txtNapojCastkaPr.Enabled = true;
                            txtNapojCastka.Enabled = true;
                            lblNapoj.Enabled = true;
                            polozkaNapoj = true;
                            if (this.zadaniPrispevkuCeny == Catering.EZadaniPrispevkuCeny.DruhDoplnkuDruhuJidla && this.DruhDoplnku == DruhPokrmuEnum.Napoj.ToString())
                            {
                                if (item.Prispevek.PrispCelkemCastka != 0)
                                {
                                    prispevekProStravnika = item.Prispevek.PrispCelkemCastka;
                                    prispevekProStravnikaProc = 0;
                                }
                                else
                                {
                                    prispevekProStravnika = 0;
                                    prispevekProStravnikaProc = item.Prispevek.PrispCelkemProc;
                                }
                            }
                            break;
                        case DruhPokrmuEnum.Ostatni:
                            txtOstatniCastka.Text = item.Prispevek.PrispCelkemCastka.ToString();
                            txtOstatniCastkaPr.Text = item.Prispevek.PrispCelkemProc.ToString();
                            txtOstatniCastkaFKSP.Text = item.Prispevek.PrispFKSPCastka.ToString();
                            txtOstatniCastkaPrFKSP.Text = item.Prispevek.PrispFKSPProc.ToString();
                           
                            txtOstatniCastkaPrFKSP.Enabled = true;
                            txtOstatniCastkaFKSP.Enabled = true;
                            txtOstatniCastkaPr.Enabled = true;
                            txtOstatniCastka.Enabled = true;
                            lblOstatni.Enabled = true;
                            polozkaOstatni = true;
                            if (this.zadaniPrispevkuCeny == Catering.EZadaniPrispevkuCeny.DruhDoplnkuDruhuJidla  && this.DruhDoplnku == DruhPokrmuEnum.Ostatni.ToString())
                            {
                                if (item.Prispevek.PrispCelkemCastka != 0)
                                {
                                    prispevekProStravnika = item.Prispevek.PrispCelkemCastka;
                                    prispevekProStravnikaProc = 0;
                                }
                                else
                                {
                                    prispevekProStravnika = 0;
                                    prispevekProStravnikaProc = item.Prispevek.PrispCelkemProc;
                                }
                            }
                            break;
                        case DruhPokrmuEnum.Pridavek:
                            txtPridavekCastka.Text = item.Prispevek.PrispCelkemCastka.ToString();
                            txtPridavekCastkaPr.Text = item.Prispevek.PrispCelkemProc.ToString();
                            txtPridavekCastkaFKSP.Text = item.Prispevek.PrispFKSPCastka.ToString();
                            txtPridavekCastkaPrFKSP.Text = item.Prispevek.PrispFKSPProc.ToString();

                            txtPridavekCastkaPrFKSP.Enabled = true;
                            txtPridavekCastkaFKSP.Enabled = true;
                            txtPridavekCastkaPr.Enabled = true;
                            txtPridavekCastka.Enabled = true;
                            lblPridavek.Enabled = true;
                            polozkaPridavek = true;
                            if (this.zadaniPrispevkuCeny == Catering.EZadaniPrispevkuCeny.DruhDoplnkuDruhuJidla && this.DruhDoplnku == DruhPokrmuEnum.Pridavek.ToString())
                            {
                                if (item.Prispevek.PrispCelkemCastka != 0)
                                {
                                    prispevekProStravnika = item.Prispevek.PrispCelkemCastka;
                                    prispevekProStravnikaProc = 0;
                                }
                                else
                                {
                                    prispevekProStravnika = 0;
                                    prispevekProStravnikaProc = item.Prispevek.PrispCelkemProc;
                                }
                            }
                            break;
                    }
                }
            }
            // Clearing the text as well as disabling the row makes the row contribute 0 to the
            // totals and to GetValue.
            if (!polozkaHlavniJidlo)
            {
                txtDezertCastka.Enabled = false;
                txtDezertCastkaPr.Enabled = false;
                txtDezertCastkaFKSP.Enabled = false;
                txtDezertCastkaPrFKSP.Enabled = false;

                txtDezertCastka.Text = "";
                txtDezertCastkaPr.Text = "";
                txtDezertCastkaFKSP.Text = "";
                txtDezertCastkaPrFKSP.Text = "";
                lblDezert.Enabled = false;
            }
            if (!polozkaPolevka)
            {
                txtPolevkaCastka.Enabled = false;
                txtPolevkaCastkaPr.Enabled = false;
                txtPolevkaCastkaFKSP.Enabled = false;
                txtPolevkaCastkaPrFKSP.Enabled = false;

                txtPolevkaCastka.Text = "";
                txtPolevkaCastkaPr.Text = "";
                txtPolevkaCastkaFKSP.Text = "";
                txtPolevkaCastkaPrFKSP.Text = "";
                lblPolevka.Enabled = false;
            }
            if (!polozkaSalat)
            {
                txtSalatCastka.Enabled = false;
                txtSalatCastkaPr.Enabled = false;
                txtSalatCastkaFKSP.Enabled = false;
                txtSalatCastkaPrFKSP.Enabled = false;

                txtSalatCastka.Text = "";
                txtSalatCastkaPr.Text = "";
                txtSalatCastkaFKSP.Text = "";
                txtSalatCastkaPrFKSP.Text = "";
                lblSalat.Enabled = false;
            }
            if (!polozkaNapoj)
            {
                txtNapojCastka.Enabled = false;
                txtNapojCastkaPr.Enabled = false;
                txtNapojCastkaFKSP.Enabled = false;
                txtNapojCastkaPrFKSP.Enabled = false;

                txtNapojCastka.Text = "";
                txtNapojCastkaPr.Text = "";
                txtNapojCastkaFKSP.Text = "";
                txtNapojCastkaPrFKSP.Text = "";
                lblNapoj.Enabled = false;
            }
            if (!polozkaOstatni)
            {
                txtOstatniCastka.Enabled = false;
                txtOstatniCastkaPr.Enabled = false;
                txtOstatniCastkaFKSP.Enabled = false;
                txtOstatniCastkaPrFKSP.Enabled = false;

                txtOstatniCastka.Text = "";
                txtOstatniCastkaPr.Text = "";
                txtOstatniCastkaFKSP.Text = "";
                txtOstatniCastkaPrFKSP.Text = "";
                lblOstatni.Enabled = false;
            }
            if (!polozkaPridavek)
            {
                txtPridavekCastka.Enabled = false;
                txtPridavekCastkaPr.Enabled = false;
                txtPridavekCastkaFKSP.Enabled = false;
                txtPridavekCastkaPrFKSP.Enabled = false;

                txtPridavekCastka.Text = "";
                txtPridavekCastkaPr.Text = "";
                txtPridavekCastkaFKSP.Text = "";
                txtPridavekCastkaPrFKSP.Text = "";
                lblPridavek.Enabled = false;
            }
        }

        /// <summary>
        /// Called when the checkbox changes and from setPrispevek. A ticked box means the main row
        /// covers only the main dish, so it gets the dish-kind caption. A clear box gives it the
        /// Catering_PrispevekControl_VseCelkem caption, since the main row then stands for
        /// everything.
        /// </summary>
        private void prispevekZvlastLblHlavniJidlo()
        {
            if (checkBoxPrispevkyZvlast.Checked)
            {
                lblHlavniJidlo.Text = GlobalWin.ResourceManager.ObjectRM.GetString("Catering_DruhPokrmu_1");
            }
            else
            {
                lblHlavniJidlo.Text = GlobalWin.ResourceManager.ObjectRM.GetString("Catering_PrispevekControl_VseCelkem");
            }
        }

        /// <summary>
        /// Switches the main row, headers, totals and the per-kind checkbox together. When
        /// enabling, it also loads the main row from Prispevek and then fills or clears the
        /// per-kind rows.
        /// </summary>
        private void prispevekEnable(bool enabled)
        {
            lblDruhyPokrmu.Enabled = enabled;
            lblCelkovyPrispevek.Enabled = enabled;
            lblCastka.Enabled = enabled;
            lblCastkaPr.Enabled = enabled;
            lblZTohoFKSP.Enabled = enabled;
            lblCastkaFKSP.Enabled = enabled;
            lblCastkaPrFKSP.Enabled = enabled;
            lblHlavniJidlo.Enabled = enabled;
            lblCelkem.Enabled = enabled;
            
            txtHlavniJidloCastka.Enabled = enabled;
            txtHlavniJidloCastkaPr.Enabled = enabled;
            txtHlavniJidloCastkaFKSP.Enabled = enabled;
            txtHlavniJidloCastkaPrFKSP.Enabled = enabled;
            txtCelkemCastkaFKSP.Enabled = enabled;
            txtCelkemCastka.Enabled = enabled;
            checkBoxPrispevkyZvlast.Enabled = enabled;
    
            if (enabled == true)
            {
                // The four values are copied as they are. Prispevek may hold both an amount and a
                // percentage, and the main-row boxes will then show both.
                this.txtHlavniJidloCastka.Text = this.prispevek.PrispCelkemCastka.ToString();
                this.txtHlavniJidloCastkaPr.Text = this.prispevek.PrispCelkemProc.ToString();
                this.txtHlavniJidloCastkaFKSP.Text = this.prispevek.PrispFKSPCastka.ToString();
                this.txtHlavniJidloCastkaPrFKSP.Text = this.prispevek.PrispFKSPProc.ToString();
                // The per-diner pair is taken from the main row except in per-kind mode with the
                // taken-over box ticked. Amount wins over percentage, so amount 20 and percent 40
                // give (20, 0).
                if (!(this.zadaniPrispevkuCeny == EZadaniPrispevkuCeny.DruhDoplnkuDruhuJidla && this.checkBoxPrispevkyPrevzaty.Checked))
                {
                    if (this.prispevek.PrispCelkemCastka != 0)
                    {
                        this.prispevekProStravnika = this.prispevek.PrispCelkemCastka;
                        this.prispevekProStravnikaProc = 0;
                    }
                    else
                    {
                        this.prispevekProStravnika = 0;
                        this.prispevekProStravnikaProc = this.prispevek.PrispCelkemProc;
                    }
                }
                // Runs after the main row is filled, so the per-kind branch of zobrazeniPrispevku
                // can overwrite the per-diner pair in per-kind mode.
                if (checkBoxPrispevkyZvlast.Checked)
                {
                    zobrazeniPrispevku(true);
                }
                else
                {
                    zobrazeniPrispevku(false);
                }
            }
            else
            {
                // Disabled state always empties the per-kind rows, whatever the checkbox says.
                zobrazeniPrispevku(false);
            }
            
        }

        /// <summary>
        /// Empty text counts as 0, so rows that zobrazeniPrispevku cleared drop out of the sums. A
        /// dot is turned into the current culture's decimal separator before Convert.ToDecimal
        /// parses with the current culture.
        /// Under a culture whose decimal separator is a comma, "12.5" becomes "12,5" and reads as
        /// 12.5. Text that is not a number throws FormatException.
        /// </summary>
        private decimal textNullValue(string value)
        {
            // Only the exact empty string is treated as 0. Whitespace or other non-numeric text
            // reaches Convert.ToDecimal and throws.
            if (value == "")
            {
                return 0;
            }
            return (System.Convert.ToDecimal(value.Replace(".", System.Globalization.CultureInfo.CurrentCulture.NumberFormat.NumberDecimalSeparator)));
        }

        /// <summary>
        /// Reads the seven amount boxes of one column through textNullValue and writes their sum
        /// into the matching read-only total box. Main 30, Polevka 5, Dezert 2.5 and four empty
        /// rows give 37.5. Percentages never enter the total.
        /// </summary>
        private void vypocetCelkem(VypocetCeny vypocetCeny)
        {
            switch (vypocetCeny)
            {
                case VypocetCeny.prispevek:
                    decimal hlavniJidlo = textNullValue(this.txtHlavniJidloCastka.Text);
                    decimal polevka = textNullValue(this.txtPolevkaCastka.Text);
                    decimal dezert = textNullValue(this.txtDezertCastka.Text);
                    decimal salat = textNullValue(this.txtSalatCastka.Text);
                    decimal napoj = textNullValue(this.txtNapojCastka.Text);
                    decimal ostatni = textNullValue(this.txtOstatniCastka.Text);
                    decimal pridavek = textNullValue(this.txtPridavekCastka.Text);
                    prispevekCelkem = hlavniJidlo + polevka + dezert + salat + napoj + ostatni + pridavek;
                    // The total is written with the current culture's default decimal formatting.
                    this.txtCelkemCastka.Text = prispevekCelkem.ToString();
                    break;
                case VypocetCeny.prispevekFKSP:
                    decimal hlavniJidloFKSP = textNullValue(this.txtHlavniJidloCastkaFKSP.Text);
                    decimal polevkaFKSP = textNullValue(this.txtPolevkaCastkaFKSP.Text);
                    decimal dezertFKSP = textNullValue(this.txtDezertCastkaFKSP.Text);
                    decimal salatFKSP = textNullValue(this.txtSalatCastkaFKSP.Text);
                    decimal napojFKSP = textNullValue(this.txtNapojCastkaFKSP.Text);
                    decimal ostatniFKSP = textNullValue(this.txtOstatniCastkaFKSP.Text);
                    decimal pridavekFKSP = textNullValue(this.txtPridavekCastkaFKSP.Text);
                    prispevekCelkemFKSP = hlavniJidloFKSP + polevkaFKSP + dezertFKSP + salatFKSP + napojFKSP + ostatniFKSP + pridavekFKSP;
                    this.txtCelkemCastkaFKSP.Text = prispevekCelkemFKSP.ToString();
                    break;
            }
        }

        /// <summary>
        /// The value is reported only in strava mode and only when druhDoplnku equals doplnek
        /// exactly, using ordinal string comparison. The amount replaces any percentage, keeping
        /// the rule that at most one of the pair is non-zero. castka is parsed as is, without the
        /// dot replacement step of textNullValue.
        /// </summary>
        private void setPrispevekProStravnikaCastka(string castka, string doplnek)
        {
            if (this.zadaniPrispevkuCeny == EZadaniPrispevkuCeny.DruhDoplnkuDruhuJidla && this.druhDoplnku == doplnek)
            {
                this.prispevekProStravnika = System.Convert.ToDecimal(castka);
                this.prispevekProStravnikaProc = 0;
                this.frmParent.prispevekProStravnika(this.prispevekProStravnika, this.prispevekProStravnikaProc);
            }
        }

        /// <summary>
        /// Mirror of setPrispevekProStravnikaCastka: the percentage replaces any amount, and the
        /// new pair is sent to frmParent. procenta is parsed without textNullValue, so empty text
        /// throws. A dot is not converted to the culture's separator.
        /// </summary>
        private void setPrispevekProStravnikaProc (string procenta, string doplnek)
        {
            if (this.zadaniPrispevkuCeny == EZadaniPrispevkuCeny.DruhDoplnkuDruhuJidla  && this.druhDoplnku == doplnek)
            {
                this.prispevekProStravnika = 0;
                this.prispevekProStravnikaProc = System.Convert.ToDecimal(procenta);
                this.frmParent.prispevekProStravnika(this.prispevekProStravnika, this.prispevekProStravnikaProc);
            }
        }

        /// <summary>
        /// Switches between one combined main row and separate per-kind rows, recomputes both
        /// totals, relabels the main row and re-derives the per-diner pair.
        /// </summary>
        private void checkBoxPrispevkyZvlast_CheckedChanged(object sender, EventArgs e)
        {
            // The rows are refilled or cleared before the totals are summed, so the new totals
            // match what the user now sees.
            this.zobrazeniPrispevku(checkBoxPrispevkyZvlast.Checked);
            // Keeps the field behind PrispevkyZvlast in step with the box, so GetValue follows a
            // click by the user.
            this.prispevkyZvlast = this.checkBoxPrispevkyZvlast.Checked;
            this.vypocetCelkem(PrispevekControl.VypocetCeny.prispevek);
            this.vypocetCelkem(PrispevekControl.VypocetCeny.prispevekFKSP);
            switch (this.ZadaniPrispevkuCeny)
            {
                // The main-row label stays unchanged in this mode.
                case EZadaniPrispevkuCeny.TypJidlaKategorie:
                    break;
                case EZadaniPrispevkuCeny.DruhJidlaKategorie:
                    prispevekZvlastLblHlavniJidlo();
                    break;
                case EZadaniPrispevkuCeny.DruhDoplnkuDruhuJidla:
                    prispevekZvlastLblHlavniJidlo();
                    break;
            }
            // When the box is cleared, the current diner subsidy is saved and the main-dish row
            // becomes the subsidy. Both boxes are parsed with textNullValue, so empty text there
            // counts as 0. Re-ticking restores the last saved pair. prispevekOld is never
            // reset, so every later re-tick restores the most recent saved values.
            if (!checkBoxPrispevkyZvlast.Checked)
            {
                this.prispevekProStravnikaOld = this.prispevekProStravnika;
                this.prispevekProStravnikaProcOld = this.prispevekProStravnikaProc;
                this.prispevekProStravnika = textNullValue(this.txtHlavniJidloCastka.Text);
                this.prispevekProStravnikaProc = textNullValue(this.txtHlavniJidloCastkaPr.Text);
                this.prispevekOld = true;
                this.frmParent.prispevekProStravnika(this.prispevekProStravnika, this.prispevekProStravnikaProc);
            }
            else
            {
                if (this.prispevekOld)
                {
                    this.prispevekProStravnika = this.prispevekProStravnikaOld;
                    this.prispevekProStravnikaProc = this.prispevekProStravnikaProcOld;
                    this.frmParent.prispevekProStravnika(this.prispevekProStravnika, this.prispevekProStravnikaProc);
                }
            }
        }

        /// <summary>
        /// A non-zero amount wipes the percentage in the same row, updates Prispevek and, in the
        /// two category modes, reports the amount as the per-diner subsidy. A zero or empty amount
        /// changes nothing but the total, and a percentage already in the row is kept.
        /// </summary>
        private void txtHlavniJidloCastka_Leave(object sender, EventArgs e)
        {
            if (textNullValue(this.txtHlavniJidloCastka.Text) != 0)
            {
                this.txtHlavniJidloCastkaPr.Text = "0";
                // In per-kind mode the main row is disabled by setPrispevek, and the per-diner
                // subsidy comes from the per-kind rows instead.
                if (zadaniPrispevkuCeny == EZadaniPrispevkuCeny.DruhJidlaKategorie || zadaniPrispevkuCeny == EZadaniPrispevkuCeny.TypJidlaKategorie )
                {
                    this.prispevekProStravnika = textNullValue(this.txtHlavniJidloCastka.Text);
                    this.prispevekProStravnikaProc = 0;
                    this.frmParent.prispevekProStravnika(this.prispevekProStravnika, this.prispevekProStravnikaProc);
                }
                this.prispevek.PrispCelkemCastka = textNullValue(this.txtHlavniJidloCastka.Text);
                this.prispevek.PrispCelkemProc = 0;
            }
            // Runs even for a zero amount, so clearing the box lowers the total at once.
            vypocetCelkem(VypocetCeny.prispevek);
        }

        /// <summary>
        /// A non-zero percentage zeroes the amount box and recomputes the total, which drops by the
        /// old amount. For example, amount 25 then percent 10 moves the total down by 25. A zero
        /// percentage leaves everything unchanged.
        /// </summary>
        private void txtHlavniJidloCastkaPr_Leave(object sender, EventArgs e)
        {
            if (textNullValue(this.txtHlavniJidloCastkaPr.Text) != 0)
            {
                this.txtHlavniJidloCastka.Text = "0";
                vypocetCelkem(VypocetCeny.prispevek);
                if (zadaniPrispevkuCeny == EZadaniPrispevkuCeny.DruhJidlaKategorie || zadaniPrispevkuCeny == EZadaniPrispevkuCeny.TypJidlaKategorie)
                {
                    this.prispevekProStravnika = 0;
                    // Parsed with Convert.ToDecimal directly, so the dot replacement done by
                    // textNullValue is skipped here.
                    this.prispevekProStravnikaProc = System.Convert.ToDecimal(this.txtHlavniJidloCastkaPr.Text);
                    this.frmParent.prispevekProStravnika(this.prispevekProStravnika, this.prispevekProStravnikaProc);
                }
                this.prispevek.PrispCelkemCastka = 0;
                this.prispevek.PrispCelkemProc = System.Convert.ToDecimal(this.txtHlavniJidloCastkaPr.Text);
            }
        }

        /// <summary>
        /// FKSP counterpart of the main amount handler. A non-zero FKSP amount zeroes the FKSP
        /// percentage and is stored in Prispevek. The per-diner pair is left untouched.
        /// </summary>
        private void txtHlavniJidloCastkaFKSP_Leave(object sender, EventArgs e)
        {
            if (textNullValue(this.txtHlavniJidloCastkaFKSP.Text) != 0)
            {
                this.txtHlavniJidloCastkaPrFKSP.Text = "0";
                this.prispevek.PrispFKSPCastka = System.Convert.ToDecimal(this.txtHlavniJidloCastkaFKSP.Text);
                this.prispevek.PrispFKSPProc = 0;
            }
            vypocetCelkem(VypocetCeny.prispevekFKSP);
        }
        /// <summary>
        /// A non-zero FKSP percentage zeroes the FKSP amount, recomputes the FKSP total and stores
        /// the percentage in Prispevek.
        /// </summary>
        private void txtHlavniJidloCastkaPrFKSP_Leave(object sender, EventArgs e)
        {
            if (textNullValue(this.txtHlavniJidloCastkaPrFKSP.Text) != 0)
            {
                this.txtHlavniJidloCastkaFKSP.Text = "0";
                vypocetCelkem(VypocetCeny.prispevekFKSP);
                this.prispevek.PrispFKSPCastka = 0;
                this.prispevek.PrispFKSPProc = System.Convert.ToDecimal(this.txtHlavniJidloCastkaPrFKSP.Text);
            }
        }

        /// <summary>
        /// Per-kind amount handler. A non-zero amount zeroes the row's percentage and may report
        /// the per-diner subsidy. The row value itself reaches the list entry only later, through
        /// GetValue.
        /// </summary>
        private void txtPolevkaCastka_Leave(object sender, EventArgs e)
        {
            if (textNullValue(this.txtPolevkaCastka.Text) != 0)
            {
                this.txtPolevkaCastkaPr.Text = "0";
                // The dish key passed on is the enum name of the soup, the same form that
                // zobrazeniPrispevku compares DruhDoplnku with.
                setPrispevekProStravnikaCastka(this.txtPolevkaCastka.Text, DruhPokrmuEnum.Polevka.ToString());
            }
            vypocetCelkem(VypocetCeny.prispevek);
        }
        /// <summary>
        /// A non-zero percentage zeroes the amount and recomputes the total before the percentage
        /// is reported. The total is recomputed first so it no longer includes the old amount.
        /// </summary>
        private void txtPolevkaCastkaPr_Leave(object sender, EventArgs e)
        {
            if (textNullValue(this.txtPolevkaCastkaPr.Text) != 0)
            {
                this.txtPolevkaCastka.Text = "0";
                vypocetCelkem(VypocetCeny.prispevek);
                setPrispevekProStravnikaProc(this.txtPolevkaCastkaPr.Text, DruhPokrmuEnum.Polevka.ToString());
            }
        }
        /// <summary>
        /// The per-kind FKSP boxes only keep amount and percentage exclusive and refresh the FKSP
        /// total. They report nothing to the parent.
        /// </summary>
        private void txtPolevkaCastkaFKSP_Leave(object sender, EventArgs e)
        {
            if (textNullValue(this.txtPolevkaCastkaFKSP.Text) != 0)
            {
                this.txtPolevkaCastkaPrFKSP.Text = "0";
            }
            vypocetCelkem(VypocetCeny.prispevekFKSP);
        }
        private void txtPolevkaCastkaPrFKSP_Leave(object sender, EventArgs e)
        {
            if (textNullValue(this.txtPolevkaCastkaPrFKSP.Text) != 0)
            {
                this.txtPolevkaCastkaFKSP.Text = "0";
                vypocetCelkem(VypocetCeny.prispevekFKSP);
            }
        }

        /// <summary>
        /// Same pattern as the Polevka amount handler, for the Dezert row.
        /// </summary>
        private void txtDezertCastka_Leave(object sender, EventArgs e)
        {
            if (textNullValue(this.txtDezertCastka.Text) != 0)
            {
                this.txtDezertCastkaPr.Text = "0";
                setPrispevekProStravnikaCastka(this.txtDezertCastka.Text, DruhPokrmuEnum.Dezert.ToString());
            }
            vypocetCelkem(VypocetCeny.prispevek);
        }
        private void txtDezertCastkaPr_Leave(object sender, EventArgs e)
        {
            if (textNullValue(this.txtDezertCastkaPr.Text) != 0)
            {
                this.txtDezertCastka.Text = "0";
                vypocetCelkem(VypocetCeny.prispevek);
                setPrispevekProStravnikaProc(this.txtDezertCastkaPr.Text, DruhPokrmuEnum.Dezert.ToString());
            }
        }
        private void txtDezertCastkaFKSP_Leave(object sender, EventArgs e)
        {
            if (textNullValue(this.txtDezertCastkaFKSP.Text) != 0)
            {
                this.txtDezertCastkaPrFKSP.Text = "0";
            }
            vypocetCelkem(VypocetCeny.prispevekFKSP);
        }
        private void txtDezertCastkaPrFKSP_Leave(object sender, EventArgs e)
        {
            if (textNullValue(this.txtDezertCastkaPrFKSP.Text) != 0)
            {
                this.txtDezertCastkaFKSP.Text = "0";
                vypocetCelkem(VypocetCeny.prispevekFKSP);
            }
        }

        /// <summary>
        /// Unlike the other per-kind amount handlers, this one also writes straight into the Salat
        /// entry of listDruhDoplnku. Only the first matching entry is updated, and then the loop
        /// stops.
        /// </summary>
        private void txtSalatCastka_Leave(object sender, EventArgs e)
        {
            if (textNullValue(this.txtSalatCastka.Text) != 0)
            {
                this.txtSalatCastkaPr.Text = "0";
                foreach (Catering.Support.DruhTypJidlaKategorieSupport item in this.listDruhDoplnku)
                {
                    if (item.DruhDoplnku == Catering.DruhPokrmuEnum.Salat)
                    {
                            // Parsed without textNullValue, so a dot is not converted to the
                            // culture's decimal separator here.
                            item.Prispevek.PrispCelkemCastka = System.Convert.ToDecimal(this.txtSalatCastka.Text);
                            item.Prispevek.PrispCelkemProc = 0;
                            break;
                    }
                }
                setPrispevekProStravnikaCastka(this.txtSalatCastka.Text, DruhPokrmuEnum.Salat.ToString());
            }
            vypocetCelkem(VypocetCeny.prispevek);
        }
        /// <summary>
        /// Writes the percentage into the first Salat entry and zeroes its amount, then reports the
        /// percentage. vypocetCelkem runs twice here. The second run sees the same boxes and gives
        /// the same sum.
        /// </summary>
        private void txtSalatCastkaPr_Leave(object sender, EventArgs e)
        {
            if (textNullValue(this.txtSalatCastkaPr.Text) != 0)
            {
                this.txtSalatCastka.Text = "0";
                foreach (Catering.Support.DruhTypJidlaKategorieSupport item in this.listDruhDoplnku)
                {
                    if (item.DruhDoplnku == Catering.DruhPokrmuEnum.Salat)
                    {
                        item.Prispevek.PrispCelkemCastka = 0;
                        item.Prispevek.PrispCelkemProc = System.Convert.ToDecimal(this.txtSalatCastkaPr.Text);
                        break;
                    }
                }
                vypocetCelkem(VypocetCeny.prispevek);
                setPrispevekProStravnikaProc(this.txtSalatCastkaPr.Text, DruhPokrmuEnum.Salat.ToString());
            }
        }
        private void txtSalatCastkaFKSP_Leave(object sender, EventArgs e)
        {
            if (textNullValue(this.txtSalatCastkaFKSP.Text) != 0)
            {
                this.txtSalatCastkaPrFKSP.Text = "0";
            }
            vypocetCelkem(VypocetCeny.prispevekFKSP);
        }
        private void txtSalatCastkaPrFKSP_Leave(object sender, EventArgs e)
        {
            if (textNullValue(this.txtSalatCastkaPrFKSP.Text) != 0)
            {
                this.txtSalatCastkaFKSP.Text = "0";
                vypocetCelkem(VypocetCeny.prispevekFKSP);
            }
        }

        /// <summary>
        /// Same pattern as the Polevka amount handler, for the Napoj row.
        /// </summary>
        private void txtNapojCastka_Leave(object sender, EventArgs e)
        {
            if (textNullValue(this.txtNapojCastka.Text) != 0)
            {
                this.txtNapojCastkaPr.Text = "0";
                setPrispevekProStravnikaCastka(this.txtNapojCastka.Text, DruhPokrmuEnum.Napoj.ToString());
            }
            vypocetCelkem(VypocetCeny.prispevek);
        }
        private void txtNapojCastkaPr_Leave(object sender, EventArgs e)
        {
            if (textNullValue(this.txtNapojCastkaPr.Text) != 0)
            {
                this.txtNapojCastka.Text = "0";
                vypocetCelkem(VypocetCeny.prispevek);
                setPrispevekProStravnikaProc(this.txtNapojCastkaPr.Text, DruhPokrmuEnum.Napoj.ToString());
            }
        }
        private void txtNapojCastkaFKSP_Leave(object sender, EventArgs e)
        {
            if (textNullValue(this.txtNapojCastkaFKSP.Text) != 0)
            {
                this.txtNapojCastkaPrFKSP.Text = "0";
            }
            vypocetCelkem(VypocetCeny.prispevekFKSP);
        }
        private void txtNapojCastkaPrFKSP_Leave(object sender, EventArgs e)
        {
            if (textNullValue(this.txtNapojCastkaPrFKSP.Text) != 0)
            {
                this.txtNapojCastkaFKSP.Text = "0";
                vypocetCelkem(VypocetCeny.prispevekFKSP);
            }
        }

        /// <summary>
        /// Same pattern as the Polevka amount handler, for the Ostatni row.
        /// </summary>
        private void txtOstatniCastka_Leave(object sender, EventArgs e)
        {
            if (textNullValue(this.txtOstatniCastka.Text) != 0)
            {
                this.txtOstatniCastkaPr.Text = "0";
                setPrispevekProStravnikaCastka(this.txtOstatniCastka.Text, DruhPokrmuEnum.Ostatni.ToString());
            }
            vypocetCelkem(VypocetCeny.prispevek);
        }
        private void txtOstatniCastkaPr_Leave(object sender, EventArgs e)
        {
            if (textNullValue(this.txtOstatniCastkaPr.Text) != 0)
            {
                this.txtOstatniCastka.Text = "0";
                vypocetCelkem(VypocetCeny.prispevek);
                setPrispevekProStravnikaProc(this.txtOstatniCastkaPr.Text, DruhPokrmuEnum.Ostatni.ToString());
            }
        }
        private void txtOstatniCastkaFKSP_Leave(object sender, EventArgs e)
        {
            if (textNullValue(this.txtOstatniCastkaFKSP.Text) != 0)
            {
                this.txtOstatniCastkaPrFKSP.Text = "0";
            }
            vypocetCelkem(VypocetCeny.prispevekFKSP);
        }
        private void txtOstatniCastkaPrFKSP_Leave(object sender, EventArgs e)
        {
            if (textNullValue(this.txtOstatniCastkaPrFKSP.Text) != 0)
            {
                this.txtOstatniCastkaFKSP.Text = "0";
                vypocetCelkem(VypocetCeny.prispevekFKSP);
            }
        }

        /// <summary>
        /// Same pattern as the Polevka amount handler, for the Pridavek row.
        /// </summary>
        private void txtPridavekCastka_Leave(object sender, EventArgs e)
        {
            if (textNullValue(this.txtPridavekCastka.Text) != 0)
            {
                this.txtPridavekCastkaPr.Text = "0";
                setPrispevekProStravnikaCastka(this.txtPridavekCastka.Text, DruhPokrmuEnum.Pridavek.ToString());
            }
            vypocetCelkem(VypocetCeny.prispevek);
        }
        private void txtPridavekCastkaPr_Leave(object sender, EventArgs e)
        {
            if (textNullValue(this.txtPridavekCastkaPr.Text) != 0)
            {
                this.txtPridavekCastka.Text = "0";
                vypocetCelkem(VypocetCeny.prispevek);
                setPrispevekProStravnikaProc(this.txtPridavekCastkaPr.Text, DruhPokrmuEnum.Pridavek.ToString());
            }
        }
        private void txtPridavekCastkaFKSP_Leave(object sender, EventArgs e)
        {
            if (textNullValue(this.txtPridavekCastkaFKSP.Text) != 0)
            {
                this.txtPridavekCastkaPrFKSP.Text = "0";
            }
            vypocetCelkem(VypocetCeny.prispevekFKSP);
        }
        private void txtPridavekCastkaPrFKSP_Leave(object sender, EventArgs e)
        {
            if (textNullValue(this.txtPridavekCastkaPrFKSP.Text) != 0)
            {
                this.txtPridavekCastkaFKSP.Text = "0";
                vypocetCelkem(VypocetCeny.prispevekFKSP);
            }
        }

        /// <summary>
        /// The getter returns the per-kind list built by GetValue. The setter takes a
        /// PrispevekStrukturovany and stores it as Prispevek, so the type written differs from the
        /// type read. A value of another non-null type makes the cast throw InvalidCastException.
        /// </summary>
        public override object EditValue
        {
            get
            {
                return GetValue();
            }
            set
            {
                if (this.GetValue() == value)
                    return;
                SetValue((BRILAVIO.BriroVio.Client.Catering.PrispevekStrukturovany)value);
            }
        }

        /// <summary>
        /// While per-kind mode is on, writes each row's four box values into the matching entry's
        /// Prispevek and collects those entries. Rows that were cleared give 0 in every field.
        /// Entries of other kinds are skipped. With the mode off, the result is an empty list. The
        /// main row never appears here, because it is kept in Prispevek.
        /// </summary>
        private object GetValue()
        {
            System.Collections.Generic.List<Catering.Support.DruhTypJidlaKategorieSupport> list 
                = new System.Collections.Generic.List<BRILAVIO.BriroVio.Client.Catering.Support.DruhTypJidlaKategorieSupport>();
            // Follows the field, which both the checkbox handler and the PrispevkyZvlast setter
            // update.
            if (this.prispevkyZvlast == true)
            {
                Catering.Support.DruhTypJidlaKategorieSupport druh;
                foreach (BRILAVIO.BriroVio.Client.Catering.Support.DruhTypJidlaKategorieSupport prispevekDruh in this.listDruhDoplnku)
                {
                    switch (prispevekDruh.DruhDoplnku)
                    {
                        case DruhPokrmuEnum.Dezert:
                            druh = prispevekDruh;
                            druh.Prispevek.PrispCelkemCastka = textNullValue(this.txtDezertCastka.Text);
                            druh.Prispevek.PrispCelkemProc = textNullValue(this.txtDezertCastkaPr.Text);
                            druh.Prispevek.PrispFKSPCastka = textNullValue(this.txtDezertCastkaFKSP.Text);
                            druh.Prispevek.PrispFKSPProc = textNullValue(this.txtDezertCastkaPrFKSP.Text);
                            list.Add(druh);
                            break;
                        case DruhPokrmuEnum.Polevka:
                            druh = prispevekDruh;
                            druh.Prispevek.PrispCelkemCastka = textNullValue(this.txtPolevkaCastka.Text);
                            druh.Prispevek.PrispCelkemProc = textNullValue(this.txtPolevkaCastkaPr.Text);
                            druh.Prispevek.PrispFKSPCastka = textNullValue(this.txtPolevkaCastkaFKSP.Text);
                            druh.Prispevek.PrispFKSPProc = textNullValue(this.txtPolevkaCastkaPrFKSP.Text);
                            list.Add(druh);
                            break;
                        case DruhPokrmuEnum.Salat:
                            druh = prispevekDruh;
                            druh.Prispevek.PrispCelkemCastka = textNullValue(this.txtSalatCastka.Text);
                            druh.Prispevek.PrispCelkemProc = textNullValue(this.txtSalatCastkaPr.Text);
                            druh.Prispevek.PrispFKSPCastka = textNullValue(this.txtSalatCastkaFKSP.Text);
                            druh.Prispevek.PrispFKSPProc = textNullValue(this.txtSalatCastkaPrFKSP.Text);
                            list.Add(druh);
                            break;
                        case DruhPokrmuEnum.Napoj:
                            druh = prispevekDruh;
                            druh.Prispevek.PrispCelkemCastka = textNullValue(this.txtNapojCastka.Text);
                            druh.Prispevek.PrispCelkemProc = textNullValue(this.txtNapojCastkaPr.Text);
                            druh.Prispevek.PrispFKSPCastka = textNullValue(this.txtNapojCastkaFKSP.Text);
                            druh.Prispevek.PrispFKSPProc = textNullValue(this.txtNapojCastkaPrFKSP.Text);
                            list.Add(druh);
                            break;
                        case DruhPokrmuEnum.Ostatni:
                            druh = prispevekDruh;
                            druh.Prispevek.PrispCelkemCastka = textNullValue(this.txtOstatniCastka.Text);
                            druh.Prispevek.PrispCelkemProc = textNullValue(this.txtOstatniCastkaPr.Text);
                            druh.Prispevek.PrispFKSPCastka = textNullValue(this.txtOstatniCastkaFKSP.Text);
                            druh.Prispevek.PrispFKSPProc = textNullValue(this.txtOstatniCastkaPrFKSP.Text);
                            list.Add(druh);
                            break;
                        case DruhPokrmuEnum.Pridavek:
                            druh = prispevekDruh;
                            druh.Prispevek.PrispCelkemCastka = textNullValue(this.txtPridavekCastka.Text);
                            druh.Prispevek.PrispCelkemProc = textNullValue(this.txtPridavekCastkaPr.Text);
                            druh.Prispevek.PrispFKSPCastka = textNullValue(this.txtPridavekCastkaFKSP.Text);
                            druh.Prispevek.PrispFKSPProc = textNullValue(this.txtPridavekCastkaPrFKSP.Text);
                            list.Add(druh);
                            break;
                    }
                }
            }
            return list;
        }

        private void SetValue(BRILAVIO.BriroVio.Client.Catering.PrispevekStrukturovany value)
        {
            this.prispevek = value;
        }

        /// <summary>
        /// This control keeps no layout, so null is returned and SetLayout ignores its argument.
        /// </summary>
        public override BRILAVIO.BriroVio.Client.BaseObjects.FormLayoutDefinition GetLayout()
        {
            return null;
        }

        public override void SetLayout(BRILAVIO.BriroVio.Client.BaseObjects.FormLayoutDefinition layoutDefinition)
        {
        }

        /// <summary>
        /// The flag is only stored. No member of this control reads it to change which boxes can be
        /// edited.
        /// </summary>
        public override bool EditAble
        {
            get { return this.editable; }
            set { this.editable = value; }
        }
    }
}
