/*
 * Adapts the generic Agenda base to ModPristup records. It routes the base class's record
 * operations (fetch, delete, restore, execute, batch load) to fresh ModPristupService or
 * ModPristupClient instances, builds edit records from list rows and supplies an editor per
 * column. Editor creation has two stages: CreateControl builds editors for Poznamka and Nazev,
 * then passes its result through UpdateControlSpecial, which puts a ModHodnotaControl in place for
 * the Hodnota column. Property values are read generically by reflection on ModPristup, and every
 * caption comes from a resource key ending in _ModPristup.
 */
using System;
using System.Collections.Generic;
using System.Text;
using BRILAVIO.BriroVio.Client.Global;
using BRILAVIO.BriroVio.Client.GlobalWeb;
using BRILAVIO.BriroVio.Client.GlobalWeb.Controls;
using BRILAVIO.WebControls.DevExpr;
using BRILAVIO.WebControls.DevExpr.ASPxEditors;
using BRILAVIO.BriroVio.Client.BaseObjects;
using BRILAVIO.BriroVio.Client.Access;
using BRILAVIO.BriroVio.Server.AccessService;
using System.Reflection;

namespace BRILAVIO.BriroVio.Client.AccessWeb
{
    [Serializable]
    public class AgendaModPristup : Agenda
    {
        /// <summary>
        /// Passes the agenda code, the number 71 and a tree-list layout to the base, then runs
        /// ConstructorExtend once the base constructor has finished.
        /// </summary>
        public AgendaModPristup()
            : base(KodAgenda.ModPristup, 71, ListControlType.TreeList)
        {
            ConstructorExtend();
        }
        /// <summary>
        /// Throws InvalidCastException if the record is not a ModPristup.
        /// </summary>
        protected override object GetPropertyValue(EditRecord editRecord, string propertyName, out bool hasProperty)
        {
            ModPristup spec = (ModPristup)editRecord;

            // Reflection finds only public properties and matches the name case-sensitively; an
            // unknown name sets hasProperty to false and yields null rather than throwing.
            PropertyInfo property = typeof(ModPristup).GetProperty(propertyName);
            hasProperty = property != null;
            if (!hasProperty)
                return null;
            return property.GetValue(spec, null);
        }
        // pokud nemam metodu vraci se ta z base tridy - udelana uzivatelem
        protected override IEditAble CreateControl(string aliasColumn, bool IsNewRecord, bool IsPostCallBack)
        {
            // Columns other than the two below leave this null, so UpdateControlSpecial decides
            // whether they get an editor at all.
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
            }
            // Every path ends here, so UpdateControlSpecial can replace or adjust whatever was
            // built above.
            return UpdateControlSpecial(resultControl, aliasColumn, IsNewRecord, IsPostCallBack);
        }

        protected override string GetHistoryCaption()
        {
            return WebResourceManager.GetString("Agenda_HistoryCaption_ModPristup");
        }
        protected override string GetPresentCaption()
        {
            return WebResourceManager.GetString("Agenda_PresentCaption_ModPristup");
        }
        protected override string GetPresentCaptionRecord()
        {
            return WebResourceManager.GetString("Agenda_PresentCaptionRecord_ModPristup");
        }
        protected override void DeleteById(Guid id, Guid idUzivatel)
        {
            new ModPristupService().DeleteById(id, idUzivatel);
        }
        protected override void RestoreRecord(Guid idRecord, Guid idUser, out ExecRestoreRecordResult restoreResult, out List<string> subItems)
        {
            new ModPristupService().RestoreRecord(idRecord, idUser, out restoreResult, out subItems);
        }
        protected override void ExecRecord(ExecRecordRequest request, out ExecRecordResponse response)
        {
            new ModPristupService().ExecRecord(request, out response);
        }
        /// <summary>
        /// The record fetched from the service goes through GetEditRecordSpecial before it is
        /// returned.
        /// </summary>
        public override EditRecord GetEditRecord(Guid id, Guid idUzivatel, bool history)
        {
            EditRecord editRecord = new ModPristupService().GetEditRecord(id, idUzivatel, history);
            return GetEditRecordSpecial(editRecord); // jestlize mam metodu pro tuto agendu
        }
        /// <summary>
        /// Batch loading uses ModPristupClient, while the single-record operations above use
        /// ModPristupService.
        /// </summary>
        protected override List<EditRecord> GetEditRecords(List<Guid> idRecords)
        {
            return new ModPristupClient().GetEditRecords(idRecords);
        }

