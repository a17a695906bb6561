// Stand-in for the DevExpress ASP.NET control library (not served by any registry), written from the
// calling code: what the grid and the tree list share (column settings, editor properties, field
// access, the table cell renderer and the data editing events).
using System;
using System.Collections;
using System.Collections.Generic;
using System.Collections.Specialized;
using System.ComponentModel;
using System.Globalization;
using System.Linq;
using System.Web;
using System.Web.UI;
using System.Web.UI.WebControls;
using DevExpress.Web.ASPxClasses;
using DevExpress.Web.ASPxEditors;

namespace DevExpress.Web.ASPxEditors
{
	public class EditPropertiesBase
	{
		private readonly ValidationSettings validationSettings = new ValidationSettings();
		public bool EncodeHtml { get; set; } = true;
		public string DisplayFormatString { get; set; }
		public string NullDisplayText { get; set; }
		public ValidationSettings ValidationSettings { get { return validationSettings; } }

		/// <summary>The text a cell shows for a value.</summary>
		public virtual string FormatValue(object value)
		{
			if (value == null || value == DBNull.Value)
				return NullDisplayText ?? "";
			if (!string.IsNullOrEmpty(DisplayFormatString) && value is IFormattable)
				return DisplayFormatString.Contains("{") ? string.Format(DisplayFormatString, value) : ((IFormattable)value).ToString(DisplayFormatString, CultureInfo.CurrentCulture);
			return Convert.ToString(value, CultureInfo.CurrentCulture);
		}
	}

	public class TextBoxProperties : EditPropertiesBase
	{
	}

	public class ComboBoxProperties : EditPropertiesBase
	{
		private readonly ListEditItemCollection items = new ListEditItemCollection();
		public ListEditItemCollection Items { get { return items; } }
		public Type ValueType { get; set; }

		public override string FormatValue(object value)
		{
			int i = items.IndexOfValue(value);
			return i >= 0 ? items[i].Text : base.FormatValue(value);
		}
	}

	public class DateEditProperties : EditPropertiesBase
	{
		public DateTime MinDate { get; set; }
		public DateTime MaxDate { get; set; }
		public bool AllowNull { get; set; } = true;
		public DateOnError DateOnError { get; set; }
	}

	public enum SpinEditNumberFormat { Number }

	public class SpinEditProperties : EditPropertiesBase
	{
		public int DecimalPlaces { get; set; }
		public SpinEditNumberFormat NumberFormat { get; set; }
		/// <summary>The input shows the value formatted by DisplayFormatString while it is edited, too.</summary>
		public bool DisplayFormatInEditMode { get; set; }
	}
}

namespace DevExpress.Web.Data
{
	public class ASPxDataBaseUpdatedEventArgs : EventArgs
	{
		public ASPxDataBaseUpdatedEventArgs(IOrderedDictionary newValues) { NewValues = newValues; }
		public IOrderedDictionary NewValues { get; private set; }
		public bool ExceptionHandled { get; set; }
	}

	public class ASPxDataUpdatedEventArgs : ASPxDataBaseUpdatedEventArgs
	{
		public ASPxDataUpdatedEventArgs(IOrderedDictionary keys, IOrderedDictionary oldValues, IOrderedDictionary newValues) : base(newValues)
		{
			Keys = keys;
			OldValues = oldValues;
		}
		public IOrderedDictionary Keys { get; private set; }
		public IOrderedDictionary OldValues { get; private set; }
	}

	public class ASPxDataInsertedEventArgs : ASPxDataBaseUpdatedEventArgs
	{
		public ASPxDataInsertedEventArgs(IOrderedDictionary newValues) : base(newValues) { }
	}

