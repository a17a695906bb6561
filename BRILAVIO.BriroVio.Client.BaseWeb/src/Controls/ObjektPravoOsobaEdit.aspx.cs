/*
 * Runs a popup page for the ObjektPravo options of one parent record. The query string picks the
 * parent agenda and record, an embedded data pack loads the ObjektPravo for that record, and a
 * tree user control shows its DirectOptions. Page_Load runs its steps in a fixed order because
 * each one needs state that the one before it sets. When the tree reports a change, the page saves
 * the parent record and then the ObjektPravo, reloads the data pack and rebinds the tree. The
 * menu's refresh item redirects to the page's own URL.
 */
using System;
using System.Data;
using System.Web;
using System.Web.UI;
using System.Web.UI.HtmlControls;
using System.Web.UI.WebControls;
using DevExpress.Web.ASPxEditors;
using DevExpress.Web.ASPxMenu;
using BRILAVIO.BriroVio.Client.Base;
using BRILAVIO.BriroVio.Client.BaseObjects;
using BRILAVIO.BriroVio.Client.BaseWeb.Controls;
using BRILAVIO.BriroVio.Client.Global;
using BRILAVIO.BriroVio.Client.GlobalWeb;
using BRILAVIO.BriroVio.Client.GlobalWeb.Controls;
using BRILAVIO.BriroVio.Server.BaseDbObjects;
using BRILAVIO.BriroVio.Server.BaseDbObjects.BaseClientObjects;
using BRILAVIO.BriroVio.Server.GlobalService.ServerModuleRegister;
using BRILAVIO.WebControls.DevExpr.ASPxMenu;
using ASPxMenu = BRILAVIO.WebControls.DevExpr.ASPxMenu.ASPxMenu;
using MenuItem = BRILAVIO.WebControls.DevExpr.ASPxMenu.MenuItem;

namespace BRILAVIO.BriroVio.Client.BaseWeb.Controls
{
    public partial class ObjektPravoOsobaEdit : PopupWindowDPPage
    {
        private const string MI_SAVECLOSE = "MI_SAVECLOSE";
        private const string MI_DELETE = "MI_DELETE";
        private const string MI_CLOSE = "MI_CLOSE";
        private const string MI_REFRESH = "MI_REFRESH";

        /// <summary>
        /// Stays null until SetControls loads it, so code that runs earlier skips the tree.
        /// </summary>
        private ObjektPravoStromCtrl ctrlStrom;
        /// <summary>
        /// Read from the "idr" parameter; no other shown code uses it.
        /// </summary>
        private Guid idRecord;
        /// <summary>
        /// Comes from DataPack.Data in DPDataLoad, and SaveData writes this same object back.
        /// </summary>
        protected ObjektPravo opObjekt;
        protected ASPxButton btnObjektPravoCancel;
        /// <summary>
        /// Backing field for DataPack, filled on first access.
        /// </summary>
        private WebEmbeddedDataPack dataPack;
        private Agenda parentAgenda;
        private EditRecord parentRecord;



        #region Target Structure (Data,Ctrl,Render, ValidationGroup)

        /// <summary>
        /// Set only inside SaveData, just before the save.
        /// </summary>
        public IServerEmbeddedDataPack ServerDataPack { get; set; }

        /// <summary>
        /// Typed DataPack
        /// </summary>
        public WebEmbeddedDataPack DataPack
        {
            get
            {
                // Looked up once per page instance by PrvekAlias, so every later access in the
                // same request returns the same data pack.
                if (dataPack == null)
                    dataPack = WebModuleRegister.ObjectRegister.GetEmbeddedDataPack(PrvekAlias);
                return dataPack;
            }
        }

        public override HtmlGenericControl Head
        {
            get { return head; }
        }

        public override Literal ScriptHead
        {
            get { return ltrScript; }
        }

        public override PlaceHolder phBeforeCtrls
        {
            get { return phBeforeControls; }
        }

