/*
 * Edits a schedule of mode values held as an 11-row by 96-column grid of bytes, one column per
 * quarter hour, and exchanges it as a string of one digit per cell, row by row (11 × 96 = 1056
 * characters). The constructor builds the banded view's 24 hour bands and 96 columns, then a
 * DataTable with one Byte column per grid column and 11 empty rows, and binds it. Setting
 * KodAgenda picks the radio tab, recolors its options through ModyBarvaDefinice and sets the
 * default cell value, so it should come before EditValue. On mouse up, each selected cell takes
 * the chosen radio's Tag value, and a change event is raised only when some cell actually changed.
 */
using System;
using System.Text;
using System.Windows.Forms;
using System.Drawing;
using System.Data;
using System.Collections;

using BRILAVIO.BriroVio.Client.Global;
using BRILAVIO.BriroVio.Client.BaseObjects;
using BRILAVIO.BriroVio.Client.Access;

using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Controls;

using DevExpress.XtraGrid.Views.Grid.ViewInfo;

namespace BRILAVIO.BriroVio.Client.AccessWin
{
/// <summary>
/// Specialni GUI editacni kontrola pro editaci datoveho typu Mod_Hodnota
/// </summary>
    public partial class ModHodnotaControl : BRILAVIO.BriroVio.Client.GlobalWin.SpecialControl
    {
        #region promenne

        /// <summary>
        /// editovatelnost kontroly
        /// </summary>
        private bool editable;
        /// <summary>
        /// Agenda set through KodAgenda; it selects the radio tab, the default cell value and the
        /// key passed to ModyBarvaDefinice.GetColorDef for radio and cell colors.
        /// </summary>
        private KodAgenda kodAgenda;
        /// <summary>
        /// Zdroj dat
        /// </summary>
        private DataTable SourceTable;
        /// <summary>
        /// Vychozi hodnota bunky
        /// </summary>
        private byte DefaultValue;
        /// <summary>
        /// Hash table s definici poli
        /// </summary>
        Hashtable hstCells;

        #endregion

        #region konstuktory a destuktory

        /// <summary>
        /// Konstruktor
        /// </summary>
        public ModHodnotaControl()
        {
            InitializeComponent();
            this.lblCellInfo.Text = "";
            // CreateGridView must run after InitializeComponent, which creates bgvMod. It must
            // also run before CreateDataSource, because the table gets one column per grid column.
            CreateGridView();
            CreateDataSource();
            // Set last. The editable field starts false, so this both turns editing on and enables
            // tbcButtons.
            EditAble = true;
        }
        #endregion

        #region pretizene konstruktory

        /// <summary>
        /// Typ 
        /// </summary>
        public KodAgenda KodAgenda
        {
            get
            {
                return kodAgenda;
            }
            set
            {
                kodAgenda = value;
                // Reselects the tab, recolors the radios and resets DefaultValue. Cells already
                // loaded are not refilled, so an empty EditValue set afterwards is what picks up
                // the new default.
                InitTyp();
            }
        }
        #endregion

        /// <summary>
        /// Hodnota kontroly (retezec 96 * 11 znaku nebo prazdny retezec)
        /// </summary>
        public override object EditValue
        {
            get
            {
                // Built from the current table contents each time it is read.
                return GetValue();
            }
            set
            {
                // A new mode has no value yet (the binding hands null or DBNull): all cells default.
                if (value == null || value is DBNull) value = string.Empty;
                // Only a string of length 1056 (11 rows × 96 quarter hours) or 0 passes. Anything
                // else throws a plain Exception before any cell changes.
                if (!(value is string))
                    throw new Exception("Incorect type of value!");
                string strValue = (string)value;
                if (strValue.Length != 96 * 11 && strValue.Length != 0)
                    throw new Exception("Incorect length of value!");
                SetValue(strValue);
            }
        }

