/*
 * Popup page that edits the "PristupPravoIdentifikator" embedded data pack of one parent record.
 * Page_Load reads the parent agenda and record from the query string, then builds the breadcrumb
 * and menu and loads the data pack for that parent. Last it places the tree user control, bound to
 * the loaded list. The steps must run in this order: the data load needs ParentRecord, and
 * SetControls binds the ppItems list the load produced. Each change reported by the tree is saved
 * at once. The parent record is first re-saved with a new change time, and then the list is stored
 * through the server data pack, reloaded and rebound. Refresh reloads the page at the same URL,
 * which keeps the parameters.
 */
#region

using System;
using System.Collections.Generic;
using System.Web;
using System.Web.UI;
using System.Web.UI.HtmlControls;
using System.Web.UI.WebControls;
using DevExpress.Web.ASPxClasses;
using DevExpress.Web.ASPxEditors;
using DevExpress.Web.ASPxMenu;
using BRILAVIO.BriroVio.Client.Access;
using BRILAVIO.BriroVio.Client.BaseObjects;
using BRILAVIO.BriroVio.Client.Global;
using BRILAVIO.BriroVio.Client.GlobalWeb;
using BRILAVIO.BriroVio.Client.GlobalWeb.Controls;
using BRILAVIO.BriroVio.Server.BaseDbObjects.BaseClientObjects;
using ASPxMenu = BRILAVIO.WebControls.DevExpr.ASPxMenu.ASPxMenu;
using MenuItem = BRILAVIO.WebControls.DevExpr.ASPxMenu.MenuItem;

#endregion

namespace BRILAVIO.BriroVio.Client.AccessWeb.Controls
{
    public class PristupPravoIdentifikatorEdit : PopupWindowDPPage
    {
        private const string MI_SAVECLOSE = "MI_SAVECLOSE";
        private const string MI_DELETE = "MI_DELETE";
        private const string MI_CLOSE = "MI_CLOSE";
        private const string MI_REFRESH = "MI_REFRESH";
        
        /// <summary>
        /// Null until SetControls runs, which is why DPDataLoad checks it.
        /// </summary>
        private PristupPravoIdentifikatorStromCtrl ctrlStrom;
        private Guid idRecord;
        
        /// <summary>
        /// The list taken from DataPack.Data; the tree is bound to this reference and SaveData
        /// hands the same reference to the server data pack.
        /// </summary>
        protected List<PristupPravoItem> ppItems;

        protected ASPxButton btnPristupPravoCancel;

        private WebEmbeddedDataPack dataPack;
        private Agenda parentAgenda;
        private EditRecord parentRecord;

        protected HtmlHead head;
        protected Literal ltrScript;
        protected HtmlGenericControl tagBody;
        protected HtmlForm form1;
        protected PlaceHolder phBeforeControls;
        protected DevExpress.Web.ASPxMenu.ASPxMenu menuDataPack;
        protected PlaceHolder phGrid;
        protected PlaceHolder phAfterControls;

        public IServerEmbeddedDataPack ServerDataPack { get; set; }

        /// <summary>
        /// Looked up once by PrvekAlias in the module register and cached in the field for the
        /// lifetime of this page instance; the `new` modifier hides the base member.
        /// </summary>
        public new WebEmbeddedDataPack DataPack
        {
            get
            {
                if (dataPack == null)
                {
                    dataPack = (WebEmbeddedDataPack)WebModuleRegister.ObjectRegister.GetEmbeddedDataPack(PrvekAlias);
                }
                return dataPack;
            }
        }

        public override HtmlGenericControl Head => head;

        public override Literal ScriptHead => ltrScript;

        public override PlaceHolder phBeforeCtrls => phBeforeControls;

        public override PlaceHolder phAfterCtrls => phAfterControls;

        public override HtmlGenericControl BodyControl => tagBody;

        /// <summary>
        /// Key used to fetch both the client and server data packs and part of the caption resource
        /// key.
        /// </summary>
        protected override string PrvekAlias => "PristupPravoIdentifikator";

        protected override Agenda ParentAgenda => parentAgenda;
        
        protected override EditRecord ParentRecord => parentRecord;

        /// <summary>
        /// Události stránky
        /// </summary>
        #region Events

        protected void Page_Load(object sender, EventArgs e)
        {
            // The body runs on every request, postbacks included, so the menu and tree exist again
            // before their postback events fire.
            AutoHideParentModal = true;
            LocalizeControls();
            if (GetParams())
            {
                ApplyEditable();
                CreateMenu();
                DPDataLoad(true);
                SetControls();
            }
            else
            {
                // With bad parameters no menu, data or tree is built; only the message is shown.
                WebMessageBox.Show("Neplatné parametry");
            }
        }
        #endregion

        #region private 

