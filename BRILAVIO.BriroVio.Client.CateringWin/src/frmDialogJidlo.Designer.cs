namespace BRILAVIO.BriroVio.Client.CateringWin
{
    partial class frmDialogJidlo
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

        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.jidelnicekPokrmControl1 = new JidelnicekPokrmControl();
            this.lblVolitelnePrilohy = new DevExpress.XtraEditors.LabelControl();
            this.jidelnicekEditListControl1 = new DoplnekEditListControl();
            this.btnZavrit = new DevExpress.XtraEditors.SimpleButton();
            this.btnUlozit = new DevExpress.XtraEditors.SimpleButton();
            this.SuspendLayout();
            // 
            // jidelnicekPokrmControl1
            // 
            this.jidelnicekPokrmControl1.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.jidelnicekPokrmControl1.EditAble = false;
            this.jidelnicekPokrmControl1.EditValue = null;
            this.jidelnicekPokrmControl1.JeObjednano = true;
            this.jidelnicekPokrmControl1.Location = new System.Drawing.Point(15, 9);
            this.jidelnicekPokrmControl1.Name = "jidelnicekPokrmControl1";
            this.jidelnicekPokrmControl1.Size = new System.Drawing.Size(735, 336);
            this.jidelnicekPokrmControl1.TabIndex = 0;
            this.jidelnicekPokrmControl1.TypDetailu = BRILAVIO.BriroVio.Client.Catering.TypDetailuEnum.Jidlo;
            this.jidelnicekPokrmControl1.Load += new System.EventHandler(this.jidelnicekPokrmControl1_Load);
            // 
            // lblVolitelnePrilohy
            // 
            this.lblVolitelnePrilohy.Location = new System.Drawing.Point(12, 351);
            this.lblVolitelnePrilohy.Name = "lblVolitelnePrilohy";
            this.lblVolitelnePrilohy.Size = new System.Drawing.Size(28, 13);
            this.lblVolitelnePrilohy.TabIndex = 1;
            this.lblVolitelnePrilohy.Text = "label1";
            // 
            // jidelnicekEditListControl1
            // 
            this.jidelnicekEditListControl1.DruhJidla = null;
            this.jidelnicekEditListControl1.EditAble = false;
            this.jidelnicekEditListControl1.EditValue = null;
            this.jidelnicekEditListControl1.EnabledAddButton = true;
            this.jidelnicekEditListControl1.EnabledDeleteButton = true;
            this.jidelnicekEditListControl1.EnabledOpenButton = true;
            this.jidelnicekEditListControl1.IdJidelnicek = new System.Guid("00000000-0000-0000-0000-000000000000");
            this.jidelnicekEditListControl1.Location = new System.Drawing.Point(15, 378);
            this.jidelnicekEditListControl1.MinimumSize = new System.Drawing.Size(519, 160);
            this.jidelnicekEditListControl1.Name = "jidelnicekEditListControl1";
            this.jidelnicekEditListControl1.Size = new System.Drawing.Size(744, 160);
            this.jidelnicekEditListControl1.TabIndex = 2;
            this.jidelnicekEditListControl1.Load += new System.EventHandler(this.jidelnicekEditListControl1_Load);
            // 
            // btnZavrit
            // 
            this.btnZavrit.Location = new System.Drawing.Point(684, 551);
            this.btnZavrit.Name = "btnZavrit";
            this.btnZavrit.Size = new System.Drawing.Size(75, 23);
            this.btnZavrit.TabIndex = 3;
            this.btnZavrit.Text = "button1";
            this.btnZavrit.Click += new System.EventHandler(this.btnZavrit_Click);
            // 
            // btnUlozit
            // 
            this.btnUlozit.Location = new System.Drawing.Point(576, 551);
            this.btnUlozit.Name = "btnUlozit";
            this.btnUlozit.Size = new System.Drawing.Size(75, 23);
            this.btnUlozit.TabIndex = 4;
            this.btnUlozit.Text = "button2";
            this.btnUlozit.Click += new System.EventHandler(this.btnUlozit_Click);
            // 
            // frmDialogJidlo
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(772, 590);
            this.Controls.Add(this.btnUlozit);
            this.Controls.Add(this.btnZavrit);
            this.Controls.Add(this.jidelnicekEditListControl1);
            this.Controls.Add(this.lblVolitelnePrilohy);
            this.Controls.Add(this.jidelnicekPokrmControl1);
            this.MaximizeBox = false;
            this.MaximumSize = new System.Drawing.Size(780, 620);
            this.MinimizeBox = false;
            this.MinimumSize = new System.Drawing.Size(780, 620);
            this.Name = "frmDialogJidlo";
            this.Text = "frmDialogJidlo";
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion

        private JidelnicekPokrmControl jidelnicekPokrmControl1;
        private DevExpress.XtraEditors.LabelControl lblVolitelnePrilohy;
        private DoplnekEditListControl jidelnicekEditListControl1;
        private DevExpress.XtraEditors.SimpleButton btnZavrit;
        private DevExpress.XtraEditors.SimpleButton btnUlozit;
    }
}
