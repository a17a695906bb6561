/*
 * Adapts the base Agenda screen to PristupovyKalendar records, which carry Nazev, Poznamka and
 * Vychozi. The base class calls these overrides: editors are built per column, captions come from
 * localized resources, and deletes, restores, executes and loads go to a calendar service client
 * created for each call. Grid rows can also be turned back into typed records locally, filling
 * only the columns a row carries, and loaded, created and row-built records pass through base
 * hooks before being returned.
 */
using System;
using System.Web.UI;
using DevExpress.Web.ASPxClasses;
using BRILAVIO.WebControls.DevExpr;
using BRILAVIO.WebControls.DevExpr.ASPxEditors;
using BRILAVIO.BriroVio.Client.Global;
using BRILAVIO.BriroVio.Client.GlobalWeb;
using BRILAVIO.BriroVio.Client.BaseObjects;
using BRILAVIO.BriroVio.Client.Access;
using BRILAVIO.BriroVio.Server.AccessService;

namespace BRILAVIO.BriroVio.Client.AccessWeb
{
  public class AgendaPristupovyKalendar: Agenda
  {
    /// <summary>
    /// ConstructorExtend runs only after the base constructor has taken the agenda code, the number
    /// and the list type.
    /// </summary>
    public AgendaPristupovyKalendar() : base(KodAgenda.PristupovyKalendar, 119, ListControlType.Normal)
    {
      ConstructorExtend();
    }

    protected override object GetPropertyValue(EditRecord editRecord, string propertyName, out bool hasProperty)
    {
      // The cast throws InvalidCastException for a record of another type, and the case-sensitive
      // public-property lookup lets hasProperty tell an unknown name apart from a property whose
      // value is null.
      PristupovyKalendar instance = (PristupovyKalendar)editRecord;
      System.Reflection.PropertyInfo prop = typeof(PristupovyKalendar).GetProperty(propertyName);
      hasProperty = (prop != null);
      if (!hasProperty)
        return null;
      return prop.GetValue(instance,  null);
    }

    protected override IEditAble CreateControl(string aliasColumn, bool IsNewRecord, bool IsPostCallBack)
    {
      IEditAble control = null;
  
      // Any column other than these two leaves control null, and null is what UpdateControlSpecial
      // receives.
      switch (aliasColumn)
      {
        case "Poznamka":
          {
            // The 4000-character note limit is set in the browser by the setMaxLength script when
            // the control initialises, not by a server-side MaxLength.
            control = new ASPxMemoEdit();
            ((ASPxMemoEdit)control.UserControl).ID = aliasColumn;
            ((ASPxMemoEdit)control.UserControl).Rows = 5;
            ((ASPxMemoEdit)control.UserControl).ClientSideEvents.Init="function(s, e) { return setMaxLength(s.GetInputElement(), 4000); }";
          }
          break;
        case "Nazev":
          {
            control = new ASPxTextBox();
            ((ASPxTextBox)control.UserControl).ID = aliasColumn;
            ((ASPxTextBox)control.UserControl).MaxLength = 100;
          }
          break;
      }
      
      return UpdateControlSpecial(control, aliasColumn, IsNewRecord, IsPostCallBack);
    }

    protected override String GetHistoryCaption()
    {
      return WebResourceManager.GetString("Agenda_HistoryCaption_PristupovyKalendar");
    }
        
    protected override String GetPresentCaption()
    {
      return WebResourceManager.GetString("Agenda_PresentCaption_PristupovyKalendar");
    }

    protected override String GetPresentCaptionRecord()
    {
      return WebResourceManager.GetString("Agenda_PresentCaptionRecord_PristupovyKalendar");
    }

    protected override void DeleteById(System.Guid id, System.Guid idUzivatel)
    {
      PristupovyKalendarClient client = new PristupovyKalendarService();
      client.DeleteById(id, idUzivatel);
    }

    protected override void RestoreRecord(System.Guid idRecord, System.Guid idUser, 
          out ExecRestoreRecordResult restoreResult, out System.Collections.Generic.List<string> subItems)
    {
      PristupovyKalendarClient client = new PristupovyKalendarService();
      client.RestoreRecord(idRecord, idUser, out restoreResult, out subItems);
    }

    protected override void ExecRecord(ExecRecordRequest request, out ExecRecordResponse response)
    {
      PristupovyKalendarClient client = new PristupovyKalendarService();
      client.ExecRecord(request, out response);
    }

    public override EditRecord GetEditRecord(System.Guid id, System.Guid idUzivatel, Boolean history)
    {
      PristupovyKalendarClient client = new PristupovyKalendarService();
      EditRecord editRecord = client.GetEditRecord(id, idUzivatel, history);
      return GetEditRecordSpecial(editRecord);
    }

    protected override System.Collections.Generic.List<EditRecord> GetEditRecords(System.Collections.Generic.List<System.Guid> idRecords)
    {
      PristupovyKalendarClient client = new PristupovyKalendarClient();
      return client.GetEditRecords(idRecords);
    }

    public override EditRecord GetEditRecordFromListRecord(Global.ListRecord listRecord)
    {
      if (listRecord == null)
        return null;
			
      // CasZmeny and Zmenil are read outside any try, so a missing or mistyped column throws to
      // the caller.
      EditRecord editRecord = new PristupovyKalendar(listRecord.IdRecord, (DateTime)listRecord.GetColValue(base.PropertyAlias("CasZmeny")), 
            System.Guid.Empty, (String)listRecord.GetColValue(base.PropertyAlias("Zmenil")), false);
      // The hook may return another instance, and the casts below need it to still be a
      // PristupovyKalendar.
      editRecord = GetEditRecordFromListRecordExtentd(listRecord, editRecord);
      editRecord.ImageIndex = listRecord.GetImageIndex();

      // Each optional column has its own try, so one missing column doesn't skip the others; only
      // KeyNotFoundException is caught, so a null Vychozi unboxed to bool still throws.
      try
      { ((PristupovyKalendar)editRecord).Poznamka = (String)listRecord.GetColValue(base.PropertyAlias("Poznamka")); }
      catch (System.Collections.Generic.KeyNotFoundException)
      { };
      try
      { ((PristupovyKalendar)editRecord).Nazev = (String)listRecord.GetColValue(base.PropertyAlias("Nazev")); }
      catch (System.Collections.Generic.KeyNotFoundException)
      { };
      try
      { ((PristupovyKalendar)editRecord).Vychozi = (bool)listRecord.GetColValue(base.PropertyAlias("Vychozi")); }
      catch (System.Collections.Generic.KeyNotFoundException)
      { };
      
      return editRecord;
    }

    public override String GetRecordDescriptionFromListRecord(Global.ListRecord listRecord)
    {
      // A null name formats as "", so a row named "Lobby" gives "Lobby" and an empty one gives ""
      // before SpecialDescription runs.
      String recordDescription = String.Format("{0}", listRecord.GetColValue(base.PropertyAlias("Nazev")));
      return SpecialDescription(listRecord, recordDescription);
    }

    public override EditRecord GetNewRecord()
    {
      PristupovyKalendar editRecordTyped = new PristupovyKalendar(Guid.NewGuid());
      EditRecord editRecord = GetNewRecordSpecial(editRecordTyped);
      // Called after the hook, so the record is returned marked unchanged.
      editRecord.SetChangedFalse();
      return editRecord;
    }
  }
}
