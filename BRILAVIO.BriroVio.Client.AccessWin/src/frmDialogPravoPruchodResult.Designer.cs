namespace BRILAVIO.BriroVio.Client.AccessWin
{
  partial class frmDialogPravoPruchodResult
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
      this.sbtStorno = new DevExpress.XtraEditors.SimpleButton();
      this.pnlObjekt = new BRILAVIO.Controls.DevExpr.XtraEditors.PanelControl();
      this.cbeTypObjekt = new BRILAVIO.Controls.DevExpr.XtraEditors.ImageComboBoxEdit();
      this.lblTypObjekt = new DevExpress.XtraEditors.LabelControl();
      this.pnlObjektList = new BRILAVIO.Controls.DevExpr.XtraEditors.PanelControl();
      this.trlObjekt = new BRILAVIO.BriroVio.Client.GlobalWin.Controls.EditControlTree();
      this.colNazev = new DevExpress.XtraTreeList.Columns.TreeListColumn();
      this.colStav = new DevExpress.XtraTreeList.Columns.TreeListColumn();
      this.rdbObjekt = new BRILAVIO.Controls.DevExpr.XtraEditors.CheckEdit();
      this.pnlOblast = new BRILAVIO.Controls.DevExpr.XtraEditors.PanelControl();
      this.pnlOblastList = new BRILAVIO.Controls.DevExpr.XtraEditors.PanelControl();
      this.trlOblast = new BRILAVIO.BriroVio.Client.GlobalWin.Controls.EditControlTree();
      this.colNazevHS = new DevExpress.XtraTreeList.Columns.TreeListColumn();
      this.colStavHS = new DevExpress.XtraTreeList.Columns.TreeListColumn();
      this.rdbOblast = new BRILAVIO.Controls.DevExpr.XtraEditors.CheckEdit();
      this.pnlRadio = new BRILAVIO.Controls.DevExpr.XtraEditors.PanelControl();
      this.lbcRadioOblast = new DevExpress.XtraEditors.LabelControl();
      this.lbcRadioObjekt = new DevExpress.XtraEditors.LabelControl();
      ((System.ComponentModel.ISupportInitialize)(this.pnlObjekt)).BeginInit();
      this.pnlObjekt.SuspendLayout();
      ((System.ComponentModel.ISupportInitialize)(this.cbeTypObjekt.Properties)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(this.pnlObjektList)).BeginInit();
      this.pnlObjektList.SuspendLayout();
      ((System.ComponentModel.ISupportInitialize)(this.trlObjekt)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(this.rdbObjekt.Properties)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(this.pnlOblast)).BeginInit();
      this.pnlOblast.SuspendLayout();
      ((System.ComponentModel.ISupportInitialize)(this.pnlOblastList)).BeginInit();
      this.pnlOblastList.SuspendLayout();
      ((System.ComponentModel.ISupportInitialize)(this.trlOblast)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(this.rdbOblast.Properties)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(this.pnlRadio)).BeginInit();
      this.pnlRadio.SuspendLayout();
      this.SuspendLayout();
      // 
      // sbtStorno
      // 
      this.sbtStorno.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
      this.sbtStorno.DialogResult = System.Windows.Forms.DialogResult.Cancel;
      this.sbtStorno.Location = new System.Drawing.Point(653, 531);
      this.sbtStorno.Name = "sbtStorno";
      this.sbtStorno.Size = new System.Drawing.Size(75, 23);
      this.sbtStorno.TabIndex = 8;
      this.sbtStorno.Text = "Zavřít";
      this.sbtStorno.Click += new System.EventHandler(this.sbtStorno_Click);
      // 
      // pnlObjekt
      // 
      this.pnlObjekt.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left)));
      this.pnlObjekt.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
      this.pnlObjekt.Controls.Add(this.cbeTypObjekt);
      this.pnlObjekt.Controls.Add(this.lblTypObjekt);
      this.pnlObjekt.Controls.Add(this.pnlObjektList);
      this.pnlObjekt.EditAble = false;
      this.pnlObjekt.Location = new System.Drawing.Point(12, 82);
      this.pnlObjekt.Name = "pnlObjekt";
      this.pnlObjekt.Size = new System.Drawing.Size(350, 437);
      this.pnlObjekt.TabIndex = 9;
      // 
      // cbeTypObjekt
      // 
      this.cbeTypObjekt.EditAble = true;
      this.cbeTypObjekt.EndEditOnSelectedValueChange = true;
      this.cbeTypObjekt.Location = new System.Drawing.Point(193, 3);
      this.cbeTypObjekt.Name = "cbeTypObjekt";
      this.cbeTypObjekt.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
      this.cbeTypObjekt.Size = new System.Drawing.Size(120, 20);
      this.cbeTypObjekt.TabIndex = 10;
      this.cbeTypObjekt.SelectedIndexChanged += new System.EventHandler(this.cbeTypObjekt_SelectedIndexChanged);
      // 
      // lblTypObjekt
      // 
      this.lblTypObjekt.Location = new System.Drawing.Point(3, 6);
      this.lblTypObjekt.Name = "lblTypObjekt";
      this.lblTypObjekt.Size = new System.Drawing.Size(184, 13);
      this.lblTypObjekt.TabIndex = 9;
      this.lblTypObjekt.Text = "Typ objektů pro organizační strukturu:";
      // 
      // pnlObjektList
      // 
      this.pnlObjektList.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
      this.pnlObjektList.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
      this.pnlObjektList.Controls.Add(this.trlObjekt);
      this.pnlObjektList.EditAble = false;
      this.pnlObjektList.Location = new System.Drawing.Point(2, 29);
      this.pnlObjektList.Name = "pnlObjektList";
      this.pnlObjektList.Size = new System.Drawing.Size(346, 406);
      this.pnlObjektList.TabIndex = 0;
      // 
      // trlObjekt
      // 
      this.trlObjekt.Columns.AddRange(new DevExpress.XtraTreeList.Columns.TreeListColumn[] {
            this.colNazev,
            this.colStav});
      this.trlObjekt.Dock = System.Windows.Forms.DockStyle.Fill;
      this.trlObjekt.EditAble = false;
      this.trlObjekt.KeyFieldName = "ID_Objekt";
      this.trlObjekt.Location = new System.Drawing.Point(0, 0);
      this.trlObjekt.Name = "trlObjekt";
      this.trlObjekt.OptionsBehavior.Editable = false;
      this.trlObjekt.OptionsMenu.EnableColumnMenu = false;
      this.trlObjekt.OptionsMenu.EnableFooterMenu = false;
      this.trlObjekt.OptionsView.ShowFocusedFrame = false;
      this.trlObjekt.OptionsView.ShowIndicator = false;
      this.trlObjekt.RootValue = null;
      this.trlObjekt.Size = new System.Drawing.Size(346, 406);
      this.trlObjekt.TabIndex = 0;
      this.trlObjekt.FocusedNodeChanged += new DevExpress.XtraTreeList.FocusedNodeChangedEventHandler(this.Tree_FocusedNodeChanged);
      // 
      // colNazev
      // 
      this.colNazev.Caption = "Objekt";
      this.colNazev.FieldName = "Nazev";
      this.colNazev.MinWidth = 28;
      this.colNazev.Name = "colNazev";
      this.colNazev.OptionsColumn.AllowEdit = false;
      this.colNazev.OptionsColumn.AllowFocus = false;
      this.colNazev.OptionsColumn.AllowMoveToCustomizationForm = false;
      this.colNazev.OptionsColumn.ReadOnly = true;
      this.colNazev.OptionsColumn.ShowInCustomizationForm = false;
      this.colNazev.Visible = true;
      this.colNazev.VisibleIndex = 0;
      this.colNazev.Width = 250;
      // 
      // colStav
      // 
      this.colStav.Caption = "Stav";
      this.colStav.FieldName = "Option";
      this.colStav.Format.FormatType = DevExpress.Utils.FormatType.Numeric;
      this.colStav.Name = "colStav";
      this.colStav.OptionsColumn.AllowFocus = false;
      this.colStav.OptionsColumn.AllowMoveToCustomizationForm = false;
      this.colStav.Visible = true;
      this.colStav.VisibleIndex = 1;
      this.colStav.Width = 118;
      // 
      // rdbObjekt
      // 
      this.rdbObjekt.EditAble = true;
      this.rdbObjekt.EditValue = true;
      this.rdbObjekt.EndEditOnCheckChange = true;
      this.rdbObjekt.Location = new System.Drawing.Point(4, 5);
      this.rdbObjekt.Name = "rdbObjekt";
      this.rdbObjekt.Properties.Caption = "Skutečná  podmínění dle organizační struktury";
      this.rdbObjekt.Properties.CheckStyle = DevExpress.XtraEditors.Controls.CheckStyles.Radio;
      this.rdbObjekt.Properties.RadioGroupIndex = 1;
      this.rdbObjekt.Size = new System.Drawing.Size(344, 19);
      this.rdbObjekt.TabIndex = 11;
      this.rdbObjekt.CheckedChanged += new System.EventHandler(this.rdbRadioButton_CheckedChanged);
      // 
      // pnlOblast
      // 
      this.pnlOblast.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left)));
      this.pnlOblast.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
      this.pnlOblast.Controls.Add(this.pnlOblastList);
      this.pnlOblast.EditAble = false;
      this.pnlOblast.Location = new System.Drawing.Point(378, 82);
      this.pnlOblast.Name = "pnlOblast";
      this.pnlOblast.Size = new System.Drawing.Size(350, 437);
      this.pnlOblast.TabIndex = 10;
      // 
      // pnlOblastList
      // 
      this.pnlOblastList.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
      this.pnlOblastList.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
      this.pnlOblastList.Controls.Add(this.trlOblast);
      this.pnlOblastList.EditAble = false;
      this.pnlOblastList.Location = new System.Drawing.Point(2, 29);
      this.pnlOblastList.Name = "pnlOblastList";
      this.pnlOblastList.Size = new System.Drawing.Size(346, 406);
      this.pnlOblastList.TabIndex = 1;
      // 
      // trlOblast
      // 
      this.trlOblast.Columns.AddRange(new DevExpress.XtraTreeList.Columns.TreeListColumn[] {
            this.colNazevHS,
            this.colStavHS});
      this.trlOblast.Dock = System.Windows.Forms.DockStyle.Fill;
      this.trlOblast.EditAble = false;
      this.trlOblast.KeyFieldName = "ID_HwStruktura";
      this.trlOblast.Location = new System.Drawing.Point(0, 0);
      this.trlOblast.Name = "trlOblast";
      this.trlOblast.OptionsBehavior.Editable = false;
      this.trlOblast.OptionsMenu.EnableColumnMenu = false;
      this.trlOblast.OptionsMenu.EnableFooterMenu = false;
      this.trlOblast.OptionsView.ShowFocusedFrame = false;
      this.trlOblast.OptionsView.ShowIndicator = false;
      this.trlOblast.ParentFieldName = "ID_HwNadStruktura";
      this.trlOblast.RootValue = null;
      this.trlOblast.Size = new System.Drawing.Size(346, 406);
      this.trlOblast.TabIndex = 1;
      this.trlOblast.FocusedNodeChanged += new DevExpress.XtraTreeList.FocusedNodeChangedEventHandler(this.Tree_FocusedNodeChanged);
      // 
      // colNazevHS
      // 
      this.colNazevHS.Caption = "Oblast";
      this.colNazevHS.FieldName = "Nazev";
      this.colNazevHS.MinWidth = 28;
      this.colNazevHS.Name = "colNazevHS";
      this.colNazevHS.OptionsColumn.AllowEdit = false;
      this.colNazevHS.OptionsColumn.AllowFocus = false;
      this.colNazevHS.OptionsColumn.AllowMoveToCustomizationForm = false;
      this.colNazevHS.OptionsColumn.ReadOnly = true;
      this.colNazevHS.OptionsColumn.ShowInCustomizationForm = false;
      this.colNazevHS.Visible = true;
      this.colNazevHS.VisibleIndex = 0;
      this.colNazevHS.Width = 250;
      // 
      // colStavHS
      // 
      this.colStavHS.Caption = "Stav";
      this.colStavHS.FieldName = "Option";
      this.colStavHS.Format.FormatType = DevExpress.Utils.FormatType.Numeric;
      this.colStavHS.Name = "colStavHS";
      this.colStavHS.OptionsColumn.AllowFocus = false;
      this.colStavHS.OptionsColumn.AllowMoveToCustomizationForm = false;
      this.colStavHS.Visible = true;
      this.colStavHS.VisibleIndex = 1;
      this.colStavHS.Width = 99;
      // 
      // rdbOblast
      // 
      this.rdbOblast.EditAble = true;
      this.rdbOblast.EndEditOnCheckChange = true;
      this.rdbOblast.Location = new System.Drawing.Point(367, 5);
      this.rdbOblast.Name = "rdbOblast";
      this.rdbOblast.Properties.Caption = "Skutečná  podmínění dle HW struktury";
      this.rdbOblast.Properties.CheckStyle = DevExpress.XtraEditors.Controls.CheckStyles.Radio;
      this.rdbOblast.Properties.RadioGroupIndex = 1;
      this.rdbOblast.Size = new System.Drawing.Size(344, 19);
      this.rdbOblast.TabIndex = 12;
      this.rdbOblast.TabStop = false;
      this.rdbOblast.CheckedChanged += new System.EventHandler(this.rdbRadioButton_CheckedChanged);
      // 
      // pnlRadio
      // 
      this.pnlRadio.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
      this.pnlRadio.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
      this.pnlRadio.Controls.Add(this.lbcRadioOblast);
      this.pnlRadio.Controls.Add(this.lbcRadioObjekt);
      this.pnlRadio.Controls.Add(this.rdbOblast);
      this.pnlRadio.Controls.Add(this.rdbObjekt);
      this.pnlRadio.EditAble = false;
      this.pnlRadio.Location = new System.Drawing.Point(12, 12);
      this.pnlRadio.Name = "pnlRadio";
      this.pnlRadio.Size = new System.Drawing.Size(716, 64);
      this.pnlRadio.TabIndex = 11;
      // 
      // lbcRadioOblast
      // 
      this.lbcRadioOblast.Location = new System.Drawing.Point(4, 28);
      this.lbcRadioOblast.Name = "lbcRadioOblast";
      this.lbcRadioOblast.Size = new System.Drawing.Size(429, 26);
      this.lbcRadioOblast.TabIndex = 14;
      this.lbcRadioOblast.Text = "Pro zobrazení skutečných podmínění pro oblast, vyberte oblast ze stromu HW struktury.\r\nVe stromu organizační struktury se poté zobrazí skutečná podmínění pro vybranou oblast.";
      this.lbcRadioOblast.Visible = false;
      // 
      // lbcRadioObjekt
      // 
      this.lbcRadioObjekt.Location = new System.Drawing.Point(4, 28);
      this.lbcRadioObjekt.Name = "lbcRadioObjekt";
      this.lbcRadioObjekt.Size = new System.Drawing.Size(461, 26);
      this.lbcRadioObjekt.TabIndex = 13;
      this.lbcRadioObjekt.Text = "Pro zobrazení skutečných podmínění pro objekt, vyberte objekt ze stromu organizační struktury.\r\nVe stromu HW struktury se poté zobrazí skutečná podmínění pro vybraný objekt.";
      // 
      // frmDialogPravoPruchodResult
      // 
      this.ClientSize = new System.Drawing.Size(740, 566);
      this.Controls.Add(this.pnlRadio);
      this.Controls.Add(this.pnlOblast);
      this.Controls.Add(this.pnlObjekt);
      this.Controls.Add(this.sbtStorno);
      this.Name = "frmDialogPravoPruchodResult";
      this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
      this.Text = "Skutečná podmínění záznamu ";
      this.Resize += new System.EventHandler(this.frmPravoPruchodResult_Resize);
      ((System.ComponentModel.ISupportInitialize)(this.pnlObjekt)).EndInit();
      this.pnlObjekt.ResumeLayout(false);
      this.pnlObjekt.PerformLayout();
      ((System.ComponentModel.ISupportInitialize)(this.cbeTypObjekt.Properties)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(this.pnlObjektList)).EndInit();
      this.pnlObjektList.ResumeLayout(false);
      ((System.ComponentModel.ISupportInitialize)(this.trlObjekt)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(this.rdbObjekt.Properties)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(this.pnlOblast)).EndInit();
      this.pnlOblast.ResumeLayout(false);
      ((System.ComponentModel.ISupportInitialize)(this.pnlOblastList)).EndInit();
      this.pnlOblastList.ResumeLayout(false);
      ((System.ComponentModel.ISupportInitialize)(this.trlOblast)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(this.rdbOblast.Properties)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(this.pnlRadio)).EndInit();
      this.pnlRadio.ResumeLayout(false);
      this.pnlRadio.PerformLayout();
      this.ResumeLayout(false);
    }
    #endregion

    private DevExpress.XtraEditors.SimpleButton sbtStorno;
    private BRILAVIO.Controls.DevExpr.XtraEditors.PanelControl pnlObjekt;
    private BRILAVIO.Controls.DevExpr.XtraEditors.ImageComboBoxEdit cbeTypObjekt;
    private DevExpress.XtraEditors.LabelControl lblTypObjekt;
    private BRILAVIO.Controls.DevExpr.XtraEditors.PanelControl pnlObjektList;
    private BRILAVIO.BriroVio.Client.GlobalWin.Controls.EditControlTree trlObjekt;
    private DevExpress.XtraTreeList.Columns.TreeListColumn colNazev;
    private DevExpress.XtraTreeList.Columns.TreeListColumn colStav;
    private BRILAVIO.Controls.DevExpr.XtraEditors.PanelControl pnlOblast;
    private BRILAVIO.Controls.DevExpr.XtraEditors.PanelControl pnlOblastList;
    private BRILAVIO.BriroVio.Client.GlobalWin.Controls.EditControlTree trlOblast;
    private DevExpress.XtraTreeList.Columns.TreeListColumn colNazevHS;
    private DevExpress.XtraTreeList.Columns.TreeListColumn colStavHS;
    private BRILAVIO.Controls.DevExpr.XtraEditors.CheckEdit rdbObjekt;
    private BRILAVIO.Controls.DevExpr.XtraEditors.CheckEdit rdbOblast;
    private BRILAVIO.Controls.DevExpr.XtraEditors.PanelControl pnlRadio;
    private DevExpress.XtraEditors.LabelControl lbcRadioOblast;
    private DevExpress.XtraEditors.LabelControl lbcRadioObjekt;
  }
}
