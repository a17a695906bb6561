/*
 * Client-side agenda for organisational structure types, shown as a flat list. Each type carries
 * an ImageIndex chosen from a fixed set of image resources. CreateRepository defines that set once
 * for the grid column. CreateControl copies the set's items and images into the form's image
 * combo, and UpdateControlSpecial then centres the glyph. Loading, deleting, restoring and saving
 * go through a new OrganizacniStrukturaTypClient created for each call. New types default to the
 * organisational structure image, and grid rows are turned into edit records while tolerating
 * missing optional columns.
 */
using System;
using System.Collections.Generic;
using System.Text;
using BRILAVIO.BriroVio.Client.GlobalWin;
using BRILAVIO.BriroVio.Client.Global;
using BRILAVIO.BriroVio.Client.BaseObjects;
using BRILAVIO.BriroVio.Client.Base;

namespace BRILAVIO.BriroVio.Client.BaseWin
{
  public class AgendaOrganizacniStrukturaTyp : Agenda
  {
    /// <summary>
    /// Supplies the in-grid editor for a column. Only ImageIndex gets one, and every other alias
    /// returns null.
    /// </summary>
    protected override DevExpress.XtraEditors.Repository.RepositoryItem CreateRepository(string aliasColumn)
    {
      DevExpress.XtraEditors.Repository.RepositoryItem result = null;
      switch (aliasColumn)
      {
        case "ImageIndex":
          // ShowDropDown.Never makes the grid cell display-only: it shows the glyph but offers no
          // list to pick from.
          result = new DevExpress.XtraEditors.Repository.RepositoryItemImageComboBox();
          ((DevExpress.XtraEditors.Repository.RepositoryItemImageComboBox)result).ShowDropDown = DevExpress.XtraEditors.Controls.ShowDropDown.Never;
          ((DevExpress.XtraEditors.Repository.RepositoryItemImageComboBox)result).Items.AddRange(
                  new DevExpress.XtraEditors.Controls.ImageComboBoxItem[] {
                    new DevExpress.XtraEditors.Controls.ImageComboBoxItem( (int)GFormResource.OrganizacniStruktura), 
                    new DevExpress.XtraEditors.Controls.ImageComboBoxItem( (int)GFormResource.OrganizacniStrukturaTyp), 
                    new DevExpress.XtraEditors.Controls.ImageComboBoxItem( (int)GFormResource.Sipka03), 
                    new DevExpress.XtraEditors.Controls.ImageComboBoxItem( (int)GFormResource.Sipka04), 
                    new DevExpress.XtraEditors.Controls.ImageComboBoxItem( (int)GFormResource.Sipka05), 
                    new DevExpress.XtraEditors.Controls.ImageComboBoxItem( (int)GFormResource.Sipka06), 
                    new DevExpress.XtraEditors.Controls.ImageComboBoxItem( (int)GFormResource.SmallFormModelPartEdit), 
                    new DevExpress.XtraEditors.Controls.ImageComboBoxItem( (int)GFormResource.SmallFormModelPartWeb), 
                    new DevExpress.XtraEditors.Controls.ImageComboBoxItem( (int)GFormResource.SmallFormPrintThemeSettingCrossTab), 
                    new DevExpress.XtraEditors.Controls.ImageComboBoxItem( (int)GFormResource.SmallFormPrintThemeSettingPivotTable), 
                    new DevExpress.XtraEditors.Controls.ImageComboBoxItem( (int)GFormResource.SmallFormPrintThemeSettingRecord), 
                    new DevExpress.XtraEditors.Controls.ImageComboBoxItem( (int)GFormResource.SmallFormPrintThemeSettingServer), 
                    new DevExpress.XtraEditors.Controls.ImageComboBoxItem( (int)GFormResource.SmallFormPrintThemeSettingWeb), 
                    new DevExpress.XtraEditors.Controls.ImageComboBoxItem( (int)GFormResource.SmallFormPrintThemeSettingWin), 
                    new DevExpress.XtraEditors.Controls.ImageComboBoxItem( (int)GFormResource.SmallFormSettingList), 
                    new DevExpress.XtraEditors.Controls.ImageComboBoxItem( (int)GFormResource.SmallFormSettingShortcut),
                    new DevExpress.XtraEditors.Controls.ImageComboBoxItem( (int)GFormResource.SmallFormSettingWeb),
                    new DevExpress.XtraEditors.Controls.ImageComboBoxItem( (int)GFormResource.SmallFormTheme),
                    new DevExpress.XtraEditors.Controls.ImageComboBoxItem( 93),
                    new DevExpress.XtraEditors.Controls.ImageComboBoxItem( 88)});
          ((DevExpress.XtraEditors.Repository.RepositoryItemImageComboBox)result).SmallImages = ResourceManager.ObjectRM.SmallImages;
          ((DevExpress.XtraEditors.Repository.RepositoryItemImageComboBox)result).GlyphAlignment = DevExpress.Utils.HorzAlignment.Center;
          ((DevExpress.XtraEditors.Repository.RepositoryItemImageComboBox)result).ShowDropDown = DevExpress.XtraEditors.Controls.ShowDropDown.Never;
          break;
      }
      return result;
    }
    /// <summary>
    /// Applied as the last step of CreateControl. It centres the ImageIndex glyph in the form
    /// editor to match the grid column, and returns other aliases, or a null control, unchanged.
    /// </summary>
    protected virtual Controls.DevExpr.Interface.IEditAble UpdateControlSpecial(Controls.DevExpr.Interface.IEditAble resultControl, string aliasColumn)
    {
      switch (aliasColumn)
      {
        case "ImageIndex":
          ((DevExpress.XtraEditors.ImageComboBoxEdit)resultControl.UserControl).Properties.GlyphAlignment = DevExpress.Utils.HorzAlignment.Center;
          break;
      }
      return resultControl;
    }

