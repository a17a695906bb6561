/*
 * Provides the grid agenda for organisational structure type records, with name, note and icon
 * fields. The base Agenda class drives the workflow and calls these overrides to build editors,
 * read properties by name, and convert list rows into edit records. Loading, deleting, restoring
 * and executing records are forwarded to a new OrganizacniStrukturaTypService for each call, and
 * batch loading goes to OrganizacniStrukturaTypClient. Hook methods such as UpdateControlSpecial,
 * GetNewRecordSpecial and GetEditRecordFromListRecordExtentd are called at fixed points so
 * subclasses or the base class can change results before they are returned.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Text;
using System.Web.UI;
using System.Web.UI.HtmlControls;
using System.Reflection;

using DevExpress.Web.ASPxEditors;
using DevExpress.Web.ASPxGridView;
using DevExpress.Web.ASPxTreeList;

using BRILAVIO.WebControls.DevExpr;
using BRILAVIO.WebControls.DevExpr.ASPxEditors;

using BRILAVIO.BriroVio.Client.BaseObjects;
using BRILAVIO.BriroVio.Client.BaseWeb;
using BRILAVIO.BriroVio.Client.GlobalWeb;
using BRILAVIO.BriroVio.Client.Base;
using BRILAVIO.BriroVio.Server.BaseService;
using BRILAVIO.BriroVio.Client.Global;

using ASPxTextBox = BRILAVIO.WebControls.DevExpr.ASPxEditors.ASPxTextBox;
using ASPxComboBox = BRILAVIO.WebControls.DevExpr.ASPxEditors.ASPxComboBox;

namespace BRILAVIO.BriroVio.Client.BaseWeb
{
    public class AgendaOrganizacniStrukturaTyp : Agenda
    {
        #region Constructors

        public AgendaOrganizacniStrukturaTyp()
                : base(KodAgenda.BASE, 73, ListControlType.Grid)
        {
            // ConstructorExtend runs after the base constructor, so the agenda code, the number 73
            // and the Grid list type are already set when it runs.
            ConstructorExtend();
        }

        #endregion Constructors

        #region Abstract property implementation

        /// <summary>
        /// Reads a property by reflection, so any public property of OrganizacniStrukturaTyp works
        /// without changing this method; the cast throws if the record is another EditRecord type.
        /// </summary>
        protected override object GetPropertyValue(EditRecord editRecord, String propertyName, out bool hasProperty)
        {
            OrganizacniStrukturaTyp record = (OrganizacniStrukturaTyp)editRecord;

            PropertyInfo info = typeof(OrganizacniStrukturaTyp).GetProperty(propertyName);
            hasProperty = true;

            // A missing property sets hasProperty to false, which tells the caller "no such
            // property" apart from a property whose value is null; both cases return null.
            if (info == null)//doesnot have property
                hasProperty = false;
            else
                return info.GetValue(record, null);

            return null;
        }

        #endregion Abstract property implementation	

        #region Abstract method implementation

        /// <summary>
        /// Builds the editor for a column alias; an alias not listed leaves resultControl null, and
        /// since UpdateControlSpecial returns its input unchanged here, null is returned.
        /// </summary>
        protected override IEditAble CreateControl(String aliasColumn, bool IsNewRecord, bool IsPostCallBack)
        {
            IEditAble resultControl = null;
            System.Type valueType = null;
            ListEditItem[] enumItemCollection = null;


            switch (aliasColumn)
            {
                case "Nazev":
                    resultControl = new ASPxTextBox();
                    ((ASPxTextBox)resultControl.UserControl).ID = aliasColumn;
                    ((ASPxTextBox)resultControl.UserControl).MaxLength = 100;
                    break;

                case "Poznamka":
                    resultControl = new ASPxMemoEdit();
                    ((ASPxMemoEdit)resultControl.UserControl).ID = aliasColumn;
                    ((ASPxMemoEdit)resultControl.UserControl).Rows = 5;
                    ((ASPxMemoEdit)resultControl.UserControl).ClientSideEvents.Init = "function(s, e) { return setMaxLength(s.GetInputElement(), 4000); }";
                    break;

                case "ImageIndex":
                    // Reuses CreateListCollection so the combo's item values and TypeOfValues (int
                    // for this alias) come from one definition.
                    enumItemCollection = CreateListCollection(aliasColumn, out valueType);
                    resultControl = new ASPxComboBox();
                    ((ASPxComboBox)resultControl.UserControl).ID = aliasColumn;
                    ((ASPxComboBox)resultControl.UserControl).TypeOfValues = valueType;


                    // Items with an image URL are added with their icon; the rest get only text
                    // and value, which here is an empty text.
                    if (enumItemCollection != null)
                        foreach (ListEditItem item in enumItemCollection)
                            if (item.ImageUrl.Length > 0)
                                ((ASPxComboBox)resultControl.UserControl).Items.Add(item.Text, item.Value, item.ImageUrl);
                            else
                                ((ASPxComboBox)resultControl.UserControl).Items.Add(item.Text, item.Value);




                    break;
            }


            // Every editor, including the null one for an unknown alias, passes through this hook
            // before it is returned.
            return UpdateControlSpecial(resultControl, aliasColumn, IsNewRecord, IsPostCallBack);
        }

        protected override String GetHistoryCaption()
        {
            return WebResourceManager.GetString("Agenda_HistoryCaption_OrganizacniStrukturaTyp");
        }

        protected override String GetPresentCaption()
        {
            return WebResourceManager.GetString("Agenda_PresentCaption_OrganizacniStrukturaTyp");
        }

        protected override String GetPresentCaptionRecord()
        {
            return WebResourceManager.GetString("Agenda_PresentCaptionRecord_OrganizacniStrukturaTyp");
        }

        protected override void DeleteById(Guid id, Guid idUzivatel)
        {
            // Each call creates a new service instance; nothing is kept between calls.
            new OrganizacniStrukturaTypService().DeleteById(id, idUzivatel);
        }

        protected override void RestoreRecord(Guid idRecord, Guid idUser, out ExecRestoreRecordResult restoreResult, out System.Collections.Generic.List<String> subItems)
        {
            new OrganizacniStrukturaTypService().RestoreRecord(idRecord, idUser, out restoreResult, out subItems);
        }

        protected override void ExecRecord(ExecRecordRequest request, out ExecRecordResponse response)
        {
            new OrganizacniStrukturaTypService().ExecRecord(request, out response);
        }

        public override EditRecord GetEditRecord(Guid id, Guid idUzivatel, bool history)
        {
            EditRecord result = new OrganizacniStrukturaTypService().GetEditRecord(id, idUzivatel, history);
            // The record loaded from the service goes through GetEditRecordSpecial, so a changed
            // hook can alter or replace what callers get.
            return GetEditRecordSpecial(result);
        }

        protected override List<EditRecord> GetEditRecords(List<Guid> idRecords)
        {
            // Batch loading uses the client class instead of the service used for single records.
            return new OrganizacniStrukturaTypClient().GetEditRecords(idRecords);
        }

        #endregion Abstract method implementation	

        #region Virtual method inheritage

        public override EditRecord GetEditRecordFromListRecord(ListRecord listRecord)
        {
            // A null list row yields null rather than an exception.
            if (listRecord == null)
                return null;

            // CasZmeny is unboxed straight to DateTime, so a missing or null value in that column
            // fails here; the third argument is always Guid.Empty.
            EditRecord result = new OrganizacniStrukturaTyp(listRecord.IdRecord, (DateTime)(listRecord.GetColValue(PropertyAlias("CasZmeny"))), Guid.Empty,
                                                 (String)listRecord.GetColValue(PropertyAlias("Zmenil")), false);
            // The extension hook runs before the field assignments below, so ImageIndex, Nazev and
            // Poznamka set afterwards overwrite whatever the hook put in those fields.
            result = GetEditRecordFromListRecordExtentd(listRecord, result);


            result.ImageIndex = listRecord.GetImageIndex();

            // Nazev and Poznamka are optional columns: if GetColValue throws KeyNotFoundException
            // because the list lacks them, the field keeps its default.
            try
            { ((OrganizacniStrukturaTyp)result).Nazev = (String)(listRecord.GetColValue(PropertyAlias("Nazev"))); }
            catch (KeyNotFoundException) { }
            try
            { ((OrganizacniStrukturaTyp)result).Poznamka = (String)(listRecord.GetColValue(PropertyAlias("Poznamka"))); }
            catch (KeyNotFoundException) { }

            return result;
        }

        public override String GetRecordDescriptionFromListRecord(ListRecord listRecord)
        {
            // The description is just the name; String.Format turns a null Nazev into an empty
            // string before SpecialDescription gets it, but a null listRecord is not guarded here.
            String result = String.Format("{0}", (String)(listRecord.GetColValue(PropertyAlias("Nazev"))));
            return SpecialDescription(listRecord, result);
        }

        public override EditRecord GetNewRecord()
        {
            // A fresh Guid is the new record's id, so each call gives a separate record.
            EditRecord result = new OrganizacniStrukturaTyp(Guid.NewGuid());

            result = GetNewRecordSpecial(result);

            // Clearing the changed flag after the defaults are set means values such as ImageIndex
            // 57 are not treated as user edits.
            result.SetChangedFalse();

            return result;
        }

        public override ListEditItem[] CreateListCollection(String aliasColumn, out System.Type valueType)
        {
            ListEditItem[] listCol = null;
            // Aliases other than ImageIndex return null with valueType set to the System.Nullable
            // type.
            valueType = typeof(Nullable);

            switch (aliasColumn)
            {
                case "ImageIndex":

                    valueType = typeof(int);

                    // Twenty icon entries with empty text; the array order, not the numeric value,
                    // sets the order shown in the combo, e.g. 57 first and 88 last.
                    listCol = new ListEditItem[] { 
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

            return listCol;
        }

        #endregion Virtual method inheritage

        #region Own's method

        protected override IEditAble UpdateControlSpecial(IEditAble resultControl, String aliasColumn, bool isNewRecord, bool IsPostCallBack)
        {
            // No-op hook: the control is returned exactly as CreateControl built it.
            return resultControl;
        } 	
        
        /// <summary>
        /// Defaults a new record's ImageIndex to 57, the first entry in the ImageIndex list, so the
        /// combo opens with a listed icon selected.
        /// </summary>
        protected override EditRecord GetNewRecordSpecial(EditRecord result)
        {
            ((OrganizacniStrukturaTyp)result).ImageIndex = 57;
            return result;
        }
        #endregion Own's method	

    }


}
