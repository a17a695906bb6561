/*
 * Edit form for hardware structure records. The constructor caches three layout items by property
 * name. Each time the edited record changes, those items and the copy and delete toolbar buttons
 * are switched between two modes, depending on whether the record is tied to an address point.
 * When a new record is shown, it is given as parent the single row selected in the owning list.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

using BRILAVIO.BriroVio.Client.Global;
using BRILAVIO.BriroVio.Client.GlobalWin;
using BRILAVIO.BriroVio.Client.GlobalWin.Controls;
using BRILAVIO.BriroVio.Client.Access;
using BRILAVIO.BriroVio.Client.BaseObjects;

namespace BRILAVIO.BriroVio.Client.AccessWin
{
    public class frmEditHwStruktura : frmEdit
    {
        /// <summary>
        /// Editor of the parent structure property, looked up once in the constructor and cast to
        /// TransferEdit when its value or state is set.
        /// </summary>
        LayoutControlEditItem itemEditStructure = null;
        LayoutControlEditItem itemNazev = null;
        LayoutControlEditItem itemTyp = null;
        IContainer components = null;

        public frmEditHwStruktura(Agenda agenda, EditRecord lastHistoryRecord)
            :base(agenda, lastHistoryRecord)
        {
            InitializeComponent();

            // Lookups go by the bound property name, so a renamed property leaves the item null.
            itemEditStructure = GetLayoutControlEditItemByPropertyName("HwNadStruktura");
            itemNazev = GetLayoutControlEditItemByPropertyName("Nazev");
            itemTyp = GetLayoutControlEditItemByPropertyName("Typ");
        }

        protected override void OnEditRecordChange(EditRecord editRecord)
        {
            HwStruktura hwEditRecord = (HwStruktura)editRecord;

            // A record with no address point is freely editable: name and type open, copy shown,
            // and delete shown only when it has a parent, so a top-level node cannot be deleted
            // from here.
            if (hwEditRecord.AdresovyBod == null)
            {
                // The parent editor is enabled only when the record already has a parent.
                if (itemEditStructure != null && editRecord != null)
                {
                    ((TransferEdit)itemEditStructure.Control).Enabled = (hwEditRecord.HwNadStruktura != null);
                }
                itemTyp.SetEditAbleSystem(true);
                itemNazev.SetEditAbleSystem(true);

                bbiZaznamKopie.SetVisibilitySystem(DevExpress.XtraBars.BarItemVisibility.Always);
                if (hwEditRecord.HwNadStruktura != null)
                    bbiZaznamSmazat.SetVisibilitySystem(DevExpress.XtraBars.BarItemVisibility.Always);
                else
                    bbiZaznamSmazat.SetVisibilitySystem(DevExpress.XtraBars.BarItemVisibility.Never);
            }
            else
            {
                // A record tied to an address point keeps its name and type locked and hides copy
                // and delete; only the structure editor stays editable.
                itemEditStructure.SetEditAbleSystem(true);
                itemTyp.SetEditAbleSystem(false);
                itemNazev.SetEditAbleSystem(false);

                bbiZaznamKopie.SetVisibilitySystem(DevExpress.XtraBars.BarItemVisibility.Never);
                bbiZaznamSmazat.SetVisibilitySystem(DevExpress.XtraBars.BarItemVisibility.Never);
            }
        }

        public override void Show(EditFormShowState showState, Guid? idRecord)
        {
            // Base Show runs first so that EditRecord exists before a parent is assigned to it.
            base.Show(showState, idRecord);

            if (showState == EditFormShowState.New)
            {
                Guid? idHwNadStruktura = new Guid?();
                // A parent is taken only when exactly one row is selected; with zero or several
                // selected rows the new record has none.
                if (ParentList.SelectedRecordIds.Count == 1)
                    idHwNadStruktura = ParentList.SelectedRecordIds[0];

                // The parent is loaded through HwStrukturaClient for the current user, and the
                // value is then pushed into the TransferEdit so the editor shows it.
                if (idHwNadStruktura != null)
                    ((HwStruktura)EditRecord).HwNadStruktura = new HwStrukturaClient().Get(idHwNadStruktura.Value, AppManager.ObjectAM.IdUser, false);

                 ((TransferEdit)itemEditStructure.Control.UserControl).EditValue = ((HwStruktura)EditRecord).HwNadStruktura;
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

        /// <summary>
        /// Designer setup: font-based scaling and a 792 by 573 client area.
        /// </summary>
        private void InitializeComponent()
        {
            this.SuspendLayout();
            this.AutoScaleDimensions = new SizeF(6F, 13F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.ClientSize = new Size(792, 573);
            this.Name = "frmEditObjekt";
            this.Text = "frmEditObjekt";
            this.ResumeLayout(false);
        }
     }
}
