/*
 * Supplies the meal-kind agenda: it builds the editor control for each column, formats order,
 * cancel and serving-time values for list display, rebuilds edit records from list rows, and
 * passes loading, saving, deleting and restoring to a DruhJidlaClient. CreateControl makes the
 * plain editors and always ends by handing its result to UpdateControlSpecial, which adds the
 * day-and-time editors and the short-time mask. New records start with zero DayTime order and
 * cancel deadlines and are then marked unchanged. Each data method creates its own DruhJidlaClient
 * for that one call.
 */
using System;
using System.Collections.Generic;
using System.Text;
using static BRILAVIO.BriroVio.Client.GlobalWin.ResourceManager;
using BRILAVIO.Controls.DevExpr.Interface;
using BRILAVIO.Controls.DevExpr.XtraEditors;
using BRILAVIO.BriroVio.Client.Global;
using BRILAVIO.BriroVio.Client.BaseObjects;
using BRILAVIO.BriroVio.Client.GlobalWin;
using BRILAVIO.BriroVio.Client.Catering;

namespace BRILAVIO.BriroVio.Client.CateringWin
{
    public class AgendaDruhJidla : Agenda
    {
        /// <summary>
        /// Runs as the last step of CreateControl. The first switch fills in a control only when
        /// CreateControl produced none, so ObjednaniDo and RuseniDo get a DayTimeControl. The
        /// second switch adjusts the time editors that CreateControl already built.
        /// </summary>
        protected override IEditAble UpdateControlSpecial(IEditAble resultControl, string aliasColumn)
        {
            if (resultControl == null)
            {
                switch (aliasColumn)
                {
                    case KodDruhJidla.ObjednaniDo:
                    case KodDruhJidla.RuseniDo:
                        resultControl = new DayTimeControl();
                        resultControl.UserControl.Name = aliasColumn;
                        break;
                }
            }

            switch (aliasColumn)
            {
                case KodDruhJidla.VydejOd:
                case KodDruhJidla.VydejDo:
                case KodDruhJidla.ZmenaVydejnyDo:
                    // This relies on CreateControl having made a TimeEdit for these three columns.
                    // Any other control type would leave timeEdit null, and the next line would
                    // then throw.
                    TimeEdit timeEdit = (resultControl.UserControl as TimeEdit);
                    // "t" is the standard .NET short-time format specifier, so these editors show
                    // and accept only a time of day.
                    timeEdit.Properties.EditMask = "t";
                    break;
            }
            return resultControl;

        }

        public override object GetListRecordValue(ListRecord listRecord, AgendaPrvekItem prvek)
        {
            // The base value is reformatted below only for the deadline and serving-time columns.
            // Values of every other column are returned as the base produced them.
            object val = base.GetListRecordValue(listRecord, prvek);

            if (prvek.AliasColumn == KodDruhJidla.ObjednaniDo
                || prvek.AliasColumn == KodDruhJidla.RuseniDo)
            {
                // A null value stays null. A value that is neither numeric text nor a DayTime also
                // passes through unchanged.
                if (val != null)
                {
                    int iVal = 0;
                    // The stored deadline may arrive as an int encoding a day offset and a time,
                    // or as a DayTime; both are shown after the resource's label with days before
                    // and HH:mm.
                    if (int.TryParse(Convert.ToString(val), out iVal))
                        val = string.Format(ObjectRM.GetString("AgendaItemPrvek_DruhJidla_DnuPredem") + " {0} {1}", new DayTime(iVal).PocetDnu.ToString(), 
                                            new DayTime(iVal).Cas.ToString("HH:mm"));
                    else
                        if (val is DayTime)
                            val = string.Format(ObjectRM.GetString("AgendaItemPrvek_DruhJidla_DnuPredem") + " {0} {1}", ((DayTime)val).PocetDnu.ToString(), 
                                                ((DayTime)val).Cas.ToString("HH:mm"));
                }
            }


            if (prvek.AliasColumn == KodDruhJidla.VydejDo
                || prvek.AliasColumn == KodDruhJidla.VydejOd
                || prvek.AliasColumn == KodDruhJidla.ZmenaVydejnyDo)
            {
                if (val != null)
                {
                    int iVal = 0;
                    // A numeric value counts as minutes from midnight of today's date, and only
                    // the clock part is shown. For example, 690 becomes "11:30", and 1500 spills
                    // into the next day and shows "01:00".
                    if (int.TryParse(Convert.ToString(val), out iVal))
                        val = DateTime.Now.Date.AddMinutes(iVal).ToString("HH:mm");
                    else
                        if (val is DateTime)
                            val = ((DateTime)val).ToString("HH:mm");
                }
            }

            return val;
        }

