// Stand-in for the DevExpress ASP.NET control library (not served by any registry), written from the
// calling code: a menu rendered as nested lists whose items post back and raise ItemClick.
using System;
using System.Collections.ObjectModel;
using System.Web;
using System.Web.UI;
using System.Web.UI.WebControls;
using DevExpress.Web.ASPxClasses;

namespace DevExpress.Web.ASPxMenu
{
	public class MenuItemCollection : Collection<MenuItem>
	{
		private readonly ASPxMenu menu;
		private readonly MenuItem parent;

		internal MenuItemCollection(ASPxMenu menu, MenuItem parent)
		{
			this.menu = menu;
			this.parent = parent;
		}

		internal ASPxMenu Menu { get { return menu ?? (parent == null ? null : parent.Menu); } }

		protected override void InsertItem(int index, MenuItem item)
		{
			base.InsertItem(index, item);
			item.Parent = parent;
			item.Owner = this;
			Changed();
		}

		protected override void RemoveItem(int index)
		{
			base.RemoveItem(index);
			Changed();
		}

		protected override void ClearItems()
		{
			base.ClearItems();
			Changed();
		}

		internal void Changed()
		{
			if (Menu != null)
				Menu.ItemsChanged();
		}
	}

	public class MenuItem
	{
		private readonly ImageProperties image = new ImageProperties();
		private readonly MenuItemCollection items;
		private ITemplate template;

		public MenuItem()
		{
			items = new MenuItemCollection(null, this);
			Visible = true;
			Enabled = true;
			ClientEnabled = true;
		}

		public MenuItem(string text, string name) : this()
		{
			Text = text;
			Name = name;
		}

		internal MenuItemCollection Owner { get; set; }
		public MenuItem Parent { get; internal set; }
		internal ASPxMenu Menu { get { return Owner == null ? null : Owner.Menu; } }

		public string Name { get; set; }
		public string Text { get; set; }
		public string ToolTip { get; set; }
		public string NavigateUrl { get; set; }
		public bool BeginGroup { get; set; }
		public bool Visible { get; set; }
		public bool Enabled { get; set; }
		/// <summary>Whether the item can be used in the browser; it is usable only when Enabled is also set.</summary>
		public bool ClientEnabled { get; set; }
		public bool Checked { get; set; }
		public bool DropDownMode { get; set; }
		public object DataItem { get; set; }
		public ImageProperties Image { get { return image; } }
		public MenuItemCollection Items { get { return items; } }

		public ITemplate Template
		{
			get { return template; }
			set
			{
				template = value;
				if (Owner != null)
					Owner.Changed();
			}
		}

		/// <summary>The position of the item in the menu, e.g. "0_2"; the post-back argument.</summary>
		internal string IndexPath
		{
			get
			{
				string index = Owner == null ? "0" : Owner.IndexOf(this).ToString();
				return Parent == null ? index : Parent.IndexPath + "_" + index;
			}
		}
	}

	public class MenuItemEventArgs : EventArgs
	{
		public MenuItemEventArgs(MenuItem item) { Item = item; }
		public MenuItem Item { get; private set; }
	}

	public delegate void MenuItemEventHandler(object source, MenuItemEventArgs e);

	public class MenuItemTemplateContainer : Control, INamingContainer
	{
		public MenuItemTemplateContainer(MenuItem item) { Item = item; }
		public MenuItem Item { get; private set; }
	}

	/// <summary>
	/// A menu: items rendered as nested lists; an item with no NavigateUrl posts back and raises ItemClick.
	/// Item templates are instantiated into child containers (created again when the items change).
	/// </summary>
	public class ASPxMenu : ASPxWebControl, IPostBackEventHandler, INamingContainer
	{
		private readonly MenuItemCollection items;

		public ASPxMenu()
		{
			items = new MenuItemCollection(this, null);
		}

		public event MenuItemEventHandler ItemClick;

