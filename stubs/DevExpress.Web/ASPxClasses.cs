// Stand-in for the DevExpress ASP.NET control library (not served by any registry), written from the
// calling code: the base of the web controls, on System.Web.UI.WebControls.
using System;
using System.IO;
using System.Reflection;
using System.Text;
using System.Web;
using System.Web.UI;
using System.Web.UI.WebControls;

namespace DevExpress.Web.ASPxClasses
{
	public enum DefaultBoolean { True, False, Default }
	public enum PopupHorizontalAlign { NotSet, WindowCenter, LeftSides, RightSides, OutsideLeft }
	public enum PopupVerticalAlign { NotSet, WindowCenter, Below, Above }
	public enum PopupAction { None, LeftMouseClick, RightMouseClick, MouseOver }
	public enum CloseAction { None, CloseButton, OuterMouseClick, MouseOut }
	public enum ResizingMode { Live, Postponed }
	public enum ImagePosition { Left, Right, Top, Bottom }
	public enum ClientLayoutMode { Loading, Saving }

	public class ASPxClientLayoutArgs : EventArgs
	{
		public ASPxClientLayoutArgs(ClientLayoutMode layoutMode, byte[] layoutData)
		{
			LayoutMode = layoutMode;
			LayoutData = layoutData;
		}
		public ClientLayoutMode LayoutMode { get; private set; }
		public byte[] LayoutData { get; set; }
	}

	public delegate void ASPxClientLayoutHandler(object sender, ASPxClientLayoutArgs e);

	/// <summary>
	/// Client-side event handlers (JavaScript function expressions), run by the control's client object.
	/// </summary>
	public class ClientSideEvents
	{
		/// <summary>The handlers that are set, as a script object: {Init:function(s,e){...},...}.</summary>
		internal string ToScript()
		{
			StringBuilder script = new StringBuilder("{");
			foreach (PropertyInfo property in GetType().GetProperties())
			{
				string handler = (string)property.GetValue(this, null);
				if (!string.IsNullOrWhiteSpace(handler))
					script.Append(script.Length > 1 ? "," : "").Append(property.Name).Append(':').Append(handler);
			}
			return script.Append('}').ToString();
		}

		public string Init { get; set; }
		public string Click { get; set; }
		public string ItemClick { get; set; }
		public string ButtonClick { get; set; }
		public string TextChanged { get; set; }
		public string ValueChanged { get; set; }
		public string CheckedChanged { get; set; }
		public string NumberChanged { get; set; }
		public string DateChanged { get; set; }
		public string SelectedIndexChanged { get; set; }
		public string SelectionChanged { get; set; }
	}

	/// <summary>An image: its URL and size (the state URLs are kept, the stand-in draws Url).</summary>
	public class ImageProperties
	{
		public string Url { get; set; }
		public string UrlHottracked { get; set; }
		public string UrlPressed { get; set; }
		public string UrlDisabled { get; set; }
		public Unit Width { get; set; }
		public Unit Height { get; set; }

		internal void Render(HtmlTextWriter writer, Control owner)
		{
			if (string.IsNullOrEmpty(Url))
				return;
			writer.AddAttribute(HtmlTextWriterAttribute.Src, owner.ResolveClientUrl(Url));
			writer.AddAttribute(HtmlTextWriterAttribute.Alt, "");
			if (!Width.IsEmpty)
				writer.AddStyleAttribute(HtmlTextWriterStyle.Width, Width.ToString());
			if (!Height.IsEmpty)
				writer.AddStyleAttribute(HtmlTextWriterStyle.Height, Height.ToString());
			writer.RenderBeginTag(HtmlTextWriterTag.Img);
			writer.RenderEndTag();
		}
	}

	/// <summary>One side (or all sides) of a control's border.</summary>
	public class Border
	{
		public BorderStyle BorderStyle { get; set; }
	}

	public class Paddings
	{
		public Unit Padding { get; set; }
	}

	/// <summary>A style that can also be switched off and carries paddings and a cursor.</summary>
	public class AppearanceStyle : TableItemStyle
	{
		private readonly Paddings paddings = new Paddings();
		public Paddings Paddings { get { return paddings; } }
		public string Cursor { get; set; }
		public DefaultBoolean Enabled { get; set; }
		public double Opacity { get; set; }

		public new DefaultBoolean Wrap
		{
			get { return base.Wrap ? DefaultBoolean.True : DefaultBoolean.False; }
			set { base.Wrap = value != DefaultBoolean.False; }
		}

		internal void AddTo(HtmlTextWriter writer)
		{
			if (Enabled == DefaultBoolean.False)
				return;
			AddAttributesToRender(writer, null);
			if (!paddings.Padding.IsEmpty)
				writer.AddStyleAttribute(HtmlTextWriterStyle.Padding, paddings.Padding.ToString());
			if (!string.IsNullOrEmpty(Cursor))
				writer.AddStyleAttribute(HtmlTextWriterStyle.Cursor, Cursor);
		}
	}

	/// <summary>
	/// Base of the controls: client name and visibility, the client events and a callback redirect.
	/// </summary>
	public class ASPxWebControl : WebControl
	{
		private readonly ClientSideEvents clientSideEvents = new ClientSideEvents();
		private readonly Border border = new Border(), borderTop = new Border(), borderBottom = new Border();

