/*
 * Lets the user enter a licence number as four five-character groups in ClipboardTextEdit boxes
 * separated by dash labels. Tag links each box to the next one; when a box fills to its MaxLength,
 * focus moves on. Each edit rebuilds licenseNumber from all four boxes and raises
 * EditValueChanged. A paste into any box takes over the whole clipboard text and, if it has the
 * right shape, splits it across the four boxes.
 */
using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using BRILAVIO.BriroVio.Client.GlobalWin.Controls;

namespace BRILAVIO.BriroVio.Client.GlobalWin.Controls
{
	public class LicenceNumberEdit : DevExpress.XtraEditors.XtraUserControl
   {
		private DevExpress.XtraEditors.LabelControl labelControl5;
		private DevExpress.XtraEditors.LabelControl labelControl4;
		private DevExpress.XtraEditors.LabelControl labelControl3;
		private ClipboardTextEdit txeAC1;
		private ClipboardTextEdit txeAC4;
		private ClipboardTextEdit txeAC2;
		private ClipboardTextEdit txeAC3;
		/// <summary> 
		/// Required designer variable.
		/// </summary>
		private System.ComponentModel.IContainer components;

		/// <summary>
		/// Raised after each change to a box, once licenseNumber has already been rebuilt.
		/// </summary>
		public event System.EventHandler EditValueChanged;

	

		public bool CorrectLicenseNumber
		{
         // 23 is 4 groups of 5 characters plus 3 dashes. For example, "12345-67890-ABCDE-FGHIJ" is
         // correct, while one short group gives 22 characters.
         get { return licenseNumber.Length == 23; }
		}

      public string LicenseNumber
      {
         get { return licenseNumber; }
      }

      /// <summary>
      /// Stays empty until the first edit or paste.
      /// </summary>
      private string licenseNumber = string.Empty;

	
		

		public LicenceNumberEdit()
		{
			// This call is required by the Windows.Forms Designer.
			InitializeComponent();

			// The Tag chain runs box 1 to 2 to 3 to 4. Box 4 has no Tag, so focus stays there when
			// it is filled.
			this.txeAC1.Tag = txeAC2;
			this.txeAC1.ClipboardPaste += new Events.TextEditClipboardPasteEventHandler(this.txe_ClipboardPaste);

			this.txeAC2.Tag = txeAC3;
			this.txeAC2.ClipboardPaste += new Events.TextEditClipboardPasteEventHandler(this.txe_ClipboardPaste);
			
			this.txeAC3.Tag = txeAC4;
			this.txeAC3.ClipboardPaste += new Events.TextEditClipboardPasteEventHandler(this.txe_ClipboardPaste);

			this.txeAC4.ClipboardPaste += new Events.TextEditClipboardPasteEventHandler(this.txe_ClipboardPaste);

		}

		private void txe_ClipboardPaste(object sender, Events.TextEventArgs e)
		{
         string[] values = Clipboard.GetText().Split('-');
         // A valid paste has exactly four dash-separated parts of five characters each. For
         // example, "AB-CD" splits into 2 parts and is ignored, leaving the boxes and
         // licenseNumber unchanged.
         if (values.Length != 4) return;
         foreach (string value in values)
            if (value.Length != 5) return;
         
         // licenseNumber is set before the boxes are filled, so it already holds the pasted number
         // while the boxes are being updated.
         licenseNumber = string.Join("-", values);

         this.txeAC1.Text = values[0];
         this.txeAC2.Text = values[1];
         this.txeAC3.Text = values[2];
         this.txeAC4.Text = values[3];
      }

		private void txe_EditValueChanged(object sender, System.EventArgs e)
		{
         ClipboardTextEdit txe = sender as ClipboardTextEdit;
			// Focus moves only when the box reaches its MaxLength of 5.
			if (txe.Text.Length == txe.Properties.MaxLength &&
				txe.Tag != null)
				(txe.Tag as ClipboardTextEdit).Focus();

			// The three dashes are always present, so four empty boxes give "---" with length 3,
			// and CorrectLicenseNumber stays false until every box holds five characters.
			licenseNumber = string.Format("{0}-{1}-{2}-{3}", txeAC1.Text, txeAC2.Text, txeAC3.Text, txeAC4.Text);
			if (EditValueChanged != null)
				EditValueChanged(this, new System.EventArgs());
		}

