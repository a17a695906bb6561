/*
 * Defines the client agendas for shift types, holidays, planned shifts, calendar template items
 * and wage components, each a GlobalWin.Agenda subclass that supplies captions, service calls and
 * editors for its record type. Every data operation creates a new service client for that one
 * call, so no client state is kept between calls. New records get a fresh Guid, pass through
 * GetNewRecordSpecial, and are then marked unchanged. Editors are chosen by column alias, with the
 * shared static helper as fallback, and every result goes through UpdateControlSpecial. List
 * values for time columns are turned from minute counts into hh:mm by
 * AgendaPolozkaSablony.GetListValue, which the planned-shift agenda reuses.
 */
using System;
using System.Collections.Generic;
using BRILAVIO.BriroVio.Client.Attendance;
using BRILAVIO.BriroVio.Client.BaseObjects;
using BRILAVIO.BriroVio.Client.Global;
using BRILAVIO.BriroVio.Client.GlobalWin;
using BRILAVIO.Controls.DevExpr.Interface;
using BRILAVIO.Controls.DevExpr.XtraEditors;

namespace BRILAVIO.BriroVio.Client.AttendanceWin
{
    /// <summary>
    /// Společné části agend docházky bez vlastního souboru: vlastnosti záznamu podle jména a prvky
    /// textových položek.
    /// </summary>
    internal static class AgendaDochazkyHelper
    {
        /// <summary>
        /// Looks up a public instance property by exact, case-sensitive name on the record's
        /// runtime type. hasProperty tells a missing property apart from one whose value is null:
        /// both return null, but only a missing name sets hasProperty to false. A null editRecord
        /// fails in GetType, and a null propertyName makes GetProperty throw.
        /// </summary>
        public static object GetPropertyValue(EditRecord editRecord, string propertyName, out bool hasProperty)
        {
            System.Reflection.PropertyInfo prop = editRecord.GetType().GetProperty(propertyName);
            hasProperty = prop != null;
            // The value is read only when the property exists, so an unknown name returns null
            // instead of throwing.
            return hasProperty ? prop.GetValue(editRecord, null) : null;
        }

        /// <summary>
        /// Fallback editor for the text columns shared by all agendas. The four single-line aliases
        /// get a TextEdit capped at 100 characters, and Poznamka gets a MemoEdit capped at 4000.
        /// Any other alias returns null, and callers pass that null on to UpdateControlSpecial
        /// unchanged.
        /// </summary>
        public static IEditAble CreateControl(string aliasColumn)
        {
            IEditAble result = null;
            switch (aliasColumn)
            {
                case "Nazev":
                case "Zkratka":
                case "Kod1":
                case "Kod2":
                    // result is typed as IEditAble, so MaxLength is set by casting UserControl
                    // back to the concrete editor.
                    result = new TextEdit();
                    ((TextEdit)result.UserControl).Properties.MaxLength = 100;
                    break;
                case "Poznamka":
                    result = new MemoEdit();
                    ((MemoEdit)result.UserControl).Properties.MaxLength = 4000;
                    break;
            }
            // The name is set only when an editor was made, so the null returned for an unknown
            // alias never reaches this line.
            if (result != null)
                result.UserControl.Name = aliasColumn;
            return result;
        }

        /// <summary>
        /// Výběr záznamu z agendy kodAgenda (odkaz záznamu na jiný záznam).
        /// </summary>
        public static IEditAble CreateTransferEdit(string aliasColumn, KodAgenda kodAgenda)
        {
            // The picker is built directly and returned as IEditAble. Its name carries the column
            // alias, like every other editor in this file.
            GlobalWin.Controls.TransferEdit edit = new GlobalWin.Controls.TransferEdit();
            edit.Name = aliasColumn;
            // The one-element list limits the picker to a single target agenda. For example,
            // DpMistniKalendar in the holiday agenda can pick only MistniKalendar records.
            edit.ListKodAgenda = new List<KodAgenda>(new KodAgenda[] { kodAgenda });
            edit.AcceptEditAbleSettingForButtonsEnabled = true;
            edit.AcceptEditAbleSettingForReadOnly = true;
            edit.ButtonAgendaVisibleAlways = false;
            edit.DrawItemImage = false;
            edit.EnableDeleteSystem = true;
            return edit;
        }

