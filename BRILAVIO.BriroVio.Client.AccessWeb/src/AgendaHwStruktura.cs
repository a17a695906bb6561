/*
 * Defines a list-based agenda for HwStruktura records. Each record points to a parent
 * HwNadStruktura and a Typ, and both are chosen through TransferEdit pickers bound to other
 * agendas. Delete, restore, execute and single-record loading go through a new HwStrukturaService
 * each time, and batch loading uses HwStrukturaClient. The class overrides the inherited hooks:
 * new records start under the root from GetRoot, loaded records and list cells show a localized
 * Typ name, records built from list rows have Snimac1 and AdresovyBod cleared, and the parent
 * picker is limited by a list condition. Execution troubles are shown in a message box naming the
 * offending parent.
 */
using System;
using System.Collections.Generic;
using System.Reflection;
using System.Web.UI;

using DevExpress.Web;

using BRILAVIO.BriroVio.Client.Access;
using BRILAVIO.BriroVio.Client.BaseObjects;
using BRILAVIO.BriroVio.Client.Global;
using BRILAVIO.BriroVio.Client.GlobalWeb;
using BRILAVIO.BriroVio.Client.GlobalWeb.Controls;
using BRILAVIO.BriroVio.Server.AccessService;
using BRILAVIO.WebControls.DevExpr;
using BRILAVIO.WebControls.DevExpr.ASPxEditors;

namespace BRILAVIO.BriroVio.Client.AccessWeb {
	[Serializable]
	public class AgendaHwStruktura : Agenda {
		/// <summary>
		/// Registers the agenda under KodAgenda.HwStruktura with a plain list control, then calls
		/// ConstructorExtend.
		/// </summary>
		public AgendaHwStruktura()
			: base(KodAgenda.HwStruktura, 79, ListControlType.List) {
			ConstructorExtend();
		}

		#region override GetPropertyValue

		/// <summary>
		/// vraci hodnotu prave zvolene vlastnosti 
		/// </summary>
		protected override object GetPropertyValue(EditRecord editRecord, string propertyName, out bool hasProperty) {
			// Same reflection lookup as other agendas: the cast fails for a non-HwStruktura
			// record, and hasProperty is false when no public property has that exact name.
			HwStruktura editClass = (HwStruktura)editRecord;
			PropertyInfo prop = typeof(HwStruktura).GetProperty(propertyName);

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

			switch (aliasColumn) {
				case ("Nazev"):
					control = new ASPxTextBox();
					((ASPxTextBox)control.UserControl).ID = aliasColumn;
					((ASPxTextBox)control.UserControl).MaxLength = 100;
					break;
				case ("Poznamka"):
					control = new ASPxMemoEdit();
					((ASPxMemoEdit)control.UserControl).ID = aliasColumn;
					((ASPxMemoEdit)control.UserControl).Rows = 5;
					((ASPxMemoEdit)control.UserControl).ClientSideEvents.Init = "function(s, e) { return setMaxLength(s.GetInputElement(), 4000); }";
					break;
				// The parent is picked from the HwStruktura agenda itself, so a record chooses its
				// parent from the same list. UpdateControlSpecial below sets this agenda again and
				// adds a list condition.
				case ("HwNadStruktura"):
					control = new TransferEdit();
					((TransferEdit)control.UserControl).ID = aliasColumn;
					((TransferEdit)control.UserControl).IdTransfer = aliasColumn;
					((TransferEdit)control.UserControl).KodAgenda = new List<KodAgenda> { KodAgenda.HwStruktura };
					break;
				// Typ is picked from the HwTypStruktura agenda.
				case ("Typ"):
					control = new TransferEdit();
					((TransferEdit)control.UserControl).ID = aliasColumn;
					((TransferEdit)control.UserControl).IdTransfer = aliasColumn;
					((TransferEdit)control.UserControl).KodAgenda = new List<KodAgenda> { KodAgenda.HwTypStruktura };
					break;
			}
			// Only HwNadStruktura is changed by the override below; every other control, including
			// null for an unknown column, passes through unchanged.
			return this.UpdateControlSpecial(control, aliasColumn, IsNewRecord, IsPostCallBack);
		}

