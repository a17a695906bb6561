/*
 * Client-side agenda for organisational structure records, shown as a tree list. CreateControl
 * builds one editor per column alias, and UpdateControlSpecial then adjusts the two TransferEdit
 * pickers. Data operations (load, delete, restore, save) each go through a new
 * OrganizacniStrukturaClient created for that single call. New records get a fresh Guid, and their
 * NadStruktura is set to the root fetched from the server. Grid rows are turned into edit records,
 * and optional columns that are missing are tolerated.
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
  public class AgendaOrganizacniStruktura : Agenda
  {
    public override bool ExecRecordTroublesSolve(EditRecord record, ExecRecordTroubles execTroubles)
    {
      // The cast assumes the caller always passes an OrganizacniStrukturaExecRecordTroubles. Any
      // other subtype throws InvalidCastException here.
      OrganizacniStrukturaExecRecordTroubles trouble = (OrganizacniStrukturaExecRecordTroubles)execTroubles;

      // GetErrorDetail yields a resource key. The resolved text is a format string whose {0}
      // receives the name of the offending parent structure.
      string txtMsg = ResourceManager.ObjectRM.GetString(trouble.GetErrorDetail());
      txtMsg = string.Format(txtMsg, trouble.InvalidNadstrukturaNazev);
      DevExpress.XtraEditors.XtraMessageBox.Show(txtMsg, ResourceManager.ObjectRM.GetString("ApplicationName"), System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Exclamation, System.Windows.Forms.MessageBoxDefaultButton.Button1);
      // After the user dismisses the message box, the method always reports the trouble as
      // unsolved.
      return false;
    }

    /// <summary>
    /// Runs at the end of CreateControl, so its values override the ones set there. For
    /// NadStruktura, item images are turned on and EnableDeleteSystem is switched from true to
    /// false. For Typ, only images are turned on. Other aliases, and a null control for an unknown
    /// alias, pass through untouched.
    /// </summary>
    protected override Controls.DevExpr.Interface.IEditAble UpdateControlSpecial(Controls.DevExpr.Interface.IEditAble resultControl, string aliasColumn)
    {
      switch (aliasColumn)
      {
        case "NadStruktura":
          ((GlobalWin.Controls.TransferEdit)resultControl.UserControl).ListKodAgenda = new List<KodAgenda>() { KodAgenda.OrganizacniStruktura };
          ((GlobalWin.Controls.TransferEdit)resultControl.UserControl).DrawItemImage = true;
          ((GlobalWin.Controls.TransferEdit)resultControl.UserControl).EnableDeleteSystem = false;
          break;
        case "Typ":
          ((GlobalWin.Controls.TransferEdit)resultControl.UserControl).ListKodAgenda = new List<KodAgenda>() { KodAgenda.OrganizacniStrukturaTyp };
          ((GlobalWin.Controls.TransferEdit)resultControl.UserControl).DrawItemImage = true;
          ((GlobalWin.Controls.TransferEdit)resultControl.UserControl).EnableDeleteSystem = true;
          break;
      }
      return resultControl;
    }


    /// <summary>
    /// Each new record starts under the root structure, which costs one server round trip per new
    /// record.
    /// </summary>
    protected override BaseObjects.EditRecord GetNewRecordSpecial(BaseObjects.EditRecord result)
    {
      ((OrganizacniStruktura)result).NadStruktura = GetRoot();
      return result;
    }

    public override frmEdit GetFormEdit(Agenda agenda, EditRecord lastHistoryRecord)
    {
      return new frmEditOrganizacniStruktura(agenda, lastHistoryRecord);
    }
    #region Statické zdroje
    /// <summary>
    /// Nothing is cached, so every call creates a client and queries the root again.
    /// </summary>
    public OrganizacniStruktura GetRoot()
    {
      OrganizacniStruktura record = null;
      record = new OrganizacniStrukturaClient().GetRoot();
      return record;
    }
    #endregion
    #region Konstruktor
    /// <summary>
    /// The TreeList control type is what lets the NadStruktura links display as a hierarchy.
    /// </summary>
    public AgendaOrganizacniStruktura() :base(KodAgenda.OrganizacniStruktura, (int)GFormResource.OrganizacniStruktura, ListControlType.TreeList)
    {
      ConstructorExtend();
    }
    #endregion
    #region Abstract

    /// <summary>
    /// Looks up a public property by exact, case-sensitive name via reflection. If no property
    /// matches, hasProperty is false and the result is null. Example: "Nazev" returns the record's
    /// name, and "Foo" returns null with hasProperty false.
    /// </summary>
    protected override object GetPropertyValue(EditRecord editRecord, string propertyName, out bool hasProperty)
    {
      OrganizacniStruktura record = (OrganizacniStruktura)editRecord;
      System.Reflection.PropertyInfo pi = typeof(OrganizacniStruktura).GetProperty(propertyName);
      hasProperty = (pi != null);
      if (!hasProperty)
        return null;
      return pi.GetValue(record, null);
    }
    protected override Controls.DevExpr.Interface.IEditAble CreateControl(string aliasColumn)
    {

      // An alias with no case leaves this null, which is returned as is.
      Controls.DevExpr.Interface.IEditAble resultControl = null;
      switch (aliasColumn)
      {
        // The parent picker lists records of this same agenda, so a structure's parent is chosen
        // from other structures.
        case "NadStruktura":
          resultControl = new BriroVio.Client.GlobalWin.Controls.TransferEdit();
          ((GlobalWin.Controls.TransferEdit)resultControl.UserControl).Name = aliasColumn;
          ((GlobalWin.Controls.TransferEdit)resultControl.UserControl).ListKodAgenda = new List<KodAgenda>() { KodAgenda.OrganizacniStruktura };
          ((GlobalWin.Controls.TransferEdit)resultControl.UserControl).AcceptEditAbleSettingForButtonsEnabled = true;
          ((GlobalWin.Controls.TransferEdit)resultControl.UserControl).AcceptEditAbleSettingForReadOnly = true;
          ((GlobalWin.Controls.TransferEdit)resultControl.UserControl).ButtonAgendaVisibleAlways = false;
          ((GlobalWin.Controls.TransferEdit)resultControl.UserControl).DrawItemImage = false;
          ((GlobalWin.Controls.TransferEdit)resultControl.UserControl).EnableDeleteSystem = true;
          break;
        case "Nazev":
          resultControl = new Controls.DevExpr.XtraEditors.TextEdit();
          ((Controls.DevExpr.XtraEditors.TextEdit)resultControl.UserControl).Name = aliasColumn;
          ((Controls.DevExpr.XtraEditors.TextEdit)resultControl.UserControl).Properties.MaxLength = 100;
          break;
        case "Typ":
          resultControl = new BriroVio.Client.GlobalWin.Controls.TransferEdit();
          ((GlobalWin.Controls.TransferEdit)resultControl.UserControl).Name = aliasColumn;
          ((GlobalWin.Controls.TransferEdit)resultControl.UserControl).ListKodAgenda = new List<KodAgenda>() { KodAgenda.OrganizacniStrukturaTyp };
          ((GlobalWin.Controls.TransferEdit)resultControl.UserControl).AcceptEditAbleSettingForButtonsEnabled = true;
          ((GlobalWin.Controls.TransferEdit)resultControl.UserControl).AcceptEditAbleSettingForReadOnly = true;
          ((GlobalWin.Controls.TransferEdit)resultControl.UserControl).ButtonAgendaVisibleAlways = false;
          ((GlobalWin.Controls.TransferEdit)resultControl.UserControl).DrawItemImage = false;
          ((GlobalWin.Controls.TransferEdit)resultControl.UserControl).EnableDeleteSystem = true;
          break;
        case "Poznamka":
          resultControl = new Controls.DevExpr.XtraEditors.MemoEdit();
          ((Controls.DevExpr.XtraEditors.MemoEdit)resultControl.UserControl).Name = aliasColumn;
          ((DevExpress.XtraEditors.Repository.RepositoryItemTextEdit)((Controls.DevExpr.XtraEditors.MemoEdit)resultControl.UserControl).Properties).MaxLength = 4000;
          break;
        case "Zkratka":
          resultControl = new Controls.DevExpr.XtraEditors.TextEdit();
          ((Controls.DevExpr.XtraEditors.TextEdit)resultControl.UserControl).Name = aliasColumn;
          ((Controls.DevExpr.XtraEditors.TextEdit)resultControl.UserControl).Properties.MaxLength = 100;
          break;
      }
      // Calling UpdateControlSpecial last is what lets its settings take precedence over the
      // defaults above.
      return UpdateControlSpecial(resultControl, aliasColumn);
    }
    protected override string GetHistoryCaption()
    {
      return ResourceManager.ObjectRM.GetString("Agenda_HistoryCaption_OrganizacniStruktura");
    }

    protected override string GetPresentCaption()
    {
      return ResourceManager.ObjectRM.GetString("Agenda_PresentCaption_OrganizacniStruktura");
    }

    protected override string GetPresentCaptionRecord()
    {
      return ResourceManager.ObjectRM.GetString("Agenda_PresentCaptionRecord_OrganizacniStruktura");
    }

    protected override void DeleteById(Guid id, Guid idUzivatel)
    {
      // Deletion carries the user id, so the server can attribute the change.
      new OrganizacniStrukturaClient().DeleteById(id, idUzivatel);
    }

    protected override void RestoreRecord(Guid idRecord, Guid idUser, out ExecRestoreRecordResult restoreResult, out List<String> subItems)
    {
      // restoreResult and subItems come straight from the client call, with no local handling.
      new OrganizacniStrukturaClient().RestoreRecord(idRecord, idUser, out restoreResult, out subItems);
    }

    protected override void ExecRecord(ExecRecordRequest request, out ExecRecordResponse response)
    {
      new OrganizacniStrukturaClient().ExecRecord(request, out response);
    }

    public override EditRecord GetEditRecord(System.Guid id, Guid idUzivatel, bool history)
    {
      EditRecord record = new OrganizacniStrukturaClient().GetEditRecord(id, idUzivatel, history);
      // GetEditRecordSpecial is the hook applied to every record loaded from the server.
      return GetEditRecordSpecial(record);
    }
    protected override List<EditRecord> GetEditRecords(List<Guid> idRecords)
    {
       return new OrganizacniStrukturaClient().GetEditRecords(idRecords);
    }
    public override EditRecord GetEditRecordFromListRecord(ListRecord listRecord)
    {
      // A null row gives a null record, with no exception.
      if (listRecord == null)
        return null;
      // CasZmeny and Zmenil are read without protection, so a row missing either column, or
      // holding a value of another type, throws. Guid.Empty and false are passed for the remaining
      // constructor arguments.
      EditRecord result = new OrganizacniStruktura(listRecord.IdRecord, (DateTime)listRecord.GetColValue(PropertyAlias("CasZmeny")), Guid.Empty, (string)listRecord.GetColValue(PropertyAlias("Zmenil")), false);
      result = GetEditRecordFromListRecordExtentd(listRecord, result);
      // The row's icon is copied so the edit record shows the same image as the list.
      result.ImageIndex = listRecord.GetImageIndex();

      // Nazev, Poznamka and Zkratka are optional columns. If one is missing, GetColValue throws
      // KeyNotFoundException, which is swallowed so that property keeps its constructor default.
      try
      {
        ((OrganizacniStruktura)result).Nazev = (string)listRecord.GetColValue(PropertyAlias("Nazev"));
      }
      catch (KeyNotFoundException)
      { };
      try
      {
        ((OrganizacniStruktura)result).Poznamka = (string)listRecord.GetColValue(PropertyAlias("Poznamka"));
      }
      catch (KeyNotFoundException)
      { };
      try
      {
        ((OrganizacniStruktura)result).Zkratka = (string)listRecord.GetColValue(PropertyAlias("Zkratka"));
      }
      catch (KeyNotFoundException)
      { };
      return result;
    }
    public override string GetRecordDescriptionFromListRecord(ListRecord listRecord)
    {
      // Unlike GetEditRecordFromListRecord, this reads Nazev without catching
      // KeyNotFoundException, so the description needs that column in the list.
      string result = string.Format("{0}", (string)listRecord.GetColValue(PropertyAlias("Nazev")));
      return SpecialDescription(listRecord, result);
    }

    public override EditRecord GetNewRecord()
    {
      OrganizacniStruktura result = new OrganizacniStruktura(System.Guid.NewGuid());
      result = (OrganizacniStruktura)GetNewRecordSpecial(result);
      // Marks the record unchanged after the hook has assigned NadStruktura, so that default does
      // not count as a user edit.
      result.SetChangedFalse();
      return result;
    }
    #endregion
  }
}
