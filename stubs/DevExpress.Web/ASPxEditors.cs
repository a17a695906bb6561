// Stand-in for the DevExpress ASP.NET control library (not served by any registry), written from the
// calling code: the editors render plain HTML inputs and read their values back on post-back.
using System;
using System.Collections.Generic;
using System.Collections.Specialized;
using System.Linq;
using System.Globalization;
using System.Text;
using System.Text.RegularExpressions;
using System.Web.UI;
using System.Web.UI.WebControls;
using DevExpress.Web.ASPxClasses;

namespace DevExpress.Web.ASPxEditors
{
	public enum ErrorDisplayMode { ImageWithTooltip, ImageWithText, Text, None }
	public enum ButtonsPosition { Right, Left }
	public enum SpinEditNumberType { Float, Integer }
	public enum ListEditSelectionMode { Single, Multiple, CheckColumn }
	public enum DateOnError { Undo, Null, Today }
	public enum DropDownStyle { DropDownList, DropDown }

	public class RequiredFieldValidationPattern
	{
		public bool IsRequired { get; set; }
		public string ErrorText { get; set; }
	}

	public class RegularExpressionValidationPattern
	{
		public string ValidationExpression { get; set; }
		public string ErrorText { get; set; }
	}

	public class ValidationSettings
	{
		private readonly RequiredFieldValidationPattern requiredField = new RequiredFieldValidationPattern();
		private readonly RegularExpressionValidationPattern regularExpression = new RegularExpressionValidationPattern();
		public ErrorDisplayMode ErrorDisplayMode { get; set; }
		public string ValidationGroup { get; set; }
		public RequiredFieldValidationPattern RequiredField { get { return requiredField; } }
		public RegularExpressionValidationPattern RegularExpression { get { return regularExpression; } }
	}

	public class MaskSettings
	{
		/// <summary>
		/// The mask is only stored in this stub and no rendering or parsing reads it, whereas
		/// DevExpress holds what the user types to the mask.
		/// </summary>
		public string Mask { get; set; }
	}

	public class ListEditItem
	{
		public ListEditItem() { }
		public ListEditItem(string text, object value) : this(text, value, null) { }
		public ListEditItem(string text, object value, string imageUrl)
		{
			Text = text;
			Value = value;
			ImageUrl = imageUrl;
		}
		public string Text { get; set; }
		public object Value { get; set; }
		// Callers read ImageUrl.Length: an item without an image has an empty url.
		public string ImageUrl { get { return imageUrl ?? ""; } set { imageUrl = value; } }
		private string imageUrl;
	}

	public class ListEditItemCollection : List<ListEditItem>
	{
		public ListEditItem Add(string text, object value)
		{
			return Add(text, value, null);
		}

		public ListEditItem Add(string text, object value, string imageUrl)
		{
			ListEditItem item = new ListEditItem(text, value, imageUrl);
			Add(item);
			return item;
		}

		public int IndexOfValue(object value)
		{
			string s = ListEditBase.Key(value);
			return FindIndex(i => ListEditBase.Key(i.Value) == s);
		}
	}

	/// <summary>
	/// Base of the editors: a value kept in view state and read back from the posted form, and the
	/// validation (required field, regular expression) the page runs with its validators.
	/// </summary>
	public class ASPxEdit : ASPxWebControl, IPostBackDataHandler, IValidator
	{
		private readonly ValidationSettings validationSettings = new ValidationSettings();
		private bool valid = true;

		public ASPxEdit() { }
		protected ASPxEdit(HtmlTextWriterTag tag) : base(tag) { }

		public event EventHandler ValueChanged;

		public ValidationSettings ValidationSettings { get { return validationSettings; } }

		public bool AutoPostBack { get; set; }

		public virtual object Value
		{
			get { return ViewState["Value"]; }
			set { ViewState["Value"] = value; }
		}

		public bool IsValid { get { return valid; } set { valid = value; } }

		public string ErrorMessage { get; set; }

