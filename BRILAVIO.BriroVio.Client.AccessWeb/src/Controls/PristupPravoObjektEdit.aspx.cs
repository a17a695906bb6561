/*
 * Edits the access-right object attached to a parent record, in a popup page. Page_Load reads the
 * query parameters and resolves the parent agenda and record from them. It then loads the object
 * through the embedded data pack, builds the toolbar, and shows the view and grid control that
 * match the object's type. Toolbar type changes, and grid edits that imply a new type, set
 * ppObjekt.Info.Typ, save and redirect to the same URL, so the page is rebuilt from the saved
 * state. Other grid or group edits save, reload the data pack and rebind in place. Menu clicks and
 * control events run after Page_Load, so they rely on ppObjekt and the controls it created.
 */
using System;
using System.Collections.Generic;
using System.Web.UI;
using System.Web.UI.WebControls;
using DevExpress.Web.ASPxClasses;
using DevExpress.Web.ASPxEditors;
using DevExpress.Web.ASPxMenu;
using BRILAVIO.WebControls.DevExpr.ASPxMenu;
using BRILAVIO.BriroVio.Client.GlobalWeb;
using BRILAVIO.BriroVio.Client.GlobalWeb.Controls;
using BRILAVIO.BriroVio.Client.Access;
using BRILAVIO.BriroVio.Client.AccessWeb.Controls;
using BRILAVIO.BriroVio.Client.Base;
using BRILAVIO.BriroVio.Client.BaseObjects;
using BRILAVIO.BriroVio.Client.Global;
using BRILAVIO.BriroVio.Server.BaseDbObjects.BaseClientObjects;
using BRILAVIO.WebControls.DevExpr;
using MenuItem = DevExpress.Web.ASPxMenu.MenuItem;

namespace BRILAVIO.BriroVio.Client.AccessWeb.Controls
{
    /// <summary>
    /// Derives from PopupWindowDPPage and gives it the head, script and placeholder controls to
    /// fill, plus the data-pack alias and the parent agenda and record that GetParams resolves.
    /// </summary>
    public class PristupPravoObjektEdit : PopupWindowDPPage
    {
        #region konstanty
        /// <summary>
        /// Menu item names that menuGrid_ItemClick switches on. ApplyEditable uses MI_REFRESH to
        /// keep the refresh item enabled while every other item follows Editable.
        /// </summary>
        private const string MI_DLENADRUR = "MI_DLENADRUR";
        private const string MI_VLASTNI = "MI_VLASTNI";
        private const string MI_SKOPR = "MI_SKOPR";
        private const string MI_SKSNIM = "MI_SKSNIM";
        private const string MI_REFRESH = "MI_REFRESH";
        private const string MI_CLOSE = "MI_CLOSE";
        #endregion

        /// <summary>
        /// Taken from the "pop" query parameter in CreateControlControls.
        /// </summary>
        private string popupWindowName;
        /// <summary>
        /// Both stay null until SetControls loads one of them, and its if/else if loads at most one
        /// per request. Handlers and DPDataLoad check for null before touching them.
        /// </summary>
        private PristupPravoObjektStromCtrl ctrlStrom;
        private PristupPravoObjektSkupinaSnimacuCtrl ctrlSnimace;
        /// <summary>
        /// isNew is true when the "idr" parameter parses to Guid.Empty.
        /// </summary>
        private bool isNew;
        private Guid idRecord;

        /// <summary>
        /// Set by DPDataLoad from DataPack.Data. The event handlers change its Info and persist it
        /// through SaveData.
        /// </summary>
        protected PristupPravoObjekt ppObjekt;
        protected PristupPravoObjektTyp typPPO;

        //toolbarove tlacitka
        protected ASPxButton btnPristuoPravoSave;
        protected ASPxButton btnPristupPravoCancel;
        #region objekty pro praci s daty
        private WebEmbeddedDataPack dataPack;
        private Agenda parentAgenda;
        private EditRecord parentRecord;

