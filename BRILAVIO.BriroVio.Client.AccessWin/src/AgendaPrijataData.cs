/*
 * Shows received event data records in a list grid and a detail form. Records come from
 * PrijataDataClient by id, or are rebuilt locally from a grid ListRecord. On both paths, and
 * whenever the grid asks for a cell value, Identifikator and UdalostText pass through
 * UpdateFieldValue, which replaces raw codes with localized text from ResourceManager.ObjectRM.
 * CreateRepository builds the grid editor for Smer, and CreateControl reuses its items for the
 * form editor. Delete, restore and exec do nothing or return a refusal or null, and GetNewRecord
 * returns null.
 */
using System;
using System.Collections.Generic;
using System.Text;
using System.Security;
using System.Security.Permissions;
using BRILAVIO.BriroVio.Client.Global;
using BRILAVIO.BriroVio.Client.Access;
using BRILAVIO.BriroVio.Client.GlobalWin;
using BRILAVIO.BriroVio.Client.GlobalWin.ModuleRegister;
using BRILAVIO.BriroVio.Client.BaseObjects;

using DevExpress.XtraEditors.Repository;
using DevExpress.XtraEditors.Controls;



namespace BRILAVIO.BriroVio.Client.AccessWin
{
    /// <summary>
    /// Agenda for KodAgenda.PrijataUdalost; the base constructor gets 141 and
    /// ListControlType.Default, and unlike the other agendas in this document the constructor does
    /// not call ConstructorExtend.
    /// </summary>
    public class AgendaPrijataData : Agenda
    {
        public AgendaPrijataData()
            : base(KodAgenda.PrijataUdalost, 141, ListControlType.Default)
        {
        }

        /// <summary>
        /// Turns a stored identifier or event text into display text, choosing by event code. Codes
        /// 109, 113 and 114 build resource keys from the value. Any other code looks up
        /// originalValue itself as a key when it has the Access_PrijataDataUdalost_ prefix. Any
        /// exception inside is swallowed, such as a null or too-short string or a value long.Parse
        /// rejects, and the value as it stands at that point is returned.
        /// </summary>
        private string UpdateFieldValue(string originalValue, int udalost)
        {
            // Starting from the input means unmatched cases and early failures return it
            // unchanged.
            string value = originalValue;
            try
            {
                switch (udalost)
                {
                    case 109: //Verze kontroléru
                        // A '-' at index 8 selects the first key form, whose suffix is the two
                        // characters at indexes 6 and 7; e.g. "abcdef12-x" gives
                        // Access_PrijataData_109Aperio_12. A string shorter than 9 characters
                        // throws here and ends in the catch.
                        if (originalValue.Substring(8, 1) == "-")
                        {
                            value = ResourceManager.ObjectRM.GetString(
                                string.Format("Access_PrijataData_109Aperio_{0}", originalValue.Substring(6, 2)));
                        }
                        else
                        {
                            // Otherwise the whole value must parse as a number, and its bits from
                            // 32 up pick the key; e.g. 8589934592 (2 << 32) shifted right 32 is 2,
                            // formatted d2 as 02, giving Access_PrijataData_109Bravavel_02.
                            long hPars = (long.Parse(originalValue)) >> 32;
                            value = ResourceManager.ObjectRM.GetString(
                                string.Format("Access_PrijataData_109Bravavel_{0:d2}", hPars));
                        }
                        break;
                    case 113: //ID HW
                        {
                            // Here the full parsed value, not a shifted part, forms the suffix; d2
                            // pads 7 to 07 but leaves 123 as 123.
                            long lPars = (long.Parse(originalValue));
                            value = ResourceManager.ObjectRM.GetString(
                                string.Format("Access_PrijataData_113Bravavel_{0:d2}", lPars));
                        }
                        break;
                    case 114: //Diagnostika výstupu
                        {
                            // Two keys are looked up and their texts joined. Bits 32 and up fill
                            // the first pair of digits, and bits 24 to 31 fill the second. E.g.
                            // 12968787968 is (3 << 32) + (5 << 24), so hPars is 3 and lPars is 5,
                            // giving keys ending _03xxxxxx and _xx05xxxx.
                            long hPars = (long.Parse(originalValue)) >> 32;
                            value = ResourceManager.ObjectRM.GetString(
                                string.Format("Access_PrijataData_114Bravavel_{0:d2}xxxxxx", hPars));

                            // The mask 255 keeps only the eight bits above bit 23, so the higher
                            // bits already used for hPars do not leak into this suffix.
                            long lPars = ((long.Parse(originalValue)) >> 24) & 255;
                            value = value + ResourceManager.ObjectRM.GetString(
                                string.Format("Access_PrijataData_114Bravavel_xx{0:d2}xxxx", lPars));
                        }
                        break;
                    default:
                        {
                            // Only text already shaped as a resource key is translated; any other
                            // text is shown as stored.
                            if (originalValue.StartsWith("Access_PrijataDataUdalost_"))
                            {
                                value = ResourceManager.ObjectRM.GetString(originalValue);
                            }
                        }
                        break;
                }
            }
            catch (Exception)
            {
            }
            return value;
        }

