using System.Drawing;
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
	/// Wraps an IEditAble editor, adding its UserControl as a child; the caption label is not added
	/// here.
	/// </summary>
	public class LayoutWebControl : PlaceHolder
	{
		/// <summary>
		/// Control, co je vloen do layoutu
		/// </summary>
		public IEditAble Control { get; set; }
		/// <summary>
		/// Popis zobrazenı ve vìtšinì pøípadù z dynamickıch dat
		/// </summary>
		public string Caption { get; set; }
		/// <summary>
		/// Prvek tabulky AgendaPrvky, díky kterému si od tohoto pøedpokládám e uvidím jaké mám zobrazit hodnoty
		/// </summary>
		public AgendaPrvekItem Item { get; set; }

		public Color TextColor
		{
			// Reading or setting the colour creates the caption label on first use.
			get { return LabelCaption.ForeColor; }
			set { LabelCaption.ForeColor = value; }
		}

		public bool ShowCaption
		{
			get { return showcaption; }
			set { showcaption = value; }
		}

		public bool IsRequired
		{
			get
			{
				// IsRequired, Enabled and Width forward to Control, so Control must stay non-null.
				return Control.Required;
			}
			set
			{
				Control.Required = value;
			}
		}

		public bool Enabled
		{
			get
			{
				return Control.EditAble;
			}
			set
			{
				Control.EditAble = value;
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
				// The getter returns this stored value, not Control.Width.
				Control.Width = value;
			}
		}

		private Label labelCaption = null;
		public Label LabelCaption
		{
			get
			{
				if (labelCaption == null)
				{
					labelCaption = new Label();
				}
				return labelCaption;
			}
		}

		private bool showcaption = true;



		public LayoutWebControl(IEditAble Control)
		{
			this.Control = Control;
			// Control must be non-null and expose a UserControl, or construction throws.
			this.Controls.Add(this.Control.UserControl);
		}

	}
}
