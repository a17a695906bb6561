/*
 * Client-side agenda for TypJidla records, built on the shared Agenda base. CreateControl turns a
 * column alias into an editor and then passes it through UpdateControlSpecial, which narrows the
 * DpDruhJidla picker. GetPropertyValue reads record values by reflection. Load, delete, restore
 * and exec calls each go to a new Catering.TypJidlaClient. GetEditRecordFromListRecord builds a
 * record mostly from list columns, plus one service read per row for ID_Cena. Base hooks such as
 * GetEditRecordSpecial, GetNewRecordSpecial and SpecialDescription run at fixed points in these
 * methods.
 */
using System;
using System.Collections.Generic;
using System.Text;
using System.Windows.Forms;
using BRILAVIO.BriroVio.Client.Global;
using BRILAVIO.BriroVio.Client.GlobalWin;
using BRILAVIO.BriroVio.Client.GlobalWin.Controls;
using BRILAVIO.Controls.DevExpr.Interface;
using BRILAVIO.Controls.DevExpr.XtraEditors;

namespace BRILAVIO.BriroVio.Client.CateringWin
{
    public class AgendaTypJidla : Agenda
    {
        /// <summary>
        /// Called as the last step of CreateControl, so it works on a control that is already
        /// configured. CreateControl leaves the result null for any alias it does not list, which
        /// is why null is checked before the switch.
        /// </summary>
        protected override IEditAble UpdateControlSpecial(IEditAble resultControl, string aliasColumn)
        {
            if (resultControl != null)
                switch (aliasColumn)
                {
                    // Narrows the DpDruhJidla picker to rows matching BASE.Stav=1. string.Format
                    // with no arguments returns the text unchanged. Every other alias passes
                    // through untouched.
                    case "DpDruhJidla":
                        ((TransferEdit)resultControl.UserControl).ListCondition =
                            string.Format("BASE.Stav=1");
                        break;
                }

            return resultControl;
        }

        /// <summary>
        /// The base constructor runs first, with the agenda code, the ribbon category cast to int
        /// and the List control type. ConstructorExtend then runs on the already initialised base.
        /// </summary>
        public AgendaTypJidla()
            : base(KodAgenda.TypJidla, (int)RibbonKategorie.PolozkaDruhuStravy, ListControlType.List)
        {
            ConstructorExtend();
        }

        /// <summary>
        /// Type.GetProperty matches only a public property with exactly this name, case included.
        /// When there is none, hasProperty is false and null is returned, so a null result alone
        /// does not separate a missing property from one holding null. The cast comes first, so a
        /// record of another type throws InvalidCastException even for an unknown name.
        /// </summary>
        protected override object GetPropertyValue(BaseObjects.EditRecord editRecord, string propertyName, out bool hasProperty)
        {
            var record = (Catering.TypJidla)editRecord;

            var prop = typeof(Catering.TypJidla).GetProperty(propertyName);
            hasProperty = (prop != null);
            return hasProperty ? prop.GetValue(record, null) : null;
        }

        /// <summary>
        /// Each editor is named after its alias. An alias not listed leaves resultControl null, and
        /// that null is still handed to UpdateControlSpecial and returned.
        /// </summary>
        protected override IEditAble CreateControl(string aliasColumn)
        {
            IEditAble resultControl = null;
            switch (aliasColumn)
            {
                case "Kod":
                    // Kod accepts at most 5 typed characters, Popis 100 and Poznamka 4000.
                    resultControl = new TextEdit();
                    ((TextEdit)resultControl.UserControl).Name = aliasColumn;
                    ((TextEdit)resultControl.UserControl).Properties.MaxLength = 5;
                    break;
                case "Popis":
                    resultControl = new TextEdit();
                    ((TextEdit)resultControl.UserControl).Name = aliasColumn;
                    ((TextEdit)resultControl.UserControl).Properties.MaxLength = 100;
                    break;
                // Choices come only from the DruhJidla agenda. The Stav=1 filter is not set here;
                // UpdateControlSpecial adds it afterwards.
                case "DpDruhJidla":
                    resultControl = new TransferEdit();
                    ((TransferEdit)resultControl.UserControl).Name = aliasColumn;
                    ((TransferEdit)resultControl.UserControl).ListKodAgenda =
                        new List<KodAgenda> { KodAgenda.DruhJidla };
                    ((TransferEdit)resultControl.UserControl).AcceptEditAbleSettingForButtonsEnabled = true;
                    ((TransferEdit)resultControl.UserControl).AcceptEditAbleSettingForReadOnly = true;
                    ((TransferEdit)resultControl.UserControl).ButtonAgendaVisibleAlways = false;
                    ((TransferEdit)resultControl.UserControl).DrawItemImage = false;
                    ((TransferEdit)resultControl.UserControl).EnableDeleteSystem = true;
                    break;
                case "Stav":
                    // An empty caption with Near glyph alignment leaves just the check box, placed
                    // at the near edge.
                    resultControl = new CheckEdit();
                    ((CheckEdit)resultControl.UserControl).Name = aliasColumn;
                    ((CheckEdit)resultControl.UserControl).Properties.Caption = string.Empty;
                    ((CheckEdit)resultControl.UserControl).Properties.GlyphAlignment = DevExpress.Utils.HorzAlignment.Near;
                    break;
                case "Poznamka":
                    resultControl = new MemoEdit();
                    ((MemoEdit)resultControl.UserControl).Name = aliasColumn;
                    ((MemoEdit)resultControl.UserControl).Properties.MaxLength = 4000;
                    break;
            }

            return UpdateControlSpecial(resultControl, aliasColumn);
        }

