/*
 * Adapts the memo editor to IEditAble. The constructor shows validation errors as an icon with a
 * tooltip and makes each client-side text change set EditRecordChanged on hdnUniversal. EditValue
 * passes Value through unchanged, and validation goes through the inherited ValidationSettings.
 */
using DevExpress.Web.ASPxEditors;
using System.Web.UI;

namespace BRILAVIO.WebControls.DevExpr.ASPxEditors
{
	public class ASPxMemoEdit : DevExpress.Web.ASPxEditors.ASPxMemo, IEditAble
	{
		private bool required;

		public ASPxMemoEdit()
		{
			this.ValidationSettings.ErrorDisplayMode = ErrorDisplayMode.ImageWithTooltip;
			this.ClientSideEvents.TextChanged = "function(s,e){hdnUniversal.Set('EditRecordChanged',true);}";
		}

		#region IEditAble Members

		/// <summary>
		/// Uses ClientEnabled instead of the server-side Enabled.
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
				// Sets the flag and the validation rule together so they cannot disagree.
				this.ValidationSettings.RequiredField.IsRequired = value;
			}
		}
		public object EditValue
		{
			get
			{
				return this.Value;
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
			// Validating first keeps IsValid in line with the current text.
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
