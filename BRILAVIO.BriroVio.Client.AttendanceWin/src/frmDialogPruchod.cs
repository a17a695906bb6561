/*
 * Lets the user enter a single attendance passage for one person, on a day limited to a given date
 * range, and returns it as a new Attendance.Pruchod in Data. The constructor sets the date limits
 * and fills the direction combo from a shared repository. It also attaches the closing and
 * tab-change handlers. On OK, sbtButton_Click calls GetData, which validates and builds the
 * record. FormClosing cancels the close while the result is Abort, so a failed OK keeps the form
 * open. Switching tabs records the chosen mode in PruchodCreateObjType and moves validation onto
 * that tab's editors.
 */
using System;
using System.Collections.Generic;
using System.Text;
using System.Windows.Forms;
using System.Data;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraEditors.Repository;
using BRILAVIO.BriroVio.Client.GlobalWin;
using BRILAVIO.BriroVio.Client.AttendanceWin;
using BRILAVIO.BriroVio.Client.Core;
using BRILAVIO.BriroVio.Client.GlobalWin.Controls;
using BRILAVIO.BriroVio.Client.BaseObjects;
using Access=BRILAVIO.BriroVio.Client.Attendance;

namespace BRILAVIO.BriroVio.Client.AttendanceWin
{
    /// <summary>
    /// Relies on frmDialog for OnConstructor, Localize and the layoutControl that hosts every
    /// editor here.
    /// </summary>
    public class frmDialogPruchod : frmDialog
    {

        #region Enums
        /// <summary>
        /// This is the creation mode matching the three tabs: one action, two actions, and whole
        /// day.
        /// </summary>
        public enum PruchodCreateType
        {
            JednaAkce,
            DveAkce,
            CelyDen
        }
        #endregion

        #region Private atributes
        /// <summary>
        /// Person id taken from the constructor and written into the record that GetData builds.
        /// </summary>
        private Guid idOsoby;
        #endregion

        #region Overrides
        protected override Type Type
        {
            get { return typeof(frmDialogPruchod); }
        }
        #endregion

        #region Public Atributes
        /// <summary>
        /// Typed as Object, so callers cast it to Attendance.Pruchod; it keeps its earlier value,
        /// null at first, until an OK succeeds.
        /// </summary>
        public Object Data { get; set; }
        /// <summary>
        /// Starts as JednaAkce, the enum's zero value, which matches the designer's first tab; it
        /// changes only when the tab-change handler runs.
        /// </summary>
        public PruchodCreateType PruchodCreateObjType { get; set; }
        #endregion

        #region Konstruktor

        /// <summary>
        /// InitializeComponent must run first because every later step touches controls it creates;
        /// base.OnConstructor runs last, after both handlers are attached.
        /// </summary>
        public frmDialogPruchod(DateTime dateMin, DateTime dateMax, Guid idOsoby,DateTime selectedDay)
        {
            InitializeComponent();
            InitializeRepository();
            // The limits are set before the selected day, so a selectedDay outside
            // dateMin..dateMax is handled by the editor's own range rules.
            dateDatum.Properties.MinValue = dateMin;
            dateDatum.Properties.MaxValue = dateMax;
            dateDatum.EditValue = selectedDay;

            this.idOsoby = idOsoby;
            FormClosing += new FormClosingEventHandler(frmDialogPruchod_FormClosing);
            tabbedControlGroup1.SelectedPageChanged += new DevExpress.XtraLayout.LayoutTabPageChangedEventHandler(tabbedControlGroup1_SelectedPageChanged);
            base.OnConstructor();
        }  

        /// <summary>
        /// cmbSmer wraps the real editor in UserControl; the cast through object fails at run time
        /// with InvalidCastException if that inner control has another type.
        /// </summary>
        protected void InitializeRepository()
        {
            BRILAVIO.Controls.DevExpr.XtraEditors.ImageComboBoxEdit smer = (BRILAVIO.Controls.DevExpr.XtraEditors.ImageComboBoxEdit)(object)cmbSmer.UserControl;
            // With null input refused, the combo keeps a selected direction once one is chosen,
            // which GetData needs for its cast of SelectedItem.
            smer.Properties.AllowNullInput = DevExpress.Utils.DefaultBoolean.False;
            smer.Properties.ShowDropDown = DevExpress.XtraEditors.Controls.ShowDropDown.SingleClick;
            // The direction items are copied from a shared repository; SelectedIndex 0 assumes
            // that list is not empty.
            smer.Properties.Items.AddRange(((RepositoryItemImageComboBox)(object)PruchodRepositories.CreateRepository("Prichod")).Items);
            smer.SelectedIndex = 0;
        }

