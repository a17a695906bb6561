/*
 * Shows the identifiers currently assigned to a parent object in a DevExpress grid, as an embedded
 * control with a menu for adding, removing and marking identifiers as lost. On every load it sets
 * up the grid columns and the menu, reloads the data pack from the database for the page's user
 * and binds the assigned list. Removing or marking lost moves the selected identifiers from the
 * assigned list to the unassigned list with state 0 or 2. It then saves the parent record and the
 * data pack, reloads and rebinds. Adding is done in a browser popup edit page.
 */
namespace BRILAVIO.BriroVio.Client.AccessWeb.Controls
{
    using System;
    using System.Collections.Generic;
    using System.Drawing;
    using Unit = System.Web.UI.WebControls.Unit;
    using DevExpress.Web.ASPxEditors;
    using DevExpress.Web.ASPxGridView;
    using DevExpress.Web.ASPxMenu;
    using BRILAVIO.BriroVio.Client.Global;
    using BRILAVIO.BriroVio.Client.GlobalWeb;
    using BRILAVIO.BriroVio.Client.GlobalWeb.Controls;
    using BRILAVIO.BriroVio.Client.Access;
    using BRILAVIO.BriroVio.Server.BaseDbObjects;
    using BRILAVIO.BriroVio.Server.GlobalService;
    using ServerModuleRegister = BRILAVIO.BriroVio.Server.GlobalService.ServerModuleRegister;
    using BRILAVIO.BriroVio.Client.BaseObjects;
    using BRILAVIO.BriroVio.Server.BaseDbObjects.BaseClientObjects;

    /// <summary>
    /// UserControl pro identifikátory přiřazené objektu
    /// </summary>
    public class ObjektIdentifikatorCtrl : WebEmbeddedControl
    {
        /// <summary>
        /// Backing field for EditAble; it is read only by ApplyEditable, which runs inside
        /// CreateMenu during Page_Load, so a value set later does not change the menu items in that
        /// request.
        /// </summary>
        private bool editable; // enable or disable edit this control
        /// <summary>
        /// Only the Width override reads or writes this; CreateGrid and CreateMenu size the grid
        /// and menu to 100% regardless of it.
        /// </summary>
        private Unit width;  // width of control

        /// <summary>
        /// Kept so ApplyEditable can enable or disable the three action items after CreateMenu has
        /// built them.
        /// </summary>
        private MenuItem miAdd;
        private MenuItem miRemove;
        private MenuItem miZtracen;

        private List<AgendaPrvekItem> listItems;

        protected ASPxMenu menuDataPack;
        protected ASPxGridView gridDataPack;
        protected ASPxButton btnRefreshCinnosti;

        /// <summary>
        /// Item names shared by the server click switch and the generated client script, so both
        /// compare against the same values.
        /// </summary>
        private const string MI_ADD = "MI_ADD";
        private const string MI_REMOVE = "MI_REMOVE";
        private const string MI_ZTRACEN = "MI_ZTRACEN";

        #region events
        /// <summary>
        /// Grid and menu setup come before the data load, and the load runs on every request,
        /// postbacks included. Because postback events are raised after Load, the menu click
        /// handlers work on the freshly reloaded Data.
        /// </summary>
        protected void Page_Load(object sender, EventArgs e)
        {
            this.CreateGrid();
            this.CreateMenu();
            this.CreateControl();

            this.GridDataLoad(true);

            this.Controls.Add(gridDataPack);
            this.gridDataPack.DataBind();
        }
        #endregion

        private void CreateControl()
        { 
        }