        public override PlaceHolder phAfterCtrls
        {
            get { return phAfterControls; }
        }

        public override HtmlGenericControl BodyControl
        {
            get { return tagBody; }
        }

        /// <summary>
        /// This alias selects both the client data pack and the server data pack, and it is the
        /// fallback caption.
        /// </summary>
        protected override string PrvekAlias
        {
            get { return "ObjektPravoOsoba"; }
        }

        protected override Agenda ParentAgenda
        {
            get { return parentAgenda; }
        }

        protected override EditRecord ParentRecord
        {
            get { return parentRecord; }
        }
        #endregion

        #region Page = Logika
        /// <summary>
        /// Order matters: GetParams sets parentAgenda and parentRecord, DPDataLoad needs
        /// ParentRecord, CreateMenu's tracer reads both, and SetControls needs the opObjekt that
        /// DPDataLoad fills.
        /// </summary>
        protected void Page_Load(object sender, EventArgs e)
        {
            AutoHideParentModal = true;

            LocalizeControls();

            // If any parameter is missing or malformed, nothing is loaded or built and only a
            // message box is shown.
            if (GetParams())
            {
                ApplyEditable();
                DPDataLoad(true);
                CreateMenu();
                SetControls();
            }
            else
                WebMessageBox.Show("Neplatné parametry");
        }

        private void LocalizeControls()
        {
        }

        protected override string GetTitle()
        {
            return GetCaption();
        }

        protected string GetCaption()
        {
            // The key uses only the alias, so it becomes "AgendaItemPrvek_Osoba_ObjektPravoOsoba";
            // ParentAgenda is passed but not used by the format.
            string caption = string.Format("AgendaItemPrvek_Osoba_{1}", ParentAgenda, GetPrvekAlias());
            caption = WebResourceManager.GetString(caption);
            // If the resource has no such key, the caption falls back to the alias.
            if (caption == null)
                caption = GetPrvekAlias();

            return caption;
        }

        /// <summary>
        /// Writes a breadcrumb table into place with the agenda icon, the agenda caption, the
        /// parent record's description and this page's caption, separated by "&gt;".
        /// </summary>
        public void CreateTracer(PlaceHolder place)
        {
            string caption = GetCaption();

            place.Controls.Add(new LiteralControl("<div class=\"vert-sep\"></div>"));

            place.Controls.Add(new LiteralControl("<table class=\"tracer-table\">" +
                                                  "<tr>" +
                                                  "<td>"));
            place.Controls.Add(
                new System.Web.UI.WebControls.Image()
                {
                    ID = "imgH",
                    ImageUrl = WebResourceManager.GetIconWithRelativeUrl(ParentAgenda.ImageIndex)
                });
            place.Controls.Add(new LiteralControl("</td><td class=\"tracer-sep\">"));
            // Agenda caption goes out as raw text; the record description is HTML-encoded.
            place.Controls.Add(new LiteralControl() { Text = ParentAgenda.PresentCaption });
            place.Controls.Add(new LiteralControl("</td><td> >"));
            // The record description is HTML-encoded before it is written.
            place.Controls.Add(new LiteralControl() { Text = HttpUtility.HtmlEncode(ParentRecord.GetDescription()) });
            place.Controls.Add(new LiteralControl("</td><td> >"));
            place.Controls.Add(new LiteralControl(caption));
            place.Controls.Add(new LiteralControl("</td>" +
                                                  "</tr>" +
                                                  "</table>"));

            place.Controls.Add(new LiteralControl("<div class=\"vert-sep\"></div>"));
        }

