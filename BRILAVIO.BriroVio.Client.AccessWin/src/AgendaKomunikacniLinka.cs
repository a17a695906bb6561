/*
 * Defines the agenda of communication lines, shown as a tree list. It builds each line's edit
 * form, its editors by column alias and its records, which come from the service or from list
 * rows. Record work such as load, delete, restore and exec goes to a new KomunikacniLinkaClient on
 * each call. Reflection on KomunikacniLinka supplies the property values for the generic agenda
 * code.
 */
using System;
using System.Collections.Generic;
using System.Reflection;
using BRILAVIO.BriroVio.Client.Global;
using BRILAVIO.BriroVio.Client.GlobalWin;
using BRILAVIO.BriroVio.Client.BaseObjects;
using BRILAVIO.BriroVio.Client.Access;
using BRILAVIO.Controls.DevExpr.Interface;
using BRILAVIO.BriroVio.Client.GlobalWin.Controls;
using BRILAVIO.Controls.DevExpr.XtraEditors;
using DevExpress.Utils;
using DevExpress.XtraEditors.Controls;

namespace BRILAVIO.BriroVio.Client.AccessWin
{
    /// <summary>
    /// Agenda komunikačních linek (pod správcem zařízení ve stromu fyzické HW struktury).
    /// </summary>
    public class AgendaKomunikacniLinka : Agenda
    {
        public AgendaKomunikacniLinka() : base(KodAgenda.KomunikacniLinka, 66, ListControlType.TreeList) { ConstructorExtend(); }

        public override frmEdit GetFormEdit(Agenda agenda, EditRecord lastHistoryRecord)
        {
            return new frmEditKomunikacniLinka(agenda, lastHistoryRecord);
        }

        /// <summary>
        /// Looks the property up on KomunikacniLinka by name. hasProperty is false and the result
        /// is null when no such public property exists.
        /// </summary>
        protected override object GetPropertyValue(EditRecord editRecord, string propertyName, out bool hasProperty)
        {
            PropertyInfo pi = typeof(KomunikacniLinka).GetProperty(propertyName);
            hasProperty = (pi != null);
            if (!hasProperty) return null;
            return pi.GetValue(editRecord, null);
        }

        /// <summary>
        /// Picks an editor by column alias and names its control after the alias. An unknown alias
        /// leaves ctrl null, and UpdateControlSpecial still gets the call.
        /// </summary>
        protected override IEditAble CreateControl(string aliasColumn)
        {
            IEditAble ctrl = null;
            switch (aliasColumn)
            {
                case "Poznamka":
                    ctrl = new MemoEdit();
                    ((MemoEdit)ctrl.UserControl).Properties.MaxLength = 4000;
                    break;
                case "Typ":
                case "Speed":
                    // položky hodnot výčtu (typ linky z prostředků, rychlost číslem, bez rychlosti prázdná)
                    ImageComboBoxEdit combo = new ImageComboBoxEdit();
                    // Typ captions come from resources keyed by the enum's int value. Speed
                    // captions drop the first two characters of the member name, such as the S_
                    // prefix seen on S_NULL, while S_NULL itself shows as empty.
                    foreach (object value in Enum.GetValues(aliasColumn == "Typ" ? typeof(KomunikacniLinkaTyp) : typeof(KomunikacniLinkaSpeed)))
                        combo.Properties.Items.Add(new ImageComboBoxItem(aliasColumn == "Typ" ? ResourceManager.ObjectRM.GetString("Access_KomunikacniLinkaTyp_Item" + (int)value)
                            : KomunikacniLinkaSpeed.S_NULL.Equals(value) ? string.Empty : value.ToString().Substring(2), value, -1));
                    // Each item stores the enum value itself, with image index -1, so no image is
                    // drawn.
                    ctrl = combo;
                    break;
                case "IpAddress":
                case "IpAddressRouter":
                    ctrl = new TextEdit();
                    ((TextEdit)ctrl.UserControl).Properties.MaxLength = 255;
                    break;
                case "Com":
                case "Port":
                case "PortRouter":
                    // Integer-only spinners; the 65535 maximum applies to Com as well as to both
                    // ports.
                    ctrl = new SpinEdit();
                    ((SpinEdit)ctrl.UserControl).Properties.IsFloatValue = false;
                    ((SpinEdit)ctrl.UserControl).Properties.Mask.EditMask = "N00";
                    ((SpinEdit)ctrl.UserControl).Properties.MaxValue = 65535;
                    break;
                case "CBC":
                case "PartialUpdating":
                    // The caption is empty because the layout supplies the label, and the glyph is
                    // aligned to the left edge of the cell.
                    ctrl = new CheckEdit();
                    ((CheckEdit)ctrl.UserControl).Properties.Caption = string.Empty;
                    ((CheckEdit)ctrl.UserControl).Properties.GlyphAlignment = HorzAlignment.Near;
                    break;
                case "Refresh":
                case "UpdatingInterval":
                    ctrl = new PeriodaSpinEdit();
                    break;
                case "SpravceZarizeni":
                case "ModAktualizace":
                    // Lets the user pick a record from the single agenda that matches the alias,
                    // which is either the device manager or the update mode.
                    TransferEdit transfer = new TransferEdit();
                    transfer.ListKodAgenda = new List<KodAgenda> { aliasColumn == "SpravceZarizeni" ? KodAgenda.SpravceZarizeni : KodAgenda.ModAktualizace };
                    transfer.AcceptEditAbleSettingForButtonsEnabled = true;
                    transfer.AcceptEditAbleSettingForReadOnly = true;
                    transfer.ButtonAgendaVisibleAlways = false;
                    transfer.DrawItemImage = false;
                    transfer.EnableDeleteSystem = true;
                    ctrl = transfer;
                    break;
            }
            if (ctrl != null)
                ctrl.UserControl.Name = aliasColumn;
            // Every editor, including null for an unknown alias, passes through
            // UpdateControlSpecial, and its result is what the caller receives.
            return UpdateControlSpecial(ctrl, aliasColumn);
        }

