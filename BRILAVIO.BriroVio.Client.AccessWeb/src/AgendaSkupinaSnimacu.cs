/*
 * Lets the base Agenda work with SkupinaSnimacu records, which have Nazev and Poznamka columns.
 * Editors, captions and server calls are supplied by override, and each server operation creates
 * its own SkupinaSnimacu client that lives only for that call. List rows convert back into typed
 * records without contacting the server, and new records get a client-generated id.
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
  public class AgendaSkupinaSnimacu: Agenda
  {
    /// <summary>
    /// The base receives the agenda code, a numeric argument and the normal list type before
    /// ConstructorExtend adds its part.
    /// </summary>
    public AgendaSkupinaSnimacu() : base(KodAgenda.SkupinaSnimacu, 78, ListControlType.Normal)
    {
      ConstructorExtend();
    }

    protected override object GetPropertyValue(EditRecord editRecord, string propertyName, out bool hasProperty)
    {
      SkupinaSnimacu instance = (SkupinaSnimacu)editRecord;
      // GetProperty matches the name exactly and only among public properties, so a differently
      // cased name reports hasProperty false.
      System.Reflection.PropertyInfo prop = typeof(SkupinaSnimacu).GetProperty(propertyName);
      hasProperty = (prop != null);
      if (!hasProperty)
        return null;
      return prop.GetValue(instance,  null);
    }

    protected override IEditAble CreateControl(string aliasColumn, bool IsNewRecord, bool IsPostCallBack)
    {
      IEditAble control = null;
  
      // Nazev gets a single-line box capped at 100 characters and Poznamka a five-row memo; other
      // aliases yield null.
      switch (aliasColumn)
      {
        case "Nazev":
          {
            control = new ASPxTextBox();
            ((ASPxTextBox)control.UserControl).ID = aliasColumn;
            ((ASPxTextBox)control.UserControl).MaxLength = 100;
          }
          break;
        case "Poznamka":
          {
            // The memo limit of 4000 is applied client-side when the editor initialises, through
            // the setMaxLength script.
            control = new ASPxMemoEdit();
            ((ASPxMemoEdit)control.UserControl).ID = aliasColumn;
            ((ASPxMemoEdit)control.UserControl).Rows = 5;
            ((ASPxMemoEdit)control.UserControl).ClientSideEvents.Init="function(s, e) { return setMaxLength(s.GetInputElement(), 4000); }";

          }
          break;
      }
      
      return UpdateControlSpecial(control, aliasColumn, IsNewRecord, IsPostCallBack);
    }

    protected override String GetHistoryCaption()
    {
      return WebResourceManager.GetString("Agenda_HistoryCaption_SkupinaSnimacu");
    }
        
    protected override String GetPresentCaption()
    {
      return WebResourceManager.GetString("Agenda_PresentCaption_SkupinaSnimacu");
    }

    protected override String GetPresentCaptionRecord()
    {
      return WebResourceManager.GetString("Agenda_PresentCaptionRecord_SkupinaSnimacu");
    }

    protected override void DeleteById(System.Guid id, System.Guid idUzivatel)
    {
      // The service object is used once and not kept in a field.
      SkupinaSnimacuClient client = new SkupinaSnimacuService();
      client.DeleteById(id, idUzivatel);
    }

    protected override void RestoreRecord(System.Guid idRecord, System.Guid idUser, 
          out ExecRestoreRecordResult restoreResult, out System.Collections.Generic.List<string> subItems)
    {
    	SkupinaSnimacuClient client = new SkupinaSnimacuService();
    	client.RestoreRecord(idRecord, idUser, out restoreResult, out subItems);
    }

    protected override void ExecRecord(ExecRecordRequest request, out ExecRecordResponse response)
    {
      SkupinaSnimacuClient client = new SkupinaSnimacuService();
      client.ExecRecord(request, out response);
    }

    public override EditRecord GetEditRecord(System.Guid id, System.Guid idUzivatel, Boolean history)
    {
      SkupinaSnimacuClient client = new SkupinaSnimacuService();
      // The service result is not returned directly: GetEditRecordSpecial may adjust or replace
      // it.
      EditRecord editRecord = client.GetEditRecord(id, idUzivatel, history);
      return GetEditRecordSpecial(editRecord);
    }

    protected override System.Collections.Generic.List<EditRecord> GetEditRecords(System.Collections.Generic.List<System.Guid> idRecords)
    {
      SkupinaSnimacuClient client = new SkupinaSnimacuClient();
      return client.GetEditRecords(idRecords);
    }

    public override EditRecord GetEditRecordFromListRecord(Global.ListRecord listRecord)
    {
      if (listRecord == null)
        return null;
			
      // Built from the row's id, CasZmeny and Zmenil; these reads are unguarded, unlike the
      // optional columns below.
      EditRecord editRecord = new SkupinaSnimacu(listRecord.IdRecord, (DateTime)listRecord.GetColValue(base.PropertyAlias("CasZmeny")), 
            System.Guid.Empty, (String)listRecord.GetColValue(base.PropertyAlias("Zmenil")), false);
      // Later casts to SkupinaSnimacu require the hook to return a record of that type.
      editRecord = GetEditRecordFromListRecordExtentd(listRecord, editRecord);
      editRecord.ImageIndex = listRecord.GetImageIndex();

      // A row lacking Nazev or Poznamka leaves that property at its constructed value instead of
      // failing the conversion.
      try
      { ((SkupinaSnimacu)editRecord).Nazev = (String)listRecord.GetColValue(base.PropertyAlias("Nazev")); }
      catch (System.Collections.Generic.KeyNotFoundException)
      { };
      try
      { ((SkupinaSnimacu)editRecord).Poznamka = (String)listRecord.GetColValue(base.PropertyAlias("Poznamka")); }
      catch (System.Collections.Generic.KeyNotFoundException)
      { };
      
      return editRecord;
    }

    public override String GetRecordDescriptionFromListRecord(Global.ListRecord listRecord)
    {
      // For example, Nazev "Gate A" becomes "Gate A" and a null Nazev becomes "", which
      // SpecialDescription may then change.
      String recordDescription = String.Format("{0}", listRecord.GetColValue(base.PropertyAlias("Nazev")));
      return SpecialDescription(listRecord, recordDescription);
    }

    public override EditRecord GetNewRecord()
    {
      SkupinaSnimacu editRecordTyped = new SkupinaSnimacu(Guid.NewGuid());
      EditRecord editRecord = GetNewRecordSpecial(editRecordTyped);
      // Resetting after GetNewRecordSpecial means the new record starts with no pending changes.
      editRecord.SetChangedFalse();
      return editRecord;
    }
  }
}
