/*
 * Popup page for editing the column configuration ("Columns") that belongs to one parent record.
 * It takes the parent agenda and record from the query string and builds a breadcrumb tracer and a
 * menu. It loads the configuration list through the embedded data pack and hosts an
 * AgendaPrvekConfigStromCtrl tree that shows that list. GetParams must succeed before anything
 * touches ParentAgenda or ParentRecord. DPDataLoad runs before SetControls, so ppItems is filled
 * by the time the tree receives it. When the tree reports a change, the page saves the parent
 * record and the list through the server data pack, then reloads from the database and rebinds.
 */
using System;
using System.Collections.Generic;
using System.Web;
using System.Web.UI;
using System.Web.UI.HtmlControls;
using System.Web.UI.WebControls;
using BRILAVIO.BriroVio.Client.GlobalWeb.ControlsDevExpr;
using DevExpress.Web.ASPxGridView;
using BRILAVIO.BriroVio.Client.GlobalWeb;
using BRILAVIO.BriroVio.Client.GlobalWeb.Controls;
using BRILAVIO.BriroVio.Client.CoreWeb;
using BRILAVIO.BriroVio.Client.BaseObjects;
using BRILAVIO.BriroVio.Client.Core;
using BRILAVIO.BriroVio.Client.Global;
using DevExpress.Web.ASPxTreeList;
using BRILAVIO.BriroVio.Client.CoreWeb.Controls;
using BRILAVIO.BriroVio.Client.Json;
using DevExpress.Web.ASPxEditors;
using DevExpress.Web.ASPxCallback;
using BRILAVIO.BriroVio.Server.BaseDbObjects.BaseClientObjects;
using BRILAVIO.WebControls.DevExpr.ASPxMenu;
using DevExpress.Web.ASPxMenu;
using BRILAVIO.WebControls.DevExpr;
using DevExpress.Web.ASPxClasses.Internal;
using DevExpress.Web.ASPxClasses;
using BRILAVIO.BriroVio.Client.GlobalWeb.WebOnlyObjects;
using DevExpress.Web.ASPxEditors.Rendering;
using ASPxMenu = BRILAVIO.WebControls.DevExpr.ASPxMenu.ASPxMenu;
using MenuItem = BRILAVIO.WebControls.DevExpr.ASPxMenu.MenuItem;

namespace BRILAVIO.BriroVio.Client.CoreWeb.Controls
{
    public partial class AgendaPrvekConfigEdit : PopupWindowDPPage
    {
        #region Members
        /// <summary>
        /// The list of configuration items that was loaded last. The same instance is handed to the
        /// tree control, so changes made through the tree are what SaveData writes.
        /// </summary>
        private List<AgendaPrvekConfig> ppItems = null;
        private AgendaPrvekConfigStromCtrl ctrlStrom = null;
        private Guid idRecord;
        #endregion

        #region Constants
        private const string MI_SAVECLOSE = "MI_SAVECLOSE";
        private const string MI_DELETE = "MI_DELETE";
        private const string MI_CLOSE = "MI_CLOSE";
        private const string MI_REFRESH = "MI_REFRESH";
        #endregion

        public IServerEmbeddedDataPack ServerDataPack { get; set; }

        #region WebEmbeddedDataPack
        private WebEmbeddedDataPack dataPack = null;
        /// <summary>
        /// Fetched from the module register the first time it is read, using PrvekAlias "Columns",
        /// and then cached for the rest of this page instance.
        /// </summary>
        public WebEmbeddedDataPack DataPack
        {
            get
            {
                if (dataPack == null)
                {
                    dataPack = WebModuleRegister.ObjectRegister.GetEmbeddedDataPack(PrvekAlias);
                }
                return dataPack;
            }
        }
        #endregion

        #region implemented BasePopUpPageListAgendaSelect
        public override HtmlGenericControl Head
        {
            get
            {
                return head;
            }
        }


        public override Literal ScriptHead
        {
            get
            {
                return ltrScript;
            }
        }

        public override PlaceHolder phBeforeCtrls
        {
            get
            {
                return phBeforeControls;
            }
        }

        public override PlaceHolder phAfterCtrls
        {
            get
            {
                return phAfterControls;
            }
        }

        public override HtmlGenericControl BodyControl
        {
            get
            {
                return tagBody;
            }
        }

        protected override string PrvekAlias 
        {
            get { return "Columns"; } 
        }

        private Agenda parentAgenda = null;
        protected override Agenda ParentAgenda  
        {
            get { return parentAgenda; } 
        }
        private EditRecord parentRecord = null;
        protected override EditRecord ParentRecord 
        {
            get { return parentRecord; } 
        }
        #endregion

        #region Events
        protected void Page_Load(object sender, EventArgs e)
        {
            AutoHideParentModal = true;
            LocalizeControls();
            // Menu, data and tree are built only when the parameters resolve; otherwise the page
            // shows a message box and nothing else.
            if (GetParams())
            {
                ApplyEditable();
                CreateMenu();
                DPDataLoad(true);
                SetControls();
            }
            else
            {
                WebMessageBox.Show("Neplatné parametry");
            }
        }
        #endregion

