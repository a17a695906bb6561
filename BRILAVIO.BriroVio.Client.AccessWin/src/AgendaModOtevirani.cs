/*
 * Provides the ModOtevirani-specific members of an Agenda. It supplies editors for the Poznamka,
 * Nazev and Hodnota columns and reads record properties by reflection. Delete, restore, exec and
 * load operations go to a new ModOteviraniClient on each call. List rows become ModOtevirani
 * records without asking the client, while fetched records are passed through the base class
 * hooks.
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
    public class AgendaModOtevirani : Agenda
    {
        /// <summary>
        /// For Hodnota, the given control is swapped for a ModHodnotaControl that is handed this
        /// agenda's KodAgenda. For all other aliases the given control, even null, is returned
        /// unchanged.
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

        public AgendaModOtevirani()
            : base(KodAgenda.ModOtevirani, 70, ListControlType.TreeList)
        {
            ConstructorExtend();
        }

        /// <summary>
        /// Reads propertyName as a public property of ModOtevirani by reflection and returns its
        /// value from the record. hasProperty tells a missing property apart from a null value. A
        /// record of a different type fails at the cast.
        /// </summary>
        protected override Object GetPropertyValue(EditRecord editRecord, String propertyName, out Boolean hasProperty)
        {
            ModOtevirani pr = (ModOtevirani)editRecord;

            // Zjištění, zda třída má danou vlastnost
            PropertyInfo propertyInfo = typeof(ModOtevirani).GetProperty(propertyName);
            hasProperty = propertyInfo != null;

            if (!hasProperty)
                return null;

            // Zjištění hodnoty z dané vlastnosti
            return propertyInfo.GetValue(pr, null);
        }

        protected override IEditAble CreateControl(String aliasColumn)
        {
            // Left null for aliases outside the switch. UpdateControlSpecial changes it only for
            // Hodnota, so other columns get no control.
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

            // Comes after the switch, so the Hodnota replacement overrides whatever the switch
            // produced.
            return UpdateControlSpecial(resultControl, aliasColumn);
        }

        protected override String GetHistoryCaption()
        {
            return GlobalWin.ResourceManager.ObjectRM.GetString("Agenda_HistoryCaption_ModOtevirani");
        }

        protected override String GetPresentCaption()
        {
            return GlobalWin.ResourceManager.ObjectRM.GetString("Agenda_PresentCaption_ModOtevirani");
        }

        protected override String GetPresentCaptionRecord()
        {
            return GlobalWin.ResourceManager.ObjectRM.GetString("Agenda_PresentCaptionRecord_ModOtevirani");
        }

        protected override void DeleteById(Guid id, Guid idUzivatel)
        {
            // Each call builds a new ModOteviraniClient, so no client instance is reused between
            // calls.
            new ModOteviraniClient().DeleteById(id, idUzivatel);
        }

        protected override void RestoreRecord(Guid idRecord, Guid idUser, out ExecRestoreRecordResult restoreResult, out List<string> subItems)
        {
            new ModOteviraniClient().RestoreRecord(idRecord, idUser, out restoreResult, out subItems);
        }

        protected override void ExecRecord(ExecRecordRequest request, out ExecRecordResponse response)
        {
            new ModOteviraniClient().ExecRecord(request, out response);
        }

        public override EditRecord GetEditRecord(Guid id, Guid idUzivatel, bool history)
        {
            EditRecord result = new ModOteviraniClient().GetEditRecord(id, idUzivatel, history);
            return GetEditRecordSpecial(result);
        }

        protected override List<EditRecord> GetEditRecords(List<Guid> idRecords)
        {
            return new ModOteviraniClient().GetEditRecords(idRecords);
        }

        public override EditRecord GetEditRecordFromListRecord(ListRecord listRecord)
        {
            if (listRecord == null)
                return null;

            // CasZmeny and Zmenil are read unguarded, so a row missing them makes this method
            // throw. The Guid argument stays Guid.Empty.
            ModOtevirani result = new ModOtevirani(listRecord.IdRecord, (DateTime)listRecord.GetColValue(PropertyAlias("CasZmeny")), Guid.Empty, (String)listRecord.GetColValue(PropertyAlias("Zmenil")), false);
            result = (ModOtevirani) GetEditRecordFromListRecordExtentd(listRecord, result);

            // Assigned after the Extentd hook, so the image index and the three columns below
            // replace values the hook may have set.
            result.ImageIndex = (Int32)listRecord.GetImageIndex();

            // Poznamka, Nazev and Hodnota are optional in the row. A KeyNotFoundException is
            // swallowed, leaving the property at its earlier value.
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
            // Nazev is read without a guard. If it is null, the result is an empty string that
            // SpecialDescription may then change.
            String result = String.Format("{0}", (String)listRecord.GetColValue(PropertyAlias("Nazev")));

            result = SpecialDescription(listRecord, result);

            return result;
        }

        public override EditRecord GetNewRecord()
        {
            // A fresh Guid identifies the new record before GetNewRecordSpecial fills it in.
            ModOtevirani result = new ModOtevirani(Guid.NewGuid());
            result = (ModOtevirani) GetNewRecordSpecial(result);
            // Comes after the hook, so the change state is reset once the record has been filled.
            result.SetChangedFalse();
            return result;
        }
    }
}