		public virtual void Validate()
		{
			ErrorMessage = null;
			valid = true;
			string text = Value == null ? "" : Convert.ToString(Value, CultureInfo.CurrentCulture);
			if (validationSettings.RequiredField.IsRequired && text.Trim().Length == 0)
			{
				valid = false;
				ErrorMessage = validationSettings.RequiredField.ErrorText ?? "*";
			}
			else if (!string.IsNullOrEmpty(validationSettings.RegularExpression.ValidationExpression) && text.Length > 0
				&& !Regex.IsMatch(text, "^(" + validationSettings.RegularExpression.ValidationExpression + ")$"))
			{
				valid = false;
				ErrorMessage = validationSettings.RegularExpression.ErrorText ?? "*";
			}
		}

		protected override void OnInit(EventArgs e)
		{
			base.OnInit(e);
			Page.Validators.Add(this);
			Page.RegisterRequiresControlState(this);
		}

		// The value is also kept in control state (by the editor's name): a page that adds an editor's container
		// twice loses the container's view state, and the editor would take a posted value for a change.
		protected override object SaveControlState()
		{
			return new Pair(base.SaveControlState(), Value);
		}

		protected override void LoadControlState(object savedState)
		{
			Pair state = (Pair)savedState;
			base.LoadControlState(state.First);
			ViewState["Value"] = state.Second;
		}

		protected override void OnUnload(EventArgs e)
		{
			if (Page != null)
				Page.Validators.Remove(this);
			base.OnUnload(e);
		}

		protected override void OnPreRender(EventArgs e)
		{
			base.OnPreRender(e);
			if (Page != null && IsEnabled)
				Page.RegisterRequiresPostBack(this);
		}

		/// <summary>Turns the posted text into a value; null leaves the value as it was.</summary>
		protected virtual object ParsePosted(string posted)
		{
			return posted;
		}

		protected virtual bool LoadPostData(string postDataKey, NameValueCollection postCollection)
		{
			string posted = postCollection[UniqueID];
			if (posted == null)
				return false;
			object newValue = ParsePosted(posted);
			if (Equals(newValue, Value))
				return false;
			Value = newValue;
			return true;
		}

		protected virtual void RaisePostDataChangedEvent()
		{
			OnValueChanged(EventArgs.Empty);
		}

		protected virtual void OnValueChanged(EventArgs e)
		{
			if (ValueChanged != null)
				ValueChanged(this, e);
		}

		bool IPostBackDataHandler.LoadPostData(string postDataKey, NameValueCollection postCollection)
		{
			return LoadPostData(postDataKey, postCollection);
		}

		void IPostBackDataHandler.RaisePostDataChangedEvent()
		{
			RaisePostDataChangedEvent();
		}

		/// <summary>The onchange script of an editor with AutoPostBack.</summary>
		protected void AddPostBackOnChange(HtmlTextWriter writer)
		{
			if (AutoPostBack && Page != null)
				writer.AddAttribute(HtmlTextWriterAttribute.Onchange, Page.ClientScript.GetPostBackEventReference(this, ""));
		}

		protected void AddInputAttributes(HtmlTextWriter writer)
		{
			writer.AddAttribute(HtmlTextWriterAttribute.Name, UniqueID);
			writer.AddAttribute(HtmlTextWriterAttribute.Id, ClientID + "_I");
			if (!IsEnabled)
				writer.AddAttribute(HtmlTextWriterAttribute.Disabled, "disabled");
			AddPostBackOnChange(writer);
		}

		protected override void RenderContents(HtmlTextWriter writer)
		{
			RenderEditor(writer);
			if (!valid && validationSettings.ErrorDisplayMode != ErrorDisplayMode.None)
			{
				writer.AddAttribute(HtmlTextWriterAttribute.Class, "dxeErrorCell");
				writer.AddAttribute(HtmlTextWriterAttribute.Title, ErrorMessage);
				writer.AddStyleAttribute(HtmlTextWriterStyle.Color, "red");
				writer.RenderBeginTag(HtmlTextWriterTag.Span);
				// With ImageWithTooltip this stub shows a red "!" whose title carries the message,
				// where DevExpress shows an error image with the message as its tooltip;
				// ImageWithText shows only the text here, with no image.
				writer.WriteEncodedText(validationSettings.ErrorDisplayMode == ErrorDisplayMode.ImageWithTooltip ? "!" : ErrorMessage);
				writer.RenderEndTag();
			}
		}

		protected virtual void RenderEditor(HtmlTextWriter writer)
		{
		}
	}

