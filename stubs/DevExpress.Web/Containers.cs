// Stand-in for the DevExpress ASP.NET control library (not served by any registry), written from the
// calling code: pop-up, panels, page control, navigation bar, loading panel, callback and upload
// control, rendered as plain HTML containers of their child controls.
using System;
using System.Collections.Generic;
using System.IO;
using System.Web;
using System.Web.UI;
using System.Web.UI.WebControls;
using DevExpress.Web.ASPxClasses;

namespace DevExpress.Web.ASPxPopupControl
{
	public enum DragElement { Header, Window }

	/// <summary>The content of a pop-up window as written in the markup.</summary>
	[ParseChildren(false), PersistChildren(true)]
	public class PopupControlContentControl : Control
	{
	}

	/// <summary>
	/// A pop-up window: a box with a header over its child controls (or a frame for ContentUrl),
	/// shown when ShowOnPageLoad is set.
	/// </summary>
	[ParseChildren(false), PersistChildren(true)]
	public class ASPxPopupControl : ASPxWebControl, INamingContainer
	{
		private readonly AppearanceStyle modalBackgroundStyle = new AppearanceStyle();

		public string HeaderText { get; set; }
		public string ContentUrl { get; set; }
		public bool ShowOnPageLoad
		{
			get { object o = ViewState["ShowOnPageLoad"]; return o != null && (bool)o; }
			set { ViewState["ShowOnPageLoad"] = value; }
		}
		/// <summary>
		/// Modal, AllowDragging, AllowResize, ResizingMode and ModalBackgroundStyle are stored but
		/// never read in this stub, so it renders no modal background and allows no dragging or
		/// resizing, unlike DevExpress, which does all of these.
		/// </summary>
		public bool Modal { get; set; }
		public bool AllowDragging { get; set; }
		public bool AllowResize { get; set; }
		public bool ShowCloseButton { get; set; } = true;
		public bool ShowFooter { get; set; }
		public DragElement DragElement { get; set; }
		public CloseAction CloseAction { get; set; }
		public PopupAction PopupAction { get; set; }
		public PopupHorizontalAlign PopupHorizontalAlign { get; set; }
		public PopupVerticalAlign PopupVerticalAlign { get; set; }
		public ResizingMode ResizingMode { get; set; }
		public AppearanceStyle ModalBackgroundStyle { get { return modalBackgroundStyle; } }

		protected override void AddAttributesToRender(HtmlTextWriter writer)
		{
			base.AddAttributesToRender(writer);
			writer.AddAttribute(HtmlTextWriterAttribute.Class, "dxpc");
			if (!ShowOnPageLoad)
				writer.AddStyleAttribute(HtmlTextWriterStyle.Display, "none");
		}

		protected override void RenderContents(HtmlTextWriter writer)
		{
			if (!string.IsNullOrEmpty(HeaderText))
			{
				writer.AddAttribute(HtmlTextWriterAttribute.Class, "dxpc-header");
				writer.RenderBeginTag(HtmlTextWriterTag.Div);
				writer.Write(Encode(HeaderText));
				writer.RenderEndTag();
			}
			if (!string.IsNullOrEmpty(ContentUrl))
			{
				writer.AddAttribute(HtmlTextWriterAttribute.Src, ResolveClientUrl(ContentUrl));
				writer.AddStyleAttribute(HtmlTextWriterStyle.Width, "100%");
				writer.AddStyleAttribute(HtmlTextWriterStyle.Height, "100%");
				writer.RenderBeginTag(HtmlTextWriterTag.Iframe);
				writer.RenderEndTag();
			}
			base.RenderContents(writer);
		}
	}
}

namespace DevExpress.Web.ASPxPanel
{
	[ParseChildren(false), PersistChildren(true)]
	public class ASPxPanel : ASPxWebControl
	{
	}
}

namespace DevExpress.Web.ASPxRoundPanel
{
	/// <summary>A panel with a header over its child controls.</summary>
	[ParseChildren(false), PersistChildren(true)]
	public class ASPxRoundPanel : ASPxWebControl
	{
		public string HeaderText { get; set; }

		protected override void RenderContents(HtmlTextWriter writer)
		{
			if (!string.IsNullOrEmpty(HeaderText))
			{
				writer.RenderBeginTag(HtmlTextWriterTag.H3);
				writer.Write(Encode(HeaderText));
				writer.RenderEndTag();
			}
			base.RenderContents(writer);
		}
	}
}

namespace DevExpress.Web.ASPxTabControl
{
	[ParseChildren(false), PersistChildren(true)]
	public class TabPage : Control, INamingContainer
	{
		public TabPage() { }
		public TabPage(string text, string name)
		{
			Text = text;
			Name = name;
		}
		public string Text { get; set; }
		public string Name { get; set; }
	}

	public class TabPageCollection : List<TabPage>
	{
		private readonly ASPxPageControl owner;

		internal TabPageCollection(ASPxPageControl owner) { this.owner = owner; }

		public new void Add(TabPage page)
		{
			base.Add(page);
			owner.Controls.Add(page);
		}

		public int IndexOfName(string name)
		{
			return FindIndex(p => p.Name == name);
		}
	}

	/// <summary>Tab pages: a row of tab captions; the active page (posted back on a click) is shown.</summary>
	public class ASPxPageControl : ASPxWebControl, INamingContainer, IPostBackEventHandler
	{
		private readonly TabPageCollection tabPages;

		public ASPxPageControl() { tabPages = new TabPageCollection(this); }

		public TabPageCollection TabPages { get { return tabPages; } }

		public int ActiveTabIndex
		{
			get { object o = ViewState["ActiveTabIndex"]; return o == null ? 0 : (int)o; }
			set { ViewState["ActiveTabIndex"] = value; }
		}

