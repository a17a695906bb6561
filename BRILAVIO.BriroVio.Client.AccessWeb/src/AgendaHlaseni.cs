/*
 * Defines the agenda for Hlaseni records on top of Agenda. It builds the editors for the Nazev,
 * Poznamka, Jazyk and Grafika columns, reads record properties by reflection, and turns list rows
 * into Hlaseni edit records. Delete, restore, execute and single-record loading each create a new
 * HlaseniService, while GetEditRecords goes through HlaseniClient. The Jazyk and Grafika combo
 * boxes take their items and value type from CreateListCollection. Controls, new records and
 * loaded records pass through the inherited hooks UpdateControlSpecial, GetNewRecordSpecial,
 * GetEditRecordSpecial and GetEditRecordFromListRecordExtentd before they are returned.
 */
using System;
using System.Collections.Generic;
using System.Reflection;
using System.Web.UI;

using DevExpress.Web;
using ListEditItem = DevExpress.Web.ASPxEditors.ListEditItem;

using BRILAVIO.BriroVio.Client.BaseObjects;
using BRILAVIO.BriroVio.Client.Global;
using BRILAVIO.BriroVio.Client.Access;
using BRILAVIO.BriroVio.Client.GlobalWeb;
using BRILAVIO.BriroVio.Server.AccessService;
using BRILAVIO.WebControls.DevExpr;
using BRILAVIO.WebControls.DevExpr.ASPxEditors;

namespace BRILAVIO.BriroVio.Client.AccessWeb {
	public class AgendaHlaseni : Agenda {
		/// <summary>
		/// Registers the agenda under KodAgenda.Hlaseni with a tree list control; ConstructorExtend
		/// runs only after the base constructor has stored these values.
		/// </summary>
		public AgendaHlaseni()
			: base(KodAgenda.Hlaseni, 81, ListControlType.Tree) {
			ConstructorExtend();
		}

		#region override GetPropertyValue

		/// <summary>
		/// vraci hodnotu prave zvolene vlastnosti 
		/// </summary>
		protected override object GetPropertyValue(EditRecord editRecord, string propertyName, out bool hasProperty) {
			// The cast throws InvalidCastException for a record of another type. GetProperty
			// matches the public property name case-sensitively.
			Hlaseni editClass = (Hlaseni)editRecord;
			PropertyInfo prop = typeof(Hlaseni).GetProperty(propertyName);

			// hasProperty lets the caller tell a missing property apart from an existing property
			// whose value is null.
			hasProperty = prop != null;
			if (hasProperty == false) {
				return null;
			}

			return prop.GetValue(editClass, null);
        }

		#endregion

		#region override CreateControl