	/// <summary>Text editors: the value is the text.</summary>
	public class ASPxTextBoxBase : ASPxEdit
	{
		public event EventHandler TextChanged;

		public int MaxLength { get; set; }
		public bool Password { get; set; }

		public virtual string Text
		{
			get { return Value == null ? "" : Convert.ToString(Value, CultureInfo.CurrentCulture); }
			set { Value = value; }
		}

		protected override void OnValueChanged(EventArgs e)
		{
			base.OnValueChanged(e);
			if (TextChanged != null)
				TextChanged(this, e);
		}

		protected override object ParsePosted(string posted)
		{
			return posted.Length == 0 && Value == null ? null : posted;
		}

		protected override void RenderEditor(HtmlTextWriter writer)
		{
			AddInputAttributes(writer);
			writer.AddAttribute(HtmlTextWriterAttribute.Type, Password ? "password" : "text");
			if (!Password)
				writer.AddAttribute(HtmlTextWriterAttribute.Value, Text);
			if (MaxLength > 0)
				writer.AddAttribute(HtmlTextWriterAttribute.Maxlength, MaxLength.ToString(CultureInfo.InvariantCulture));
			if (!Width.IsEmpty)
				writer.AddStyleAttribute(HtmlTextWriterStyle.Width, "100%");
			writer.RenderBeginTag(HtmlTextWriterTag.Input);
			writer.RenderEndTag();
		}
	}

	public class ASPxTextBox : ASPxTextBoxBase
	{
		private readonly MaskSettings maskSettings = new MaskSettings();
		public MaskSettings MaskSettings { get { return maskSettings; } }
	}

	public class ASPxMemo : ASPxTextBoxBase
	{
		public int Rows { get; set; }

		protected override void RenderEditor(HtmlTextWriter writer)
		{
			AddInputAttributes(writer);
			if (Rows > 0)
				writer.AddAttribute(HtmlTextWriterAttribute.Rows, Rows.ToString(CultureInfo.InvariantCulture));
			writer.AddStyleAttribute(HtmlTextWriterStyle.Width, "100%");
			writer.RenderBeginTag(HtmlTextWriterTag.Textarea);
			writer.WriteEncodedText(Text);
			writer.RenderEndTag();
		}
	}

	public class EditButton
	{
		private readonly ImageProperties image = new ImageProperties();
		public EditButton() { }
		public EditButton(string text) { Text = text; }
		public string Text { get; set; }
		public string ToolTip { get; set; }
		public ButtonsPosition Position { get; set; }
		public ImageProperties Image { get { return image; } }
	}

	public class ButtonEditClickEventArgs : EventArgs
	{
		public ButtonEditClickEventArgs(int buttonIndex) { ButtonIndex = buttonIndex; }
		public int ButtonIndex { get; private set; }
	}

	public delegate void ButtonEditClickEventHandler(object source, ButtonEditClickEventArgs e);

	/// <summary>A text editor with buttons; a pressed button posts back and raises ButtonClick (one with only a client ButtonClick runs that).</summary>
	public class ASPxButtonEdit : ASPxTextBox
	{
		private readonly List<EditButton> buttons = new List<EditButton>();
		private int clickedButton = -1;

		public event ButtonEditClickEventHandler ButtonClick;

		public List<EditButton> Buttons { get { return buttons; } }

		protected override bool LoadPostData(string postDataKey, NameValueCollection postCollection)
		{
			for (int i = 0; i < buttons.Count; i++)
				if (postCollection[UniqueID + "$B" + i] != null)
					clickedButton = i;
			return base.LoadPostData(postDataKey, postCollection) || clickedButton >= 0;
		}

		protected override void RaisePostDataChangedEvent()
		{
			base.RaisePostDataChangedEvent();
			if (clickedButton >= 0 && ButtonClick != null)
				ButtonClick(this, new ButtonEditClickEventArgs(clickedButton));
			clickedButton = -1;
		}

		protected override void RenderEditor(HtmlTextWriter writer)
		{
			RenderButtons(writer, ButtonsPosition.Left);
			base.RenderEditor(writer);
			RenderButtons(writer, ButtonsPosition.Right);
		}

