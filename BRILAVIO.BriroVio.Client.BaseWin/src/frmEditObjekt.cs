/*
 * Edit form for person and vehicle records that applies the current user's rights for the edited
 * record to the ribbon commands and layout fields. Each change of the edited record goes through
 * OnEditRecordChange to PravoObjektRefresh, which gets an ObjektPravoResult and enables or locks
 * commands and fields from its flags. The structure and access layout items are looked up once in
 * the constructor and shared by the rights refresh and by Show, which pre-fills the organisational
 * unit of a new record from the tree focused in the parent frmListObjekt.
 */
using System;
using System.Windows.Forms;
using BRILAVIO.BriroVio.Client.GlobalWin;
using BRILAVIO.BriroVio.Client.Global;
using BRILAVIO.BriroVio.Client.BaseObjects;

namespace BRILAVIO.BriroVio.Client.BaseWin
{
    public class frmEditObjekt : frmEdit
    {
        /// <summary>
        /// Layout item of the OrganizacniStruktura property; its editability follows
        /// OptionEditStructure instead of the general edit right.
        /// </summary>
        private GlobalWin.Controls.LayoutControlEditItem itemEditStructure;

        /// <summary>
        /// Layout item of the PristupPravoObjekt property; its editability follows
        /// OptionEditAccess.
        /// </summary>
        private GlobalWin.Controls.LayoutControlEditItem itemEditAccess;
        
        private System.ComponentModel.IContainer components;

        public frmEditObjekt(Agenda agenda, EditRecord lastHistoryRecord)
            : base(agenda, lastHistoryRecord)
        {
            InitializeComponent();
            itemEditStructure = GetLayoutControlEditItemByPropertyName("OrganizacniStruktura");
            itemEditAccess = GetLayoutControlEditItemByPropertyName("PristupPravoObjekt");
        }


        protected override void OnEditRecordChange(EditRecord editRecord)
        {
            // Rights are recomputed on every record change, so moving to another record applies
            // that record's own rights.
            PravoObjektRefresh(editRecord);
        }

        /// <summary>
        /// Derived forms can override this to change how the rights map to commands and fields.
        /// </summary>
        protected virtual void PravoObjektRefresh(EditRecord editRecord)
        {
            Base.ObjektPravoResult result = GetObjektPravoResult(editRecord);

            // New is always enabled; copy, delete and the edit commands follow the user's rights
            // for the current record.
            bbiZaznamNovy.SetEnabledRecord(true);

            // Copy follows the right to create records, not the right to edit.
            bbiZaznamKopie.SetEnabledRecord(result.OptionNew);

            bbiZaznamSmazat.SetEnabledRecord(result.OptionDelete);

            // The five clipboard and selection commands all follow the single edit right.
            bbiUpravyVyjmout.SetEnabledRecord(result.OptionEdit);
            bbiUpravyKopirovat.SetEnabledRecord(result.OptionEdit);
            bbiUpravyVlozit.SetEnabledRecord(result.OptionEdit);
            bbiUpravyVymazat.SetEnabledRecord(result.OptionEdit);
            bbiUpravyVybratVse.SetEnabledRecord(result.OptionEdit);

            // Structure and access fields are set after the whole layout, so their own rights
            // override the general edit right.
            layoutControl.SetEditAbleRecord(result.OptionEdit);
            // These items are null when the layout has no field for that property.
            if (itemEditStructure != null)
            {
                itemEditStructure.SetEditAbleRecord(result.OptionEditStructure);
            }

            if (itemEditAccess != null)
            {
                itemEditAccess.SetEditAbleRecord(result.OptionEditAccess);
            }
            
        }

        private Base.ObjektPravoResult GetObjektPravoResult(EditRecord editRecord)
        {
            // A new record gets full rights without asking the server; a null server result also
            // falls back to full rights.
            if (editRecord.IsNew)
            {
                return new Base.ObjektPravoResult(editRecord.IdRecord, true);
            }

            Base.ObjektPravoResult retValue = null;

            // The server is asked again on each call with the current user's id; no result is kept
            // between records.
            retValue = new Base.ObjektPravoClient().GetObjektPravoResult(AppManager.ObjectAM.IdUser, editRecord);
            

            if (retValue == null)
            {
                retValue = new Base.ObjektPravoResult(editRecord.IdRecord, true);
            }

            return retValue;
        }

        public override void Show(Global.EditFormShowState showState, Guid? idRecord)
        {
            // The base Show runs first; the code below then reads EditRecord and ParentList.
            base.Show(showState, idRecord);

            // For a new record the unit defaults to the one focused in the parent list; the record
            // is cast to Osoba or Vozidlo by agenda, so this form serves only those two agendas.
            if (showState == EditFormShowState.New)
            {
                frmListObjekt objektList = ParentList as frmListObjekt;
                // Without a focused unit in the tree, the new record is left with whatever unit it
                // already has.
                if ((objektList.FocusedOrganizacniStruktura != null))
                {
                    // The full unit is loaded from the server by the focused node's Id, then
                    // written both into the record and into the structure editor, so the field
                    // shows it at once.
                    Base.OrganizacniStruktura baseStructure = new Base.OrganizacniStrukturaClient().Get((ParentList as frmListObjekt).FocusedOrganizacniStruktura.Id, AppManager.ObjectAM.IdUser, false);
                    if (Agenda.KodAgenda == KodAgenda.Osoba)
                    {
                        ((Base.Osoba)EditRecord).OrganizacniStruktura = baseStructure;
                    }
                    else
                    {
                        ((Base.Vozidlo)EditRecord).OrganizacniStruktura = baseStructure;
                    }

                    ((GlobalWin.Controls.TransferEdit)(itemEditStructure.Control.UserControl)).EditValue = 
                        (EditRecord)baseStructure;
                }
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
            ((System.ComponentModel.ISupportInitialize)(this.layoutControl)).BeginInit();
            this.SuspendLayout();
            //
            // layoutControl
            //
            this.layoutControl.Appearance.DisabledLayoutGroupCaption.ForeColor = System.Drawing.SystemColors.GrayText;
            this.layoutControl.Appearance.DisabledLayoutGroupCaption.Options.UseForeColor = true;
            this.layoutControl.Appearance.DisabledLayoutItem.ForeColor = System.Drawing.SystemColors.GrayText;
            this.layoutControl.Appearance.DisabledLayoutItem.Options.UseForeColor = true;
            this.layoutControl.Size = new System.Drawing.Size(792, 408);
            // 
            // frmEditObjekt
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(792, 573);
            this.Name = "frmEditObjekt";
            this.Text = "frmEditObjekt";
            ((System.ComponentModel.ISupportInitialize)(this.layoutControl)).EndInit();
            this.ResumeLayout(false);

        }
    }
}
