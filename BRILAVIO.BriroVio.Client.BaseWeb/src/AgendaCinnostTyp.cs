/*
 * AgendaCinnostTyp plugs the CinnostTyp record type into the generic Agenda base, following the
 * same pattern as AgendaCinnost. It builds editors per column alias, reads properties by
 * reflection and maps list rows to edit records. It forwards delete, restore, exec and
 * single-record reads to a new CinnostTypService on each call. Here DatumOd and DatumDo are
 * booleans edited with checkboxes, not dates. CreateControl hands every result to the inherited
 * UpdateControlSpecial.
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

namespace BRILAVIO.BriroVio.Client.BaseWeb
{
  /// <summary>
  /// Summary description for CinnostTyp.
  /// </summary>
  public class AgendaCinnostTyp : GlobalWeb.Agenda
  {
    /// <summary>
    /// The base receives the CinnostTyp agenda code, its resource id and a multi-select list type.
    /// ConstructorExtend follows the base constructor.
    /// </summary>
    public AgendaCinnostTyp()
      : base(Global.KodAgenda.CinnostTyp, (int)Resource.CinnostTyp, ListControlType.Multiselect)
    {
      ConstructorExtend();
    }

    //  PRO SEZNAM
    /// <summary>
    /// Metoda vracejici typed hodnotu sloupce (property) daneho BaseObjectu
    /// </summary>
    protected override object GetPropertyValue(EditRecord editRecord, string propertyName, out bool hasProperty)
    {
      // The cast throws InvalidCastException if the record is not a CinnostTyp.
      CinnostTyp e = (CinnostTyp)editRecord;
      // The lookup is a case-sensitive public-property search. A missing name yields null, and
      // hasProperty is then false.
      PropertyInfo pi = typeof(CinnostTyp).GetProperty(propertyName);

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

      // Aliases not listed leave the control null before the base hook sees it.
      switch (aliasColumn)
      {
          
          // Name is capped at 100 characters, description at 1000 and abbreviation at 10.
          case "Nazev": 
                resultControl = new WebBases.ASPxEditors.ASPxTextBox();
                ((WebBases.ASPxEditors.ASPxTextBox)resultControl.UserControl).ID = aliasColumn;
                ((WebBases.ASPxEditors.ASPxTextBox)resultControl.UserControl).MaxLength = 100;
                break;
          case "Popis": 
                resultControl = new WebBases.ASPxEditors.ASPxTextBox();
                ((WebBases.ASPxEditors.ASPxTextBox)resultControl.UserControl).ID = aliasColumn;
                ((WebBases.ASPxEditors.ASPxTextBox)resultControl.UserControl).MaxLength = 1000;
                break;
          // Both flags use checkboxes with empty text, so any label has to come from the
          // surrounding layout.
          case "DatumOd":
                resultControl = new WebBases.ASPxEditors.ASPxCheckBox();
                ((WebBases.ASPxEditors.ASPxCheckBox)resultControl.UserControl).ID = aliasColumn;
                ((WebBases.ASPxEditors.ASPxCheckBox)resultControl.UserControl).Text = "";
                break;
          case "DatumDo":
                resultControl = new WebBases.ASPxEditors.ASPxCheckBox();
                ((WebBases.ASPxEditors.ASPxCheckBox)resultControl.UserControl).ID = aliasColumn;
                ((WebBases.ASPxEditors.ASPxCheckBox)resultControl.UserControl).Text = "";
                break;
          // The notes memo shows 5 rows and passes a 4000-character cap to the client-side init
          // script.
          case "Poznamka": 
                resultControl = new WebBases.ASPxEditors.ASPxMemoEdit();
                ((WebBases.ASPxEditors.ASPxMemoEdit)resultControl.UserControl).ID = aliasColumn;
                ((WebBases.ASPxEditors.ASPxMemoEdit)resultControl.UserControl).Rows = 5;
                ((WebBases.ASPxEditors.ASPxMemoEdit)resultControl.UserControl).ClientSideEvents.Init = "function(s, e) { return setMaxLength(s.GetInputElement(), 4000); }";
                break;
          case "Zkratka": 
                resultControl = new WebBases.ASPxEditors.ASPxTextBox();
                ((WebBases.ASPxEditors.ASPxTextBox)resultControl.UserControl).ID = aliasColumn;
                ((WebBases.ASPxEditors.ASPxTextBox)resultControl.UserControl).MaxLength = 10;
                break;
        }

      // With no override of UpdateControlSpecial in this class, the base version decides any
      // replacement.
      return UpdateControlSpecial(resultControl, aliasColumn, IsNewRecord, IsPostCallBack);
    }

    /// <summary>
    /// Caption sekce historie záznamu daného Agenda Kodu
    /// </summary>
    protected override string GetHistoryCaption()
    {
      // Captions are looked up in the web resource table by CinnostTyp-specific keys.
      return GlobalWeb.WebResourceManager.GetString("Agenda_HistoryCaption_CinnostTyp");
    }

    protected override string GetPresentCaption()
    {
      return GlobalWeb.WebResourceManager.GetString("Agenda_PresentCaption_CinnostTyp");
    }

    protected override string GetPresentCaptionRecord()
    {
      return GlobalWeb.WebResourceManager.GetString("Agenda_PresentCaptionRecord_CinnostTyp");
    }

    /// <summary>
    /// Vymaže daný objekt
    /// </summary>
    protected override void DeleteById(Guid id, Guid idUzivatel)
    {
      // A fresh service instance is created per call, so no state carries between delete, restore
      // and exec.
      new Service.CinnostTypService().DeleteById(id, idUzivatel);
    }

    /// <summary>
    /// Obnoví daný objekt
    /// </summary>
    protected override void RestoreRecord(Guid idRecord, Guid idUser, out ExecRestoreRecordResult restoreResult, out List<string> subItems)
    {
      new Service.CinnostTypService().RestoreRecord(idRecord, idUser, out restoreResult, out subItems);
    }

    /// <summary>
    /// Metoda ktera zprostředkuje provedení požadavku na editaci záznamu
    /// </summary>
    protected override void ExecRecord(ExecRecordRequest request, out ExecRecordResponse response)
    {
      new Service.CinnostTypService().ExecRecord(request, out response);
    }


    //  PRO EDITACI
    /// <summary>
    /// Metoda, ktera vrati EditRecord znamou konkretnim Agenda seznamu
    /// </summary>
    public override EditRecord GetEditRecord(Guid id, Guid idUzivatel, bool history)
    {
      // The server record passes through GetEditRecordSpecial before it is returned.
      EditRecord record = new Service.CinnostTypService().GetEditRecord(id, idUzivatel, history);

      return GetEditRecordSpecial(record);
    }

    protected override List<EditRecord> GetEditRecords(List<Guid> idRecords)
    {
     // Batch reads use CinnostTypClient rather than the service.
     return new CinnostTypClient().GetEditRecords(idRecords);
    }

    /// <summary>
    /// Metoda, ktera z listRecord vrati sobe odpovidajici EditRecord
    /// </summary>
    public override EditRecord GetEditRecordFromListRecord(ListRecord listRecord)
    {
      if (listRecord == null)
        return null;

      // CasZmeny and Zmenil are required columns, and a null CasZmeny throws on the DateTime
      // unboxing.
      EditRecord editRecord = new CinnostTyp(listRecord.IdRecord, (DateTime)listRecord.GetColValue(PropertyAlias("CasZmeny")), Guid.Empty, (string)listRecord.GetColValue(PropertyAlias("Zmenil")), false);
      editRecord = GetEditRecordFromListRecordExtentd(listRecord, editRecord);// vždy za GetEditRecordFromListRecord kvuli dedicnosti!!

      editRecord.ImageIndex = GlobalWeb.ListRecordExtension.GetImageIndex(listRecord);

			// A column missing from the list is skipped through the swallowed
			// KeyNotFoundException, and the property keeps its default.
			try { ((CinnostTyp)editRecord).Nazev = (string)listRecord.GetColValue(PropertyAlias("Nazev")); } catch (KeyNotFoundException) { }
			try { ((CinnostTyp)editRecord).Popis = (string)listRecord.GetColValue(PropertyAlias("Popis")); } catch (KeyNotFoundException) { }
			// The flag columns are unboxed to bool, so a null or non-bool value throws, and that
			// exception is not caught.
			try { ((CinnostTyp)editRecord).DatumOd = (bool)listRecord.GetColValue(PropertyAlias("DatumOd")); } catch (KeyNotFoundException) { }
			try { ((CinnostTyp)editRecord).DatumDo = (bool)listRecord.GetColValue(PropertyAlias("DatumDo")); } catch (KeyNotFoundException) { }
			try { ((CinnostTyp)editRecord).Poznamka = (string)listRecord.GetColValue(PropertyAlias("Poznamka")); } catch (KeyNotFoundException) { }
			try { ((CinnostTyp)editRecord).Zkratka = (string)listRecord.GetColValue(PropertyAlias("Zkratka")); } catch (KeyNotFoundException) { }

            return editRecord;
    }

    /// <summary>
    /// Metoda, ktera vrati description nalezejici listrecordu
    /// </summary>
    public override string GetRecordDescriptionFromListRecord(ListRecord listRecord)
    {
      // The description is the Nazev column. A null Nazev formats to an empty string before
      // SpecialDescription runs.
      string description = String.Format("{0}", (string)listRecord.GetColValue(PropertyAlias("Nazev")));
      return SpecialDescription(listRecord, description);
    }

    /// <summary>
    /// Metoda, ktera vrati DEFAULT editrecord pro vkladani nového záznamu do db
    /// </summary>
    public override EditRecord GetNewRecord()
    {
      // Each new record gets a fresh Guid, and the base hook sets its defaults.
      CinnostTyp editRecord = new CinnostTyp(Guid.NewGuid());

			editRecord = (CinnostTyp)GetNewRecordSpecial(editRecord);

			// The changed state is cleared after the hook, so the defaults do not mark the new
			// record as edited.
			editRecord.SetChangedFalse();
			return editRecord;
    }
  }
}
