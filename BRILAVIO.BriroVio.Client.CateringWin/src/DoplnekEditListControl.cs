/*
 * Edits a list of DoplnekJidla in a read-only grid with Add, Delete and Open buttons. EditValue
 * passes the list in and out by reference. gridLoadData rebuilds the grid from that list, showing
 * items that are not flagged deleted and whose Pokrm.DruhPokrmu matches DruhPokrmu, and it keeps
 * the shared ObjedKodUtils code set in step. Add and Open both show frmDialogDoplnekJidla modally
 * with the same list, and its FormClosed handler appends a new item on OK, reloads the grid and
 * refocuses a row. Unless DruhPokrmu is Pridavek, changes go to the JidelnicekTabControl three
 * parents up; for Pridavek the direct parent is cast to frmDialogJidlo.
 */
using System;
using System.Collections.Generic;
using System.Text;
using System.Windows.Forms;
using BRILAVIO.BriroVio.Client.GlobalWin;
using System.ComponentModel;
using DevExpress.XtraGrid.Columns;
using BRILAVIO.BriroVio.Client.Catering.Events;
using BRILAVIO.BriroVio.Client.Catering.Support;


namespace BRILAVIO.BriroVio.Client.CateringWin
{
    public class DoplnekEditListControl : SpecialControl
    {
        /// <summary>
        /// The edited list, shared by reference with EditValue callers and with the dialog; deleted
        /// items stay in it with IsDelete set.
        /// </summary>
        private List<BRILAVIO.BriroVio.Client.Catering.DoplnekJidla> listDoplnek = null;

        private frmDialogDoplnekJidla frmJidlo;
        /// <summary>
        /// The item focused in the grid, updated by the focus handler.
        /// </summary>
        private BRILAVIO.BriroVio.Client.Catering.DoplnekJidla selectDoplnek;
        /// <summary>
        /// The item to refocus after a reload: the one last opened, or the one just added.
        /// </summary>
        private BRILAVIO.BriroVio.Client.Catering.DoplnekJidla selectedDoplnek;
        protected bool editable;
        /// <summary>
        /// The item being created by Add; it is set only while its dialog is open and is cleared on
        /// close whatever the result.
        /// </summary>
        private BRILAVIO.BriroVio.Client.Catering.DoplnekJidla newDoplnek;
        /// <summary>
        /// Static, so it is shared by all instances; Add writes each new Pokrm id here, and IdPokrm
        /// exposes it.
        /// </summary>
        private static Guid idPokrm;
        private BRILAVIO.BriroVio.Client.Catering.DruhJidla druhJidla;
        private BRILAVIO.BriroVio.Client.Catering.DruhPokrmuEnum druhPokrmu;
        private bool enabledOpenButton;
        private bool enabledDeleteButton;
        private bool enabledAddButton;
        /// <summary>
        /// The row handle that SetRow focuses; focus changes update it, and it is set to the last
        /// row after an add.
        /// </summary>
        private int selectedIndex;
        /// <summary>
        /// Prefixes the keys in the ObjedKodUtils code set and is passed to every dialog.
        /// </summary>
        private Guid idJidelnicek;

        private System.ComponentModel.IContainer components = null;
        private DevExpress.XtraEditors.SimpleButton btnPridat;
        private DevExpress.XtraEditors.SimpleButton btnVymazat;
        private DevExpress.XtraEditors.SimpleButton btnOtevrit;
        private DevExpress.XtraGrid.GridControl grdEditList;
        private DevExpress.XtraGrid.Views.Grid.GridView gridView1;
        private DevExpress.XtraGrid.Columns.GridColumn colNazev;
        private DevExpress.XtraGrid.Columns.GridColumn colCena;
        private DevExpress.XtraGrid.Columns.GridColumn colObjKod;
        private DevExpress.XtraGrid.Columns.GridColumn colObjednano;

        private JidelnicekEditListSelectedChangedEventHandler s;
        /// <summary>
        /// Raised from the focus handler with the newly focused item.
        /// </summary>
        public event JidelnicekEditListSelectedChangedEventHandler ChangeSelectItemEvent
        {
            add { s += value; }
            remove { s -= value; }
        }

        public static Guid IdPokrm { get => idPokrm; set => idPokrm = value; }
        public Guid IdJidelnicek { get => idJidelnicek; set => idJidelnicek = value; }

