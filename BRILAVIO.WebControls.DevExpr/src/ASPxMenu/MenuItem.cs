/*
 * Menu item that carries agenda and record option types; ApplyPravoAgenda reads OptionTypeAgenda
 * to set visibility and enablement.
 */
using BRILAVIO.BriroVio.Client.Global;

namespace BRILAVIO.WebControls.DevExpr.ASPxMenu
{
	public class MenuItem : DevExpress.Web.ASPxMenu.MenuItem
	{
		private OptionTypeAgenda optionTypeAgenda;
		private OptionTypeRecord optionTypeRecord;

		public OptionTypeAgenda OptionTypeAgenda
		{
			get
			{
				return optionTypeAgenda;
			}
			set
			{
				optionTypeAgenda = value;
			}
		}

		public OptionTypeRecord OptionTypeRecord
		{
			get
			{
				return optionTypeRecord;
			}
			set
			{
				optionTypeRecord = value;
			}
		}
	}
}
