/*
 * Binds the base Agenda screen to SkupinaOpravneni records holding Nazev and Poznamka. The
 * overrides supply a text editor for the name and a memo for the note, localized captions, and
 * service calls for delete, restore, execute and single or batch loading, each through a client
 * built for that call only. Grid rows are also mapped straight to typed records, with the optional
 * name and note filled when present. Loaded, created and row-built records are handed to a base
 * hook before they are returned.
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
  public class AgendaSkupinaOpravneni: Agenda
  {
    public AgendaSkupinaOpravneni() : base(KodAgenda.SkupinaOpravneni, 83, ListControlType.Normal)
    {
      ConstructorExtend();
    }

    protected override object GetPropertyValue(EditRecord editRecord, string propertyName, out bool hasProperty)
    {
      // A record of any other type fails the cast; a null return with hasProperty true means the
      // property exists but holds null.
      SkupinaOpravneni instance = (SkupinaOpravneni)editRecord;
      System.Reflection.PropertyInfo prop = typeof(SkupinaOpravneni).GetProperty(propertyName);
      hasProperty = (prop != null);
      if (!hasProperty)
        return null;
      return prop.GetValue(instance,  null);
    }

    protected override IEditAble CreateControl(string aliasColumn, bool IsNewRecord, bool IsPostCallBack)
    {
      IEditAble control = null;
  
      // Unlisted columns fall through with a null control for UpdateControlSpecial to handle.
      switch (aliasColumn)
      {
        case "Nazev":
          {
            // The text box caps the name at 100 characters through its MaxLength.
            control = new ASPxTextBox();
            ((ASPxTextBox)control.UserControl).ID = aliasColumn;
            ((ASPxTextBox)control.UserControl).MaxLength = 100;
          }
          break;
        case "Poznamka":
          {
            // The memo shows 5 rows, and its 4000-character limit comes from the client Init
            // script calling setMaxLength on the input element.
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
      return WebResourceManager.GetString("Agenda_HistoryCaption_SkupinaOpravneni");
    }
        
    protected override String GetPresentCaption()
    {
      return WebResourceManager.GetString("Agenda_PresentCaption_SkupinaOpravneni");
    }

    protected override String GetPresentCaptionRecord()
    {
      return WebResourceManager.GetString("Agenda_PresentCaptionRecord_SkupinaOpravneni");
    }

    protected override void DeleteById(System.Guid id, System.Guid idUzivatel)
    {
      SkupinaOpravneniClient client = new SkupinaOpravneniService();
      client.DeleteById(id, idUzivatel);
    }

    protected override void RestoreRecord(System.Guid idRecord, System.Guid idUser, 
          out ExecRestoreRecordResult restoreResult, out System.Collections.Generic.List<string> subItems)
    {
    	SkupinaOpravneniClient client = new SkupinaOpravneniService();
    	client.RestoreRecord(idRecord, idUser, out restoreResult, out subItems);
    }

    protected override void ExecRecord(ExecRecordRequest request, out ExecRecordResponse response)
    {
      SkupinaOpravneniClient client = new SkupinaOpravneniService();
      client.ExecRecord(request, out response);
    }

    public override EditRecord GetEditRecord(System.Guid id, System.Guid idUzivatel, Boolean history)
    {
      SkupinaOpravneniClient client = new SkupinaOpravneniService();
      // The history flag goes to the service unchanged, and the loaded record then passes through
      // GetEditRecordSpecial.
      EditRecord editRecord = client.GetEditRecord(id, idUzivatel, history);
      return GetEditRecordSpecial(editRecord);
    }

    protected override System.Collections.Generic.List<EditRecord> GetEditRecords(System.Collections.Generic.List<System.Guid> idRecords)
    {
      SkupinaOpravneniClient client = new SkupinaOpravneniClient();
      return client.GetEditRecords(idRecords);
    }

    public override EditRecord GetEditRecordFromListRecord(Global.ListRecord listRecord)
    {
      if (listRecord == null)
        return null;
			
      // Only the record id, change time and changer come from the row here, with Guid.Empty and
      // false for the other arguments; a missing CasZmeny or Zmenil is not caught.
      EditRecord editRecord = new SkupinaOpravneni(listRecord.IdRecord, (DateTime)listRecord.GetColValue(base.PropertyAlias("CasZmeny")), 
            System.Guid.Empty, (String)listRecord.GetColValue(base.PropertyAlias("Zmenil")), false);
      editRecord = GetEditRecordFromListRecordExtentd(listRecord, editRecord);
      editRecord.ImageIndex = listRecord.GetImageIndex();

      // Name and note are optional: a KeyNotFoundException leaves the property unset, while any
      // other exception still propagates.
      try
      { ((SkupinaOpravneni)editRecord).Nazev = (String)listRecord.GetColValue(base.PropertyAlias("Nazev")); }
      catch (System.Collections.Generic.KeyNotFoundException)
      { };
      try
      { ((SkupinaOpravneni)editRecord).Poznamka = (String)listRecord.GetColValue(base.PropertyAlias("Poznamka")); }
      catch (System.Collections.Generic.KeyNotFoundException)
      { };
      
      return editRecord;
    }

    public override String GetRecordDescriptionFromListRecord(Global.ListRecord listRecord)
    {
      // Unlike GetEditRecordFromListRecord, this expects listRecord to be non-null; a null name
      // formats as an empty string before SpecialDescription.
      String recordDescription = String.Format("{0}", listRecord.GetColValue(base.PropertyAlias("Nazev")));
      return SpecialDescription(listRecord, recordDescription);
    }

    public override EditRecord GetNewRecord()
    {
      // Guid.NewGuid gives the record its id on the client, and SetChangedFalse after the hook
      // returns it as unchanged.
      SkupinaOpravneni editRecordTyped = new SkupinaOpravneni(Guid.NewGuid());
      EditRecord editRecord = GetNewRecordSpecial(editRecordTyped);
      editRecord.SetChangedFalse();
      return editRecord;
    }
  }
}