        #endregion

        #region Metody

        /// <summary>
        /// components owns styleController1, which InitializeComponent creates with it, so
        /// disposing it here releases that controller too.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
                components.Dispose();
            base.Dispose(disposing);
        }

        private void Localize()
        {
            base.Localize();
        }

        private void ValidateData()
        {
        }

        /// <summary>
        /// Returns true only when validation passes and the single-action tab is selected, after
        /// storing the new record in Data.
        /// </summary>
        private bool GetData()
        {
            // Validate runs only for controls whose CausesValidation is true, which the tab
            // handler limits to the visible tab.
            if (!Validate())
                return false;

            // Only the single-action tab builds a record; on the two-action or whole-day tab this
            // returns false, so OK leaves the dialog open with Abort.
            if (tabbedControlGroup1.SelectedTabPage == tab1Akce)
            {
                DateTime dt = dateDatum.DateTime;
                // The day comes from the date editor and the clock time from the time editor, so
                // any time part in dateDatum is assumed to be midnight. For example, a day of 2
                // March plus 07:45 gives 2 March 07:45.
                dt = dt.Add(timeCas.Time.TimeOfDay);

                // The direction byte comes from the selected combo item; the component and its type
                // from the chosen pay component, both null when none is chosen.
                Attendance.Pruchod p = new Attendance.Pruchod(Guid.NewGuid(), idOsoby, transferMzdovaSlozka.EditValue?.IdRecord, DateTime.Now, dt, (byte)((ImageComboBoxItem)cmbSmer.SelectedItem).Value, false, false, false, true, true, chckIgnorovatLimity.Checked, chckIgnorovatZarovnani.Checked, (short?)((Attendance.MzdovaSlozka)(object)transferMzdovaSlozka.EditValue)?.Typ, 0, null, txtPoznamka.Text, null, AppManager.ObjectAM.IdUser, null, 0);
                // The whole pay component object is attached as well as its id; with nothing
                // chosen both stay null.
                p.MzdovaSlozka = (Attendance.MzdovaSlozka)(object)transferMzdovaSlozka.EditValue;
                // This is an extra client call on every confirmed OK to store the current user's
                // name on the record.
                p.Zmenil = ((Uzivatel)new UzivatelClient().GetEditRecord(AppManager.ObjectAM.IdUser,AppManager.ObjectAM.IdUser,false)).Jmeno;
                p.IsNew = true;
                
                // Data is only set on success, so callers should read it only after an OK result.
                Data = p;
                return true;
            }
            return false;
        }
        #endregion

        #region Handle events

        /// <summary>
        /// Shared by OK and Storno and told apart by sender; a sender that is neither button leaves
        /// the result at Abort.
        /// </summary>
        private void sbtButton_Click(object sender, EventArgs e)
        {
            // Abort is the default outcome so a failed OK click leaves a result that the
            // FormClosing handler treats as "do not close".
            DialogResult = System.Windows.Forms.DialogResult.Abort;
            if (sender == sbtOK)
            {
                if (GetData())
                {
                    DialogResult = System.Windows.Forms.DialogResult.OK;
                    return;
                }
            }
            if (sender == sbtStorno)
            {
                DialogResult = System.Windows.Forms.DialogResult.Cancel;
            }
        }

        private void frmDialogPruchod_FormClosing(object sender, FormClosingEventArgs e)
        {
            // Abort is set first by the button handler and stays set when GetData fails, so
            // cancelling the close here keeps the dialog open for correction; an OK result is left
            // alone and the form closes.
            e.Cancel = (DialogResult == DialogResult.Abort);
            // Closing by the window frame leaves the result as None; it is turned into Cancel so
            // the caller never sees None.
            if (DialogResult == DialogResult.None)
                DialogResult = DialogResult.Cancel;
        }