		protected override void Dispose(bool disposing)
		{
			if (disposing)
			{
				if (components != null)
				{
					components.Dispose();
				}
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
			this.labelControl5 = new DevExpress.XtraEditors.LabelControl();
			this.labelControl4 = new DevExpress.XtraEditors.LabelControl();
			this.labelControl3 = new DevExpress.XtraEditors.LabelControl();
			this.txeAC1 = new Controls.ClipboardTextEdit();
			this.txeAC4 = new Controls.ClipboardTextEdit();
			this.txeAC2 = new Controls.ClipboardTextEdit();
			this.txeAC3 = new Controls.ClipboardTextEdit();
			((System.ComponentModel.ISupportInitialize)(this.txeAC1.Properties)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.txeAC4.Properties)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.txeAC2.Properties)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.txeAC3.Properties)).BeginInit();
			this.SuspendLayout();
			// 
			// labelControl5
			// 
			this.labelControl5.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.Horizontal;
			this.labelControl5.Location = new System.Drawing.Point(236, 6);
			this.labelControl5.Name = "labelControl5";
			this.labelControl5.Size = new System.Drawing.Size(4, 13);
			this.labelControl5.TabIndex = 6;
			this.labelControl5.Text = "-";
			// 
			// labelControl4
			// 
			this.labelControl4.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.Horizontal;
			this.labelControl4.Location = new System.Drawing.Point(156, 6);
			this.labelControl4.Name = "labelControl4";
			this.labelControl4.Size = new System.Drawing.Size(4, 13);
			this.labelControl4.TabIndex = 5;
			this.labelControl4.Text = "-";
			// 
			// labelControl3
			// 
			this.labelControl3.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.Horizontal;
			this.labelControl3.Location = new System.Drawing.Point(76, 6);
			this.labelControl3.Name = "labelControl3";
			this.labelControl3.Size = new System.Drawing.Size(4, 13);
			this.labelControl3.TabIndex = 4;
			this.labelControl3.Text = "-";
			// 
			// txeAC1
			// 
			this.txeAC1.EditValue = "";
			this.txeAC1.Location = new System.Drawing.Point(3, 3);
			this.txeAC1.Name = "txeAC1";
			this.txeAC1.Properties.MaxLength = 5;
			this.txeAC1.Size = new System.Drawing.Size(70, 20);
			this.txeAC1.TabIndex = 0;
			this.txeAC1.EditValueChanged += new System.EventHandler(this.txe_EditValueChanged);
			// 
			// txeAC4
			// 
			this.txeAC4.EditValue = "";
			this.txeAC4.Location = new System.Drawing.Point(243, 3);
			this.txeAC4.Name = "txeAC4";
			this.txeAC4.Properties.MaxLength = 5;
			this.txeAC4.Size = new System.Drawing.Size(70, 20);
			this.txeAC4.TabIndex = 3;
			this.txeAC4.EditValueChanged += new System.EventHandler(this.txe_EditValueChanged);
			// 
			// txeAC2
			// 
			this.txeAC2.EditValue = "";
			this.txeAC2.Location = new System.Drawing.Point(83, 3);
			this.txeAC2.Name = "txeAC2";
			this.txeAC2.Properties.MaxLength = 5;
			this.txeAC2.Size = new System.Drawing.Size(70, 20);
			this.txeAC2.TabIndex = 1;
			this.txeAC2.EditValueChanged += new System.EventHandler(this.txe_EditValueChanged);
			// 
			// txeAC3
			// 
			this.txeAC3.EditValue = "";
			this.txeAC3.Location = new System.Drawing.Point(163, 3);
			this.txeAC3.Name = "txeAC3";
			this.txeAC3.Properties.MaxLength = 5;
			this.txeAC3.Size = new System.Drawing.Size(70, 20);
			this.txeAC3.TabIndex = 2;
			this.txeAC3.EditValueChanged += new System.EventHandler(this.txe_EditValueChanged);
			// 
			// LicenceNumberEdit
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.Controls.Add(this.labelControl5);
			this.Controls.Add(this.txeAC4);
			this.Controls.Add(this.labelControl4);
			this.Controls.Add(this.txeAC1);
			this.Controls.Add(this.labelControl3);
			this.Controls.Add(this.txeAC3);
			this.Controls.Add(this.txeAC2);
			this.Name = "LicenceNumberEdit";
			this.Size = new System.Drawing.Size(316, 25);
			((System.ComponentModel.ISupportInitialize)(this.txeAC1.Properties)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.txeAC4.Properties)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.txeAC2.Properties)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.txeAC3.Properties)).EndInit();
			this.ResumeLayout(false);
			this.PerformLayout();

		}
		#endregion
	}
}
