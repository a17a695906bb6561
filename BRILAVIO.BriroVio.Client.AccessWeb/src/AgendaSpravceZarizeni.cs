/*
 * Adapts the generic Agenda base to SpravceZarizeni records, which carry a name, a note, an IP
 * address, a remote admin port and a remote admin flag. Record operations are sent to fresh
 * SpravceZarizeniService instances, and batch loading goes through SpravceZarizeniClient.
 * CreateControl builds an editor for each of those five columns and then hands it to
 * UpdateControlSpecial, which adds an IP pattern check and a port range. Editors for IpAddress and
 * RemoteAdminPort therefore depend on CreateControl having built them first.
 * GetEditRecordFromListRecord fills a record from list-row columns and ignores optional columns
 * that are absent.
 */
using System;
using System.Collections.Generic;
using System.Text;
using BRILAVIO.BriroVio.Client.Global;
using BRILAVIO.BriroVio.Client.GlobalWeb;
using BRILAVIO.WebControls.DevExpr;
using BRILAVIO.WebControls.DevExpr.ASPxEditors;
using BRILAVIO.BriroVio.Client.BaseObjects;
using BRILAVIO.BriroVio.Client.Access;
using BRILAVIO.BriroVio.Server.AccessService;
using System.Reflection;

namespace BRILAVIO.BriroVio.Client.AccessWeb
{
	[Serializable]
	public class AgendaSpravceZarizeni : Agenda
	{
		/// <summary>
		/// Casts the incoming control without a null check, so for IpAddress it must be an
		/// ASPxTextBox and for RemoteAdminPort an ASPxSpinEdit, as CreateControl builds them.
		/// </summary>
		protected override IEditAble UpdateControlSpecial(IEditAble resultControl, string aliasColumn, bool isNewRecord, bool IsPostCallBack)
		{
			switch (aliasColumn)
			{
				case "IpAddress":
					//nastaveni regulerniho vyrazu kvalita IP adresy
					((ASPxTextBox)resultControl.UserControl).ValidationSettings.RegularExpression.ValidationExpression = @"(25[0-5]|2[0-4][0-9]|[01]?[0-9][0-9]?)\.(25[0-5]|2[0-4][0-9]|[01]?[0-9][0-9]?)\.(25[0-5]|2[0-4][0-9]|[01]?[0-9][0-9]?)\.(25[0-5]|2[0-4][0-9]|[01]?[0-9][0-9]?)";
					break;
				// Limits the spin editor to the valid TCP/UDP port range, 1 to 65535; the editor
				// itself is created in CreateControl.
				case "RemoteAdminPort":
					((ASPxSpinEdit)resultControl.UserControl).MaxValue = 65535;
					((ASPxSpinEdit)resultControl.UserControl).MinValue = 1;
					break;
				default:
					break;
			}
			// Any column not listed above passes through unchanged.
			return resultControl;
		}

		/// <summary>
		/// Passes the agenda code, the number 65 and a tree-list layout to the base, then runs
		/// ConstructorExtend.
		/// </summary>
		public AgendaSpravceZarizeni()
			: base(KodAgenda.SpravceZarizeni, 65, ListControlType.TreeList)
		{
			ConstructorExtend();
		}
		/// <summary>
		/// Throws InvalidCastException for a record that is not a SpravceZarizeni; a property name
		/// that does not match a public property, case-sensitively, returns null with hasProperty
		/// set to false.
		/// </summary>
		protected override object GetPropertyValue(EditRecord editRecord, string propertyName, out bool hasProperty)
		{
			SpravceZarizeni spec = (SpravceZarizeni)editRecord;

			PropertyInfo property = typeof(SpravceZarizeni).GetProperty(propertyName);
			hasProperty = property != null;
			if (!hasProperty)
				return null;
			return property.GetValue(spec, null);
		}
		// pokud nemam metodu vraci se ta z base tridy - udelana uzivatelem
		protected override IEditAble CreateControl(string aliasColumn, bool IsNewRecord, bool IsPostCallBack)
		{
			IEditAble resultControl = null;
			switch (aliasColumn)
			{
				case "Poznamka":
					resultControl = new ASPxMemoEdit();
					((ASPxMemoEdit)resultControl.UserControl).ID = aliasColumn;
					((ASPxMemoEdit)resultControl.UserControl).Rows = 5;
					((ASPxMemoEdit)resultControl.UserControl).ClientSideEvents.Init = "function(s, e) { return setMaxLength(s.GetInputElement(), 4000); }";
					break;
				case "Nazev":
					resultControl = new ASPxTextBox();
					((ASPxTextBox)resultControl.UserControl).ID = aliasColumn;
					((ASPxTextBox)resultControl.UserControl).MaxLength = 100;
					break;
				case "IpAddress":
					resultControl = new ASPxTextBox();
					((ASPxTextBox)resultControl.UserControl).ID = aliasColumn;
					((ASPxTextBox)resultControl.UserControl).MaxLength = 255;
					break;
				case "RemoteAdminPort":
					resultControl = new ASPxSpinEdit();
					((ASPxSpinEdit)resultControl.UserControl).ID = aliasColumn;
					((ASPxSpinEdit)resultControl.UserControl).NumberType = DevExpress.Web.ASPxEditors.SpinEditNumberType.Float;
					((ASPxSpinEdit)resultControl.UserControl).TypeOfValues = typeof(int);
					break;
				case "RemoteAdminNet":
					resultControl = new ASPxCheckBox();
					((ASPxCheckBox)resultControl.UserControl).ID = aliasColumn;
					((ASPxCheckBox)resultControl.UserControl).Text = "";
					break;

			}
			// Columns without a case above arrive as null and are returned as null.
			return UpdateControlSpecial(resultControl, aliasColumn, IsNewRecord, IsPostCallBack);
		}