		/// <summary>
		/// vraci aplikacni control k editaci daneho sloupce
		/// </summary>
		protected override IEditAble CreateControl(string aliasColumn, bool IsNewRecord, bool IsPostCallBack) {
			IEditAble control = null;
			ListEditItem[] kolekce = null;
			Type valueType = null;

			// A column not listed below leaves control null, and that null is still handed to
			// UpdateControlSpecial.
			switch (aliasColumn) {
				case ("Nazev"):
					control = new ASPxTextBox();
					((ASPxTextBox)control.UserControl).ID = aliasColumn;
					((ASPxTextBox)control.UserControl).MaxLength = 100;
					break;
				case ("Poznamka"):
					// The memo gets no MaxLength here. Instead, the client-side Init handler
					// passes its input element and 4000 to setMaxLength when the editor starts in
					// the browser.
					control = new ASPxMemoEdit();
					((ASPxMemoEdit)control.UserControl).ID = aliasColumn;
					((ASPxMemoEdit)control.UserControl).Rows = 5;
					((ASPxMemoEdit)control.UserControl).ClientSideEvents.Init = "function(s, e) { return setMaxLength(s.GetInputElement(), 4000); }";
					break;
				case ("Jazyk"):
					// The item list and TypeOfValues come from the same call, so the combo holds
					// int values 0 to 4 for Jazyk.
					kolekce = CreateListCollection(aliasColumn, out valueType);
					control = new ASPxComboBox();
					((ASPxComboBox)control.UserControl).ID = aliasColumn;
					((ASPxComboBox)control.UserControl).TypeOfValues = valueType;
					if (kolekce != null) {
						foreach (ListEditItem item in kolekce) {
							// Only items with a non-empty ImageUrl are added together with their
							// image.
							if (item.ImageUrl.Length > 0)
								((ASPxComboBox)control.UserControl).Items.Add(item.Text, item.Value, item.ImageUrl);
							else
								((ASPxComboBox)control.UserControl).Items.Add(item.Text, item.Value);
						}
					}
					break;
				case ("Grafika"):
					// Same path as Jazyk, but CreateListCollection gives two int items, with
					// values 0 and 1.
					kolekce = CreateListCollection(aliasColumn, out valueType);
					control = new ASPxComboBox();
					((ASPxComboBox)control.UserControl).ID = aliasColumn;
					((ASPxComboBox)control.UserControl).TypeOfValues = valueType;
					if (kolekce != null) {
						foreach (ListEditItem item in kolekce) {
							if (item.ImageUrl.Length > 0)
								((ASPxComboBox)control.UserControl).Items.Add(item.Text, item.Value, item.ImageUrl);
							else
								((ASPxComboBox)control.UserControl).Items.Add(item.Text, item.Value);
						}
					}
					break;
			}
			// The caller receives whatever UpdateControlSpecial returns, not necessarily the
			// control built above.
			return this.UpdateControlSpecial(control, aliasColumn, IsNewRecord, IsPostCallBack);
		}

		#endregion

		#region override GetXXXCaption

		protected override string GetHistoryCaption() {
			return WebResourceManager.GetString("Agenda_HistoryCaption_Hlaseni");
		}

		protected override string GetPresentCaption() {
			return WebResourceManager.GetString("Agenda_PresentCaption_Hlaseni");
		}

		protected override string GetPresentCaptionRecord() {
			return WebResourceManager.GetString("Agenda_PresentCaptionRecord_Hlaseni");
		}

		#endregion

		#region override Local DB service ...

		/// <summary>
		/// Each service method here creates a fresh HlaseniService; no service instance is kept on
		/// the agenda.
		/// </summary>
		protected override void DeleteById(System.Guid id, System.Guid idUzivatel) {
			HlaseniService hlaseniService = new HlaseniService();
			hlaseniService.DeleteById(id, idUzivatel);
		}

		/// <summary>
		/// restoreResult and subItems are filled only by the service call and are passed straight
		/// back to the caller.
		/// </summary>
		protected override void RestoreRecord(System.Guid idRecord, System.Guid idUser, out ExecRestoreRecordResult restoreResult, out List<string> subItems) {
			HlaseniService hlaseniService = new HlaseniService();
			hlaseniService.RestoreRecord(idRecord, idUser, out restoreResult, out subItems);
		}

		protected override void ExecRecord(ExecRecordRequest request, out ExecRecordResponse response) {
			HlaseniService hlaseniService = new HlaseniService();
			hlaseniService.ExecRecord(request, out response);
		}

		#endregion

		#region override GetEditRecord GetEditRecords GetEditRecordFromListRecord GetRecordDescription

		public override EditRecord GetEditRecord(System.Guid id, System.Guid idUzivatel, bool history) {
			EditRecord result = null;
			HlaseniService hlaseniService = new HlaseniService();

			result = hlaseniService.GetEditRecord(id, idUzivatel, history);

			// The record loaded for the given id, user and history flag is not returned directly;
			// it first goes through GetEditRecordSpecial.
			return this.GetEditRecordSpecial(result);
		}

		protected override List<EditRecord> GetEditRecords(List<System.Guid> idRecords) {
			return new HlaseniClient().GetEditRecords(idRecords);
		}

