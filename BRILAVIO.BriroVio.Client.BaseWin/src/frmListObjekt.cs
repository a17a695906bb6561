using System;
using DevExpress.XtraGrid;
using BRILAVIO.BriroVio.Client.GlobalWin;
using BRILAVIO.BriroVio.Client.Global;
using BRILAVIO.BriroVio.Client.Base;
using static BRILAVIO.BriroVio.Client.GlobalWin.ResourceManager;
using BRILAVIO.BriroVio.Client.GlobalWin.Controls;
using DevExpress.XtraGrid.Views.Grid;
using DevExpress.XtraGrid.Columns;

namespace BRILAVIO.BriroVio.Client.BaseWin
{
    public partial class frmListObjekt : frmList
    {
        // Kontrolka se stromem struktur pro zobrazení filtru nad pohledem na seznam objektů.
        private ObjektStrukturaControl objektStrukturaControl;
        // Sloupeček filtru, který je nahozen při výběru položky struktury.
        private GridColumn filterColumn;

        #region IDENTIFIKÁTORY CONFIGU
        // Identifikátor položky Configu pro uložení/načtení šířky panelu
        private string identifierStrukturaWidth;
        // Identifikátor položky Configu pro uložení/načtení stavu zobrazeni panelu
        private string identifierStrukturaVisible;
        public event EventHandler FrmListOsobaClosed;
        #endregion
        /// <summary>
        /// Vrací identifikátor konfigurační položky pro šířku ovládacího prvku.
        /// </summary>
        private string IdentifierStrukturaWidth
        {
            get
            {
                if (identifierStrukturaWidth == null)
                {
                    // The key is built once per form and includes the agenda code, so each agenda
                    // keeps its own panel width.
                    identifierStrukturaWidth = string.Format("Base.frmListObjekt{0}.StrukturaWidth", Agenda.KodAgenda.ToString());
                }
                return identifierStrukturaWidth;
            }
        }

        /// <summary>
        /// Vrací identifikátor konfigurační položky pro viditelnost ovládacího prvku.
        /// </summary>
        private string IdentifierStrukturaVisible
        {
            get
            {
                if (identifierStrukturaVisible == null)
                {
                    // The key follows the same per-agenda pattern as the width key, so both
                    // settings of one agenda are saved and loaded together.
                    identifierStrukturaVisible = string.Format("Base.frmListObjekt{0}.StrukturaVisible", Agenda.KodAgenda.ToString());
                }
                return identifierStrukturaVisible;
            }
        }

        /// <summary>
        /// Struktura. Kontrolka se vytvoří při prvním přístupu.
        /// </summary>
        private ObjektStrukturaControl ObjektStrukturaControl
        {
            get
            {
                if (objektStrukturaControl == null)
                {
                    // The control is created lazily, so the constructor, Localize and the close
                    // handler all share this one instance.
                    objektStrukturaControl = new ObjektStrukturaControl();
                    objektStrukturaControl.Dock = System.Windows.Forms.DockStyle.Left;
                    objektStrukturaControl.FocusedRecordChanged += new EventHandler(objektStrukturaControl_FocusedRecordChanged);
                }
                return objektStrukturaControl;
            }
        }

        /// <summary>
        /// Ziská aktuálně zaměřenou organizační strukturu ve stromu struktury.
        /// </summary>
        public ObjektOrganizacniStruktura FocusedOrganizacniStruktura
        {
            get
            {
                return ObjektStrukturaControl.FocusedRecord;
            }
        }

        /// <summary>
        /// Konstruktor
        /// </summary>
        public frmListObjekt(Agenda agenda, ListFormShowState showState, string condition) : this(agenda, Guid.Empty, showState, null, condition) { }
        public frmListObjekt(Agenda agenda, ListFormShowState showState, Guid? startingLayoutId) : this(agenda, Guid.Empty, showState, startingLayoutId, null) { }
        private frmListObjekt(Agenda Agenda, Guid IdRecord, ListFormShowState showState, Guid? startingLayoutId, string condition)
            : base(Agenda, IdRecord, showState, startingLayoutId, condition)
        {
            InitializeComponent();

            this.bciZobrazitObjektStruktura.Caption = ObjectRM.GetString("FormMenuItem_bciZobrazitObjektStruktura");

            // The tree filter works only with a grid list; otherwise filterColumn stays null and
            // the focus handler does nothing.
            if (ListControl is ListControlGrid)
            {
                ListControlGrid listControl = (ListControlGrid)ListControl;
                GridView gridView = (GridView)listControl.Views[0];
                // The column is null if the layout has no such column, which also turns the filter
                // off.
                this.filterColumn = gridView.Columns.ColumnByName("BASE|OrganizacniStruktura");
            }

            // The splitter is added before the control; with left docking this order places it to
            // the right of the panel.
            this.Controls.Add(ObjektStrukturaControl.Splitter);
            this.Controls.Add(ObjektStrukturaControl);

            // Get configu.
            ConfigItem configItemWidth = ConfigManager.ObjectCM.GetConfigItem(this.IdentifierStrukturaWidth);
            ConfigItem configItemVisible = ConfigManager.ObjectCM.GetConfigItem(this.IdentifierStrukturaVisible);

            // Without saved configuration the items are null, and the caught
            // NullReferenceException keeps the designer default width and the checked, visible
            // state.
            try
            {
                ObjektStrukturaControl.Width = configItemWidth.ItemValueINT;
                // The check item is synchronised with the loaded state so the ribbon and the panel
                // agree.
                ObjektStrukturaControl.Visible = this.bciZobrazitObjektStruktura.Checked = configItemVisible.ItemValueBOOL;
            }
            catch (NullReferenceException) { }
        }

