/*
 * A web agenda for ModAktualizace records. The constructor passes the base Agenda this agenda's
 * code, a fixed numeric value and a list-view layout, and the overrides below supply the
 * record-specific parts the base calls into. Deletes, restores, executes and loads each use a
 * client created for that call only. Loaded records pass through GetEditRecordSpecial. List rows
 * are turned into edit records by copying the change columns and then the optional Poznamka, Nazev
 * and Hodnota columns. CreateControl chooses editors for Poznamka and Nazev and then always hands
 * off to UpdateControlSpecial, which puts a ModHodnotaControl in place for Hodnota.
 */
using System;
using System.Collections.Generic;
using System.Reflection;
using System.Text;
using System.Web.UI;
using System.Web.UI.WebControls;
using DevExpress.Web.ASPxEditors;
using BRILAVIO.BriroVio.Client.Access;
using BRILAVIO.BriroVio.Client.BaseObjects;
using BRILAVIO.BriroVio.Client.Global;
using BRILAVIO.BriroVio.Client.GlobalWeb;
using BRILAVIO.BriroVio.Client.GlobalWeb.Controls;
using BRILAVIO.WebControls.DevExpr;
using BRILAVIO.WebControls.DevExpr.ASPxEditors;
using BRILAVIO.BriroVio.Server.AccessService;

namespace BRILAVIO.BriroVio.Client.AccessWeb
{
    /// <summary>
    /// Declares no fields of its own, and every service client is a local inside the method that
    /// uses it, so serialization carries only what the base class holds.
    /// </summary>
    [Serializable]
    public class AgendaModAktualizace : Agenda
    {
        public AgendaModAktualizace()
            :
            base(KodAgenda.ModAktualizace, 67, ListControlType.ListView)
        {
            ConstructorExtend();
        }

        /// <summary>
        /// Reads a property by name through reflection. GetProperty(string) matches only public
        /// properties with the exact, case-sensitive name. For "Nazev" it sets hasProperty to true
        /// and returns the record's value. For an unknown name it sets hasProperty to false and
        /// returns null, so callers must check the flag to tell a missing property from a null
        /// value.
        /// </summary>
        protected override object GetPropertyValue(BaseObjects.EditRecord editRecord, string propertyName, out bool hasProperty)
        {
            // The cast throws InvalidCastException if the record is of another type.
            ModAktualizace record = (ModAktualizace)editRecord;
            PropertyInfo pi = typeof(ModAktualizace).GetProperty(propertyName);
            hasProperty = (pi != null);
            if (!hasProperty)
                return null;

            return pi.GetValue(record, null);
        }

        protected override IEditAble CreateControl(string aliasColumn, bool IsNewRecord, bool IsPostCallBack)
        {
            // Stays null for columns not handled below, so the result is null for any column that
            // UpdateControlSpecial also leaves alone.
            IEditAble resultControl = null;
            switch (aliasColumn)
            {
                // A memo of five rows. Its client Init handler calls setMaxLength on the input
                // element with 4000, so the length cap is set in the browser and not through a
                // server-side MaxLength.
                case "Poznamka":
                    resultControl = new ASPxMemoEdit();
                    // The column alias becomes the control ID.
                    resultControl.UserControl.ID = aliasColumn;
                    ((ASPxMemo)resultControl.UserControl).Rows = 5;
                    ((ASPxMemo)resultControl.UserControl).ClientSideEvents.Init = "function(s, e) { return setMaxLength(s.GetInputElement(), 4000); }";
                    break;
                // A single-line box capped by MaxLength at 100 characters.
                case "Nazev":
                    resultControl = new BRILAVIO.WebControls.DevExpr.ASPxEditors.ASPxTextBox();
                    resultControl.UserControl.ID = aliasColumn;
                    ((BRILAVIO.WebControls.DevExpr.ASPxEditors.ASPxTextBox)resultControl.UserControl).MaxLength = 100;
                    break;
            }
            // Every column goes through UpdateControlSpecial, so what it does there takes
            // precedence over the editors chosen above.
            return UpdateControlSpecial(resultControl, aliasColumn, IsNewRecord, IsPostCallBack);
        }

        /// <summary>
        /// The three caption methods return localized strings whose resource keys end in this
        /// agenda's name.
        /// </summary>
        protected override string GetHistoryCaption()
        {
            return WebResourceManager.GetString("Agenda_HistoryCaption_ModAktualizace");
        }

        protected override string GetPresentCaption()
        {
            return WebResourceManager.GetString("Agenda_PresentCaption_ModAktualizace");
        }

        protected override string GetPresentCaptionRecord()
        {
            return WebResourceManager.GetString("Agenda_PresentCaptionRecord_ModAktualizace");
        }

        protected override void DeleteById(Guid id, Guid idUzivatel)
        {
            // The service instance is held through the client type, created for this one call and
            // then dropped.
            BRILAVIO.BriroVio.Client.Access.ModAktualizaceClient agendaClient = new BRILAVIO.BriroVio.Server.AccessService.ModAktualizaceService();
            agendaClient.DeleteById(id, idUzivatel);
        }