        /// <summary>
        /// Datum (s časem, je-li sCasem).
        /// </summary>
        public static IEditAble CreateDateEdit(string aliasColumn, bool sCasem)
        {
            DateEdit edit = new DateEdit();
            edit.Name = aliasColumn;
            // Null input is turned off, so the date editor cannot be cleared to an empty value.
            edit.Properties.AllowNullInput = DevExpress.Utils.DefaultBoolean.False;
            // Without sCasem, the editor keeps its default date-only formats. With sCasem,
            // display, edit and mask all use the standard "g" pattern: the culture's short date
            // followed by its short time.
            if (sCasem)
            {
                edit.Properties.DisplayFormat.FormatString = "g";
                edit.Properties.EditFormat.FormatString = "g";
                edit.Properties.Mask.EditMask = "g";
            }
            return edit;
        }

        /// <summary>
        /// Časy směny (přesčas, ztrátový čas, přestávky) v hodinách a minutách.
        /// </summary>
        public static IEditAble CreateTimeSpanEdit(string aliasColumn)
        {
            // Used for duration-like columns such as overtime, lost time and breaks. Values are
            // edited as hours, minutes and seconds.
            TimeSpanEdit edit = new TimeSpanEdit();
            edit.Name = aliasColumn;
            edit.TimeSpanFormat = BRILAVIO.Controls.DevExpr.TimeSpanFormat.HoursMinuteSecond;
            return edit;
        }

        /// <summary>
        /// Záznamy agendy podle id; chybu vrátí v exception místo vyhození.
        /// </summary>
        public static bool LoadEditRecords(this GlobalWin.Agenda agenda, List<Guid> idRecords, out List<EditRecord> records, out Exception exception)
        {
            // Both out values are set before the try, so they are defined on every path. On
            // success exception stays null; on any exception, records stays null and the caught
            // error is handed back with a false result.
            exception = null;
            records = null;
            try
            {
                records = agenda.GetEditRecordsById(idRecords);
                return true;
            }
            catch (Exception err)
            {
                exception = err;
                return false;
            }
        }
    }

    /// <summary>
    /// Agenda typů směn (KodAgenda.TypSmeny) nad TypSmenyClient: seznam, editace, mazání a obnovení záznamů.
    /// </summary>
    public class AgendaTypSmeny : GlobalWin.Agenda
    {
        /// <summary>
        /// Passes the agenda code, the numeric argument and the grid list type to the base.
        /// ConstructorExtend runs only after the base constructor has finished.
        /// </summary>
        public AgendaTypSmeny()
            : base(KodAgenda.TypSmeny, 214, ListControlType.Grid)
        {
            ConstructorExtend();
        }

        protected override string GetHistoryCaption() { return ObjectRM.GetString("Agenda_HistoryCaption_TypSmeny"); }
        protected override string GetPresentCaption() { return ObjectRM.GetString("Agenda_PresentCaption_TypSmeny"); }
        protected override string GetPresentCaptionRecord() { return ObjectRM.GetString("Agenda_PresentCaptionRecord_TypSmeny"); }

        /// <summary>
        /// Each operation creates a new TypSmenyClient and forwards its arguments unchanged.
        /// </summary>
        protected override void DeleteById(Guid id, Guid idUzivatel) { new TypSmenyClient().DeleteById(id, idUzivatel); }
        protected override void RestoreRecord(Guid idRecord, Guid idUser, out ExecRestoreRecordResult restoreResult, out List<string> subItems)
        {
            new TypSmenyClient().RestoreRecord(idRecord, idUser, out restoreResult, out subItems);
        }
        protected override void ExecRecord(ExecRecordRequest request, out ExecRecordResponse response) { new TypSmenyClient().ExecRecord(request, out response); }
        public override EditRecord GetEditRecord(Guid id, Guid idUzivatel, bool history)
        {
            // Every loaded record passes through GetEditRecordSpecial before the agenda returns
            // it.
            return GetEditRecordSpecial(new TypSmenyClient().GetEditRecord(id, idUzivatel, history));
        }
        protected override List<EditRecord> GetEditRecords(List<Guid> idRecords) { return new TypSmenyClient().GetEditRecords(idRecords); }

