/*
 * Web agenda for NakladovyOkruh records in a grid: it builds the editors for Nazev, Kod and
 * Poznamka, turns grid rows into NakladovyOkruh records, and forwards loading, deleting, restoring
 * and executing records to a NakladovyOkruhService object converted to NakladovyOkruhClient.
 * Controls, loaded records, row conversions, descriptions and new records each pass through a base
 * hook before they are returned.
 */
using System;
using System.Collections.Generic;
using System.Reflection;

using BRILAVIO.BriroVio.Client.Global;
using BRILAVIO.BriroVio.Client.GlobalWeb;
using BRILAVIO.BriroVio.Client.Base;
using BRILAVIO.BriroVio.Client.BaseObjects;
using BRILAVIO.WebControls.DevExpr;
using BRILAVIO.WebControls.DevExpr.ASPxEditors;

namespace BRILAVIO.BriroVio.Client.BaseWeb
{
  public class AgendaNakladovyOkruh : Agenda
  {
    public AgendaNakladovyOkruh()
      : base(KodAgenda.NAKLADOVY_OKRUH, 255, ListControlType.Grid)
    {
      ConstructorExtend();
    }

    /// <summary>
    /// Reflection finds a public property by its exact, case-sensitive name. An unknown name sets
    /// hasProperty to false and returns null, which tells it apart from a property whose value is
    /// null.
    /// </summary>
    protected override Object GetPropertyValue(EditRecord editRecord, string propertyName, out bool hasProperty)
    {
      NakladovyOkruh item = (NakladovyOkruh)editRecord;
      PropertyInfo prop = typeof(NakladovyOkruh).GetProperty(propertyName);
      hasProperty = (prop != null);
      if (!hasProperty)
        return null;
      return prop.GetValue(item, null);
    }

    /// <summary>
    /// An unknown alias leaves result null, and that null still goes to UpdateControlSpecial. Text
    /// boxes cap input at 100 characters on the control itself, while the memo gets its
    /// 4000-character limit only from a client script run on init.
    /// </summary>
    protected override IEditAble CreateControl(string aliasColumn, bool IsNewRecord, bool IsPostCallBack)
    {
      IEditAble result = null;
      switch (aliasColumn)
      {
        case "Nazev":
          result = new ASPxTextBox();
          result.UserControl.ID = aliasColumn;
          ((ASPxTextBox)result.UserControl).MaxLength = 100;
          break;
        case "Kod":
          result = new ASPxTextBox();
          result.UserControl.ID = aliasColumn;
          ((ASPxTextBox)result.UserControl).MaxLength = 100;
          break;
        case "Poznamka":
          result = new ASPxMemoEdit();
          result.UserControl.ID = aliasColumn;
          ((ASPxMemoEdit)result.UserControl).Rows = 5;
          ((ASPxMemoEdit)result.UserControl).ClientSideEvents.Init = "function(s, e) { return setMaxLength(s.GetInputElement(), 4000); }";
          break;
      }
      return UpdateControlSpecial(result, aliasColumn, IsNewRecord, IsPostCallBack);
    }

    protected override string GetHistoryCaption()
    {
      return WebResourceManager.GetString("Agenda_HistoryCaption_NakladovyOkruh");
    }
    protected override string GetPresentCaption()
    {
      return WebResourceManager.GetString("Agenda_PresentCaption_NakladovyOkruh");
    }
    protected override string GetPresentCaptionRecord()
    {
      return WebResourceManager.GetString("Agenda_PresentCaptionRecord_NakladovyOkruh");
    }

    /// <summary>
    /// Each call creates a new service object, so nothing is kept between calls, and out values
    /// come straight from the service.
    /// </summary>
    protected override void DeleteById(Guid id, Guid idUzivatel)
    {
      ((NakladovyOkruhClient)new BRILAVIO.BriroVio.Server.BaseService.NakladovyOkruhService()).DeleteById(id, idUzivatel);
    }

    protected override void RestoreRecord(Guid idRecord, Guid idUser, out ExecRestoreRecordResult restoreResult, out List<string> subItems)
    {
        ((NakladovyOkruhClient)new BRILAVIO.BriroVio.Server.BaseService.NakladovyOkruhService()).RestoreRecord(idRecord, idUser, out restoreResult, out subItems);
    }

    protected override void ExecRecord(ExecRecordRequest request, out ExecRecordResponse response)
    {
        ((NakladovyOkruhClient)new BRILAVIO.BriroVio.Server.BaseService.NakladovyOkruhService()).ExecRecord(request, out response);
    }

    public override EditRecord GetEditRecord(Guid id, Guid idUzivatel, bool history)
    {
      EditRecord result = ((NakladovyOkruhClient)new BRILAVIO.BriroVio.Server.BaseService.NakladovyOkruhService()).GetEditRecord(id, idUzivatel, history);
      result = GetEditRecordSpecial(result);
      return result;
    }

    protected override List<EditRecord> GetEditRecords(List<Guid> idRecords)
    {
      return new NakladovyOkruhClient().GetEditRecords(idRecords);
    }

    public override EditRecord GetEditRecordFromListRecord(ListRecord listRecord)
    {
      if (listRecord == null)
        return null;

      // CasZmeny and Zmenil are read unguarded, so a row lacking them stops the conversion.
      EditRecord result = new NakladovyOkruh(
        listRecord.IdRecord,
        (DateTime)listRecord.GetColValue(PropertyAlias("CasZmeny")),
        Guid.Empty,
        (String)listRecord.GetColValue(PropertyAlias("Zmenil")),
        false);

      result = GetEditRecordFromListRecordExtentd(listRecord, result);
      result.ImageIndex = listRecord.GetImageIndex();
      // A column absent from the row throws KeyNotFoundException, which is swallowed so the
      // property keeps its constructor value.
      try { ((NakladovyOkruh)result).Nazev = (String)listRecord.GetColValue(PropertyAlias("Nazev")); }
      catch (KeyNotFoundException) { }
      try { ((NakladovyOkruh)result).Kod = (String)listRecord.GetColValue(PropertyAlias("Kod")); }
      catch (KeyNotFoundException) { }
      try { ((NakladovyOkruh)result).Poznamka = (String)listRecord.GetColValue(PropertyAlias("Poznamka")); }
      catch (KeyNotFoundException) { }
      return result;
    }

    public override string GetRecordDescriptionFromListRecord(ListRecord listRecord)
    {
      // Nazev and Kod are joined by one space, e.g. "Dílna" and "D1" give "Dílna D1".
      // string.Format turns null into an empty string, so two nulls give a single space. Missing
      // columns are not caught here.
      string result = string.Format("{0} {1}", (string)listRecord.GetColValue(PropertyAlias("Nazev")), (string)listRecord.GetColValue(PropertyAlias("Kod")));
      return SpecialDescription(listRecord, result);
    }

    public override EditRecord GetNewRecord()
    {
      // SetChangedFalse runs after GetNewRecordSpecial, so defaults set by the hook do not count
      // as changes.
      NakladovyOkruh result = new NakladovyOkruh(Guid.NewGuid());
      result = (NakladovyOkruh)GetNewRecordSpecial(result);
      result.SetChangedFalse();
      return result;
    }
  }
}