        #region Abstract members

        /// <summary>
        /// Called per grid cell. It takes the base value and, for the Identifikator and UdalostText
        /// columns only, replaces it with translated text. Identifikator uses the row's Udalost
        /// column, unboxed as int, as the event code. UdalostText is translated with
        /// UdalostEv.Undefined, so its case is picked by that enum value rather than by the row's
        /// event.
        /// </summary>
        public override object GetListRecordValue(ListRecord listRecord, AgendaPrvekItem prvek)
        {
            object value = base.GetListRecordValue(listRecord, prvek);
            if (prvek.AliasColumn == "Identifikator")
            {
                value = UpdateFieldValue(value.ToString(),
                    (int)listRecord.GetColValue(PropertyAlias("Udalost")));
            }
            if (prvek.AliasColumn == "UdalostText")
            {
                value = UpdateFieldValue(value.ToString(),
                    (int)UdalostEv.Undefined);
            }
            return value;
        }

        /// <summary>
        /// Vrací property objektu
        /// </summary>
        /// <param name="editRecord">EditRecord</param>
        /// <param name="propertyName">Nazev vlastnosti</param>
        /// <param name="hasProperty">true - vlastnost existuje</param>
        /// <returns>Hodnota vlastnosti</returns>
        protected override object GetPropertyValue(EditRecord editRecord, string propertyName, out bool hasProperty)
        {
            // The cast needs a PrijataData record. Properties are found by reflection on that
            // type, so propertyName must match a public property name exactly; an unknown name
            // sets hasProperty to false and returns null instead of throwing.
            PrijataData record = (PrijataData)editRecord;

            System.Reflection.PropertyInfo pi = typeof(PrijataData).GetProperty(propertyName);

            hasProperty = pi != null;
            if (!hasProperty)
            {
                return null;
            }

            return pi.GetValue(record, null);
        }

        /// <summary>
        /// Only Smer gets a repository item; any other alias returns null.
        /// </summary>
        protected override RepositoryItem CreateRepository(string aliasColumn)
        {
            RepositoryItem repItem = null;
            ResourceManager rm = ResourceManager.ObjectRM;

            switch (aliasColumn)
            {
                case "Smer":
                    // Smer is an image combo with three localized items for values 0, 1 and 2,
                    // each with image index -1. ShowDropDown.Never and null SmallImages make it
                    // show text without opening a list in the grid.
                    repItem = new RepositoryItemImageComboBox();
                    ((RepositoryItemImageComboBox)repItem).ShowDropDown = ShowDropDown.Never;
                    ((RepositoryItemImageComboBox)repItem).Items.AddRange(new ImageComboBoxItem[]{
                                new ImageComboBoxItem(rm.GetString("Access_AdresovyBodSnimacSmerPruchodu_Item0"), 0, -1),
                                new ImageComboBoxItem(rm.GetString("Access_AdresovyBodSnimacSmerPruchodu_Item1"), 1, -1),
                                new ImageComboBoxItem(rm.GetString("Access_AdresovyBodSnimacSmerPruchodu_Item2"), 2, -1)});
                    ((RepositoryItemImageComboBox)repItem).SmallImages = null;
                    break;
            }
            
            return repItem;
        }

