/*
 * Serves a popup page that shows and edits the rights records attached to one parent record of an
 * agenda. Page_Load reads the parent agenda and record from the request, loads the items through
 * the DataPack for the AgendaPravo alias, and builds a breadcrumb and a menu. Only after that does
 * it load the show control and bind the items to it, so the first DPDataLoad call finds ctrlShow
 * still null. When the show control raises DataChanged, the items are saved through the server
 * data pack, reloaded and rebound. The Refresh menu item redirects to the same URL, which runs the
 * whole load path again.
 */
using System;
using System.Collections.Generic;
using System.Web;
using System.Web.UI;
using System.Web.UI.HtmlControls;
using System.Web.UI.WebControls;

using BRILAVIO.BriroVio.Client.Core;
using BRILAVIO.BriroVio.Client.Global;
using BRILAVIO.BriroVio.Client.GlobalWeb;
using BRILAVIO.BriroVio.Client.GlobalWeb.Controls;
using BRILAVIO.BriroVio.Client.BaseObjects;


using BRILAVIO.WebControls.DevExpr.ASPxEditors;
using BRILAVIO.WebControls.DevExpr.ASPxMenu;

using DevExpress.Web.ASPxClasses;

using BRILAVIO.BriroVio.Server.GlobalService.ServerModuleRegister;
using BRILAVIO.BriroVio.Server.BaseDbObjects.BaseClientObjects;
using BRILAVIO.BriroVio.Server.BaseDbObjects;

using MenuItem = BRILAVIO.WebControls.DevExpr.ASPxMenu.MenuItem;

namespace BRILAVIO.BriroVio.Client.CoreWeb.Controls
{
    public partial class AgendaPravoEdit : PopupWindowDPPage
    {
        /// <summary>
        /// Names given to menu items; menuGrid_ItemClick compares the clicked item's Name against
        /// these values.
        /// </summary>
        private const string MI_SAVECLOSE = "MI_SAVECLOSE";
        private const string MI_DELETE    = "MI_DELETE";
        private const string MI_CLOSE     = "MI_CLOSE";
        private const string MI_REFRESH   = "MI_REFRESH";

        /// <summary>
        /// Null until SetControls runs, which is why DPDataLoad and ctrl_DataChanged check it
        /// before binding.
        /// </summary>
        private AgendaPravoShowCtrl ctrlShow;
        private Guid idRecord;

        /// <summary>
        /// Items of the current DataPack, replaced on every DPDataLoad; SaveData sends this same
        /// list to the server.
        /// </summary>
        protected List<AgendaPravoItem> apItems;
      protected DevExpress.Web.ASPxEditors.ASPxButton btnPristupPravoCancel;

      public IServerEmbeddedDataPack ServerDataPack { get; set; }

        #region Datova sada (Data sada pro data z DataPack)
        private WebEmbeddedDataPack dataPack;
        /// <summary>
        /// Fetched from the module register by PrvekAlias on first use and kept in the field for
        /// the rest of this page object's life.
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
        #endregion //Datova sada (Data sada pro data z DataPack)

        #region PopUp page
        public override System.Web.UI.HtmlControls.HtmlGenericControl Head
        {
            get { return head; }
        }

        public override System.Web.UI.WebControls.Literal ScriptHead
        {
            get { return ltrScript; }
        }

        public override System.Web.UI.WebControls.PlaceHolder phBeforeCtrls
        {
            get { return phBeforeControls; }
        }

        public override System.Web.UI.WebControls.PlaceHolder phAfterCtrls
        {
            get { return phAfterControls; }
        }

        public override System.Web.UI.HtmlControls.HtmlGenericControl BodyControl
        {
            get { return tagBody; }
        }


        protected override string PrvekAlias
        {
            get { return "AgendaPravo"; }
        }

        private Agenda parentAgenda;
        /// <summary>
        /// Set by GetParams and null until it succeeds, so members that use it must run after
        /// GetParams has returned true.
        /// </summary>
        protected override Agenda ParentAgenda
        {
            get { return parentAgenda; }
        }

      private EditRecord parentRecord;
        protected override EditRecord ParentRecord
        {
            get { return parentRecord; }
        }
        #endregion PopUp page




        /// <summary>
        /// The order matters: ApplyEditable runs before SetControls copies Editable into the show
        /// control. The menu and the control are rebuilt on every request, postbacks included, so
        /// they exist when ASP.NET raises their events after Load.
        /// </summary>
        protected void Page_Load(object sender, EventArgs e)
        {
            //Enables modal popup autohide when working with model popup dialog
            this.AutoHideParentModal = true;

            LocalizeControls();

            if (GetParams())
            {
                base.ApplyEditable();

                DPDataLoad(true);

                CreateMenu();

                SetControls();
            }
            else
            {
                // Any failure in GetParams leaves the page without menu or grid and shows only
                // this message.
                WebMessageBox.Show("Neplatné parametry");
            }
        }