		protected override string GetHistoryCaption()
		{
			return WebResourceManager.GetString("Agenda_HistoryCaption_SpravceZarizeni");
		}
		protected override string GetPresentCaption()
		{
			return WebResourceManager.GetString("Agenda_PresentCaption_SpravceZarizeni");
		}
		protected override string GetPresentCaptionRecord()
		{
			return WebResourceManager.GetString("Agenda_PresentCaptionRecord_SpravceZarizeni");
		}
		protected override void DeleteById(Guid id, Guid idUzivatel)
		{
			new SpravceZarizeniService().DeleteById(id, idUzivatel);
		}
		protected override void RestoreRecord(Guid idRecord, Guid idUser, out ExecRestoreRecordResult restoreResult, out List<string> subItems)
		{
			new SpravceZarizeniService().RestoreRecord(idRecord, idUser, out restoreResult, out subItems);
		}
		protected override void ExecRecord(ExecRecordRequest request, out ExecRecordResponse response)
		{
			new SpravceZarizeniService().ExecRecord(request, out response);
		}
		public override EditRecord GetEditRecord(Guid id, Guid idUzivatel, bool history)
		{
			EditRecord editRecord = new SpravceZarizeniService().GetEditRecord(id, idUzivatel, history);
			return GetEditRecordSpecial(editRecord); // jestlize mam metodu pro tuto agendu
		}
		/// <summary>
		/// Batch loading goes through SpravceZarizeniClient rather than the service used by the
		/// other operations.
		/// </summary>
		protected override List<EditRecord> GetEditRecords(List<Guid> idRecords)
		{
			return new SpravceZarizeniClient().GetEditRecords(idRecords);
		}

		public override EditRecord GetEditRecordFromListRecord(ListRecord listRecord)
		{
			if (listRecord == null) return null;
			// The change time and the changer are read without a catch, so a failure on them
			// aborts the whole conversion.
			EditRecord result = new SpravceZarizeni(listRecord.IdRecord, (DateTime)listRecord.GetColValue(PropertyAlias("CasZmeny")), Guid.Empty, (string)listRecord.GetColValue(PropertyAlias("Zmenil")), false);
			result = GetEditRecordFromListRecordExtentd(listRecord, result);
			// ImageIndex is copied from the row after the extension step, so that step cannot set
			// it.
			result.ImageIndex = listRecord.GetImageIndex();
			// Each optional column is wrapped on its own, so one missing column does not stop the
			// others from being copied.
			try { ((EditRecord)(SpravceZarizeni)result).Poznamka = (string)listRecord.GetColValue(PropertyAlias("Poznamka")); } catch (KeyNotFoundException) { }
			try { ((SpravceZarizeni)result).Nazev = (string)listRecord.GetColValue(PropertyAlias("Nazev")); } catch (KeyNotFoundException) { }
			try { ((SpravceZarizeni)result).IpAddress = (string)listRecord.GetColValue(PropertyAlias("IpAddress")); } catch (KeyNotFoundException) { }
			// The value is unboxed straight to int and bool, so it must already be of exactly that
			// type; only KeyNotFoundException is caught.
			try { ((SpravceZarizeni)result).RemoteAdminPort = (int)listRecord.GetColValue(PropertyAlias("RemoteAdminPort")); } catch (KeyNotFoundException) { }
			try { ((SpravceZarizeni)result).RemoteAdminNet = (bool)listRecord.GetColValue(PropertyAlias("RemoteAdminNet")); } catch (KeyNotFoundException) { }
			return result;
		}


		// parametry jsou pro sestaveni popisu zaznamu te 
		// agendy pro jeji hlavni listing
		// standardni postup
		public override string GetRecordDescriptionFromListRecord(ListRecord listRecord)
		{
			// A null Nazev comes out as an empty string, which SpecialDescription may still alter.
			string description = String.Format("{0}",
				(string)listRecord.GetColValue(PropertyAlias("Nazev")));
			return SpecialDescription(listRecord, description);
		}

		// metoda je udelana v Agenda.cs predkovi
		public override EditRecord GetNewRecord()
		{
			// Each call uses a new Guid, and after GetNewRecordSpecial has run, the changed state
			// is reset before the record is returned.
			SpravceZarizeni result = new SpravceZarizeni(Guid.NewGuid());
			result = (SpravceZarizeni)GetNewRecordSpecial(result);
			result.SetChangedFalse();
			return result;
		}
	}
}