        /// <summary>
        /// Both deadlines get a zero DayTime so a new record never starts with them empty.
        /// GetNewRecord calls SetChangedFalse after this, so these defaults do not show as user
        /// edits.
        /// </summary>
        protected override EditRecord GetNewRecordSpecial(EditRecord result)
        {
            ((DruhJidla)result).ObjednaniDo = new DayTime(0);
            ((DruhJidla)result).RuseniDo = new DayTime(0);
            return result;
        }

        /// <summary>
        /// ConstructorExtend runs after the base constructor has been set up with this agenda's
        /// code and the main list control type.
        /// </summary>
        public AgendaDruhJidla()
            : base(KodAgenda.DruhJidla, 180, ListControlType.MainListControl)
        {
            ConstructorExtend();
        }

        protected override object GetPropertyValue(EditRecord editRecord, string propertyName, out bool hasProperty)
        {
            // The cast throws if the record is not a DruhJidla.
            DruhJidla myObject = (DruhJidla)editRecord;
            // The property is found by reflection from its exact name. When DruhJidla has no such
            // public property, hasProperty is false and the caller gets null instead of an
            // exception.
            System.Reflection.PropertyInfo p = typeof(DruhJidla).GetProperty(propertyName);
            hasProperty = (p != null);
            if (!hasProperty)
                return null;

            return p.GetValue(myObject, null);
        }

        protected override IEditAble CreateControl(string aliasColumn)
        {
            IEditAble resultControl = null;
            // Columns not listed here leave resultControl null. UpdateControlSpecial may still
            // supply a control for them.
            switch (aliasColumn)
            {
                case KodDruhJidla.Nazev:
                    resultControl = new TextEdit();
                    resultControl.UserControl.Name = aliasColumn;
                    (resultControl.UserControl as TextEdit).Properties.MaxLength = 100;
                    break;

                case KodDruhJidla.VydejOd:
                    resultControl = new TimeEdit();
                    resultControl.UserControl.Name = aliasColumn;
                    (resultControl.UserControl as TimeEdit).Properties.AllowNullInput = DevExpress.Utils.DefaultBoolean.True;
                    break;
                case KodDruhJidla.VydejDo:
                    resultControl = new TimeEdit();
                    resultControl.UserControl.Name = aliasColumn;
                    (resultControl.UserControl as TimeEdit).Properties.AllowNullInput = DevExpress.Utils.DefaultBoolean.True;
                    break;
                case KodDruhJidla.ZmenaVydejnyDo:
                    resultControl = new TimeEdit();
                    resultControl.UserControl.Name = aliasColumn;
                    (resultControl.UserControl as TimeEdit).Properties.AllowNullInput = DevExpress.Utils.DefaultBoolean.True;
                    break;
                case KodDruhJidla.PoradiDruhu:
                    resultControl = new SpinEdit();
                    resultControl.UserControl.Name = aliasColumn;
                    (resultControl.UserControl as SpinEdit).Properties.IsFloatValue = false;
                    ((resultControl.UserControl as SpinEdit).Properties as DevExpress.XtraEditors.Repository.RepositoryItemTextEdit).Mask.EditMask = "N00";
                    break;
                case KodDruhJidla.Stav:
                    resultControl = new CheckEdit();
                    resultControl.UserControl.Name = aliasColumn;
                    (resultControl.UserControl as CheckEdit).Properties.Caption = string.Empty;
                    (resultControl.UserControl as CheckEdit).Properties.GlyphAlignment = DevExpress.Utils.HorzAlignment.Near;
                    break;
                case KodDruhJidla.Poznamka:
                    resultControl = new MemoEdit();
                    resultControl.UserControl.Name = aliasColumn;
                    (resultControl.UserControl as MemoEdit).Properties.MaxLength = 4000;
                    break;
            }

            return UpdateControlSpecial(resultControl, aliasColumn);
        }

        protected override string GetHistoryCaption()
        {
            return ObjectRM.GetString("Agenda_HistoryCaption_DruhJidla");
        }

