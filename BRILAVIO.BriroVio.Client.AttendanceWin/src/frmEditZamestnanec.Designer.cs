#region Using
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Text;
using System.Windows.Forms;
using System.ComponentModel;
using System.ComponentModel.Design.Serialization;

using DevExpress.XtraBars;
using DevExpress.XtraBars.Docking;
using DevExpress.XtraBars.Docking.Helpers;

using BRILAVIO.BriroVio.Client.GlobalWin;
using BRILAVIO.BriroVio.Client.BaseObjects;
using BRILAVIO.BriroVio.Client.BaseWin;
using BRILAVIO.BriroVio.Client.Global;
using BRILAVIO.Controls.DevExpr;

using BRILAVIO.BriroVio.Client.Base;

using BRILAVIO.BriroVio.Client.GlobalWin.Events;
using BRILAVIO.Controls.DevExpr.XtraBars.Ribbon;

using BRILAVIO.BriroVio.Client.Attendance;
using BRILAVIO.Controls.DevExpr.XtraGrid;
#endregion


namespace BRILAVIO.BriroVio.Client.AttendanceWin
{
    public class frmEditZamestnanec : frmEdit
    {
        private DochazkaDataManager dochazkaDataManager;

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

        #region constructor/destructor public frmEditZamestnanec(Agenda agenda, EditRecord lastHistoryRecord)
        /// <summary>
        /// konstruktor
        /// </summary>
        /// <param name="lastHistoryRecord">poslední prohlížený záznam</param>
        public frmEditZamestnanec(Agenda agenda, EditRecord lastHistoryRecord)
            : this(agenda, lastHistoryRecord, null, null)
        {
        }

        /// <summary>
        /// konstruktor
        /// </summary>
        /// <param name="lastHistoryRecord">poslední prohlížený záznam</param>
        /// <param name="defPeriod">default období</param>
        /// <param name="defPeriodType">default typ období</param>
        public frmEditZamestnanec(Agenda agenda, EditRecord lastHistoryRecord, DatePeriod defPeriod, DatePeriodSelectedType? defPeriodType)
            : base(agenda, lastHistoryRecord, false) 
		{
			InitializeComponent();
			InitDockPanels();
            // zovizuální nastavení panelu období
            rpgDefiniceObdobi.Visible = true;
            // doplnění událostí z designeru
            this.FormClosing += new FormClosingEventHandler(frmListZamestnanec_FormClosing);
            this.rpgDefiniceObdobi.SelectedPeriodaChanged += new EventHandler<DatePeriodChangedEventArgs>(rpgDefiniceObdobi_SelectedPeriodaDataChanged);
            this.EditFormRecordChanged += new BRILAVIO.BriroVio.Client.GlobalWin.Events.EditFormRecordChangedEventHandler(this.frmEditZamestnanec_EditFormRecordChanged);
            this.OnConstructor();
            this.LocalizeRibbon();
            // nastavení období podle záznamu z LISTu
            if (defPeriod != null && defPeriodType.HasValue)
            {
                this.rpgDefiniceObdobi.SetObdobi(defPeriodType.Value, defPeriod);
            }
		}
		#endregion constructor/destructor public frmEditZamestnanec(Agenda agenda, EditRecord lastHistoryRecord)


        /// <summary>
        /// Ukládání nastavení formuláře - Layout
        /// </summary>
        public override FormLayoutDefinition GetLayout()
        {
            FormLayoutDefinition layoutDef = base.GetLayout();
            if (layoutDef != null)
            {
                layoutDef.ChildLayouts = new List<FormLayoutDefinition>();
                // panely
                System.IO.MemoryStream stream = new System.IO.MemoryStream();
                this.dockManager.SaveLayoutToStream(stream);
                FormLayoutDefinition child1 = new FormLayoutDefinition("dockManager", stream.ToArray());
                layoutDef.ChildLayouts.Add(child1);
                // docknute doplňující agendy
                if (this.dockZamestnanecPruchody != null)
                {
                    this.dockZamestnanecPruchody.GetChildLayout(ref layoutDef);
                }
              }
            return layoutDef;
        }

