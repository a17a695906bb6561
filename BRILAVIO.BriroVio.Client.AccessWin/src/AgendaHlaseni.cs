/*
 * Connects the Hlaseni agenda of the generic Agenda framework to the HlaseniClient web service and
 * to DevExpress editors. Reading, deleting, restoring and executing records each open a new
 * HlaseniClient and forward the call. New records, and records fetched one at a time, pass through
 * the base class's Special hooks before they are returned. Grid rows become Hlaseni edit records
 * by reading columns through PropertyAlias. Column aliases choose both the in-grid repository
 * items and the edit-form controls, and the Jazyk and Grafika controls copy their items from the
 * column's repository.
 */
namespace BRILAVIO.BriroVio.Client.AccessWin
{
using System;
using System.Collections.Generic;
using BRILAVIO.BriroVio.Client.GlobalWin;
using ResMan = BRILAVIO.BriroVio.Client.GlobalWin.ResourceManager;

    /// <summary>
    /// Ag.enda webové sluľby:L_Hlaseni
    /// </summary>
    public class AgendaHlaseni : BRILAVIO.BriroVio.Client.GlobalWin.Agenda
    {
        /// <summary>
        /// Builds the in-grid editor for a column alias. Each handled alias gets an image combo box
        /// with centred glyphs, no small images and its drop-down set to Never, filled by AddRange
        /// from one HlaseniPolozkaRepositories list. Any other alias returns null.
        /// </summary>
        protected override DevExpress.XtraEditors.Repository.RepositoryItem CreateRepository(string aliasColumn)
        {
            DevExpress.XtraEditors.Repository.RepositoryItem result = null;
            switch (aliasColumn)
            {
                case "Jazyk":
                    result = new DevExpress.XtraEditors.Repository.RepositoryItemImageComboBox();
            	    ((DevExpress.XtraEditors.Repository.RepositoryItemImageComboBox)result).SmallImages = null;
            	    ((DevExpress.XtraEditors.Repository.RepositoryItemImageComboBox)result).GlyphAlignment = DevExpress.Utils.HorzAlignment.Center;
            	    ((DevExpress.XtraEditors.Repository.RepositoryItemImageComboBox)result).ShowDropDown = DevExpress.XtraEditors.Controls.ShowDropDown.Never;
            	    ((DevExpress.XtraEditors.Repository.RepositoryItemImageComboBox)result).Items.AddRange(HlaseniPolozkaRepositories.JazykRepository.Items);
                    break;
                case "Grafika":
                    result = new DevExpress.XtraEditors.Repository.RepositoryItemImageComboBox();
            	    ((DevExpress.XtraEditors.Repository.RepositoryItemImageComboBox)result).SmallImages = null;
            	    ((DevExpress.XtraEditors.Repository.RepositoryItemImageComboBox)result).GlyphAlignment = DevExpress.Utils.HorzAlignment.Center;
            	    ((DevExpress.XtraEditors.Repository.RepositoryItemImageComboBox)result).ShowDropDown = DevExpress.XtraEditors.Controls.ShowDropDown.Never;
            	    ((DevExpress.XtraEditors.Repository.RepositoryItemImageComboBox)result).Items.AddRange(HlaseniPolozkaRepositories.GrafikaRepository.Items);
                    break;
                case "Klavesa":
                    result = new DevExpress.XtraEditors.Repository.RepositoryItemImageComboBox();
            	    ((DevExpress.XtraEditors.Repository.RepositoryItemImageComboBox)result).SmallImages = null;
            	    ((DevExpress.XtraEditors.Repository.RepositoryItemImageComboBox)result).GlyphAlignment = DevExpress.Utils.HorzAlignment.Center;
            	    ((DevExpress.XtraEditors.Repository.RepositoryItemImageComboBox)result).ShowDropDown = DevExpress.XtraEditors.Controls.ShowDropDown.Never;
            	    ((DevExpress.XtraEditors.Repository.RepositoryItemImageComboBox)result).Items.AddRange(HlaseniPolozkaRepositories.KlavesaRepository.Items);
                    break;
                // The Temp alias is filled from TypRepository rather than from a repository named
                // after the alias.
                case "Temp":
                    result = new DevExpress.XtraEditors.Repository.RepositoryItemImageComboBox();
            	    ((DevExpress.XtraEditors.Repository.RepositoryItemImageComboBox)result).SmallImages = null;
            	    ((DevExpress.XtraEditors.Repository.RepositoryItemImageComboBox)result).GlyphAlignment = DevExpress.Utils.HorzAlignment.Center;
            	    ((DevExpress.XtraEditors.Repository.RepositoryItemImageComboBox)result).ShowDropDown = DevExpress.XtraEditors.Controls.ShowDropDown.Never;
            	    ((DevExpress.XtraEditors.Repository.RepositoryItemImageComboBox)result).Items.AddRange(HlaseniPolozkaRepositories.TypRepository.Items);
                    break;
            }
            return result;
        }