        /// <summary>
        /// Vrací control pro zadanou property
        /// </summary>
        /// <param name="aliasColumn">Nazev property</param>
        /// <returns>control</returns>
        protected override Controls.DevExpr.Interface.IEditAble CreateControl(string aliasColumn)
        {
            BRILAVIO.Controls.DevExpr.XtraEditors.DateEdit ctrlDate;
            BRILAVIO.Controls.DevExpr.XtraEditors.TextEdit ctrlText;
            BRILAVIO.Controls.DevExpr.XtraEditors.ImageComboBoxEdit ctrlImageCombo;
            BRILAVIO.Controls.DevExpr.XtraEditors.MemoEdit ctrlMemo;
            RepositoryItem repItem = null;

            Controls.DevExpr.Interface.IEditAble control = null;

            // Every listed alias gets a TextEdit except Smer (image combo), CasUdalosti (date) and
            // Poznamka (memo). An alias not listed gets a null control, and each control's
            // UserControl.Name is set to its alias.
            switch (aliasColumn)
            {
                case "HwStruktura":
                    ctrlText = new BRILAVIO.Controls.DevExpr.XtraEditors.TextEdit();
                    ctrlText.UserControl.Name = aliasColumn;
                    control = ctrlText;
                    break;
                case "AdresovyBod":
                    ctrlText = new BRILAVIO.Controls.DevExpr.XtraEditors.TextEdit();
                    ctrlText.UserControl.Name = aliasColumn;
                    control = ctrlText;
                    break;
                case "KomunikacniLinka":
                    ctrlText = new BRILAVIO.Controls.DevExpr.XtraEditors.TextEdit();
                    ctrlText.UserControl.Name = aliasColumn;
                    control = ctrlText;
                    break;
                case "SpravceZarizeni":
                    ctrlText = new BRILAVIO.Controls.DevExpr.XtraEditors.TextEdit();
                    ctrlText.UserControl.Name = aliasColumn;
                    control = ctrlText;
                    break;
                case "Identifikator":
                    ctrlText = new BRILAVIO.Controls.DevExpr.XtraEditors.TextEdit();
                    ctrlText.UserControl.Name = aliasColumn;
                    control = ctrlText;
                    break;
                case "Drzitel":
                    ctrlText = new BRILAVIO.Controls.DevExpr.XtraEditors.TextEdit();
                    ctrlText.UserControl.Name = aliasColumn;
                    control = ctrlText;
                    break;
                case "Hlaseni":
                    ctrlText = new BRILAVIO.Controls.DevExpr.XtraEditors.TextEdit();
                    ctrlText.UserControl.Name = aliasColumn;
                    control = ctrlText;
                    break;
                case "Smer":
                    // Items and images come from the Smer repository, cast to
                    // RepositoryItemImageComboBox, so form and grid show the same entries; unlike
                    // the grid, the form opens the list on a single click.
                    repItem = GetRepository(aliasColumn);
                    ctrlImageCombo = new BRILAVIO.Controls.DevExpr.XtraEditors.ImageComboBoxEdit();
                    ctrlImageCombo.UserControl.Name = aliasColumn;
                    ctrlImageCombo.Properties.ShowDropDown = ShowDropDown.SingleClick;
                    ctrlImageCombo.Properties.Items.AddRange(((RepositoryItemImageComboBox)repItem).Items);
                    ctrlImageCombo.Properties.SmallImages = ((RepositoryItemImageComboBox)repItem).SmallImages;

                    control = ctrlImageCombo;
                    break;
                case "Udalost":
                    ctrlText = new BRILAVIO.Controls.DevExpr.XtraEditors.TextEdit();
                    ctrlText.UserControl.Name = aliasColumn;
                    control = ctrlText;
                    break;
                case "UdalostText":
                    ctrlText = new BRILAVIO.Controls.DevExpr.XtraEditors.TextEdit();
                    ctrlText.UserControl.Name = aliasColumn;
                    control = ctrlText;
                    break;
                case "Zona":
                    ctrlText = new BRILAVIO.Controls.DevExpr.XtraEditors.TextEdit();
                    ctrlText.UserControl.Name = aliasColumn;
                    control = ctrlText;
                    break;
                case "CasUdalosti":
                    ctrlDate = new BRILAVIO.Controls.DevExpr.XtraEditors.DateEdit();
                    ctrlDate.UserControl.Name = aliasColumn;
                    // The event time editor does not accept an empty value.
                    ctrlDate.Properties.AllowNullInput = DevExpress.Utils.DefaultBoolean.False;
                    control = ctrlDate;
                    break;
                case "Poznamka":
                    ctrlMemo = new BRILAVIO.Controls.DevExpr.XtraEditors.MemoEdit();
                    ctrlMemo.UserControl.Name = aliasColumn;
                    // Note text is capped at 1000 characters in the editor.
                    ctrlMemo.Properties.MaxLength = 1000;
                    control = ctrlMemo;
                    break;
            }
            return control;
        }

