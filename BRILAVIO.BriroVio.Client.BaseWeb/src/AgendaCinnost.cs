/*
 * AgendaCinnost plugs the Cinnost record type into the generic Agenda base. It supplies editor
 * controls per column alias, reads record properties by reflection and builds edit records from
 * list rows. It forwards delete, restore, exec and single-record reads to a new CinnostService
 * instance on each call. CreateControl builds a base editor for an alias and then always passes it
 * through UpdateControlSpecial, which may replace or reconfigure it. ValidateRecord rejects a
 * record whose start date lies after its end date.
 */
using System;
using System.Data;
using System.Collections.Generic;
using System.Reflection;
using System.Web.UI;
using System.Text;

using BRILAVIO.BriroVio.Client.Base;
using BRILAVIO.BriroVio.Client.BaseObjects;

using GlobalWeb = BRILAVIO.BriroVio.Client.GlobalWeb;

using Global = BRILAVIO.BriroVio.Client.Global;
using BRILAVIO.BriroVio.Client.Global;

using WebBases = BRILAVIO.WebControls.DevExpr;


using Service = BRILAVIO.BriroVio.Server.BaseService;

using System.Web.UI.WebControls;

namespace BRILAVIO.BriroVio.Client.BaseWeb
{
  public class AgendaCinnost : GlobalWeb.Agenda
  {
    /// <summary>
    /// Validace záznamu
    /// </summary>
    /// <param name="record">EditRecord</param>
    /// <returns>vrací true pro validní data, jinak false</returns>
    public override bool ValidateRecord(EditRecord record)
    {
      // The cast throws InvalidCastException if the base hands in any EditRecord other than a
      // Cinnost.
      Cinnost cinnost = (Cinnost)record;

      // Both bounds must be set for the check to run, so an open-ended range with only one date,
      // or with none, passes.
      if (cinnost.DatumOd != null && cinnost.DatumDo != null)
      {
        // Equal dates pass. A start one day after the end fails. GetValueOrDefault cannot hit a
        // default here because both values were checked for null above.
        if (cinnost.DatumOd.GetValueOrDefault() > cinnost.DatumDo.GetValueOrDefault())
        {
          // The user sees a localized message, and the caller receives false for this record.
          GlobalWeb.Controls.WebMessageBox.Show(GlobalWeb.WebResourceManager.GetString("Core_Validation_UserRole_ValidFromTo"));

          return false;
        }
      }

      return true;

    }

    public override string UrlShowAgenda()
    {
      
      return base.UrlShowAgenda();
    }


    /// <summary>
    /// The query carries the numeric agenda code (ida), the record id (idr), the back URL (redir)
    /// and the editor control path (ctrl). It needs a current HTTP request, because it reads
    /// HttpContext.Current.Server.
    /// </summary>
    public override string UrlShowEditRecord(System.Guid id, string urlBack, System.Guid idUser)
    {
      // The editor control path and urlBack are URL-encoded because they are passed as query values.
      return string.Format(
        "~/EditPage.aspx?ida={0}&idr={1}&redir={2}&ctrl={3}",
        (int)KodAgenda,
        id,
        System.Web.HttpUtility.UrlEncode(urlBack),
        System.Web.HttpContext.Current.Server.UrlEncode(BaseWeb.Controls.CinnostCtrl.PathOfASCX));
    }

