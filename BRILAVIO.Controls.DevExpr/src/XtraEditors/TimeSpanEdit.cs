/*
 * Spin editor for hours-and-minutes durations whose settings live in RepositoryItemTimeSpanEdit.
 * Assigned values and typed text pass through TimeSpanHelper.Parse, so EditValue holds a TimeSpan
 * or null. A comma, period or numpad decimal key switches the repository to the comma mask with
 * hundredths of an hour. An edit value whose text lacks a comma switches it back to the colon
 * mask. The spin buttons step the part on the caret's side of the separator and carry between
 * minutes and hours.
 */
using System;
using System.Windows.Forms;
using System.ComponentModel;
using BRILAVIO.Controls.DevExpr.Interface;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Repository;
using DevExpress.XtraEditors.Controls;

namespace BRILAVIO.Controls.DevExpr.XtraEditors {
  [ToolboxItem(true)]
  public class TimeSpanEdit : BaseSpinEdit, IClipboardSupport, IEditAble
  {
    public TimeSpanFormat TimeSpanFormat
    {
      get
      {
        return this.Properties.TimeSpanFormat;
      }
      set
      {
        this.Properties.TimeSpanFormat = value;
      }
    }

    public override string EditorTypeName { get { return RepositoryItemTimeSpanEdit.TimeSpanEditName; } }

    [DesignerSerializationVisibility(DesignerSerializationVisibility.Content)]
    public new RepositoryItemTimeSpanEdit Properties { get { return base.Properties as RepositoryItemTimeSpanEdit; } }

    public override object EditValue
    {
      // With ExportMode.DisplayText a reader gets the formatted string, for example "1:30",
      // instead of the TimeSpan.
      get
      {
        if (Properties.ExportMode == ExportMode.DisplayText)
          return Properties.GetDisplayText(null, base.EditValue);
        return base.EditValue;
      }
      // A TimeSpan is stored and resets the colon mask. A string is parsed, so "" gives null and
      // "2" gives 2:00. A float gives hours plus its fraction as minutes, so 1.5 gives 1:30. Any
      // other value, null included, clears the editor.
      set
      {
        if (value is TimeSpan)
        {
          base.EditValue=value;
          Properties.CommaEditMask = false;
          Properties.UpdateFormats();
        }
        else if (value is string)
          base.EditValue=TimeSpanHelper.Parse((string)value);
        else if (value is float)
          base.EditValue=TimeSpanHelper.Parse((float) value);
        else
          base.EditValue=null;
      }
    }

    /// <summary>
    /// Typed text becomes a TimeSpan like a text given as EditValue ("2" is 2:00), so readers of EditValue get a TimeSpan.
    /// </summary>
    protected override object ParseText(string text)
    {
      // Trimming makes blank text parse to null.
      return TimeSpanHelper.Parse(text.Trim());
    }

    /// <summary>
    /// Makes sure the editor name is registered before any instance is created.
    /// </summary>
    static TimeSpanEdit() {
      RepositoryItemTimeSpanEdit.RegisterTimeSpanEdit();
    }

    public TimeSpanEdit() {
      fOldEditValue = fEditValue = null;
      this.Spin +=new SpinEventHandler(TimeSpanEdit_Spin);
    }


    protected override void OnKeyDown(KeyEventArgs e)
    {
      base.OnKeyDown(e);
      // After base handling, any decimal-separator key turns on comma mode, rebuilds the mask and
      // selects the part after the separator.
      if (e.KeyData==Keys.Oemcomma || e.KeyData==Keys.OemPeriod || e.KeyData==Keys.Decimal)        
      {
        switch (TimeSpanFormat)
        {
          case TimeSpanFormat.Positive:
          case TimeSpanFormat.AllowNegative:
            break;
        }                
        this.Properties.CommaEditMask = true;
        this.Properties.UpdateFormats();
        SpinSelectFirstSecPart(false);
      }
    }