        private void CreateMenu()
        {
            MenuItem mi;

            PlaceHolder placeMenu = new PlaceHolder();
            placeMenu.ID = "phMenu";
            // The placeholder is added to phBeforeControls before its content is built, so the
            // tracer and the menu render above the tree.
            phBeforeControls.Controls.Add(placeMenu);
            placeMenu.Controls.Clear();

            CreateTracer(placeMenu);

            ASPxMenu menuDataPack = new ASPxMenu()
                {
                    ID = "menuEditor",
                    EnableViewState = false,
                    ClientInstanceName = "menuGrid"
                };
            menuDataPack.Width = Unit.Percentage(100);
            menuDataPack.ItemAutoWidth = false;
            placeMenu.Controls.Add(menuDataPack);

            menuDataPack.Items.Clear();
            // AutoPostBack sends clicks on the server-side items to menuGrid_ItemClick.
            menuDataPack.AutoPostBack = true;
            menuDataPack.ItemClick += new MenuItemEventHandler(menuGrid_ItemClick);

            mi = new MenuItem();
            mi.Image.Url = WebResourceManager.GetIconWithRelativeUrl(14);
            mi.Text = WebResourceManager.GetString("FormMenuItem_bbiZaznamObnovitData");
            mi.Name = MI_REFRESH;
            mi.BeginGroup = true;

            menuDataPack.Items.Add(mi);

            mi = new MenuItem();
            // This item has no name or text; its DataItem carries the user's current grid page
            // size into the drop-down template, which raises PageCountChanged.
            mi.DataItem = SessionHandler.UserConfig.GridPageSize;
            mi.Template = new MenuDropDownTemplate();
            (mi.Template as MenuDropDownTemplate).PageCountChanged += new EventHandler(AgendaList_PageCountChanged);
            mi.BeginGroup = true;

            menuDataPack.Items.Add(mi);

            mi = new MenuItem();
            mi.Image.Url = WebResourceManager.GetIconWithRelativeUrl(171);
            mi.Text = WebResourceManager.GetString("FormMenuItem_bbiMenuZavrit");
            mi.BeginGroup = true;
            // Close runs client script instead of a server handler.
            mi.NavigateUrl = "javascript:window.close();";
            mi.Name = MI_CLOSE;

            menuDataPack.Items.Add(mi);

            placeMenu.Controls.Add(new LiteralControl("<div class=\"vert-sep\"></div>"));
        }
        private void ApplyEditable()
        {
        }

        /// <summary>
        /// With withDBRebind set to true, the data pack is pointed at ParentRecord, LastParentId is
        /// reset to Guid.Empty and the data is reloaded for the current user; with false, it reuses
        /// the data already in DataPack.Data.
        /// </summary>
        private void DPDataLoad(bool withDBRebind)
        {
            if (withDBRebind)
            {
                DataPack.ParentRecord = ParentRecord;
                DataPack.LastParentId = Guid.Empty;
                DataPack.ReLoadData(UserID);
            }

            //Data
            opObjekt = (ObjektPravo)DataPack.Data;

            //Controls
            if (ctrlStrom != null)
                ctrlStrom.DataSource = opObjekt.DirectOptions;
        }

        private void SetControls()
        {
            // The user control is loaded from the resource path inside BaseWeb.dll that
            // PathOfASCXToLoad names.
            ctrlStrom = (ObjektPravoStromCtrl)Page.LoadControl("~/App_Resource/BaseWeb.dll/" + ObjektPravoStromCtrl.PathOfASCXToLoad);
            ctrlStrom.DataChanged += new EventHandler(ctrl_DataChanged);
            // The pager size comes from the session's user config, the same value that
            // AgendaList_PageCountChanged reapplies.
            ctrlStrom.SettingsPager.PageSize = (Page as BasePage).SessionHandler.UserConfig.GridPageSize;
            // EditAble must be set before the control builds its columns, because each cell
            // template receives it when it is created.
            ctrlStrom.EditAble = Editable;
            phGrid.Controls.Add(ctrlStrom);

            ctrlStrom.DataSource = opObjekt.DirectOptions;
        }

