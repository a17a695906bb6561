// Stand-in for the DevExpress control library, written from the calling code: the print preview window, which
// lists the lines of its printing system's document.
using System.Windows.Forms;
using DevExpress.XtraBars.Ribbon;
using DevExpress.XtraPrinting;

namespace DevExpress.XtraPrinting.Preview
{
    public class PrintPreviewRibbonFormEx : RibbonForm
    {
        private readonly ListBox lines = new ListBox();
        private PrintingSystem printingSystem;

        public PrintPreviewRibbonFormEx()
        {
            Text = "Print Preview";
            Width = 700;
            Height = 500;
            lines.Dock = DockStyle.Fill;
            lines.Font = new System.Drawing.Font(System.Drawing.FontFamily.GenericMonospace, 9f);
            lines.HorizontalScrollbar = true;
            Controls.Add(lines);
            // The ribbon gets one Print Preview page holding a single empty Print group with no
            // commands, while the DevExpress preview form fills its ribbon with print, zoom,
            // navigation and export buttons.
            RibbonControl = new RibbonControl();
            Ribbon = RibbonControl;
            RibbonPage page = new RibbonPage("Print Preview");
            page.Groups.Add(new RibbonPageGroup("Print"));
            RibbonControl.Pages.Add(page);
            Controls.Add(RibbonControl);
        }

        public RibbonControl RibbonControl { get; private set; }

        public PrintingSystem PrintingSystem
        {
            get { return printingSystem; }
            set
            {
                printingSystem = value;
                lines.Items.Clear();
                if (value != null) foreach (string line in value.Lines) lines.Items.Add(line.Replace("\t", "   "));
            }
        }
    }
}