    protected override void OnEditValueChanged()
    {
      base.OnEditValueChanged();
      // Leaves comma mode once the text no longer holds a comma, for example after a TimeSpan was
      // assigned.
      if (!this.Text.Contains(",")&& this.Properties.CommaEditMask)
      {
        this.Properties.CommaEditMask = false;
        this.Properties.UpdateFormats();
      }      
    }
    
    private void TimeSpanEdit_Spin( object sender, SpinEventArgs e)
    {
      // Marking the spin as handled keeps the base spin logic from changing the value as well.
      e.Handled = true;

      String full = this.Text;
      String oldPart = "";
      // initial caret position
      int iInitialSelStart = this.SelectionStart;
      // initial selected text length
      int iInitialSelLenth = this.SelectionLength;
      // index of the : separator
      int iSeparatorIndex = full.IndexOfAny(TimeSpanHelper.TimeSeparators);


      //is empty ??
      if (full.Length==0)
      {
        Text = new TimeSpan().ToString();
        return;
      }

      bool simpleCase;

      int selected = SelectedText.IndexOfAny(TimeSpanHelper.TimeSeparators);
      // A selection that contains a separator counts as a spin of the hour part.
      if (selected>=0)
      {
        iInitialSelStart = 0;
      }
      oldPart = full.Substring(0, iSeparatorIndex);
      String minutes = full.Substring(iSeparatorIndex+1);

      bool hourPart = true;
      // A caret before the separator picks the hours and any other position picks the minutes. The
      // chosen part is selected so the assignments to SelectedText below replace only that part.
      if (iInitialSelStart < iSeparatorIndex)
      {
        // the edit is in the first part
        simpleCase = true;
        this.Select(0, iSeparatorIndex - 1);
        this.SelectionLength += 1;
      }
      else
      {
        // the edit is in the second part
        simpleCase = false;
        hourPart = false;
        this.Select(iSeparatorIndex+1, full.Length-iSeparatorIndex-1);
      }

      // Any exception, such as a part that is not a number, ends the spin silently.
      try
      {
        if (simpleCase)
        {
          int iValue = int.Parse(this.SelectedText);
          SpinUpdateFirtPart(ref iValue, e.IsSpinUp, true);

          SpinSelectFirstSecPart(true);
        }
        else
        {          
          // In comma mode the second part is hundredths of an hour, so it runs to 99 instead of
          // 59.
          int MinutesMaxValue = Properties.CommaEditMask ? 99 : 59;
          int MinutesMinValue = 0;
          int iValue = int.Parse(SelectedText);
          if (e.IsSpinUp)
          {
            
            if (iValue!=MinutesMaxValue)
            {
              // In Day24 format 24:00 is the top, so minutes stay at 00 while the hours read 24.
              if (iValue==MinutesMinValue && TimeSpanFormat==TimeSpanFormat.Day24)
              {
                if (int.Parse(oldPart)!=24)
                  ++iValue;
              }
              else
                ++iValue;
              SelectedText = iValue.ToString("00");
            }
            else
            {
              // At the minute maximum the hours go up one and the minutes wrap to 00, so 1:59
              // becomes 2:00. If the hours are already at their limit, the minutes stay at the
              // maximum.
              int iHour = int.Parse(oldPart);
              if (SpinUpdateFirtPart(ref iHour , e.IsSpinUp, true))
              {
                SpinSelectFirstSecPart(false);
                iValue=MinutesMinValue;
              }
              SelectedText = iValue.ToString("00");
            }
          }
          else
          {
            if (iValue!=MinutesMinValue)
            {
              --iValue;
              SelectedText = iValue.ToString("00");
            }
            else
            {
              // At 00 minutes the hours go down one and the minutes wrap to the maximum, so 2:00
              // becomes 1:59, or 1,99 in comma mode.
              int iHour = int.Parse(oldPart);
              if (SpinUpdateFirtPart(ref iHour , e.IsSpinUp, true))
              {
                SpinSelectFirstSecPart(false);
                iValue=MinutesMaxValue;
              }
              SelectedText = iValue.ToString("00");
            }
          }
          SpinSelectFirstSecPart(false);
        }
      }
      catch
      {

      }
    }