        private void LocalizeControls()
        {
        }

        protected override string GetTitle()
        {
            return GetCaption();
        }

        protected string GetCaption()
        {
            string key, ret;
            // For example the agenda's text form and the alias give
            // "AgendaItemPrvek_<agenda>_<alias>"; if the resource lookup returns null, the alias
            // itself is used as caption.
            key = $"AgendaItemPrvek_{ParentAgenda}_{GetPrvekAlias()}";
            ret = WebResourceManager.GetString(key);
            if (ret == null)
            {
                ret = GetPrvekAlias();
            }

            return ret;
        }

        /// <summary>
        /// Builds a one-row breadcrumb table: the agenda icon, the agenda caption, the parent
        /// record description and the page caption, separated by "&gt;"; the agenda caption and
        /// description pass through HttpUtility.HtmlEncode.
        /// </summary>
        public void CreateTracer(PlaceHolder place)
        {
            var caption = GetCaption();
            
            place.Controls.Add(new LiteralControl("<div class=\"vert-sep\"></div>"));
            place.Controls.Add(new LiteralControl("<table class=\"tracer-table\"><tr><td>"));
            place.Controls.Add(new Image {
                ID = "imgH", 
                ImageUrl = WebResourceManager.GetIconWithRelativeUrl(ParentAgenda.ImageIndex)
            });
            place.Controls.Add(new LiteralControl("</td><td class=\"tracer-sep\">"));
            place.Controls.Add(new LiteralControl {
                Text = HttpUtility.HtmlEncode(ParentAgenda.PresentCaption)
            });
            place.Controls.Add(new LiteralControl("</td><td> >"));
            place.Controls.Add(new LiteralControl {
                Text = HttpUtility.HtmlEncode(ParentRecord.GetDescription())
            });
            place.Controls.Add(new LiteralControl("</td><td> >"));
            place.Controls.Add(new LiteralControl(caption));
            place.Controls.Add(new LiteralControl("</td></tr></table>"));
            place.Controls.Add(new LiteralControl("<div class=\"vert-sep\"></div>"));            
        }
        
        #region menu

        private void CreateMenu()
        {
            PlaceHolder phTmp;
            ASPxMenu menuDP;

            MenuItem mi;

            phTmp = new PlaceHolder();
            phTmp.ID = "phMenu";
            phBeforeControls.Controls.Add(phTmp);
            phTmp.Controls.Clear();
            
            CreateTracer(phTmp);
            
            menuDP = new ASPxMenu();
            menuDP.ID = "menuEditor";
            // With view state off, the items are rebuilt on each request by Page_Load.
            menuDP.EnableViewState = false;
            menuDP.ClientInstanceName = "menuGrid";
            menuDP.Width = Unit.Percentage(100);
            menuDP.ItemAutoWidth = false;
            phTmp.Controls.Add(menuDP);

            menuDP.Items.Clear();
            // Clicks post back to menuGrid_ItemClick, which acts on the refresh item.
            menuDP.AutoPostBack = true;
            menuDP.ItemClick += menuGrid_ItemClick;

            mi = new MenuItem();
            mi.Image.Url = WebResourceManager.GetIconWithRelativeUrl(14);
            mi.Text = WebResourceManager.GetString("FormMenuItem_bbiZaznamObnovitData");
            mi.Name = MI_REFRESH;
            mi.BeginGroup = true;
            menuDP.Items.Add(mi);
            
            // Page-size item: its template receives the current grid page size, and its
            // PageCountChanged event makes AgendaList_PageCountChanged reapply the size from the
            // user config.
            mi = new MenuItem();
            mi.DataItem = ((BasePage)Page).SessionHandler.UserConfig.GridPageSize;
            mi.Template = new MenuDropDownTemplate();
            ((MenuDropDownTemplate) mi.Template).PageCountChanged += AgendaList_PageCountChanged;
            mi.BeginGroup = true;
            menuDP.Items.Add(mi);
            
            mi = new MenuItem();
            mi.Image.Url = WebResourceManager.GetIconWithRelativeUrl(171);
            mi.Text = WebResourceManager.GetString("FormMenuItem_bbiMenuZavrit");
            mi.BeginGroup = true;
            // Closing runs client script through NavigateUrl, so no server handler takes part.
            mi.NavigateUrl = "javascript:window.close();";
            mi.Name = MI_CLOSE;
            menuDP.Items.Add(mi);

            phTmp.Controls.Add(new LiteralControl("<div class=\"vert-sep\"></div>"));
        }

        #endregion

        #region Settings

        private void ApplyEditable()
        {
        }

        #endregion

        #region data Managment

