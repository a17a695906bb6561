/*
 * Supplies the ModAktualizace-specific parts of an Agenda. It builds edit controls for the
 * Poznamka, Nazev and Hodnota columns and reads record properties by reflection. Delete, restore,
 * exec and load calls go to a new ModAktualizaceClient each time. List rows become ModAktualizace
 * records without a client call, while full records come from the client and then pass through the
 * base class hooks.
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
    public class AgendaModAktualizace : Agenda
    {
        /// <summary>
        /// For the Hodnota column, the incoming control is replaced by a ModHodnotaControl that
        /// carries this agenda's KodAgenda. Any other alias gets the incoming control back
        /// unchanged, even when it is null.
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

        public AgendaModAktualizace()
            : base(KodAgenda.ModAktualizace, 67, ListControlType.TreeList)
        {
            ConstructorExtend();
        }

        /// <summary>
        /// Finds propertyName as a public property of ModAktualizace and reads it from the record.
        /// hasProperty lets the caller tell a missing property apart from a property holding null.
        /// A record of another type fails at the cast.
        /// </summary>
        protected override Object GetPropertyValue(EditRecord editRecord, String propertyName, out Boolean hasProperty)
        {
            ModAktualizace pr = (ModAktualizace)editRecord;

            // Zjištění, zda třída má danou vlastnost
            PropertyInfo propertyInfo = typeof(ModAktualizace).GetProperty(propertyName);
            hasProperty = propertyInfo != null;

            if (!hasProperty)
                return null;

            // Zjištění hodnoty z dané vlastnosti
            return propertyInfo.GetValue(pr, null);
        }

        protected override IEditAble CreateControl(String aliasColumn)
        {
            // Stays null for any alias the switch does not handle. UpdateControlSpecial replaces
            // it only for Hodnota, so other columns get no control.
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

            // Runs after the switch, so the Hodnota override has the final say.
            return UpdateControlSpecial(resultControl, aliasColumn);
        }

        protected override String GetHistoryCaption()
        {
            return GlobalWin.ResourceManager.ObjectRM.GetString("Agenda_HistoryCaption_ModAktualizace");
        }

        protected override String GetPresentCaption()
        {
            return GlobalWin.ResourceManager.ObjectRM.GetString("Agenda_PresentCaption_ModAktualizace");
        }

        protected override String GetPresentCaptionRecord()
        {
            return GlobalWin.ResourceManager.ObjectRM.GetString("Agenda_PresentCaptionRecord_ModAktualizace");
        }

        protected override void DeleteById(Guid id, Guid idUzivatel)
        {
            // Every server call creates a new ModAktualizaceClient, so no client instance is kept
            // between calls.
            new ModAktualizaceClient().DeleteById(id, idUzivatel);
        }

        protected override void RestoreRecord(Guid idRecord, Guid idUser, out ExecRestoreRecordResult restoreResult, out List<string> subItems)
        {
            new ModAktualizaceClient().RestoreRecord(idRecord, idUser, out restoreResult, out subItems);
        }

        protected override void ExecRecord(ExecRecordRequest request, out ExecRecordResponse response)
        {
            new ModAktualizaceClient().ExecRecord(request, out response);
        }

        public override EditRecord GetEditRecord(Guid id, Guid idUzivatel, bool history)
        {
            EditRecord result = new ModAktualizaceClient().GetEditRecord(id, idUzivatel, history);
            return GetEditRecordSpecial(result);
        }

        protected override List<EditRecord> GetEditRecords(List<Guid> idRecords)
        {
            return new ModAktualizaceClient().GetEditRecords(idRecords);
        }

        public override EditRecord GetEditRecordFromListRecord(ListRecord listRecord)
        {
            if (listRecord == null)
                return null;

            // Only CasZmeny and Zmenil are read without a guard, so a row lacking them makes this
            // method throw. The constructor's Guid argument is left as Guid.Empty.
            ModAktualizace result = new ModAktualizace(listRecord.IdRecord, (DateTime)listRecord.GetColValue(PropertyAlias("CasZmeny")), Guid.Empty, (String)listRecord.GetColValue(PropertyAlias("Zmenil")), false);
            result = (ModAktualizace) GetEditRecordFromListRecordExtentd(listRecord, result);

            // These are set after the Extentd hook, so the row's image index and the three columns
            // below overwrite anything the hook assigned.
            result.ImageIndex = (Int32)listRecord.GetImageIndex();

            // Poznamka, Nazev and Hodnota are optional in the row. A KeyNotFoundException is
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
            // Nazev is read here without a guard. If it is null, the format gives an empty string,
            // which SpecialDescription may still change.
            String result = String.Format("{0}", (String)listRecord.GetColValue(PropertyAlias("Nazev")));

            result = SpecialDescription(listRecord, result);

            return result;
        }

        public override EditRecord GetNewRecord()
        {
            // A new Guid gives the record its own identity before GetNewRecordSpecial fills it in.
            ModAktualizace result = new ModAktualizace(Guid.NewGuid());
            result = (ModAktualizace) GetNewRecordSpecial(result);
            // Called after the hook, so the change state is reset once the record has been filled.
            result.SetChangedFalse();
            return result;
        }
    }
}