        /// <summary>
        /// Obnovení nastavení formuláře - Layout
        /// </summary>
        public override void SetLayout(FormLayoutDefinition layoutDefinition)
        {
            foreach (FormLayoutDefinition layoutDef in layoutDefinition.ChildLayouts)
            {
                if (layoutDef.Identifier == "dockManager" && this.dockManager != null)
                {
                    System.IO.MemoryStream stream = new System.IO.MemoryStream(layoutDef.Value);
                    this.dockManager.RestoreLayoutFromStream(stream);
                    // zapni menu pro dockpanel, pokud je jeho viditelnost jiná jak - DockVisibility.Hidden
                    this.bciZobrazitMzdoveSlozky.Checked = !(this.dockMzdoveSlozky.Visibility == DockVisibility.Hidden);
                    this.bciZobrazitCastkoveIntervaly.Checked = !(this.dockCastkoveIntervaly.Visibility == DockVisibility.Hidden);
                    this.bciZobrazitPolozkySablony.Checked = !(this.dockPruchody.Visibility == DockVisibility.Hidden);
                }
                else if (this.dockZamestnanecPruchody != null)
                {
                    this.dockZamestnanecPruchody.SetChildLayout(layoutDefinition);
                }
            }
            base.SetLayout(layoutDefinition);
        }


        #region private LocalizeRibbon()
        /// <summary>
        /// locaziace buttonů v ribbonu
        /// </summary>
        private void LocalizeRibbon()
        {
            // panel Zaznam
            BRILAVIO.BriroVio.Client.GlobalWin.ResourceManager.ObjectRM.Localize(this.rbcRibbon);
            //
            // bbiOsobaOtevrit
            //
            this.bbiOsobaOtevrit.Caption = BRILAVIO.BriroVio.Client.GlobalWin.ResourceManager.ObjectRM.GetString("FormMenuItem_bbiOsobaOtevrit");
            //
            // bbiMzdoveSlozky
            //
            this.bciZobrazitMzdoveSlozky.Caption = BRILAVIO.BriroVio.Client.GlobalWin.ResourceManager.ObjectRM.GetString("FormMenuItem_bciZobrazitMzdoveSlozky");
            this.dockMzdoveSlozky.Text = this.bciZobrazitMzdoveSlozky.Caption;
            //
            // bbiCastkoveIntervaly
            //
            this.bciZobrazitCastkoveIntervaly.Caption = BRILAVIO.BriroVio.Client.GlobalWin.ResourceManager.ObjectRM.GetString("FormMenuItem_bciZobrazitCastkoveIntervaly");
            this.dockCastkoveIntervaly.Text = this.bciZobrazitCastkoveIntervaly.Caption;
            //
            // bbiPruchody
            //
            this.bciZobrazitPolozkySablony.Caption = BRILAVIO.BriroVio.Client.GlobalWin.ResourceManager.ObjectRM.GetString("FormMenuItem_bciZobrazitPruchody");
            this.dockPruchody.Text = this.bciZobrazitPolozkySablony.Caption;
            //
            // bbiSchvaleneHodnoty
            //
            this.bciZobrazitSchvaleneHodnoty.Caption = BRILAVIO.BriroVio.Client.GlobalWin.ResourceManager.ObjectRM.GetString("FormMenuItem_bciZobrazitSchvaleneHodnoty");
            this.dockSchvaleneHodnoty.Text = this.bciZobrazitSchvaleneHodnoty.Caption;
            //
            // panel Okno
            //
            this.bbiOsobaOtevrit.Caption = BRILAVIO.BriroVio.Client.GlobalWin.ResourceManager.ObjectRM.GetString("FormMenuItem_bbiOsobaOtevrit");
            this.bbiDockPanels.Caption = BRILAVIO.BriroVio.Client.GlobalWin.ResourceManager.ObjectRM.GetString("FormMenuItem_bbiDockPanels");
        }
        #endregion private LocalizeRibbon()

        #region private InitDockPanels()
        /// <summary>
        /// inicializace docknutých controlů
        /// </summary>
        private void InitDockPanels()
        {
            this.dockZamestnanecPruchody.InitManager(this.DochazkaDataManager);
        }
        #endregion private InitDockPanels()