    /// <summary>
    /// Metoda specialne editace hodnoty sloupce
    /// </summary>
    protected override WebBases.IEditAble UpdateControlSpecial(
      WebBases.IEditAble resultControl, string aliasColumn, bool isNewRecord, bool IsPostCallBack)
    {
      // Aliases not named here pass through unchanged, including a null control from
      // CreateControl.
      switch (aliasColumn)
      {
        case "SpecialVlastnik":
          {
            
            // Whatever control came in is discarded. It is replaced by a full-width multi-select
            // transfer editor offering records from three agendas, with removal of chosen items
            // enabled.
            resultControl = new GlobalWeb.Controls.TransferMultiEdit();
            ((GlobalWeb.Controls.TransferMultiEdit)resultControl.UserControl).Width = Unit.Percentage(100);
            ((GlobalWeb.Controls.TransferMultiEdit)resultControl.UserControl).KodAgenda = 
              new List<KodAgenda>(new KodAgenda[] { KodAgenda.Person, KodAgenda.OrgOdb, KodAgenda.SBRNotar });
            ((GlobalWeb.Controls.TransferMultiEdit)resultControl.UserControl).IdTransfer = aliasColumn;
            ((GlobalWeb.Controls.TransferMultiEdit)resultControl.UserControl).EnableDeleteAgendaPrvek = true;
          }
          break;

        case "Typ":
          {
            // This cast relies on CreateControl having built a TransferEdit for "Typ". A null or
            // different control would throw here.
            GlobalWeb.Controls.TransferEdit transferEdit = (GlobalWeb.Controls.TransferEdit)resultControl.UserControl;
            transferEdit.KodAgenda = new List<KodAgenda>(new KodAgenda[] { KodAgenda.CinnostTyp });
          }
          break;

        case "Popis":
          {
            // The single-line "Popis" text box from CreateControl is replaced by a 5-row memo. Its
            // 1000-character cap is now applied through a client-side init handler instead of a
            // MaxLength property.
            resultControl = new WebBases.ASPxEditors.ASPxMemoEdit();
            ((WebBases.ASPxEditors.ASPxMemoEdit)resultControl.UserControl).ID = aliasColumn;
            ((WebBases.ASPxEditors.ASPxMemoEdit)resultControl.UserControl).Rows = 5;
            ((WebBases.ASPxEditors.ASPxMemoEdit)resultControl.UserControl).ClientSideEvents.Init = "function(s, e) { return setMaxLength(s.GetInputElement(), 1000); }";
          }
          break;

      }

      // The result is null when neither this switch nor CreateControl knows the alias.
      return resultControl;
    }

    //  PRO EDITACI
    /// <summary>
    /// Metoda vracejici UserControl pro editaci zaznamo daného agenda codu
    /// </summary>
    public override GlobalWeb.EditBaseControl GetEditControl(System.Web.UI.Page page)
    {
      // The page loads the EdtSpecCinnost user control from its ASCX path. The cast fails if that
      // control does not derive from EditBaseControl.
      return (GlobalWeb.EditBaseControl)page.LoadControl(BaseWeb.Controls.EdtSpecCinnost.PathOfASCX);
    }

    /// <summary>
    /// The base receives the agenda code, its resource id and a multi-select list type.
    /// ConstructorExtend runs only after the base constructor has finished.
    /// </summary>
    public AgendaCinnost()
      : base(Global.KodAgenda.Cinnost, (int)Resource.Cinnost, ListControlType.Multiselect)
    {
      ConstructorExtend();
    }

    /// <summary>
    /// Metoda vracejici typed hodnotu sloupce (property) daneho BaseObjectu
    /// </summary>
    protected override object GetPropertyValue(EditRecord editRecord, string propertyName, out bool hasProperty)
    {
      Cinnost e = (Cinnost)editRecord;
      // GetProperty looks up a public property whose name matches case-sensitively. An unknown
      // name yields null and not an exception.
      PropertyInfo pi = typeof(Cinnost).GetProperty(propertyName);

      // The out flag separates "no such property" from a property whose real value is null,
      // because both return null.
      hasProperty = (pi != null) ? true : false;
      if (!hasProperty)
        return null;

      return pi.GetValue(e, null);
    }

