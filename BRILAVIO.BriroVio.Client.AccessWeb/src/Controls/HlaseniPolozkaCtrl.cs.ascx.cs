/*
 * Shows a list of HlaseniPolozka records in two DevExpress grids and writes row edits back through
 * the embedded data pack. On every load, Page_Load sets up both grids, then GridDataLoad reloads
 * the data and splits it by Klavesa: values below 10 go to gridInformace and the rest to
 * gridPreruseni. Both grid lists hold the same item objects as DataSource, so an edit changes the
 * shared item in place. The grid's RowUpdated handler then calls SaveDataPack to store the whole
 * list and GridDataLoad(false) to rebuild the two views.
 */
using System;
using DevExpress.Data;
using DevExpress.Web.Data;
using DevExpress.Web.ASPxEditors;
using DevExpress.Web.ASPxGridView;
using System.Collections.Generic;
using BRILAVIO.BriroVio.Server.BaseDbObjects.BaseClientObjects;
using BRILAVIO.BriroVio.Client.Access;
using BRILAVIO.BriroVio.Client.BaseObjects;
using BRILAVIO.BriroVio.Client.GlobalWeb;
using System.Web.UI.WebControls;
using BRILAVIO.BriroVio.Client.Global;
using System.Linq;

namespace BRILAVIO.BriroVio.Client.AccessWeb.Controls
{
    /// <summary>
    /// Embedded control registered under the element alias "HlaseniPolozka". Its grid columns,
    /// including the "CONTROLS" command column, come from the ascx markup named by PathOfASCX.
    /// </summary>
    public class HlaseniPolozkaCtrl : BRILAVIO.BriroVio.Client.GlobalWeb.Controls.WebEmbeddedControl
    {
        /// <summary>
        /// Backing field for EditAble. The grid setup methods read it in Page_Load, so it must be
        /// set before the control loads or the edit buttons stay hidden.
        /// </summary>
        private bool editable;
        private Unit width;
        private List<AgendaPrvekItem> listItems;
        protected ASPxGridView gridInformace;
        protected ASPxGridView gridPreruseni;
        /// <summary>
        /// The full record list, taken from Data. The two grid sources are new lists built from it,
        /// but they hold the same object references, so changing an item through a grid list also
        /// changes it here.
        /// </summary>
        public List<HlaseniPolozka> DataSource { get; set; }

        /// <summary>
        /// Runs on every request, postbacks included, because there is no IsPostBack check. The
        /// grids are set up and the data is reloaded from the database each time. RowUpdated events
        /// fire after Load, so they work on this freshly loaded data.
        /// </summary>
        protected void Page_Load(object sender, EventArgs e)
        {
            // Setup must come before binding so the combo box columns already hold their items and
            // captions when the rows render.
            CreateGridInfo();
            CreateGridPreruseni();
            CreateControl();
            // Passing true forces a database reload, so any unsaved in-memory state from an
            // earlier request is dropped.
            GridDataLoad(true);
            gridInformace.DataBind();
            gridPreruseni.DataBind();
        }

        private void CreateControl()
        {
        }

        /// <summary>
        /// Fills DataSource and the two grid sources. With withDBRebind true, it first reloads the
        /// pack from the database for the current user and takes its Data; with false, it only
        /// splits the Data already held.
        /// </summary>
        private void GridDataLoad(bool withDBRebind)
        {
            if (withDBRebind)
            {
                ((EmbeddedDataPack)DataPack).LastParentId = Guid.Empty;
                ((EmbeddedDataPack)DataPack).ReLoadData(((BasePage)Page).UserID);
                Data = ((EmbeddedDataPack)DataPack).Data;
            }
            // Data must be a List<HlaseniPolozka> or the cast throws. If Data is null, DataSource
            // is null and the Where call below throws ArgumentNullException.
            DataSource = (List<HlaseniPolozka>) Data;
            // The split threshold is 10. For example, Klavesa 3 goes to gridInformace and Klavesa
            // 49 to gridPreruseni, and each item lands in exactly one grid.
            gridInformace.DataSource = DataSource.Where(item => item.Klavesa < 10).ToList();
            gridPreruseni.DataSource = DataSource.Where(item => item.Klavesa >= 10).ToList();
        }

