/*
 * Runs the edit screen for HwStrukturaTyp records on top of Agenda, in the same shape as the other
 * hardware agendas. It adds an icon picker for the ImageIndex column. CreateListCollection
 * supplies a fixed list of icon indexes, each paired with an image URL from WebResourceManager and
 * an Int32 value type. CreateControl loads that list into a combo box. GetNewRecordSpecial gives a
 * new record the first icon in the list. Data access goes through a new HwStrukturaTypService for
 * each single-record call and through HwStrukturaTypClient for bulk loads. List rows are mapped
 * into edit records column by column, and optional columns are allowed to be missing.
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
using ASPxComboBox = BRILAVIO.WebControls.DevExpr.ASPxEditors.ASPxComboBox;

namespace BRILAVIO.BriroVio.Client.AccessWeb
{
    [Serializable()]
    public class AgendaHwStrukturaTyp : Agenda
    {
        public AgendaHwStrukturaTyp()
            : base(KodAgenda.eHwStrukturaTyp, 74, ListControlType.JeVyberu)
        {
            // Runs after the base constructor has stored the agenda code, the number 74 and
            // ListControlType.JeVyberu.
            ConstructorExtend();
        }

        protected override object GetPropertyValue(EditRecord editRecord, string propertyName, out bool hasProperty)
        {
            // A record of the wrong type throws at this cast before any property lookup. When
            // hasProperty comes back false, the returned null means the property name is unknown.
            HwStrukturaTyp record = (HwStrukturaTyp)editRecord;
            PropertyInfo info = typeof(HwStrukturaTyp).GetProperty(propertyName);
            hasProperty = (info != null);
            if (!hasProperty)
            {
                return null;
            }
            return info.GetValue(record, null);
        }

        protected override IEditAble CreateControl(string aliasColumn, bool IsNewRecord, bool IsPostCallBack)
        {
            IEditAble control = null;
            // listCol and valueType are filled only in the ImageIndex case.
            ListEditItem[] listCol = null;
            Type valueType = null;

            // Any alias not handled here leaves control null, and UpdateControlSpecial still
            // receives it.
            switch (aliasColumn)
            {
                case "Nazev":
                    control = new ASPxTextBox();
                    control.UserControl.ID = aliasColumn;
                    ((ASPxTextBoxBase)control.UserControl).MaxLength = 100;
                    break;
                case "Poznamka":
                    control = new ASPxMemoEdit();
                    control.UserControl.ID = aliasColumn;
                    ((ASPxMemo)control.UserControl).Rows = 5;
                    ((ASPxMemo)control.UserControl).ClientSideEvents.Init = "function(s, e) { return setMaxLength(s.GetInputElement(), 4000); }";
                    break;
                case "ImageIndex":
                    // CreateListCollection returns both the items and their value type, which for
                    // ImageIndex is Int32, so the combo reports the icon number as an integer.
                    listCol = CreateListCollection(aliasColumn, out valueType);
                    control = new ASPxComboBox();
                    control.UserControl.ID = aliasColumn;
                    ((ASPxComboBox)control.UserControl).TypeOfValues = valueType;
                    // If CreateListCollection returns null for this alias, the combo is built with
                    // no items.
                    if (listCol != null)
                        foreach (ListEditItem item in listCol)
                        {
                            // Items with an image URL show the icon, and the rest show only their
                            // text, which in this list is empty.
                            if (item.ImageUrl.Length > 0)
                            {
                                ((ASPxComboBox)control.UserControl).Items.Add(item.Text, item.Value, item.ImageUrl);
                            }
                            else
                            {
                                ((ASPxComboBox)control.UserControl).Items.Add(item.Text, item.Value);
                            }
                        }
                    break;
            }
            return UpdateControlSpecial(control, aliasColumn, IsNewRecord, IsPostCallBack);
        }

        protected override string GetHistoryCaption()
        {
            return WebResourceManager.GetString("Agenda_HistoryCaption_HwStrukturaTyp");
        }

        protected override string GetPresentCaption()
        {
            return WebResourceManager.GetString("Agenda_PresentCaption_HwStrukturaTyp");
        }

        protected override string GetPresentCaptionRecord()
        {
            return WebResourceManager.GetString("Agenda_PresentCaptionRecord_HwStrukturaTyp");
        }

        /// <summary>
        /// A new service object is created for this call only, as in the restore, exec and load
        /// methods below.
        /// </summary>
        protected override void DeleteById(Guid id, Guid idUzivatel)
        {
            HwStrukturaTypService service = new HwStrukturaTypService();
            service.DeleteById(id, idUzivatel);
        }

        protected override void RestoreRecord(Guid idRecord, Guid idUser,
            out Global.ExecRestoreRecordResult restoreResult, out List<string> subItems)
        {
            HwStrukturaTypService service = new HwStrukturaTypService();
            service.RestoreRecord(idRecord, idUser, out restoreResult, out subItems);
        }

        protected override void ExecRecord(ExecRecordRequest request, out ExecRecordResponse response)
        {
            HwStrukturaTypService service = new HwStrukturaTypService();
            service.ExecRecord(request, out response);
        }

        public override EditRecord GetEditRecord(Guid id, Guid idUzivatel, bool history)
        {
            HwStrukturaTypService service = new HwStrukturaTypService();
            EditRecord result;
            result = service.GetEditRecord(id, idUzivatel, history);
            // The service result goes through GetEditRecordSpecial before it is returned.
            return GetEditRecordSpecial(result);
        }

        protected override List<EditRecord> GetEditRecords(List<Guid> idRecords)
        {
            HwStrukturaTypClient client = new HwStrukturaTypClient();
            return client.GetEditRecords(idRecords);
        }

        public override EditRecord GetEditRecordFromListRecord(ListRecord listRecord)
        {
            // A null list row gives null instead of throwing.
            if (listRecord == null)
            {
                return null;
            }
            // CasZmeny and Zmenil are read without a guard, so a failure reading either reaches
            // the caller. Guid.Empty fills the third argument.
            EditRecord record = new HwStrukturaTyp(
                 listRecord.IdRecord,
                 (DateTime)listRecord.GetColValue(this.PropertyAlias("CasZmeny")),
                 Guid.Empty,
                 (string)listRecord.GetColValue(this.PropertyAlias("Zmenil")),
                 false);

            // The base hook may replace the record, so later assignments go to its result.
            // ImageIndex then comes from the list row rather than from GetNewRecordSpecial's
            // default.
            record = GetEditRecordFromListRecordExtentd(listRecord, record);
            record.ImageIndex = listRecord.GetImageIndex();
            // A missing Nazev or Poznamka column throws KeyNotFoundException, which is swallowed,
            // so lists showing fewer columns can still build a record.
            try
            {
                ((HwStrukturaTyp)record).Nazev = (string)listRecord.GetColValue(this.PropertyAlias("Nazev"));
            }
            catch (KeyNotFoundException)
            { };
            try
            {
                ((EditRecord)(HwStrukturaTyp)record).Poznamka = (string)listRecord.GetColValue(this.PropertyAlias("Poznamka"));
            }
            catch (KeyNotFoundException)
            { };
            return record;
        }

        public override string GetRecordDescriptionFromListRecord(ListRecord listRecord)
        {
            // If Nazev is null, this formats to an empty string and does not fail.
            string result = string.Format("{0}",
                 (string)listRecord.GetColValue(this.PropertyAlias("Nazev"))
                );

            return SpecialDescription(listRecord, result);
        }

        public override EditRecord GetNewRecord()
        {
            EditRecord result;
            result = new HwStrukturaTyp(System.Guid.NewGuid());
            result = GetNewRecordSpecial(result);
            // GetNewRecordSpecial has already set ImageIndex to 57, and clearing the changed flag
            // afterwards keeps that default from counting as an edit.
            result.SetChangedFalse();

            return result;
        }

        /// <summary>
        /// For any alias other than ImageIndex, the method returns null with valueType left as
        /// typeof(Nullable), and CreateControl then adds no items.
        /// </summary>
        public override ListEditItem[] CreateListCollection(string aliasColumn, out Type valueType)
        {
            ListEditItem[] result = null;
            valueType = typeof(Nullable);
            switch (aliasColumn)
            {
                case "ImageIndex":
                    valueType = typeof(Int32);
                    // The list has 20 entries. Each has empty text, an icon number as its value
                    // and that icon's relative URL. The combo shows them in this order, not in
                    // numeric order, and a record whose ImageIndex is not one of these values has
                    // no matching entry.
                    result = new ListEditItem[] {
                        new ListEditItem("", 57, WebResourceManager.GetIconWithRelativeUrl(57)),
new ListEditItem("", 63, WebResourceManager.GetIconWithRelativeUrl(63)),
new ListEditItem("", 98, WebResourceManager.GetIconWithRelativeUrl(98)),
new ListEditItem("", 99, WebResourceManager.GetIconWithRelativeUrl(99)),
new ListEditItem("", 102, WebResourceManager.GetIconWithRelativeUrl(102)),
new ListEditItem("", 103, WebResourceManager.GetIconWithRelativeUrl(103)),
new ListEditItem("", 95, WebResourceManager.GetIconWithRelativeUrl(95)),
new ListEditItem("", 96, WebResourceManager.GetIconWithRelativeUrl(96)),
new ListEditItem("", 101, WebResourceManager.GetIconWithRelativeUrl(101)),
new ListEditItem("", 100, WebResourceManager.GetIconWithRelativeUrl(100)),
new ListEditItem("", 94, WebResourceManager.GetIconWithRelativeUrl(94)),
new ListEditItem("", 59, WebResourceManager.GetIconWithRelativeUrl(59)),
new ListEditItem("", 91, WebResourceManager.GetIconWithRelativeUrl(91)),
new ListEditItem("", 92, WebResourceManager.GetIconWithRelativeUrl(92)),
new ListEditItem("", 62, WebResourceManager.GetIconWithRelativeUrl(62)),
new ListEditItem("", 90, WebResourceManager.GetIconWithRelativeUrl(90)),
new ListEditItem("", 104, WebResourceManager.GetIconWithRelativeUrl(104)),
new ListEditItem("", 97, WebResourceManager.GetIconWithRelativeUrl(97)),
new ListEditItem("", 93, WebResourceManager.GetIconWithRelativeUrl(93)),
new ListEditItem("", 88, WebResourceManager.GetIconWithRelativeUrl(88))
                    };
                    break;
            }
            return result;
        }

        /// <summary>
        /// This override replaces the base hook, sets only ImageIndex, and sets it to 57, the first
        /// entry in the list above. GetNewRecord calls it before SetChangedFalse, so the default is
        /// not flagged as a change.
        /// </summary>
        protected override EditRecord GetNewRecordSpecial(EditRecord result)
        {
            ((HwStrukturaTyp)result).ImageIndex = 57;

            return result;
        }
    }
}
