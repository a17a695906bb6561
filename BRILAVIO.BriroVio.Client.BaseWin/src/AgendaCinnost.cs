/*
 * Connects the agCorpsCinnosti agenda to Cinnost records. It opens the list and edit forms, builds
 * the editor for each column alias and supplies localized captions. Load, delete, restore and exec
 * calls go to a new Base.CinnostClient on every call. A record comes either from the client, after
 * passing through GetEditRecordSpecial, or from a list row, where CasZmeny and Zmenil are required
 * and the other columns are copied only when the row has them. New records get a new Guid and pass
 * through GetNewRecordSpecial before their change state is reset, and ValidateRecord stops a
 * record whose DatumOd is later than its DatumDo.
 */
using System;
using System.Collections.Generic;
using System.Text;
using BRILAVIO.BriroVio.Client.GlobalWin;
using BRILAVIO.BriroVio.Client.Global;
using System.Reflection;
using BRILAVIO.BriroVio.Client.BaseObjects;
using System.Windows.Forms;
using BRILAVIO.BriroVio.Client.GlobalWin.Controls;
using BRILAVIO.Controls.DevExpr.Interface;
using BRILAVIO.Controls.DevExpr.XtraEditors;
using static BRILAVIO.BriroVio.Client.GlobalWin.ResourceManager;

namespace BRILAVIO.BriroVio.Client.BaseWin
{
	public class AgendaCinnost : Agenda
	{
		/// <summary>
		/// Hands the base class the agCorpsCinnosti code, the number 125 and a tree-list layout;
		/// ConstructorExtend runs only after that base setup has finished.
		/// </summary>
		public AgendaCinnost()
			: base(
				KodAgenda.agCorpsCinnosti, 125, ListControlType.TreeList)
		{
            ConstructorExtend();
		}

		#region Formuláře

        /// <summary>
        /// Each call builds a new list form bound to this agenda and passes the show state and the
        /// optional starting layout through unchanged.
        /// </summary>
        public override object ShowAgenda(ListFormShowState showState, Guid? startingLayoutId)
        {
            return new frmListCinnost(this, showState, startingLayoutId);
        }

        /// <summary>
        /// Returns a new edit form for the given agenda and last history record; this override does
        /// not read either argument itself.
        /// </summary>
        public override frmEdit GetFormEdit(Agenda agenda, EditRecord lastHistoryRecord)
        {
            return new frmEditCinnost(agenda, lastHistoryRecord);
        }

		#endregion

		#region Object Property (column) - public

        /// <summary>
        /// Reads a public property of Cinnost by name through reflection, and the name match is
        /// case-sensitive. hasProperty tells an unknown name (false, null returned) apart from a
        /// property whose value is null (true, null returned). A record that is not a Cinnost makes
        /// the cast throw InvalidCastException.
        /// </summary>
        protected override object GetPropertyValue(EditRecord editRecord, string propertyName, out bool hasProperty)
        {
            Base.Cinnost cinnost = (Base.Cinnost)editRecord;

            PropertyInfo propertyInfo = typeof(Base.Cinnost).GetProperty(propertyName);
            hasProperty = propertyInfo != null;
            if (!hasProperty)
                return null;

            return propertyInfo.GetValue(cinnost, null);
        }

		#endregion

		#region Control výpisu/filter

