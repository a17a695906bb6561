using BRILAVIO.Controls.DevExpr.XtraTreeList;
using BRILAVIO.Controls.DevExpr.XtraEditors;
namespace BRILAVIO.BriroVio.Client.CateringWin
{
    partial class KategorieDruhyDoplnkuJidel
    {
        /// <summary> 
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary> 
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Component Designer generated code

        /// <summary> 
        /// Required method for Designer support - do not modify 
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.btnStrukturovane = new SimpleButton();
            this.btnSmazat = new SimpleButton();
            this.txtPrispevekPr = new TextEdit();
            this.txtPrispevekKc = new TextEdit();
            this.txtSazbaDPH = new TextEdit();
            this.txtCena = new TextEdit();
            this.lblPrispevekPr = new DevExpress.XtraEditors.LabelControl();
            this.lblPrispevekKc = new DevExpress.XtraEditors.LabelControl();
            this.lblSazbaDPH = new DevExpress.XtraEditors.LabelControl();
            this.lblCena = new DevExpress.XtraEditors.LabelControl();
            this.btnPridatDoplnek = new SimpleButton();
            this.btnOdebratDoplnek = new SimpleButton();
            this.btnPrehledCen = new SimpleButton();
            this.checkBoxPrispevkyZvlast = new CheckEdit();
            this.treeList1 = new TreeList();
            this.colDruhJidla = new DevExpress.XtraTreeList.Columns.TreeListColumn();
            this.colDruhDoplnku = new DevExpress.XtraTreeList.Columns.TreeListColumn();
            this.colCena = new DevExpress.XtraTreeList.Columns.TreeListColumn();
            this.colSazba = new DevExpress.XtraTreeList.Columns.TreeListColumn();
            this.colPrispevekZvlast = new DevExpress.XtraTreeList.Columns.TreeListColumn();
            this.repositoryItemCheckEdit1 = new DevExpress.XtraEditors.Repository.RepositoryItemCheckEdit();
            this.colPrispevek = new DevExpress.XtraTreeList.Columns.TreeListColumn();
            this.colPrispevekProc = new DevExpress.XtraTreeList.Columns.TreeListColumn();
            this.repositoryItemTransferEdit1 = new BRILAVIO.BriroVio.Client.GlobalWin.Controls.RepositoryItemTransferEdit();
            ((System.ComponentModel.ISupportInitialize)(this.txtPrispevekPr.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtPrispevekKc.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtSazbaDPH.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtCena.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.checkBoxPrispevkyZvlast.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.treeList1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemCheckEdit1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemTransferEdit1)).BeginInit();
            this.SuspendLayout();
            // 
            // btnStrukturovane
            // 
            this.btnStrukturovane.AcceptEditAbleSettingForEnabled = true;
            this.btnStrukturovane.Appearance.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.btnStrukturovane.Appearance.Options.UseFont = true;
            this.btnStrukturovane.EditAble = true;
            this.btnStrukturovane.Location = new System.Drawing.Point(560, -1);
            this.btnStrukturovane.Name = "btnStrukturovane";
            this.btnStrukturovane.Size = new System.Drawing.Size(120, 23);
            this.btnStrukturovane.TabIndex = 25;
            this.btnStrukturovane.Text = "button2";
            // 
            // btnSmazat
            // 
            this.btnSmazat.AcceptEditAbleSettingForEnabled = true;
            this.btnSmazat.Appearance.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.btnSmazat.Appearance.Options.UseFont = true;
            this.btnSmazat.EditAble = true;
            this.btnSmazat.Location = new System.Drawing.Point(501, -1);
            this.btnSmazat.Name = "btnSmazat";
            this.btnSmazat.Size = new System.Drawing.Size(53, 23);
            this.btnSmazat.TabIndex = 24;
            this.btnSmazat.Text = "button1";
            // 
            // txtPrispevekPr
            // 
            this.txtPrispevekPr.EditAble = true;
            this.txtPrispevekPr.EndEditOnTextChange = true;
            this.txtPrispevekPr.Location = new System.Drawing.Point(447, 0);
            this.txtPrispevekPr.Name = "txtPrispevekPr";
            this.txtPrispevekPr.Properties.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.txtPrispevekPr.Properties.EditFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.txtPrispevekPr.Properties.Mask.MaskType = DevExpress.XtraEditors.Mask.MaskType.Numeric;
            this.txtPrispevekPr.Size = new System.Drawing.Size(40, 20);
            this.txtPrispevekPr.TabIndex = 23;
            // 
            // txtPrispevekKc
            // 
            this.txtPrispevekKc.EditAble = true;
            this.txtPrispevekKc.EndEditOnTextChange = true;
            this.txtPrispevekKc.Location = new System.Drawing.Point(318, 0);
            this.txtPrispevekKc.Name = "txtPrispevekKc";
            this.txtPrispevekKc.Properties.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.txtPrispevekKc.Properties.EditFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.txtPrispevekKc.Properties.Mask.MaskType = DevExpress.XtraEditors.Mask.MaskType.Numeric;
            this.txtPrispevekKc.Size = new System.Drawing.Size(40, 20);
            this.txtPrispevekKc.TabIndex = 22;
            // 
            // txtSazbaDPH
            // 
            this.txtSazbaDPH.EditAble = true;
            this.txtSazbaDPH.EndEditOnTextChange = true;
            this.txtSazbaDPH.Location = new System.Drawing.Point(185, 0);
            this.txtSazbaDPH.Name = "txtSazbaDPH";
            this.txtSazbaDPH.Properties.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.txtSazbaDPH.Properties.EditFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.txtSazbaDPH.Properties.Mask.MaskType = DevExpress.XtraEditors.Mask.MaskType.Numeric;
            this.txtSazbaDPH.Size = new System.Drawing.Size(40, 20);
            this.txtSazbaDPH.TabIndex = 21;
            // 
            // txtCena
            // 
            this.txtCena.EditAble = true;
            this.txtCena.EndEditOnTextChange = true;
            this.txtCena.Location = new System.Drawing.Point(72, 0);
            this.txtCena.Name = "txtCena";
            this.txtCena.Properties.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.txtCena.Properties.EditFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.txtCena.Properties.Mask.MaskType = DevExpress.XtraEditors.Mask.MaskType.Numeric;
            this.txtCena.Size = new System.Drawing.Size(40, 20);
            this.txtCena.TabIndex = 20;
            // 
            // lblPrispevekPr
            // 
            this.lblPrispevekPr.Location = new System.Drawing.Point(372, 3);
            this.lblPrispevekPr.Name = "lblPrispevekPr";
            this.lblPrispevekPr.Size = new System.Drawing.Size(69, 13);
            this.lblPrispevekPr.TabIndex = 19;
            this.lblPrispevekPr.Text = "labelControl10";
            // 
            // lblPrispevekKc
            // 
            this.lblPrispevekKc.Location = new System.Drawing.Point(249, 3);
            this.lblPrispevekKc.Name = "lblPrispevekKc";
            this.lblPrispevekKc.Size = new System.Drawing.Size(63, 13);
            this.lblPrispevekKc.TabIndex = 18;
            this.lblPrispevekKc.Text = "labelControl9";
            // 
            // lblSazbaDPH
            // 
            this.lblSazbaDPH.Location = new System.Drawing.Point(118, 3);
            this.lblSazbaDPH.Name = "lblSazbaDPH";
            this.lblSazbaDPH.Size = new System.Drawing.Size(63, 13);
            this.lblSazbaDPH.TabIndex = 17;
            this.lblSazbaDPH.Text = "labelControl8";
            // 
            // lblCena
            // 
            this.lblCena.Location = new System.Drawing.Point(3, 3);
            this.lblCena.Name = "lblCena";
            this.lblCena.Size = new System.Drawing.Size(63, 13);
            this.lblCena.TabIndex = 16;
            this.lblCena.Text = "labelControl7";
            // 
            // btnPridatDoplnek
            // 
            this.btnPridatDoplnek.AcceptEditAbleSettingForEnabled = true;
            this.btnPridatDoplnek.Appearance.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.btnPridatDoplnek.Appearance.Options.UseFont = true;
            this.btnPridatDoplnek.EditAble = true;
            this.btnPridatDoplnek.Location = new System.Drawing.Point(3, 26);
            this.btnPridatDoplnek.Name = "btnPridatDoplnek";
            this.btnPridatDoplnek.Size = new System.Drawing.Size(120, 23);
            this.btnPridatDoplnek.TabIndex = 26;
            this.btnPridatDoplnek.Text = "simpleButton1";
            // 
            // btnOdebratDoplnek
            // 
            this.btnOdebratDoplnek.AcceptEditAbleSettingForEnabled = true;
            this.btnOdebratDoplnek.Appearance.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.btnOdebratDoplnek.Appearance.Options.UseFont = true;
            this.btnOdebratDoplnek.EditAble = true;
            this.btnOdebratDoplnek.Location = new System.Drawing.Point(129, 26);
            this.btnOdebratDoplnek.Name = "btnOdebratDoplnek";
            this.btnOdebratDoplnek.Size = new System.Drawing.Size(120, 23);
            this.btnOdebratDoplnek.TabIndex = 27;
            this.btnOdebratDoplnek.Text = "simpleButton2";
            // 
            // btnPrehledCen
            // 
            this.btnPrehledCen.AcceptEditAbleSettingForEnabled = true;
            this.btnPrehledCen.Appearance.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.btnPrehledCen.Appearance.Options.UseFont = true;
            this.btnPrehledCen.EditAble = true;
            this.btnPrehledCen.Location = new System.Drawing.Point(580, 28);
            this.btnPrehledCen.Name = "btnPrehledCen";
            this.btnPrehledCen.Size = new System.Drawing.Size(97, 23);
            this.btnPrehledCen.TabIndex = 28;
            this.btnPrehledCen.Text = "simpleButton3";
            // 
            // checkBoxPrispevkyZvlast
            // 
            this.checkBoxPrispevkyZvlast.EditAble = true;
            this.checkBoxPrispevkyZvlast.EndEditOnCheckChange = true;
            this.checkBoxPrispevkyZvlast.Location = new System.Drawing.Point(316, 29);
            this.checkBoxPrispevkyZvlast.Name = "checkBoxPrispevkyZvlast";
            this.checkBoxPrispevkyZvlast.Properties.Caption = "checkEdit1";
            this.checkBoxPrispevkyZvlast.Size = new System.Drawing.Size(258, 19);
            this.checkBoxPrispevkyZvlast.TabIndex = 29;
            // 
            // treeList1
            // 
            this.treeList1.Columns.AddRange(new DevExpress.XtraTreeList.Columns.TreeListColumn[] {
            this.colDruhJidla,
            this.colDruhDoplnku,
            this.colCena,
            this.colSazba,
            this.colPrispevekZvlast,
            this.colPrispevek,
            this.colPrispevekProc});
            this.treeList1.EditAble = true;
            this.treeList1.Location = new System.Drawing.Point(0, 55);
            this.treeList1.Name = "treeList1";
            this.treeList1.RepositoryItems.AddRange(new DevExpress.XtraEditors.Repository.RepositoryItem[] {
            this.repositoryItemCheckEdit1,
            this.repositoryItemTransferEdit1});
            this.treeList1.Size = new System.Drawing.Size(680, 222);
            this.treeList1.TabIndex = 32;
            // 
            // colDruhJidla
            // 
            this.colDruhJidla.Caption = "treeListColumn1";
            this.colDruhJidla.FieldName = "treeListColumn1";
            this.colDruhJidla.MinWidth = 38;
            this.colDruhJidla.Name = "colDruhJidla";
            this.colDruhJidla.OptionsColumn.ReadOnly = true;
            this.colDruhJidla.Visible = true;
            this.colDruhJidla.VisibleIndex = 0;
            this.colDruhJidla.Width = 135;
            // 
            // colDruhDoplnku
            // 
            this.colDruhDoplnku.Caption = "treeListColumn2";
            this.colDruhDoplnku.FieldName = "treeListColumn2";
            this.colDruhDoplnku.Name = "colDruhDoplnku";
            this.colDruhDoplnku.OptionsColumn.ReadOnly = true;
            this.colDruhDoplnku.Visible = true;
            this.colDruhDoplnku.VisibleIndex = 1;
            this.colDruhDoplnku.Width = 92;
            // 
            // colCena
            // 
            this.colCena.Caption = "treeListColumn3";
            this.colCena.FieldName = "treeListColumn3";
            this.colCena.Name = "colCena";
            this.colCena.OptionsColumn.ReadOnly = true;
            this.colCena.Visible = true;
            this.colCena.VisibleIndex = 2;
            this.colCena.Width = 79;
            // 
            // colSazba
            // 
            this.colSazba.Caption = "treeListColumn4";
            this.colSazba.FieldName = "treeListColumn4";
            this.colSazba.Name = "colSazba";
            this.colSazba.OptionsColumn.ReadOnly = true;
            this.colSazba.Visible = true;
            this.colSazba.VisibleIndex = 3;
            this.colSazba.Width = 74;
            // 
            // colPrispevekZvlast
            // 
            this.colPrispevekZvlast.Caption = "treeListColumn5";
            this.colPrispevekZvlast.ColumnEdit = this.repositoryItemCheckEdit1;
            this.colPrispevekZvlast.FieldName = "treeListColumn5";
            this.colPrispevekZvlast.Name = "colPrispevekZvlast";
            this.colPrispevekZvlast.OptionsColumn.ReadOnly = true;
            this.colPrispevekZvlast.Visible = true;
            this.colPrispevekZvlast.VisibleIndex = 4;
            this.colPrispevekZvlast.Width = 90;
            // 
            // repositoryItemCheckEdit1
            // 
            this.repositoryItemCheckEdit1.AutoHeight = false;
            this.repositoryItemCheckEdit1.Name = "repositoryItemCheckEdit1";
            // 
            // colPrispevek
            // 
            this.colPrispevek.Caption = "treeListColumn6";
            this.colPrispevek.FieldName = "treeListColumn6";
            this.colPrispevek.Name = "colPrispevek";
            this.colPrispevek.OptionsColumn.ReadOnly = true;
            this.colPrispevek.Visible = true;
            this.colPrispevek.VisibleIndex = 5;
            this.colPrispevek.Width = 93;
            // 
            // colPrispevekProc
            // 
            this.colPrispevekProc.Caption = "treeListColumn7";
            this.colPrispevekProc.FieldName = "treeListColumn7";
            this.colPrispevekProc.Name = "colPrispevekProc";
            this.colPrispevekProc.OptionsColumn.ReadOnly = true;
            this.colPrispevekProc.Visible = true;
            this.colPrispevekProc.VisibleIndex = 6;
            this.colPrispevekProc.Width = 93;
            // 
            // repositoryItemTransferEdit1
            // 
            this.repositoryItemTransferEdit1.AutoHeight = false;
            this.repositoryItemTransferEdit1.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.repositoryItemTransferEdit1.Name = "repositoryItemTransferEdit1";
            // 
            // KategorieDruhyDoplnkuJidel
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.treeList1);
            this.Controls.Add(this.checkBoxPrispevkyZvlast);
            this.Controls.Add(this.btnPrehledCen);
            this.Controls.Add(this.btnOdebratDoplnek);
            this.Controls.Add(this.btnPridatDoplnek);
            this.Controls.Add(this.btnStrukturovane);
            this.Controls.Add(this.btnSmazat);
            this.Controls.Add(this.txtPrispevekPr);
            this.Controls.Add(this.txtPrispevekKc);
            this.Controls.Add(this.txtSazbaDPH);
            this.Controls.Add(this.txtCena);
            this.Controls.Add(this.lblPrispevekPr);
            this.Controls.Add(this.lblPrispevekKc);
            this.Controls.Add(this.lblSazbaDPH);
            this.Controls.Add(this.lblCena);
            this.Name = "KategorieDruhyDoplnkuJidel";
            this.Size = new System.Drawing.Size(680, 280);
            ((System.ComponentModel.ISupportInitialize)(this.txtPrispevekPr.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtPrispevekKc.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtSazbaDPH.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtCena.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.checkBoxPrispevkyZvlast.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.treeList1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemCheckEdit1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemTransferEdit1)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private SimpleButton btnStrukturovane;
        private SimpleButton btnSmazat;
        private TextEdit txtPrispevekPr;
        private TextEdit txtPrispevekKc;
        private TextEdit txtSazbaDPH;
        private TextEdit txtCena;
        private DevExpress.XtraEditors.LabelControl lblPrispevekPr;
        private DevExpress.XtraEditors.LabelControl lblPrispevekKc;
        private DevExpress.XtraEditors.LabelControl lblSazbaDPH;
        private DevExpress.XtraEditors.LabelControl lblCena;
        private SimpleButton btnPridatDoplnek;
        private SimpleButton btnOdebratDoplnek;
        private SimpleButton btnPrehledCen;
        private CheckEdit checkBoxPrispevkyZvlast;

        private TreeList treeList1;
        private DevExpress.XtraTreeList.Columns.TreeListColumn colDruhJidla;
        private DevExpress.XtraTreeList.Columns.TreeListColumn colCena;
        private DevExpress.XtraTreeList.Columns.TreeListColumn colSazba;
        private DevExpress.XtraTreeList.Columns.TreeListColumn colPrispevek;
        private DevExpress.XtraTreeList.Columns.TreeListColumn colPrispevekProc;
        private DevExpress.XtraTreeList.Columns.TreeListColumn colDruhDoplnku;
        private DevExpress.XtraTreeList.Columns.TreeListColumn colPrispevekZvlast;
        private DevExpress.XtraEditors.Repository.RepositoryItemCheckEdit repositoryItemCheckEdit1;
        private BRILAVIO.BriroVio.Client.GlobalWin.Controls.RepositoryItemTransferEdit repositoryItemTransferEdit1;
    }
}