        private void InitTyp()
        {
            // Unlisted agendas keep whatever tab is already selected, which is tbpPristup after
            // InitializeComponent.
            switch (KodAgenda)
            {
                case KodAgenda.Akce:
                    this.tbcButtons.SelectedTabPage = this.tbpAktualizace;
                    break;
                case KodAgenda.Dochazka:
                    this.tbcButtons.SelectedTabPage = this.tbpDochazka;
                    break;
                case KodAgenda.Opravneni:
                    this.tbcButtons.SelectedTabPage = this.tbpOtevirani;
                    break;
                case KodAgenda.Pristup:
                    this.tbcButtons.SelectedTabPage = this.tbpPristup;
                    break;
                default:
                    break;
            }
            //nastavi se barvy a zjistuje se zaskrtnuti
            foreach (Control ctrl in this.tbcButtons.SelectedTabPage.Controls)
            {
                // Checked is computed from BackColor before the color is replaced, so the option
                // the designer colored White starts checked. On a later call, the colors from
                // GetColorDef decide instead. Setting Checked can raise
                // cheEditRadioButton_CheckedChanged.
                if (ctrl is CheckEdit)
                {
                    ((CheckEdit)ctrl).Checked = ((CheckEdit)ctrl).BackColor == Color.White;
                    ((CheckEdit)ctrl).BackColor = ModyBarvaDefinice.GetColorDef(KodAgenda, Convert.ToByte(((CheckEdit)ctrl).Tag));
                    if (((CheckEdit)ctrl).Checked)
                    {
                        // Repeated here after recoloring, so the selection highlight uses the
                        // mapped color rather than the old one. The page Tag records the active
                        // option for SaveAndClearSelection.
                        this.bgvMod.Appearance.SelectedRow.BackColor = ((CheckEdit)ctrl).BackColor;
                        this.bgvMod.Appearance.FocusedRow.BackColor = ((CheckEdit)ctrl).BackColor;
                        this.tbcButtons.SelectedTabPage.Tag = ctrl;
                    }
                }
            }
            //nastavuje se vychozi hodnota
            switch (KodAgenda)
            {
                // An unlisted agenda leaves DefaultValue unchanged; the field starts at 0.
                case KodAgenda.Akce:
                    DefaultValue = 0;
                    break;
                case KodAgenda.Dochazka:
                    DefaultValue = 0;//nevynecháno
                    break;
                case KodAgenda.Opravneni:
                    DefaultValue = 2;//2-Otevírání kartou
                    break;
                case KodAgenda.Pristup:
                    DefaultValue = 0;
                    break;
                default:
                    break;
            }
        
        }
        /// <summary>
        /// Provede inicializaci GridView
        /// </summary>
        private void CreateGridView()
        {
            // Band captions run 0 to 23, one per hour. Names run gdb_1 to gdb_24.
            for (int counter = 1; counter <= 24; counter++)
            {
                DevExpress.XtraGrid.Views.BandedGrid.GridBand gBand = new DevExpress.XtraGrid.Views.BandedGrid.GridBand();
                gBand.Caption = (counter-1).ToString();
                gBand.Name = string.Concat("gdb_", counter.ToString());
                gBand.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
                gBand.AppearanceHeader.Options.UseTextOptions = true;
                gBand.OptionsBand.AllowMove = false;
                gBand.OptionsBand.AllowPress = false;
                gBand.OptionsBand.AllowSize = false;
                gBand.MinWidth = 0;
                gBand.Width = 10;
                this.bgvMod.Bands.Add(gBand);
                while (gBand.Columns.Count < 4)
                {
                    DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn gCol = 
                        new DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn();
                    // Columns.Count is read before the column is added, so numbering continues
                    // across bands. For example, the band with caption 2 gets columns 8 to 11,
                    // giving 96 columns named "0" to "95" in all.
                    gCol.Caption = bgvMod.Columns.Count.ToString();
                    gCol.Name = string.Concat("bgc_", bgvMod.Columns.Count.ToString());
                    gCol.FieldName = bgvMod.Columns.Count.ToString();
                    gCol.Visible = true;
                    gCol.MinWidth = 0;
                    gCol.Width = 1;
                    bgvMod.Columns.Add(gCol);
                    gBand.Columns.Add(gCol);
                }
            }
        }
        /// <summary>
        /// Vytvoření zdroje dat
        /// </summary>
        private void CreateDataSource()
        {
            SourceTable = new DataTable();
            //reserve space for 96 columns
            foreach (DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn gCol in this.bgvMod.Columns)
            {
                // The field names match the grid columns, so binding maps each table column to its
                // grid column. Both lists share one order, which SaveAndClearSelection relies on
                // when it indexes by ColumnHandle.
                SourceTable.Columns.Add(gCol.FieldName, Type.GetType("System.Byte"));
            }
            //reserve space for 11 rows 
            for (int counter = 1; counter <= 11; counter++)
            {
                // New rows start with every cell DBNull, which GetValue and SaveAndClearSelection
                // treat as unset.
                SourceTable.Rows.Add(SourceTable.NewRow());
            }
            //bind data
            this.gdcMod.DataSource = SourceTable;
        }
        /// <summary>
        /// Create Hash table from a SourceTable
        /// </summary>
        private void CreateCellHashTable()
        {
            // Rebuilds a map from cell key to current cell value, covering all 11 × 96 cells.
            if (hstCells == null)
                hstCells = new Hashtable();
            hstCells.Clear();
            for (int CounterRow = 0; CounterRow < SourceTable.Rows.Count; CounterRow++)
            {
                for (int CounterCol = 0; CounterCol < SourceTable.Columns.Count; CounterCol++)
                {
                    // Hashtable.Add throws on a duplicate key. Keys stay distinct because
                    // GetCellKey keeps the column below 100.
                    hstCells.Add(GetCellKey(CounterRow,CounterCol),
                        SourceTable.Rows[CounterRow][CounterCol]);
                }
            }
        }
        private void SetValue(string Value)
        {
            //predpouklada se krok 15min
            for (int counter = 0; counter < 96 * 11; counter++)
            {
                // counter / 96 is already integer division, so Math.Ceiling changes nothing. For
                // example, counter 100 gives row 1, column 4.
                int CounterRow = (int)Math.Ceiling((decimal)(counter / 96));
                int CounterCol = counter % 96;
                // Each character is parsed as a byte by Convert.ToByte, so a non-digit throws
                // FormatException after the earlier cells have already been written.
                SourceTable.Rows[CounterRow][CounterCol] = (Value.Length==0) ? 
                    DefaultValue : Convert.ToByte(Value.Substring(counter, 1));
            }
        }
        private string GetValue()
        {
            string str = "";
            foreach (DataRow Row in SourceTable.Rows)
            {
                foreach (DataColumn col in SourceTable.Columns)
                {
                    // Appends one string per cell. Tag values and SetValue input are single
                    // digits, so the result is 1056 characters long and SetValue accepts it back.
                    str += (Row[col] == DBNull.Value) ? DefaultValue.ToString() : Row[col].ToString();
                }
            }
            return str;
        }
        private string GetRowText(int RowHandle)
        {
            string str = string.Empty;
            // Row handles 0 to 10 map to fixed resource keys, one per table row. Any other handle
            // yields an empty string.
            switch (RowHandle)
            {
                case 0:
                    str = GlobalWin.ResourceManager.ObjectRM.GetString("Access_ModHodnotaControl_RowIndicatorPondeli");
                    break;
                case 1:
                    str = GlobalWin.ResourceManager.ObjectRM.GetString("Access_ModHodnotaControl_RowIndicatorUtery");
                    break;
                case 2:
                    str = GlobalWin.ResourceManager.ObjectRM.GetString("Access_ModHodnotaControl_RowIndicatorStreda");
                    break;
                case 3:
                    str = GlobalWin.ResourceManager.ObjectRM.GetString("Access_ModHodnotaControl_RowIndicatorCtvrtek");
                    break;
                case 4:
                    str = GlobalWin.ResourceManager.ObjectRM.GetString("Access_ModHodnotaControl_RowIndicatorPatek");
                    break;
                case 5:
                    str = GlobalWin.ResourceManager.ObjectRM.GetString("Access_ModHodnotaControl_RowIndicatorSobota");
                    break;
                case 6:
                    str = GlobalWin.ResourceManager.ObjectRM.GetString("Access_ModHodnotaControl_RowIndicatorNedele");
                    break;
                case 7:
                    str = GlobalWin.ResourceManager.ObjectRM.GetString("Access_ModHodnotaControl_RowIndicatorSvatek");
                    break;
                case 8:
                    str = GlobalWin.ResourceManager.ObjectRM.GetString("Access_ModHodnotaControl_RowIndicatorS1");
                    break;
                case 9:
                    str = GlobalWin.ResourceManager.ObjectRM.GetString("Access_ModHodnotaControl_RowIndicatorS2");
                    break;
                case 10:
                    str = GlobalWin.ResourceManager.ObjectRM.GetString("Access_ModHodnotaControl_RowIndicatorS3");
                    break;
                default:
                    break;
            }
            return str;
        }
        /// <summary>
        /// Gets a column text (00:00 - 00:15 etc.) from a column handle
        /// </summary>
        /// <param name="ColHandle">columnhandle</param>
        /// <returns>column text</returns>
        private string GetColText(int ColHandle)
        {
            string str = "";
            //get index of an hour
            int HourIndex = (int)(ColHandle / 4);
            int QuarterIndex = ColHandle - (HourIndex*4);
            switch (QuarterIndex)
            {
                case 0:
                    str = string.Format("{0}:00 - {0}:15", HourIndex);
                    break;
                case 1:
                    str = string.Format("{0}:15 - {0}:30", HourIndex);
                    break;
                case 2:
                    str = string.Format("{0}:30 - {0}:45", HourIndex);
                    break;
                case 3:
                    str = string.Format("{0}:45 - {1}:00", HourIndex, HourIndex + 1);
                    break;
                default:
                    break;
            }
            return str;
        }
        /// <summary>
        /// Get a Cell Key (primary unique key) based on a rowhandle and columnhandle
        /// </summary>
        /// <param name="RowHandle">rowhandle of a grid</param>
        /// <param name="ColumnHandle">columnhandle of a grid</param>
        /// <returns>key</returns>
        private string GetCellKey(int RowHandle, int ColumnHandle)
        {
            // For example, row 2, column 5 gives "205", and row 0, column 7 gives "007". Row 10,
            // column 95 gives "1095" because "000" sets only a minimum width.
            return (RowHandle * 100 + ColumnHandle).ToString("000");
        }
        private void SaveAndClearSelection()
        {
            if (this.EditAble == false)
                return;
            DevExpress.XtraGrid.Views.Base.GridCell[] cells = this.bgvMod.GetSelectedCells();
            // Requires the selected page's Tag to hold a CheckEdit whose Tag parses as a byte.
            // InitTyp or cheEditRadioButton_CheckedChanged put it there.
            byte value = Convert.ToByte(((CheckEdit)this.tbcButtons.SelectedTabPage.Tag).Tag);
            bool IsChanged = false;
            foreach (DevExpress.XtraGrid.Views.Base.GridCell cell in cells)
            {
                // The DBNull check must come first, because unboxing DBNull to byte would throw.
                // The (byte) unbox works because every table column is typed Byte.
                if (SourceTable.Rows[cell.RowHandle][cell.Column.ColumnHandle] == DBNull.Value ||
                    (byte)SourceTable.Rows[cell.RowHandle][cell.Column.ColumnHandle] != value)
                {
                    // Cells already holding the value are skipped, so a drag over unchanged cells
                    // raises no change event. The selection is cleared in either case.
                    SourceTable.Rows[cell.RowHandle][cell.Column.ColumnHandle] = value;
                    IsChanged = true;
                }
            }
            //value was changed trow event
            if (IsChanged)
                ThrowPropertyChangedEvent();
            //clear selection
            this.bgvMod.ClearSelection();
        }
        private void cheEditRadioButton_CheckedChanged(object sender, EventArgs e)
        {
            if (this.EditAble == false)
                return;
            // Runs for every change of Checked, unchecking included, and records the sender
            // without testing its state.
            CheckEdit senderCtrl = (CheckEdit)sender;
            this.tbcButtons.SelectedTabPage.Tag = senderCtrl;
            this.bgvMod.Appearance.SelectedRow.BackColor = senderCtrl.BackColor;
            this.bgvMod.Appearance.FocusedRow.BackColor = senderCtrl.BackColor;
        }