        protected override string GetHistoryCaption()
        {
            return ResourceManager.ObjectRM.GetString("Agenda_HistoryCaption_KomunikacniLinka");
        }

        protected override string GetPresentCaption()
        {
            return ResourceManager.ObjectRM.GetString("Agenda_PresentCaption_KomunikacniLinka");
        }

        protected override string GetPresentCaptionRecord()
        {
            return ResourceManager.ObjectRM.GetString("Agenda_PresentCaptionRecord_KomunikacniLinka");
        }

        protected override void DeleteById(Guid id, Guid idUzivatel)
        {
            new KomunikacniLinkaClient().DeleteById(id, idUzivatel);
        }

        protected override void RestoreRecord(Guid idRecord, Guid idUser, out ExecRestoreRecordResult restoreResult, out List<string> subItems)
        {
            new KomunikacniLinkaClient().RestoreRecord(idRecord, idUser, out restoreResult, out subItems);
        }

        protected override void ExecRecord(ExecRecordRequest request, out ExecRecordResponse response)
        {
            new KomunikacniLinkaClient().ExecRecord(request, out response);
        }

        public override EditRecord GetEditRecord(Guid id, Guid idUzivatel, bool history)
        {
            return GetEditRecordSpecial(new KomunikacniLinkaClient().GetEditRecord(id, idUzivatel, history));
        }

        protected override List<EditRecord> GetEditRecords(List<Guid> idRecords)
        {
            return new KomunikacniLinkaClient().GetEditRecords(idRecords);
        }

        /// <summary>
        /// Builds a partial record from a list row without calling the service; null in gives null
        /// out.
        /// </summary>
        public override EditRecord GetEditRecordFromListRecord(ListRecord listRecord)
        {
            if (listRecord == null) return null;
            // CasZmeny and Zmenil must be present in the row, since their values are cast without
            // a guard.
            KomunikacniLinka record = new KomunikacniLinka(listRecord.IdRecord, (DateTime)listRecord.GetColValue(PropertyAlias("CasZmeny")), Guid.Empty,
                (string)listRecord.GetColValue(PropertyAlias("Zmenil")), false);
            record = (KomunikacniLinka)GetEditRecordFromListRecordExtentd(listRecord, record);
            record.ImageIndex = listRecord.GetImageIndex();
            // Optional columns: a list without one of them leaves that property unset.
            try { record.Typ = (KomunikacniLinkaTyp)Convert.ToInt32(listRecord.GetColValue(PropertyAlias("Typ"))); }
            catch (KeyNotFoundException) { }
            // Com and Port are unboxed directly, so the column value must be a boxed int or null;
            // Typ goes through Convert.ToInt32, so any numeric type works there.
            try { record.Com = (int?)listRecord.GetColValue(PropertyAlias("Com")); }
            catch (KeyNotFoundException) { }
            try { record.IpAddress = (string)listRecord.GetColValue(PropertyAlias("IpAddress")); }
            catch (KeyNotFoundException) { }
            try { record.Port = (int?)listRecord.GetColValue(PropertyAlias("Port")); }
            catch (KeyNotFoundException) { }
            try { record.Poznamka = (string)listRecord.GetColValue(PropertyAlias("Poznamka")); }
            catch (KeyNotFoundException) { }
            return record;
        }

        /// <summary>
        /// Builds the record from the row and passes its description to SpecialDescription.
        /// </summary>
        public override string GetRecordDescriptionFromListRecord(ListRecord listRecord)
        {
            return SpecialDescription(listRecord, GetEditRecordFromListRecord(listRecord).GetDescription());
        }

        public override EditRecord GetNewRecord()
        {
            // A new Guid identifies the record. After GetNewRecordSpecial has applied its
            // defaults, the record is marked unchanged.
            KomunikacniLinka record = (KomunikacniLinka)GetNewRecordSpecial(new KomunikacniLinka(Guid.NewGuid()));
            record.SetChangedFalse();
            return record;
        }
    }
}