        /// <summary>
        /// Sets up gridInformace. The casts below need the markup to contain a column named
        /// "CONTROLS" that is a GridViewCommandColumn.
        /// </summary>
        private void CreateGridInfo()
        {
            gridInformace.Settings.ShowHorizontalScrollBar = false;
            gridInformace.Settings.ShowGroupPanel = false;
            gridInformace.SettingsBehavior.AllowGroup = false;
            gridInformace.SettingsBehavior.ColumnResizeMode = ColumnResizeMode.NextColumn;
            gridInformace.SettingsPager.PageSize = 30;
            // The grid reports edited rows by this field in e.Keys, which the RowUpdated handler
            // uses to find the item.
            gridInformace.KeyFieldName = "Klavesa";
            gridInformace.Width = Unit.Percentage(100);
            gridInformace.SettingsBehavior.AllowMultiSelection = false;
            // Edits happen in an edit form, and confirming it raises RowUpdated. The handler is
            // attached again on each load because the control is rebuilt on every request.
            gridInformace.SettingsEditing.Mode = GridViewEditingMode.EditForm;
            gridInformace.RowUpdated += gridInformace_RowUpdated;
            ((GridViewCommandColumn)gridInformace.Columns["CONTROLS"]).EditButton.Visible = EditAble;
            ((GridViewCommandColumn)gridInformace.Columns["CONTROLS"]).ButtonType = ButtonType.Image;
            ((GridViewCommandColumn)gridInformace.Columns["CONTROLS"]).EditButton.Image.Url = WebResourceManager.GetIconWithRelativeUrl(BRILAVIO.BriroVio.Client.GlobalWeb.WebResourceManager.Icons.Editace);
            ((GridViewCommandColumn)gridInformace.Columns["CONTROLS"]).UpdateButton.Image.Url = WebResourceManager.GetIconWithRelativeUrl(BRILAVIO.BriroVio.Client.GlobalWeb.WebResourceManager.Icons.Editace_potvrdit);
            ((GridViewCommandColumn)gridInformace.Columns["CONTROLS"]).CancelButton.Image.Url = WebResourceManager.GetIconWithRelativeUrl(BRILAVIO.BriroVio.Client.GlobalWeb.WebResourceManager.Icons.Editace_zrusit);
            gridInformace.Styles.CommandColumnItem.Cursor = "pointer";
            // Captions are matched on column.Name, but combo items are matched on FieldName. A
            // column needs the right value in each property to get both.
            foreach (GridViewColumn column in gridInformace.Columns)
            {
                switch (column.Name)
                {
                    case "Klavesa":
                        column.Caption = WebResourceManager.GetString("WebAccess_HlaseniPolozka_Info_Klavesa");
                        break;
                    case "Popis":
                        column.Caption = WebResourceManager.GetString("WebAccess_HlaseniPolozka_Info_Popis");
                        break;
                    case "Typ":
                        column.Caption = WebResourceManager.GetString("WebAccess_HlaseniPolozka_Info_Typ");
                        break;
                }
                // Items are cleared before they are added, so a column that already has items does
                // not get them twice.
                if (column is GridViewDataComboBoxColumn)
                {
                    switch (((GridViewDataComboBoxColumn)column).FieldName)
                    {
                        case "Typ":
                            ((GridViewDataComboBoxColumn)column).PropertiesComboBox.Items.Clear();
                            ((GridViewDataComboBoxColumn)column).PropertiesComboBox.Items.AddRange(CreateListCollection("TypInfo"));
                            break;
                        case "Klavesa":
                            ((GridViewDataComboBoxColumn)column).PropertiesComboBox.Items.Clear();
                            ((GridViewDataComboBoxColumn)column).PropertiesComboBox.Items.AddRange(CreateListCollection("Klavesa"));
                            break;
                    }
                }
            }
        }

