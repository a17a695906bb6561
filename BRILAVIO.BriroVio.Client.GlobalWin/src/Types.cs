/*
 * Declares the shared types of the WinForms client, mostly the contract that the grid and the tree
 * list of an agenda both fulfil. IListControl lets callers drive either list through one set of
 * members: binding, appearance switches, record lookup and selection, layout get and set, and
 * events. GetPositionInfo returns a ListPositionInfo, which carries a record's neighbours as
 * nullable keys. Its boolean properties only report which of those keys are present.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using BRILAVIO.BriroVio.Client.BaseObjects;
using BRILAVIO.BriroVio.Client.Global;
using BRILAVIO.BriroVio.Client.GlobalWin.Events;

namespace BRILAVIO.BriroVio.Client.GlobalWin
{
    /// <summary>
    /// Formáty exportu seznamu (ListControlGrid/ListControlTree.ExportTo).
    /// </summary>
    public enum ControlExportType { HTML, MHT, PDF, RTF, TXT, XLS, CSV, IMG }

    /// <summary>
    /// Záložky dialogu sloupců v pořadí, v jakém jsou v designeru: zobrazení, řazení, filtrování.
    /// </summary>
    public enum DialogColumnsPage { PrvkyAgendy, Radit, Filtrovani }

    /// <summary>
    /// Druh formuláře pro tisk.
    /// </summary>
    public enum FormType { List, Edit }

    /// <summary>
    /// Rozložení formuláře agendy (seznam/editace, ukládá se na server) nebo formuláře
    /// určeného typem (dialog).
    /// </summary>
    public enum FormLayoutType { Agenda, NameSpace }

    /// <summary>
    /// Proudy vložené v sestavení (ResourceManager.GetResourceStream).
    /// </summary>
    public enum ResourceStreamType { Ribbon, CursorCopy, CursorMove, CursorNo, Cursor_Pointer, Icon, Splash, Betaversion, FormMainBackground, NkodIcon, LogInMyAccess }

    public delegate void SearchDelegate(ListSearchCondition searchCondition);

    /// <summary>
    /// Prvek, který se lokalizuje sám ze zdrojů formuláře.
    /// </summary>
    public interface ILocalize
    {
        void Localize(ComponentResourceManager resources);
    }

    /// <summary>
    /// Prvek agendy vložený do editačního formuláře (WinForms EmbeddedControl).
    /// </summary>
    public interface IEmbeddedControl
    {
    }

    /// <summary>
    /// Pozice záznamu v seznamu: sousední, první a poslední záznam (null, když není).
    /// </summary>
    public class ListPositionInfo
    {
        /// <summary>
        /// The record whose neighbours are described. It is not nullable, unlike the four neighbour
        /// keys.
        /// </summary>
        public Guid IdRecord { get; private set; }
        public Guid? IdNext { get; private set; }
        public Guid? IdPrevious { get; private set; }
        public Guid? IdLast { get; private set; }
        public Guid? IdFirst { get; private set; }
        /// <summary>
        /// Each flag is true exactly when the matching key has a value. For example, IdNext = null
        /// gives Next = false, while IdFirst set to any Guid gives First = true.
        /// </summary>
        public bool Next { get { return IdNext.HasValue; } }
        public bool Previous { get { return IdPrevious.HasValue; } }
        public bool Last { get { return IdLast.HasValue; } }
        public bool First { get { return IdFirst.HasValue; } }

        /// <summary>
        /// The keys come in the order next, previous, last, first. All four are Guid?, so a call
        /// with two of them swapped still compiles and silently reports the wrong neighbour.
        /// </summary>
        public ListPositionInfo(Guid idRecord, Guid? idNext, Guid? idPrevious, Guid? idLast, Guid? idFirst)
        {
            IdRecord = idRecord;
            IdNext = idNext;
            IdPrevious = idPrevious;
            IdLast = idLast;
            IdFirst = idFirst;
        }
    }

    /// <summary>
    /// Společné rozhraní seznamu agendy: mřížka (ListControlGrid) nebo strom (ListControlTree).
    /// </summary>
    public interface IListControl : DevExpress.XtraPrinting.IPrintable
    {
        /// <summary>
        /// These signatures match members of System.Windows.Forms.Control, so a Control-derived
        /// list satisfies them with its inherited members.
        /// </summary>
        bool Visible { get; set; }
        Form FindForm();
        object DataSource { get; set; }
        void BeginUpdate();
        void EndUpdate();

        bool AllowFilter { get; set; }
        bool AllowGroup { get; set; }
        bool AllowIncrementalSearch { get; set; }
        bool AllowRowSizing { get; set; }
        bool AllowSort { get; set; }
        Font AppearanceFont { get; set; }
        int BestFitMaxRowCount { get; set; }
        bool ColumnAutoWidth { get; set; }
        bool Editable { get; set; }
        bool EnableColumnMenu { get; set; }
        bool EnableFooterMenu { get; set; }
        bool EnableGroupPanelMenu { get; set; }
        object FilterControlSource { get; }
        string FilterString { get; set; }
        DevExpress.XtraGrid.Views.Grid.DrawFocusRectStyle FocusRectStyle { get; set; }
        ListRecord FocusedRecord { get; }
        int FocusedRowHandle { get; set; }
        DevExpress.XtraGrid.Views.Grid.GroupFooterShowMode GroupFooterShowMode { get; set; }
        object Images { get; set; }
        List<AgendaPrvekItem> Items { get; set; }
        bool MultiSelect { get; set; }
        int RowCountAll { get; }
        int RowCountSelection { get; }
        bool ShowAutoFilterRow { get; set; }
        bool ShowFooter { get; set; }
        bool ShowGroupPanel { get; set; }
        bool ShowHorzVertLines { get; set; }
        bool ShowIndicator { get; set; }

        void BestFitColumns();
        void ClearSelection();
        void ExportTo(ControlExportType exportType, string fileName);
        FormLayoutDefinition GetLayout();
        void SetLayout(FormLayoutDefinition layoutDefinition);
        ListPositionInfo GetPositionInfo(Guid idRecord);
        /// <summary>
        /// Records are looked up either by key, the IdRecord of a ListRecord, or by the int handle
        /// of their row in the view. SelectRecord has the same two overloads.
        /// </summary>
        ListRecord GetRecord(Guid idRecord);
        ListRecord GetRecord(int recordHandle);
        List<ListRecord> GetSelectedRecords();
        void SelectAll();
        void SelectRecord(int recordHandle);
        void SelectRecord(Guid idRecord);
        void SetBoundedIdColumn(string FieldName);
        void StateRestore();
        void StateSave();

        /// <summary>
        /// This interface includes both tree list and grid events. Each implementer must therefore
        /// declare both, even the one its own view never raises.
        /// </summary>
        event DevExpress.XtraTreeList.GetNodeDisplayValueEventHandler GetNodeDisplayValue;
        event DevExpress.XtraGrid.Views.Base.CustomColumnDataEventHandler CustomUnboundColumnData;
        event EventHandler SortChanged;
        event EventHandler DoubleClickInRow;
        event MouseEventHandler MouseRightButtonUpInRow;
        event ListControlColumnMenuEventHandler ShowColumnMenu;
        event EventHandler FocusedRecordChanged;
        event EventHandler Row_CountSelectionFilter_Changed;
        event MouseWheelZoomEventHandler MouseWheelZoom;
    }
}