        public DoplnekEditListControl()
        {
            InitializeComponent();
            Localize();
            SetGridProperties();
            // Property changes of this control are passed on through ThrowPropertyChangedEvent.
            this.PropertyChanged += new System.ComponentModel.PropertyChangedEventHandler(DoplnekEditListControl_PropertyChanged);
            this.grdEditList.DoubleClick += new EventHandler(grdEditList_DoubleClick);

            // All three flags start true to match the buttons, which are created enabled.
            enabledAddButton = true;
            enabledDeleteButton = true;
            enabledOpenButton = true;
        }

        public BRILAVIO.BriroVio.Client.Catering.DruhJidla DruhJidla
        {
            set { druhJidla = value; }
            get { return druhJidla; }
        }

        public BRILAVIO.BriroVio.Client.Catering.DruhPokrmuEnum DruhPokrmu
        {
            set { druhPokrmu = value; }
            get { return druhPokrmu; }
        }

        /// <summary>
        /// Setting null is ignored, so the previous list stays; any other value must be a List of
        /// DoplnekJidla. The getter returns that same list object, not a copy.
        /// </summary>
        public override object EditValue
        {
            get
            {
                return GetValue();
            }
            set
            {
                if(value == null)
                    return;
                SetValue((List<BRILAVIO.BriroVio.Client.Catering.DoplnekJidla>)value);
            }
        }

        public bool EnabledOpenButton
        {
            get { return enabledOpenButton; }
            set
            {
                enabledOpenButton = value;
                btnOtevrit.Enabled = value;
            }
        }

        public bool EnabledDeleteButton
        {
            get { return enabledDeleteButton; }
            set
            {
                enabledDeleteButton = value;
                btnVymazat.Enabled = value;
            }
        }

        public bool EnabledAddButton
        {
            get { return enabledAddButton; }
            set { enabledAddButton = value; btnPridat.Enabled = value; }
        }

        private void Localize()
        {
            this.btnVymazat.Text = BRILAVIO.BriroVio.Client.GlobalWin.ResourceManager.ObjectRM.GetString("Catering_JidelnicekEditList_Vymazat");
            this.btnOtevrit.Text = BRILAVIO.BriroVio.Client.GlobalWin.ResourceManager.ObjectRM.GetString("Catering_JidelnicekEditList_Otevrit");
            this.btnPridat.Text = BRILAVIO.BriroVio.Client.GlobalWin.ResourceManager.ObjectRM.GetString("Catering_JidelnicekEditList_Pridat");
            this.colNazev.Caption = BRILAVIO.BriroVio.Client.GlobalWin.ResourceManager.ObjectRM.GetString("Catering_JidelnicekEditList_Nazev");
            this.colCena.Caption = BRILAVIO.BriroVio.Client.GlobalWin.ResourceManager.ObjectRM.GetString("Catering_JidelnicekEditList_Cena");
            this.colObjKod.Caption = BRILAVIO.BriroVio.Client.GlobalWin.ResourceManager.ObjectRM.GetString("Catering_JidelnicekEditList_ObjKod");
            this.colObjednano.Caption = BRILAVIO.BriroVio.Client.GlobalWin.ResourceManager.ObjectRM.GetString("Catering_JidelnicekEditList_Objednano");
        }

        private void SetGridProperties()
        {
            // The FieldName values bind each column to a property of DoplnekJidla; the price
            // column shows PlnaCena.
            this.gridView1.FocusedRowChanged += new DevExpress.XtraGrid.Views.Base.FocusedRowChangedEventHandler(grdEditList_SelectionChanged);
            
            this.colNazev.FieldName = "NazevDoplnku";
            this.colCena.FieldName = "PlnaCena";
            this.colObjKod.FieldName = "ObjednavaciKod";
            this.colObjednano.FieldName = "NyniObjednano";
        }

