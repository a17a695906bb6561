/*
 * Shows a checklist of the selectable side-dish kinds that the caller's list does not already
 * contain, and reports which ones the user ticked. SetValues builds the items from the enum names,
 * skipping the two main-course kinds and any kind in listDruhPokrmu. The constructor fills the
 * list first and then wires the buttons. Add collects the checked items into pridatDruhyDoplnku
 * and closes with OK. Close returns Cancel and leaves that list as it was.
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

using DevExpress.XtraEditors.Controls;

namespace BRILAVIO.BriroVio.Client.CateringWin
{
    /// <summary>
    /// Checklist of side-dish kinds not yet used by the meal. The chosen kinds are left in
    /// pridatDruhyDoplnku when the result is OK.
    /// </summary>
    public class frmDialogDoplnekJidlaKategorie : DevExpress.XtraEditors.XtraForm
    {
        /// <summary>
        /// Kinds already in use. SetValues reads it once, both to exclude them and to size the item
        /// array.
        /// </summary>
        public List<DruhPokrmuEnum> listDruhPokrmu;
        public Jidlo jidlo;
        public DruhJidla druhJidla;
        /// <summary>
        /// Items shown in listCheckBox, kept so btnPridat_Click can read each item's CheckState.
        /// </summary>
        private DevExpress.XtraEditors.Controls.CheckedListBoxItem[] druhyPokrmu;
        /// <summary>
        /// Each entry is the Value of a checked item, which is the caption text passed to its
        /// constructor in SetValues. The list therefore holds localized captions rather than enum
        /// names.
        /// </summary>
        public List<string> pridatDruhyDoplnku;
        private System.ComponentModel.IContainer components;
        private BRILAVIO.Controls.DevExpr.XtraEditors.SimpleButton btnPridat;
        private BRILAVIO.Controls.DevExpr.XtraEditors.SimpleButton btnZavrit;
        private BRILAVIO.Controls.DevExpr.XtraEditors.CheckedListBoxControl listCheckBox;

        public frmDialogDoplnekJidlaKategorie(List<DruhPokrmuEnum> listDruhPokrmu)
        {
            InitializeComponent();
            Localize();
            // Must be assigned before SetValues, which uses its Count to size the array.
            this.listDruhPokrmu = listDruhPokrmu;
            SetValues();

            // Handlers are wired after SetValues, so the buttons only act once the list is filled.
            this.btnPridat.Click += new EventHandler(btnPridat_Click);
            this.btnZavrit.Click += new EventHandler(btnZavrit_Click);
        }

        private void btnZavrit_Click(object sender, EventArgs e)
        {
            this.DialogResult = DialogResult.Cancel;
            this.Close();
        }

        private void btnPridat_Click(object sender, EventArgs e)
        {
            // A fresh list on each confirm. It stays null if the dialog is closed without
            // confirming.
            pridatDruhyDoplnku = new List<string>();
            foreach(DevExpress.XtraEditors.Controls.CheckedListBoxItem druhP in druhyPokrmu)
            {
                // Only fully Checked items are collected, so indeterminate ones are ignored.
                if(druhP.CheckState == CheckState.Checked)
                    pridatDruhyDoplnku.Add(((DevExpress.XtraEditors.Controls.ListBoxItem)druhP).Value.ToString());
            }

            this.DialogResult = DialogResult.OK;
            this.Close();
        }

        private void Localize()
        {
            this.btnPridat.Text = ResourceManager.ObjectRM.GetString("Catering_DialogDoplnekJidlaKategorie_Pridat");
            this.btnZavrit.Text = ResourceManager.ObjectRM.GetString("Catering_DialogDoplnekJidlaKategorie_Zavrit");
        }

        private void SetValues()
        {
            // Sized for six selectable kinds minus those already used; for example, with two used
            // there are four slots. listDruhPokrmu must hold only selectable kinds, each once, or
            // slots stay empty or the index overflows.
            druhyPokrmu = new DevExpress.XtraEditors.Controls.CheckedListBoxItem[6 - listDruhPokrmu.Count];
            int cislo = 0;
            int id = 0;
            // Walks the names in declaration order. cislo is the next free slot and id the assumed
            // numeric value of the current name.
            foreach(string druh in Enum.GetNames(typeof(DruhPokrmuEnum)))
            {
                bool neni = false;
                // Incremented before use, so the first name maps to 1. The cast below assumes enum
                // values run 1, 2, 3… in name order.
                id++;
                foreach(DruhPokrmuEnum druhP in this.listDruhPokrmu)
                {
                    // Matches by name, comparing each used kind's ToString with the name from
                    // Enum.GetNames.
                    if(druh == druhP.ToString())
                        neni = true;
                }
                // Example: with Polevka and Dezert in use, the array has 4 slots, and Salat,
                // Napoj, Ostatni and Pridavek fill slots 0 to 3.
                if(!neni && druh != DruhPokrmuEnum.Priloha.ToString() && druh != DruhPokrmuEnum.HlavniJidlo.ToString())
                {
                    string txt = "";
                    // A kind without a case gets an empty caption but still takes a slot.
                    switch((DruhPokrmuEnum)id)
                    {
                        case DruhPokrmuEnum.Polevka: txt = ResourceManager.ObjectRM.GetString("Catering_DruhPokrmu_3"); break;
                        case DruhPokrmuEnum.Dezert:        txt = ResourceManager.ObjectRM.GetString("Catering_DruhPokrmu_4"); break;
                        case DruhPokrmuEnum.Salat:             txt = ResourceManager.ObjectRM.GetString("Catering_DruhPokrmu_5"); break;
                        case DruhPokrmuEnum.Napoj:       txt = ResourceManager.ObjectRM.GetString("Catering_DruhPokrmu_6"); break;
                        case DruhPokrmuEnum.Ostatni:        txt = ResourceManager.ObjectRM.GetString("Catering_DruhPokrmu_7"); break;
                        case DruhPokrmuEnum.Pridavek:      txt = ResourceManager.ObjectRM.GetString("Catering_DruhPokrmu_8"); break;
                    }
                    // cislo advances only when an item is stored, so the items stay packed from
                    // index 0 in enum order.
                    this.druhyPokrmu[cislo++] = new DevExpress.XtraEditors.Controls.CheckedListBoxItem(txt);
                }
            }
            // All slots are added in one call, so the displayed order matches the enum order.
            this.listCheckBox.Items.AddRange(druhyPokrmu);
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
            this.btnPridat = new BRILAVIO.Controls.DevExpr.XtraEditors.SimpleButton();
            this.btnZavrit = new BRILAVIO.Controls.DevExpr.XtraEditors.SimpleButton();
            this.listCheckBox = new BRILAVIO.Controls.DevExpr.XtraEditors.CheckedListBoxControl();
            ((System.ComponentModel.ISupportInitialize)(this.listCheckBox)).BeginInit();
            this.SuspendLayout();
            // 
            // btnPridat
            // 
            this.btnPridat.AcceptEditAbleSettingForEnabled = true;
            this.btnPridat.EditAble = true;
            this.btnPridat.Location = new System.Drawing.Point(12, 143);
            this.btnPridat.Name = "btnPridat";
            this.btnPridat.Size = new System.Drawing.Size(75, 23);
            this.btnPridat.TabIndex = 1;
            this.btnPridat.Text = "simpleButton1";
            // 
            // btnZavrit
            // 
            this.btnZavrit.AcceptEditAbleSettingForEnabled = true;
            this.btnZavrit.EditAble = true;
            this.btnZavrit.Location = new System.Drawing.Point(120, 143);
            this.btnZavrit.Name = "btnZavrit";
            this.btnZavrit.Size = new System.Drawing.Size(75, 23);
            this.btnZavrit.TabIndex = 2;
            this.btnZavrit.Text = "simpleButton2";
            // 
            // listCheckBox
            // 
            this.listCheckBox.EditAble = true;
            this.listCheckBox.EditValue = "";
            this.listCheckBox.Location = new System.Drawing.Point(12, 12);
            this.listCheckBox.Name = "listCheckBox";
            this.listCheckBox.Size = new System.Drawing.Size(183, 125);
            this.listCheckBox.TabIndex = 3;
            // 
            // frmDialogDoplnekJidlaKategorie
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(207, 173);
            this.Controls.Add(this.listCheckBox);
            this.Controls.Add(this.btnZavrit);
            this.Controls.Add(this.btnPridat);
            this.Name = "frmDialogDoplnekJidlaKategorie";
            this.Text = "frmDialogDoplnekJidlaKategorie";
            ((System.ComponentModel.ISupportInitialize)(this.listCheckBox)).EndInit();
            this.ResumeLayout(false);
        }
    }
}