        /// <summary>
        /// Záznam řádku seznamu se načte ze služby celý.
        /// </summary>
        public override EditRecord GetEditRecordFromListRecord(ListRecord listRecord)
        {
            // A null row returns null without calling the service. Otherwise the row's IdRecord is
            // loaded in full for the current user with history false, and
            // GetEditRecordFromListRecordExtentd combines it with the row.
            if (listRecord == null) return null;
            return GetEditRecordFromListRecordExtentd(listRecord, GetEditRecord(listRecord.IdRecord, AppManager.ObjectAM.IdUser, false));
        }
        public override string GetRecordDescriptionFromListRecord(ListRecord listRecord)
        {
            // Nazev is looked up through PropertyAlias. string.Format turns a null cell into an
            // empty string before SpecialDescription builds the text.
            return SpecialDescription(listRecord, string.Format("{0}", listRecord.GetColValue(PropertyAlias("Nazev"))));
        }
        public override EditRecord GetNewRecord()
        {
            // The new entity gets a fresh Guid. SetChangedFalse runs after GetNewRecordSpecial, so
            // the record is returned unchanged whatever that step set on it.
            EditRecord record = GetNewRecordSpecial(new TypSmeny(Guid.NewGuid()));
            record.SetChangedFalse();
            return record;
        }
        protected override object GetPropertyValue(EditRecord editRecord, string propertyName, out bool hasProperty)
        {
            return AgendaDochazkyHelper.GetPropertyValue(editRecord, propertyName, out hasProperty);
        }
        protected override IEditAble CreateControl(string aliasColumn)
        {
            // This agenda has no editors of its own; every alias goes to the shared text-column
            // fallback.
            return UpdateControlSpecial(AgendaDochazkyHelper.CreateControl(aliasColumn), aliasColumn);
        }
    }

    /// <summary>
    /// Agenda svátků (KodAgenda.Svatek) nad SvatekClient: seznam, editace, mazání a obnovení záznamů.
    /// </summary>
    public class AgendaSvatek : GlobalWin.Agenda
    {
        /// <summary>
        /// Same base arguments as the shift-type agenda, except for the holiday agenda code.
        /// </summary>
        public AgendaSvatek()
            : base(KodAgenda.Svatek, 214, ListControlType.Grid)
        {
            ConstructorExtend();
        }

        protected override string GetHistoryCaption() { return ObjectRM.GetString("Agenda_HistoryCaption_Svatek"); }
        protected override string GetPresentCaption() { return ObjectRM.GetString("Agenda_PresentCaption_Svatek"); }
        protected override string GetPresentCaptionRecord() { return ObjectRM.GetString("Agenda_PresentCaptionRecord_Svatek"); }

        protected override void DeleteById(Guid id, Guid idUzivatel) { new SvatekClient().DeleteById(id, idUzivatel); }
        protected override void RestoreRecord(Guid idRecord, Guid idUser, out ExecRestoreRecordResult restoreResult, out List<string> subItems)
        {
            new SvatekClient().RestoreRecord(idRecord, idUser, out restoreResult, out subItems);
        }
        protected override void ExecRecord(ExecRecordRequest request, out ExecRecordResponse response) { new SvatekClient().ExecRecord(request, out response); }
        public override EditRecord GetEditRecord(Guid id, Guid idUzivatel, bool history)
        {
            return GetEditRecordSpecial(new SvatekClient().GetEditRecord(id, idUzivatel, history));
        }
        protected override List<EditRecord> GetEditRecords(List<Guid> idRecords) { return new SvatekClient().GetEditRecords(idRecords); }

