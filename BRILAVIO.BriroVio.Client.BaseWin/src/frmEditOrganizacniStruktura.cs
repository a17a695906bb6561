/*
 * Edits an organizational unit and manages its parent-unit field. The constructor finds the layout
 * item bound to NadStruktura once. OnEditRecordChange enables or disables that item for each
 * record. For a new record, Show presets the parent from the list selection and writes it into the
 * field's TransferEdit.
 */
using System;
using System.Windows.Forms;
using BRILAVIO.BriroVio.Client.GlobalWin;
using BRILAVIO.BriroVio.Client.Global;
using BRILAVIO.BriroVio.Client.Base;
using BRILAVIO.BriroVio.Client.BaseObjects;

namespace BRILAVIO.BriroVio.Client.BaseWin
{
    public class frmEditOrganizacniStruktura : frmEdit
    {
        private GlobalWin.Controls.LayoutControlEditItem itemEditStructure;

        private System.ComponentModel.IContainer components;

        public frmEditOrganizacniStruktura(Agenda agenda, EditRecord lastHistoryRecord)
            : base(agenda, lastHistoryRecord)
        {
            InitializeComponent();
            // Null when the layout has no item for NadStruktura, and OnEditRecordChange then skips
            // its work.
            itemEditStructure = GetLayoutControlEditItemByPropertyName("NadStruktura");
        }

        protected override void OnEditRecordChange(EditRecord editRecord)
        {
            if (itemEditStructure != null && editRecord != null)
            {
                // The parent-unit field stays editable only when a parent unit is set, so a
                // top-level unit cannot be given a parent here.
                itemEditStructure.Control.UserControl.Enabled = (((Base.OrganizacniStruktura)editRecord).NadStruktura != null);
            }
        }

        public override void Show(Global.EditFormShowState showState, Guid? idRecord)
        {
            // The base call runs first so that EditRecord already holds the new record before its
            // parent is set.
            base.Show(showState, idRecord);



            if (showState == EditFormShowState.New)
            {
                // The parent defaults only when exactly one row is selected in the list; none or
                // several leave it empty.
                Guid? idStrukturaNad = ParentList.SelectedRecordIds.Count == 1 ? new Guid?(ParentList.SelectedRecordIds[0]) : null;

                // The parent is loaded fresh through OrganizacniStrukturaClient for the current
                // user. The editor is then given NadStruktura even when it is still null, so in
                // that case the field starts empty.
                if (idStrukturaNad != null)
                {
                    (EditRecord as Base.OrganizacniStruktura).NadStruktura = new OrganizacniStrukturaClient().Get((Guid)idStrukturaNad, AppManager.ObjectAM.IdUser, false);
                }

                ((GlobalWin.Controls.TransferEdit)(itemEditStructure.Control.UserControl)).EditValue =
                    (EditRecord)(EditRecord as Base.OrganizacniStruktura).NadStruktura;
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
            this.SuspendLayout();
            // 
            // frmEditObjekt
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(792, 573);
            this.Name = "frmEditObjekt";
            this.Text = "frmEditObjekt";
            this.ResumeLayout(false);

        }
    }
}
