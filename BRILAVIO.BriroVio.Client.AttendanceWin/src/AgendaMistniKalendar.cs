/*
 * Sets up a grid agenda for MistniKalendar records. It builds the editor for each column alias and
 * turns the stored week pattern into short text for grid rows. Loading, saving, deleting and
 * restoring are handed to a new MistniKalendarClient on each call. CreateControl makes the editor
 * for an alias, taking the LCID items from the repository obtained through GetRepository, and then
 * passes the result to UpdateControlSpecial, which supplies the week editor when nothing else was
 * created. Edit records either come from the client or are rebuilt from a grid row, skipping
 * columns the row lacks.
 */
using System;
using System.Collections.Generic;
using System.Text;
using DevExpress.XtraEditors.Repository;
using BRILAVIO.Controls.DevExpr.Interface;
using BRILAVIO.Controls.DevExpr.XtraEditors;
using BRILAVIO.BriroVio.Client.BaseObjects;
using BRILAVIO.BriroVio.Client.Global;
using BRILAVIO.BriroVio.Client.GlobalWin;
using BRILAVIO.BriroVio.Client.Attendance;

namespace BRILAVIO.BriroVio.Client.AttendanceWin
{
    public class AgendaMistniKalendar : BriroVio.Client.GlobalWin.Agenda
    {
        /// <summary>
        /// Only the "LCID" alias gets a repository; every other alias yields null, so callers must
        /// handle a missing repository.
        /// </summary>
        protected override RepositoryItem CreateRepository(string aliasColumn)
        {
            #region dle hodnoty aliasu sloupce vytvorit datove schranky
            RepositoryItem repo = null;
            switch (aliasColumn)
            {
                case "LCID":
                    // AllCultures covers neutral and specific cultures alike. Each one becomes an
                    // item captioned with its display name and bracketed culture name, valued by
                    // its integer LCID, with image index -1 so no image is shown.
                    System.Globalization.CultureInfo[] cInfos = System.Globalization.CultureInfo.GetCultures(System.Globalization.CultureTypes.AllCultures);
                    #region - LCID lokalita kalendare
                    repo = new RepositoryItemImageComboBox();
                    ((RepositoryItemImageComboBox)repo).ShowDropDown = DevExpress.XtraEditors.Controls.ShowDropDown.Never;
                    foreach (System.Globalization.CultureInfo item in cInfos)
                    {
                        DevExpress.XtraEditors.Controls.ImageComboBoxItem radek = new DevExpress.XtraEditors.Controls.ImageComboBoxItem(
                             item.DisplayName + " [" + item.Name + "]", item.LCID, -1);
                        ((RepositoryItemImageComboBox)repo).Items.Add(radek);
                    }

                    ((RepositoryItemImageComboBox)repo).SmallImages = null;
                    ((RepositoryItemImageComboBox)repo).GlyphAlignment = DevExpress.Utils.HorzAlignment.Center;
                    #endregion
                    break;
                default:
                    break;
            }
            #endregion
            return repo;
        }
        /// <summary>
        /// Runs at the end of CreateControl and acts only when no control was made there, so an
        /// alias already handled keeps its editor. Only "Tyden" gets one here, a DayOfWeekControl
        /// named after the alias.
        /// </summary>
        protected override IEditAble UpdateControlSpecial(IEditAble resultControl, string aliasColumn)
        {
            if (resultControl == null)
            {
                switch (aliasColumn)
                {
                    case "Tyden":
                        resultControl = new DayOfWeekControl();
                        ((DayOfWeekControl)resultControl.UserControl).Name = aliasColumn;
                        break;
                }
            }
            return resultControl;
        }
        /// <summary>
        /// Upravi textovou reprezentaci listRecord pro specialni sloupec (uprava hodnoty i formatu pro zobrazeni v grid.Rows aktualni agendy)
        /// </summary>
        public override object GetListRecordValue(ListRecord listRecord, AgendaPrvekItem prvek)
        {
            // The base value is returned unchanged for every column except a non-null "Tyden",
            // whose byte array is rewritten as text.
            object propValue = base.GetListRecordValue(listRecord, prvek);
            if (prvek.AliasColumn == "Tyden" && propValue != null)
            {
                #region vypocet textove reprezentace dnu
                // ziskat reprezentace zkratek dnu a dny tydne
                string work = BRILAVIO.BriroVio.Client.GlobalWin.ResourceManager.ObjectRM.GetString("Attendance_DayOfWeekControl_WorkDayShort");
                string workFree = BRILAVIO.BriroVio.Client.GlobalWin.ResourceManager.ObjectRM.GetString("Attendance_DayOfWeekControl_WorkFreeDayShort");
                string workSilent = BRILAVIO.BriroVio.Client.GlobalWin.ResourceManager.ObjectRM.GetString("Attendance_DayOfWeekControl_WorkSilentDayShort");
                string undefined = BRILAVIO.BriroVio.Client.GlobalWin.ResourceManager.ObjectRM.GetString("Attendance_DayOfWeekControl_UndefinedDayShort");
                // The value must be a byte array; any other type throws InvalidCastException. Each
                // byte maps to one short day string, joined with no separator. For example, two
                // working days followed by one paid day off give work + work + workFree, and any
                // byte that matches none of the three cases adds the undefined string.
                byte[] days = (byte[])propValue;
                StringBuilder txtDef = new StringBuilder();
                for (int i = 0; i < days.Length; i++)
                {
                    switch ((TypDne)days[i])
                    {
                        case TypDne.Prace:
                            txtDef.Append(work);
                            break;
                        case TypDne.VolnoPlacene:
                            txtDef.Append(workFree);
                            break;
                        case TypDne.VolnoNeplacene:
                            txtDef.Append(workSilent);
                            break;
                        default:
                            txtDef.Append(undefined);
                            break;
                    }
                }
                propValue = txtDef.ToString();
                #endregion
            }
            return propValue;
        }
        /// <summary>
        /// ConstructorExtend runs only after the base constructor has received the agenda code and
        /// the Grid list type.
        /// </summary>
        public AgendaMistniKalendar()
            : base(KodAgenda.MistniKalendar, 211, ListControlType.Grid)
        {
            ConstructorExtend();
        }
        /// <summary>
        /// Finds a public property on MistniKalendar by its exact name through reflection. If none
        /// exists, hasProperty is false and null is returned. The cast throws if the record is of
        /// another type.
        /// </summary>
        protected override object GetPropertyValue(EditRecord editRecord, string propertyName, out bool hasProperty)
        {
            MistniKalendar record = (MistniKalendar)editRecord;
            System.Reflection.PropertyInfo prop = typeof(MistniKalendar).GetProperty(propertyName);
            hasProperty = (prop != null);
            if (!hasProperty) return null;
            return prop.GetValue(record, null);
        }
        protected override IEditAble CreateControl(string aliasColumn)
        {
            IEditAble result = null;
            RepositoryItem repo = null;
            switch (aliasColumn)
            {
                // MaxLength limits what the user can type: 100 characters for the name and 4000
                // for the note.
                case "Nazev":
                    result = new TextEdit();
                    ((TextEdit)result.UserControl).Name = aliasColumn;
                    ((TextEdit)result.UserControl).Properties.MaxLength = 100;
                    break;
                case "Poznamka":
                    result = new MemoEdit();
                    ((MemoEdit)result.UserControl).Name = aliasColumn;
                    ((MemoEdit)result.UserControl).Properties.MaxLength = 4000;
                    break;
                #region lokalizace - LCID
                case "LCID":
                    // Copies the repository's items and images so the form lists the same cultures
                    // as the grid column. A null repository here would throw at the cast.
                    repo = GetRepository(aliasColumn);
                    result = new ImageComboBoxEdit();
                    ((ImageComboBoxEdit)result.UserControl).Name = aliasColumn;
                    ((ImageComboBoxEdit)result.UserControl).Properties.ShowDropDown = DevExpress.XtraEditors.Controls.ShowDropDown.SingleClick;
                    ((ImageComboBoxEdit)result.UserControl).Properties.Items.AddRange(((RepositoryItemImageComboBox)repo).Items);
                    ((ImageComboBoxEdit)result.UserControl).Properties.SmallImages = ((RepositoryItemImageComboBox)repo).SmallImages;
                    break;
                #endregion
                default:
                    break;
            }
            // Every alias, handled or not, passes through UpdateControlSpecial, which is how
            // "Tyden" gets its control.
            return UpdateControlSpecial(result, aliasColumn);
        }
        protected override string GetHistoryCaption()
        {
            return BRILAVIO.BriroVio.Client.GlobalWin.ResourceManager.ObjectRM.GetString("Agenda_HistoryCaption_MistniKalendar");
        }
        protected override string GetPresentCaption()
        {
            return BRILAVIO.BriroVio.Client.GlobalWin.ResourceManager.ObjectRM.GetString("Agenda_PresentCaption_MistniKalendar");
        }
        protected override string GetPresentCaptionRecord()
        {
            return BRILAVIO.BriroVio.Client.GlobalWin.ResourceManager.ObjectRM.GetString("Agenda_PresentCaptionRecord_MistniKalendar");
        }
        /// <summary>
        /// Each server operation creates its own MistniKalendarClient, so no client state is kept
        /// between calls.
        /// </summary>
        protected override void DeleteById(Guid id, Guid idUzivatel)
        {
            new MistniKalendarClient().DeleteById(id, idUzivatel);
        }
        protected override void RestoreRecord(Guid idRecord, Guid idUser, out ExecRestoreRecordResult restoreResult, out List<string> subItems)
        {
            new MistniKalendarClient().RestoreRecord(idRecord, idUser, out restoreResult, out subItems);
        }
        protected override void ExecRecord(ExecRecordRequest request, out ExecRecordResponse response)
        {
            new MistniKalendarClient().ExecRecord(request, out response);
        }
        public override EditRecord GetEditRecord(Guid id, Guid idUzivatel, bool history)
        {
            // The record fetched from the client is passed through GetEditRecordSpecial before it
            // is returned.
            EditRecord editRecord = new MistniKalendarClient().GetEditRecord(id, idUzivatel, history);
            return GetEditRecordSpecial(editRecord);
        }
        protected override List<EditRecord> GetEditRecords(List<Guid> idRecords)
        {
            return new MistniKalendarClient().GetEditRecords(idRecords);
        }
        public override EditRecord GetEditRecordFromListRecord(ListRecord listRecord)
        {
            if (listRecord == null) return null;
            // CasZmeny and Zmenil are read without a guard, so the row must contain them. A null
            // change time fails when unboxed to DateTime.
            EditRecord result = new MistniKalendar(listRecord.IdRecord, (DateTime)listRecord.GetColValue(PropertyAlias("CasZmeny")),
                Guid.Empty, (string)listRecord.GetColValue(PropertyAlias("Zmenil")), false);
            result = GetEditRecordFromListRecordExtentd(listRecord, result);
            result.ImageIndex = listRecord.GetImageIndex();
            // The optional columns follow. A KeyNotFoundException means the row lacks that column,
            // and the property keeps its default. Other failures, such as a null LCID unboxed to
            // int, are not caught.
            try
            {
                ((MistniKalendar)result).Nazev = (string)listRecord.GetColValue(PropertyAlias("Nazev"));
            }
            catch (KeyNotFoundException) { }
            try
            {
                ((MistniKalendar)result).Poznamka = (string)listRecord.GetColValue(PropertyAlias("Poznamka"));
            }
            catch (KeyNotFoundException) { }
            try
            {
                ((MistniKalendar)result).LCID = (int)listRecord.GetColValue(PropertyAlias("LCID"));
            }
            catch (KeyNotFoundException) { }
            try
            {
                ((MistniKalendar)result).Tyden = (byte[])listRecord.GetColValue(PropertyAlias("Tyden"));
            }
            catch (KeyNotFoundException) { }
            return result;
        }
        public override string GetRecordDescriptionFromListRecord(ListRecord listRecord)
        {
            // Nazev is read without a guard, so a row without it throws. The text is then passed
            // to SpecialDescription.
            string txt = string.Format("{0}", (string)listRecord.GetColValue(PropertyAlias("Nazev")));
            return SpecialDescription(listRecord, txt);
        }
        public override EditRecord GetNewRecord()
        {
            // A new record gets a fresh Guid. SetChangedFalse runs after GetNewRecordSpecial, so
            // defaults filled in there do not mark the record as changed.
            MistniKalendar record = new MistniKalendar(Guid.NewGuid());
            record = (MistniKalendar)GetNewRecordSpecial(record);
            record.SetChangedFalse();
            return record;
        }
    }
}
