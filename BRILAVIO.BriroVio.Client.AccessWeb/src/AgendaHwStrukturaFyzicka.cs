/*
 * Runs the edit screen for HwStrukturaFyzicka records on top of the Agenda base class. The editor
 * builds two controls, a text box for Nazev and a memo for Poznamka, and reads record properties
 * by name through reflection. Each load, save, delete or restore creates a new
 * HwStrukturaFyzickaService, and bulk loads use HwStrukturaFyzickaClient. List rows are turned
 * into edit records by copying their columns. Most results then pass through a base-class hook
 * (the *Special and *Extentd methods) before they are returned.
 */
using System;
using System.Collections.Generic;
using System.Text;
using System.Web.UI;
using DevExpress.Web;
using DevExpress.Web.ASPxEditors;
using BRILAVIO.WebControls.DevExpr.ASPxEditors;
using BRILAVIO.WebControls.DevExpr;
using System.Reflection;
using BRILAVIO.BriroVio.Client.Global;
using BRILAVIO.BriroVio.Client.GlobalWeb;
using BRILAVIO.BriroVio.Client.Access;
using BRILAVIO.BriroVio.Client.BaseObjects;
using BRILAVIO.BriroVio.Server.AccessService;
using ASPxTextBox = BRILAVIO.WebControls.DevExpr.ASPxEditors.ASPxTextBox;

namespace BRILAVIO.BriroVio.Client.AccessWeb
{
    [Serializable()]
    public class AgendaHwStrukturaFyzicka : Agenda
    {
        /// <summary>
        /// ConstructorExtend runs only after the base constructor has stored the agenda code, the
        /// number 80 and the list control type, so it can rely on those being set.
        /// </summary>
        public AgendaHwStrukturaFyzicka()
            : base(KodAgenda.eHwStrukturaFyzicka, 80, ListControlType.IkonaSPopisky)
        {
            ConstructorExtend();
        }

        /// <summary>
        /// The cast comes before the property lookup, so passing a record of another type throws
        /// InvalidCastException even when the name is unknown. A null return with hasProperty false
        /// means the name is unknown, while a null with hasProperty true is a real null value.
        /// </summary>
        protected override object GetPropertyValue(EditRecord editRecord, string propertyName, out bool hasProperty)
        {
            HwStrukturaFyzicka record = (HwStrukturaFyzicka)editRecord;
            // The lookup is against the declared HwStrukturaFyzicka type, so public properties it
            // inherits from EditRecord are found as well.
            PropertyInfo info = typeof(HwStrukturaFyzicka).GetProperty(propertyName);
            hasProperty = (info != null);
            if (!hasProperty)
            {
                return null;
            }
            return info.GetValue(record, null);
        }

        protected override IEditAble CreateControl(string aliasColumn, bool IsNewRecord, bool IsPostCallBack)
        {
            // For any alias other than the two cases below, control stays null and is handed to
            // UpdateControlSpecial as null.
            IEditAble control = null;

            switch (aliasColumn)
            {
                case "Nazev":
                    control = new ASPxTextBox();
                    // The control ID is set to the column alias, so each editor can be matched
                    // back to its column by ID.
                    control.UserControl.ID = aliasColumn;
                    ((ASPxTextBoxBase)control.UserControl).MaxLength = 100;
                    break;
                case "Poznamka":
                    control = new ASPxMemoEdit();
                    control.UserControl.ID = aliasColumn;
                    ((ASPxMemo)control.UserControl).Rows = 5;
                    ((ASPxMemo)control.UserControl).ClientSideEvents.Init = "function(s, e) { return setMaxLength(s.GetInputElement(), 4000); }";
                    break;
            }
            return UpdateControlSpecial(control, aliasColumn, IsNewRecord, IsPostCallBack);
        }

        protected override string GetHistoryCaption()
        {
            return WebResourceManager.GetString("Agenda_HistoryCaption_HwStrukturaFyzicka");
        }

        protected override string GetPresentCaption()
        {
            return WebResourceManager.GetString("Agenda_PresentCaption_HwStrukturaFyzicka");
        }

        protected override string GetPresentCaptionRecord()
        {
            return WebResourceManager.GetString("Agenda_PresentCaptionRecord_HwStrukturaFyzicka");
        }

        protected override void DeleteById(Guid id, Guid idUzivatel)
        {
            // No service instance is kept between calls, and the delete, restore and exec methods
            // below follow the same pattern.
            HwStrukturaFyzickaService service = new HwStrukturaFyzickaService();
            service.DeleteById(id, idUzivatel);
        }