    protected override BaseObjects.EditRecord GetNewRecordSpecial(BaseObjects.EditRecord result)
    {
      ((OrganizacniStrukturaTyp)result).ImageIndex = (int)GFormResource.OrganizacniStruktura;
      return result;
    }
    #region Konstruktor
    /// <summary>
    /// FlatList is used because types have no parent link, unlike the structure agenda's tree.
    /// </summary>
    public AgendaOrganizacniStrukturaTyp()
      : base(KodAgenda.OrganizacniStrukturaTyp, (int)GFormResource.Agenda_0073, ListControlType.FlatList)
    {
      ConstructorExtend();
    }
    #endregion
    #region Abstract

    /// <summary>
    /// Resolves properties of OrganizacniStrukturaTyp by exact name through reflection. An unknown
    /// name gives null with hasProperty false.
    /// </summary>
    protected override object GetPropertyValue(EditRecord editRecord, string propertyName, out bool hasProperty)
    {
      OrganizacniStrukturaTyp record = (OrganizacniStrukturaTyp)editRecord;
      System.Reflection.PropertyInfo pi = typeof(OrganizacniStrukturaTyp).GetProperty(propertyName);
      hasProperty = (pi != null);
      if (!hasProperty)
        return null;
      return pi.GetValue(record, null);
    }
    protected override Controls.DevExpr.Interface.IEditAble CreateControl(string aliasColumn)
    {
      Controls.DevExpr.Interface.IEditAble resultControl = null;
      // Filled only in the ImageIndex case, which borrows the grid's repository definition.
      DevExpress.XtraEditors.Repository.RepositoryItem repositoryItem = null;
      switch (aliasColumn)
      {
        case "Nazev":
          resultControl = new Controls.DevExpr.XtraEditors.TextEdit();
          ((Controls.DevExpr.XtraEditors.TextEdit)resultControl.UserControl).Name = aliasColumn;
          ((Controls.DevExpr.XtraEditors.TextEdit)resultControl.UserControl).Properties.MaxLength = 100;
          break;
        case "Poznamka":
          resultControl = new Controls.DevExpr.XtraEditors.MemoEdit();
          ((Controls.DevExpr.XtraEditors.MemoEdit)resultControl.UserControl).Name = aliasColumn;
          ((DevExpress.XtraEditors.Repository.RepositoryItemTextEdit)((Controls.DevExpr.XtraEditors.MemoEdit)resultControl.UserControl).Properties).MaxLength = 4000;
          break;
        case "ImageIndex":
          // Takes the items and SmallImages of the repository item built by CreateRepository, so
          // the form editor offers exactly the images the grid can display. The cast below assumes
          // that item is a RepositoryItemImageComboBox.
          repositoryItem = GetRepository(aliasColumn);
          resultControl = new Controls.DevExpr.XtraEditors.ImageComboBoxEdit();
          ((Controls.DevExpr.XtraEditors.ImageComboBoxEdit)resultControl.UserControl).Name = aliasColumn;
          ((DevExpress.XtraEditors.Repository.RepositoryItemPopupBase)((Controls.DevExpr.XtraEditors.ImageComboBoxEdit)resultControl.UserControl).Properties).ShowDropDown = DevExpress.XtraEditors.Controls.ShowDropDown.SingleClick;
          ((DevExpress.XtraEditors.Controls.ComboBoxItemCollection)((Controls.DevExpr.XtraEditors.ImageComboBoxEdit)resultControl.UserControl).Properties.Items).AddRange(((DevExpress.XtraEditors.Repository.RepositoryItemImageComboBox)repositoryItem).Items);
          ((Controls.DevExpr.XtraEditors.ImageComboBoxEdit)resultControl.UserControl).Properties.SmallImages = ((DevExpress.XtraEditors.Repository.RepositoryItemImageComboBox)repositoryItem).SmallImages;
          break;
      }

      // Unknown aliases leave resultControl null, and UpdateControlSpecial hands that null back
      // unchanged.
      return UpdateControlSpecial(resultControl, aliasColumn);
    }
    protected override string GetHistoryCaption()
    {
      return ResourceManager.ObjectRM.GetString("Agenda_HistoryCaption_OrganizacniStrukturaTyp");
    }