        /// <summary>
        /// Záznam řádku seznamu se načte ze služby celý.
        /// </summary>
        public override EditRecord GetEditRecordFromListRecord(ListRecord listRecord)
        {
            if (listRecord == null) return null;
            return GetEditRecordFromListRecordExtentd(listRecord, GetEditRecord(listRecord.IdRecord, AppManager.ObjectAM.IdUser, false));
        }
        public override string GetRecordDescriptionFromListRecord(ListRecord listRecord)
        {
            // The description is the holiday's Nazev; a null cell gives an empty text.
            return SpecialDescription(listRecord, string.Format("{0}", listRecord.GetColValue(PropertyAlias("Nazev"))));
        }
        public override EditRecord GetNewRecord()
        {
            EditRecord record = GetNewRecordSpecial(new Svatek(Guid.NewGuid()));
            record.SetChangedFalse();
            return record;
        }
        protected override object GetPropertyValue(EditRecord editRecord, string propertyName, out bool hasProperty)
        {
            return AgendaDochazkyHelper.GetPropertyValue(editRecord, propertyName, out hasProperty);
        }
        protected override IEditAble CreateControl(string aliasColumn)
        {
            IEditAble control;
            // Aliases are matched case-sensitively. Anything other than the two special columns
            // falls back to the shared text editors.
            switch (aliasColumn)
            {
                // Datum is edited as a date only, without a time part, and cannot be left empty.
                case "Datum": control = AgendaDochazkyHelper.CreateDateEdit(aliasColumn, false); break;
                case "DpMistniKalendar": control = AgendaDochazkyHelper.CreateTransferEdit(aliasColumn, KodAgenda.MistniKalendar); break;
                default: control = AgendaDochazkyHelper.CreateControl(aliasColumn); break;
            }
            return UpdateControlSpecial(control, aliasColumn);
        }
    }

    /// <summary>
    /// Agenda plánovaných směn (KodAgenda.PlanovanaSmena) nad PlanovanaSmenaClient: seznam, editace, mazání a obnovení záznamů.
    /// </summary>
    public class AgendaPlanovanaSmena : GlobalWin.Agenda
    {
        /// <summary>
        /// Uses a different numeric base argument (216) from the other agendas in this file.
        /// </summary>
        public AgendaPlanovanaSmena()
            : base(KodAgenda.PlanovanaSmena, 216, ListControlType.Grid)
        {
            ConstructorExtend();
        }

        protected override string GetHistoryCaption() { return ObjectRM.GetString("Agenda_HistoryCaption_PlanovanaSmena"); }
        protected override string GetPresentCaption() { return ObjectRM.GetString("Agenda_PresentCaption_PlanovanaSmena"); }
        protected override string GetPresentCaptionRecord() { return ObjectRM.GetString("Agenda_PresentCaptionRecord_PlanovanaSmena"); }

        protected override void DeleteById(Guid id, Guid idUzivatel) { new PlanovanaSmenaClient().DeleteById(id, idUzivatel); }
        protected override void RestoreRecord(Guid idRecord, Guid idUser, out ExecRestoreRecordResult restoreResult, out List<string> subItems)
        {
            new PlanovanaSmenaClient().RestoreRecord(idRecord, idUser, out restoreResult, out subItems);
        }
        protected override void ExecRecord(ExecRecordRequest request, out ExecRecordResponse response) { new PlanovanaSmenaClient().ExecRecord(request, out response); }
        public override EditRecord GetEditRecord(Guid id, Guid idUzivatel, bool history)
        {
            return GetEditRecordSpecial(new PlanovanaSmenaClient().GetEditRecord(id, idUzivatel, history));
        }
        protected override List<EditRecord> GetEditRecords(List<Guid> idRecords) { return new PlanovanaSmenaClient().GetEditRecords(idRecords); }