		/// <summary>
		/// Builds the list/filter editor for one column alias and names the control after that
		/// alias. An alias not handled here leaves result null, and that null is what comes back,
		/// because UpdateControlSpecial only touches Typ.
		/// </summary>
		protected override IEditAble CreateControl(string aliasColumn)
		{
			IEditAble result = null;
			switch (aliasColumn)
			{
				// Cislo and Popis are single-line text boxes whose typed input is capped at 18 and
				// 1000 characters.
				case "Cislo":
					result = new TextEdit();
                    result.UserControl.Name = aliasColumn;
					((TextEdit)result.UserControl).Properties.MaxLength = 18;
					break;
				case "Popis":
					result = new TextEdit();
                    result.UserControl.Name = aliasColumn;
					((TextEdit)result.UserControl).Properties.MaxLength = 1000;
					break;
				// Both dates use a date picker with AllowNullInput on, so a date can be left
				// empty; this matches the DateTime? values read in GetEditRecordFromListRecord.
				case "DatumOd":
					result = new DateEdit();
                    result.UserControl.Name = aliasColumn;
					((DevExpress.XtraEditors.DateEdit)result.UserControl).Properties.AllowNullInput = DevExpress.Utils.DefaultBoolean.True;
					break;
				case "DatumDo":
					result = new DateEdit();
                    result.UserControl.Name = aliasColumn;
					((DevExpress.XtraEditors.DateEdit)result.UserControl).Properties.AllowNullInput = DevExpress.Utils.DefaultBoolean.True;
					break;
				// Typ is a transfer editor that offers only agCinnostTyp records. The same
				// UserControl is also cast to ComboBoxEdit so that its buttons and read-only state
				// follow the editable setting, and its agenda button is not forced to stay
				// visible.
				case "Typ":
					result = new TransferEdit();
                    result.UserControl.Name = aliasColumn;
                    ((TransferEdit)result.UserControl).ListKodAgenda = new List<KodAgenda>() { KodAgenda.agCinnostTyp };
					((ComboBoxEdit)result.UserControl).AcceptEditAbleSettingForButtonsEnabled = true;
					((ComboBoxEdit)result.UserControl).AcceptEditAbleSettingForReadOnly = true;
					((TransferEdit)result.UserControl).ButtonAgendaVisibleAlways = false;
					((TransferEdit)result.UserControl).DrawItemImage = false;
					((TransferEdit)result.UserControl).EnableDeleteSystem = true;
					break;
				// Poznamka is a multi-line box capped at 4000 characters.
				case "Poznamka":
					result = new MemoEdit();
                    result.UserControl.Name = aliasColumn;
                    ((MemoEdit)result.UserControl).Properties.MaxLength = 4000;
					break;
			}

            return UpdateControlSpecial(result, aliasColumn);
		}

        /// <summary>
        /// Any control passed in for Typ has its list restricted to agCinnostTyp again, not only
        /// the one CreateControl built. A null control for Typ throws here, while every other alias
        /// passes through untouched.
        /// </summary>
        protected override IEditAble UpdateControlSpecial(IEditAble resultControl, string aliasColumn)
        {
            switch (aliasColumn)
            {
                case "Typ":
                    ((TransferEdit)resultControl.UserControl).ListKodAgenda = new List<KodAgenda>() { KodAgenda.agCinnostTyp };
                    break;
            }

            return resultControl;
        }

		#endregion

		#region Titulek pro Historii

		/// <summary>
		/// The three caption overrides only look up resource strings whose keys end in _Cinnost, so
		/// renaming a key means changing the resources too.
		/// </summary>
		protected override string GetHistoryCaption()
		{
			return ObjectRM.GetString("Agenda_HistoryCaption_Cinnost");
		}

		#endregion

		#region Titulek pro Přítomnost

		protected override string GetPresentCaption()
		{
			return ObjectRM.GetString("Agenda_PresentCaption_Cinnost");
		}

		#endregion

		#region Titulek pro Přítomnost pro aktivní záznam

		protected override string GetPresentCaptionRecord()
		{
			return ObjectRM.GetString("Agenda_PresentCaptionRecord_Cinnost");
		}

		#endregion

		#region DeleteById

		/// <summary>
		/// A new client is created for each call, so nothing is kept between deletes; the user id
		/// travels with the record id.
		/// </summary>
		protected override void DeleteById(Guid id, Guid idUzivatel)
		{
            new Base.CinnostClient().DeleteById(id, idUzivatel);
		}

		#endregion

		#region RestoreRecord

        protected override void RestoreRecord(Guid idRecord, Guid idUser, out ExecRestoreRecordResult restoreResult, out List<string> subItems)
		{
            // Both out values are set to defaults first and are then overwritten by whatever the
            // client returns.
            restoreResult = default(ExecRestoreRecordResult);
            subItems = null;
            new Base.CinnostClient().RestoreRecord(idRecord, idUser, out restoreResult, out subItems);
		}

		#endregion

		#region ExecRecord

        /// <summary>
        /// Forwards the request unchanged; response is whatever the client fills in.
        /// </summary>
        protected override void ExecRecord(ExecRecordRequest request, out ExecRecordResponse response)
		{
			new Base.CinnostClient().ExecRecord(request, out response);
		}

		#endregion

		#region Load a save