        #region protected override void OnEditRecordChange(EditRecord editRecord)
        protected override void OnEditRecordChange(EditRecord editRecord)
		{
            // oprávnění k objektu => nastavení pro buttons
            this.PravoObjektRefresh(editRecord);
        }
        
		#endregion protected override void OnEditRecordChange(EditRecord editRecord)

        #region protected virtual void PravoObjektRefresh(EditRecord editRecord)
        protected virtual void PravoObjektRefresh(EditRecord editRecord)
        {
			ObjektPravoResult objektPravoResult = this.GetObjektPravoResult(editRecord);
            this.bbiZaznamNovy.SetEnabledRecord(false);
            this.bbiZaznamKopie.SetEnabledRecord(objektPravoResult.OptionNew);
            this.bbiZaznamSmazat.SetEnabledRecord(objektPravoResult.OptionDelete);
            this.bbiUpravyVyjmout.SetEnabledRecord(objektPravoResult.OptionEdit);
            this.bbiUpravyKopirovat.SetEnabledRecord(objektPravoResult.OptionEdit);
            this.bbiUpravyVlozit.SetEnabledRecord(objektPravoResult.OptionEdit);
            this.bbiUpravyVymazat.SetEnabledRecord(objektPravoResult.OptionEdit);
            this.bbiUpravyVybratVse.SetEnabledRecord(objektPravoResult.OptionEdit);
            // pokud je editovatelny cely dialog
            this.layoutControl.SetEditAbleRecord(objektPravoResult.OptionEdit);
        }

        private ObjektPravoResult GetObjektPravoResult(EditRecord editRecord)
        {
            if (editRecord.IsNew)
            {
                return new ObjektPravoResult(editRecord.IdRecord, true);
            }
            else
            {
                ObjektPravoResult result = null;
                result = new ObjektPravoClient().GetObjektPravoResult(AppManager.ObjectAM.IdUser, editRecord);
                if (result == null)
                    result = new ObjektPravoResult(editRecord.IdRecord, true);
                return result;
            }
        }
        #endregion protected virtual void PravoObjektRefresh(EditRecord editRecord)

        #region public override void Show(EditFormShowState showState, Guid? idRecord)
        public override void Show(EditFormShowState showState, Guid? idRecord)
        {
            base.Show(showState, idRecord);
        }

        #endregion public override void Show(EditFormShowState showState, Guid? idRecord)

        #region private void bciZobrazitObjektStruktura_CheckedChanged(object sender, ItemClickEventArgs e)
        private void bciZobrazitObjektStruktura_CheckedChanged(object sender, ItemClickEventArgs e)
        {
            if (sender == this.bciZobrazitMzdoveSlozky)
            {
                this.dockMzdoveSlozky.Visible = this.bciZobrazitMzdoveSlozky.Checked;
            }
            else if (sender == this.bciZobrazitPolozkySablony)
            {
                this.dockPruchody.Visible = this.bciZobrazitPolozkySablony.Checked;
            }
            else if (sender == this.bciZobrazitCastkoveIntervaly)
            {
                this.dockCastkoveIntervaly.Visible = this.bciZobrazitCastkoveIntervaly.Checked;
            }
            else if (sender == this.bciZobrazitSchvaleneHodnoty)
            {
                this.dockSchvaleneHodnoty.Visible = this.bciZobrazitSchvaleneHodnoty.Checked;
            }
        } 
        #endregion private void bciZobrazitObjektStruktura_CheckedChanged(object sender, ItemClickEventArgs e)

        #region private void dockManager_ClosedPanel(object sender, DockPanelEventArgs e)
        private void dockManager_ClosedPanel(object sender, DockPanelEventArgs e)
        {
            if (e.Panel == this.dockMzdoveSlozky)
            {
                this.bciZobrazitMzdoveSlozky.Checked = false;
            }
            else if (e.Panel == this.dockCastkoveIntervaly)
            {
                this.bciZobrazitCastkoveIntervaly.Checked = false;
            }
            else if (e.Panel == this.dockPruchody)
            {
                this.bciZobrazitPolozkySablony.Checked = false;
            }
            else if (e.Panel == this.dockSchvaleneHodnoty)
            {
                this.bciZobrazitSchvaleneHodnoty.Checked = false;
            }
        } 
        #endregion private void dockManager_ClosedPanel(object sender, DockPanelEventArgs e)