        protected override void RestoreRecord(Guid idRecord, Guid idUser, out ExecRestoreRecordResult restoreResult, out List<string> subItems)
        {
            BRILAVIO.BriroVio.Client.Access.ModAktualizaceClient agendaClient = new BRILAVIO.BriroVio.Server.AccessService.ModAktualizaceService();
            agendaClient.RestoreRecord(idRecord, idUser, out restoreResult, out subItems);
        }

        /// <summary>
        /// Passes the request on unchanged, and the response comes straight from the client.
        /// </summary>
        protected override void ExecRecord(ExecRecordRequest request, out ExecRecordResponse response)
        {
            BRILAVIO.BriroVio.Client.Access.ModAktualizaceClient agendaClient = new BRILAVIO.BriroVio.Server.AccessService.ModAktualizaceService();
            agendaClient.ExecRecord(request, out response);
        }

        public override BaseObjects.EditRecord GetEditRecord(Guid id, Guid idUzivatel, bool history)
        {
            BRILAVIO.BriroVio.Client.Access.ModAktualizaceClient agendaClient = new BRILAVIO.BriroVio.Server.AccessService.ModAktualizaceService();
            // The history flag goes through as given, and the record that comes back is passed
            // through GetEditRecordSpecial before it is returned.
            BaseObjects.EditRecord editRecord = agendaClient.GetEditRecord(id, idUzivatel, history);
            return GetEditRecordSpecial(editRecord);
        }

        protected override List<BaseObjects.EditRecord> GetEditRecords(List<Guid> idRecords)
        {
            // Unlike the other calls, this one constructs ModAktualizaceClient itself and not the
            // service type.
            BRILAVIO.BriroVio.Client.Access.ModAktualizaceClient agendaClient = new Client.Access.ModAktualizaceClient();
            return agendaClient.GetEditRecords(idRecords);
        }

        /// <summary>
        /// Builds an edit record from list data alone, without any client call.
        /// </summary>
        public override BaseObjects.EditRecord GetEditRecordFromListRecord(ListRecord listRecord)
        {
            // A null row gives a null record and not an exception.
            if (listRecord == null)
                return null;

            // The id, CasZmeny and Zmenil must be in the row with these types, because their casts
            // are not guarded. The third and fifth constructor arguments are fixed.
            BaseObjects.EditRecord editRecord = new BRILAVIO.BriroVio.Client.Access.ModAktualizace(
                (Guid)listRecord.IdRecord,
                (DateTime)listRecord.GetColValue(PropertyAlias("CasZmeny")),
                Guid.Empty,
                (string)listRecord.GetColValue(PropertyAlias("Zmenil")),
                false);

            // The hook may return another record. The casts below assume it is still a
            // ModAktualizace.
            editRecord = GetEditRecordFromListRecordExtentd(listRecord, editRecord);
            // Set after the hook, so the row's image index wins over any the hook assigned.
            editRecord.ImageIndex = listRecord.GetImageIndex();
            // Each optional column has its own try block. A KeyNotFoundException for one, for
            // example a list without Poznamka, leaves only that property unset, and the next two
            // columns are still read.
            try { ((ModAktualizace)editRecord).Poznamka = (string)listRecord.GetColValue(PropertyAlias("Poznamka")); }
            catch (KeyNotFoundException) { }
            try { ((ModAktualizace)editRecord).Nazev = (string)listRecord.GetColValue(PropertyAlias("Nazev")); }
            catch (KeyNotFoundException) { }
            try { ((ModAktualizace)editRecord).Hodnota = (string)listRecord.GetColValue(PropertyAlias("Hodnota")); }
            catch (KeyNotFoundException) { }
            return editRecord;
        }

        public override string GetRecordDescriptionFromListRecord(ListRecord listRecord)
        {
            // The description is the Nazev text alone, and a null Nazev formats as an empty
            // string. A failed lookup here is not caught, unlike in GetEditRecordFromListRecord.
            string recordDescription = String.Format("{0}",
                (string)listRecord.GetColValue(PropertyAlias("Nazev")));

            return SpecialDescription(listRecord, recordDescription);
        }

        public override BaseObjects.EditRecord GetNewRecord()
        {
            // A fresh Guid gives the new record its own id before any save.
            BaseObjects.EditRecord resultRecord = new BRILAVIO.BriroVio.Client.Access.ModAktualizace(Guid.NewGuid());

            resultRecord = GetNewRecordSpecial(resultRecord);
            // Runs last, on the record that GetNewRecordSpecial returned, after the hook has
            // filled it in.
            resultRecord.SetChangedFalse();
            return resultRecord;
        }

        /// <summary>
        /// The second stage of control creation. For Hodnota, whatever was passed in is replaced by
        /// a new ModHodnotaControl at full width that carries this agenda's code. Every other
        /// column gets the passed control back unchanged, null included.
        /// </summary>
        protected override IEditAble UpdateControlSpecial(IEditAble resultControl, string aliasColumn, bool isNewRecord, bool IsPostCallBack)
        {
            switch (aliasColumn)
            {
                case "Hodnota":
                    // Unlike the editors in CreateControl, this control gets no ID here.
                    resultControl = new ModHodnotaControl();
                    ((ModHodnotaControl)resultControl.UserControl).Width = Unit.Percentage(100);
                    ((ModHodnotaControl)resultControl.UserControl).KodAgenda = KodAgenda;
                    break;
            }
            return resultControl;
        }
    }
}
