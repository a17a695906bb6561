namespace BRILAVIO.BriroVio.Client.CoreWin
{
    partial class UzivatelskySloupecDefiniceControl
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

        #region Component Designer generated code

        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(UzivatelskySloupecDefiniceControl));
            this.ibeTypEditor = new BRILAVIO.Controls.DevExpr.XtraEditors.ImageComboBoxEdit();
            this.lblEditorTyp = new DevExpress.XtraEditors.LabelControl();
            this.tbcEditor = new BRILAVIO.Controls.DevExpr.XtraTab.XtraTabControl();
            this.tbpNumber = new DevExpress.XtraTab.XtraTabPage();
            this.pnlNumberProperties = new DevExpress.XtraEditors.PanelControl();
            this.speNumber_MaxValue = new BRILAVIO.Controls.DevExpr.XtraEditors.SpinEdit();
            this.lbcNumber_MaxValue = new DevExpress.XtraEditors.LabelControl();
            this.lbcNumber_MinValue = new DevExpress.XtraEditors.LabelControl();
            this.speNumber_MinValue = new BRILAVIO.Controls.DevExpr.XtraEditors.SpinEdit();
            this.speNumber_DecimalPlaces = new BRILAVIO.Controls.DevExpr.XtraEditors.SpinEdit();
            this.lbcNumber_DecimalPlaces = new DevExpress.XtraEditors.LabelControl();
            this.txeNumber_Mask = new BRILAVIO.Controls.DevExpr.XtraEditors.TextEdit();
            this.lbcNumber_MaxLength = new DevExpress.XtraEditors.LabelControl();
            this.speNumber_MaxLength = new BRILAVIO.Controls.DevExpr.XtraEditors.SpinEdit();
            this.lbcNumber_Mask = new DevExpress.XtraEditors.LabelControl();
            this.tbpText = new DevExpress.XtraTab.XtraTabPage();
            this.pnlTextProperties = new DevExpress.XtraEditors.PanelControl();
            this.txeText_Mask = new BRILAVIO.Controls.DevExpr.XtraEditors.TextEdit();
            this.lbcText_MaxLength = new DevExpress.XtraEditors.LabelControl();
            this.speText_MaxLength = new BRILAVIO.Controls.DevExpr.XtraEditors.SpinEdit();
            this.lbcText_Mask = new DevExpress.XtraEditors.LabelControl();
            this.tbpDateTime = new DevExpress.XtraTab.XtraTabPage();
            this.pnlDateTimeProperties = new DevExpress.XtraEditors.PanelControl();
            this.dteDateTime_MaxValue = new BRILAVIO.Controls.DevExpr.XtraEditors.DateEdit();
            this.dteDateTime_MinValue = new BRILAVIO.Controls.DevExpr.XtraEditors.DateEdit();
            this.lbcDateTime_MaxValue = new DevExpress.XtraEditors.LabelControl();
            this.lbcDateTime_MinValue = new DevExpress.XtraEditors.LabelControl();
            this.txeDateTime_Mask = new BRILAVIO.Controls.DevExpr.XtraEditors.TextEdit();
            this.lbcDateTime_Mask = new DevExpress.XtraEditors.LabelControl();
            this.tbpCheck = new DevExpress.XtraTab.XtraTabPage();
            this.pnlCheckProperties = new DevExpress.XtraEditors.PanelControl();
            this.tbpCombo = new DevExpress.XtraTab.XtraTabPage();
            this.pnlComboProperties = new DevExpress.XtraEditors.PanelControl();
            this.lbcCombo_Items = new DevExpress.XtraEditors.LabelControl();
            this.lbcCombo_TextEditor = new DevExpress.XtraEditors.LabelControl();
            this.cheCombo_TextEditor = new BRILAVIO.Controls.DevExpr.XtraEditors.CheckEdit();
            this.txeCombo_Mask = new BRILAVIO.Controls.DevExpr.XtraEditors.TextEdit();
            this.lbcCombo_MaxLength = new DevExpress.XtraEditors.LabelControl();
            this.speCombo_MaxLength = new BRILAVIO.Controls.DevExpr.XtraEditors.SpinEdit();
            this.lbcCombo_Mask = new DevExpress.XtraEditors.LabelControl();
            this.meCombo_Items = new BRILAVIO.Controls.DevExpr.XtraEditors.MemoEdit();
            this.lblEditorProperties = new DevExpress.XtraEditors.LabelControl();
            this.lblTypSloupec = new DevExpress.XtraEditors.LabelControl();
            this.txeTypSloupec = new DevExpress.XtraEditors.TextEdit();
            this.tbcSloupec = new BRILAVIO.Controls.DevExpr.XtraTab.XtraTabControl();
            this.tbpUzivatelsky = new DevExpress.XtraTab.XtraTabPage();
            this.tbpExterni = new DevExpress.XtraTab.XtraTabPage();
            this.meSQL = new BRILAVIO.Controls.DevExpr.XtraEditors.MemoEdit();
            this.txtDefinice = new BRILAVIO.Controls.DevExpr.XtraEditors.TextEdit();
            ((System.ComponentModel.ISupportInitialize)(this.ibeTypEditor.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.tbcEditor)).BeginInit();
            this.tbcEditor.SuspendLayout();
            this.tbpNumber.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pnlNumberProperties)).BeginInit();
            this.pnlNumberProperties.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.speNumber_MaxValue.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.speNumber_MinValue.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.speNumber_DecimalPlaces.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txeNumber_Mask.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.speNumber_MaxLength.Properties)).BeginInit();
            this.tbpText.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pnlTextProperties)).BeginInit();
            this.pnlTextProperties.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.txeText_Mask.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.speText_MaxLength.Properties)).BeginInit();
            this.tbpDateTime.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pnlDateTimeProperties)).BeginInit();
            this.pnlDateTimeProperties.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dteDateTime_MaxValue.Properties.VistaTimeProperties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dteDateTime_MaxValue.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dteDateTime_MinValue.Properties.VistaTimeProperties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dteDateTime_MinValue.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txeDateTime_Mask.Properties)).BeginInit();
            this.tbpCheck.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pnlCheckProperties)).BeginInit();
            this.tbpCombo.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pnlComboProperties)).BeginInit();
            this.pnlComboProperties.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.cheCombo_TextEditor.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txeCombo_Mask.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.speCombo_MaxLength.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.meCombo_Items.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txeTypSloupec.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.tbcSloupec)).BeginInit();
            this.tbcSloupec.SuspendLayout();
            this.tbpUzivatelsky.SuspendLayout();
            this.tbpExterni.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.meSQL.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtDefinice.Properties)).BeginInit();
            this.SuspendLayout();
            // 
            // ibeTypEditor
            // 
            resources.ApplyResources(this.ibeTypEditor, "ibeTypEditor");
            this.ibeTypEditor.EditAble = true;
            this.ibeTypEditor.EndEditOnSelectedValueChange = true;
            this.ibeTypEditor.Name = "ibeTypEditor";
            this.ibeTypEditor.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(((DevExpress.XtraEditors.Controls.ButtonPredefines)(resources.GetObject("ibeTypEditor.Properties.Buttons"))))});
            this.ibeTypEditor.Properties.Items.AddRange(new DevExpress.XtraEditors.Controls.ImageComboBoxItem[] {
            new DevExpress.XtraEditors.Controls.ImageComboBoxItem(resources.GetString("ibeTypEditor.Properties.Items"), resources.GetObject("ibeTypEditor.Properties.Items1"), ((int)(resources.GetObject("ibeTypEditor.Properties.Items2")))),
            new DevExpress.XtraEditors.Controls.ImageComboBoxItem(resources.GetString("ibeTypEditor.Properties.Items3"), resources.GetObject("ibeTypEditor.Properties.Items4"), ((int)(resources.GetObject("ibeTypEditor.Properties.Items5")))),
            new DevExpress.XtraEditors.Controls.ImageComboBoxItem(resources.GetString("ibeTypEditor.Properties.Items6"), resources.GetObject("ibeTypEditor.Properties.Items7"), ((int)(resources.GetObject("ibeTypEditor.Properties.Items8")))),
            new DevExpress.XtraEditors.Controls.ImageComboBoxItem(resources.GetString("ibeTypEditor.Properties.Items9"), resources.GetObject("ibeTypEditor.Properties.Items10"), ((int)(resources.GetObject("ibeTypEditor.Properties.Items11")))),
            new DevExpress.XtraEditors.Controls.ImageComboBoxItem(resources.GetString("ibeTypEditor.Properties.Items12"), resources.GetObject("ibeTypEditor.Properties.Items13"), ((int)(resources.GetObject("ibeTypEditor.Properties.Items14"))))});
            this.ibeTypEditor.SelectedValueChanged += new System.EventHandler(this.ibeTypEditor_SelectedValueChanged);
            // 
            // lblEditorTyp
            // 
            resources.ApplyResources(this.lblEditorTyp, "lblEditorTyp");
            this.lblEditorTyp.Name = "lblEditorTyp";
            // 
            // tbcEditor
            // 
            resources.ApplyResources(this.tbcEditor, "tbcEditor");
            this.tbcEditor.EditAble = false;
            this.tbcEditor.Name = "tbcEditor";
            this.tbcEditor.SelectedTabPage = this.tbpNumber;
            this.tbcEditor.TabPages.AddRange(new DevExpress.XtraTab.XtraTabPage[] {
            this.tbpText,
            this.tbpNumber,
            this.tbpDateTime,
            this.tbpCheck,
            this.tbpCombo});
            // 
            // tbpNumber
            // 
            this.tbpNumber.Controls.Add(this.pnlNumberProperties);
            this.tbpNumber.Name = "tbpNumber";
            resources.ApplyResources(this.tbpNumber, "tbpNumber");
            // 
            // pnlNumberProperties
            // 
            this.pnlNumberProperties.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.pnlNumberProperties.Controls.Add(this.speNumber_MaxValue);
            this.pnlNumberProperties.Controls.Add(this.lbcNumber_MaxValue);
            this.pnlNumberProperties.Controls.Add(this.lbcNumber_MinValue);
            this.pnlNumberProperties.Controls.Add(this.speNumber_MinValue);
            this.pnlNumberProperties.Controls.Add(this.speNumber_DecimalPlaces);
            this.pnlNumberProperties.Controls.Add(this.lbcNumber_DecimalPlaces);
            this.pnlNumberProperties.Controls.Add(this.txeNumber_Mask);
            this.pnlNumberProperties.Controls.Add(this.lbcNumber_MaxLength);
            this.pnlNumberProperties.Controls.Add(this.speNumber_MaxLength);
            this.pnlNumberProperties.Controls.Add(this.lbcNumber_Mask);
            resources.ApplyResources(this.pnlNumberProperties, "pnlNumberProperties");
            this.pnlNumberProperties.Name = "pnlNumberProperties";
            // 
            // speNumber_MaxValue
            // 
            resources.ApplyResources(this.speNumber_MaxValue, "speNumber_MaxValue");
            this.speNumber_MaxValue.EditAble = true;
            this.speNumber_MaxValue.EndEditOnTextChange = true;
            this.speNumber_MaxValue.Name = "speNumber_MaxValue";
            this.speNumber_MaxValue.Properties.AllowNullInput = DevExpress.Utils.DefaultBoolean.True;
            this.speNumber_MaxValue.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(((DevExpress.XtraEditors.Controls.ButtonPredefines)(resources.GetObject("speNumber_MaxValue.Properties.Buttons"))), resources.GetString("speNumber_MaxValue.Properties.Buttons1"), ((int)(resources.GetObject("speNumber_MaxValue.Properties.Buttons2"))), ((bool)(resources.GetObject("speNumber_MaxValue.Properties.Buttons3"))), ((bool)(resources.GetObject("speNumber_MaxValue.Properties.Buttons4"))), ((bool)(resources.GetObject("speNumber_MaxValue.Properties.Buttons5"))), ((DevExpress.XtraEditors.ImageLocation)(resources.GetObject("speNumber_MaxValue.Properties.Buttons6"))), null),
            new DevExpress.XtraEditors.Controls.EditorButton(((DevExpress.XtraEditors.Controls.ButtonPredefines)(resources.GetObject("speNumber_MaxValue.Properties.Buttons7"))))});
            this.speNumber_MaxValue.Properties.IsFloatValue = false;
            this.speNumber_MaxValue.Properties.Mask.EditMask = resources.GetString("speNumber_MaxValue.Properties.Mask.EditMask");
            this.speNumber_MaxValue.Properties.MaxValue = new decimal(new int[] {
            10,
            0,
            0,
            0});
            this.speNumber_MaxValue.Properties.NullText = resources.GetString("speNumber_MaxValue.Properties.NullText");
            this.speNumber_MaxValue.Tag = "MaxValue";
            this.speNumber_MaxValue.ButtonClick += new DevExpress.XtraEditors.Controls.ButtonPressedEventHandler(this.PropertyControl_ButtonClick);
            // 
            // lbcNumber_MaxValue
            // 
            resources.ApplyResources(this.lbcNumber_MaxValue, "lbcNumber_MaxValue");
            this.lbcNumber_MaxValue.Name = "lbcNumber_MaxValue";
            // 
            // lbcNumber_MinValue
            // 
            resources.ApplyResources(this.lbcNumber_MinValue, "lbcNumber_MinValue");
            this.lbcNumber_MinValue.Name = "lbcNumber_MinValue";
            // 
            // speNumber_MinValue
            // 
            resources.ApplyResources(this.speNumber_MinValue, "speNumber_MinValue");
            this.speNumber_MinValue.EditAble = true;
            this.speNumber_MinValue.EndEditOnTextChange = true;
            this.speNumber_MinValue.Name = "speNumber_MinValue";
            this.speNumber_MinValue.Properties.AllowNullInput = DevExpress.Utils.DefaultBoolean.True;
            this.speNumber_MinValue.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(((DevExpress.XtraEditors.Controls.ButtonPredefines)(resources.GetObject("speNumber_MinValue.Properties.Buttons"))), resources.GetString("speNumber_MinValue.Properties.Buttons1"), ((int)(resources.GetObject("speNumber_MinValue.Properties.Buttons2"))), ((bool)(resources.GetObject("speNumber_MinValue.Properties.Buttons3"))), ((bool)(resources.GetObject("speNumber_MinValue.Properties.Buttons4"))), ((bool)(resources.GetObject("speNumber_MinValue.Properties.Buttons5"))), ((DevExpress.XtraEditors.ImageLocation)(resources.GetObject("speNumber_MinValue.Properties.Buttons6"))), null),
            new DevExpress.XtraEditors.Controls.EditorButton(((DevExpress.XtraEditors.Controls.ButtonPredefines)(resources.GetObject("speNumber_MinValue.Properties.Buttons7"))))});
            this.speNumber_MinValue.Properties.IsFloatValue = false;
            this.speNumber_MinValue.Properties.Mask.EditMask = resources.GetString("speNumber_MinValue.Properties.Mask.EditMask");
            this.speNumber_MinValue.Properties.MaxValue = new decimal(new int[] {
            100,
            0,
            0,
            0});
            this.speNumber_MinValue.Properties.NullText = resources.GetString("speNumber_MinValue.Properties.NullText");
            this.speNumber_MinValue.Tag = "MinValue";
            this.speNumber_MinValue.ButtonClick += new DevExpress.XtraEditors.Controls.ButtonPressedEventHandler(this.PropertyControl_ButtonClick);
            // 
            // speNumber_DecimalPlaces
            // 
            resources.ApplyResources(this.speNumber_DecimalPlaces, "speNumber_DecimalPlaces");
            this.speNumber_DecimalPlaces.EditAble = true;
            this.speNumber_DecimalPlaces.EndEditOnTextChange = true;
            this.speNumber_DecimalPlaces.Name = "speNumber_DecimalPlaces";
            this.speNumber_DecimalPlaces.Properties.IsFloatValue = false;
            this.speNumber_DecimalPlaces.Properties.Mask.EditMask = resources.GetString("speNumber_DecimalPlaces.Properties.Mask.EditMask");
            this.speNumber_DecimalPlaces.Properties.MaxValue = new decimal(new int[] {
            18,
            0,
            0,
            0});
            this.speNumber_DecimalPlaces.Tag = "DecimalPlaces";
            // 
            // lbcNumber_DecimalPlaces
            // 
            resources.ApplyResources(this.lbcNumber_DecimalPlaces, "lbcNumber_DecimalPlaces");
            this.lbcNumber_DecimalPlaces.Name = "lbcNumber_DecimalPlaces";
            this.lbcNumber_DecimalPlaces.Tag = "DecimalPlaces";
            // 
            // txeNumber_Mask
            // 
            resources.ApplyResources(this.txeNumber_Mask, "txeNumber_Mask");
            this.txeNumber_Mask.EditAble = true;
            this.txeNumber_Mask.EndEditOnTextChange = true;
            this.txeNumber_Mask.Name = "txeNumber_Mask";
            this.txeNumber_Mask.Properties.MaxLength = 100;
            this.txeNumber_Mask.Tag = "Mask";
            // 
            // lbcNumber_MaxLength
            // 
            resources.ApplyResources(this.lbcNumber_MaxLength, "lbcNumber_MaxLength");
            this.lbcNumber_MaxLength.Name = "lbcNumber_MaxLength";
            // 
            // speNumber_MaxLength
            // 
            resources.ApplyResources(this.speNumber_MaxLength, "speNumber_MaxLength");
            this.speNumber_MaxLength.EditAble = true;
            this.speNumber_MaxLength.EndEditOnTextChange = true;
            this.speNumber_MaxLength.Name = "speNumber_MaxLength";
            this.speNumber_MaxLength.Properties.IsFloatValue = false;
            this.speNumber_MaxLength.Properties.Mask.EditMask = resources.GetString("speNumber_MaxLength.Properties.Mask.EditMask");
            this.speNumber_MaxLength.Properties.MaxValue = new decimal(new int[] {
            38,
            0,
            0,
            0});
            this.speNumber_MaxLength.Properties.MinValue = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.speNumber_MaxLength.Tag = "MaxLength";
            // 
            // lbcNumber_Mask
            // 
            resources.ApplyResources(this.lbcNumber_Mask, "lbcNumber_Mask");
            this.lbcNumber_Mask.Name = "lbcNumber_Mask";
            // 
            // tbpText
            // 
            this.tbpText.Controls.Add(this.pnlTextProperties);
            this.tbpText.Name = "tbpText";
            resources.ApplyResources(this.tbpText, "tbpText");
            // 
            // pnlTextProperties
            // 
            this.pnlTextProperties.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.pnlTextProperties.Controls.Add(this.txeText_Mask);
            this.pnlTextProperties.Controls.Add(this.lbcText_MaxLength);
            this.pnlTextProperties.Controls.Add(this.speText_MaxLength);
            this.pnlTextProperties.Controls.Add(this.lbcText_Mask);
            resources.ApplyResources(this.pnlTextProperties, "pnlTextProperties");
            this.pnlTextProperties.Name = "pnlTextProperties";
            // 
            // txeText_Mask
            // 
            resources.ApplyResources(this.txeText_Mask, "txeText_Mask");
            this.txeText_Mask.EditAble = true;
            this.txeText_Mask.EndEditOnTextChange = true;
            this.txeText_Mask.Name = "txeText_Mask";
            this.txeText_Mask.Properties.MaxLength = 100;
            this.txeText_Mask.Tag = "Mask";
            // 
            // lbcText_MaxLength
            // 
            resources.ApplyResources(this.lbcText_MaxLength, "lbcText_MaxLength");
            this.lbcText_MaxLength.Name = "lbcText_MaxLength";
            // 
            // speText_MaxLength
            // 
            resources.ApplyResources(this.speText_MaxLength, "speText_MaxLength");
            this.speText_MaxLength.EditAble = true;
            this.speText_MaxLength.EndEditOnTextChange = true;
            this.speText_MaxLength.Name = "speText_MaxLength";
            this.speText_MaxLength.Properties.IsFloatValue = false;
            this.speText_MaxLength.Properties.Mask.EditMask = resources.GetString("speText_MaxLength.Properties.Mask.EditMask");
            this.speText_MaxLength.Properties.MaxValue = new decimal(new int[] {
            300,
            0,
            0,
            0});
            this.speText_MaxLength.Tag = "MaxLength";
            // 
            // lbcText_Mask
            // 
            resources.ApplyResources(this.lbcText_Mask, "lbcText_Mask");
            this.lbcText_Mask.Name = "lbcText_Mask";
            // 
            // tbpDateTime
            // 
            this.tbpDateTime.Controls.Add(this.pnlDateTimeProperties);
            this.tbpDateTime.Name = "tbpDateTime";
            resources.ApplyResources(this.tbpDateTime, "tbpDateTime");
            // 
            // pnlDateTimeProperties
            // 
            this.pnlDateTimeProperties.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.pnlDateTimeProperties.Controls.Add(this.dteDateTime_MaxValue);
            this.pnlDateTimeProperties.Controls.Add(this.dteDateTime_MinValue);
            this.pnlDateTimeProperties.Controls.Add(this.lbcDateTime_MaxValue);
            this.pnlDateTimeProperties.Controls.Add(this.lbcDateTime_MinValue);
            this.pnlDateTimeProperties.Controls.Add(this.txeDateTime_Mask);
            this.pnlDateTimeProperties.Controls.Add(this.lbcDateTime_Mask);
            resources.ApplyResources(this.pnlDateTimeProperties, "pnlDateTimeProperties");
            this.pnlDateTimeProperties.Name = "pnlDateTimeProperties";
            // 
            // dteDateTime_MaxValue
            // 
            resources.ApplyResources(this.dteDateTime_MaxValue, "dteDateTime_MaxValue");
            this.dteDateTime_MaxValue.EditAble = true;
            this.dteDateTime_MaxValue.EditValue = null;
            this.dteDateTime_MaxValue.EndEditOnDateTimeChange = true;
            this.dteDateTime_MaxValue.Name = "dteDateTime_MaxValue";
            this.dteDateTime_MaxValue.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(((DevExpress.XtraEditors.Controls.ButtonPredefines)(resources.GetObject("dteDateTime_MaxValue.Properties.Buttons")))),
            new DevExpress.XtraEditors.Controls.EditorButton(((DevExpress.XtraEditors.Controls.ButtonPredefines)(resources.GetObject("dteDateTime_MaxValue.Properties.Buttons1"))))});
            this.dteDateTime_MaxValue.Properties.NullText = resources.GetString("dteDateTime_MaxValue.Properties.NullText");
            this.dteDateTime_MaxValue.Properties.VistaTimeProperties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton()});
            this.dteDateTime_MaxValue.Tag = "MaxValue";
            this.dteDateTime_MaxValue.ButtonClick += new DevExpress.XtraEditors.Controls.ButtonPressedEventHandler(this.PropertyControl_ButtonClick);
            // 
            // dteDateTime_MinValue
            // 
            resources.ApplyResources(this.dteDateTime_MinValue, "dteDateTime_MinValue");
            this.dteDateTime_MinValue.EditAble = true;
            this.dteDateTime_MinValue.EditValue = null;
            this.dteDateTime_MinValue.EndEditOnDateTimeChange = true;
            this.dteDateTime_MinValue.Name = "dteDateTime_MinValue";
            this.dteDateTime_MinValue.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(((DevExpress.XtraEditors.Controls.ButtonPredefines)(resources.GetObject("dteDateTime_MinValue.Properties.Buttons")))),
            new DevExpress.XtraEditors.Controls.EditorButton(((DevExpress.XtraEditors.Controls.ButtonPredefines)(resources.GetObject("dteDateTime_MinValue.Properties.Buttons1"))))});
            this.dteDateTime_MinValue.Properties.NullText = resources.GetString("dteDateTime_MinValue.Properties.NullText");
            this.dteDateTime_MinValue.Properties.VistaTimeProperties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton()});
            this.dteDateTime_MinValue.Tag = "MinValue";
            this.dteDateTime_MinValue.ButtonClick += new DevExpress.XtraEditors.Controls.ButtonPressedEventHandler(this.PropertyControl_ButtonClick);
            // 
            // lbcDateTime_MaxValue
            // 
            resources.ApplyResources(this.lbcDateTime_MaxValue, "lbcDateTime_MaxValue");
            this.lbcDateTime_MaxValue.Name = "lbcDateTime_MaxValue";
            // 
            // lbcDateTime_MinValue
            // 
            resources.ApplyResources(this.lbcDateTime_MinValue, "lbcDateTime_MinValue");
            this.lbcDateTime_MinValue.Name = "lbcDateTime_MinValue";
            // 
            // txeDateTime_Mask
            // 
            resources.ApplyResources(this.txeDateTime_Mask, "txeDateTime_Mask");
            this.txeDateTime_Mask.EditAble = true;
            this.txeDateTime_Mask.EndEditOnTextChange = true;
            this.txeDateTime_Mask.Name = "txeDateTime_Mask";
            this.txeDateTime_Mask.Properties.MaxLength = 25;
            this.txeDateTime_Mask.Tag = "Mask";
            // 
            // lbcDateTime_Mask
            // 
            resources.ApplyResources(this.lbcDateTime_Mask, "lbcDateTime_Mask");
            this.lbcDateTime_Mask.Name = "lbcDateTime_Mask";
            // 
            // tbpCheck
            // 
            this.tbpCheck.Controls.Add(this.pnlCheckProperties);
            this.tbpCheck.Name = "tbpCheck";
            resources.ApplyResources(this.tbpCheck, "tbpCheck");
            // 
            // pnlCheckProperties
            // 
            this.pnlCheckProperties.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            resources.ApplyResources(this.pnlCheckProperties, "pnlCheckProperties");
            this.pnlCheckProperties.Name = "pnlCheckProperties";
            // 
            // tbpCombo
            // 
            this.tbpCombo.Controls.Add(this.pnlComboProperties);
            this.tbpCombo.Name = "tbpCombo";
            resources.ApplyResources(this.tbpCombo, "tbpCombo");
            // 
            // pnlComboProperties
            // 
            this.pnlComboProperties.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.pnlComboProperties.Controls.Add(this.lbcCombo_Items);
            this.pnlComboProperties.Controls.Add(this.lbcCombo_TextEditor);
            this.pnlComboProperties.Controls.Add(this.cheCombo_TextEditor);
            this.pnlComboProperties.Controls.Add(this.txeCombo_Mask);
            this.pnlComboProperties.Controls.Add(this.lbcCombo_MaxLength);
            this.pnlComboProperties.Controls.Add(this.speCombo_MaxLength);
            this.pnlComboProperties.Controls.Add(this.lbcCombo_Mask);
            this.pnlComboProperties.Controls.Add(this.meCombo_Items);
            resources.ApplyResources(this.pnlComboProperties, "pnlComboProperties");
            this.pnlComboProperties.Name = "pnlComboProperties";
            // 
            // lbcCombo_Items
            // 
            resources.ApplyResources(this.lbcCombo_Items, "lbcCombo_Items");
            this.lbcCombo_Items.Name = "lbcCombo_Items";
            // 
            // lbcCombo_TextEditor
            // 
            resources.ApplyResources(this.lbcCombo_TextEditor, "lbcCombo_TextEditor");
            this.lbcCombo_TextEditor.Name = "lbcCombo_TextEditor";
            // 
            // cheCombo_TextEditor
            // 
            resources.ApplyResources(this.cheCombo_TextEditor, "cheCombo_TextEditor");
            this.cheCombo_TextEditor.EditAble = true;
            this.cheCombo_TextEditor.EndEditOnCheckChange = true;
            this.cheCombo_TextEditor.Name = "cheCombo_TextEditor";
            this.cheCombo_TextEditor.Properties.Caption = resources.GetString("cheCombo_TextEditor.Properties.Caption");
            this.cheCombo_TextEditor.Tag = "TextEditor";
            // 
            // txeCombo_Mask
            // 
            resources.ApplyResources(this.txeCombo_Mask, "txeCombo_Mask");
            this.txeCombo_Mask.EditAble = true;
            this.txeCombo_Mask.EndEditOnTextChange = true;
            this.txeCombo_Mask.Name = "txeCombo_Mask";
            this.txeCombo_Mask.Properties.MaxLength = 100;
            this.txeCombo_Mask.Tag = "Mask";
            // 
            // lbcCombo_MaxLength
            // 
            resources.ApplyResources(this.lbcCombo_MaxLength, "lbcCombo_MaxLength");
            this.lbcCombo_MaxLength.Name = "lbcCombo_MaxLength";
            // 
            // speCombo_MaxLength
            // 
            resources.ApplyResources(this.speCombo_MaxLength, "speCombo_MaxLength");
            this.speCombo_MaxLength.EditAble = true;
            this.speCombo_MaxLength.EndEditOnTextChange = true;
            this.speCombo_MaxLength.Name = "speCombo_MaxLength";
            this.speCombo_MaxLength.Properties.IsFloatValue = false;
            this.speCombo_MaxLength.Properties.Mask.EditMask = resources.GetString("speCombo_MaxLength.Properties.Mask.EditMask");
            this.speCombo_MaxLength.Properties.MaxValue = new decimal(new int[] {
            100,
            0,
            0,
            0});
            this.speCombo_MaxLength.Tag = "MaxLength";
            // 
            // lbcCombo_Mask
            // 
            resources.ApplyResources(this.lbcCombo_Mask, "lbcCombo_Mask");
            this.lbcCombo_Mask.Name = "lbcCombo_Mask";
            // 
            // meCombo_Items
            // 
            this.meCombo_Items.AcceptEditAbleSettingForReadOnly = true;
            resources.ApplyResources(this.meCombo_Items, "meCombo_Items");
            this.meCombo_Items.EditAble = true;
            this.meCombo_Items.EndEditOnTextChange = true;
            this.meCombo_Items.Name = "meCombo_Items";
            this.meCombo_Items.Properties.MaxLength = 1000;
            // 
            // lblEditorProperties
            // 
            resources.ApplyResources(this.lblEditorProperties, "lblEditorProperties");
            this.lblEditorProperties.Name = "lblEditorProperties";
            // 
            // lblTypSloupec
            // 
            resources.ApplyResources(this.lblTypSloupec, "lblTypSloupec");
            this.lblTypSloupec.Name = "lblTypSloupec";
            // 
            // txeTypSloupec
            // 
            resources.ApplyResources(this.txeTypSloupec, "txeTypSloupec");
            this.txeTypSloupec.Name = "txeTypSloupec";
            this.txeTypSloupec.Properties.MaxLength = 100;
            this.txeTypSloupec.Properties.ReadOnly = true;
            this.txeTypSloupec.Tag = "Mask";
            // 
            // tbcSloupec
            // 
            resources.ApplyResources(this.tbcSloupec, "tbcSloupec");
            this.tbcSloupec.EditAble = false;
            this.tbcSloupec.Name = "tbcSloupec";
            this.tbcSloupec.SelectedTabPage = this.tbpUzivatelsky;
            this.tbcSloupec.TabPages.AddRange(new DevExpress.XtraTab.XtraTabPage[] {
            this.tbpExterni,
            this.tbpUzivatelsky});
            // 
            // tbpUzivatelsky
            // 
            this.tbpUzivatelsky.Controls.Add(this.txeTypSloupec);
            this.tbpUzivatelsky.Controls.Add(this.tbcEditor);
            this.tbpUzivatelsky.Controls.Add(this.lblEditorProperties);
            this.tbpUzivatelsky.Controls.Add(this.lblTypSloupec);
            this.tbpUzivatelsky.Controls.Add(this.ibeTypEditor);
            this.tbpUzivatelsky.Controls.Add(this.lblEditorTyp);
            this.tbpUzivatelsky.Name = "tbpUzivatelsky";
            resources.ApplyResources(this.tbpUzivatelsky, "tbpUzivatelsky");
            // 
            // tbpExterni
            // 
            this.tbpExterni.Controls.Add(this.meSQL);
            this.tbpExterni.Name = "tbpExterni";
            resources.ApplyResources(this.tbpExterni, "tbpExterni");
            // 
            // meSQL
            // 
            this.meSQL.AcceptEditAbleSettingForReadOnly = true;
            resources.ApplyResources(this.meSQL, "meSQL");
            this.meSQL.EditAble = true;
            this.meSQL.EndEditOnTextChange = true;
            this.meSQL.Name = "meSQL";
            this.meSQL.Properties.MaxLength = 1000;
            // 
            // txtDefinice
            // 
            resources.ApplyResources(this.txtDefinice, "txtDefinice");
            this.txtDefinice.EditAble = false;
            this.txtDefinice.EndEditOnTextChange = true;
            this.txtDefinice.Name = "txtDefinice";
            this.txtDefinice.Properties.ReadOnly = true;
            // 
            // UzivatelskySloupecDefiniceControl
            // 
            this.Controls.Add(this.tbcSloupec);
            this.Controls.Add(this.txtDefinice);
            this.Name = "UzivatelskySloupecDefiniceControl";
            resources.ApplyResources(this, "$this");
            ((System.ComponentModel.ISupportInitialize)(this.ibeTypEditor.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.tbcEditor)).EndInit();
            this.tbcEditor.ResumeLayout(false);
            this.tbpNumber.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.pnlNumberProperties)).EndInit();
            this.pnlNumberProperties.ResumeLayout(false);
            this.pnlNumberProperties.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.speNumber_MaxValue.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.speNumber_MinValue.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.speNumber_DecimalPlaces.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txeNumber_Mask.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.speNumber_MaxLength.Properties)).EndInit();
            this.tbpText.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.pnlTextProperties)).EndInit();
            this.pnlTextProperties.ResumeLayout(false);
            this.pnlTextProperties.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.txeText_Mask.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.speText_MaxLength.Properties)).EndInit();
            this.tbpDateTime.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.pnlDateTimeProperties)).EndInit();
            this.pnlDateTimeProperties.ResumeLayout(false);
            this.pnlDateTimeProperties.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dteDateTime_MaxValue.Properties.VistaTimeProperties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dteDateTime_MaxValue.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dteDateTime_MinValue.Properties.VistaTimeProperties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dteDateTime_MinValue.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txeDateTime_Mask.Properties)).EndInit();
            this.tbpCheck.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.pnlCheckProperties)).EndInit();
            this.tbpCombo.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.pnlComboProperties)).EndInit();
            this.pnlComboProperties.ResumeLayout(false);
            this.pnlComboProperties.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.cheCombo_TextEditor.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txeCombo_Mask.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.speCombo_MaxLength.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.meCombo_Items.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txeTypSloupec.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.tbcSloupec)).EndInit();
            this.tbcSloupec.ResumeLayout(false);
            this.tbpUzivatelsky.ResumeLayout(false);
            this.tbpUzivatelsky.PerformLayout();
            this.tbpExterni.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.meSQL.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtDefinice.Properties)).EndInit();
            this.ResumeLayout(false);
        }

        #endregion

        private BRILAVIO.Controls.DevExpr.XtraEditors.ImageComboBoxEdit ibeTypEditor;
        private DevExpress.XtraEditors.LabelControl lblEditorTyp;
        private BRILAVIO.Controls.DevExpr.XtraTab.XtraTabControl tbcEditor;
        private DevExpress.XtraTab.XtraTabPage tbpText;
        private DevExpress.XtraTab.XtraTabPage tbpNumber;
        private DevExpress.XtraTab.XtraTabPage tbpCheck;
        private DevExpress.XtraTab.XtraTabPage tbpCombo;
        private BRILAVIO.Controls.DevExpr.XtraEditors.SpinEdit speText_MaxLength;
        private DevExpress.XtraEditors.LabelControl lbcText_MaxLength;
        private BRILAVIO.Controls.DevExpr.XtraEditors.TextEdit txeText_Mask;
        private DevExpress.XtraEditors.LabelControl lbcText_Mask;
        private DevExpress.XtraEditors.PanelControl pnlTextProperties;
        private DevExpress.XtraEditors.PanelControl pnlNumberProperties;
        private BRILAVIO.Controls.DevExpr.XtraEditors.TextEdit txeNumber_Mask;
        private DevExpress.XtraEditors.LabelControl lbcNumber_MaxLength;
        private BRILAVIO.Controls.DevExpr.XtraEditors.SpinEdit speNumber_MaxLength;
        private DevExpress.XtraEditors.LabelControl lbcNumber_Mask;
        private DevExpress.XtraTab.XtraTabPage tbpDateTime;
        private DevExpress.XtraEditors.LabelControl lbcNumber_DecimalPlaces;
        private BRILAVIO.Controls.DevExpr.XtraEditors.SpinEdit speNumber_DecimalPlaces;
        private DevExpress.XtraEditors.PanelControl pnlDateTimeProperties;
        private BRILAVIO.Controls.DevExpr.XtraEditors.TextEdit txeDateTime_Mask;
        private DevExpress.XtraEditors.LabelControl lbcDateTime_Mask;
        private BRILAVIO.Controls.DevExpr.XtraEditors.DateEdit dteDateTime_MinValue;
        private DevExpress.XtraEditors.LabelControl lbcNumber_MaxValue;
        private DevExpress.XtraEditors.LabelControl lbcNumber_MinValue;
        private BRILAVIO.Controls.DevExpr.XtraEditors.SpinEdit speNumber_MinValue;
        private DevExpress.XtraEditors.LabelControl lbcDateTime_MaxValue;
        private DevExpress.XtraEditors.LabelControl lbcDateTime_MinValue;
        private BRILAVIO.Controls.DevExpr.XtraEditors.SpinEdit speNumber_MaxValue;
        private BRILAVIO.Controls.DevExpr.XtraEditors.DateEdit dteDateTime_MaxValue;
        private DevExpress.XtraEditors.PanelControl pnlCheckProperties;
        private DevExpress.XtraEditors.PanelControl pnlComboProperties;
        private BRILAVIO.Controls.DevExpr.XtraEditors.TextEdit txeCombo_Mask;
        private DevExpress.XtraEditors.LabelControl lbcCombo_MaxLength;
        private BRILAVIO.Controls.DevExpr.XtraEditors.SpinEdit speCombo_MaxLength;
        private DevExpress.XtraEditors.LabelControl lbcCombo_Mask;
        private BRILAVIO.Controls.DevExpr.XtraEditors.CheckEdit cheCombo_TextEditor;
        private DevExpress.XtraEditors.LabelControl lbcCombo_Items;
        private DevExpress.XtraEditors.LabelControl lbcCombo_TextEditor;
        private DevExpress.XtraEditors.LabelControl lblEditorProperties;
        private DevExpress.XtraEditors.LabelControl lblTypSloupec;
        private DevExpress.XtraEditors.TextEdit txeTypSloupec;
        private BRILAVIO.Controls.DevExpr.XtraTab.XtraTabControl tbcSloupec;
        private DevExpress.XtraTab.XtraTabPage tbpExterni;
        private DevExpress.XtraTab.XtraTabPage tbpUzivatelsky;
        private BRILAVIO.Controls.DevExpr.XtraEditors.TextEdit txtDefinice;
        private BRILAVIO.Controls.DevExpr.XtraEditors.MemoEdit meCombo_Items;
        private BRILAVIO.Controls.DevExpr.XtraEditors.MemoEdit meSQL;
    }
}