        /// <summary>
        /// New records are not created by this agenda; callers get null.
        /// </summary>
        public override EditRecord GetNewRecord()
        {
            return null;
        }
        protected override string GetHistoryCaption()
        {
            ResourceManager rm = ResourceManager.ObjectRM;
            return rm.GetString("Agenda_HistoryCaption_PrijataData");
        }

        protected override string GetPresentCaption()
        {
            ResourceManager rm = ResourceManager.ObjectRM;
            return rm.GetString("Agenda_PresentCaption_PrijataData");
        }

        protected override String GetPresentCaptionRecord()
        {
            ResourceManager rm = ResourceManager.ObjectRM;
            return rm.GetString("Agenda_PresentCaptionRecord_PrijataData");
        }

        /// <summary>
        /// Deleting has no effect for this agenda.
        /// </summary>
        protected override void DeleteById(Guid id, Guid idUzivatel)
        {
        }

        protected override void RestoreRecord(Guid idRecord, Guid idUser, out ExecRestoreRecordResult restoreResult, out List<string> subItems)
        {
            // Restore always reports NelzeObnovitZaznam and returns no sub-item list.
            restoreResult = ExecRestoreRecordResult.NelzeObnovitZaznam;
            subItems = null;
        }

        protected override void ExecRecord(ExecRecordRequest request, out ExecRecordResponse response)
        {
            // Nothing is executed; the response is null.
            response = null;
        }

        /// <summary>
        /// Fetches the record through PrijataDataClient, which must return a PrijataData for the
        /// cast to work. Identifikator is translated with the record's own Udalost and UdalostText
        /// as in the grid, so the form shows the same text as the list.
        /// </summary>
        public override EditRecord GetEditRecord(Guid id, Guid idUzivatel, bool history)
        {
            BRILAVIO.BriroVio.Client.Access.PrijataDataClient client = new BRILAVIO.BriroVio.Client.Access.PrijataDataClient();
            PrijataData record = (PrijataData)client.GetEditRecord(id, idUzivatel, history);
            record.Identifikator = UpdateFieldValue(record.Identifikator, record.Udalost);
            record.UdalostText = UpdateFieldValue(record.UdalostText, (int)UdalostEv.Undefined);
            return record;
        }

        protected override List<EditRecord> GetEditRecords(List<Guid> idRecords)
        {
            // Records fetched by an id list are returned as the client gives them, without the
            // translation that GetEditRecord applies.
            BRILAVIO.BriroVio.Client.Access.PrijataDataClient client = new BRILAVIO.BriroVio.Client.Access.PrijataDataClient();
            return client.GetEditRecords(idRecords);
        }