		#endregion

		#region override GetXXXCaption

		protected override string GetHistoryCaption() {
			return WebResourceManager.GetString("Agenda_HistoryCaption_HwStruktura");
		}

		protected override string GetPresentCaption() {
			return WebResourceManager.GetString("Agenda_PresentCaption_HwStruktura");
		}

		protected override string GetPresentCaptionRecord() {
			return WebResourceManager.GetString("Agenda_PresentCaptionRecord_HwStruktura");
		}

		#endregion

		#region override Local DB service ...

		/// <summary>
		/// Each service method here creates its own HwStrukturaService instance.
		/// </summary>
		protected override void DeleteById(System.Guid id, System.Guid idUzivatel) {
			HwStrukturaService hwStrukturaService = new HwStrukturaService();
			hwStrukturaService.DeleteById(id, idUzivatel);
		}

		protected override void RestoreRecord(System.Guid idRecord, System.Guid idUser, out ExecRestoreRecordResult restoreResult, out List<string> subItems) {
			HwStrukturaService hwStrukturaService = new HwStrukturaService();
			hwStrukturaService.RestoreRecord(idRecord, idUser, out restoreResult, out subItems);
		}

		protected override void ExecRecord(ExecRecordRequest request, out ExecRecordResponse response) {
			HwStrukturaService hwStrukturaService = new HwStrukturaService();
			hwStrukturaService.ExecRecord(request, out response);
		}

		#endregion

		#region override GetEditRecord GetEditRecords GetEditRecordFromListRecord GetRecordDescription

		public override EditRecord GetEditRecord(System.Guid id, System.Guid idUzivatel, bool history) {
			EditRecord result = null;
			HwStrukturaService hwStrukturaService = new HwStrukturaService();

			// The record goes through GetEditRecordSpecial, which replaces Typ.Nazev with its
			// localized text when a resource exists.
			result = hwStrukturaService.GetEditRecord(id, idUzivatel, history);

			return this.GetEditRecordSpecial(result);
		}

		protected override List<EditRecord> GetEditRecords(List<System.Guid> idRecords) {
			return new HwStrukturaClient().GetEditRecords(idRecords);
		}

		public override EditRecord GetEditRecordFromListRecord(ListRecord listRecord) {
			if (listRecord == null)
				return null;

			// IdRecord, CasZmeny and Zmenil are read without a try block, so a missing column here
			// throws instead of being skipped.
			EditRecord result = new HwStruktura((System.Guid)listRecord.IdRecord, (DateTime)listRecord.GetColValue(PropertyAlias("CasZmeny")), System.Guid.Empty,
				(string)listRecord.GetColValue(PropertyAlias("Zmenil")), false);
			// GetEditRecordFromListRecordExtentd nulls Snimac1 and AdresovyBod before the optional
			// columns are copied.
			result = GetEditRecordFromListRecordExtentd(listRecord, result);
			result.ImageIndex = listRecord.GetImageIndex();

			try {
				((HwStruktura)result).Nazev = (string)listRecord.GetColValue(PropertyAlias("Nazev"));
			} catch (KeyNotFoundException) {
			};

			// Poznamka is assigned through the EditRecord type, so the member declared on
			// EditRecord is the one that receives the value.
			try {
				((EditRecord)(HwStruktura)result).Poznamka = (string)listRecord.GetColValue(PropertyAlias("Poznamka"));
			} catch (KeyNotFoundException) {
			};
			return result;
		}

		public override string GetRecordDescriptionFromListRecord(ListRecord listRecord) {
			string description = string.Format("{0}", (string)listRecord.GetColValue(PropertyAlias("Nazev")));
			return SpecialDescription(listRecord, description);
		}

		#endregion

		#region override GetNewRecord

		public override EditRecord GetNewRecord() {
			HwStruktura result = new HwStruktura(System.Guid.NewGuid());
			result = (HwStruktura)GetNewRecordSpecial(result);
			result.SetChangedFalse();
			return result;
		}

		#endregion

		#region override ExecRecordTroublesSolve

