using System;
using System.Collections.Generic;
using BRILAVIO.BriroVio.Client.BaseObjects;
using BRILAVIO.BriroVio.Client.Global;
using DevExpress.XtraGrid.Menu;
using DevExpress.XtraTreeList.Menu;

namespace BRILAVIO.BriroVio.Client.GlobalWin.Events
{
    /// <summary>
    /// Agenda vyvolaná z navigátoru, případně s rozložením, které se má použít.
    /// </summary>
    public class AgendaInvokedEventArgs : EventArgs
    {
        public Agenda Agenda { get; private set; }
        public Guid? IdLayout { get; private set; }

        public AgendaInvokedEventArgs(Agenda agenda, Guid? idLayout)
        {
            Agenda = agenda;
            IdLayout = idLayout;
        }
    }
    public delegate void AgendaInvokedEventHandler(object sender, AgendaInvokedEventArgs e);

    /// <summary>
    /// Záznam agendy zpracovaný editačním formulářem (uložení, smazání, obnovení).
    /// </summary>
    public class EditRecordExecutedEventArgs : EventArgs
    {
        public Agenda Agenda { get; private set; }
        public EditRecord EditRecord { get; private set; }
        public ExecRecordType ExecType { get; private set; }

        public EditRecordExecutedEventArgs(Agenda agenda, EditRecord editRecord, ExecRecordType execType)
        {
            Agenda = agenda;
            EditRecord = editRecord;
            ExecType = execType;
        }
    }
    public delegate void EditRecordExecutedEventHandler(frmEdit sender, EditRecordExecutedEventArgs e);

    /// <summary>
    /// Editační formulář přešel na jiný záznam.
    /// </summary>
    public class EditFormRecordChangedEventArgs : EventArgs
    {
        public EditRecord Record { get; private set; }

        public EditFormRecordChangedEventArgs(EditRecord record)
        {
            Record = record;
        }
    }
    public delegate void EditFormRecordChangedEventHandler(frmEdit sender, EditFormRecordChangedEventArgs e);

    /// <summary>
    /// Záznamy vybrané v seznamu a předané do volajícího prvku (TransferEdit).
    /// </summary>
    public class RecordTransferEventArgs : EventArgs
    {
        public List<ListRecord> Records { get; private set; }

        public RecordTransferEventArgs(List<ListRecord> records)
        {
            Records = records;
        }
    }
    public delegate void RecordTransferEventHandler(object sender, RecordTransferEventArgs e);

    /// <summary>
    /// Průběh načítání dat seznamu: počet všech záznamů a procento načtených.
    /// </summary>
    public class ListDataRangeLoadedEventArgs : EventArgs
    {
        public int CountTotal { get; private set; }
        /// <summary>
        /// Záznamy, které služba ještě nevydala (0 u poslední dávky).
        /// </summary>
        public int CountRest { get; private set; }

        public int ProcLoaded
        {
            get { return CountTotal <= 0 ? 100 : (int)((long)(CountTotal - CountRest) * 100 / CountTotal); }
        }

        public ListDataRangeLoadedEventArgs(int countTotal, int countRest)
        {
            CountTotal = countTotal;
            CountRest = countRest;
        }
    }
    public delegate void ListDataRangeLoadedEventHandler(object sender, ListDataRangeLoadedEventArgs e);

    public delegate void ListRecordPositionChandedEventHandler(frmList sender);

    /// <summary>
    /// Menu sloupce seznamu: mřížky nebo stromu (druhé je null).
    /// </summary>
    public class ListControlColumnMenuEventArgs : EventArgs
    {
        public GridViewColumnMenu GridMenu { get; private set; }
        public TreeListColumnMenu TreeMenu { get; private set; }

        public ListControlColumnMenuEventArgs(GridViewColumnMenu gridMenu)
        {
            GridMenu = gridMenu;
        }

        public ListControlColumnMenuEventArgs(TreeListColumnMenu treeMenu)
        {
            TreeMenu = treeMenu;
        }
    }
    public delegate void ListControlColumnMenuEventHandler(object sender, ListControlColumnMenuEventArgs e);

    public delegate void MouseWheelZoomEventHandler(object sender, EventArgs e);

    /// <summary>
    /// Rozložení seznamu, které má navigátor přidat mezi vlastní položky.
    /// </summary>
    public class ListLayoutAddToCustomEventArgs : EventArgs
    {
        public FormLayoutInfo LayoutInfo { get; private set; }
        public string LayoutName { get; private set; }

        public ListLayoutAddToCustomEventArgs(FormLayoutInfo layoutInfo, string layoutName)
        {
            LayoutInfo = layoutInfo;
            LayoutName = layoutName;
        }
    }
    public delegate void ListLayoutAddToCustomEventHandler(FormManager sender, ListLayoutAddToCustomEventArgs e);

    /// <summary>
    /// Formulář vytvořený přes FormManager.
    /// </summary>
    public class BaseFormConstructEventArgs : EventArgs
    {
        public frmBase Form { get; private set; }

        public BaseFormConstructEventArgs(frmBase form)
        {
            Form = form;
        }
    }
    public delegate void BaseFormConstructEventHandler(object sender, BaseFormConstructEventArgs e);

    public delegate void ConfigChangedEventHandler(object sender, EventArgs e);

    /// <summary>
    /// Text vložený ze schránky.
    /// </summary>
    public class TextEventArgs : EventArgs
    {
        public string Text { get; private set; }

        public TextEventArgs(string text)
        {
            Text = text;
        }
    }
    public delegate void TextEditClipboardPasteEventHandler(object sender, TextEventArgs e);

    /// <summary>Zobrazení hlášení v okně z jiného vlákna (Invoke).</summary>
    public delegate void ShowMessageDelegate(string message);
}