        private void gridInformace_RowUpdated(object sender, ASPxDataUpdatedEventArgs e)
        {
            ((ASPxDataBaseUpdatedEventArgs)e).ExceptionHandled = true;
            // Popis and the alignment (Typ) are copied from the edit. The item is found by its
            // Klavesa, the grid's key field, and the search stops at the first match, so each
            // Klavesa must be unique within a grid.
            foreach (HlaseniPolozka item in (List<HlaseniPolozka>) gridInformace.DataSource)
            {
                // The (int) unboxing needs the key to be a boxed int; any other type throws
                // InvalidCastException. Only Popis and Typ are taken from NewValues, so a changed
                // Klavesa in the edit form is never stored.
                if (item.Klavesa == (int)e.Keys["Klavesa"])
                {
                        item.Popis = (string) e.NewValues["Popis"];
                        // The combo value for Typ comes from the "TypInfo" list (0, 1 or 2) and is
                        // cast straight to HlaseniPolozkaZarovnani.
                        item.Zarovnani = (HlaseniPolozkaZarovnani)(int)e.NewValues["Typ"];
                        // Stores the whole list, not just this row, so any other in-memory changes
                        // are saved too.
                        SaveDataPack();
                        // Rebuilds the grid lists from Data without a database read. Data holds
                        // the same objects that were just changed, so the edit shows at once.
                        GridDataLoad(false);
                        // Stopping here keeps the loop from going on after GridDataLoad replaced
                        // the list being looped over.
                        break;
                }
            }
        }

        /// <summary>
        /// Sets up gridPreruseni the same way as gridInformace. It has an extra Temp column, and
        /// its Typ combo offers the "TypPreruseni" values instead of "TypInfo".
        /// </summary>
        private void CreateGridPreruseni()
        {
            gridPreruseni.Settings.ShowHorizontalScrollBar = false;
            gridPreruseni.Settings.ShowGroupPanel = false;
            gridPreruseni.SettingsBehavior.AllowGroup = false;
            gridPreruseni.SettingsBehavior.ColumnResizeMode = ColumnResizeMode.NextColumn;
            gridPreruseni.SettingsPager.PageSize = 30;
            gridPreruseni.KeyFieldName = "Klavesa";
            gridPreruseni.Width = Unit.Percentage(100);
            gridPreruseni.SettingsBehavior.AllowMultiSelection = false;
            gridPreruseni.SettingsEditing.Mode = GridViewEditingMode.EditForm;
            gridPreruseni.RowUpdated += gridPreruseni_RowUpdated;
            ((GridViewCommandColumn)gridPreruseni.Columns["CONTROLS"]).EditButton.Visible = EditAble;
            ((GridViewCommandColumn)gridPreruseni.Columns["CONTROLS"]).ButtonType = ButtonType.Image;
            ((GridViewCommandColumn)gridPreruseni.Columns["CONTROLS"]).EditButton.Image.Url = WebResourceManager.GetIconWithRelativeUrl(BRILAVIO.BriroVio.Client.GlobalWeb.WebResourceManager.Icons.Editace);
            ((GridViewCommandColumn)gridPreruseni.Columns["CONTROLS"]).UpdateButton.Image.Url = WebResourceManager.GetIconWithRelativeUrl(BRILAVIO.BriroVio.Client.GlobalWeb.WebResourceManager.Icons.Editace_potvrdit);
            ((GridViewCommandColumn)gridPreruseni.Columns["CONTROLS"]).CancelButton.Image.Url = WebResourceManager.GetIconWithRelativeUrl(BRILAVIO.BriroVio.Client.GlobalWeb.WebResourceManager.Icons.Editace_zrusit);
            gridPreruseni.Styles.CommandColumnItem.Cursor = "pointer";
            foreach (GridViewColumn column in gridPreruseni.Columns)
            {
                switch (column.Name)
                {
                    case "Klavesa":
                        column.Caption = WebResourceManager.GetString("WebAccess_HlaseniPolozka_Preruseni_Klavesa");
                        break;
                    case "Popis":
                        column.Caption = WebResourceManager.GetString("WebAccess_HlaseniPolozka_Preruseni_Popis");
                        break;
                    case "Typ":
                        column.Caption = WebResourceManager.GetString("WebAccess_HlaseniPolozka_Preruseni_Typ");
                        break;
                    // Temp gets a caption and its own combo items from "TempPreruseni".
                    case "Temp":
                        column.Caption = WebResourceManager.GetString("WebAccess_HlaseniPolozka_Preruseni_Temp");
                        break;
                }
                if (column is GridViewDataComboBoxColumn)
                {
                    switch (((GridViewDataComboBoxColumn)column).FieldName)
                    {
                        case "Klavesa":
                            ((GridViewDataComboBoxColumn)column).PropertiesComboBox.Items.Clear();
                            ((GridViewDataComboBoxColumn)column).PropertiesComboBox.Items.AddRange(CreateListCollection("Klavesa"));
                            break;
                        case "Typ":
                            ((GridViewDataComboBoxColumn)column).PropertiesComboBox.Items.Clear();
                            ((GridViewDataComboBoxColumn)column).PropertiesComboBox.Items.AddRange(CreateListCollection("TypPreruseni"));
                            break;
                        case "Temp":
                            ((GridViewDataComboBoxColumn)column).PropertiesComboBox.Items.Clear();
                            ((GridViewDataComboBoxColumn)column).PropertiesComboBox.Items.AddRange(CreateListCollection("TempPreruseni"));
                            break;
                    }
                }
            }
        }