		private void RenderButtons(HtmlTextWriter writer, ButtonsPosition position)
		{
			for (int i = 0; i < buttons.Count; i++)
			{
				if (buttons[i].Position != position)
					continue;
				// a button that only runs its client ButtonClick (no server handler) does not post back
				writer.AddAttribute(HtmlTextWriterAttribute.Type, ButtonClick != null || AutoPostBack || string.IsNullOrEmpty(ClientSideEvents.ButtonClick) ? "submit" : "button");
				writer.AddAttribute(HtmlTextWriterAttribute.Name, UniqueID + "$B" + i);
				writer.AddAttribute(HtmlTextWriterAttribute.Value, buttons[i].Text ?? "...");
				if (!string.IsNullOrEmpty(buttons[i].ToolTip))
					writer.AddAttribute(HtmlTextWriterAttribute.Title, buttons[i].ToolTip);
				if (!IsEnabled)
					writer.AddAttribute(HtmlTextWriterAttribute.Disabled, "disabled");
				writer.RenderBeginTag(HtmlTextWriterTag.Input);
				writer.RenderEndTag();
			}
		}
	}

	/// <summary>Shared by the list editors: the items and the value of the selected one.</summary>
	public class ListEditBase : ASPxEdit
	{
		private readonly ListEditItemCollection items = new ListEditItemCollection();

		public event EventHandler SelectedIndexChanged;

		public ListEditItemCollection Items { get { return items; } }

		/// <summary>The type a posted value is converted to: string when not set or set to null, as the editors'
		/// default value type.</summary>
		public Type ValueType { get { return valueType; } set { valueType = value ?? typeof(string); } }
		private Type valueType = typeof(string);

		internal static string Key(object value)
		{
			return value == null ? "" : Convert.ToString(value, CultureInfo.InvariantCulture);
		}

		public int SelectedIndex
		{
			get { return Value == null ? -1 : items.IndexOfValue(Value); }
			// the item's value taken as the editor's value type, as a posted one is
			set { Value = value >= 0 && value < items.Count ? ParsePosted(Key(items[value].Value)) : null; }
		}

		public ListEditItem SelectedItem
		{
			get { int i = SelectedIndex; return i >= 0 ? items[i] : null; }
			set { Value = value == null ? null : ParsePosted(Key(value.Value)); }
		}

		protected override object ParsePosted(string posted)
		{
			if (posted.Length == 0)
				return null;
			int i = items.IndexOfValue(posted);
			// without a ValueType the posted value stays a string (the editors' default value type)
			if (i >= 0 && ValueType != null && items[i].Value != null && items[i].Value.GetType() == ValueType)
				return items[i].Value;
			if (ValueType == null || ValueType == typeof(string))
				return posted;
			return ValueType.IsEnum ? Enum.Parse(ValueType, posted) : Convert.ChangeType(posted, ValueType, CultureInfo.InvariantCulture);
		}

		protected override void OnValueChanged(EventArgs e)
		{
			base.OnValueChanged(e);
			if (SelectedIndexChanged != null)
				SelectedIndexChanged(this, e);
		}

		protected void RenderSelect(HtmlTextWriter writer, int size)
		{
			AddInputAttributes(writer);
			if (size > 1)
				writer.AddAttribute(HtmlTextWriterAttribute.Size, size.ToString(CultureInfo.InvariantCulture));
			writer.RenderBeginTag(HtmlTextWriterTag.Select);
			string selected = Key(Value);
			// a value that is none of the items stands in an empty option, so it goes back unchanged
			if (size <= 1 && SelectedIndex < 0)
			{
				writer.AddAttribute(HtmlTextWriterAttribute.Value, selected);
				writer.RenderBeginTag(HtmlTextWriterTag.Option);
				writer.RenderEndTag();
			}
			foreach (ListEditItem item in items)
			{
				writer.AddAttribute(HtmlTextWriterAttribute.Value, Key(item.Value));
				if (Value != null && Key(item.Value) == selected)
					writer.AddAttribute(HtmlTextWriterAttribute.Selected, "selected");
				writer.RenderBeginTag(HtmlTextWriterTag.Option);
				writer.WriteEncodedText(item.Text ?? "");
				writer.RenderEndTag();
			}
			writer.RenderEndTag();
		}
	}

