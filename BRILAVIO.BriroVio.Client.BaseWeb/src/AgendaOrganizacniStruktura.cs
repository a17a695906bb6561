/*
 * Web agenda for OrganizacniStruktura records shown in a tree list: it builds editors for the
 * columns, turns list rows into OrganizacniStruktura records, and forwards loading, deleting,
 * restoring, executing and root lookup to an OrganizacniStrukturaService object converted to
 * OrganizacniStrukturaClient. New records get the server's root as NadStruktura through the
 * GetNewRecordSpecial override, which GetNewRecord calls before clearing the change state.
 * Problems reported by an exec are shown as a formatted message and are not resolved
 * automatically.
 */
using System;
using System.Collections.Generic;
using System.Reflection;

using BRILAVIO.BriroVio.Client.Global;
using BRILAVIO.BriroVio.Client.GlobalWeb;
using BRILAVIO.BriroVio.Client.Base;
using BRILAVIO.BriroVio.Client.BaseObjects;
using BRILAVIO.WebControls.DevExpr;
using BRILAVIO.BriroVio.Client.GlobalWeb.Controls;
using DevExpress.Web.ASPxTreeList;
using BRILAVIO.WebControls.DevExpr.ASPxEditors;

namespace BRILAVIO.BriroVio.Client.BaseWeb
{
  public class AgendaOrganizacniStruktura : Agenda
  {
    public AgendaOrganizacniStruktura()
      : base(KodAgenda.ORGANIZACNI_STRUKTURA, 57, ListControlType.TreeList)
    {
      ConstructorExtend();
    }

    /// <summary>
    /// Same reflection lookup as in the other agenda: an unknown or differently cased name gives
    /// hasProperty false and null, and a record of another type fails the cast.
    /// </summary>
    protected override Object GetPropertyValue(EditRecord editRecord, string propertyName, out bool hasProperty)
    {
      OrganizacniStruktura item = (OrganizacniStruktura)editRecord;
      PropertyInfo prop = typeof(OrganizacniStruktura).GetProperty(propertyName);
      hasProperty = (prop != null);
      if (!hasProperty)
        return null;
      return prop.GetValue(item, null);
    }

    protected override IEditAble CreateControl(string aliasColumn, bool IsNewRecord, bool IsPostCallBack)
    {
      IEditAble result = null;
      switch (aliasColumn)
      {
        // Both reference columns use a TransferEdit limited to one agenda. NadStruktura picks from
        // ORGANIZACNI_STRUKTURA itself, so a unit's parent is another unit, and Typ picks from
        // ORGANIZACNI_STRUKTURA_TYP.
        case "NadStruktura":
          result = new TransferEdit();
          result.UserControl.ID = aliasColumn;
          ((TransferEdit)result.UserControl).IdTransfer = aliasColumn;
          ((TransferEdit)result.UserControl).KodAgenda = new List<KodAgenda>( new KodAgenda[] { KodAgenda.ORGANIZACNI_STRUKTURA } );
          break;
        case "Nazev":
          result = new ASPxTextBox();
          result.UserControl.ID = aliasColumn;
          ((ASPxTextBox)result.UserControl).MaxLength = 100;
          break;
        case "Typ":
          result = new TransferEdit();
          result.UserControl.ID = aliasColumn;
          ((TransferEdit)result.UserControl).IdTransfer = aliasColumn;
          ((TransferEdit)result.UserControl).KodAgenda = new List<KodAgenda>( new KodAgenda[] { KodAgenda.ORGANIZACNI_STRUKTURA_TYP } );
          break;
        // Only the client-side init script limits Poznamka to 4000 characters. An alias outside
        // these five cases passes null to UpdateControlSpecial.
        case "Poznamka":
          result = new ASPxMemoEdit();
          result.UserControl.ID = aliasColumn;
          ((ASPxMemoEdit)result.UserControl).Rows = 5;
          ((ASPxMemoEdit)result.UserControl).ClientSideEvents.Init = "function(s, e) { return setMaxLength(s.GetInputElement(), 4000); }";
          break;
        case "Zkratka":
          result = new ASPxTextBox();
          result.UserControl.ID = aliasColumn;
          ((ASPxTextBox)result.UserControl).MaxLength = 100;
          break;
      }
      return UpdateControlSpecial(result, aliasColumn, IsNewRecord, IsPostCallBack);
    }

    protected override string GetHistoryCaption()
    {
      return WebResourceManager.GetString("Agenda_HistoryCaption_OrganizacniStruktura");
    }
    protected override string GetPresentCaption()
    {
      return WebResourceManager.GetString("Agenda_PresentCaption_OrganizacniStruktura");
    }
    protected override string GetPresentCaptionRecord()
    {
      return WebResourceManager.GetString("Agenda_PresentCaptionRecord_OrganizacniStruktura");
    }

    /// <summary>
    /// Each call creates a new service object and passes the arguments and out values through
    /// unchanged.
    /// </summary>
    protected override void DeleteById(Guid id, Guid idUzivatel)
    {
      ((OrganizacniStrukturaClient)new BRILAVIO.BriroVio.Server.BaseService.OrganizacniStrukturaService()).DeleteById(id, idUzivatel);
    }

