/*
 * Configures the agenda for Pokrm records: it builds editor controls and grid repositories for
 * each column alias, checks a record before it is accepted, and converts between list rows and
 * Pokrm edit records. Each data operation (load one, load many, delete, restore, exec) creates a
 * new PokrmClient and forwards the call, so the class holds no state of its own between calls.
 * Records loaded by id pass through GetEditRecordSpecial. List rows pass through
 * GetEditRecordFromListRecordExtentd before their column values are copied. New records pass
 * through GetNewRecordSpecial before their changed flag is reset. Every control from CreateControl
 * is finished by UpdateControlSpecial, which adds the input mask for KjNaPorci.
 */
using System;
using System.Collections.Generic;
using System.Text;
using System.Windows.Forms;
using System.Reflection;

using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Repository;
using DevExpress.XtraEditors.Controls;

using BRILAVIO.BriroVio.Client.Catering;
using BRILAVIO.BriroVio.Client.Global;
using BRILAVIO.BriroVio.Client.GlobalWin;
using BRILAVIO.BriroVio.Client.BaseObjects;


namespace BRILAVIO.BriroVio.Client.CateringWin
{
    /// <summary>
    /// Concrete agenda over Pokrm records; the base constructor receives its agenda code, the
    /// number 181 and an extended grid as the list control type.
    /// </summary>
    public class AgendaPokrm : Agenda
    {
        #region CreateRepository
        /// <summary>
        /// Returns a grid repository item for a column alias; every alias except DruhPokrmu gets
        /// null.
        /// </summary>
        protected override RepositoryItem CreateRepository(string aliasColumn)
        {
            RepositoryItem repository = null;

            switch (aliasColumn)
            {
                case "DruhPokrmu":
                    // Image combo box whose dropdown never opens, so in the grid it only shows the
                    // localized text for the stored value 1 to 8. Each item has image index -1,
                    // meaning no image; a cell holding 3 displays the text of
                    // Catering_DruhPokrmu_3.
                    repository = new RepositoryItemImageComboBox();
                    ((RepositoryItemImageComboBox)repository).ShowDropDown = ShowDropDown.Never;
                    ((RepositoryItemImageComboBox)repository).Items.AddRange(new DevExpress.XtraEditors.Controls.ImageComboBoxItem[] {
                        new DevExpress.XtraEditors.Controls.ImageComboBoxItem(ResourceManager.ObjectRM.GetString("Catering_DruhPokrmu_1"), 1, -1),
                        new DevExpress.XtraEditors.Controls.ImageComboBoxItem(ResourceManager.ObjectRM.GetString("Catering_DruhPokrmu_2"), 2, -1),
                        new DevExpress.XtraEditors.Controls.ImageComboBoxItem(ResourceManager.ObjectRM.GetString("Catering_DruhPokrmu_3"), 3, -1),
                        new DevExpress.XtraEditors.Controls.ImageComboBoxItem(ResourceManager.ObjectRM.GetString("Catering_DruhPokrmu_4"), 4, -1),
                        new DevExpress.XtraEditors.Controls.ImageComboBoxItem(ResourceManager.ObjectRM.GetString("Catering_DruhPokrmu_5"), 5, -1),
                        new DevExpress.XtraEditors.Controls.ImageComboBoxItem(ResourceManager.ObjectRM.GetString("Catering_DruhPokrmu_6"), 6, -1),
                        new DevExpress.XtraEditors.Controls.ImageComboBoxItem(ResourceManager.ObjectRM.GetString("Catering_DruhPokrmu_7"), 7, -1),
                        new DevExpress.XtraEditors.Controls.ImageComboBoxItem(ResourceManager.ObjectRM.GetString("Catering_DruhPokrmu_8"), 8, -1)});
                    ((RepositoryItemImageComboBox)repository).SmallImages = null;
                    ((RepositoryItemImageComboBox)repository).GlyphAlignment = DevExpress.Utils.HorzAlignment.Center;
                    ((RepositoryItemImageComboBox)repository).ShowDropDown = ShowDropDown.Never;
                    break;

                default:
                    break;
            };

            return repository;
        }
        #endregion