	/// <summary>
	/// A drop-down list (with DropDownStyle DropDown one that also takes a typed text). Items that the page gives it
	/// after it joined the page are kept in view state, so a page
	/// that fills it on its first request only has them again on a post-back (they stand in place of any given
	/// before the view state is loaded, their values of the editor's value type as posted ones); items given
	/// before it joined the page are the page's to give again.
	/// </summary>
	public class ASPxComboBox : ListEditBase
	{
		private List<ListEditItem> itemsWhenTracked = new List<ListEditItem>();

		/// <summary>
		/// ShowImageInEditBox and DropDownWidth are only stored in this stub, so no item image
		/// appears in the edit box and no drop-down is sized by them, as DevExpress does.
		/// </summary>
		public bool ShowImageInEditBox { get; set; }
		public Unit DropDownWidth { get; set; }

		protected override void TrackViewState()
		{
			base.TrackViewState();
			itemsWhenTracked = new List<ListEditItem>(Items);
		}

		protected override object SaveViewState()
		{
			bool changed = Items.Count != itemsWhenTracked.Count || Items.Where((item, i) => item != itemsWhenTracked[i]).Any();
			return new Pair(base.SaveViewState(), changed ? Items.Select(i => new[] { i.Text, Key(i.Value), i.ImageUrl }).ToArray() : null);
		}

		protected override void LoadViewState(object savedState)
		{
			Pair state = (Pair)savedState;
			base.LoadViewState(state.First);
			if (state.Second == null)
				return;
			Items.Clear();
			foreach (string[] item in (string[][])state.Second)
				Items.Add(item[0], ParsePosted(item[1]), item[2]);
		}

		/// <summary>DropDown: the editor also takes a typed text (a text input offering the items' texts); a posted
		/// text that is an item's text chooses that item, another one is the value itself (no item chosen).</summary>
		public DropDownStyle DropDownStyle { get; set; }

		protected override bool LoadPostData(string postDataKey, NameValueCollection postCollection)
		{
			string posted = postCollection[UniqueID];
			if (DropDownStyle != DropDownStyle.DropDown || posted == null)
				return base.LoadPostData(postDataKey, postCollection);
			int i = Items.FindIndex(item => item.Text == posted);
			object newValue = i >= 0 ? ParsePosted(Key(Items[i].Value)) : posted.Length == 0 ? null : posted;
			if (Equals(newValue, Value))
				return false;
			Value = newValue;
			return true;
		}

		protected override void RenderEditor(HtmlTextWriter writer)
		{
			if (DropDownStyle != DropDownStyle.DropDown)
			{
				RenderSelect(writer, 1);
				return;
			}
			AddInputAttributes(writer);
			writer.AddAttribute(HtmlTextWriterAttribute.Type, "text");
			writer.AddAttribute("list", ClientID + "_L");
			writer.AddAttribute(HtmlTextWriterAttribute.Value, SelectedItem != null ? SelectedItem.Text : Key(Value));
			writer.RenderBeginTag(HtmlTextWriterTag.Input);
			writer.RenderEndTag();
			writer.AddAttribute(HtmlTextWriterAttribute.Id, ClientID + "_L");
			writer.RenderBeginTag("datalist");
			foreach (ListEditItem item in Items)
			{
				writer.AddAttribute(HtmlTextWriterAttribute.Value, item.Text ?? "");
				writer.RenderBeginTag(HtmlTextWriterTag.Option);
				writer.RenderEndTag();
			}
			writer.RenderEndTag();
		}
	}

	/// <summary>
	/// A list box. Its items (also those the page's scripts add or remove: AddItem, RemoveItem) go back with the
	/// form in the hidden field "{UniqueID}$Items", one "value|text" line each, and are rebuilt from it on post-back.
	/// </summary>
	public class ASPxListBox : ListEditBase
	{
		/// <summary>
		/// SelectionMode is only stored in this stub, so the list box always renders a
		/// single-choice select, whereas DevExpress lets Multiple and CheckColumn pick several
		/// items (CheckColumn through check boxes).
		/// </summary>
		public ListEditSelectionMode SelectionMode { get; set; }