	public class ASPxDataValidationEventArgs : EventArgs
	{
		private readonly Dictionary<object, string> errors = new Dictionary<object, string>();
		public ASPxDataValidationEventArgs(bool isNewRow, IOrderedDictionary oldValues, IOrderedDictionary newValues)
		{
			IsNewRow = isNewRow;
			OldValues = oldValues;
			NewValues = newValues;
		}
		public bool IsNewRow { get; private set; }
		public IOrderedDictionary OldValues { get; private set; }
		public IOrderedDictionary NewValues { get; private set; }
		public Dictionary<object, string> Errors { get { return errors; } }
		public string RowError { get; set; }
	}

	public delegate void ASPxDataUpdatedEventHandler(object sender, ASPxDataUpdatedEventArgs e);
	public delegate void ASPxDataInsertedEventHandler(object sender, ASPxDataInsertedEventArgs e);
	public delegate void ASPxDataValidationEventHandler(object sender, ASPxDataValidationEventArgs e);

	/// <summary>Reads a named field of a data item (property, data row, dictionary).</summary>
	public static class DataFields
	{
		public static object Get(object item, string fieldName)
		{
			if (item == null || string.IsNullOrEmpty(fieldName))
				return null;
			IDictionary dictionary = item as IDictionary;
			if (dictionary != null)
				return dictionary[fieldName];
			PropertyDescriptor property = TypeDescriptor.GetProperties(item).Find(fieldName, true);
			if (property != null)
				return property.GetValue(item);
			// a path such as "Objekt.IdRecord" reads the property of a property
			return DataBinder.Eval(item, fieldName);
		}

		public static string Key(object value)
		{
			return value == null ? "" : Convert.ToString(value, CultureInfo.InvariantCulture);
		}

		/// <summary>The declared type of a field of a data item (null when unknown).</summary>
		public static Type FieldType(object item, string fieldName)
		{
			if (item == null || item is IDictionary)
				return null;
			PropertyDescriptor property = TypeDescriptor.GetProperties(item).Find(fieldName, true);
			return property == null ? null : property.PropertyType;
		}

		/// <summary>Converts a posted text to the type of the old value (or keeps the text).</summary>
		public static object Parse(string text, Type type)
		{
			if (text == null || text.Length == 0)
				return null;
			if (type == null || type == typeof(string))
				return text;
			type = Nullable.GetUnderlyingType(type) ?? type;
			if (type.IsEnum)
				return Enum.Parse(type, text);
			if (type == typeof(Guid))
				return new Guid(text);
			return Convert.ChangeType(text, type, CultureInfo.CurrentCulture);
		}

		/// <summary>Parse for an editor's posted text: false (and no value) where the text is no value of the type.</summary>
		public static bool TryParse(string text, Type type, out object value)
		{
			try { value = Parse(text, type); return true; }
			catch (Exception e) when (e is FormatException || e is OverflowException || e is ArgumentException) { value = null; return false; }
		}
	}
}

namespace DevExpress.Web.ASPxGridView
{
	public enum ColumnResizeMode { Disabled, Control, NextColumn }

	public class CommonSettings
	{
		public bool ShowHorizontalScrollBar { get; set; }
		public bool ShowGroupPanel { get; set; }
		public bool ShowGroupFooter { get; set; }
		public bool ShowColumnHeaders { get; set; } = true;
		public bool ShowTreeLines { get; set; }
		public GridLines GridLines { get; set; }
	}

	public class CommonSettingsBehavior
	{
		public bool AllowGroup { get; set; }
		public bool AllowMultiSelection { get; set; } = true;
		public bool AllowFocusedRow { get; set; }
		public bool AutoExpandAllNodes { get; set; }
		public bool DisablePartialUpdate { get; set; }
		public ColumnResizeMode ColumnResizeMode { get; set; }
	}

	public class SettingsCustomizationWindow
	{
		public bool Enabled { get; set; }
		public PopupHorizontalAlign PopupHorizontalAlign { get; set; }
		public PopupVerticalAlign PopupVerticalAlign { get; set; }
	}

