/*
 * Edits a user's configuration record by binding DevExpress editors to a UserConfig, reporting
 * each edit upward, previewing skins and offering two confirmed reset actions. The host sets Data,
 * and OnDataChange passes that record to the DataSource setter. The setter rebinds the tagged
 * editors and moves the ChangedData subscription, and from then on each edit flows through
 * dataSource_ChangedData into ThrowDataChangeEvent. EditAble and Agenda are pushed straight into
 * the layout, where Agenda decides whether the two clear buttons appear. Layout save and restore
 * are handed to layoutControl.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using DevExpress.Skins;
using BRILAVIO.BriroVio.Client.BaseObjects;
using BRILAVIO.BriroVio.Client.Global;
using BRILAVIO.BriroVio.Client.GlobalWin;



namespace BRILAVIO.BriroVio.Client.CoreWin
{
    /// <summary>Usercontrol konfigurace</summary>
    public class KonfiguraceControl : EmbeddedControl
    {
        #region Fields
        /// <summary>
        /// Starts as WebService, but the Agenda setter is the only code that reads this value to
        /// pick the clear buttons' visibility.
        /// </summary>
        KodAgenda agenda = KodAgenda.WebService;
        bool editable = false;
        /// <summary>
        /// Null only until the first DataSource assignment. The setter replaces null with an empty
        /// UserConfig, so the field holds a record from then on.
        /// </summary>
        UserConfig dataSource;
        #endregion

        #region Constructors & Destructors
        /// <summary>
        /// Výchozí konstruktor
        /// </summary>
        public KonfiguraceControl()
        {
            // Must run first, because the EditAble setter uses layoutControl and the skin loop
            // fills cbeSkin, and both are created here.
            InitializeComponent();
            // The field starts as false, so this assignment gets past the setter's early return
            // and pushes the editable state into the layout control.
            EditAble = true;
            // The skin list is filled from the skins registered with SkinManager when the control
            // is constructed. A skin registered later does not appear here.
            foreach (SkinContainer item in DevExpress.Skins.SkinManager.Default.Skins)
            {
                // The items are plain skin-name strings, so SelectedItem.ToString() in the change
                // handler returns exactly the name passed to ApplySkin.
                cbeSkin.Properties.Items.Add(item.SkinName);
            }
            // This handler only previews the skin. Storing the choice goes through cbeSkin's Tag
            // binding to the Skin property of the record.
            cbeSkin.SelectedIndexChanged += new EventHandler(cbeSkin_SelectedIndexChanged);
        }

        /// <summary>
        /// Runs on every change of cbeSkin's selected index and applies a skin only when both
        /// checks below pass.
        /// </summary>
        void cbeSkin_SelectedIndexChanged(object sender, EventArgs e)
        {
            // The type check is exact, so a subclass of frmEditUzivatel does not get the live skin
            // preview.
            if (ParentForm.GetType() == typeof(frmEditUzivatel))
            {
                // The cast gives access to EditRecord, whose IdRecord identifies the user record
                // open in the form.
                frmEdit form = (frmEdit)ParentForm;
                // The skin is applied immediately only when the record being edited is the
                // signed-in user. Editing another user's record only stores the value.
                if (form.EditRecord.IdRecord == AppManager.ObjectAM.IdUser)
                {
                    // ApplySkin gets the selected skin name, for example a name read from
                    // SkinManager.Default.Skins in the constructor.
                    AppManager.ObjectAM.ApplySkin(cbeSkin.SelectedItem.ToString());
                }
            }
        }
        #endregion

        #region Events
        public event EventHandler ButtonClickNavigatorAgendaLastClear;
        public event EventHandler ButtonClickFormSettingClear;
        #endregion

        #region Properties
        /// <summary>Vrací Type prvku</summary>
        protected override Type Type { get { return typeof(KonfiguraceControl); } }
        /// <summary>
        /// Private and set only from OnDataChange. Each new record triggers a full rebind of the
        /// tagged editors and a move of the ChangedData subscription.
        /// </summary>
        UserConfig DataSource
        {
            get { return dataSource; }
            set
            {
                // A null record is swapped for an empty UserConfig, so the bindings below always
                // have an object to bind to and the ChangedData subscription never runs on null.
                if (value == null) value = new UserConfig();
                // Assigning the same instance again returns here, so the editors are not rebound
                // and the handler is not subscribed a second time.
                if (dataSource == value) return;

                // Unsubscribe from the previous record before replacing it, so edits to a record
                // no longer shown do not raise data-change events from this control.
                if (dataSource != null) { dataSource.ChangedData -= new BaseObjectPropertyChangeEvent(dataSource_ChangedData); }
                dataSource = value;

                // Only editors whose Tag is a string are bound, and the Tag is the UserConfig
                // property name. An editor without a Tag stays unbound and its value is never
                // written to the record.
                foreach (Control ctrl in layoutControl.Controls)
                {
                    // The Tag must name a UserConfig property exactly, and the Binding resolves it
                    // against the record. For example, cbeSkin's Tag "Skin" binds its EditValue to
                    // UserConfig.Skin, and OnPropertyChanged writes each edit back at once. The
                    // SimpleButtons have no Tag, so they are skipped.
                    if (ctrl is BaseEdit && ctrl.Tag is string)
                    {
                        // Old bindings are cleared first, because binding EditValue a second time
                        // on the same control throws.
                        ctrl.DataBindings.Clear();
                        ((BaseEdit)ctrl).DataBindings.Add(new Binding("EditValue", dataSource, (string)ctrl.Tag, true, DataSourceUpdateMode.OnPropertyChanged));
                    }
                }
                // Subscribe only after the bindings point at the new record, so every later edit
                // made through an editor is reported.
                dataSource.ChangedData += new BaseObjectPropertyChangeEvent(dataSource_ChangedData);
            }
        }
        /// <summary>Vrací nebo nastavuje zda je zobrazovaná agenda editovatelná</summary>
        public override bool EditAble
        {
            get { return editable; }
            set
            {
                // Setting the same value again does nothing, so the layout control is not updated
                // twice.
                if (editable == value) return;
                // The field is stored before the layout control is told, so EditAble already
                // returns the new value while SetEditAbleAgenda runs.
                editable = value;
                this.layoutControl.SetEditAbleAgenda(this.editable);
            }
        }
        /// <summary>Vrací nebo nastavuje kód zobrazované agendy</summary>
        public KodAgenda Agenda
        {
            get { return this.agenda; }
            set
            {
                this.agenda = value;
                // The two clear buttons are shown only for the WebService agenda and hidden for
                // every other agenda. Their visibility changes only when this setter runs, not
                // from the field's initial value.
                if (this.agenda == KodAgenda.WebService)
                {
                    // One chained assignment sets both items, so the two clear buttons are always
                    // shown or hidden together.
                    lciFormSettingClear.Visibility = lciNavigatorAgendaLastClear.Visibility = DevExpress.XtraLayout.Utils.LayoutVisibility.Always;
                }
                else
                {
                    lciFormSettingClear.Visibility = lciNavigatorAgendaLastClear.Visibility = DevExpress.XtraLayout.Utils.LayoutVisibility.Never;
                }

            }
        }
        #endregion

        #region Methods
        /// <summary>Vrací servisní alias prvku</summary>
        protected override string GetPrvekAlias() { return "Konfigurace"; }
        /// <summary>Vrací titulek prvku</summary>
        protected override string GetCaption()
        {
            // The caption is looked up by key in ResourceManager.ObjectRM on each call rather than
            // cached.
            return ResourceManager.ObjectRM.GetString("AgendaItemPrvek_Uzivatel_Konfigurace");
        }

        /// <summary>Metoda je volána po změně obsahu aktuálního záznamu</summary>
        protected override void OnDataChange() { DataSource = (UserConfig)this.Data; }

        /// <summary>Vrací layout prvku</summary>
        public override FormLayoutDefinition GetLayout() { return layoutControl.GetLayout(); }
        /// <summary>Nastavuje layout prvku</summary>
        /// <param name="layoutDefinition">Layout uložený v externím formátu</param>
        public override void SetLayout(FormLayoutDefinition layoutDefinition) { layoutControl.SetLayout(layoutDefinition); }
        #endregion

        #region Fields
        private System.ComponentModel.IContainer components = null;
        /// <summary>
        /// Hosts every editor and button. The DataSource setter walks its Controls collection to
        /// find the editors to bind.
        /// </summary>
        private BRILAVIO.BriroVio.Client.GlobalWin.Controls.EditLayoutControl layoutControl;
        private DevExpress.XtraLayout.LayoutControlGroup layoutControlGroup;
        /// <summary>
        /// Gets its items at run time from the constructor's skin loop, unlike the language and
        /// sort combos, which are filled from resources.
        /// </summary>
        private BRILAVIO.Controls.DevExpr.XtraEditors.ComboBoxEdit cbeSkin;
        private BRILAVIO.BriroVio.Client.GlobalWin.Controls.LayoutControlEditItem lciSkin;
        private BRILAVIO.Controls.DevExpr.XtraEditors.ImageComboBoxEdit cbeLanguage;
        private BRILAVIO.BriroVio.Client.GlobalWin.Controls.LayoutControlEditItem lciLanguage;
        private BRILAVIO.Controls.DevExpr.XtraEditors.CheckEdit cheBehaviourESC;
        private BRILAVIO.BriroVio.Client.GlobalWin.Controls.LayoutControlEditItem lciBehaviourESC;
        private BRILAVIO.Controls.DevExpr.XtraEditors.CheckEdit cheBehaviourMultiAgenda;
        private BRILAVIO.BriroVio.Client.GlobalWin.Controls.LayoutControlEditItem lciBehaviourMultiAgenda;
        private BRILAVIO.Controls.DevExpr.XtraEditors.ColorEdit cleHistoryColorCurrent;
        private BRILAVIO.BriroVio.Client.GlobalWin.Controls.LayoutControlEditItem lciHistoryColorCurrent;
        private BRILAVIO.Controls.DevExpr.XtraEditors.ColorEdit cleHistoryColorChange;
        private BRILAVIO.BriroVio.Client.GlobalWin.Controls.LayoutControlEditItem lciHistoryColorChange;
        private BRILAVIO.Controls.DevExpr.XtraEditors.ColorEdit cleUserColumnColorEditor;
        private BRILAVIO.BriroVio.Client.GlobalWin.Controls.LayoutControlEditItem lciUserColumnColorEditor;
        private BRILAVIO.Controls.DevExpr.XtraEditors.ColorEdit cleUserColumnColorSQL;
        private BRILAVIO.BriroVio.Client.GlobalWin.Controls.LayoutControlEditItem lciUserColumnColorSQL;
        private BRILAVIO.Controls.DevExpr.XtraEditors.SpinEdit speNavigatorAgendaLastCount;
        private BRILAVIO.BriroVio.Client.GlobalWin.Controls.LayoutControlEditItem lciNavigatorAgendaLastCount;
        private BRILAVIO.Controls.DevExpr.XtraEditors.ImageComboBoxEdit cbeNavigatorAgendaLastSort;
        private BRILAVIO.BriroVio.Client.GlobalWin.Controls.LayoutControlEditItem lciNavigatorAgendaLastSort;
        private DevExpress.XtraEditors.SimpleButton spbNavigatorAgendaLastClear;
        /// <summary>
        /// The Agenda setter toggles this item's Visibility, hiding or showing the
        /// navigator-history clear button.
        /// </summary>
        private DevExpress.XtraLayout.LayoutControlItem lciNavigatorAgendaLastClear;
        private DevExpress.XtraEditors.SimpleButton spbFormSettingClear;
        /// <summary>
        /// Toggled together with lciNavigatorAgendaLastClear by the Agenda setter.
        /// </summary>
        private DevExpress.XtraLayout.LayoutControlItem lciFormSettingClear;
        private BRILAVIO.Controls.DevExpr.XtraEditors.CheckEdit cheBehaviourOneAgendaMulti;
        private DevExpress.XtraLayout.LayoutControlItem lciBehaviourOneAgendaMulti;
        private DevExpress.XtraLayout.LayoutControlGroup layoutControlGroup1;
        private DevExpress.XtraLayout.LayoutControlGroup layoutControlGroup2;
        private DevExpress.XtraLayout.LayoutControlGroup layoutControlGroup3;
        private DevExpress.XtraLayout.LayoutControlGroup layoutControlGroup4;
        private DevExpress.XtraLayout.EmptySpaceItem emptySpaceItem2;
        private DevExpress.XtraLayout.EmptySpaceItem emptySpaceItem3;
        private DevExpress.XtraLayout.EmptySpaceItem emptySpaceItem1;
        private DevExpress.XtraLayout.EmptySpaceItem emptySpaceItem4;
        #endregion

        #region Methods
        /// <summary>
        /// Metoda je volána při načtení prvku
        /// </summary>
        private void KonfiguraceControl_Load(object sender, EventArgs e)
        {
            // Forces a repaint once the control is loaded and its bindings and visibility settings
            // are in place.
            this.Refresh();
        }

        /// <summary>
        /// The signature matches BaseObjectPropertyChangeEvent, so the DataSource setter can remove
        /// this same method from the old record's ChangedData.
        /// </summary>
        void dataSource_ChangedData(BaseObject sender, BaseObjectPropertyChangedEventArgs e)
        {
            // Every property change on the bound record is forwarded as a data change, whichever
            // property changed.
            ThrowDataChangeEvent();
        }
        #endregion

        private void spbNavigatorAgendaLastClear_Click(object sender, EventArgs e)
        {
            // No is the default button, so pressing Enter does not clear the list. Only an
            // explicit Yes clears it, and No and Cancel behave the same.
            if (DevExpress.XtraEditors.XtraMessageBox.Show(ResourceManager.ObjectRM.GetString("Echo_Navigator_LastClearQuestion"), ResourceManager.ObjectRM.GetString("ApplicationName"), MessageBoxButtons.YesNoCancel, MessageBoxIcon.Question, MessageBoxDefaultButton.Button2) == DialogResult.Yes)
            {
                // The navigator history is cleared through the application manager, not through
                // the record bound to this control.
                AppManager.ObjectAM.ClearNavigatorLast();
                // Shown only after ClearNavigatorLast returns. If that call throws, this success
                // message is skipped.
                DevExpress.XtraEditors.XtraMessageBox.Show(ResourceManager.ObjectRM.GetString("Echo_Error_BaseSuccess"), ResourceManager.ObjectRM.GetString("ApplicationName"), MessageBoxButtons.OK, MessageBoxIcon.Asterisk, MessageBoxDefaultButton.Button1);
            }
        }
        private void spbFormSettingClear_Click(object sender, EventArgs e)
        {
            // No is the default button here as well, and only Yes clears the saved form layouts.
            if (DevExpress.XtraEditors.XtraMessageBox.Show(ResourceManager.ObjectRM.GetString("Echo_Forms_SettingsClearQuestion"), ResourceManager.ObjectRM.GetString("ApplicationName"), MessageBoxButtons.YesNoCancel, MessageBoxIcon.Question, MessageBoxDefaultButton.Button2) == DialogResult.Yes)
            {
                // The form layouts are cleared through the global FormManager, not through this
                // control's layout.
                BRILAVIO.BriroVio.Client.GlobalWin.FormManager.ObjectFM.ClearFormsOptions();
                // Same success message and key as the navigator clear, so the user sees identical
                // feedback for both reset actions.
                DevExpress.XtraEditors.XtraMessageBox.Show(ResourceManager.ObjectRM.GetString("Echo_Error_BaseSuccess"), ResourceManager.ObjectRM.GetString("ApplicationName"), MessageBoxButtons.OK, MessageBoxIcon.Asterisk, MessageBoxDefaultButton.Button1);
            }
        }

        #region Component Designer generated code

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            // Components are disposed only on an explicit Dispose call. A call from the finalizer
            // path goes straight to the base class.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            // Always reached, so the base Control disposes the child controls, layoutControl and
            // the editors it hosts among them.
            base.Dispose(disposing);
        }

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(KonfiguraceControl));
            this.layoutControl = new BRILAVIO.BriroVio.Client.GlobalWin.Controls.EditLayoutControl();
            this.spbFormSettingClear = new DevExpress.XtraEditors.SimpleButton();
            this.spbNavigatorAgendaLastClear = new DevExpress.XtraEditors.SimpleButton();
            this.cbeNavigatorAgendaLastSort = new BRILAVIO.Controls.DevExpr.XtraEditors.ImageComboBoxEdit();
            this.speNavigatorAgendaLastCount = new BRILAVIO.Controls.DevExpr.XtraEditors.SpinEdit();
            this.cleUserColumnColorSQL = new BRILAVIO.Controls.DevExpr.XtraEditors.ColorEdit();
            this.cleUserColumnColorEditor = new BRILAVIO.Controls.DevExpr.XtraEditors.ColorEdit();
            this.cleHistoryColorChange = new BRILAVIO.Controls.DevExpr.XtraEditors.ColorEdit();
            this.cleHistoryColorCurrent = new BRILAVIO.Controls.DevExpr.XtraEditors.ColorEdit();
            this.cheBehaviourOneAgendaMulti = new BRILAVIO.Controls.DevExpr.XtraEditors.CheckEdit();
            this.cheBehaviourMultiAgenda = new BRILAVIO.Controls.DevExpr.XtraEditors.CheckEdit();
            this.cheBehaviourESC = new BRILAVIO.Controls.DevExpr.XtraEditors.CheckEdit();
            this.cbeLanguage = new BRILAVIO.Controls.DevExpr.XtraEditors.ImageComboBoxEdit();
            this.cbeSkin = new BRILAVIO.Controls.DevExpr.XtraEditors.ComboBoxEdit();
            this.layoutControlGroup = new DevExpress.XtraLayout.LayoutControlGroup();
            this.lciSkin = new BRILAVIO.BriroVio.Client.GlobalWin.Controls.LayoutControlEditItem();
            this.lciLanguage = new BRILAVIO.BriroVio.Client.GlobalWin.Controls.LayoutControlEditItem();
            this.lciBehaviourESC = new BRILAVIO.BriroVio.Client.GlobalWin.Controls.LayoutControlEditItem();
            this.lciBehaviourMultiAgenda = new BRILAVIO.BriroVio.Client.GlobalWin.Controls.LayoutControlEditItem();
            this.lciHistoryColorChange = new BRILAVIO.BriroVio.Client.GlobalWin.Controls.LayoutControlEditItem();
            this.lciUserColumnColorEditor = new BRILAVIO.BriroVio.Client.GlobalWin.Controls.LayoutControlEditItem();
            this.lciUserColumnColorSQL = new BRILAVIO.BriroVio.Client.GlobalWin.Controls.LayoutControlEditItem();
            this.lciNavigatorAgendaLastCount = new BRILAVIO.BriroVio.Client.GlobalWin.Controls.LayoutControlEditItem();
            this.lciNavigatorAgendaLastSort = new BRILAVIO.BriroVio.Client.GlobalWin.Controls.LayoutControlEditItem();
            this.lciNavigatorAgendaLastClear = new DevExpress.XtraLayout.LayoutControlItem();
            this.lciFormSettingClear = new DevExpress.XtraLayout.LayoutControlItem();
            this.lciHistoryColorCurrent = new BRILAVIO.BriroVio.Client.GlobalWin.Controls.LayoutControlEditItem();
            this.lciBehaviourOneAgendaMulti = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlGroup1 = new DevExpress.XtraLayout.LayoutControlGroup();
            this.layoutControlGroup2 = new DevExpress.XtraLayout.LayoutControlGroup();
            this.layoutControlGroup3 = new DevExpress.XtraLayout.LayoutControlGroup();
            this.layoutControlGroup4 = new DevExpress.XtraLayout.LayoutControlGroup();
            this.emptySpaceItem2 = new DevExpress.XtraLayout.EmptySpaceItem();
            this.emptySpaceItem3 = new DevExpress.XtraLayout.EmptySpaceItem();
            this.emptySpaceItem1 = new DevExpress.XtraLayout.EmptySpaceItem();
            this.emptySpaceItem4 = new DevExpress.XtraLayout.EmptySpaceItem();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControl)).BeginInit();
            this.layoutControl.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.cbeNavigatorAgendaLastSort.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.speNavigatorAgendaLastCount.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.cleUserColumnColorSQL.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.cleUserColumnColorEditor.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.cleHistoryColorChange.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.cleHistoryColorCurrent.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.cheBehaviourOneAgendaMulti.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.cheBehaviourMultiAgenda.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.cheBehaviourESC.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.cbeLanguage.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.cbeSkin.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlGroup)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lciSkin)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lciLanguage)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lciBehaviourESC)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lciBehaviourMultiAgenda)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lciHistoryColorChange)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lciUserColumnColorEditor)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lciUserColumnColorSQL)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lciNavigatorAgendaLastCount)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lciNavigatorAgendaLastSort)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lciNavigatorAgendaLastClear)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lciFormSettingClear)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lciHistoryColorCurrent)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lciBehaviourOneAgendaMulti)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlGroup1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlGroup2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlGroup3)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlGroup4)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.emptySpaceItem2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.emptySpaceItem3)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.emptySpaceItem1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.emptySpaceItem4)).BeginInit();
            this.SuspendLayout();
            // 
            // layoutControl
            // 
            this.layoutControl.Controls.Add(this.spbFormSettingClear);
            this.layoutControl.Controls.Add(this.spbNavigatorAgendaLastClear);
            this.layoutControl.Controls.Add(this.cbeNavigatorAgendaLastSort);
            this.layoutControl.Controls.Add(this.speNavigatorAgendaLastCount);
            this.layoutControl.Controls.Add(this.cleUserColumnColorSQL);
            this.layoutControl.Controls.Add(this.cleUserColumnColorEditor);
            this.layoutControl.Controls.Add(this.cleHistoryColorChange);
            this.layoutControl.Controls.Add(this.cleHistoryColorCurrent);
            this.layoutControl.Controls.Add(this.cheBehaviourOneAgendaMulti);
            this.layoutControl.Controls.Add(this.cheBehaviourMultiAgenda);
            this.layoutControl.Controls.Add(this.cheBehaviourESC);
            this.layoutControl.Controls.Add(this.cbeLanguage);
            this.layoutControl.Controls.Add(this.cbeSkin);
            resources.ApplyResources(this.layoutControl, "layoutControl");
            this.layoutControl.Name = "layoutControl";
            this.layoutControl.Root = this.layoutControlGroup;
            // 
            // spbFormSettingClear
            // 
            resources.ApplyResources(this.spbFormSettingClear, "spbFormSettingClear");
            this.spbFormSettingClear.Name = "spbFormSettingClear";
            this.spbFormSettingClear.StyleController = this.layoutControl;
            this.spbFormSettingClear.Click += new System.EventHandler(this.spbFormSettingClear_Click);
            // 
            // spbNavigatorAgendaLastClear
            // 
            resources.ApplyResources(this.spbNavigatorAgendaLastClear, "spbNavigatorAgendaLastClear");
            this.spbNavigatorAgendaLastClear.Name = "spbNavigatorAgendaLastClear";
            this.spbNavigatorAgendaLastClear.StyleController = this.layoutControl;
            this.spbNavigatorAgendaLastClear.Click += new System.EventHandler(this.spbNavigatorAgendaLastClear_Click);
            // 
            // cbeNavigatorAgendaLastSort
            // 
            this.cbeNavigatorAgendaLastSort.EditAble = true;
            this.cbeNavigatorAgendaLastSort.EndEditOnSelectedValueChange = true;
            resources.ApplyResources(this.cbeNavigatorAgendaLastSort, "cbeNavigatorAgendaLastSort");
            this.cbeNavigatorAgendaLastSort.Name = "cbeNavigatorAgendaLastSort";
            this.cbeNavigatorAgendaLastSort.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(((DevExpress.XtraEditors.Controls.ButtonPredefines)(resources.GetObject("cbeNavigatorAgendaLastSort.Properties.Buttons"))))});
            this.cbeNavigatorAgendaLastSort.Properties.Items.AddRange(new DevExpress.XtraEditors.Controls.ImageComboBoxItem[] {
            new DevExpress.XtraEditors.Controls.ImageComboBoxItem(resources.GetString("cbeNavigatorAgendaLastSort.Properties.Items"), resources.GetObject("cbeNavigatorAgendaLastSort.Properties.Items1"), ((int)(resources.GetObject("cbeNavigatorAgendaLastSort.Properties.Items2")))),
            new DevExpress.XtraEditors.Controls.ImageComboBoxItem(resources.GetString("cbeNavigatorAgendaLastSort.Properties.Items3"), resources.GetObject("cbeNavigatorAgendaLastSort.Properties.Items4"), ((int)(resources.GetObject("cbeNavigatorAgendaLastSort.Properties.Items5")))),
            new DevExpress.XtraEditors.Controls.ImageComboBoxItem(resources.GetString("cbeNavigatorAgendaLastSort.Properties.Items6"), resources.GetObject("cbeNavigatorAgendaLastSort.Properties.Items7"), ((int)(resources.GetObject("cbeNavigatorAgendaLastSort.Properties.Items8"))))});
            this.cbeNavigatorAgendaLastSort.StyleController = this.layoutControl;
            this.cbeNavigatorAgendaLastSort.Tag = "NavigatorAgendaLastSortINT";
            // 
            // speNavigatorAgendaLastCount
            // 
            this.speNavigatorAgendaLastCount.EditAble = true;
            resources.ApplyResources(this.speNavigatorAgendaLastCount, "speNavigatorAgendaLastCount");
            this.speNavigatorAgendaLastCount.EndEditOnTextChange = true;
            this.speNavigatorAgendaLastCount.Name = "speNavigatorAgendaLastCount";
            this.speNavigatorAgendaLastCount.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton()});
            this.speNavigatorAgendaLastCount.StyleController = this.layoutControl;
            this.speNavigatorAgendaLastCount.Tag = "NavigatorAgendaLastCount";
            // 
            // cleUserColumnColorSQL
            // 
            this.cleUserColumnColorSQL.EditAble = true;
            resources.ApplyResources(this.cleUserColumnColorSQL, "cleUserColumnColorSQL");
            this.cleUserColumnColorSQL.EndEditOnColorChange = true;
            this.cleUserColumnColorSQL.Name = "cleUserColumnColorSQL";
            this.cleUserColumnColorSQL.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(((DevExpress.XtraEditors.Controls.ButtonPredefines)(resources.GetObject("cleUserColumnColorSQL.Properties.Buttons"))))});
            this.cleUserColumnColorSQL.StyleController = this.layoutControl;
            this.cleUserColumnColorSQL.Tag = "UserColumnColorSQL";
            // 
            // cleUserColumnColorEditor
            // 
            this.cleUserColumnColorEditor.EditAble = true;
            resources.ApplyResources(this.cleUserColumnColorEditor, "cleUserColumnColorEditor");
            this.cleUserColumnColorEditor.EndEditOnColorChange = true;
            this.cleUserColumnColorEditor.Name = "cleUserColumnColorEditor";
            this.cleUserColumnColorEditor.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(((DevExpress.XtraEditors.Controls.ButtonPredefines)(resources.GetObject("cleUserColumnColorEditor.Properties.Buttons"))))});
            this.cleUserColumnColorEditor.StyleController = this.layoutControl;
            this.cleUserColumnColorEditor.Tag = "UserColumnColorEditor";
            // 
            // cleHistoryColorChange
            // 
            this.cleHistoryColorChange.EditAble = true;
            resources.ApplyResources(this.cleHistoryColorChange, "cleHistoryColorChange");
            this.cleHistoryColorChange.EndEditOnColorChange = true;
            this.cleHistoryColorChange.Name = "cleHistoryColorChange";
            this.cleHistoryColorChange.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(((DevExpress.XtraEditors.Controls.ButtonPredefines)(resources.GetObject("cleHistoryColorChange.Properties.Buttons"))))});
            this.cleHistoryColorChange.StyleController = this.layoutControl;
            this.cleHistoryColorChange.Tag = "HistoryColorChange";
            // 
            // cleHistoryColorCurrent
            // 
            this.cleHistoryColorCurrent.EditAble = true;
            resources.ApplyResources(this.cleHistoryColorCurrent, "cleHistoryColorCurrent");
            this.cleHistoryColorCurrent.EndEditOnColorChange = true;
            this.cleHistoryColorCurrent.Name = "cleHistoryColorCurrent";
            this.cleHistoryColorCurrent.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(((DevExpress.XtraEditors.Controls.ButtonPredefines)(resources.GetObject("cleHistoryColorCurrent.Properties.Buttons"))))});
            this.cleHistoryColorCurrent.StyleController = this.layoutControl;
            this.cleHistoryColorCurrent.Tag = "HistoryColorCurrent";
            // 
            // cheBehaviourOneAgendaMulti
            // 
            this.cheBehaviourOneAgendaMulti.EditAble = true;
            this.cheBehaviourOneAgendaMulti.EndEditOnCheckChange = true;
            resources.ApplyResources(this.cheBehaviourOneAgendaMulti, "cheBehaviourOneAgendaMulti");
            this.cheBehaviourOneAgendaMulti.Name = "cheBehaviourOneAgendaMulti";
            this.cheBehaviourOneAgendaMulti.Properties.Caption = resources.GetString("cheBehaviourOneAgendaMulti.Properties.Caption");
            this.cheBehaviourOneAgendaMulti.StyleController = this.layoutControl;
            this.cheBehaviourOneAgendaMulti.Tag = "BehaviourOneAgendaMulti";
            // 
            // cheBehaviourMultiAgenda
            // 
            this.cheBehaviourMultiAgenda.EditAble = true;
            this.cheBehaviourMultiAgenda.EndEditOnCheckChange = true;
            resources.ApplyResources(this.cheBehaviourMultiAgenda, "cheBehaviourMultiAgenda");
            this.cheBehaviourMultiAgenda.Name = "cheBehaviourMultiAgenda";
            this.cheBehaviourMultiAgenda.Properties.Caption = resources.GetString("cheBehaviourMultiAgenda.Properties.Caption");
            this.cheBehaviourMultiAgenda.StyleController = this.layoutControl;
            this.cheBehaviourMultiAgenda.Tag = "BehaviourMultiAgenda";
            // 
            // cheBehaviourESC
            // 
            this.cheBehaviourESC.EditAble = true;
            this.cheBehaviourESC.EndEditOnCheckChange = true;
            resources.ApplyResources(this.cheBehaviourESC, "cheBehaviourESC");
            this.cheBehaviourESC.Name = "cheBehaviourESC";
            this.cheBehaviourESC.Properties.Caption = resources.GetString("cheBehaviourESC.Properties.Caption");
            this.cheBehaviourESC.StyleController = this.layoutControl;
            this.cheBehaviourESC.Tag = "BehaviourESC";
            // 
            // cbeLanguage
            // 
            this.cbeLanguage.EditAble = true;
            this.cbeLanguage.EndEditOnSelectedValueChange = true;
            resources.ApplyResources(this.cbeLanguage, "cbeLanguage");
            this.cbeLanguage.Name = "cbeLanguage";
            this.cbeLanguage.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(((DevExpress.XtraEditors.Controls.ButtonPredefines)(resources.GetObject("cbeLanguage.Properties.Buttons"))))});
            this.cbeLanguage.Properties.Items.AddRange(new DevExpress.XtraEditors.Controls.ImageComboBoxItem[] {
            new DevExpress.XtraEditors.Controls.ImageComboBoxItem(resources.GetString("cbeLanguage.Properties.Items"), resources.GetObject("cbeLanguage.Properties.Items1"), ((int)(resources.GetObject("cbeLanguage.Properties.Items2")))),
            new DevExpress.XtraEditors.Controls.ImageComboBoxItem(resources.GetString("cbeLanguage.Properties.Items3"), resources.GetObject("cbeLanguage.Properties.Items4"), ((int)(resources.GetObject("cbeLanguage.Properties.Items5")))),
            new DevExpress.XtraEditors.Controls.ImageComboBoxItem(resources.GetString("cbeLanguage.Properties.Items6"), resources.GetObject("cbeLanguage.Properties.Items7"), ((int)(resources.GetObject("cbeLanguage.Properties.Items8")))),
            new DevExpress.XtraEditors.Controls.ImageComboBoxItem(resources.GetString("cbeLanguage.Properties.Items9"), resources.GetObject("cbeLanguage.Properties.Items10"), ((int)(resources.GetObject("cbeLanguage.Properties.Items11")))),
            new DevExpress.XtraEditors.Controls.ImageComboBoxItem(resources.GetString("cbeLanguage.Properties.Items12"), resources.GetObject("cbeLanguage.Properties.Items13"), ((int)(resources.GetObject("cbeLanguage.Properties.Items14"))))});
            this.cbeLanguage.StyleController = this.layoutControl;
            this.cbeLanguage.Tag = "LanguageINT";
            // 
            // cbeSkin
            // 
            this.cbeSkin.AcceptEditAbleSettingForButtonsEnabled = true;
            this.cbeSkin.AcceptEditAbleSettingForReadOnly = true;
            this.cbeSkin.EditAble = true;
            this.cbeSkin.EndEditOnSelectedValueChange = true;
            this.cbeSkin.EndEditOnTextChange = true;
            resources.ApplyResources(this.cbeSkin, "cbeSkin");
            this.cbeSkin.Name = "cbeSkin";
            this.cbeSkin.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(((DevExpress.XtraEditors.Controls.ButtonPredefines)(resources.GetObject("cbeSkin.Properties.Buttons"))))});
            this.cbeSkin.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.DisableTextEditor;
            this.cbeSkin.StyleController = this.layoutControl;
            this.cbeSkin.Tag = "Skin";
            // 
            // layoutControlGroup
            // 
            resources.ApplyResources(this.layoutControlGroup, "layoutControlGroup");
            this.layoutControlGroup.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] {
            this.layoutControlGroup1,
            this.layoutControlGroup3,
            this.layoutControlGroup2,
            this.layoutControlGroup4,
            this.emptySpaceItem3,
            this.lciFormSettingClear,
            this.emptySpaceItem1,
            this.emptySpaceItem4});
            this.layoutControlGroup.Location = new System.Drawing.Point(0, 0);
            this.layoutControlGroup.Name = "Root";
            this.layoutControlGroup.Size = new System.Drawing.Size(651, 301);
            this.layoutControlGroup.TextVisible = false;
            // 
            // lciSkin
            // 
            this.lciSkin.Control = this.cbeSkin;
            resources.ApplyResources(this.lciSkin, "lciSkin");
            this.lciSkin.Location = new System.Drawing.Point(0, 0);
            this.lciSkin.Name = "lciSkin";
            this.lciSkin.Size = new System.Drawing.Size(304, 24);
            this.lciSkin.TextSize = new System.Drawing.Size(195, 13);
            // 
            // lciLanguage
            // 
            this.lciLanguage.Control = this.cbeLanguage;
            resources.ApplyResources(this.lciLanguage, "lciLanguage");
            this.lciLanguage.Location = new System.Drawing.Point(0, 24);
            this.lciLanguage.Name = "lciLanguage";
            this.lciLanguage.Size = new System.Drawing.Size(304, 24);
            this.lciLanguage.TextSize = new System.Drawing.Size(195, 13);
            // 
            // lciBehaviourESC
            // 
            this.lciBehaviourESC.Control = this.cheBehaviourESC;
            resources.ApplyResources(this.lciBehaviourESC, "lciBehaviourESC");
            this.lciBehaviourESC.Location = new System.Drawing.Point(0, 48);
            this.lciBehaviourESC.Name = "lciBehabiourESC";
            this.lciBehaviourESC.Size = new System.Drawing.Size(304, 22);
            this.lciBehaviourESC.TextSize = new System.Drawing.Size(195, 13);
            // 
            // lciBehaviourMultiAgenda
            // 
            this.lciBehaviourMultiAgenda.Control = this.cheBehaviourMultiAgenda;
            resources.ApplyResources(this.lciBehaviourMultiAgenda, "lciBehaviourMultiAgenda");
            this.lciBehaviourMultiAgenda.Location = new System.Drawing.Point(0, 70);
            this.lciBehaviourMultiAgenda.Name = "lciBehaviourMultiAgenda";
            this.lciBehaviourMultiAgenda.Size = new System.Drawing.Size(304, 22);
            this.lciBehaviourMultiAgenda.TextSize = new System.Drawing.Size(195, 13);
            // 
            // lciHistoryColorChange
            // 
            this.lciHistoryColorChange.Control = this.cleHistoryColorChange;
            resources.ApplyResources(this.lciHistoryColorChange, "lciHistoryColorChange");
            this.lciHistoryColorChange.Location = new System.Drawing.Point(0, 0);
            this.lciHistoryColorChange.Name = "lciHistoryColorChange";
            this.lciHistoryColorChange.Size = new System.Drawing.Size(279, 24);
            this.lciHistoryColorChange.TextSize = new System.Drawing.Size(195, 13);
            // 
            // lciUserColumnColorEditor
            // 
            this.lciUserColumnColorEditor.Control = this.cleUserColumnColorEditor;
            resources.ApplyResources(this.lciUserColumnColorEditor, "lciUserColumnColorEditor");
            this.lciUserColumnColorEditor.Location = new System.Drawing.Point(0, 0);
            this.lciUserColumnColorEditor.Name = "lciUserColumnColorEditor";
            this.lciUserColumnColorEditor.Size = new System.Drawing.Size(304, 24);
            this.lciUserColumnColorEditor.TextSize = new System.Drawing.Size(195, 13);
            // 
            // lciUserColumnColorSQL
            // 
            this.lciUserColumnColorSQL.Control = this.cleUserColumnColorSQL;
            resources.ApplyResources(this.lciUserColumnColorSQL, "lciUserColumnColorSQL");
            this.lciUserColumnColorSQL.Location = new System.Drawing.Point(0, 24);
            this.lciUserColumnColorSQL.Name = "lciUserColumnColorSQL";
            this.lciUserColumnColorSQL.Size = new System.Drawing.Size(304, 24);
            this.lciUserColumnColorSQL.TextSize = new System.Drawing.Size(195, 13);
            // 
            // lciNavigatorAgendaLastCount
            // 
            this.lciNavigatorAgendaLastCount.Control = this.speNavigatorAgendaLastCount;
            resources.ApplyResources(this.lciNavigatorAgendaLastCount, "lciNavigatorAgendaLastCount");
            this.lciNavigatorAgendaLastCount.Location = new System.Drawing.Point(0, 0);
            this.lciNavigatorAgendaLastCount.Name = "lciNavigatorAgendaLastCount";
            this.lciNavigatorAgendaLastCount.Size = new System.Drawing.Size(279, 24);
            this.lciNavigatorAgendaLastCount.TextSize = new System.Drawing.Size(195, 13);
            // 
            // lciNavigatorAgendaLastSort
            // 
            this.lciNavigatorAgendaLastSort.Control = this.cbeNavigatorAgendaLastSort;
            resources.ApplyResources(this.lciNavigatorAgendaLastSort, "lciNavigatorAgendaLastSort");
            this.lciNavigatorAgendaLastSort.Location = new System.Drawing.Point(0, 24);
            this.lciNavigatorAgendaLastSort.Name = "lciNavigatorAgendaLastSort";
            this.lciNavigatorAgendaLastSort.Size = new System.Drawing.Size(279, 24);
            this.lciNavigatorAgendaLastSort.TextSize = new System.Drawing.Size(195, 13);
            // 
            // lciNavigatorAgendaLastClear
            // 
            this.lciNavigatorAgendaLastClear.Control = this.spbNavigatorAgendaLastClear;
            resources.ApplyResources(this.lciNavigatorAgendaLastClear, "lciNavigatorAgendaLastClear");
            this.lciNavigatorAgendaLastClear.Location = new System.Drawing.Point(10, 48);
            this.lciNavigatorAgendaLastClear.MaxSize = new System.Drawing.Size(269, 26);
            this.lciNavigatorAgendaLastClear.MinSize = new System.Drawing.Size(269, 26);
            this.lciNavigatorAgendaLastClear.Name = "lciNavigatorAgendaLastClear";
            this.lciNavigatorAgendaLastClear.Size = new System.Drawing.Size(269, 26);
            this.lciNavigatorAgendaLastClear.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            this.lciNavigatorAgendaLastClear.TextSize = new System.Drawing.Size(0, 0);
            this.lciNavigatorAgendaLastClear.TextToControlDistance = 0;
            this.lciNavigatorAgendaLastClear.TextVisible = false;
            // 
            // lciFormSettingClear
            // 
            this.lciFormSettingClear.Control = this.spbFormSettingClear;
            resources.ApplyResources(this.lciFormSettingClear, "lciFormSettingClear");
            this.lciFormSettingClear.Location = new System.Drawing.Point(349, 224);
            this.lciFormSettingClear.MaxSize = new System.Drawing.Size(282, 26);
            this.lciFormSettingClear.MinSize = new System.Drawing.Size(282, 26);
            this.lciFormSettingClear.Name = "lciFormSettingClear";
            this.lciFormSettingClear.Size = new System.Drawing.Size(282, 26);
            this.lciFormSettingClear.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            this.lciFormSettingClear.TextSize = new System.Drawing.Size(0, 0);
            this.lciFormSettingClear.TextToControlDistance = 0;
            this.lciFormSettingClear.TextVisible = false;
            // 
            // lciHistoryColorCurrent
            // 
            this.lciHistoryColorCurrent.Control = this.cleHistoryColorCurrent;
            resources.ApplyResources(this.lciHistoryColorCurrent, "lciHistoryColorCurrent");
            this.lciHistoryColorCurrent.Location = new System.Drawing.Point(0, 24);
            this.lciHistoryColorCurrent.Name = "lciHistoryColorCurrent";
            this.lciHistoryColorCurrent.Size = new System.Drawing.Size(279, 24);
            this.lciHistoryColorCurrent.TextSize = new System.Drawing.Size(195, 13);
            // 
            // lciBehaviourOneAgendaMulti
            // 
            this.lciBehaviourOneAgendaMulti.Control = this.cheBehaviourOneAgendaMulti;
            resources.ApplyResources(this.lciBehaviourOneAgendaMulti, "lciBehaviourOneAgendaMulti");
            this.lciBehaviourOneAgendaMulti.Location = new System.Drawing.Point(0, 92);
            this.lciBehaviourOneAgendaMulti.Name = "lciBehaviourOneAgendaMulti";
            this.lciBehaviourOneAgendaMulti.Size = new System.Drawing.Size(304, 22);
            this.lciBehaviourOneAgendaMulti.TextSize = new System.Drawing.Size(195, 13);
            // 
            // layoutControlGroup1
            // 
            resources.ApplyResources(this.layoutControlGroup1, "layoutControlGroup1");
            this.layoutControlGroup1.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] {
            this.lciSkin,
            this.lciLanguage,
            this.lciBehaviourESC,
            this.lciBehaviourMultiAgenda,
            this.lciBehaviourOneAgendaMulti});
            this.layoutControlGroup1.Location = new System.Drawing.Point(0, 0);
            this.layoutControlGroup1.Name = "layoutControlGroup1";
            this.layoutControlGroup1.Size = new System.Drawing.Size(328, 158);
            // 
            // layoutControlGroup2
            // 
            resources.ApplyResources(this.layoutControlGroup2, "layoutControlGroup2");
            this.layoutControlGroup2.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] {
            this.lciHistoryColorChange,
            this.lciHistoryColorCurrent});
            this.layoutControlGroup2.Location = new System.Drawing.Point(328, 0);
            this.layoutControlGroup2.Name = "layoutControlGroup2";
            this.layoutControlGroup2.Size = new System.Drawing.Size(303, 92);
            // 
            // layoutControlGroup3
            // 
            resources.ApplyResources(this.layoutControlGroup3, "layoutControlGroup3");
            this.layoutControlGroup3.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] {
            this.lciUserColumnColorEditor,
            this.lciUserColumnColorSQL});
            this.layoutControlGroup3.Location = new System.Drawing.Point(0, 158);
            this.layoutControlGroup3.Name = "layoutControlGroup3";
            this.layoutControlGroup3.Size = new System.Drawing.Size(328, 92);
            // 
            // layoutControlGroup4
            // 
            resources.ApplyResources(this.layoutControlGroup4, "layoutControlGroup4");
            this.layoutControlGroup4.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] {
            this.lciNavigatorAgendaLastCount,
            this.lciNavigatorAgendaLastSort,
            this.lciNavigatorAgendaLastClear,
            this.emptySpaceItem2});
            this.layoutControlGroup4.Location = new System.Drawing.Point(328, 92);
            this.layoutControlGroup4.Name = "layoutControlGroup4";
            this.layoutControlGroup4.Size = new System.Drawing.Size(303, 118);
            // 
            // emptySpaceItem2
            // 
            resources.ApplyResources(this.emptySpaceItem2, "emptySpaceItem2");
            this.emptySpaceItem2.Location = new System.Drawing.Point(0, 48);
            this.emptySpaceItem2.Name = "emptySpaceItem2";
            this.emptySpaceItem2.Size = new System.Drawing.Size(10, 26);
            this.emptySpaceItem2.TextSize = new System.Drawing.Size(0, 0);
            // 
            // emptySpaceItem3
            // 
            resources.ApplyResources(this.emptySpaceItem3, "emptySpaceItem3");
            this.emptySpaceItem3.Location = new System.Drawing.Point(328, 224);
            this.emptySpaceItem3.Name = "emptySpaceItem3";
            this.emptySpaceItem3.Size = new System.Drawing.Size(21, 26);
            this.emptySpaceItem3.TextSize = new System.Drawing.Size(0, 0);
            // 
            // emptySpaceItem1
            // 
            resources.ApplyResources(this.emptySpaceItem1, "emptySpaceItem1");
            this.emptySpaceItem1.Location = new System.Drawing.Point(0, 250);
            this.emptySpaceItem1.Name = "emptySpaceItem1";
            this.emptySpaceItem1.Size = new System.Drawing.Size(631, 31);
            this.emptySpaceItem1.TextSize = new System.Drawing.Size(0, 0);
            // 
            // emptySpaceItem4
            // 
            resources.ApplyResources(this.emptySpaceItem4, "emptySpaceItem4");
            this.emptySpaceItem4.Location = new System.Drawing.Point(328, 210);
            this.emptySpaceItem4.Name = "emptySpaceItem4";
            this.emptySpaceItem4.Size = new System.Drawing.Size(303, 14);
            this.emptySpaceItem4.TextSize = new System.Drawing.Size(0, 0);
            // 
            // KonfiguraceControl
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.layoutControl);
            this.Name = "KonfiguraceControl";
            this.Load += new System.EventHandler(this.KonfiguraceControl_Load);
            ((System.ComponentModel.ISupportInitialize)(this.layoutControl)).EndInit();
            this.layoutControl.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.cbeNavigatorAgendaLastSort.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.speNavigatorAgendaLastCount.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.cleUserColumnColorSQL.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.cleUserColumnColorEditor.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.cleHistoryColorChange.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.cleHistoryColorCurrent.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.cheBehaviourOneAgendaMulti.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.cheBehaviourMultiAgenda.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.cheBehaviourESC.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.cbeLanguage.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.cbeSkin.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlGroup)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lciSkin)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lciLanguage)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lciBehaviourESC)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lciBehaviourMultiAgenda)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lciHistoryColorChange)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lciUserColumnColorEditor)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lciUserColumnColorSQL)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lciNavigatorAgendaLastCount)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lciNavigatorAgendaLastSort)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lciNavigatorAgendaLastClear)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lciFormSettingClear)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lciHistoryColorCurrent)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lciBehaviourOneAgendaMulti)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlGroup1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlGroup2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlGroup3)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlGroup4)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.emptySpaceItem2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.emptySpaceItem3)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.emptySpaceItem1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.emptySpaceItem4)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion
    }
}
