// Stand-in for the DevExpress control library (not served by any registry), written from the calling code:
// the drop-down of a date editor, a Windows Forms month calendar; a picked day closes it and becomes the value.
using System;
using System.Windows.Forms;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraEditors.Repository;

namespace DevExpress.XtraEditors.Controls
{
  /// <summary>The calendar of the drop-down; picking a date raises OkClick.</summary>
  public class DateEditCalendar : Control
  {
    private readonly MonthCalendar month = new MonthCalendar();

    public DateEditCalendar(RepositoryItemDateEdit properties, object editValue)
    {
      Properties = properties;
      month.MaxSelectionCount = 1;
      month.Font = new System.Drawing.Font(month.Font.FontFamily, 8f); // Mono draws a day only where its line fits the day's cell: at 8.25 pt none fits
      month.ShowWeekNumbers = properties.ShowWeekNumbers;
      if (properties.MinValue > month.MinDate && properties.MinValue <= month.MaxDate) month.MinDate = properties.MinValue;
      if (properties.MaxValue < month.MaxDate && properties.MaxValue >= month.MinDate) month.MaxDate = properties.MaxValue;
      if (editValue is DateTime && (DateTime)editValue >= month.MinDate && (DateTime)editValue <= month.MaxDate) month.SetDate((DateTime)editValue);
      month.DateSelected += (s, e) => OnDateSelected(e.Start, e.End);
      month.KeyDown += (s, e) => { if (e.KeyCode == Keys.Enter) OnDateSelected(month.SelectionStart, month.SelectionEnd); };
      Controls.Add(month);
      Size = month.Size;
    }

    public RepositoryItemDateEdit Properties { get; private set; }
    public MonthCalendar MonthCalendar { get { return month; } }
    public DateTime DateTime { get; set; }
    public event EventHandler OkClick;

    protected virtual void OnDateSelected(DateTime start, DateTime end) { DateTime = start; RaiseOkClick(); }
    protected void RaiseOkClick() { if (OkClick != null) OkClick(this, EventArgs.Empty); }
    protected override void OnGotFocus(EventArgs e) { base.OnGotFocus(e); month.Focus(); }
  }
}

namespace DevExpress.XtraEditors.Popup
{
  /// <summary>The drop-down of a date editor, holding its calendar.</summary>
  public class VistaPopupDateEditForm : Control
  {
    private readonly DateEditCalendar calendar;

    public VistaPopupDateEditForm(DateEdit ownerEdit)
    {
      OwnerEdit = ownerEdit;
      calendar = CreateCalendar();
      Controls.Add(calendar);
      Size = calendar.Size;
    }

    public DateEdit OwnerEdit { get; private set; }
    public DateEditCalendar Calendar { get { return calendar; } }

    protected virtual DateEditCalendar CreateCalendar()
    {
      var c = new DateEditCalendar(OwnerEdit.Properties, OwnerEdit.EditValue);
      c.OkClick += OnOkClick;
      return c;
    }

    /// <summary>The picked day, keeping the time of day of the editor's value.</summary>
    public virtual object ResultValue
    {
      get { object v = OwnerEdit.EditValue; return v is DateTime ? calendar.DateTime.Date + ((DateTime)v).TimeOfDay : calendar.DateTime.Date; }
    }

    protected void OnOkClick(object sender, EventArgs e) { OwnerEdit.ClosePopup(true); }
    protected override void OnGotFocus(EventArgs e) { base.OnGotFocus(e); calendar.Focus(); }
  }
}
