/*
 * Connects Zona records to the generic Agenda machinery and asks the user what to do when a save
 * reports troubles. Controls are built per alias and finished by UpdateControlSpecial, and
 * property values are read through reflection. Each server operation uses a new Access.ZonaClient.
 * A record may also be rebuilt from a grid row, where Poznamka, Nazev and Antipassback are copied
 * only when the row holds those columns.
 */
using System;
using System.Collections.Generic;
using System.Text;
using BRILAVIO.BriroVio.Client.Global;
using BRILAVIO.BriroVio.Client.GlobalWin;
using BRILAVIO.BriroVio.Client.BaseObjects;

using BRILAVIO.Controls.DevExpr.Interface;
using BRILAVIO.Controls.DevExpr.XtraEditors;
using BRILAVIO.Controls.DevExpr.XtraLayout;

using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Repository;
using DevExpress.Utils;
using DevExpress.XtraLayout;

using BRILAVIO.BriroVio.Client.Access;
using System.Reflection;
using System.Windows.Forms;
using ClientBaseObjectsTypes = BRILAVIO.BriroVio.Client.BaseObjects;
using DevExpress.XtraGrid.Columns;
using TextEdit = BRILAVIO.Controls.DevExpr.XtraEditors.TextEdit;
using MemoEdit = BRILAVIO.Controls.DevExpr.XtraEditors.MemoEdit;
using CheckEdit = BRILAVIO.Controls.DevExpr.XtraEditors.CheckEdit;

namespace BRILAVIO.BriroVio.Client.AccessWin
{
	public class AgendaZona : Agenda 
	{
		public override bool ExecRecordTroublesSolve(EditRecord record, ExecRecordTroubles execTroubles)
		{
			// The is check rejects null as well as any other troubles type, so either case throws
			// before the cast.
			if (execTroubles == null || !(execTroubles is ZonaExecRecordTroubles))
				throw new Exception("The value of parameter 'execTroubles' is not correct !");
			
			ZonaExecRecordTroubles trouble = (ZonaExecRecordTroubles)execTroubles;

			// The resource string is a format pattern, and GetEcho fills its placeholder.
			string echo = string.Format(ResourceManager.ObjectRM.GetString("Access_AgendaZona_ExecRecordTroublesSolveQuestion"), trouble.GetEcho());
			// With YesNoCancel and Button2 as default, No is preselected. Only Yes returns true,
			// so both No and Cancel give false.
			return (DevExpress.XtraEditors.XtraMessageBox.Show(echo, ResourceManager.ObjectRM.GetString("ApplicationName"), MessageBoxButtons.YesNoCancel, MessageBoxIcon.Question, MessageBoxDefaultButton.Button2) == DialogResult.Yes);
		}

		public AgendaZona() : base(KodAgenda.Zona, 77, ListControlType.DevExpressGrid) { ConstructorExtend(); }

		protected override object GetPropertyValue(EditRecord editRecord, string propertyName, out bool hasProperty)	
		{
			Access.Zona Zona = (Access.Zona)editRecord;
			// An unknown property name sets hasProperty false and returns null. A non-Zona record
			// fails at the cast above.
			PropertyInfo pi = typeof(Access.Zona).GetProperty(propertyName);
			hasProperty = (pi!=null);
			if (!hasProperty) return null;
			else return pi.GetValue(Zona, null);
		}

		protected override IEditAble CreateControl(string aliasColumn)
		{
			IEditAble ctrl = null;
			// Poznamka, Nazev and Antipassback get controls. Any other alias leaves ctrl null, and
			// that null still goes to UpdateControlSpecial.
			switch (aliasColumn)
			{
				case "Poznamka":
					ctrl = new MemoEdit();
					ctrl.UserControl.Name = aliasColumn;
					((MemoEdit)(ctrl.UserControl)).Properties.MaxLength = 4000;
					break;
				case "Nazev":
					ctrl = new TextEdit();
					ctrl.UserControl.Name = aliasColumn;
					((TextEdit)(ctrl.UserControl)).Properties.MaxLength = 100;
					break;
				case "Antipassback":
					ctrl = new CheckEdit();
					ctrl.UserControl.Name = aliasColumn;
					((CheckEdit)(ctrl.UserControl)).Properties.Caption = string.Empty;
					((CheckEdit)(ctrl.UserControl)).Properties.GlyphAlignment = HorzAlignment.Near;
					break;
			}

			return this.UpdateControlSpecial(ctrl, aliasColumn);
		}