        /// <summary>
        /// Načte data z Datapacku
        /// </summary>
        /// <param name="withDBRebind">True - ReloadData, False - jen navázání na aktuální dataset</param>
        private void DPDataLoad(bool withDBRebind)
        {
            // Both callers, Page_Load and ctrl_DataChanged, pass true. The pack is pointed at the
            // parent record, LastParentId is reset to Guid.Empty, and data is reloaded for the
            // current user.
            if (withDBRebind)
            {
                DataPack.ParentRecord = ParentRecord;
                DataPack.LastParentId = Guid.Empty;
                ((WebEmbeddedDataPack)DataPack).ReLoadData(((BasePage)Page).UserID);
            }

            // DataPack.Data must hold a List<PristupPravoItem>; the cast throws otherwise.
            ppItems = (List<PristupPravoItem>)DataPack.Data;
            if (ctrlStrom != null)
            {
                ctrlStrom.DataSource = ppItems;
            }
        }

        #endregion
        
        private void SetControls()
        {
            // Loaded from the AccessWeb.dll resource path. The pager size, the editable flag and
            // the DataSource are set here, and the tree's own Page_Load binds them.
            ctrlStrom = (PristupPravoIdentifikatorStromCtrl) Page.LoadControl(
                "~/App_Resource/AccessWeb.dll/" + PristupPravoIdentifikatorStromCtrl.PathOfASCXToLoad);
            ctrlStrom.DataChanged += ctrl_DataChanged;
            ctrlStrom.SettingsPager.PageSize = ((BasePage)Page).SessionHandler.UserConfig.GridPageSize;
            ctrlStrom.EditAble = Editable;
            phGrid.Controls.Add(ctrlStrom);
            ctrlStrom.DataSource = ppItems;
        }
        
        private bool GetParams()
        {
            try
            {
                // Needs "idr" and "idpr" as GUIDs and "idpa" as an integer agenda code; a missing
                // or malformed value throws, and the catch turns that into false.
                idRecord = new Guid(Request.Params.Get("idr"));
                Guid idpr = new Guid(Request.Params.Get("idpr"));
                KodAgenda idpa = (KodAgenda) int.Parse(Request.Params.Get("idpa"));
                parentAgenda = WebModuleRegister.ObjectRegister.GetAgenda(idpa);
                parentRecord = ParentAgenda.GetEditRecord(idpr, UserID, false);
            }
            catch
            {
                return false;
            }

            return true;
        }
        
        protected void SaveData()
        {
            // The data pack is saved only when ParentReSave reports success for the parent with
            // the new change time.
            ParentRecord.CasZmeny = DateTime.Now;
            if (ParentReSave(ParentRecord))
            {
                // Server-side counterpart of the pack, given the same ppItems list and parent,
                // saved with the current user's ID.
                ServerDataPack = BRILAVIO.BriroVio.Server.GlobalService.ServerModuleRegister.ServerModuleRegister.ObjectRegister.GetServerEmbeddedDataPack(PrvekAlias);
                ServerDataPack.Data = ppItems;
                ServerDataPack.ParentRecord = ParentRecord;
                ServerDataPack.Save(BRILAVIO.BriroVio.Server.BaseDbObjects.BaseDataAccess.DataAccess, ((BasePage)Page).UserID);
            }
        }

        /// <summary>
        /// Saves, then reloads the page so the shown data comes from a fresh request.
        /// </summary>
        protected void SaveAndRefresh()
        {
            SaveData();
            Refresh();
        }
        
        protected void Refresh()
        {
            // App-relative path plus the original query, so idr, idpr and idpa survive; for
            // example "~/…/PristupPravoIdentifikatorEdit.aspx?idr=…&idpr=…&idpa=…".
            var url = $"{Request.AppRelativeCurrentExecutionFilePath}{Request.Url.Query}";
            // A normal request redirects directly; during a DevExpress callback the redirect has
            // to go through RedirectOnCallback.
            if (!Page.IsCallback)
            {
                Response.Redirect(url);
                return;
            }
            
            ASPxWebControl.RedirectOnCallback(url);
        }
        
        #endregion

        #region Control events
        
        /// <summary>
        /// Each change in the tree is saved straight away, then the data is reloaded from the
        /// database and the tree is rebound.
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
        #endregion

        #region MENU EVENT
        
        private void menuGrid_ItemClick(object source, MenuItemEventArgs e)
        {
            switch (e.Item.Name)
            {
                case MI_REFRESH:
                    Refresh();
                    break;
            }
        }

        /// <summary>
        /// Runs after Page_Load has created ctrlStrom; the new page size is read back from the
        /// session's user config before rebinding.
        /// </summary>
        private void AgendaList_PageCountChanged(object sender, EventArgs e)
        {
            ctrlStrom.SettingsPager.PageSize = SessionHandler.UserConfig.GridPageSize;
            ctrlStrom.DataBind();
        }

        #endregion
    }
}
