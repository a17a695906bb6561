/*
 * Defines the communication line agenda. Records are shown in a tree list, and one editor is built
 * per column alias. Reads, deletes, restores and executes each go to a new KomunikacniLinkaService
 * created for that call, while bulk reads go through KomunikacniLinkaClient. Editors read their
 * values through GetPropertyValue, which looks up KomunikacniLinka properties by reflection. List
 * rows become edit records through GetEditRecordFromListRecord, which tolerates missing optional
 * columns. New records get a fresh Guid and start unchanged.
 */
using System;
using System.Collections.Generic;
using System.Reflection;
using System.Web.UI;
using DevExpress.Web.ASPxEditors;
using BRILAVIO.BriroVio.Client.Global;
using BRILAVIO.BriroVio.Client.GlobalWeb;
using BRILAVIO.WebControls.DevExpr;
using BRILAVIO.BriroVio.Client.BaseObjects;
using BRILAVIO.BriroVio.Client.Access;
using BRILAVIO.BriroVio.Server.AccessService;
using ASPxTextBox = BRILAVIO.WebControls.DevExpr.ASPxEditors.ASPxTextBox;
using ASPxMemoEdit = BRILAVIO.WebControls.DevExpr.ASPxEditors.ASPxMemoEdit;
using ASPxSpinEdit = BRILAVIO.WebControls.DevExpr.ASPxEditors.ASPxSpinEdit;
using ASPxCheckBox = BRILAVIO.WebControls.DevExpr.ASPxEditors.ASPxCheckBox;
using ASPxComboBox = BRILAVIO.WebControls.DevExpr.ASPxEditors.ASPxComboBox;

namespace BRILAVIO.BriroVio.Client.AccessWeb
{
	/// <summary>
	/// Agenda komunikačních linek (správce zařízení → linka → adresové body); záznam se edituje formulářem
	/// EdtSpecKomunikacniLinka, který podle typu linky zapíná řádky portu COM a síťové adresy.
	/// </summary>
	[Serializable]
	public class AgendaKomunikacniLinka : Agenda
	{
		/// <summary>
		/// ConstructorExtend runs after the base constructor has stored the agenda code and list
		/// type.
		/// </summary>
		public AgendaKomunikacniLinka()
			: base(KodAgenda.KomunikacniLinka, 66, ListControlType.TreeList)
		{
			ConstructorExtend();
		}

		/// <summary>
		/// Looks the name up exactly, case included, on KomunikacniLinka. An unknown name sets
		/// hasProperty to false and returns null. A known name casts the record, so a different
		/// EditRecord type throws InvalidCastException.
		/// </summary>
		protected override object GetPropertyValue(EditRecord editRecord, string propertyName, out bool hasProperty)
		{
			PropertyInfo property = typeof(KomunikacniLinka).GetProperty(propertyName);
			hasProperty = property != null;
			if (!hasProperty)
				return null;
			return property.GetValue((KomunikacniLinka)editRecord, null);
		}

		protected override IEditAble CreateControl(string aliasColumn, bool IsNewRecord, bool IsPostCallBack)
		{
			IEditAble resultControl = null;
			// An alias with no case leaves resultControl null, and that null is still handed to
			// UpdateControlSpecial.
			switch (aliasColumn)
			{
				case "Poznamka":
					resultControl = new ASPxMemoEdit() { ID = aliasColumn, Rows = 5 };
					break;
				// Typ and Speed share one combo branch. CreateListCollection supplies both the
				// items and, through its out parameter, the enum type used as ValueType.
				case "Typ":
				case "Speed":
					Type valueType;
					ASPxComboBox cmb = new ASPxComboBox() { ID = aliasColumn };
					cmb.Items.AddRange(CreateListCollection(aliasColumn, out valueType));
					// EdtSpecKomunikacniLinka casts the EditValue of the type to KomunikacniLinkaTyp
					cmb.ValueType = valueType;
					resultControl = cmb;
					break;
				case "IpAddress":
				case "IpAddressRouter":
					// Both address fields accept up to 255 characters.
					resultControl = new ASPxTextBox() { ID = aliasColumn, MaxLength = 255 };
					break;
				case "Com":
				case "Port":
				case "PortRouter":
					// The COM number and both ports share one integer spin editor bounded from 0
					// to 65535.
					ASPxSpinEdit spin = new ASPxSpinEdit() { ID = aliasColumn, NumberType = SpinEditNumberType.Integer, MinValue = 0, MaxValue = 65535 };
					resultControl = spin;
					break;
				case "CBC":
				case "PartialUpdating":
					// Text is set to empty, so the check box shows no label of its own.
					resultControl = new ASPxCheckBox() { ID = aliasColumn, Text = "" };
					break;
			}
			return UpdateControlSpecial(resultControl, aliasColumn, IsNewRecord, IsPostCallBack);
		}

