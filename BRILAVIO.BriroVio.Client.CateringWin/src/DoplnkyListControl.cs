/*
 * Hosts a single DoplnekEditCopyListControl, anchored on all sides so it resizes with this
 * control. Nothing here sets its value, DruhPokrmu or button flags, so these keep their defaults
 * unless set from outside.
 */
using System.ComponentModel;
using System.Drawing;
using BRILAVIO.BriroVio.Client.Catering;
using BRILAVIO.BriroVio.Client.GlobalWin;
using DevExpress.XtraEditors;

namespace BRILAVIO.BriroVio.Client.CateringWin
{
    public class DoplnkyListControl : DevExpress.XtraEditors.XtraUserControl
    {
        private System.ComponentModel.IContainer components = null;
        private DoplnekEditCopyListControl jidelnicekEditCopyListControl1;

        public DoplnkyListControl()
        {
            InitializeComponent();
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.jidelnicekEditCopyListControl1 = new DoplnekEditCopyListControl();
            this.SuspendLayout();
            // 
            // jidelnicekEditCopyListControl1
            // 
            this.jidelnicekEditCopyListControl1.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
                        | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.jidelnicekEditCopyListControl1.Location = new System.Drawing.Point(3, 3);
            this.jidelnicekEditCopyListControl1.Name = "jidelnicekEditCopyListControl1";
            this.jidelnicekEditCopyListControl1.Size = new System.Drawing.Size(525, 328);
            this.jidelnicekEditCopyListControl1.TabIndex = 0;
            // 
            // DoplnkyListControl
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.jidelnicekEditCopyListControl1);
            this.Name = "DoplnkyListControl";
            this.Size = new System.Drawing.Size(514, 333);
            this.ResumeLayout(false);
        }
    }
}