        protected System.Web.UI.HtmlControls.HtmlHead head;
        protected Literal ltrScript;
        protected System.Web.UI.HtmlControls.HtmlGenericControl tagBody;
        protected System.Web.UI.HtmlControls.HtmlForm form1;
        protected DevExpress.Web.ASPxHiddenField.ASPxHiddenField hdnUniversal;
        protected PlaceHolder phBeforeControls;
        protected DevExpress.Web.ASPxMenu.ASPxMenu menuDataPack;
        protected MultiView mltControls;
        protected View viVlastni;
        protected ASPxLabel lblVlastni;
        protected View viDleNU;
        protected ASPxLabel lblNadrazenaUroven;
        protected View viSkupinySnimacu;
        protected ASPxLabel lblSkupinySnimacu;
        protected View viSkupinyOpravneni;
        protected ASPxLabel lblSkupinyOpr;
        protected TransferEdit transferSkupinaOpravneni;
        protected PlaceHolder phGrid;
        protected PlaceHolder placeAgendaList;
        protected PlaceHolder phAfterControls;

        public IServerEmbeddedDataPack ServerDataPack { get; set; }

        /// <summary>
        /// Resolved lazily by PrvekAlias on first access and cached for the rest of this page
        /// instance.
        /// </summary>
        public WebEmbeddedDataPack DataPack
        {
            get
            {
                if (dataPack == null)
                    dataPack = WebModuleRegister.ObjectRegister.GetEmbeddedDataPack(PrvekAlias);
                return dataPack;
            }
        }
        #region kolekce pro graficke ovladani pres drag and drop

        public override System.Web.UI.HtmlControls.HtmlGenericControl Head { get { return head; } }
        public override Literal ScriptHead { get { return ltrScript; } }
        public override PlaceHolder phBeforeCtrls { get { return phBeforeControls; } }
        public override PlaceHolder phAfterCtrls { get { return phAfterControls; } }
        public override System.Web.UI.HtmlControls.HtmlGenericControl BodyControl { get { return tagBody; } }
        #endregion kolekce pro graficke ovladani pres drag and drop

        protected override string PrvekAlias
        {
            get { return "PristupPravoObjekt"; }
        }

        protected override Agenda ParentAgenda
        {
            get { return parentAgenda; }
        }

        protected override EditRecord ParentRecord
        {
            get { return parentRecord; }
        }

        #endregion objekty pro praci s daty

        #region udalosti stranky
        /// <summary>
        /// GetParams must succeed before anything needs ParentAgenda or ParentRecord. DPDataLoad
        /// must run before SetControls, which reads ppObjekt.Info. If a parameter is invalid, only
        /// a message is shown and no data is loaded or menu built.
        /// </summary>
        protected void Page_Load(object sender, EventArgs e)
        {
            AutoHideParentModal = true;
            CreateControlControls();
            LocalizeControls();
            if (GetParams())
            {
                // Runs over whatever items the menu already holds. CreateMenu clears and rebuilds
                // them, then calls this again.
                ApplyEditable();
                DPDataLoad(true);
                CreateMenu();
                SetControls();
                return;
            }
            WebMessageBox.Show("Neplatné parametry");
        }

        private void LocalizeControls()
        {

        }


        #endregion udalosti stranky

        protected override string GetTitle()
        {
            return GetCaption();
        }

        /// <summary>
        /// Only placeholder {1} is used, so ParentAgenda does not affect the key. The key is
        /// "AgendaItemPrvek_Osoba_" plus GetPrvekAlias(), and the alias itself is returned when no
        /// resource exists for it.
        /// </summary>
        protected string GetCaption()
        {
            string myTrace = string.Format("AgendaItemPrvek_Osoba_{1}", ParentAgenda, GetPrvekAlias());
            myTrace = WebResourceManager.GetString(myTrace);
            if (myTrace == null)
                myTrace = GetPrvekAlias();
            return myTrace;
        }

        #region Trace
        /// <summary>
        /// Writes a breadcrumb table: agenda icon, agenda caption, parent record description, then
        /// the page caption. The caption and the description are HTML-encoded; the title is added
        /// as a raw literal.
        /// </summary>
        public void CreateTracer(PlaceHolder place)
        {
            string title = GetCaption();
            place.Controls.Add(new LiteralControl("<div class=\"vert-sep\"></div>"));
            place.Controls.Add(new LiteralControl("<table class=\"tracer-table\"><tr><td>"));
            place.Controls.Add(new Image { ID = "imgH", ImageUrl = WebResourceManager.GetIconWithRelativeUrl(ParentAgenda.ImageIndex) });
            place.Controls.Add(new LiteralControl("</td><td class=\"tracer-sep\">"));
            place.Controls.Add(new LiteralControl { Text = System.Web.HttpUtility.HtmlEncode(ParentAgenda.PresentCaption) });
            place.Controls.Add(new LiteralControl("</td><td> >"));
            place.Controls.Add(new LiteralControl { Text = System.Web.HttpUtility.HtmlEncode(ParentRecord.GetDescription()) });
            place.Controls.Add(new LiteralControl("</td><td> >"));
            place.Controls.Add(new LiteralControl(title));
            place.Controls.Add(new LiteralControl("</td></tr></table>"));
            place.Controls.Add(new LiteralControl("<div class=\"vert-sep\"></div>"));
        }
        #endregion Trace

