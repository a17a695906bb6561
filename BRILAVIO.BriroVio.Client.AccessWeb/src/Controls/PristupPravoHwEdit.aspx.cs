/*
 * Popup page that shows and edits the hardware access rights that belong to one parent record. On
 * load it reads the record, parent record and agenda ids from the query string and resolves the
 * agenda and the parent record. It then builds a breadcrumb and a menu, loads the rights list
 * through the client embedded data pack and hands the list to a tree control. When the tree
 * reports a change, the page saves the parent record and the list through the server-side data
 * pack, reloads the list from the database and rebinds the tree. Refresh requests the same URL
 * again, so the same query string is reused.
 */
using System;
using System.Data;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using DevExpress.Web.ASPxEditors;
using BRILAVIO.BriroVio.Client.GlobalWeb;
using BRILAVIO.BriroVio.Client.GlobalWeb.Controls;
using BRILAVIO.BriroVio.Client.BaseObjects;
using System.Collections.Generic;
using BRILAVIO.BriroVio.Client.Access;
using BRILAVIO.WebControls.DevExpr;


namespace BRILAVIO.BriroVio.Client.AccessWeb.Controls
{
    public partial class PristupPravoHwEdit : BRILAVIO.BriroVio.Client.GlobalWeb.PopupWindowDPPage
    {
        #region Const
        private const string MI_SAVECLOSE = "MI_SAVECLOSE";
        private const string MI_DELETE = "MI_DELETE";
        private const string MI_CLOSE = "MI_CLOSE";
        private const string MI_REFRESH = "MI_REFRESH";
        #endregion
        #region Var

        private PristupPravoHwStromCtrl ctrlStrom;
        private Guid idRecord;
        /// <summary>
        /// Rights list shared with the tree control. DPDataLoad assigns it, and SaveData sends this
        /// same list to the server data pack.
        /// </summary>
        protected List<PristupPravoHwItem> ppItems;

        protected DevExpress.Web.ASPxEditors.ASPxButton btnPristupPravoCancel;
        private BRILAVIO.BriroVio.Client.GlobalWeb.WebEmbeddedDataPack dataPack;
        private BRILAVIO.BriroVio.Client.GlobalWeb.Agenda parentAgenda;
        private BRILAVIO.BriroVio.Client.BaseObjects.EditRecord parentRecord;
        public BRILAVIO.BriroVio.Server.BaseDbObjects.BaseClientObjects.IServerEmbeddedDataPack ServerDataPack { get; set; }

        /// <summary>
        /// Fetched from the module registry by PrvekAlias on first access, then kept for the rest
        /// of this page instance.
        /// </summary>
        public BRILAVIO.BriroVio.Client.GlobalWeb.WebEmbeddedDataPack DataPack
        {
            get
            {
                if (this.dataPack == null)
                {
                    this.dataPack = BRILAVIO.BriroVio.Client.GlobalWeb.WebModuleRegister.ObjectRegister.GetEmbeddedDataPack(this.PrvekAlias);
                }
                return this.dataPack;
            }
        }

        public override System.Web.UI.HtmlControls.HtmlGenericControl Head { get { return this.head; } }

        public override Literal ScriptHead { get { return this.ltrScript; } }

        public override System.Web.UI.WebControls.PlaceHolder phBeforeCtrls { get { return this.phBeforeControls; } }

        public override System.Web.UI.WebControls.PlaceHolder phAfterCtrls { get { return this.phAfterControls; } }

        public override System.Web.UI.HtmlControls.HtmlGenericControl BodyControl { get { return this.tagBody; } }

        protected override string PrvekAlias
        {
            get { return "PristupPravoHW"; }
        }

        protected override BRILAVIO.BriroVio.Client.GlobalWeb.Agenda ParentAgenda { get { return parentAgenda; } }

