// Stand-in for the DevExpress control library (not served by any registry), written from the calling code:
// the filter editor. It edits the filter string (criteria text such as "[Jmeno] = 'Novak'") in a text box;
// a list of the source grid's columns inserts a column into the text.
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using DevExpress.XtraEditors.Filtering;

namespace DevExpress.XtraEditors.Filtering
{
  /// <summary>A column that a filter may name; sorted by caption.</summary>
  public class FilterColumn : IComparable<FilterColumn>
  {
    public FilterColumn(string fieldName, string caption) { FieldName = fieldName; ColumnCaption = caption; }
    public string FieldName { get; private set; }
    public string ColumnCaption { get; private set; }
    public void SetColumnCaption(string caption) { ColumnCaption = caption; }
    public int CompareTo(FilterColumn other) { return string.Compare(ColumnCaption, other == null ? null : other.ColumnCaption, StringComparison.CurrentCulture); }
    public override string ToString() { return ColumnCaption; }
  }

  public class FilterColumnCollection : List<FilterColumn> { }
}

namespace DevExpress.XtraEditors
{
  public class FilterChangedEventArgs : EventArgs { }
  public delegate void FilterChangedEventHandler(object sender, FilterChangedEventArgs e);

  public class FilterControlEventArgs : EventArgs
  {
    public FilterControlEventArgs(FilterControl filterControl) { FilterControl = filterControl; }
    public FilterControl FilterControl { get; private set; }
  }
  public delegate void FilterControlEventHandler(object sender, FilterControlEventArgs e);

  public class FilterControl : Control
  {
    private readonly FilterColumnCollection filterColumns = new FilterColumnCollection();
    private readonly TextBox text = new TextBox();
    private readonly ComboBox columns = new ComboBox();
    private object sourceControl;

    public FilterControl()
    {
      SortFilterColumns = true;
      text.Multiline = true;
      text.ScrollBars = ScrollBars.Vertical;
      text.Dock = DockStyle.Fill;
      text.TextChanged += (s, e) => { if (FilterChanged != null) FilterChanged(this, new FilterChangedEventArgs()); };
      columns.Dock = DockStyle.Top;
      columns.DropDownStyle = ComboBoxStyle.DropDownList;
      columns.DropDown += (s, e) => ListColumns();
      // Mono raises no SelectionChangeCommitted for a click in the list; refilling the list clears the choice (no column)
      columns.SelectedIndexChanged += (s, e) => InsertColumn(columns.SelectedItem as FilterColumn);
      Controls.Add(text);
      Controls.Add(columns);
    }

    public event FilterChangedEventHandler FilterChanged;
    public bool ShowGroupCommandsIcon { get; set; }
    public bool ShowOperandTypeIcon { get; set; }
    public bool SortFilterColumns { get; set; }
    public FilterColumnCollection FilterColumns { get { return filterColumns; } }

    public string FilterString
    {
      get { return text.Text.Trim(); }
      set { text.Text = value ?? string.Empty; }
    }

    /// <summary>The grid (or a control holding one) whose columns the filter may name.</summary>
    public object SourceControl
    {
      get { return sourceControl; }
      set
      {
        sourceControl = value;
        filterColumns.Clear();
        DevExpress.XtraGrid.GridControl grid = FindGrid(value as Control);
        var view = grid == null ? null : grid.MainView as DevExpress.XtraGrid.Views.Base.ColumnView;
        if (view != null)
          foreach (DevExpress.XtraGrid.Columns.GridColumn c in view.Columns)
            if (!string.IsNullOrEmpty(c.FieldName)) filterColumns.Add(new FilterColumn(c.FieldName, c.Caption));
        if (SortFilterColumns) filterColumns.Sort();
        ListColumns();
      }
    }

    /// <summary>The columns in the drop-down (again as it opens, in their order then); Mono sizes the list before
    /// the drop-down's event, so the list holds them before it first opens.</summary>
    private void ListColumns() { columns.Items.Clear(); foreach (FilterColumn c in filterColumns) columns.Items.Add(c); }

    private static DevExpress.XtraGrid.GridControl FindGrid(Control control)
    {
      if (control == null) return null;
      if (control is DevExpress.XtraGrid.GridControl) return (DevExpress.XtraGrid.GridControl)control;
      foreach (Control child in control.Controls) { var grid = FindGrid(child); if (grid != null) return grid; }
      return null;
    }

    private void InsertColumn(FilterColumn column)
    {
      if (column == null) return;
      // the caret goes after the name (focusing the box would select all its text, which the next key replaces)
      int start = text.SelectionStart;
      text.SelectedText = "[" + column.FieldName + "]";
      text.Focus();
      text.Select(start + column.FieldName.Length + 2, 0);
    }
  }
}