        /// <summary>
        /// Hands the agenda code AgHlaseni, the value 81 and the grid list type to the base Agenda.
        /// ConstructorExtend runs only after the base constructor has completed.
        /// </summary>
        public AgendaHlaseni() : base(BRILAVIO.BriroVio.Client.Global.KodAgenda.AgHlaseni, 81, BRILAVIO.BriroVio.Client.Global.ListControlType.ListGridControl)
        {
            ConstructorExtend();
        }

        /// <summary>
        /// Reads a record property by name through reflection on the Hlaseni type, so the lookup is
        /// case-sensitive and sees only public properties. A record that is not a Hlaseni throws
        /// InvalidCastException. An unknown name gives hasProperty false and null. A known property
        /// holding null also returns null, so callers must check hasProperty to tell the two cases
        /// apart.
        /// </summary>
        protected override object GetPropertyValue(BRILAVIO.BriroVio.Client.BaseObjects.EditRecord editRecord, string propertyName, out bool hasProperty)
        {
            BRILAVIO.BriroVio.Client.Access.Hlaseni editRecord_ = (BRILAVIO.BriroVio.Client.Access.Hlaseni)editRecord;
            System.Reflection.PropertyInfo pi = typeof(BRILAVIO.BriroVio.Client.Access.Hlaseni).GetProperty(propertyName);
            hasProperty = (pi == null) ? false : true;
            if (!hasProperty) return null;
            return pi.GetValue(editRecord_, null);
        }

        /// <summary>
        /// Builds the edit-form control for a column alias and hands it to UpdateControlSpecial.
        /// Text is capped at 100 characters for Nazev and 4000 for Poznamka. An alias not listed
        /// here, such as Vychozi, reaches UpdateControlSpecial with a null control.
        /// </summary>
        protected override BRILAVIO.Controls.DevExpr.Interface.IEditAble CreateControl(string aliasColumn)
        {
            BRILAVIO.Controls.DevExpr.Interface.IEditAble result = null;
            DevExpress.XtraEditors.Repository.RepositoryItem repository = null;
            switch (aliasColumn)
            {
                case "Nazev":
                    result = new BRILAVIO.Controls.DevExpr.XtraEditors.TextEdit();
        		    ((BRILAVIO.Controls.DevExpr.XtraEditors.TextEdit)result.UserControl).Name = aliasColumn;
        		    ((DevExpress.XtraEditors.TextEdit)result.UserControl).Properties.MaxLength = 100;
                    break;
                case "Poznamka":
                    result = new BRILAVIO.Controls.DevExpr.XtraEditors.MemoEdit();
        		    ((BRILAVIO.Controls.DevExpr.XtraEditors.MemoEdit)result.UserControl).Name = aliasColumn;
        		    ((BRILAVIO.Controls.DevExpr.XtraEditors.MemoEdit)result.UserControl).Properties.MaxLength = 4000;
                    break;
                case "Jazyk":
                    // Jazyk and Grafika copy the items and small images of the column's
                    // repository, but open the drop-down on a single click instead of never. The
                    // cast requires that repository to be a RepositoryItemImageComboBox, which is
                    // what CreateRepository builds for these aliases.
                    repository = GetRepository(aliasColumn);
                    result = new BRILAVIO.Controls.DevExpr.XtraEditors.ImageComboBoxEdit();
                    ((BRILAVIO.Controls.DevExpr.XtraEditors.ImageComboBoxEdit)result.UserControl).Name = aliasColumn;
                    ((BRILAVIO.Controls.DevExpr.XtraEditors.ImageComboBoxEdit)result.UserControl).Properties.ShowDropDown = DevExpress.XtraEditors.Controls.ShowDropDown.SingleClick;
                    ((BRILAVIO.Controls.DevExpr.XtraEditors.ImageComboBoxEdit)result.UserControl).Properties.Items.AddRange(((DevExpress.XtraEditors.Repository.RepositoryItemImageComboBox)repository).Items);
                    ((BRILAVIO.Controls.DevExpr.XtraEditors.ImageComboBoxEdit)result.UserControl).Properties.SmallImages = ((DevExpress.XtraEditors.Repository.RepositoryItemImageComboBox)repository).SmallImages;
                    break;
                case "Grafika":
                    repository = GetRepository(aliasColumn);
                    result = new BRILAVIO.Controls.DevExpr.XtraEditors.ImageComboBoxEdit();
                    ((BRILAVIO.Controls.DevExpr.XtraEditors.ImageComboBoxEdit)result.UserControl).Name = aliasColumn;
                    ((BRILAVIO.Controls.DevExpr.XtraEditors.ImageComboBoxEdit)result.UserControl).Properties.ShowDropDown = DevExpress.XtraEditors.Controls.ShowDropDown.SingleClick;
                    ((BRILAVIO.Controls.DevExpr.XtraEditors.ImageComboBoxEdit)result.UserControl).Properties.Items.AddRange(((DevExpress.XtraEditors.Repository.RepositoryItemImageComboBox)repository).Items);
                    ((BRILAVIO.Controls.DevExpr.XtraEditors.ImageComboBoxEdit)result.UserControl).Properties.SmallImages = ((DevExpress.XtraEditors.Repository.RepositoryItemImageComboBox)repository).SmallImages;
                    break;
            }
            return UpdateControlSpecial(result, aliasColumn);
        }