    protected override void RestoreRecord(Guid idRecord, Guid idUser, out ExecRestoreRecordResult restoreResult, out List<string> subItems)
    {
        ((OrganizacniStrukturaClient)new BRILAVIO.BriroVio.Server.BaseService.OrganizacniStrukturaService()).RestoreRecord(idRecord, idUser, out restoreResult, out subItems);
    }

    protected override void ExecRecord(ExecRecordRequest request, out ExecRecordResponse response)
    {
        ((OrganizacniStrukturaClient)new BRILAVIO.BriroVio.Server.BaseService.OrganizacniStrukturaService()).ExecRecord(request, out response);
    }

    public override EditRecord GetEditRecord(Guid id, Guid idUzivatel, bool history)
    {
      EditRecord result = ((OrganizacniStrukturaClient)new BRILAVIO.BriroVio.Server.BaseService.OrganizacniStrukturaService()).GetEditRecord(id, idUzivatel, history);
      result = GetEditRecordSpecial(result);
      return result;
    }

    protected override List<EditRecord> GetEditRecords(List<Guid> idRecords)
    {
      return new OrganizacniStrukturaClient().GetEditRecords(idRecords);
    }

    public override EditRecord GetEditRecordFromListRecord(ListRecord listRecord)
    {
      if (listRecord == null)
        return null;

      // CasZmeny and Zmenil are read unguarded, so rows lacking them stop the conversion.
      EditRecord result = new OrganizacniStruktura(
        listRecord.IdRecord,
        (DateTime)listRecord.GetColValue(PropertyAlias("CasZmeny")),
        Guid.Empty,
        (String)listRecord.GetColValue(PropertyAlias("Zmenil")),
        false);

      result = GetEditRecordFromListRecordExtentd(listRecord, result);
      result.ImageIndex = listRecord.GetImageIndex();
      // Only Nazev, Poznamka and Zkratka are copied, and each is optional: a missing column's
      // KeyNotFoundException is swallowed. NadStruktura and Typ are not filled from the row.
      try { ((OrganizacniStruktura)result).Nazev = (String)listRecord.GetColValue(PropertyAlias("Nazev")); }
      catch (KeyNotFoundException) { }
      try { ((OrganizacniStruktura)result).Poznamka = (String)listRecord.GetColValue(PropertyAlias("Poznamka")); }
      catch (KeyNotFoundException) { }
      try { ((OrganizacniStruktura)result).Zkratka = (String)listRecord.GetColValue(PropertyAlias("Zkratka")); }
      catch (KeyNotFoundException) { }
      return result;
    }

    public override string GetRecordDescriptionFromListRecord(ListRecord listRecord)
    {
      // The description is Nazev alone, e.g. "Sklad" stays "Sklad". A null Nazev formats as an
      // empty string before SpecialDescription adjusts it.
      string result = string.Format("{0}", (string)listRecord.GetColValue(PropertyAlias("Nazev")));
      return SpecialDescription(listRecord, result);
    }

    public override EditRecord GetNewRecord()
    {
      OrganizacniStruktura result = new OrganizacniStruktura(Guid.NewGuid());
      result = (OrganizacniStruktura)GetNewRecordSpecial(result);
      result.SetChangedFalse();
      return result;
    }

    /// <summary>
    /// The troubles object must be an OrganizacniStrukturaExecRecordTroubles. Its error detail is
    /// used as a resource key, and InvalidNadstrukturaNazev is placed at {0} in that text. The
    /// message is shown and false is always returned.
    /// </summary>
    public override bool ExecRecordTroublesSolve(EditRecord record, ExecRecordTroubles execTroubles)
    {
      OrganizacniStrukturaExecRecordTroubles troubles = (OrganizacniStrukturaExecRecordTroubles)execTroubles;
      string message = WebResourceManager.GetString(troubles.GetErrorDetail());
      message = string.Format(message, troubles.InvalidNadstrukturaNazev);
      WebMessageBox.Show(message);
      return false;
    }

    public override void TreeListUpdateHtmlRowSpecial(ListRecord listRecord, TreeListHtmlRowEventArgs args)
    {
    }

    /// <summary>
    /// Replaces the base hook without calling it. A new record's parent is the root from GetRoot,
    /// or null when that lookup failed.
    /// </summary>
    protected override EditRecord GetNewRecordSpecial(EditRecord result)
    {
      OrganizacniStruktura root = GetRoot();
      ((OrganizacniStruktura)result).NadStruktura = root;
      return result;
    }

    /// <summary>
    /// Any exception from the service is shown as the generic error text, two newlines and the
    /// exception message, and then null is returned. The inner catch drops failures of showing the
    /// message, so no exception leaves GetRoot.
    /// </summary>
    public OrganizacniStruktura GetRoot()
    {
      OrganizacniStruktura root = null;
      try
      {
        root = ((OrganizacniStrukturaClient)new BRILAVIO.BriroVio.Server.BaseService.OrganizacniStrukturaService()).GetRoot();
      }
      catch (Exception e)
      {
        try { WebMessageBox.Show(WebResourceManager.GetString("Echo_Error_BaseError") + "\n\n" + e.Message); } catch (Exception) { }
      }
      return root;
    }
  }
}