        /// <summary>
        /// Záznam řádku seznamu se načte ze služby celý.
        /// </summary>
        public override EditRecord GetEditRecordFromListRecord(ListRecord listRecord)
        {
            if (listRecord == null) return null;
            return GetEditRecordFromListRecordExtentd(listRecord, GetEditRecord(listRecord.IdRecord, AppManager.ObjectAM.IdUser, false));
        }
        public override string GetRecordDescriptionFromListRecord(ListRecord listRecord)
        {
            // The description is start and end joined by " - ". DateTime cells appear as short
            // date and time, and null cells become empty, so a row without times gives just " - ".
            return SpecialDescription(listRecord, string.Format("{0:g} - {1:g}", listRecord.GetColValue(PropertyAlias("Zacatek")), listRecord.GetColValue(PropertyAlias("Konec"))));
        }
        public override object GetListRecordValue(ListRecord listRecord, AgendaPrvekItem prvek)
        {
            // The base value runs through the template-item formatter, so minute counts and fixed
            // breaks look the same as in that agenda's list.
            return AgendaPolozkaSablony.GetListValue(base.GetListRecordValue(listRecord, prvek), prvek.AliasColumn);
        }
        public override EditRecord GetNewRecord()
        {
            EditRecord record = GetNewRecordSpecial(new PlanovanaSmena(Guid.NewGuid()));
            record.SetChangedFalse();
            return record;
        }
        protected override object GetPropertyValue(EditRecord editRecord, string propertyName, out bool hasProperty)
        {
            return AgendaDochazkyHelper.GetPropertyValue(editRecord, propertyName, out hasProperty);
        }
        protected override IEditAble CreateControl(string aliasColumn)
        {
            IEditAble control;
            switch (aliasColumn)
            {
                case "Zacatek":
                // Start and end of a planned shift are full dates with time, unlike the template
                // item, where they are edited as durations.
                case "Konec": control = AgendaDochazkyHelper.CreateDateEdit(aliasColumn, true); break;
                // Matching is case-sensitive: this agenda's alias is DPTypSmeny, while
                // AgendaPolozkaSablony uses DpTypSmeny.
                case "DPTypSmeny": control = AgendaDochazkyHelper.CreateTransferEdit(aliasColumn, KodAgenda.TypSmeny); break;
                case "DpSablonaKalendare": control = AgendaDochazkyHelper.CreateTransferEdit(aliasColumn, KodAgenda.SablonaKalendare); break;
                case "DpPolozkaSablony": control = AgendaDochazkyHelper.CreateTransferEdit(aliasColumn, KodAgenda.PolozkaSablony); break;
                case "DpMzdovaSlozka": control = AgendaDochazkyHelper.CreateTransferEdit(aliasColumn, KodAgenda.MzdovaSlozka); break;
                case "PrescasPred":
                case "PrescasPo":
                case "ZtratovyCasPred":
                case "ZtratovyCasPo":
                // These five columns are edited as TimeSpan values in hours, minutes and seconds.
                case "PrestavkyCelkem": control = AgendaDochazkyHelper.CreateTimeSpanEdit(aliasColumn); break;
                case "PevnePrestavky":
                    // The fixed-breaks editor is typed as IEditAble, so its name is set through
                    // UserControl.
                    control = new PevnePrestavkyControl();
                    control.UserControl.Name = aliasColumn;
                    break;
                default: control = AgendaDochazkyHelper.CreateControl(aliasColumn); break;
            }
            return UpdateControlSpecial(control, aliasColumn);
        }
    }

    /// <summary>
    /// Agenda položek šablony kalendáře (KodAgenda.PolozkaSablony) nad PolozkaSablonyClient: seznam, editace, mazání a obnovení záznamů.
    /// </summary>
    public class AgendaPolozkaSablony : GlobalWin.Agenda
    {
        /// <summary>
        /// Registers the template-item agenda with its own numeric base argument and a grid list.
        /// </summary>
        public AgendaPolozkaSablony()
            : base(KodAgenda.PolozkaSablony, 213, ListControlType.Grid)
        {
            ConstructorExtend();
        }

