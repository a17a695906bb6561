/*
 * Edits a catering category's meal kinds, and the meal types under each kind, as a two-level tree
 * with a price, contribution and default type per row. EditValue flattens the given kind objects
 * into one list of support rows: kinds have IdParent equal to Guid.Empty and types point at their
 * kind. The tree and the bound edit boxes share that list, and reading EditValue rebuilds the
 * kinds and flags removed ones deleted. Focusing a node sets level, selectedParent and
 * selectedTree, which every other handler reads. Edits go straight into the focused row, then the
 * tree repaints and the enclosing KategorieTabControl is refreshed or handed the kind.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.Text;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using BRILAVIO.BriroVio.Client.BaseObjects;
using BRILAVIO.BriroVio.Client.Global;
using BRILAVIO.BriroVio.Client.GlobalWin;
using BRILAVIO.BriroVio.Client.GlobalWin.Events;
using BRILAVIO.BriroVio.Client.GlobalWin.ModuleRegister;
using BRILAVIO.BriroVio.Client.Catering;
using BRILAVIO.BriroVio.Client.Catering.Events;
using BRILAVIO.BriroVio.Client.Catering.Support;
using DevExpress.XtraTreeList;
using DevExpress.XtraTreeList.Nodes;
using System.Windows.Forms.VisualStyles;

namespace BRILAVIO.BriroVio.Client.CateringWin
{
    public partial class KategorieDruhyTypyJidel : SpecialControl
    {
        /// <summary>
        /// The type row under the focused node; it is set only while a type (level 1) is focused
        /// and is cleared on every focus change.
        /// </summary>
        BRILAVIO.BriroVio.Client.Catering.Support.DruhTypJidlaKategorieSupport selectedTree;
        /// <summary>
        /// The kind row for the focused node: the node itself at level 0, its parent at level 1.
        /// SetValue also sets it to the first loaded kind, so handlers have a kind row before any
        /// focus change.
        /// </summary>
        BRILAVIO.BriroVio.Client.Catering.Support.DruhTypJidlaKategorieSupport selectedParent;
        SeznamParmetruKategorie seznamParametru;

        /// <summary>
        /// The list last given to EditValue; GetValue compares it with the rows still present to
        /// find the kinds and types the user removed.
        /// </summary>
        List<DruhJidlaKategorie> listDruhJidlaKategorie;

        bool checBoxChanged = true;
        frmDialogPrispevekCena frmPrispevekCena;
        /// <summary>
        /// Price and contribution sources set through the two write-only properties below; they
        /// decide which boxes are enabled, and both are passed to the dialogs.
        /// </summary>
        private EZpusobVypoctuCeny zdrojCeny;
        private EZdrojPrispevku zdrojPrispevku;
        /// <summary>
        /// Which level the structured dialog edits, chosen on each click in btnStrukturovane_Click.
        /// </summary>
        private EZadaniPrispevkuCeny zadaniPrispevkuCeny;
        private DruhJidlaKategorie selectedDruhJidlaKategorie;
        private DruhJidlaKategorie newDruhJidlaKategorie;
        private TypJidlaKategorie selectedTypJidlaKategorie;
        /// <summary>
        /// Tree level of the focused node, 0 for a kind and 1 for a type. Nearly every handler
        /// branches on it, so treeList1_FocusedNodeChanged must have run first.
        /// </summary>
        private int level;
        /// <summary>
        /// Id of the focused tree node, stored on each focus change.
        /// </summary>
        private int index;
        private bool editable;

        /// <summary>
        /// Remembers which add button opened the kind list, so ListForm_OnRecordTransfer knows
        /// whether to add all types of each chosen kind.
        /// </summary>
        private KategorieDruhyTypyJidel.ZdrojBtn zdrojBtn;
        /// <summary>
        /// Default VAT rate that txtCena_Enter puts into an empty or zero rate box.
        /// </summary>
        private decimal sazbaDPH;
        private string nazev;


        private frmList listForm;
        private frmList listFormTyp;



        /// <summary>
        /// Wraps the same List instance the tree displays; the edit boxes and check boxes bind to
        /// its Current row.
        /// </summary>
        private BindingSource bindingSource;


        /// <summary>
        /// Handlers added through ChangeSelectItemEvent are kept in this delegate.
        /// </summary>
        private JidelnicekEditListSelectedChangedEventHandler changeSelectItem;

        public event JidelnicekEditListSelectedChangedEventHandler ChangeSelectItemEvent
        {
            add { changeSelectItem += value; }
            remove { changeSelectItem -= value; }
        }

        private enum ZdrojBtn
        {
            pridatDruh = 1,
            pridatDruhVsechnyTypy = 2
        }

        public KategorieDruhyTypyJidel()
        {
            // The designer controls must exist before Localize, SetGridProperties and
            // setBindingSource touch them. Handlers are attached after that, so filling the
            // controls during setup raises none of them.
            InitializeComponent();
            Localize();
            SetGridProperties();
            setBindingSource();
            // The add buttons only open list dialogs; the rows themselves are added by the
            // dialogs' transfer handlers.
            btnDruhVsechnyTypy.Click += new EventHandler(pridatDruhVsechnyTypy_ItemClick);
            btnDruhJidla.Click += new System.EventHandler(pridatDruh_ItemClick);
            btnTypJidla.Click += new System.EventHandler(pridatTyp_ItemClick);
            btnOdebrat.Click += new System.EventHandler(odebrat_ItemClick);
            // Focus changes drive all editing state: level, the selected rows, which boxes are
            // enabled and which controls are visible.
            treeList1.FocusedNodeChanged += new FocusedNodeChangedEventHandler(treeList1_FocusedNodeChanged);
            comboVychoziTyp.SelectedIndexChanged += new System.EventHandler(vychoziTyp_SelectedTextChanged);
            // Enter fills in a missing VAT rate before a price is typed; each Leave writes its box
            // back into the focused row.
            txtCena.Enter += new System.EventHandler(txtCena_Enter);
            txtCena.Leave += new System.EventHandler(txtCena_Leave);
            txtSazba.Leave += new System.EventHandler(txtSazba_Leave);
            txtPrispevekKc.Leave += new System.EventHandler(txtPrispevekKc_Leave);
            txtPrispevekPr.Leave += new System.EventHandler(txtPrispevekPr_Leave);
            btnSmazat.Click += new System.EventHandler(btnSmazat_Click);
            btnPrehledCen.Click += new System.EventHandler(btnPrehledCen_Click);
            btnPrevzitCenu.Click += new System.EventHandler(btnPrevzitCenu_Click);
            // Both check boxes react to Click rather than CheckedChanged (a value set from the row
            // runs no handler); the click has already changed Checked when their handlers run.
            checkBoxVychoziTyp.Click+=new EventHandler(checkBoxVychoziTyp_CheckedChanged);
            checkBoxPovolenoObj.Click+=new EventHandler(checkBoxPovolenoObj_CheckedChanged);
        }

        #region Custom Properties and Methods

        /// <summary>
        /// Write-only. It shows the price source and sets the price boxes to match. A value outside
        /// the three cases changes no control but is still stored.
        /// </summary>
        public EZpusobVypoctuCeny LblZdrojCenyValue
        {
            set
            {
                switch (value)
                {
                    case EZpusobVypoctuCeny.Zjidelnicku:
                        {
                            lblZdrojCenyValue.Text =
                                ResourceManager.ObjectRM.GetString("Catering_EZpusobVypoctuCeny_Zjidelnicku");
                            // The menu supplies the price here, so both price boxes are emptied
                            // and locked.
                            this.enabledCena(false);
                            txtCena.Text = "";
                            txtSazba.Text = "";
                            break;
                        }
                    case EZpusobVypoctuCeny.ZDruhuJidlaKategorie:
                        {
                            lblZdrojCenyValue.Text =
                                ResourceManager.ObjectRM.GetString("Catering_EZpusobVypoctuCeny_ZDruhuJidlaKategorie");
                            this.enabledCena(true);
                            // The boxes are enabled first and then re-evaluated, so a row with
                            // structured price parts disables them again;
                            // cenaPrispevekStrukturovane only ever disables.
                            radioButtonChanged();
                            break;
                        }
                    case EZpusobVypoctuCeny.ZTypuJidlaKategorie:
                        {
                            lblZdrojCenyValue.Text =
                                ResourceManager.ObjectRM.GetString("Catering_EZpusobVypoctuCeny_ZTypuJidlaKategorie");
                            this.enabledCena(true);
                            radioButtonChanged();
                            break;
                        }

                }
                // Stored after the switch; radioButtonChanged does not read zdrojCeny, so the
                // order does not change its outcome.
                zdrojCeny = value;
            }
        }

        /// <summary>
        /// Write-only counterpart for the contribution source. ZPrispevatelu disables and clears
        /// the boxes; ZKategorie enables them and then re-evaluates them the same way.
        /// </summary>
        public EZdrojPrispevku LblZdrojPrispevkuValue
        {
            set
            {
                switch (value)
                {
                    case EZdrojPrispevku.ZPrispevatelu:
                        {
                            lblZdrojPrispevkuValue.Text =
                                ResourceManager.ObjectRM.GetString("Catering_EZdrojPrispevku_ZPrispevatelu");
                            this.enabledPrispevek(false);
                            txtPrispevekKc.Text = "";
                            txtPrispevekPr.Text = "";
                            break;
                        }
                    case EZdrojPrispevku.ZKategorie:
                        {
                            lblZdrojPrispevkuValue.Text =
                                ResourceManager.ObjectRM.GetString("Catering_EZdrojPrispevku_ZKategorie");
                            this.enabledPrispevek(true);
                            radioButtonChanged();
                            break;
                        }
                }
                zdrojPrispevku = value;
            }
        }

        /// <summary>
        /// Shown through decimal.ToString in the current culture; btnPrehledCen_Click later passes
        /// this label text to the overview dialog.
        /// </summary>
        public decimal LblZaokrouhlitValue
        {
            set
            {
                lblZaokrouhlitValue.Text = value.ToString();
            }
        }
        /// <summary>
        /// Default VAT rate, used by txtCena_Enter and passed to the structured price dialog.
        /// </summary>
        public decimal SazbaDPH
        {
            get
            {
                return sazbaDPH;
            }
            set
            {
                sazbaDPH = value;
            }
        }

        /// <summary>
        /// Merges the price and contribution of a kind row edited elsewhere into this control.
        /// this.selectedParent must already be set, otherwise the first comparison throws.
        /// </summary>
        public void setSelectedDruhJidlaKategorie(BRILAVIO.BriroVio.Client.Catering.Support.DruhTypJidlaKategorieSupport selectedParent)
        {
            // For the focused kind, its boxes are updated and their enabled state is recomputed;
            // any other kind only has its row's price and contribution replaced.
            if (this.selectedParent.IdRecord == selectedParent.IdRecord)
            {
                this.selectedParent.Cena = selectedParent.Cena;
                this.selectedParent.Prispevek = selectedParent.Prispevek;
                this.selectedParent.PrispevekProDoplnkyZvlast = selectedParent.PrispevekProDoplnkyZvlast;
                
                // With menu prices the boxes stay empty, as the focus handler leaves them.
                if (this.zdrojCeny != EZpusobVypoctuCeny.Zjidelnicku)
                {
                    this.txtCena.Text = selectedParent.Cena.PlnaCena.ToString();
                    this.txtSazba.Text = selectedParent.Cena.SazbaDPH.ToString();
                    this.txtPrispevekKc.Text = selectedParent.Prispevek.PrispCelkemCastka.ToString();
                    this.txtPrispevekPr.Text = selectedParent.Prispevek.PrispCelkemProc.ToString();
                }
                // The boxes are re-enabled at level 0 before cenaPrispevekStrukturovane, which
                // disables them again when structured parts are non-zero.
                if (this.level == 0)
                {

                    if (this.zdrojCeny != EZpusobVypoctuCeny.Zjidelnicku)
                    {
                        this.enabledCena(true);
                    }

                    if (this.zdrojPrispevku == EZdrojPrispevku.ZKategorie)
                    {
                        this.enabledPrispevek(true);
                    }
                }
                this.cenaPrispevekStrukturovane(selectedParent.Cena, selectedParent.Prispevek);
            }
            else
            {
                BRILAVIO.BriroVio.Client.Catering.Support.DruhTypJidlaKategorieSupport druhTypJidlaKategorie=null;
                // Rows are matched by IdRecord. If no row matches, nothing changes.
                foreach (DruhTypJidlaKategorieSupport druhTypJidlaKategorieList in bindingSource.List)
                {
                    if (selectedParent.IdRecord == druhTypJidlaKategorieList.IdRecord)
                    {
                        druhTypJidlaKategorie = druhTypJidlaKategorieList;
                        druhTypJidlaKategorie.Cena = selectedParent.Cena;
                        druhTypJidlaKategorie.Prispevek = selectedParent.Prispevek;
                    }
                }
            }
            // Repaints so the new values appear in the tree's price columns.
            this.treeList1.Refresh();
        }

        /// <summary>
        /// Returns every type row, meaning every row that has a parent, including rows GetValue has
        /// added with ISDelete set.
        /// </summary>
        public List<DruhTypJidlaKategorieSupport> vratVsechnyTypJidlaKategorie()
        {
            List<DruhTypJidlaKategorieSupport> druhTypJidlaKategorie = new List<DruhTypJidlaKategorieSupport>();
            foreach (DruhTypJidlaKategorieSupport driuhTypJidlaKategorieList in bindingSource.List)
            {
                if (driuhTypJidlaKategorieList.IdParent != Guid.Empty)
                {
                    druhTypJidlaKategorie.Add(driuhTypJidlaKategorieList);
                }
            }
            return druhTypJidlaKategorie;
        }

        /// <summary>
        /// Captions come from the resource manager. The three value labels start empty and are
        /// filled by the properties above.
        /// </summary>
        private void Localize()
        {

            lblZdrojCeny.Text = ResourceManager.ObjectRM.GetString("Catering_KategorieZakladniUdaje_ZdrojCeny");
            lblZdrojCenyValue.Text = "";
            lblZdrojPrispevku.Text = ResourceManager.ObjectRM.GetString("Catering_KategorieZakladniUdaje_ZdrojPrispevku");
            lblZdrojPrispevkuValue.Text = "";
            lblZaokrouhlit.Text = ResourceManager.ObjectRM.GetString("Catering_KategorieZakladniUdaje_Zaokrouhlit");
            lblZaokrouhlitValue.Text = "";

            lblCena.Text = ResourceManager.ObjectRM.GetString("Catering_KategorieDruhyTypyJidel_Cena");
            lblSazba.Text = ResourceManager.ObjectRM.GetString("Catering_KategorieDruhyTypyJidel_Sazba");
            lblPrispevekKc.Text = ResourceManager.ObjectRM.GetString("Catering_KategorieDruhyTypyJidel_PrispevekKc");
            lblPrispevekPr.Text = ResourceManager.ObjectRM.GetString("Catering_KategorieDruhyTypyJidel_PrispevekProcenta");
            lblVychoziTyp.Text = ResourceManager.ObjectRM.GetString("Catering_KategorieDruhyTypyJidel_VychoziTyp");

            btnSmazat.Text = ResourceManager.ObjectRM.GetString("Catering_KategorieDruhyTypyJidel_Smazat");
            btnStrukturovane.Text = ResourceManager.ObjectRM.GetString("Catering_KategorieDruhyTypyJidel_Strukturovane");

            btnDruhVsechnyTypy.Text = ResourceManager.ObjectRM.GetString("Catering_KategorieDruhyTypyJidel_PridatDruhJidlaTypy");
            btnDruhJidla.Text = ResourceManager.ObjectRM.GetString("Catering_KategorieDruhyTypyJidel_PridatDruh");
            btnTypJidla.Text = ResourceManager.ObjectRM.GetString("Catering_KategorieDruhyTypyJidel_PridatTyp");
            btnOdebrat.Text = ResourceManager.ObjectRM.GetString("Catering_KategorieDruhyTypyJidel_Odebrat");
            btnPrehledCen.Text = ResourceManager.ObjectRM.GetString("Catering_KategorieDruhyTypyJidel_Prehled");
            btnPrevzitCenu.Text = ResourceManager.ObjectRM.GetString("Catering_KategorieDruhyTypyJidel_PrevzitCenu");

            checkBoxVychoziTyp.Text = ResourceManager.ObjectRM.GetString("Catering_KategorieDruhyTypyJidel_VychoziTyp");
            checkBoxPovolenoObj.Text = ResourceManager.ObjectRM.GetString("Catering_KategorieDruhyTypyJidel_checkBoxPovolenoObj");

            colDruhTypJidla.Caption = ResourceManager.ObjectRM.GetString("Catering_KategorieDruhyTypyJidel_DruhyTypyJidel");
            colCena.Caption = ResourceManager.ObjectRM.GetString("Catering_KategorieDruhyTypyJidel_Cena");
            colSazba.Caption = ResourceManager.ObjectRM.GetString("Catering_KategorieDruhyTypyJidel_Sazba");
            colPrispevek.Caption = ResourceManager.ObjectRM.GetString("Catering_KategorieDruhyTypyJidel_PrispevekKc");
            colPrispevekProc.Caption = ResourceManager.ObjectRM.GetString("Catering_KategorieDruhyTypyJidel_PrispevekProcenta");
            colVychoziTyp.Caption = ResourceManager.ObjectRM.GetString("Catering_KategorieDruhyTypyJidel_VychoziTyp");
            colObjNaVydeji.Caption = ResourceManager.ObjectRM.GetString("Catering_KategorieDruhyTypyJidel_ObjNaVydeji");
        }

        /// <summary>
        /// Replaces the designer's field names with the DruhTypJidlaKategorieSupport properties the
        /// columns show. Column 0 must stay Nazev, because the focus handler reads GetValue(0) to
        /// find rows by name.
        /// </summary>
        private void SetGridProperties()
        {

            colDruhTypJidla.FieldName = "Nazev"; 
            colCena.FieldName = "PlnaCena";
            colSazba.FieldName = "SazbaDPH";
            colPrispevek.FieldName = "Prispevky";
            colPrispevekProc.FieldName = "PrispevkyProc";
            colVychoziTyp.FieldName = "CheckBoxVychozi";
            colObjNaVydeji.FieldName = "ObjNaVydeji";
        }

        private void gridLoadData() 
        {
        }

        /// <summary>
        /// Builds a new kind list dialog on every read, limited to meal kinds not yet in the tree,
        /// and hooks its transfer event.
        /// </summary>
        private frmList ListForm
        {
            get
            {
                // Starts with one fixed entry so the NOT IN list is never empty. With kinds A and
                // B in the tree, it becomes that entry followed by , 'idA', 'idB'.
                string nacist = "'00000000-0000-0000-0000-000000000000'";
                if (bindingSource != null)
                {
                    if (bindingSource.List.Count > 0)
                    {

                        foreach (DruhTypJidlaKategorieSupport druhTypJidlaKategorie in bindingSource.List)
                        {
                            if (druhTypJidlaKategorie.IdParent == Guid.Empty)
                            {
                                // Only kind rows contribute, so each meal kind can be added to the
                                // category once.
                                nacist += ", '" + druhTypJidlaKategorie.DruhJidla.IdRecord + "'";
                            }
                        }
                    }
                }
                string whereClause = string.Format("BASE.ID_DruhJidla NOT IN({0})", nacist);
                // The filter text is handed to frmList for the DruhJidla agenda, in edit-by-cell
                // mode.
                listForm = new frmList(ModuleRegister.ObjectRegister.GetAgenda(KodAgenda.DruhJidla), ListFormShowState.EditByClickOnCell,whereClause);

                listForm.OnRecordTransfer += new RecordTransferEventHandler(ListForm_OnRecordTransfer);
                return listForm;
            }
        }

        /// <summary>
        /// Same as ListForm but for meal types: limited to selectedParent's kind and excluding
        /// types already under it. It needs selectedParent, which pridatTyp_ItemClick checks before
        /// reading this.
        /// </summary>
        private frmList ListFormTyp
        {
            get
            {
                string nacist = "'00000000-0000-0000-0000-000000000000'";
                if (bindingSource != null)
                {
                    if (bindingSource.List.Count > 0)
                    {

                        foreach (DruhTypJidlaKategorieSupport druhTypJidlaKategorie in bindingSource.List)
                        {
                            if (druhTypJidlaKategorie.IdParent == selectedParent.IdRecord)
                            {
                                nacist += ", '" + druhTypJidlaKategorie.TypJidla.IdRecord + "'";
                            }
                        }
                    }
                }
                string whereClause = string.Format("BASE.ID_DruhJidla='{0}' AND BASE.ID_TypJidla NOT IN({1})",selectedParent.DruhJidla.IdRecord.ToString(), nacist);
                listFormTyp = new frmList(ModuleRegister.ObjectRegister.GetAgenda(KodAgenda.Strava_TypyJidel), ListFormShowState.EditByClickOnCell, whereClause);
                listFormTyp.OnRecordTransfer += new RecordTransferEventHandler(ListFormTyp_OnRecordTransfer);
                return listFormTyp;
            }
        }

        /// <summary>
        /// Builds a new type row under parent, with a fresh id and zero price and contribution. The
        /// name format Kod - Popis (Kod P1 with Popis Soup gives "P1 - Soup") must match
        /// SetValue's, because rows are found again by name.
        /// </summary>
        private DruhTypJidlaKategorieSupport vratTypJidlaKategorie(TypJidla typJidla, Guid parent)
        {
            DruhTypJidlaKategorieSupport druhTypJidlaKategorie = new DruhTypJidlaKategorieSupport(Guid.NewGuid());
            druhTypJidlaKategorie.IdParent = parent;
            druhTypJidlaKategorie.Nazev = typJidla.Kod + " - " + typJidla.Popis;
            druhTypJidlaKategorie.TypJidla = typJidla;
            druhTypJidlaKategorie.Cena = new CenaStrukturovana(Guid.NewGuid());

            //strukturovana cena
            druhTypJidlaKategorie.Cena.PlnaCena = 0;
            druhTypJidlaKategorie.Cena.SazbaDPH = 0;
            //Strukturovany prispevek
            druhTypJidlaKategorie.Prispevek = new PrispevekStrukturovany(Guid.NewGuid());
            druhTypJidlaKategorie.Prispevek.PrispCelkemCastka = 0;
            druhTypJidlaKategorie.Prispevek.PrispCelkemProc = 0;
            druhTypJidlaKategorie.ObjNaVydeji = false;
            return druhTypJidlaKategorie;
        }

        /// <summary>
        /// Re-checks the structured state of the focused row: the kind at level 0, the type at
        /// level 1. After a source change this disables the boxes again for rows that have
        /// structured parts.
        /// </summary>
        private void radioButtonChanged()
        {
            if (this.level == 0)
            {
                if (this.selectedParent != null)
                {
                    this.cenaPrispevekStrukturovane(selectedParent.Cena,
                        selectedParent.Prispevek);
                }
            }
            else if (this.level == 1)
            {
                if (this.selectedTree != null)
                {
                    this.cenaPrispevekStrukturovane(selectedTree.Cena,
                        selectedTree.Prispevek);
                }
            }
        }

        private void enabledCena(bool cena)
        {
            txtCena.Enabled = cena;
            txtSazba.Enabled = cena;
        }

        private void enabledPrispevek(bool prispevek)
        {
            txtPrispevekKc.Enabled = prispevek;
            txtPrispevekPr.Enabled = prispevek;
        }

        /// <summary>
        /// Decides whether a row uses structured parts. Any non-zero VAT, base, food or overhead
        /// amount marks the price structured and disables the price boxes; a non-zero FKSP amount
        /// or percent does the same for the contribution. A null object counts as all zero, and
        /// callers must enable the boxes first.
        /// </summary>
        private void cenaPrispevekStrukturovane(BRILAVIO.BriroVio.Client.Catering.CenaStrukturovana cena,
            BRILAVIO.BriroVio.Client.Catering.PrispevekStrukturovany prispevek)
        {
            Decimal cena_castkaDPH = cena != null ? cena.CastkaDPH : 0;
            Decimal cena_zakladDPH = cena != null ? cena.ZakladDPH : 0;
            Decimal cena_castkaPotraviny = cena != null ? cena.CastkaPotraviny : 0;
            Decimal cena_castkaRezie1 = cena != null ? cena.CastkaRezie1 : 0;
            Decimal cena_castkaRezie2 = cena != null ? cena.CastkaRezie2 : 0;
            bool cena_stuc = false;
            Decimal prispevek_prispFKSPCastka = prispevek != null ? prispevek.PrispFKSPCastka : 0;
            Decimal prispevek_prispFKSPProc = prispevek != null ? prispevek.PrispFKSPProc : 0;
            bool prispevek_stuc = false;
            // Example: CastkaPotraviny 30 with every other part 0 gives cena_stuc true, so txtCena
            // and txtSazba are disabled while the contribution boxes keep their state.
            if (cena_castkaDPH != 0
                || cena_zakladDPH != 0
                || cena_castkaPotraviny != 0
                || cena_castkaRezie1 != 0
                || cena_castkaRezie2 != 0)
            {
                cena_stuc = true;
                this.enabledCena(false);
            }

            if (prispevek_prispFKSPCastka != 0
                || prispevek_prispFKSPProc != 0)
            {
                prispevek_stuc = true;
                this.enabledPrispevek(false);
            }
            // The button colour flags structured data: green when any part is set, black when none
            // is, and WhiteSmoke whenever the button is disabled, whatever the data.
            if (this.btnStrukturovane.Enabled)
            {
                if (cena_stuc || prispevek_stuc)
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
        #endregion

        #region Override Methods

        /// <summary>
        /// The setter takes a List&lt;DruhJidlaKategorie&gt;, or null to empty the tree; any other
        /// type throws InvalidCastException in the cast. The getter rebuilds that list from the
        /// rows.
        /// </summary>
        public override object EditValue
        {
            get
            {
                return this.GetValue();
            }
            set
            {
                if (value != null)
                {
                    this.SetValue((List<DruhJidlaKategorie>)value);
                    this.gridLoadData();
                }
                else
                {
                    this.SetValue(null);
                }

            }
        }

        /// <summary>
        /// Builds the outgoing list in three steps. Kinds missing from the rows are returned
        /// flagged ISDelete. Types missing from the rows are added back to the rows flagged
        /// ISDelete. Then every kind row becomes a new DruhJidlaKategorie with its type rows
        /// attached.
        /// </summary>
        private List <DruhJidlaKategorie> GetValue()
        {
            List<DruhJidlaKategorie> seznamDruhJidlaKategorie = new List<DruhJidlaKategorie>();
            //odstraneni elementu          

            bool remove;
            // A kind counts as removed when no row has its IdRecord; the loaded object itself is
            // flagged and returned.
            if (listDruhJidlaKategorie != null)
            {
                foreach (DruhJidlaKategorie druhJidlaKategorieList in listDruhJidlaKategorie)
                {
                    remove = true;
                    foreach (DruhTypJidlaKategorieSupport driuhTypJidlaKategorieList in bindingSource.List)
                    {
                        if (druhJidlaKategorieList.IdRecord == driuhTypJidlaKategorieList.IdRecord)
                        {
                            remove = false;
                        }
                    }
                    if (remove)
                    {
                        druhJidlaKategorieList.ISDelete = true;
                        seznamDruhJidlaKategorie.Add(druhJidlaKategorieList);
                    }
                }
            }
            // Removed types are not returned directly; they are added back to the binding list as
            // deleted rows under their kind, for the last step to attach. Each such row carries
            // the type's IdRecord, so a later call finds it and adds no duplicate.
            if (listDruhJidlaKategorie != null)
            {
                foreach (DruhJidlaKategorie druhJidlaKategorieList in listDruhJidlaKategorie)
                {
                    if (druhJidlaKategorieList.ColTypJidlaKategorie != null)
                    {
                        foreach (TypJidlaKategorie typJidlaKategorieList in druhJidlaKategorieList.ColTypJidlaKategorie)
                        {
                            remove = true;
                            foreach (DruhTypJidlaKategorieSupport driuhTypJidlaKategorieList in bindingSource.List)
                            {
                                if (typJidlaKategorieList.IdRecord == driuhTypJidlaKategorieList.IdRecord)
                                {
                                    remove = false;
                                }
                            }
                            if (remove)
                            {
                                DruhTypJidlaKategorieSupport drujhTypJidlaKategorie = new DruhTypJidlaKategorieSupport(typJidlaKategorieList.IdRecord);
                                drujhTypJidlaKategorie.IdParent = druhJidlaKategorieList.IdRecord;
                                drujhTypJidlaKategorie.ISDelete = true;
                                bindingSource.Add(drujhTypJidlaKategorie);
                            }
                        }
                    }
                }
            }

            // Each kind row, identified by IdParent equal to Guid.Empty, yields a new object
            // carrying the row's values, including its ISDelete flag.
            List<DruhJidlaKategorie> druhJidlaKategorieListSingle = new List<DruhJidlaKategorie>();
            foreach (DruhTypJidlaKategorieSupport druhJidlaKategorieList in bindingSource.List)
            {
                if (druhJidlaKategorieList.IdParent == Guid.Empty)
                {
                    DruhJidlaKategorie druhJidlaKategorie = new DruhJidlaKategorie(druhJidlaKategorieList.IdRecord);
                    druhJidlaKategorie.DruhJidla = druhJidlaKategorieList.DruhJidla;
                    druhJidlaKategorie.VychoziTyp = druhJidlaKategorieList.VychoziTyp;
                    druhJidlaKategorie.Cena = druhJidlaKategorieList.Cena;
                    druhJidlaKategorie.Prispevek = druhJidlaKategorieList.Prispevek;
                    druhJidlaKategorie.PrispevekProDoplnkyZvlast = druhJidlaKategorieList.PrispevekProDoplnkyZvlast;
                    druhJidlaKategorie.ISDelete = druhJidlaKategorieList.ISDelete;
                    druhJidlaKategorieListSingle.Add(druhJidlaKategorie);
                }
            }

            // Type rows flagged deleted are attached too, keeping their ISDelete flag so the
            // receiver can tell them apart.
            foreach (DruhJidlaKategorie druhJidlaKategorieList in druhJidlaKategorieListSingle)
            {
                List<TypJidlaKategorie> typJidlaKategorieList = new List<TypJidlaKategorie>();
                foreach (DruhTypJidlaKategorieSupport driuhTypJidlaKategorieList in bindingSource.List)
                {
                    if (driuhTypJidlaKategorieList.IdParent == druhJidlaKategorieList.IdRecord)
                    {
                        TypJidlaKategorie typJidlaKategorie = new TypJidlaKategorie(driuhTypJidlaKategorieList.IdRecord);

                        typJidlaKategorie.TypJidla = driuhTypJidlaKategorieList.TypJidla;

                        typJidlaKategorie.Cena = driuhTypJidlaKategorieList.Cena;
                        typJidlaKategorie.Prispevek = driuhTypJidlaKategorieList.Prispevek;

                        typJidlaKategorie.PrispevekJeNaCeleMenu = driuhTypJidlaKategorieList.PrispevekJeNaCeleMenu;
                        typJidlaKategorie.ObjNaVydeji = driuhTypJidlaKategorieList.ObjNaVydeji;
                        typJidlaKategorie.ISDelete = driuhTypJidlaKategorieList.ISDelete;

                        typJidlaKategorieList.Add(typJidlaKategorie);
                    }
                }
                // The collection is replaced only when the kind has at least one type row;
                // otherwise it stays as the new object was constructed.
                if (typJidlaKategorieList.Count > 0) {
                    druhJidlaKategorieList.ColTypJidlaKategorie = typJidlaKategorieList;
                }
                
                seznamDruhJidlaKategorie.Add(druhJidlaKategorieList);
            }
            return seznamDruhJidlaKategorie;
        }


        /// <summary>
        /// Rebuilds the rows from value. Each kind not flagged ISDelete becomes a root row,
        /// followed by its types that are not flagged, so every type row sits after its kind in the
        /// list. A null value just empties the rows.
        /// </summary>
        private void SetValue(List<DruhJidlaKategorie> value)
        {
            listDruhJidlaKategorie = value;
            if (bindingSource != null)
            {
                bindingSource.Clear();
            }
            if (this.listDruhJidlaKategorie != null)
            {
                // i only records whether the first kind has been seen, so selectedParent becomes
                // the first loaded kind that is not deleted.
                int i = 0;
                foreach (DruhJidlaKategorie druhJidlaKategorieList in listDruhJidlaKategorie)
                {
                    if (!druhJidlaKategorieList.ISDelete)
                    {
                        DruhTypJidlaKategorieSupport druhTYpJidlaKategorie = new DruhTypJidlaKategorieSupport();
                        druhTYpJidlaKategorie.IdRecord = druhJidlaKategorieList.IdRecord;
                        druhTYpJidlaKategorie.IdParent = Guid.Empty;
                        druhTYpJidlaKategorie.Nazev = druhJidlaKategorieList.DruhJidla.Nazev;
                        // A loaded price keeps its stored IsUse (a price never entered is stored
                        // unused); a missing one gets a zero placeholder with IsUse false, so the
                        // focus handler shows empty boxes instead of zeros.
                        if (druhJidlaKategorieList.Cena != null)
                        {
                            druhTYpJidlaKategorie.Cena = druhJidlaKategorieList.Cena;
                        }
                        else
                        {
                            CenaStrukturovana cS = new CenaStrukturovana(Guid.NewGuid());
                            cS.PlnaCena = 0;
                            cS.SazbaDPH = 0;
                            druhTYpJidlaKategorie.Cena = cS;
                            druhTYpJidlaKategorie.Cena.IsUse = false;
                            cS = null;
                        }
                        // Same rule for the contribution: a missing one becomes zero with IsUse
                        // false.
                        if (druhJidlaKategorieList.Prispevek != null)
                        {
                            druhTYpJidlaKategorie.Prispevek = druhJidlaKategorieList.Prispevek;
                        }
                        else
                        {
                            PrispevekStrukturovany pS = new PrispevekStrukturovany(Guid.NewGuid());
                            pS.PrispCelkemCastka = 0;
                            pS.PrispCelkemProc = 0;
                            druhTYpJidlaKategorie.Prispevek = pS;
                            druhTYpJidlaKategorie.Prispevek.IsUse = false;
                            pS = null;
                        }
                        druhTYpJidlaKategorie.VychoziTyp = druhJidlaKategorieList.VychoziTyp;
                        // Kind rows never carry ObjNaVydeji; that flag is kept per type.
                        druhTYpJidlaKategorie.ObjNaVydeji = false;
                        druhTYpJidlaKategorie.PrispevekProDoplnkyZvlast = druhJidlaKategorieList.PrispevekProDoplnkyZvlast;
                        druhTYpJidlaKategorie.DruhJidla = druhJidlaKategorieList.DruhJidla;
                        if (i == 0)
                        {
                            this.selectedParent = druhTYpJidlaKategorie;
                            i = i + 1;
                        }
                        // Added through the BindingSource property, which creates the source if it
                        // does not exist yet.
                        BindingSource.Add(druhTYpJidlaKategorie);
                        if (druhJidlaKategorieList.ColTypJidlaKategorie != null)
                        {
                            foreach (TypJidlaKategorie typJidlaKategorieList in druhJidlaKategorieList.ColTypJidlaKategorie)
                            {
                                if (!typJidlaKategorieList.ISDelete)
                                {
                                    BRILAVIO.BriroVio.Client.Catering.Support.DruhTypJidlaKategorieSupport typJidlaKategorie = new DruhTypJidlaKategorieSupport();
                                    typJidlaKategorie.IdRecord = typJidlaKategorieList.IdRecord;
                                    typJidlaKategorie.IdParent = druhJidlaKategorieList.IdRecord;
                                    // Same Kod - Popis name as vratTypJidlaKategorie; the focus
                                    // handler and the default-type combo find rows by this text.
                                    typJidlaKategorie.Nazev = typJidlaKategorieList.TypJidla.Kod + " - " + typJidlaKategorieList.TypJidla.Popis;
                                    if (typJidlaKategorieList.Cena != null)
                                    {
                                        typJidlaKategorie.Cena = typJidlaKategorieList.Cena;
                                    }
                                    else
                                    {
                                        CenaStrukturovana cS = new CenaStrukturovana(Guid.NewGuid());
                                        cS.PlnaCena = 0;
                                        cS.SazbaDPH = 0;
                                        typJidlaKategorie.Cena = cS;
                                        typJidlaKategorie.Cena.IsUse = false;
                                        cS = null;
                                    }
                                    if (typJidlaKategorieList.Prispevek != null)
                                    {
                                        typJidlaKategorie.Prispevek = typJidlaKategorieList.Prispevek;
                                    }
                                    else
                                    {
                                        PrispevekStrukturovany pS = new PrispevekStrukturovany(Guid.NewGuid());
                                        pS.PrispCelkemCastka = 0;
                                        pS.PrispCelkemProc = 0;
                                        typJidlaKategorie.Prispevek = pS;
                                        typJidlaKategorie.Prispevek.IsUse = false;
                                        pS = null;
                                    }
                                    // The default type is stored on the kind only; a type row
                                    // shows it through CheckBoxVychozi, set just below when its
                                    // TypJidla equals the kind's VychoziTyp.
                                    typJidlaKategorie.VychoziTyp = null;
                                    typJidlaKategorie.ObjNaVydeji = typJidlaKategorieList.ObjNaVydeji;
                                    typJidlaKategorie.PrispevekProDoplnkyZvlast = false;
                                    typJidlaKategorie.TypJidla = typJidlaKategorieList.TypJidla;
                                    typJidlaKategorie.PrispevekJeNaCeleMenu = typJidlaKategorieList.PrispevekJeNaCeleMenu;
                                    if (typJidlaKategorieList.TypJidla == (druhJidlaKategorieList.VychoziTyp))
                                    {
                                        typJidlaKategorie.CheckBoxVychozi = true;                                       
                                    }                                    
                                    BindingSource.Add(typJidlaKategorie);
                                }
                            }
                        }
                    }
                }
            }
            // The tree shows the same List instance, and adding to a plain List raises no change
            // notification, so the tree is told to reload.
            treeList1.RefreshDataSource();
        }


        public override BRILAVIO.BriroVio.Client.BaseObjects.FormLayoutDefinition GetLayout()
        {
            // This control saves and restores no layout.
            return null;
        }
        public override void SetLayout(BRILAVIO.BriroVio.Client.BaseObjects.FormLayoutDefinition layoutDefinition)
        {
        }

        /// <summary>
        /// Only stores the flag; nothing else in this class reads it.
        /// </summary>
        public override bool EditAble
        {
            get
            {
                return this.editable;
            }
            set
            {
                this.editable = value;
            }
        }

        #endregion

        #region General Methodss

        /// <summary>
        /// Assumes the control sits exactly three parents below a KategorieTabControl; any other
        /// nesting throws in the cast or on a null parent.
        /// </summary>
        private KategorieTabControl GetKategorieTabControl()
        {
            KategorieTabControl parent = (KategorieTabControl)(this.Parent.Parent.Parent);
            return parent;
        }

        /// <summary>
        /// Asks the tab control to refresh after rows were added, removed or edited.
        /// </summary>
        private void RefreshData()
        {
            GetKategorieTabControl().RefreshData();
        }

        /// <summary>
        /// Creates the source lazily, in case SetValue or a transfer handler runs before
        /// setBindingSource.
        /// </summary>
        private BindingSource BindingSource
        {
            get
            {
                if (bindingSource == null)
                {
                    this.setBindingSource();
                }
                return bindingSource;
            }
        }

        #endregion

        #region Binding source properties and methods for helper grid TyPJidel

        /// <summary>
        /// Gives the BindingSource and the tree one and the same List, so a row added through the
        /// source also appears in the tree after a reload. The tree nests rows by IdRecord and
        /// IdParent.
        /// </summary>
        private void setBindingSource()
        {
            bindingSource = new BindingSource();
            bindingSource.AllowNew = true;
            // Each time the current row changes, its ChangedData event is hooked; see
            // bindingSource_PositionChanged.
            bindingSource.PositionChanged += new EventHandler(bindingSource_PositionChanged);

            List<DruhTypJidlaKategorieSupport> druhTypKategorie = new List<DruhTypJidlaKategorieSupport>();
            bindingSource.DataSource = druhTypKategorie;
            treeList1.DataSource = druhTypKategorie;
            treeList1.KeyFieldName = "IdRecord";
            treeList1.ParentFieldName = "IdParent";

            // The six editors bind to properties of the current row; only the price binding has
            // formatting turned off.
            txtCena.DataBindings.Add(new Binding("EditValue", bindingSource, "PlnaCena", false));
            txtSazba.DataBindings.Add(new Binding("EditValue", bindingSource, "SazbaDPH", true));
            txtPrispevekKc.DataBindings.Add(new Binding("EditValue", bindingSource, "Prispevky", true));
            txtPrispevekPr.DataBindings.Add(new Binding("EditValue", bindingSource, "PrispevkyProc", true));
            checkBoxVychoziTyp.DataBindings.Add(new Binding("EditValue", bindingSource,"CheckBoxVychozi", true));
            checkBoxPovolenoObj.DataBindings.Add(new Binding("EditValue", bindingSource, "ObjNaVydeji", true));
        }

        /// <summary>
        /// Treats an empty box as zero. Any other text goes through Convert.ToDecimal with the
        /// current culture, which throws FormatException if the text is not a number. Example: ""
        /// gives 0, "12" gives 12.
        /// </summary>
        private decimal textNullValue(string value)
        {
            if (value == "")
            {
                return 0;
            }
            return Convert.ToDecimal(value);
        }


        private void bindingSource_PositionChanged(object sender, EventArgs e)
        {
            // When the list is empty there is no current row to hook.
            if (bindingSource.Current == null) return;
            DruhTypJidlaKategorieSupport druhTypJidlaKategorie = (DruhTypJidlaKategorieSupport)bindingSource.Current;
            // Unhooking before hooking keeps a single handler on a row that is focused many times.
            druhTypJidlaKategorie.ChangedData -= new BaseObjectPropertyChangeEvent(identifikator_ChangedData);
            druhTypJidlaKategorie.ChangedData += new BaseObjectPropertyChangeEvent(identifikator_ChangedData);
        }

        /// <summary>
        /// Any property change on a hooked row makes the bound boxes and check boxes re-read their
        /// values from the current row.
        /// </summary>
        private void identifikator_ChangedData(BaseObject sender, BaseObjectPropertyChangedEventArgs e)
        {
            this.BindingSource.ResetBindings(false);
        }

        /// <summary>
        /// Runs when the structured dialog closes. On OK, the dialog's price and contribution
        /// replace those of the focused kind or type, with IsUse set so the focus handler shows
        /// them, and the kind is handed to the tab control. The dialog is disposed whatever the
        /// result, since a form shown with ShowDialog is not disposed when it closes.
        /// </summary>
        private void frmPrispevekCena_FormClosed(object sender, System.Windows.Forms.FormClosedEventArgs e)
        {
            if (((frmDialogPrispevekCena)sender).DialogResult == DialogResult.OK)
            {
                // The allowed supplement kinds are passed on only when supplement contributions
                // are kept separately.
                if (((frmDialogPrispevekCena)sender).prispevkyZvlast)
                {
                    GetKategorieTabControl().setPovoleneDruhy(((frmDialogPrispevekCena)sender).povoleneDruhy);
                }

                // This flag belongs to the kind, even when a type was edited.
                selectedParent.PrispevekProDoplnkyZvlast = ((frmDialogPrispevekCena)sender).prispevkyZvlast;

                if (this.level == 0)
                {
                    if (this.zdrojCeny != EZpusobVypoctuCeny.Zjidelnicku)
                    {
                        selectedParent.Cena = ((frmDialogPrispevekCena)sender).cena;
                        
                        if (selectedParent.Cena != null)
                        {
                            selectedParent.Cena.IsUse = true;
                        }
                    }
                    if (EZdrojPrispevku.ZKategorie != this.zdrojPrispevku)
                    {
                        selectedParent.Prispevek = ((frmDialogPrispevekCena)sender).prispevek;
                        
                        if (selectedParent.Prispevek != null)
                        {
                            selectedParent.Prispevek.IsUse = true;
                        }
                    }
                    // Recomputes the enabled boxes and the button colour from the new parts.
                    this.cenaPrispevekStrukturovane(selectedParent.Cena,
                        selectedParent.Prispevek);
                }
                else
                {
                    if (this.zdrojCeny != EZpusobVypoctuCeny.Zjidelnicku)
                    {
                        selectedTree.Cena = ((frmDialogPrispevekCena)sender).cena;
                        if (selectedTree.Cena != null)
                        {
                            selectedTree.Cena.IsUse = true;
                        }
                    }
                    if (EZdrojPrispevku.ZKategorie != this.zdrojPrispevku)
                    {
                        selectedTree.Prispevek = ((frmDialogPrispevekCena)sender).prispevek;
                        if (selectedTree.Prispevek != null)
                        {
                            selectedTree.Prispevek.IsUse = true;
                        }
                    }
                    this.cenaPrispevekStrukturovane(selectedTree.Cena,
                        selectedTree.Prispevek);
                }
                // At both levels the tab control receives the kind row, then the tree reloads.
                GetKategorieTabControl().setSelectedDruhJidlaKategorie(selectedParent,1);
                treeList1.RefreshDataSource();
            }
            ((frmDialogPrispevekCena)sender).Dispose();
        }


        #endregion

        #region Treelist groups buttons events

        /// <summary>
        /// Opens the structured price dialog for the focused kind or type. It needs a focused row
        /// and at least one row not flagged ISDelete.
        /// </summary>
        private void btnStrukturovane_Click(object sender, EventArgs e)
        {
            int count = 0;
            if (this.bindingSource != null)
            {
                foreach (DruhTypJidlaKategorieSupport druhTypJidlaKategorieList in bindingSource.List)
                {
                    if (druhTypJidlaKategorieList.ISDelete == false)
                    {
                        count++;
                    }
                }
            }
            if (selectedParent != null || selectedTree != null)
            {
                if (count > 0)
                {
                    string nazev = "";
                    CenaStrukturovana cena;
                    PrispevekStrukturovany prispevek;
                    // At level 0 the type name passed to the dialog stays empty.
                    if (level == 0)
                    {
                        zadaniPrispevkuCeny = EZadaniPrispevkuCeny.DruhJidlaKategorie;
                        cena = selectedParent.Cena;
                        prispevek = selectedParent.Prispevek;
                    }
                    else
                    {
                        zadaniPrispevkuCeny = EZadaniPrispevkuCeny.TypJidlaKategorie;
                        cena = selectedTree.Cena;
                        prispevek = selectedTree.Prispevek;
                        nazev = selectedTree.Nazev;
                    }

                    // The dialog receives both sources, the row's price and contribution, the
                    // kind's allowed supplements and separate-contribution flag, both names, the
                    // default rate and the category name. Its results come back in
                    // frmPrispevekCena_FormClosed.
                    frmPrispevekCena = new frmDialogPrispevekCena(
                                this.zdrojCeny,
                                this.zdrojPrispevku,
                                zadaniPrispevkuCeny,
                                cena,
                                prispevek,
                                this.GetKategorieTabControl().vratPovoleneDruhy(selectedParent.IdRecord),
                                this.selectedParent.PrispevekProDoplnkyZvlast,
                                this.selectedParent.Nazev,
                                nazev,
                                this.sazbaDPH,
                                this.GetKategorieTabControl().Nazev
                                );

                    frmPrispevekCena.FormClosed += new System.Windows.Forms.FormClosedEventHandler(this.frmPrispevekCena_FormClosed);
                    // Modal; FormClosed fires before ShowDialog returns.
                    frmPrispevekCena.ShowDialog();
                }
            }
        }

        /// <summary>
        /// Opens the kind list in all-types mode. The number of kind rows is compared with the
        /// count from GetDruhyJidel, and when no kind is left to add a message is shown instead.
        /// Example: 4 kinds in the tree with GetDruhyJidel returning 4 shows the message.
        /// </summary>
        void pridatDruhVsechnyTypy_ItemClick(object sender, EventArgs e)
        {
            int countDruh = 0;
            int maxCount = new BRILAVIO.BriroVio.Client.Catering.DruhJidlaClient().GetDruhyJidel();
            if (this.bindingSource != null)
            {
                foreach (DruhTypJidlaKategorieSupport dtt in bindingSource.List)
                {
                    if (dtt.IdParent == Guid.Empty)
                    {
                        countDruh++;
                    }
                }
            }
            if (countDruh < maxCount)
            {
                // Set before the dialog opens, because the transfer handler reads it while the
                // dialog is showing.
                zdrojBtn = ZdrojBtn.pridatDruhVsechnyTypy;
                this.ListForm.ShowDialog(this);
                this.ListForm.Focus();
            }
            else
            {
                XtraMessageBox.Show(ResourceManager.ObjectRM.GetString("Catering_KategorieDruhyTypyJidel_PridatDruhFull"), 
                    ResourceManager.ObjectRM.GetString("Catering_Kategorie_MessageBoxCaption"), 
                    MessageBoxButtons.OK, MessageBoxIcon.Stop, MessageBoxDefaultButton.Button1);
            }
        }

        /// <summary>
        /// Same check as pridatDruhVsechnyTypy_ItemClick, but chosen kinds are added without their
        /// types.
        /// </summary>
        void pridatDruh_ItemClick(object sender, EventArgs e)
        {
            int countDruh = 0;
            int maxCount = new BRILAVIO.BriroVio.Client.Catering.DruhJidlaClient().GetDruhyJidel();
            if (this.bindingSource != null)
            {
                foreach (DruhTypJidlaKategorieSupport dtt in bindingSource.List)
                {
                    if (dtt.IdParent == Guid.Empty)
                    {
                        countDruh++;
                    }
                }
            }
            if (countDruh < maxCount)
            {
                zdrojBtn = ZdrojBtn.pridatDruh;
                this.ListForm.ShowDialog(this);
                this.ListForm.Focus();
            }
            else
            {
                XtraMessageBox.Show(ResourceManager.ObjectRM.GetString("Catering_KategorieDruhyTypyJidel_PridatDruhFull"),
                    ResourceManager.ObjectRM.GetString("Catering_Kategorie_MessageBoxCaption"),
                    MessageBoxButtons.OK, MessageBoxIcon.Stop, MessageBoxDefaultButton.Button1);
            }
        }

        /// <summary>
        /// Opens the type list for the focused kind unless every type GetTypyJidel returns for that
        /// kind is already under it. With no kind selected, nothing happens.
        /// </summary>
        void pridatTyp_ItemClick(object sender, EventArgs e)
        {
            if (selectedParent != null)
            {
                List<TypJidla> typJidlaClient = new BRILAVIO.BriroVio.Client.Catering.DruhJidlaClient().GetTypyJidel(selectedParent.DruhJidla);
                int countTyp = 0;
                int maxCOuntTyp = typJidlaClient.Count;
                foreach (DruhTypJidlaKategorieSupport dtt in bindingSource.List)
                {
                    if (dtt.IdParent == selectedParent.IdRecord)
                    {
                        countTyp++;
                    }
                }

                if (countTyp < maxCOuntTyp)
                {
                    this.ListFormTyp.ShowDialog(this);
                    this.ListFormTyp.Focus();
                }
                else
                {
                    XtraMessageBox.Show(ResourceManager.ObjectRM.GetString("Catering_KategorieDruhyTypyJidel_PridatTypFull"),
                        ResourceManager.ObjectRM.GetString("Catering_Kategorie_MessageBoxCaption"),
                        MessageBoxButtons.OK, MessageBoxIcon.Stop, MessageBoxDefaultButton.Button1);
                }
            }
        }

        /// <summary>
        /// Removes the focused kind with all its types, or the focused type, after a Yes/No
        /// question that defaults to No. Rows only leave the list; GetValue later flags them
        /// deleted by comparing with the loaded list. The tree and the tab control refresh even
        /// after No.
        /// </summary>
        void odebrat_ItemClick(object sender, EventArgs e)
        {
            if (level == 0 && selectedParent != null)
            {
                string message = string.Format(ResourceManager.ObjectRM.GetString("Catering_KategorieDruhyTypyJidel_OdebratDruh"), selectedParent.Nazev);
                if (XtraMessageBox.Show(message, ResourceManager.ObjectRM.GetString("ApplicationName"), MessageBoxButtons.YesNo, MessageBoxIcon.Question, MessageBoxDefaultButton.Button2) == DialogResult.Yes)
                {
                    // The types are collected first and removed afterwards, because removing from
                    // the list while enumerating it would throw.
                    List<DruhTypJidlaKategorieSupport> listDruhTypJidlaKategorieSupport = new List<DruhTypJidlaKategorieSupport>();
                    foreach (DruhTypJidlaKategorieSupport typJidlaKategorie in bindingSource.List)
                    {
                        if (typJidlaKategorie.IdParent == selectedParent.IdRecord)
                        {
                            listDruhTypJidlaKategorieSupport.Add(typJidlaKategorie);
                        }
                    }

                    foreach (DruhTypJidlaKategorieSupport typJidlaKategorie in listDruhTypJidlaKategorieSupport)
                    {
                        bindingSource.Remove(typJidlaKategorie);
                    }

                    // The tab control drops the kind's supplement settings before the kind row
                    // goes.
                    GetKategorieTabControl().removeDruhDoplnkuDruhuJidlaKategorie(selectedParent);

                    bindingSource.Remove(selectedParent);
                }
            }
            else if (level == 1)
            {
                string message = string.Format(ResourceManager.ObjectRM.GetString("Catering_KategorieDruhyTypyJidel_OdebratTyp"), selectedTree.Nazev);
                if (XtraMessageBox.Show(message, ResourceManager.ObjectRM.GetString("ApplicationName"), MessageBoxButtons.YesNo, MessageBoxIcon.Question, MessageBoxDefaultButton.Button2) == DialogResult.Yes)
                {
                    // Removing the default type also clears the kind's default.
                    if (selectedParent.VychoziTyp == selectedTree.TypJidla)
                    {
                        selectedParent.VychoziTyp = null;
                        this.text_CloseUp(sender, new DevExpress.XtraEditors.Controls.CloseUpEventArgs(selectedParent));
                    }
                    bindingSource.Remove(selectedTree);
                }
            }
            treeList1.RefreshDataSource();
            RefreshData();
        }


        /// <summary>
        /// Adds one kind row per transferred record, with a fresh id and zero price and
        /// contribution; in all-types mode the kind's types follow. The kind goes in before its
        /// types, which keeps types after their kind in the list.
        /// </summary>
        void ListForm_OnRecordTransfer(object sender, RecordTransferEventArgs e)
        {
            bool reloadData = false;
            foreach (ListRecord record in e.Records)
            {
                DruhTypJidlaKategorieSupport druhTypJidlaKategorie = new DruhTypJidlaKategorieSupport(Guid.NewGuid());
                druhTypJidlaKategorie.Nazev = ((DruhJidla)record.EditRecord()).Nazev;

                druhTypJidlaKategorie.DruhJidla = (DruhJidla)record.EditRecord();

                //strukturovana cena
                druhTypJidlaKategorie.Cena = new CenaStrukturovana(Guid.NewGuid());
                druhTypJidlaKategorie.Cena.PlnaCena = 0;
                druhTypJidlaKategorie.Cena.SazbaDPH = 0;
                //Strukturovany prispevek
                druhTypJidlaKategorie.Prispevek = new PrispevekStrukturovany(Guid.NewGuid());
                druhTypJidlaKategorie.Prispevek.PrispCelkemCastka = 0;
                druhTypJidlaKategorie.Prispevek.PrispCelkemProc = 0;
                //typy jidel
                List<DruhTypJidlaKategorieSupport> typyJidelKategorie = new List<DruhTypJidlaKategorieSupport>();
                if (ZdrojBtn.pridatDruhVsechnyTypy == this.zdrojBtn)
                {
                    DruhJidlaClient druhJidlaClient = new DruhJidlaClient();
                    List<TypJidla> typyJidel = druhJidlaClient.GetTypyJidel(druhTypJidlaKategorie.DruhJidla);
                    if (typyJidel != null)
                    {
                        foreach (TypJidla typJidla in typyJidel)
                        {
                            typyJidelKategorie.Add(this.vratTypJidlaKategorie(typJidla, druhTypJidlaKategorie.IdRecord));
                        }
                    }
                }

                // The tab control receives the new kind row before it is added here.
                GetKategorieTabControl().setDruhDoplnkuDruhuJidlaKategorie(druhTypJidlaKategorie);

                this.BindingSource.Add(druhTypJidlaKategorie);
                foreach (BRILAVIO.BriroVio.Client.Catering.Support.DruhTypJidlaKategorieSupport dtt in typyJidelKategorie)
                {
                    this.BindingSource.Add(dtt);
                }
                reloadData = true;
            }
            // Reloads only when at least one record arrived.
            if (reloadData)
            {
                this.BindingSource.ResetBindings(false);
                treeList1.RefreshDataSource();
                RefreshData();
            }
        }

        /// <summary>
        /// Adds each transferred type under selectedParent, the kind that was focused when the list
        /// opened.
        /// </summary>
        void ListFormTyp_OnRecordTransfer(object sender, RecordTransferEventArgs e)
        {
            bool reloadData = false;
            foreach (ListRecord record in e.Records)
            {
                DruhTypJidlaKategorieSupport druhTypJidlaKategorie = vratTypJidlaKategorie((TypJidla)record.EditRecord(), selectedParent.IdRecord);


                this.BindingSource.Add(druhTypJidlaKategorie);
                reloadData = true;
            }
            if (reloadData)
            {
                this.BindingSource.ResetBindings(false);
                treeList1.RefreshDataSource();
                RefreshData();
            }
        }

        /// <summary>
        /// Resolves the focused node to rows by name and sets level, selectedParent and
        /// selectedTree. It then fills and enables the boxes and shows the controls for that level.
        /// A null node or an empty list leaves the previous state.
        /// </summary>
        void treeList1_FocusedNodeChanged(object sender, FocusedNodeChangedEventArgs e)
        {
            string nodeValueString;
            string nodeTreeString="";
            if (bindingSource != null)
            {
                if (e.Node != null)
                {
                    if (bindingSource.List.Count > 0)
                    {
                        level = e.Node.Level;
                        index = e.Node.Id;
                        if (level == 1)
                        {
                            // Column 0 holds Nazev: at level 1 the parent's name finds the kind
                            // and the node's own name finds the type.
                            nodeValueString = e.Node.ParentNode.GetValue(0).ToString();
                            nodeTreeString = e.Node.GetValue(0).ToString();
                        }
                        else
                        {
                            nodeValueString = e.Node.GetValue(0).ToString();
                        }

                        int count = 0;
                        // Both are cleared first, so a name that matches no row leaves them null.
                        selectedParent = null;
                        selectedTree = null;
                        foreach (DruhTypJidlaKategorieSupport druhTYpJidlaKategorie in bindingSource.List)
                        {
                            if (level == 0)
                            {
                                //level druh jidla
                                if (druhTYpJidlaKategorie.Nazev == nodeValueString)
                                {
                                    // With duplicate names the last matching row wins. Types are
                                    // counted only after their kind has been found, which works
                                    // because type rows always follow their kind in the list.
                                    selectedParent = druhTYpJidlaKategorie;
                                }
                                if (selectedParent != null)
                                {
                                    if (druhTYpJidlaKategorie.IdParent == selectedParent.IdRecord)
                                    {
                                        count++;
                                    }
                                }
                            }
                            else if (level == 1)
                            {
                                //level typ jidla
                                if (druhTYpJidlaKategorie.Nazev == nodeValueString)
                                {
                                    selectedParent = druhTYpJidlaKategorie;
                                }
                                if (selectedParent != null)
                                {
                                    // A type must match by name and belong to the found kind, so
                                    // equal type names under different kinds stay apart.
                                    if (selectedParent.IdRecord == druhTYpJidlaKategorie.IdParent && druhTYpJidlaKategorie.Nazev == nodeTreeString)
                                    {
                                        selectedTree = druhTYpJidlaKategorie;
                                    }
                                }
                            }
                        }

                        // the bound boxes show (and take) the focused row, not the first one
                        bindingSource.Position = bindingSource.IndexOf(level == 1 ? selectedTree : selectedParent);

                        // Names of the kind's types, filled below as the default-type combo items;
                        // the array stays empty at level 1.
                        object[] array = new object[count];
                        #region pridani druhu/typu do stromu a prichystani pro comboVychoziTyp
                        if (count != 0)
                        {
                            int i = 0;
                            foreach (DruhTypJidlaKategorieSupport druhTypJidlaKategorie in bindingSource.List)
                            {
                                if (level == 0)
                                {
                                    if (druhTypJidlaKategorie.IdParent == selectedParent.IdRecord)
                                    {
                                        array[i++] = druhTypJidlaKategorie.Nazev;
                                    }
                                }
                            }
                        }
                        #endregion

                        // prichystani pro editaci Ceny a Prispevku a editaci comboVychoziTyp
                        if (level == 0)
                        {
                            // Kind rows do not use these two flags, so they are reset on focus.
                            selectedParent.ObjNaVydeji = false;
                            selectedParent.CheckBoxVychozi = false;
                            if (zdrojCeny == EZpusobVypoctuCeny.Zjidelnicku)//kontrola ceny ze jde o celou Menu
                            {
                                txtCena.Text = "";
                                txtSazba.Text = "";
                                enabledCena(false);
                            }
                            else if (!selectedParent.Cena.IsUse)//ceny nejsou naplneny v EditValue
                            {
                                txtCena.Text = "";
                                txtSazba.Text = "";
                                enabledCena(true);
                            }
                            else//naplnime textBoxy z EditValue
                            {
                                // The row's PlnaCena and SazbaDPH are assigned to the boxes' text
                                // as they are.
                                txtCena.Text = selectedParent.PlnaCena;
                                txtSazba.Text = selectedParent.SazbaDPH;
                                enabledCena(true);
                            }
                            // With contributions from contributors the boxes are only disabled
                            // here, not cleared.
                            if (zdrojPrispevku == EZdrojPrispevku.ZPrispevatelu)
                            {
                                enabledPrispevek(false);
                            }
                            else if (!selectedParent.Prispevek.IsUse)
                            {
                                txtPrispevekKc.Text = "";
                                txtPrispevekPr.Text = "";
                                enabledPrispevek(true);
                            }
                            else
                            {
                                txtPrispevekKc.Text = selectedParent.Prispevky;
                                txtPrispevekPr.Text = selectedParent.PrispevkyProc;
                                enabledPrispevek(true);
                            }
                            // Both buttons are re-enabled here, because focusing a type under
                            // ZDruhuJidlaKategorie disables them.
                            btnSmazat.Enabled = true;
                            btnStrukturovane.Enabled = true;
                            lblVychoziTyp.Visible = true;
                            comboVychoziTyp.Visible = true;
                            // Level 0 shows the default-type combo; level 1 shows the two check
                            // boxes and the take-over button instead.
                            checkBoxVychoziTyp.Visible = false;
                            checkBoxPovolenoObj.Visible = false;
                            btnPrevzitCenu.Visible = false;

                            comboVychoziTyp.Properties.Items.Clear();
                            comboVychoziTyp.Properties.Items.AddRange(array);
                            if (selectedParent.VychoziTyp == null)
                            {
                                // With no default the combo shows nothing, and the empty text
                                // makes vychoziTyp_SelectedTextChanged return without changes.
                                comboVychoziTyp.SelectedIndex = -1;

                            }
                            else
                            {
                                // Clearing first makes the next assignment a change even when the
                                // box already shows that name.
                                comboVychoziTyp.Text = "";
                                comboVychoziTyp.Text = selectedParent.VychoziTypNazev;
                            }
                            // Runs last, so structured parts can disable boxes that were just
                            // enabled above.
                            cenaPrispevekStrukturovane(selectedParent.Cena, selectedParent.Prispevek);
                        }
                        //nacitani checkBoxu a vychoziTyp pro selektovani
                        else if (level == 1)
                        {
                            // Setting Checked here runs no handler, because the check boxes react
                            // to Click.
                            checkBoxVychoziTyp.Checked = selectedTree.CheckBoxVychozi;
                            checkBoxPovolenoObj.Checked = selectedTree.ObjNaVydeji;


                            // The price source sets up the level-1 boxes. ZTypuJidlaKategorie
                            // makes the price editable per type, with the contribution editable
                            // unless it comes from contributors. ZDruhuJidlaKategorie clears and
                            // locks everything and disables both buttons. Zjidelnicku clears and
                            // locks the price only.
                            switch (zdrojCeny)
                            {
                                //ceny vkladane na urovni typu jidla => aktivni
                                case EZpusobVypoctuCeny.ZTypuJidlaKategorie: 
                                    {
                                        this.enabledCena(true);
                                        if (!selectedTree.Cena.IsUse)
                                        {
                                            txtCena.Text = "";
                                            txtSazba.Text = "";
                                        }
                                        else
                                        {
                                            txtCena.Text = selectedTree.PlnaCena;
                                            txtSazba.Text = selectedTree.SazbaDPH;
                                        }
                                        if (!selectedTree.Prispevek.IsUse)
                                        {
                                            txtPrispevekKc.Text = "";
                                            txtPrispevekPr.Text = "";
                                        }
                                        else
                                        {
                                            txtPrispevekKc.Text = selectedTree.Prispevky;
                                            txtPrispevekPr.Text = selectedTree.PrispevkyProc;
                                        }
                                        if (zdrojPrispevku == EZdrojPrispevku.ZPrispevatelu)
                                        {
                                            enabledPrispevek(false);
                                        }
                                        else
                                        {
                                            enabledPrispevek(true);
                                        }
                                        
                                        break;
                                    }
                                    //ceny vkladane na urovni druhu jidla editace na druhu => neaktivni
                                case EZpusobVypoctuCeny.ZDruhuJidlaKategorie: 
                                    {
                                        txtCena.Text = "";
                                        txtSazba.Text = "";
                                        txtPrispevekKc.Text = "";
                                        txtPrispevekPr.Text = "";
                                        enabledCena(false);
                                        enabledPrispevek(false);
                                        btnSmazat.Enabled = false;
                                        btnStrukturovane.Enabled = false;
                                        break;
                                    }
                                    //ceny se vkladaji ze strany stravnika
                                case EZpusobVypoctuCeny.Zjidelnicku: 
                                    {
                                        txtCena.Text = "";
                                        txtSazba.Text = "";
                                        enabledCena(false);
                                        break;
                                    }
                            }

                            lblVychoziTyp.Visible = false;
                            comboVychoziTyp.Visible = false;
                            checkBoxVychoziTyp.Visible = true;
                            checkBoxPovolenoObj.Visible = true;
                            btnPrevzitCenu.Visible = true;
                            // Evaluated on the type's own parts; when btnStrukturovane is
                            // disabled, the button turns WhiteSmoke.
                            cenaPrispevekStrukturovane(selectedTree.Cena, selectedTree.Prispevek);
                        }
                    }
                }
            }
        }

        /// <summary>
        /// On entering the price box, a rate box that is empty or zero is filled with the default
        /// rate, which is also written to the focused row. Example: box empty and SazbaDPH 15, so
        /// the row's rate and the box both become 15.
        /// </summary>
        private void txtCena_Enter(object sender, EventArgs e)
        {
            decimal sazbaDphCount = textNullValue(txtSazba.Text);
            if (sazbaDphCount == 0)
            {
                BRILAVIO.BriroVio.Client.Catering.Support.DruhTypJidlaKategorieSupport druhTypJidlaKategorie = null;
                if (level == 0)
                {
                    druhTypJidlaKategorie = selectedParent;
                }
                else if (level == 1)
                {
                    druhTypJidlaKategorie = selectedTree;
                }
                if (druhTypJidlaKategorie != null)
                {
                    druhTypJidlaKategorie.Cena.SazbaDPH = sazbaDPH;
                    txtSazba.Text = sazbaDPH.ToString();
                    if (level == 0)
                    {
                        // A kind's change is passed to the tab control; a type's change only
                        // triggers the repaint and refresh below.
                        GetKategorieTabControl().setSelectedDruhJidlaKategorie(selectedParent, 1);
                    }
                    this.text_CloseUp(sender, new DevExpress.XtraEditors.Controls.CloseUpEventArgs(druhTypJidlaKategorie));
                }
            }
        }

        /// <summary>
        /// Writes the price box into the focused row and marks the price used. The box is then
        /// rewritten from the stored value, so an empty box shows "0" afterwards.
        /// </summary>
        private void txtCena_Leave(object sender, EventArgs e)
        {
            BRILAVIO.BriroVio.Client.Catering.Support.DruhTypJidlaKategorieSupport druhTypJidlaKategorie = null;
            if (level == 0)
            {
                druhTypJidlaKategorie = selectedParent;
            }
            else if (level == 1)
            {
                druhTypJidlaKategorie = selectedTree;
            }
            if (druhTypJidlaKategorie != null)
            {
                druhTypJidlaKategorie.Cena.IsUse = true;
                druhTypJidlaKategorie.Cena.PlnaCena = textNullValue(txtCena.Text);
                txtCena.Text = druhTypJidlaKategorie.Cena.PlnaCena.ToString();
                if (level == 0)
                {
                    GetKategorieTabControl().setSelectedDruhJidlaKategorie(selectedParent, 1);
                }
                this.text_CloseUp(sender, new DevExpress.XtraEditors.Controls.CloseUpEventArgs(druhTypJidlaKategorie));
            }
        }

        /// <summary>
        /// Repaints the tree and hands the changed values over to the category's parameters; the
        /// CloseUp arguments serve as a way to pass the changed row and are not sent to any editor.
        /// </summary>
        private void text_CloseUp(object sender, DevExpress.XtraEditors.Controls.CloseUpEventArgs e)
        {
            e.AcceptValue = true;
            treeList1.Refresh();
            RefreshData();
        }

        /// <summary>
        /// Same as txtCena_Leave, but for the VAT rate.
        /// </summary>
        private void txtSazba_Leave(object sender, EventArgs e)
        {
            BRILAVIO.BriroVio.Client.Catering.Support.DruhTypJidlaKategorieSupport druhTypJidlaKategorie = null;
            if (level == 0)
            {
                druhTypJidlaKategorie = selectedParent;
            }
            else if (level == 1)
            {
                druhTypJidlaKategorie = selectedTree;
            }
            if (druhTypJidlaKategorie != null)
            {
                druhTypJidlaKategorie.Cena.IsUse = true;
                druhTypJidlaKategorie.Cena.SazbaDPH = textNullValue(txtSazba.Text);
                txtSazba.Text = druhTypJidlaKategorie.Cena.SazbaDPH.ToString();
                if (level == 0)
                {
                    GetKategorieTabControl().setSelectedDruhJidlaKategorie(selectedParent, 1);
                }

                this.text_CloseUp(sender, new DevExpress.XtraEditors.Controls.CloseUpEventArgs(druhTypJidlaKategorie));
            }
        }

        /// <summary>
        /// Writes the contribution amount and marks it used; a non-zero amount zeroes the
        /// percentage. Example: entering 20 with 10 percent stored leaves 20 and 0, while entering
        /// 0 keeps the 10 percent.
        /// </summary>
        private void txtPrispevekKc_Leave(object sender, EventArgs e)
        {
            BRILAVIO.BriroVio.Client.Catering.Support.DruhTypJidlaKategorieSupport druhTypJidlaKategorie = null;
            if (level == 0)
            {
                druhTypJidlaKategorie = selectedParent;
            }
            else if (level == 1)
            {
                druhTypJidlaKategorie = selectedTree;
            }
            if (druhTypJidlaKategorie != null)
            {
                druhTypJidlaKategorie.Prispevek.PrispCelkemCastka = textNullValue(txtPrispevekKc.Text);
                druhTypJidlaKategorie.Prispevek.IsUse = true;
                txtPrispevekKc.Text = druhTypJidlaKategorie.Prispevek.PrispCelkemCastka.ToString();
                if (textNullValue(txtPrispevekKc.Text) != 0)
                {
                    txtPrispevekPr.Text = "0";
                    druhTypJidlaKategorie.Prispevek.PrispCelkemProc = 0;
                }
                if (level == 0)
                {
                    GetKategorieTabControl().setSelectedDruhJidlaKategorie(selectedParent, 1);
                }
                this.text_CloseUp(sender, new DevExpress.XtraEditors.Controls.CloseUpEventArgs(druhTypJidlaKategorie));
            }
        }

        /// <summary>
        /// Mirror of txtPrispevekKc_Leave: a non-zero percentage zeroes the amount, and 0 leaves
        /// the amount as stored.
        /// </summary>
        private void txtPrispevekPr_Leave(object sender, EventArgs e)
        {
            BRILAVIO.BriroVio.Client.Catering.Support.DruhTypJidlaKategorieSupport druhTypJidlaKategorie = null;
            if (level == 0)
            {
                druhTypJidlaKategorie = selectedParent;
            }
            else if (level == 1)
            {
                druhTypJidlaKategorie = selectedTree;
            }
            if (druhTypJidlaKategorie != null)
            {
                druhTypJidlaKategorie.Prispevek.PrispCelkemProc = textNullValue(txtPrispevekPr.Text);
                druhTypJidlaKategorie.Prispevek.IsUse = true;
                txtPrispevekPr.Text = druhTypJidlaKategorie.Prispevek.PrispCelkemProc.ToString();
                if (textNullValue(txtPrispevekPr.Text) != 0)
                {
                    txtPrispevekKc.Text = "0";
                    druhTypJidlaKategorie.Prispevek.PrispCelkemCastka = 0;
                }
                if (level == 0)
                {
                    GetKategorieTabControl().setSelectedDruhJidlaKategorie(selectedParent, 1);
                }
                this.text_CloseUp(sender, new DevExpress.XtraEditors.Controls.CloseUpEventArgs(druhTypJidlaKategorie));
            }
        }

        /// <summary>
        /// Zeroes every price and contribution part of the focused row and marks both unused. It
        /// then clears the boxes and re-enables them as far as the sources allow at that level.
        /// </summary>
        private void btnSmazat_Click(object sender, EventArgs e)
        {
            BRILAVIO.BriroVio.Client.Catering.Support.DruhTypJidlaKategorieSupport druhTypJidlaKategorie = null;
            if (selectedParent != null || selectedTree != null)
            {
                if (level == 0)
                {
                    druhTypJidlaKategorie = selectedParent;
                }
                else if (level == 1)
                {
                    druhTypJidlaKategorie = selectedTree;
                }
                if (druhTypJidlaKategorie != null)
                {
                    druhTypJidlaKategorie.Cena.PlnaCena = 0;
                    druhTypJidlaKategorie.Cena.SazbaDPH = 0;
                    druhTypJidlaKategorie.Cena.ZakladDPH = 0;
                    druhTypJidlaKategorie.Cena.CastkaDPH = 0;
                    druhTypJidlaKategorie.Cena.CastkaPotraviny = 0;
                    druhTypJidlaKategorie.Cena.CastkaRezie1 = 0;
                    druhTypJidlaKategorie.Cena.CastkaRezie2 = 0;
                    druhTypJidlaKategorie.Cena.IsUse = false;

                    druhTypJidlaKategorie.Prispevek.PrispCelkemCastka = 0;
                    druhTypJidlaKategorie.Prispevek.PrispCelkemProc = 0;
                    druhTypJidlaKategorie.Prispevek.PrispFKSPCastka = 0;
                    druhTypJidlaKategorie.Prispevek.PrispFKSPProc = 0;
                    druhTypJidlaKategorie.Prispevek.IsUse = false;

                    this.text_CloseUp(sender, new DevExpress.XtraEditors.Controls.CloseUpEventArgs(druhTypJidlaKategorie));

                    if (level == 0)
                    {
                        GetKategorieTabControl().setSelectedDruhJidlaKategorie(selectedParent, 1);
                    }

                }
                // Black, because every structured part is now zero.
                btnStrukturovane.Appearance.ForeColor = Color.Black;
                txtCena.Text = "";
                txtSazba.Text = "";
                txtPrispevekKc.Text = "";
                txtPrispevekPr.Text = "";
                if (level == 0)
                {
                    if (zdrojCeny != EZpusobVypoctuCeny.Zjidelnicku)
                    {
                        enabledCena(true);
                    }
                    if (zdrojPrispevku == EZdrojPrispevku.ZKategorie)
                    {
                        enabledPrispevek(true);
                    }
                }
                else if (level == 1)
                {
                    // At type level the price is editable only when prices are entered per type.
                    if (zdrojCeny == EZpusobVypoctuCeny.ZTypuJidlaKategorie)
                    {
                        enabledCena(true);
                    }
                    if (zdrojPrispevku == EZdrojPrispevku.ZKategorie)
                    {
                        enabledPrispevek(true);
                    }
                }
            }
        }


        /// <summary>
        /// Opens the price overview with all kind rows, all type rows, the tab control's allowed
        /// supplement kinds, the category name and the rounding text.
        /// </summary>
        private void btnPrehledCen_Click(object sender, EventArgs e)
        {
            string nazevKategorie = GetKategorieTabControl().Nazev;
            List<DruhTypJidlaKategorieSupport> druhTypJidlaKategorie = new List<DruhTypJidlaKategorieSupport>();
            foreach (DruhTypJidlaKategorieSupport dtjk in bindingSource.List)
            {
                if (dtjk.IdParent == Guid.Empty)
                {
                    druhTypJidlaKategorie.Add(dtjk);
                }
            }
            frmDialogPrehledCen dPrehled = new frmDialogPrehledCen(nazevKategorie, lblZaokrouhlitValue.Text, zdrojCeny, zdrojPrispevku, druhTypJidlaKategorie, vratVsechnyTypJidlaKategorie(), GetKategorieTabControl().vratVsechnyPovoleneDruhy());
            dPrehled.ShowDialog();
        }

        /// <summary>
        /// Copies every price and contribution part of the kind onto the focused type and marks
        /// both used. It acts only when a type is focused and prices are entered per type.
        /// </summary>
        private void btnPrevzitCenu_Click(object sender, EventArgs e)
        {
            //podminka prevzit cenu popisek ceny u druhu prevzit cenu u typu => selectedTree
            if (selectedTree != null && zdrojCeny == EZpusobVypoctuCeny.ZTypuJidlaKategorie)
            {
                selectedTree.Cena.PlnaCena = selectedParent.Cena.PlnaCena;
                selectedTree.Cena.SazbaDPH = selectedParent.Cena.SazbaDPH;
                selectedTree.Cena.CastkaDPH = selectedParent.Cena.CastkaDPH;
                selectedTree.Cena.ZakladDPH = selectedParent.Cena.ZakladDPH;
                selectedTree.Cena.CastkaPotraviny = selectedParent.Cena.CastkaPotraviny;
                selectedTree.Cena.CastkaRezie1 = selectedParent.Cena.CastkaRezie1;
                selectedTree.Cena.CastkaRezie2 = selectedParent.Cena.CastkaRezie2;
                selectedTree.Cena.IsUse = true;

                selectedTree.Prispevek.PrispCelkemCastka = selectedParent.Prispevek.PrispCelkemCastka;
                selectedTree.Prispevek.PrispCelkemProc = selectedParent.Prispevek.PrispCelkemProc;
                selectedTree.Prispevek.PrispFKSPCastka = selectedParent.Prispevek.PrispFKSPCastka;
                selectedTree.Prispevek.PrispFKSPProc = selectedParent.Prispevek.PrispFKSPProc;
                selectedTree.Prispevek.IsUse = true;

                // Runs before the boxes are filled: a copied structured part disables them, while
                // their text still shows the copied totals.
                cenaPrispevekStrukturovane(selectedTree.Cena, selectedTree.Prispevek);
                txtCena.Text = selectedTree.Cena.PlnaCena.ToString();
                txtSazba.Text = selectedTree.Cena.SazbaDPH.ToString();
                txtPrispevekKc.Text = selectedTree.Prispevek.PrispCelkemCastka.ToString();
                // The boxes show the copied totals; the repaint below carries them into the tree.
                txtPrispevekPr.Text = selectedTree.Prispevek.PrispCelkemProc.ToString();
                text_CloseUp(sender, new DevExpress.XtraEditors.Controls.CloseUpEventArgs(selectedTree));
            }
        }

        /// <summary>
        /// Makes the focused type its kind's default, or clears the default when unchecked;
        /// afterwards at most one type of the kind has CheckBoxVychozi set.
        /// </summary>
        private void checkBoxVychoziTyp_CheckedChanged(object sender,EventArgs e)
        {
            if (level == 1)
            {
                if (selectedTree != null)
                {
                    // read first: a row's change below shows the focused row's values in the box again
                    bool vychozi = checkBoxVychoziTyp.Checked;
                    // Every sibling is cleared, the focused type included, and then the focused
                    // type gets the clicked value.
                    foreach (DruhTypJidlaKategorieSupport druhTypJidlaKategorie in bindingSource.List)
                    {
                        if(druhTypJidlaKategorie.IdParent==selectedParent.IdRecord)
                        {
                            druhTypJidlaKategorie.CheckBoxVychozi = false;
                            text_CloseUp(sender, new DevExpress.XtraEditors.Controls.CloseUpEventArgs(druhTypJidlaKategorie));
                        }
                    }
                    selectedTree.CheckBoxVychozi = vychozi;
                    text_CloseUp(sender, new DevExpress.XtraEditors.Controls.CloseUpEventArgs(selectedTree));
                    if (!vychozi)
                    {
                        selectedParent.VychoziTyp = null;
                    }
                    else
                    {
                        selectedParent.VychoziTyp = selectedTree.TypJidla;
                    }
                    text_CloseUp(sender, new DevExpress.XtraEditors.Controls.CloseUpEventArgs(selectedParent));
                }
            }
        }

        /// <summary>
        /// Copies the clicked state into the focused type's ObjNaVydeji.
        /// </summary>
        private void checkBoxPovolenoObj_CheckedChanged(object sender,EventArgs e)
        {
            if (level == 1)
            {
                if (selectedTree != null)
                {
                    selectedTree.ObjNaVydeji = checkBoxPovolenoObj.Checked;
                    text_CloseUp(sender, new DevExpress.XtraEditors.Controls.CloseUpEventArgs(selectedTree));
                }
            }
        }

        /// <summary>
        /// Applies the combo's choice: the type row whose name equals the text becomes the kind's
        /// default and the only sibling with CheckBoxVychozi set. If no name matches, the default
        /// and every flag are cleared; empty text changes nothing.
        /// </summary>
        private void vychoziTyp_SelectedTextChanged(object sender, EventArgs e)
        {
            if (comboVychoziTyp.Text != "")
            {
                List<DruhTypJidlaKategorieSupport> change = new List<DruhTypJidlaKategorieSupport>();
                TypJidla typJidla = null;
                // Names are looked up among all type rows, not only the focused kind's, and the
                // last row with that name supplies typJidla.
                foreach (DruhTypJidlaKategorieSupport druhTypJidlaKategorie in bindingSource.List)
                {
                    if (druhTypJidlaKategorie.IdParent != Guid.Empty)
                    {
                        if (comboVychoziTyp.Text == druhTypJidlaKategorie.Nazev)
                        {
                            typJidla = druhTypJidlaKategorie.TypJidla;
                        }
                    }

                    if (druhTypJidlaKategorie.IdParent == selectedParent.IdRecord)
                    {
                        if (typJidla != null)
                        {
                            if (typJidla == druhTypJidlaKategorie.TypJidla)
                            {
                                druhTypJidlaKategorie.CheckBoxVychozi = true;
                            }
                            else
                            {
                                druhTypJidlaKategorie.CheckBoxVychozi = false;
                            }
                            change.Add(druhTypJidlaKategorie);
                        }
                        else
                        {
                            druhTypJidlaKategorie.CheckBoxVychozi = false;
                            change.Add(druhTypJidlaKategorie);
                        }
                    }
                }
                if (change.Count > 0)
                {
                    foreach (DruhTypJidlaKategorieSupport druhTypJidlaKategorie in change)
                    {
                        text_CloseUp(sender, new DevExpress.XtraEditors.Controls.CloseUpEventArgs(druhTypJidlaKategorie));
                    }
                }
                // Null when no row matched the text.
                selectedParent.VychoziTyp = typJidla;
                text_CloseUp(sender, new DevExpress.XtraEditors.Controls.CloseUpEventArgs(selectedParent));
                
            }
        }
        #endregion

    }
}
