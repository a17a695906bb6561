// Stand-in for the DevExpress control library (not served by any registry), written from the calling code:
// the drop-down editors: combo box, image combo box, lookup, date, colour and popup container. The drop-down
// opens under the editor as a Windows Forms tool strip drop-down.
using System;
using System.ComponentModel;
using System.Drawing;
using System.Globalization;
using System.Windows.Forms;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraEditors.Repository;

namespace DevExpress.XtraEditors
{
  public class PopupBaseEdit : ButtonEdit
  {
    private PopupDropDown dropDown;
    private bool accepted;

    /// <summary>The drop-down. Shown, it holds the keyboard (Mono sends every key to it until it is dismissed):
    /// it leaves the keys to its control (the list moves, Enter chooses) and Escape cancels; choosing or
    /// cancelling is a click on its item, which ends that hold before it closes.</summary>
    private class PopupDropDown : ToolStripDropDown
    {
      private readonly PopupBaseEdit edit;
      public PopupDropDown(PopupBaseEdit edit) { this.edit = edit; }

      protected override bool ProcessDialogKey(Keys keyData)
      {
        if (keyData != Keys.Escape) return false;
        edit.ClosePopup(false);
        return true;
      }

      public void CloseChosen()
      {
        OnItemClicked(new ToolStripItemClickedEventArgs(Items[0]));
        Close(ToolStripDropDownCloseReason.ItemClicked);
      }
    }

    public override string EditorTypeName { get { return "PopupBaseEdit"; } }
    public new RepositoryItemPopupBase Properties { get { return (RepositoryItemPopupBase)base.Properties; } }
    public bool IsPopupOpen { get { return dropDown != null && dropDown.Visible; } }
    public event CloseUpEventHandler CloseUp;
    public event CancelEventHandler QueryPopUp;
    public event EventHandler Popup;
    public event EventHandler Closed;

    /// <summary>The control shown in the drop-down; null for an editor without one.</summary>
    protected virtual Control CreatePopupControl() { return null; }
    /// <summary>The value chosen in the drop-down.</summary>
    protected virtual object GetPopupValue(Control popup) { return EditValue; }

    public virtual void ShowPopup()
    {
      // A disposed editor is on no screen, so it has no drop-down to show (a timer of its owner may still ask).
      if (Properties.ReadOnly || IsPopupOpen || IsDisposed) return;
      var q = new CancelEventArgs();
      Properties.RaiseQueryPopUp(this, q);
      if (QueryPopUp != null) QueryPopUp(this, q);
      if (q.Cancel) return;
      Control popup = CreatePopupControl();
      if (popup == null) return;
      accepted = false;
      var host = new ToolStripControlHost(popup);
      host.Margin = Padding.Empty; host.Padding = Padding.Empty; host.AutoSize = false; host.Size = popup.Size;
      host.Font = popup.Font; // the drop-down's own font would enlarge the popup's rows beyond the size set
      dropDown = new PopupDropDown(this);
      dropDown.Padding = Padding.Empty;
      dropDown.Items.Add(host);
      dropDown.Closed += (s, e) => FinishPopup(popup);
      Properties.RaisePopup(this);
      if (Popup != null) Popup(this, EventArgs.Empty);
      dropDown.Show(this, new Point(0, Height));
      popup.Focus();
    }

    /// <summary>Closes the drop-down; the chosen value is taken when accept is true.</summary>
    public void ClosePopup(bool accept)
    {
      accepted = accept;
      if (dropDown == null) return;
      bool chosenInside = dropDown.ContainsFocus;
      dropDown.CloseChosen();
      if (chosenInside) Focus(); // the keyboard goes back to the editor, not to the hidden drop-down
    }
    public void ClosePopup() { ClosePopup(true); }
    public void CancelPopup() { ClosePopup(false); }