        protected override string GetHistoryCaption() { return ObjectRM.GetString("Agenda_HistoryCaption_PolozkaSablony"); }
        protected override string GetPresentCaption() { return ObjectRM.GetString("Agenda_PresentCaption_PolozkaSablony"); }
        protected override string GetPresentCaptionRecord() { return ObjectRM.GetString("Agenda_PresentCaptionRecord_PolozkaSablony"); }

        protected override void DeleteById(Guid id, Guid idUzivatel) { new PolozkaSablonyClient().DeleteById(id, idUzivatel); }
        protected override void RestoreRecord(Guid idRecord, Guid idUser, out ExecRestoreRecordResult restoreResult, out List<string> subItems)
        {
            new PolozkaSablonyClient().RestoreRecord(idRecord, idUser, out restoreResult, out subItems);
        }
        protected override void ExecRecord(ExecRecordRequest request, out ExecRecordResponse response) { new PolozkaSablonyClient().ExecRecord(request, out response); }
        public override EditRecord GetEditRecord(Guid id, Guid idUzivatel, bool history)
        {
            return GetEditRecordSpecial(new PolozkaSablonyClient().GetEditRecord(id, idUzivatel, history));
        }
        protected override List<EditRecord> GetEditRecords(List<Guid> idRecords) { return new PolozkaSablonyClient().GetEditRecords(idRecords); }

        /// <summary>
        /// Záznam řádku seznamu se načte ze služby celý.
        /// </summary>
        public override EditRecord GetEditRecordFromListRecord(ListRecord listRecord)
        {
            if (listRecord == null) return null;
            return GetEditRecordFromListRecordExtentd(listRecord, GetEditRecord(listRecord.IdRecord, AppManager.ObjectAM.IdUser, false));
        }
        public override object GetListRecordValue(ListRecord listRecord, AgendaPrvekItem prvek)
        {
            // Formatting is applied after the base has read the raw cell value, so the grid shows
            // the converted text.
            return GetListValue(base.GetListRecordValue(listRecord, prvek), prvek.AliasColumn);
        }
        /// <summary>
        /// Časy položky i plánované směny (v seznamu minuty) jako hh:mm, pevné přestávky jako v seznamu směn.
        /// </summary>
        internal static object GetListValue(object hodnota, string aliasColumn)
        {
            // Conversions apply only when both the alias and the value's runtime type match. Null
            // and unexpected types are returned as they came.
            switch (aliasColumn)
            {
                case "Zacatek":
                case "Konec":
                case "PrescasPred":
                case "PrescasPo":
                case "ZtratovyCasPred":
                case "ZtratovyCasPo":
                case "PrestavkyCelkem":
                    // Integer minutes become zero-padded hours and minutes. For example, 90 gives
                    // "01:30" and 615 gives "10:15". Hours are not wrapped, so 6000 gives
                    // "100:00".
                    if (hodnota is int)
                        hodnota = string.Format("{0:D2}:{1:D2}", (int)hodnota / 60, (int)hodnota % 60);
                    break;
                case "PevnePrestavky":
                    // The stored bytes are deserialized into a list of breaks, each written as
                    // "hh:mm - hh:mm;" and joined with no separator. Two breaks give "09:00 -
                    // 09:15;12:00 - 12:30;", and an empty list gives an empty string.
                    if (hodnota is byte[])
                        hodnota = string.Concat(PevnaPrestavka.Deserialize((byte[])hodnota).ConvertAll(p => string.Format("{0:hh\\:mm} - {1:hh\\:mm};", p.Zacatek, p.Konec)).ToArray());
                    break;
            }
            return hodnota;
        }
        /// <summary>
        /// The description is the item's Nazev, built the same way as in the other agendas.
        /// </summary>
        public override string GetRecordDescriptionFromListRecord(ListRecord listRecord)
        {
            return SpecialDescription(listRecord, string.Format("{0}", listRecord.GetColValue(PropertyAlias("Nazev"))));
        }
        public override EditRecord GetNewRecord()
        {
            EditRecord record = GetNewRecordSpecial(new PolozkaSablony(Guid.NewGuid()));
            record.SetChangedFalse();
            return record;
        }
        protected override object GetPropertyValue(EditRecord editRecord, string propertyName, out bool hasProperty)
        {
            return AgendaDochazkyHelper.GetPropertyValue(editRecord, propertyName, out hasProperty);
        }
        protected override IEditAble CreateControl(string aliasColumn)
        {
            IEditAble control;
            switch (aliasColumn)
            {
                case "Zacatek":
                case "Konec":
                case "PrescasPred":
                case "PrescasPo":
                case "ZtratovyCasPred":
                case "ZtratovyCasPo":
                // Here start and end are durations in a TimeSpanEdit rather than DateEdit values,
                // matching the minute counts that GetListValue formats.
                case "PrestavkyCelkem": control = AgendaDochazkyHelper.CreateTimeSpanEdit(aliasColumn); break;
                case "Poradi":
                case "PoradiDne":
                    SpinEdit spin = new SpinEdit();
                    spin.Name = aliasColumn;
                    // IsFloatValue false and the mask "N00" limit both order fields to whole
                    // numbers with no decimals.
                    spin.Properties.IsFloatValue = false;
                    spin.Properties.Mask.EditMask = "N00";
                    control = spin;
                    break;
                // Each picker is limited to its one referenced agenda: shift type, calendar
                // template or wage component.
                case "DpTypSmeny": control = AgendaDochazkyHelper.CreateTransferEdit(aliasColumn, KodAgenda.TypSmeny); break;
                case "DpSablonaKalendare": control = AgendaDochazkyHelper.CreateTransferEdit(aliasColumn, KodAgenda.SablonaKalendare); break;
                case "DpMzdovaSlozka": control = AgendaDochazkyHelper.CreateTransferEdit(aliasColumn, KodAgenda.MzdovaSlozka); break;
                // The same fixed-breaks editor as in planned shifts, named through UserControl for
                // the same reason.
                case "PevnePrestavky":
                    control = new PevnePrestavkyControl();
                    control.UserControl.Name = aliasColumn;
                    break;
                default: control = AgendaDochazkyHelper.CreateControl(aliasColumn); break;
            }
            return UpdateControlSpecial(control, aliasColumn);
        }
    }