        #region UpdateControlSpecial
        /// <summary>
        /// Only KjNaPorci is adjusted, and the cast assumes CreateControl built a TextEdit for it.
        /// The RegEx mask \d* allows digits only, so "250" can be typed but "12.5" or "-3" cannot.
        /// AllowNullInput and IgnoreMaskBlank together let the field stay empty.
        /// </summary>
        protected override Controls.DevExpr.Interface.IEditAble UpdateControlSpecial(Controls.DevExpr.Interface.IEditAble resultControl, string aliasColumn)
        {
            switch (aliasColumn)
            {
                case "KjNaPorci":
                    ((BRILAVIO.Controls.DevExpr.XtraEditors.TextEdit)resultControl.UserControl).Properties.Mask.MaskType = DevExpress.XtraEditors.Mask.MaskType.RegEx;
                    ((BRILAVIO.Controls.DevExpr.XtraEditors.TextEdit)resultControl.UserControl).Properties.Mask.EditMask = "\\d*";
                    ((BRILAVIO.Controls.DevExpr.XtraEditors.TextEdit)resultControl.UserControl).Properties.AllowNullInput = DevExpress.Utils.DefaultBoolean.True;
                    ((BRILAVIO.Controls.DevExpr.XtraEditors.TextEdit)resultControl.UserControl).Properties.Mask.IgnoreMaskBlank = true;
                    break;
            };

            // Other aliases return the control unchanged, including the null returned by the
            // default branch of CreateControl.
            return resultControl;
        }
        #endregion

        #region ValidateRecord
        /// <summary>
        /// The record must be a Pokrm, or the cast throws. A DruhPokrmu of 0 matches none of the
        /// combo values 1 to 8, so the user gets a warning box and false is returned. Any other
        /// value passes.
        /// </summary>
        public override Boolean ValidateRecord(EditRecord record)
        {
            BRILAVIO.BriroVio.Client.Catering.Pokrm pokrm = (BRILAVIO.BriroVio.Client.Catering.Pokrm)record;
                if (pokrm.DruhPokrmu == 0)
                {
                    DevExpress.XtraEditors.XtraMessageBox.Show(ResourceManager.ObjectRM.GetString("Catering_Pokrm_DruhPokrmuRequired"), ResourceManager.ObjectRM.GetString("Catering_Jidelnicek_MessageBoxCaption"), MessageBoxButtons.OK, MessageBoxIcon.Warning, MessageBoxDefaultButton.Button1);
                    return false;
                }
            return true;
        }
        #endregion

        #region Constructor
        public AgendaPokrm()
            : base(KodAgenda.Catering_Pokrm, 181, ListControlType.ExtendedGrid)
        {
            ConstructorExtend();
        }
        #endregion

        #region GetPropertyValue
        /// <summary>
        /// Reads a Pokrm property by name through reflection. "Nazev" returns the record's Nazev
        /// with hasProperty true, while an unknown name such as "Foo" returns null with hasProperty
        /// false. A null result with hasProperty true means the property exists but holds null. The
        /// lookup is case-sensitive and only sees public properties.
        /// </summary>
        protected override object GetPropertyValue(EditRecord editRecord, string propertyName,
                                                   out bool hasProperty)
        {
            BRILAVIO.BriroVio.Client.Catering.Pokrm pokrm = (BRILAVIO.BriroVio.Client.Catering.Pokrm)editRecord;

            PropertyInfo propertyInfo = typeof(BRILAVIO.BriroVio.Client.Catering.Pokrm).GetProperty(propertyName);
            hasProperty = (propertyInfo != null);
            if (!hasProperty)
                return null;

            return propertyInfo.GetValue(pokrm, null);
        }
        #endregion

