/*
 * Edits a print-report record and opens a report designer for its layout. The definition button
 * loads the record's report, or the agenda's template if it has none. It binds the agenda's
 * print-out data source, opens a trimmed ribbon designer, then detaches the data source and stores
 * the report back on the record. Record and data changes decide whether the agenda picker and the
 * definition field can be used. Executing a record notifies the form manager that the print-outs
 * of the record's agenda changed.
 */
using BRILAVIO.BriroVio.Client.Core;
using BRILAVIO.BriroVio.Client.BaseObjects;
using System.Windows.Forms;
using BRILAVIO.BriroVio.Client.GlobalWin;
using System.ComponentModel;
using BRILAVIO.BriroVio.Client.GlobalWin.Controls;
using BRILAVIO.Controls.DevExpr.XtraEditors;
using DevExpress.XtraReports.UI;
using DevExpress.XtraPrinting.Preview;
using BRILAVIO.BriroVio.Client.Global;
using DevExpress.XtraReports.UserDesigner;
using DevExpress.XtraBars;
using BRILAVIO.BriroVio.Client.GlobalWin.ModuleRegister;
using DevExpress.XtraEditors.Controls;

namespace BRILAVIO.BriroVio.Client.CoreWin
{
  public class frmEditTiskovaSestava : GlobalWin.frmEdit
  {
    private TiskovaSestava tiskovaSestava;
    private ButtonEdit definiceButton;
    private LayoutControlEditItem definiceItem;
    private LayoutControlEditItem agendaItem;
    private IContainer components;

    public frmEditTiskovaSestava(GlobalWin.Agenda agenda, EditRecord lastHistoryRecord)
      :
        base(agenda, lastHistoryRecord)
    {
      this.InitializeComponent();
      // Both layout items are looked up by property name, so they must exist in the base layout
      // before the button can be wired.
      this.definiceItem = GetLayoutControlEditItemByPropertyName("Definice");
      this.agendaItem = GetLayoutControlEditItemByPropertyName("Agenda");
      this.definiceButton = (ButtonEdit)definiceItem.Control;
      this.definiceButton.ButtonClick += new ButtonPressedEventHandler(this.definiceButton_ButtonClick);
    }

    /// <summary>
    /// Runs modally: the report is written back to the record only after the designer closes,
    /// whether or not the user saved.
    /// </summary>
    private void definiceButton_ButtonClick(object sender, ButtonPressedEventArgs e)
    {
      Report report = this.tiskovaSestava.GetReport();
      GlobalWin.Agenda agenda = GlobalWin.ModuleRegister.ModuleRegister.ObjectRegister.GetAgenda((KodAgenda)this.tiskovaSestava.Agenda);

      if (report == null)
        report = agenda.GetPrintOutTemplate();

      report.DataSource = agenda.GetPrintOutDataSource();

      XRDesignRibbonFormEx designForm = new XRDesignRibbonFormEx();
      designForm.DesignPanel.OpenReport(report);
      
      // Stops at the first ribbon item bound to SaveFile and resets that button's style to
      // Default.
      for (int i = 0;i<designForm.RibbonControl.Items.Count;i++)
      {
        if(designForm.RibbonControl.Items[i] is CommandBarItem && (designForm.RibbonControl.Items[i] as CommandBarItem).Command == ReportCommand.SaveFile)
        {
          (designForm.RibbonControl.Items[i] as BarButtonItem).ButtonStyle = BarButtonStyle.Default;
          break;
        }
      }


      designForm.DesignPanel.SetCommandVisibility(ReportCommand.NewReport, CommandVisibility.None);
      designForm.DesignPanel.SetCommandVisibility(ReportCommand.NewReportWizard, CommandVisibility.None);
      // Pages and groups are hidden by index, so this depends on the designer ribbon's page order.
      designForm.RibbonControl.Pages[1].Groups[0].Visible = false;
      designForm.RibbonControl.Pages[2].Visible = false;

      XRDesignPanel p = designForm.DesignPanel;

      // Any close of the designer goes through SaveCommandHandler.
      p.AddCommandHandler(new SaveCommandHandler(p));
      designForm.ShowDialog();
      designForm.Dispose();

      // The data source is detached before the report is handed to the record.
      report.DataSource = null;

      this.tiskovaSestava.SetReport(report);
    }