		/// <summary>
		/// The troubles object must be an HwStrukturaExecRecordTroubles or the cast throws.
		/// GetErrorDetail gives a resource key whose text is used as a format string, with {0}
		/// filled by InvalidNadstrukturaNazev; a text "X {0}" and the name "A" show "X A". After
		/// the message is shown, the method always returns false.
		/// </summary>
		public override bool ExecRecordTroublesSolve(EditRecord record, ExecRecordTroubles execTroubles) {
			HwStrukturaExecRecordTroubles e = (HwStrukturaExecRecordTroubles)execTroubles;
			string errorMessage = WebResourceManager.GetString(e.GetErrorDetail());
			errorMessage = string.Format(errorMessage, e.InvalidNadstrukturaNazev);
			WebMessageBox.Show(errorMessage);
			return false;
		}

		#endregion

		#region override UpdateControlSpecial

		/// <summary>
		/// For HwNadStruktura, the picker's agenda is set again and ListCondition limits the choice
		/// to rows where BASE.ID_AdresovyBod IS NULL. Every other column is returned as it came in.
		/// </summary>
		protected override IEditAble UpdateControlSpecial(IEditAble resultControl, string aliasColumn, bool isNewRecord, bool IsPostCallBack) {
			switch (aliasColumn) {
				case ("HwNadStruktura"):
					((TransferEdit)resultControl.UserControl).KodAgenda = new List<KodAgenda> { KodAgenda.HwStruktura };
					((TransferEdit)resultControl.UserControl).ListCondition = "BASE.ID_AdresovyBod IS NULL";
					break;
			}
			return resultControl;
		}

		#endregion

		#region override GetNewRecordSpecial GetEditRecordSpecial GetEditRecordFromListRecordExtentd

		/// <summary>
		/// New records get the root structure as their parent. If GetRoot fails, it shows an error
		/// and returns null, so the parent stays empty.
		/// </summary>
		protected override EditRecord GetNewRecordSpecial(EditRecord result) {
			((HwStruktura)result).HwNadStruktura = GetRoot();
			return result;
		}

		/// <summary>
		/// Typ.Nazev is treated as a resource key. When the lookup gives non-empty text, that text
		/// replaces the name; otherwise the stored name stays. A null record or a null Typ is
		/// returned untouched.
		/// </summary>
		protected override EditRecord GetEditRecordSpecial(EditRecord result) {
			if (result != null && ((HwStruktura)result).Typ != null) 
				((HwStruktura)result).Typ.Nazev =
					string.IsNullOrEmpty(WebResourceManager.GetString(((HwStruktura)result).Typ.Nazev))
						? ((HwStruktura)result).Typ.Nazev
						: WebResourceManager.GetString(((HwStruktura)result).Typ.Nazev);
			return result;
		}

		/// <summary>
		/// Clears both references on every record built from a list row, whatever the constructor
		/// set.
		/// </summary>
		protected override EditRecord GetEditRecordFromListRecordExtentd(ListRecord listRecord, EditRecord editRecord) {
			((HwStruktura)editRecord).Snimac1 = null;
			((HwStruktura)editRecord).AdresovyBod = null;
			return editRecord;
		}

		#endregion

		#region override GetListRecordValue

		public override object GetListRecordValue(ListRecord listRecord, AgendaPrvekItem prvek) {
			object result = base.GetListRecordValue(listRecord, prvek);
			// Typ cell values are localized the same way as in GetEditRecordSpecial, so the list
			// shows the same text as the edit form.
			if (prvek.AliasColumn == "Typ" && !string.IsNullOrEmpty(WebResourceManager.GetString(result.ToString())))
				result = WebResourceManager.GetString(result.ToString());
			return result;
		}

		#endregion

		#region Helpers

		/// <summary>
		/// Any exception from the service is caught and shown as the Echo_Error_BaseError text, a
		/// blank line and the exception message. The method then returns null instead of throwing.
		/// </summary>
		private HwStruktura GetRoot() {
			HwStruktura result = null;
			try {
				result = new HwStrukturaService().GetRoot();
			} catch(Exception exc) {
				WebMessageBox.Show(WebResourceManager.GetString("Echo_Error_BaseError") + "\n\n" + exc.Message);
			}
			return result;
		}

		#endregion
	}
}