        /// <summary>
        /// Metoda zajišťuje filtrování 'filterColumn' sloupce podle vybrané organizační struktury ze stromu
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void objektStrukturaControl_FocusedRecordChanged(object sender, EventArgs e)
        {
            // Pokud není dán požadávek na filtrování
            if (filterColumn == null)
                return;
            ObjektOrganizacniStruktura org = ObjektStrukturaControl.FocusedRecord;
            // Pokud není naplněno TreeList = není necho k filtrování
            if (org == null)
                return;

            string filterString = string.Empty;
            if (org.ChildNodesApply)
            {
                // With ChildNodesApply the value is used as a prefix, so "01" also matches "0102";
                // without it only an exact match passes.
                filterString = string.Format("[{0}] Like '{1}%'", filterColumn.FieldName, org.OrganizacniStruktura);
            }
            else
            {
                filterString = string.Format("[{0}] Like '{1}'", filterColumn.FieldName, org.OrganizacniStruktura);
            }
            filterColumn.FilterInfo = new ColumnFilterInfo(filterString);
        }

        /// <summary>
        /// Metoda zajišťuje zobrazení nebo schování stromu Organizační struktury 'ObjectStrukturaControl' podle kliku na 'checkboxu' v ribon baru.
        /// K tomu vede ze z 'event' spojeného s kliknutím do 'checkboxu'
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void bciZobrazitObjektStruktura_CheckedChanged(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            // Only visibility changes; the column filter set from the tree stays active while the
            // panel is hidden.
            ObjektStrukturaControl.Visible = this.bciZobrazitObjektStruktura.Checked;
        }

        protected override void Localize()
        {
            base.Localize();
            // Refreshing the tree is needed so its texts follow the new language.
            this.ObjektStrukturaControl.Refresh();
        }

        private void frmListObjekt_FormClosed(object sender, System.Windows.Forms.FormClosedEventArgs e)
        {
            // The event is raised only for the person agenda, in line with its name.
            if (Agenda.KodAgenda == KodAgenda.Osoba)
            {
                if (FrmListOsobaClosed != null)
                    FrmListOsobaClosed(this, new EventArgs());
            }

            // Uložení Configu
            ConfigManager.ObjectCM.SetConfigItem(new ConfigItem(this.IdentifierStrukturaWidth, ObjektStrukturaControl.Width));
            // Width and visibility are saved on every close, so a panel hidden at close is also
            // hidden on the next open.
            ConfigManager.ObjectCM.SetConfigItem(new ConfigItem(this.IdentifierStrukturaVisible, ObjektStrukturaControl.Visible));
        }

        #region METODY FORMU
        /// <summary>
        /// Provede se před každým načtením seznamu - pro načtení vlastní 
        /// </summary>
        protected override void BeforeReload()
        {
            base.BeforeReload();
            // The tree is reloaded before each list load so it matches the data being shown.
            ReLoadStruktura();
        }

        /// <summary>
        /// Metoda zajišťuje nanačtení položek do objektu Organizační struktury v závislosti na Typu objektu co je právě pro formulář nastaven.
        /// </summary>
        private void ReLoadStruktura()
        {
            System.Collections.Generic.List<ObjektOrganizacniStruktura> struktura = null;

            if (Agenda.KodAgenda == KodAgenda.Osoba)
            {
                OsobaClient osobaClient = new OsobaClient();
                struktura = osobaClient.GetStruktura();
            }
            if (Agenda.KodAgenda == KodAgenda.Vozidlo)
            {
                VozidloClient vozidloClient = new VozidloClient();
                struktura = vozidloClient.GetStruktura();
            }
            // Agendas other than person and vehicle have no structure, so the tree keeps its
            // previous data source.
            if (struktura != null)
                this.ObjektStrukturaControl.DataSource = struktura;
        }
        #endregion
    }
}
