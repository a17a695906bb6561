/*
 * Sets up the web-client agenda for Identifikator records: it builds an editor for each column,
 * supplies the option lists that fill its combo boxes, and converts grid rows into edit records.
 * CreateControl builds the editors and always passes its result to UpdateControlSpecial. That
 * method can add behaviour to a control that was already built, or create one for an alias
 * CreateControl does not handle. Loading, deleting, restoring and executing records go through
 * IdentifikatorService and IdentifikatorClient, with a new object for each call. ValidateRecord
 * checks one rule across fields: PlatnostOd must not be later than PlatnostDo.
 */
using System;
using System.Collections.Generic;
using System.Text;

using System.Web.UI;

using BRILAVIO.BriroVio.Client.Global;
using BRILAVIO.BriroVio.Client.BaseObjects;
using BRILAVIO.BriroVio.Client.GlobalWeb;

using BRILAVIO.WebControls.DevExpr;
using BRILAVIO.WebControls.DevExpr.ASPxEditors;
using DevExpress.Web.ASPxGridView;
using ListEditItem = DevExpress.Web.ASPxEditors.ListEditItem;
using DevExpress.Web.ASPxTreeList;

using BRILAVIO.BriroVio.Client.Access;   
using BRILAVIO.BriroVio.Server.AccessService;       // zatim kvuli IdentifikatorService
using BRILAVIO.BriroVio.Client.GlobalWeb.Controls;
using BRILAVIO.BriroVio.Client.AccessWeb.Controls;

namespace BRILAVIO.BriroVio.Client.AccessWeb{
   /// <summary>
   /// Identifikátory
   /// </summary>
   [Serializable]
   public class AgendaIdentifikator : Agenda{
      /// <summary>
      /// ConstructorExtend runs only after the base constructor has stored the agenda code, the
      /// image value and the Grid list type, so anything it does can rely on them.
      /// </summary>
      public AgendaIdentifikator() : base(KodAgenda.IDENTIFIKATOR, 76, ListControlType.Grid) {
         ConstructorExtend();
      }

      /// <summary>
      /// Reads any public property of Identifikator by name through reflection, so new properties
      /// need no change here. An unknown name sets hasProperty to false and returns null, which
      /// lets the caller tell a missing property from a property whose value is null. The cast
      /// throws InvalidCastException if the record is not an Identifikator.
      /// </summary>
      protected override object GetPropertyValue(EditRecord editRecord, string propertyName, out bool hasProperty) {
         var edtRecord = (Identifikator)editRecord;            
         var pi = typeof(Identifikator).GetProperty(propertyName);
         hasProperty = pi != null;
         if (!hasProperty) return null;
         return pi.GetValue(edtRecord, null);
      }