        protected override void RestoreRecord(Guid idRecord, Guid idUser,
            out Global.ExecRestoreRecordResult restoreResult, out List<string> subItems)
        {
            HwStrukturaFyzickaService service = new HwStrukturaFyzickaService();
            service.RestoreRecord(idRecord, idUser, out restoreResult, out subItems);
        }

        protected override void ExecRecord(ExecRecordRequest request, out ExecRecordResponse response)
        {
            HwStrukturaFyzickaService service = new HwStrukturaFyzickaService();
            service.ExecRecord(request, out response);
        }

        public override EditRecord GetEditRecord(Guid id, Guid idUzivatel, bool history)
        {
            HwStrukturaFyzickaService service = new HwStrukturaFyzickaService();
            EditRecord result;
            result = service.GetEditRecord(id, idUzivatel, history);
            // The record returned by the service goes through GetEditRecordSpecial before the
            // caller sees it.
            return GetEditRecordSpecial(result);
        }

        protected override List<EditRecord> GetEditRecords(List<Guid> idRecords)
        {
            HwStrukturaFyzickaClient client = new HwStrukturaFyzickaClient();
            return client.GetEditRecords(idRecords);
        }

        public override EditRecord GetEditRecordFromListRecord(ListRecord listRecord)
        {
            // A null list row gives null instead of an exception.
            if (listRecord == null)
            {
                return null;
            }
            // The CasZmeny and Zmenil reads are not guarded like the Nazev and Poznamka reads
            // below, so if either fails, the exception reaches the caller. Guid.Empty is passed
            // for the third argument.
            EditRecord record = new HwStrukturaFyzicka(
                 listRecord.IdRecord,
                 (DateTime)listRecord.GetColValue(this.PropertyAlias("CasZmeny")),
                 Guid.Empty,
                 (string)listRecord.GetColValue(this.PropertyAlias("Zmenil")),
                 false);

            // The hook may return a different record, so the lines that follow write to whatever
            // it returned.
            record = GetEditRecordFromListRecordExtentd(listRecord, record);
            record.ImageIndex = listRecord.GetImageIndex();
            // A list without a Nazev or Poznamka column throws KeyNotFoundException, which is
            // swallowed here and leaves that property at its constructed value.
            try
            {
                ((HwStrukturaFyzicka)record).Nazev = (string)listRecord.GetColValue(this.PropertyAlias("Nazev"));
            }
            catch (KeyNotFoundException)
            { };
            try
            {
                ((EditRecord)(HwStrukturaFyzicka)record).Poznamka = (string)listRecord.GetColValue(this.PropertyAlias("Poznamka"));
            }
            catch (KeyNotFoundException)
            { };
            return record;
        }

        public override string GetRecordDescriptionFromListRecord(ListRecord listRecord)
        {
            // With "{0}", a null Nazev becomes an empty string instead of throwing, and
            // SpecialDescription can still change the text.
            string result = string.Format("{0}",
                 (string)listRecord.GetColValue(this.PropertyAlias("Nazev"))
                );

            return SpecialDescription(listRecord, result);
        }

        public override EditRecord GetNewRecord()
        {
            EditRecord result;
            result = new HwStrukturaFyzicka(System.Guid.NewGuid());
            result = GetNewRecordSpecial(result);
            // SetChangedFalse runs after GetNewRecordSpecial, so any defaults the hook sets are
            // not counted as user changes.
            result.SetChangedFalse();

            return result;
        }

        /// <summary>
        /// The id is tried against three other screens in order: SpravceZarizeni, then
        /// KomunikacniLinka, then AdresovyBod. The first screen that returns a record gives the ida
        /// code in the link. Each miss costs one service call, and null means none of them knew the
        /// id. The link is that screen's own edit link.
        /// </summary>
        public override string UrlShowEditRecord(Guid id, string urlBack, Guid idUser)
        {
            EditRecord record = null;

            Agenda agenda;

            agenda = new AgendaSpravceZarizeni();
            record = agenda.GetEditRecord(id, idUser, false);
            if (record == null)
            {
                agenda = new AgendaKomunikacniLinka();
                record = agenda.GetEditRecord(id, idUser, false);
            }
            if (record == null)
            {
                agenda = new AgendaAdresovyBod();
                record = agenda.GetEditRecord(id, idUser, false);
            }
            // All three screens returned null for this id.
            if (record == null)
            {
                return null;
            }

            // agenda still refers to the last screen tried, which is the one that found the
            // record, and building the link is delegated to it.
            return agenda.UrlShowEditRecord(id, urlBack, idUser);
        }
    }
}