    /// <summary>
    /// Agenda mzdových složek (KodAgenda.MzdovaSlozka) nad MzdovaSlozkaClient: seznam, editace, mazání a obnovení záznamů.
    /// </summary>
    public class AgendaMzdovaSlozka : GlobalWin.Agenda
    {
        /// <summary>
        /// Registers the wage-component agenda with its own numeric base argument and a grid list.
        /// </summary>
        public AgendaMzdovaSlozka()
            : base(KodAgenda.MzdovaSlozka, 212, ListControlType.Grid)
        {
            ConstructorExtend();
        }

        protected override string GetHistoryCaption() { return ObjectRM.GetString("Agenda_HistoryCaption_MzdovaSlozka"); }
        protected override string GetPresentCaption() { return ObjectRM.GetString("Agenda_PresentCaption_MzdovaSlozka"); }
        protected override string GetPresentCaptionRecord() { return ObjectRM.GetString("Agenda_PresentCaptionRecord_MzdovaSlozka"); }

        protected override void DeleteById(Guid id, Guid idUzivatel) { new MzdovaSlozkaClient().DeleteById(id, idUzivatel); }
        protected override void RestoreRecord(Guid idRecord, Guid idUser, out ExecRestoreRecordResult restoreResult, out List<string> subItems)
        {
            new MzdovaSlozkaClient().RestoreRecord(idRecord, idUser, out restoreResult, out subItems);
        }
        protected override void ExecRecord(ExecRecordRequest request, out ExecRecordResponse response) { new MzdovaSlozkaClient().ExecRecord(request, out response); }
        public override EditRecord GetEditRecord(Guid id, Guid idUzivatel, bool history)
        {
            return GetEditRecordSpecial(new MzdovaSlozkaClient().GetEditRecord(id, idUzivatel, history));
        }
        protected override List<EditRecord> GetEditRecords(List<Guid> idRecords) { return new MzdovaSlozkaClient().GetEditRecords(idRecords); }