        #region CreateControl
        /// <summary>
        /// Builds the edit control for a column alias and names it after the alias. Text limits are
        /// 100 for Nazev, 1000 for UpresneniNazvu and 4000 for Poznamka. Unknown aliases give null.
        /// </summary>
        protected override Controls.DevExpr.Interface.IEditAble CreateControl(string aliasColumn)
        {
            Controls.DevExpr.Interface.IEditAble editableControl = null;

            RepositoryItem repository = null;

            switch (aliasColumn)
            {
                case "Nazev":
                    editableControl = new BRILAVIO.Controls.DevExpr.XtraEditors.TextEdit();
                    ((BRILAVIO.Controls.DevExpr.XtraEditors.TextEdit)editableControl.UserControl).Name = aliasColumn;
                    ((BRILAVIO.Controls.DevExpr.XtraEditors.TextEdit)editableControl.UserControl).Properties.MaxLength = 100;
                    break;
                // No length limit is set here; the digit mask is added afterwards in
                // UpdateControlSpecial.
                case "KjNaPorci":
                    editableControl = new BRILAVIO.Controls.DevExpr.XtraEditors.TextEdit();
                    ((BRILAVIO.Controls.DevExpr.XtraEditors.TextEdit)editableControl.UserControl).Name = aliasColumn;
                    break;
                case "UpresneniNazvu":
                    editableControl = new Controls.DevExpr.XtraEditors.MemoEdit();
                    ((BRILAVIO.Controls.DevExpr.XtraEditors.MemoEdit)editableControl.UserControl).Name = aliasColumn;
                    ((BRILAVIO.Controls.DevExpr.XtraEditors.MemoEdit)editableControl.UserControl).Properties.MaxLength = 1000;
                    break;
                // Copies the items and images from the repository the base returns for this alias,
                // so the editor offers the same 1 to 8 texts as the grid. Unlike the grid, it
                // opens its list on a single click. That repository must be an image combo box, or
                // the cast fails.
                case "DruhPokrmu":
                    repository = base.GetRepository(aliasColumn);
                    editableControl = new Controls.DevExpr.XtraEditors.ImageComboBoxEdit();
                    ((Controls.DevExpr.XtraEditors.ImageComboBoxEdit)editableControl.UserControl).Name
                        = aliasColumn;
                    ((Controls.DevExpr.XtraEditors.ImageComboBoxEdit)editableControl.UserControl).Properties.ShowDropDown = ShowDropDown.SingleClick;
                    ((Controls.DevExpr.XtraEditors.ImageComboBoxEdit)editableControl.UserControl).Properties.Items.AddRange(((RepositoryItemImageComboBox)repository).Items);
                    ((Controls.DevExpr.XtraEditors.ImageComboBoxEdit)editableControl.UserControl).Properties.SmallImages = ((RepositoryItemImageComboBox)repository).SmallImages;
                    break;
                // Check box with an empty caption and its glyph aligned to the near side.
                case "Stav":
                    editableControl = new Controls.DevExpr.XtraEditors.CheckEdit();
                    ((Controls.DevExpr.XtraEditors.CheckEdit)editableControl.UserControl).Name
                        = aliasColumn;
                    ((Controls.DevExpr.XtraEditors.CheckEdit)editableControl.UserControl).Properties.Caption = string.Empty;
                    ((Controls.DevExpr.XtraEditors.CheckEdit)editableControl.UserControl).Properties.GlyphAlignment = DevExpress.Utils.HorzAlignment.Near;
                    break;
                case "Poznamka":
                    editableControl = new Controls.DevExpr.XtraEditors.MemoEdit();
                    ((Controls.DevExpr.XtraEditors.MemoEdit)editableControl.UserControl).Name
                        = aliasColumn;
                    ((Controls.DevExpr.XtraEditors.MemoEdit)editableControl.UserControl).Properties.MaxLength = 4000;
                    break;

                default:
                    break;
            }

            // Every branch, the default one too, ends here.
            return UpdateControlSpecial(editableControl, aliasColumn);
        }
        #endregion

        #region GetHistoryCaption
        protected override string GetHistoryCaption()
        {
            return ResourceManager.ObjectRM.GetString("Agenda_HistoryCaption_Pokrm");
        }
        #endregion
        #region GetPresentCaption
        protected override string GetPresentCaption()
        {
            return ResourceManager.ObjectRM.GetString("Agenda_PresentCaption_Pokrm");
        }
        #endregion
        #region GetPresentCaptionRecord
        protected override string GetPresentCaptionRecord()
        {
            return ResourceManager.ObjectRM.GetString("Agenda_PresentCaptionRecord_Pokrm");
        }
        #endregion

        #region DeleteById
        /// <summary>
        /// Each data operation creates a new PokrmClient and passes its arguments straight through;
        /// out results come back from the client unchanged.
        /// </summary>
        protected override void DeleteById(Guid id, Guid idUzivatel)
        {
            new PokrmClient().DeleteById(id, idUzivatel);
        }
        #endregion
        #region RestoreRecord
        protected override void RestoreRecord(Guid idRecord, Guid idUser,
                                              out ExecRestoreRecordResult restoreResult, out List<string> subItems)
        {
            new PokrmClient().RestoreRecord(idRecord, idUser, out restoreResult, out subItems);
        }
        #endregion
        #region ExecRecord
        protected override void ExecRecord(ExecRecordRequest request, out ExecRecordResponse response)
        {
            new PokrmClient().ExecRecord(request, out response);
        }
        #endregion
        #region GetEditRecord
        /// <summary>
        /// The record loaded from PokrmClient is handed to GetEditRecordSpecial, and whatever that
        /// returns is the result.
        /// </summary>
        public override EditRecord GetEditRecord(Guid id, Guid idUzivatel, bool history)
        {
            EditRecord editRecord = null;

                editRecord = new BRILAVIO.BriroVio.Client.Catering.PokrmClient().GetEditRecord(id, idUzivatel, history); 
            return GetEditRecordSpecial(editRecord);
        }
        #endregion
        #region GetEditRecords
        protected override List<EditRecord> GetEditRecords(List<Guid> idRecords)
        {
            return new BRILAVIO.BriroVio.Client.Catering.PokrmClient().GetEditRecords(idRecords);
        }
        #endregion

