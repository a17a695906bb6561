// Stand-in for the DevExpress ASP.NET control library (not served by any registry), written from the
// calling code: the grid and tree list exporters. A plain stand-in: every format is written to the
// response as semicolon separated text (CSV) of the shown rows.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using System.Web;
using System.Web.UI;
using DevExpress.Web.ASPxTreeList;

namespace DevExpress.Web.ASPxGridView.Export
{
	internal static class CsvResponse
	{
		public static void Write(IEnumerable<IEnumerable<string>> rows, string fileName)
		{
			StringBuilder text = new StringBuilder();
			foreach (IEnumerable<string> row in rows)
				text.AppendLine(string.Join(";", row.Select(c => "\"" + (c ?? "").Replace("\"", "\"\"") + "\"")));
			HttpResponse response = HttpContext.Current.Response;
			response.Clear();
			response.ContentType = "text/csv";
			response.ContentEncoding = Encoding.UTF8;
			// The file always gets a .csv name and the text/csv type, whichever Write...ToResponse
			// method was called, while the DevExpress exporters send a PDF, XLS or RTF file with
			// the matching extension and content type.
			response.AddHeader("Content-Disposition", "attachment; filename=" + fileName + ".csv");
			response.Write(text.ToString());
			response.End();
		}
	}

	public class ASPxGridViewExportRenderingEventArgs : EventArgs
	{
		public ASPxGridViewExportRenderingEventArgs(string text) { Text = text; }
		public string Text { get; set; }
	}

	/// <summary>Exports the grid named by GridViewID (all rows or the selected ones).</summary>
	public class ASPxGridViewExporter : Control
	{
		public string GridViewID { get; set; }
		public string FileName { get; set; }

		/// <summary>A GridViewExportedRowType of the exporter's own part: 1 (Selected) exports the selected rows.</summary>
		public Enum ExportedRowType { get; set; }

		private void Write()
		{
			ASPxGridView grid = (ASPxGridView)NamingContainer.FindControl(GridViewID);
			bool selected = ExportedRowType != null && Convert.ToInt32(ExportedRowType) == 1;
			CsvResponse.Write(grid.ExportRows(selected), FileName ?? GridViewID);
		}

		public void WritePdfToResponse() { Write(); }
		public void WriteXlsToResponse() { Write(); }
		public void WriteRtfToResponse() { Write(); }
		public void WriteCsvToResponse() { Write(); }
	}
}

namespace DevExpress.Web.ASPxTreeList.Export
{
	public class TreeListExportSettings
	{
		public bool ExpandAllNodes { get; set; }
	}

	public class ASPxTreeListExportRenderBrickEventArgs : EventArgs
	{
		internal ASPxTreeListExportRenderBrickEventArgs(TreeListRowKind rowKind, TreeListDataColumn column, string nodeKey, object textValue, string text)
		{
			RowKind = rowKind;
			Column = column;
			NodeKey = nodeKey;
			TextValue = textValue;
			Text = text;
		}
		public TreeListRowKind RowKind { get; private set; }
		public TreeListDataColumn Column { get; private set; }
		public string NodeKey { get; private set; }
		public object TextValue { get; set; }
		public string Text { get; set; }
	}

	public delegate void ASPxTreeListRenderBrickEventHandler(object sender, ASPxTreeListExportRenderBrickEventArgs e);

	/// <summary>Exports the tree list named by TreeListID; RenderBrick may change each cell's text.</summary>
	public class ASPxTreeListExporter : Control
	{
		private readonly TreeListExportSettings settings = new TreeListExportSettings();

		public event ASPxTreeListRenderBrickEventHandler RenderBrick;

		public string TreeListID { get; set; }
		public string FileName { get; set; }
		public TreeListExportSettings Settings { get { return settings; } }

		private void Write()
		{
			global::DevExpress.Web.ASPxTreeList.ASPxTreeList treeList = (global::DevExpress.Web.ASPxTreeList.ASPxTreeList)NamingContainer.FindControl(TreeListID);
			List<TreeListDataColumn> columns = treeList.ExportColumns;
			List<List<string>> rows = new List<List<string>>();
			rows.Add(columns.Select(c => Brick(TreeListRowKind.Header, c, null, c.Caption, c.Caption ?? c.FieldName)).ToList());
			foreach (KeyValuePair<TreeListNode, List<object>> row in treeList.ExportRows(settings.ExpandAllNodes))
				rows.Add(columns.Select((c, i) => new string(' ', 2 * (row.Key.Level - 1)) + Brick(TreeListRowKind.Data, c, row.Key.Key, row.Value[i], Convert.ToString(row.Value[i]))).ToList());
			ASPxGridView.Export.CsvResponse.Write(rows, FileName ?? TreeListID);
		}

		private string Brick(TreeListRowKind rowKind, TreeListDataColumn column, string nodeKey, object value, string text)
		{
			ASPxTreeListExportRenderBrickEventArgs e = new ASPxTreeListExportRenderBrickEventArgs(rowKind, column, nodeKey, value, text);
			if (RenderBrick != null)
				RenderBrick(this, e);
			return e.Text;
		}

		public void WritePdfToResponse() { Write(); }
		public void WriteXlsToResponse() { Write(); }
		public void WriteRtfToResponse() { Write(); }
	}
}
