namespace BRILAVIO.BriroVio.Client.AccessWin
{
    partial class ControlHands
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
            this.barDockControlTop = new DevExpress.XtraBars.BarDockControl();
            this.barDockControlBottom = new DevExpress.XtraBars.BarDockControl();
            this.barDockControlLeft = new DevExpress.XtraBars.BarDockControl();
            this.barDockControlRight = new DevExpress.XtraBars.BarDockControl();
            this.pceRightHand = new DevExpress.XtraEditors.PictureEdit();
            this.pceLeftHand = new DevExpress.XtraEditors.PictureEdit();
            ((System.ComponentModel.ISupportInitialize)(this.pceRightHand.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pceLeftHand.Properties)).BeginInit();
            this.SuspendLayout();
            // 
            // pceRightHand
            // 
            this.pceRightHand.EditValue = global::BRILAVIO.BriroVio.Client.AccessWin.Properties.Resources.RX;
            this.pceRightHand.Location = new System.Drawing.Point(153, 0);
            this.pceRightHand.Name = "pceRightHand";
            this.pceRightHand.Properties.AllowFocused = false;
            this.pceRightHand.Properties.Appearance.BackColor = System.Drawing.Color.Transparent;
            this.pceRightHand.Properties.Appearance.Options.UseBackColor = true;
            this.pceRightHand.Properties.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.pceRightHand.Size = new System.Drawing.Size(153, 158);
            this.pceRightHand.TabIndex = 45;
            this.pceRightHand.MouseMove += new System.Windows.Forms.MouseEventHandler(this.pce_MouseMove);
            this.pceRightHand.Click += new System.EventHandler(this.pce_Click);
            // 
            // pceLeftHand
            // 
            this.pceLeftHand.EditValue = global::BRILAVIO.BriroVio.Client.AccessWin.Properties.Resources.LX;
            this.pceLeftHand.Location = new System.Drawing.Point(0, 0);
            this.pceLeftHand.Name = "pceLeftHand";
            this.pceLeftHand.Properties.AllowFocused = false;
            this.pceLeftHand.Properties.Appearance.BackColor = System.Drawing.Color.Transparent;
            this.pceLeftHand.Properties.Appearance.Options.UseBackColor = true;
            this.pceLeftHand.Properties.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.pceLeftHand.Size = new System.Drawing.Size(153, 158);
            this.pceLeftHand.TabIndex = 44;
            this.pceLeftHand.MouseMove += new System.Windows.Forms.MouseEventHandler(this.pce_MouseMove);
            this.pceLeftHand.Click += new System.EventHandler(this.pce_Click);
            // 
            // ControlHands
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.Controls.Add(this.pceRightHand);
            this.Controls.Add(this.pceLeftHand);
            this.Controls.Add(this.barDockControlTop);
            this.Controls.Add(this.barDockControlBottom);
            this.Controls.Add(this.barDockControlLeft);
            this.Controls.Add(this.barDockControlRight);
            this.Name = "ControlHands";
            this.Size = new System.Drawing.Size(306, 158);
            this.SizeChanged += new System.EventHandler(this.ControlHands_SizeChanged);
            ((System.ComponentModel.ISupportInitialize)(this.pceRightHand.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pceLeftHand.Properties)).EndInit();
            this.ResumeLayout(false);
        }

        #endregion

        private DevExpress.XtraBars.BarDockControl barDockControlTop;
        private DevExpress.XtraBars.BarDockControl barDockControlBottom;
        private DevExpress.XtraBars.BarDockControl barDockControlLeft;
        private DevExpress.XtraBars.BarDockControl barDockControlRight;
        private DevExpress.XtraEditors.PictureEdit pceLeftHand;
        private DevExpress.XtraEditors.PictureEdit pceRightHand;
    }
}