      protected override void OnEditRecordChange(EditRecord editRecord)
      {
          this.tiskovaSestava = (TiskovaSestava)editRecord;

          (this.agendaItem.Control as ImageComboBoxEdit).Enabled = (this.tiskovaSestava.Definice == null) ? true : false;

          // The definition field is editable only once an agenda is set (Agenda > -1).
          this.definiceItem.SetEditAbleSystem((this.tiskovaSestava.Agenda > -1) ? true : false);
      }

      protected override void OnEditRecordDataChange()
      {
          // This only ever enables the definition field and never disables it.
          if (this.tiskovaSestava.Agenda > -1)
          {
              this.definiceItem.SetEditAbleSystem(true);
          }

          (this.agendaItem.Control as ImageComboBoxEdit).Enabled = (((TiskovaSestava)editRecord).Definice == null) ? true : false;
      }

      protected override void OnEditRecordExec(ExecRecordRequest request)
      {
          FormManager.ObjectFM.PrintOutsExplicitChanged((KodAgenda)((TiskovaSestava)request.Record).Agenda);
      }

      /// <summary>
    /// Clean up any resources being used.
    /// </summary>
    protected override void Dispose(bool disposing)
    {
      if (disposing && (components != null))
      {
        components.Dispose();
      }
      base.Dispose(disposing);
    }

    #region Windows Form Designer generated code
    /// <summary>
    /// Required method for Designer support - do not modify
    /// the contents of this method with the code editor.
    /// </summary>
    private void InitializeComponent()
    {
        ((System.ComponentModel.ISupportInitialize)(this.layoutControl)).BeginInit();
        this.SuspendLayout();
        // 
        // layoutControl
        // 
        this.layoutControl.Appearance.DisabledLayoutGroupCaption.ForeColor = System.Drawing.SystemColors.GrayText;
        this.layoutControl.Appearance.DisabledLayoutGroupCaption.Options.UseForeColor = true;
        this.layoutControl.Appearance.DisabledLayoutItem.ForeColor = System.Drawing.SystemColors.GrayText;
        this.layoutControl.Appearance.DisabledLayoutItem.Options.UseForeColor = true;
        this.layoutControl.Location = new System.Drawing.Point(0, 145);
        this.layoutControl.Size = new System.Drawing.Size(792, 404);
        // 
        // frmEditTiskovaSestava
        // 
        this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
        this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
        this.ClientSize = new System.Drawing.Size(792, 573);
        this.Name = "frmEditTiskovaSestava";
        this.Text = "frmEditTiskov8Sestava";
        ((System.ComponentModel.ISupportInitialize)(this.layoutControl)).EndInit();
        this.ResumeLayout(false);

    }
      #endregion

      /// <summary>
      /// Marks the open report as saved when the designer closes, so the designer sees no unsaved
      /// changes.
      /// </summary>
      public class SaveCommandHandler : ICommandHandler
      {
          private XRDesignPanel panel;

          public SaveCommandHandler(XRDesignPanel panel)
          {
              this.panel = panel;
          }

          public virtual void HandleCommand(ReportCommand command, object[] args, ref bool handled)
          {

              if (CanHandleCommand(command))
              {
                  panel.ReportState = ReportState.Saved;
                  handled = true;
              }
          }

          public virtual bool CanHandleCommand(ReportCommand command)
          {
              // Only Closing is claimed, so every other command keeps its default handling.
              return command == ReportCommand.Closing;
          }
      }
  }
}
