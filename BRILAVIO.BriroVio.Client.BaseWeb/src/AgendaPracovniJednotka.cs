/*
 * Web agenda for PracovniJednotka records, covering how they are edited, captioned and loaded.
 * Reflection reads record properties by name. The editor for each column is built in
 * CreateControl, and the UpdateControlSpecial hook may then change it. Delete, restore, save and
 * single-record loads each create a new PracovniJednotkaService per call, while batch loads go
 * through PracovniJednotkaClient. A grid row can become a partly filled record without a service
 * call, and a new record comes from a fresh Guid, the GetNewRecordSpecial hook, and then a cleared
 * changed flag.
 */
using System;
using System.Collections.Generic;

using System.Web;
using System.Reflection;

using DevExpress.Web.ASPxMenu;
using DevExpress.Web.ASPxEditors;

using BRILAVIO.BriroVio.Client.GlobalWeb;
using BRILAVIO.BriroVio.Client.BaseObjects;
using BRILAVIO.BriroVio.Client.Global;

using BRILAVIO.BriroVio.Client.Base;
using BRILAVIO.WebControls.DevExpr;

using EP = BRILAVIO.BriroVio.Client.BaseWeb;
using ASPxTextBox = BRILAVIO.WebControls.DevExpr.ASPxEditors.ASPxTextBox;
using ASPxMemoEdit = BRILAVIO.WebControls.DevExpr.ASPxEditors.ASPxMemoEdit;

namespace BRILAVIO.BriroVio.Client.BaseWeb
{
	public class AgendaPracovniJednotka : Agenda
	{
		public AgendaPracovniJednotka()
			: base(KodAgenda.PracovniJednotka, 256, ListControlType.GridViewBase)
		{
			ConstructorExtend();
		}			

		#region PROPERTIES

		/// <summary>
		/// Looks up a public property of PracovniJednotka by name and reads it from the record. For
		/// example, "Nazev" returns the record's name, while an unknown name sets hasProperty to
		/// false and returns null. This lets callers tell a missing property apart from a property
		/// whose value is null. The cast throws if editRecord is another record type.
		/// </summary>
		protected override object GetPropertyValue(EditRecord editRecord, string propertyName, out bool hasProperty)
		{
			PracovniJednotka record = (PracovniJednotka)editRecord;
			PropertyInfo propertyInfo = typeof(PracovniJednotka).GetProperty(propertyName);

			hasProperty = (propertyInfo != null);
			if (!hasProperty)
				return null;

			return propertyInfo.GetValue(record, null);
		}
                		
		#endregion
		#region CONTROLS

		/// <summary>
		/// Unlisted columns leave result null, but they still go through UpdateControlSpecial, so
		/// that hook can supply or change a control for any column.
		/// </summary>
		protected override IEditAble CreateControl(string aliasColumn, bool IsNewRecord, bool IsPostCallBack)
		{
			IEditAble result = null;
			switch (aliasColumn)
			{
				case nameof(PracovniJednotka.Nazev):
						result = new ASPxTextBox();
                        ((ASPxTextBox)result.UserControl).ID = aliasColumn;

                        ((ASPxTextBox)result.UserControl).MaxLength = 100;
                        break;
				case nameof(PracovniJednotka.Kod):
						result = new ASPxTextBox();
                        ((ASPxTextBox)result.UserControl).ID = aliasColumn;

                        ((ASPxTextBox)result.UserControl).MaxLength = 100;
                        break;
				case nameof(PracovniJednotka.Poznamka):
						// The memo gets no server-side MaxLength. Its 4000-character limit is
						// applied in the browser by calling setMaxLength on the input element when
						// the client control initialises.
						result = new ASPxMemoEdit();
						((ASPxMemoEdit)result.UserControl).ID = aliasColumn;
						((ASPxMemo)result.UserControl).Rows = 5;
						((ASPxMemo)result.UserControl).ClientSideEvents.Init = "function(s, e) { return setMaxLength(s.GetInputElement(), 4000); }";
						break;
			}
						
			return UpdateControlSpecial(result, aliasColumn, IsNewRecord, IsPostCallBack);
		}

		#endregion		
				
