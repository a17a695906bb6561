/*
 * Edits a user-defined column record, in which the Agenda, Externi and Definice fields can be
 * changed only while the record is new. The constructor resolves the three layout items once by
 * property name and keeps them in fields. The OnEditRecordChange override then passes the record's
 * IsNew flag to each item's SetEditAbleSystem, so these fields are locked once the record exists.
 */
using System.ComponentModel;
using System.Windows.Forms;
using BRILAVIO.Controls.DevExpr;
using DevExpress.XtraBars;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraEditors.Repository;
using DevExpress.XtraGrid;
using DevExpress.XtraGrid.Views.Grid;
using DevExpress.XtraLayout;
using DevExpress.XtraReports.UI;
using BRILAVIO.Controls.DevExpr.XtraEditors;
using BRILAVIO.BriroVio.Client.Global;
using BRILAVIO.BriroVio.Client.GlobalWin;
using BRILAVIO.BriroVio.Client.GlobalWin.ModuleRegister;
using BRILAVIO.BriroVio.Client.GlobalWin.Controls;

using BaseObjects = BRILAVIO.BriroVio.Client.BaseObjects;
using BRILAVIO.BriroVio.Client.GlobalWin.Events;

namespace BRILAVIO.BriroVio.Client.CoreWin
{
    /// <summary>
    /// Objekty editace Uzivatelskeho sloupce.
    /// </summary>
    public class frmEditUzivatelskySloupec : frmEdit
    {
        # region Members

        private IContainer components = null;
        /// <summary>
        /// Layout items looked up by property name in the constructor. The frmEdit base must
        /// already have built the layout, because InitializeComponent runs before these lookups.
        /// </summary>
        private LayoutControlEditItem agendaItem;
        private LayoutControlEditItem externiItem;
        private LayoutControlEditItem definiceItem;

        #endregion Members

        # region Constructor

        public frmEditUzivatelskySloupec(Agenda agenda, BaseObjects.EditRecord lastHistoryRecord)
            : base(agenda, lastHistoryRecord)
        {
            // This call is required by the designer.
            InitializeComponent();

            // Ovladaci prvky
            agendaItem = GetLayoutControlEditItemByPropertyName("Agenda");
            externiItem = GetLayoutControlEditItemByPropertyName("Externi");
            definiceItem = GetLayoutControlEditItemByPropertyName("Definice");
        }
        
        #endregion Constructor

        #region Events Handlers

        protected override void OnEditRecordChange(BaseObjects.EditRecord editRecord)
        {
            // For a new record IsNew is true and all three fields are editable. For an existing
            // record all three are locked, whatever else the record holds.
            agendaItem.SetEditAbleSystem( editRecord.IsNew );
            externiItem.SetEditAbleSystem( editRecord.IsNew );
            definiceItem.SetEditAbleSystem( editRecord.IsNew );
        }

        #endregion Events Handlers

        #region Dispose

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">True if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            // The container is disposed only when disposing is true, and the base form is always
            // disposed afterwards.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #endregion Dispose

        #region Component Designer generated code
        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.SuspendLayout();
            // 
            // frmEditTiskovaSestava
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(792, 573);
            this.Name = "frmEditTiskovaSestava";
            this.Text = "frmEditZurnal";
            this.ResumeLayout(false);

        }
        #endregion Component Designer generated code
    }
}