		protected override bool LoadPostData(string postDataKey, NameValueCollection postCollection)
		{
			string posted = postCollection[UniqueID + "$Items"];
			if (posted != null)
			{
				Items.Clear();
				foreach (string line in posted.Split(new[] { '\n' }, StringSplitOptions.RemoveEmptyEntries))
				{
					int bar = line.IndexOf('|');
					Items.Add(new ListEditItem(bar < 0 ? line : line.Substring(bar + 1), bar < 0 ? line : line.Substring(0, bar)));
				}
			}
			return base.LoadPostData(postDataKey, postCollection);
		}

		protected override void RenderEditor(HtmlTextWriter writer)
		{
			RenderSelect(writer, Math.Max(2, Math.Min(Items.Count, 10)));
			StringBuilder lines = new StringBuilder();
			foreach (ListEditItem item in Items)
				lines.Append(Key(item.Value)).Append('|').Append(item.Text).Append('\n');
			writer.AddAttribute(HtmlTextWriterAttribute.Type, "hidden");
			writer.AddAttribute(HtmlTextWriterAttribute.Name, UniqueID + "$Items");
			writer.AddAttribute(HtmlTextWriterAttribute.Value, lines.ToString());
			writer.RenderBeginTag(HtmlTextWriterTag.Input);
			writer.RenderEndTag();
		}
	}

	public class ASPxRadioButtonList : ListEditBase
	{
		public RepeatDirection RepeatDirection { get; set; }

		protected override void RenderEditor(HtmlTextWriter writer)
		{
			string selected = Key(Value);
			for (int i = 0; i < Items.Count; i++)
			{
				writer.AddAttribute(HtmlTextWriterAttribute.Type, "radio");
				writer.AddAttribute(HtmlTextWriterAttribute.Name, UniqueID);
				writer.AddAttribute(HtmlTextWriterAttribute.Id, ClientID + "_RB" + i);
				writer.AddAttribute(HtmlTextWriterAttribute.Value, Key(Items[i].Value));
				if (Value != null && Key(Items[i].Value) == selected)
					writer.AddAttribute(HtmlTextWriterAttribute.Checked, "checked");
				if (!IsEnabled)
					writer.AddAttribute(HtmlTextWriterAttribute.Disabled, "disabled");
				AddPostBackOnChange(writer);
				writer.RenderBeginTag(HtmlTextWriterTag.Input);
				writer.RenderEndTag();
				writer.AddAttribute(HtmlTextWriterAttribute.For, ClientID + "_RB" + i);
				writer.RenderBeginTag(HtmlTextWriterTag.Label);
				writer.Write(Encode(Items[i].Text ?? ""));
				writer.RenderEndTag();
				if (RepeatDirection == RepeatDirection.Vertical)
					writer.WriteBreak();
			}
		}
	}

	/// <summary>A date editor: a text input parsed in the current culture, kept within MinDate..MaxDate.</summary>
	public class ASPxDateEdit : ASPxButtonEdit
	{
		/// <summary>
		/// In this stub the date editor is a text input, plus any buttons added to Buttons, with no
		/// calendar; DevExpress opens a drop-down calendar to pick the date.
		/// </summary>
		private readonly DateEditProperties properties = new DateEditProperties();

		public event EventHandler DateChanged { add { ValueChanged += value; } remove { ValueChanged -= value; } }

		public DateTime MinDate { get { return properties.MinDate; } set { properties.MinDate = value; } }
		public DateTime MaxDate { get { return properties.MaxDate; } set { properties.MaxDate = value; } }
		public bool AllowNull { get { return properties.AllowNull; } set { properties.AllowNull = value; } }

		public DateTime Date
		{
			get { return Value is DateTime ? (DateTime)Value : DateTime.MinValue; }
			set { Value = value; }
		}

		public override string Text
		{
			get { return Value is DateTime ? ((DateTime)Value).ToString("d", CultureInfo.CurrentCulture) : ""; }
			set { Value = ParsePosted(value ?? ""); }
		}

		protected override object ParsePosted(string posted)
		{
			DateTime date;
			if (posted.Trim().Length == 0)
				return AllowNull ? null : Value;
			if (!DateTime.TryParse(posted, CultureInfo.CurrentCulture, DateTimeStyles.None, out date))
				return properties.DateOnError == DateOnError.Null ? null : properties.DateOnError == DateOnError.Today ? (object)DateTime.Today : Value;
			if (MinDate != DateTime.MinValue && date < MinDate)
				date = MinDate;
			if (MaxDate != DateTime.MinValue && date > MaxDate)
				date = MaxDate;
			return date;
		}
	}

