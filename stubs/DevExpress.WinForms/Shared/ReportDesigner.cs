// Stand-in for the DevExpress control library, written from the calling code: the report designer. It lets the
// user tick which fields of the report's data source the report prints; each ticked field becomes a label in the
// page header (its caption) and a bound label in the detail band.
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Windows.Forms;
using DevExpress.Data;
using DevExpress.XtraBars;
using DevExpress.XtraBars.Ribbon;
using DevExpress.XtraReports.UI;

namespace DevExpress.XtraReports.UserDesigner
{
    public enum ReportCommand { None, NewReport, NewReportWizard, OpenFile, SaveFile, Closing }
    public enum CommandVisibility { None, Verb, Toolbar, All }
    public enum ReportState { None, Opened, Changed, Saved }

    /// <summary>Handles designer commands before the designer does.</summary>
    public interface ICommandHandler
    {
        void HandleCommand(ReportCommand command, object[] args, ref bool handled);
        bool CanHandleCommand(ReportCommand command);
    }

    /// <summary>A ribbon button that runs a designer command.</summary>
    public class CommandBarItem : BarButtonItem
    {
        public CommandBarItem(ReportCommand command, string caption) { Command = command; Caption = caption; }
        public ReportCommand Command { get; private set; }
    }

    /// <summary>The designer surface: the fields of the data source, ticked where the report prints them.</summary>
    public class XRDesignPanel : Panel
    {
        private readonly CheckedListBox fields = new CheckedListBox();
        private readonly List<string> members = new List<string>();
        private readonly List<ICommandHandler> handlers = new List<ICommandHandler>();
        private readonly Dictionary<ReportCommand, CommandVisibility> visibility = new Dictionary<ReportCommand, CommandVisibility>();

        public XRDesignPanel()
        {
            fields.Dock = DockStyle.Fill;
            fields.CheckOnClick = true;
            fields.ItemCheck += (s, e) => ReportState = ReportState.Changed;
            Controls.Add(fields);
        }

        public XtraReport Report { get; private set; }
        public ReportState ReportState { get; set; }

        public void OpenReport(XtraReport report)
        {
            Report = report;
            fields.Items.Clear();
            members.Clear();
            HashSet<string> printed = new HashSet<string>();
            foreach (Band band in report.Bands)
                foreach (XRControl control in band.Controls)
                    foreach (XRBinding binding in control.DataBindings) printed.Add(binding.DataMember);
            IList list = report.DataSource == null ? null : ListBindingHelper.GetList(report.DataSource, report.DataMember ?? string.Empty) as IList;
            IDataDictionary names = report.DataSource as IDataDictionary;
            if (list != null)
                foreach (PropertyDescriptor pd in ListBindingHelper.GetListItemProperties(list))
                {
                    members.Add(pd.Name);
                    string caption = names == null ? pd.DisplayName : names.GetObjectDisplayName(pd.Name);
                    fields.Items.Add(string.IsNullOrEmpty(caption) ? pd.Name : caption, printed.Contains(pd.Name));
                }
            ReportState = ReportState.Opened;
        }

        public void SetCommandVisibility(ReportCommand command, CommandVisibility value) { visibility[command] = value; }

        internal bool IsCommandVisible(ReportCommand command)
        {
            CommandVisibility v;
            return !visibility.TryGetValue(command, out v) || v != CommandVisibility.None;
        }

        public void AddCommandHandler(ICommandHandler handler) { handlers.Add(handler); }

        /// <summary>Offers the command to the added handlers; true when one handled it.</summary>
        internal bool Execute(ReportCommand command)
        {
            bool handled = false;
            foreach (ICommandHandler h in handlers)
                if (h.CanHandleCommand(command)) { h.HandleCommand(command, new object[0], ref handled); if (handled) break; }
            return handled;
        }

        /// <summary>Puts the ticked fields into the report: captions in the page header, bound labels in the detail band.</summary>
        internal void ApplyToReport()
        {
            if (Report == null) return;
            Band header = Report.Bands[BandKind.PageHeader];
            if (header == null) { header = new PageHeaderBand(); Report.Bands.Add(header); }
            Band detail = Report.Detail;
            // Clearing both bands drops every control the report had there, not only field labels,
            // while the DevExpress designer edits the existing layout in place.
            header.Controls.Clear();
            detail.Controls.Clear();
            for (int i = 0; i < members.Count; i++)
            {
                if (!fields.GetItemChecked(i)) continue;
                XRLabel caption = new XRLabel();
                caption.Name = "lblCaption" + members[i];
                caption.Text = fields.Items[i].ToString();
                header.Controls.Add(caption);
                XRLabel value = new XRLabel();
                value.Name = "lbl" + members[i];
                value.DataBindings.Add(new XRBinding("Text", null, members[i]));
                detail.Controls.Add(value);
            }
        }
    }

    /// <summary>The designer window: a ribbon with the designer commands over the design panel.</summary>
    public class XRDesignRibbonFormEx : RibbonForm
    {
        public XRDesignRibbonFormEx()
        {
            Text = "Report Designer";
            Width = 500;
            Height = 500;
            DesignPanel = new XRDesignPanel();
            DesignPanel.Dock = DockStyle.Fill;
            Controls.Add(DesignPanel);
            RibbonControl = new RibbonControl();
            Ribbon = RibbonControl;
            foreach (string page in new string[] { "Report", "Layout", "View" })
            {
                RibbonPage p = new RibbonPage(page);
                p.Groups.Add(new RibbonPageGroup(page));
                RibbonControl.Pages.Add(p);
            }
            CommandBarItem save = new CommandBarItem(ReportCommand.SaveFile, "Save");
            save.ButtonStyle = BarButtonStyle.DropDown;
            save.ItemClick += (s, e) => { if (!DesignPanel.Execute(ReportCommand.SaveFile)) { DesignPanel.ApplyToReport(); DesignPanel.ReportState = ReportState.Saved; } };
            RibbonControl.Items.Add(save);
            RibbonControl.Pages[0].Groups[0].ItemLinks.Add(save);
            Controls.Add(RibbonControl);
            FormClosing += (s, e) =>
            {
                DesignPanel.Execute(ReportCommand.Closing);
                DesignPanel.ApplyToReport();
            };
        }

        public XRDesignPanel DesignPanel { get; private set; }
        public RibbonControl RibbonControl { get; private set; }
    }
}