        #region Methods
        private void LocalizeControls()
        {

        }
        #endregion

        #region implemented 
        protected override string GetTitle()
        {
            return GetCaption();
        }

        /// <summary>
        /// Uses the localized caption if the resource exists; otherwise it falls back to
        /// GetPrvekAlias().
        /// </summary>
        protected string GetCaption()
        {
            string s = WebResourceManager.GetString("AgendaItemPrvek_GlobalniKonfigurace_Sloupce");
            if (s == null) s = GetPrvekAlias();
            return s;
        }

        /// <summary>
        /// Writes a breadcrumb of agenda icon, agenda caption, record description and page caption
        /// as literal markup. The record description is HTML-encoded before it goes in.
        /// ParentAgenda and ParentRecord must already be set by GetParams.
        /// </summary>
        public void CreateTracer(PlaceHolder place)
        {
            string s1 = GetCaption();
            place.Controls.Add(new LiteralControl { Text = "<div class=\"vert-sep\"></div>" });
            place.Controls.Add(new LiteralControl { Text = "<table class=\"tracer-table\"><tr><td>" });
            place.Controls.Add(new Image { ID = "imgH", ImageUrl = WebResourceManager.GetIconWithRelativeUrl(ParentAgenda.ImageIndex) });
            place.Controls.Add(new LiteralControl { Text = "</td><td class=\"tracer-sep\">" });
            place.Controls.Add(new LiteralControl { Text = ParentAgenda.PresentCaption });
            place.Controls.Add(new LiteralControl { Text = "</td><td> >" });
            place.Controls.Add(new LiteralControl { Text = HttpUtility.HtmlEncode(ParentRecord.GetDescription()) });
            place.Controls.Add(new LiteralControl { Text = "</td><td> >" });
            place.Controls.Add(new LiteralControl { Text = s1 });
            place.Controls.Add(new LiteralControl { Text = "</td></tr></table>" });
            place.Controls.Add(new LiteralControl { Text = "<div class=\"vert-sep\"></div>" });
        }

        /// <summary>
        /// The menu is rebuilt on every request, postbacks included, so the ItemClick handler is
        /// attached again when the postback event for a clicked item is raised.
        /// </summary>
        private void CreateMenu()
        {
            PlaceHolder phMenu = new PlaceHolder { ID = "phMenu" };
            phBeforeControls.Controls.Add(phMenu);
            phMenu.Controls.Clear();
            // Create tracer ------------
            CreateTracer(phMenu);

            #region Page menu
            // The menu posts back to the page when an item is clicked (AutoPostBack), and the
            // server-side ItemClick handler handles the click.
            ASPxMenu menuGrid = new ASPxMenu()
            {
                ID = "menuEditor",
                EnableViewState = false,
                ClientInstanceName = "menuGrid",
                Width = Unit.Percentage(100),
                ItemAutoWidth = false
            };
            phMenu.Controls.Add(menuGrid);
            menuGrid.Items.Clear();

            menuGrid.AutoPostBack = true;
            menuGrid.ItemClick += new MenuItemEventHandler(menuGrid_ItemClick);

            // Refresh
            MenuItem item = new MenuItem()
            {
                Image = { Url = WebResourceManager.GetIconWithRelativeUrl(14) },
                Text = WebResourceManager.GetString("FormMenuItem_bbiZaznamObnovitData"),
                Name = MI_REFRESH,
                BeginGroup = true
            };

            // Items are added in this order, each starting a new group: refresh, page-size
            // drop-down, then close.
            menuGrid.Items.Add(item);

            // GridPageSize
            item = new MenuItem()
            {
                DataItem = (this.Page as BasePage).SessionHandler.UserConfig.GridPageSize,
                Template = new MenuDropDownTemplate()
            };

            (item.Template as MenuDropDownTemplate).PageCountChanged += 
                new EventHandler(AgendaList_PageCountChanged);
            // The drop-down starts from the session's current GridPageSize, which is set as its
            // DataItem. Its PageCountChanged event reapplies the page size to the tree.
            item.BeginGroup = true;


            menuGrid.Items.Add(item);
            // Close
            item = new MenuItem()
            {
                Image = { Url = WebResourceManager.GetIconWithRelativeUrl(171) },
                Text = WebResourceManager.GetString("FormMenuItem_bbiMenuZavrit"),
                BeginGroup = true,
                NavigateUrl = "javascript:window.close();",
                Name = MI_CLOSE
            };
            // Close uses a javascript NavigateUrl, so it closes the window on the client and never
            // reaches menuGrid_ItemClick.
            menuGrid.Items.Add(item);

            phMenu.Controls.Add(new LiteralControl { Text = "<div class=\"vert-sep\"></div>" });

            #endregion
        }

        private void ApplyEditable()
        {
        }