        /// <summary>
        /// Záznam řádku seznamu se načte ze služby celý.
        /// </summary>
        public override EditRecord GetEditRecordFromListRecord(ListRecord listRecord)
        {
            if (listRecord == null) return null;
            return GetEditRecordFromListRecordExtentd(listRecord, GetEditRecord(listRecord.IdRecord, AppManager.ObjectAM.IdUser, false));
        }
        public override string GetRecordDescriptionFromListRecord(ListRecord listRecord)
        {
            return SpecialDescription(listRecord, string.Format("{0}", listRecord.GetColValue(PropertyAlias("Nazev"))));
        }
        public override EditRecord GetNewRecord()
        {
            EditRecord record = GetNewRecordSpecial(new MzdovaSlozka(Guid.NewGuid()));
            record.SetChangedFalse();
            return record;
        }
        protected override object GetPropertyValue(EditRecord editRecord, string propertyName, out bool hasProperty)
        {
            return AgendaDochazkyHelper.GetPropertyValue(editRecord, propertyName, out hasProperty);
        }
        protected override IEditAble CreateControl(string aliasColumn)
        {
            IEditAble control;
            switch (aliasColumn)
            {
                // SettingHolder is edited by a composite control that holds a type combo and one
                // settings panel per component type. All panels start hidden, so only the chosen
                // type's settings are meant to show.
                case "SettingHolder":
                    control = new MzdovaSlozkaSettingControl();
                    control.UserControl.Name = aliasColumn;
                    break;
                // The parent component is picked from this same MzdovaSlozka agenda, so components
                // reference one another.
                case "DpNadrazenaSlozka": control = AgendaDochazkyHelper.CreateTransferEdit(aliasColumn, KodAgenda.MzdovaSlozka); break;
                // KodExt has a shorter limit of 15 characters than the 100 used for the shared
                // text columns.
                case "KodExt":
                    control = new TextEdit();
                    ((TextEdit)control.UserControl).Properties.MaxLength = 15;
                    control.UserControl.Name = aliasColumn;
                    break;
                // These five aliases are yes/no flags edited with plain check boxes.
                case "JePritomnost":
                case "Zobrazovat":
                case "EditovatelnySoucet":
                case "DisplayBold":
                case "DisplayItalic":
                    control = new CheckEdit();
                    control.UserControl.Name = aliasColumn;
                    break;
                default: control = AgendaDochazkyHelper.CreateControl(aliasColumn); break;
            }
            return UpdateControlSpecial(control, aliasColumn);
        }

        /// <summary>
        /// Vlastní formulář složky: typ a nastavení, tlačítka jejích systémových součtů.
        /// </summary>
        public override frmEdit GetFormEdit(GlobalWin.Agenda agenda, EditRecord lastHistoryRecord)
        {
            // This agenda opens frmEditMzdovaSlozka instead of the base edit form, passing the
            // agenda and lastHistoryRecord.
            return new frmEditMzdovaSlozka(agenda, lastHistoryRecord);
        }

        /// <summary>
        /// Systémové součtové složky (denní, týdenní, měsíční, roční součet) dané složky.
        /// </summary>
        public List<MzdovaSlozka> GetSystemoveSlozky(MzdovaSlozka mzdovaSlozka, bool history)
        {
            // Loads the summary components for the given component and the current user. A null
            // from the service becomes an empty list, so callers can loop over the result without
            // a null check.
            return new MzdovaSlozkaClient().GetMzdoveSlozkySystemove(mzdovaSlozka, AppManager.ObjectAM.IdUser, history) ?? new List<MzdovaSlozka>();
        }
    }
}