	/// <summary>A number editor: the value is a decimal, rounded for Integer, kept within MinValue..MaxValue.</summary>
	public class ASPxSpinEdit : ASPxButtonEdit
	{
		/// <summary>
		/// This stub renders no spin buttons, so the number can only be typed, whereas DevExpress
		/// adds buttons that step the value up and down.
		/// </summary>
		private readonly SpinEditProperties properties = new SpinEditProperties();

		public SpinEditProperties Properties { get { return properties; } }
		public string DisplayFormatString { get { return properties.DisplayFormatString; } set { properties.DisplayFormatString = value; } }
		public SpinEditNumberType NumberType { get; set; }
		public int DecimalPlaces { get; set; }

		public override string Text
		{
			get { return properties.DisplayFormatInEditMode && Value != null ? properties.FormatValue(Value) : base.Text; }
			set { base.Text = value; }
		}
		public decimal MinValue { get; set; }
		public decimal MaxValue { get; set; }

		public override object Value
		{
			get { return base.Value; }
			set { base.Value = value == null || value is string && ((string)value).Length == 0 ? null : (object)Limit(Convert.ToDecimal(value, CultureInfo.CurrentCulture)); }
		}

		private decimal Limit(decimal number)
		{
			if (NumberType == SpinEditNumberType.Integer)
				number = Math.Round(number);
			if (MinValue != MaxValue)
				number = Math.Min(Math.Max(number, MinValue), MaxValue);
			return number;
		}

		protected override object ParsePosted(string posted)
		{
			decimal number;
			if (posted.Trim().Length == 0)
				return null;
			if (properties.DisplayFormatInEditMode)
				posted = Regex.Match(posted, @"[-+]?\d[\d\s.,]*").Value.Trim();
			return decimal.TryParse(posted, NumberStyles.Number, CultureInfo.CurrentCulture, out number) ? (object)Limit(number) : Value;
		}
	}

	/// <summary>A check box; a hidden marker tells an unchecked box from one that was not posted.</summary>
	public class ASPxCheckBox : ASPxEdit
	{
		public ASPxCheckBox() : base(HtmlTextWriterTag.Span) { }

		public event EventHandler CheckedChanged { add { ValueChanged += value; } remove { ValueChanged -= value; } }

		public string Text
		{
			get { return (string)ViewState["Text"]; }
			set { ViewState["Text"] = value; }
		}

		public bool Checked
		{
			get { return Value is bool && (bool)Value; }
			set { Value = value; }
		}

		protected override bool LoadPostData(string postDataKey, NameValueCollection postCollection)
		{
			if (postCollection[UniqueID + "$S"] == null)
				return false;
			bool posted = postCollection[UniqueID] != null;
			if (posted == Checked)
				return false;
			Checked = posted;
			return true;
		}

		protected override void RenderEditor(HtmlTextWriter writer)
		{
			AddInputAttributes(writer);
			writer.AddAttribute(HtmlTextWriterAttribute.Type, "checkbox");
			if (Checked)
				writer.AddAttribute(HtmlTextWriterAttribute.Checked, "checked");
			writer.RenderBeginTag(HtmlTextWriterTag.Input);
			writer.RenderEndTag();
			if (IsEnabled)
			{
				writer.AddAttribute(HtmlTextWriterAttribute.Type, "hidden");
				writer.AddAttribute(HtmlTextWriterAttribute.Name, UniqueID + "$S");
				writer.AddAttribute(HtmlTextWriterAttribute.Value, "1");
				writer.RenderBeginTag(HtmlTextWriterTag.Input);
				writer.RenderEndTag();
			}
			if (!string.IsNullOrEmpty(Text))
			{
				writer.AddAttribute(HtmlTextWriterAttribute.For, ClientID + "_I");
				writer.RenderBeginTag(HtmlTextWriterTag.Label);
				writer.Write(Encode(Text));
				writer.RenderEndTag();
			}
		}
	}

	public class ASPxLabel : ASPxWebControl
	{
		public ASPxLabel() : base(HtmlTextWriterTag.Span) { }

		public string Text
		{
			get { return (string)ViewState["Text"] ?? ""; }
			set { ViewState["Text"] = value; }
		}

