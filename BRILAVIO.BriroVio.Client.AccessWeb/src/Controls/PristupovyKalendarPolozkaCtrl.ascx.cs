/*
 * Edits the parent record's calendar items in an inline grid, one selected year at a time. A menu
 * lets the user choose the year, add a row or add six computed movable days. Every request reloads
 * the full item list from the embedded data pack, keeps it in DataSource and binds only the
 * selected year's items. Inserts, edits and menu additions change that shared list, then save the
 * parent record and the whole list through the server data pack, and rebind without reloading. The
 * selected year survives postbacks in view state, and dates act as row keys, so a date may appear
 * only once.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Web;
using System.Web.UI;
using System.Web.UI.WebControls;

using BRILAVIO.BriroVio.Client.Access;
using BRILAVIO.BriroVio.Client.GlobalWeb;
using BRILAVIO.BriroVio.Client.GlobalWeb.Utility;
using BRILAVIO.BriroVio.Server.BaseDbObjects.BaseClientObjects;
using BRILAVIO.BriroVio.Server.BaseDbObjects;
using BRILAVIO.BriroVio.Server.GlobalService.ServerModuleRegister;
using BRILAVIO.BriroVio.Client.GlobalWeb.Controls;
using BRILAVIO.BriroVio.Client.BaseObjects;
using BRILAVIO.BriroVio.Client.Global;

using DevExpress.Web.Data;
using DevExpress.Data;
using DevExpress.Web.ASPxGridView;
using DevExpress.Web.ASPxEditors;

namespace BRILAVIO.BriroVio.Client.AccessWeb.Controls
{
    public class PristupovyKalendarPolozkaCtrl : WebEmbeddedControl
    {
    #region Variables

        private bool editable;
        private Unit width;
        /// <summary>
        /// Selected year; starts at the current year, changes through the year dropdown in the menu
        /// and is kept in the view state for the following requests.
        /// </summary>
        int year = DateTime.Now.Year;
        /// <summary>
        /// Kept so that the year change handler can put the new year into this menu item's DataItem
        /// after the menu has been built.
        /// </summary>
        private DevExpress.Web.ASPxMenu.MenuItem itemYear;
        protected DevExpress.Web.ASPxMenu.ASPxMenu menuDataPack;
        protected ASPxGridView gridSvatek;

    #endregion

    #region Properties

        /// <summary>
        /// After GridDataLoad this is the same list object as Data, since the cast does not copy,
        /// so adding to it also adds to Data. It holds the items of all years, while the grid only
        /// gets the selected year's slice.
        /// </summary>
        public List<PristupovyKalendarPolozka> DataSource { get; set; }

    #endregion

    #region Methods

        /// <summary>
        /// Runs on every request and before the grid and menu event handlers, which read
        /// gridSvatek.DataSource and so depend on it being bound here.
        /// </summary>
        protected void Page_Load(object sender, EventArgs e)
        {
            // Picks up the year stored by the year change handler on an earlier request; without
            // it every postback would fall back to the current year.
            if (ViewState["year"] != null)
                year = (int)ViewState["year"];
            // CreateGrid must come first, because CreateMenu uses gridSvatek.ClientInstanceName,
            // which CreateGrid sets, to build the add-row link.
            CreateGrid();
            CreateMenu();
            CreateControl();
            GridDataLoad(true);
        }

        private void CreateControl()
        {
        }

        // Load data in grid
        private void GridDataLoad(bool withDBRebind)
        {
            // With true, the pack's LastParentId is cleared, the pack is reloaded for the current
            // user and Data is replaced. With false, the list already in Data is only refiltered,
            // which is how the event handlers show their changes.
            if (withDBRebind)
            {
                ((EmbeddedDataPack)DataPack).LastParentId = Guid.Empty;
                ((EmbeddedDataPack)DataPack).ReLoadData(((BasePage)Page).UserID);
                Data = ((EmbeddedDataPack)DataPack).Data;
            }

            DataSource = (List<PristupovyKalendarPolozka>)Data;
            // ToList builds a separate list holding only the selected year's items, but the item
            // objects are shared, so editing one through gridSvatek.DataSource also edits it in
            // DataSource.
            gridSvatek.DataSource = DataSource.Where(item => item.Datum.Year == year).ToList();
            // Last radka is not showing, need to refresh
            gridSvatek.DataBind();
        }

        private void CreateMenu()
        {
            // formating
            this.menuDataPack.Width = Unit.Percentage(100);
            this.menuDataPack.ItemAutoWidth = false;
            string tooltip = string.Format(WebResourceManager.GetString("Web_Echo_Exec_DeleteMulti"), new object[0]);
            string invalid = string.Format(WebResourceManager.GetString("Web_Echo_Exec_DeleteMulti_ErrSelect"), new object[0]);
            // The doubled braces become the literal braces of the JavaScript function, and the
            // agenda code is passed as its integer value.
            this.menuDataPack.ClientSideEvents.ItemClick = String.Format("function(s, e) {{MenuGridItemClick(s,e,\"{0}\",\"{1}\",\"{2}\"); PrePostBackValidGridMenu(s,e);}}", tooltip, invalid, (int)KodAgenda);

            // clear items, pro jistotu
            this.menuDataPack.Items.Clear();

            // Item clicks post back so that menuDataPack_ItemClick can add the movable days; the
            // handler is attached again on each request because the menu is rebuilt each time.
            this.menuDataPack.AutoPostBack = true;
            this.menuDataPack.ItemClick += new DevExpress.Web.ASPxMenu.MenuItemEventHandler(menuDataPack_ItemClick);

            // create menu yar dropdown
            DevExpress.Web.ASPxMenu.MenuItem rootitem = new DevExpress.Web.ASPxMenu.MenuItem();
            rootitem.Image.Url = "~/support/images/icons/Small/" + WebResourceManager.GetIconUrl(132);
            rootitem.Text = "";
            rootitem.BeginGroup = true;
            // The dropdown template shows the year held in DataItem, and its PageCountChanged
            // event is where a newly chosen year arrives.
            rootitem.DataItem = this.year;
            rootitem.Template = new MenuDropDownYearTemplate();
            ((MenuDropDownYearTemplate)rootitem.Template).PageCountChanged += new EventHandler(PristupovyKalendarPolozkaCtrl_PageCountChanged);
            this.menuDataPack.Items.Add(rootitem);
            rootitem.NavigateUrl = "javascript:void(0);";
            rootitem.Name = "MI_YEAR";

            this.itemYear = rootitem;

            // create menu EDIT
            rootitem = new DevExpress.Web.ASPxMenu.MenuItem();
            rootitem.Image.Url = "~/support/images/icons/Small/" + WebResourceManager.GetIconUrl(120);
            rootitem.Text = WebResourceManager.GetString("Web_Embedded_Add");
            rootitem.BeginGroup = true;
            this.menuDataPack.Items.Add(rootitem);
            // Opens a new inline row purely in the browser through the grid's client object; the
            // row reaches the server only when saved, through RowValidating and RowInserted.
            rootitem.NavigateUrl = String.Format("javascript:{0}.AddNewRow();", gridSvatek.ClientInstanceName);
            rootitem.Name = "MI_ADD";

            // create menu Pohyblive svatky a dalsi dny
            rootitem = new DevExpress.Web.ASPxMenu.MenuItem();
            rootitem.Image.Url = "~/support/images/icons/Small/" + WebResourceManager.GetIconUrl(120);
            rootitem.Text = WebResourceManager.GetString("WebAccess_PristupovyKalendar_PohSv_Pridat");
            rootitem.BeginGroup = false;
            rootitem.NavigateUrl = "javascript:void(0);";
            this.menuDataPack.Items.Add(rootitem);
            // The parent item only groups its six children, whose names end in 1 to 6;
            // menuDataPack_ItemClick maps those names to KalendarPohyblivySvatek values, so the
            // names and that switch must change together.
            rootitem.Name = "MI_ADD_DATE";

            // only 6 days can be added
            for (int i = 1; i <= 6; i++)
            {
                DevExpress.Web.ASPxMenu.MenuItem item = new DevExpress.Web.ASPxMenu.MenuItem();
                item.Text = WebResourceManager.GetString("WebAccess_PristupovyKalendar_PohSv_" + i.ToString());
                item.BeginGroup = false;
                rootitem.Items.Add(item);
                item.Name = "MI_ADD_DATE_" + i.ToString();
            }

            // Runs after all items exist, so that a read-only control disables the whole menu as
            // well as the grid.
            ApplyEditable();
        }

        private void CreateGrid()
        {
            // basic part
            this.gridSvatek.ClientInstanceName = this.gridSvatek.ID + AliasColumn;
            this.gridSvatek.Settings.ShowHorizontalScrollBar = false;
            this.gridSvatek.Settings.ShowGroupPanel = false;
            this.gridSvatek.SettingsBehavior.AllowGroup = false;
            this.gridSvatek.SettingsBehavior.ColumnResizeMode = ColumnResizeMode.NextColumn;
            this.gridSvatek.SettingsPager.PageSize = 30;
            // Dates are the row keys: RowUpdated finds the edited item by its old date, and
            // RowValidating and AddDay refuse a second item on the same date.
            this.gridSvatek.KeyFieldName = "Datum";

            // set width in percentage
            this.gridSvatek.Width = Unit.Percentage(100);

            // set inline editable feature
            this.gridSvatek.SettingsBehavior.AllowMultiSelection = false;
            // In inline mode the editors' values reach RowValidating and then RowInserted or
            // RowUpdated through NewValues, keyed by field name.
            this.gridSvatek.SettingsEditing.Mode = GridViewEditingMode.Inline;

            // event for inline edit functions
            this.gridSvatek.RowUpdated += new ASPxDataUpdatedEventHandler(gridSvatek_RowUpdated);
            this.gridSvatek.RowInserted += new ASPxDataInsertedEventHandler(gridSvatek_RowInserted);
            this.gridSvatek.RowValidating += new ASPxDataValidationEventHandler(gridSvatek_RowValidating);

            // setting command column
            ((GridViewCommandColumn)gridSvatek.Columns["CONTROLS"]).DeleteButton.Visible = EditAble;
            ((GridViewCommandColumn)gridSvatek.Columns["CONTROLS"]).EditButton.Visible = EditAble;
            ((GridViewCommandColumn)gridSvatek.Columns["CONTROLS"]).ButtonType = ButtonType.Image;
            ((GridViewCommandColumn)gridSvatek.Columns["CONTROLS"]).EditButton.Image.Url
                = WebResourceManager.GetIconWithRelativeUrl(2);
            ((GridViewCommandColumn)gridSvatek.Columns["CONTROLS"]).UpdateButton.Image.Url
                = WebResourceManager.GetIconWithRelativeUrl(23);
            ((GridViewCommandColumn)gridSvatek.Columns["CONTROLS"]).CancelButton.Image.Url
                = WebResourceManager.GetIconWithRelativeUrl(30);
            ((GridViewCommandColumn)gridSvatek.Columns["CONTROLS"]).DeleteButton.Image.Url
                = WebResourceManager.GetIconWithRelativeUrl(3);
            gridSvatek.Styles.CommandColumnItem.Cursor = "pointer";

            // Captions and editors are set by column name; columns with any other name keep the
            // settings they already have.
            foreach (GridViewColumn column in gridSvatek.Columns)
            {
                switch (column.Name)
                {
                    // set name to header column
                    case "Datum":
                        // Limiting the editor to 1 January through 31 December of the selected
                        // year keeps new and edited dates inside the slice the grid shows; the
                        // year change handler moves these bounds again.
                        column.Caption = WebResourceManager.GetString("WebAccess_PristupovyKalendarPolozka_Datum");
                        ((GridViewDataDateColumn)column).PropertiesDateEdit.MinDate = new DateTime(year, 1, 1);
                        ((GridViewDataDateColumn)column).PropertiesDateEdit.MaxDate = new DateTime(year, 12, 31);
                        ((GridViewDataDateColumn)column).PropertiesDateEdit.DateOnError = DateOnError.Undo; // vratit puvodni hodnotu data
                        ((GridViewDataDateColumn)column).PropertiesDateEdit.AllowNull = false;
                        ((GridViewDataDateColumn)column).PropertiesDateEdit.ValidationSettings.RequiredField.IsRequired = true;
                        ((GridViewDataDateColumn)column).SortIndex = 1; // sort first
                        ((GridViewDataDateColumn)column).SortOrder = ColumnSortOrder.Ascending; // by lowest
                        break;
                    case "Popis":
                        column.Caption = WebResourceManager.GetString("WebAccess_PristupovyKalendarPolozka_Popis");
                        break;
                    case "Typ":
                        column.Caption = WebResourceManager.GetString("WebAccess_PristupovyKalendarPolozka_Typ");
                        break;
                    case "PriznakKod":
                        column.Caption = WebResourceManager.GetString("WebAccess_PristupovyKalendarPolozka_PriznakKod");
                        break;
                    default:
                        break;
                }

                // Filling the Typ combo box with int values is what lets the insert and update
                // handlers unbox NewValues["Typ"] with an (int) cast.
                if (column is GridViewDataComboBoxColumn)
                {
                    string cell_aliasColumn = ((GridViewDataComboBoxColumn)column).FieldName;
                    switch (cell_aliasColumn)
                    {
                        case "Typ":
                            ((GridViewDataComboBoxColumn)column).PropertiesComboBox.Items.Clear();
                            ((GridViewDataComboBoxColumn)column).PropertiesComboBox.Items.AddRange(CreateListCollection("Typ"));
                            ((GridViewDataComboBoxColumn)column).PropertiesComboBox.ValueType = typeof(int);
                            break;
                    }
                }
            }
        }

        /// <summary>
        /// Returns the four Typ options, with values 0 to 3 and captions from resources; any other
        /// alias returns null.
        /// </summary>
        public ListEditItem[] CreateListCollection(string aliasColumn)
        {
            ListEditItem[] listCollection = null;
            switch (aliasColumn)
            {
                case "Typ":
                    listCollection = new ListEditItem[] {
                        new ListEditItem(WebResourceManager.GetString("Access_PristupovyKalendarPolozkaKontrol_Typ0"), 0),
                        new ListEditItem(WebResourceManager.GetString("Access_PristupovyKalendarPolozkaKontrol_Typ1"), 1),
                        new ListEditItem(WebResourceManager.GetString("Access_PristupovyKalendarPolozkaKontrol_Typ2"), 2),
                        new ListEditItem(WebResourceManager.GetString("Access_PristupovyKalendarPolozkaKontrol_Typ3"), 3)
                        };
                    break;
            }

            return listCollection;
        }

        /// <summary>
        /// A read-only control disables the grid and the menu together, on top of the edit and
        /// delete buttons already hidden in CreateGrid.
        /// </summary>
        private void ApplyEditable()
        {
            this.gridSvatek.Enabled = EditAble;
            this.menuDataPack.Enabled = EditAble;
        }
    
        /// <summary>
        /// Save datapack when changes has been done
        /// </summary>
        public void SaveDataPack()
        {
            // The change time is stamped before the parent is saved again, so that save includes
            // it.
            this.ParentRecord.CasZmeny = DateTime.Now;
            // Save DefReal record in, DataForm is exiting without saving  
            if (ParentReSave(this.ParentRecord, ((BasePage)Page).UserID))
            {
                // Reached only when the parent save succeeds; otherwise the change stays in the
                // in-memory list and the items are not written.
                IServerEmbeddedDataPack isedp
                  = ServerModuleRegister.ObjectRegister.GetServerEmbeddedDataPack(this.PrvekAlias);
                // The whole list covering all years is handed over, not just the grid's year
                // slice.
                isedp.Data = DataSource;
                isedp.ParentRecord = ParentRecord;
                isedp.Save(BaseDataAccess.DataAccess, ((BasePage)Page).UserID);
            }
        }

    #endregion

    #region Implement methods

        protected override string GetPrvekAlias()
        {
            return "PristupovyKalendarPolozka";
        }

        protected override string GetCaption()
        {
            // For an agenda whose text is A, the key is
            // AgendaItemPrvek_A_PristupovyKalendarPolozka; a missing resource falls back to the
            // alias.
            string name = string.Format("AgendaItemPrvek_{0}_{1}",
                Agenda.ToString(),
                GetPrvekAlias());
            name = WebResourceManager.GetString(name);
            if (name == null)
            {
                name = GetPrvekAlias();
            }
            return name;
        }

        public override string PathOfASCX
        {
            get { return "BRILAVIO.BriroVio.Client.AccessWeb.Controls.PristupovyKalendarPolozkaCtrl.ascx"; }
        }

        public override bool EditAble
        {
            get { return editable; }
            set { editable = value; }
        }

        public override Unit Width
        {
            get
            { return width; }
            set
            {
                width = value;
            }
        }

        public override bool Required
        {
            get
            {
                // Never required, and the setter ignores its value; ValidateControl also always
                // passes, so date checks happen only in RowValidating and AddDay.
                return false;
            }
            set
            {
            }
        }

        public override bool ValidateControl()
        {
            return true;
        }

    #endregion

    #region Grid

        // Return error if exists date in caledar
        private void gridSvatek_RowValidating(object sender, ASPxDataValidationEventArgs e)
        {
            // Only the selected year's items are compared, matching the editor's date bounds. A
            // match counts only for a new row or a changed date: editing the text of the row dated
            // 1 May passes, but moving another row onto 1 May adds the duplicate error to the
            // Datum column.
            foreach (PristupovyKalendarPolozka kp in ((List<PristupovyKalendarPolozka>)gridSvatek.DataSource))
            {
                // something is selected
                if ((DateTime)e.NewValues["Datum"] == kp.Datum
                    // in new row is changed time
                    && (e.IsNewRow || (DateTime)e.NewValues["Datum"] != (DateTime)e.OldValues["Datum"]))
                {
                    e.Errors.Add(
                        gridSvatek.Columns["Datum"],
                        string.Format(WebResourceManager.GetString("WebAccess_PristupovyKalendarPolozka_ChybaDuplikace"),
                        ((DateTime)e.NewValues["Datum"]).ToShortDateString()));
                }
            }
        }

        // Insert data in DataPack 
        private void gridSvatek_RowInserted(object sender, ASPxDataInsertedEventArgs e)
        {
            // error avoiding
            e.ExceptionHandled = true;

            // A row entered by hand gets no number, unlike items added through AddDay, which store
            // their enum value.
            int? NumSv = null;
            PristupovyKalendarPolozka svatek =
                new PristupovyKalendarPolozka((DateTime)(e.NewValues["Datum"]), (int)(e.NewValues["Typ"]), (string)(e.NewValues["Popis"]), NumSv);
            // Adding to DataSource also adds to Data, so GridDataLoad(false) below shows the new
            // row without reloading.
            DataSource.Add(svatek);

            SaveDataPack();
            GridDataLoad(false);
        }

        private void gridSvatek_RowUpdated(object sender, ASPxDataUpdatedEventArgs e)
        {
            // error avoiding
            e.ExceptionHandled = true;

            // The grid's list holds the same item objects as DataSource, so changing kp changes
            // the list that SaveDataPack sends. The old date from Keys identifies the item, and
            // break stops after the first match, since dates are kept unique.
            foreach (PristupovyKalendarPolozka kp in ((List<PristupovyKalendarPolozka>)gridSvatek.DataSource))
            {
                if (kp.Datum == (DateTime)e.Keys["Datum"])
                {
                    kp.Datum = (DateTime)e.NewValues["Datum"];
                    kp.Popis = (string)(e.NewValues["Popis"]);
                    kp.Typ = (int)e.NewValues["Typ"];

                    SaveDataPack();
                    GridDataLoad(false);

                    break;
                }
            }
        }

        protected void gridDataPack_PageIndexChanged(object sender, EventArgs e)
        {
        }

        private void menuDataPack_ItemClick(object source, DevExpress.Web.ASPxMenu.MenuItemEventArgs e)
        {
            // Only the six submenu items act here; clicks on the year, add and grouping items fall
            // to the default branch.
            switch (e.Item.Name)
            {
                case "MI_ADD_DATE_1":
                    AddDay(KalendarPohyblivySvatek.VelkyPatek);
                    break;
                case "MI_ADD_DATE_2":
                    AddDay(KalendarPohyblivySvatek.VelikonocniNedele);
                    break;
                case "MI_ADD_DATE_3":
                    AddDay(KalendarPohyblivySvatek.VelikonocniPondeli);
                    break;
                case "MI_ADD_DATE_4":
                    AddDay(KalendarPohyblivySvatek.NanebevzetiPane);
                    break;
                case "MI_ADD_DATE_5":
                    AddDay(KalendarPohyblivySvatek.SvatodusniNedele);
                    break;
                case "MI_ADD_DATE_6":
                    AddDay(KalendarPohyblivySvatek.SvatodusniPondeli);
                    break;
                default:
                    break;
            }
        }

        // Adding day for calendar base by coice of dropdown list
        private void AddDay(KalendarPohyblivySvatek svatek)
        {
            // The date is computed for the selected year, and the item is stored with type 0, a
            // resource description and the enum value as its number.
            DateTime day = GetSvatekDate(svatek);

            PristupovyKalendarPolozka np = 
                new PristupovyKalendarPolozka(day, 0, WebResourceManager.GetString("WebAccess_PristupovyKalendar_PohSv_" + (int)svatek), (int)svatek);
            // Applies the same duplicate rule as RowValidating, checked here by hand because this
            // item does not pass through the grid editor; a clash shows a message and nothing is
            // saved.
            foreach (PristupovyKalendarPolozka kp in ((List<PristupovyKalendarPolozka>)gridSvatek.DataSource))
            {
                if (kp.Datum == np.Datum)
                {
                    WebMessageBox.Show(string.Format(WebResourceManager.GetString("WebAccess_PristupovyKalendarPolozka_ChybaDuplikace"), np.Datum.ToShortDateString()));
                    return;
                }
            }
            this.DataSource.Add(np);
            SaveDataPack();
            GridDataLoad(false);
        }

        // Set date depend on Enum
        private DateTime GetSvatekDate(KalendarPohyblivySvatek svatek)
        {
            //select velikonocni pondeli
            DateTime velikonocniPondeli = UtilityDateTime.VelikonocniPondeli(year);
            //select and set type of KalendarPohyblivySvatek
            switch (svatek)
            {
                // Each date is a fixed offset from what UtilityDateTime.VelikonocniPondeli returns
                // for the selected year. If it returns 1 April, VelkyPatek is 29 March (-3),
                // VelikonocniNedele 31 March (-1), NanebevzetiPane 9 May (+38), SvatodusniNedele
                // 19 May (+48) and SvatodusniPondeli 20 May (+49).
                case KalendarPohyblivySvatek.VelikonocniPondeli:
                    return velikonocniPondeli;
                case KalendarPohyblivySvatek.VelkyPatek:
                    return velikonocniPondeli.AddDays(-3);
                case KalendarPohyblivySvatek.VelikonocniNedele:
                    return velikonocniPondeli.AddDays(-1);
                case KalendarPohyblivySvatek.NanebevzetiPane:
                    return velikonocniPondeli.AddDays(38);
                case KalendarPohyblivySvatek.SvatodusniNedele:
                    return velikonocniPondeli.AddDays(48);
                case KalendarPohyblivySvatek.SvatodusniPondeli:
                    return velikonocniPondeli.AddDays(49);
                // Any value outside these six falls back to 1 January of the selected year.
                default:
                    return new DateTime(year, 1, 1);
            }
        }

        /// <summary>
        /// Runs during event handling, after Page_Load has already built the grid with the previous
        /// year, so the date bounds and the dropdown's DataItem must be updated here as well as the
        /// year.
        /// </summary>
        private void PristupovyKalendarPolozkaCtrl_PageCountChanged(object sender, EventArgs e)
        {
            // The combo box may carry the year as text or as an int; a value of any other type
            // leaves the year unchanged.
            DevExpress.Web.ASPxEditors.ASPxComboBox cbx = sender as ASPxComboBox;

            // for string and int dataItem
            if (cbx.ValueType == typeof(string))
                year = int.Parse((string)cbx.Value);
            else if (cbx.ValueType == typeof(int))
                year = (int)cbx.Value;
            // Stored so that Page_Load on the next request starts from this year.
            ViewState["year"] = year;

            // Set min and max values for new date to add in grid
            ((GridViewDataDateColumn)gridSvatek.Columns["Datum"]).PropertiesDateEdit.MinDate = new DateTime(year, 1, 1);
            ((GridViewDataDateColumn)gridSvatek.Columns["Datum"]).PropertiesDateEdit.MaxDate = new DateTime(year, 12, 31);
            
            // set year for text in item menu
            this.itemYear.DataItem = this.year;
            // Refilters the list already loaded in Page_Load for the new year without reloading it
            // from the data pack.
            GridDataLoad(false);
        }

    #endregion

    }
}