    /// <summary>
    /// Hours run 0–23 for the Day formats, 0–24 for Day24 and up to 9999999 for Positive and
    /// AllowNegative; the negative formats use minus the maximum as minimum. Returns true only when
    /// the value moved one step. In that case, with withReplaceInControl set, the hour text is
    /// rewritten with at least two digits, so 4 stepped up appears as "05".
    /// </summary>
    protected bool SpinUpdateFirtPart( ref int iValue, bool isSpinUp, bool withReplaceInControl )
    {
      // if the update is correct
      bool correctUpdate = false;
      
      // the max and the minimal values
      int iMaxValue=0;
      switch (TimeSpanFormat)
      {
        case TimeSpanFormat.DayPositive:
        case TimeSpanFormat.DayAllowNegative:
          iMaxValue=23;
          break;
        case TimeSpanFormat.Positive:
        case TimeSpanFormat.AllowNegative:
          iMaxValue=9999999;
          break;
        case TimeSpanFormat.Day24:
          iMaxValue=24;
          break;
      }

      int iMinValue = (TimeSpanFormat==TimeSpanFormat.AllowNegative || TimeSpanFormat==TimeSpanFormat.DayAllowNegative) ? -iMaxValue :0;
      
      // verify
      if (iValue!=iMaxValue && isSpinUp==true)
      {
        iValue++;
        correctUpdate=true;
      }
      else if (iValue!=iMinValue && isSpinUp==false)
      {
        iValue--;
        correctUpdate=true;
      }
      
      // do the replacement
      if (correctUpdate)
      {
        if (withReplaceInControl)
        {
          SpinSelectFirstSecPart(true);
          SelectedText=iValue.ToString("00");
        }
      }

      return correctUpdate;
    }

    /// <summary>
    /// Selects every character before the first separator, or every character after it; the
    /// two-step first-part selection ends with a length equal to the separator index.
    /// </summary>
    protected void SpinSelectFirstSecPart(bool bFirst)
    {
      String full = this.Text;
      // initial caret position
      int iInitialSelStart = this.SelectionStart;
      // initial selected text length
      int iInitialSelLenth = this.SelectionLength;
      // index of the : separator
      int iSeparatorIndex = full.IndexOfAny(TimeSpanHelper.TimeSeparators);
      
      int selected = SelectedText.IndexOfAny(TimeSpanHelper.TimeSeparators);

      if (bFirst)
      {
        this.Select(0, iSeparatorIndex - 1);
        this.SelectionLength += 1;
      }
      else
      {
        this.Select(iSeparatorIndex+1, full.Length-iSeparatorIndex-1);
      }

    }

    /// <summary>
    /// Removes the selection if there is one. Otherwise it removes the character after the caret,
    /// unless that is the last character. The caret then returns to its old start.
    /// </summary>
    public void DeleteSelection()
    {
      int iSelStart=SelectionStart;
      if (SelectionLength!=0)
        this.Text = this.Text.Remove(this.SelectionStart, this.SelectionLength);
      else
        if (SelectionStart+1<this.Text.Length)
        this.Text = this.Text.Remove(this.SelectionStart, 1);

      this.SelectionStart = iSelStart;
    }

    #region IEditAble
    public bool EditAble
    {   
      get
      {
        return !Properties.ReadOnly;
      }
      set
      {
        Properties.ReadOnly = !value;
      }
    }
    #endregion

    #region IControlSupport Members

    public Control UserControl
    {
      get { return this; }
    }

    #endregion

    #region IClipboardSupport Members

    /// <summary>
    /// The explicit interface members forward to the control's own Cut, Copy and Paste.
    /// </summary>
    void Interface.IClipboardSupport.Cut() {
      this.Cut();
    }
    void Interface.IClipboardSupport.Copy() {
      this.Copy();
    }
    void Interface.IClipboardSupport.Paste() {
      this.Paste();
    }

    #endregion
  }
}
