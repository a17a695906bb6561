/*
 * Adapts the spin editor to IEditAble. The constructor shows validation errors as an icon with a
 * tooltip and makes each client-side number change set EditRecordChanged on hdnUniversal.
 * EditValue converts the number to the type held in TypeOfValues, which is kept in ViewState
 * across postbacks.
 */
using System;
using DevExpress.Web.ASPxEditors;
using System.Web.UI;

namespace BRILAVIO.WebControls.DevExpr.ASPxEditors
{
	public class ASPxSpinEdit : DevExpress.Web.ASPxEditors.ASPxSpinEdit, IEditAble
	{
		private bool required;

		public ASPxSpinEdit()
		{
			this.ValidationSettings.ErrorDisplayMode = ErrorDisplayMode.ImageWithTooltip;
			this.ClientSideEvents.NumberChanged = "function(s,e){hdnUniversal.Set('EditRecordChanged',true);}";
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
				required = value;
				this.ValidationSettings.RequiredField.IsRequired = value;
			}
		}

		/// <summary>
		/// Virtual so derived editors can replace the conversion; the setter stores values
		/// unconverted.
		/// </summary>
		public virtual object EditValue
		{
			get
			{
				if (this.Value == null)
				{
					return null;
				}
				else
				{

					// Example: Value 7.6 with TypeOfValues int returns 8, because Convert.ToInt32
					// rounds to the nearest value with ties to even (2.5 gives 2). Decimal types
					// go through Convert.ToDecimal, and other or unset types return Value
					// unchanged.
					if (TypeOfValues == typeof(int) || TypeOfValues == typeof(int?))
						return Convert.ToInt32(this.Value);
					else if (TypeOfValues == typeof(decimal) || TypeOfValues == typeof(decimal?))
						return Convert.ToDecimal(this.Value);
					else
						return this.Value;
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
			// Runs validation before reading IsValid.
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


		/// <summary>
		/// Null until set, which leaves EditValue unconverted.
		/// </summary>
		public Type TypeOfValues
		{
			get
			{
				return (Type)ViewState["TypeOfValues"];
			}
			set
			{
				ViewState["TypeOfValues"] = value;
			}
		}
	}
}
