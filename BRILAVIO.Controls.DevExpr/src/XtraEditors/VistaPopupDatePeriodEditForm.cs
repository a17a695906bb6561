/*
 * VistaPopupDatePeriodEditForm is a Vista-style date popup that shows a period calendar instead of
 * a plain date calendar. Its result is the calendar's total periods rather than a single date.
 */
using System;

namespace BRILAVIO.Controls.DevExpr.XtraEditors
{
 public class VistaPopupDatePeriodEditForm : DevExpress.XtraEditors.Popup.VistaPopupDateEditForm
 {
  public VistaPopupDatePeriodEditForm(DateEdit ownerEdit)
   : base(ownerEdit)
  {
  }

  protected override DevExpress.XtraEditors.Controls.DateEditCalendar CreateCalendar()
  {
   // The calendar starts from the owner's properties and current edit value. Its OkClick is wired
   // to the popup's OnOkClick.
   VistaDatePeriodEditCalendar calendar = new VistaDatePeriodEditCalendar(OwnerEdit.Properties, OwnerEdit.EditValue);
   calendar.OkClick += new EventHandler(OnOkClick);
   return calendar;
  }

  public override object ResultValue
  {
   // The result is Calendar.TotalPeriods.GetCopy().
   get { return Calendar.TotalPeriods.GetCopy(); }
  }

  /// <summary>
  /// This gives null whenever the base calendar is not a VistaDatePeriodEditCalendar.
  /// </summary>
  public new virtual VistaDatePeriodEditCalendar Calendar
  {
   get { return base.Calendar as VistaDatePeriodEditCalendar; }
  }

 }
}