        /// <summary>
        /// The three captions are looked up by literal resource keys, so a renamed key has to match
        /// the resource entry exactly.
        /// </summary>
        protected override string GetHistoryCaption()
        {
            return ResourceManager.ObjectRM.GetString("Agenda_HistoryCaption_TypJidla");
        }

        protected override string GetPresentCaption()
        {
            return ResourceManager.ObjectRM.GetString("Agenda_PresentCaption_TypJidla");
        }

        protected override string GetPresentCaptionRecord()
        {
            return ResourceManager.ObjectRM.GetString("Agenda_PresentCaptionRecord_TypJidla");
        }

        /// <summary>
        /// Each data call creates a fresh TypJidlaClient and forwards its arguments and out
        /// parameters unchanged; no client is kept between calls.
        /// </summary>
        protected override void DeleteById(Guid id, Guid idUzivatel)
        {
            new Catering.TypJidlaClient().DeleteById(id, idUzivatel);
        }


        protected override void RestoreRecord(Guid idRecord, Guid idUser, out ExecRestoreRecordResult restoreResult, out List<string> subItems)
        {
            new Catering.TypJidlaClient().RestoreRecord(idRecord, idUser, out restoreResult, out subItems);
        }


        protected override void ExecRecord(ExecRecordRequest request, out ExecRecordResponse response)
        {
            new Catering.TypJidlaClient().ExecRecord(request, out response);
        }

        public override BaseObjects.EditRecord GetEditRecord(Guid id, Guid idUzivatel, bool history)
        {
            // The service record goes through the GetEditRecordSpecial hook before it is returned.
            // GetEditRecords below returns the service list without that hook.
            var record = new Catering.TypJidlaClient().GetEditRecord(id, idUzivatel, history);

            return GetEditRecordSpecial(record);
        }

        protected override List<BaseObjects.EditRecord> GetEditRecords(List<Guid> idRecords)
        {
            return new Catering.TypJidlaClient().GetEditRecords(idRecords);
        }

        /// <summary>
        /// Builds a record from a list row (only the price id comes from the service). CasZmeny and Zmenil are
        /// read without a guard, so they must be present in the list. The other columns are
        /// optional: a column missing from the list layout raises KeyNotFoundException, which
        /// leaves that property at its default value.
        /// </summary>
        public override BaseObjects.EditRecord GetEditRecordFromListRecord(ListRecord listRecord)
        {
            if (listRecord == null)
                return null;

            // Unboxing CasZmeny to DateTime throws if the cell is null, and neither of these two
            // reads is inside a try block.
            var record = new Catering.TypJidla(
                        listRecord.IdRecord,
                        (DateTime)listRecord.GetColValue((PropertyAlias("CasZmeny"))),
                        Guid.Empty,
                        (string)listRecord.GetColValue((PropertyAlias("Zmenil"))),
                        false);

            // The extension hook runs before the column copies. For ImageIndex and any column
            // present in the row, the values assigned below replace whatever the hook set.
            record = (Catering.TypJidla)GetEditRecordFromListRecordExtentd(listRecord, record);
            record.ImageIndex = listRecord.GetImageIndex();

            try {
                record.Kod = (string)listRecord.GetColValue(PropertyAlias("Kod"));
            } catch (KeyNotFoundException) {}

            try {
                record.Popis = (string)listRecord.GetColValue(PropertyAlias("Popis"));
            } catch (KeyNotFoundException) {}

            // Only KeyNotFoundException is caught. A Stav column that exists but holds null fails
            // the bool unboxing, and that exception leaves the method.
            try {
                record.Stav = (bool)listRecord.GetColValue(PropertyAlias("Stav"));
            } catch (KeyNotFoundException) {}

            try {
                record.Poznamka = (string)listRecord.GetColValue(PropertyAlias("Poznamka"));
            } catch (KeyNotFoundException) {}

            // Odkaz na cenu typu řádek seznamu nenese (cena je datový balík): vezme se z uloženého
            // typu, aby jídlo tohoto typu dostalo jeho cenu.
            var ulozeny = new Catering.TypJidlaClient().GetEditRecord(listRecord.IdRecord, AppManager.ObjectAM.IdUser, false) as Catering.TypJidla;
            // The stored record is read for the current user with history set to false. If the
            // call returns null or a non-TypJidla, the as cast gives null and ID_Cena keeps the
            // value the constructor gave it.
            if (ulozeny != null)
                record.ID_Cena = ulozeny.ID_Cena;

            return record;
        }

        public override string GetRecordDescriptionFromListRecord(ListRecord listRecord)
        {
            // Kod and Popis are read here without the guards used above, so both columns must
            // exist. Example: Kod "K1" with Popis "Lunch" gives "K1 Lunch", while a null Kod gives
            // " Lunch" because string.Format writes null as empty. SpecialDescription can still
            // change the text.
            string result = string.Format("{0} {1}",
                (string)listRecord.GetColValue(PropertyAlias("Kod")),
                (string)listRecord.GetColValue(PropertyAlias("Popis")));

            result = SpecialDescription(listRecord, result);

            return result;
        }

        public override BaseObjects.EditRecord GetNewRecord()
        {
            // The new record gets a fresh Guid, and GetNewRecordSpecial runs on it. The changed
            // state is cleared only after that hook, so anything the hook assigned is part of the
            // starting state rather than a pending edit.
            var record = new Catering.TypJidla(Guid.NewGuid());
            record = (Catering.TypJidla)GetNewRecordSpecial(record);
            record.SetChangedFalse();
            return record;
        }
    }
}
