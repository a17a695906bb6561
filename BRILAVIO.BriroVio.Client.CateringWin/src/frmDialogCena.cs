/*
 * Lets the user edit a structured price in a dialog whose editor control is given the caller's own
 * object. The constructor stores that object, clones it into oldCena and binds the original to the
 * editor. Save runs both editor checks and sets DialogResult OK only when both pass. Any other way
 * out copies the snapshot's seven fields back through SetCena, including Close and the title-bar
 * button. OnFormClosing catches every close that does not end in OK, so the restore does not
 * depend on which control closed the window.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Data;
using System.Text;
using System.Windows.Forms;
using BRILAVIO.BriroVio.Client.GlobalWin;
using BRILAVIO.BriroVio.Client.Catering;

namespace BRILAVIO.BriroVio.Client.CateringWin
{
    /// <summary>
    /// Dialog for editing a structured meal price in place; the caller's object is changed
    /// directly, and Close puts back the values it had on entry.
    /// </summary>
    public class frmDialogCena : BRILAVIO.BriroVio.Client.GlobalWin.frmBase
    {
        /// <summary>
        /// The caller's instance. After a successful save it holds whatever GetValue read from the
        /// editor.
        /// </summary>
        private CenaStrukturovana cena;
        /// <summary>
        /// Written only in the constructor and read only by SetCena, so a restore always returns to
        /// the values on entry.
        /// </summary>
        private CenaStrukturovana oldCena;
        private System.ComponentModel.IContainer components;
        private DevExpress.XtraEditors.SimpleButton btnUlozit;
        private DevExpress.XtraEditors.SimpleButton btnZavrit;
        private CenaEditListControl2 cenaEditListControl21;

        public frmDialogCena(CenaStrukturovana cena)
        {
            InitializeComponent();
            // Runs after InitializeComponent because it overwrites the placeholder texts the
            // designer sets.
            Localize();
            this.cena = cena;
            // The snapshot is taken before the object is handed to the editor, so Close can copy
            // the entry values back onto the caller's instance.
            this.oldCena = (CenaStrukturovana)this.cena.Clone();
            SetValue();
        }

        protected override Type Type
        {
            get { return typeof(frmDialogCena); }
        }

        private void Localize()
        {
            this.btnUlozit.Text = ResourceManager.ObjectRM.GetString("Catering_CenaDialog_Ulozit");
            this.btnZavrit.Text = ResourceManager.ObjectRM.GetString("Catering_CenaDialog_Zavrit");
            this.Text = ResourceManager.ObjectRM.GetString("Catering_Catering_CenaDialog_Title");
        }

        private void SetValue()
        {
            // The control receives the caller's instance itself, not the clone kept in oldCena.
            cenaEditListControl21.EditValue = cena;
        }

        private CenaStrukturovana GetValue()
        {
            CenaStrukturovana res = (CenaStrukturovana)cenaEditListControl21.EditValue;
            return res;
        }

        /// <summary>
        /// Copies field by field onto the existing object instead of swapping the reference, so
        /// anyone holding that instance sees the restored values.
        /// </summary>
        private void SetCena(CenaStrukturovana newCena)
        {
            this.cena.PlnaCena          = newCena.PlnaCena;
            this.cena.SazbaDPH          = newCena.SazbaDPH;
            this.cena.CastkaDPH         = newCena.CastkaDPH;
            this.cena.ZakladDPH         = newCena.ZakladDPH;
            this.cena.CastkaPotraviny   = newCena.CastkaPotraviny;
            this.cena.CastkaRezie1      = newCena.CastkaRezie1;
            this.cena.CastkaRezie2      = newCena.CastkaRezie2;
        }

        /// <summary>
        /// Both checks always run, so the user sees every failing message rather than only the
        /// first. The dialog stays open unless both pass.
        /// </summary>
        private void btnUlozit_Click(object sender, EventArgs e)
        {
            bool hodnoceniOkPlnaCena = false;
            bool hodnoceniOkRezie1 = false;
            if (cenaEditListControl21.CheckPlnaCena() == true)
            {
                hodnoceniOkPlnaCena = true;
            }
            else
            {
                hodnoceniOkPlnaCena = false;
                DevExpress.XtraEditors.XtraMessageBox.Show(ResourceManager.ObjectRM.GetString("Catering_CenaDialog_PlnaCenaError"), ResourceManager.ObjectRM.GetString("Catering_Jidelnicek_MessageBoxCaption"), MessageBoxButtons.OK, MessageBoxIcon.Error, MessageBoxDefaultButton.Button1);
            }
            if (cenaEditListControl21.CheckRezie() == true)
            {
                hodnoceniOkRezie1 = true;
            }
            else
            {
                hodnoceniOkRezie1 = false;
                DevExpress.XtraEditors.XtraMessageBox.Show(ResourceManager.ObjectRM.GetString("Catering_CenaDialog_ZakladError"), ResourceManager.ObjectRM.GetString("Catering_Jidelnicek_MessageBoxCaption"), MessageBoxButtons.OK, MessageBoxIcon.Error, MessageBoxDefaultButton.Button1);
            }
            // With either check failed nothing is restored or closed, so the user's edits stay in
            // place for correction.
            if (hodnoceniOkPlnaCena && hodnoceniOkRezie1)
            {
                // Reassigns the field to the control's current value. Because DialogResult then
                // becomes OK, OnFormClosing skips the restore.
                cena = this.GetValue();
                // On a modal form, setting DialogResult closes it, so no explicit Close is needed
                // here.
                this.DialogResult = DialogResult.OK;
            }
        }

        private void btnZavrit_Click(object sender, EventArgs e)
        {
            // Cancel also makes OnFormClosing restore. Both restores copy from oldCena, so running
            // twice gives the same values.
            this.DialogResult = DialogResult.Cancel;
            // Undoes edits made through the editor, because the editor works on the caller's
            // object.
            this.SetCena(this.oldCena);
            this.Close();
        }

        protected override void OnFormClosing(FormClosingEventArgs e)
        {
            base.OnFormClosing(e);
            // e.Cancel is read after the base handler, so a vetoed close keeps the edits. Any
            // non-OK close, such as the title-bar button, restores the snapshot.
            if (!e.Cancel && this.DialogResult != DialogResult.OK)
            {
                this.SetCena(this.oldCena);
            }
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
            this.btnUlozit = new DevExpress.XtraEditors.SimpleButton();
            this.btnZavrit = new DevExpress.XtraEditors.SimpleButton();
            this.cenaEditListControl21 = new CenaEditListControl2();
            this.SuspendLayout();
            // 
            // btnUlozit
            // 
            this.btnUlozit.Location = new System.Drawing.Point(12, 208);
            this.btnUlozit.Name = "btnUlozit";
            this.btnUlozit.Size = new System.Drawing.Size(75, 23);
            this.btnUlozit.TabIndex = 0;
            this.btnUlozit.Text = "button1";
            this.btnUlozit.Click += new System.EventHandler(this.btnUlozit_Click);
            // 
            // btnZavrit
            // 
            this.btnZavrit.Location = new System.Drawing.Point(155, 208);
            this.btnZavrit.Name = "btnZavrit";
            this.btnZavrit.Size = new System.Drawing.Size(75, 23);
            this.btnZavrit.TabIndex = 16;
            this.btnZavrit.Text = "button2";
            this.btnZavrit.Click += new System.EventHandler(this.btnZavrit_Click);
            // 
            // cenaEditListControl21
            // 
            this.cenaEditListControl21.EditAble = false;
            this.cenaEditListControl21.EditValue = null;
            this.cenaEditListControl21.Location = new System.Drawing.Point(12, 12);
            this.cenaEditListControl21.Name = "cenaEditListControl21";
            this.cenaEditListControl21.Size = new System.Drawing.Size(243, 190);
            this.cenaEditListControl21.TabIndex = 17;
            // 
            // frmDialogCena
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(256, 239);
            this.Controls.Add(this.cenaEditListControl21);
            this.Controls.Add(this.btnZavrit);
            this.Controls.Add(this.btnUlozit);
            this.MaximizeBox = false;
            this.MaximumSize = new System.Drawing.Size(264, 269);
            this.MinimizeBox = false;
            this.MinimumSize = new System.Drawing.Size(264, 269);
            this.Name = "frmDialogCena";
            this.Text = "frmDialogCena";
            this.ResumeLayout(false);
        }
    }
}