    private void FinishPopup(Control popup)
    {
      var e = new CloseUpEventArgs(accepted ? GetPopupValue(popup) : EditValue, accepted);
      Properties.RaiseCloseUp(this, e);
      if (CloseUp != null) CloseUp(this, e);
      if (e.AcceptValue) EditValue = e.Value;
      if (Closed != null) Closed(this, EventArgs.Empty);
      dropDown = null;
    }

    protected override void OnClickButton(EditorButton button)
    {
      if (button.Kind == ButtonPredefines.Combo || button.Kind == ButtonPredefines.DropDown) ShowPopup();
    }

    protected override void OnKeyDown(KeyEventArgs e)
    {
      base.OnKeyDown(e);
      if (!e.Handled && (e.KeyCode == Keys.F4 || e.Alt && e.KeyCode == Keys.Down)) { ShowPopup(); e.Handled = true; }
    }

    protected override void OnMouseUp(MouseEventArgs e)
    {
      base.OnMouseUp(e);
      // In this stub, a mouse-up on an editor whose TextEditStyle is not Standard opens the
      // drop-down even when ShowDropDown is DoubleClick. In DevExpress, DoubleClick opens it only
      // on a double click; here the later double click finds the drop-down already open and does
      // nothing.
      if (Properties.TextEditStyle != TextEditStyles.Standard && Properties.ShowDropDown != ShowDropDown.Never) ShowPopup();
    }

    protected override void OnDoubleClick(EventArgs e) { base.OnDoubleClick(e); if (Properties.ShowDropDown == ShowDropDown.DoubleClick) ShowPopup(); }

    /// <summary>A list box for a drop-down: a click or Enter accepts, Escape cancels.</summary>
    protected ListBox CreateListPopup(System.Collections.IEnumerable items, object selected)
    {
      var list = new ListBox();
      list.IntegralHeight = false;
      foreach (object i in items) list.Items.Add(i);
      int rows = Math.Max(1, Math.Min(list.Items.Count, Properties.DropDownRows > 0 ? Properties.DropDownRows : 7));
      list.Size = new Size(Math.Max(Width, 80), rows * list.ItemHeight + 4);
      list.SelectedItem = selected;
      list.MouseClick += (s, e) => { if (list.IndexFromPoint(e.Location) >= 0) ClosePopup(true); };
      list.KeyDown += (s, e) =>
      {
        if (e.KeyCode == Keys.Enter) ClosePopup(true);
        else if (e.KeyCode == Keys.Escape) ClosePopup(false);
        else if ((e.KeyCode == Keys.Down || e.KeyCode == Keys.Up) && list.SelectedIndex < 0 && list.Items.Count > 0) list.SelectedIndex = 0; // Mono's list only focuses the first
      };
      return list;
    }
  }

  /// <summary>A combo box: the value is one of Items (or typed text when the text editor is enabled).</summary>
  public class ComboBoxEdit : PopupBaseEdit
  {
    public override string EditorTypeName { get { return "ComboBoxEdit"; } }
    public new RepositoryItemComboBox Properties { get { return (RepositoryItemComboBox)base.Properties; } }
    public event EventHandler SelectedIndexChanged;
    public event EventHandler SelectedValueChanged;

    public int SelectedIndex
    {
      get { object v = EditValue; for (int i = 0; i < Properties.Items.Count; i++) if (ImageComboBoxItemCollection.ValuesEqual(ItemValue(Properties.Items[i]), v)) return i; return -1; }
      set { EditValue = value >= 0 && value < Properties.Items.Count ? ItemValue(Properties.Items[value]) : null; }
    }

    public object SelectedItem
    {
      get { int i = SelectedIndex; return i >= 0 ? Properties.Items[i] : null; }
      set { EditValue = ItemValue(value); }
    }

    /// <summary>The value that choosing an item gives.</summary>
    protected virtual object ItemValue(object item) { return item; }

    /// <summary>Lets the handler set the colours of each item of the drop-down list (or draw it itself).</summary>
    public event ListBoxDrawItemEventHandler DrawItem;