		protected override string GetHistoryCaption()
		{
			return ResourceManager.ObjectRM.GetString("Agenda_HistoryCaption_Zona");
		}

		protected override string GetPresentCaption()
		{
			return ResourceManager.ObjectRM.GetString("Agenda_PresentCaption_Zona");
		}

		protected override string GetPresentCaptionRecord()
		{
			return ResourceManager.ObjectRM.GetString("Agenda_PresentCaptionRecord_Zona");
		}

		protected override void DeleteById(Guid id, Guid idUzivatel)
		{
			// A new client is created for every call, and its results and out values are returned
			// as given.
			Access.ZonaClient client = new Access.ZonaClient();
			client.DeleteById(id, idUzivatel);
		}

		protected override void RestoreRecord(Guid idRecord, Guid idUser, out ExecRestoreRecordResult restoreResult, out List<string> subItems)
		{
			Access.ZonaClient client = new Access.ZonaClient();
			client.RestoreRecord(idRecord, idUser, out restoreResult, out subItems);
		}

		protected override void ExecRecord(ExecRecordRequest request, out ExecRecordResponse response)
		{
			Access.ZonaClient client = new Access.ZonaClient();
			client.ExecRecord(request, out response);
		}

		public override EditRecord GetEditRecord(Guid id, Guid idUzivatel, bool history)
		{
			Access.ZonaClient client = new Access.ZonaClient();
			// The server record passes through the GetEditRecordSpecial hook before it is
			// returned.
			EditRecord er  = client.GetEditRecord(id, idUzivatel, history);
			return GetEditRecordSpecial(er);
		}

		protected override List<EditRecord> GetEditRecords(List<Guid> idRecords)
		{
			Access.ZonaClient client = new Access.ZonaClient();
			return client.GetEditRecords(idRecords);
		}

		public override EditRecord GetEditRecordFromListRecord(ListRecord listRecord)
		{
			if (listRecord == null) return null;

			// CasZmeny is unboxed with (DateTime) outside a try, so that column must exist and be
			// non-null.
			EditRecord record = new Zona(listRecord.IdRecord, (DateTime)listRecord.GetColValue(PropertyAlias("CasZmeny")), Guid.Empty, (string)listRecord.GetColValue(PropertyAlias("Zmenil"))
				, false);

			record = GetEditRecordFromListRecordExtentd(listRecord, record);
			record.ImageIndex = listRecord.GetImageIndex();

			// Each optional column has its own try. A KeyNotFoundException leaves that property at
			// its constructor value, and reading carries on with the next column.
			try
			{
				((BRILAVIO.BriroVio.Client.Access.Zona)record).Poznamka = (string)listRecord.GetColValue(PropertyAlias("Poznamka"));
			}
			catch (KeyNotFoundException)
			{ }

			try
			{
				((BRILAVIO.BriroVio.Client.Access.Zona)record).Nazev = (string)listRecord.GetColValue(PropertyAlias("Nazev"));
			}
			catch (KeyNotFoundException)
			{ }
			
			// The (bool) unboxing throws on null or a non-bool value, and that exception is not
			// caught here.
			try
			{
				((BRILAVIO.BriroVio.Client.Access.Zona)record).Antipassback = (bool)listRecord.GetColValue(PropertyAlias("Antipassback"));
			}
			catch (KeyNotFoundException)
			{ }

			return record;
		}
		public override string GetRecordDescriptionFromListRecord(ListRecord listRecord)
		{
			// Nazev is read outside a try, so the row must contain it. A null name becomes an
			// empty string.
			string description = string.Format("{0}", (string)listRecord.GetColValue(PropertyAlias("Nazev")));
			return SpecialDescription(listRecord, description);
		}

		public override EditRecord GetNewRecord()
		{
			BRILAVIO.BriroVio.Client.Access.Zona record = new BRILAVIO.BriroVio.Client.Access.Zona(Guid.NewGuid());
			record = (BRILAVIO.BriroVio.Client.Access.Zona)GetNewRecordSpecial(record);
			// Cleared after the hook, so the new record is returned as unchanged.
			record.SetChangedFalse();
			return record;
		}
	}
}