		protected override void RenderContents(HtmlTextWriter writer)
		{
			writer.Write(Encode(Text));
		}
	}

	public class ASPxHyperLink : ASPxWebControl
	{
		public ASPxHyperLink() : base(HtmlTextWriterTag.A) { }

		public string Text { get; set; }
		public string NavigateUrl { get; set; }
		public string ImageUrl { get; set; }
		public string Target { get; set; }

		protected override void AddAttributesToRender(HtmlTextWriter writer)
		{
			base.AddAttributesToRender(writer);
			if (!string.IsNullOrEmpty(NavigateUrl) && IsEnabled)
				writer.AddAttribute(HtmlTextWriterAttribute.Href, ResolveClientUrl(NavigateUrl));
			if (!string.IsNullOrEmpty(Target))
				writer.AddAttribute(HtmlTextWriterAttribute.Target, Target);
		}

		protected override void RenderContents(HtmlTextWriter writer)
		{
			if (!string.IsNullOrEmpty(ImageUrl))
				new ImageProperties { Url = ImageUrl }.Render(writer, this);
			else
				writer.Write(Encode(Text ?? ""));
		}
	}

	public class ASPxImage : ASPxWebControl
	{
		public ASPxImage() : base(HtmlTextWriterTag.Img) { }

		public string ImageUrl { get; set; }

		protected override void AddAttributesToRender(HtmlTextWriter writer)
		{
			base.AddAttributesToRender(writer);
			writer.AddAttribute(HtmlTextWriterAttribute.Src, ResolveClientUrl(ImageUrl ?? ""));
			writer.AddAttribute(HtmlTextWriterAttribute.Alt, ToolTip ?? "");
		}
	}

	/// <summary>A button: a submit input (or a post-back script) that raises Click on the server.</summary>
	public class ASPxButton : ASPxWebControl, IPostBackEventHandler
	{
		public ASPxButton() : base(HtmlTextWriterTag.Input) { }

		public event EventHandler Click;

		public string Text
		{
			get { return (string)ViewState["Text"]; }
			set { ViewState["Text"] = value; }
		}
		public bool AutoPostBack { get; set; } = true;
		public bool UseSubmitBehavior { get; set; } = true;
		public bool CausesValidation { get; set; } = true;
		public string ValidationGroup { get; set; }
		// kept for the post-back that the button makes (the edit page's duplicity dialog repeats the chosen save)
		public string CommandArgument
		{
			get { return (string)ViewState["CommandArgument"]; }
			set { ViewState["CommandArgument"] = value; }
		}
		public string ImageUrl { get; set; }
		/// <summary>
		/// ImagePosition is only stored in this stub, which draws the image as the button's
		/// background, whereas DevExpress places the image left of, right of, above or below the
		/// text by this setting.
		/// </summary>
		public ImagePosition ImagePosition { get; set; }
		public bool EnableDefaultAppearance { get; set; } = true;

		protected override void AddAttributesToRender(HtmlTextWriter writer)
		{
			base.AddAttributesToRender(writer);
			writer.AddAttribute(HtmlTextWriterAttribute.Name, UniqueID);
			writer.AddAttribute(HtmlTextWriterAttribute.Value, Text ?? "");
			bool submit = AutoPostBack && UseSubmitBehavior;
			writer.AddAttribute(HtmlTextWriterAttribute.Type, submit ? "submit" : "button");
			if (AutoPostBack && !UseSubmitBehavior && Page != null)
				writer.AddAttribute(HtmlTextWriterAttribute.Onclick, Page.ClientScript.GetPostBackEventReference(this, ""));
			if (!string.IsNullOrEmpty(ImageUrl))
			{
				// the writer wraps a background-image value in url() itself
				writer.AddStyleAttribute("background-image", ResolveClientUrl(ImageUrl));
				writer.AddStyleAttribute("background-repeat", "no-repeat");
			}
			if (!IsEnabled)
				writer.AddAttribute(HtmlTextWriterAttribute.Disabled, "disabled");
		}

		public void RaisePostBackEvent(string eventArgument)
		{
			if (CausesValidation)
				Page.Validate(ValidationGroup);
			if (Click != null)
				Click(this, EventArgs.Empty);
		}
	}
}
