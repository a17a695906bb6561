/*
 * Renders and drives a generic record editor for an agenda inside a web user control. It shows a
 * toolbar menu, one labelled row for each agenda item that has an inline editor, a tab strip of
 * embedded controls for items without one, and a modal popup for save conflicts. Page_Init builds
 * the fixed layout and the popup. When an agenda and record are available, Page_Load then calls
 * CreateMenu, CreateControls, AfterCreateControls, FillControls and AfterFillControls in that
 * order, because filling and rights read the menu items and rows created before. The edited record
 * is loaded lazily from Agenda and IdRecord and cached until a successful save clears it. Saving
 * goes through SaveRecord and Exec, which validate, send an ExecRecordRequest to the agenda, and
 * then reload the record, show a message, or open the popup to compare a duplicate or newer stored
 * version; answering that popup saves again without those checks.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.ComponentModel;
using DevExpress.Web.ASPxEditors;
using DevExpress.Web.ASPxDataView;
using DevExpress.Web.ASPxPopupControl;
using DevExpress.Web.ASPxGridView;
using DevExpress.Web.ASPxGridView.Export;
using DevExpress.Web.ASPxTabControl;
using DevExpress.Web.ASPxHiddenField;
using System.Web.UI.WebControls;
using System.Web.UI;

using BRILAVIO.BriroVio.Client.Global;
using BRILAVIO.BriroVio.Client.BaseObjects;
using BRILAVIO.BriroVio.Client.GlobalWeb.Controls;
using BRILAVIO.BriroVio.Server.GlobalService;
using BRILAVIO.WebControls.DevExpr.ASPxMenu;
using BRILAVIO.WebControls.DevExpr;
using BRILAVIO.WebControls.DevExpr.ASPxEditors;
using MenuItem = BRILAVIO.WebControls.DevExpr.ASPxMenu.MenuItem;

namespace BRILAVIO.BriroVio.Client.GlobalWeb
{
    /// <summary>
    /// Derived editors override CreateMenu, CreateControls, CreateControlsSpecial and the two After
    /// hooks; Agenda, and IdRecord for an existing record, must be set before Page_Load, otherwise
    /// only a notice is rendered.
    /// </summary>
    public class EditBaseControl : BaseUserControl
    {
        /// <summary>
        /// Containers created in Page_Init and filled later: phMenu holds the menu, phControls the
        /// editor table and is the collection that filling, reading, validating and rights walk,
        /// phEmbeddeds the tab strip.
        /// </summary>
        protected PlaceHolder phMenu;
        protected PlaceHolder phControls;
        protected PlaceHolder phEmbeddeds;

        /// <summary>
        /// Validation group given to every editor row and to btnSave, so btnSave's validation
        /// covers those editors.
        /// </summary>
        protected const string EDITVALUEGROUP = "EVGValid";
        #region menu item ids

            /// <summary>
            /// These names identify the menu items and are also the values expected in the hidden
            /// SAVEOPT entry and in btnErrorSave.CommandArgument, so changing one breaks the
            /// matching switch cases.
            /// </summary>
            private const string MI_NEW = "MI_NEW";
            private const string MI_SAVE = "MI_SAVE";
            private const string MI_SAVENEW = "MI_SAVENEW";
            private const string MI_SAVECLOSE = "MI_SAVECLOSE";
            private const string MI_DELETE = "MI_DELETE";
            private const string MI_CLOSE = "MI_CLOSE";
            private const string MI_REFRESH = "MI_REFRESH";
        #endregion

        #region Controls Designer

        /// <summary>
        /// Created only when the first embedded control is added, so it stays null for new records
        /// or agendas without embedded items.
        /// </summary>
        protected ASPxPageControl tabPageEmbedded;
        #endregion

        /// <summary>
        /// Conflict dialog built in Page_Init; Exec fills its label and placeholder and sets
        /// ShowOnPageLoad when a save hits a duplicate or time conflict.
        /// </summary>
        protected ASPxPopupControl popupError;
        protected ASPxLabel lblErrorPopup;
        protected PlaceHolder phErrorPopup;
        protected ASPxButton btnErrorSave;
        protected ASPxButton btnErrorCancel;

        protected List<AgendaPrvekItem> listItems;
        /// <summary>
        /// Cache behind EditRecord; RebindEditRecord sets it to null so the next read loads the
        /// record again.
        /// </summary>
        protected EditRecord editRecord;
        /// <summary>
        /// Hidden field shared with client script: btnSave_Click reads SAVEOPT from it and
        /// btnErrorSave_Click reads DUPLICITY and DUPLICITY_ID.
        /// </summary>
        protected ASPxHiddenField hdnEdit;
        protected ASPxButton btnSave;
        protected bool loadOk;
        /// <summary>
        /// References kept by CreateMenu so ApplyPravoAgenda can set each item's required
        /// operation; the close item has no field.
        /// </summary>
        protected MenuItem miNew;
        protected MenuItem miSave;
        protected MenuItem miSaveNew;
        protected MenuItem miSaveClose;
        protected MenuItem miDelete;
        protected MenuItem miRefresh;
        protected ASPxMenu menuEditor;

        public static string PathOfASCX{get { return "~/WebControls/AgendaEdit.ascx"; } }

        /// <summary>Vrací 'true', jestliže okno po editaci zdařilé editace a je otevřeno v novém klientském okně a je nastavena adresa po návratu na
        /// volající stránku.
        /// </summary>
        public bool CloseClientWindow 
        {
            // True only when the request carries closewnd=1; a missing, empty or other value gives
            // false.
            get
            {
                string sClosePage = Request.Params.Get("closewnd");
                return ((sClosePage != string.Empty) && (sClosePage != null) && (sClosePage == "1")) ? true : false;
            }
        }
        /// <summary>
        /// Adresa stránky pro nový záznam 
        /// </summary>
        public string UrlNew { get; set; }
        /// <summary>
        /// Editovaný záznam je nový 
        /// </summary>
        public bool IsNew { get { return this.EditRecord.IsNew; } }
        /// <summary>
        /// Editovaná agenda 
        /// </summary>
        public Agenda Agenda { get; set; }
        /// <summary>
        /// Editovaný záznam je historický 
        /// </summary>
        public bool HistoryList { get; set; }
        /// <summary>
        /// Id editovaný záznam
        /// </summary>
        public Guid IdRecord { get; set; }
        /// <summary>
        /// Vrací a nastavuje editovaný záznam 
        /// </summary>
        public EditRecord EditRecord 
        { 
            // An empty IdRecord yields a fresh record from the agenda; otherwise the record is
            // loaded for the current user, from history when HistoryList is set, and a null result
            // sends the user to the edit-rights error page. Reading IsNew also triggers this load.
            get 
            {
                if (this.editRecord == null)
                {
                    if (this.IdRecord == Guid.Empty)
                    {
                        this.editRecord = this.Agenda.GetNewRecord();
                    }
                    else
                    {                        
                        this.editRecord = this.Agenda.GetEditRecord(this.IdRecord, BasePage.UserID, HistoryList);

                        if (editRecord == null)                            
                            PravoManager.RedirectError(Page, PravoManagerErrorType.PravoEdit, false);
                    }

                }

                return this.editRecord; 
            }  
        }

        private List<WebEmbeddedControl> embeddedControls = null;

        /// <summary>
        /// Filled by InitEmbeddedControl during CreateControls and read by FillControls and
        /// SetEditAbleAgenda, so those steps only see controls created earlier in the same request.
        /// </summary>
        protected List<WebEmbeddedControl> EmbeddedControls 
        {get { 
            if(embeddedControls == null)
                embeddedControls = new List<WebEmbeddedControl>();
            return embeddedControls ; 
        }}

        protected List<AgendaPravoApplyItem> agendaPravoApplyItems;

        /// <summary>
        /// Fetched from the agenda once per control instance and reused by ApplyPravoAgenda.
        /// </summary>
        public List<AgendaPravoApplyItem> AgendaPravoApplyItems 
        { 
            get 
            {
                if (agendaPravoApplyItems == null)
                    agendaPravoApplyItems = this.Agenda.GetPravoApplyItems();
                    return agendaPravoApplyItems;       
            }
        }
        /// <summary>
        /// Čas změny
        /// </summary>        
        protected DateTime? CasZmeny
        {
            // Change time of the record as read on the first, non-postback load; kept in ViewState
            // so every later postback save sends the time the user started from rather than a
            // freshly loaded one.
            get
            {
                return (DateTime?)ViewState["CasZmeny"];
            }
            set
            {
                ViewState["CasZmeny"] = value;
            }
        }

        /// <summary>
        /// Registers the close-confirmation text for client script on layout pages, then adds the
        /// three placeholders with divider markup in display order and builds the popup as a table:
        /// message label, a placeholder for a compare control, and the save and cancel buttons.
        /// Creating them in Init puts them in the tree before view state and posted data are
        /// processed.
        /// </summary>
        protected void Page_Init(object sender, EventArgs e)
        {
            if (this.Page is LayoutPage)
            {
                (this.Page as LayoutPage).MasterPage.RegisterClientString("TXT_CONFIRM_CLOSECHANGE",
                            WebResourceManager.GetString("Web_ClientStrings_ConfirmChangeClose"));
            }
            phControls = new PlaceHolder() { ID = "phControls" };
            phMenu = new PlaceHolder() { ID = "phMenu" };
            phEmbeddeds = new PlaceHolder() { ID = "phEmbeddeds" };
            this.Controls.Add(new LiteralControl("<div class=\"vert-sep\"></div>"));
            this.Controls.Add(phMenu);
            this.Controls.Add(new LiteralControl("<div class=\"vert-sep\"></div>"));
            this.Controls.Add(phControls);
            this.Controls.Add(new LiteralControl("<div class=\"vert-sep\"></div>"));
            this.Controls.Add(phEmbeddeds);

            popupError = new ASPxPopupControl()
            {
                ID = "popupError",
                HeaderText = "",
                ClientInstanceName = "popupError",
            };
            this.Controls.Add(popupError);
            lblErrorPopup = new ASPxLabel() { ID = "lblErrorPopup", ClientInstanceName = "lblErrorPopup" };

            phErrorPopup = new PlaceHolder() { ID = "phErrorPopup" };

            btnErrorSave = new ASPxButton() { ID = "btnErrorSave", ClientInstanceName = "btnErrorSave" };
            btnErrorCancel = new ASPxButton() { ID = "btnErrorCancel", ClientInstanceName = "btnErrorCancel" };

            popupError.Controls.Add(new LiteralControl("<table><tr><td>"));
            popupError.Controls.Add(lblErrorPopup);
            popupError.Controls.Add(new LiteralControl("</td></tr><tr><td>"));
            popupError.Controls.Add(phErrorPopup);
            popupError.Controls.Add(new LiteralControl("</td></tr><tr><td><table class=\"txtr\"><tr><td>"));
            popupError.Controls.Add(btnErrorSave);
            popupError.Controls.Add(new LiteralControl("</td><td>"));
            popupError.Controls.Add(btnErrorCancel);
            popupError.Controls.Add(new LiteralControl("</td></tr></table></td></tr></table>"));


        }

        protected void Page_Load(object sender, EventArgs e)
        {
            // Created on every request, because btnSave_Click and btnErrorSave_Click read its
            // posted values.
            hdnEdit = new ASPxHiddenField() { ID = "hdnEdit", ClientInstanceName = "hdnEdit" };
            this.Controls.Add(hdnEdit);           

            // With IdRecord empty, the IsNew test loads a new record through EditRecord and passes
            // only if that record reports itself new; without an agenda only the notice is shown.
            if ((this.Agenda != null) && ((this.IdRecord != Guid.Empty) || this.IsNew))
            {
                // Order matters: the menu fields must exist before FillControls calls
                // ApplyPravoAgenda, and rows and embedded controls must exist before FillControls
                // binds and fills them.
                CreateMenu();
                CreateControls();                
                AfterCreateControls();

                // Taken only on the first GET; on postbacks and callbacks ViewState keeps the
                // earlier value.
                if(!IsPostBack && !Page.IsCallback)
                    CasZmeny = this.EditRecord.CasZmeny;
                
                FillControls();
                AfterFillControls();

            }
            else
            {
                phControls.Visible = false;
                this.Controls.Add(new LiteralControl("Agenda pravděpodobně není pro webové rozhraní implementována!"));
            }
        }

        /// <summary>
        /// Runs after FillControls, so values and rights are already applied when a derived editor
        /// adjusts them.
        /// </summary>
        protected virtual void AfterFillControls()
        {
            
        }

        /// <summary>
        /// Runs once the rows exist but before any values are filled or rights applied.
        /// </summary>
        protected virtual void AfterCreateControls()
        {

        }

        /// <summary>
        /// Rebuilds the toolbar: clears phMenu, adds a full-width menu that posts back on click
        /// after client validation and the delete confirmation, then adds seven items in fixed
        /// order. The popup's Save handler is attached here, so it is wired whenever Page_Load
        /// calls CreateMenu.
        /// </summary>
        protected virtual void CreateMenu()
        {

            #region panel nabídky
            
            #region MenuError

            btnErrorSave.Click += new EventHandler(btnErrorSave_Click);

            #endregion

            phMenu.Controls.Clear();
            
            this.BasePage.JScripts.Add("gridmenu.js");


            // EnableViewState is off, so the items are recreated on every request, which Page_Load
            // does by calling CreateMenu each time.
            this.menuEditor = new ASPxMenu()
            {
                ID = "menuEditor",
                EnableViewState = false,
                ClientInstanceName = "menuGrid"
            };

            this.menuEditor.Width = Unit.Percentage(100);
            this.menuEditor.ItemAutoWidth = false;            

            // The confirmation text is a resource format with the record description inserted; it
            // is escaped because it ends up between double quotes in the script below. Reading
            // EditRecord here may load the record.
            string query = string.Format(WebResourceManager.GetString("Echo_Exec_DeleteSingle"), (this.EditRecord != null) ? JsStringEncode(this.EditRecord.GetDescription()) : "");

            // Doubled braces are literal braces in string.Format, so the result is a function(s,
            // e) body with the query passed as the third argument of ConfirmDeleteMenu.
            this.menuEditor.ClientSideEvents.ItemClick = string.Format(
                "function(s, e) {{PrePostBackValid(s,e); ConfirmDeleteMenu(s,e,\"{0}\"); }}", query);

            phMenu.Controls.Add(this.menuEditor);

            this.menuEditor.Items.Clear();
            this.menuEditor.AutoPostBack = true;
            this.menuEditor.ItemClick += new DevExpress.Web.ASPxMenu.MenuItemEventHandler(menuGrid_ItemClick);
            
            MenuItem menuNewItem;
            MenuItem menuSaveItem;
            MenuItem menuSaveNewItem;
            MenuItem menuSaveCloseItem;
            MenuItem menuDeleteItem;
            MenuItem menuRefreshItem;
            MenuItem menuCloseItem;

            #region Inicializace menu

            // Each item is created, configured, added and kept in its field; BeginGroup starts a
            // new group before New, Save, Delete, Refresh and Close, so the three save items form
            // one group.
            menuNewItem = new MenuItem();
            {
                menuNewItem.Image.Url = WebResourceManager.GetIconWithRelativeUrl(MenuIcon.Novy);
                menuNewItem.Text = WebResourceManager.GetString("FormMenuItem_bbiZaznamNovy");
                menuNewItem.Name = MI_NEW;
                menuNewItem.BeginGroup = true;
                this.menuEditor.Items.Add(menuNewItem);

                this.miNew = menuNewItem;
                    
                    

            }

            menuSaveItem = new MenuItem();
            {
                menuSaveItem.Image.Url = WebResourceManager.GetIconWithRelativeUrl(MenuIcon.Zaznam_ulozit);
                menuSaveItem.Text = WebResourceManager.GetString("FormMenuItem_bbiZaznamUlozit");
                menuSaveItem.Name = MI_SAVE;
                menuSaveItem.BeginGroup = true;
                this.menuEditor.Items.Add(menuSaveItem);
                this.miSave = menuSaveItem;

            }

            menuSaveNewItem = new MenuItem();
            {
                menuSaveNewItem.Image.Url = WebResourceManager.GetIconWithRelativeUrl(MenuIcon.Zaznam_ulozit_novy);
                menuSaveNewItem.Text = WebResourceManager.GetString("FormMenuItem_bbiZaznamUlozitNovy");
                menuSaveNewItem.Name = MI_SAVENEW;
                this.menuEditor.Items.Add(menuSaveNewItem);
                this.miSaveNew = menuSaveNewItem;
            }

            menuSaveCloseItem = new MenuItem();
            {
                menuSaveCloseItem.Image.Url = WebResourceManager.GetIconWithRelativeUrl(MenuIcon.Zaznam_ulozit_zavrit);
                menuSaveCloseItem.Text = WebResourceManager.GetString("FormMenuItem_bbiZaznamUlozitZavrit");
                menuSaveCloseItem.Name = MI_SAVECLOSE;
                this.menuEditor.Items.Add(menuSaveCloseItem);
                this.miSaveClose = menuSaveCloseItem;

            }

            menuDeleteItem = new MenuItem();
            {
                menuDeleteItem.Image.Url = WebResourceManager.GetIconWithRelativeUrl(MenuIcon.Zaznam_smazat);
                menuDeleteItem.Text = WebResourceManager.GetString("FormMenuItem_bbiZaznamSmazat");
                menuDeleteItem.Name = MI_DELETE;
                menuDeleteItem.BeginGroup = true;
                this.menuEditor.Items.Add(menuDeleteItem);
                // A new record has nothing stored yet to delete or reload, so Delete and Refresh
                // start disabled.
                menuDeleteItem.Enabled = !IsNew;
                this.miDelete = menuDeleteItem;
            }

            menuRefreshItem = new MenuItem();
            {                
                menuRefreshItem.Image.Url = WebResourceManager.GetIconWithRelativeUrl(MenuIcon.Obnovit);
                menuRefreshItem.Text = WebResourceManager.GetString("FormMenuItem_bbiZaznamObnovitData");
                menuRefreshItem.Name = MI_REFRESH;
                menuRefreshItem.BeginGroup = true;
                this.menuEditor.Items.Add(menuRefreshItem);
                menuRefreshItem.Enabled = !IsNew;
                this.miRefresh = menuRefreshItem;
                
            }

            menuCloseItem = new MenuItem();
            {
                menuCloseItem.Image.Url = WebResourceManager.GetIconWithRelativeUrl(MenuIcon.Zavrit);
                menuCloseItem.Text = WebResourceManager.GetString("FormMenuItem_bbiMenuZavrit");
                menuCloseItem.BeginGroup = true;

                // In a separate client window the item closes the window in the browser; otherwise
                // the click is handled as MI_CLOSE in menuGrid_ItemClick.
                menuCloseItem.NavigateUrl = CloseClientWindow ? "javascript:window.close();" : "";                

                menuCloseItem.Name = MI_CLOSE;
                this.menuEditor.Items.Add(menuCloseItem);

                
            }

            #endregion Inicializace menu
            
            #endregion panel nabídky

            SetVisibilityOfFormItems();

        }

        private static string JsStringEncode(string value)
        {
            if (string.IsNullOrEmpty(value))
                return string.Empty;

            System.Text.StringBuilder sb = new System.Text.StringBuilder(value.Length);
            foreach (char c in value)
            {
                if (char.IsLetterOrDigit(c) || c == ' ')
                    sb.Append(c);
                else
                    sb.AppendFormat("\\u{0:x4}", (int)c);
            }
            return sb.ToString();
        }

        /// <summary>
        /// Builds the editor table in phControls: for each agenda item the agenda supplies an
        /// editor, items with none go to InitEmbeddedControl, and the rest become LayoutWebControl
        /// rows. Then derived editors may add rows, and a last row holds btnSave. Editor IDs are
        /// the item aliases, which the row helpers below look up by name.
        /// </summary>
        protected virtual void CreateControls()
        {
            phControls.Controls.Clear();
            phControls.Controls.Add(new LiteralControl("<table class=\"edt-table\">"));

            LayoutWebControl webControl = null;
            IEditAble control = null;

            string sClassLabel;
            foreach (AgendaPrvekItem item in this.Agenda.GetItems(false))
            {                    
                // a data pack of the agenda (not a column) has no editor: it becomes its embedded tab
                if ((item.IsBaseItem && item.IsColumn || !item.IsColumn) && !item.ExternUserColumn)
                {
                    // A null result means the item has no inline editor; the last argument tells
                    // the agenda whether this is a postback or callback.
                    control = Agenda.GetControl(item.AliasColumn, item.UserColumnDefinition, IsNew, IsPostBack || Page.IsCallback);

                    if (control == null)
                    {
                        InitEmbeddedControl(item);
                    }
                    else
                    {

                        control.UserControl.ID = item.AliasColumn;                        
                        control.ValidationGroupName = EDITVALUEGROUP;
                        
                        webControl = new LayoutWebControl(control);

                        webControl.Item = item;
                        // This first Add attaches the row early; the later Add below decides where
                        // it ends up in the table markup.
                        phControls.Controls.Add(webControl);

                        webControl.ID = "li_" + item.AliasColumn;
                        webControl.Control = control;
                        webControl.Caption = string.Format("{0}:", item.GetCaption());
                        webControl.Visible = item.Visible;
                        // History records are always read-only.
                        webControl.Enabled = item.Editable;
                        webControl.Enabled = webControl.Enabled && !this.HistoryList;
                        webControl.ShowCaption = true;
                        // Required is compared with true, so null counts as not required; required
                        // rows get the edt-lblb label class, and a required TransferEdit gets
                        // EnableDeleteAgendaPrvek turned off.
                        webControl.IsRequired = item.Required == true;
                        webControl.Width = Unit.Pixel(300);

                        if (control is TransferEdit)
                            (control as TransferEdit).EnableDeleteAgendaPrvek = (item.Required == true) ? false : true;

                        sClassLabel = ((item.Required == true) ? "edt-lblb" : "edt-lbl");

                        // Only visible rows get the tdo_ and tdc_ cell literals. A hidden row's
                        // control is still added, so it stays in phControls for filling, reading
                        // and validation, but SetVisibilityOfControlRow later finds no cells for
                        // it.
                        if (webControl.Visible)
                        {
                            phControls.Controls.Add(new LiteralControl(
                                string.Format("<tr><td class=\"{1}\">{0}</td><td class=\"edt-ctrl\">"
                                    , (webControl.ShowCaption) ? webControl.Caption : "", sClassLabel))
                            { ID = "tdo_" + item.AliasColumn });

                            phControls.Controls.Add(webControl);

                            phControls.Controls.Add(new LiteralControl(string.Format("</td></tr>"))
                                                          { ID = "tdc_" + item.AliasColumn });

                        }
                        else
                        {
                            phControls.Controls.Add(webControl);
                        }
                    }

                }
            }

            // Derived editors add extra rows here, inside the open table and before the save row.
            CreateControlsSpecial(phControls);
           
                
            phControls.Controls.Add(new LiteralControl("<tr><td></td><td class=\"edt-ctrl\"><div class=\"vert-sep\"></div>"));

            // btnSave is never shown on the client but validates EVGValid and posts back to
            // btnSave_Click; ApplyPravoAgenda later copies Enabled and Visible to it from the Save
            // menu item.
            btnSave = new ASPxButton() { ID = "btnSave", ValidationGroup = EDITVALUEGROUP, ClientInstanceName = "btnSave", CausesValidation = true,
                ClientVisible = false, Text = WebResourceManager.GetString("FormMenuItem_bbiZaznamUlozit")};
            btnSave. Click += new EventHandler(btnSave_Click);
            btnSave.ImageUrl = WebResourceManager.GetIconWithRelativeUrl(MenuIcon.Zaznam_ulozit);
            btnSave.ImagePosition = DevExpress.Web.ASPxClasses.ImagePosition.Left;
            phControls.Controls.Add(btnSave); 

            phControls.Controls.Add(new LiteralControl(string.Format("</td></tr>")));

            phControls.Controls.Add(new LiteralControl("</table>"));
        }

        protected virtual void CreateControlsSpecial(PlaceHolder phControls)
        {
            
        }

        /// <summary>
        /// Adds one embedded control as a tab for an item without an inline editor. Nothing happens
        /// for a missing or new record, an invisible item, or when the agenda returns no control,
        /// so new records show no tabs. For alias X the control gets ID EC_X and its tab the name
        /// TabPage_X.
        /// </summary>
        protected void InitEmbeddedControl(AgendaPrvekItem item)
        {
            if ((EditRecord == null) || EditRecord.IsNew || !item.Visible)
                return;

            WebEmbeddedControl embeddedControl = this.Agenda.GetEmbeddedControl(item.AliasColumn, Page);
            if (embeddedControl == null)
                return;

            
            embeddedControl.ID = string.Format("EC_{0}", item.AliasColumn);
            embeddedControl.KodAgenda = this.Agenda.KodAgenda;

            // The tab strip is created on first use and added to phEmbeddeds once.
            if (tabPageEmbedded == null)
            {
                tabPageEmbedded = new ASPxPageControl()
                {
                    ID = "tabPageEmbedded",
                    ClientInstanceName = "tabPageEmbedded",
                    Width = Unit.Percentage(100)
                };
                phEmbeddeds.Controls.Add(tabPageEmbedded);
            }

            LayoutWebEmbeddedControl layoutWebEmbeddedControl = null;
            TabPage tabPage = null;

            // Editable is compared with true, so null means not editable; SetEditAbleAgenda may
            // later take editability away but never grants it.
            embeddedControl.EditAble = item.Editable == true;
            embeddedControl.AliasColumn = item.AliasColumn;

            // On postbacks and callbacks an existing tab with the same name is reused instead of
            // creating a new one.
            if ((Page.IsPostBack || Page.IsCallback))
            {
                int i = tabPageEmbedded.TabPages.IndexOfName(string.Format("TabPage_{0}", item.AliasColumn));

                if (i >= 0)
                {
                    tabPage = tabPageEmbedded.TabPages[i];
                }
            }

            layoutWebEmbeddedControl = new LayoutWebEmbeddedControl(embeddedControl);
            layoutWebEmbeddedControl.Caption = embeddedControl.Caption;
            layoutWebEmbeddedControl.Visible = item.Visible;
            layoutWebEmbeddedControl.ID = string.Format("TabPage_{0}", item.AliasColumn);

            tabPage = (tabPage != null) ? tabPage : new TabPage(layoutWebEmbeddedControl.Caption, layoutWebEmbeddedControl.ID);
            tabPage.Controls.Add(layoutWebEmbeddedControl);

            tabPageEmbedded.TabPages.Add(tabPage);

             // Registered so FillControls can attach its data pack and SetEditAbleAgenda can lock
             // it.
             EmbeddedControls.Add(embeddedControl);
        }

        protected object bindingSource = new object();

        /// <summary>
        /// z editovaného pole naplní datasource ovládacích prvků
        /// </summary>
        private void FillControls()
        {
            // Links each embedded control to its data pack and client, found by the control's
            // PrvekAlias in the module register; a control lacking either is left unbound. Bound
            // packs get EditRecord as parent and are registered with it. Editor values come from
            // the record only on the first GET, so postbacks do not overwrite the user's posted
            // input, and rights are applied last on every request.
            CommonService service = new CommonService();
            service.GetAgendaDataPackSloupce((int)this.Agenda.KodAgenda);

            WebEmbeddedDataPack dataPack;
            WebEmbeddedDataPackClient dataPackClient;
            foreach (WebEmbeddedControl control in EmbeddedControls)
            {
                dataPack = WebModuleRegister.ObjectRegister.GetEmbeddedDataPack(control.PrvekAlias);
                dataPackClient = WebModuleRegister.ObjectRegister.GetEmbeddedDataPackClient(control.PrvekAlias);

                if ((dataPack != null) && (dataPackClient != null))
                {
                    dataPack.ParentRecord = EditRecord;
                    control.ParentRecord = EditRecord;

                    control.DataPack = dataPack;
                    dataPackClient.DataPack = dataPack;
                    dataPackClient.Page = Page;
                    dataPackClient.EmbeddedControl = control;

                    
                    EditRecord.AddEmbeddedDataPack(dataPack);
                }
            }
        


            if (!IsPostBack && !this.Page.IsCallback)
            {
                this.Agenda.FillControlsFromEditRecord(phControls.Controls, EditRecord);
            }                        
            
            ApplyPravoAgenda();
        }

        private void SetVisibilityOfFormItems()
        {
        }

        /// <summary>
        /// Checks rights with lock first, then tags each menu item with the operation it needs: New
        /// needs Create, Delete needs Delete, and the three save items need Create for a new record
        /// and Edit otherwise. The menu then applies the agenda's rights list, and btnSave copies
        /// the Save item's state afterwards, so this order must stay.
        /// </summary>
        protected void ApplyPravoAgenda()
        {
            PravoManager.CheckPravoWithLock(Agenda, this.BasePage.UserID, this.Page);

            miNew.OptionTypeAgenda = OptionTypeAgenda.Create;
            miDelete.OptionTypeAgenda = OptionTypeAgenda.Delete;
            miSave.OptionTypeAgenda = (EditRecord != null) && EditRecord.IsNew ?
                    OptionTypeAgenda.Create : OptionTypeAgenda.Edit;
            miSaveClose.OptionTypeAgenda = (EditRecord != null) && EditRecord.IsNew ?
                    OptionTypeAgenda.Create : OptionTypeAgenda.Edit;
            miSaveNew.OptionTypeAgenda = (EditRecord != null) && EditRecord.IsNew ?
                    OptionTypeAgenda.Create : OptionTypeAgenda.Edit;

            menuEditor.ApplyPravoAgenda(AgendaPravoApplyItems);
            //save button
            if(btnSave != null)
            {
                btnSave.Enabled = miSave.Enabled;
                btnSave.Visible = miSave.Visible;
            }
            
            // A null answer counts as no right: only an explicit true leaves the editors'
            // editability as it is.
            bool? pravoOp = Agenda.GetPravoApplyType((EditRecord != null) && EditRecord.IsNew ?
                    OptionTypeAgenda.Create : OptionTypeAgenda.Edit);
            
            SetEditAbleAgenda(pravoOp.HasValue && pravoOp.Value);
        }
        /// <summary>
        /// editovatelnost prvku vyplývá z práv agendy editovatelnost prvků
        /// </summary>
        
        protected void SetEditAbleAgenda(bool editablePravo)
        {
            // Only removes editability: with true nothing changes, so read-only state set by
            // items, history or the row helpers is kept. With false it locks every
            // LayoutWebControl directly inside phControls and every embedded control.
            if (!editablePravo)
            {
                foreach (Control item in phControls.Controls)
                {
                    if (item is LayoutWebControl)
                        (item as LayoutWebControl).Control.EditAble = editablePravo;
                }
                foreach (WebEmbeddedControl webEmbeddedControl in EmbeddedControls)
                {
                    webEmbeddedControl.EditAble = editablePravo;
                }
            }

        }

        /// <summary>
        /// A separate client window is closed by a startup script; otherwise the browser is
        /// redirected back to UrlGoingFrom.
        /// </summary>
        private void ClosePageRedirect()
        {
            if (CloseClientWindow)
            {
                this.Page.ClientScript.RegisterStartupScript(GetType(), "close", "<script type=\"text/javascript\">window.close();</script>");
            }
            else
                Response.Redirect(UrlGoingFrom);

        }

        /// <summary>
        /// Deletes through Exec with no duplicity or time check; true only if the agenda reports
        /// Ok.
        /// </summary>
        protected bool DeleteRecord()
        {            
            return Exec(ExecRecordType.Delete, false, false, null);
        }

        /// <summary>
        /// Reloads the editor by redirecting to the current page with the agenda code, record id
        /// and the encoded return URL. Example: agenda code 12 gives ida=12&amp;idr=&lt;record
        /// guid&gt;&amp;redir=&lt;encoded return url&gt;. Response.Redirect ends the request, so
        /// nothing after it runs.
        /// </summary>
        protected void Refresh()
        {
            string paramIdRecord = string.Format(
                "ida={0}&idr={1}&redir={2}", (int)this.Agenda.KodAgenda, this.IdRecord, Server.UrlEncode(UrlGoingFrom));

            string adress = string.Format("{0}?{1}", Request.AppRelativeCurrentExecutionFilePath, paramIdRecord); 
            
            Response.Redirect(adress);
        }

        /// <summary>
        /// uložení editovaného záznamu
        /// </summary>
        private bool SaveRecord(bool checkTime, bool checkDuplicity, Guid? idToReplace)
        {
            // Runs only when page and editor validation pass; then copies the editor values into
            // EditRecord and executes New or Change. On success the record is marked unchanged and
            // not new, and IdRecord takes its id. Exec has already cleared the cache on success,
            // so EditRecord here is the reloaded record.
            if (ValidateValues())
            {
                Agenda.FillEditRecordFromControls(phControls.Controls, EditRecord);

                ExecRecordType execType = this.EditRecord.IsNew ? ExecRecordType.New : ExecRecordType.Change;

                if (Exec(execType, checkTime, checkDuplicity, idToReplace))
                {
                    this.EditRecord.SetChangedFalse();
                    this.EditRecord.IsNew = false;
                    this.IdRecord = this.EditRecord.IdRecord;

                    return true;
                }
            }

            return false;
        }

        /// <summary>
        /// validace hodnot prvku
        /// </summary>
        /// <returns></returns>
        private bool ValidateValues()
        {
            // validace v serveru
            this.Page.Validate();
            // Starts from the page's server validators and then asks each row's editor; once a
            // check fails, && skips ValidateControl on the remaining rows.
            bool isValid = this.Page.IsValid;
            foreach (Control control in phControls.Controls)
            {
                if (control is LayoutWebControl)
                {
                    isValid = isValid && (control as LayoutWebControl).Control.ValidateControl();
                }
            }

            return isValid;
        }

        private void GoToNew()
        {
            // Redirects to UrlNew and ends the current request.
            Response.Redirect(this.UrlNew);
        }

        #region Execution

        /// <summary>
        /// Starts an execution with no earlier troubles answer.
        /// </summary>
        protected bool Exec(ExecRecordType execType, bool checkDuplicity, bool checkTime, Guid? idToReplace)
        {
            return Exec(execType, null, checkDuplicity, checkTime, idToReplace);
        }

        /// <summary>
        /// Sends one execution to the agenda and interprets the answer. Non-delete operations must
        /// first pass the required-property check and agenda validation, and a failed ExecRecordTry
        /// returns false at once. Duplicate and time conflicts open the popup and return false,
        /// ErrorAwaitsAnswerFromUser lets the agenda ask the user and runs again, and other errors
        /// show a message. On Ok for a save, the record is reloaded and refilled into the editors.
        /// </summary>
        private bool Exec(ExecRecordType execType, ExecRecordTroubles execTroubles, bool checkDuplicity, bool checkTime, Guid? idToReplace)
        {
            // The change time from the first load travels with the request.
            EditRecord.CasZmeny = this.CasZmeny;

            if (execType != ExecRecordType.Delete)
            {
                if (!CheckRequiredProperties())
                    return false;

                if (!this.Agenda.ValidateRecord(this.EditRecord))
                    return false;
            }

            ExecRecordRequest request = new ExecRecordRequest(this.EditRecord, execType, this.BasePage.UserID, execTroubles, checkDuplicity, checkTime, idToReplace);
            
            ExecRecordResponse response = null;
            if (idToReplace.HasValue)
                request.IdToReplace = idToReplace;

            if (!this.Agenda.ExecRecordTry(request, out response))
            {
                return false;
            }

            // následné execy nebudeme obtěžovat aby se pouštěly kontroly duplicity a času...
            request.CheckDuplicity = false;
            request.CheckTime = false;


            #region Consistence Check

            // For a new record only the duplicity conflict is handled here; Change has its own
            // cases below. The popup's Save gets the same follow-up option through
            // CommandArgument, and Cancel only hides the popup on the client without a postback.
            if ((execType == ExecRecordType.New)
                && (response.ExecResult == ExecRecordResult.ErrorDuplicity))
            {
                popupError.ShowOnPageLoad = true;
                popupError.PopupHorizontalAlign = DevExpress.Web.ASPxClasses.PopupHorizontalAlign.WindowCenter;
                popupError.PopupVerticalAlign = DevExpress.Web.ASPxClasses.PopupVerticalAlign.WindowCenter;
                popupError.Modal = true;

                popupError.ResizingMode = DevExpress.Web.ASPxClasses.ResizingMode.Live;
                popupError.DragElement = DragElement.Header;
                popupError.AllowResize = true;
                popupError.AllowDragging = true;

                lblErrorPopup.Text = WebResourceManager.GetString("Web_EditDialog_ErrorDuplicity");                
                btnErrorCancel.Text = WebResourceManager.GetString("Web_Dialog_Cancel");
                btnErrorSave.Text = WebResourceManager.GetString("Web_Dialog_Save");
                btnErrorSave.CommandArgument = saveOption;

                btnErrorCancel.ClientSideEvents.Click =
                    "function(s,e){" + popupError.ClientInstanceName + ".Hide();" + "e.processOnServer = false;}";
                               
                // The compare control is placed in phErrorPopup with the unsaved record and the
                // duplicates the server returned.
                EditRecordDuplicityCompare editRecordDuplicity = (EditRecordDuplicityCompare)Page.LoadControl(EditRecordDuplicityCompare.sPathASCX);
                editRecordDuplicity.EditRecordChanged = this.EditRecord;
                editRecordDuplicity.EditRecordsDuplicity = response.Duplicities;
                    
                editRecordDuplicity.Agenda = this.Agenda;
                editRecordDuplicity.ExecType = execType;

                phErrorPopup.Controls.Add(editRecordDuplicity);               


                return false;
            }

            if (execType == ExecRecordType.Change)
            {
                // A time conflict compares the user's changes with the record freshly loaded from
                // the agenda, not from history.
                if (response.ExecResult == ExecRecordResult.ErrorTime)
                {                    
                    popupError.ShowOnPageLoad = true;
                    popupError.PopupHorizontalAlign = DevExpress.Web.ASPxClasses.PopupHorizontalAlign.WindowCenter;
                    popupError.PopupVerticalAlign = DevExpress.Web.ASPxClasses.PopupVerticalAlign.WindowCenter;
                    popupError.Modal = true;
                    
                    popupError.ResizingMode = DevExpress.Web.ASPxClasses.ResizingMode.Live;
                    popupError.DragElement = DragElement.Header;
                    popupError.AllowResize = true;
                    popupError.AllowDragging = true;

                    lblErrorPopup.Text = WebResourceManager.GetString("Web_EditDialog_ErrorTime");
                    btnErrorCancel.Text = WebResourceManager.GetString("Web_Dialog_Cancel");
                    btnErrorSave.Text = WebResourceManager.GetString("Web_Dialog_Save");
                    btnErrorSave.CommandArgument = saveOption;

                    btnErrorCancel.ClientSideEvents.Click =
                        "function(s,e){" + popupError.ClientInstanceName + ".Hide();" + "e.processOnServer = false;}";

                    EditRecordTimeCompare editRecordTime = (EditRecordTimeCompare)Page.LoadControl(EditRecordTimeCompare.sPathASCX);
                    editRecordTime.EditRecordDiferent = this.Agenda.GetEditRecord(this.EditRecord.IdRecord, this.BasePage.UserID, false);
                    editRecordTime.EditRecordChanged = this.EditRecord;

                    editRecordTime.Agenda = this.Agenda;

                    phErrorPopup.Controls.Add(editRecordTime);


                    return false;
                }

                if ((response.ExecResult == ExecRecordResult.ErrorDuplicity)
                    && (response.ExecResult == ExecRecordResult.ErrorDuplicity))
                {                    
                    // Same dialog as the new-record duplicity case, built for a Change.
                    popupError.ShowOnPageLoad = true;
                    popupError.PopupHorizontalAlign = DevExpress.Web.ASPxClasses.PopupHorizontalAlign.WindowCenter;
                    popupError.PopupVerticalAlign = DevExpress.Web.ASPxClasses.PopupVerticalAlign.WindowCenter;
                    popupError.Modal = true;

                    popupError.ResizingMode = DevExpress.Web.ASPxClasses.ResizingMode.Live;
                    popupError.DragElement = DragElement.Header;
                    popupError.AllowResize = true;
                    popupError.AllowDragging = true;

                    lblErrorPopup.Text = WebResourceManager.GetString("Web_EditDialog_ErrorDuplicity");
                    btnErrorCancel.Text = WebResourceManager.GetString("Web_Dialog_Cancel");
                    btnErrorSave.Text = WebResourceManager.GetString("Web_Dialog_Save");
                    btnErrorSave.CommandArgument = saveOption;

                    btnErrorCancel.ClientSideEvents.Click =
                        "function(s,e){" + popupError.ClientInstanceName + ".Hide();" + "e.processOnServer = false;}";

                    EditRecordDuplicityCompare editRecordDuplicity = (EditRecordDuplicityCompare)Page.LoadControl(EditRecordDuplicityCompare.sPathASCX);
                    editRecordDuplicity.EditRecordChanged = this.EditRecord;
                    editRecordDuplicity.ExecType = execType;
                    editRecordDuplicity.EditRecordsDuplicity = response.Duplicities;
                    
                    editRecordDuplicity.Agenda = this.Agenda;

                    phErrorPopup.Controls.Add(editRecordDuplicity);


                    return false;
                }
            }

            #endregion Consistence Check

            // For a delete the result switch is skipped; the deletion itself runs in DeleteExec.
            if (execType == ExecRecordType.Delete)
            {
                DeleteExec();
            }
            else
            {
                switch (response.ExecResult)
                {
                    case ExecRecordResult.Ok:
                        {
                            break;
                        }

                    // The agenda asks the user; if answered, Exec runs again carrying those
                    // troubles and without a replacement id, while a refused answer ends with
                    // false.
                    case ExecRecordResult.ErrorAwaitsAnswerFromUser:
                        {
                            if (!this.Agenda.ExecRecordTroublesSolve(this.EditRecord, response.ExecTroubles))
                                return false;

                            return Exec(execType, response.ExecTroubles, checkDuplicity, checkTime, null);
                        }

                    case ExecRecordResult.ErrorOptionAgenda:
                        {
                            WebMessageBox.Show(WebResourceManager.GetString("Echo_ExecRecord_ErrorOptionAgenda"));
                            break;
                        }

                    case ExecRecordResult.ErrorOptionRecord:
                        {
                            WebMessageBox.Show(WebResourceManager.GetString("Echo_ExecRecord_ErrorOptionRecord"));
                            break;
                        }

                    case ExecRecordResult.ErrorDatabaseLogic:
                        {
                            WebMessageBox.Show(WebResourceManager.GetString("Echo_ExecRecord_ErrorDbConsistence"));
                            break;
                        }

                    case ExecRecordResult.ErrorRecordDeleted:
                        {
                            WebMessageBox.Show(WebResourceManager.GetString("Echo_ExecRecord_ErrorRecordDeleted"));
                            break;
                        }
                    case ExecRecordResult.LicenceNotValid:
                        {
                            WebMessageBox.Show(WebResourceManager.GetString("Echo_ExecRecord_ErrorLicence"));
                            break;
                        }
                    case ExecRecordResult.Error:
                        {
                            WebMessageBox.Show(WebResourceManager.GetString("Echo_ExecRecord_Error"));
                            break;
                        }

                    // An unknown result value throws instead of being passed over.
                    default:
                        {
                            throw new Exception(string.Format("Unknown solution of 'ExecRecordResult' value [{0}].", response.ExecResult.ToString()));
                        }
                }
            }

            // After a successful save, IdRecord points at the replaced record when a duplicate was
            // chosen, else at the saved record's id, and clearing the cache makes the next
            // EditRecord read load it. AfterExecSave receives IsNew of that reloaded record.
            if ((response.ExecResult == ExecRecordResult.Ok) && (request.ExecType != ExecRecordType.Delete))
            {
                IdRecord = (request.IdToReplace == null) ? request.Record.IdRecord : (Guid)request.IdToReplace;
                RebindEditRecord();

                AfterExecSave(IsNew);

                this.Agenda.FillControlsFromEditRecord(phControls.Controls, EditRecord);
            }

            return (response.ExecResult == ExecRecordResult.Ok);
        }

        /// <summary>
        /// 
        /// </summary>
        /// <param name="IsNew"></param>
        protected virtual void AfterExecSave(bool IsNew)
        {
 
        }

        /// <summary>
        /// Handles Save in the conflict popup: reads from hdnEdit whether the user chose an
        /// existing record (DUPLICITY equal to ACTREC) and its id, then repeats the original
        /// follow-up from CommandArgument, saving without time or duplicity checks and replacing
        /// that record when an id was given.
        /// </summary>
        private void btnErrorSave_Click(object sender, EventArgs e)
        {
            // the dialog is answered: it shows again only if this save opens it anew
            popupError.ShowOnPageLoad = false;
            Guid? IdRecordOfDuplicity = null;
            object duplicityActRecord;

            if (hdnEdit.TryGet("DUPLICITY", out duplicityActRecord) && (duplicityActRecord as string) == "ACTREC")
            {
                if (hdnEdit.TryGet("DUPLICITY_ID", out duplicityActRecord))
                {
                    try
                    {
                        // A missing or malformed id leaves IdRecordOfDuplicity null, so the save
                        // proceeds without a replacement.
                        IdRecordOfDuplicity = new Guid(duplicityActRecord as string);
                    }
                    catch
                    {
                    } 
                }
            }


            saveOption = (sender as ASPxButton).CommandArgument;

            switch (saveOption)
            {
                case MI_SAVE: 
                    {
                        if (SaveRecord(false, false, IdRecordOfDuplicity))
                            Refresh();
                        
                        break;

                    }
                case MI_SAVENEW:
                    {
                        if (SaveRecord(false, false, IdRecordOfDuplicity))
                            GoToNew();
                        
                        break;
                    }
                case MI_SAVECLOSE:
                    {

                        if (SaveRecord(false, false, IdRecordOfDuplicity))
                            ClosePageRedirect();
                        
                        break;                    
                    }
                
                // An empty or unknown option does nothing.
                default:
                    {
                        break;
                    }
            }
        }


        /// <summary>
        /// vykonání příkazu 'Delete'
        /// </summary>
        private ExecRecordResult DeleteExec()
        {
            // Starts as ErrorAwaitsAnswerFromUser, which stays the result when deletion fails
            // without a known message. The two recognised exception messages are matched exactly,
            // each shows its own text and both return ErrorOptionRecord; any other text falls to
            // the silent default.
            ExecRecordResult execResult = ExecRecordResult.ErrorAwaitsAnswerFromUser;

            bool isDeleted;
            Exception ex;


            isDeleted = this.Agenda.DeleteRecordById(this.IdRecord, this.BasePage.UserID, out ex);

            if (isDeleted)
            {
                execResult = ExecRecordResult.Ok;
            }
            else
            {
                if (ex != null)
                {
                    switch (ex.Message)
                    {
                        case "Prava mazat objekt":
                            {
                                WebMessageBox.Show(WebResourceManager.GetString("DialogResultDelete_ExecRecord_ErrorOptionRecord"));
                                execResult = ExecRecordResult.ErrorOptionRecord;

                                break;
                            }
                        case "DB consistence":
                            {
                                WebMessageBox.Show(WebResourceManager.GetString("DialogResultDelete_ExecRecord_ErrorDbConsistence"));
                                execResult = ExecRecordResult.ErrorOptionRecord;

                                break;
                            }
                        default:
                            {
                                
                                break;
                            }
                    }
                }

            }
            return execResult;
        }

        #endregion

        /// <summary>
        /// Only drops the cache; the reload happens on the next EditRecord read, from the current
        /// IdRecord.
        /// </summary>
        private void RebindEditRecord()
        {
            this.editRecord = null;            
        }

        /// <summary>
        /// Lists missing required properties one per line under a header resource, after a blank
        /// line; example: Name and City give the header, a blank line, Name, then City. Returns
        /// true only when none are missing.
        /// </summary>
        private bool CheckRequiredProperties()
        {
            List<string> losingProperties = this.Agenda.CheckRequiredProperties(this.EditRecord);

            if (losingProperties.Count > 0)
            {
                string message = string.Empty;
                foreach (string prop in losingProperties)
                {
                    // The first entry gets no leading line break.
                    message += ((message == string.Empty) ? string.Empty : "\n") + prop;
                }

                message = string.Format("{0}\n\n{1}", WebResourceManager.GetString("Echo_Exec_CheckRequiredProperties"), message);

                WebMessageBox.Show(message);
            }

            return (losingProperties.Count == 0);
        }

        /// <summary>
        /// Shows or hides a row by alias: the editor itself and, if the row was visible when
        /// created, its tdo_ and tdc_ cell literals. Hiding also clears the editor's value, so its
        /// old value is not kept. A name that is not found is ignored.
        /// </summary>
        protected void SetVisibilityOfControlRow(string sCtrlName, bool bVisible)
        {
            Control control = phControls.FindControl(sCtrlName);
            if (control != null)
            {
                (control as IEditAble).UserControl.Visible = bVisible;
                if (!bVisible)
                {
                    (control as IEditAble).EditValue = null;                    
                }              
            }
            control = phControls.FindControl("tdo_" + sCtrlName);
            if (control != null)
            {
                control.Visible = bVisible;
            }
            control = phControls.FindControl("tdc_" + sCtrlName);
            if (control != null)
            {
                control.Visible = bVisible;
            }
        }
        /// <summary>
        /// Rows that SetEditableOfControlRow disabled in this request (their item, the rights and the
        /// history view left them editable).
        /// </summary>
        private readonly List<string> rowsDisabled = new List<string>();

        /// <summary>
        /// Editability is taken away, and granted back only to a row this method took it from. A
        /// control that is read-only otherwise stays that way.
        /// </summary>
        protected void SetEditableOfControlRow(string sCtrlName, bool bEditable)
        {
            Control control = phControls.FindControl(sCtrlName);
            if (control != null)
            {
                // Example: an editable row set to false is disabled and listed; set to true later,
                // Remove finds it and it is enabled again. A row read-only from the start is never
                // listed nor enabled, and a second false call on a listed row adds no duplicate.
                if ((control as IEditAble).EditAble || bEditable && rowsDisabled.Remove(sCtrlName))
                {
                    if (!bEditable) rowsDisabled.Add(sCtrlName);
                    (control as IEditAble).EditAble = bEditable;
                }
             
            }           
        }
        /// <summary>
        /// uložení editovaného záznamu i pro zobrazení výztahu při uložení
        /// </summary>
        private string saveOption = "";
        /// <summary>
        /// Reads the follow-up from SAVEOPT in hdnEdit and keeps it in saveOption, so a conflict
        /// popup can repeat it; every path saves with time and duplicity checks. On success
        /// MI_SAVE, an unknown option or a missing entry reload the page, MI_SAVECLOSE leaves it
        /// and MI_SAVENEW opens a new record.
        /// </summary>
        private void btnSave_Click(object sender, EventArgs e)
        {
            string SAVEOPT = "SAVEOPT";

            if ((hdnEdit != null) && hdnEdit.Contains(SAVEOPT))
            {
                this.saveOption = (string)hdnEdit.Get(SAVEOPT);
                switch (saveOption)
                {
                    case MI_SAVE:
                        {
                            if (SaveRecord(true, true, null))
                                Refresh();
                            break;

                        }
                    case MI_SAVECLOSE:
                        {

                            if (SaveRecord(true, true, null))
                                ClosePageRedirect();
                            break;
                        }
                    case MI_SAVENEW:
                        {
                            if (SaveRecord(true, true, null))
                                GoToNew();

                            break;
                        }

                    default:
                        {
                            if (SaveRecord(true, true, null))
                                Refresh();
                            break;
                        }
                }
            }
            else
            {
                if (SaveRecord(true, true, null))
                    Refresh();
            }
        }

        /// <summary>
        /// Handles server clicks of the menu; item names without a case here, such as the save
        /// items, cause no action in this handler. Delete leaves the page only when DeleteRecord
        /// reports success.
        /// </summary>
        private void menuGrid_ItemClick(Object source, DevExpress.Web.ASPxMenu.MenuItemEventArgs e)
        {
            switch (e.Item.Name)
            {
                case MI_NEW:
                    {

                        GoToNew();

                        break;
                    }
                case MI_CLOSE:
                    {
                        ClosePageRedirect();

                        break;
                    }
                case MI_DELETE:
                    {

                        if (DeleteRecord())
                            ClosePageRedirect();

                        break;
                    }
                case MI_REFRESH:
                    {
                        Refresh();
                        break;
                    }
            }
        }
        
    }    
}