		private static string clientScript;
		private bool hasClientObject;

		public ASPxWebControl() : base(HtmlTextWriterTag.Div) { }
		protected ASPxWebControl(HtmlTextWriterTag tag) : base(tag) { }

		public string ClientInstanceName { get; set; }

		public ClientSideEvents ClientSideEvents { get { return clientSideEvents; } }

		public bool ClientVisible
		{
			get { object o = ViewState["ClientVisible"]; return o == null || (bool)o; }
			set { ViewState["ClientVisible"] = value; }
		}

		/// <summary>Disabled controls render disabled inputs, as with Enabled.</summary>
		public bool ClientEnabled
		{
			get { return Enabled; }
			set { Enabled = value; }
		}

		public bool EncodeHtml
		{
			get { object o = ViewState["EncodeHtml"]; return o == null || (bool)o; }
			set { ViewState["EncodeHtml"] = value; }
		}

		public string Cursor { get; set; }

		public Border Border { get { return border; } }
		public Border BorderTop { get { return borderTop; } }
		public Border BorderBottom { get { return borderBottom; } }

		protected string Encode(string text)
		{
			return EncodeHtml ? HttpUtility.HtmlEncode(text) : text;
		}

		/// <summary>
		/// A control with a ClientInstanceName or client events gets its client object (ASPxClientControl.js),
		/// created at the end of the form; its Init runs when the page is loaded.
		/// </summary>
		protected override void OnPreRender(EventArgs e)
		{
			base.OnPreRender(e);
			string events = ClientSideEvents.ToScript();
			hasClientObject = Page != null && (!string.IsNullOrEmpty(ClientInstanceName) || events.Length > 2);
			if (!hasClientObject)
				return;
			RegisterUtilsScript(Page);
			// the client objects post back through __doPostBack
			Page.ClientScript.GetPostBackEventReference(this, "");
			Page.ClientScript.RegisterStartupScript(typeof(ASPxWebControl), UniqueID, string.Format(
				"<script type=\"text/javascript\">new ASPxClientControl('{0}','{1}','{2}',{3});</script>\n",
				ClientID, UniqueID, ClientInstanceName, events), false);
		}

		/// <summary>The id of the element that the client object takes (also for a control with no ID).</summary>
		private void AddClientId(HtmlTextWriter writer)
		{
			if (ID == null && hasClientObject)
				writer.AddAttribute(HtmlTextWriterAttribute.Id, ClientID);
		}

		protected override void AddAttributesToRender(HtmlTextWriter writer)
		{
			base.AddAttributesToRender(writer);
			AddClientId(writer);
			if (!ClientVisible)
				writer.AddStyleAttribute(HtmlTextWriterStyle.Display, "none");
			if (!string.IsNullOrEmpty(Cursor))
				writer.AddStyleAttribute(HtmlTextWriterStyle.Cursor, Cursor);
			if (border.BorderStyle != BorderStyle.NotSet)
				writer.AddStyleAttribute("border-style", border.BorderStyle.ToString().ToLowerInvariant());
			if (borderTop.BorderStyle != BorderStyle.NotSet)
				writer.AddStyleAttribute("border-top-style", borderTop.BorderStyle.ToString().ToLowerInvariant());
			if (borderBottom.BorderStyle != BorderStyle.NotSet)
				writer.AddStyleAttribute("border-bottom-style", borderBottom.BorderStyle.ToString().ToLowerInvariant());
		}

		/// <summary>
		/// A redirect asked for inside a callback: the stand-in's callbacks are plain post-backs,
		/// so it redirects the response.
		/// </summary>
		public static void RedirectOnCallback(string url)
		{
			HttpContext.Current.Response.Redirect(url, false);
			HttpContext.Current.ApplicationInstance.CompleteRequest();
		}

		/// <summary>Registers the client script of the controls (ASPxClientControl.js) once per page.</summary>
		public static void RegisterUtilsScript(Page page)
		{
			if (clientScript == null)
				using (StreamReader reader = new StreamReader(typeof(ASPxWebControl).Assembly.GetManifestResourceStream("ASPxClientControl.js")))
					clientScript = reader.ReadToEnd();
			page.ClientScript.RegisterClientScriptBlock(typeof(ASPxWebControl), "ASPxClientControl", clientScript, true);
		}
	}

	/// <summary>What the columns of the grid and the tree list share.</summary>
	public class WebColumnBase
	{
		private readonly TableItemStyle headerStyle = new TableItemStyle();
		private readonly AppearanceStyle cellStyle = new AppearanceStyle();
		private readonly TableItemStyle editCellStyle = new TableItemStyle();

		public WebColumnBase() { Visible = true; }

		public string Name { get; set; }
		public string Caption { get; set; }
		public string ToolTip { get; set; }
		public bool Visible { get; set; }
		public int VisibleIndex { get; set; }
		public Unit Width { get; set; }
		public bool ShowInCustomizationForm { get; set; }
		public TableItemStyle HeaderStyle { get { return headerStyle; } }
		public AppearanceStyle CellStyle { get { return cellStyle; } }
		public TableItemStyle EditCellStyle { get { return editCellStyle; } }
	}
}
