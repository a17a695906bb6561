/*
 * Adapts the check box to IEditAble. The constructor shows validation errors as an icon with a
 * tooltip and makes each client-side checked change set EditRecordChanged on hdnUniversal.
 * Required, ValidationGroupName and ValidateControl all go through the inherited
 * ValidationSettings.
 */
using DevExpress.Web.ASPxEditors;
using System.Web.UI;

namespace BRILAVIO.WebControls.DevExpr.ASPxEditors
{
	public class ASPxCheckBox : DevExpress.Web.ASPxEditors.ASPxCheckBox, IEditAble
	{
		private bool required;

		public ASPxCheckBox()
		{
			this.ValidationSettings.ErrorDisplayMode = ErrorDisplayMode.ImageWithTooltip;
			this.ClientSideEvents.CheckedChanged = "function(s,e){hdnUniversal.Set('EditRecordChanged',true);}";
		}


		#region IEditAble Members

		/// <summary>
		/// Switches ClientEnabled, not the server-side Enabled.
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
				// Sets the local flag and the validation rule together, so the getter and the
				// validation agree.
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
			// Runs validation first, so IsValid is not left over from an earlier check.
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