      /// <summary>
      /// Builds the editor for one column alias and sets its ID to the alias. An alias not listed
      /// here leaves resultControl null. UpdateControlSpecial then either replaces it, as for
      /// Drzitel, or returns null.
      /// </summary>
      protected override IEditAble CreateControl(string aliasColumn, bool IsNewRecord, bool IsPostCallBack) {
         IEditAble resultControl = null;
         ListEditItem[] lsColl = null;
         Type valuesType = null;

         switch (aliasColumn) {
            // Both number fields limit input to 13 characters, the same width that
            // AgendaIdentifikator_ValueChanged pads to.
            case "InterniCislo":
               resultControl = new ASPxTextBox();
               resultControl.UserControl.ID = aliasColumn;
               ((ASPxTextBox)resultControl.UserControl).MaxLength = 13;
               break;
            case "Poznamka":
               // This memo has no server-side MaxLength. The client Init event calls setMaxLength
               // on the input element with 4000, so the limit applies in the browser.
               resultControl = new ASPxMemoEdit();
               resultControl.UserControl.ID = aliasColumn;
               ((ASPxMemoEdit)resultControl.UserControl).Rows = 5;
               ((ASPxMemoEdit)resultControl.UserControl).ClientSideEvents.Init = @"function(s, e) { return setMaxLength(s.GetInputElement(), 4000); }";
               break;
            case "EvidencniCislo":
               resultControl = new ASPxTextBox();
               resultControl.UserControl.ID = aliasColumn;
               ((ASPxTextBox)resultControl.UserControl).MaxLength = 13;
               break;
            // The three combo-box cases are built the same way. Items come from
            // CreateListCollection, and TypeOfValues is set to the type it returns (Int32 here),
            // so selected values come back as integers for the int properties. An item with a
            // non-empty ImageUrl is added together with its icon.
            case "Technologie":
               lsColl = CreateListCollection(aliasColumn, out valuesType);
               resultControl = new ASPxComboBox();
               resultControl.UserControl.ID = aliasColumn;
               ((ASPxComboBox)resultControl.UserControl).TypeOfValues = valuesType;
               if (lsColl != null) {
                  foreach (ListEditItem lsc in lsColl) {
                     if (lsc.ImageUrl.Length > 0) {
                        ((ASPxComboBox)resultControl.UserControl).Items.Add(lsc.Text, lsc.Value, lsc.ImageUrl);
                     } else {
                        ((ASPxComboBox)resultControl.UserControl).Items.Add(lsc.Text, lsc.Value);
                     }
                  }
               }
               break;
            case "Stav":
               lsColl = CreateListCollection(aliasColumn, out valuesType);
               resultControl = new ASPxComboBox();
               resultControl.UserControl.ID = aliasColumn;
               ((ASPxComboBox)resultControl.UserControl).TypeOfValues = valuesType;
               if (lsColl != null) {
                  foreach (ListEditItem lsc in lsColl) {
                     if (lsc.ImageUrl.Length > 0) {
                        ((ASPxComboBox)resultControl.UserControl).Items.Add(lsc.Text, lsc.Value, lsc.ImageUrl);
                     } else {
                        ((ASPxComboBox)resultControl.UserControl).Items.Add(lsc.Text, lsc.Value);
                     }
                  }
               }
               break;
            case "Typ":
               lsColl = CreateListCollection(aliasColumn, out valuesType);
               resultControl = new ASPxComboBox();
               resultControl.UserControl.ID = aliasColumn;
               ((ASPxComboBox)resultControl.UserControl).TypeOfValues = valuesType;
               if (lsColl != null) {
                  foreach (ListEditItem lsc in lsColl) {
                     if (lsc.ImageUrl.Length > 0) {
                        ((ASPxComboBox)resultControl.UserControl).Items.Add(lsc.Text, lsc.Value, lsc.ImageUrl);
                     } else {
                        ((ASPxComboBox)resultControl.UserControl).Items.Add(lsc.Text, lsc.Value);
                     }
                  }
               }
               break;
            // PlatnostOd and PlatnostDo accept an empty date. An empty date becomes a null
            // DateTime?, and ValidateRecord then skips the range check.
            case "PlatnostOd":
               resultControl = new ASPxDateEdit();
               resultControl.UserControl.ID = aliasColumn;
               ((ASPxDateEdit)resultControl.UserControl).AllowNull = true;
               break;
            case "PlatnostDo":
               resultControl = new ASPxDateEdit();
               resultControl.UserControl.ID = aliasColumn;
               ((ASPxDateEdit)resultControl.UserControl).AllowNull = true;
               break;
            // The checkbox text is cleared, so the box appears without its own label.
            case "Blokace":
               resultControl = new ASPxCheckBox();
               resultControl.UserControl.ID = aliasColumn;
               ((ASPxCheckBox)resultControl.UserControl).Text = "";
               break;
         }
         // Every path goes through UpdateControlSpecial, including an unmatched alias with a null
         // control, so extra behaviour for a column belongs in that method.
         return UpdateControlSpecial(resultControl, aliasColumn, IsNewRecord, IsPostCallBack);
      }

      /// <summary>
      /// The three captions are read from resource keys; renaming a key in the resources needs the
      /// same change here.
      /// </summary>
      protected override string GetHistoryCaption() {
         return WebResourceManager.GetString("Agenda_HistoryCaption_Identifikator");
      }

      protected override string GetPresentCaption() {
         return WebResourceManager.GetString("Agenda_PresentCaption_Identifikator");
      }

      protected override string GetPresentCaptionRecord() {
         return WebResourceManager.GetString("Agenda_PresentCaptionRecord_Identifikator");
      }
      
      /// <summary>
      /// Each service method creates a new IdentifikatorService and calls it through its
      /// IdentifikatorClient type; no service object is kept between calls.
      /// </summary>
      protected override void DeleteById(Guid id, Guid idUzivatel) {
         IdentifikatorService service = new IdentifikatorService();
         ((IdentifikatorClient)service).DeleteById(id, idUzivatel);
      }

