/*
 * Modal dialog for editing one meal add-on within the menu identified by IdJidelnicek. The
 * constructor builds and localizes the controls, then loads the add-on, dish kind and detail type
 * into the embedded JidelnicekPokrmControl. Saving runs ValidateDoplnek, which checks the name,
 * keeps order codes unique per menu in the shared ObjedKodUtils.Instance.KodSet, and resolves or
 * optionally creates the dish by name. Only then does the dialog close with OK.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Data;
using System.Text;
using System.Windows.Forms;
using BRILAVIO.BriroVio.Client.GlobalWin;
using BRILAVIO.BriroVio.Client.Catering;
using BRILAVIO.BriroVio.Client.Catering.Support;

namespace BRILAVIO.BriroVio.Client.CateringWin
{
    public class frmDialogDoplnekJidla : BRILAVIO.BriroVio.Client.GlobalWin.frmBase
    {
        private DoplnekJidla doplnek;
        private DruhPokrmuEnum druhPokrmu;
        private List<DoplnekJidla> listDoplnku;
        private System.Guid idJidelnicek;
        private System.ComponentModel.IContainer components;
        private JidelnicekPokrmControl jidelnicekPokrmControl1;
        private DevExpress.XtraEditors.CheckEdit chbSoucastJidla;
        private DevExpress.XtraEditors.SimpleButton btnZavrit;
        private DevExpress.XtraEditors.SimpleButton btnUlozit;

        public frmDialogDoplnekJidla(DoplnekJidla doplnek, DruhPokrmuEnum druhPokrmu, System.Guid idJidelnicek)
        {
            // Controls must exist before Localize and SetValue write to them, so
            // InitializeComponent runs first.
            InitializeComponent();
            Localize();
            this.doplnek = doplnek;
            this.druhPokrmu = druhPokrmu;
            this.IdJidelnicek = idJidelnicek;
            SetValue();
        }

        public List<DoplnekJidla> ListDoplnku
        {
            get { return listDoplnku; }
            set { listDoplnku = value; }
        }

        public System.Guid IdJidelnicek
        {
            get { return idJidelnicek; }
            set { idJidelnicek = value; }
        }

        private void Localize()
        {
            this.chbSoucastJidla.Text = ResourceManager.ObjectRM.GetString("Catering_DoplnekDialog_SoucastJidla");
            this.btnUlozit.Text = ResourceManager.ObjectRM.GetString("Catering_DoplnekDialog_Ulozit");
            this.btnZavrit.Text = ResourceManager.ObjectRM.GetString("Catering_DoplnekDialog_Zavrit");
            this.Text = ResourceManager.ObjectRM.GetString("Catering_DoplnekDialog_Title");
        }

        private DoplnekJidla GetValue()
        {
            // Casts the control's current value, so any EditValue that is not a DoplnekJidla
            // throws here; the checkbox state is then written onto the result.
            DoplnekJidla res = (DoplnekJidla)jidelnicekPokrmControl1.EditValue;
            res.JePovinnaSoucastJidla = this.chbSoucastJidla.Checked;
            return res;
        }

        private void SetValue()
        {
            // The control gets the dish kind and add-on detail type before the add-on itself, and
            // the checkbox mirrors the stored mandatory flag.
            jidelnicekPokrmControl1.DruhPokrmu = druhPokrmu;
            jidelnicekPokrmControl1.TypDetailu = TypDetailuEnum.Doplnek;
            jidelnicekPokrmControl1.EditValue = this.doplnek;
            this.chbSoucastJidla.Checked = doplnek.JePovinnaSoucastJidla;
        }

        private bool ValidateDoplnek()
        {
            bool valid = true;
            DoplnekJidla doplnek = GetValue();

            // This is the code the control held before editing; null becomes empty so the ToUpper
            // calls below cannot fail on it.
            string oldObjKod = JidelnicekPokrmControl.EditObjKodDoplnek;
            if(oldObjKod == null)
                oldObjKod = "";

            if(string.IsNullOrEmpty(doplnek.NazevDoplnku))
            {
                DevExpress.XtraEditors.XtraMessageBox.Show(ResourceManager.ObjectRM.GetString("Catering_Jidelnicek_PovinnyNazevDoplnku"), ResourceManager.ObjectRM.GetString("Catering_Jidelnicek_MessageBoxCaption"), MessageBoxButtons.OK, MessageBoxIcon.Error, MessageBoxDefaultButton.Button1);
                return false;
            }
            // Keys are the menu id text followed by the upper-cased code, e.g. menu id G and code
            // ab1 give GAB1. A key already present counts as a duplicate unless it matches the old
            // code ignoring case, so re-saving an unchanged code passes.
            if(doplnek.ObjednavaciKod != "" && ObjedKodUtils.Instance.KodSet.Contains(IdJidelnicek.ToString() + doplnek.ObjednavaciKod.ToString().ToUpper()) && oldObjKod.ToUpper() != doplnek.ObjednavaciKod.ToUpper())
            {
                DevExpress.XtraEditors.XtraMessageBox.Show(ResourceManager.ObjectRM.GetString("Catering_Jidelnicek_DuplicitniObjKod"), ResourceManager.ObjectRM.GetString("Catering_Jidelnicek_MessageBoxCaption"), MessageBoxButtons.OK, MessageBoxIcon.Error, MessageBoxDefaultButton.Button1);
                return false;
            }

            // The old key is released even when the new code is empty, so clearing a code frees it
            // for other add-ons in the menu.
            ObjedKodUtils.Instance.KodSet.Remove(IdJidelnicek.ToString() + oldObjKod.ToUpper());
            if(doplnek.ObjednavaciKod != "")
                ObjedKodUtils.Instance.KodSet.Add(IdJidelnicek.ToString() + doplnek.ObjednavaciKod.ToString().ToUpper());

            // This runs only when the linked dish has no name but the add-on does; the dish is
            // then looked up by the add-on's name.
            if(doplnek.Pokrm.Nazev == null && !string.IsNullOrEmpty(doplnek.NazevDoplnku))
            {
                PokrmClient pokrmClient = new PokrmClient();
                System.Guid idPok = pokrmClient.GetPokrmId(doplnek.NazevDoplnku);
                if(idPok != System.Guid.Empty)
                {
                    List<System.Guid> ids = new List<System.Guid>();
                    ids.Add(idPok);
                    List<Pokrm> pokrms = pokrmClient.GetRecords(ids);
                    // The fetched dish replaces the Pokrm of the add-on passed to the constructor,
                    // and only if that add-on and its Pokrm are set.
                    if(this.doplnek != null && this.doplnek.Pokrm != null)
                        this.doplnek.Pokrm = pokrms[0];
                } else
                { 
                    // With no matching dish, Yes inserts a new active Pokrm built from the
                    // add-on's name, description and this dialog's dish kind under the current
                    // user. No inserts nothing, and validation still succeeds.
                    if(DevExpress.XtraEditors.XtraMessageBox.Show(ResourceManager.ObjectRM.GetString("Catering_Jidelnicek_UlozitPokrm"), ResourceManager.ObjectRM.GetString("Catering_Jidelnicek_MessageBoxCaption"), MessageBoxButtons.YesNo, MessageBoxIcon.Question, MessageBoxDefaultButton.Button1) == DialogResult.Yes)
                    {
                        Pokrm pokrm = new Pokrm(DoplnekEditListControl.IdPokrm);
                        pokrm.DruhPokrmu = (int)this.druhPokrmu;
                        pokrm.Nazev = doplnek.NazevDoplnku;
                        pokrm.Stav = true;
                        pokrm.UpresneniNazvu = doplnek.PopisJidla;
                        BRILAVIO.BriroVio.Client.Global.ExecRecordRequest erReq = new BRILAVIO.BriroVio.Client.Global.ExecRecordRequest(pokrm, BRILAVIO.BriroVio.Client.Global.ExecRecordType.InsertRecord, AppManager.ObjectAM.IdUser);
                        BRILAVIO.BriroVio.Client.Global.ExecRecordResponse erResp = new BRILAVIO.BriroVio.Client.Global.ExecRecordResponse(BRILAVIO.BriroVio.Client.Global.ExecRecordResult.Ok);
                        pokrmClient.ExecRecord(erReq, out erResp);
                    }
                }
            }
            // Reaching here means the name was present and the code was not a duplicate.
            return valid;
        }

        private void btnUlozit_Click(object sender, EventArgs e)
        {
            // If validation fails the dialog stays open; on success the edited add-on is read back
            // into the field before the dialog closes.
            if(ValidateDoplnek())
            {
                this.DialogResult = DialogResult.OK;
                this.doplnek = GetValue();
                this.Close();
            }
        }
        private void btnZavrit_Click(object sender, EventArgs e)
        {
            this.DialogResult = DialogResult.Cancel;
            this.Close();
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Designer layout: Localize replaces the placeholder captions, equal minimum and maximum
        /// sizes fix the window at 770 by 440, and the buttons stay anchored bottom-right.
        /// </summary>
        private void InitializeComponent()
        {
            this.chbSoucastJidla = new DevExpress.XtraEditors.CheckEdit();
            this.btnZavrit = new DevExpress.XtraEditors.SimpleButton();
            this.btnUlozit = new DevExpress.XtraEditors.SimpleButton();
            this.jidelnicekPokrmControl1 = new JidelnicekPokrmControl();
            ((System.ComponentModel.ISupportInitialize)(this.chbSoucastJidla.Properties)).BeginInit();
            this.SuspendLayout();
            // 
            // chbSoucastJidla
            // 
            this.chbSoucastJidla.Location = new System.Drawing.Point(12, 371);
            this.chbSoucastJidla.Name = "chbSoucastJidla";
            this.chbSoucastJidla.Properties.Caption = "checkBox1";
            this.chbSoucastJidla.Size = new System.Drawing.Size(327, 19);
            this.chbSoucastJidla.TabIndex = 1;
            // 
            // btnZavrit
            // 
            this.btnZavrit.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btnZavrit.Location = new System.Drawing.Point(675, 371);
            this.btnZavrit.Name = "btnZavrit";
            this.btnZavrit.Size = new System.Drawing.Size(75, 23);
            this.btnZavrit.TabIndex = 2;
            this.btnZavrit.Text = "button1";
            this.btnZavrit.Click += new System.EventHandler(this.btnZavrit_Click);
            // 
            // btnUlozit
            // 
            this.btnUlozit.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btnUlozit.Location = new System.Drawing.Point(594, 371);
            this.btnUlozit.Name = "btnUlozit";
            this.btnUlozit.Size = new System.Drawing.Size(75, 23);
            this.btnUlozit.TabIndex = 3;
            this.btnUlozit.Text = "button2";
            this.btnUlozit.Click += new System.EventHandler(this.btnUlozit_Click);
            // 
            // jidelnicekPokrmControl1
            // 
            this.jidelnicekPokrmControl1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.jidelnicekPokrmControl1.EditAble = false;
            this.jidelnicekPokrmControl1.EditValue = null;
            this.jidelnicekPokrmControl1.JeObjednano = true;
            this.jidelnicekPokrmControl1.Location = new System.Drawing.Point(0, 0);
            this.jidelnicekPokrmControl1.Name = "jidelnicekPokrmControl1";
            this.jidelnicekPokrmControl1.Size = new System.Drawing.Size(762, 410);
            this.jidelnicekPokrmControl1.TabIndex = 0;
            this.jidelnicekPokrmControl1.TypDetailu = TypDetailuEnum.Doplnek;
            // 
            // frmDialogDoplnekJidla
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(762, 410);
            this.Controls.Add(this.btnUlozit);
            this.Controls.Add(this.btnZavrit);
            this.Controls.Add(this.chbSoucastJidla);
            this.Controls.Add(this.jidelnicekPokrmControl1);
            this.MaximizeBox = false;
            this.MaximumSize = new System.Drawing.Size(770, 440);
            this.MinimizeBox = false;
            this.MinimumSize = new System.Drawing.Size(770, 440);
            this.Name = "frmDialogDoplnekJidla";
            this.Text = "frmDoplnekJidla";
            ((System.ComponentModel.ISupportInitialize)(this.chbSoucastJidla.Properties)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