        /// <summary>
        /// Handles a confirmed edit in gridPreruseni and copies the new values into the matching
        /// item.
        /// </summary>
        private void gridPreruseni_RowUpdated(object sender, ASPxDataUpdatedEventArgs e)
        {

            ((ASPxDataBaseUpdatedEventArgs) e).ExceptionHandled = true;
            foreach (var item in (List<HlaseniPolozka>) gridPreruseni.DataSource)
            {
                // The same rules apply as in the information grid: Klavesa must be unique, the key
                // must be an int, and Popis and the direction (Typ) are taken over.
                if (item.Klavesa == (int) e.Keys["Klavesa"])
                {
                    item.Popis = (string)e.NewValues["Popis"];
                    // The Typ combo here holds the "TypPreruseni" values (10–13 and 20–23), which
                    // are cast straight to HlaseniPolozkaSmer.
                    item.Smer = (HlaseniPolozkaSmer)(int)e.NewValues["Typ"];
                    // As in the other grid, the full DataSource is saved, and GridDataLoad(false)
                    // re-splits it without a database read.
                    SaveDataPack();
                    GridDataLoad(false);
                    break;
                }
            }
        }

        /// <summary>
        /// Builds a new array of combo items for the given alias, with captions from resource keys
        /// and boxed int values. The RowUpdated handlers rely on those int values for their (int)
        /// casts. An alias not listed here returns null.
        /// </summary>
        public ListEditItem[] CreateListCollection(string aliasColumn)
        {
            ListEditItem[] posizioni = null;
            switch (aliasColumn)
            {
                // Alignment values 0–2, stored as HlaseniPolozkaZarovnani in the gridInformace
                // handler.
                case "TypInfo":
                    posizioni = new ListEditItem[]
                    {
                        new ListEditItem(WebResourceManager.GetString("Access_HlaseniPolozkaControl_Zarovnat0"), 0),
                        new ListEditItem(WebResourceManager.GetString("Access_HlaseniPolozkaControl_Zarovnat1"), 1),
                        new ListEditItem(WebResourceManager.GetString("Access_HlaseniPolozkaControl_Zarovnat2"), 2)
                    };
                    break;
                // Both grids get this same key list. Values 1–3 fall below the split threshold of
                // 10 and so show in gridInformace, while 49–66 and 90–107 show in gridPreruseni.
                case "Klavesa":
                    posizioni = new ListEditItem[]
                    {
                        new ListEditItem(WebResourceManager.GetString("Access_HlaseniPolozkaControl_Klavesa1"), 1),
                        new ListEditItem(WebResourceManager.GetString("Access_HlaseniPolozkaControl_Klavesa2"), 2),
                        new ListEditItem(WebResourceManager.GetString("Access_HlaseniPolozkaControl_Klavesa3"), 3),
                        new ListEditItem(WebResourceManager.GetString("Access_HlaseniPolozkaControl_Klavesa49"), 49),
                        new ListEditItem(WebResourceManager.GetString("Access_HlaseniPolozkaControl_Klavesa50"), 50),
                        new ListEditItem(WebResourceManager.GetString("Access_HlaseniPolozkaControl_Klavesa51"), 51),
                        new ListEditItem(WebResourceManager.GetString("Access_HlaseniPolozkaControl_Klavesa52"), 52),
                        new ListEditItem(WebResourceManager.GetString("Access_HlaseniPolozkaControl_Klavesa53"), 53),
                        new ListEditItem(WebResourceManager.GetString("Access_HlaseniPolozkaControl_Klavesa54"), 54),
                        new ListEditItem(WebResourceManager.GetString("Access_HlaseniPolozkaControl_Klavesa55"), 55),
                        new ListEditItem(WebResourceManager.GetString("Access_HlaseniPolozkaControl_Klavesa56"), 56),
                        new ListEditItem(WebResourceManager.GetString("Access_HlaseniPolozkaControl_Klavesa57"), 57),
                        new ListEditItem(WebResourceManager.GetString("Access_HlaseniPolozkaControl_Klavesa58"), 58),
                        new ListEditItem(WebResourceManager.GetString("Access_HlaseniPolozkaControl_Klavesa59"), 59),
                        new ListEditItem(WebResourceManager.GetString("Access_HlaseniPolozkaControl_Klavesa60"), 60),
                        new ListEditItem(WebResourceManager.GetString("Access_HlaseniPolozkaControl_Klavesa61"), 61),
                        new ListEditItem(WebResourceManager.GetString("Access_HlaseniPolozkaControl_Klavesa62"), 62),
                        new ListEditItem(WebResourceManager.GetString("Access_HlaseniPolozkaControl_Klavesa63"), 63),
                        new ListEditItem(WebResourceManager.GetString("Access_HlaseniPolozkaControl_Klavesa64"), 64),
                        new ListEditItem(WebResourceManager.GetString("Access_HlaseniPolozkaControl_Klavesa65"), 65),
                        new ListEditItem(WebResourceManager.GetString("Access_HlaseniPolozkaControl_Klavesa66"), 66),
                        new ListEditItem(WebResourceManager.GetString("Access_HlaseniPolozkaControl_Klavesa90"), 90),
                        new ListEditItem(WebResourceManager.GetString("Access_HlaseniPolozkaControl_Klavesa91"), 91),
                        new ListEditItem(WebResourceManager.GetString("Access_HlaseniPolozkaControl_Klavesa92"), 92),
                        new ListEditItem(WebResourceManager.GetString("Access_HlaseniPolozkaControl_Klavesa93"), 93),
                        new ListEditItem(WebResourceManager.GetString("Access_HlaseniPolozkaControl_Klavesa94"), 94),
                        new ListEditItem(WebResourceManager.GetString("Access_HlaseniPolozkaControl_Klavesa95"), 95),
                        new ListEditItem(WebResourceManager.GetString("Access_HlaseniPolozkaControl_Klavesa96"), 96),
                        new ListEditItem(WebResourceManager.GetString("Access_HlaseniPolozkaControl_Klavesa97"), 97),
                        new ListEditItem(WebResourceManager.GetString("Access_HlaseniPolozkaControl_Klavesa98"), 98),
                        new ListEditItem(WebResourceManager.GetString("Access_HlaseniPolozkaControl_Klavesa99"), 99),
                        new ListEditItem(WebResourceManager.GetString("Access_HlaseniPolozkaControl_Klavesa100"), 100),
                        new ListEditItem(WebResourceManager.GetString("Access_HlaseniPolozkaControl_Klavesa101"), 101),
                        new ListEditItem(WebResourceManager.GetString("Access_HlaseniPolozkaControl_Klavesa102"), 102),
                        new ListEditItem(WebResourceManager.GetString("Access_HlaseniPolozkaControl_Klavesa103"), 103),
                        new ListEditItem(WebResourceManager.GetString("Access_HlaseniPolozkaControl_Klavesa104"), 104),
                        new ListEditItem(WebResourceManager.GetString("Access_HlaseniPolozkaControl_Klavesa105"), 105),
                        new ListEditItem(WebResourceManager.GetString("Access_HlaseniPolozkaControl_Klavesa106"), 106),
                        new ListEditItem(WebResourceManager.GetString("Access_HlaseniPolozkaControl_Klavesa107"), 107)
                    };
                    break;
                // Direction values in two groups of four, 10–13 and 20–23, stored as
                // HlaseniPolozkaSmer.
                case "TypPreruseni":
                    posizioni = new ListEditItem[]
                    {
                        new ListEditItem(WebResourceManager.GetString("Access_HlaseniPolozkaControl_Smer10"), 10),
                        new ListEditItem(WebResourceManager.GetString("Access_HlaseniPolozkaControl_Smer11"), 11),
                        new ListEditItem(WebResourceManager.GetString("Access_HlaseniPolozkaControl_Smer12"), 12),
                        new ListEditItem(WebResourceManager.GetString("Access_HlaseniPolozkaControl_Smer13"), 13),
                        new ListEditItem(WebResourceManager.GetString("Access_HlaseniPolozkaControl_Smer20"), 20),
                        new ListEditItem(WebResourceManager.GetString("Access_HlaseniPolozkaControl_Smer21"), 21),
                        new ListEditItem(WebResourceManager.GetString("Access_HlaseniPolozkaControl_Smer22"), 22),
                        new ListEditItem(WebResourceManager.GetString("Access_HlaseniPolozkaControl_Smer23"), 23)
                    };
                    break;
                // The display order is 1, 2, 0, so the list order does not follow the numeric
                // values.
                case "TempPreruseni":
                    posizioni = new ListEditItem[]
                    {
                        new ListEditItem(WebResourceManager.GetString("Access_HlaseniPolozkaControl_Typ1"), 1),
                        new ListEditItem(WebResourceManager.GetString("Access_HlaseniPolozkaControl_Typ2"), 2),
                        new ListEditItem(WebResourceManager.GetString("Access_HlaseniPolozkaControl_Typ0"), 0)
                    };
                    break;
            }
            return posizioni;
        }