        #region vytvoreni controls
        /// <summary>
        /// Renders the breadcrumb, then rebuilds the toolbar from scratch. It holds four type
        /// items, refresh, a page-size dropdown and close. Items posts back on click to
        /// menuGrid_ItemClick.
        /// </summary>
        private void CreateMenu()
        {

            CreateTracer(phBeforeControls);

            #region vytvoreni informacnich tlacitek
            menuDataPack.Width = Unit.Percentage(100);
            menuDataPack.ItemAutoWidth = false;

            menuDataPack.AutoPostBack = true;
            menuDataPack.ItemClick += menuGrid_ItemClick;
            menuDataPack.Items.Clear();

            var mi = new MenuItem();

            mi.Image.Url = @"~/support/images/icons/Small/" + WebResourceManager.GetIconUrl((Int32)KodAgenda.pDleNadrazene);
            mi.Text = WebResourceManager.GetString("WebBase_ObjektPristupControl_TypDleNadr");
            mi.BeginGroup = false;
            menuDataPack.Items.Add(mi);

            // An agenda id of 0 means the parent record is treated as an OrganizacniStruktura. The
            // "by parent" item is then usable on the client only if the structure has a parent
            // structure.
            if (ParentRecord.IdAgenda == 0)
            {
                mi.ClientEnabled = ((OrganizacniStruktura)ParentRecord).NadStruktura != null;
            }
            mi.Name = MI_DLENADRUR;
            mi = new MenuItem();
            mi.Image.Url = @"~/support/images/icons/Small/" + WebResourceManager.GetIconUrl((Int32)KodAgenda.pVlastni);
            mi.Text = WebResourceManager.GetString("WebBase_ObjektPristupControl_TypVlasti");
            mi.BeginGroup = true;
            menuDataPack.Items.Add(mi);
            mi.Name = MI_VLASTNI;

            mi = new MenuItem();
            mi.Image.Url = @"~/support/images/icons/Small/" + WebResourceManager.GetIconUrl((Int32)KodAgenda.pSkupinaOpravneni);
            mi.Text = WebResourceManager.GetString("WebBase_ObjektPristupControl_TypSkupOprav");
            mi.BeginGroup = false;
            menuDataPack.Items.Add(mi);
            mi.Name = MI_SKOPR;

            mi = new MenuItem();
            mi.Image.Url = @"~/support/images/icons/Small/" + WebResourceManager.GetIconUrl((Int32)KodAgenda.pSkupinasnimacu);
            mi.Text = WebResourceManager.GetString("WebBase_ObjektPristupControl_TypSkupSnim");
            mi.BeginGroup = false;
            menuDataPack.Items.Add(mi);
            mi.Name = MI_SKSNIM;
            #region refrest & filtr & page size

            mi = new MenuItem();
            mi.Image.Url = WebResourceManager.GetIconWithRelativeUrl((Int32)KodAgenda.pObnovIObrazovku);
            mi.Text = WebResourceManager.GetString("FormMenuItem_bbiZaznamObnovitData");
            mi.Name = MI_REFRESH;
            mi.BeginGroup = true;
            menuDataPack.Items.Add(mi);

            // The page-size item carries the user's current grid page size as DataItem. It has no
            // Name, so ApplyEditable disables it too when the page is not editable. Its
            // PageCountChanged event drives AgendaList_PageCountChanged.
            mi = new BRILAVIO.WebControls.DevExpr.ASPxMenu.MenuItem();
            mi.DataItem = ((BasePage)Page).SessionHandler.UserConfig.GridPageSize;
            mi.Template = new MenuDropDownTemplate();
            ((MenuDropDownTemplate)mi.Template).PageCountChanged += AgendaList_PageCountChanged;
            
            mi.BeginGroup = true;
            menuDataPack.Items.Add(mi);
            #endregion refrest & filtr & page size
            #region ukoncit
            mi = new MenuItem();
            mi.Image.Url = WebResourceManager.GetIconWithRelativeUrl((Int32)KodAgenda.pZaklOkno);
            mi.Text = WebResourceManager.GetString("FormMenuItem_bbiMenuZavrit");
            mi.BeginGroup = true;
            // Closes the window in the browser and does not post back, so menuGrid_ItemClick never
            // sees it.
            mi.NavigateUrl = "javascript:window.close();";
            mi.Name = MI_CLOSE;

            menuDataPack.Items.Add(mi);
            #endregion ukoncit
            
            #endregion vytvoreni informacnich tlacitek

            ApplyEditable();

        }