      /// <summary>
      /// The service fills restoreResult and subItems, and they are passed back to the caller as
      /// they are.
      /// </summary>
      protected override void RestoreRecord(Guid idRecord, Guid idUser, out ExecRestoreRecordResult restoreResult, out List<string> subItems) {
         IdentifikatorService service = new IdentifikatorService();
         ((IdentifikatorClient)service).RestoreRecord(idRecord, idUser, out restoreResult, out subItems);
      }

      protected override void ExecRecord(ExecRecordRequest request, out ExecRecordResponse response) {
         IdentifikatorService service = new IdentifikatorService();
         ((IdentifikatorClient)service).ExecRecord(request, out response);
      }

      /// <summary>
      /// The fetched record goes through GetEditRecordSpecial before it is returned, for current
      /// and history records alike.
      /// </summary>
      public override EditRecord GetEditRecord(Guid id, Guid idUzivatel, bool history) {
         EditRecord resultRecord;
         IdentifikatorService service = new IdentifikatorService();
         resultRecord = ((IdentifikatorClient)service).GetEditRecord(id, idUzivatel, history);
         return GetEditRecordSpecial(resultRecord);
      }

      /// <summary>
      /// The batch load calls IdentifikatorClient directly instead of going through
      /// IdentifikatorService.
      /// </summary>
      protected override List<EditRecord> GetEditRecords(List<Guid> idRecords) {
         return new IdentifikatorClient().GetEditRecords(idRecords);
      }
      
      /// <summary>
      /// Builds an edit record from a grid row without calling the server. A null row gives null.
      /// CasZmeny and Zmenil are read without a guard, so a row missing either column makes the
      /// method throw. Every column after them is optional.
      /// </summary>
      public override EditRecord GetEditRecordFromListRecord(ListRecord listRecord) {
         if (listRecord == null) return null;
         var data = new Identifikator(listRecord.IdRecord, (DateTime)listRecord.GetColValue(PropertyAlias("CasZmeny")), 
                                      Guid.Empty, (string)listRecord.GetColValue(PropertyAlias("Zmenil")), false);
         // The base extension runs before the specific columns are copied, so values set below
         // override anything it set on the same properties.
         data = (Identifikator)GetEditRecordFromListRecordExtentd(listRecord, data);
         data.ImageIndex = listRecord.GetImageIndex();
         // Each optional column is copied inside its own try. A missing column
         // (KeyNotFoundException) leaves only that property at its constructor value. Other
         // exceptions are not caught, such as a failed cast of a null value to int or bool.
         try { data.InterniCislo = (string)listRecord.GetColValue(PropertyAlias("InterniCislo")); } catch (System.Collections.Generic.KeyNotFoundException) { }
         try { data.Poznamka = (string)listRecord.GetColValue(PropertyAlias("Poznamka")); } catch (System.Collections.Generic.KeyNotFoundException) { }
         try { data.EvidencniCislo = (string)listRecord.GetColValue(PropertyAlias("EvidencniCislo")); } catch (System.Collections.Generic.KeyNotFoundException) { }
         try { data.Technologie = (int)listRecord.GetColValue(PropertyAlias("Technologie")); } catch (System.Collections.Generic.KeyNotFoundException) { }
         try { data.Stav = (int)listRecord.GetColValue(PropertyAlias("Stav")); } catch (System.Collections.Generic.KeyNotFoundException) { }
         try { data.Typ = (int)listRecord.GetColValue(PropertyAlias("Typ")); } catch (System.Collections.Generic.KeyNotFoundException) { }
         try { data.PlatnostOd = (DateTime?)listRecord.GetColValue(PropertyAlias("PlatnostOd")); } catch (System.Collections.Generic.KeyNotFoundException) { }
         try { data.PlatnostDo = (DateTime?)listRecord.GetColValue(PropertyAlias("PlatnostDo")); } catch (System.Collections.Generic.KeyNotFoundException) { }
         try { data.Blokace = (bool)listRecord.GetColValue(PropertyAlias("Blokace")); } catch (System.Collections.Generic.KeyNotFoundException) { }
         return data;
      }
      
      /// <summary>
      /// String.Format turns a null InterniCislo into an empty string, and a value such as
      /// "0000000000042" stays as it is; SpecialDescription can then extend the text. Unlike
      /// GetEditRecordFromListRecord, this method does not catch a missing InterniCislo column.
      /// </summary>
      public override string GetRecordDescriptionFromListRecord(ListRecord listRecord) {
         string result = String.Format("{0}", (string)listRecord.GetColValue(PropertyAlias("InterniCislo")));
         return SpecialDescription(listRecord, result);
      }