    protected override Control CreatePopupControl()
    {
      ListBox list = CreateListPopup(Properties.Items, SelectedItem);
      if (DrawItem == null) return list;
      list.DrawMode = DrawMode.OwnerDrawFixed;
      list.DrawItem += (s, e) =>
      {
        bool selected = (e.State & DrawItemState.Selected) != 0;
        DevExpress.Utils.AppearanceObject appearance = new DevExpress.Utils.AppearanceObject();
        ListBoxDrawItemEventArgs args = new ListBoxDrawItemEventArgs(e.Graphics, appearance, e.Bounds, e.Index >= 0 ? list.Items[e.Index] : null, e.Index, e.State);
        DrawItem(this, args);
        if (args.Handled || e.Index < 0) return;
        using (Brush back = new SolidBrush(selected ? SystemColors.Highlight : appearance.BackColor.IsEmpty ? list.BackColor : appearance.BackColor)) e.Graphics.FillRectangle(back, e.Bounds);
        Color fore = selected ? SystemColors.HighlightText : appearance.ForeColor.IsEmpty ? list.ForeColor : appearance.ForeColor;
        TextRenderer.DrawText(e.Graphics, list.GetItemText(list.Items[e.Index]), list.Font, e.Bounds, fore, TextFormatFlags.VerticalCenter | TextFormatFlags.Left);
      };
      return list;
    }
    protected override object GetPopupValue(Control popup) { var l = (ListBox)popup; return l.SelectedItem != null ? ItemValue(l.SelectedItem) : EditValue; }

    protected override string FormatValue(object value)
    {
      if (value != null && !(value is DBNull) && Properties.DisplayFormat.FormatType == DevExpress.Utils.FormatType.None) return value.ToString();
      return base.FormatValue(value);
    }

    protected override void OnEditValueChanged()
    {
      base.OnEditValueChanged();
      Properties.RaiseSelectedIndexChanged(this);
      if (SelectedIndexChanged != null) SelectedIndexChanged(this, EventArgs.Empty);
      if (SelectedValueChanged != null) SelectedValueChanged(this, EventArgs.Empty);
    }

  }

  public class ImageComboBoxEdit : ComboBoxEdit
  {
    public override string EditorTypeName { get { return "ImageComboBoxEdit"; } }
    public new RepositoryItemImageComboBox Properties { get { return (RepositoryItemImageComboBox)base.Properties; } }
    public new ImageComboBoxItem SelectedItem { get { return (ImageComboBoxItem)base.SelectedItem; } set { base.SelectedItem = value; } }
    protected override object ItemValue(object item) { var i = item as ImageComboBoxItem; return i != null ? i.Value : item; }
    protected override string FormatValue(object value) { return Properties.GetDisplayText(Properties.DisplayFormat, value); }

    private bool itemsHooked;
    /// <summary>Items filled in after the value show the value's item.</summary>
    protected override void UpdateDisplay()
    {
      base.UpdateDisplay();
      if (!itemsHooked && Properties != null) { itemsHooked = true; Properties.Items.CollectionChanged += (s, e) => UpdateDisplay(); }
    }

    /// <summary>A click on a cycling cell: the value moves on to the next item (from the last to the first).</summary>
    internal void SelectNextItem()
    {
      ImageComboBoxItemCollection items = Properties.Items;
      if (items.Count > 0) EditValue = items[(items.IndexOf(items.GetItem(EditValue)) + 1) % items.Count].Value;
    }
  }

  /// <summary>A lookup: the drop-down lists the rows of DataSource in Columns; the value is the row's ValueMember.</summary>
  public class LookUpEdit : PopupBaseEdit
  {
    public LookUpEdit() { Properties.TextEditStyle = TextEditStyles.DisableTextEditor; }
    public override string EditorTypeName { get { return "LookUpEdit"; } }
    public new RepositoryItemLookUpEdit Properties { get { return (RepositoryItemLookUpEdit)base.Properties; } }