        private void ApplyEditable()
        {
            // Items without a Name, such as the page-size dropdown, also differ from MI_REFRESH,
            // so they follow Editable as well.
            foreach (MenuItem item in menuDataPack.Items)
            {
                if (item.Name != MI_REFRESH)
                    item.Enabled = Editable;
            }
        }

        #endregion vytvoreni controls

        #region Data

        /// <summary>
        /// With withDBRebind the pack is pointed at the current parent record, its LastParentId is
        /// reset to Guid.Empty, and the data is reloaded for the current user. Either way ppObjekt
        /// is taken from the pack, and whichever grid control exists gets the new collection.
        /// During Page_Load neither control exists yet, so only ppObjekt is set.
        /// </summary>
        private void DPDataLoad(bool withDBRebind)
        {
            if (withDBRebind)
            {
                DataPack.ParentRecord = ParentRecord;
                DataPack.LastParentId = Guid.Empty;
                DataPack.ReLoadData(((BasePage)Page).UserID);
            }
            ppObjekt = (PristupPravoObjekt)DataPack.Data;
            if (ctrlStrom != null)
                ctrlStrom.DataSource = ppObjekt.Data.Pristup;
            if (ctrlSnimace != null)
                ctrlSnimace.DataSource = ppObjekt.Data.PristupSkupinaSnimac;

        }


        /// <summary>
        /// Shows the view for the object's type. It then picks the grid from the effective type:
        /// for DleNadrazene the parent's type decides. For example, DleNadrazene with TypParent
        /// SkupinaSnimacu loads the reader-group control, and with TypParent Vlastni it loads the
        /// tree control. A type outside the four cases leaves the active view unchanged.
        /// </summary>
        private void SetControls()
        {
            switch (ppObjekt.Info.Typ)
            {
                case PristupPravoObjektTyp.DleNadrazene:
                    mltControls.ActiveViewIndex = mltControls.Views.IndexOf(viDleNU);
                    lblNadrazenaUroven.Text = WebResourceManager.GetString("WebBase_ObjektPristupControl_TypDleNadr")
                                              + ": " + ppObjekt.Info.OrganizacniStrukturaAccess;
                    break;
                case PristupPravoObjektTyp.Vlastni:
                    mltControls.ActiveViewIndex = mltControls.Views.IndexOf(viVlastni);
                    lblVlastni.Text = WebResourceManager.GetString("WebBase_ObjektPristupControl_TypVlasti");
                    break;
                case PristupPravoObjektTyp.SkupinaOpravneni:
                    mltControls.ActiveViewIndex = mltControls.Views.IndexOf(viSkupinyOpravneni);
                    lblSkupinyOpr.Text = WebResourceManager.GetString("WebBase_ObjektPristupControl_TypSkupOprav");
                    transferSkupinaOpravneni.KodAgenda = new List<KodAgenda> {KodAgenda.SkupinaOpravneni};
                    transferSkupinaOpravneni.EditValue = ppObjekt.Info.SkupinaOpravneni;
                    transferSkupinaOpravneni.AutoPostBack = true;
                    // Attached again on each request, because SetControls runs from every
                    // Page_Load with valid parameters.
                    transferSkupinaOpravneni.EditRecordChanged += transferSkupinaOpravneni_EditRecordChanged;
                    break;
                case PristupPravoObjektTyp.SkupinaSnimacu:
                    mltControls.ActiveViewIndex = mltControls.Views.IndexOf(viSkupinySnimacu);
                    lblSkupinySnimacu.Text = WebResourceManager.GetString("WebBase_ObjektPristupControl_TypSkupSnim");
                    break;
            }

            // grid selects the tree control (own rights or a rights group); trida selects the
            // reader-group control.
            var grid = ppObjekt.Info.Typ == PristupPravoObjektTyp.Vlastni ||
                       ppObjekt.Info.Typ == PristupPravoObjektTyp.SkupinaOpravneni;
            var trida = ppObjekt.Info.Typ == PristupPravoObjektTyp.SkupinaSnimacu;

            if(ppObjekt.Info.Typ == PristupPravoObjektTyp.DleNadrazene)
            {
                grid = ppObjekt.Info.TypParent == PristupPravoObjektTyp.Vlastni ||
                       ppObjekt.Info.TypParent == PristupPravoObjektTyp.SkupinaOpravneni;
                trida = ppObjekt.Info.TypParent == PristupPravoObjektTyp.SkupinaSnimacu;
            }

            if (grid)
            {

                // The user control is loaded from a resource path inside AccessWeb.dll. It is
                // added to phGrid before being bound, and it gets the user's page size and the
                // page's Editable flag.
                ctrlStrom = (PristupPravoObjektStromCtrl)Page.LoadControl(@"~/App_Resource/AccessWeb.dll/" + PristupPravoObjektStromCtrl.PathOfASCXToLoad);

                ctrlStrom.DataChanged += ctrl_DataChanged;
                ctrlStrom.SettingsPager.PageSize = ((BasePage)Page).SessionHandler.UserConfig.GridPageSize;
                ctrlStrom.EditAble = Editable;
                phGrid.Controls.Add(ctrlStrom);
                ctrlStrom.DataSource = ppObjekt.Data.Pristup;
                ctrlStrom.DataBind();
                
            }
            else if (trida)
            {

                ctrlSnimace = (PristupPravoObjektSkupinaSnimacuCtrl)Page.LoadControl(@"~/App_Resource/AccessWeb.dll/" + PristupPravoObjektSkupinaSnimacuCtrl.PathOfASCXToLoad);
                ctrlSnimace.DataChanged += ctrlSnimace_DataChanged;
                ctrlSnimace.SettingsPager.PageSize = ((BasePage)Page).SessionHandler.UserConfig.GridPageSize;
                ctrlSnimace.EditAble = Editable;
                phGrid.Controls.Add(ctrlSnimace);
                ctrlSnimace.DataSource = ppObjekt.Data.PristupSkupinaSnimac;
                ctrlSnimace.DataBind();
            }

        }
        #endregion Data