        /// <summary>
        /// With withDBRebind true, it points the pack at the current parent record, resets
        /// LastParentId and reloads the data for the signed-in user. With false it only reads what
        /// the pack already holds.
        /// </summary>
        private void DPDataLoad(bool withDBRebind)
        {
            if (withDBRebind)
            {
                DataPack.ParentRecord = ParentRecord;
                DataPack.LastParentId = Guid.Empty;
                DataPack.ReLoadData(((BasePage)this.Page).UserID);
            }
            // Cast to the list type: data of another type throws InvalidCastException, while null
            // data leaves ppItems null. On the first call ctrlStrom is still null, so only ppItems
            // is set.
            ppItems = (List<AgendaPrvekConfig>)DataPack.Data;
            if (ctrlStrom != null) ctrlStrom.DataSource = ppItems;
        }

        private void SetControls()
        {
            // Loads the tree control from its embedded .ascx resource and sets the change handler,
            // page size and editability before adding it, so they are in place when its Page_Load
            // runs.
            ctrlStrom = (AgendaPrvekConfigStromCtrl)this.Page.LoadControl("~/App_Resource/CoreWeb.dll/" + AgendaPrvekConfigStromCtrl.PathOfASCXToLoad);
            ctrlStrom.DataChanged += new EventHandler(ctrl_DataChanged);
            ctrlStrom.SettingsPager.PageSize = (this.Page as BasePage).SessionHandler.UserConfig.GridPageSize;
            ctrlStrom.EditAble = Editable;
            phGrid.Controls.Add(ctrlStrom);
            ctrlStrom.DataSource = ppItems;

        }

        /// <summary>
        /// Reads idr and idpr as GUIDs and idpa as an Int32 agenda code, then resolves the agenda
        /// and the parent edit record. Any exception, for example a missing parameter (null to the
        /// Guid constructor) or idpa="abc" (FormatException), makes it return false. Fields
        /// assigned before the failure keep their values.
        /// </summary>
        private bool GetParams()
        {
            try
            {
                idRecord = new Guid(Request.Params.Get("idr"));
                Guid idParentRecord = new Guid(Request.Params.Get("idpr"));
                Int32 paraKodAgenda = Int32.Parse(Request.Params.Get("idpa"));
                parentAgenda = WebModuleRegister.ObjectRegister.GetAgenda((KodAgenda)paraKodAgenda);
                parentRecord = ParentAgenda.GetEditRecord(idParentRecord, UserID, false);

            }
            catch
            {
                return false;
            }
            return true;
        }

        /// <summary>
        /// Stamps the parent record's change time and saves the parent first. The configuration
        /// list is written through the server data pack only when ParentReSave reports success.
        /// </summary>
        protected void SaveData()
        {
            ParentRecord.CasZmeny = DateTime.Now;
            if (ParentReSave(ParentRecord))
            {
                ServerDataPack =
                    BRILAVIO.BriroVio.Server.GlobalService.ServerModuleRegister.ServerModuleRegister.ObjectRegister.GetServerEmbeddedDataPack(PrvekAlias);
                ServerDataPack.Data = ppItems;
                ServerDataPack.ParentRecord = ParentRecord;
                ServerDataPack.Save(BRILAVIO.BriroVio.Server.BaseDbObjects.BaseDataAccess.DataAccess, ((BasePage)this.Page).UserID);
            }
        }

        protected void SaveAndRefresh()
        {
            SaveData();
            Refresh();
        }

        /// <summary>
        /// Redirects to the same page with the same query string, for example "~/…aspx" +
        /// "?idr=…&amp;idpr=…&amp;idpa=…", so the page reloads from scratch. A callback can't use
        /// Response.Redirect, so the DevExpress callback redirect is used during callbacks.
        /// </summary>
        protected void Refresh()
        {

            string s = String.Format("{0}{1}",
                Request.AppRelativeCurrentExecutionFilePath,
                Request.Url.Query);

            if (!this.Page.IsCallback)
                Response.Redirect(s);
            else DevExpress.Web.ASPxClasses.ASPxWebControl.RedirectOnCallback(s);
        }


        #endregion


        #region events

        /// <summary>
        /// Save comes before the reload: reloading first would replace ppItems with database data
        /// and lose the change the tree just made.
        /// </summary>
        private void ctrl_DataChanged(object sender, EventArgs e)
        {
            SaveData();
            DPDataLoad(true);
            if (ctrlStrom != null) ctrlStrom.DataBind();
        }

        /// <summary>
        /// Only the refresh item is handled here; the close item acts on the client side.
        /// </summary>
        private void menuGrid_ItemClick(object source, MenuItemEventArgs e)
        {
            switch (e.Item.Name)
            {
                case MI_REFRESH: Refresh(); break;

            }
        }

        /// <summary>
        /// Only fires on a postback, after Page_Load has run SetControls, so ctrlStrom is set. It
        /// reads the new size back from the session's user config.
        /// </summary>
        private void AgendaList_PageCountChanged(object sender, EventArgs e)
        {
            ctrlStrom.SettingsPager.PageSize = SessionHandler.UserConfig.GridPageSize;
            ctrlStrom.DataBind();
        }
        #endregion

    }
}