      /// <summary>
      /// The new record gets a fresh Guid. SetChangedFalse runs after GetNewRecordSpecial, so
      /// defaults set there do not mark the record as changed.
      /// </summary>
      public override EditRecord GetNewRecord() {
         var result = new Identifikator(Guid.NewGuid());
         result = (Identifikator)GetNewRecordSpecial(result);
         result.SetChangedFalse();
         return result;
      }

      /// <summary>
      /// Rejects the record only when both dates are set and PlatnostOd is later. For example, an
      /// Od of the 5th with a Do of the 3rd shows the message box and returns false. Equal dates,
      /// or a missing date on either side, pass.
      /// </summary>
      public override bool ValidateRecord(EditRecord record) {
         var objekt = (Identifikator)record;
         DateTime? platnostOd = objekt.PlatnostOd;
         DateTime? platnostDo = objekt.PlatnostDo;
         if ((platnostOd != null) && (platnostDo != null) && (platnostOd > platnostDo)) {
            WebMessageBox.Show(WebResourceManager.GetString("Core_Validation_UserRole_ValidFromTo"));
            return false;
         }
         return true;
      }

      /// <summary>
      /// Returns option lists keyed by column alias. An unknown alias returns null and leaves
      /// valueType as typeof(Nullable); every known alias reports Int32. The labels come from
      /// resources, and the values are the stored integers: Technologie 0 to 4, Stav 0 to 3, Typ 0
      /// to 2.
      /// </summary>
      public override ListEditItem[] CreateListCollection(string aliasColumn, out Type valueType) {
         ListEditItem[] resultCollection = null;
         valueType = typeof(Nullable);

         switch (aliasColumn) {
            case "Technologie":
               valueType = typeof(Int32);
               resultCollection = new ListEditItem[] {
                            new ListEditItem(WebResourceManager.GetString("Access_IdentifikatorTechnologie_0"),  0),
                            new ListEditItem(WebResourceManager.GetString("Access_IdentifikatorTechnologie_1"), 1),
                            new ListEditItem(WebResourceManager.GetString("Access_IdentifikatorTechnologie_2"), 2),
                            new ListEditItem(WebResourceManager.GetString("Access_IdentifikatorTechnologie_3"), 3),
                            new ListEditItem(WebResourceManager.GetString("Access_IdentifikatorTechnologie_4"), 4),
                     };
               break;
            case "Stav":
               valueType = typeof(Int32);
               resultCollection = new ListEditItem[] {
                            new ListEditItem(WebResourceManager.GetString("Access_IdentifikatorStav_0"),  0),
                            new ListEditItem(WebResourceManager.GetString("Access_IdentifikatorStav_1"), 1),
                            new ListEditItem(WebResourceManager.GetString("Access_IdentifikatorStav_2"), 2),
                            new ListEditItem(WebResourceManager.GetString("Access_IdentifikatorStav_3"), 3),
                     };
               break;
            case "Typ":
               valueType = typeof(Int32);
               resultCollection = new ListEditItem[] {
                            new ListEditItem(WebResourceManager.GetString("Access_IdentifikatorTyp_0"),  0),
                            new ListEditItem(WebResourceManager.GetString("Access_IdentifikatorTyp_1"), 1),
                            new ListEditItem(WebResourceManager.GetString("Access_IdentifikatorTyp_2"), 2),
                     };
               break;
            // DrzitelTyp offers the values 2 and 3. Each one shows the icon of the OSOBA or
            // VOZIDLO agenda, which is looked up in the module register when this method runs, so
            // both agendas must be registered by then.
            case "DrzitelTyp":
               valueType = typeof(Int32);
               resultCollection = new ListEditItem[] {
                            new ListEditItem(WebResourceManager.GetString("AgendaItemAgenda_Singular_Osoba"),  2,
                                WebResourceManager.GetIconWithRelativeUrl(WebModuleRegister.ObjectRegister.GetAgenda(KodAgenda.OSOBA).ImageIndex)),
                            new ListEditItem(WebResourceManager.GetString("AgendaItemAgenda_Singular_Vozidlo"), 3,
                                WebResourceManager.GetIconWithRelativeUrl(WebModuleRegister.ObjectRegister.GetAgenda(KodAgenda.VOZIDLO).ImageIndex)),
                     };
               break;
            // ImageIndex lists 20 icons with empty text. Each item's value is the same number
            // passed to GetIconWithRelativeUrl, so the stored value and the icon shown always
            // match.
            case "ImageIndex":
               valueType = typeof(Int32);
               resultCollection = new ListEditItem[] {
                            new ListEditItem("", 57, WebResourceManager.GetIconWithRelativeUrl(57)),
                            new ListEditItem("", 63, WebResourceManager.GetIconWithRelativeUrl(63)),
                            new ListEditItem("", 98, WebResourceManager.GetIconWithRelativeUrl(98)),
                            new ListEditItem("", 99, WebResourceManager.GetIconWithRelativeUrl(99)),
                            new ListEditItem("", 102, WebResourceManager.GetIconWithRelativeUrl(102)),
                            new ListEditItem("", 103, WebResourceManager.GetIconWithRelativeUrl(103)),
                            new ListEditItem("", 95, WebResourceManager.GetIconWithRelativeUrl(95)),
                            new ListEditItem("", 96, WebResourceManager.GetIconWithRelativeUrl(96)),
                            new ListEditItem("", 101, WebResourceManager.GetIconWithRelativeUrl(101)),
                            new ListEditItem("", 100, WebResourceManager.GetIconWithRelativeUrl(100)),
                            new ListEditItem("", 94, WebResourceManager.GetIconWithRelativeUrl(94)),
                            new ListEditItem("", 59, WebResourceManager.GetIconWithRelativeUrl(59)),
                            new ListEditItem("", 91, WebResourceManager.GetIconWithRelativeUrl(91)),
                            new ListEditItem("", 92, WebResourceManager.GetIconWithRelativeUrl(92)),
                            new ListEditItem("", 62, WebResourceManager.GetIconWithRelativeUrl(62)),
                            new ListEditItem("", 90, WebResourceManager.GetIconWithRelativeUrl(90)),
                            new ListEditItem("", 104, WebResourceManager.GetIconWithRelativeUrl(104)),
                            new ListEditItem("", 97, WebResourceManager.GetIconWithRelativeUrl(97)),
                            new ListEditItem("", 93, WebResourceManager.GetIconWithRelativeUrl(93)),
                            new ListEditItem("", 88, WebResourceManager.GetIconWithRelativeUrl(88)),
                     };
               break;
         }
         return resultCollection;
      }