    protected override string GetPresentCaption()
    {
      return ResourceManager.ObjectRM.GetString("Agenda_PresentCaption_OrganizacniStrukturaTyp");
    }

    protected override string GetPresentCaptionRecord()
    {
      return ResourceManager.ObjectRM.GetString("Agenda_PresentCaptionRecord_OrganizacniStrukturaTyp");
    }

    protected override void DeleteById(Guid id, Guid idUzivatel)
    {
      // Each call builds its own client instance, and no client state outlives the call.
      new OrganizacniStrukturaTypClient().DeleteById(id, idUzivatel);
    }

    protected override void RestoreRecord(Guid idRecord, Guid idUser, out ExecRestoreRecordResult restoreResult, out List<String> subItems)
    {
      new OrganizacniStrukturaTypClient().RestoreRecord(idRecord, idUser, out restoreResult, out subItems);
    }

    protected override void ExecRecord(ExecRecordRequest request, out ExecRecordResponse response)
    {
      new OrganizacniStrukturaTypClient().ExecRecord(request, out response);
    }

    public override EditRecord GetEditRecord(System.Guid id, Guid idUzivatel, bool history)
    {
      EditRecord record = new OrganizacniStrukturaTypClient().GetEditRecord(id, idUzivatel, history);
      // Records loaded from the server go through the GetEditRecordSpecial hook before use.
      return GetEditRecordSpecial(record);
    }
    
    protected override List<EditRecord> GetEditRecords(List<Guid> idRecords)
    {
       return new OrganizacniStrukturaTypClient().GetEditRecords(idRecords);
    }
    public override EditRecord GetEditRecordFromListRecord(ListRecord listRecord)
    {
      // A null row gives a null record.
      if (listRecord == null)
        return null;
      // CasZmeny and Zmenil must be present in the row. A missing column throws
      // KeyNotFoundException, and a value of another type throws InvalidCastException.
      EditRecord result = new OrganizacniStrukturaTyp(listRecord.IdRecord, (DateTime)listRecord.GetColValue(PropertyAlias("CasZmeny")), Guid.Empty, (string)listRecord.GetColValue(PropertyAlias("Zmenil")), false);
      result = GetEditRecordFromListRecordExtentd(listRecord, result);
      // The row's icon is copied into the edit record's ImageIndex.
      result.ImageIndex = listRecord.GetImageIndex();

      // Nazev and Poznamka are optional. A KeyNotFoundException from a missing column is
      // swallowed, so the property keeps its default.
      try
      {
        ((OrganizacniStrukturaTyp)result).Nazev = (string)listRecord.GetColValue(PropertyAlias("Nazev"));
      }
      catch (KeyNotFoundException)
      { };
      try
      {
        ((OrganizacniStrukturaTyp)result).Poznamka = (string)listRecord.GetColValue(PropertyAlias("Poznamka"));
      }
      catch (KeyNotFoundException)
      { };

      return result;
    }
    public override string GetRecordDescriptionFromListRecord(ListRecord listRecord)
    {
      // Nazev is required here, since KeyNotFoundException is not caught as it is when building
      // the edit record.
      string result = string.Format("{0}", (string)listRecord.GetColValue(PropertyAlias("Nazev")));
      return SpecialDescription(listRecord, result);
    }

    public override EditRecord GetNewRecord()
    {
      OrganizacniStrukturaTyp result = new OrganizacniStrukturaTyp(System.Guid.NewGuid());
      result = (OrganizacniStrukturaTyp)GetNewRecordSpecial(result);
      // The record is marked unchanged after the default ImageIndex is set, so a new unedited type
      // does not look modified.
      result.SetChangedFalse();
      return result;
    }
    #endregion
  }
}
