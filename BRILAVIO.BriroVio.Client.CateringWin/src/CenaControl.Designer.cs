namespace BRILAVIO.BriroVio.Client.CateringWin
{
	partial class CenaControl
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
			this.btnNastavitCenu = new DevExpress.XtraEditors.SimpleButton();
			this.txtCena = new DevExpress.XtraEditors.TextEdit();
			this.lblCena = new DevExpress.XtraEditors.LabelControl();
			((System.ComponentModel.ISupportInitialize)(this.txtCena.Properties)).BeginInit();
			this.SuspendLayout();
			// 
			// btnNastavitCenu
			// 
			this.btnNastavitCenu.Location = new System.Drawing.Point(147, 1);
			this.btnNastavitCenu.Name = "btnNastavitCenu";
			this.btnNastavitCenu.Size = new System.Drawing.Size(75, 23);
			this.btnNastavitCenu.TabIndex = 28;
			this.btnNastavitCenu.Text = "button1";
			this.btnNastavitCenu.Click += new System.EventHandler(this.btnNastavitCenu_Click);
			// 
			// txtCena
			// 
			this.txtCena.Location = new System.Drawing.Point(53, 3);
			this.txtCena.Name = "txtCena";
			this.txtCena.Properties.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
			this.txtCena.Properties.EditFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
			this.txtCena.Properties.Mask.MaskType = DevExpress.XtraEditors.Mask.MaskType.Numeric;
			this.txtCena.Properties.Mask.UseMaskAsDisplayFormat = true;
			this.txtCena.Size = new System.Drawing.Size(62, 20);
			this.txtCena.TabIndex = 27;
			// 
			// lblCena
			// 
			this.lblCena.Location = new System.Drawing.Point(2, 6);
			this.lblCena.Name = "lblCena";
			this.lblCena.Size = new System.Drawing.Size(28, 13);
			this.lblCena.TabIndex = 26;
			this.lblCena.Text = "label1";
			// 
			// CenaControl
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.Controls.Add(this.btnNastavitCenu);
			this.Controls.Add(this.txtCena);
			this.Controls.Add(this.lblCena);
			this.Name = "CenaControl";
			this.Size = new System.Drawing.Size(223, 25);
			((System.ComponentModel.ISupportInitialize)(this.txtCena.Properties)).EndInit();
			this.ResumeLayout(false);
			this.PerformLayout();

		}

		#endregion


		private DevExpress.XtraEditors.SimpleButton btnNastavitCenu;
		private DevExpress.XtraEditors.TextEdit txtCena;
		private DevExpress.XtraEditors.LabelControl lblCena;
	}
}