        /// <summary>
        /// With withDBRebind true, clears LastParentId on the data pack and reloads it for the
        /// current page user, then takes its Data into this control. With false it only rebinds to
        /// the Data already held. Data must be an ObjektIdentifikator, since the grid source is its
        /// assigned list only.
        /// </summary>
        private void GridDataLoad(Boolean withDBRebind)
        {
            if (withDBRebind)
            {
                ((EmbeddedDataPack)this.DataPack).LastParentId = Guid.Empty;
                ((EmbeddedDataPack)this.DataPack).ReLoadData(((GlobalWeb.BasePage)this.Page).UserID);
                this.Data = ((EmbeddedDataPack)this.DataPack).Data;
            }

            this.gridDataPack.DataSource = ((BRILAVIO.BriroVio.Client.Access.ObjektIdentifikator)Data).IdentifikatoryPrirazene;
        }

        /// <summary>
        /// Sets visual style of grid
        /// </summary>
        private void CreateGrid()
        {
            this.gridDataPack.Settings.ShowHorizontalScrollBar = true;
            this.gridDataPack.Settings.ShowGroupPanel = false;
            this.gridDataPack.SettingsBehavior.AllowGroup = false;
            this.gridDataPack.SettingsBehavior.ColumnResizeMode = ColumnResizeMode.Control;
            this.gridDataPack.SettingsPager.PageSize = 10;
            // IdRecord is the key that RemoveRecords and ZtracenRecords read back from the
            // selection and cast to Guid.
            this.gridDataPack.KeyFieldName = "IdRecord";
            this.gridDataPack.Width = Unit.Percentage(100);

            // Single selection in the grid UI; the remove and lost loops still handle a list of
            // any length.
            this.gridDataPack.SettingsBehavior.AllowMultiSelection = false;
            // The agenda supplies the item lists for the Technologie and Typ combo box columns
            // below.
            BRILAVIO.BriroVio.Client.GlobalWeb.Agenda agenda = WebModuleRegister.ObjectRegister.GetAgenda(KodAgenda.ObjektyData);

            foreach (GridViewColumn col in this.gridDataPack.Columns)
            {
                // Columns are matched by Name for localized captions; a column with any other name
                // keeps the caption from the markup.
                switch (col.Name)
                {
                    case "EvidencniCislo":
                        col.Caption = BRILAVIO.BriroVio.Client.GlobalWeb.WebResourceManager.GetString("WebAccess_ObjektIdentifikator_EvCislo");
                        break;
                    case "Technologie":
                        col.Caption = BRILAVIO.BriroVio.Client.GlobalWeb.WebResourceManager.GetString("WebAccess_ObjektIdentifikator_Technologie");
                        break;
                    case "InterniCislo":
                        col.Caption = BRILAVIO.BriroVio.Client.GlobalWeb.WebResourceManager.GetString("WebAccess_ObjektIdentifikator_IntCislo");
                        break;
                    case "Typ":
                        col.Caption = BRILAVIO.BriroVio.Client.GlobalWeb.WebResourceManager.GetString("WebAccess_ObjektIdentifikator_Typ");
                        break;
                    case "PlatnostOd":
                        col.Caption = BRILAVIO.BriroVio.Client.GlobalWeb.WebResourceManager.GetString("WebAccess_ObjektIdentifikator_PlatnostOd");
                        break;
                    case "PlatnostDo":
                        col.Caption = BRILAVIO.BriroVio.Client.GlobalWeb.WebResourceManager.GetString("WebAccess_ObjektIdentifikator_PlatnostDo");
                        break;
                    case "Blokace":
                        col.Caption = BRILAVIO.BriroVio.Client.GlobalWeb.WebResourceManager.GetString("WebAccess_ObjektIdentifikator_Blokace");
                        break;
                    case "Poznamka":
                        col.Caption = BRILAVIO.BriroVio.Client.GlobalWeb.WebResourceManager.GetString("WebAccess_ObjektIdentifikator_Poznamka");
                        break;
                }
                // Combo box columns are matched by FieldName, not Name, when their item lists are
                // filled.
                if (col is GridViewDataComboBoxColumn)
                    switch ((col as GridViewDataComboBoxColumn).FieldName)
                    {
                        case "Technologie":
                            ((GridViewDataComboBoxColumn)col).PropertiesComboBox.Items.AddRange(agenda.CreateListCollection("Technologie"));
                            break;
                        case "Typ":
                            ((GridViewDataComboBoxColumn)col).PropertiesComboBox.Items.AddRange(agenda.CreateListCollection("Typ"));
                            break;
                    }
            }
        }