        protected override BRILAVIO.BriroVio.Client.BaseObjects.EditRecord ParentRecord { get { return parentRecord; } }
        #endregion
        #region UTIL

        protected void Page_Load(object sender, EventArgs e)
        {
            this.AutoHideParentModal = true;
            LocalizeControls();
            if (this.GetParams())
            {
                this.ApplyEditable();
                this.CreateMenu();
                // DPDataLoad runs before SetControls, so ctrlStrom is still null at that point.
                // ppItems reaches the tree only when SetControls creates the tree.
                this.DPDataLoad(true);

                this.SetControls();  
            }
            else
            {
                // Reached when GetParams fails. No menu or tree is built, so the page shows only
                // this message.
                WebMessageBox.Show("Neplatné parametry");
            }
        }

        private void LocalizeControls()
        {
        }

        protected override string GetTitle()
        {
            string title = this.GetCaption();
            return title;
        }

        protected string GetCaption()
        {
            // ParentAgenda is formatted through its ToString. If no resource exists for the
            // resulting key, the element alias itself is returned.
            string itemAlias = string.Format("AgendaItemPrvek_{0}_{1}", this.ParentAgenda, base.GetPrvekAlias());
            itemAlias = WebResourceManager.GetString(itemAlias);
            if (itemAlias == null)
            {
                itemAlias = base.GetPrvekAlias();
            }
            return itemAlias;
        }

        /// <summary>
        /// Appends a breadcrumb to the placeholder, framed by separator divs: the agenda icon, the
        /// agenda caption, the parent record description (HTML-encoded) and the element caption.
        /// </summary>
        public void CreateTracer(PlaceHolder place)
        {
            string prvekNazev = this.GetCaption();
            place.Controls.Add(new LiteralControl("<div class=\"vert-sep\"></div>"));
            place.Controls.Add(new LiteralControl("<table class=\"tracer-table\"><tr><td>"));

            place.Controls.Add(new Image() { ID = "imgH", ImageUrl = WebResourceManager.GetIconWithRelativeUrl(this.ParentAgenda.ImageIndex) });

            place.Controls.Add(new LiteralControl("</td><td class=\"tracer-sep\">"));
            place.Controls.Add(new LiteralControl() { Text = this.ParentAgenda.PresentCaption });

            place.Controls.Add(new LiteralControl("</td><td> >"));
            place.Controls.Add(new LiteralControl() { Text = HttpUtility.HtmlEncode(this.ParentRecord.GetDescription()) });

            place.Controls.Add(new LiteralControl("</td><td> >"));
            place.Controls.Add(new LiteralControl(prvekNazev));

            place.Controls.Add(new LiteralControl("</td></tr></table>"));
            place.Controls.Add(new LiteralControl("<div class=\"vert-sep\"></div>"));
        }