		public override EditRecord GetEditRecordFromListRecord(ListRecord listRecord) {
			if (listRecord == null)
				return null;

			// IdRecord, CasZmeny and Zmenil are read outside any try block, so a missing column or
			// a wrong type there throws. Column names are mapped through PropertyAlias before
			// lookup.
			EditRecord result = new Hlaseni((System.Guid)listRecord.IdRecord, (DateTime)listRecord.GetColValue(PropertyAlias("CasZmeny")), System.Guid.Empty,
				(string)listRecord.GetColValue(PropertyAlias("Zmenil")), false);
			// The hook may replace the record, so result is reassigned before the columns below
			// are copied onto it.
			result = GetEditRecordFromListRecordExtentd(listRecord, result);
			result.ImageIndex = listRecord.GetImageIndex();

			// Each optional column sits in its own try. A KeyNotFoundException for a column the
			// list lacks leaves that property as the constructor set it, and the remaining columns
			// still load.
			try {
				((Hlaseni)result).Nazev = (string)listRecord.GetColValue(PropertyAlias("Nazev"));
			} catch (KeyNotFoundException) {
			};
			try {
				((Hlaseni)result).Poznamka = (string)listRecord.GetColValue(PropertyAlias("Poznamka"));
			} catch (KeyNotFoundException) {
			};
			// Only KeyNotFoundException is caught, so a cell that does not hold a boxed int fails
			// the unboxing cast and the exception propagates.
			try {
				((Hlaseni)result).Jazyk = (int)listRecord.GetColValue(PropertyAlias("Jazyk"));
			} catch (KeyNotFoundException) {
			};
			try {
				((Hlaseni)result).Vychozi = (bool)listRecord.GetColValue(PropertyAlias("Vychozi"));
			} catch (KeyNotFoundException) {
			};
			try {
				((Hlaseni)result).Grafika = (int)listRecord.GetColValue(PropertyAlias("Grafika"));
			} catch (KeyNotFoundException) {
			};
			return result;
		}

		public override string GetRecordDescriptionFromListRecord(ListRecord listRecord) {
			// The description is the Nazev column text, which SpecialDescription may then change.
			string description = string.Format("{0}", (string)listRecord.GetColValue(PropertyAlias("Nazev")));
			return SpecialDescription(listRecord, description);
		}

		#endregion

		#region override GetNewRecord

		public override EditRecord GetNewRecord() {
			// A new record gets a fresh Guid. After GetNewRecordSpecial it is marked unchanged, so
			// values set by the hook do not count as changes.
			Hlaseni result = new Hlaseni(System.Guid.NewGuid());
			result = (Hlaseni)GetNewRecordSpecial(result);
			result.SetChangedFalse();
			return result;
		}

		#endregion

		#region override CreateListCollection

		/// <summary>
		/// vytvoreni kolekce ListEditItemCollection
		/// </summary>
		public override ListEditItem[] CreateListCollection(string aliasColumn, out Type valueType) {
			ListEditItem[] collection = null;
			valueType = typeof(Nullable);

			// Columns other than Jazyk and Grafika return a null collection, which CreateControl
			// checks before adding items.
			switch (aliasColumn) {
				case "Jazyk":
					valueType = typeof(int);
					// Five localized texts, from Item1 to Item5, map to values 0 to 4; for
					// example, the Item3 text stores the value 2.
					collection = new ListEditItem[]{new ListEditItem(WebResourceManager.GetString("Access_Hlaseni_ControlJazyk_Item1"), 0),
                                                    new ListEditItem(WebResourceManager.GetString("Access_Hlaseni_ControlJazyk_Item2"), 1),
                                                    new ListEditItem(WebResourceManager.GetString("Access_Hlaseni_ControlJazyk_Item3"), 2),
                                                    new ListEditItem(WebResourceManager.GetString("Access_Hlaseni_ControlJazyk_Item4"), 3),
                                                    new ListEditItem(WebResourceManager.GetString("Access_Hlaseni_ControlJazyk_Item5"), 4)};
					break;
				case "Grafika":
					valueType = typeof(int);
					// Two localized texts map to values 0 and 1.
					collection = new ListEditItem[]{new ListEditItem(WebResourceManager.GetString("Access_Hlaseni_ControlGrafika_Item1"), 0),
                                                    new ListEditItem(WebResourceManager.GetString("Access_Hlaseni_ControlGrafika_Item2"), 1)};
					break;
			}
			return collection;
		}
		#endregion
	}
}