      /// <summary>
      /// Adds behaviour after CreateControl has run. The InterniCislo cast depends on CreateControl
      /// having built an ASPxTextBox. Drzitel discards the incoming control, which is null because
      /// CreateControl has no case for it. It builds a TransferEdit limited to the OSOBA and
      /// VOZIDLO agendas instead.
      /// </summary>
      protected override IEditAble UpdateControlSpecial(IEditAble resultControl, string aliasColumn, bool isNewRecord, bool IsPostCallBack) {
         switch (aliasColumn) {
            case "InterniCislo":
               ((ASPxTextBox)resultControl.UserControl).AutoPostBack = true;
               ((ASPxTextBox)resultControl.UserControl).ValueChanged += new EventHandler(AgendaIdentifikator_ValueChanged);
               break;
            case "Drzitel":
                  resultControl = new TransferEdit();
                  ((TransferEdit)resultControl.UserControl).AutoPostBack = true;
                  ((TransferEdit)resultControl.UserControl).ID = aliasColumn;
                  ((TransferEdit)resultControl.UserControl).KodAgenda = new List<KodAgenda> { KodAgenda.OSOBA, KodAgenda.VOZIDLO };
               break;
         }
         return resultControl;
      }      
      
      /// <summary>
      /// Left-pads numeric input with zeros to 13 characters; for example, "42" becomes
      /// "0000000000042". Leading zeros the user typed are dropped by parsing and then restored by
      /// the padding. Input that TryParse rejects stays as typed. That includes text and numbers
      /// above the Int32 range, such as a 12-digit value.
      /// </summary>
      void AgendaIdentifikator_ValueChanged(object sender, EventArgs e) {
         int value;
         if(Int32.TryParse((string)((ASPxTextBox)sender).EditValue, out value)){
            ((ASPxTextBox)sender).Text = value.ToString().PadLeft(13, '0');
         }
      }

      /// <summary>
      /// Loads the page's specific edit control from PathOfASCX; the cast requires that control to
      /// derive from EditBaseControl.
      /// </summary>
      public override EditBaseControl GetEditControl(Page page) {
         return (EditBaseControl)page.LoadControl(Controls.EdtSpecIdentifikator.PathOfASCX);
      }
   }

}