        #region Events
        private void CreateControlControls()
        {
            //povinne parametry popup okna
            popupWindowName = Request.Params.Get("pop");
        }

        /// <summary>
        /// Parses "idr", "idpr", "idpa" and "ppot" and resolves the parent agenda and its edit
        /// record. Any exception counts as invalid parameters and returns false, including a
        /// missing parameter, a bad Guid or integer, or a failure in GetAgenda or GetEditRecord.
        /// Fields set before the failure keep their values.
        /// </summary>
        private bool GetParams()
        {
            try
            {
                idRecord = new Guid(Request.Params.Get("idr"));
                isNew = idRecord == Guid.Empty;

                var idrp = new Guid(Request.Params.Get("idpr"));
                var ida = int.Parse(Request.Params.Get("idpa"));
                parentAgenda = WebModuleRegister.ObjectRegister.GetAgenda((KodAgenda)ida);
                parentRecord = ParentAgenda.GetEditRecord(idrp, ((BasePage)Page).UserID, false);

                typPPO = (PristupPravoObjektTyp)int.Parse(Request.Params.Get("ppot"));

            }
            catch
            {
                return false;
            }
            return true;
        }

        /// <summary>
        /// Ulozeni dat
        /// </summary> 
        protected void SaveData()
        {
            // The parent record gets the current local time and is re-saved first. The access
            // object is written through the server data pack only when ParentReSave returns true;
            // otherwise nothing is saved and no error is raised.
            ParentRecord.CasZmeny = DateTime.Now;
            if (ParentReSave(ParentRecord))
            {
                ServerDataPack = BRILAVIO.BriroVio.Server.GlobalService.ServerModuleRegister.ServerModuleRegister.ObjectRegister.GetServerEmbeddedDataPack(PrvekAlias);
                ServerDataPack.Data = ppObjekt;
                ServerDataPack.ParentRecord = ParentRecord;
                ServerDataPack.Save(BRILAVIO.BriroVio.Server.BaseDbObjects.BaseDataAccess.DataAccess, ((BasePage)Page).UserID);
            }
        }

        /// <summary>
        /// Saves and then reloads the page, so the view, menu and grid are rebuilt for the possibly
        /// changed type.
        /// </summary>
        protected void SaveAndRefresh()
        {
            SaveData();
            Refresh();
        }

