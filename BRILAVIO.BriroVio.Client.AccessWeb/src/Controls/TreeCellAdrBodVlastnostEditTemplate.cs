/*
 * Builds the value cell of an address-point property row in a tree list. At data binding it reads
 * the row's AdresovyBodVlastnost and picks an editor by finding the property code in fixed code
 * arrays. The stored value is then shown in that editor, or as plain text when the code is in no
 * array. Each created editor is also stored under its property code in a dictionary shared with
 * the caller, so other code can reach the editors after binding. Combo box codes get their items
 * and value type from CreateListCollection, and one of those lists depends on the parent control's
 * current address-point type.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Web;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.HtmlControls;
using DevExpress.Web.ASPxEditors;
using DevExpress.Web.ASPxGridView;
using DevExpress.Web.ASPxTreeList;
using DevExpress.Web.ASPxTreeList.Internal;

using BRILAVIO.BriroVio.Client.Global;
using BRILAVIO.BriroVio.Client.GlobalWeb;
using BRILAVIO.BriroVio.Client.GlobalWeb.Controls;
using BRILAVIO.BriroVio.Client.Access;

namespace BRILAVIO.BriroVio.Client.AccessWeb.Controls
{
    public class TreeCellAdrBodVlastnostEditTemplate : ITemplate
    {

        /// <summary>
        /// Shared with the caller; each bound cell that gets an editor writes it here under its
        /// property code, replacing any editor already stored for that code.
        /// </summary>
        private Dictionary<string, WebControls.DevExpr.IEditAble> lstControls;

        /// <summary>
        /// Read only in CreateListCollection, whose v2010 list is built from this control's
        /// AdrBodTypInt.
        /// </summary>
        private AdresovyBodVlastnostCtrl parentControl;

        /// <summary>
        /// Passes through to the current editor's EditValue; reads give null and writes are dropped
        /// while no editor has been set.
        /// </summary>
        public object Value
        {
            get
            {
                if (Control != null)
                {
                    return Control.EditValue;
                }

                return null;
            }
            set
            {
                if (Control != null)
                {
                    Control.EditValue = value;
                }
            }
        }

        /// <summary>
        /// Set at each binding that produces an editor, so it refers to the editor of the most
        /// recent such cell, not to every cell this template built.
        /// </summary>
        protected WebControls.DevExpr.IEditAble Control { get; set; }

        /// <summary>
        /// These arrays are tested in GetControl in this order, and the first array that contains
        /// the code decides the editor; a code found in none of them is rendered as text.
        /// </summary>
        private string[] checkEditors = { "v1020", "v2040", "v2060", "v2065", "v2070", "v2080", "v2090", "v2100", "v3000", "v3040", "v3050", "v3060", "v3130", "v3140", "v3147", "v3150", "v3160", "v3170", "v3180", "v4000", "v4040", "v4050", "v4060", "v4130", "v4140", "v4147", "v4150", "v4160", "v4170", "v4180", "v5010", "v5020", "v5030", "v6010", "v6020", "v6030", "v6040", "v6050", "v6060", "v6070", "v6080", "v6090", "v6100", "v6110", "v6120", "v6130", "v6140", "v6150", "v6160", "v6170", "v6180", "v6190", "v7010", "v7020", "v7030", "v7040", "v7050", "v7060", "v7070", "v8010", "v8020" };

        /// <summary>
        /// Whole-number spin editors.
        /// </summary>
        private string[] spinBaseEditors = { "v3065", "v4065", "v8022", "v8024" };

        private string[] spinPeriodaEditors = { "v2021", "v2030", "v3070", "v4070", "v3080", "v4080" };

        private string[] spinPeriodaSMunitEditors = { "v2030", "v3070", "v4070", "v3080", "v4080" };

        /// <summary>
        /// Of these, v8015 alone is further limited to four digits in GetControl.
        /// </summary>
        private string[] textEditors = { "v3010", "v4010", "v8015" };

        /// <summary>
        /// Every code here has its own case in CreateListCollection, which supplies the items and
        /// the value type.
        /// </summary>
        private string[] imageComboBoxEditors = { "v1010", "v2010", "v2020", "v2110", "v3020", "v3120", "v4020", "v4120" };

        /// <summary>
        /// Codes edited through a TransferEdit; GetControl assigns each of them an agenda.
        /// </summary>
        private string[] buttonEditors = { "v2120", "v3030", "v3090", "v3100", "v3110", "v3145", "v3175", "v4030", "v4090", "v4100", "v4110", "v4145", "v4175" };
        
        private string[] accessDeterminants = { "v1010", "v2020", "v3000", "v4000", "v2060", "v2070", "v2080", "v2090", "v3020", "v3060", "v3140", "v3170", "v4020", "v4060", "v4140", "v4170", "v6150", "v8010", "v8020" };

        private string[] items_3070_4070_3080_4080 = { "v3070", "v4070", "v3080", "v4080" };

        /// <summary>
        /// Both arguments are kept by reference; the dictionary is filled later, during data
        /// binding, not here.
        /// </summary>
        public TreeCellAdrBodVlastnostEditTemplate(Dictionary<string, WebControls.DevExpr.IEditAble> lstControls, AdresovyBodVlastnostCtrl parentControl)
        {
            this.lstControls = lstControls;
            this.parentControl = parentControl;
        }

        public void InstantiateIn(Control container)
        {
            // Nothing is created yet, because the editor depends on the bound row; it is built
            // when the container binds.
            container.DataBinding += new EventHandler(container_DataBinding);
        }

        void container_DataBinding(object sender, EventArgs e)
        {
            // The sender is the tree list cell container, and its DataItem must be a
            // TreeListDataItem or these casts throw; a data object of another type leaves the cell
            // empty.
            TreeListDataCellTemplateContainer templateContainer = (TreeListDataCellTemplateContainer)sender;
            //Načtení objektu o adresovém vlastnosti
            AdresovyBodVlastnost vlastnost = ((TreeListDataItem)templateContainer.DataItem).GetDataObject() as AdresovyBodVlastnost;
            if (vlastnost != null)
            {
                WebControls.DevExpr.IEditAble control = GetControl(vlastnost);

                if (control != null)
                {
                    // The editor is stored before Value is assigned below, because Value writes
                    // through this property.
                    this.Control = control;
                    Control.Width = Unit.Pixel(250);
                    lstControls[vlastnost.Kod] = Control;
                    // Clearing first keeps a repeated binding of the same cell from showing two
                    // editors.
                    templateContainer.Controls.Clear();
                    // The editor must be a web control as well as IEditAble for this cast to
                    // succeed.
                    templateContainer.Controls.Add((Control)control);
                    control.EditAble = vlastnost.Enabled;
                    this.Value = vlastnost.Hodnota;
                }
                else
                {
                    Literal ltrValue = new Literal();
                    // A null value renders as empty text.
                    ltrValue.Text = vlastnost.Hodnota != null ? vlastnost.Hodnota.ToString() : "";
                    templateContainer.Controls.Add(ltrValue);
                }
            }
        }

        /// <summary>
        /// Returns null for a code found in no editor array, which makes the caller fall back to a
        /// literal.
        /// </summary>
        private WebControls.DevExpr.IEditAble GetControl(AdresovyBodVlastnost adresovyBodVlastnost)
        {
            WebControls.DevExpr.IEditAble control = null;
            if (checkEditors.Contains(adresovyBodVlastnost.Kod))
            {
                control = new WebControls.DevExpr.ASPxEditors.ASPxCheckBox();
            }
            else if (spinBaseEditors.Contains(adresovyBodVlastnost.Kod))
            {
                // Zero decimal places plus int values keep this editor to whole numbers.
                control = new WebControls.DevExpr.ASPxEditors.ASPxSpinEdit();
                ((ASPxSpinEdit)control).DecimalPlaces = 0;
                ((WebControls.DevExpr.ASPxEditors.ASPxSpinEdit)control).TypeOfValues = typeof(int);
            }
            else if (spinPeriodaEditors.Contains(adresovyBodVlastnost.Kod))
            {
                // The period editor gets the property code as its alias column.
                control = new PeriodaEdit();
                ((PeriodaEdit)control).AliasColumn = adresovyBodVlastnost.Kod;

            }
            else if (textEditors.Contains(adresovyBodVlastnost.Kod))
            {
                control = new WebControls.DevExpr.ASPxEditors.ASPxTextBox();
                // The mask limits input to the numeric range 0 to 9999, and MaxLength 4 matches
                // its widest value.
                if (adresovyBodVlastnost.Kod == "v8015")
                {
                    ((DevExpress.Web.ASPxEditors.ASPxTextBoxBase)control).MaxLength = 4;
                    ((DevExpress.Web.ASPxEditors.ASPxTextBox)control).MaskSettings.Mask = "<0..9999>";
                }
               
            }
            else if (imageComboBoxEditors.Contains(adresovyBodVlastnost.Kod))
            {
                control = new WebControls.DevExpr.ASPxEditors.ASPxComboBox();
                System.Type valueType = null;
                // The same call sets valueType, so the items and TypeOfValues come from one case;
                // a null item array is replaced by an empty one before the items are added.
                ListEditItem[] items = CreateListCollection(adresovyBodVlastnost, out valueType);
                ((DevExpress.Web.ASPxEditors.ASPxComboBox)control).Items.AddRange(items ?? new ListEditItem[0]);
                ((WebControls.DevExpr.ASPxEditors.ASPxComboBox)control).TypeOfValues = valueType;
            }
            else if (buttonEditors.Contains(adresovyBodVlastnost.Kod))
            {
                #region PrvekStatUzemi
                // AliasColumn and IdTransfer both end up equal to the property code.
                control = new global::BRILAVIO.BriroVio.Client.GlobalWeb.Controls.TransferEdit();
                ((global::BRILAVIO.BriroVio.Client.GlobalWeb.Controls.TransferEdit)control).AliasColumn = adresovyBodVlastnost.Kod;
                ((global::BRILAVIO.BriroVio.Client.GlobalWeb.Controls.TransferEdit)control).IdTransfer = ((global::BRILAVIO.BriroVio.Client.GlobalWeb.Controls.TransferEdit)control).AliasColumn;

                // Each code, together with its paired v3 or v4 code, selects one agenda list;
                // every code in buttonEditors matches exactly one of these checks.
                if (adresovyBodVlastnost.Kod == "v2120")
                {
                    ((TransferEdit)control).KodAgenda = new List<KodAgenda>() { KodAgenda.Access_AdresovyBod_AgendaSmerSnimku };
                }
                if (adresovyBodVlastnost.Kod == "v3030" || adresovyBodVlastnost.Kod == "v4030")
                {
                    ((TransferEdit)control).KodAgenda = new List<KodAgenda>() { KodAgenda.Access_PrvekStatUzemi_AgendaAdrBodNazev };
                }
                if (adresovyBodVlastnost.Kod == "v3090" || adresovyBodVlastnost.Kod == "v4090")
                {
                    ((TransferEdit)control).KodAgenda = new List<KodAgenda>() { KodAgenda.Access_PrvekSpecialRozesilka_AgendaAdrBodSpecialRozesilka };
                }
                if (adresovyBodVlastnost.Kod == "v3100" || adresovyBodVlastnost.Kod == "v4100" || adresovyBodVlastnost.Kod == "v3110" || adresovyBodVlastnost.Kod == "v4110")
                {
                    ((TransferEdit)control).KodAgenda = new List<KodAgenda>() { KodAgenda.Access_AdresniMisto_AgendaAdrBodKraj };
                }
                if (adresovyBodVlastnost.Kod == "v3145" || adresovyBodVlastnost.Kod == "v4145")
                {
                    ((TransferEdit)control).KodAgenda = new List<KodAgenda>() { KodAgenda.Access_PrvekTelVolba_AgendaTelVolba };
                }
                if (adresovyBodVlastnost.Kod == "v3175" || adresovyBodVlastnost.Kod == "v4175")
                {
                    ((TransferEdit)control).KodAgenda = new List<KodAgenda>() { KodAgenda.Access_AdrUObecCast_AgendaNazev };
                }
                
                
                ((TransferEdit)control).EnableDeleteAgendaPrvek = true;

                if (adresovyBodVlastnost.Kod == "v2120")
                {
                    ((TransferEdit)control).EnableDeleteAgendaPrvek = false;
                }
                #endregion
            }
            return control;
        }

        /// <summary>
        /// Returns the items for an image combo code together with the type of their values; a code
        /// without a case returns an empty array.
        /// </summary>
        public ListEditItem[] CreateListCollection(AdresovyBodVlastnost adresovyBodVlastnost, out Type valueType)
        {
            ListEditItem[] lst = new ListEditItem[0];
            // This default stays in place for any code without a case below.
            valueType = typeof(Nullable);

            switch (adresovyBodVlastnost.Kod)
            {
                case "v1010":
                    valueType = typeof(AdresovyBodTyp);
                    // Items are labelled from resource strings, and their values are
                    // AdresovyBodTyp members, matching valueType.
                    lst = new ListEditItem[]
                                  {
                                      new ListEditItem(WebResourceManager.GetString("Access_AdresovyBodTyp_Item6"), AdresovyBodTyp.KMC_E512k), 
                                      new ListEditItem(WebResourceManager.GetString("Access_AdresovyBodTyp_Item7"), AdresovyBodTyp.KMC_E1M), 
                                      new ListEditItem(WebResourceManager.GetString("Access_AdresovyBodTyp_Item8"), AdresovyBodTyp.TMC),
                                      new ListEditItem(WebResourceManager.GetString("Access_AdresovyBodTyp_Item9"), AdresovyBodTyp.MMC),
                                      new ListEditItem(WebResourceManager.GetString("Access_AdresovyBodTyp_Item10"), AdresovyBodTyp.TMC_L),
                                      new ListEditItem(WebResourceManager.GetString("Access_AdresovyBodTyp_Item11"), AdresovyBodTyp.TMC_L_MMC),
                                      new ListEditItem(WebResourceManager.GetString("Access_AdresovyBodTyp_Item12"), AdresovyBodTyp.TSC_E),
                                      new ListEditItem(WebResourceManager.GetString("Access_AdresovyBodTyp_Item13"), AdresovyBodTyp.KSC_E)

                                  };
                    break;
                // These paired codes share one list, whose items also carry an icon URL from the
                // access icon set.
                case "v3020":
                case "v4020":
                    valueType = typeof(SnimacTyp);
                    lst = new ListEditItem[]
                              {
                                  new ListEditItem(WebResourceManager.GetString("Access_AdresovyBodSnimacTyp_Item0"), SnimacTyp.Snimac,WebResourceManager.GetAccessIconWithRelativeUrl(84)),
                                  new ListEditItem(WebResourceManager.GetString("Access_AdresovyBodSnimacTyp_Item1"), SnimacTyp.TerminalSeSnimacem,WebResourceManager.GetAccessIconWithRelativeUrl(85)),
                                  new ListEditItem(WebResourceManager.GetString("Access_AdresovyBodSnimacTyp_Item2"), SnimacTyp.Terminal36preruseniSeSnimacem,WebResourceManager.GetAccessIconWithRelativeUrl(86)),
                                  new ListEditItem(WebResourceManager.GetString("Access_AdresovyBodSnimacTyp_Item3"), SnimacTyp.Displej2na20ZnakuSeSnimacem,WebResourceManager.GetAccessIconWithRelativeUrl(87))
                              };
                    break;
                case "v3120":
                case "v4120":
                    valueType = typeof(SmerPruchodu);
                    lst = new ListEditItem[]
                              {
                                  new ListEditItem(WebResourceManager.GetString("Access_AdresovyBodSnimacSmerPruchodu_Item0"), SmerPruchodu.Pruchod),
                                  new ListEditItem(WebResourceManager.GetString("Access_AdresovyBodSnimacSmerPruchodu_Item1"), SmerPruchodu.Prichod),
                                  new ListEditItem(WebResourceManager.GetString("Access_AdresovyBodSnimacSmerPruchodu_Item2"), SmerPruchodu.Odchod)
                              }; 
                    break;
                case "v2010":
                    valueType = typeof(int);
                    AgendaAdresovyBod ada = new AgendaAdresovyBod();
                    // Unlike the fixed lists, these items come from AgendaAdresovyBod and depend
                    // on the parent control's AdrBodTypInt at the moment of binding.
                    lst = ada.GetAddressImageComboBoxItems(parentControl.AdrBodTypInt);
                    break;
                case "v2110":
                    valueType = typeof(SnimacFormat);
                    lst = new ListEditItem[]
                              {
                                  new ListEditItem(WebResourceManager.GetString("Access_AdresovyBodSnimacFormat_Item0"), SnimacFormat.Wiegand),
                                  new ListEditItem(WebResourceManager.GetString("Access_AdresovyBodSnimacFormat_Item1"), SnimacFormat.WiegandMV),
                                  new ListEditItem(WebResourceManager.GetString("Access_AdresovyBodSnimacFormat_Item2"), SnimacFormat.ABATrackII),
                                  new ListEditItem(WebResourceManager.GetString("Access_AdresovyBodSnimacFormat_Item3"), SnimacFormat.CasiRusco),
                                  new ListEditItem(WebResourceManager.GetString("Access_AdresovyBodSnimacFormat_Item4"), SnimacFormat.HIDPinKey),
                                  new ListEditItem(WebResourceManager.GetString("Access_AdresovyBodSnimacFormat_Item5"), SnimacFormat.Alimex),  
                                  new ListEditItem(WebResourceManager.GetString("Access_AdresovyBodSnimacFormat_Item6"), SnimacFormat.HIDProx2)
                              };
                    break;
                case "v2020":
                    valueType = typeof(Vycitani);
                    lst = new ListEditItem[]
                              {
                                  new ListEditItem(WebResourceManager.GetString("Access_AdresovyBodVycitani_Item0"), Vycitani.OnLine),
                                  new ListEditItem(WebResourceManager.GetString("Access_AdresovyBodVycitani_Item1"), Vycitani.Periodicky)
                              }; 
                    break;
            }
            return lst;
        }
    }
}