        /// <summary>
        /// Builds a fresh BindingList from listDoplnek and binds it to the grid. For example, with
        /// three items where one is deleted and one has another DruhPokrmu, the grid shows one row.
        /// A null list is replaced by an empty one, and the grid then shows nothing.
        /// </summary>
        protected void gridLoadData()
        {
            BindingList<BRILAVIO.BriroVio.Client.Catering.DoplnekJidla> list = new BindingList<BRILAVIO.BriroVio.Client.Catering.DoplnekJidla>();
            if(listDoplnek != null)
            {
                foreach(BRILAVIO.BriroVio.Client.Catering.DoplnekJidla tmp in listDoplnek)
                {
                    if (idJidelnicek.ToString() != "00000000-0000-0000-0000-000000000000")
                    {
                        // A key is the idJidelnicek text followed by the upper-cased ordering
                        // code, so codes that differ only in case give the same key; empty codes
                        // are not added.
                        if (!ObjedKodUtils.Instance.KodSet.Contains(idJidelnicek.ToString() + tmp.ObjednavaciKod.ToString().ToUpper())
                            && tmp.ObjednavaciKod.ToString() != "")
                            ObjedKodUtils.Instance.KodSet.Add(idJidelnicek.ToString() + tmp.ObjednavaciKod.ToString().ToUpper());
                        // This runs after the add, so a deleted item's key ends up removed even if
                        // it was just added, which frees its code.
                        if (tmp.IsDelete)
                            ObjedKodUtils.Instance.KodSet.Remove(idJidelnicek.ToString() + tmp.ObjednavaciKod.ToString().ToUpper());
                    }

                    // Deleted items and items of another DruhPokrmu stay in listDoplnek but get no
                    // grid row.
                    if(tmp.IsDelete == false && tmp.Pokrm.DruhPokrmu == (int)this.druhPokrmu)
                        list.Add(tmp);
                }
            }
            else
                listDoplnek = new List<BRILAVIO.BriroVio.Client.Catering.DoplnekJidla>();
            // Binding the new list rebuilds the rows, so the focused row is restored below.
            this.grdEditList.DataSource = list;
            // If selectedDoplnek is set while selectDoplnek is still null, the row is restored as
            // well.
            if (selectedDoplnek != null && (this.selectDoplnek == null || this.selectedDoplnek.IdRecord != this.selectDoplnek.IdRecord))
                this.SetRow();
        }

        private List<BRILAVIO.BriroVio.Client.Catering.DoplnekJidla> GetValue()
        {
            return listDoplnek;
        }

        /// <summary>
        /// For Pridavek the ordering-code and ordered columns are hidden; nothing here shows them
        /// again if DruhPokrmu changes later. DruhPokrmu therefore needs to be set before the
        /// value.
        /// </summary>
        protected void SetValue(List<BRILAVIO.BriroVio.Client.Catering.DoplnekJidla> value)
        {
            this.listDoplnek = value;
            
            if (druhPokrmu == BRILAVIO.BriroVio.Client.Catering.DruhPokrmuEnum.Pridavek)
            {
                this.colObjKod.Visible = false;
                this.colObjednano.Visible = false;
            }
            SetTransferEditFilter();
            gridLoadData();
        }

        /// <summary>
        /// Hook that runs from SetValue before the reload; it does nothing here.
        /// </summary>
        protected virtual void SetTransferEditFilter()
        {
        }

        /// <summary>
        /// For kinds other than Pridavek, reads DruhJidla from the JidelnicekDetail held in the tab
        /// control's Data, giving null when there is no data. For Pridavek, it takes DruhJidla from
        /// the Jidlo of the parent frmDialogJidlo. The casts require exactly that placement of the
        /// control.
        /// </summary>
        private BRILAVIO.BriroVio.Client.Catering.DruhJidla GetDruhJidla()
        {
            BRILAVIO.BriroVio.Client.Catering.DruhJidla druhJidla = null;
            if (druhPokrmu != BRILAVIO.BriroVio.Client.Catering.DruhPokrmuEnum.Pridavek)
            {
                BRILAVIO.BriroVio.Client.Catering.JidelnicekDetail jDetail;
                JidelnicekTabControl tabControlParent = (JidelnicekTabControl)this.Parent.Parent.Parent;

                jDetail = (BRILAVIO.BriroVio.Client.Catering.JidelnicekDetail)tabControlParent.Data;
                if (jDetail != null)
                    druhJidla = jDetail.DruhJidla;
            }
            else
            {
                frmDialogJidlo dialogJidlo = (frmDialogJidlo)this.Parent;
                druhJidla = dialogJidlo.Jidlo.DruhJidla;
            }

            return druhJidla;
        }

