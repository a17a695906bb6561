/*
 * Lets the base Agenda edit Zona records, which carry Nazev, Poznamka and the boolean
 * Antipassback. The overrides build a text box, a memo and a captionless checkbox for those
 * columns, return localized captions, and pass delete, restore, execute and load requests to a
 * Zona client made fresh for each request. Grid rows are converted back into Zona records with
 * whichever optional columns they hold, and new records are created with a client-side Guid.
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
  public class AgendaZona: Agenda
  {
    /// <summary>
    /// ConstructorExtend runs after the base has stored the Zona agenda code and its other
    /// arguments.
    /// </summary>
    public AgendaZona() : base(KodAgenda.Zona, 77, ListControlType.Normal)
    {
      ConstructorExtend();
    }

    protected override object GetPropertyValue(EditRecord editRecord, string propertyName, out bool hasProperty)
    {
      // Casting first means a record of the wrong type fails here before any reflection; unknown
      // property names give null with hasProperty false.
      Zona instance = (Zona)editRecord;
      System.Reflection.PropertyInfo prop = typeof(Zona).GetProperty(propertyName);
      hasProperty = (prop != null);
      if (!hasProperty)
        return null;
      return prop.GetValue(instance,  null);
    }

    protected override IEditAble CreateControl(string aliasColumn, bool IsNewRecord, bool IsPostCallBack)
    {
      IEditAble control = null;
  
      // Any alias other than the three below reaches UpdateControlSpecial as a null control.
      switch (aliasColumn)
      {
        case "Poznamka":
          {
            // Rows sets the memo's visible height to 5 lines, and the 4000-character cap is
            // enforced by the setMaxLength call in the client Init handler.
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
        case "Antipassback":
          {
            // Text is set to empty so the checkbox shows no caption of its own next to the box.
            control = new ASPxCheckBox();
            ((ASPxCheckBox)control.UserControl).ID = aliasColumn;
            ((ASPxCheckBox)control.UserControl).Text = "";
          }
          break;
      }
      
      return UpdateControlSpecial(control, aliasColumn, IsNewRecord, IsPostCallBack);
    }

    protected override String GetHistoryCaption()
    {
      return WebResourceManager.GetString("Agenda_HistoryCaption_Zona");
    }
        
    protected override String GetPresentCaption()
    {
      return WebResourceManager.GetString("Agenda_PresentCaption_Zona");
    }

    protected override String GetPresentCaptionRecord()
    {
      return WebResourceManager.GetString("Agenda_PresentCaptionRecord_Zona");
    }

    protected override void DeleteById(System.Guid id, System.Guid idUzivatel)
    {
      ZonaClient client = new ZonaService();
      client.DeleteById(id, idUzivatel);
    }

    protected override void RestoreRecord(System.Guid idRecord, System.Guid idUser, 
          out ExecRestoreRecordResult restoreResult, out System.Collections.Generic.List<string> subItems)
    {
    	ZonaClient client = new ZonaService();
    	client.RestoreRecord(idRecord, idUser, out restoreResult, out subItems);
    }

    protected override void ExecRecord(ExecRecordRequest request, out ExecRecordResponse response)
    {
      ZonaClient client = new ZonaService();
      client.ExecRecord(request, out response);
    }

    public override EditRecord GetEditRecord(System.Guid id, System.Guid idUzivatel, Boolean history)
    {
      ZonaClient client = new ZonaService();
      // GetEditRecordSpecial gets the service result before the caller sees it, so it may change
      // or replace the loaded record.
      EditRecord editRecord = client.GetEditRecord(id, idUzivatel, history);
      return GetEditRecordSpecial(editRecord);
    }

    protected override System.Collections.Generic.List<EditRecord> GetEditRecords(System.Collections.Generic.List<System.Guid> idRecords)
    {
      ZonaClient client = new ZonaClient();
      return client.GetEditRecords(idRecords);
    }

    public override EditRecord GetEditRecordFromListRecord(Global.ListRecord listRecord)
    {
      if (listRecord == null)
        return null;
			
      // A missing CasZmeny or Zmenil column is not caught and aborts the conversion.
      EditRecord editRecord = new Zona(listRecord.IdRecord, (DateTime)listRecord.GetColValue(base.PropertyAlias("CasZmeny")), 
            System.Guid.Empty, (String)listRecord.GetColValue(base.PropertyAlias("Zmenil")), false);
      // The hook's result must remain a Zona for the casts that follow.
      editRecord = GetEditRecordFromListRecordExtentd(listRecord, editRecord);
      editRecord.ImageIndex = listRecord.GetImageIndex();

      try
      { ((Zona)editRecord).Poznamka = (String)listRecord.GetColValue(base.PropertyAlias("Poznamka")); }
      catch (System.Collections.Generic.KeyNotFoundException)
      { };
      try
      { ((Zona)editRecord).Nazev = (String)listRecord.GetColValue(base.PropertyAlias("Nazev")); }
      catch (System.Collections.Generic.KeyNotFoundException)
      { };
      // Only a missing column is ignored; a null Antipassback value unboxed to bool throws
      // NullReferenceException, which is not caught.
      try
      { ((Zona)editRecord).Antipassback = (bool)listRecord.GetColValue(base.PropertyAlias("Antipassback")); }
      catch (System.Collections.Generic.KeyNotFoundException)
      { };
      
      return editRecord;
    }

    public override String GetRecordDescriptionFromListRecord(Global.ListRecord listRecord)
    {
      // A null Nazev formats as "", so SpecialDescription receives an empty description for it.
      String recordDescription = String.Format("{0}", listRecord.GetColValue(base.PropertyAlias("Nazev")));
      return SpecialDescription(listRecord, recordDescription);
    }

    public override EditRecord GetNewRecord()
    {
      Zona editRecordTyped = new Zona(Guid.NewGuid());
      EditRecord editRecord = GetNewRecordSpecial(editRecordTyped);
      // After the hook, the changed state is cleared so the new record is returned unchanged.
      editRecord.SetChangedFalse();
      return editRecord;
    }
  }
}