	public class CommonStyles
	{
		private readonly AppearanceStyle cell = new AppearanceStyle();
		private readonly AppearanceStyle alternatingNode = new AppearanceStyle();
		private readonly AppearanceStyle commandColumnItem = new AppearanceStyle();
		private readonly AppearanceStyle commandButton = new AppearanceStyle();
		public AppearanceStyle Cell { get { return cell; } }
		public AppearanceStyle AlternatingNode { get { return alternatingNode; } }
		public AppearanceStyle CommandColumnItem { get { return commandColumnItem; } }
		public AppearanceStyle CommandButton { get { return commandButton; } }
	}

	public class DataColumnSettings
	{
		public DefaultBoolean AllowSort { get; set; }
		public DefaultBoolean AllowGroup { get; set; }
		public DefaultBoolean AllowHeaderFilter { get; set; }
		public DefaultBoolean AllowAutoFilter { get; set; }
		public DefaultBoolean AllowAutoFilterTextInputTimer { get; set; }
		public DefaultBoolean ShowInFilterControl { get; set; }
		public DefaultBoolean AllowDragDrop { get; set; }
	}

	/// <summary>A command of the command column (edit, update, cancel, delete).</summary>
	public class CommandColumnButton
	{
		private readonly ImageProperties image = new ImageProperties();
		public CommandColumnButton(string text) { Text = text; }
		public bool Visible { get; set; }
		public string Text { get; set; }
		public ImageProperties Image { get { return image; } }

		/// <summary>A link (or image link) that posts the given argument back to the owner.</summary>
		internal string Html(Control owner, ButtonType buttonType, string argument)
		{
			string content = buttonType == ButtonType.Image && !string.IsNullOrEmpty(image.Url)
				? "<img src=\"" + HttpUtility.HtmlAttributeEncode(owner.ResolveClientUrl(image.Url)) + "\" alt=\"" + HttpUtility.HtmlAttributeEncode(Text) + "\" />"
				: HttpUtility.HtmlEncode(Text);
			return "<a href=\"" + HttpUtility.HtmlAttributeEncode(owner.Page.ClientScript.GetPostBackClientHyperlink(owner, argument)) + "\">" + content + "</a> ";
		}
	}

	/// <summary>The buttons of a command column; Edit is shown when visible, Update and Cancel while editing.</summary>
	public class CommandColumnButtons
	{
		private readonly CommandColumnButton editButton = new CommandColumnButton("Edit");
		private readonly CommandColumnButton updateButton = new CommandColumnButton("Update") { Visible = true };
		private readonly CommandColumnButton cancelButton = new CommandColumnButton("Cancel") { Visible = true };
		private readonly CommandColumnButton deleteButton = new CommandColumnButton("Delete");
		public ButtonType ButtonType { get; set; } = ButtonType.Link;
		public CommandColumnButton EditButton { get { return editButton; } }
		public CommandColumnButton UpdateButton { get { return updateButton; } }
		public CommandColumnButton CancelButton { get { return cancelButton; } }
		public CommandColumnButton DeleteButton { get { return deleteButton; } }
	}

	/// <summary>Writes the table cells of the grid and the tree list.</summary>
	internal static class CellWriter
	{
		public static void Begin(HtmlTextWriter writer, HtmlTextWriterTag tag, Style style, Unit width, string toolTip)
		{
			if (style != null)
				style.AddAttributesToRender(writer);
			if (!width.IsEmpty)
				writer.AddStyleAttribute(HtmlTextWriterStyle.Width, width.ToString());
			if (!string.IsNullOrEmpty(toolTip))
				writer.AddAttribute(HtmlTextWriterAttribute.Title, toolTip);
			writer.RenderBeginTag(tag);
		}

		public static void Input(HtmlTextWriter writer, string type, string name, string value, bool isChecked, object item = null)
		{
			if (item != null)
				writer.AddAttribute("data-fields", ItemFields(item));
			writer.AddAttribute(HtmlTextWriterAttribute.Type, type);
			writer.AddAttribute(HtmlTextWriterAttribute.Name, name);
			writer.AddAttribute(HtmlTextWriterAttribute.Value, value ?? "");
			if (isChecked)
				writer.AddAttribute(HtmlTextWriterAttribute.Checked, "checked");
			writer.RenderBeginTag(HtmlTextWriterTag.Input);
			writer.RenderEndTag();
		}

