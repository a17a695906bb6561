/*
 * Adapts the combo box to IEditAble and converts its value between stored text and the type held
 * in TypeOfValues. The setter stores value.ToString() and selects the matching item. The getter
 * parses that text back to an int, bool or enum. Only the bChangeWarning constructor makes text
 * changes set EditRecordChanged on hdnUniversal.
 */
using System;
using DevExpress.Web.ASPxEditors;
using System.Web.UI;

namespace BRILAVIO.WebControls.DevExpr.ASPxEditors
{
	public class ASPxComboBox : DevExpress.Web.ASPxEditors.ASPxComboBox, IEditAble
	{
		private bool required;

		/// <summary>
		/// Delegates with false, so an instance built this way, as markup does, has no change
		/// tracking.
		/// </summary>
		public ASPxComboBox()
			: this(false)
		{
		}

		public ASPxComboBox(bool bChangeWarning)
		{
			ShowImageInEditBox = true;
			this.ValidationSettings.ErrorDisplayMode = ErrorDisplayMode.ImageWithTooltip;
			if (bChangeWarning)
			{
				ClientSideEvents.TextChanged = "function(s,e){hdnUniversal.Set('EditRecordChanged',true);}";
			}
		}

		protected override void OnLoad(EventArgs e)
		{
			base.OnLoad(e);
		}

		#region IEditAble Members

		/// <summary>
		/// Unlike the other editors, this uses server-side Enabled instead of ClientEnabled.
		/// </summary>
		bool IEditAble.EditAble
		{
			get
			{
				return Enabled;
			}
			set
			{
				Enabled = value;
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
		public object EditValue
		{
			get
			{
				if (this.Value == null)
				{
					return null;
				}
				else
				{
					// Example: with TypeOfValues typeof(int) and Value "42", the getter returns
					// 42. If TypeOfValues was never set, it is null and the raw Value is returned.
					if (TypeOfValues == typeof(int) || TypeOfValues == typeof(int?))
					{
						return int.Parse((string)this.Value);
					}
					else if (TypeOfValues == typeof(bool) || TypeOfValues == typeof(bool?))
					{
						return bool.Parse((string)this.Value);
					}
					else if (TypeOfValues != null && TypeOfValues.IsEnum && Enum.IsDefined(TypeOfValues, this.Value))
					{
						return Enum.Parse(TypeOfValues, (string)this.Value);
					}
					else
					{
						return this.Value;
					}
				}
			}
			set
			{
				if (value == null)
					this.Value = null;
				else
				{
					this.Value = value.ToString();
					// The lookup uses the same text that was stored, so enum Red becomes "Red". If
					// no item has that value string, SelectedIndex is left unchanged.
					int i = this.Items.IndexOfValue(value.ToString());
					if (i >= 0)
					{
						this.SelectedIndex = i;
					}
				}
			}
		}
		#endregion

		/// <summary>
		/// Kept in ViewState so the target type survives postbacks.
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

		public string AliasColumn { get; set; }
		
		public bool ValidateControl()
		{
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
