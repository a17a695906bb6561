/*
 * Connects SkupinaSnimacu records to the generic Agenda machinery. Edit controls are built per
 * column alias, and property values are read by reflection. Delete, restore, exec and load calls
 * are each forwarded to a new Access.SkupinaSnimacuClient. A record either comes from the server
 * and passes through the GetEditRecordSpecial hook, or is rebuilt locally from a grid row, where
 * optional columns are filled only when the row has them.
 */
using System;
using System.Collections.Generic;
using System.Text;
using BRILAVIO.BriroVio.Client.Global;
using BRILAVIO.BriroVio.Client.GlobalWin;
using BRILAVIO.BriroVio.Client.BaseObjects;
using BRILAVIO.Controls.DevExpr.Interface;
using BRILAVIO.Controls.DevExpr.XtraEditors;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Repository;
using DevExpress.Utils;
using DevExpress.XtraLayout;
using BRILAVIO.BriroVio.Client.Access;
using System.Reflection;
using BRILAVIO.Controls.DevExpr.XtraLayout;
using System.Windows.Forms;
using ClientBaseObjectsTypes = BRILAVIO.BriroVio.Client.BaseObjects;
using TextEdit = BRILAVIO.Controls.DevExpr.XtraEditors.TextEdit;
using MemoEdit = BRILAVIO.Controls.DevExpr.XtraEditors.MemoEdit;

namespace BRILAVIO.BriroVio.Client.AccessWin
{
	public class AgendaSkupinaSnimacu : Agenda
	{
		public AgendaSkupinaSnimacu() : base(KodAgenda.SkupinaSnimacu, 78, ListControlType.DevExpressGrid) { ConstructorExtend(); }

		protected override object GetPropertyValue(EditRecord editRecord, string propertyName, out bool hasProperty)	
		{
			Access.SkupinaSnimacu record = (Access.SkupinaSnimacu)editRecord;
			// GetProperty(string) looks up a public property by exact, case-sensitive name. An
			// unknown name sets hasProperty false and returns null, so callers can tell a missing
			// property from one whose value is null. The cast above throws InvalidCastException if
			// editRecord is another record type.
			PropertyInfo pi = typeof(Access.SkupinaSnimacu).GetProperty(propertyName);
			hasProperty = (pi != null);
			if (!hasProperty) return null;
			else return pi.GetValue(record, null);
		}

		protected override IEditAble CreateControl(string aliasColumn)
		{
			IEditAble ctrl = null;
			// Only Nazev (text, at most 100 characters) and Poznamka (memo, at most 4000) get a
			// control. Any other alias leaves ctrl null, and that null is still handed to
			// UpdateControlSpecial.
			switch (aliasColumn)
			{
				case "Nazev":
					ctrl = new TextEdit();
					ctrl.UserControl.Name = aliasColumn;
					((TextEdit)(ctrl.UserControl)).Properties.MaxLength = 100;
					break;
				case "Poznamka":
					ctrl = new MemoEdit();
					ctrl.UserControl.Name = aliasColumn;
					((MemoEdit)(ctrl.UserControl)).Properties.MaxLength = 4000;
					break;
			}

			return UpdateControlSpecial(ctrl, aliasColumn);
		}

		protected override string GetHistoryCaption()
		{
			return ResourceManager.ObjectRM.GetString("Agenda_HistoryCaption_SkupinaSnimacu");
		}

		protected override string GetPresentCaption()
		{
			return ResourceManager.ObjectRM.GetString("Agenda_PresentCaption_SkupinaSnimacu");
		}

		protected override string GetPresentCaptionRecord()
		{
			return ResourceManager.ObjectRM.GetString("Agenda_PresentCaptionRecord_SkupinaSnimacu");
		}

		protected override void DeleteById(Guid id, Guid idUzivatel)
		{
			// A new client is created for each call, and its out values are passed back unchanged.
			Access.SkupinaSnimacuClient client = new Access.SkupinaSnimacuClient();
			client.DeleteById(id, idUzivatel);
		}

		protected override void RestoreRecord(Guid idRecord, Guid idUser, out ExecRestoreRecordResult restoreResult, out List<string> subItems)
		{
			Access.SkupinaSnimacuClient client = new Access.SkupinaSnimacuClient();
			client.RestoreRecord(idRecord, idUser, out restoreResult, out subItems);
		}

		protected override void ExecRecord(ExecRecordRequest request, out ExecRecordResponse response)
		{
			Access.SkupinaSnimacuClient client = new Access.SkupinaSnimacuClient();
			client.ExecRecord(request, out response);
		}

		public override EditRecord GetEditRecord(Guid id, Guid idUzivatel, bool history)
		{
			Access.SkupinaSnimacuClient client = new Access.SkupinaSnimacuClient();
			EditRecord er  = client.GetEditRecord(id, idUzivatel, history);
			return GetEditRecordSpecial(er);
		}

		protected override List<EditRecord> GetEditRecords(List<Guid> idRecords)
		{
			Access.SkupinaSnimacuClient client = new Access.SkupinaSnimacuClient();
			return client.GetEditRecords(idRecords);
		}

		public override EditRecord GetEditRecordFromListRecord(ListRecord listRecord)
		{
			if (listRecord == null) return null;

			// Builds the record from grid columns without a server call. CasZmeny is unboxed with
			// (DateTime) outside any try, so that column must exist and be non-null.
			EditRecord record = new BRILAVIO.BriroVio.Client.Access.SkupinaSnimacu(listRecord.IdRecord, (DateTime)listRecord.GetColValue(PropertyAlias("CasZmeny")), Guid.Empty, (string)listRecord.GetColValue(PropertyAlias("Zmenil"))
				, false);

			record = GetEditRecordFromListRecordExtentd(listRecord, record);
			record.ImageIndex = listRecord.GetImageIndex();

			// Each optional column has its own try. If the lookup throws KeyNotFoundException,
			// that property keeps its constructor value and the next column is still read. Other
			// exceptions are not caught.
			try
			{
				((BRILAVIO.BriroVio.Client.Access.SkupinaSnimacu)record).Nazev = (string)listRecord.GetColValue(PropertyAlias("Nazev"));
			}
			catch (KeyNotFoundException)
			{ }

			try
			{
				// Poznamka is assigned through EditRecord without a cast, so it applies to
				// whatever record the extension hook returned.
				record.Poznamka = (string)listRecord.GetColValue(PropertyAlias("Poznamka"));
			}
			catch (KeyNotFoundException)
			{ }

			return record;
		}
		public override string GetRecordDescriptionFromListRecord(ListRecord listRecord)
		{
			// Nazev is read outside a try, so a missing column throws here. A null name formats to
			// an empty string before SpecialDescription adjusts it.
			string description = string.Format("{0}", (string)listRecord.GetColValue(PropertyAlias("Nazev")));
			return SpecialDescription(listRecord, description);
		}

		public override EditRecord GetNewRecord()
		{
			BRILAVIO.BriroVio.Client.Access.SkupinaSnimacu record = new BRILAVIO.BriroVio.Client.Access.SkupinaSnimacu(Guid.NewGuid());
			record = (BRILAVIO.BriroVio.Client.Access.SkupinaSnimacu)GetNewRecordSpecial(record);
			// Reset after the hook, so the record is returned as unchanged whatever the hook
			// assigned.
			record.SetChangedFalse();
			return record;
		}		
	}
}