        #region bgvMod
        private void bgvMod_CustomDrawRowIndicator(object sender, DevExpress.XtraGrid.Views.Grid.RowIndicatorCustomDrawEventArgs e)
        {
            e.Info.DisplayText = GetRowText(e.RowHandle);
            e.Info.ImageIndex = -1;
        }
        private void bgvMod_CustomDrawCell(object sender, DevExpress.XtraGrid.Views.Base.RowCellCustomDrawEventArgs e)
        {
            // Cells show only color, never their digit.
            e.DisplayText = "";
            //paint back of a selection
            if (EditAble)
            {
                // Selected cells keep the view's selection color, which the active radio set, so
                // the drag previews the value to be written.
                DevExpress.XtraGrid.Columns.GridColumn[] selectedcols = this.bgvMod.GetSelectedCells(e.RowHandle);
                foreach (DevExpress.XtraGrid.Columns.GridColumn col in selectedcols)
                {
                    if (col == e.Column)
                        return;
                }
            }
            // Unset cells keep the default appearance.
            if (e.CellValue == DBNull.Value)
                return;
            byte CellValue = (byte)e.CellValue;
            Color color = Color.White;
            color = ModyBarvaDefinice.GetColorDef(this.KodAgenda, CellValue);
            e.Appearance.BackColor = color;
        }
        private void bgvMod_MouseUp(object sender, MouseEventArgs e)
        {
            // The grid's OptionsBehavior.Editable is false, so this is the only path by which
            // users change cell values.
            SaveAndClearSelection();
        }