        protected override string GetPresentCaption()
        {
            return ObjectRM.GetString("Agenda_PresentCaption_DruhJidla");
        }

        protected override string GetPresentCaptionRecord()
        {
            return ObjectRM.GetString("Agenda_PresentCaptionRecord_DruhJidla");
        }

        #region Db

        protected override void DeleteById(Guid id, Guid idUzivatel)
        {
            // A new client is created for each call and not kept. The same holds for every data
            // method in this region.
            DruhJidlaClient cl = new DruhJidlaClient();
            cl.DeleteById(id, idUzivatel);
        }

        protected override void RestoreRecord(Guid idRecord, Guid idUser,
             out ExecRestoreRecordResult restoreResult, out List<string> subItems)
        {
            DruhJidlaClient cl = new DruhJidlaClient();
            cl.RestoreRecord(idRecord, idUser, out restoreResult, out subItems);
        }

        protected override void ExecRecord(ExecRecordRequest request, out ExecRecordResponse response)
        {
            DruhJidlaClient cl = new DruhJidlaClient();
            cl.ExecRecord(request, out response);
        }

        public override EditRecord GetEditRecord(Guid id, Guid idUzivatel, bool history)
        {
            DruhJidlaClient cl = new DruhJidlaClient();
            EditRecord result = cl.GetEditRecord(id, idUzivatel, history);
            // GetEditRecordSpecial gets a chance to adjust the loaded record before it is
            // returned.
            return GetEditRecordSpecial(result);
        }

        protected override List<EditRecord> GetEditRecords(List<Guid> idRecords)
        {
            DruhJidlaClient cl = new DruhJidlaClient();

            return cl.GetEditRecords(idRecords);
        }
        #endregion


        public override EditRecord GetEditRecordFromListRecord(ListRecord listRecord)
        {
            // A null row returns null instead of throwing.
            if (listRecord == null)
                return null;

            // CasZmeny and Zmenil must be present in the row, because their casts are not guarded.
            // The user id is left empty.
            EditRecord result = new DruhJidla(listRecord.IdRecord,
                (DateTime)listRecord.GetColValue(PropertyAlias(KodListDruhJidla.CasZmeny)),
                Guid.Empty,
                (string)listRecord.GetColValue(PropertyAlias(KodListDruhJidla.Zmenil)), false);

            // The extension hook runs before the meal-kind fields below are filled in, so those
            // assignments overwrite whatever it sets for them.
            result = GetEditRecordFromListRecordExtentd(listRecord, result);
            result.ImageIndex = listRecord.GetImageIndex();
            // Each optional column has its own try, so a missing column (reported as
            // KeyNotFoundException) leaves only that property at its default. A column that is
            // present but null would still fail the int or bool casts.
            try
            {
                ((DruhJidla)result).Nazev = (string)listRecord.GetColValue(PropertyAlias(KodDruhJidla.Nazev));
            }
            catch (KeyNotFoundException) { }
            try
            {
                ((DruhJidla)result).PoradiDruhu = (int)listRecord.GetColValue(PropertyAlias(KodDruhJidla.PoradiDruhu));
            }
            catch (KeyNotFoundException) { }
            try
            {
                ((DruhJidla)result).Stav = (bool)listRecord.GetColValue(PropertyAlias(KodDruhJidla.Stav));
            }
            catch (KeyNotFoundException) { }
            try
            {
                ((DruhJidla)result).Poznamka = (string)listRecord.GetColValue(PropertyAlias(KodDruhJidla.Poznamka));
            }
            catch (KeyNotFoundException) { }

            return result;
        }

        public override string GetRecordDescriptionFromListRecord(ListRecord listRecord)
        {
            // The description is just the name column, which SpecialDescription can then extend.
            string result = string.Format("{0}",
                (string)listRecord.GetColValue(PropertyAlias(KodListDruhJidla.Nazev)));
            return SpecialDescription(listRecord, result);

        }

        public override EditRecord GetNewRecord()
        {
            // The record gets a fresh id before GetNewRecordSpecial fills in its default
            // deadlines.
            DruhJidla result = new DruhJidla(Guid.NewGuid());
            result = ((DruhJidla)GetNewRecordSpecial(result));
            // Clearing the changed state last means that only edits made after creation count as
            // changes.
            result.SetChangedFalse();
            return result;
        }

    }
}