		/// <summary>
		/// Loads one record, current or historical according to history, and returns it only after
		/// GetEditRecordSpecial has processed it.
		/// </summary>
		public override EditRecord GetEditRecord(Guid id, Guid idUzivatel, bool history)
		{
        	EditRecord result = new BRILAVIO.BriroVio.Client.Base.CinnostClient().GetEditRecord(id, idUzivatel, history);
            return GetEditRecordSpecial(result);
		}

        /// <summary>
        /// Batch load by ids. The list comes straight from the client without GetEditRecordSpecial,
        /// unlike the single-record load.
        /// </summary>
        protected override List<EditRecord> GetEditRecords(List<Guid> idRecords)
		{
			return new BRILAVIO.BriroVio.Client.Base.CinnostClient().GetEditRecords(idRecords);
		}

		public override EditRecord GetEditRecordFromListRecord(ListRecord listRecord)
		{
			// A null row gives a null record rather than an exception.
			if (listRecord == null)
				return null;

			// CasZmeny and Zmenil are outside any try block. A row without them, or with a null
			// CasZmeny that cannot be unboxed to DateTime, makes the whole conversion throw.
			EditRecord result = new BRILAVIO.BriroVio.Client.Base.Cinnost(listRecord.IdRecord, (DateTime)listRecord.GetColValue(PropertyAlias("CasZmeny"))
				, Guid.Empty, (string)listRecord.GetColValue(PropertyAlias("Zmenil")), false);

            // The extension hook may hand back a different instance, so the result is reassigned
            // before the column values are copied onto it.
            result = GetEditRecordFromListRecordExtentd(listRecord, result);

            result.ImageIndex = listRecord.GetImageIndex();

            // Each optional column is copied in its own try. A KeyNotFoundException for one alias
            // leaves only that property at its default and the rest are still filled; any other
            // exception, such as a failed cast, is not caught.
            try { ((Base.Cinnost)result).Cislo = (string)listRecord.GetColValue(PropertyAlias("Cislo")); }
            catch (KeyNotFoundException) { }
            try { ((Base.Cinnost)result).Popis = (string)listRecord.GetColValue(PropertyAlias("Popis")); }
            catch (KeyNotFoundException) { }
            // The DateTime? casts let an empty date cell come through as null instead of failing
            // the unbox.
            try { ((Base.Cinnost)result).DatumOd = (DateTime?)listRecord.GetColValue(PropertyAlias("DatumOd")); }
            catch (KeyNotFoundException) { }
            try { ((Base.Cinnost)result).DatumDo = (DateTime?)listRecord.GetColValue(PropertyAlias("DatumDo")); }
            catch (KeyNotFoundException) { }
            try { ((Base.Cinnost)result).Poznamka = (string)listRecord.GetColValue(PropertyAlias("Poznamka")); }
            catch (KeyNotFoundException) { }

			return result;

		}

        /// <summary>
        /// Describes the row by its Cislo alone; a null Cislo formats as an empty string before
        /// SpecialDescription receives the text.
        /// </summary>
        public override string GetRecordDescriptionFromListRecord(ListRecord listRecord)
        {
            string result = String.Format("{0}"
                , (string)listRecord.GetColValue(PropertyAlias("Cislo"))
                );

            return SpecialDescription(listRecord, result);
        }

        public override EditRecord GetNewRecord()
        {
            // The fresh Guid is assigned before any hook sees the record.
            Base.Cinnost result = new BRILAVIO.BriroVio.Client.Base.Cinnost(Guid.NewGuid());

            result = (Base.Cinnost)GetNewRecordSpecial(result);

            // Called after GetNewRecordSpecial, so the reset also covers whatever that hook
            // assigned.
            result.SetChangedFalse();

            return result;
        }

        public override bool ValidateRecord(EditRecord record)
        {
            Base.Cinnost cinnost = (Base.Cinnost)record;

            // The lifted comparison of two DateTime? values is false when either one is null, so a
            // record with one or both dates empty passes. Only a DatumOd strictly later than
            // DatumDo fails, for example one day after it; equal dates pass.
            if ((cinnost.DatumOd > cinnost.DatumDo) == true)
            {
                DevExpress.XtraEditors.XtraMessageBox.Show(ObjectRM.GetString("Core_Validation_UserRole_ValidFromTo")
                    , ObjectRM.GetString("ApplicationName")
                    , MessageBoxButtons.OK
                    , MessageBoxIcon.Warning
                    , MessageBoxDefaultButton.Button1);
                // The warning box is modal, so false is returned only after the user closes it.
                return false;
            }

            return true;
        }

		#endregion
	}
}