        /// <summary>
        /// Besides switching validation, this records which creation mode the caller can read from
        /// PruchodCreateObjType.
        /// </summary>
        private void tabbedControlGroup1_SelectedPageChanged(object sender, DevExpress.XtraLayout.LayoutTabPageChangedEventArgs e)
        {
            // Only the first tab has editors; the other two arrays are empty, so switching to them
            // just turns off validation of the first tab's controls.
            Control[] ctrlsTab1 = new Control[] {dateDatum,timeCas,transferMzdovaSlozka,cmbSmer,chckIgnorovatLimity,chckIgnorovatZarovnani,txtPoznamka};
            Control[] ctrlsTab2 = new Control[] {};
            Control[] ctrlsTab3 = new Control[] {};

            // These are three separate ifs; a page matching none of them leaves both the mode and
            // the validation flags unchanged.
            if (e.Page == tab1Akce)
            {
                PruchodCreateObjType = PruchodCreateType.JednaAkce;
                SetCausesValidation(ctrlsTab1,true);
                SetCausesValidation(ctrlsTab2,false);
                SetCausesValidation(ctrlsTab3, false);

            }
            if (e.Page == tab2Akce)
            {
                PruchodCreateObjType = PruchodCreateType.DveAkce;
                SetCausesValidation(ctrlsTab1,false);
                SetCausesValidation(ctrlsTab2,true);
                SetCausesValidation(ctrlsTab3, false);
            }
            if (e.Page == tabCelyDen)
            {
                PruchodCreateObjType = PruchodCreateType.CelyDen;
                SetCausesValidation(ctrlsTab1,false);
                SetCausesValidation(ctrlsTab2,false);
                SetCausesValidation(ctrlsTab3, true);
            }
        }

        /// <summary>
        /// The Validate call in GetData skips any control whose flag is false here, so on the other
        /// tabs it passes without checking the first tab.
        /// </summary>
        private void SetCausesValidation(Control[] ctrls, bool causesValidation)
        {
            foreach (Control ctrl in ctrls)
            {
                ctrl.CausesValidation = causesValidation;
            }
        }
        #endregion

        #region Windows Form Designer generated code

        /// <summary>
        /// Container for components that need disposal, here styleController1.
        /// </summary>
        private System.ComponentModel.IContainer components;
        private DevExpress.XtraEditors.LabelControl labelControl1;
        private DevExpress.XtraEditors.SimpleButton sbtStorno;
        private DevExpress.XtraEditors.SimpleButton sbtOK;
        private DevExpress.XtraEditors.StyleController styleController1;
        private DevExpress.XtraLayout.SimpleSeparator simpleSeparator1;
        /// <summary>
        /// Starts on tab1Akce; the change handler is attached only after InitializeComponent, so
        /// this first selection is not handled and the first tab's controls keep their default
        /// CausesValidation of true.
        /// </summary>
        private DevExpress.XtraLayout.TabbedControlGroup tabbedControlGroup1;
        private DevExpress.XtraLayout.LayoutControlGroup tab1Akce;
        private DevExpress.XtraLayout.LayoutControlGroup tabCelyDen;
        private BRILAVIO.Controls.DevExpr.XtraEditors.CheckEdit chckIgnorovatZarovnani;
        private BRILAVIO.Controls.DevExpr.XtraEditors.CheckEdit chckIgnorovatLimity;
        /// <summary>
        /// Its items come from InitializeRepository, not the designer, and GetData casts the
        /// selected item's Value to byte.
        /// </summary>
        private BRILAVIO.Controls.DevExpr.XtraEditors.ImageComboBoxEdit cmbSmer;
        private BRILAVIO.Controls.DevExpr.XtraEditors.TimeEdit timeCas;
        /// <summary>
        /// The designer leaves EditValue null with null input refused; the constructor then sets
        /// the range and the selected day.
        /// </summary>
        private BRILAVIO.Controls.DevExpr.XtraEditors.DateEdit dateDatum;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem1;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem2;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem3;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem4;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem5;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem6;
        /// <summary>
        /// Note text capped at 4000 characters and passed unchanged into the Pruchod constructor.
        /// </summary>
        private BRILAVIO.Controls.DevExpr.XtraEditors.MemoEdit txtPoznamka;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem7;
        private DevExpress.XtraLayout.LayoutControlGroup tab2Akce;
        /// <summary>
        /// Picks the pay component; its list is filtered by the condition Typ = 2 OR Typ = 5, and
        /// GetData reads IdRecord and Typ from the chosen value.
        /// </summary>
        private BRILAVIO.BriroVio.Client.GlobalWin.Controls.TransferEdit transferMzdovaSlozka;