    public object GetSelectedDataRow() { return Properties.GetDataSourceRowByKeyValue(EditValue); }
    public object GetColumnValue(string fieldName) { return Properties.GetRowValue(GetSelectedDataRow(), fieldName); }
    public int ItemIndex
    {
      get { return Properties.GetRows().IndexOf(GetSelectedDataRow()); }
      set { var rows = Properties.GetRows(); EditValue = value >= 0 && value < rows.Count ? Properties.GetRowValue(rows[value], Properties.ValueMember) : null; }
    }

    protected override string FormatValue(object value) { return Properties.GetDisplayText(Properties.DisplayFormat, value); }

    protected override Control CreatePopupControl()
    {
      var view = new ListView();
      view.View = View.Details; view.FullRowSelect = true; view.MultiSelect = false; view.HideSelection = false;
      view.HeaderStyle = Properties.ShowHeader ? ColumnHeaderStyle.Nonclickable : ColumnHeaderStyle.None;
      view.GridLines = Properties.ShowLines;
      var p = Properties;
      bool hasColumns = false;
      foreach (LookUpColumnInfo c in p.Columns) if (c.Visible) { view.Columns.Add(c.Caption ?? c.FieldName, c.Width > 0 ? c.Width : 100); hasColumns = true; }
      if (!hasColumns) view.Columns.Add(p.DisplayMember ?? string.Empty, Math.Max(Width - 8, 80));
      object selected = GetSelectedDataRow();
      foreach (object row in p.GetRows())
      {
        ListViewItem item = null;
        if (hasColumns)
        {
          foreach (LookUpColumnInfo c in p.Columns)
          {
            if (!c.Visible) continue;
            object v = p.GetRowValue(row, c.FieldName);
            string text = v == null ? string.Empty : v is IFormattable && !string.IsNullOrEmpty(c.FormatString) ? ((IFormattable)v).ToString(c.FormatString, null) : v.ToString();
            if (item == null) item = new ListViewItem(text); else item.SubItems.Add(text);
          }
        }
        else
        {
          object v = p.GetRowValue(row, p.DisplayMember);
          item = new ListViewItem(v == null ? string.Empty : v.ToString());
        }
        item.Tag = row;
        if (row == selected) item.Selected = true;
        view.Items.Add(item);
      }
      int rows = Math.Max(1, Math.Min(view.Items.Count, p.DropDownRows > 0 ? p.DropDownRows : 7));
      view.Size = new Size(Math.Max(Width, 120), rows * 18 + 28);
      view.MouseClick += (s, e) => ClosePopup(true);
      view.KeyDown += (s, e) => { if (e.KeyCode == Keys.Enter) ClosePopup(true); else if (e.KeyCode == Keys.Escape) ClosePopup(false); };
      return view;
    }

    protected override object GetPopupValue(Control popup)
    {
      var view = (ListView)popup;
      if (view.SelectedItems.Count == 0) return EditValue;
      return Properties.GetRowValue(view.SelectedItems[0].Tag, Properties.ValueMember);
    }
  }

  /// <summary>A date; the drop-down is a month calendar.</summary>
  public class DateEdit : PopupBaseEdit
  {
    public override string EditorTypeName { get { return "DateEdit"; } }
    public new RepositoryItemDateEdit Properties { get { return (RepositoryItemDateEdit)base.Properties; } }

    public DateTime DateTime
    {
      get { return EditValue is DateTime ? (DateTime)EditValue : DateTime.MinValue; }
      set { EditValue = value; }
    }

