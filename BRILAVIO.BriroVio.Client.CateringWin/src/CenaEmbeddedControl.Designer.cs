namespace BRILAVIO.BriroVio.Client.CateringWin
{
    partial class CenaEmbeddedControl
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
            this.btnNastavitCenu = new global::DevExpress.XtraEditors.SimpleButton();
            this.txtCena = new global::DevExpress.XtraEditors.TextEdit();
            this.lblCena = new global::DevExpress.XtraEditors.LabelControl();
            ((System.ComponentModel.ISupportInitialize)(this.txtCena.Properties)).BeginInit();
            this.SuspendLayout();
            // 
            // btnNastavitCenu
            // 
            this.btnNastavitCenu.Location = new System.Drawing.Point(148, 4);
            this.btnNastavitCenu.Name = "btnNastavitCenu";
            this.btnNastavitCenu.Size = new System.Drawing.Size(75, 23);
            this.btnNastavitCenu.TabIndex = 31;
            this.btnNastavitCenu.Text = "button1";
            // 
            // txtCena
            // 
            this.txtCena.Location = new System.Drawing.Point(54, 6);
            this.txtCena.Name = "txtCena";
            this.txtCena.Properties.Mask.MaskType = global::DevExpress.XtraEditors.Mask.MaskType.Numeric;
            this.txtCena.Size = new System.Drawing.Size(62, 20);
            this.txtCena.TabIndex = 30;
            // 
            // lblCena
            // 
            this.lblCena.Location = new System.Drawing.Point(3, 9);
            this.lblCena.Name = "lblCena";
            this.lblCena.Size = new System.Drawing.Size(28, 13);
            this.lblCena.TabIndex = 29;
            this.lblCena.Text = "label1";
            // 
            // CenaEmbeddedControl
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.btnNastavitCenu);
            this.Controls.Add(this.txtCena);
            this.Controls.Add(this.lblCena);
            this.Name = "CenaEmbeddedControl";
            this.Size = new System.Drawing.Size(226, 32);
            ((System.ComponentModel.ISupportInitialize)(this.txtCena.Properties)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion

        private global::DevExpress.XtraEditors.SimpleButton btnNastavitCenu;
        private global::DevExpress.XtraEditors.TextEdit txtCena;
        private global::DevExpress.XtraEditors.LabelControl lblCena;
    }
}