        /// <summary>
        /// Turns off both whole grids, not just their edit buttons, based on EditAble.
        /// </summary>
        private void ApplyEditable()
        {
            gridInformace.Enabled = EditAble;
            gridPreruseni.Enabled = EditAble;
        }

        /// <summary>
        /// Saves the edited list. It first stamps the parent record with the local time and
        /// re-saves it; only if that returns true does it push the data. The server data pack is
        /// looked up by PrvekAlias and receives the full DataSource and the parent before Save.
        /// </summary>
        public void SaveDataPack()
        {
            ParentRecord.CasZmeny = DateTime.Now;
            if (ParentReSave(ParentRecord, ((BasePage)Page).UserID))
            {
                IServerEmbeddedDataPack server = BRILAVIO.BriroVio.Server.GlobalService.ServerModuleRegister.ServerModuleRegister.ObjectRegister.GetServerEmbeddedDataPack(PrvekAlias);
                // DataSource holds the items of both grids, so one save writes every record.
                server.Data = DataSource;
                server.ParentRecord = ParentRecord;
                server.Save(BRILAVIO.BriroVio.Server.BaseDbObjects.BaseDataAccess.DataAccess, ((BasePage)Page).UserID);
            }
        }

        /// <summary>
        /// This alias selects the server data pack in SaveDataPack and is the fallback caption in
        /// GetCaption.
        /// </summary>
        protected override string GetPrvekAlias()
        {
            return "HlaseniPolozka";
        }