        /// <summary>
        /// All three captions are resource strings whose keys end in Hlaseni.
        /// </summary>
        protected override string GetHistoryCaption()
        {
            return ResMan.ObjectRM.GetString("Agenda_HistoryCaption_Hlaseni");
        }

        protected override string GetPresentCaption()
        {
            return ResMan.ObjectRM.GetString("Agenda_PresentCaption_Hlaseni");
        }

        protected override string GetPresentCaptionRecord()
        {
            return ResMan.ObjectRM.GetString("Agenda_PresentCaptionRecord_Hlaseni");
        }

        /// <summary>
        /// Each service operation opens a new HlaseniClient for this one call and passes the
        /// arguments through unchanged. Restore and exec results come back through the out
        /// parameters.
        /// </summary>
        protected override void DeleteById(Guid id, Guid idUzivatel)
        {
            Access.HlaseniClient webSluzba = new Access.HlaseniClient();
            webSluzba.DeleteById(id, idUzivatel);
        }

        protected override void RestoreRecord(Guid idRecord, Guid idUser, out BRILAVIO.BriroVio.Client.Global.ExecRestoreRecordResult restoreResult, out List<string> subItems)
        {
            Access.HlaseniClient webSluzba = new Access.HlaseniClient();
            webSluzba.RestoreRecord(idRecord, idUser, out restoreResult, out subItems);
        }

        protected override void ExecRecord(BRILAVIO.BriroVio.Client.Global.ExecRecordRequest request, out BRILAVIO.BriroVio.Client.Global.ExecRecordResponse response)
        {
            Access.HlaseniClient webSluzba = new Access.HlaseniClient();
            webSluzba.ExecRecord(request, out response);
        }

        /// <summary>
        /// The record returned by the service goes through GetEditRecordSpecial before it reaches
        /// the caller. AgendaHwStruktura overrides that hook to translate type names.
        /// </summary>
        public override BRILAVIO.BriroVio.Client.BaseObjects.EditRecord GetEditRecord(Guid id, Guid idUzivatel, bool history)
        {
            Access.HlaseniClient webSluzba = new Access.HlaseniClient();
            BRILAVIO.BriroVio.Client.BaseObjects.EditRecord result = webSluzba.GetEditRecord(id, idUzivatel, history);
            return GetEditRecordSpecial(result);
        }

        /// <summary>
        /// Batch fetches go straight to the service and skip the GetEditRecordSpecial pass that
        /// GetEditRecord applies.
        /// </summary>
        protected override List<BRILAVIO.BriroVio.Client.BaseObjects.EditRecord> GetEditRecords(List<Guid> idRecords)
        {
            Access.HlaseniClient webSluzba = new Access.HlaseniClient();
            return webSluzba.GetEditRecords(idRecords);
        }