        /// <summary>
        /// Needs a selected row. Passes the focused item object itself to the dialog and records it
        /// in selectedDoplnek so the row can be refocused after closing.
        /// </summary>
        private void OpenSelectedDoplnek() 
        {
            if (this.gridView1.SelectedRowsCount > 0)
            {
                frmJidlo = new frmDialogDoplnekJidla(selectDoplnek, this.druhPokrmu, idJidelnicek);
                selectedDoplnek = this.selectDoplnek;
                frmJidlo.FormClosed += new FormClosedEventHandler(frmDoplnek_FormClosed);
                if (listDoplnek == null)
                    listDoplnek = new List<BRILAVIO.BriroVio.Client.Catering.DoplnekJidla>();
                frmJidlo.ListDoplnku = listDoplnek;
                frmJidlo.ShowDialog();
            }
        }

        /// <summary>
        /// Skipped for Pridavek, whose host is the dialog rather than the tab control.
        /// </summary>
        protected void SetChangedData()
        {
            if (druhPokrmu != BRILAVIO.BriroVio.Client.Catering.DruhPokrmuEnum.Pridavek)
            {
                GetJidelnicekTabControl().ThrowDataChanded();
            }
        }

        /// <summary>
        /// Requires the control to sit three levels below a JidelnicekTabControl; the cast fails
        /// with any other nesting.
        /// </summary>
        protected JidelnicekTabControl GetJidelnicekTabControl()
        {
            Control parent = this.Parent.Parent.Parent;
            JidelnicekTabControl tabControlParent = (JidelnicekTabControl)parent;
            return tabControlParent;
        }

        protected void RefreshData()
        {
            if (druhPokrmu != BRILAVIO.BriroVio.Client.Catering.DruhPokrmuEnum.Pridavek)
                GetJidelnicekTabControl().RefreshData();
        }

        /// <summary>
        /// selectedIndex changes only for a handle above 0 in a grid with more than one row, so
        /// focusing the first row keeps the old index; for example, moving from row 2 to row 0
        /// leaves 2.
        /// </summary>
        private void grdEditList_SelectionChanged(object sender, DevExpress.XtraGrid.Views.Base.FocusedRowChangedEventArgs e)
        {
            if (this.gridView1.SelectedRowsCount > 0)
            {
                selectDoplnek = (BRILAVIO.BriroVio.Client.Catering.DoplnekJidla)this.gridView1.GetFocusedRow();
                JidelnicekEditListSelectedChangedArgs arg = new JidelnicekEditListSelectedChangedArgs(selectDoplnek);
                if (s != null)
                    s(this, arg);
                if (gridView1.RowCount > 1 && e.FocusedRowHandle > 0)
                    selectedIndex = e.FocusedRowHandle;

            }
        }

        /// <summary>
        /// Builds a new item with fresh ids for itself, its Pokrm (also stored in idPokrm) and its
        /// Cena, all flagged new; for Pridavek it also gets a fresh IdJidlo. The item is added to
        /// the list only in FormClosed, and only on OK.
        /// </summary>
        private void btnPridat_Click(object sender, EventArgs e)
        {
            newDoplnek = new BRILAVIO.BriroVio.Client.Catering.DoplnekJidla(Guid.NewGuid());
            newDoplnek.IsNew = true;
            newDoplnek.DruhJidla = this.GetDruhJidla();
            idPokrm = Guid.NewGuid();
            newDoplnek.Pokrm = new BRILAVIO.BriroVio.Client.Catering.Pokrm(idPokrm);
            newDoplnek.Pokrm.DruhPokrmu = (int)this.druhPokrmu;

            newDoplnek.Cena = new BRILAVIO.BriroVio.Client.Catering.CenaStrukturovana(Guid.NewGuid());
            newDoplnek.Cena.IsNew = true;

            if (druhPokrmu == BRILAVIO.BriroVio.Client.Catering.DruhPokrmuEnum.Pridavek)
                newDoplnek.IdJidlo = Guid.NewGuid();

            frmJidlo = new frmDialogDoplnekJidla(newDoplnek, this.druhPokrmu, idJidelnicek);
            frmJidlo.FormClosed += new FormClosedEventHandler(frmDoplnek_FormClosed);
            if (listDoplnek == null)
                listDoplnek = new List<BRILAVIO.BriroVio.Client.Catering.DoplnekJidla>();
            frmJidlo.ListDoplnku = listDoplnek;
            frmJidlo.ShowDialog();
        }