        /// <summary>
        /// Builds a resource key from the agenda and the alias; for an agenda value A, the key is
        /// "AgendaItemPrvek_A_HlaseniPolozka".
        /// </summary>
        protected override string GetCaption()
        {
            string result = string.Format("AgendaItemPrvek_{0}_{1}", Agenda.ToString(), GetPrvekAlias());
            result = WebResourceManager.GetString(result);
            // If the resource lookup returns null, the plain alias "HlaseniPolozka" is used as the
            // caption.
            if (result == null)
                result = GetPrvekAlias();
            return result;
        }

        /// <summary>
        /// Resource name of the ascx markup that defines the grids and their columns.
        /// </summary>
        public override string PathOfASCX
        {
            get
            {
                return "BRILAVIO.BriroVio.Client.AccessWeb.Controls.HlaseniPolozkaCtrl.ascx";
            }
        }

        /// <summary>
        /// Read when the grids are set up to show or hide the edit buttons, and read again by
        /// ApplyEditable.
        /// </summary>
        public override bool EditAble
        {
            get
            {
                return editable;
            }
            set
            {
                editable = value;
            }
        }

        /// <summary>
        /// Only stores the value; the grids set their own width to 100% on their own.
        /// </summary>
        public override Unit Width
        {
            get
            {                
                return width;
            }
            set
            {
                width = value;
            }
        }

        /// <summary>
        /// Always false, and the setter discards the value.
        /// </summary>
        public override bool Required
        {
            get
            {                
                return false;
            }
            set
            {
            }
        }

        /// <summary>
        /// Always passes, since the grids save their edits directly and there is no input to check.
        /// </summary>
        public override bool ValidateControl()
        {
            return true;
        }

        /// <summary>
        /// Empty handler; paging needs no extra work here because the data is loaded again on each
        /// request.
        /// </summary>
        protected void gridDataPack_PageIndexChanged(object sender, EventArgs e)
        {
        }              
    }
}
