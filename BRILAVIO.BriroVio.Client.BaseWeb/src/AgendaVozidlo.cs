/*
 * Web agenda for Vozidlo records. It follows the same pattern as the other agendas: reflection
 * reads properties by name, a column switch builds editors, resource captions supply titles, and
 * VozidloService or VozidloClient carry out data calls. On top of that, the PIN editor is masked
 * and validated in UpdateControlSpecial, and OrganizacniStruktura is edited with a TransferEdit
 * limited to that one agenda. New records default their organisational structure to the root
 * returned by the registered OrganizacniStruktura agenda. Editing uses a user control loaded by
 * path in GetEditControl.
 */
using System;
using System.Collections.Generic;

using System.Web;
using System.Reflection;

using DevExpress.Web.ASPxMenu;
using DevExpress.Web.ASPxEditors;

using BRILAVIO.BriroVio.Client.GlobalWeb;
using BRILAVIO.BriroVio.Client.BaseWeb.Controls;
using BRILAVIO.BriroVio.Client.BaseObjects;
using BRILAVIO.BriroVio.Client.Global;

using BRILAVIO.BriroVio.Client.Base;
using BRILAVIO.WebControls.DevExpr;

using EP = BRILAVIO.BriroVio.Client.BaseWeb;
using BRILAVIO.BriroVio.Client.GlobalWeb.Controls;
using ASPxTextBox = BRILAVIO.WebControls.DevExpr.ASPxEditors.ASPxTextBox;
using ASPxMemoEdit = BRILAVIO.WebControls.DevExpr.ASPxEditors.ASPxMemoEdit;

namespace BRILAVIO.BriroVio.Client.BaseWeb
{
    [Serializable]
    public class AgendaVozidlo: Agenda
	{
		public AgendaVozidlo()
			: base(KodAgenda.Vozidlo, 60, ListControlType.GridViewBase)
		{
			ConstructorExtend();
		}			

		#region PROPERTIES

		/// <summary>
		/// Reads a Vozidlo property by name through reflection. An unknown name gives hasProperty
		/// false and a null value; a record of another type makes the cast throw.
		/// </summary>
		protected override object GetPropertyValue(EditRecord editRecord, string propertyName, out bool hasProperty)
		{
			Vozidlo record = (Vozidlo)editRecord;
			PropertyInfo propertyInfo = typeof(Vozidlo).GetProperty(propertyName);

			hasProperty = (propertyInfo != null);
			if (!hasProperty)
				return null;

			return propertyInfo.GetValue(record, null);
		}
                		
		#endregion
		#region CONTROLS

		/// <summary>
		/// Text limits are 30 characters for SPZ, 100 for TovarniZnacka and 4 for PIN. The PIN box
		/// is then further configured in UpdateControlSpecial.
		/// </summary>
		protected override IEditAble CreateControl(string aliasColumn, bool IsNewRecord, bool IsPostCallBack)
		{
			IEditAble result = null;
			switch (aliasColumn)
			{
				case nameof(Vozidlo.SPZ):
						result = new ASPxTextBox();
                        ((ASPxTextBox)result.UserControl).ID = aliasColumn;

                        ((ASPxTextBox)result.UserControl).MaxLength = 30;
                        break;
				case nameof(Vozidlo.Poznamka):
						result = new ASPxMemoEdit();
						((ASPxMemoEdit)result.UserControl).ID = aliasColumn;
						((ASPxMemo)result.UserControl).Rows = 5;
						((ASPxMemo)result.UserControl).ClientSideEvents.Init = "function(s, e) { return setMaxLength(s.GetInputElement(), 4000); }";
						break;
				case nameof(Vozidlo.TovarniZnacka):
						result = new ASPxTextBox();
                        ((ASPxTextBox)result.UserControl).ID = aliasColumn;

                        ((ASPxTextBox)result.UserControl).MaxLength = 100;
                        break;
				case nameof(Vozidlo.PIN):
						result = new ASPxTextBox();
                        ((ASPxTextBox)result.UserControl).ID = aliasColumn;

                        ((ASPxTextBox)result.UserControl).MaxLength = 4;
						break;
				case nameof(Vozidlo.OrganizacniStruktura):
						// The transfer editor shares its ID and IdTransfer with the column alias,
						// and it offers items only from the OrganizacniStruktura agenda.
						result = new TransferEdit();
						((TransferEdit)result.UserControl).ID = aliasColumn;
						((TransferEdit)result.UserControl).IdTransfer = aliasColumn;
						((TransferEdit)result.UserControl).KodAgenda = new List<KodAgenda>() { KodAgenda.OrganizacniStruktura};
						break;
			}
						
			return UpdateControlSpecial(result, aliasColumn, IsNewRecord, IsPostCallBack);
		}

		#endregion		
				
		#region HEATHER_CAPTION
		
		protected override string GetHistoryCaption()
		{
			return WebResourceManager.GetString("Agenda_HistoryCaption_Vozidlo");
		}

		protected override string GetPresentCaption()
		{
			return WebResourceManager.GetString("Agenda_PresentCaption_Vozidlo");
		}

		protected override string GetPresentCaptionRecord()
		{
			return WebResourceManager.GetString("Agenda_PresentCaptionRecord_Vozidlo");
		}

		#endregion

		#region DATA

		protected override void DeleteById(Guid id, Guid idUzivatel)
		{
			new BRILAVIO.BriroVio.Server.BaseService.VozidloService().DeleteById(id, idUzivatel);
		}

        protected override void RestoreRecord(Guid idRecord, Guid idUser, out ExecRestoreRecordResult restoreResult, out List<string> subItems)
        {
            new BRILAVIO.BriroVio.Server.BaseService.VozidloService().RestoreRecord(idRecord, idUser, out restoreResult, out subItems);
        }