        public override EditRecord GetEditRecordFromListRecord(ListRecord listRecord)
        {
            // A null row gives a null record instead of an exception.
            if (listRecord == null) return null;
            // CasZmeny and Zmenil are read with no catch, so any failure there propagates; the
            // Guid.Empty and false arguments are fixed for every record built from a row.
            EditRecord result = new ModPristup(listRecord.IdRecord, (DateTime)listRecord.GetColValue(PropertyAlias("CasZmeny")), Guid.Empty, (string)listRecord.GetColValue(PropertyAlias("Zmenil")), false);
            result = GetEditRecordFromListRecordExtentd(listRecord, result);
            result.ImageIndex = listRecord.GetImageIndex();
            // Poznamka, Nazev and Hodnota are optional: if a column is missing, the
            // KeyNotFoundException is swallowed and the property keeps whatever value it had.
            try { ((EditRecord)(ModPristup)result).Poznamka = (string)listRecord.GetColValue(PropertyAlias("Poznamka")); } catch (KeyNotFoundException) { }
            try { ((ModPristup)result).Nazev = (string)listRecord.GetColValue(PropertyAlias("Nazev")); } catch (KeyNotFoundException) { }
            try { ((ModPristup)result).Hodnota = (string)listRecord.GetColValue(PropertyAlias("Hodnota")); } catch (KeyNotFoundException) { }
            return result;
        }

        // parametry jsou pro sestaveni popisu zaznamu te 
        // agendy pro jeji hlavni listing
        // standardni postup
        public override string GetRecordDescriptionFromListRecord(ListRecord listRecord)
        {
            // The description is just the Nazev value; if it is null, String.Format turns it into
            // an empty string before SpecialDescription gets it.
            string description = String.Format("{0}",
                (string)listRecord.GetColValue(PropertyAlias("Nazev")));
            return SpecialDescription(listRecord, description);
        }

        // metoda je udelana v Agenda.cs predkovi
        public override EditRecord GetNewRecord()
        {
            // Each call creates a new random Guid, so two new records never share an id.
            ModPristup result = new ModPristup(Guid.NewGuid());
            result = (ModPristup)GetNewRecordSpecial(result);
            // Runs after GetNewRecordSpecial, so values assigned in that step are already on the
            // record when its changed state is reset.
            result.SetChangedFalse();
            return result;
        }
        // pokud nemam metodu vraci se ta z base tridy - udelana uzivatelem
        // tato metoda ale prijde vsude
        // je to jenom metoda v ktere muzu menit to resultControl
        protected override IEditAble UpdateControlSpecial(IEditAble resultControl, string aliasColumn, bool isNewRecord, bool IsPostCallBack)
        {
            switch (aliasColumn)
            {
                case "Hodnota":
                    // Hodnota gets this editor whatever was passed in, and the editor is given
                    // this agenda's code.
                    resultControl = new ModHodnotaControl();
                    ((ModHodnotaControl)resultControl.UserControl).Width = System.Web.UI.WebControls.Unit.Percentage(100);
                    ((ModHodnotaControl)resultControl.UserControl).KodAgenda = KodAgenda;
                    break;
                default:
                    break;
            }
            // For any column other than Hodnota the incoming control is returned unchanged,
            // including null.
            return resultControl;
        }
    }
}