        #region GetEditRecordFromListRecord
        /// <summary>
        /// Rebuilds a Pokrm from a grid row without a server call. The id, change time and
        /// changed-by values come from the row, and an empty Guid is passed as the third argument.
        /// CasZmeny and Zmenil are read without the guard used below, so any exception from them
        /// propagates.
        /// </summary>
        public override EditRecord GetEditRecordFromListRecord(ListRecord listRecord)
        {
            if (listRecord == null)
                return null;

            EditRecord editRecord = new BRILAVIO.BriroVio.Client.Catering.Pokrm(listRecord.IdRecord,
                        (DateTime)listRecord.GetColValue(PropertyAlias("CasZmeny")),
                        Guid.Empty,
                        (String)listRecord.GetColValue(PropertyAlias("Zmenil")),
                        false);

            // The extension hook runs before this class copies its own columns, so the values
            // assigned below take precedence for the same properties.
            editRecord = GetEditRecordFromListRecordExtentd(listRecord, editRecord);
            editRecord.ImageIndex = listRecord.GetImageIndex();

            // Each column is copied inside its own try. A column missing from the row
            // (KeyNotFoundException) only leaves that property at its default, and the remaining
            // columns are still filled. Other exceptions are not caught.
            try
            {
                ((BRILAVIO.BriroVio.Client.Catering.Pokrm)editRecord).Nazev = ((string)(listRecord.GetColValue(PropertyAlias("Nazev"))));
            }
            catch (KeyNotFoundException) { }

            // Read as a nullable decimal, so a null cell gives a null KjNaPorci.
            try
            {
                ((BRILAVIO.BriroVio.Client.Catering.Pokrm)editRecord).KjNaPorci = ((Nullable<decimal>)(listRecord.GetColValue(PropertyAlias("KjNaPorci"))));
            }
            catch (KeyNotFoundException) { }

            try
            {
                ((BRILAVIO.BriroVio.Client.Catering.Pokrm)editRecord).UpresneniNazvu = ((string)(listRecord.GetColValue(PropertyAlias("UpresneniNazvu"))));
            }
            catch (KeyNotFoundException) { }

            try
            {
                ((BRILAVIO.BriroVio.Client.Catering.Pokrm)editRecord).DruhPokrmu = ((int)(listRecord.GetColValue(PropertyAlias("DruhPokrmu"))));
            }
            catch (KeyNotFoundException) { }

            try
            {
                ((BRILAVIO.BriroVio.Client.Catering.Pokrm)editRecord).Stav = ((bool)(listRecord.GetColValue(PropertyAlias("Stav"))));
            }
            catch (KeyNotFoundException) { }

            try
            {
                ((BRILAVIO.BriroVio.Client.Catering.Pokrm)editRecord).Poznamka = ((string)(listRecord.GetColValue(PropertyAlias("Poznamka"))));
            }
            catch (KeyNotFoundException) { }


            return editRecord;
        }
        #endregion
        #region GetRecordDescriptionFromListRecord
        /// <summary>
        /// Describes the row by its Nazev; String.Format turns a null name into an empty string
        /// before SpecialDescription receives it.
        /// </summary>
        public override string GetRecordDescriptionFromListRecord(ListRecord listRecord)
        {
            string recordDesc = String.Format("{0}", (String)listRecord.GetColValue(PropertyAlias("Nazev")));

            return SpecialDescription(listRecord, recordDesc);
        }
        #endregion
        #region GetNewRecord
        /// <summary>
        /// Creates a Pokrm with a fresh random Guid and lets GetNewRecordSpecial adjust it; that
        /// hook must return a Pokrm, or the cast fails. The changed flag is then cleared, so values
        /// set during setup do not leave the new record marked as changed.
        /// </summary>
        public override EditRecord GetNewRecord()
        {
            BRILAVIO.BriroVio.Client.Catering.Pokrm editRecord = null;
            editRecord = new BRILAVIO.BriroVio.Client.Catering.Pokrm(Guid.NewGuid());

            editRecord = (BRILAVIO.BriroVio.Client.Catering.Pokrm)GetNewRecordSpecial(editRecord);
            editRecord.SetChangedFalse();

            return editRecord;
        }
        #endregion
    }
}