        /// <summary>
        /// Redirects to the same relative path with the original query string, so GetParams sees
        /// the same parameters again. A normal postback uses Response.Redirect, which ends the
        /// response. A callback request uses the DevExpress callback redirect instead.
        /// </summary>
        protected void Refresh()
        {
            string url = String.Format("{0}{1}", Request.AppRelativeCurrentExecutionFilePath, Request.Url.Query);
            if (!Page.IsCallback)
                Response.Redirect(url);
            else
                ASPxWebControl.RedirectOnCallback(url);
        }
        #endregion Events

        #region skupinaOpravneni
        /// <summary>
        /// Stores the newly chosen rights group on the object, saves, reloads the pack and rebinds
        /// the tree grid with the result.
        /// </summary>
        void transferSkupinaOpravneni_EditRecordChanged(object sender, EventArgs e)
        {
            ppObjekt.Info.SkupinaOpravneni = (SkupinaOpravneni)transferSkupinaOpravneni.EditValue;
            SaveData();
            DPDataLoad(true);
            if (ctrlStrom != null)
                ctrlStrom.DataBind();
        }

        /// <summary>
        /// An edit in the tree grid while the type is not Vlastni, for example an inherited
        /// DleNadrazene list, turns the object into its own rights. It then saves and reloads the
        /// page so the view matches. If the type is already Vlastni, it saves, reloads the data and
        /// rebinds in place without a redirect.
        /// </summary>
        private void ctrl_DataChanged(object sender, PristupPravoItemDataChangeArgs e)
        {
            if (ppObjekt.Info.Typ != PristupPravoObjektTyp.Vlastni)
            {
                ppObjekt.Info.Typ = PristupPravoObjektTyp.Vlastni;
                SaveAndRefresh();
                return;
            }
            SaveData();
            DPDataLoad(true);
            if (ctrlStrom != null)
                ctrlStrom.DataBind();
        }

        /// <summary>
        /// Same pattern for the reader-group grid: an edit under another type switches the object
        /// to SkupinaSnimacu and reloads the page; otherwise it saves and rebinds in place.
        /// </summary>
        void ctrlSnimace_DataChanged(object sender, EventArgs e)
        {
            if (ppObjekt.Info.Typ != PristupPravoObjektTyp.SkupinaSnimacu)
            {
                ppObjekt.Info.Typ = PristupPravoObjektTyp.SkupinaSnimacu;
                SaveAndRefresh();
                return;
            }
            SaveData();
            DPDataLoad(true);
            if (ctrlSnimace != null)
                ctrlSnimace.DataBind();
        }
        #endregion

        /// <summary>
        /// Each of the four type items sets the type and then saves and reloads the page. Refresh
        /// only reloads the page, without saving. Any other item name, such as the unnamed
        /// page-size item, is ignored.
        /// </summary>
        private void menuGrid_ItemClick(object source, MenuItemEventArgs e)
        {

            switch (e.Item.Name)
            {
                case MI_DLENADRUR:
                    ppObjekt.Info.Typ = PristupPravoObjektTyp.DleNadrazene;
                    SaveAndRefresh();
                    break;
                case MI_SKOPR:
                    ppObjekt.Info.Typ = PristupPravoObjektTyp.SkupinaOpravneni;
                    SaveAndRefresh();
                    break;
                case MI_SKSNIM:
                    ppObjekt.Info.Typ = PristupPravoObjektTyp.SkupinaSnimacu;
                    SaveAndRefresh();
                    break;
                case MI_VLASTNI:
                    ppObjekt.Info.Typ = PristupPravoObjektTyp.Vlastni;
                    SaveAndRefresh();
                    break;
                case MI_REFRESH:
                    Refresh();
                    break;
                default:
                    return;
            }

        }

        /// <summary>
        /// Takes the page size from the session's user configuration and rebinds whichever grid
        /// control this request loaded.
        /// </summary>
        void AgendaList_PageCountChanged(object sender, EventArgs e)
        {
            
            if (ctrlStrom != null)
            {
                ctrlStrom.SettingsPager.PageSize = SessionHandler.UserConfig.GridPageSize;
                ctrlStrom.DataBind();
            }
            if (ctrlSnimace != null)
            {
                ctrlSnimace.SettingsPager.PageSize = SessionHandler.UserConfig.GridPageSize;
                ctrlSnimace.DataBind();
            }
        }
    }
}