        #region private void frmListZamestnanec_FormClosing(object sender, FormClosingEventArgs e)
        /// <summary>
        /// ošetřuje zavírání okna - nesmí se zavřít pokud je nutné uložit
        /// změny v rozpracovaných datech
        /// </summary>
        private void frmListZamestnanec_FormClosing(object sender, FormClosingEventArgs e)
        {
            // testování, jestli se okno může uzavřít
            e.Cancel = !this.DochazkaDataManager.EnableCloseWindow();
        }
        #endregion(private void frmListZamestnanec_FormClosing(object sender, FormClosingEventArgs e))

        #region rpgDefiniceObdobi_SelectedPeriodaDataChanged(object sender, DatePeriodChangedEventArgs e)
        private void rpgDefiniceObdobi_SelectedPeriodaDataChanged(object sender, DatePeriodChangedEventArgs e)
        {
            if (this.EditRecord != null)
            {
                this.DochazkaDataManager.SetObdobi(
                    this.EditRecord.IdRecord,
                    this.EditRecord.GetDescription(),
                    e.DatePeriod,
                    e.TypObdobi,
                    false);
            }
        }
        #endregion (rpgDefiniceObdobi_SelectedPeriodaDataChanged(object sender, EventArgs e))

        #region frmEditZamestnanec_EditFormRecordChanged(frmEdit sender, EditFormRecordChangedEventArgs e)
        /// <summary>
        /// obsluha události při změně editovaného záznamu
        /// </summary>
        private void frmEditZamestnanec_EditFormRecordChanged(frmEdit sender, EditFormRecordChangedEventArgs e)
        {
            if (this.EditRecord != null)
            {
                this.DochazkaDataManager.SetObdobi(
                    this.EditRecord.IdRecord,
                    this.EditRecord.GetDescription(),
                    this.rpgDefiniceObdobi.GetObdobi(),
                    this.rpgDefiniceObdobi.GetObdobiSelectedType(),
                    false);
            }
        }
        #endregion frmEditZamestnanec_EditFormRecordChanged(frmEdit sender, EditFormRecordChangedEventArgs e)

        #region private void bbiOsobaOtevrit_ItemClick(object sender, ItemClickEventArgs e)
        private void bbiOsobaOtevrit_ItemClick(object sender, ItemClickEventArgs e)
        {
            AgendaOsoba agenda = new AgendaOsoba();
            frmEdit osobaFormEdit = agenda.GetFormEdit(agenda, null);
            if (osobaFormEdit == null)
                osobaFormEdit = new frmEdit(Agenda, null);
            osobaFormEdit.ParentList = ParentList;
            osobaFormEdit.Show(EditFormShowState.ModalEdit, this.EditRecord.IdRecord);
        }
        #endregion private void bbiOsobaOtevrit_ItemClick(object sender, ItemClickEventArgs e)

        #region Designer generated code

        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components;

        /// <summary> 
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose( bool disposing )
        {
            if( disposing )
            {
                if(components != null)
                    components.Dispose();
            }
            base.Dispose( disposing );
        }
        
