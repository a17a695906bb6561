// Stand-in for the DevExpress ASP.NET control library (not served by any registry), written from the
// calling code: a hidden field that keeps named values across post-backs in view state and in the form: text
// and Guid values go back in the hidden input "{UniqueID}" (name=value&...), which its client object reads and
// sets (hdnX.Get, hdnX.Set('value', ...)), and the posted ones win, also where the view state was not kept.
using System;
using System.Text;
using System.Web;
using System.Web.UI;
using DevExpress.Web.ASPxClasses;

namespace DevExpress.Web.ASPxHiddenField
{
	public class ASPxHiddenField : ASPxWebControl
	{
		private bool postedRead;

		private void ReadPosted()
		{
			if (postedRead || Page == null || !Page.IsPostBack) return;
			postedRead = true;
			string posted = Page.Request.Form[UniqueID];
			if (posted == null) return;
			var values = HttpUtility.ParseQueryString(posted);
			foreach (string name in values.AllKeys)
				if (name != null) ViewState["HF:" + name] = string.IsNullOrEmpty(values[name]) ? null : values[name];
		}

		public object Get(string name)
		{
			ReadPosted();
			return ViewState["HF:" + name];
		}

		public void Set(string name, object value)
		{
			ReadPosted();
			ViewState["HF:" + name] = value;
		}

		public bool Contains(string name)
		{
			return Get(name) != null;
		}

		public bool TryGet(string name, out object value)
		{
			value = Get(name);
			return value != null;
		}

		protected override void Render(HtmlTextWriter writer)
		{
			ReadPosted();
			StringBuilder values = new StringBuilder();
			foreach (string key in ViewState.Keys)
			{
				object value = ViewState[key];
				if (key.StartsWith("HF:") && (value is string || value is Guid))
					values.Append(values.Length == 0 ? "" : "&").Append(HttpUtility.UrlEncode(key.Substring(3))).Append('=').Append(HttpUtility.UrlEncode(value.ToString()));
			}
			writer.AddAttribute(HtmlTextWriterAttribute.Type, "hidden");
			writer.AddAttribute(HtmlTextWriterAttribute.Name, UniqueID);
			writer.AddAttribute(HtmlTextWriterAttribute.Id, ClientID);
			writer.AddAttribute(HtmlTextWriterAttribute.Value, values.ToString());
			writer.RenderBeginTag(HtmlTextWriterTag.Input);
			writer.RenderEndTag();
		}
	}
}