    /// <summary>
    /// Metoda, ktera vytvori ovladaci prvek pro required sloupec dle jeho pozadovaneho formatu / chovani.
    /// Pokud nezadame aliasColumn, vraci se null
    /// </summary>
    protected override WebBases.IEditAble CreateControl(string aliasColumn, bool IsNewRecord, bool IsPostCallBack)
    {
      WebBases.IEditAble resultControl = null;

      switch (aliasColumn)
      {
          
          // The number field is capped at 18 characters.
          case "Cislo": 
                resultControl = new WebBases.ASPxEditors.ASPxTextBox();
                ((WebBases.ASPxEditors.ASPxTextBox)resultControl.UserControl).ID = aliasColumn;
                ((WebBases.ASPxEditors.ASPxTextBox)resultControl.UserControl).MaxLength = 18;
                break;
          case "Popis": 
                // This text box is built first and then replaced by the memo in
                // UpdateControlSpecial, so its MaxLength never reaches the page.
                resultControl = new WebBases.ASPxEditors.ASPxTextBox();
                ((WebBases.ASPxEditors.ASPxTextBox)resultControl.UserControl).ID = aliasColumn;
                ((WebBases.ASPxEditors.ASPxTextBox)resultControl.UserControl).MaxLength = 1000;
                break;
          // Both date editors allow null, which matches ValidateRecord accepting open-ended
          // ranges.
          case "DatumOd":
                resultControl = new WebBases.ASPxEditors.ASPxDateEdit();
                ((WebBases.ASPxEditors.ASPxDateEdit)resultControl.UserControl).ID = aliasColumn;
                ((WebBases.ASPxEditors.ASPxDateEdit)resultControl.UserControl).AllowNull = true;
                break;
          case "DatumDo":
                resultControl = new WebBases.ASPxEditors.ASPxDateEdit();
                ((WebBases.ASPxEditors.ASPxDateEdit)resultControl.UserControl).ID = aliasColumn;
                ((WebBases.ASPxEditors.ASPxDateEdit)resultControl.UserControl).AllowNull = true;
                break;
         case "Typ": 
                // The type picker offers only CinnostTyp records, the agenda handled by
                // AgendaCinnostTyp.
                resultControl = new GlobalWeb.Controls.TransferEdit();
                ((GlobalWeb.Controls.TransferEdit)resultControl.UserControl).ID = aliasColumn;
                ((GlobalWeb.Controls.TransferEdit)resultControl.UserControl).IdTransfer = aliasColumn;
                GlobalWeb.Controls.TransferEdit transferEdit = (GlobalWeb.Controls.TransferEdit)resultControl.UserControl;
                transferEdit.KodAgenda = new List<KodAgenda>(new KodAgenda[] { KodAgenda.CinnostTyp });                
                break;
          case "Poznamka": 
                // Notes get a 5-row memo with a 4000-character client-side cap.
                resultControl = new WebBases.ASPxEditors.ASPxMemoEdit();
                ((WebBases.ASPxEditors.ASPxMemoEdit)resultControl.UserControl).ID = aliasColumn;
                ((WebBases.ASPxEditors.ASPxMemoEdit)resultControl.UserControl).Rows = 5;
                ((WebBases.ASPxEditors.ASPxMemoEdit)resultControl.UserControl).ClientSideEvents.Init = "function(s, e) { return setMaxLength(s.GetInputElement(), 4000); }";
                break;
        }

      // Every alias, known or not, goes through UpdateControlSpecial before it is returned.
      return UpdateControlSpecial(resultControl, aliasColumn, IsNewRecord, IsPostCallBack);
    }

    /// <summary>
    /// Caption sekce historie záznamu daného Agenda Kodu
    /// </summary>
    protected override string GetHistoryCaption()
    {
      // These three captions come from the web resource table by agenda-specific keys.
      return GlobalWeb.WebResourceManager.GetString("Agenda_HistoryCaption_Cinnost");
    }

    protected override string GetPresentCaption()
    {
      return GlobalWeb.WebResourceManager.GetString("Agenda_PresentCaption_Cinnost");
    }

    protected override string GetPresentCaptionRecord()
    {
      return GlobalWeb.WebResourceManager.GetString("Agenda_PresentCaptionRecord_Cinnost");
    }

    /// <summary>
    /// Vymaže daný objekt
    /// </summary>
    protected override void DeleteById(Guid id, Guid idUzivatel)
    {
      // Delete, restore and exec each create a fresh service instance, so nothing is shared
      // between calls.
      new Service.CinnostService().DeleteById(id, idUzivatel);
    }

    /// <summary>
    /// Obnoví daný objekt
    /// </summary>
    protected override void RestoreRecord(Guid idRecord, Guid idUser, out ExecRestoreRecordResult restoreResult, out List<string> subItems)
    {
      new Service.CinnostService().RestoreRecord(idRecord, idUser, out restoreResult, out subItems);
    }