        #region core of form

        private void LocalizeControls()
        {
        }

        protected override string GetTitle()
        {
            return GetCaption();
        }

        /// <summary>
        /// Looks up a localized caption by a key built from the agenda's string form and the alias.
        /// For example, an agenda formatting as "A" with alias "AgendaPravo" gives the key
        /// "AgendaItemPrvek_A_AgendaPravo". A missing resource falls back to the bare alias.
        /// </summary>
        protected string GetCaption()
        {
            string caption = string.Format("AgendaItemPrvek_{0}_{1}", ParentAgenda, GetPrvekAlias());
            caption = WebResourceManager.GetString(caption);
            if (caption == null)
                caption = GetPrvekAlias();
            return caption;
        }

        #endregion core of form

        #region PCPageControl
        /// <summary>
        /// Writes a one-row breadcrumb table into place, framed by separator divs: the agenda icon,
        /// the agenda caption, the parent record description, then " &gt;" and this page's caption.
        /// </summary>
        public void CreateTracer(PlaceHolder place)
        {
            string text = GetCaption();

            place.Controls.Add(new LiteralControl("<div class=\"vert-sep\"></div>"));

            place.Controls.Add(new LiteralControl("<table class=\"tracer-table\"><tr><td>"));

            Image img = new Image(); img.ID = "imgH";
            img.ImageUrl = WebResourceManager.GetIconWithRelativeUrl(ParentAgenda.ImageIndex);
            place.Controls.Add(img);

            place.Controls.Add(new LiteralControl("</td><td class=\"tracer-sep\">"));
            place.Controls.Add(new LiteralControl() { Text = ParentAgenda.PresentCaption });

            // parent record
            place.Controls.Add(new LiteralControl("</td><td>"));
            // The record description is HTML-encoded before it goes into the literal.
            place.Controls.Add(new LiteralControl() { Text = HttpUtility.HtmlEncode(ParentRecord.GetDescription()) });

            //this part
            place.Controls.Add(new LiteralControl("</td><td> >"));
            place.Controls.Add(new LiteralControl(text));

            place.Controls.Add(new LiteralControl("</td></tr></table>"));

            place.Controls.Add(new LiteralControl("<div class=\"vert-sep\"></div>"));
        }


        /// <summary>
        /// Builds the placeholder, the breadcrumb and a menu with Refresh and Close items.
        /// AutoPostBack makes a click post back and raise menuGrid_ItemClick. The Close item
        /// carries a javascript URL that closes the browser window on the client.
        /// </summary>
        private void CreateMenu()
        {
            PlaceHolder phMenu = new PlaceHolder();
            phMenu.ID = "phMenu";
            phBeforeControls.Controls.Add(phMenu);

            phMenu.Controls.Clear();
            CreateTracer(phMenu);

            // Menu of grid
            ASPxMenu menuGrid = new ASPxMenu();
            menuGrid.ID = "menuEditor";
            menuGrid.EnableViewState = false;
            menuGrid.ClientInstanceName = "menuGrid";
            menuGrid.Width = Unit.Percentage(100);
            menuGrid.ItemAutoWidth = false;

            phMenu.Controls.Add(menuGrid);

            menuGrid.Items.Clear();
            menuGrid.AutoPostBack = true;
            menuGrid.ItemClick += menuGrid_ItemClick;

            MenuItem menuItem;

            //Refresh
            menuItem = new MenuItem();
            menuItem.Image.Url = WebResourceManager.GetIconWithRelativeUrl(MenuIcon.Obnovit);
            menuItem.Text = WebResourceManager.GetString("FormMenuItem_bbiZaznamObnovitData");
            menuItem.Name = MI_REFRESH;
            menuItem.BeginGroup = true;
            menuGrid.Items.Add(menuItem);

            //End
            menuItem = new MenuItem();
            menuItem.Image.Url = WebResourceManager.GetIconWithRelativeUrl(MenuIcon.Zavrit);
            menuItem.Text = WebResourceManager.GetString("FormMenuItem_bbiMenuZavrit");
            menuItem.BeginGroup = true;
            menuItem.NavigateUrl = "javascript:window.close();";
            menuItem.Name = MI_CLOSE;
            menuGrid.Items.Add(menuItem);

            phMenu.Controls.Add(new LiteralControl("<div class=\"vert-sep\"></div>"));
        }

        #endregion PCPageControl

        #region Data functions


