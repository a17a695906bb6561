/*
 * Adapts the button editor to IEditAble so shared form code can drive it. The constructor shows
 * validation errors as an icon with a tooltip and makes any client-side text change set
 * EditRecordChanged on hdnUniversal. Required, ValidationGroupName and ValidateControl all work
 * through the inherited ValidationSettings.
 */
using DevExpress.Web.ASPxEditors;
using System.Web.UI;

namespace BRILAVIO.WebControls.DevExpr.ASPxEditors
{
	public class ASPxButtonEdit : DevExpress.Web.ASPxEditors.ASPxButtonEdit, IEditAble
	{
		private bool required;

		public ASPxButtonEdit()
		{
			this.ValidationSettings.ErrorDisplayMode = ErrorDisplayMode.ImageWithTooltip;
			ClientSideEvents.TextChanged = "function(s,e){hdnUniversal.Set('EditRecordChanged',true);}";
		}

		#region IEditAble Members

		/// <summary>
		/// Toggles ClientEnabled rather than Enabled.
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
				// Both must stay in step: the field answers the getter, while IsRequired makes
				// Validate reject an empty value.
				required = value;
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
			// Validating first makes IsValid reflect the current value.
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
