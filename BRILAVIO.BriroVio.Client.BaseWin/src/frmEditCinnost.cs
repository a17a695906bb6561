/*
 * Edit form for an activity record that locks fields depending on whether the record is new or a
 * copy, and turns the delete button into a cancellation. The constructor collects the layout items
 * by property name into a dictionary, and later methods use it to enable, disable or clear
 * editors. The field locks are reapplied on each record change and on each repaint. The date
 * fields follow the record's Typ and are rechecked whenever Typ changes. Cancelling asks for
 * confirmation and then a non-empty reason, marks the embedded object links with that reason and
 * saves the record through Exec.
 */
using System;
using System.Collections.Generic;
using System.Text;
using System.Windows.Forms;
using BRILAVIO.BriroVio.Client.GlobalWin;
using BRILAVIO.BriroVio.Client.Global;
using BRILAVIO.BriroVio.Client.Base;
using BRILAVIO.BriroVio.Client.BaseObjects;

namespace BRILAVIO.BriroVio.Client.BaseWin
{
    public class frmEditCinnost : frmEdit
    {
        /// <summary>
        /// The current record cast to Cinnost, kept so the ChangedData handler can be detached from
        /// it before another record is attached.
        /// </summary>
        private Cinnost cinnost;
        private System.ComponentModel.IContainer components;
        /// <summary>
        /// Holds only the six keys added in the constructor; any other key passed to the indexer
        /// throws KeyNotFoundException.
        /// </summary>
        private Dictionary<string, GlobalWin.Controls.LayoutControlEditItem> items;

        public frmEditCinnost(Agenda agenda, EditRecord lastHistoryRecord)
            : base(agenda, lastHistoryRecord)
        {
            items = new Dictionary<string, GlobalWin.Controls.LayoutControlEditItem>();
            items.Add("Cislo", GetLayoutControlEditItemByPropertyName("Cislo"));
            items.Add("Popis", GetLayoutControlEditItemByPropertyName("Popis"));
            items.Add("DatumOd", GetLayoutControlEditItemByPropertyName("DatumOd"));
            items.Add("DatumDo", GetLayoutControlEditItemByPropertyName("DatumDo"));
            items.Add("Poznamka", GetLayoutControlEditItemByPropertyName("Poznamka"));
            items.Add("Typ", GetLayoutControlEditItemByPropertyName("Typ"));

            // Cislo stays read-only here and in both branches of RefreshEnabled.
            items["Cislo"].Control.UserControl.Enabled = false;

            this.bbiZaznamSmazat.Caption = ResourceManager.ObjectRM.GetString("FormMenuItem_bbiZaznamStornovat");

            // Detaching the shared ribbon handler from this button leaves the cancellation handler
            // as this form's only click action for it.
            this.bbiZaznamSmazat.ItemClick -= new DevExpress.XtraBars.ItemClickEventHandler(Ribbon_ItemClick);
            this.bbiZaznamSmazat.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.bbiZaznamSmazat_ItemClick);

            // If no record has been set yet, both date editors start cleared and disabled.
            RefreshDatumOdDatumDoItems();

            // The handler name says Load, but it runs on Paint, so RefreshEnabled reapplies the
            // locks on every repaint.
            this.Paint += new PaintEventHandler(frmEditCinnost_Load);
        }

        protected override void RefreshFormItemsSpecial()
        {
            // Cancellation needs a saved, unchanged record that is not already cancelled; for
            // example, editing Popis on a saved record sets NewOrChanged and disables the button
            // until the record is saved again.
            this.bbiZaznamSmazat.SetEnabledSystem((EditRecord != null) && !EditRecord.NewOrChanged && !((Cinnost)EditRecord).Storno);
        }

        protected override void OnEditRecordChange(EditRecord editRecord)
        {
            // Unsubscribing first stops Typ changes on the previous record from clearing this
            // form's date fields.
            if (cinnost != null)
            {
                cinnost.ChangedData -= new BaseObjectPropertyChangeEvent(identifikator_ChangedData);
            }

            cinnost = (Cinnost)editRecord;

            if (cinnost != null)
            {
                cinnost.ChangedData += new BaseObjectPropertyChangeEvent(identifikator_ChangedData);
                // a copy gets the next number from the service, as a new activity does; the number is cleared in its
                // bound field, which would otherwise write the source's number back on the next edit
                if (cinnost.IsNewCopy)
                {
                    ((DevExpress.XtraEditors.BaseEdit)items["Cislo"].Control.UserControl).EditValue = null;
                }
            }

            RefreshEnabled();
        }