        /// <summary>
        /// Creates menu items for grid.
        /// </summary>
        private void CreateMenu()
        {
            this.menuDataPack.Width = Unit.Percentage(100);
            this.menuDataPack.ItemAutoWidth = false;

            string msgDel = String.Format(WebResourceManager.GetString("Web_Echo_Exec_DeleteMulti"));
            string msgSel = String.Format(WebResourceManager.GetString("Web_Echo_Exec_DeleteMulti_ErrSelect"));
            // Doubled braces are literal braces in String.Format; the result is a function that
            // calls MenuGridItemClick with the two messages and the agenda code as an integer.
            this.menuDataPack.ClientSideEvents.ItemClick = String.Format("function(s, e) {{MenuGridItemClick(s,e,\"{0}\",\"{1}\",\"{2}\"); PrePostBackValidGridMenu(s,e);}}", msgDel, msgSel, (int)this.KodAgenda);

            // CreateMenu runs on every load, so the items are cleared first to avoid adding them
            // again.
            this.menuDataPack.Items.Clear();
            this.menuDataPack.AutoPostBack = true;
            // The subscription is made on every load; with AutoPostBack each click posts back to
            // menuGrid_ItemClick.
            this.menuDataPack.ItemClick += new MenuItemEventHandler(this.menuGrid_ItemClick);

            MenuItem mi = new MenuItem();
            mi.Image.Url = "~/support/images/icons/Small/" + BRILAVIO.BriroVio.Client.GlobalWeb.WebResourceManager.GetIconUrl(120); //nova
            mi.Text = BRILAVIO.BriroVio.Client.GlobalWeb.WebResourceManager.GetString("Web_Embedded_Add");
            mi.BeginGroup = true;
            this.menuDataPack.Items.Add(mi);
            miAdd = mi;
            // Add opens the edit page in a popup with Guid.Empty as the record id, and passes the
            // current tick count as the second argument. This is why the server handler does
            // nothing for MI_ADD.
            miAdd.NavigateUrl = "javascript:PopupWindowOpen('" + GetUrlPopup(Guid.Empty) + "', '" + DateTime.Now.Ticks + "', 600, 400, true);";
            miAdd.Name = MI_ADD;

            mi = new MenuItem();
            mi.Image.Url = "~/support/images/icons/Small/" + BRILAVIO.BriroVio.Client.GlobalWeb.WebResourceManager.GetIconUrl(121); //oprava
            mi.Text = BRILAVIO.BriroVio.Client.GlobalWeb.WebResourceManager.GetString("Web_Embedded_Remove");
            this.menuDataPack.Items.Add(mi);
            miRemove = mi;
            miRemove.Name = MI_REMOVE;

            mi = new MenuItem();
            mi.Image.Url = "~/support/images/icons/Small/" + BRILAVIO.BriroVio.Client.GlobalWeb.WebResourceManager.GetIconUrl(121); //oprava
            mi.Text = BRILAVIO.BriroVio.Client.GlobalWeb.WebResourceManager.GetString("Web_ObjektIdentifikator_Ztracen");
            this.menuDataPack.Items.Add(mi);
            miZtracen = mi;
            miZtracen.Name = MI_ZTRACEN;

            string odebrat = WebResourceManager.GetString("WebAccess_ObjektIdentifikatorControl_Odebrat");
            string ztracen = WebResourceManager.GetString("WebAccess_ObjektIdentifikatorControl_Ztracen");

            string odebratClick = string.Format("ObjektIdentifikatorOdebrat(e,'{0}');", odebrat);
            string ztracenClick = string.Format("ObjektIdentifikatorZtracen(e,'{0}');", ztracen);
            // Replaces the ItemClick script set above. The final script calls
            // ObjektIdentifikatorOdebrat or ObjektIdentifikatorZtracen with its localized message
            // only when the remove or lost item is clicked.
            this.menuDataPack.ClientSideEvents.ItemClick = String.Format("function(s,e){{ if (e.item.name == '{0}'){{ {1} }} if (e.item.name == '{2}'){{ {3} }} }}", MI_REMOVE, odebratClick, MI_ZTRACEN, ztracenClick);

            mi = new MenuItem();
            mi.Image.Url = WebResourceManager.GetIconWithRelativeUrl(14);
            mi.Text = WebResourceManager.GetString("FormMenuItem_bbiZaznamObnovitData");
            // MI_REFRESH has no case in menuGrid_ItemClick; its postback only reruns Page_Load,
            // which reloads the data from the database.
            mi.Name = "MI_REFRESH";
            mi.BeginGroup = true;
            this.menuDataPack.Items.Add(mi);

            // Must come after the items are created, because ApplyEditable dereferences miAdd,
            // miZtracen and miRemove.
            this.ApplyEditable();
        }