		/// <summary>
		/// An edit row's editor of a value: a text box (a date in short form) or the list of a combo's items, with an
		/// empty choice first where given; the posted text, where given, stands instead of the value.
		/// </summary>
		public static void Editor(HtmlTextWriter writer, string name, object value, string posted, EditPropertiesBase properties, bool emptyItem)
		{
			ComboBoxProperties combo = properties as ComboBoxProperties;
			string text = posted ?? (value is DateTime ? ((DateTime)value).ToString("d", CultureInfo.CurrentCulture) : Data.DataFields.Key(value));
			if (combo == null)
			{
				Input(writer, "text", name, text, false);
				return;
			}
			writer.AddAttribute(HtmlTextWriterAttribute.Name, name);
			writer.RenderBeginTag(HtmlTextWriterTag.Select);
			foreach (ListEditItem item in (emptyItem ? new[] { new ListEditItem(combo.NullDisplayText ?? "", null) } : new ListEditItem[0]).Concat(combo.Items))
			{
				writer.AddAttribute(HtmlTextWriterAttribute.Value, Data.DataFields.Key(item.Value));
				if (Data.DataFields.Key(item.Value) == text)
					writer.AddAttribute(HtmlTextWriterAttribute.Selected, "selected");
				writer.RenderBeginTag(HtmlTextWriterTag.Option);
				writer.WriteEncodedText(item.Text ?? "");
				writer.RenderEndTag();
			}
			writer.RenderEndTag();
		}

		/// <summary>The value of a posted editor's text: the combo's item with that value (null for none), else the text parsed.</summary>
		public static bool EditValue(string posted, Type type, EditPropertiesBase properties, out object value)
		{
			ComboBoxProperties combo = properties as ComboBoxProperties;
			int i = combo == null ? -1 : combo.Items.IndexOfValue(posted);
			value = i >= 0 ? combo.Items[i].Value : null;
			return i >= 0 || Data.DataFields.TryParse(posted, type, out value);
		}

		/// <summary>The message of an editor whose posted text is no value (or none where one is required); null when valid.</summary>
		public static string EditError(string caption, bool parsed, object value, EditPropertiesBase properties)
		{
			if (parsed && (value != null || properties == null || !properties.ValidationSettings.RequiredField.IsRequired))
				return null;
			return caption + ": " + (parsed ? properties.ValidationSettings.RequiredField.ErrorText ?? "Value is required" : "Invalid value");
		}

		public static void Link(HtmlTextWriter writer, string href, string text)
		{
			writer.AddAttribute(HtmlTextWriterAttribute.Href, href);
			writer.RenderBeginTag(HtmlTextWriterTag.A);
			writer.WriteEncodedText(text);
			writer.RenderEndTag();
		}

		/// <summary>
		/// The data item's values (its simple properties or entries) as name=value&amp;..., which a selection box
		/// carries for the client's GetSelectedFieldValues and GetSelectedNodeValues.
		/// </summary>
		public static string ItemFields(object item)
		{
			NameValueCollection fields = HttpUtility.ParseQueryString("");
			IDictionary dictionary = item as IDictionary;
			if (dictionary != null)
				foreach (DictionaryEntry entry in dictionary)
					fields[Convert.ToString(entry.Key)] = Data.DataFields.Key(entry.Value);
			else if (item != null)
				foreach (PropertyDescriptor property in TypeDescriptor.GetProperties(item))
					if (property.PropertyType.IsPrimitive || property.PropertyType == typeof(string) || property.PropertyType == typeof(Guid))
						fields[property.Name] = Data.DataFields.Key(property.GetValue(item));
			return fields.ToString();
		}

		public static string Text(string text, bool encode)
		{
			return encode ? HttpUtility.HtmlEncode(text) : text;
		}
	}
}