        private void DPDataLoad(bool withDBRebind)
        {
            if (withDBRebind)
            {
                // Binds the pack to the current parent and clears LastParentId before ReLoadData
                // fetches this user's items.
                DataPack.ParentRecord = ParentRecord;
                DataPack.LastParentId = Guid.Empty;
                DataPack.ReLoadData(this.UserID);
            }
            // The cast throws if the pack holds data of another type.
            apItems = (List<AgendaPravoItem>)DataPack.Data;

            if (this.ctrlShow != null)
            {
                ctrlShow.DataSource = apItems;
                // Inherited rights are added each time the data source is reset, so they reappear
                // after every reload.
                AgendaPravoInherit();
            }
        }

        /// <summary>
        /// Práva zděděná z rolí uživatele doplní do zobrazených práv klient balíku práv.
        /// </summary>
        private void AgendaPravoInherit()
        {
            AgendaPravoDataPackWeb client = (AgendaPravoDataPackWeb)WebModuleRegister.ObjectRegister.GetEmbeddedDataPackClient(PrvekAlias);
            client.DataPack = DataPack;
            client.Page = Page;
            client.AgendaPravoInherit(ctrlShow, UserID);
        }

        private void SetControls()
        {
            // The control is loaded from the CoreWeb assembly's embedded resource path and added
            // to phGrid before its DataSource is set.
            this.ctrlShow = (AgendaPravoShowCtrl)this.Page.LoadControl("~/App_Resource/CoreWeb.dll/" + AgendaPravoShowCtrl.PathOfASCXToLoad);

            ctrlShow.DataChanged += ctrl_DataChanged;
            ctrlShow.EditAble = Editable;

            phGrid.Controls.Add(ctrlShow);
            ctrlShow.DataSource = apItems;
            AgendaPravoInherit();
        }

 
        #endregion Data functions

        #region Load/Save data

        /// <summary>
        /// Reads idr, idpr and idpa from the request. A missing value reaches the Guid constructor
        /// or int.Parse as null and throws, as does a malformed one, and any exception here turns
        /// into a false return. idpa is cast to KodAgenda to pick the agenda, which then loads the
        /// parent record for the current user.
        /// </summary>
        private bool GetParams()
        {
            try
            {
                this.idRecord = new Guid(Request.Params.Get("idr"));
                Guid idPR = new Guid(Request.Params.Get("idpr"));
                int idPA = int.Parse(Request.Params.Get("idpa"));

                parentAgenda = WebModuleRegister.ObjectRegister.GetAgenda((KodAgenda)idPA);
                parentRecord = ParentAgenda.GetEditRecord(idPR, UserID, false);
            }
            catch
            {
                return false;
            }
            return true;
        }

        protected void SaveData()
        {
          // The change time is stamped on the parent before ParentReSave runs. Items are sent to
          // the server only when that call returns true; otherwise nothing is saved.
          ParentRecord.CasZmeny = DateTime.Now;
          // kontrola + pokracovat ulozi
          if (ParentReSave(ParentRecord))
          {

            ServerDataPack = ServerModuleRegister.ObjectRegister.GetServerEmbeddedDataPack(PrvekAlias);

            ServerDataPack.Data = apItems;
            ServerDataPack.ParentRecord = ParentRecord;
            // The server pack receives the in-memory apItems list and the parent record, and
            // writes them with the shared data access for this user.
            ServerDataPack.Save(BaseDataAccess.DataAccess, this.UserID);
          }
        }

        protected void SaveAndRefresh()
        {
            SaveData();
            Refresh();
        }


        /// <summary>
        /// Rebuilds the URL from the app-relative file path plus the original query string, so idr,
        /// idpr and idpa survive and GetParams succeeds after the redirect. A plain redirect is
        /// used on normal requests; during a DevExpress callback ASPxWebControl.RedirectOnCallback
        /// is used instead.
        /// </summary>
        protected void Refresh()
        {
            string url = string.Format("{0}{1}", Request.AppRelativeCurrentExecutionFilePath, Request.Url.Query);

            if (!Page.IsCallback)
                Response.Redirect(url);
            else
                ASPxWebControl.RedirectOnCallback(url);
        }
        #endregion Load/Save data

        #region form controls events
        /// <summary>
        /// Saves first, then reloads from the database so the control shows stored data. Because
        /// ctrlShow exists here, DPDataLoad also resets its data source and inherited rights before
        /// the explicit DataBind.
        /// </summary>
        void ctrl_DataChanged(object sender, EventArgs e)
        {
            SaveData();
            DPDataLoad(true);

            if (this.ctrlShow != null)
            {
                ctrlShow.DataBind();
            }
        }

        /// <summary>
        /// Only MI_REFRESH is handled; any other item name falls through without effect.
        /// </summary>
        void menuGrid_ItemClick(object source, DevExpress.Web.ASPxMenu.MenuItemEventArgs e)
        {
            switch (e.Item.Name)
            {
                case MI_REFRESH:
                    Refresh();
                    break;
            }
        }
        #endregion form controls events
    }
}
