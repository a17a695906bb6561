/*
 * Adapts the date editor to IEditAble. The constructor shows validation errors as an icon with a
 * tooltip and makes each client-side date change set EditRecordChanged on hdnUniversal. EditValue
 * returns null for an empty editor and the typed Date otherwise; the setter passes values through
 * unchanged.
 */
using DevExpress.Web.ASPxEditors;
using System.Web.UI;

namespace BRILAVIO.WebControls.DevExpr.ASPxEditors
{
	public class ASPxDateEdit : DevExpress.Web.ASPxEditors.ASPxDateEdit, IEditAble
	{
		private bool required;

		public ASPxDateEdit()
		{
			this.ValidationSettings.ErrorDisplayMode = ErrorDisplayMode.ImageWithTooltip;
			this.ClientSideEvents.DateChanged = "function(s,e){hdnUniversal.Set('EditRecordChanged',true);}";
		}

		#region IEditAble Members

		/// <summary>
		/// Uses ClientEnabled rather than Enabled.
		/// </summary>
		bool IEditAble.EditAble
		{
			get
			{
				return base.ClientEnabled;
			}
			set
			{
				base.ClientEnabled = value;
			}
		}

		Control IEditAble.UserControl
		{
			get
			{
				return this;
			}
		}

		public bool Required
		{
			get
			{
				return required;
			}
			set
			{
				required = value;
				// Keeps the local flag and the validation rule in step.
				this.ValidationSettings.RequiredField.IsRequired = value;
			}
		}

		public object EditValue
		{
			get
			{
				// The null check comes first so that an empty editor yields null rather than a
				// Date.
				if (this.Value == null)
				{
					return null;
				}
				else
				{
					return this.Date;
				}
			}
			set
			{
				this.Value = value;
			}
		}
		#endregion


		public string AliasColumn { get; set; }
		
		public bool ValidateControl()
		{
			// Validate runs first, so IsValid describes the current date.
			this.Validate();
			return this.IsValid;
		}

		public string ValidationGroupName
		{
			get
			{
				return ValidationSettings.ValidationGroup;
			}
			set
			{
				ValidationSettings.ValidationGroup = value;
			}
		}
	}
}