        /// <summary>
        /// Deletion is refused with an error message once the item has been ordered; for example,
        /// NyniObjednano 3 blocks it and 0 allows it.
        /// </summary>
        private void btnVymazat_Click(object sender, EventArgs e)
        {
            if (this.gridView1.SelectedRowsCount > 0)
            {
                if(selectDoplnek.NyniObjednano > 0)
                {
                    DevExpress.XtraEditors.XtraMessageBox.Show(BRILAVIO.BriroVio.Client.GlobalWin.ResourceManager.ObjectRM.GetString("Catering_Jidelnicek_ObjednanyDoplnek"),
                                                                   BRILAVIO.BriroVio.Client.GlobalWin.ResourceManager.ObjectRM.GetString("Catering_Jidelnicek_MessageBoxCaption"),
                                                                   MessageBoxButtons.OK, MessageBoxIcon.Error, MessageBoxDefaultButton.Button1);
                    return;
                }
                // The tab control is told about the change before the flag is set and the grid is
                // reloaded.
                SetChangedData();
                // The item is flagged deleted and stays in the list. The reload that follows
                // therefore hides it and frees its code in the shared set.
                selectDoplnek.IsDelete = true;
                gridLoadData();
                RefreshData();
            }
        }

        private void btnOtevrit_Click(object sender, EventArgs e)
        {
            OpenSelectedDoplnek();
        }

        private void grdEditList_DoubleClick(object sender, EventArgs e)
        {
            OpenSelectedDoplnek();
        }

        /// <summary>
        /// Only OK commits. On Cancel a pending newDoplnek is dropped.
        /// </summary>
        private void frmDoplnek_FormClosed(object sender, FormClosedEventArgs e)
        {
            if (this.frmJidlo.DialogResult == DialogResult.OK)
            {
                // Row count before the reload, compared with the count after it. Growth by exactly
                // one means the new row is last, so selectedIndex points there; for example, 4
                // rows becoming 5 gives index 4.
                int oldRowCount = gridView1.RowCount;
                if (listDoplnek == null)
                    listDoplnek = new List<BRILAVIO.BriroVio.Client.Catering.DoplnekJidla>();
                // The change is reported on every OK, for both Add and Open.
                SetChangedData();
                if (newDoplnek != null)
                {
                    // The new item becomes the row to refocus.
                    selectedDoplnek = newDoplnek;
                    listDoplnek.Add(newDoplnek);
                    
                    newDoplnek = null;
                }

                gridLoadData();
                RefreshData();

                var rowCount = gridView1.RowCount;
                if (oldRowCount == rowCount - 1)
                    selectedIndex = gridView1.RowCount - 1;

                // If the dialog was opened through Add with no row focused earlier, selectDoplnek
                // is null here and the row is restored.
                if (this.selectDoplnek == null || this.selectedDoplnek.IdRecord != this.selectDoplnek.IdRecord)
                    this.SetRow();
            }
            else
                newDoplnek = null;
        }

        /// <summary>
        /// Focuses by the stored handle rather than by item, so it relies on selectedIndex matching
        /// the current row order.
        /// </summary>
        private void SetRow()
        {
            this.gridView1.FocusedRowHandle = selectedIndex;
        }

        private void DoplnekEditListControl_PropertyChanged(object sender, System.ComponentModel.PropertyChangedEventArgs e)
        {
            base.ThrowPropertyChangedEvent();
        }
        

        /// <summary>
        /// No layout is kept: GetLayout returns null and SetLayout ignores its argument.
        /// </summary>
        public override Client.BaseObjects.FormLayoutDefinition GetLayout()
        {
            return null;
        }

        public override void SetLayout(Client.BaseObjects.FormLayoutDefinition layoutDefinition)
        {
        }
        
