/*
 * Adapts the list box to IEditAble. The constructor shows validation errors as an icon with a
 * tooltip and makes each client-side value change set EditRecordChanged on hdnUniversal. EditValue
 * passes Value through unchanged. Required, ValidationGroupName and ValidateControl work through
 * the inherited ValidationSettings.
 */
using DevExpress.Web.ASPxEditors;
using System.Web.UI;

namespace BRILAVIO.WebControls.DevExpr.ASPxEditors
{
	public class ASPxListBox : DevExpress.Web.ASPxEditors.ASPxListBox, IEditAble
	{
		private bool required;

		public ASPxListBox()
		{
			this.ValidationSettings.ErrorDisplayMode = ErrorDisplayMode.ImageWithTooltip;
			ClientSideEvents.ValueChanged = "function(s,e){hdnUniversal.Set('EditRecordChanged',true);}";
		}

		#region IEditAble Members

		/// <summary>
		/// Maps to ClientEnabled, not Enabled.
		/// </summary>
		bool IEditAble.EditAble
		{
			get
			{
				return ClientEnabled;
			}
			set
			{
				ClientEnabled = value;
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
				// The field serves the getter; IsRequired is what validation actually enforces.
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
			// Runs validation before reading IsValid, so the result is current.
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