        /// <summary>
        /// Builds the controls inside the base class's layoutControl, with BeginInit/EndInit and
        /// SuspendLayout/ResumeLayout pairs around the setup so settings apply together. Both
        /// buttons send Click to sbtButton_Click, and each also gets a DialogResult value here.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmDialogPruchod));
            this.labelControl1 = new DevExpress.XtraEditors.LabelControl();
            this.sbtStorno = new DevExpress.XtraEditors.SimpleButton();
            this.sbtOK = new DevExpress.XtraEditors.SimpleButton();
            this.styleController1 = new DevExpress.XtraEditors.StyleController(this.components);
            this.simpleSeparator1 = new DevExpress.XtraLayout.SimpleSeparator();
            this.tabbedControlGroup1 = new DevExpress.XtraLayout.TabbedControlGroup();
            this.tab1Akce = new DevExpress.XtraLayout.LayoutControlGroup();
            this.layoutControlItem1 = new DevExpress.XtraLayout.LayoutControlItem();
            this.dateDatum = new BRILAVIO.Controls.DevExpr.XtraEditors.DateEdit();
            this.layoutControlItem2 = new DevExpress.XtraLayout.LayoutControlItem();
            this.timeCas = new BRILAVIO.Controls.DevExpr.XtraEditors.TimeEdit();
            this.layoutControlItem3 = new DevExpress.XtraLayout.LayoutControlItem();
            this.cmbSmer = new BRILAVIO.Controls.DevExpr.XtraEditors.ImageComboBoxEdit();
            this.layoutControlItem4 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem5 = new DevExpress.XtraLayout.LayoutControlItem();
            this.chckIgnorovatLimity = new BRILAVIO.Controls.DevExpr.XtraEditors.CheckEdit();
            this.layoutControlItem6 = new DevExpress.XtraLayout.LayoutControlItem();
            this.chckIgnorovatZarovnani = new BRILAVIO.Controls.DevExpr.XtraEditors.CheckEdit();
            this.layoutControlItem7 = new DevExpress.XtraLayout.LayoutControlItem();
            this.txtPoznamka = new BRILAVIO.Controls.DevExpr.XtraEditors.MemoEdit();
            this.tab2Akce = new DevExpress.XtraLayout.LayoutControlGroup();
            this.tabCelyDen = new DevExpress.XtraLayout.LayoutControlGroup();
            this.transferMzdovaSlozka = new BRILAVIO.BriroVio.Client.GlobalWin.Controls.TransferEdit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControl)).BeginInit();
            this.layoutControl.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlGroup)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.styleController1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.simpleSeparator1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.tabbedControlGroup1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.tab1Akce)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dateDatum.Properties.VistaTimeProperties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dateDatum.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.timeCas.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem3)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.cmbSmer.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem4)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem5)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.chckIgnorovatLimity.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem6)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.chckIgnorovatZarovnani.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem7)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtPoznamka.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.tab2Akce)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.tabCelyDen)).BeginInit();
            this.SuspendLayout();
            // 
            // layoutControl
            // 
            resources.ApplyResources(this.layoutControl, "layoutControl");
            this.layoutControl.Controls.Add(this.txtPoznamka);
            this.layoutControl.Controls.Add(this.chckIgnorovatZarovnani);
            this.layoutControl.Controls.Add(this.chckIgnorovatLimity);
            this.layoutControl.Controls.Add(this.cmbSmer);
            this.layoutControl.Controls.Add(this.timeCas);
            this.layoutControl.Controls.Add(this.dateDatum);
            this.layoutControl.Controls.Add(this.transferMzdovaSlozka);
            // 
            // layoutControlGroup
            // 
            this.layoutControlGroup.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] {
            this.simpleSeparator1,
            this.tabbedControlGroup1});
            this.layoutControlGroup.Name = "Root";
            this.layoutControlGroup.Size = new System.Drawing.Size(716, 331);
            resources.ApplyResources(this.layoutControlGroup, "layoutControlGroup");
            // 
            // labelControl1
            // 
            resources.ApplyResources(this.labelControl1, "labelControl1");
            this.labelControl1.Name = "labelControl1";
            // 
            // sbtStorno
            // 
            resources.ApplyResources(this.sbtStorno, "sbtStorno");
            this.sbtStorno.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.sbtStorno.Name = "sbtStorno";
            this.sbtStorno.Click += new System.EventHandler(this.sbtButton_Click);
            // 
            // sbtOK
            // 
            resources.ApplyResources(this.sbtOK, "sbtOK");
            this.sbtOK.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.sbtOK.Name = "sbtOK";
            this.sbtOK.Click += new System.EventHandler(this.sbtButton_Click);
            // 
            // simpleSeparator1
            // 
            resources.ApplyResources(this.simpleSeparator1, "simpleSeparator1");
            this.simpleSeparator1.Location = new System.Drawing.Point(0, 309);
            this.simpleSeparator1.Name = "simpleSeparator1";
            this.simpleSeparator1.Size = new System.Drawing.Size(696, 2);
            // 
            // tabbedControlGroup1
            // 
            resources.ApplyResources(this.tabbedControlGroup1, "tabbedControlGroup1");
            this.tabbedControlGroup1.Location = new System.Drawing.Point(0, 0);
            this.tabbedControlGroup1.Name = "tabbedControlGroup1";
            this.tabbedControlGroup1.SelectedTabPage = this.tab1Akce;
            this.tabbedControlGroup1.SelectedTabPageIndex = 0;
            this.tabbedControlGroup1.Size = new System.Drawing.Size(696, 309);
            this.tabbedControlGroup1.TabPages.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] {
            this.tab1Akce,
            this.tab2Akce,
            this.tabCelyDen});
            // 
            // tab1Akce
            // 
            resources.ApplyResources(this.tab1Akce, "tab1Akce");
            this.tab1Akce.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] {
            this.layoutControlItem1,
            this.layoutControlItem2,
            this.layoutControlItem3,
            this.layoutControlItem4,
            this.layoutControlItem5,
            this.layoutControlItem6,
            this.layoutControlItem7});
            this.tab1Akce.Location = new System.Drawing.Point(0, 0);
            this.tab1Akce.Name = "tab1Akce";
            this.tab1Akce.OptionsCustomization.AllowDrag = DevExpress.XtraLayout.ItemDragDropMode.UseParentOptions;
            this.tab1Akce.OptionsCustomization.AllowDrop = DevExpress.XtraLayout.ItemDragDropMode.UseParentOptions;
            this.tab1Akce.Size = new System.Drawing.Size(672, 263);
            // 
            // layoutControlItem1
            // 
            this.layoutControlItem1.Control = this.dateDatum;
            resources.ApplyResources(this.layoutControlItem1, "layoutControlItem1");
            this.layoutControlItem1.Location = new System.Drawing.Point(0, 0);
            this.layoutControlItem1.Name = "layoutControlItem1";
            this.layoutControlItem1.Size = new System.Drawing.Size(672, 24);
            this.layoutControlItem1.TextSize = new System.Drawing.Size(69, 13);
            // 
            // dateDatum
            // 
            this.dateDatum.EditAble = true;
            this.dateDatum.EditValue = null;
            this.dateDatum.EndEditOnDateTimeChange = true;
            resources.ApplyResources(this.dateDatum, "dateDatum");
            this.dateDatum.Name = "dateDatum";
            this.dateDatum.Properties.AllowNullInput = DevExpress.Utils.DefaultBoolean.False;
            this.dateDatum.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(((DevExpress.XtraEditors.Controls.ButtonPredefines)(resources.GetObject("dateDatum.Properties.Buttons"))))});
            this.dateDatum.Properties.VistaTimeProperties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton()});
            this.dateDatum.StyleController = this.layoutControl;
            // 
            // layoutControlItem2
            // 
            this.layoutControlItem2.Control = this.timeCas;
            resources.ApplyResources(this.layoutControlItem2, "layoutControlItem2");
            this.layoutControlItem2.Location = new System.Drawing.Point(0, 24);
            this.layoutControlItem2.Name = "layoutControlItem2";
            this.layoutControlItem2.Size = new System.Drawing.Size(672, 24);
            this.layoutControlItem2.TextSize = new System.Drawing.Size(69, 13);
            // 
            // timeCas
            // 
            this.timeCas.EditAble = true;
            resources.ApplyResources(this.timeCas, "timeCas");
            this.timeCas.Name = "timeCas";
            this.timeCas.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton()});
            this.timeCas.Properties.Mask.EditMask = resources.GetString("timeCas.Properties.Mask.EditMask");
            this.timeCas.StyleController = this.layoutControl;
            // 
            // layoutControlItem3
            // 
            this.layoutControlItem3.Control = this.cmbSmer;
            resources.ApplyResources(this.layoutControlItem3, "layoutControlItem3");
            this.layoutControlItem3.Location = new System.Drawing.Point(0, 48);
            this.layoutControlItem3.Name = "layoutControlItem3";
            this.layoutControlItem3.Size = new System.Drawing.Size(672, 24);
            this.layoutControlItem3.TextSize = new System.Drawing.Size(69, 13);
            // 
            // cmbSmer
            // 
            this.cmbSmer.EditAble = true;
            this.cmbSmer.EndEditOnSelectedValueChange = true;
            resources.ApplyResources(this.cmbSmer, "cmbSmer");
            this.cmbSmer.Name = "cmbSmer";
            this.cmbSmer.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(((DevExpress.XtraEditors.Controls.ButtonPredefines)(resources.GetObject("cmbSmer.Properties.Buttons"))))});
            this.cmbSmer.StyleController = this.layoutControl;
            // 
            // layoutControlItem4
            // 
            this.layoutControlItem4.Control = this.transferMzdovaSlozka;
            resources.ApplyResources(this.layoutControlItem4, "layoutControlItem4");
            this.layoutControlItem4.Location = new System.Drawing.Point(0, 72);
            this.layoutControlItem4.Name = "layoutControlItem4";
            this.layoutControlItem4.Size = new System.Drawing.Size(672, 24);
            this.layoutControlItem4.TextSize = new System.Drawing.Size(69, 13);
            // 
            // layoutControlItem5
            // 
            this.layoutControlItem5.Control = this.chckIgnorovatLimity;
            resources.ApplyResources(this.layoutControlItem5, "layoutControlItem5");
            this.layoutControlItem5.Location = new System.Drawing.Point(0, 96);
            this.layoutControlItem5.Name = "layoutControlItem5";
            this.layoutControlItem5.Size = new System.Drawing.Size(672, 23);
            this.layoutControlItem5.TextSize = new System.Drawing.Size(0, 0);
            this.layoutControlItem5.TextToControlDistance = 0;
            this.layoutControlItem5.TextVisible = false;
            // 
            // chckIgnorovatLimity
            // 
            this.chckIgnorovatLimity.EditAble = true;
            this.chckIgnorovatLimity.EndEditOnCheckChange = true;
            resources.ApplyResources(this.chckIgnorovatLimity, "chckIgnorovatLimity");
            this.chckIgnorovatLimity.Name = "chckIgnorovatLimity";
            this.chckIgnorovatLimity.Properties.Caption = resources.GetString("chckIgnorovatLimity.Properties.Caption");
            this.chckIgnorovatLimity.StyleController = this.layoutControl;
            // 
            // layoutControlItem6
            // 
            this.layoutControlItem6.Control = this.chckIgnorovatZarovnani;
            resources.ApplyResources(this.layoutControlItem6, "layoutControlItem6");
            this.layoutControlItem6.Location = new System.Drawing.Point(0, 119);
            this.layoutControlItem6.Name = "layoutControlItem6";
            this.layoutControlItem6.Size = new System.Drawing.Size(672, 23);
            this.layoutControlItem6.TextSize = new System.Drawing.Size(0, 0);
            this.layoutControlItem6.TextToControlDistance = 0;
            this.layoutControlItem6.TextVisible = false;
            // 
            // chckIgnorovatZarovnani
            // 
            this.chckIgnorovatZarovnani.EditAble = true;
            this.chckIgnorovatZarovnani.EndEditOnCheckChange = true;
            resources.ApplyResources(this.chckIgnorovatZarovnani, "chckIgnorovatZarovnani");
            this.chckIgnorovatZarovnani.Name = "chckIgnorovatZarovnani";
            this.chckIgnorovatZarovnani.Properties.Caption = resources.GetString("chckIgnorovatZarovnani.Properties.Caption");
            this.chckIgnorovatZarovnani.StyleController = this.layoutControl;
            // 
            // layoutControlItem7
            // 
            this.layoutControlItem7.Control = this.txtPoznamka;
            resources.ApplyResources(this.layoutControlItem7, "layoutControlItem7");
            this.layoutControlItem7.Location = new System.Drawing.Point(0, 142);
            this.layoutControlItem7.Name = "layoutControlItem7";
            this.layoutControlItem7.Size = new System.Drawing.Size(672, 121);
            this.layoutControlItem7.TextSize = new System.Drawing.Size(69, 13);
            // 
            // txtPoznamka
            // 
            this.txtPoznamka.AcceptEditAbleSettingForReadOnly = true;
            this.txtPoznamka.EditAble = true;
            this.txtPoznamka.EndEditOnTextChange = true;
            resources.ApplyResources(this.txtPoznamka, "txtPoznamka");
            this.txtPoznamka.Name = "txtPoznamka";
            this.txtPoznamka.Properties.MaxLength = 4000;
            this.txtPoznamka.StyleController = this.layoutControl;
            // 
            // tab2Akce
            // 
            resources.ApplyResources(this.tab2Akce, "tab2Akce");
            this.tab2Akce.Location = new System.Drawing.Point(0, 0);
            this.tab2Akce.Name = "tab2Akce";
            this.tab2Akce.OptionsCustomization.AllowDrag = DevExpress.XtraLayout.ItemDragDropMode.UseParentOptions;
            this.tab2Akce.OptionsCustomization.AllowDrop = DevExpress.XtraLayout.ItemDragDropMode.UseParentOptions;
            this.tab2Akce.Size = new System.Drawing.Size(672, 263);
            // 
            // tabCelyDen
            // 
            resources.ApplyResources(this.tabCelyDen, "tabCelyDen");
            this.tabCelyDen.Location = new System.Drawing.Point(0, 0);
            this.tabCelyDen.Name = "tabCelyDen";
            this.tabCelyDen.OptionsCustomization.AllowDrag = DevExpress.XtraLayout.ItemDragDropMode.UseParentOptions;
            this.tabCelyDen.OptionsCustomization.AllowDrop = DevExpress.XtraLayout.ItemDragDropMode.UseParentOptions;
            this.tabCelyDen.Size = new System.Drawing.Size(672, 263);
            // 
            // transferMzdovaSlozka
            // 
            this.transferMzdovaSlozka.AcceptEditAbleSettingForButtonsEnabled = true;
            this.transferMzdovaSlozka.AcceptEditAbleSettingForReadOnly = true;
            this.transferMzdovaSlozka.ButtonAgendaVisibleAlways = false;
            this.transferMzdovaSlozka.DrawItemImage = true;
            this.transferMzdovaSlozka.EditAble = true;
            this.transferMzdovaSlozka.EditValue = null;
            this.transferMzdovaSlozka.EnableDeleteAgendaPrvek = true;
            this.transferMzdovaSlozka.EnableDeleteSystem = true;
            this.transferMzdovaSlozka.EndEditOnSelectedValueChange = true;
            this.transferMzdovaSlozka.EndEditOnTextChange = false;
            this.transferMzdovaSlozka.ListCondition = "Typ = 2 OR Typ = 5";
            this.transferMzdovaSlozka.ListKodAgenda = ((System.Collections.Generic.List<BRILAVIO.BriroVio.Client.Global.KodAgenda>)(resources.GetObject("transferMzdovaSlozka.ListKodAgenda")));
            resources.ApplyResources(this.transferMzdovaSlozka, "transferMzdovaSlozka");
            this.transferMzdovaSlozka.Name = "transferMzdovaSlozka";
            this.transferMzdovaSlozka.StyleController = this.layoutControl;
            // 
            // frmDialogPruchod
            // 
            resources.ApplyResources(this, "$this");
            this.Controls.Add(this.sbtStorno);
            this.Controls.Add(this.sbtOK);
            this.Name = "frmDialogPruchod";
            this.Controls.SetChildIndex(this.layoutControl, 0);
            this.Controls.SetChildIndex(this.sbtOK, 0);
            this.Controls.SetChildIndex(this.sbtStorno, 0);
            ((System.ComponentModel.ISupportInitialize)(this.layoutControl)).EndInit();
            this.layoutControl.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlGroup)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.styleController1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.simpleSeparator1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.tabbedControlGroup1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.tab1Akce)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dateDatum.Properties.VistaTimeProperties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dateDatum.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.timeCas.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem3)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.cmbSmer.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem4)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem5)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.chckIgnorovatLimity.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem6)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.chckIgnorovatZarovnani.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem7)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtPoznamka.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.tab2Akce)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.tabCelyDen)).EndInit();
            this.ResumeLayout(false);
        }

        #endregion
    }
}