    protected override object ParseText(string text)
    {
      if (text.Trim().Length == 0) return null;
      DateTime d;
      string format = Properties.EditFormat.FormatString;
      if (!(!string.IsNullOrEmpty(format) && format.Length > 1 && DateTime.TryParseExact(text, format, CultureInfo.CurrentCulture, DateTimeStyles.None, out d))) d = DateTime.Parse(text, CultureInfo.CurrentCulture);
      if (d < Properties.MinValue || d > Properties.MaxValue) throw new FormatException(); // a date out of MinValue..MaxValue is not taken
      return d;
    }

    public event EventHandler DateTimeChanged;

    protected override void OnEditValueChanged()
    {
      base.OnEditValueChanged();
      if (DateTimeChanged != null) DateTimeChanged(this, EventArgs.Empty);
    }

    /// <summary>The drop-down form with its calendar.</summary>
    protected virtual DevExpress.XtraEditors.Popup.VistaPopupDateEditForm CreatePopupForm() { return new DevExpress.XtraEditors.Popup.VistaPopupDateEditForm(this); }

    protected override Control CreatePopupControl() { return CreatePopupForm(); }

    protected override object GetPopupValue(Control popup) { return ((DevExpress.XtraEditors.Popup.VistaPopupDateEditForm)popup).ResultValue; }
  }

  /// <summary>A colour, chosen in the colour dialog.</summary>
  public class ColorEdit : PopupBaseEdit
  {
    public override string EditorTypeName { get { return "ColorEdit"; } }
    public new RepositoryItemColorEdit Properties { get { return (RepositoryItemColorEdit)base.Properties; } }
    public event EventHandler ColorChanged;

    protected override void OnEditValueChanged()
    {
      base.OnEditValueChanged();
      if (ColorChanged != null) ColorChanged(this, EventArgs.Empty);
    }
    public Color Color
    {
      get { object v = EditValue; return v is Color ? (Color)v : v is int ? Color.FromArgb((int)v) : Color.Empty; }
      set { EditValue = Properties.StoreColorAsInteger ? (object)value.ToArgb() : value; }
    }

    /// <summary>
    /// Unlike DevExpress, whose ColorEdit drops down a palette with Custom, Web and System tabs,
    /// this stub opens a modal ColorDialog. It raises only the properties' CloseUp, not QueryPopUp,
    /// Popup, the editor's own CloseUp or Closed, and IsPopupOpen stays false while the dialog is
    /// shown.
    /// </summary>
    public override void ShowPopup()
    {
      if (Properties.ReadOnly) return;
      using (var dialog = new ColorDialog())
      {
        dialog.Color = Color;
        bool ok = dialog.ShowDialog(FindForm()) == DialogResult.OK;
        var e = new CloseUpEventArgs(Properties.StoreColorAsInteger ? (object)dialog.Color.ToArgb() : dialog.Color, ok);
        Properties.RaiseCloseUp(this, e);
        if (e.AcceptValue) EditValue = e.Value;
      }
    }

    protected override void UpdateDisplay()
    {
      base.UpdateDisplay();
      if (MaskBox != null && !Color.IsEmpty) MaskBox.BackColor = Color;
    }

    protected override string FormatValue(object value) { return Color.IsEmpty ? string.Empty : Color.IsNamedColor ? Color.Name : string.Format("{0}, {1}, {2}", Color.R, Color.G, Color.B); }
  }

  /// <summary>A panel that a PopupContainerEdit shows as its drop-down.</summary>
  public class PopupContainerControl : Panel
  {
    public PopupContainerEdit OwnerEdit { get; internal set; }
  }

  public class PopupContainerEdit : PopupBaseEdit
  {
    public override string EditorTypeName { get { return "PopupContainerEdit"; } }
    public new RepositoryItemPopupContainerEdit Properties { get { return (RepositoryItemPopupContainerEdit)base.Properties; } }
    protected override Control CreatePopupControl()
    {
      var c = Properties.PopupControl;
      if (c == null) return null;
      if (c.Parent != null) c.Parent.Controls.Remove(c);
      c.OwnerEdit = this;
      c.Visible = true;
      return c;
    }
  }
}
