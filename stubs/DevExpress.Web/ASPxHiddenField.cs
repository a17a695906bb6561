// Stand-in for the DevExpress ASP.NET control library (not served by any registry), written from the
// calling code: a hidden field that keeps named values across post-backs in view state.
using System.Web.UI;
using DevExpress.Web.ASPxClasses;

namespace DevExpress.Web.ASPxHiddenField
{
	public class ASPxHiddenField : ASPxWebControl
	{
		public object Get(string name)
		{
			return ViewState["HF:" + name];
		}

		public void Set(string name, object value)
		{
			ViewState["HF:" + name] = value;
		}

		public bool Contains(string name)
		{
			return ViewState["HF:" + name] != null;
		}

		public bool TryGet(string name, out object value)
		{
			value = Get(name);
			return value != null;
		}

		protected override void Render(HtmlTextWriter writer)
		{
		}
	}
}
