// Stand-in for the DevExpress control library (not served by any registry), written from the calling
// code: the web report viewer shows the lines its report writes (XtraReport.CreateDocument) as text.
using System.Web.UI;
using System.Web.UI.WebControls;
using DevExpress.XtraReports.UI;

namespace DevExpress.XtraReports.Web
{
	public class ReportViewer : WebControl
	{
		public XtraReport Report { get; set; }

		protected override void RenderContents(HtmlTextWriter writer)
		{
			if (Report == null)
				return;
			Report.CreateDocument();
			writer.RenderBeginTag(HtmlTextWriterTag.Pre);
			foreach (string line in Report.PrintingSystem.Lines)
			{
				writer.WriteEncodedText(line);
				writer.WriteLine();
			}
			writer.RenderEndTag();
		}
	}

	/// <summary>The viewer's toolbar; the stand-in viewer shows the whole report, so it has no buttons.</summary>
	public class ReportToolbar : WebControl
	{
		public ReportViewer ReportViewer { get; set; }

		protected override void Render(HtmlTextWriter writer)
		{
		}
	}
}