        private void CreateMenu()
        {
            PlaceHolder pholder = new PlaceHolder();
            pholder.ID = "phMenu";
            // The placeholder is attached to phBeforeControls before it is filled, so the tracer
            // and menu built below appear ahead of the page's own controls.
            this.phBeforeControls.Controls.Add(pholder);
            pholder.Controls.Clear();
            CreateTracer(pholder);

            BRILAVIO.WebControls.DevExpr.ASPxMenu.ASPxMenu mainMenu = new BRILAVIO.WebControls.DevExpr.ASPxMenu.ASPxMenu();
            mainMenu.ID = "menuEditor";
            mainMenu.EnableViewState = false;
            mainMenu.ClientInstanceName = "menuGrid";
            mainMenu.Width = Unit.Percentage(100);
            mainMenu.ItemAutoWidth = false;
            pholder.Controls.Add(mainMenu);

            BRILAVIO.WebControls.DevExpr.ASPxMenu.MenuItem mi;
            mainMenu.Items.Clear();
            // With AutoPostBack, item clicks post back to menuGrid_ItemClick. The close item
            // instead carries a script NavigateUrl that closes the window on the client.
            mainMenu.AutoPostBack = true;
            mainMenu.ItemClick += new DevExpress.Web.ASPxMenu.MenuItemEventHandler(menuGrid_ItemClick);

            mi = new BRILAVIO.WebControls.DevExpr.ASPxMenu.MenuItem();
            mi.Image.Url = WebResourceManager.GetIconWithRelativeUrl(14);
            mi.Text = WebResourceManager.GetString("FormMenuItem_bbiZaznamObnovitData");
            mi.Name = MI_REFRESH;
            mi.BeginGroup = true;
            mainMenu.Items.Add(mi);

            mi = new BRILAVIO.WebControls.DevExpr.ASPxMenu.MenuItem();
            // The page-size item holds the user's configured grid page size and renders through
            // MenuDropDownTemplate. That template's PageCountChanged event rebinds the tree in
            // AgendaList_PageCountChanged.
            mi.DataItem = (this.Page as BasePage).SessionHandler.UserConfig.GridPageSize;
            mi.Template = new BRILAVIO.BriroVio.Client.GlobalWeb.Controls.MenuDropDownTemplate();
            ((BRILAVIO.BriroVio.Client.GlobalWeb.Controls.MenuDropDownTemplate)mi.Template).PageCountChanged += new EventHandler(AgendaList_PageCountChanged);
            mi.BeginGroup = true;
            mainMenu.Items.Add(mi);

            mi = new BRILAVIO.WebControls.DevExpr.ASPxMenu.MenuItem();
            mi.Image.Url = WebResourceManager.GetIconWithRelativeUrl(171);
            mi.Text = WebResourceManager.GetString("FormMenuItem_bbiMenuZavrit");
            mi.BeginGroup = true;
            mi.NavigateUrl = "javascript:window.close();";
            mi.Name = MI_CLOSE;
            
            mainMenu.Items.Add(mi);

            pholder.Controls.Add(new LiteralControl("<div class=\"vert-sep\"></div>"));
        }

        private void ApplyEditable()
        {
        }

        /// <summary>
        /// With withDBRebind, the data pack is pointed at the current parent record, LastParentId
        /// is reset to Guid.Empty and the data is reloaded for the current user. In both cases
        /// ppItems is re-read from DataPack.Data, which must be a List&lt;PristupPravoHwItem&gt; or
        /// the cast throws.
        /// </summary>
        private void DPDataLoad(bool withDBRebind)
        {
            if (withDBRebind)
            {
                this.DataPack.ParentRecord = this.ParentRecord;
                this.DataPack.LastParentId = Guid.Empty;
                ((EmbeddedDataPack)this.DataPack).ReLoadData((this.Page as BasePage).UserID);     
            }
            this.ppItems = (List<PristupPravoHwItem>)this.DataPack.Data;
            if (this.ctrlStrom != null)
            {
                this.ctrlStrom.DataSource = this.ppItems;
            }
        }

        private void SetControls()
        {
            // The tree control is loaded from the embedded resource path. EditAble is copied from
            // the page's Editable before the control is added to phGrid, and the pager size
            // follows the user's configured grid page size.
            this.ctrlStrom = (PristupPravoHwStromCtrl)this.Page.LoadControl("~/App_Resource/AccessWeb.dll/" +  PristupPravoHwStromCtrl.PathOfASCXToLoad);
            this.ctrlStrom.DataChanged += new EventHandler(ctrl_DataChanged);
            this.ctrlStrom.SettingsPager.PageSize = (this.Page as BasePage).SessionHandler.UserConfig.GridPageSize;
            this.ctrlStrom.EditAble = base.Editable;
            this.phGrid.Controls.Add(ctrlStrom);
            this.ctrlStrom.DataSource = this.ppItems;
        }

