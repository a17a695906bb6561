/*
 * Adds a copy button to the supplement edit list. When a menu is picked on that button, the
 * control loads the menu's detail and keeps only the supplements whose Pokrm.DruhPokrmu matches
 * this control's DruhPokrmu. It appends each of those that has no field-by-field match already in
 * the edited list. Each copied item gets fresh record ids, is flagged new together with its price,
 * and takes the DruhJidla found on the hosting form. The grid and the parent tab control are then
 * reloaded. SetTransferEditFilter, which the base SetValue calls, sets the button's ListKodAgenda
 * to DoplnekJidla alone.
 */
using BRILAVIO.BriroVio.Client.Global;
using BRILAVIO.BriroVio.Client.GlobalWin;
using BRILAVIO.BriroVio.Client.GlobalWin.Controls;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using System.Text;
using System.Windows.Forms;
using BRILAVIO.BriroVio.Client.Catering;
using BRILAVIO.BriroVio.Client.Catering.Events;
using Global = BRILAVIO.BriroVio.Client.Global;

namespace BRILAVIO.BriroVio.Client.CateringWin
{
    public class DoplnekEditCopyListControl : DoplnekEditListControl
    {
        private bool enabledCopyButton;

        private System.ComponentModel.IContainer components = null;
        private CopyJidelnicekButton btnKopirovat;

        public DoplnekEditCopyListControl()
        {
            InitializeComponent();
            Localize();
            // The handler is attached after InitializeComponent because btnKopirovat only exists
            // once that has run.
            btnKopirovat.ChangeSelectItemEvent += new CopyJidelnicekButtoClickEventHandler(btnKopirovat_ChangeSelectItemEvent);
        }

        /// <summary>
        /// Stores the flag and pushes it to the button so the two stay in step; the getter reads
        /// the field, not btnKopirovat.Enabled.
        /// </summary>
        public bool EnabledCopyButton
        {
            get { return enabledCopyButton; }
            set
            {
                enabledCopyButton = value;
                btnKopirovat.Enabled = value;
            }
        }

        /// <summary>
        /// Returns true as soon as one item in resultList equals dop on every listed field, with
        /// Pokrm and Cena compared through JidloEditListControl.vratPokrm and
        /// vratCenaStrukturovana. IdRecord is not compared, so a copy that was given new ids still
        /// matches its source. An empty list gives false.
        /// </summary>
        public static bool myCompare(List<BRILAVIO.BriroVio.Client.Catering.DoplnekJidla> resultList, BRILAVIO.BriroVio.Client.Catering.DoplnekJidla dop)
        {
            foreach (var b in resultList)
                if (JidloEditListControl.vratPokrm(b.Pokrm, dop.Pokrm)
                    && b.MaxPorci == dop.MaxPorci && b.NyniObjednano == dop.NyniObjednano
                    && b.NyniVydano == dop.NyniVydano && b.NazevDoplnku == dop.NazevDoplnku
                    && b.ObjednavaciKod == dop.ObjednavaciKod && JidloEditListControl.vratCenaStrukturovana(b.Cena, dop.Cena)
                    && b.JePovinnaSoucastJidla == dop.JePovinnaSoucastJidla && b.DruhDoplnku == dop.DruhDoplnku)
                    return true;
            return false;
        }

        private void Localize()
        {
            // Replaces the designer placeholder text.
            this.btnKopirovat.Text = BRILAVIO.BriroVio.Client.GlobalWin.ResourceManager.ObjectRM.GetString("Catering_JidelnicekEditList_Kopirovat");
        }

        protected override void SetTransferEditFilter()
        {
            // Runs from the base SetValue, before the grid is reloaded.
            btnKopirovat.ListKodAgenda = new List<KodAgenda>() { KodAgenda.DoplnekJidla };

        }

        /// <summary>
        /// Searches the whole containing form, children included, for a control named DpDruhJidla
        /// and returns its EditValue as DruhJidla. Returns null when the control is not yet on a
        /// form or no such control is found.
        /// </summary>
        private BRILAVIO.BriroVio.Client.Catering.DruhJidla GetDruhJidla()
        {
            BRILAVIO.BriroVio.Client.Catering.DruhJidla druhJidla = null;
            if(FindForm() == null)
            {
                return druhJidla;
            }
            Control.ControlCollection controls = this.FindForm().Controls;
            Control[] result = controls.Find("DpDruhJidla", true);
            if (result != null && result.Length > 0)
            {
                TransferEdit teDruhJidla = (TransferEdit)result[0];
                druhJidla = (BRILAVIO.BriroVio.Client.Catering.DruhJidla)teDruhJidla.EditValue;
            }
            return druhJidla;
        }

        private void btnKopirovat_ChangeSelectItemEvent(object sender, CopyJidelnicekButtoClickEventArgs e)
        {
            Jidelnicek jidelnicek = (BRILAVIO.BriroVio.Client.Catering.Jidelnicek)e.SelectedItem;
            JidelnicekClient jClient = new JidelnicekClient();
            JidelnicekDetail jidelnicekForCopy = jClient.GetJidelnicekDetail(jidelnicek);
            // For example, from a menu with two Pridavek supplements and one of another kind, a
            // control set to Pridavek considers only the two.
            List<BRILAVIO.BriroVio.Client.Catering.DoplnekJidla> listJidloForCopy = jidelnicekForCopy.DoplnkyJidla.Where(a => a.Pokrm.DruhPokrmu == (int)this.DruhPokrmu).ToList();

            // This is the base class's own list object, so Add below changes the edited data
            // directly.
            List<BRILAVIO.BriroVio.Client.Catering.DoplnekJidla> actualList = (List<BRILAVIO.BriroVio.Client.Catering.DoplnekJidla>)EditValue;
            foreach (var a in listJidloForCopy)
            {
                // Items with an existing match are skipped, so copying the same menu twice adds
                // nothing the second time.
                if (!myCompare(actualList, a))
                {
                    // New ids keep the copied item and its price from sharing IdRecord with the
                    // source menu's records.
                    a.IdRecord = Guid.NewGuid();
                    a.IsNew = true;
                    if (a.Cena != null)
                    {
                        a.Cena.IdRecord = Guid.NewGuid();
                        a.Cena.IsNew = true;
                    }
                    a.DruhJidla = this.GetDruhJidla();
                    SetChangedData();
                    actualList.Add(a);
                }
            }
            // gridLoadData rebuilds the grid from the enlarged list; RefreshData refreshes the tab
            // control unless DruhPokrmu is Pridavek.
            gridLoadData();
            RefreshData();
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
        /// Builds only the copy button; the base constructor has already built the grid and the
        /// other buttons, and SetChildIndex 0 brings the copy button to the front.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(DoplnekEditCopyListControl));
            this.btnKopirovat = new CopyJidelnicekButton();
            this.SuspendLayout();
            // 
            // btnKopirovat
            // 
            this.btnKopirovat.Location = new System.Drawing.Point(274, 3);
            this.btnKopirovat.Name = "btnKopirovat";
            this.btnKopirovat.Size = new System.Drawing.Size(171, 23);
            this.btnKopirovat.TabIndex = 5;
            this.btnKopirovat.Text = "button1";
            // 
            // DoplnekEditCopyListControl
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.btnKopirovat);
            this.Name = "DoplnekEditCopyListControl";
            this.Controls.SetChildIndex(this.btnKopirovat, 0);
            this.ResumeLayout(false);
        }
    }
}