        /// <summary>
        /// Placeholders are out of order: {1} is the record guid (idr), {3} the parent IdRecord
        /// (idpr), {4} the parent IdAgenda (idpa) and {2} the tick count (rnd). ParentRecord must
        /// be set before CreateMenu calls this.
        /// </summary>
        private String GetUrlPopup(Guid guid)
        {
            return this.Page.ResolveClientUrl(String.Format("~/App_Resource/AccessWeb.dll/{0}.ObjektIdentifikatorEdit.aspx?idr={1}&idpr={3}&idpa={4}&rnd={2}&pop=popupCinnosObjekt", "BRILAVIO.BriroVio.Client.AccessWeb.Controls", guid, DateTime.Now.Ticks, ParentRecord.IdRecord, ParentRecord.IdAgenda));
        }

        private void ApplyEditable()
        {
            this.miAdd.Enabled = this.EditAble;
            this.miZtracen.Enabled = this.EditAble;
            this.miRemove.Enabled = this.EditAble;
        }

        /// <summary>
        /// For each selected IdRecord, searches the assigned list linearly, sets Stav to 0 and
        /// moves the match to the unassigned list; ids with no match are skipped. With no selection
        /// nothing is saved or reloaded.
        /// </summary>
        private void RemoveRecords()
        {

            var fs = this.gridDataPack.GetSelectedFieldValues(new string[] { "IdRecord" });

            if (fs.Count > 0)
            {
                Identifikator target;
                Guid uid;

                foreach (object rec in fs)
                {
                    target = null;
                    // The key values must be Guids, or this cast throws.
                    uid = (Guid)rec;
                    foreach (Identifikator i in ((ObjektIdentifikator)Data).IdentifikatoryPrirazene)
                    {
                        if (i.IdRecord == uid)
                        {
                            target = i;
                            // Leaving the inner loop before the Remove below keeps the list from
                            // changing while it is enumerated.
                            break;
                        }
                    }
                    if (target != null)
                    {
                        target.Stav = 0;
                        ((ObjektIdentifikator)Data).IdentifikatoryPrirazene.Remove(target);
                        ((ObjektIdentifikator)Data).IdentifikatoryNeprirazene.Add(target);
                    }
                }
                this.SaveDataPack((ObjektIdentifikator)Data);
                // Reloading from the database after the save makes the grid show the stored state
                // rather than the in-memory lists.
                this.GridDataLoad(true);
                gridDataPack.Selection.UnselectAll();
                gridDataPack.DataBind();
            }
        }



