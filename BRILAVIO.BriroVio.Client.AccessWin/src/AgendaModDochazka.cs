/*
 * Gives an Agenda its ModDochazka-specific behaviour. It creates editors for the Poznamka, Nazev
 * and Hodnota columns and reads record properties through reflection. Delete, restore, exec and
 * load calls go through a new ModDochazkaClient each time. List rows are turned into ModDochazka
 * records locally, while records fetched from the client pass through the base class hooks.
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
    public class AgendaModDochazka : Agenda
    {
        /// <summary>
        /// When the alias is Hodnota, the passed control is replaced by a ModHodnotaControl that is
        /// given this agenda's KodAgenda. Every other alias gets the passed control back as it is,
        /// possibly null.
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

        public AgendaModDochazka()
            : base(KodAgenda.ModDochazka, 69, ListControlType.TreeList)
        {
            ConstructorExtend();
        }

        /// <summary>
        /// Looks up propertyName as a public property of ModDochazka and returns its value from the
        /// record. hasProperty separates a missing property from one whose value is null. A record
        /// of another type fails at the cast.
        /// </summary>
        protected override Object GetPropertyValue(EditRecord editRecord, String propertyName, out Boolean hasProperty)
        {
            ModDochazka pr = (ModDochazka)editRecord;

            // Zjištění, zda třída má danou vlastnost
            PropertyInfo propertyInfo = typeof(ModDochazka).GetProperty(propertyName);
            hasProperty = propertyInfo != null;

            if (!hasProperty)
                return null;

            // Zjištění hodnoty z dané vlastnosti
            return propertyInfo.GetValue(pr, null);
        }

        protected override IEditAble CreateControl(String aliasColumn)
        {
            // Remains null for aliases the switch does not handle. Only Hodnota is replaced
            // afterwards, so other columns end up with no control.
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

            // Called after the switch, so the Hodnota override decides the final control.
            return UpdateControlSpecial(resultControl, aliasColumn);
        }

        protected override String GetHistoryCaption()
        {
            return GlobalWin.ResourceManager.ObjectRM.GetString("Agenda_HistoryCaption_ModDochazka");
        }

        protected override String GetPresentCaption()
        {
            return GlobalWin.ResourceManager.ObjectRM.GetString("Agenda_PresentCaption_ModDochazka");
        }

        protected override String GetPresentCaptionRecord()
        {
            return GlobalWin.ResourceManager.ObjectRM.GetString("Agenda_PresentCaptionRecord_ModDochazka");
        }

        protected override void DeleteById(Guid id, Guid idUzivatel)
        {
            // A new ModDochazkaClient is created for each server call, so no client instance
            // outlives the call.
            new ModDochazkaClient().DeleteById(id, idUzivatel);
        }

        protected override void RestoreRecord(Guid idRecord, Guid idUser, out ExecRestoreRecordResult restoreResult, out List<string> subItems)
        {
            new ModDochazkaClient().RestoreRecord(idRecord, idUser, out restoreResult, out subItems);
        }

        protected override void ExecRecord(ExecRecordRequest request, out ExecRecordResponse response)
        {
            new ModDochazkaClient().ExecRecord(request, out response);
        }

        public override EditRecord GetEditRecord(Guid id, Guid idUzivatel, bool history)
        {
            EditRecord result = new ModDochazkaClient().GetEditRecord(id, idUzivatel, history);
            return GetEditRecordSpecial(result);
        }

        protected override List<EditRecord> GetEditRecords(List<Guid> idRecords)
        {
            return new ModDochazkaClient().GetEditRecords(idRecords);
        }

        public override EditRecord GetEditRecordFromListRecord(ListRecord listRecord)
        {
            if (listRecord == null)
                return null;

            // CasZmeny and Zmenil are read without a guard, so a row without them makes this
            // method throw. The Guid argument is passed as Guid.Empty.
            ModDochazka result = new ModDochazka(listRecord.IdRecord, (DateTime)listRecord.GetColValue(PropertyAlias("CasZmeny")), Guid.Empty, (String)listRecord.GetColValue(PropertyAlias("Zmenil")), false);
            result = (ModDochazka) GetEditRecordFromListRecordExtentd(listRecord, result);

            // This runs after the Extentd hook, so the image index and the three columns below
            // overwrite what the hook set.
            result.ImageIndex = (Int32)listRecord.GetImageIndex();

            // The next three columns may be absent from the row. A KeyNotFoundException is
            // ignored, and the property keeps its earlier value.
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
            // Nazev has no guard here. A null value formats as an empty string before
            // SpecialDescription can adjust the text.
            String result = String.Format("{0}", (String)listRecord.GetColValue(PropertyAlias("Nazev")));

            result = SpecialDescription(listRecord, result);

            return result;
        }

        public override EditRecord GetNewRecord()
        {
            // The new record gets a fresh Guid before the GetNewRecordSpecial hook fills it in.
            ModDochazka result = new ModDochazka(Guid.NewGuid());
            result = (ModDochazka) GetNewRecordSpecial(result);
            // Placed after the hook, so the change state is reset once the record has been filled.
            result.SetChangedFalse();
            return result;
        }
    }
}
