/*
 * Shows a list of employees (the class summary says persons for a lookup) for a chosen date
 * period, with dock panels around the list. Changing the period in rpgDefiniceObdobi or focusing
 * another list record sends the record and period to one shared DochazkaDataManager, which the
 * DockZamestnanecPruchody panel also receives. Before each reload, BeforeReload points the agenda
 * at a table function whose arguments come from the selected period. A tree of organisational
 * units filters the grid by a column, and ribbon check items and dock panel close events keep
 * panel visibility and the check state in step. Dock layout and the tree's width and visibility
 * are saved and restored.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.IO;
using System.Text;
using System.Windows.Forms;

using DevExpress.Data;
using DevExpress.XtraBars;
using DevExpress.XtraEditors;
using DevExpress.XtraGrid;
using DevExpress.XtraGrid.Views.Base;
using DevExpress.XtraGrid.Views.Grid;
using DevExpress.XtraGrid.Columns;

using BRILAVIO.Controls.DevExpr.XtraEditors;
using BRILAVIO.Controls.DevExpr.XtraBars.Ribbon;
using BRILAVIO.Controls.DevExpr.XtraTreeList;

using BRILAVIO.BriroVio.Client.Attendance;
using BRILAVIO.BriroVio.Client.Global;
using BRILAVIO.BriroVio.Client.Access;
using BRILAVIO.BriroVio.Client.Base;
using BRILAVIO.BriroVio.Client.Core;

using BRILAVIO.BriroVio.Client.BaseWin;
using BRILAVIO.BriroVio.Client.GlobalWin;
using BRILAVIO.BriroVio.Client.GlobalWin.Controls;
using BRILAVIO.BriroVio.Client.GlobalWin.Events;
using ResourceManager = BRILAVIO.BriroVio.Client.GlobalWin.ResourceManager;

namespace BRILAVIO.BriroVio.Client.AttendanceWin
{
    /// <summary>
    /// Seznam osob pro lupu
    /// </summary>
    public partial class frmListZamestnanec : frmList
    {
        /// <summary>
        /// Maps Guid keys to per-Guid value dictionaries; BeforeReload replaces it with an empty
        /// instance before every reload.
        /// </summary>
        private Dictionary<Guid, Dictionary<Guid, object>> spocitanaData = new Dictionary<Guid, Dictionary<Guid, object>>();
        private ObjektStrukturaControl objektStrukturaControl;
        private GridColumn filterColumn;
        private String identifierStrukturaWidth;
        private String identifierStrukturaVisible;
        private DochazkaDataManager dochazkaDataManager;
        private GridView grid;

        /// <summary>
        /// Created on first read, so every caller, including the pass panel set up in
        /// InitDockPanels, gets the same instance.
        /// </summary>
        public DochazkaDataManager DochazkaDataManager
        {
            get
            {
                if (dochazkaDataManager == null)
                {
                    dochazkaDataManager = new DochazkaDataManager();
                }

                return dochazkaDataManager;
            }
        }

        private String IdentifierStrukturaWidth
        {
            get
            {
                if (identifierStrukturaWidth == null)
                {
                    // Config key built from the agenda code, e.g. KodAgenda.Osoba gives
                    // "Base.frmListObjektOsoba.StrukturaWidth", so each agenda stores its own
                    // width.
                    identifierStrukturaWidth = String.Format("Base.frmListObjekt{0}.StrukturaWidth", Agenda.KodAgenda.ToString());
                }

                return identifierStrukturaWidth;
            }
        }

        private String IdentifierStrukturaVisible
        {
            get
            {
                if (identifierStrukturaVisible == null)
                {
                    // Same scheme as the width key, ending in ".StrukturaVisible".
                    identifierStrukturaVisible = String.Format("Base.frmListObjekt{0}.StrukturaVisible", Agenda.KodAgenda.ToString());
                }

                return identifierStrukturaVisible;
            }
        }

        private ObjektStrukturaControl ObjektStrukturaControl
        {
            get
            {
                if (objektStrukturaControl == null)
                {
                    // Built once on first access; the focused-record handler is attached here so
                    // tree navigation drives the grid filter.
                    objektStrukturaControl = new ObjektStrukturaControl();
                    objektStrukturaControl.Dock = DockStyle.Fill;
                    objektStrukturaControl.FocusedRecordChanged += new EventHandler(objektStrukturaControl_FocusedRecordChanged);
                }

                return objektStrukturaControl;
            }
        }

        /// <summary>
        /// Reads the tree control's focused unit, creating the control if it does not yet exist.
        /// </summary>
        public ObjektOrganizacniStruktura FocusedOrganizacniStruktura
        {
            get
            {
                return ObjektStrukturaControl.FocusedRecord;
            }
        }

        public GridView Grid
        {
            get
            {
                // Stays null when the list control is not a ListControlGrid; otherwise the first
                // view is cached in the grid field, which bbiOsobaOtevrit_ItemClick reads
                // directly.
                if (grid == null && ListControl is ListControlGrid)
                {
                    ListControlGrid listControlGrid = (ListControlGrid)ListControl;
                    grid = (GridView)listControlGrid.Views[0];                   
                }

                return grid;
            }
        }

        public frmListZamestnanec(Agenda agenda, Global.ListFormShowState showState, String condition)
            : this(agenda, Guid.Empty, showState, null, condition) { }

        public frmListZamestnanec(Agenda agenda, Global.ListFormShowState showState, Guid? startingLayoutId)
            : this(agenda, Guid.Empty, showState, startingLayoutId, null) { }

        /// <summary>
        /// Both public constructors funnel here with an empty record id; one passes a filter
        /// condition, the other a starting layout id.
        /// </summary>
        private frmListZamestnanec(Agenda Agenda, Guid IdRecord, Global.ListFormShowState showState, Guid? startingLayoutId, String condition)
            : base(Agenda, IdRecord, showState, startingLayoutId, condition)
        {
            // Designer controls must exist before InitDockPanels hands the data manager to
            // dockZamestnanecPruchody.
            InitializeComponent();

            InitDockPanels();

            // Musí být až za InitializeComponent()
            // defaultní nastavení k obdobídatům 
            rpgDefiniceObdobi.Visible = true;

            // Lets the data manager veto closing the window.
            FormClosing += new FormClosingEventHandler(frmListZamestnanec_FormClosing);

            // datum vybrané období
            rpgDefiniceObdobi.SelectedPeriodaChanged += rpgDefiniceObdobi_SelectedPeriodaDataChanged;

            // ViewType z vyhledniho zobrazy na zaznamy

            bbiZaznamOtevrit.ItemClick -= Ribbon_ItemClick;
            // The base click handler is detached and replaced by this form's own handler for the
            // open-record button.
            bbiZaznamOtevrit.ItemClick += bbiZaznamOtevrit_ItemClick;

            LocalizeRibbon();

            // Filtering is only wired when the list is a grid; if the column
            // "Osoba|OrganizacniStruktura" is absent, filterColumn stays null and tree selection
            // changes nothing.
            if (Grid != null)
            {
                Grid.FocusedRowChanged += new FocusedRowChangedEventHandler(view_FocusedRowChanged);

                filterColumn = Grid.Columns.ColumnByName("Osoba|OrganizacniStruktura");
            }
            
            // The tree control is created lazily here and placed into the left dock panel.
            dockPanelFiltrDleStruktury.Controls.Add(ObjektStrukturaControl);

            BRILAVIO.BriroVio.Client.Global.ConfigItem coi = ConfigManager.ObjectCM.GetConfigItem(IdentifierStrukturaWidth);
            BRILAVIO.BriroVio.Client.Global.ConfigItem cvi = ConfigManager.ObjectCM.GetConfigItem(IdentifierStrukturaVisible);
            // If either config item is null, the resulting NullReferenceException is swallowed and
            // the designer defaults (panel visible, checked) remain.
            try
            {
                ObjektStrukturaControl.Width = (Int32)coi.ItemValueINT;
                // One value sets both the panel visibility and its ribbon check item so they agree
                // from the start.
                dockPanelFiltrDleStruktury.Visible = bciZobrazitObjektStruktura.Checked = (Boolean)cvi.ItemValueBOOL;
            }
            catch (NullReferenceException)
            { 
            }

            // Binds a single fixed row of name, type and time span to the payroll components grid.
            var data = new List<object[]> { new object[] { "aa", "bb", new TimeSpan(5, 20, 0) } };
            gcMzdoveSlozky.DataSource = data;

            LocalizeRibbon();

            // Called only after all controls and handlers are set up.
            OnConstructor();
        }

        void frmListZamestnanec_FormClosing(object sender, FormClosingEventArgs e)
        {
            // Cancels closing whenever the manager reports that the window may not be closed.
            e.Cancel = !DochazkaDataManager.EnableCloseWindow();
        }

        private void LocalizeRibbon()
        {
            ResourceManager.ObjectRM.Localize(rbcRibbon);

            // Definice bary

            // Okno

            bciZobrazitObjektStruktura.Caption = ResourceManager.ObjectRM.GetString("FormMenuItem_bciZobrazitObjektStruktura");
            // Each dock panel title is copied from its check item's localized caption, so menu
            // entry and panel tab show the same text.
            dockPanelFiltrDleStruktury.Text = bciZobrazitObjektStruktura.Caption;

            bciZobrazitMzdoveSlozky.Caption = ResourceManager.ObjectRM.GetString("FormMenuItem_bciZobrazitMzdoveSlozky");
            dockMzdoveSlozky.Text = bciZobrazitMzdoveSlozky.Caption;

            bciZobrazitCastkoveIntervaly.Caption = ResourceManager.ObjectRM.GetString("FormMenuItem_bciZobrazitCastkoveIntervaly");
            dockCastkoveIntervaly.Text = bciZobrazitCastkoveIntervaly.Caption;

            // The check item named for template items is given the passes caption and controls the
            // passes panel.
            bciZobrazitPolozkySablony.Caption = ResourceManager.ObjectRM.GetString("FormMenuItem_bciZobrazitPruchody");
            dockPruchody.Text = bciZobrazitPolozkySablony.Caption;

            bciZobrazitSchvaleneHodnoty.Caption = ResourceManager.ObjectRM.GetString("FormMenuItem_bciZobrazitSchvaleneHodnoty");
            dockSchvaleneHodnoty.Text = bciZobrazitSchvaleneHodnoty.Caption;

            // Položka

            bbiOsobaOtevrit.Caption = ResourceManager.ObjectRM.GetString("FormMenuItem_bbiOsobaOtevrit");

            // Panely
            bbiDockPanels.Caption = ResourceManager.ObjectRM.GetString("FormMenuItem_bbiDockPanels");
        }

        private void InitDockPanels()
        {
            // musí být nejprve vytvořen command button

            ListControl.FocusedRecordChanged += ListControl_FocusedRecordChanged;
            // Subscribes to record focus changes and gives the passes panel the same data manager
            // instance this form uses.
            dockZamestnanecPruchody.InitManager(DochazkaDataManager);
        }

        void rpgDefiniceObdobi_SelectedPeriodaDataChanged(object sender, DatePeriodChangedEventArgs e)
        {
            if (ListControl.FocusedRecord != null)
            {
                // Uses the new period from the event args; nothing happens when no record is
                // focused.
                DochazkaDataManager.SetObdobi(ListControl.FocusedRecord.IdRecord, ListControl.FocusedRecord.Caption,
                                        e.DatePeriod, e.TypObdobi,false);
            }
        }

        private void ListControl_FocusedRecordChanged(object sender, EventArgs e)
        {
            if (ListControl.FocusedRecord != null)
            {
                // Uses the period currently selected in the ribbon group, so the manager always
                // gets the pair of focused record and active period.
                DochazkaDataManager.SetObdobi(ListControl.FocusedRecord.IdRecord, ListControl.FocusedRecord.Caption,
                                        rpgDefiniceObdobi.GetObdobi(), rpgDefiniceObdobi.GetObdobiSelectedType(), false);
            }
        }

        /// <summary>
        /// Vraci layout okna.
        /// </summary>
        public override BaseObjects.FormLayoutDefinition GetLayout()
        {
            BaseObjects.FormLayoutDefinition layoutDefinition = base.GetLayout();

            if (layoutDefinition != null)
            {
                // Any child layouts from the base are replaced by a fresh list holding the dock
                // layout and whatever the passes panel adds.
                layoutDefinition.ChildLayouts = new List<BaseObjects.FormLayoutDefinition>();

                MemoryStream memoryStream = new MemoryStream();
                dockManager.SaveLayoutToStream(memoryStream);

                // The identifier "dockManager" is the key SetLayout looks for when restoring.
                BaseObjects.FormLayoutDefinition childLayoutDefinition = new BaseObjects.FormLayoutDefinition("dockManager", memoryStream.ToArray());

                layoutDefinition.ChildLayouts.Add(childLayoutDefinition);

                // ISetChildLayout
                if (dockZamestnanecPruchody != null)
                {
                    dockZamestnanecPruchody.GetChildLayout(ref layoutDefinition);
                }
            }

            return layoutDefinition;
        }

        /// <summary>
        /// Nastavuje layout okna.
        /// </summary>
        public override void SetLayout(BaseObjects.FormLayoutDefinition layoutDefinition)
        {
            // Each child layout is examined: the dock layout is restored directly, while every
            // other child causes the whole definition to be handed to the passes panel.
            foreach (BaseObjects.FormLayoutDefinition childLayoutDefinition in layoutDefinition.ChildLayouts)
            {
                if (childLayoutDefinition.Identifier == "dockManager" && dockManager != null)
                {
                    MemoryStream memoryStream = new MemoryStream(childLayoutDefinition.Value);
                    // Restoring can show or hide panels without firing CheckedChanged, so the
                    // check items are resynchronised from panel visibility right after.
                    dockManager.RestoreLayoutFromStream(memoryStream);

					bciZobrazitObjektStruktura.Checked = dockPanelFiltrDleStruktury.Visibility != DevExpress.XtraBars.Docking.DockVisibility.Hidden;
                    bciZobrazitMzdoveSlozky.Checked = dockMzdoveSlozky.Visibility != DevExpress.XtraBars.Docking.DockVisibility.Hidden;
                    bciZobrazitCastkoveIntervaly.Checked = dockCastkoveIntervaly.Visibility != DevExpress.XtraBars.Docking.DockVisibility.Hidden;
                    bciZobrazitPolozkySablony.Checked = dockPruchody.Visibility != DevExpress.XtraBars.Docking.DockVisibility.Hidden;
                }
                // ISetChildLayout
                else if (dockZamestnanecPruchody != null)
                {
                    dockZamestnanecPruchody.SetChildLayout(layoutDefinition);
                }
            }

            // The base layout is applied after all child layouts.
            base.SetLayout(layoutDefinition);
        }

        protected override frmEdit CreateEditForm(Boolean newRecord)
        {
            // The edit form receives the currently selected period and its type, so it opens on
            // the same period as the list.
            frmEdit editForm = new frmEditZamestnanec(Agenda, LastHistoryRecord, rpgDefiniceObdobi.GetObdobi(), rpgDefiniceObdobi.GetObdobiSelectedType());
            editForm.EditFormRecordChanged += new EditFormRecordChangedEventHandler(EditForm_EditFormRecordChanged);

            return editForm;
        }

        protected override void BeforeReload()
        {
            // zde pouze pro vypocty 
            Int32 xtypObdobi = 0;
            // Maps the period type to the integer first argument of the table function: day 1,
            // custom 2, week 3, month 4; any other type leaves 0.
            switch (rpgDefiniceObdobi.GetObdobiSelectedType())
            {
                case DatePeriodSelectedType.Tyden:
                    xtypObdobi = 3;
                    break;
                case DatePeriodSelectedType.Mesic:
                    xtypObdobi = 4;
                    break;
                case DatePeriodSelectedType.Vlastni:
                    xtypObdobi = 2;
                    break;
                case DatePeriodSelectedType.Den:
                    xtypObdobi = 1;
                    break;
            }
            DateTime sad_datumOd = rpgDefiniceObdobi.GetObdobi().Begin;
            DateTime sad_datumDo = rpgDefiniceObdobi.GetObdobi().End;

            // For a monthly selection the view becomes uf_ZamestnanecSpocHodn(4, 'begin', 'end'),
            // with both bounds written as yyyy-MM-dd HH:mm:ss; it is assigned before
            // base.BeforeReload() is called.
            Agenda.AgendaInfo = new Global.AgendaInfoStruct?(new Global.AgendaInfoStruct
                {
                    ViewName = String.Format("[dbo].[uf_ZamestnanecSpocHodn]({0}, '{1}', '{2}')", xtypObdobi, sad_datumOd.ToString("yyyy-MM-dd HH:mm:ss"), sad_datumDo.ToString("yyyy-MM-dd HH:mm:ss")),
                    Alias = "BASE",
                    AgendaIdName = "ID_Zamestnanec",
                    AgendaHistIdName = "ID_HistZamestnanec"
                    });

            

            spocitanaData = new Dictionary<Guid, Dictionary<Guid, object>>();
            base.BeforeReload();
                        
            // Reloads the organisation tree after the base preparation step.
            ReLoadStruktura();
        }

        protected override List<BRILAVIO.BriroVio.Client.Global.ListRecord> GetData(Global.RecordClient recordClient, Boolean first, Guid threadId, out Int32 count)
        {
            List<BRILAVIO.BriroVio.Client.Global.ListRecord> lr = base.GetData(recordClient, first, threadId, out count);

            if (lr != null)
            {
                foreach (Global.ListRecord listRecord in lr)
                {
                    // Each loaded record is passed to the agenda together with a Pair of the
                    // selected period type and period.
                    Agenda.LoadDataListRecordSpecial(listRecord, new System.Web.UI.Pair(rpgDefiniceObdobi.GetObdobiSelectedType(), rpgDefiniceObdobi.GetObdobi()));
                }
            }

            return lr;
        }

        private void ReLoadStruktura()
        {
            List<ObjektOrganizacniStruktura> data = null;
            // Tree data is fetched only for the person agenda; for other agendas the tree keeps
            // its current data source.
            if (Agenda.KodAgenda == KodAgenda.Osoba)
            {
                data = new OsobaClient().GetStruktura();
                
            }

            if (data != null) ObjektStrukturaControl.DataSource = data;
        }

        void bbiZaznamOtevrit_ItemClick(object sender, ItemClickEventArgs e)
        {
        }

        private void bbiOsobaOtevrit_ItemClick(object sender, ItemClickEventArgs e)
        {
            BaseWin.AgendaOsoba ao = new BaseWin.AgendaOsoba();
            // Opens a modal person edit form for each selected grid row in turn.
            foreach (int view_row in ((ColumnView)Grid).GetSelectedRows())
            {
                ListRecord lr = (ListRecord)grid.GetRow(view_row);
                frmEdit osoba_frmedit = ao.GetFormEdit(ao, null);

                // When the person agenda offers no edit form, a generic frmEdit for this form's
                // agenda is used instead.
                if (osoba_frmedit == null)
                    osoba_frmedit = new frmEdit(Agenda, null);

                osoba_frmedit.ParentList = this;

                osoba_frmedit.Show(Global.EditFormShowState.Modal, lr.IdRecord);

                // If the form ends with no record or a deleted one, it is disposed and the list is
                // reloaded before the next selected row is handled.
                if (osoba_frmedit.EditRecord == null || osoba_frmedit.EditRecord.IsDeleted == true)
                {
                    osoba_frmedit.Dispose();
                    this.ReLoad();
                }
            }
        }

        private void view_FocusedRowChanged(object sender, FocusedRowChangedEventArgs e)
        {
            object Row =  Grid.GetRow(e.FocusedRowHandle);
        }

        private void objektStrukturaControl_FocusedRecordChanged(object sender, EventArgs e)
        {
            if (filterColumn == null) return;

            ObjektOrganizacniStruktura record = ObjektStrukturaControl.FocusedRecord;

            if (record == null) return;

            String filterString = String.Empty;

            // ChildNodesApply adds a trailing wildcard, so unit "A1" matches "A1" and all codes
            // starting with "A1"; otherwise the Like pattern has no wildcard and matches only that
            // exact unit.
            if (record.ChildNodesApply)
            {
                filterString = String.Format("[{0}] Like '{1}%'", filterColumn.FieldName, record.OrganizacniStruktura);
            }
            else
            {
                filterString = String.Format("[{0}] Like '{1}'", filterColumn.FieldName, record.OrganizacniStruktura);
            }

            // Setting FilterInfo replaces any filter already on this column.
            filterColumn.FilterInfo = new ColumnFilterInfo(filterString);
        }

        protected override void Localize()
        {
            base.Localize();

            // Refreshes the tree after base localisation.
            ObjektStrukturaControl.Refresh();
        }

        private void frmListObjekt_FormClosed(object sender, FormClosedEventArgs e)
        {
            // Persists under the agenda-specific keys that the constructor reads back on the next
            // opening.
            ConfigManager.ObjectCM.SetConfigItem(new BRILAVIO.BriroVio.Client.Global.ConfigItem(IdentifierStrukturaWidth, ObjektStrukturaControl.Width));
            ConfigManager.ObjectCM.SetConfigItem(new BRILAVIO.BriroVio.Client.Global.ConfigItem(IdentifierStrukturaVisible, ObjektStrukturaControl.Visible));
        }

        /// <summary>
        /// Shared CheckedChanged handler for all five panel check items; the sender decides which
        /// dock panel is shown or hidden.
        /// </summary>
        private void bciZobrazitObjektStruktura_CheckedChanged(object sender, ItemClickEventArgs e)
        {
            if (sender == bciZobrazitObjektStruktura)
            {
                dockPanelFiltrDleStruktury.Visible = bciZobrazitObjektStruktura.Checked;
            }
            else if (sender == bciZobrazitMzdoveSlozky)
            {
                dockMzdoveSlozky.Visible = bciZobrazitMzdoveSlozky.Checked;
            }
            else if (sender == bciZobrazitPolozkySablony)
            {
                // The template-items check item controls the passes panel.
                dockPruchody.Visible = bciZobrazitPolozkySablony.Checked;
            }
            else if (sender == bciZobrazitCastkoveIntervaly)
            {
                dockCastkoveIntervaly.Visible = bciZobrazitCastkoveIntervaly.Checked;
            }
            else if (sender == bciZobrazitSchvaleneHodnoty)
            {
                dockSchvaleneHodnoty.Visible = bciZobrazitSchvaleneHodnoty.Checked;
            }
        }

        #region DockPanel

        /// <summary>
        /// Closing a panel with its own close button clears the matching check item, so reopening
        /// it from the Panels menu takes one click.
        /// </summary>
        private void dockManager_ClosedPanel(object sender, DevExpress.XtraBars.Docking.DockPanelEventArgs e)
        {
            if (e.Panel == dockMzdoveSlozky)
            {
                bciZobrazitMzdoveSlozky.Checked = false;
            }
            else if (e.Panel == dockCastkoveIntervaly)
            {
                bciZobrazitCastkoveIntervaly.Checked = false;
            }
            else if (e.Panel == dockPruchody)
            {
                bciZobrazitPolozkySablony.Checked = false;
            }
            else if (e.Panel == dockPanelFiltrDleStruktury)
            {
                bciZobrazitObjektStruktura.Checked = false;
            }
            else if (e.Panel == dockSchvaleneHodnoty)
            {
                bciZobrazitSchvaleneHodnoty.Checked = false;
            }
        }
        #endregion

    }
}
