/*
 * Shows two versions of one agenda record side by side in a read-only vertical grid, closed with
 * OK or Cancel. The constructor stores the agenda and both edit records, then InitForm builds a
 * caption row plus one row per agenda item that both records carry, and binds the grid to a
 * two-element list: index 0 is the current record, index 1 the new one. The unbound-data and draw
 * handlers fill and style cells by that index, and color value cells whose values differ between
 * the two records. Records and Items are built once on first access and then reused.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using DevExpress.Data;
using DevExpress.XtraVerticalGrid.Rows;
using BRILAVIO.BriroVio.Client.BaseObjects;
using BRILAVIO.BriroVio.Client.Global;
using BRILAVIO.BriroVio.Client.GlobalWin.ModuleRegister;

namespace BRILAVIO.BriroVio.Client.GlobalWin
{
    public class frmDialogRecordComparingEdit : frmDialog
    {
        #region Properties

        protected override Type Type { get { return typeof(frmDialogRecordComparingEdit); } }
        /// <summary>
        /// Source of the list records, the item definitions and value formatting; must be set
        /// before Records or Items is first read.
        /// </summary>
        private Agenda agenda;
        
        private EditRecord recordNew;
        private EditRecord recordCurrent;

        private List<AgendaPrvekItem> items;

        /// <summary>
        /// Cached pair built by Records; the handlers index it directly, so its order (current,
        /// then new) fixes which column gets which label and color.
        /// </summary>
        private List<ListRecord> records;
        private List<ListRecord> Records
        {
            get
            {
                if (records == null)
                {
                    records = new List<ListRecord>();
                    // Current record goes first so index 0 means current and index 1 means new
                    // everywhere below.
                    records.Add(agenda.GetListRecordFromEditRecord(recordCurrent));
                    records.Add(agenda.GetListRecordFromEditRecord(recordNew));
                }
                return records;
            }
        }

        private List<AgendaPrvekItem> Items
        {
            get
            {
                if (items == null)
                {
                    // Loaded once; InitForm walks this list to decide which rows exist.
                    items = agenda.GetItems(false);
                }
                return items;
            }
        }

        #endregion

        #region FrmRecordComparingEdit

        public frmDialogRecordComparingEdit(Agenda agenda, EditRecord recordNew, EditRecord recordCurrent)
        {
            InitializeComponent();
            IconImageIndex = 110;

            vcgGrid.ImageList = ResourceManager.ObjectRM.SmallImages;
            
            this.agenda = agenda;
            
            this.recordNew = recordNew;
            this.recordCurrent = recordCurrent;
           
            // InitForm reads Records and Items, which need agenda and both records, so the fields
            // must be assigned before this call.
            InitForm();
            OnConstructor();
        }

        private void InitForm()
        {
            vcgGrid.RowHeaderWidth = 200; 
            vcgGrid.RecordWidth = 150;

            // Caption row with no Tag and no FieldName; handlers recognise it by its null Tag and
            // show the record labels in it.
            EditorRow row = new EditorRow();
            row.Properties.Caption = ResourceManager.ObjectRM.GetString("Global_DialogRecordComparingEdit_Caption");
            row.Properties.ReadOnly = true;
            row.Properties.UnboundType = UnboundColumnType.String;
            row.OptionsRow.ShowInCustomizationForm = false;
            row.OptionsRow.AllowFocus = false;
            row.OptionsRow.AllowMove = false;
            row.OptionsRow.AllowSize = false;
            vcgGrid.Rows.Add(row);

            foreach (AgendaPrvekItem item in Items)
            {
                // A row is made only when both records hold a value for the alias, so the later
                // GetColValue lookups by alias find a value in either record.
                if (Records[0].HasColValue(item.Alias) && Records[1].HasColValue(item.Alias))
                {
                    row = new EditorRow();
                    vcgGrid.Rows.Add(row);

                    row.Name = item.Alias;
                    row.Properties.Caption = item.GetCaption();
                    row.Properties.FieldName = item.Alias;
                    if (item.Format() != null)
                    {
                        row.Properties.Format.FormatType = item.Format().FormatType;
                        row.Properties.Format.FormatString = item.Format().FormatString;
                    }
                    row.Properties.ReadOnly = false;
                    row.Properties.RowEdit = item.ColumnEdit();
                    row.Properties.UnboundType = (UnboundColumnType)item.Type.Value;
                    // The draw handlers read the item back from Tag; a non-null Tag marks a data
                    // row.
                    row.Tag = item;
                    row.OptionsRow.ShowInCustomizationForm = false;
                    row.OptionsRow.AllowFocus = false;
                    row.OptionsRow.AllowMove = false;
                    row.OptionsRow.AllowSize = false;
                }
            }

            if (vcgGrid.Rows.Count > 0)
            {
                // Each of the two ListRecords becomes one record column in the multi-record layout
                // set below.
                vcgGrid.DataSource = Records;
            }

            vcgGrid.TreeButtonStyle = DevExpress.XtraVerticalGrid.TreeButtonStyle.ExplorerBar;
            vcgGrid.LayoutStyle = DevExpress.XtraVerticalGrid.LayoutViewStyle.MultiRecordView;
        }

        /// <summary>
        /// Compares the string forms of both values, so an int 5 and a string "5" count as equal.
        /// </summary>
        private bool CompareColumnValues(string propertyName)
        {
            if (Records[0].GetColValue(propertyName).ToString() == Records[1].GetColValue(propertyName).ToString())
            {
                return true;
            }
            return false;
        }

        #endregion
        #region vcgGrid Events

        /// <summary>
        /// Caption row gets a label per record index, a row with child rows gets no value, and any
        /// other row reads its value by alias (the row name) from the matching record.
        /// </summary>
        private void vcgGrid_CustomUnboundData(object sender, DevExpress.XtraVerticalGrid.Events.CustomDataEventArgs e)
        {
            EditorRow row = (EditorRow)e.Row;
            if (row.Tag == null)
            {
                if (e.ListSourceRowIndex == 0)
                {
                    e.Value = ResourceManager.ObjectRM.GetString("Global_DialogRecordComparingEdit_RecordCurrent");
                }
                else
                {
                    e.Value = ResourceManager.ObjectRM.GetString("Global_DialogRecordComparingEdit_RecordNew");
                }
                return;
            }
            if (row.ChildRows.Count > 0)
            {
                // A row that has child rows shows no value of its own.
                e.Value = null;
                return;
            }
            e.Value = Records[e.ListSourceRowIndex].GetColValue(row.Name);
        }

        /// <summary>
        /// Styles row headers: the caption row is bold black on silver; a data row is tinted only
        /// when its item has a user column definition.
        /// </summary>
        private void vcgGrid_CustomDrawRowHeaderCell(object sender, DevExpress.XtraVerticalGrid.Events.CustomDrawRowHeaderCellEventArgs e)
        {
           if (e.Row.Tag == null)
            {
                e.Appearance.ForeColor = Color.Black;
                e.Appearance.BackColor = Color.Silver;
                e.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Near;
                e.Appearance.Font = new Font(e.Appearance.Font.FontFamily, e.Appearance.Font.Size, FontStyle.Bold);
            }
            else
            {
                AgendaPrvekItem item = (AgendaPrvekItem)e.Row.Tag;
                if (item.UserColumnDefinition == null)
                {
                    return;
                }

                // Externi definitions take the SQL column color, all others the editor color, both
                // from the user config.
                if (item.UserColumnDefinition.Externi)
                {
                    e.Appearance.ForeColor = AppManager.ObjectAM.UserConfig.UserColumnColorSQL;
                }
                else
                {
                    e.Appearance.ForeColor = AppManager.ObjectAM.UserConfig.UserColumnColorEditor;
                }
            }
        }

        /// <summary>
        /// Styles value cells: the caption row is bold and centered on silver, data rows get
        /// formatted text and a highlight where the two records differ.
        /// </summary>
        private void vcgGrid_CustomDrawRowValueCell(object sender, DevExpress.XtraVerticalGrid.Events.CustomDrawRowValueCellEventArgs e)
        {
            if (e.Row.Tag == null)
            {
                e.Appearance.ForeColor = Color.Black;
                e.Appearance.BackColor = Color.Silver;
                e.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
                e.Appearance.Font = new Font(e.Appearance.Font.FontFamily, e.Appearance.Font.Size, FontStyle.Bold);
            }
            else
            {
                AgendaPrvekItem item = (AgendaPrvekItem)e.Row.Tag;

                // Text comes from the agenda registered for the item's own agenda code, applied to
                // the cached records field, which InitForm has already filled through Records.
                e.CellText = ModuleRegister.ModuleRegister.ObjectRegister.GetAgenda((KodAgenda)item.Agenda).GetListRecordValue(records[e.RecordIndex], item).ToString();

                // Items that are not columns show text but are never highlighted.
                if (!item.IsColumn)
                {
                    return;
                }

                // Equal values keep the default color in both columns.
                if (CompareColumnValues(item.Alias))
                {
                    return;
                }
                // Record 0 (current) gets the current-history color, record 1 (new) the change
                // color.
                if (e.RecordIndex == 0)
                {
                    e.Appearance.ForeColor = AppManager.ObjectAM.UserConfig.HistoryColorCurrent;
                }
                else
                {
                    e.Appearance.ForeColor = AppManager.ObjectAM.UserConfig.HistoryColorChange;
                }
            }

        }

        #endregion

        #region Designer

        private System.ComponentModel.IContainer components = null;
        private DevExpress.XtraEditors.SimpleButton sbtOK;
        private DevExpress.XtraLayout.LayoutControlItem lciOk;
        private DevExpress.XtraLayout.EmptySpaceItem emptySpaceItem1;
        private DevExpress.XtraVerticalGrid.VGridControl vcgGrid;
        private DevExpress.XtraLayout.LayoutControlItem lciGrid;
        private DevExpress.XtraEditors.SimpleButton sbtCancel;
        private DevExpress.XtraLayout.LayoutControlItem lciStorno;
        private DevExpress.XtraEditors.LabelControl lblChange;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem1;

        /// <summary>
        /// Releases the designer container's components before the base form cleans up.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Both buttons carry a DialogResult, so OK and Cancel close the dialog without click
        /// handlers; the grid is set non-editable and its three handlers are wired here.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmDialogRecordComparingEdit));
            this.lblChange = new DevExpress.XtraEditors.LabelControl();
            this.sbtCancel = new DevExpress.XtraEditors.SimpleButton();
            this.vcgGrid = new DevExpress.XtraVerticalGrid.VGridControl();
            this.sbtOK = new DevExpress.XtraEditors.SimpleButton();
            this.lciOk = new DevExpress.XtraLayout.LayoutControlItem();
            this.emptySpaceItem1 = new DevExpress.XtraLayout.EmptySpaceItem();
            this.lciGrid = new DevExpress.XtraLayout.LayoutControlItem();
            this.lciStorno = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem1 = new DevExpress.XtraLayout.LayoutControlItem();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControl)).BeginInit();
            this.layoutControl.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlGroup)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.vcgGrid)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lciOk)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.emptySpaceItem1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lciGrid)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lciStorno)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem1)).BeginInit();
            this.SuspendLayout();
            // 
            // layoutControl
            // 
            this.layoutControl.Appearance.DisabledLayoutGroupCaption.ForeColor = System.Drawing.SystemColors.GrayText;
            this.layoutControl.Appearance.DisabledLayoutGroupCaption.Options.UseForeColor = true;
            this.layoutControl.Appearance.DisabledLayoutItem.ForeColor = System.Drawing.SystemColors.GrayText;
            this.layoutControl.Appearance.DisabledLayoutItem.Options.UseForeColor = true;
            this.layoutControl.Controls.Add(this.lblChange);
            this.layoutControl.Controls.Add(this.sbtCancel);
            this.layoutControl.Controls.Add(this.vcgGrid);
            this.layoutControl.Controls.Add(this.sbtOK);
            resources.ApplyResources(this.layoutControl, "layoutControl");
            // 
            // layoutControlGroup
            // 
            this.layoutControlGroup.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] {
            this.layoutControlItem1,
            this.lciOk,
            this.emptySpaceItem1,
            this.lciGrid,
            this.lciStorno});
            this.layoutControlGroup.Size = new System.Drawing.Size(592, 566);
            // 
            // lblChange
            // 
            resources.ApplyResources(this.lblChange, "lblChange");
            this.lblChange.Name = "lblChange";
            this.lblChange.StyleController = this.layoutControl;
            // 
            // sbtCancel
            // 
            resources.ApplyResources(this.sbtCancel, "sbtCancel");
            this.sbtCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.sbtCancel.Name = "sbtCancel";
            this.sbtCancel.StyleController = this.layoutControl;
            // 
            // vcgGrid
            // 
            resources.ApplyResources(this.vcgGrid, "vcgGrid");
            this.vcgGrid.Name = "vcgGrid";
            this.vcgGrid.OptionsBehavior.Editable = false;
            this.vcgGrid.OptionsView.AutoScaleBands = true;
            this.vcgGrid.OptionsView.ShowHorzLines = false;
            this.vcgGrid.OptionsView.ShowVertLines = false;
            this.vcgGrid.CustomUnboundData += new DevExpress.XtraVerticalGrid.Events.CustomDataEventHandler(this.vcgGrid_CustomUnboundData);
            this.vcgGrid.CustomDrawRowValueCell += new DevExpress.XtraVerticalGrid.Events.CustomDrawRowValueCellEventHandler(this.vcgGrid_CustomDrawRowValueCell);
            this.vcgGrid.CustomDrawRowHeaderCell += new DevExpress.XtraVerticalGrid.Events.CustomDrawRowHeaderCellEventHandler(this.vcgGrid_CustomDrawRowHeaderCell);
            // 
            // sbtOK
            // 
            resources.ApplyResources(this.sbtOK, "sbtOK");
            this.sbtOK.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.sbtOK.Name = "sbtOK";
            this.sbtOK.StyleController = this.layoutControl;
            // 
            // lciOk
            // 
            this.lciOk.Control = this.sbtOK;
            resources.ApplyResources(this.lciOk, "lciOk");
            this.lciOk.Location = new System.Drawing.Point(331, 531);
            this.lciOk.Name = "lciOk";
            this.lciOk.Size = new System.Drawing.Size(125, 33);
            this.lciOk.TextLocation = DevExpress.Utils.Locations.Left;
            this.lciOk.TextSize = new System.Drawing.Size(0, 0);
            this.lciOk.TextToControlDistance = 0;
            this.lciOk.TextVisible = false;
            // 
            // emptySpaceItem1
            // 
            resources.ApplyResources(this.emptySpaceItem1, "emptySpaceItem1");
            this.emptySpaceItem1.Location = new System.Drawing.Point(0, 531);
            this.emptySpaceItem1.Name = "emptySpaceItem1";
            this.emptySpaceItem1.Size = new System.Drawing.Size(331, 33);
            this.emptySpaceItem1.TextSize = new System.Drawing.Size(0, 0);
            // 
            // lciGrid
            // 
            this.lciGrid.Control = this.vcgGrid;
            resources.ApplyResources(this.lciGrid, "lciGrid");
            this.lciGrid.Location = new System.Drawing.Point(0, 24);
            this.lciGrid.Name = "lciGrid";
            this.lciGrid.Size = new System.Drawing.Size(590, 507);
            this.lciGrid.TextLocation = DevExpress.Utils.Locations.Right;
            this.lciGrid.TextSize = new System.Drawing.Size(0, 0);
            this.lciGrid.TextToControlDistance = 0;
            this.lciGrid.TextVisible = false;
            // 
            // lciStorno
            // 
            this.lciStorno.Control = this.sbtCancel;
            resources.ApplyResources(this.lciStorno, "lciStorno");
            this.lciStorno.Location = new System.Drawing.Point(456, 531);
            this.lciStorno.Name = "lciStorno";
            this.lciStorno.Size = new System.Drawing.Size(134, 33);
            this.lciStorno.TextLocation = DevExpress.Utils.Locations.Left;
            this.lciStorno.TextSize = new System.Drawing.Size(0, 0);
            this.lciStorno.TextToControlDistance = 0;
            this.lciStorno.TextVisible = false;
            // 
            // layoutControlItem1
            // 
            this.layoutControlItem1.Control = this.lblChange;
            resources.ApplyResources(this.layoutControlItem1, "layoutControlItem1");
            this.layoutControlItem1.Location = new System.Drawing.Point(0, 0);
            this.layoutControlItem1.Name = "layoutControlItem1";
            this.layoutControlItem1.Size = new System.Drawing.Size(590, 24);
            this.layoutControlItem1.TextLocation = DevExpress.Utils.Locations.Left;
            this.layoutControlItem1.TextSize = new System.Drawing.Size(0, 0);
            this.layoutControlItem1.TextToControlDistance = 0;
            this.layoutControlItem1.TextVisible = false;
            // 
            // frmDialogRecordComparingEdit
            // 
            resources.ApplyResources(this, "$this");
            this.Name = "frmDialogRecordComparingEdit";
            ((System.ComponentModel.ISupportInitialize)(this.layoutControl)).EndInit();
            this.layoutControl.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlGroup)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.vcgGrid)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lciOk)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.emptySpaceItem1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lciGrid)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lciStorno)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem1)).EndInit();
            this.ResumeLayout(false);
        }

        #endregion
    }
}