		protected override void ExecRecord(ExecRecordRequest request, out ExecRecordResponse response)
		{
			new BRILAVIO.BriroVio.Server.BaseService.VozidloService().ExecRecord(request, out response);
		}
				
		public override EditRecord GetEditRecord(Guid id, Guid idUzivatel, bool history)
		{
			EditRecord result = new BRILAVIO.BriroVio.Server.BaseService.VozidloService().GetEditRecord(id, idUzivatel, history);
            return GetEditRecordSpecial(result);
        }

        protected override List<EditRecord> GetEditRecords(List<Guid> idRecords)
		{
            return new VozidloClient().GetEditRecords(idRecords);
        }

		/// <summary>
		/// SPZ, Poznamka, TovarniZnacka and PIN are copied from the row only when the row has those
		/// columns. OrganizacniStruktura is never taken from the row, so the record built here
		/// leaves it at its default.
		/// </summary>
		public override EditRecord GetEditRecordFromListRecord(ListRecord listRecord)
		{
			if (listRecord == null)
				return null;

			EditRecord result = new Vozidlo(listRecord.IdRecord, 
										(DateTime)listRecord.GetColValue(PropertyAlias(nameof(EditRecord.CasZmeny))), 
											Guid.Empty,
                                        (string)listRecord.GetColValue(PropertyAlias(nameof(EditRecord.Zmenil))), false);
			result = GetEditRecordFromListRecordExtentd(listRecord, result);
            result.ImageIndex = listRecord.GetImageIndex();
            try { 	((Vozidlo)result).SPZ = (string)listRecord.GetColValue(PropertyAlias(nameof(Vozidlo.SPZ))); }
			catch (KeyNotFoundException) {}
			try { 	((Vozidlo)result).Poznamka = (string)listRecord.GetColValue(PropertyAlias(nameof(Vozidlo.Poznamka))); }
			catch (KeyNotFoundException) {}
			try { 	((Vozidlo)result).TovarniZnacka = (string)listRecord.GetColValue(PropertyAlias(nameof(Vozidlo.TovarniZnacka))); }
			catch (KeyNotFoundException) {}
			try { 	((Vozidlo)result).PIN = (string)listRecord.GetColValue(PropertyAlias(nameof(Vozidlo.PIN))); }
			catch (KeyNotFoundException) {}
			return result;
		}

		public override string GetRecordDescriptionFromListRecord(ListRecord listRecord)
		{
			string result = string.Format("{0}", (string)listRecord.GetColValue(PropertyAlias(nameof(Vozidlo.SPZ))));
			return SpecialDescription(listRecord, result);
		}
						
		public override EditRecord GetNewRecord()
		{
			Vozidlo result = new Vozidlo(Guid.NewGuid());
			result = (Vozidlo)GetNewRecordSpecial(result);
            result.SetChangedFalse();
            return result;
		}
				
		#endregion

		#region SPECIALS

		/// <summary>
		/// The PIN box shows a fixed literal instead of the stored value only when an existing
		/// record is first loaded (not new, not a postback). The regex accepts either 1 to 4 digits
		/// or that same literal, so an untouched box still validates. The literal is 4 characters
		/// long, which fits MaxLength 4. Every other column returns the control as it was given.
		/// </summary>
		protected override IEditAble UpdateControlSpecial(IEditAble resultControl, string aliasColumn, bool isNewRecord, bool isPostCallBack)
		{
			switch (aliasColumn)
			{
				case nameof(Vozidlo.PIN):
					if (!isNewRecord & !isPostCallBack)
                        (resultControl.UserControl as ASPxTextBox).ClientSideEvents.Init = "function(s,e){s.SetValue('X@X@')}";
                    ((ASPxTextBox)resultControl.UserControl).ValidationSettings.RegularExpression.ValidationExpression = "([0-9]{1,4})|(X@X@)";
                    ((ASPxTextBox)resultControl.UserControl).Password = true;
					break;
				case nameof(Vozidlo.Poznamka):
					((ASPxMemo)resultControl.UserControl).Rows = 5;
					break;
			}	
			return resultControl;
		}
		#region METHODS
		/// <summary>
		/// Runs from GetNewRecord before the changed flag is cleared. It takes the
		/// OrganizacniStruktura agenda from WebModuleRegister.ObjectRegister and uses its root as
		/// the default. The cast throws if the registered agenda is not an
		/// AgendaOrganizacniStruktura.
		/// </summary>
		protected override EditRecord GetNewRecordSpecial(EditRecord result)
		{
			((Vozidlo)result).OrganizacniStruktura = ((AgendaOrganizacniStruktura)WebModuleRegister.ObjectRegister.GetAgenda(KodAgenda.OrganizacniStruktura)).GetRoot();
			return result;
		}
		#endregion
		/// <summary>
		/// Returns false for null, empty or any length other than 4. A 4-character string passes if
		/// it is the literal or parses as an int. For example, "0123" parses to 123 and is
		/// accepted, "12" fails the length check, and because int.TryParse allows a leading sign,
		/// "-123" is accepted too.
		/// </summary>
		private bool CheckPIN(string pin)
		{
			if (string.IsNullOrEmpty(pin))
				return false;

			if (pin.Length != 4)
				return false;

			int p = 0;
			if (int.TryParse(pin, out p) || pin == "X@X@")
				return true;

			return false;
        }
        #endregion
        /// <summary>
        /// The control at the given path is loaded into the page and cast to EditBaseControl; the
        /// cast throws if the loaded control does not derive from it.
        /// </summary>
        public override EditBaseControl GetEditControl(System.Web.UI.Page page)
        {
            return (EditBaseControl)page.LoadControl(EdtSpecOsoba.PathOfASCX);
        }
    }
}
