/*
 * Contract shared by the form editors for enabling, requiring, validating and reading values.
 * Width is supplied by each control's inherited Width.
 */
using System.Web.UI.WebControls;
using System.Web.UI;

namespace BRILAVIO.WebControls.DevExpr
{
	public interface IEditAble
	{
		bool EditAble
		{
			get;
			set;
		}

		bool Required
		{
			get;
			set;
		}

		Control UserControl
		{
			get;
		}

		object EditValue
		{
			get;
			set;
		}

		string AliasColumn
		{
			get;
			set;
		}

		bool ValidateControl();

		Unit Width
		{
			get; 
			set;
		}

		string ValidationGroupName
		{
			get;
			set;
		}

	}
}