        /// <summary>
        /// Rebuilds a PrijataData from a grid row with no server call; a null row gives null.
        /// </summary>
        public override EditRecord GetEditRecordFromListRecord(ListRecord listRecord)
        {
            if (listRecord == null)
            {
                return null;
            }

            // These defaults stay when a column is absent from the row: null for text,
            // Int32.MinValue for Smer and Udalost, and DateTime.MinValue for CasUdalosti.
            string hwStruktura = null, adresovyBod = null, komunikacniLinka = null, spravceZarizeni = null,
                identifikator = null, drzitel = null, hlaseni = null, udalostText = null, zona = null;
            int smer = Int32.MinValue, udalost = Int32.MinValue;
            DateTime casUdalosti = DateTime.MinValue;

            // Each column is read in its own try, so one missing column (KeyNotFoundException)
            // does not stop the rest. Other exceptions, such as a failed cast, are not caught.
            try
            {
                hwStruktura = (string)listRecord.GetColValue(PropertyAlias("HwStruktura"));
            }
            catch (KeyNotFoundException)
            {
            }
            try
            {
                adresovyBod = (string)listRecord.GetColValue(PropertyAlias("AdresovyBod"));
            }
            catch (KeyNotFoundException)
            {
            }
            try
            {
                komunikacniLinka = (string)listRecord.GetColValue(PropertyAlias("KomunikacniLinka"));
            }
            catch (KeyNotFoundException)
            {
            }
            try
            {
                spravceZarizeni = (string)listRecord.GetColValue(PropertyAlias("SpravceZarizeni"));
            }
            catch (KeyNotFoundException)
            {
            }
            try
            {
                identifikator = (string)listRecord.GetColValue(PropertyAlias("Identifikator"));
            }
            catch (KeyNotFoundException)
            {
            }
            try
            {
                drzitel = (string)listRecord.GetColValue(PropertyAlias("Drzitel"));
            }
            catch (KeyNotFoundException)
            {
            }
            try
            {
                hlaseni = (string)listRecord.GetColValue(PropertyAlias("Hlaseni"));
            }
            catch (KeyNotFoundException)
            {
            }
            try
            {
                smer = (int)listRecord.GetColValue(PropertyAlias("Smer"));
            }
            catch (KeyNotFoundException)
            {
            }
            try
            {
                udalost = (int)listRecord.GetColValue(PropertyAlias("Udalost"));
            }
            catch (KeyNotFoundException)
            {
            }
            try
            {
                udalostText = (string)listRecord.GetColValue(PropertyAlias("UdalostText"));
            }
            catch (KeyNotFoundException)
            {
            }
            try
            {
                zona = (string)listRecord.GetColValue(PropertyAlias("Zona"));
            }
            catch (KeyNotFoundException)
            {
            }
            try
            {
                casUdalosti = (DateTime)listRecord.GetColValue(PropertyAlias("CasUdalosti"));
            }
            catch (KeyNotFoundException)
            {
            }

            // If Udalost was absent, Int32.MinValue matches none of 109, 113 or 114, so the prefix
            // rule of the default branch applies.
            identifikator = UpdateFieldValue(identifikator, udalost);
            udalostText = UpdateFieldValue(udalostText, (int)UdalostEv.Undefined);

            // CasZmeny is read outside any try, so a row without that column throws.
            PrijataData record = new PrijataData(listRecord.IdRecord, (DateTime)listRecord.GetColValue(PropertyAlias("CasZmeny")), 
                false, hwStruktura, adresovyBod, komunikacniLinka, spravceZarizeni, identifikator, drzitel, 
                hlaseni, smer, udalost, casUdalosti, udalostText, zona);
            record.ImageIndex = ListRecordExtension.GetImageIndex(listRecord);


            try
            {
                // Poznamka is not a constructor argument, so it is set afterwards, again only when
                // the column exists.
                record.Poznamka = (string)listRecord.GetColValue(PropertyAlias("Poznamka"));
            }
            catch (KeyNotFoundException)
            {
            }

            return record;
        }

        /// <summary>
        /// The description is the row's CasZmeny, formatted with the format string that
        /// ModuleRegister.ObjectRegister holds for the CasZmeny column of the PrijataUdalost
        /// agenda.
        /// </summary>
        public override string GetRecordDescriptionFromListRecord(ListRecord listRecord)
        {
            return ((DateTime)listRecord.GetColValue(PropertyAlias("CasZmeny"))).ToString(ModuleRegister.ObjectRegister.GetAgenda(KodAgenda.PrijataUdalost).GetFormat("CasZmeny").FormatString);
        }

        #endregion

    }
}