        private void gdcMod_MouseMove(object sender, MouseEventArgs e)
        {
            // Outside a data cell, the label keeps its last text.
            GridHitInfo info = this.bgvMod.CalcHitInfo(new Point(e.X, e.Y));
            if (info.InRowCell)
                this.lblCellInfo.Text = string.Format("{0} {1}", GetRowText(info.RowHandle), GetColText(this.bgvMod.Columns.IndexOf(info.Column)));
        }
        #endregion

        #region SpecialControl Members

        /// <summary>
        /// Start a layout definition instance describing this specialControl
        /// </summary>
        /// <returns>Instance of the LayoutDefinition</returns>
        public override FormLayoutDefinition GetLayout()
        {
            // This control supplies no layout; SetLayout throws NotSupportedException.
            return null;
        }

        /// <summary>
        /// Set a layout definition instance describing this specialControl
        /// </summary>
        /// <param name="LayoutDefinition">instance of the LayoutDefinition</param>
        public override void SetLayout(FormLayoutDefinition layoutDefinition)
        {
            throw new NotSupportedException();
        }
        public override bool EditAble
        {
            get
            {
                return this.editable;
            } 
            set
            {
                editable = value;
                // Only the tab control is disabled. The grid stays usable for selection, while its
                // handlers check EditAble before writing or hiding selected cells.
                this.tbcButtons.Enabled = value;
            }
        }

        #endregion
    }
}