		public void RaisePostBackEvent(string eventArgument)
		{
			int index;
			if (int.TryParse(eventArgument, out index) && index >= 0 && index < tabPages.Count)
				ActiveTabIndex = index;
		}

		protected override void RenderContents(HtmlTextWriter writer)
		{
			writer.AddAttribute(HtmlTextWriterAttribute.Class, "dxtc");
			writer.RenderBeginTag(HtmlTextWriterTag.Ul);
			for (int i = 0; i < tabPages.Count; i++)
			{
				writer.RenderBeginTag(HtmlTextWriterTag.Li);
				// A click on a tab that is not active posts the page back, and RaisePostBackEvent
				// then sets ActiveTabIndex; DevExpress switches tabs on the client by default.
				if (i != ActiveTabIndex)
					writer.AddAttribute(HtmlTextWriterAttribute.Href, Page.ClientScript.GetPostBackClientHyperlink(this, i.ToString()));
				writer.RenderBeginTag(HtmlTextWriterTag.A);
				writer.WriteEncodedText(tabPages[i].Text ?? "");
				writer.RenderEndTag();
				writer.RenderEndTag();
			}
			writer.RenderEndTag();
			if (ActiveTabIndex < tabPages.Count)
				tabPages[ActiveTabIndex].RenderControl(writer);
		}
	}
}

namespace DevExpress.Web.ASPxNavBar
{
	public class NavBarGroup
	{
		public NavBarGroup(string text) { Text = text; }
		public string Text { get; set; }
		public ITemplate HeaderTemplate { get; set; }
		public ITemplate ContentTemplate { get; set; }
	}

	public class NavBarGroupCollection : List<NavBarGroup>
	{
		public NavBarGroup Add(string text)
		{
			NavBarGroup group = new NavBarGroup(text);
			Add(group);
			return group;
		}
	}

	/// <summary>Groups, each a header (text or template) over its content template.</summary>
	public class ASPxNavBar : ASPxWebControl, INamingContainer
	{
		private readonly NavBarGroupCollection groups = new NavBarGroupCollection();

		public NavBarGroupCollection Groups { get { return groups; } }
		/// <summary>
		/// EnableCallBacks, AutoCollapse, SaveStateToCookies and ShowExpandButtons are stored but
		/// never read in this stub, so every group renders expanded with no expand buttons, unlike
		/// DevExpress, which lets groups collapse.
		/// </summary>
		public bool EnableClientSideAPI { get; set; }
		public bool EnableCallBacks { get; set; }
		public bool AutoCollapse { get; set; }
		public bool SaveStateToCookies { get; set; }
		public string SaveStateToCookiesID { get; set; }
		public bool ShowExpandButtons { get; set; }

		protected override void CreateChildControls()
		{
			Controls.Clear();
			for (int i = 0; i < groups.Count; i++)
			{
				Control header = new Control { ID = "GH" + i };
				if (groups[i].HeaderTemplate != null)
					groups[i].HeaderTemplate.InstantiateIn(header);
				else
					header.Controls.Add(new LiteralControl(HttpUtility.HtmlEncode(groups[i].Text ?? "")));
				Controls.Add(header);
				Control content = new Control { ID = "GC" + i };
				if (groups[i].ContentTemplate != null)
					groups[i].ContentTemplate.InstantiateIn(content);
				Controls.Add(content);
			}
		}

		protected override void OnLoad(EventArgs e)
		{
			base.OnLoad(e);
			EnsureChildControls();
		}
	}
}

namespace DevExpress.Web.ASPxLoadingPanel
{
	/// <summary>Shown by client script while a callback runs; the stand-in has no callbacks to wait for.</summary>
	public class ASPxLoadingPanel : ASPxWebControl
	{
		public string Text { get; set; }
		public bool Modal { get; set; }
		public bool ShowImage { get; set; }

		/// <summary>
		/// An empty Render means no markup reaches the page, unlike DevExpress, which renders the
		/// panel hidden for client script to show during a callback.
		/// </summary>
		protected override void Render(HtmlTextWriter writer)
		{
		}
	}
}

namespace DevExpress.Web.ASPxCallback
{
	/// <summary>A callback target; nothing in the code sends it callbacks.</summary>
	public class ASPxCallback : ASPxWebControl
	{
		protected override void Render(HtmlTextWriter writer)
		{
		}
	}
}

namespace DevExpress.Web.ASPxUploadControl
{
	public class UploadedFile
	{
		private readonly HttpPostedFile file;
		internal UploadedFile(HttpPostedFile file) { this.file = file; }
		public Stream FileContent { get { return file.InputStream; } }
		public string FileName { get { return file.FileName; } }
	}

	/// <summary>A file input; the posted files are read from the request.</summary>
	public class ASPxUploadControl : ASPxWebControl
	{
		public ASPxUploadControl() : base(HtmlTextWriterTag.Input) { }

		public UploadedFile[] UploadedFiles
		{
			get
			{
				HttpPostedFile file = Page.Request.Files[UniqueID];
				return file == null ? new UploadedFile[0] : new[] { new UploadedFile(file) };
			}
		}

		protected override void OnPreRender(EventArgs e)
		{
			base.OnPreRender(e);
			Page.Form.Enctype = "multipart/form-data";
		}

		protected override void AddAttributesToRender(HtmlTextWriter writer)
		{
			base.AddAttributesToRender(writer);
			writer.AddAttribute(HtmlTextWriterAttribute.Type, "file");
			writer.AddAttribute(HtmlTextWriterAttribute.Name, UniqueID);
		}
	}
}

namespace DevExpress.Web.ASPxDataView
{
	public enum SelectionMode { None, Single, Multiple }
}
