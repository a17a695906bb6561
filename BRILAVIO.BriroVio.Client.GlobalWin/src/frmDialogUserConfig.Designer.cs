namespace BRILAVIO.BriroVio.Client.GlobalWin
{
    partial class frmDialogUserConfig
    {
        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmDialogUserConfig));
            this.sbtStorno = new DevExpress.XtraEditors.SimpleButton();
            this.spbFormSettingClear = new DevExpress.XtraEditors.SimpleButton();
            this.spbNavigatorAgendaLastClear = new DevExpress.XtraEditors.SimpleButton();
            this.cbeNavigatorAgendaLastSort = new DevExpress.XtraEditors.ImageComboBoxEdit();
            this.speNavigatorAgendaLastCount = new DevExpress.XtraEditors.SpinEdit();
            this.cleUserColumnColorSQL = new DevExpress.XtraEditors.ColorEdit();
            this.cleUserColumnColorEditor = new DevExpress.XtraEditors.ColorEdit();
            this.cleHistoryColorChange = new DevExpress.XtraEditors.ColorEdit();
            this.cleHistoryColorCurrent = new DevExpress.XtraEditors.ColorEdit();
            this.cheBehaviourOneAgendaMulti = new DevExpress.XtraEditors.CheckEdit();
            this.cheBehaviourMultiAgenda = new DevExpress.XtraEditors.CheckEdit();
            this.cheBehabiourESC = new DevExpress.XtraEditors.CheckEdit();
            this.cbeLanguage = new DevExpress.XtraEditors.ImageComboBoxEdit();
            this.cbeSkin = new DevExpress.XtraEditors.ComboBoxEdit();
            this.sbtOK = new DevExpress.XtraEditors.SimpleButton();
            this.lciOk = new DevExpress.XtraLayout.LayoutControlItem();
            this.lciStorno = new DevExpress.XtraLayout.LayoutControlItem();
            this.emptySpaceItem1 = new DevExpress.XtraLayout.EmptySpaceItem();
            this.lciSkin = new DevExpress.XtraLayout.LayoutControlItem();
            this.lciHistoryColorCurrent = new DevExpress.XtraLayout.LayoutControlItem();
            this.lciHistoryColorChange = new DevExpress.XtraLayout.LayoutControlItem();
            this.lciUserColumnColorEditor = new DevExpress.XtraLayout.LayoutControlItem();
            this.lciUserColumnColorSQL = new DevExpress.XtraLayout.LayoutControlItem();
            this.lciNavigatorAgendaLastCount = new DevExpress.XtraLayout.LayoutControlItem();
            this.lciNavigatorAgendaLastSort = new DevExpress.XtraLayout.LayoutControlItem();
            this.lciBehaviourMultiAgenda = new DevExpress.XtraLayout.LayoutControlItem();
            this.lciLanguage = new DevExpress.XtraLayout.LayoutControlItem();
            this.lciBehabiourESC = new DevExpress.XtraLayout.LayoutControlItem();
            this.lciBehaviourOneAgendaMulti = new DevExpress.XtraLayout.LayoutControlItem();
            this.lciNavigatorAgendaLastClear = new DevExpress.XtraLayout.LayoutControlItem();
            this.lciFormSettingClear = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlGroup1 = new DevExpress.XtraLayout.LayoutControlGroup();
            this.layoutControlGroup2 = new DevExpress.XtraLayout.LayoutControlGroup();
            this.layoutControlGroup3 = new DevExpress.XtraLayout.LayoutControlGroup();
            this.layoutControlGroup4 = new DevExpress.XtraLayout.LayoutControlGroup();
            this.emptySpaceItem2 = new DevExpress.XtraLayout.EmptySpaceItem();
            this.emptySpaceItem4 = new DevExpress.XtraLayout.EmptySpaceItem();
            this.emptySpaceItem7 = new DevExpress.XtraLayout.EmptySpaceItem();
            this.emptySpaceItem3 = new DevExpress.XtraLayout.EmptySpaceItem();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControl)).BeginInit();
            this.layoutControl.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlGroup)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.cbeNavigatorAgendaLastSort.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.speNavigatorAgendaLastCount.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.cleUserColumnColorSQL.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.cleUserColumnColorEditor.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.cleHistoryColorChange.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.cleHistoryColorCurrent.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.cheBehaviourOneAgendaMulti.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.cheBehaviourMultiAgenda.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.cheBehabiourESC.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.cbeLanguage.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.cbeSkin.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lciOk)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lciStorno)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.emptySpaceItem1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lciSkin)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lciHistoryColorCurrent)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lciHistoryColorChange)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lciUserColumnColorEditor)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lciUserColumnColorSQL)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lciNavigatorAgendaLastCount)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lciNavigatorAgendaLastSort)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lciBehaviourMultiAgenda)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lciLanguage)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lciBehabiourESC)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lciBehaviourOneAgendaMulti)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lciNavigatorAgendaLastClear)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lciFormSettingClear)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlGroup1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlGroup2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlGroup3)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlGroup4)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.emptySpaceItem2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.emptySpaceItem4)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.emptySpaceItem7)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.emptySpaceItem3)).BeginInit();
            this.SuspendLayout();
            // 
            // layoutControl
            // 
            this.layoutControl.Controls.Add(this.cbeNavigatorAgendaLastSort);
            this.layoutControl.Controls.Add(this.speNavigatorAgendaLastCount);
            this.layoutControl.Controls.Add(this.cleUserColumnColorSQL);
            this.layoutControl.Controls.Add(this.cleUserColumnColorEditor);
            this.layoutControl.Controls.Add(this.cleHistoryColorChange);
            this.layoutControl.Controls.Add(this.cleHistoryColorCurrent);
            this.layoutControl.Controls.Add(this.cheBehaviourOneAgendaMulti);
            this.layoutControl.Controls.Add(this.cheBehaviourMultiAgenda);
            this.layoutControl.Controls.Add(this.spbNavigatorAgendaLastClear);
            this.layoutControl.Controls.Add(this.cheBehabiourESC);
            this.layoutControl.Controls.Add(this.cbeLanguage);
            this.layoutControl.Controls.Add(this.cbeSkin);
            this.layoutControl.Controls.Add(this.spbFormSettingClear);
            this.layoutControl.Controls.Add(this.sbtStorno);
            this.layoutControl.Controls.Add(this.sbtOK);
            resources.ApplyResources(this.layoutControl, "layoutControl");
            // 
            // layoutControlGroup
            // 
            this.layoutControlGroup.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] {
            this.lciOk,
            this.lciStorno,
            this.layoutControlGroup3,
            this.lciFormSettingClear,
            this.emptySpaceItem4,
            this.emptySpaceItem7,
            this.emptySpaceItem1,
            this.emptySpaceItem3,
            this.layoutControlGroup1,
            this.layoutControlGroup2,
            this.layoutControlGroup4});
            this.layoutControlGroup.Name = "Root";
            this.layoutControlGroup.Size = new System.Drawing.Size(707, 334);
            resources.ApplyResources(this.layoutControlGroup, "layoutControlGroup");
            // 
            // sbtStorno
            // 
            resources.ApplyResources(this.sbtStorno, "sbtStorno");
            this.sbtStorno.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.sbtStorno.Name = "sbtStorno";
            this.sbtStorno.StyleController = this.layoutControl;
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
            resources.ApplyResources(this.cbeNavigatorAgendaLastSort, "cbeNavigatorAgendaLastSort");
            this.cbeNavigatorAgendaLastSort.Name = "cbeNavigatorAgendaLastSort";
            this.cbeNavigatorAgendaLastSort.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(((DevExpress.XtraEditors.Controls.ButtonPredefines)(resources.GetObject("cbeNavigatorAgendaLastSort.Properties.Buttons"))))});
            this.cbeNavigatorAgendaLastSort.Properties.Items.AddRange(new DevExpress.XtraEditors.Controls.ImageComboBoxItem[] {
            new DevExpress.XtraEditors.Controls.ImageComboBoxItem(resources.GetString("cbeNavigatorAgendaLastSort.Properties.Items"), resources.GetObject("cbeNavigatorAgendaLastSort.Properties.Items1"), ((int)(resources.GetObject("cbeNavigatorAgendaLastSort.Properties.Items2")))),
            new DevExpress.XtraEditors.Controls.ImageComboBoxItem(resources.GetString("cbeNavigatorAgendaLastSort.Properties.Items3"), resources.GetObject("cbeNavigatorAgendaLastSort.Properties.Items4"), ((int)(resources.GetObject("cbeNavigatorAgendaLastSort.Properties.Items5")))),
            new DevExpress.XtraEditors.Controls.ImageComboBoxItem(resources.GetString("cbeNavigatorAgendaLastSort.Properties.Items6"), resources.GetObject("cbeNavigatorAgendaLastSort.Properties.Items7"), ((int)(resources.GetObject("cbeNavigatorAgendaLastSort.Properties.Items8"))))});
            this.cbeNavigatorAgendaLastSort.StyleController = this.layoutControl;
            // 
            // speNavigatorAgendaLastCount
            // 
            resources.ApplyResources(this.speNavigatorAgendaLastCount, "speNavigatorAgendaLastCount");
            this.speNavigatorAgendaLastCount.Name = "speNavigatorAgendaLastCount";
            this.speNavigatorAgendaLastCount.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton()});
            this.speNavigatorAgendaLastCount.StyleController = this.layoutControl;
            // 
            // cleUserColumnColorSQL
            // 
            resources.ApplyResources(this.cleUserColumnColorSQL, "cleUserColumnColorSQL");
            this.cleUserColumnColorSQL.Name = "cleUserColumnColorSQL";
            this.cleUserColumnColorSQL.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(((DevExpress.XtraEditors.Controls.ButtonPredefines)(resources.GetObject("cleUserColumnColorSQL.Properties.Buttons"))))});
            this.cleUserColumnColorSQL.StyleController = this.layoutControl;
            // 
            // cleUserColumnColorEditor
            // 
            resources.ApplyResources(this.cleUserColumnColorEditor, "cleUserColumnColorEditor");
            this.cleUserColumnColorEditor.Name = "cleUserColumnColorEditor";
            this.cleUserColumnColorEditor.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(((DevExpress.XtraEditors.Controls.ButtonPredefines)(resources.GetObject("cleUserColumnColorEditor.Properties.Buttons"))))});
            this.cleUserColumnColorEditor.StyleController = this.layoutControl;
            // 
            // cleHistoryColorChange
            // 
            resources.ApplyResources(this.cleHistoryColorChange, "cleHistoryColorChange");
            this.cleHistoryColorChange.Name = "cleHistoryColorChange";
            this.cleHistoryColorChange.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(((DevExpress.XtraEditors.Controls.ButtonPredefines)(resources.GetObject("cleHistoryColorChange.Properties.Buttons"))))});
            this.cleHistoryColorChange.StyleController = this.layoutControl;
            // 
            // cleHistoryColorCurrent
            // 
            resources.ApplyResources(this.cleHistoryColorCurrent, "cleHistoryColorCurrent");
            this.cleHistoryColorCurrent.Name = "cleHistoryColorCurrent";
            this.cleHistoryColorCurrent.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(((DevExpress.XtraEditors.Controls.ButtonPredefines)(resources.GetObject("cleHistoryColorCurrent.Properties.Buttons"))))});
            this.cleHistoryColorCurrent.StyleController = this.layoutControl;
            // 
            // cheBehaviourOneAgendaMulti
            // 
            resources.ApplyResources(this.cheBehaviourOneAgendaMulti, "cheBehaviourOneAgendaMulti");
            this.cheBehaviourOneAgendaMulti.Name = "cheBehaviourOneAgendaMulti";
            this.cheBehaviourOneAgendaMulti.Properties.Caption = resources.GetString("cheBehaviourOneAgendaMulti.Properties.Caption");
            this.cheBehaviourOneAgendaMulti.StyleController = this.layoutControl;
            // 
            // cheBehaviourMultiAgenda
            // 
            resources.ApplyResources(this.cheBehaviourMultiAgenda, "cheBehaviourMultiAgenda");
            this.cheBehaviourMultiAgenda.Name = "cheBehaviourMultiAgenda";
            this.cheBehaviourMultiAgenda.Properties.Caption = resources.GetString("cheBehaviourMultiAgenda.Properties.Caption");
            this.cheBehaviourMultiAgenda.StyleController = this.layoutControl;
            // 
            // cheBehabiourESC
            // 
            resources.ApplyResources(this.cheBehabiourESC, "cheBehabiourESC");
            this.cheBehabiourESC.Name = "cheBehabiourESC";
            this.cheBehabiourESC.Properties.Caption = resources.GetString("cheBehabiourESC.Properties.Caption");
            this.cheBehabiourESC.StyleController = this.layoutControl;
            // 
            // cbeLanguage
            // 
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
            // 
            // cbeSkin
            // 
            resources.ApplyResources(this.cbeSkin, "cbeSkin");
            this.cbeSkin.Name = "cbeSkin";
            this.cbeSkin.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(((DevExpress.XtraEditors.Controls.ButtonPredefines)(resources.GetObject("cbeSkin.Properties.Buttons"))))});
            this.cbeSkin.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.HideTextEditor;
            this.cbeSkin.StyleController = this.layoutControl;
            this.cbeSkin.SelectedIndexChanged += new System.EventHandler(this.cbeSkin_SelectedIndexChanged);
            // 
            // sbtOK
            // 
            resources.ApplyResources(this.sbtOK, "sbtOK");
            this.sbtOK.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.sbtOK.Name = "sbtOK";
            this.sbtOK.StyleController = this.layoutControl;
            // 
            // lciOk
            // 
            this.lciOk.Control = this.sbtOK;
            resources.ApplyResources(this.lciOk, "lciOk");
            this.lciOk.Location = new System.Drawing.Point(501, 288);
            this.lciOk.MaxSize = new System.Drawing.Size(93, 26);
            this.lciOk.MinSize = new System.Drawing.Size(93, 26);
            this.lciOk.Name = "lciOk";
            this.lciOk.Size = new System.Drawing.Size(93, 26);
            this.lciOk.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            this.lciOk.TextSize = new System.Drawing.Size(0, 0);
            this.lciOk.TextToControlDistance = 0;
            this.lciOk.TextVisible = false;
            // 
            // lciStorno
            // 
            this.lciStorno.Control = this.sbtStorno;
            resources.ApplyResources(this.lciStorno, "lciStorno");
            this.lciStorno.Location = new System.Drawing.Point(594, 288);
            this.lciStorno.MaxSize = new System.Drawing.Size(93, 26);
            this.lciStorno.MinSize = new System.Drawing.Size(93, 26);
            this.lciStorno.Name = "lciStorno";
            this.lciStorno.Size = new System.Drawing.Size(93, 26);
            this.lciStorno.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            this.lciStorno.TextSize = new System.Drawing.Size(0, 0);
            this.lciStorno.TextToControlDistance = 0;
            this.lciStorno.TextVisible = false;
            // 
            // emptySpaceItem1
            // 
            resources.ApplyResources(this.emptySpaceItem1, "emptySpaceItem1");
            this.emptySpaceItem1.Location = new System.Drawing.Point(0, 288);
            this.emptySpaceItem1.Name = "emptySpaceItem1";
            this.emptySpaceItem1.Size = new System.Drawing.Size(501, 26);
            this.emptySpaceItem1.TextSize = new System.Drawing.Size(0, 0);
            // 
            // lciSkin
            // 
            this.lciSkin.Control = this.cbeSkin;
            resources.ApplyResources(this.lciSkin, "lciSkin");
            this.lciSkin.Location = new System.Drawing.Point(0, 0);
            this.lciSkin.Name = "lciSkin";
            this.lciSkin.Size = new System.Drawing.Size(275, 24);
            this.lciSkin.TextSize = new System.Drawing.Size(195, 13);
            // 
            // lciHistoryColorCurrent
            // 
            this.lciHistoryColorCurrent.Control = this.cleHistoryColorCurrent;
            resources.ApplyResources(this.lciHistoryColorCurrent, "lciHistoryColorCurrent");
            this.lciHistoryColorCurrent.Location = new System.Drawing.Point(0, 0);
            this.lciHistoryColorCurrent.MinSize = new System.Drawing.Size(253, 24);
            this.lciHistoryColorCurrent.Name = "lciHistoryColorCurrent";
            this.lciHistoryColorCurrent.Size = new System.Drawing.Size(364, 24);
            this.lciHistoryColorCurrent.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            this.lciHistoryColorCurrent.TextSize = new System.Drawing.Size(195, 13);
            // 
            // lciHistoryColorChange
            // 
            this.lciHistoryColorChange.Control = this.cleHistoryColorChange;
            resources.ApplyResources(this.lciHistoryColorChange, "lciHistoryColorChange");
            this.lciHistoryColorChange.Location = new System.Drawing.Point(0, 24);
            this.lciHistoryColorChange.MinSize = new System.Drawing.Size(253, 24);
            this.lciHistoryColorChange.Name = "lciHistoryColorChange";
            this.lciHistoryColorChange.Size = new System.Drawing.Size(364, 24);
            this.lciHistoryColorChange.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            this.lciHistoryColorChange.TextSize = new System.Drawing.Size(195, 13);
            // 
            // lciUserColumnColorEditor
            // 
            this.lciUserColumnColorEditor.Control = this.cleUserColumnColorEditor;
            resources.ApplyResources(this.lciUserColumnColorEditor, "lciUserColumnColorEditor");
            this.lciUserColumnColorEditor.Location = new System.Drawing.Point(0, 0);
            this.lciUserColumnColorEditor.Name = "lciUserColumnColorEditor";
            this.lciUserColumnColorEditor.Size = new System.Drawing.Size(275, 24);
            this.lciUserColumnColorEditor.TextSize = new System.Drawing.Size(195, 13);
            // 
            // lciUserColumnColorSQL
            // 
            this.lciUserColumnColorSQL.Control = this.cleUserColumnColorSQL;
            resources.ApplyResources(this.lciUserColumnColorSQL, "lciUserColumnColorSQL");
            this.lciUserColumnColorSQL.Location = new System.Drawing.Point(0, 24);
            this.lciUserColumnColorSQL.Name = "lciUserColumnColorSQL";
            this.lciUserColumnColorSQL.Size = new System.Drawing.Size(275, 34);
            this.lciUserColumnColorSQL.TextSize = new System.Drawing.Size(195, 13);
            // 
            // lciNavigatorAgendaLastCount
            // 
            this.lciNavigatorAgendaLastCount.Control = this.speNavigatorAgendaLastCount;
            resources.ApplyResources(this.lciNavigatorAgendaLastCount, "lciNavigatorAgendaLastCount");
            this.lciNavigatorAgendaLastCount.Location = new System.Drawing.Point(0, 0);
            this.lciNavigatorAgendaLastCount.MinSize = new System.Drawing.Size(253, 24);
            this.lciNavigatorAgendaLastCount.Name = "lciNavigatorAgendaLastCount";
            this.lciNavigatorAgendaLastCount.Size = new System.Drawing.Size(364, 24);
            this.lciNavigatorAgendaLastCount.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            this.lciNavigatorAgendaLastCount.TextSize = new System.Drawing.Size(195, 13);
            // 
            // lciNavigatorAgendaLastSort
            // 
            this.lciNavigatorAgendaLastSort.Control = this.cbeNavigatorAgendaLastSort;
            resources.ApplyResources(this.lciNavigatorAgendaLastSort, "lciNavigatorAgendaLastSort");
            this.lciNavigatorAgendaLastSort.Location = new System.Drawing.Point(0, 24);
            this.lciNavigatorAgendaLastSort.MinSize = new System.Drawing.Size(253, 24);
            this.lciNavigatorAgendaLastSort.Name = "lciNavigatorAgendaLastSort";
            this.lciNavigatorAgendaLastSort.Size = new System.Drawing.Size(364, 24);
            this.lciNavigatorAgendaLastSort.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            this.lciNavigatorAgendaLastSort.TextSize = new System.Drawing.Size(195, 13);
            // 
            // lciBehaviourMultiAgenda
            // 
            this.lciBehaviourMultiAgenda.Control = this.cheBehaviourMultiAgenda;
            resources.ApplyResources(this.lciBehaviourMultiAgenda, "lciBehaviourMultiAgenda");
            this.lciBehaviourMultiAgenda.Location = new System.Drawing.Point(0, 70);
            this.lciBehaviourMultiAgenda.Name = "lciBehaviourMultiAgenda";
            this.lciBehaviourMultiAgenda.Size = new System.Drawing.Size(275, 22);
            this.lciBehaviourMultiAgenda.TextSize = new System.Drawing.Size(195, 13);
            // 
            // lciLanguage
            // 
            this.lciLanguage.Control = this.cbeLanguage;
            resources.ApplyResources(this.lciLanguage, "lciLanguage");
            this.lciLanguage.Location = new System.Drawing.Point(0, 24);
            this.lciLanguage.Name = "lciLanguage";
            this.lciLanguage.Size = new System.Drawing.Size(275, 24);
            this.lciLanguage.TextSize = new System.Drawing.Size(195, 13);
            // 
            // lciBehabiourESC
            // 
            this.lciBehabiourESC.Control = this.cheBehabiourESC;
            resources.ApplyResources(this.lciBehabiourESC, "lciBehabiourESC");
            this.lciBehabiourESC.Location = new System.Drawing.Point(0, 48);
            this.lciBehabiourESC.Name = "lciBehabiourESC";
            this.lciBehabiourESC.Size = new System.Drawing.Size(275, 22);
            this.lciBehabiourESC.TextSize = new System.Drawing.Size(195, 13);
            // 
            // lciBehaviourOneAgendaMulti
            // 
            this.lciBehaviourOneAgendaMulti.Control = this.cheBehaviourOneAgendaMulti;
            resources.ApplyResources(this.lciBehaviourOneAgendaMulti, "lciBehaviourOneAgendaMulti");
            this.lciBehaviourOneAgendaMulti.Location = new System.Drawing.Point(0, 92);
            this.lciBehaviourOneAgendaMulti.Name = "lciBehaviourOneAgendaMulti";
            this.lciBehaviourOneAgendaMulti.Size = new System.Drawing.Size(275, 22);
            this.lciBehaviourOneAgendaMulti.TextSize = new System.Drawing.Size(195, 13);
            // 
            // lciNavigatorAgendaLastClear
            // 
            this.lciNavigatorAgendaLastClear.Control = this.spbNavigatorAgendaLastClear;
            resources.ApplyResources(this.lciNavigatorAgendaLastClear, "lciNavigatorAgendaLastClear");
            this.lciNavigatorAgendaLastClear.Location = new System.Drawing.Point(89, 48);
            this.lciNavigatorAgendaLastClear.MaxSize = new System.Drawing.Size(275, 26);
            this.lciNavigatorAgendaLastClear.MinSize = new System.Drawing.Size(275, 26);
            this.lciNavigatorAgendaLastClear.Name = "lciNavigatorAgendaLastClear";
            this.lciNavigatorAgendaLastClear.Size = new System.Drawing.Size(275, 26);
            this.lciNavigatorAgendaLastClear.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            this.lciNavigatorAgendaLastClear.TextSize = new System.Drawing.Size(0, 0);
            this.lciNavigatorAgendaLastClear.TextToControlDistance = 0;
            this.lciNavigatorAgendaLastClear.TextVisible = false;
            // 
            // lciFormSettingClear
            // 
            this.lciFormSettingClear.Control = this.spbFormSettingClear;
            resources.ApplyResources(this.lciFormSettingClear, "lciFormSettingClear");
            this.lciFormSettingClear.Location = new System.Drawing.Point(400, 234);
            this.lciFormSettingClear.MaxSize = new System.Drawing.Size(287, 0);
            this.lciFormSettingClear.MinSize = new System.Drawing.Size(287, 26);
            this.lciFormSettingClear.Name = "lciFormSettingClear";
            this.lciFormSettingClear.Size = new System.Drawing.Size(287, 26);
            this.lciFormSettingClear.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            this.lciFormSettingClear.TextSize = new System.Drawing.Size(0, 0);
            this.lciFormSettingClear.TextToControlDistance = 0;
            this.lciFormSettingClear.TextVisible = false;
            // 
            // layoutControlGroup1
            // 
            resources.ApplyResources(this.layoutControlGroup1, "layoutControlGroup1");
            this.layoutControlGroup1.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] {
            this.lciHistoryColorCurrent,
            this.lciHistoryColorChange});
            this.layoutControlGroup1.Location = new System.Drawing.Point(299, 0);
            this.layoutControlGroup1.Name = "layoutControlGroup1";
            this.layoutControlGroup1.Size = new System.Drawing.Size(388, 92);
            // 
            // layoutControlGroup2
            // 
            resources.ApplyResources(this.layoutControlGroup2, "layoutControlGroup2");
            this.layoutControlGroup2.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] {
            this.lciUserColumnColorEditor,
            this.lciUserColumnColorSQL});
            this.layoutControlGroup2.Location = new System.Drawing.Point(0, 158);
            this.layoutControlGroup2.Name = "layoutControlGroup2";
            this.layoutControlGroup2.Size = new System.Drawing.Size(299, 102);
            // 
            // layoutControlGroup3
            // 
            resources.ApplyResources(this.layoutControlGroup3, "layoutControlGroup3");
            this.layoutControlGroup3.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] {
            this.lciBehaviourOneAgendaMulti,
            this.lciBehaviourMultiAgenda,
            this.lciBehabiourESC,
            this.lciLanguage,
            this.lciSkin});
            this.layoutControlGroup3.Location = new System.Drawing.Point(0, 0);
            this.layoutControlGroup3.Name = "layoutControlGroup3";
            this.layoutControlGroup3.Size = new System.Drawing.Size(299, 158);
            // 
            // layoutControlGroup4
            // 
            resources.ApplyResources(this.layoutControlGroup4, "layoutControlGroup4");
            this.layoutControlGroup4.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] {
            this.lciNavigatorAgendaLastCount,
            this.lciNavigatorAgendaLastSort,
            this.lciNavigatorAgendaLastClear,
            this.emptySpaceItem2});
            this.layoutControlGroup4.Location = new System.Drawing.Point(299, 92);
            this.layoutControlGroup4.Name = "layoutControlGroup4";
            this.layoutControlGroup4.Size = new System.Drawing.Size(388, 118);
            // 
            // emptySpaceItem2
            // 
            resources.ApplyResources(this.emptySpaceItem2, "emptySpaceItem2");
            this.emptySpaceItem2.Location = new System.Drawing.Point(0, 48);
            this.emptySpaceItem2.Name = "emptySpaceItem2";
            this.emptySpaceItem2.Size = new System.Drawing.Size(89, 26);
            this.emptySpaceItem2.TextSize = new System.Drawing.Size(0, 0);
            // 
            // emptySpaceItem4
            // 
            resources.ApplyResources(this.emptySpaceItem4, "emptySpaceItem4");
            this.emptySpaceItem4.Location = new System.Drawing.Point(299, 234);
            this.emptySpaceItem4.Name = "emptySpaceItem4";
            this.emptySpaceItem4.Size = new System.Drawing.Size(101, 26);
            this.emptySpaceItem4.TextSize = new System.Drawing.Size(0, 0);
            // 
            // emptySpaceItem7
            // 
            resources.ApplyResources(this.emptySpaceItem7, "emptySpaceItem7");
            this.emptySpaceItem7.Location = new System.Drawing.Point(299, 210);
            this.emptySpaceItem7.MinSize = new System.Drawing.Size(104, 24);
            this.emptySpaceItem7.Name = "emptySpaceItem7";
            this.emptySpaceItem7.Size = new System.Drawing.Size(388, 24);
            this.emptySpaceItem7.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            this.emptySpaceItem7.TextSize = new System.Drawing.Size(0, 0);
            // 
            // emptySpaceItem3
            // 
            resources.ApplyResources(this.emptySpaceItem3, "emptySpaceItem3");
            this.emptySpaceItem3.Location = new System.Drawing.Point(0, 260);
            this.emptySpaceItem3.Name = "emptySpaceItem3";
            this.emptySpaceItem3.Size = new System.Drawing.Size(687, 28);
            this.emptySpaceItem3.TextSize = new System.Drawing.Size(0, 0);
            // 
            // frmDialogUserConfig
            // 
            this.AcceptButton = this.sbtOK;
            resources.ApplyResources(this, "$this");
            this.CancelButton = this.sbtStorno;
            this.Name = "frmDialogUserConfig";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.frmUserConfig_FormClosing);
            ((System.ComponentModel.ISupportInitialize)(this.layoutControl)).EndInit();
            this.layoutControl.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlGroup)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.cbeNavigatorAgendaLastSort.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.speNavigatorAgendaLastCount.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.cleUserColumnColorSQL.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.cleUserColumnColorEditor.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.cleHistoryColorChange.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.cleHistoryColorCurrent.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.cheBehaviourOneAgendaMulti.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.cheBehaviourMultiAgenda.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.cheBehabiourESC.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.cbeLanguage.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.cbeSkin.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lciOk)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lciStorno)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.emptySpaceItem1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lciSkin)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lciHistoryColorCurrent)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lciHistoryColorChange)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lciUserColumnColorEditor)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lciUserColumnColorSQL)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lciNavigatorAgendaLastCount)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lciNavigatorAgendaLastSort)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lciBehaviourMultiAgenda)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lciLanguage)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lciBehabiourESC)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lciBehaviourOneAgendaMulti)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lciNavigatorAgendaLastClear)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lciFormSettingClear)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlGroup1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlGroup2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlGroup3)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlGroup4)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.emptySpaceItem2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.emptySpaceItem4)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.emptySpaceItem7)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.emptySpaceItem3)).EndInit();
            this.ResumeLayout(false);
        }

        #endregion

        private DevExpress.XtraEditors.SimpleButton sbtStorno;
        private DevExpress.XtraEditors.SimpleButton sbtOK;
        private DevExpress.XtraLayout.LayoutControlItem lciOk;
        private DevExpress.XtraLayout.LayoutControlItem lciStorno;
        private DevExpress.XtraLayout.EmptySpaceItem emptySpaceItem1;
        private DevExpress.XtraEditors.ComboBoxEdit cbeSkin;
        private DevExpress.XtraLayout.LayoutControlItem lciSkin;
        private DevExpress.XtraEditors.ImageComboBoxEdit cbeLanguage;
        private DevExpress.XtraLayout.LayoutControlItem lciLanguage;
        private DevExpress.XtraEditors.CheckEdit cheBehabiourESC;
        private DevExpress.XtraLayout.LayoutControlItem lciBehabiourESC;
        private DevExpress.XtraEditors.CheckEdit cheBehaviourOneAgendaMulti;
        private DevExpress.XtraEditors.CheckEdit cheBehaviourMultiAgenda;
        private DevExpress.XtraLayout.LayoutControlItem lciBehaviourMultiAgenda;
        private DevExpress.XtraLayout.LayoutControlItem lciBehaviourOneAgendaMulti;
        private DevExpress.XtraEditors.ColorEdit cleUserColumnColorSQL;
        private DevExpress.XtraEditors.ColorEdit cleUserColumnColorEditor;
        private DevExpress.XtraEditors.ColorEdit cleHistoryColorChange;
        private DevExpress.XtraEditors.ColorEdit cleHistoryColorCurrent;
        private DevExpress.XtraLayout.LayoutControlItem lciHistoryColorCurrent;
        private DevExpress.XtraLayout.LayoutControlItem lciHistoryColorChange;
        private DevExpress.XtraLayout.LayoutControlItem lciUserColumnColorEditor;
        private DevExpress.XtraLayout.LayoutControlItem lciUserColumnColorSQL;
        private DevExpress.XtraEditors.SpinEdit speNavigatorAgendaLastCount;
        private DevExpress.XtraLayout.LayoutControlItem lciNavigatorAgendaLastCount;
        private DevExpress.XtraEditors.ImageComboBoxEdit cbeNavigatorAgendaLastSort;
        private DevExpress.XtraLayout.LayoutControlItem lciNavigatorAgendaLastSort;
        private DevExpress.XtraEditors.SimpleButton spbNavigatorAgendaLastClear;
        private DevExpress.XtraLayout.LayoutControlItem lciNavigatorAgendaLastClear;
        private DevExpress.XtraEditors.SimpleButton spbFormSettingClear;
        private DevExpress.XtraLayout.LayoutControlItem lciFormSettingClear;
        private DevExpress.XtraLayout.LayoutControlGroup layoutControlGroup1;
        private DevExpress.XtraLayout.LayoutControlGroup layoutControlGroup2;
        private DevExpress.XtraLayout.LayoutControlGroup layoutControlGroup3;
        private DevExpress.XtraLayout.LayoutControlGroup layoutControlGroup4;
        private DevExpress.XtraLayout.EmptySpaceItem emptySpaceItem2;
        private DevExpress.XtraLayout.EmptySpaceItem emptySpaceItem4;
        private DevExpress.XtraLayout.EmptySpaceItem emptySpaceItem7;
        private DevExpress.XtraLayout.EmptySpaceItem emptySpaceItem3;
    }
}