        #endregion
        #region Page Logika Nacitani parametru query..
        /// <summary>
        /// Zpracuje vstupni parametry
        /// </summary>
        /// <returns>Vrati zda se podarilo ziskat vstupni data</returns>
        private bool GetParams()
        {
            // Any exception counts as invalid input: a missing parameter (new Guid(null)), a value
            // that is not a GUID, a non-integer "idpa" such as "abc", or a failing agenda or
            // record lookup.
            try
            {
                //Control parametry
                idRecord = new Guid(Request.Params.Get("idr"));
                Guid iePrimKey = new Guid(Request.Params.Get("idpr"));
                int iePrvek = int.Parse(Request.Params.Get("idpa"));
                // The integer "idpa" is cast straight to KodAgenda to find the parent agenda.
                parentAgenda = WebModuleRegister.ObjectRegister.GetAgenda((KodAgenda)iePrvek);
                parentRecord = ParentAgenda.GetEditRecord(iePrimKey, UserID, false);
            }
            catch
            {
                // parentAgenda may already be set when a later step fails, but the caller ignores
                // the page state once this returns false.
                return false;
            }
            return true;
        }
        #endregion
        #region Page Save,Refresh
        protected void SaveData()
        {

            // Updating CasZmeny changes the parent record, so ParentReSave has a change to save.
            ParentRecord.CasZmeny = DateTime.Now; //update ParentRecordu
            
            bool result = ParentReSave(ParentRecord);

            // The options are saved only if re-saving the parent record succeeded; if it failed,
            // the edits are not saved.
            if (result)
            {
                // Gets a server-side data pack for the same alias and saves the in-memory opObjekt
                // against ParentRecord through the shared data access, for the page's user.
                ServerDataPack = BRILAVIO.BriroVio.Server.GlobalService.ServerModuleRegister.ServerModuleRegister.ObjectRegister.GetServerEmbeddedDataPack(PrvekAlias);
                ServerDataPack.Data = opObjekt;
                ServerDataPack.ParentRecord = ParentRecord;
                ServerDataPack.Save(BaseDataAccess.DataAccess, (Page as BasePage).UserID);
            }
        }


        protected void SaveAndRefresh()
        {
            this.SaveData();
            Refresh();
        }

        /// <summary>
        /// Redirects to the current page's path with its original query string, so GetParams sees
        /// the same idr, idpr and idpa and the page rebuilds from stored data.
        /// </summary>
        protected void Refresh()
        {
            string formURL = string.Format("{0}{1}", Request.AppRelativeCurrentExecutionFilePath, Request.Url.Query);
            // During a DevExpress callback a normal Response.Redirect cannot be used, so the
            // callback redirect helper is called instead.
            if (!Page.IsCallback)
                Response.Redirect(formURL);
            else
                DevExpress.Web.ASPxClasses.ASPxWebControl.RedirectOnCallback(formURL);
        }

        #endregion

        #region Event Handler

        /// <summary>
        /// Raised by the tree after it has propagated a change; the change is saved, the data is
        /// reloaded from the database, and the tree is rebound to the fresh DirectOptions.
        /// </summary>
        private void ctrl_DataChanged(object sender, EventArgs e)
        {
            SaveData();
            DPDataLoad(true);

            if (ctrlStrom != null)
            {
                ctrlStrom.DataBind();
            }
        }

        private void menuGrid_ItemClick(object source, MenuItemEventArgs e)
        {
            // Only the refresh item is handled here; clicks on items with any other name do
            // nothing.
            switch (e.Item.Name)
            {
                case MI_REFRESH:
                    Refresh();
                    break;
            }
        }

        /// <summary>
        /// Runs when the page-size drop-down changes; it reapplies the page size from the session's
        /// user config and rebinds the tree.
        /// </summary>
        void AgendaList_PageCountChanged(object sender, EventArgs e)
        {
            if (ctrlStrom != null)
            {
                ctrlStrom.SettingsPager.PageSize = this.SessionHandler.UserConfig.GridPageSize;
                ctrlStrom.DataBind();
            }
        }

        #endregion

    }

}