        /// <summary>
        /// Only stores the flag; nothing here enables or disables the buttons or the grid from it.
        /// </summary>
        public override bool EditAble
        {
            get { return editable; }
            set { editable = value; }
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
        /// Places the buttons along the top and the grid below them, anchored on all sides. The
        /// grid view is read-only (Editable false), so items change only through the dialog.
        /// </summary>
        private void InitializeComponent()
        {
            this.btnPridat = new DevExpress.XtraEditors.SimpleButton();
            this.btnVymazat = new DevExpress.XtraEditors.SimpleButton();
            this.btnOtevrit = new DevExpress.XtraEditors.SimpleButton();
            this.grdEditList = new DevExpress.XtraGrid.GridControl();
            this.gridView1 = new DevExpress.XtraGrid.Views.Grid.GridView();
            this.colNazev = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colCena = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colObjKod = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colObjednano = new DevExpress.XtraGrid.Columns.GridColumn();
            ((System.ComponentModel.ISupportInitialize)(this.grdEditList)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridView1)).BeginInit();
            this.SuspendLayout();
            // 
            // btnPridat
            // 
            this.btnPridat.Location = new System.Drawing.Point(3, 3);
            this.btnPridat.Name = "btnPridat";
            this.btnPridat.Size = new System.Drawing.Size(75, 23);
            this.btnPridat.TabIndex = 0;
            this.btnPridat.Text = "button1";
            this.btnPridat.Click += new System.EventHandler(this.btnPridat_Click);
            // 
            // btnVymazat
            // 
            this.btnVymazat.Location = new System.Drawing.Point(93, 3);
            this.btnVymazat.Name = "btnVymazat";
            this.btnVymazat.Size = new System.Drawing.Size(75, 23);
            this.btnVymazat.TabIndex = 1;
            this.btnVymazat.Text = "button2";
            this.btnVymazat.Click += new System.EventHandler(this.btnVymazat_Click);
            // 
            // btnOtevrit
            // 
            this.btnOtevrit.Location = new System.Drawing.Point(184, 3);
            this.btnOtevrit.Name = "btnOtevrit";
            this.btnOtevrit.Size = new System.Drawing.Size(75, 23);
            this.btnOtevrit.TabIndex = 2;
            this.btnOtevrit.Text = "button3";
            this.btnOtevrit.Click += new System.EventHandler(this.btnOtevrit_Click);
            // 
            // grdEditList
            // 
            this.grdEditList.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
                        | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.grdEditList.Location = new System.Drawing.Point(3, 32);
            this.grdEditList.MainView = this.gridView1;
            this.grdEditList.Name = "grdEditList";
            this.grdEditList.Size = new System.Drawing.Size(513, 226);
            this.grdEditList.TabIndex = 5;
            this.grdEditList.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] {
            this.gridView1});
            // 
            // gridView1
            // 
            this.gridView1.Columns.AddRange(new DevExpress.XtraGrid.Columns.GridColumn[] {
            this.colNazev,
            this.colCena,
            this.colObjKod,
            this.colObjednano});
            this.gridView1.GridControl = this.grdEditList;
            this.gridView1.Name = "gridView1";
            this.gridView1.OptionsBehavior.Editable = false;
            this.gridView1.OptionsDetail.AllowZoomDetail = false;
            this.gridView1.OptionsDetail.ShowDetailTabs = false;
            this.gridView1.OptionsDetail.SmartDetailExpand = false;
            this.gridView1.OptionsSelection.EnableAppearanceFocusedCell = false;
            this.gridView1.OptionsView.ShowDetailButtons = false;
            this.gridView1.OptionsView.ShowGroupPanel = false;
            this.gridView1.OptionsView.ShowIndicator = false;
            // 
            // colNazev
            // 
            this.colNazev.Caption = "gridColumn1";
            this.colNazev.Name = "colNazev";
            this.colNazev.Visible = true;
            this.colNazev.VisibleIndex = 0;
            // 
            // colCena
            // 
            this.colCena.Caption = "gridColumn1";
            this.colCena.Name = "colCena";
            this.colCena.Visible = true;
            this.colCena.VisibleIndex = 1;
            // 
            // colObjKod
            // 
            this.colObjKod.Caption = "gridColumn1";
            this.colObjKod.Name = "colObjKod";
            this.colObjKod.Visible = true;
            this.colObjKod.VisibleIndex = 2;
            // 
            // colObjednano
            // 
            this.colObjednano.Caption = "gridColumn1";
            this.colObjednano.Name = "colObjednano";
            this.colObjednano.Visible = true;
            this.colObjednano.VisibleIndex = 3;
            // 
            // DoplnekEditListControl
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.grdEditList);
            this.Controls.Add(this.btnOtevrit);
            this.Controls.Add(this.btnVymazat);
            this.Controls.Add(this.btnPridat);
            this.MinimumSize = new System.Drawing.Size(519, 261);
            this.Name = "DoplnekEditListControl";
            this.Size = new System.Drawing.Size(519, 261);
            ((System.ComponentModel.ISupportInitialize)(this.grdEditList)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridView1)).EndInit();
            this.ResumeLayout(false);
        }
    }
}