        /// <summary>
        /// Metoda získá zobrazovací hodnoty z vybraného řádku gridu
        /// </summary>
        public override BRILAVIO.BriroVio.Client.BaseObjects.EditRecord GetEditRecordFromListRecord(BRILAVIO.BriroVio.Client.Global.ListRecord listRecord)
        {
            // A null row yields a null record instead of an exception.
            if (listRecord == null) return null;
            // CasZmeny and Zmenil are read outside any try, so whatever GetColValue throws for
            // them reaches the caller. A null CasZmeny, or a value of another type, also fails the
            // whole call. The remaining constructor arguments are Guid.Empty and false.
            BRILAVIO.BriroVio.Client.BaseObjects.EditRecord result = new BRILAVIO.BriroVio.Client.Access.Hlaseni(listRecord.IdRecord, (DateTime)listRecord.GetColValue(PropertyAlias("CasZmeny")), Guid.Empty, (string)listRecord.GetColValue(PropertyAlias("Zmenil")), false);
            // The extension hook runs before the column reads below. Any of Nazev, Poznamka,
            // Jazyk, Vychozi or Grafika that the hook sets is overwritten whenever that column is
            // present.
            result = GetEditRecordFromListRecordExtentd(listRecord, result);
            result.ImageIndex = listRecord.GetImageIndex();

            // Each optional column has its own try, so one missing column does not skip the
            // others. Only KeyNotFoundException is swallowed, which leaves the property as the
            // constructor set it. A null Jazyk, Vychozi or Grafika value still throws when unboxed
            // to int or bool.
            try
            {
                ((BRILAVIO.BriroVio.Client.Access.Hlaseni)result).Nazev = (string)listRecord.GetColValue(PropertyAlias("Nazev"));
            }
            catch (KeyNotFoundException ex)
            {
            }
            try
            {
                ((BRILAVIO.BriroVio.Client.Access.Hlaseni)result).Poznamka = (string)listRecord.GetColValue(PropertyAlias("Poznamka"));
            }
            catch (KeyNotFoundException ex)
            {
            }
            try
            {
                ((BRILAVIO.BriroVio.Client.Access.Hlaseni)result).Jazyk = (int)listRecord.GetColValue(PropertyAlias("Jazyk"));
            }
            catch (KeyNotFoundException ex)
            {
            }
            try
            {
                ((BRILAVIO.BriroVio.Client.Access.Hlaseni)result).Vychozi = (bool)listRecord.GetColValue(PropertyAlias("Vychozi"));
            }
            catch (KeyNotFoundException ex)
            {
            }
            try
            {
                ((BRILAVIO.BriroVio.Client.Access.Hlaseni)result).Grafika = (int)listRecord.GetColValue(PropertyAlias("Grafika"));
            }
            catch (KeyNotFoundException ex)
            {
            }

            return result;
        }

        /// <summary>
        /// Metoda vypočte popis pro řádek
        /// </summary>
        public override string GetRecordDescriptionFromListRecord(BRILAVIO.BriroVio.Client.Global.ListRecord listRecord)
        {
            // The description is the Nazev column alone, and a null name formats to an empty
            // string. Unlike GetEditRecordFromListRecord, this method does not check the row for
            // null before reading it. The text then goes through SpecialDescription.
            string result = string.Format("{0}", (string)listRecord.GetColValue(PropertyAlias("Nazev")));

            return SpecialDescription(listRecord, result);
        }

        /// <summary>
        /// Metoda všrací nový záznam orozhraní Access.Hlaseni
        /// </summary>
        public override BRILAVIO.BriroVio.Client.BaseObjects.EditRecord GetNewRecord()
        {
            // A new record gets a fresh Guid and is then passed to GetNewRecordSpecial. The cast
            // below requires the hook to return a Hlaseni.
            BRILAVIO.BriroVio.Client.BaseObjects.EditRecord result = new BRILAVIO.BriroVio.Client.Access.Hlaseni(Guid.NewGuid());
            result = (BRILAVIO.BriroVio.Client.Access.Hlaseni)GetNewRecordSpecial(result);
            // The changed state is cleared after the hook, so the values the hook assigned are
            // included in the reset.
            result.SetChangedFalse();
            return result;
        }
    }
}