		#region HEATHER_CAPTION
		
		protected override string GetHistoryCaption()
		{
			return WebResourceManager.GetString("Agenda_HistoryCaption_PracovniJednotka");
		}

		protected override string GetPresentCaption()
		{
			return WebResourceManager.GetString("Agenda_PresentCaption_PracovniJednotka");
		}

		protected override string GetPresentCaptionRecord()
		{
			return WebResourceManager.GetString("Agenda_PresentCaptionRecord_PracovniJednotka");
		}

		#endregion

		#region DATA

		protected override void DeleteById(Guid id, Guid idUzivatel)
		{
			new BRILAVIO.BriroVio.Server.BaseService.PracovniJednotkaService().DeleteById(id, idUzivatel);
		}

        protected override void RestoreRecord(Guid idRecord, Guid idUser, out ExecRestoreRecordResult restoreResult, out List<string> subItems)
        {
            new BRILAVIO.BriroVio.Server.BaseService.PracovniJednotkaService().RestoreRecord(idRecord, idUser, out restoreResult, out subItems);
        }

		protected override void ExecRecord(ExecRecordRequest request, out ExecRecordResponse response)
		{
			new BRILAVIO.BriroVio.Server.BaseService.PracovniJednotkaService().ExecRecord(request, out response);
		}
				
		/// <summary>
		/// The service supplies the record, which may be the history version when history is true,
		/// and GetEditRecordSpecial can post-process it before it is returned.
		/// </summary>
		public override EditRecord GetEditRecord(Guid id, Guid idUzivatel, bool history)
		{
			EditRecord result = new BRILAVIO.BriroVio.Server.BaseService.PracovniJednotkaService().GetEditRecord(id, idUzivatel, history);
            return GetEditRecordSpecial(result);
        }

        protected override List<EditRecord> GetEditRecords(List<Guid> idRecords)
		{
            return new PracovniJednotkaClient().GetEditRecords(idRecords);
        }

		/// <summary>
		/// Builds a record from a grid row alone. CasZmeny and Zmenil are read without a guard, so
		/// those columns must be present. Nazev and Kod are optional: when GetColValue throws
		/// KeyNotFoundException for a column the row lacks, the property keeps its default.
		/// </summary>
		public override EditRecord GetEditRecordFromListRecord(ListRecord listRecord)
		{
			if (listRecord == null)
				return null;

			EditRecord result = new PracovniJednotka(listRecord.IdRecord, 
										(DateTime)listRecord.GetColValue(PropertyAlias(nameof(EditRecord.CasZmeny))), 
											Guid.Empty,
                                        (string)listRecord.GetColValue(PropertyAlias(nameof(EditRecord.Zmenil))), false);
			result = GetEditRecordFromListRecordExtentd(listRecord, result);
            result.ImageIndex = listRecord.GetImageIndex();
            try { 	((PracovniJednotka)result).Nazev = (string)listRecord.GetColValue(PropertyAlias(nameof(PracovniJednotka.Nazev))); }
			catch (KeyNotFoundException) {}
			try { 	((PracovniJednotka)result).Kod = (string)listRecord.GetColValue(PropertyAlias(nameof(PracovniJednotka.Kod))); }
			catch (KeyNotFoundException) {}
			return result;
		}

		/// <summary>
		/// Nazev is read without a catch here, so a row that lacks that column makes this method
		/// throw instead of returning a blank description.
		/// </summary>
		public override string GetRecordDescriptionFromListRecord(ListRecord listRecord)
		{
			string result = string.Format("{0}", (string)listRecord.GetColValue(PropertyAlias(nameof(PracovniJednotka.Nazev))));
			return SpecialDescription(listRecord, result);
		}
						
		/// <summary>
		/// The flag is cleared after the hook sets its defaults, so a new record starts out
		/// unchanged even though fields have been filled.
		/// </summary>
		public override EditRecord GetNewRecord()
		{
			PracovniJednotka result = new PracovniJednotka(Guid.NewGuid());
			result = (PracovniJednotka)GetNewRecordSpecial(result);
            result.SetChangedFalse();
            return result;
		}
				
		#endregion
	}
}