		public MenuItemCollection Items { get { return items; } }
		public bool AutoPostBack { get; set; }
		public bool ItemAutoWidth { get; set; }

		internal void ItemsChanged()
		{
			ChildControlsCreated = false;
		}

		protected override void CreateChildControls()
		{
			Controls.Clear();
			AddTemplates(items);
		}

		private void AddTemplates(MenuItemCollection collection)
		{
			foreach (MenuItem item in collection)
			{
				if (item.Template != null)
				{
					MenuItemTemplateContainer container = new MenuItemTemplateContainer(item);
					container.ID = "T" + item.IndexPath;
					item.Template.InstantiateIn(container);
					Controls.Add(container);
				}
				AddTemplates(item.Items);
			}
		}

		protected override void OnPreRender(EventArgs e)
		{
			EnsureChildControls();
			base.OnPreRender(e);
		}

		public void RaisePostBackEvent(string eventArgument)
		{
			MenuItem item = null;
			MenuItemCollection collection = items;
			foreach (string part in (eventArgument ?? "").Split('_'))
			{
				int index;
				if (!int.TryParse(part, out index) || index < 0 || index >= collection.Count)
					return;
				item = collection[index];
				collection = item.Items;
			}
			if (item != null && item.Enabled && item.ClientEnabled && ItemClick != null)
				ItemClick(this, new MenuItemEventArgs(item));
		}

		protected override void RenderContents(HtmlTextWriter writer)
		{
			RenderItems(writer, items);
		}

		private void RenderItems(HtmlTextWriter writer, MenuItemCollection collection)
		{
			writer.AddAttribute(HtmlTextWriterAttribute.Class, "dxm");
			writer.RenderBeginTag(HtmlTextWriterTag.Ul);
			foreach (MenuItem item in collection)
			{
				if (!item.Visible)
					continue;
				if (item.BeginGroup)
					writer.AddAttribute(HtmlTextWriterAttribute.Class, "dxm-group");
				writer.RenderBeginTag(HtmlTextWriterTag.Li);
				if (item.Template != null)
				{
					Control container = FindControl("T" + item.IndexPath);
					if (container != null)
						container.RenderControl(writer);
				}
				else
				{
					RenderLink(writer, item);
				}
				if (item.Items.Count > 0)
					RenderItems(writer, item.Items);
				writer.RenderEndTag();
			}
			writer.RenderEndTag();
		}

		private void RenderLink(HtmlTextWriter writer, MenuItem item)
		{
			if (!string.IsNullOrEmpty(item.ToolTip))
				writer.AddAttribute(HtmlTextWriterAttribute.Title, item.ToolTip);
			// the client object finds the item by its name (GetItemByName, e.item.name of ItemClick)
			if (!string.IsNullOrEmpty(item.Name))
				writer.AddAttribute("data-name", item.Name);
			if (item.Enabled && item.ClientEnabled && IsEnabled)
			{
				string href = !string.IsNullOrEmpty(item.NavigateUrl) ? ResolveClientUrl(item.NavigateUrl)
					: item.Items.Count == 0 ? Page.ClientScript.GetPostBackClientHyperlink(this, item.IndexPath) : null;
				if (href != null)
					writer.AddAttribute(HtmlTextWriterAttribute.Href, href);
			}
			else
			{
				writer.AddAttribute(HtmlTextWriterAttribute.Disabled, "disabled");
			}
			writer.RenderBeginTag(HtmlTextWriterTag.A);
			item.Image.Render(writer, this);
			if (item.Checked)
				writer.Write("&#10003; ");
			writer.WriteEncodedText(item.Text ?? "");
			writer.RenderEndTag();
		}
	}

	/// <summary>
	/// A pop-up menu of an element (PopupElementID) opened by the given mouse action: without client
	/// scripts its items are shown in place, each posting back like the menu's.
	/// </summary>
	public class ASPxPopupMenu : ASPxMenu
	{
		public string PopupElementID { get; set; }
		public PopupAction PopupAction { get; set; }
	}
}
