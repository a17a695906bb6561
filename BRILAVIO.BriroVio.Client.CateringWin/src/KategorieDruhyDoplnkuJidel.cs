/*
 * Edits, for one category, the meal kinds and the side-dish kinds under each, with a price (full
 * price and VAT rate) and a contribution (amount or percent) on every row. SetValue flattens the
 * incoming List<DruhJidlaKategorie> into one BindingSource of DruhTypJidlaKategorieSupport rows. A
 * row whose IdParent is Guid.Empty is a meal kind, and a row whose IdParent equals another row's
 * IdRecord is one of its side dishes, which the tree list shows as two levels. Focus changes set
 * level, selectedParent and selectedTree, and the editor, button and dialog handlers all act on
 * those fields, pushing meal-kind changes up to the enclosing KategorieTabControl. GetValue
 * rebuilds the nested list from the rows and adds deletion marks for records that were loaded but
 * are no longer in the grid.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Data;
using System.Text;
using System.Windows.Forms;
using BRILAVIO.BriroVio.Client.BaseObjects;
using BRILAVIO.BriroVio.Client.Catering;
using BRILAVIO.BriroVio.Client.GlobalWin;
using BRILAVIO.BriroVio.Client.Catering.Support;
using BRILAVIO.Controls.DevExpr.XtraEditors;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraTreeList;

namespace BRILAVIO.BriroVio.Client.CateringWin
{
    public partial class KategorieDruhyDoplnkuJidel : BRILAVIO.BriroVio.Client.GlobalWin.SpecialControl
    {
        /// <summary>
        /// Tree depth of the focused node (0 for a meal kind, 1 for a side dish) and its node Id,
        /// both set in treeList1_FocusedNodeChanged. Nearly every handler branches on level to
        /// decide whether selectedParent or selectedTree is edited.
        /// </summary>
        private int level, index;
        /// <summary>
        /// The list last handed to SetValue, kept by reference. GetValue compares it with the grid
        /// to find meal kinds and side dishes that were removed, and it sets ISDelete on these same
        /// objects.
        /// </summary>
        private List<DruhJidlaKategorie> listDruhJidlaKategorie;
        private DruhJidlaKategorie selectedDruhJidlaKategorie;
        private DruhDoplnkuDruhuJidlaKategorie selectedDruhDoplnkuDruhuJidlaKategorie;
        private bool editable;
        /// <summary>
        /// Cleared while removeDruhDoplnkuDruhuJidlaKategorie empties and refills the binding
        /// source, so focus changes raised during that rebuild do not try to resolve a selection
        /// against a half-filled list.
        /// </summary>
        private bool smazat = true;
        /// <summary>
        /// Dialog references; the matching FormClosed handlers read the results from the sender
        /// rather than from these fields.
        /// </summary>
        private frmDialogDoplnekJidlaKategorie frmPridatDoplnek;
        private frmDialogPrispevekCena frmPrispevekCena;

        /// <summary>
        /// Decides whether the price editors are used: with Zjidelnicku the price fields are
        /// blanked and disabled on every selection, otherwise they are enabled and filled from the
        /// row.
        /// </summary>
        private EZpusobVypoctuCeny zdrojCeny;
        /// <summary>
        /// With ZPrispevatelu the contribution editors and the separate-contribution check box are
        /// disabled; with ZKategorie they are enabled and filled from the row.
        /// </summary>
        private EZdrojPrispevku zdrojPrispevku;
        /// <summary>
        /// Set just before the structured price dialog opens, to tell it whether a meal kind or a
        /// side dish is being priced.
        /// </summary>
        private EZadaniPrispevkuCeny zadaniPrispevkuCeny;
        /// <summary>
        /// Default VAT rate copied into an empty or zero VAT field when the price field is entered,
        /// and passed to the structured price dialog.
        /// </summary>
        private decimal sazbaDPH;
        /// <summary>
        /// Rounding value, only passed on as text to the price overview dialog.
        /// </summary>
        private decimal zaokrouhlit;
        private CenaStrukturovana cenaOld;

        /// <summary>
        /// Holds every row of both levels. The tree is given the same List instance as its data
        /// source, so after rows are added or removed through the binding source the tree must be
        /// told with RefreshDataSource.
        /// </summary>
        private BindingSource bindingSource;
        /// <summary>
        /// selectedTree is the focused side-dish row and is null when a meal kind has focus;
        /// selectedParent is the focused meal kind or the parent of the focused side dish. SetValue
        /// presets selectedParent to the first loaded meal kind.
        /// </summary>
        private DruhTypJidlaKategorieSupport selectedTree;
        private DruhTypJidlaKategorieSupport selectedParent;

        /// <summary>
        /// The order matters: controls must exist before Localize and SetGridProperties overwrite
        /// the designer's placeholder captions and field names, and the binding source must exist
        /// before any handler that reads it can fire.
        /// </summary>
        public KategorieDruhyDoplnkuJidel()
        {
            InitializeComponent();
            Localize();
            SetGridProperties();
            setBindingSource();

            this.treeList1.FocusedNodeChanged += new FocusedNodeChangedEventHandler(treeList1_FocusedNodeChanged);
            this.btnOdebratDoplnek.Click += new EventHandler(btnOdebratDoplnek_ItemClick);
            this.btnPridatDoplnek.Click += new EventHandler(btnPridatDoplnek_ItemClick);
            this.txtCena.Enter += new EventHandler(txtCena_Enter);
            this.txtCena.Leave += new EventHandler(txtCena_Leave);
            this.txtSazbaDPH.Leave += new EventHandler(txtSazba_Leave);
            this.txtPrispevekKc.Leave += new EventHandler(txtPrispevekKc_Leave);
            this.txtPrispevekPr.Leave += new EventHandler(txtPrispevekPr_Leave);
            this.btnSmazat.Click += new EventHandler(btnSmazat_Click);
            this.btnStrukturovane.Click += new EventHandler(btnStrukturovane_Click);
            this.checkBoxPrispevkyZvlast.CheckedChanged += new EventHandler(checkBoxPrispevkyZvlast_CheckedChanged);
            this.btnPrehledCen.Click += new EventHandler(btnPrehledCen_Click);
            
        }

        /// <summary>
        /// Write-only. The two price-from-category cases first enable the price editors and then
        /// let radioButtonChanged disable them again when the selected row has structured price
        /// parts. A value outside the three cases changes no control but is still stored.
        /// </summary>
        public EZpusobVypoctuCeny ZdrojCeny
        {
            set
            {
                switch (value)
                {
                    case EZpusobVypoctuCeny.Zjidelnicku:
                        enabledCena(false);
                        this.txtCena.Text = "";
                        this.txtSazbaDPH.Text = "";
                        break;
                    case EZpusobVypoctuCeny.ZDruhuJidlaKategorie:
                        enabledCena(true);
                        this.radioButtonChanged();
                        break;
                    case EZpusobVypoctuCeny.ZTypuJidlaKategorie:
                        enabledCena(true);
                        this.radioButtonChanged();
                        break;
                }
                this.zdrojCeny = value;
            }
        }

        /// <summary>
        /// Write-only. Same pattern as ZdrojCeny: ZKategorie enables the contribution editors and
        /// the check box, then radioButtonChanged may disable the editors again when the selected
        /// row carries an FKSP amount or percent.
        /// </summary>
        public EZdrojPrispevku ZdrojPrispevku
        {
            set
            {
                switch (value)
                {
                    case EZdrojPrispevku.ZPrispevatelu:
                        enabledPrispevek(false);
                        this.txtPrispevekKc.Text = "";
                        this.txtPrispevekPr.Text = "";
                        this.checkBoxPrispevkyZvlast.Enabled = false;
                        break;
                    case EZdrojPrispevku.ZKategorie:
                        enabledPrispevek(true);
                        this.radioButtonChanged();
                        this.checkBoxPrispevkyZvlast.Enabled = true;
                        break;
                }
                this.zdrojPrispevku = value;
            }
        }
        /// <summary>
        /// Default VAT rate used by txtCena_Enter and the structured price dialog.
        /// </summary>
        public decimal SazbaDPH
        {
            get { return sazbaDPH; }
            set { sazbaDPH = value; }
        }
        /// <summary>
        /// Write-only; read only by btnPrehledCen_Click.
        /// </summary>
        public decimal Zaokrouhlit
        {
            set
            {
                zaokrouhlit = value;
            }
        }
        /// <summary>
        /// Adds the given meal-kind row as it is and then one side-dish row for every
        /// DruhPokrmuEnum name except HlavniJidlo and Priloha. Each new row gets a zero price and a
        /// zero contribution and has IdParent set to the meal kind's IdRecord.
        /// </summary>
        public void setDruhDoplnkuDruhuJidlaKategorie(DruhTypJidlaKategorieSupport item)
        {
            // Counts every enum name, skipped ones included, so a row's kind is the 1-based
            // position of its name in Enum.GetNames and not the number of rows added so far.
            int i = 1;

            bindingSource.Add(item);

            foreach (string text in Enum.GetNames(typeof(DruhPokrmuEnum)))
            {
                if (text != DruhPokrmuEnum.HlavniJidlo.ToString() && text != DruhPokrmuEnum.Priloha.ToString())
                {
                    DruhTypJidlaKategorieSupport item2 = new DruhTypJidlaKategorieSupport(Guid.NewGuid());
                    item2.IdParent = item.IdRecord;
                    item2.Cena = new CenaStrukturovana(Guid.NewGuid());
                    item2.Cena.PlnaCena = 0;
                    item2.Cena.SazbaDPH = 0;
                    item2.Cena.ZakladDPH = 0;
                    item2.Cena.CastkaDPH = 0;
                    item2.Cena.CastkaPotraviny = 0;
                    item2.Cena.CastkaRezie1 = 0;
                    item2.Cena.CastkaRezie2 = 0;
                    item2.Prispevek = new PrispevekStrukturovany(Guid.NewGuid());
                    item2.Prispevek.PrispCelkemCastka = 0;
                    item2.Prispevek.PrispCelkemProc = 0;
                    item2.Prispevek.PrispFKSPCastka = 0;
                    item2.Prispevek.PrispFKSPProc = 0;
                    // The cast gives the intended kind only while the enum values run 1, 2, 3… in
                    // the order GetNames returns the names.
                    item2.DruhDoplnku = (DruhPokrmuEnum)i;
                    item2.DruhDoplnkuText = getDruhDoplnkuText(item2.DruhDoplnku);
                    this.bindingSource.Add(item2);
                }
                i++;
            }
            // The tree reads the raw list directly, so it would not show the new rows without this
            // refresh.
            this.treeList1.RefreshDataSource();
        }
        /// <summary>
        /// Keeps every row that is neither the given meal kind nor one of its side dishes, then
        /// refills the binding source with those rows in their old order. Rows removed here will be
        /// reported with ISDelete by GetValue if they came from the loaded list.
        /// </summary>
        public void removeDruhDoplnkuDruhuJidlaKategorie(DruhTypJidlaKategorieSupport parent)
        {
            List<DruhTypJidlaKategorieSupport> tmp = new List<DruhTypJidlaKategorieSupport>();

            foreach (DruhTypJidlaKategorieSupport DruhTypJidlaKategorieSupport in this.bindingSource.List)
            {
                if (parent.IdRecord != DruhTypJidlaKategorieSupport.IdParent && DruhTypJidlaKategorieSupport.IdRecord != parent.IdRecord)
                {
                    tmp.Add(DruhTypJidlaKategorieSupport);
                }
            }
            // Clear and the re-adds below move tree focus; with smazat false,
            // treeList1_FocusedNodeChanged ignores those moves until the list is complete again.
            smazat = false;
            this.bindingSource.Clear();
            foreach (DruhTypJidlaKategorieSupport DruhTypJidlaKategorieSupport in tmp)
            {
                this.bindingSource.Add(DruhTypJidlaKategorieSupport);
            }
            smazat = true;
            this.treeList1.RefreshDataSource();
        }
        /// <summary>
        /// Returns the side-dish rows whose IdParent equals idRecord. Each match has its DruhJidla
        /// overwritten with selectedParent's, whatever idRecord is, so selectedParent must not be
        /// null. The only caller passes selectedParent.IdRecord.
        /// </summary>
        public List<DruhTypJidlaKategorieSupport> vratPovoleneDruhy(Guid idRecord)
        {
            List<DruhTypJidlaKategorieSupport> povoleneDruhy = new List<DruhTypJidlaKategorieSupport>();

            foreach (DruhTypJidlaKategorieSupport DruhTypJidlaKategorieSupport in this.bindingSource.List)
            {
                if (DruhTypJidlaKategorieSupport.IdParent == idRecord)
                {
                    DruhTypJidlaKategorieSupport.DruhJidla = selectedParent.DruhJidla;
                    povoleneDruhy.Add(DruhTypJidlaKategorieSupport);
                }
            }
            return povoleneDruhy;
        }
        /// <summary>
        /// Every row with a non-empty IdParent, which means every side dish under every meal kind.
        /// </summary>
        public List<DruhTypJidlaKategorieSupport> vratVsechnyPovoleneDruhy()
        {
            List<DruhTypJidlaKategorieSupport> povoleneDruhy = new List<DruhTypJidlaKategorieSupport>();

            foreach (DruhTypJidlaKategorieSupport DruhTypJidlaKategorieSupport in this.bindingSource.List)
            {
                if (DruhTypJidlaKategorieSupport.IdParent != Guid.Empty)
                {
                    povoleneDruhy.Add(DruhTypJidlaKategorieSupport);
                }
            }
            return povoleneDruhy;
        }
        /// <summary>
        /// Replaces the side dishes of selectedParent by kind. Each current child whose DruhDoplnku
        /// matches an incoming row is swapped for that incoming row; a child with no match is kept.
        /// Incoming kinds with no current child are not added. Example: children Polevka and
        /// Dezert, incoming Dezert' and Napoj, give Polevka and Dezert'. Old children are removed
        /// first and the result is appended at the end of the list.
        /// </summary>
        public void setPovoleneDruhy(List<DruhTypJidlaKategorieSupport> povoleneDruhy)
        {
            List<DruhTypJidlaKategorieSupport> povoleneDruhyNew = new List<DruhTypJidlaKategorieSupport>();
            // This local list hides the field of the same name; it collects the rows to remove.
            List<DruhTypJidlaKategorieSupport> smazat = new List<DruhTypJidlaKategorieSupport>();
            if (this.bindingSource != null)
            {
                bool isNotFound;
                // Projdu sestavu dat
                foreach (DruhTypJidlaKategorieSupport druhTypJidlaKategorie in this.bindingSource.List)
                {
                    if (this.selectedParent.IdRecord == druhTypJidlaKategorie.IdParent)
                    {
                        // Despite its name, the flag is true once a match is found, and only then
                        // is the current row left out of the result.
                        isNotFound = false;
                        smazat.Add(druhTypJidlaKategorie);
                        // Právě vybranou polozku porovnám s povolenyma novýma druhy doplnků
                        foreach (DruhTypJidlaKategorieSupport povolenyDruhDoplnku in povoleneDruhy)
                        {
                            // Every incoming row with the same kind is added, so two incoming rows
                            // of one kind both end up in the result.
                            if (druhTypJidlaKategorie.DruhDoplnku == povolenyDruhDoplnku.DruhDoplnku)
                            {
                                povoleneDruhyNew.Add(povolenyDruhDoplnku);
                                isNotFound = true;
                            }
                        }
                        //Nenašel jsem shodu, proto vložím vybranou pol. do pole
                        if (!isNotFound)
                        {
                            povoleneDruhyNew.Add(druhTypJidlaKategorie);
                        }
                    }
                }
            }
            // Smazat původní parenty
            foreach (DruhTypJidlaKategorieSupport druhTypJidlaKategorie in smazat)
            {
                this.bindingSource.Remove(druhTypJidlaKategorie);
            }
            // Přidání povolených druhů parentu
            foreach (DruhTypJidlaKategorieSupport druhTypJidlaKategorie in povoleneDruhyNew)
            {
                this.bindingSource.Add(druhTypJidlaKategorie);
            }
        }
        /// <summary>
        /// When the argument has the same IdRecord as the current selectedParent, its price,
        /// contribution and separate-contribution flag are copied onto the current row. The editors
        /// are then refreshed, and at level 0 they are re-enabled before cenaPrispevekStrukturovane
        /// disables any that hold structured parts. For any other meal kind, only the price and
        /// contribution of the row with that IdRecord are replaced, and nothing happens if no row
        /// matches.
        /// </summary>
        public void setSelectedDruhJidlaKategorie(DruhTypJidlaKategorieSupport selectedParent)
        {
            DruhTypJidlaKategorieSupport druhTypJidlaKategorie;

            if (this.selectedParent != null && this.selectedParent.IdRecord == selectedParent.IdRecord)
            {
                this.selectedParent.Cena = selectedParent.Cena;
                this.selectedParent.Prispevek = selectedParent.Prispevek;
                this.selectedParent.PrispevekProDoplnkyZvlast = selectedParent.PrispevekProDoplnkyZvlast;
                checkBoxPrispevkyZvlast.Checked = selectedParent.PrispevekProDoplnkyZvlast;

                // This condition guards the contribution fields too, so with price taken from
                // elsewhere the contribution text is not refreshed here either.
                if (zdrojCeny != EZpusobVypoctuCeny.Zjidelnicku)
                {
                    txtCena.Text = selectedParent.Cena.PlnaCena.ToString();
                    txtSazbaDPH.Text = selectedParent.Cena.SazbaDPH.ToString();
                    txtPrispevekKc.Text = selectedParent.Prispevek.PrispCelkemCastka.ToString();
                    txtPrispevekPr.Text = selectedParent.Prispevek.PrispCelkemProc.ToString();
                }

                if (level == 0)
                {
                    if (zdrojCeny != EZpusobVypoctuCeny.Zjidelnicku)
                        this.enabledCena(true);
                    if (zdrojPrispevku == EZdrojPrispevku.ZKategorie)
                        this.enabledPrispevek(true);
                }

                this.cenaPrispevekStrukturovane(selectedParent.Cena, selectedParent.Prispevek);
            }
            else
            {
                druhTypJidlaKategorie = null;
                foreach (DruhTypJidlaKategorieSupport druhTypJidlaKategorie1 in this.bindingSource.List)
                {
                    if (selectedParent.IdRecord == druhTypJidlaKategorie1.IdRecord)
                    {
                        druhTypJidlaKategorie = druhTypJidlaKategorie1;
                        druhTypJidlaKategorie.Cena = selectedParent.Cena;
                        druhTypJidlaKategorie.Prispevek = selectedParent.Prispevek;
                    }
                }
            }
            // Repaints the cells from the changed objects; no rows are added or removed here.
            this.treeList1.Refresh();
        }

        /// <summary>
        /// Replaces the designer placeholder texts with resources. The price, VAT and contribution
        /// labels and columns reuse keys of the KategorieDruhyTypyJidel group.
        /// </summary>
        private void Localize()
        {
            this.lblCena.Text = ResourceManager.ObjectRM.GetString("Catering_KategorieDruhyTypyJidel_Cena");
            this.lblSazbaDPH.Text = ResourceManager.ObjectRM.GetString("Catering_KategorieDruhyTypyJidel_Sazba");
            this.lblPrispevekKc.Text = ResourceManager.ObjectRM.GetString("Catering_KategorieDruhyTypyJidel_PrispevekKc");
            this.lblPrispevekPr.Text = ResourceManager.ObjectRM.GetString("Catering_KategorieDruhyTypyJidel_PrispevekProcenta");
            this.btnSmazat.Text = ResourceManager.ObjectRM.GetString("Catering_KategorieDruhyTypyJidel_Smazat");
            this.btnStrukturovane.Text = ResourceManager.ObjectRM.GetString("Catering_KategorieDruhyTypyJidel_Strukturovane");
            
            this.btnPridatDoplnek.Text = ResourceManager.ObjectRM.GetString("Catering_KategorieDruhyDoplnkuJidel_PridatDoplnek");
            this.btnOdebratDoplnek.Text = ResourceManager.ObjectRM.GetString("Catering_KategorieDruhyDoplnkuJidel_OdebratDoplnek");
            
            this.btnPrehledCen.Text = ResourceManager.ObjectRM.GetString("Catering_KategorieDruhyDoplnkuJidel_PrehledCen");

            this.checkBoxPrispevkyZvlast.Text = ResourceManager.ObjectRM.GetString("Catering_KategorieDruhyDoplnkuJidel_PrispevkyZvlast");

            this.colDruhJidla.Caption = ResourceManager.ObjectRM.GetString("Catering_KategorieDruhyDoplnkuJidel_DruhJidla");
            this.colDruhDoplnku.Caption = ResourceManager.ObjectRM.GetString("Catering_KategorieDruhyDoplnkuJidel_DruhDoplnku");
            this.colCena.Caption = ResourceManager.ObjectRM.GetString("Catering_KategorieDruhyTypyJidel_Cena");
            this.colSazba.Caption = ResourceManager.ObjectRM.GetString("Catering_KategorieDruhyTypyJidel_Sazba");  
            this.colPrispevekZvlast.Caption = ResourceManager.ObjectRM.GetString("Catering_KategorieDruhyDoplnkuJidel_PrispevekZvlast");
            this.colPrispevek.Caption = ResourceManager.ObjectRM.GetString("Catering_KategorieDruhyTypyJidel_PrispevekKc");
            this.colPrispevekProc.Caption = ResourceManager.ObjectRM.GetString("Catering_KategorieDruhyTypyJidel_PrispevekProcenta");
        }

        /// <summary>
        /// Points the columns at row properties in place of the designer placeholders. Meal-kind
        /// rows have an empty DruhDoplnkuText and side-dish rows an empty Nazev, so each level
        /// fills one of the first two columns. treeList1_FocusedNodeChanged reads those two columns
        /// by index 0 and 1, so their order must stay.
        /// </summary>
        private void SetGridProperties()
        {
            this.colDruhJidla.FieldName = "Nazev";
            this.colDruhDoplnku.FieldName = "DruhDoplnkuText";
            this.colCena.FieldName = "PlnaCena";
            this.colSazba.FieldName = "SazbaDPH";
            this.colPrispevek.FieldName = "Prispevky";
            this.colPrispevekProc.FieldName = "PrispevkyProc";
            this.colPrispevekZvlast.FieldName = "PrispevekProDoplnkyZvlast";
        }

        /// <summary>
        /// Re-checks the structured state of whichever row is selected: the meal kind at level 0,
        /// the side dish at level 1. Nothing happens when that row is null.
        /// </summary>
        private void radioButtonChanged()
        {
            if (level == 0)
            {
                if (selectedParent != null)
                {
                    cenaPrispevekStrukturovane(selectedParent.Cena, selectedParent.Prispevek);
                }
            }
            else if (level == 1 && selectedTree != null)
            {
                cenaPrispevekStrukturovane(selectedTree.Cena, selectedTree.Prispevek);
            }
        }
        /// <summary>
        /// Price and VAT fields are always switched together.
        /// </summary>
        private void enabledCena(bool cena)
        {
            this.txtCena.Enabled = cena;
            this.txtSazbaDPH.Enabled = cena;
        }
        /// <summary>
        /// Amount and percent fields are always switched together.
        /// </summary>
        private void enabledPrispevek(bool prispevek)
        {
            this.txtPrispevekKc.Enabled = prispevek;
            this.txtPrispevekPr.Enabled = prispevek;
        }
        /// <summary>
        /// Null price or contribution objects count as all zeros. If any structured price part is
        /// non-zero the price editors are disabled, and if the FKSP amount or percent is non-zero
        /// the contribution editors are disabled. This method only disables, so callers enable
        /// first. Example: CastkaPotraviny 30 and the rest 0 disables price and VAT and, with the
        /// button enabled, turns its text green.
        /// </summary>
        private void cenaPrispevekStrukturovane(CenaStrukturovana cena, PrispevekStrukturovany prispevek)
        {
            decimal cenaCastkaDPH = cena != null ? cena.CastkaDPH : 0;
            decimal cenaZakladDPH = cena != null ? cena.ZakladDPH : 0;
            decimal cenaCastkaPotraviny = cena != null ? cena.CastkaPotraviny : 0;
            decimal cenaCastkaRezie1 = cena != null ? cena.CastkaRezie1 : 0;
            decimal cenaCastkaRezie2 = cena != null ? cena.CastkaRezie2 : 0;
            bool cenaFlag = false;

            decimal prispevekCastka = prispevek != null ? prispevek.PrispFKSPCastka : 0;
            decimal prispevekProc = prispevek != null ? prispevek.PrispFKSPProc : 0;
            bool prispevekFlag = false;

            if (cenaCastkaDPH != 0 || cenaZakladDPH != 0 || cenaCastkaPotraviny != 0 || cenaCastkaRezie1 != 0 || cenaCastkaRezie2 != 0)
            {
                cenaFlag = true;
                enabledCena(false);
            }
            if (prispevekCastka != 0 || prispevekProc != 0)
            {
                prispevekFlag = true;
                enabledPrispevek(false);
            }
            // Green marks a row with structured parts, black one without, and WhiteSmoke is used
            // while the button is disabled.
            if (this.btnStrukturovane.Enabled)
            {
                if (cenaFlag || prispevekFlag)
                {
                    this.btnStrukturovane.Appearance.ForeColor = Color.Green;
                }
                else
                {
                    this.btnStrukturovane.Appearance.ForeColor = Color.Black;
                }
            }
            else
            {
                this.btnStrukturovane.Appearance.ForeColor = Color.WhiteSmoke;
            }
        }
        /// <summary>
        /// Maps the six side-dish kinds to resource texts. Any other value, including HlavniJidlo
        /// and Priloha, gives "". The text also serves as a lookup key in
        /// treeList1_FocusedNodeChanged and frmPridatDoplnek_FormClosed, so kinds with equal texts
        /// could not be told apart there.
        /// </summary>
        private string getDruhDoplnkuText(DruhPokrmuEnum item)
        {
            string tmp = "";
            DruhPokrmuEnum druhPokrmu = item;
            switch (druhPokrmu)
            {
                case DruhPokrmuEnum.Polevka:
                    tmp = BRILAVIO.BriroVio.Client.GlobalWin.ResourceManager.ObjectRM.GetString("Catering_DruhPokrmu_3");
                    break;
                case DruhPokrmuEnum.Dezert:
                    tmp = BRILAVIO.BriroVio.Client.GlobalWin.ResourceManager.ObjectRM.GetString("Catering_DruhPokrmu_4");
                    break;
                case DruhPokrmuEnum.Salat:
                    tmp = BRILAVIO.BriroVio.Client.GlobalWin.ResourceManager.ObjectRM.GetString("Catering_DruhPokrmu_5");
                    break;
                case DruhPokrmuEnum.Napoj:
                    tmp = BRILAVIO.BriroVio.Client.GlobalWin.ResourceManager.ObjectRM.GetString("Catering_DruhPokrmu_6");
                    break;
                case DruhPokrmuEnum.Ostatni:
                    tmp = BRILAVIO.BriroVio.Client.GlobalWin.ResourceManager.ObjectRM.GetString("Catering_DruhPokrmu_7");
                    break;
                case DruhPokrmuEnum.Pridavek:
                    tmp = BRILAVIO.BriroVio.Client.GlobalWin.ResourceManager.ObjectRM.GetString("Catering_DruhPokrmu_8");
                    break;
            }
            return tmp;
        }

        /// <summary>
        /// The getter rebuilds the list from the grid on every read. The setter accepts null, which
        /// clears the grid, or a List&lt;DruhJidlaKategorie&gt;; any other type makes the cast
        /// throw InvalidCastException.
        /// </summary>
        public override Object EditValue
        {
            get
            {
                return this.GetValue();
            }
            set
            {
                if (value == null)
                {
                    this.SetValue(null);
                    return;
                }
                this.SetValue((System.Collections.Generic.List<Catering.DruhJidlaKategorie>)value);
            }
        }
        /// <summary>
        /// Builds the list for saving. Original meal kinds missing from the grid are returned
        /// marked ISDelete. Original side dishes missing from the grid are collected as ISDelete
        /// rows outside the grid, so the rebuild below emits them for deletion.
        /// </summary>
        private List<DruhJidlaKategorie> GetValue()
        {
            // Meal kinds marked deleted are added first, and the meal kinds still in the grid
            // follow them.
            List<DruhJidlaKategorie> druhyJidlaKategorie = new List<DruhJidlaKategorie>();
            List<DruhTypJidlaKategorieSupport> smazaneDoplnky = new List<DruhTypJidlaKategorieSupport>();

            if (listDruhJidlaKategorie != null)
            {
                foreach (DruhJidlaKategorie druh in listDruhJidlaKategorie)
                {
                    // Linear search of the grid for each loaded meal kind, so the cost grows with
                    // the product of both counts.
                    bool isNotFound = true;
                    foreach (DruhTypJidlaKategorieSupport parent in this.bindingSource.List)
                    {
                        if (druh.IdRecord == parent.IdRecord)
                        {
                            isNotFound = false;
                        }
                    }
                    if (isNotFound)
                    {
                        // Sets the flag on the caller's own object, so the loaded list itself now
                        // carries the mark.
                        druh.ISDelete = true;
                        druhyJidlaKategorie.Add(druh);
                    }
                }
            }

            // The same check one level down, for side dishes of every loaded meal kind, including
            // meal kinds that were themselves removed.
            if (listDruhJidlaKategorie != null)
            {
                foreach (DruhJidlaKategorie druh in listDruhJidlaKategorie)
                {
                    if (druh.ColDruhDoplnkuDruhuJidlaKategorie != null)
                    {
                        foreach (DruhDoplnkuDruhuJidlaKategorie podDruh in druh.ColDruhDoplnkuDruhuJidlaKategorie)
                        {
                            bool isNotFound = true;
                            foreach (DruhTypJidlaKategorieSupport druhParent in this.bindingSource.List)
                            {
                                if (podDruh.IdRecord == druhParent.IdRecord)
                                {
                                    isNotFound = false;
                                }
                            }
                            if (isNotFound)
                            {
                                DruhTypJidlaKategorieSupport tmp = new DruhTypJidlaKategorieSupport(podDruh.IdRecord);
                                tmp.IdParent = druh.IdRecord;
                                tmp.ISDelete = true;
                                // These marker rows are kept in a local list and never reach the
                                // grid.
                                smazaneDoplnky.Add(tmp);
                            }
                        }
                    }
                }
            }

            // New DruhJidlaKategorie objects are built only for meal kinds still in the grid.
            // Price and contribution objects are handed over by reference. A removed meal kind is
            // returned as its original object with its original child collection, so markers made
            // above for its children are not emitted.
            List<DruhJidlaKategorie> druhJidlaKategorieParents = new List<DruhJidlaKategorie>();
            foreach (DruhTypJidlaKategorieSupport druhParent in this.bindingSource.List)
            {
                if (druhParent.IdParent == Guid.Empty)
                {
                    DruhJidlaKategorie tmp = new DruhJidlaKategorie(druhParent.IdRecord);
                    tmp.DruhJidla = druhParent.DruhJidla;
                    tmp.VychoziTyp = druhParent.VychoziTyp;
                    tmp.Cena = druhParent.Cena;
                    tmp.Prispevek = druhParent.Prispevek;
                    tmp.PrispevekProDoplnkyZvlast = druhParent.PrispevekProDoplnkyZvlast;
                    tmp.ISDelete = druhParent.ISDelete;
                    druhJidlaKategorieParents.Add(tmp);
                }
            }

            foreach (DruhJidlaKategorie druh in druhJidlaKategorieParents)
            {
                List<DruhDoplnkuDruhuJidlaKategorie> druhJidlaKategorieChilds = new List<DruhDoplnkuDruhuJidlaKategorie>();
                // Rebuilt for each meal kind: all grid rows plus the deletion markers, so removed
                // side dishes are emitted under their former parent. Example: a loaded meal kind
                // with side dishes A and B, where B was removed, yields A as it is and B with
                // ISDelete set.
                List<DruhTypJidlaKategorieSupport> radky = new List<DruhTypJidlaKategorieSupport>();
                foreach (DruhTypJidlaKategorieSupport radek in this.bindingSource.List)
                {
                    radky.Add(radek);
                }
                radky.AddRange(smazaneDoplnky);
                foreach (DruhTypJidlaKategorieSupport druhChild in radky)
                {
                    if (druhChild.IdParent == druh.IdRecord)
                    {
                        DruhDoplnkuDruhuJidlaKategorie tmp = new DruhDoplnkuDruhuJidlaKategorie(druhChild.IdRecord);
                        tmp.DruhDoplnku = druhChild.DruhDoplnku;
                        tmp.Cena = druhChild.Cena;
                        tmp.Prispevek = druhChild.Prispevek;
                        tmp.ISDelete = druhChild.ISDelete;
                        druhJidlaKategorieChilds.Add(tmp);
                    }
                }

                // The collection is assigned only when at least one live or marked side dish
                // matched; otherwise the new object keeps what its constructor gave it.
                if (druhJidlaKategorieChilds.Count > 0)
                {
                    druh.ColDruhDoplnkuDruhuJidlaKategorie = druhJidlaKategorieChilds;
                }

                druhyJidlaKategorie.Add(druh);
            }
            return druhyJidlaKategorie;
        }
        /// <summary>
        /// Keeps the list by reference, clears the grid and adds each meal kind not marked
        /// ISDelete, followed straight away by its side dishes not marked ISDelete. A missing price
        /// or contribution is replaced by a fresh zero object with IsUse false, which makes the
        /// focus handler show empty fields. The first meal kind added becomes selectedParent.
        /// </summary>
        private void SetValue(List<DruhJidlaKategorie> value)
        {
            listDruhJidlaKategorie = value; // abychom se k tomu vzdy meli jednoduseji dostat
            if (this.bindingSource != null)
            {
                this.bindingSource.Clear();
            }

            // A local that hides the field of the same name; it only ensures that selectedParent
            // is taken from the first meal kind added.
            int index = 0;
            if (listDruhJidlaKategorie != null)
            {
                foreach (DruhJidlaKategorie druhJidlaKategorie in listDruhJidlaKategorie)
                {
                    if (!druhJidlaKategorie.ISDelete)
                    {
                        DruhTypJidlaKategorieSupport druh = new DruhTypJidlaKategorieSupport();
                        druh.IdRecord = druhJidlaKategorie.IdRecord;
                        druh.IdParent = Guid.Empty;
                        druh.Nazev = druhJidlaKategorie.DruhJidla.Nazev;
                        if (druhJidlaKategorie.Cena != null)
                        {
                            // The incoming price object is shared with the caller, not copied, so
                            // any later edit changes the source list too; it keeps its stored IsUse.
                            druh.Cena = druhJidlaKategorie.Cena;
                        }
                        else
                        {
                            CenaStrukturovana cena = new CenaStrukturovana(Guid.NewGuid());
                            cena.PlnaCena = 0;
                            cena.SazbaDPH = 0;
                            druh.Cena = cena;
                            // IsUse false means no value has been entered, so the focus handler
                            // shows empty fields instead of 0.
                            druh.Cena.IsUse = false;
                            cena = null;
                        }
                        if (druhJidlaKategorie.Prispevek != null)
                        {
                            druh.Prispevek = druhJidlaKategorie.Prispevek;
                        }
                        else
                        {
                            PrispevekStrukturovany prispevek = new PrispevekStrukturovany(Guid.NewGuid());
                            prispevek.PrispCelkemCastka = 0;
                            prispevek.PrispCelkemProc = 0;
                            druh.Prispevek = prispevek;
                            druh.Prispevek.IsUse = false;
                            prispevek = null;
                        }
                        druh.VychoziTyp = druhJidlaKategorie.VychoziTyp;
                        druh.ObjNaVydeji = false;
                        druh.PrispevekProDoplnkyZvlast = druhJidlaKategorie.PrispevekProDoplnkyZvlast;
                        druh.DruhJidla = druhJidlaKategorie.DruhJidla;
                        druh.DruhDoplnkuText = "";
                        if (index == 0)
                        {
                            selectedParent = druh;
                            index++;
                        }
                        this.BindingSource.Add(druh);
                        
                        if (druhJidlaKategorie.ColDruhDoplnkuDruhuJidlaKategorie != null)
                        {
                            foreach (DruhDoplnkuDruhuJidlaKategorie druhDoplnkuDruhuJidlaKategorie in druhJidlaKategorie.ColDruhDoplnkuDruhuJidlaKategorie)
                            {
                                if (!druhDoplnkuDruhuJidlaKategorie.ISDelete)
                                {
                                    DruhTypJidlaKategorieSupport druhChild = new DruhTypJidlaKategorieSupport();
                                    druhChild.IdRecord = druhDoplnkuDruhuJidlaKategorie.IdRecord;
                                    druhChild.IdParent = druhJidlaKategorie.IdRecord;
                                    druhChild.Nazev = "";
                                    druhChild.DruhDoplnku = druhDoplnkuDruhuJidlaKategorie.DruhDoplnku;
                                    if (druhDoplnkuDruhuJidlaKategorie.Cena != null)
                                    {
                                        druhChild.Cena = druhDoplnkuDruhuJidlaKategorie.Cena;
                                    }
                                    else
                                    {
                                        CenaStrukturovana cena = new CenaStrukturovana(Guid.NewGuid());
                                        cena.PlnaCena = 0;
                                        cena.SazbaDPH = 0;
                                        druhChild.Cena = cena;
                                        druhChild.Cena.IsUse = false;
                                        cena = null;

                                    }
                                    if (druhDoplnkuDruhuJidlaKategorie.Prispevek != null)
                                    {
                                        druhChild.Prispevek = druhDoplnkuDruhuJidlaKategorie.Prispevek;
                                    }
                                    else
                                    {
                                        PrispevekStrukturovany prispevek = new PrispevekStrukturovany(Guid.NewGuid());
                                        prispevek.PrispCelkemCastka = 0;
                                        prispevek.PrispCelkemProc = 0;
                                        druhChild.Prispevek = prispevek;
                                        druhChild.Prispevek.IsUse = false;
                                        prispevek = null;
                                    }
                                    // Side dishes take the parent's separate-contribution flag,
                                    // not a value of their own.
                                    druhChild.PrispevekProDoplnkyZvlast = druhJidlaKategorie.PrispevekProDoplnkyZvlast;
                                    druhChild.DruhDoplnkuText = getDruhDoplnkuText(druhDoplnkuDruhuJidlaKategorie.DruhDoplnku);
                                    this.BindingSource.Add(druhChild);

                                }
                            }
                        }
                    }
                }
            }
            this.treeList1.RefreshDataSource();
        }
 
        /// <summary>
        /// No layout is saved for this control, and SetLayout ignores what it is given.
        /// </summary>
        public override BRILAVIO.BriroVio.Client.BaseObjects.FormLayoutDefinition GetLayout()
        {
            return null;
        }

        public override void SetLayout(BRILAVIO.BriroVio.Client.BaseObjects.FormLayoutDefinition layoutDefinition)
        {
        }

        /// <summary>
        /// Only stores the flag; it is not passed on to the child controls, which keep the EditAble
        /// set in the designer.
        /// </summary>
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

        protected void SetChangedData()
        {
        }

        /// <summary>
        /// Expects the control to sit exactly three parents below a KategorieTabControl. Any other
        /// nesting throws InvalidCastException, or NullReferenceException if a parent is missing.
        /// </summary>
        private KategorieTabControl GetKategorieTabControl()
        {
            KategorieTabControl kategorieTabControl = (KategorieTabControl)this.Parent.Parent.Parent;
            return kategorieTabControl;
        }
        /// <summary>
        /// Asks the enclosing tab control to reload its data.
        /// </summary>
        private void RefreshData()
        {
            KategorieTabControl kategorieItemKategorie = GetKategorieTabControl();
            kategorieItemKategorie.RefreshData();
        }

        #region BindingSource

        /// <summary>
        /// Provede vytvoření pole BindingSource, které se bude jedině používat pro gridControl.
        /// </summary>
        private BindingSource BindingSource
        {
            // Creates the binding source on first use if the constructor had not already done so.
            get
            {
                if (this.bindingSource == null)
                {
                    setBindingSource();
                }
                return this.bindingSource;
            }
        }

        /// <summary>
        /// Both the binding source and the tree receive the same List instance. KeyFieldName and
        /// ParentFieldName turn the flat rows into a tree. The four editors are bound to the
        /// current row's properties with formatting on, while the focus and leave handlers also
        /// write their Text directly.
        /// </summary>
        private void setBindingSource()
        {
            this.bindingSource = new BindingSource();
            this.bindingSource.AllowNew = true;
            this.bindingSource.PositionChanged += new EventHandler(bindingSource_PositionChanged);
            List<DruhTypJidlaKategorieSupport> itemDruhJidla = new List<DruhTypJidlaKategorieSupport>();

            this.bindingSource.DataSource = itemDruhJidla;
            this.treeList1.DataSource = itemDruhJidla;
            this.treeList1.KeyFieldName = "IdRecord";
            this.treeList1.ParentFieldName = "IdParent";

            this.txtCena.DataBindings.Add(new Binding("EditValue", bindingSource, "PlnaCena", true));

            this.txtSazbaDPH.DataBindings.Add(new Binding("EditValue", bindingSource, "SazbaDPH", true));

            this.txtPrispevekKc.DataBindings.Add(new Binding("EditValue", bindingSource, "Prispevky", true));

            this.txtPrispevekPr.DataBindings.Add(new Binding("EditValue", bindingSource, "PrispevkyProc", true));
        }

        /// <summary>
        /// Turns "" into 0 and anything else into a decimal via Convert.ToDecimal with the current
        /// culture; text that is not a number throws FormatException. Example: "" gives 0, "21"
        /// gives 21.
        /// </summary>
        private decimal textNullValue(string value)
        {
            if (value == "") return 0;
            return Convert.ToDecimal(value);
        }

        /// <summary>
        /// Subscribes to ChangedData on each row when it becomes current. Removing before adding
        /// keeps a row that becomes current several times from receiving the handler more than
        /// once.
        /// </summary>
        private void bindingSource_PositionChanged(object sender, EventArgs e)
        {
            if (this.bindingSource.Current == null)
                return;
            DruhTypJidlaKategorieSupport identifikator = (DruhTypJidlaKategorieSupport)this.bindingSource.Current;
            identifikator.ChangedData -= new BaseObjectPropertyChangeEvent(this.identifikator_ChangedData);
            identifikator.ChangedData += new BaseObjectPropertyChangeEvent(this.identifikator_ChangedData);

        }

        /// <summary>
        /// Makes the bound editors re-read the current row after one of its properties changed.
        /// </summary>
        private void identifikator_ChangedData(BaseObject sender, BaseObjectPropertyChangedEventArgs e)
        {
            this.BindingSource.ResetBindings(false);
        }


        #endregion

        /// <summary>
        /// At level 0 removes all side dishes of selectedParent and keeps the meal kind; at level 1
        /// removes only the focused side dish. Removed rows that came from the loaded list are
        /// reported with ISDelete by GetValue.
        /// </summary>
        private void btnOdebratDoplnek_ItemClick(object sender, EventArgs e)
        {
            if (level == 0)
            {
                List<DruhTypJidlaKategorieSupport> smazat = new List<DruhTypJidlaKategorieSupport>();
                foreach (DruhTypJidlaKategorieSupport DruhTypJidlaKategorieSupport in this.bindingSource.List)
                {
                    if (DruhTypJidlaKategorieSupport.IdParent == selectedParent.IdRecord)
                    {
                        smazat.Add(DruhTypJidlaKategorieSupport);
                    }
                }
                foreach (DruhTypJidlaKategorieSupport DruhTypJidlaKategorieSupport in smazat)
                {
                    this.bindingSource.Remove(DruhTypJidlaKategorieSupport);
                }
            }
            else if (level == 1)
            {
                this.bindingSource.Remove(selectedTree);   
            }
            this.treeList1.RefreshDataSource();   
        }
        /// <summary>
        /// Lists the kinds already under selectedParent and opens the add dialog only while fewer
        /// than six exist, six being the number of side-dish kinds getDruhDoplnkuText names. The
        /// dialog is modal, and its FormClosed handler adds the chosen rows before ShowDialog
        /// returns.
        /// </summary>
        private void btnPridatDoplnek_ItemClick(object sender, EventArgs e)
        {
            if (selectedParent != null)
            {
                List<DruhPokrmuEnum> druhyDoplnkuParent = new List<DruhPokrmuEnum>();
                foreach (DruhTypJidlaKategorieSupport DruhTypJidlaKategorieSupport in this.bindingSource.List)
                {
                    if (selectedParent.IdRecord == DruhTypJidlaKategorieSupport.IdParent)
                    {
                        druhyDoplnkuParent.Add(DruhTypJidlaKategorieSupport.DruhDoplnku);
                    }
                }
                if (druhyDoplnkuParent.Count < 6)
                {
                    this.frmPridatDoplnek = new frmDialogDoplnekJidlaKategorie(druhyDoplnkuParent);
                    this.frmPridatDoplnek.FormClosed += new FormClosedEventHandler(frmPridatDoplnek_FormClosed);
                    this.frmPridatDoplnek.ShowDialog();
                }
                else
                {
                    DevExpress.XtraEditors.XtraMessageBox.Show(ResourceManager.ObjectRM.GetString("Catering_KategorieDruhyDoplnkuJidel_PridatFull"), ResourceManager.ObjectRM.GetString("Catering_Kategorie_MessageBoxCaption"), MessageBoxButtons.OK, MessageBoxIcon.Hand, MessageBoxDefaultButton.Button1);
                }
            }
        }
        /// <summary>
        /// Runs only for a real node on a non-empty list while no rebuild is in progress. Rows are
        /// resolved by text, not by id: the meal kind by its Nazev in column 0, and at level 1 the
        /// side dish by its parent plus its DruhDoplnkuText in column 1. Two meal kinds with the
        /// same name resolve to whichever comes last in the list.
        /// </summary>
        private void treeList1_FocusedNodeChanged(object sender, FocusedNodeChangedEventArgs e)
        {
           
            if (e.Node != null && this.bindingSource.List.Count > 0 && smazat)
            {
                string selectedParentText;
                string selectedTreeText = "";
                this.level = e.Node.Level;
                this.index = e.Node.Id;
                if (level == 1)
                {
                    selectedParentText = e.Node.ParentNode.GetValue(0).ToString();
                    selectedTreeText = e.Node.GetValue(1).ToString();
                }
                else
                {
                    selectedParentText = e.Node.GetValue(0).ToString();
                }

                // Both are cleared first, so a name that no longer matches any row leaves them
                // null.
                selectedParent = null;
                selectedTree = null;
                foreach (DruhTypJidlaKategorieSupport DruhTypJidlaKategorieSupport in this.bindingSource.List)
                {
                    if (level == 0)
                    {
                        if (DruhTypJidlaKategorieSupport.Nazev == selectedParentText)
                        {
                            selectedParent = DruhTypJidlaKategorieSupport;
                        }
                    }
                    else if (level == 1)
                    {
                        if (DruhTypJidlaKategorieSupport.Nazev == selectedParentText)
                        {
                            selectedParent = DruhTypJidlaKategorieSupport;
                        }
                        // A side dish is found only if its parent row comes earlier in the list.
                        // SetValue, setDruhDoplnkuDruhuJidlaKategorie and the add dialog all add
                        // the parent before its side dishes.
                        if (selectedParent != null && selectedParent.IdRecord == DruhTypJidlaKategorieSupport.IdParent && DruhTypJidlaKategorieSupport.DruhDoplnkuText == selectedTreeText)
                        {
                            selectedTree = DruhTypJidlaKategorieSupport;
                        }           
                    }                   
                }

                // Fills the editors for the meal kind. Values are shown only when IsUse is true
                // and fields stay empty otherwise. PlnaCena, SazbaDPH, Prispevky and PrispevkyProc
                // are assigned straight to Text, so the row exposes them as strings.
                if (level == 0)
                {
                    this.checkBoxPrispevkyZvlast.Checked = selectedParent.PrispevekProDoplnkyZvlast;
                    switch (zdrojCeny)
                    {
                        case EZpusobVypoctuCeny.Zjidelnicku:
                            this.txtCena.Text = "";
                            this.txtSazbaDPH.Text = "";
                            this.enabledCena(false);
                            break;
                        default:
                            this.enabledCena(true);
                            if (selectedParent.Cena.IsUse)
                            {
                                this.txtCena.Text = selectedParent.PlnaCena;
                                this.txtSazbaDPH.Text = selectedParent.SazbaDPH;
                            }
                            else
                            {
                                this.txtCena.Text = "";
                                this.txtSazbaDPH.Text = "";
                            }
                            break;
                    }
                    switch (zdrojPrispevku)
                    {
                        case EZdrojPrispevku.ZKategorie:
                            this.checkBoxPrispevkyZvlast.Enabled = true;
                            if (selectedParent.Prispevek.IsUse)
                            {
                                this.txtPrispevekKc.Text = selectedParent.Prispevky;
                                this.txtPrispevekPr.Text = selectedParent.PrispevkyProc;
                            }
                            else
                            {
                                this.txtPrispevekKc.Text = "";
                                this.txtPrispevekPr.Text = "";
                            }
                            
                            this.enabledPrispevek(true);
                            break;
                        case EZdrojPrispevku.ZPrispevatelu:
                            this.enabledPrispevek(false);
                            this.checkBoxPrispevkyZvlast.Enabled = false;
                            break;
                    }
                    // Runs last so that structured parts can disable editors that were just
                    // enabled above.
                    cenaPrispevekStrukturovane(selectedParent.Cena, selectedParent.Prispevek);
                }
                else if (level == 1)
                {
                    this.checkBoxPrispevkyZvlast.Checked = selectedParent.PrispevekProDoplnkyZvlast;
                    switch (zdrojCeny)
                    {
                        case EZpusobVypoctuCeny.Zjidelnicku:
                            this.enabledCena(false);
                            this.txtCena.Text = "";
                            this.txtSazbaDPH.Text = "";
                            break;
                        default:
                            this.enabledCena(true);
                            if (selectedTree.Cena.IsUse)
                            {
                                this.txtCena.Text = selectedTree.PlnaCena;
                                this.txtSazbaDPH.Text = selectedTree.SazbaDPH;
                            }
                            else
                            {
                                this.txtCena.Text = "";
                                this.txtSazbaDPH.Text = "";
                            }
                            break;
                    }
                    switch (zdrojPrispevku)
                    {
                        case EZdrojPrispevku.ZKategorie:
                            this.checkBoxPrispevkyZvlast.Enabled = true;
                            this.enabledPrispevek(true);
                            if (selectedTree.Prispevek.IsUse)
                            {
                                this.txtPrispevekKc.Text = selectedTree.Prispevky;
                                this.txtPrispevekPr.Text = selectedTree.PrispevkyProc;
                            }
                            else
                            {
                                this.txtPrispevekKc.Text = "";
                                this.txtPrispevekPr.Text = "";
                            }
                            break;
                        case EZdrojPrispevku.ZPrispevatelu:
                            this.enabledPrispevek(false);
                            this.checkBoxPrispevkyZvlast.Enabled = false;
                            break;
                    }
                    // As at level 0, this runs after enabling so that structured parts win.
                    cenaPrispevekStrukturovane(selectedTree.Cena, selectedTree.Prispevek);
                }
            }
        }

        /// <summary>
        /// On OK, walks the enum names by position and adds a fresh zero-valued side dish under
        /// selectedParent for each position whose display text is among the texts the dialog
        /// returned. Each new row inherits the parent's separate-contribution flag. The refresh and
        /// the disposal run for every result, including Cancel.
        /// </summary>
        private void frmPridatDoplnek_FormClosed(object sender, FormClosedEventArgs e)
        {
            if (((frmDialogDoplnekJidlaKategorie)sender).DialogResult == DialogResult.OK)
            {
                // i and index both advance once per name, so both equal the name's 1-based
                // position; index picks the text to compare and i gives the kind of the new row.
                int i = 1;
                int index = 0;
                foreach (string text in Enum.GetNames(typeof(DruhPokrmuEnum)))
                {
                    bool flag = false;
                    index++;
                    foreach (string pridatDruh in ((frmDialogDoplnekJidlaKategorie)sender).pridatDruhyDoplnku)
                    {
                        string getText = getDruhDoplnkuText((DruhPokrmuEnum)index);
                        if (pridatDruh == getText)
                        {
                            flag = true;
                        }
                    }
                    // HlavniJidlo and Priloha are never added, even if the dialog returned a
                    // matching text.
                    if (flag && text != DruhPokrmuEnum.HlavniJidlo.ToString() && text != DruhPokrmuEnum.Priloha.ToString())
                    {
                        DruhTypJidlaKategorieSupport item = new DruhTypJidlaKategorieSupport(Guid.NewGuid());
                        item.Cena = new CenaStrukturovana(Guid.NewGuid());
                        item.Cena.PlnaCena = 0;
                        item.Cena.SazbaDPH = 0;
                        item.Cena.ZakladDPH = 0;
                        item.Cena.CastkaDPH = 0;
                        item.Cena.CastkaPotraviny = 0;
                        item.Cena.CastkaRezie1 = 0;
                        item.Cena.CastkaRezie2 = 0;
                        item.Prispevek = new PrispevekStrukturovany(Guid.NewGuid());
                        item.Prispevek.PrispCelkemCastka = 0;
                        item.Prispevek.PrispCelkemProc = 0;
                        item.Prispevek.PrispFKSPCastka = 0;
                        item.Prispevek.PrispFKSPProc = 0;
                        item.DruhDoplnku = (DruhPokrmuEnum)i;
                        item.DruhDoplnkuText = getDruhDoplnkuText(item.DruhDoplnku);
                        item.PrispevekProDoplnkyZvlast = selectedParent.PrispevekProDoplnkyZvlast;
                        item.IdParent = selectedParent.IdRecord;
                        this.bindingSource.Add(item);
                    }
                    i++;
                }
            }
            this.treeList1.RefreshDataSource(); 
            ((frmDialogDoplnekJidlaKategorie)sender).Dispose();
        }
        /// <summary>
        /// On OK applies the dialog result. With separate contributions on, the dialog's side
        /// dishes are merged in by kind through setPovoleneDruhy, and the flag is stored on the
        /// meal kind. Price is then written unless it comes from elsewhere, and contribution unless
        /// it comes from contributors, each with IsUse set, onto the meal kind at level 0 or the
        /// side dish otherwise. The meal kind is then pushed to the tab control. The dialog is
        /// disposed for every result.
        /// </summary>
        private void frmPrispevekCena_FormClosed(object sender, FormClosedEventArgs e)
        {
            if (((frmDialogPrispevekCena)sender).DialogResult == DialogResult.OK)
            {
                
                if (((frmDialogPrispevekCena)sender).prispevkyZvlast)
                {
                    this.setPovoleneDruhy(((frmDialogPrispevekCena)sender).povoleneDruhy);
                }

                selectedParent.PrispevekProDoplnkyZvlast = ((frmDialogPrispevekCena)sender).prispevkyZvlast;

                if (level == 0)
                {
                    if (zdrojCeny != EZpusobVypoctuCeny.Zjidelnicku)
                    {
                        selectedParent.Cena = ((frmDialogPrispevekCena)sender).cena;
                        if (selectedParent.Cena != null)
                        {
                            selectedParent.Cena.IsUse = true;
                        }
                    }
                    if (EZdrojPrispevku.ZPrispevatelu != zdrojPrispevku)
                    {
                        selectedParent.Prispevek = ((frmDialogPrispevekCena)sender).prispevek;
                        if (selectedParent.Prispevek != null)
                        {
                            selectedParent.Prispevek.IsUse = true;
                        }
                    }

                    cenaPrispevekStrukturovane(selectedParent.Cena, selectedParent.Prispevek);
                }
                else
                {
                    if (zdrojCeny != EZpusobVypoctuCeny.Zjidelnicku)
                    {
                        selectedTree.Cena = ((frmDialogPrispevekCena)sender).cena;
                        if (selectedTree.Cena != null)
                        {
                            selectedTree.Cena.IsUse = true;
                        }
                    }
                    if (EZdrojPrispevku.ZPrispevatelu != zdrojPrispevku)
                    {
                        selectedTree.Prispevek = ((frmDialogPrispevekCena)sender).prispevek;
                        if (selectedTree.Prispevek != null)
                        {
                            selectedTree.Prispevek.IsUse = true;
                        }
                    }
                    cenaPrispevekStrukturovane(selectedTree.Cena, selectedTree.Prispevek);
                }
                this.GetKategorieTabControl().setSelectedDruhJidlaKategorie(selectedParent, 2);
                this.treeList1.RefreshDataSource();     
            }
            ((frmDialogPrispevekCena)sender).Dispose();
        }

        /// <summary>
        /// Forces the value to be accepted and repaints the tree. The leave handlers call it with
        /// CloseUpEventArgs they create themselves, so setting AcceptValue only touches that new
        /// object.
        /// </summary>
        private void text_CloseUp(object sender, DevExpress.XtraEditors.Controls.CloseUpEventArgs e)
        {
            e.AcceptValue = true;
            this.treeList1.Refresh();    
        }

        /// <summary>
        /// When the VAT field is empty or zero on entering the price field, the default rate is
        /// written into the selected row and the field. Example: VAT field "" with a default rate
        /// of 21 puts 21 in both. Only a meal kind is pushed to the tab control.
        /// </summary>
        private void txtCena_Enter(object sender, EventArgs e)
        {
            decimal sazba = textNullValue(this.txtSazbaDPH.Text);
            if (sazba == 0)
            { 
                DruhTypJidlaKategorieSupport druh = null;
                if (level == 0)
                {
                    druh = selectedParent;
                }
                else if (level == 1)
                {
                    druh = selectedTree;
                }
                if (druh != null)
                {
                    druh.Cena.SazbaDPH = sazbaDPH;
                    this.txtSazbaDPH.Text = sazbaDPH.ToString();
                    if (level == 0)
                    {
                        this.GetKategorieTabControl().setSelectedDruhJidlaKategorie(selectedParent, 2); 
                    }
                    text_CloseUp(sender, new CloseUpEventArgs(druh));   
                }
            }
        }
        /// <summary>
        /// Stores the parsed price on the selected row and sets IsUse even when the field is empty,
        /// which stores 0. The field is rewritten with the stored decimal, so "" becomes "0". Only
        /// meal-kind changes are pushed to the tab control; side dishes travel with their parent.
        /// </summary>
        private void txtCena_Leave(object sender, EventArgs e)
        {
            DruhTypJidlaKategorieSupport druh = null;

            if (level == 0)
            {
                druh = selectedParent;
            }
            else if (level == 1)
            {
                druh = selectedTree;
            }

            if (druh != null)
            {
                druh.Cena.IsUse = true;
                druh.Cena.PlnaCena = textNullValue(this.txtCena.Text);
                this.txtCena.Text = druh.Cena.PlnaCena.ToString();
                if (level == 0)
                {
                    this.GetKategorieTabControl().setSelectedDruhJidlaKategorie(selectedParent, 2); 
                }
                text_CloseUp(sender, new CloseUpEventArgs(druh));
            }  
        }
        /// <summary>
        /// Same steps as txtCena_Leave, for the VAT rate.
        /// </summary>
        private void txtSazba_Leave(object sender, EventArgs e)
        {
            DruhTypJidlaKategorieSupport druh = null;
            if (level == 0)
            {
                druh = selectedParent;
            }
            else if (level == 1)
            {
                druh = selectedTree;
            }
            if (druh != null)
            {
                druh.Cena.IsUse = true;
                druh.Cena.SazbaDPH = textNullValue(this.txtSazbaDPH.Text);
                this.txtSazbaDPH.Text = druh.Cena.SazbaDPH.ToString();
                if (level == 0)
                {
                    this.GetKategorieTabControl().setSelectedDruhJidlaKategorie(selectedParent, 2); 
                }
                text_CloseUp(sender, new CloseUpEventArgs(druh));
            } 
        }
        /// <summary>
        /// Amount and percent are kept mutually exclusive: a non-zero amount sets the percent to 0
        /// in both the row and the field. Example: amount 15 over percent 10 leaves 15 and 0. An
        /// amount of 0 leaves the percent as it was.
        /// </summary>
        private void txtPrispevekKc_Leave(object sender, EventArgs e)
        {
            DruhTypJidlaKategorieSupport druh = null;
            if (level == 0)
            {
                druh = selectedParent;
            }
            if (level == 1)
            {
                druh = selectedTree;
            }
            if (druh != null)
            {
                druh.Prispevek.PrispCelkemCastka = textNullValue(this.txtPrispevekKc.Text);
                druh.Prispevek.IsUse = true;
                this.txtPrispevekKc.Text = druh.Prispevek.PrispCelkemCastka.ToString();
                if (textNullValue(this.txtPrispevekKc.Text) != 0)
                {
                    this.txtPrispevekPr.Text = "0";
                    druh.Prispevek.PrispCelkemProc = 0;
                }
                if (level == 0)
                {
                    this.GetKategorieTabControl().setSelectedDruhJidlaKategorie(selectedParent, 2); 
                }
                text_CloseUp(sender, new CloseUpEventArgs(druh));
            }  
        }
        /// <summary>
        /// Mirror of txtPrispevekKc_Leave: a non-zero percent sets the amount to 0 in both the row
        /// and the field.
        /// </summary>
        private void txtPrispevekPr_Leave(object sender, EventArgs e)
        {
            DruhTypJidlaKategorieSupport druhTemp = null;
            if (level == 0)
            {
                druhTemp = selectedParent;
            }
            if (level == 1)
            {
                druhTemp = selectedTree;
            }
            if (druhTemp != null)
            {
                druhTemp.Prispevek.PrispCelkemProc = textNullValue(this.txtPrispevekPr.Text);
                druhTemp.Prispevek.IsUse = true;
                this.txtPrispevekPr.Text = druhTemp.Prispevek.PrispCelkemProc.ToString();
                if (textNullValue(this.txtPrispevekPr.Text) != 0)
                {
                    this.txtPrispevekKc.Text = "0";
                    druhTemp.Prispevek.PrispCelkemCastka = 0;
                }
                if (level == 0)
                {
                    this.GetKategorieTabControl().setSelectedDruhJidlaKategorie(selectedParent, 2); 
                }
                text_CloseUp(sender, new CloseUpEventArgs(druhTemp));
            } 
        }
        /// <summary>
        /// Zeroes every price and contribution part of the selected row and sets IsUse false, which
        /// makes the fields show empty again. It then re-enables the editors by source. At level 0
        /// price comes back for any source except Zjidelnicku, but at level 1 only for
        /// ZTypuJidlaKategorie.
        /// </summary>
        private void btnSmazat_Click(object sender, EventArgs e)
        {
            DruhTypJidlaKategorieSupport name = null;
            if (selectedParent != null || selectedTree != null)
            {
                if (level == 0)
                {
                    name = selectedParent;
                }
                else if (level == 1)
                {
                    name = selectedTree;
                }

                if (name != null)
                {
                    name.Cena.PlnaCena = 0;
                    name.Cena.SazbaDPH = 0;
                    name.Cena.ZakladDPH = 0;
                    name.Cena.CastkaDPH = 0;
                    name.Cena.CastkaPotraviny = 0;
                    name.Cena.CastkaRezie1 = 0;
                    name.Cena.CastkaRezie2 = 0;
                    name.Cena.IsUse = false;
                    name.Prispevek.PrispCelkemCastka = 0;
                    name.Prispevek.PrispCelkemProc = 0;
                    name.Prispevek.PrispFKSPCastka = 0;
                    name.Prispevek.PrispFKSPProc = 0;
                    name.Prispevek.IsUse = false;
                    text_CloseUp(sender, new CloseUpEventArgs(name));
                    if (level == 0)
                    {
                        this.GetKategorieTabControl().setSelectedDruhJidlaKategorie(selectedParent, 2);
                    }
                }

                // No structured parts remain after the reset, so the button text goes back to
                // black.
                this.btnStrukturovane.Appearance.ForeColor = Color.Black;
                this.txtCena.Text = "";
                this.txtSazbaDPH.Text = "";
                this.txtPrispevekKc.Text = "";
                this.txtPrispevekPr.Text = "";
                if (level == 0)
                {
                    if (zdrojCeny != EZpusobVypoctuCeny.Zjidelnicku)
                    {
                        this.enabledCena(true);
                    }
                    if (zdrojPrispevku == EZdrojPrispevku.ZKategorie)
                    {
                        this.enabledPrispevek(true);
                    }
                }
                else if (level == 1)
                {
                    if (zdrojCeny == EZpusobVypoctuCeny.ZTypuJidlaKategorie)
                    {
                        this.enabledCena(true);
                    }
                    if (zdrojPrispevku == EZdrojPrispevku.ZKategorie)
                    {
                        this.enabledPrispevek(true);
                    }
                }
            }
        }
        /// <summary>
        /// Both branches do the same thing: the check box value is stored on selectedParent and on
        /// every one of its side dishes, each row is repainted, and the meal kind is pushed to the
        /// tab control. Focusing a side dish and toggling therefore changes the whole meal kind.
        /// </summary>
        private void checkBoxPrispevkyZvlast_CheckedChanged(object sender, EventArgs e)
        {
            if (level == 0)
            {
                selectedParent.PrispevekProDoplnkyZvlast = checkBoxPrispevkyZvlast.Checked;
                text_CloseUp(sender, new CloseUpEventArgs(selectedParent));
                foreach (DruhTypJidlaKategorieSupport DruhTypJidlaKategorieSupport in this.bindingSource.List)
                {
                    if (selectedParent.IdRecord == DruhTypJidlaKategorieSupport.IdParent)
                    {
                        DruhTypJidlaKategorieSupport.PrispevekProDoplnkyZvlast = checkBoxPrispevkyZvlast.Checked;
                        text_CloseUp(sender, new CloseUpEventArgs(DruhTypJidlaKategorieSupport));
                    }
                }
            }
            else if (level == 1)
            {
                selectedParent.PrispevekProDoplnkyZvlast = checkBoxPrispevkyZvlast.Checked;
                text_CloseUp(sender, new CloseUpEventArgs(selectedParent));
                foreach (DruhTypJidlaKategorieSupport DruhTypJidlaKategorieSupport in this.bindingSource.List)
                {
                    if (selectedParent.IdRecord == DruhTypJidlaKategorieSupport.IdParent)
                    {
                        DruhTypJidlaKategorieSupport.PrispevekProDoplnkyZvlast = checkBoxPrispevkyZvlast.Checked;
                        text_CloseUp(sender, new CloseUpEventArgs(DruhTypJidlaKategorieSupport));
                    }
                }
            }
            this.GetKategorieTabControl().setSelectedDruhJidlaKategorie(selectedParent, 2);
            this.treeList1.Refresh();
        }
        /// <summary>
        /// Opens the structured price dialog only when a row is selected and at least one grid row
        /// is not marked ISDelete. At level 0 the dialog receives the meal kind's price and
        /// contribution. At level 1 it receives the side dish's price together with the meal kind's
        /// contribution, plus the side-dish text. In both cases it also receives the meal kind's
        /// side dishes and separate-contribution flag.
        /// </summary>
        private void btnStrukturovane_Click(object sender, EventArgs e)
        {
            int index = 0;
            if (this.bindingSource != null)
            {
                foreach (DruhTypJidlaKategorieSupport DruhTypJidlaKategorieSupport in this.bindingSource.List)
                {
                    if (!DruhTypJidlaKategorieSupport.ISDelete)
                    {
                        index++;
                    }
                }
            }
            if (selectedParent != null || selectedTree != null)
            {
                if (index > 0)
                {
                    // These fresh objects are replaced in both branches below, since level is
                    // always 0 or 1 here.
                    CenaStrukturovana cena = new CenaStrukturovana(System.Guid.NewGuid());
                    PrispevekStrukturovany prispevek = new PrispevekStrukturovany(System.Guid.NewGuid());
                    string doplnekText = "";
                    if (level == 0)
                    {
                        zadaniPrispevkuCeny = EZadaniPrispevkuCeny.DruhJidlaKategorie;
                        cena = selectedParent.Cena;
                        prispevek = selectedParent.Prispevek;
                    }
                    else if (level == 1)
                    {
                        zadaniPrispevkuCeny = EZadaniPrispevkuCeny.DruhDoplnkuDruhuJidla;
                        cena = selectedTree.Cena;
                        prispevek = selectedParent.Prispevek;
                        doplnekText = selectedTree.DruhDoplnkuText;
                    }

                    cenaOld = selectedParent.Cena;

                    frmPrispevekCena = new frmDialogPrispevekCena(zdrojCeny, zdrojPrispevku,
                                                                  zadaniPrispevkuCeny, cena, prispevek,
                                                                  this.vratPovoleneDruhy(selectedParent.IdRecord), selectedParent.PrispevekProDoplnkyZvlast,
                                                                  selectedParent.Nazev, doplnekText, sazbaDPH,
                                                                  this.GetKategorieTabControl().Nazev
                                                                  );
                    frmPrispevekCena.FormClosed += new FormClosedEventHandler(frmPrispevekCena_FormClosed);
                    frmPrispevekCena.ShowDialog();
                }
            }
        }
        /// <summary>
        /// Opens the read-only price overview with the category name, the rounding value as text,
        /// both source settings, the meal-kind rows, all meal types from the tab control and every
        /// side dish.
        /// </summary>
        private void btnPrehledCen_Click(object sender, EventArgs e)
        {

            string name = this.GetKategorieTabControl().Nazev;

            List<DruhTypJidlaKategorieSupport> pridatDruhyDoplnku = new List<DruhTypJidlaKategorieSupport>();
            // Rows with an empty IdParent are the meal kinds, despite the list's name.
            foreach (DruhTypJidlaKategorieSupport DruhTypJidlaKategorieSupport in this.bindingSource.List)
            {
                if (DruhTypJidlaKategorieSupport.IdParent == System.Guid.Empty)
                {
                    pridatDruhyDoplnku.Add(DruhTypJidlaKategorieSupport);
                }
            }

            frmDialogPrehledCen frmTmp = new frmDialogPrehledCen(name, zaokrouhlit.ToString(),
                        zdrojCeny, zdrojPrispevku,
                        pridatDruhyDoplnku, this.GetKategorieTabControl().vratVsechnyTypJidlaKategorie(),
                        this.vratVsechnyPovoleneDruhy());
            frmTmp.ShowDialog();
        }
    }
}