        /// <summary>
        /// Required method for Designer support - do not modify 
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.bbiOsobaOtevrit = new DevExpress.XtraBars.BarButtonItem();
            this.dockManager = new DevExpress.XtraBars.Docking.DockManager(this.components);
            this.panelContainer1 = new DevExpress.XtraBars.Docking.DockPanel();
            this.dockPruchody = new DevExpress.XtraBars.Docking.DockPanel();
            this.dockPanel1_Container = new DevExpress.XtraBars.Docking.ControlContainer();
            this.dockZamestnanecPruchody = new BRILAVIO.BriroVio.Client.AttendanceWin.DockZamestnanecPruchody();
            this.dockMzdoveSlozky = new DevExpress.XtraBars.Docking.DockPanel();
            this.dockPanel3_Container = new DevExpress.XtraBars.Docking.ControlContainer();
            this.dockCastkoveIntervaly = new DevExpress.XtraBars.Docking.DockPanel();
            this.dockPanel2_Container = new DevExpress.XtraBars.Docking.ControlContainer();
            this.dockSchvaleneHodnoty = new DevExpress.XtraBars.Docking.DockPanel();
            this.dockPanel4_Container = new DevExpress.XtraBars.Docking.ControlContainer();
            this.bciZobrazitMzdoveSlozky = new DevExpress.XtraBars.BarCheckItem();
            this.bciZobrazitPolozkySablony = new DevExpress.XtraBars.BarCheckItem();
            this.bciZobrazitCastkoveIntervaly = new DevExpress.XtraBars.BarCheckItem();
            this.bbgDockZborazit = new DevExpress.XtraBars.BarButtonGroup();
            this.bbiDockPanels = new DevExpress.XtraBars.BarSubItem();
            this.bciZobrazitSchvaleneHodnoty = new DevExpress.XtraBars.BarCheckItem();
            ((System.ComponentModel.ISupportInitialize)(this.rbcRibbon)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControl)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.tcgTabGroup)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lcgTabPage)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dockManager)).BeginInit();
            this.panelContainer1.SuspendLayout();
            this.dockPruchody.SuspendLayout();
            this.dockPanel1_Container.SuspendLayout();
            this.dockMzdoveSlozky.SuspendLayout();
            this.dockCastkoveIntervaly.SuspendLayout();
            this.dockSchvaleneHodnoty.SuspendLayout();
            this.SuspendLayout();
            // 
            // rbcRibbon
            // 
            this.rbcRibbon.Items.AddRange(new DevExpress.XtraBars.BarItem[] {
            this.bbiOsobaOtevrit,
            this.bciZobrazitMzdoveSlozky,
            this.bciZobrazitPolozkySablony,
            this.bciZobrazitCastkoveIntervaly,
            this.bbiDockPanels,
            this.bciZobrazitSchvaleneHodnoty});
            this.rbcRibbon.MaxItemId = 44;
            // 
            // rpgOkno
            // 
            this.rpgOkno.ItemLinks.Add(this.bbiDockPanels);
            // 
            // layoutControl
            // 
            this.layoutControl.Size = new System.Drawing.Size(792, 208);
            // 
            // tcgTabGroup
            // 
            this.tcgTabGroup.Size = new System.Drawing.Size(790, 206);
            // 
            // lcgTabPage
            // 
            this.lcgTabPage.Size = new System.Drawing.Size(766, 160);
            // 
            // rpgZaznam
            // 
            this.rpgZaznam.ItemLinks.Add(this.bbiOsobaOtevrit);
            // 
            // bbiOsobaOtevrit
            // 
            this.bbiOsobaOtevrit.Caption = "bbiOsobaOtevrit";
            this.bbiOsobaOtevrit.Id = 42;
            this.bbiOsobaOtevrit.Name = "bbiOsobaOtevrit";
            this.bbiOsobaOtevrit.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.bbiOsobaOtevrit_ItemClick);
            // 
            // dockManager
            // 
            this.dockManager.DockMode = DevExpress.XtraBars.Docking.Helpers.DockMode.VS2005;
            this.dockManager.Form = this;
            this.dockManager.RootPanels.AddRange(new DevExpress.XtraBars.Docking.DockPanel[] {
            this.panelContainer1});
            this.dockManager.SerializationOptions.RestoreDockPanelsText = false;
            this.dockManager.TopZIndexControls.AddRange(new string[] {
            "DevExpress.XtraBars.BarDockControl",
            "DevExpress.XtraBars.StandaloneBarDockControl",
            "System.Windows.Forms.StatusBar",
            "DevExpress.XtraBars.Ribbon.RibbonStatusBar",
            "DevExpress.XtraBars.Ribbon.RibbonControl"});
            // 
            // panelContainer1
            // 
            this.panelContainer1.ActiveChild = this.dockPruchody;
            this.panelContainer1.Controls.Add(this.dockMzdoveSlozky);
            this.panelContainer1.Controls.Add(this.dockCastkoveIntervaly);
            this.panelContainer1.Controls.Add(this.dockPruchody);
            this.panelContainer1.Controls.Add(this.dockSchvaleneHodnoty);
            this.panelContainer1.Dock = DevExpress.XtraBars.Docking.DockingStyle.Bottom;
            this.panelContainer1.ID = new System.Guid("02100dc2-eabd-443c-b9d0-a93a67b7aeb7");
            this.panelContainer1.Location = new System.Drawing.Point(0, 349);
            this.panelContainer1.Name = "panelContainer1";
            this.panelContainer1.OriginalSize = new System.Drawing.Size(200, 200);
            this.panelContainer1.Size = new System.Drawing.Size(792, 200);
            this.panelContainer1.Tabbed = true;
            this.panelContainer1.Text = "panelContainer1";
            // 
            // dockPruchody
            // 
            this.dockPruchody.Controls.Add(this.dockPanel1_Container);
            this.dockPruchody.Dock = DevExpress.XtraBars.Docking.DockingStyle.Fill;
            this.dockPruchody.ID = new System.Guid("7cac74f3-c966-47ce-87ce-06eeb34d6ad1");
            this.dockPruchody.Location = new System.Drawing.Point(3, 25);
            this.dockPruchody.Name = "dockPruchody";
            this.dockPruchody.OriginalSize = new System.Drawing.Size(786, 150);
            this.dockPruchody.Size = new System.Drawing.Size(786, 150);
            this.dockPruchody.Text = "Průchody";
            // 
            // dockPanel1_Container
            // 
            this.dockPanel1_Container.Controls.Add(this.dockZamestnanecPruchody);
            this.dockPanel1_Container.Location = new System.Drawing.Point(0, 0);
            this.dockPanel1_Container.Name = "dockPanel1_Container";
            this.dockPanel1_Container.Size = new System.Drawing.Size(786, 150);
            this.dockPanel1_Container.TabIndex = 0;
            // 
            // dockZamestnanecPruchody
            // 
            this.dockZamestnanecPruchody.Dock = System.Windows.Forms.DockStyle.Fill;
            this.dockZamestnanecPruchody.Location = new System.Drawing.Point(0, 0);
            this.dockZamestnanecPruchody.Name = "dockZamestnanecPruchody";
            this.dockZamestnanecPruchody.Size = new System.Drawing.Size(786, 150);
            this.dockZamestnanecPruchody.TabIndex = 0;
            // 
            // dockMzdoveSlozky
            // 
            this.dockMzdoveSlozky.Controls.Add(this.dockPanel3_Container);
            this.dockMzdoveSlozky.Dock = DevExpress.XtraBars.Docking.DockingStyle.Fill;
            this.dockMzdoveSlozky.ID = new System.Guid("15e53cb8-39f2-44af-8c41-655a55eebf3f");
            this.dockMzdoveSlozky.Location = new System.Drawing.Point(3, 25);
            this.dockMzdoveSlozky.Name = "dockMzdoveSlozky";
            this.dockMzdoveSlozky.OriginalSize = new System.Drawing.Size(786, 150);
            this.dockMzdoveSlozky.Size = new System.Drawing.Size(786, 150);
            this.dockMzdoveSlozky.Text = "Mzdové složky";
            // 
            // dockPanel3_Container
            // 
            this.dockPanel3_Container.Location = new System.Drawing.Point(0, 0);
            this.dockPanel3_Container.Name = "dockPanel3_Container";
            this.dockPanel3_Container.Size = new System.Drawing.Size(786, 150);
            this.dockPanel3_Container.TabIndex = 0;
            // 
            // dockCastkoveIntervaly
            // 
            this.dockCastkoveIntervaly.Controls.Add(this.dockPanel2_Container);
            this.dockCastkoveIntervaly.Dock = DevExpress.XtraBars.Docking.DockingStyle.Fill;
            this.dockCastkoveIntervaly.ID = new System.Guid("5b1196d8-4b9c-4404-873b-63e022718109");
            this.dockCastkoveIntervaly.Location = new System.Drawing.Point(3, 25);
            this.dockCastkoveIntervaly.Name = "dockCastkoveIntervaly";
            this.dockCastkoveIntervaly.OriginalSize = new System.Drawing.Size(786, 150);
            this.dockCastkoveIntervaly.Size = new System.Drawing.Size(786, 150);
            this.dockCastkoveIntervaly.Text = "Částkové intervaly";
            // 
            // dockPanel2_Container
            // 
            this.dockPanel2_Container.Location = new System.Drawing.Point(0, 0);
            this.dockPanel2_Container.Name = "dockPanel2_Container";
            this.dockPanel2_Container.Size = new System.Drawing.Size(786, 150);
            this.dockPanel2_Container.TabIndex = 0;
            // 
            // dockSchvaleneHodnoty
            // 
            this.dockSchvaleneHodnoty.Controls.Add(this.dockPanel4_Container);
            this.dockSchvaleneHodnoty.Dock = DevExpress.XtraBars.Docking.DockingStyle.Fill;
            this.dockSchvaleneHodnoty.FloatVertical = true;
            this.dockSchvaleneHodnoty.ID = new System.Guid("a535195f-ef09-4a23-a8a4-ced5bba49561");
            this.dockSchvaleneHodnoty.Location = new System.Drawing.Point(3, 25);
            this.dockSchvaleneHodnoty.Name = "dockSchvaleneHodnoty";
            this.dockSchvaleneHodnoty.OriginalSize = new System.Drawing.Size(786, 150);
            this.dockSchvaleneHodnoty.Size = new System.Drawing.Size(786, 150);
            this.dockSchvaleneHodnoty.Text = "Schválené hodnoty";
            // 
            // dockPanel4_Container
            // 
            this.dockPanel4_Container.Location = new System.Drawing.Point(0, 0);
            this.dockPanel4_Container.Name = "dockPanel4_Container";
            this.dockPanel4_Container.Size = new System.Drawing.Size(786, 150);
            this.dockPanel4_Container.TabIndex = 0;
            // 
            // bciZobrazitMzdoveSlozky
            // 
            this.bciZobrazitMzdoveSlozky.Caption = "bbiMzdoveSlozky";
            this.bciZobrazitMzdoveSlozky.Checked = true;
            this.bciZobrazitMzdoveSlozky.Id = 32;
            this.bciZobrazitMzdoveSlozky.Name = "bciZobrazitMzdoveSlozky";
            this.bciZobrazitMzdoveSlozky.CheckedChanged += new DevExpress.XtraBars.ItemClickEventHandler(this.bciZobrazitObjektStruktura_CheckedChanged);
            // 
            // bciZobrazitPolozkySablony
            // 
            this.bciZobrazitPolozkySablony.Caption = "bbiPolozkySablony";
            this.bciZobrazitPolozkySablony.Checked = true;
            this.bciZobrazitPolozkySablony.Id = 33;
            this.bciZobrazitPolozkySablony.Name = "bciZobrazitPolozkySablony";
            this.bciZobrazitPolozkySablony.CheckedChanged += new DevExpress.XtraBars.ItemClickEventHandler(this.bciZobrazitObjektStruktura_CheckedChanged);
            // 
            // bciZobrazitCastkoveIntervaly
            // 
            this.bciZobrazitCastkoveIntervaly.Caption = "bciZobrazitCastkoveIntervaly";
            this.bciZobrazitCastkoveIntervaly.Checked = true;
            this.bciZobrazitCastkoveIntervaly.Id = 34;
            this.bciZobrazitCastkoveIntervaly.Name = "bciZobrazitCastkoveIntervaly";
            this.bciZobrazitCastkoveIntervaly.CheckedChanged += new DevExpress.XtraBars.ItemClickEventHandler(this.bciZobrazitObjektStruktura_CheckedChanged);
            // 
            // bbgDockZborazit
            // 
            this.bbgDockZborazit.Caption = "Panely";
            this.bbgDockZborazit.Id = 35;
            this.bbgDockZborazit.Name = "bbgDockZborazit";
            this.bbgDockZborazit.RibbonStyle = DevExpress.XtraBars.Ribbon.RibbonItemStyles.Large;
            // 
            // bbiDockPanels
            // 
            this.bbiDockPanels.Caption = "bbiDockPanels";
            this.bbiDockPanels.Id = 44;
            this.bbiDockPanels.ImageIndex = 111;
            this.bbiDockPanels.LargeImageIndex = 5;
            this.bbiDockPanels.LinksPersistInfo.AddRange(new DevExpress.XtraBars.LinkPersistInfo[] {
            new DevExpress.XtraBars.LinkPersistInfo(this.bciZobrazitMzdoveSlozky),
            new DevExpress.XtraBars.LinkPersistInfo(this.bciZobrazitPolozkySablony),
            new DevExpress.XtraBars.LinkPersistInfo(this.bciZobrazitCastkoveIntervaly),
            new DevExpress.XtraBars.LinkPersistInfo(this.bciZobrazitSchvaleneHodnoty)});
            this.bbiDockPanels.MergeType = DevExpress.XtraBars.BarMenuMerge.MergeItems;
            this.bbiDockPanels.Name = "bbiDockPanels";
            // 
            // bciZobrazitSchvaleneHodnoty
            // 
            this.bciZobrazitSchvaleneHodnoty.Caption = "bciZobrazitSchvaleneHodnoty";
            this.bciZobrazitSchvaleneHodnoty.Checked = true;
            this.bciZobrazitSchvaleneHodnoty.Id = 45;
            this.bciZobrazitSchvaleneHodnoty.Name = "bciZobrazitSchvaleneHodnoty";
            this.bciZobrazitSchvaleneHodnoty.CheckedChanged += new DevExpress.XtraBars.ItemClickEventHandler(this.bciZobrazitObjektStruktura_CheckedChanged);
            // 
            // frmEditZamestnanec
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(792, 573);
            this.Controls.Add(this.panelContainer1);
            this.Name = "frmEditZamestnanec";
            this.Text = "frmEditZamestnanec";
            this.Controls.SetChildIndex(this.rbcRibbon, 0);
            this.Controls.SetChildIndex(this.layoutControl, 0);
            this.Controls.SetChildIndex(this.panelContainer1, 0);
            ((System.ComponentModel.ISupportInitialize)(this.rbcRibbon)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControl)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.tcgTabGroup)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lcgTabPage)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dockManager)).EndInit();
            this.panelContainer1.ResumeLayout(false);
            this.dockPruchody.ResumeLayout(false);
            this.dockPanel1_Container.ResumeLayout(false);
            this.dockMzdoveSlozky.ResumeLayout(false);
            this.dockCastkoveIntervaly.ResumeLayout(false);
            this.dockSchvaleneHodnoty.ResumeLayout(false);
            this.ResumeLayout(false);

		}

        #endregion

        #region dialog components

        private BarCheckItem bciZobrazitMzdoveSlozky;
        private BarCheckItem bciZobrazitPolozkySablony;
        private BarCheckItem bciZobrazitCastkoveIntervaly;
        private BarButtonGroup bbgDockZborazit;
        private BarSubItem bbiDockPanels;
        private BarCheckItem bciZobrazitSchvaleneHodnoty;
        private BarButtonItem bbiOsobaOtevrit;
        private DockManager dockManager;
        private DockPanel dockPruchody;
        private ControlContainer dockPanel1_Container;
        private DockPanel dockCastkoveIntervaly;
        private ControlContainer dockPanel2_Container;
        private DockPanel dockMzdoveSlozky;
        private ControlContainer dockPanel3_Container;
        private DockPanel dockSchvaleneHodnoty;
        private ControlContainer dockPanel4_Container;
        private DockPanel panelContainer1;


        #endregion
        private BRILAVIO.BriroVio.Client.AttendanceWin.DockZamestnanecPruchody dockZamestnanecPruchody;
    }
}
