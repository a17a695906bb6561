/*
 * Adapts the text box to IEditAble. The constructor shows validation errors as an icon with a
 * tooltip, and the client-side change handler is attached only at PreRender. EditValue passes
 * Value through unchanged. Required, ValidationGroupName and ValidateControl work through the
 * inherited ValidationSettings.
 */
using System;
using DevExpress.Web.ASPxEditors;
using System.Web.UI;

namespace BRILAVIO.WebControls.DevExpr.ASPxEditors
{
	public class ASPxTextBox : DevExpress.Web.ASPxEditors.ASPxTextBox, IEditAble
	{
		private bool required;

		public ASPxTextBox()
		{
			this.ValidationSettings.ErrorDisplayMode = ErrorDisplayMode.ImageWithTooltip;

			// Because the handler is assigned at PreRender, it overwrites any TextChanged script
			// that was set on ClientSideEvents before then.
			this.PreRender += new EventHandler(ASPxTextBox_PreRender);
		}

		void ASPxTextBox_PreRender(object sender, EventArgs e)
		{
			// Each client-side text change sets EditRecordChanged on hdnUniversal.
			ClientSideEvents.TextChanged = "function(s,e){hdnUniversal.Set('EditRecordChanged',true);}";
		}

		#region IEditAble Members

		/// <summary>
		/// Uses ClientEnabled, not Enabled.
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
			// Validate runs first, so IsValid is current.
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