        /// <summary>
        /// Same flow as RemoveRecords, except the moved identifiers get Stav 2.
        /// </summary>
        private void ZtracenRecords()
        {

            var fs = this.gridDataPack.GetSelectedFieldValues(new string[] { "IdRecord" });

            if (fs.Count > 0)
            {
                Identifikator target;
                Guid uid;

                foreach (object rec in fs)
                {
                    target = null;
                    uid = (Guid)rec;
                    foreach (Identifikator i in ((ObjektIdentifikator)Data).IdentifikatoryPrirazene)
                    {
                        if (i.IdRecord == uid)
                        {
                            target = i;
                            break;
                        }
                    }
                    if (target != null)
                    {
                        target.Stav = 2;
                        ((ObjektIdentifikator)Data).IdentifikatoryPrirazene.Remove(target);
                        ((ObjektIdentifikator)Data).IdentifikatoryNeprirazene.Add(target);
                    }
                }
                this.SaveDataPack((ObjektIdentifikator)Data);
                this.GridDataLoad(true);
                gridDataPack.Selection.UnselectAll();
                gridDataPack.DataBind();
            }
        }

        /// <summary>
        /// Saves all data pack to the Database
        /// </summary>
        public void SaveDataPack(BRILAVIO.BriroVio.Client.Access.ObjektIdentifikator identifikatory)
        {
            // Stamps the parent's change time, then re-saves the parent for the page user. Only if
            // that returns true is the server data pack for this alias given the identifiers and
            // parent and saved; on false nothing more is saved and no error is raised here.
            ParentRecord.CasZmeny = DateTime.Now;

            if (ParentReSave(ParentRecord, ((GlobalWeb.BasePage)this.Page).UserID))
            {
                var S = ServerModuleRegister.ServerModuleRegister.ObjectRegister.GetServerEmbeddedDataPack(this.PrvekAlias);
                S.Data = identifikatory;
                S.ParentRecord = ParentRecord;
                S.Save(BaseDataAccess.DataAccess, ((GlobalWeb.BasePage)this.Page).UserID);
            }
        }


        protected override String GetPrvekAlias()
        {
            return "ObjektIdentifikator";
        }

        protected override string GetCaption()
        {
            // The key depends only on the alias, giving AgendaItemPrvek_Osoba_ObjektIdentifikator;
            // a null lookup falls back to the alias itself.
            string caption = string.Format("AgendaItemPrvek_Osoba_{1}", Agenda.ToString(), GetPrvekAlias());
            caption = WebResourceManager.GetString(caption);
            if (caption == null)
            {
                caption = GetPrvekAlias();
            }
            return caption;
        }

        #region properties

        public override string PathOfASCX
        {
            // Resource name of the embedded ascx markup for this control.
            get { return "BRILAVIO.BriroVio.Client.AccessWeb.Controls.ObjektIdentifikatorCtrl.ascx"; }
        }

        public override bool EditAble
        {
            get
            {
                return this.editable;
            }
            set
            {
                this.editable = value;
            }
        }

        public override Unit Width
        {
            get
            {
                return this.width;
            }
            set
            {
                this.width = value;
            }
        }

        public override bool Required
        {
            // Always false; the setter ignores the assigned value.
            get
            {
                return false;
            }
            set
            {
            }
        }

        #endregion
        #region public functions

        public override Boolean ValidateControl()
        {
            // Always reports the control as valid.
            return true;
        }
        #endregion

        private void menuGrid_ItemClick(object source, MenuItemEventArgs e)
        {
            // Dispatches on the item Name. MI_ADD is a no-op because the popup does the adding,
            // and names without a case, such as MI_REFRESH, do nothing beyond the postback.
            switch (e.Item.Name)
            {
                case MI_REMOVE:
                    this.RemoveRecords();
                    break;
                case MI_ADD:
                    break;
                case MI_ZTRACEN:
                    this.ZtracenRecords();
                    break;
            }
        }

        protected void gridDataPack_PageIndexChanged(object sender, EventArgs e)
        {

        }
    }
}
