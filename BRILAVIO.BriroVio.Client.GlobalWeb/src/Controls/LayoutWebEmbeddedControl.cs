using System.Web.UI;
using System.Web.UI.HtmlControls;
using System.Web.UI.WebControls;
using DevExpress.Web.ASPxEditors;
using BRILAVIO.WebControls.DevExpr;
using BRILAVIO.WebControls.DevExpr.ASPxEditors;
using BRILAVIO.BriroVio.Client.Global;
using BRILAVIO.WebControls.DevExpr.ASPxMenu;
using BRILAVIO.BriroVio.Server.GlobalService;

namespace BRILAVIO.BriroVio.Client.GlobalWeb.Controls
{
	/// <summary>
	/// Wraps a WebEmbeddedControl; the wrapped control is added as the only child when constructed.
	/// </summary>
	public class LayoutWebEmbeddedControl : PlaceHolder
	{
		/// <summary>
		/// Control, co je vloen do layoutu
		/// </summary>
		public WebEmbeddedControl EmbeddedControl { get; set; }
		/// <summary>
		/// Popis zobrazenı ve vìtšinì pøípadù z dynamickıch dat
		/// </summary>
		public string Caption { get; set; }
		/// <summary>
		/// Prvek tabulky AgendaPrvky, díky kterému si od tohoto pøedpokládám e uvidím jaké mám zobrazit hodnoty
		/// </summary>
		public AgendaPrvekItem Item { get; set; }

		private bool showcaption = true;



		public bool Enabled
		{
			get
			{
				// Enabled and Width both forward to EmbeddedControl, so they throw if it was later
				// set to null.
				return EmbeddedControl.EditAble;
			}
			set
			{
				EmbeddedControl.EditAble = value;
			}
		}

		private Unit width;
		public Unit Width
		{
			get
			{
				return width;
			}
			set
			{
				width = value;
				// Stored locally as well, so the getter returns the last value set here, not the
				// control's current width.
				EmbeddedControl.Width = value;
			}
		}

		public LayoutWebEmbeddedControl(WebEmbeddedControl Control)
		{
			EmbeddedControl = Control;
			this.Controls.Add(EmbeddedControl);
		}

	}
}