        void identifikator_ChangedData(BaseObject sender, BaseObjectPropertyChangedEventArgs e)
        {
            // Only Typ matters here, because it decides which dates apply.
            if (e.PropertyName == "Typ")
            {
                RefreshDatumOdDatumDoItems();
            }
        }

        private void RefreshEnabled()
        {
            // A new record or a copy can edit type, description and note, and its dates follow the
            // type; a saved record keeps only the note editable.
            if (EditRecord.IsNew || (EditRecord.IsNewCopy))
            {
                items["Cislo"].Control.UserControl.Enabled = false;
                items["Typ"].Control.UserControl.Enabled = true;
                items["Popis"].Control.UserControl.Enabled = true;

                items["Poznamka"].Control.UserControl.Enabled = true;

                RefreshDatumOdDatumDoItems();
            }
            else
            {
                items["Cislo"].Control.UserControl.Enabled = false;
                items["Typ"].Control.UserControl.Enabled = false;
                items["Popis"].Control.UserControl.Enabled = false;

                items["DatumOd"].Control.UserControl.Enabled = false;
                items["DatumDo"].Control.UserControl.Enabled = false;

                items["Poznamka"].Control.UserControl.Enabled = true;
            }
        }

        private void bbiZaznamSmazat_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            // The confirmation names the record and defaults to No, so pressing Enter does not
            // cancel it.
            String hlaska = String.Format(ResourceManager.ObjectRM.GetString("Base_ObjektCinnostControl_StornoQuestion"), ((EditRecord)cinnost).GetDescription());
            if (DevExpress.XtraEditors.XtraMessageBox.Show(hlaska,
                        ResourceManager.ObjectRM.GetString("ApplicationName"),
                        MessageBoxButtons.YesNo,
                        MessageBoxIcon.Question,
                        MessageBoxDefaultButton.Button2) == DialogResult.Yes)
            {
                string duvod = string.Empty;

                string dialogBoxText = ResourceManager.ObjectRM.GetString("Base_ObjektCinnostControl_DialogStornoText");
                string dialogBoxLabel = ResourceManager.ObjectRM.GetString("Base_ObjektCinnostControl_DialogStornoLabel");

                GlobalWin.frmDialogBox frmDialogBox = new frmDialogBox(new DialogBoxParams(DialogResult.OK, dialogBoxText, ((DevExpress.XtraBars.BarItem)(this.bbiZaznamSmazat)).ImageIndex, dialogBoxLabel, duvod, 100));

                // The dialog is shown again until the reason is non-empty; for example, OK with an
                // empty field reopens it, while Cancel returns with nothing changed.
                while (duvod == string.Empty)
                {
                    DialogResult result = frmDialogBox.ShowDialog();

                    if (result == DialogResult.Cancel)
                    {
                        return;
                    }

                    duvod = frmDialogBox.InputText;
                }
            
                // The links are marked before the update so the save includes them; after a
                // successful save the change flags are reset and the form items are refreshed.
                StornoObjektCinnost(duvod);

                if (Exec(ExecRecordType.Update))
                {
                    ((BaseObject)EditRecord).SetChangedFalse();
                    ((BaseObject)EditRecord).IsNew = false;

                    RefreshFormItems();
                }
            }
        }

        private void StornoObjektCinnost(string stornoDuvod)
        {            
            // Links without a reason are replaced by new entries that carry only their Objekt and
            // the cancellation reason; links that already have a reason are kept unchanged.
            List<CinnostObjekt> stornovanyObjektCinnost = new List<CinnostObjekt>();

            CinnostObjektControl cinnostObjektControl = GetCinnostObjektControl();

            // If no link control is embedded, the method returns without marking anything, but the
            // caller still saves.
            if (cinnostObjektControl == null)
            {
                return;
            }

            CinnostObjektDataPack cinnostObjektDataPack = GetCinnostObjektDataPack();

            // Loads the pack for the current user when its data has not been loaded yet.
            if (cinnostObjektDataPack.Data == null)
            {
                cinnostObjektDataPack.ReLoadData(AppManager.ObjectAM.IdUser);
            }

            if (cinnostObjektControl.Data != null)
            {
                foreach (CinnostObjekt cinnostObjekt in (List<CinnostObjekt>)cinnostObjektControl.Data)
                {
                    if (string.IsNullOrEmpty(cinnostObjekt.StornoDuvod))
                    {
                        stornovanyObjektCinnost.Add(new CinnostObjekt(cinnostObjekt.Objekt, null, stornoDuvod, null, null));
                    }
                    else
                    {
                        stornovanyObjektCinnost.Add(cinnostObjekt);
                    }
                }
            }

            // If the control had no data, both calls receive an empty list.
            cinnostObjektControl.Data = stornovanyObjektCinnost;
            cinnostObjektControl.ChangeData(stornovanyObjektCinnost);
        }

        private CinnostObjektControl GetCinnostObjektControl()
        {
            CinnostObjektControl cinnostObjektControl = null;

            // Returns the first embedded control of this type, or null when there is none.
            foreach (object obj in EmbeddedControls)
            {
                if (obj is CinnostObjektControl)
                {
                    cinnostObjektControl = (CinnostObjektControl)obj;
                    break;
                }
            }

            return cinnostObjektControl;
        }

        private CinnostObjektDataPack GetCinnostObjektDataPack()
        {
            CinnostObjektDataPack cinnostObjektDataPack = null;

            // Returns the first data pack of this type among the record's embedded packs, or null
            // when there is none.
            foreach (Object dataPack in EditRecord.EmbeddedDataPacks)
            {
                if (dataPack is CinnostObjektDataPack)
                {
                    cinnostObjektDataPack = (CinnostObjektDataPack)dataPack;
                    break;
                }
            }

            return cinnostObjektDataPack;
        }

        private void RefreshDatumOdDatumDoItems()
        {
            // DatumOd is editable only when the record and its Typ exist and the type's DatumOd
            // flag is set. Otherwise the value is cleared before the editor is disabled, so
            // switching to a type without that flag drops any date already entered.
            if ((cinnost != null) && (cinnost.Typ != null) && (cinnost.Typ.DatumOd))
            {
                items["DatumOd"].Control.UserControl.Enabled = true;
            }
            else
            {
                ((DevExpress.XtraEditors.BaseEdit)items["DatumOd"].Control.UserControl).EditValue = null;
                items["DatumOd"].Control.UserControl.Enabled = false;
            }

            // DatumDo follows the same rule as DatumOd, using the type's DatumDo flag.
            if ((cinnost != null) && (cinnost.Typ != null) && (cinnost.Typ.DatumDo))
            {
                items["DatumDo"].Control.UserControl.Enabled = true;
            }
            else
            {
                ((DevExpress.XtraEditors.BaseEdit)items["DatumDo"].Control.UserControl).EditValue = null;
                items["DatumDo"].Control.UserControl.Enabled = false;
            }
        }

        void frmEditCinnost_Load(object sender, System.Windows.Forms.PaintEventArgs e)
        {
            RefreshEnabled();
        }

        protected override void Dispose(bool disposing)
        {
            // The components container is disposed only on an explicit dispose, and only if it was
            // created.
            if (disposing && (components != null))
            {
                components.Dispose();
            }

            base.Dispose(disposing);
        }

        /// <summary>
        /// Designer setup: shows disabled layout items and group captions in the system grey text
        /// colour and applies the form's resources.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmEditCinnost));
            ((System.ComponentModel.ISupportInitialize)(this.layoutControl)).BeginInit();
            this.SuspendLayout();
            // 
            // layoutControl
            // 
            this.layoutControl.Appearance.DisabledLayoutGroupCaption.ForeColor = System.Drawing.SystemColors.GrayText;
            this.layoutControl.Appearance.DisabledLayoutGroupCaption.Options.UseForeColor = true;
            this.layoutControl.Appearance.DisabledLayoutItem.ForeColor = System.Drawing.SystemColors.GrayText;
            this.layoutControl.Appearance.DisabledLayoutItem.Options.UseForeColor = true;
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Name = "frmEditCinnost";
            ((System.ComponentModel.ISupportInitialize)(this.layoutControl)).EndInit();
            this.ResumeLayout(false);

        }
    }
}
