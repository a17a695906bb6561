/*
 * Connects SpravceZarizeni records to the generic Agenda machinery and adds network settings to
 * the edit dialog. CreateControl picks a control type and length per alias, then always hands the
 * control to UpdateControlSpecial, which layers the IP mask and port range on top. Every server
 * operation goes through a freshly created Access.SpravceZarizeniClient. A record can also be
 * rebuilt from a grid row, where each optional column is copied only if the row has it.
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
using SpinEdit = BRILAVIO.Controls.DevExpr.XtraEditors.SpinEdit;
using CheckEdit = BRILAVIO.Controls.DevExpr.XtraEditors.CheckEdit;

namespace BRILAVIO.BriroVio.Client.AccessWin
{
	public class AgendaSpravceZarizeni : Agenda
	{
		/// <summary>
		/// Passes the base value through unchanged, so list values behave exactly as in Agenda.
		/// </summary>
		public override object GetListRecordValue(ListRecord listRecord, AgendaPrvekItem prvek)
		{
			object value = base.GetListRecordValue(listRecord, prvek);
			return value;
		}

		/// <summary>
		/// Aktualizuje specialni properties nebo provede inicializacni kod pro controly v dialogu.
		/// </summary>
		protected override IEditAble UpdateControlSpecial(IEditAble resultControl, string aliasColumn)
		{
			// Runs at the end of CreateControl, so for the two listed aliases the control already
			// exists with the type cast here. Any other alias, including a null control, is
			// returned as it came in.
			switch (aliasColumn)
			{
				// The regular-expression mask accepts four dot-separated groups, each 0 to 255.
				// 25[0-5] covers 250–255, 2[0-4][0-9] covers 200–249 and [01]?[0-9][0-9]? covers
				// 0–199, so a group such as 256 cannot be entered. The MaxLength of 255 from
				// CreateControl stays in effect as well.
				case "IpAddress":
					((TextEdit)resultControl.UserControl).Properties.Mask.EditMask = @"(25[0-5]|2[0-4][0-9]|[01]?[0-9][0-9]?)\.(25[0-5]|2[0-4][0-9]|[01]?[0-9][0-9]?)\.(25[0-5]|2[0-4][0-9]|[01]?[0-9][0-9]?)\.(25[0-5]|2[0-4][0-9]|[01]?[0-9][0-9]?)";
					((TextEdit)resultControl.UserControl).Properties.Mask.MaskType = DevExpress.XtraEditors.Mask.MaskType.RegEx;
					break;
				// The range 1 to 65535 combines with the integer-only settings from CreateControl,
				// so 0 and fractional values are rejected.
				case "RemoteAdminPort":
					((SpinEdit)resultControl.UserControl).Properties.MaxValue = 65535;
					((SpinEdit)resultControl.UserControl).Properties.MinValue = 1;
					break;
			}

			return resultControl;
		}

		public AgendaSpravceZarizeni() : base(KodAgenda.Zarizeni, 65, ListControlType.DevExpressGrid) { ConstructorExtend(); }

		protected override object GetPropertyValue(EditRecord editRecord, string propertyName, out bool hasProperty)	
		{
			Access.SpravceZarizeni record = (Access.SpravceZarizeni)editRecord;
			// Reflection finds a public property by exact name. An unknown name gives hasProperty
			// false and a null result, while a wrong record type fails at the cast above.
			PropertyInfo pi = typeof(Access.SpravceZarizeni).GetProperty(propertyName);
			hasProperty = (pi!=null);
			if (!hasProperty) return null;

			return pi.GetValue(record, null);
		}

		protected override IEditAble CreateControl(string aliasColumn)
		{
			IEditAble ctrl = null;
			// Five aliases get controls here. Any other alias leaves ctrl null, which
			// UpdateControlSpecial returns unchanged.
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
				case "IpAddress":
					ctrl = new TextEdit();
					ctrl.UserControl.Name = aliasColumn;
					((TextEdit)(ctrl.UserControl)).Properties.MaxLength = 255;
					break;
				case "RemoteAdminPort":
					ctrl = new SpinEdit();
					ctrl.UserControl.Name = aliasColumn;
					((SpinEdit)(ctrl.UserControl)).Properties.IsFloatValue = false;
					((SpinEdit)(ctrl.UserControl)).Properties.Mask.EditMask = "N00";
					break;
				case "RemoteAdminNet":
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
			return ResourceManager.ObjectRM.GetString("Agenda_HistoryCaption_SpravceZarizeni");
		}

		protected override string GetPresentCaption()
		{
			return ResourceManager.ObjectRM.GetString("Agenda_PresentCaption_SpravceZarizeni");
		}

		protected override string GetPresentCaptionRecord()
		{
			return ResourceManager.ObjectRM.GetString("Agenda_PresentCaptionRecord_SpravceZarizeni");
		}

		protected override void DeleteById(Guid id, Guid idUzivatel)
		{
			// Each operation creates its own client and passes the call and its out values
			// straight through.
			Access.SpravceZarizeniClient client = new Access.SpravceZarizeniClient();
			client.DeleteById(id, idUzivatel);
		}

		protected override void RestoreRecord(Guid idRecord, Guid idUser, out ExecRestoreRecordResult restoreResult, out List<string> subItems)
		{
			Access.SpravceZarizeniClient client = new Access.SpravceZarizeniClient();
			client.RestoreRecord(idRecord, idUser, out restoreResult, out subItems);
		}

		protected override void ExecRecord(ExecRecordRequest request, out ExecRecordResponse response)
		{
			Access.SpravceZarizeniClient client = new Access.SpravceZarizeniClient();
			client.ExecRecord(request, out response);
		} 
		
		public override EditRecord GetEditRecord(Guid id, Guid idUzivatel, bool history)
		{
			Access.SpravceZarizeniClient client = new Access.SpravceZarizeniClient();
			// The fetched record goes through the GetEditRecordSpecial hook before it reaches the
			// caller.
			EditRecord er  = client.GetEditRecord(id, idUzivatel, history);
			return GetEditRecordSpecial(er);
		}

		protected override List<EditRecord> GetEditRecords(List<Guid> idRecords)
		{
			Access.SpravceZarizeniClient client = new Access.SpravceZarizeniClient();
			return client.GetEditRecords(idRecords);
		}

		public override EditRecord GetEditRecordFromListRecord(ListRecord listRecord)
		{
			if (listRecord == null) return null;

			// CasZmeny is unboxed outside any try, so that column must be present and non-null.
			// Guid.Empty and false fill the third and fifth constructor arguments.
			EditRecord record = new SpravceZarizeni(listRecord.IdRecord, (DateTime)listRecord.GetColValue(PropertyAlias("CasZmeny")), Guid.Empty, (string)listRecord.GetColValue(PropertyAlias("Zmenil"))
				, false);

			record = GetEditRecordFromListRecordExtentd(listRecord, record);
			record.ImageIndex = listRecord.GetImageIndex();

			// Each column sits in its own try, so a KeyNotFoundException from one lookup only
			// skips that property and the rest are still copied.
			try
			{
				((BRILAVIO.BriroVio.Client.Access.SpravceZarizeni)record).Poznamka = (string)listRecord.GetColValue(PropertyAlias("Poznamka"));
			}
			catch (KeyNotFoundException)
			{ }

			try
			{
				((BRILAVIO.BriroVio.Client.Access.SpravceZarizeni)record).Nazev = (string)listRecord.GetColValue(PropertyAlias("Nazev"));
			}
			catch (KeyNotFoundException)
			{ }

			try
			{
				((BRILAVIO.BriroVio.Client.Access.SpravceZarizeni)record).IpAddress = (string)listRecord.GetColValue(PropertyAlias("IpAddress"));
			}
			catch (KeyNotFoundException)
			{ }

			// (int) and (bool) unbox the stored value, so a null or differently typed value throws
			// an exception the KeyNotFoundException handler does not catch.
			try
			{
				((BRILAVIO.BriroVio.Client.Access.SpravceZarizeni)record).RemoteAdminPort = (int)listRecord.GetColValue(PropertyAlias("RemoteAdminPort"));
			}
			catch (KeyNotFoundException)
			{ }

			try
			{
				((BRILAVIO.BriroVio.Client.Access.SpravceZarizeni)record).RemoteAdminNet = (bool)listRecord.GetColValue(PropertyAlias("RemoteAdminNet"));
			}
			catch (KeyNotFoundException)
			{ }
			
			return record;
		}
		public override string GetRecordDescriptionFromListRecord(ListRecord listRecord)
		{
			// Nazev is read without a try, so the row must have that column. A null value formats
			// to an empty string.
			string description = string.Format("{0}", (string)listRecord.GetColValue(PropertyAlias("Nazev")));
			return SpecialDescription(listRecord, description);
		}

		public override EditRecord GetNewRecord()
		{
			BRILAVIO.BriroVio.Client.Access.SpravceZarizeni record = new BRILAVIO.BriroVio.Client.Access.SpravceZarizeni(Guid.NewGuid());
			record = (BRILAVIO.BriroVio.Client.Access.SpravceZarizeni)GetNewRecordSpecial(record);
			// Cleared after GetNewRecordSpecial, so the new record starts in its unchanged state.
			record.SetChangedFalse();
			return record;
		}
	}
}
