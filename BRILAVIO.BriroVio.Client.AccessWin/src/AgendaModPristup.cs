/*
 * Fills in the ModPristup-specific members of an Agenda. It builds editors for the Poznamka, Nazev
 * and Hodnota columns and reads record properties by reflection. Delete, restore, exec and load
 * calls go to a newly created ModPristupClient each time. List rows are mapped to ModPristup
 * records locally, while fetched records go through the base class hooks.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Reflection;

using System.Windows.Forms;

using DevExpress.XtraBars;
using DevExpress.XtraBars.Docking;
using DevExpress.XtraEditors.Repository;
using DevExpress.XtraGrid;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Views.Grid;
using DevExpress.XtraLayout;
using DevExpress.XtraLayout.Utils;

using BRILAVIO.Controls.DevExpr;
using BRILAVIO.Controls.DevExpr.Interface;
using BRILAVIO.Controls.DevExpr.XtraGrid;
using BRILAVIO.Controls.DevExpr.XtraTreeList;

using BRILAVIO.BriroVio.Client.Global;
using BRILAVIO.BriroVio.Client.BaseObjects;

using BRILAVIO.BriroVio.Client.GlobalWin;
using BRILAVIO.BriroVio.Client.Access;
using BRILAVIO.Controls.DevExpr.XtraEditors;

namespace BRILAVIO.BriroVio.Client.AccessWin
{
    public class AgendaModPristup : Agenda
    {
        /// <summary>
        /// A Hodnota column gets a new ModHodnotaControl in place of the passed control, carrying
        /// this agenda's KodAgenda. Any other alias returns the passed control untouched, null
        /// included.
        /// </summary>
        protected override IEditAble UpdateControlSpecial(IEditAble resultControl, String aliasColumn)
        {
            switch (aliasColumn)
            {
                case "Hodnota":
                    resultControl = new ModHodnotaControl();
                    ((ModHodnotaControl)resultControl.UserControl).KodAgenda = this.KodAgenda;
                    break;
            }
            return resultControl;
        }

        public AgendaModPristup()
            : base(KodAgenda.ModPristup, 71, ListControlType.TreeList)
        {
            ConstructorExtend();
        }

        /// <summary>
        /// Finds propertyName as a public property of ModPristup and reads its value from the
        /// record. hasProperty distinguishes a missing property from a null value. A record of
        /// another type fails at the cast.
        /// </summary>
        protected override Object GetPropertyValue(EditRecord editRecord, String propertyName, out Boolean hasProperty)
        {
            ModPristup pr = (ModPristup)editRecord;

            // Zjištění, zda třída má danou vlastnost
            PropertyInfo propertyInfo = typeof(ModPristup).GetProperty(propertyName);
            hasProperty = propertyInfo != null;

            if (!hasProperty)
                return null;

            // Zjištění hodnoty z dané vlastnosti
            return propertyInfo.GetValue(pr, null);
        }

        protected override IEditAble CreateControl(String aliasColumn)
        {
            // Stays null for aliases the switch skips. Only Hodnota is replaced later, so other
            // columns receive no control.
            IEditAble resultControl = null;

            switch (aliasColumn)
            {
                case "Poznamka":
                    resultControl = new MemoEdit();
                    ((MemoEdit)resultControl.UserControl).Name = aliasColumn;
                    ((RepositoryItemTextEdit)((MemoEdit)resultControl.UserControl).Properties).MaxLength = 4000;
                    break;

                case "Nazev":
                    resultControl = new TextEdit();
                    ((TextEdit)resultControl.UserControl).Name = aliasColumn;
                    ((TextEdit)resultControl.UserControl).Properties.MaxLength = 100;
                    break;
            }

            // Called after the switch, so the Hodnota replacement wins.
            return UpdateControlSpecial(resultControl, aliasColumn);
        }

        protected override String GetHistoryCaption()
        {
            return GlobalWin.ResourceManager.ObjectRM.GetString("Agenda_HistoryCaption_ModPristup");
        }

        protected override String GetPresentCaption()
        {
            return GlobalWin.ResourceManager.ObjectRM.GetString("Agenda_PresentCaption_ModPristup");
        }

        protected override String GetPresentCaptionRecord()
        {
            return GlobalWin.ResourceManager.ObjectRM.GetString("Agenda_PresentCaptionRecord_ModPristup");
        }

        protected override void DeleteById(Guid id, Guid idUzivatel)
        {
            // Every server call creates a new ModPristupClient, so no client instance lives beyond
            // one call.
            new ModPristupClient().DeleteById(id, idUzivatel);
        }

        protected override void RestoreRecord(Guid idRecord, Guid idUser, out ExecRestoreRecordResult restoreResult, out List<string> subItems)
        {
            new ModPristupClient().RestoreRecord(idRecord, idUser, out restoreResult, out subItems);
        }

        protected override void ExecRecord(ExecRecordRequest request, out ExecRecordResponse response)
        {
            new ModPristupClient().ExecRecord(request, out response);
        }

        public override EditRecord GetEditRecord(Guid id, Guid idUzivatel, bool history)
        {
            EditRecord result = new ModPristupClient().GetEditRecord(id, idUzivatel, history);
            return GetEditRecordSpecial(result);
        }

        protected override List<EditRecord> GetEditRecords(List<Guid> idRecords)
        {
            return new ModPristupClient().GetEditRecords(idRecords);
        }

        public override EditRecord GetEditRecordFromListRecord(ListRecord listRecord)
        {
            if (listRecord == null)
                return null;

            // Only CasZmeny and Zmenil are read without a guard, so a row missing them makes this
            // method throw. The Guid argument is Guid.Empty.
            ModPristup result = new ModPristup(listRecord.IdRecord, (DateTime)listRecord.GetColValue(PropertyAlias("CasZmeny")), Guid.Empty, (String)listRecord.GetColValue(PropertyAlias("Zmenil")), false);
            result = (ModPristup) GetEditRecordFromListRecordExtentd(listRecord, result);

            // Set after the Extentd hook, so the image index and the three columns below override
            // values from the hook.
            result.ImageIndex = (Int32)listRecord.GetImageIndex();

            // The following three columns are optional in the row. A KeyNotFoundException is
            // swallowed, and the property keeps its earlier value.
            try
            {
                result.Poznamka = (String)listRecord.GetColValue(PropertyAlias("Poznamka"));
            }
            catch (KeyNotFoundException) { }

            try
            {
                result.Nazev = (String)listRecord.GetColValue(PropertyAlias("Nazev"));
            }
            catch (KeyNotFoundException) { }

            try
            {
                result.Hodnota = (String)listRecord.GetColValue(PropertyAlias("Hodnota"));
            }
            catch (KeyNotFoundException) { }

            return result;
        }

        public override String GetRecordDescriptionFromListRecord(ListRecord listRecord)
        {
            // Nazev is unguarded. A null value becomes an empty string, which SpecialDescription
            // may still alter.
            String result = String.Format("{0}", (String)listRecord.GetColValue(PropertyAlias("Nazev")));

            result = SpecialDescription(listRecord, result);

            return result;
        }

        public override EditRecord GetNewRecord()
        {
            // The record receives a new Guid before GetNewRecordSpecial fills it in.
            ModPristup result = new ModPristup(Guid.NewGuid());
            result = (ModPristup) GetNewRecordSpecial(result);
            // Runs after the hook, so the change state is reset once the record has been filled.
            result.SetChangedFalse();
            return result;
        }
    }
}