		public override ListEditItem[] CreateListCollection(string aliasColumn, out Type valueType)
		{
			valueType = null;
			List<ListEditItem> items = new List<ListEditItem>();
			switch (aliasColumn)
			{
				case "Typ":
					valueType = typeof(KomunikacniLinkaTyp);
					// Each member gets the resource Access_KomunikacniLinkaTyp_ plus its name as
					// caption. When that resource returns null, the member name itself is shown.
					foreach (KomunikacniLinkaTyp typ in Enum.GetValues(typeof(KomunikacniLinkaTyp)))
						items.Add(new ListEditItem(WebResourceManager.GetString("Access_KomunikacniLinkaTyp_" + typ) ?? typ.ToString(), typ));
					break;
				case "Speed":
					valueType = typeof(KomunikacniLinkaSpeed);
					foreach (KomunikacniLinkaSpeed speed in Enum.GetValues(typeof(KomunikacniLinkaSpeed)))
						items.Add(new ListEditItem(speed.ToString().Replace("S_", ""), speed));
					break;
				default:
					// Any other alias returns null, not an empty array, and valueType stays null.
					return null;
			}
			return items.ToArray();
		}

		public override EditBaseControl GetEditControl(Page page)
		{
			// Loads the edit form from the path that EdtSpecKomunikacniLinka publishes and casts
			// it to EditBaseControl.
			return (EditBaseControl)page.LoadControl(Controls.EdtSpecKomunikacniLinka.PathOfASCX);
		}

		protected override string GetHistoryCaption()
		{
			return WebResourceManager.GetString("Agenda_HistoryCaption_KomunikacniLinka");
		}
		protected override string GetPresentCaption()
		{
			return WebResourceManager.GetString("Agenda_PresentCaption_KomunikacniLinka");
		}
		protected override string GetPresentCaptionRecord()
		{
			return WebResourceManager.GetString("Agenda_PresentCaptionRecord_KomunikacniLinka");
		}
		protected override void DeleteById(Guid id, Guid idUzivatel)
		{
			new KomunikacniLinkaService().DeleteById(id, idUzivatel);
		}
		protected override void RestoreRecord(Guid idRecord, Guid idUser, out ExecRestoreRecordResult restoreResult, out List<string> subItems)
		{
			new KomunikacniLinkaService().RestoreRecord(idRecord, idUser, out restoreResult, out subItems);
		}
		protected override void ExecRecord(ExecRecordRequest request, out ExecRecordResponse response)
		{
			new KomunikacniLinkaService().ExecRecord(request, out response);
		}
		public override EditRecord GetEditRecord(Guid id, Guid idUzivatel, bool history)
		{
			// The record from the service passes through GetEditRecordSpecial before it is
			// returned.
			return GetEditRecordSpecial(new KomunikacniLinkaService().GetEditRecord(id, idUzivatel, history));
		}
		protected override List<EditRecord> GetEditRecords(List<Guid> idRecords)
		{
			return new KomunikacniLinkaClient().GetEditRecords(idRecords);
		}

		public override EditRecord GetEditRecordFromListRecord(ListRecord listRecord)
		{
			if (listRecord == null) return null;
			// The change time and author are read with no catch, so an exception from either read
			// reaches the caller. CasZmeny is unboxed straight to DateTime, and the user id is
			// left as Guid.Empty.
			EditRecord result = new KomunikacniLinka(listRecord.IdRecord, (DateTime)listRecord.GetColValue(PropertyAlias("CasZmeny")), Guid.Empty, (string)listRecord.GetColValue(PropertyAlias("Zmenil")), false);
			result = GetEditRecordFromListRecordExtentd(listRecord, result);
			result.ImageIndex = listRecord.GetImageIndex();
			// Each optional column is read in its own try. A KeyNotFoundException skips only that
			// property, while any other exception, such as a failed cast, still propagates.
			try { ((KomunikacniLinka)result).Poznamka = (string)listRecord.GetColValue(PropertyAlias("Poznamka")); } catch (KeyNotFoundException) { }
			// Typ goes through Convert.ToInt32 before the enum cast, so the column may hold any
			// numeric type that Convert accepts.
			try { ((KomunikacniLinka)result).Typ = (KomunikacniLinkaTyp)Convert.ToInt32(listRecord.GetColValue(PropertyAlias("Typ"))); } catch (KeyNotFoundException) { }
			try { ((KomunikacniLinka)result).IpAddress = (string)listRecord.GetColValue(PropertyAlias("IpAddress")); } catch (KeyNotFoundException) { }
			// Port and Com are unboxed directly to int?, so the column value must be a boxed int
			// or null.
			try { ((KomunikacniLinka)result).Port = (int?)listRecord.GetColValue(PropertyAlias("Port")); } catch (KeyNotFoundException) { }
			try { ((KomunikacniLinka)result).Com = (int?)listRecord.GetColValue(PropertyAlias("Com")); } catch (KeyNotFoundException) { }
			return result;
		}

		public override string GetRecordDescriptionFromListRecord(ListRecord listRecord)
		{
			// Builds a whole edit record from the row only to take its description.
			return SpecialDescription(listRecord, GetEditRecordFromListRecord(listRecord).GetDescription());
		}

		public override EditRecord GetNewRecord()
		{
			KomunikacniLinka result = (KomunikacniLinka)GetNewRecordSpecial(new KomunikacniLinka(Guid.NewGuid()));
			// Runs after GetNewRecordSpecial, so any defaults it applied do not mark the new
			// record as changed.
			result.SetChangedFalse();
			return result;
		}
	}
}