        /// <summary>
        /// Needs idr and idpr as GUID strings and idpa as an integer agenda code. Any exception
        /// returns false and leaves in place whatever fields were already assigned. Exceptions can
        /// come from parsing (a missing parameter included), from the agenda lookup or from loading
        /// the record.
        /// </summary>
        private bool GetParams()
        {
            try
            {
                this.idRecord = new Guid(this.Request.Params.Get("idr"));
                Guid idParentRecord = new Guid(this.Request.Params.Get("idpr"));
                int idAgenda = int.Parse(this.Request.Params.Get("idpa"));                
                this.parentAgenda = WebModuleRegister.ObjectRegister.GetAgenda((BRILAVIO.BriroVio.Client.Global.KodAgenda)idAgenda);
                this.parentRecord = this.ParentAgenda.GetEditRecord(idParentRecord, base.UserID, false);
            }
            catch
            {
                return false;
            }

            return true;
        }

        protected void SaveData()
        {
            // The change time is stamped before ParentReSave. The rights list is saved only when
            // ParentReSave returns true; otherwise nothing more is written.
            ParentRecord.CasZmeny = DateTime.Now;

            if (ParentReSave(ParentRecord))
            {
                // A server-side data pack for the same alias receives the current list and parent
                // record, then saves through the shared DataAccess under the current user's ID.
                this.ServerDataPack = BRILAVIO.BriroVio.Server.GlobalService.ServerModuleRegister.ServerModuleRegister.ObjectRegister.GetServerEmbeddedDataPack(this.PrvekAlias);
                this.ServerDataPack.Data = this.ppItems;
                this.ServerDataPack.ParentRecord = this.ParentRecord;
                this.ServerDataPack.Save(BRILAVIO.BriroVio.Server.BaseDbObjects.BaseDataAccess.DataAccess, (this.Page as BRILAVIO.BriroVio.Client.GlobalWeb.BasePage).UserID);
            }
        }

        protected void SaveAndRefresh()
        {
            this.SaveData();
            this.Refresh();
        }

        protected void Refresh()
        {
            // Rebuilds the current page address with its original query string, for example
            // ~/…PristupPravoHwEdit.aspx?idr=…&idpr=…&idpa=…&rnd=…, so GetParams sees the same ids
            // after the redirect.
            string url = string.Format("{0}{1}", this.Request.AppRelativeCurrentExecutionFilePath, this.Request.Url.Query);
            if (!this.Page.IsCallback)
            {
                this.Response.Redirect(url);
            }
            else
            {
                // During a callback, the redirect goes through the DevExpress helper instead of
                // Response.Redirect.
                DevExpress.Web.ASPxClasses.ASPxWebControl.RedirectOnCallback(url);
            }
        }
        #endregion
        #region Event handlers
        /// <summary>
        /// Raised by the tree after a cell change has been propagated to child items. The list is
        /// saved and reloaded from the database, which gives ppItems a fresh list. The tree then
        /// receives that list and is rebound.
        /// </summary>
        private void ctrl_DataChanged(object sender, EventArgs e)
        {
            this.SaveData();
            this.DPDataLoad(true);
            if (this.ctrlStrom != null)
            {
                this.ctrlStrom.DataBind();
            }
        }

        #endregion
        #region menu
        private void menuGrid_ItemClick(
            object source, DevExpress.Web.ASPxMenu.MenuItemEventArgs e)
        {
            // Only the refresh item is handled here; any other item name falls through with no
            // action.
            switch (e.Item.Name)
            {
                case MI_REFRESH:
                    this.Refresh();
                    break;
                default:
                    break;
            }
        }
        #endregion
        #region Events
        private void AgendaList_PageCountChanged(object sender, EventArgs e)
        {
            // Reads the page size from the user configuration rather than from the event
            // arguments, then rebinds the tree with it.
            this.ctrlStrom.SettingsPager.PageSize = this.SessionHandler.UserConfig.GridPageSize;
            this.ctrlStrom.DataBind();
        }
        #endregion
    }
}