    /// <summary>
    /// Metoda ktera zprostředkuje provedení požadavku na editaci záznamu
    /// </summary>
    protected override void ExecRecord(ExecRecordRequest request, out ExecRecordResponse response)
    {
      new Service.CinnostService().ExecRecord(request, out response);
    }

    /// <summary>
    /// Metoda, ktera vrati EditRecord znamou konkretnim Agenda seznamu
    /// </summary>
    public override EditRecord GetEditRecord(Guid id, Guid idUzivatel, bool history)
    {
      // The server record is post-processed by the base GetEditRecordSpecial hook before it is
      // returned.
      EditRecord record = new Service.CinnostService().GetEditRecord(id, idUzivatel, history);

      return GetEditRecordSpecial(record);
    }

    protected override List<EditRecord> GetEditRecords(List<Guid> idRecords) 
    {
      // Batch reads go through CinnostClient rather than through the service used for single
      // records.
      return new CinnostClient().GetEditRecords(idRecords);
    }

    /// <summary>
    /// Metoda, ktera z listRecord vrati sobe odpovidajici EditRecord
    /// </summary>
    public override EditRecord GetEditRecordFromListRecord(ListRecord listRecord)
    {
      if (listRecord == null)
        return null;

      // CasZmeny and Zmenil are read without a guard. Both columns must be present, and CasZmeny
      // must not be null, or the DateTime unboxing throws.
      EditRecord editRecord = new Cinnost(listRecord.IdRecord, (DateTime)listRecord.GetColValue(PropertyAlias("CasZmeny")), Guid.Empty, (string)listRecord.GetColValue(PropertyAlias("Zmenil")), false);
      editRecord = GetEditRecordFromListRecordExtentd(listRecord, editRecord);// vždy za GetEditRecordFromListRecord kvuli dedicnosti!!

      // The row's image index is carried over to the edit record.
      editRecord.ImageIndex = GlobalWeb.ListRecordExtension.GetImageIndex(listRecord);

			// Each optional column that the list does not carry raises KeyNotFoundException, which
			// is swallowed so the property keeps its default. A wrong value type still throws
			// InvalidCastException.
			try { ((Cinnost)editRecord).Cislo = (string)listRecord.GetColValue(PropertyAlias("Cislo")); } catch (KeyNotFoundException) { }
			try { ((Cinnost)editRecord).Popis = (string)listRecord.GetColValue(PropertyAlias("Popis")); } catch (KeyNotFoundException) { }
			try { ((Cinnost)editRecord).DatumOd = (DateTime?)listRecord.GetColValue(PropertyAlias("DatumOd")); } catch (KeyNotFoundException) { }
			try { ((Cinnost)editRecord).DatumDo = (DateTime?)listRecord.GetColValue(PropertyAlias("DatumDo")); } catch (KeyNotFoundException) { }
			try { ((Cinnost)editRecord).Poznamka = (string)listRecord.GetColValue(PropertyAlias("Poznamka")); } catch (KeyNotFoundException) { }

            return editRecord;
    }

    /// <summary>
    /// Metoda, ktera vrati description nalezejici listrecordu
    /// </summary>
    public override string GetRecordDescriptionFromListRecord(ListRecord listRecord)
    {
      // The description is the Cislo column. Formatting with "{0}" turns a null Cislo into an
      // empty string before SpecialDescription adds to it.
      string description = String.Format("{0}", (string)listRecord.GetColValue(PropertyAlias("Cislo")));
      return SpecialDescription(listRecord, description);
    }

    /// <summary>
    /// Metoda, ktera vrati DEFAULT editrecord pro vkladani nového záznamu do db
    /// </summary>
    public override EditRecord GetNewRecord()
    {
      // Each new record gets a fresh Guid before the base hook fills in defaults.
      Cinnost editRecord = new Cinnost(Guid.NewGuid());

			editRecord = (Cinnost)GetNewRecordSpecial(editRecord);

			// The changed state is cleared after the hook, so the returned record starts out
			// unchanged.
			editRecord.SetChangedFalse();
			return editRecord;
    }
  }
}
