// Stand-in for the DevExpress control library, written from the calling code: the data-layer enums, events and interfaces the clients use.
using System;

namespace DevExpress.Data
{
    /// <summary>Value type of an unbound column; the project's own type codes are cast to it.</summary>
    public enum UnboundColumnType { Bound = 0, Integer = 1, Decimal = 2, DateTime = 3, String = 4, Boolean = 5, Object = 6 }

    public enum ColumnSortOrder { None = 0, Ascending = 1, Descending = 2 }

    public delegate void SelectionChangedEventHandler(object sender, SelectionChangedEventArgs e);

    /// <summary>Raised when the rows selected in a view change.</summary>
    public class SelectionChangedEventArgs : EventArgs
    {
    }

    /// <summary>Display names of a report data source and its members.</summary>
    public interface IDataDictionary
    {
        string GetDataSourceDisplayName();
        string GetObjectDisplayName(string dataMember);
    }

    /// <summary>Switch kept for the callers; the stand-in's data controller runs on the UI thread only.</summary>
    public static class CurrencyDataController
    {
        public static bool DisableThreadingProblemsDetection;
    }
}
