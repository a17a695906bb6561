/*
 * Edits the property rows of one address point in a tree list. Page_Load builds the tree and menu.
 * GridDataLoad then takes the rows from the database on the first request, or from view state on a
 * post-back, indexes them by Kod in DataItems, and runs SetAccess to decide which rows are shown
 * and editable before binding. A value change on any row raises ChangedData. The handler pushes
 * follow-on values through SetValues and, for codes that other rules read, runs SetAccess again.
 * The shared groupEdit flag keeps each change to one pass, and saving writes every editor back
 * before reloading.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using System.Web;
using System.Web.UI;
using System.Web.UI.WebControls;
using DevExpress.Web.ASPxEditors;
using DevExpress.Web.ASPxMenu;
using BRILAVIO.BriroVio.Client.GlobalWeb;
using BRILAVIO.BriroVio.Client.GlobalWeb.Controls;
using BRILAVIO.BriroVio.Client.BaseObjects;
using BRILAVIO.BriroVio.Client.Access;
using BRILAVIO.WebControls.DevExpr;
using DevExpress.Web.ASPxTreeList;
using BRILAVIO.BriroVio.Server.GlobalService.ServerModuleRegister;
using BRILAVIO.BriroVio.Server.BaseDbObjects.BaseClientObjects;
using BRILAVIO.BriroVio.Server.BaseDbObjects;
using MenuItem = DevExpress.Web.ASPxMenu.MenuItem;
using MenuItemEventArgs = DevExpress.Web.ASPxMenu.MenuItemEventArgs;
using MenuItemEventHandler = DevExpress.Web.ASPxMenu.MenuItemEventHandler;

namespace BRILAVIO.BriroVio.Client.AccessWeb.Controls
{
    public class AdresovyBodVlastnostCtrl : WebEmbeddedControl
    {
        #region Arrays of editors for all adrBodTypes

        private string[] checkEditors =
        {
            "v1020", "v2040", "v2060", "v2065", "v2070", "v2080", "v2090",
            "v2100", "v3000", "v3040", "v3050", "v3060", "v3130", "v3140",
            "v3147", "v3150", "v3160", "v3170", "v3180", "v4000", "v4040",
            "v4050", "v4060", "v4130", "v4140", "v4147", "v4150",
            "v4160", "v4170", "v4180", "v5010", "v5020", "v5030", "v6010",
            "v6020", "v6030", "v6040", "v6050", "v6060", "v6070", "v6080",
            "v6090", "v6100", "v6110", "v6120", "v6130", "v6140", "v6150",
            "v6160", "v6170", "v6180", "v6190", "v7010", "v7020", "v7030",
            "v7040", "v7050", "v7060", "v7070","v8010","v8020"
        };

        private string[] spinBaseEditors =
        {
            "v3065", "v4065","v8022","v8024"
        };

        private string[] spinPeriodaEditors =
        {
            "v2021","v2030", "v3070", "v4070", "v3080", "v4080"
        };

        private string[] spinPeriodaSMunitEditors =
        {
            "v2030", "v3070", "v4070", "v3080", "v4080"
        };

        private string[] textEditors =
        {
            "v3010", "v4010", "v8015"
        };



        private string[] imageComboBoxEditors =
        {
            "v1010", "v2010", "v2020", "v2110", "v3020", "v3120", "v4020", "v4120"
        };

        private string[] buttonEditors =
        {
            "v2120", "v3030", "v3090", "v3100", "v3110", "v3145", "v3175", "v4030", "v4090", "v4100",
            "v4110", "v4145", "v4175"
        };

        /// <summary>
        /// Codes whose change makes the ChangedData handler run a full SetAccess pass. The list
        /// holds every code that an access rule reads besides itself: the type v1010, the reader
        /// flags v3000 and v4000, and values such as v2070, v3020 or v6150. A new rule that reads
        /// another code needs that code added here. Otherwise a change to it leaves visibility
        /// unchanged until the next GridDataLoad.
        /// </summary>
        private string[] accessDeterminants =
        {
            "v1010", "v2020", "v3000", "v4000", "v2060", "v2070", "v2080", "v2090", "v3020",
            "v3060", "v3140", "v3170", "v4020", "v4060", "v4140", "v4170","v6150","v8010","v8020"
        };

        /// <summary>
        /// The four period rows that a change of v1010 caps in SetValues, checked in this order.
        /// </summary>
        private string[] items_3070_4070_3080_4080 =
        {
            "v3070", "v4070", "v3080", "v4080"
        };

        #endregion

        #region privates

        /// <summary>
        /// True while a batch of writes runs, either a SetAccess pass or a SetValues cascade. While
        /// it is set, the ChangedData handler ignores Hodnota changes.
        /// </summary>
        private bool groupEdit = false;
        private bool editable = false;
        private Unit width;
        /// <summary>
        /// Editors keyed by Kod, handed to the edit cell template in CreateGrid. This control only
        /// reads the dictionary, in SaveVlastnosti and in the Enabled branch of ChangedData.
        /// </summary>
        private Dictionary<string, IEditAble> lstEditableControls = new Dictionary<string, IEditAble>();
        private MenuItem itemYear;

        /// <summary>
        /// Index by Kod over the same objects as DataSource, rebuilt by InitDataItems on every
        /// GridDataLoad.
        /// </summary>
        private Dictionary<string, AdresovyBodVlastnost> dataItems;
        /// <summary>
        /// Visible subset of DataSource in DataSource order. The tree binds to this list.
        /// </summary>
        private List<AdresovyBodVlastnost> dataItemsVisible;

        protected ASPxMenu menuDataPack;
        protected ASPxTreeList treeVlastnosti;

        #endregion

        #region public properties
        /// <summary>
        /// Rows of the current request. GridDataLoad sets it from Data on every load, so a value
        /// set from outside is replaced there.
        /// </summary>
        public List<AdresovyBodVlastnost> DataSource { set; get; }

        public AdresovyBodTyp? AdrBodTyp
        {
            get
            {
                // Assumes that "v1010" exists among the loaded items. Otherwise the indexer
                // throws. A null value yields a null type.
                return (AdresovyBodTyp?)DataItems["v1010"].Hodnota;
            }
        }

        public int AdrBodTypInt
        {
            get
            {
                // -1 stands for "no type chosen". SetAccess uses this to show every item and
                // disable most of them.
                return AdrBodTyp == null ? -1 : (int)AdrBodTyp;
            }
        }

        /// <summary>
        /// Reader 1 flag, read from v3000. Like AdrBodTyp, it throws when that code is not loaded.
        /// </summary>
        public bool Snimac1
        {
            get
            {
                // A null value reads as off.
                return DataItems["v3000"].Hodnota != null && (bool)DataItems["v3000"].Hodnota;
            }
        }

        /// <summary>
        /// Reader 2 flag, read from v4000. A null value reads as off.
        /// </summary>
        public bool Snimac2
        {
            get
            {
                return DataItems["v4000"].Hodnota != null && (bool)DataItems["v4000"].Hodnota;
            }
        }

        /// <summary>
        /// Created on first use, so reads before InitDataItems get an empty dictionary, not null.
        /// The code-based getters above still throw on it until the codes are loaded.
        /// </summary>
        public Dictionary<string, AdresovyBodVlastnost> DataItems
        {
            get
            {
                if (dataItems == null)
                {
                    dataItems = new Dictionary<string, AdresovyBodVlastnost>();
                }
                return dataItems;
            }
        }

        /// <summary>
        /// Created on first use, like DataItems, and refilled by SetVisibilityItems.
        /// </summary>
        public List<AdresovyBodVlastnost> DataItemsVisible
        {
            get
            {
                if (dataItemsVisible == null)
                {
                    dataItemsVisible = new List<AdresovyBodVlastnost>();
                }
                return dataItemsVisible;
            }
        }

        #endregion

        #region Page_Events

        /// <summary>
        /// Runs on every request, so the tree columns, the menu and its ItemClick handler are set
        /// up again each time before data is bound.
        /// </summary>
        protected void Page_Load(object sender, EventArgs e)
        {
            // CreateGrid must come before binding because it sets the key and parent fields and
            // the cell templates.
            CreateGrid();
            CreateMenu();

            CreateControl();
            // Only the first request reads the properties from the database; a post-back binds the
            // ones that the page showed (kept in the view state), so each row gets its own editor back.
            if (IsPostBack)
                ((EmbeddedDataPack)DataPack).RefreshData(Data = ViewState["Data"]);
            GridDataLoad(!IsPostBack);
        }

        /// <summary>
        /// DataItems.Add throws on a duplicate Kod. Handlers are attached to each freshly loaded
        /// item, so a second call on the same instances would attach them twice.
        /// </summary>
        private void InitDataItems()
        {
            // Clearing first drops rows of an earlier load, so only the current DataSource is
            // indexed.
            DataItems.Clear();
            foreach (AdresovyBodVlastnost item in DataSource)
            {
                DataItems.Add(item.Kod, item);

                item.ChangedData += new BaseObjectPropertyChangeEvent(adresovyBodVlastnost_ChangedData);
            }
        }

        private void CreateControl()
        {

        }

        #endregion

        #region Grid_Events

        /// <summary>
        /// Naplni grid daty z Data
        /// </summary>
        private void GridDataLoad(bool withDBRebind)
        {
            // On a full reload, LastParentId is reset to Guid.Empty before ReLoadData, so the data
            // is fetched again and not reused for the same parent.
            if (withDBRebind)
            {
                ((EmbeddedDataPack)DataPack).LastParentId = Guid.Empty;
                ((EmbeddedDataPack)DataPack).ReLoadData(((BasePage)Page).UserID);
                // Keeping the freshly loaded list in Data lets the view-state line below, and
                // later post-backs, work from the same list.
                Data = ((EmbeddedDataPack)DataPack).Data;
            }
            // The cast requires Data to be a List of AdresovyBodVlastnost.
            DataSource = (List<AdresovyBodVlastnost>)Data;
            // View state must be able to serialize this list, so AdresovyBodVlastnost has to stay
            // serializable for the post-back path in Page_Load to work.
            ViewState["Data"] = Data;

            // Must run before SetVisibilityItems, because SetAccess reads the values through
            // DataItems by code.
            InitDataItems();

            SetVisibilityItems();

            // Hidden rows are not in this list, so they get no editor on the page and
            // SaveVlastnosti never reads them.
            treeVlastnosti.DataSource = DataItemsVisible;
            treeVlastnosti.DataBind();
        }

        private void SetVisibilityItems()
        {
            // Blocks the ChangedData handler while SetAccess writes Visible and Enabled across all
            // items. Without it, the Enabled updates to the editors still apply, but no Hodnota
            // cascade can start in the middle of the pass.
            groupEdit = true;

            SetAccess();

            groupEdit = false;

            // The visible list is rebuilt from scratch after every access pass. The tree binds to
            // this list, so items whose Visible is false are left out of the grid entirely, not
            // just disabled.
            DataItemsVisible.Clear();

            foreach (AdresovyBodVlastnost item in DataSource)
            {
                if (item.Visible)
                {
                    DataItemsVisible.Add(item);
                }
            }
        }

        /// <summary>
        /// The point type and both reader flags are read once, before the loop. Every item is then
        /// judged against the same snapshot, even if an item's own access rule reads other values
        /// directly.
        /// </summary>
        private void SetAccess()
        {
            // Reading the snapshot needs v1010, v3000 and v4000 in DataItems. If any is missing,
            // the whole pass throws KeyNotFoundException before any row is changed.
            int iAdrBodTyp = AdrBodTypInt;
            bool bSnimac1 = Snimac1;
            bool bSnimac2 = Snimac2;

            foreach (AdresovyBodVlastnost item in DataSource)
            {
                SetAccess(item, iAdrBodTyp, bSnimac1, bSnimac2);
            }
        }

        /// <summary>
        /// Sets Visible and Enabled for one item from the point type, the two reader flags and the
        /// values of related items. A type of -1 means v1010 has no value. In that case most items
        /// are shown but disabled, so the full set appears until a type is chosen. Codes not listed
        /// here keep whatever Visible and Enabled they already had.
        /// </summary>
        private void SetAccess(AdresovyBodVlastnost adresovyBodVlastnost,
            int iAdresovyBodTyp,
            bool bSnimac1,
            bool bSnimac2)
        {
            String itemKod = adresovyBodVlastnost.Kod;

            bool bCheck;

            switch (itemKod)
            {
                // The type row is always shown and editable, so a type can be chosen even when
                // every other row is disabled.
                case "v1010":
                    adresovyBodVlastnost.Enabled = true;
                    adresovyBodVlastnost.Visible = true;
                    break;

                // v1020 is always shown and editable. SetValues has an empty case for it, so a
                // change causes no cascade.
                case "v1020":
                    adresovyBodVlastnost.Enabled = true;
                    adresovyBodVlastnost.Visible = true;
                    break;

                // Always shown, never editable, whatever the type.
                case "v2000":
                    adresovyBodVlastnost.Visible = true;
                    adresovyBodVlastnost.Enabled = false;
                    break;

                // Hidden for types 14 to 17. Editable for any chosen type. With no type (-1), the
                // visibility test passes, so it shows but stays disabled.
                case "v2010":
                    adresovyBodVlastnost.Visible = iAdresovyBodTyp != 14 && iAdresovyBodTyp != 15 && iAdresovyBodTyp != 16 && iAdresovyBodTyp != 17;
                    adresovyBodVlastnost.Enabled = iAdresovyBodTyp >= 0;
                    break;

                // Hidden only for type 15, and editable for any chosen type.
                case "v2020":
                    adresovyBodVlastnost.Visible = iAdresovyBodTyp != 15;
                    adresovyBodVlastnost.Enabled = iAdresovyBodTyp >= 0;
                    break;
                
                case "v2021":
                    // GetDataValueInt unboxes to int, so v2020's value must be a boxed int or
                    // null.
                    int iHlasovyKanal = GetDataValueInt("v2020");
                    // With no type chosen this is shown. Once a type is chosen, it is shown only
                    // when v2020 holds 1. GetDataValueInt returns -1 for null, which hides it.
                    adresovyBodVlastnost.Visible = iAdresovyBodTyp >= 0 ? (iHlasovyKanal == 1) : true;
                    adresovyBodVlastnost.Enabled = iAdresovyBodTyp >= 0;
                    break;

                // Always shown, and editable once a type is chosen.
                case "v2030":
                    adresovyBodVlastnost.Visible = true;
                    adresovyBodVlastnost.Enabled = iAdresovyBodTyp >= 0;
                    break;

                // Visibility and enabling use different lists. Type 8 shows it disabled, type 9
                // hides it, and type 2 shows and enables it.
                case "v2040":
                    adresovyBodVlastnost.Visible = !(iAdresovyBodTyp == 1 || iAdresovyBodTyp == 9 || iAdresovyBodTyp == 13 || iAdresovyBodTyp == 15);
                    adresovyBodVlastnost.Enabled = iAdresovyBodTyp >= 0 && iAdresovyBodTyp != 8 && iAdresovyBodTyp != 10 && iAdresovyBodTyp != 11;
                    break;

                // With a type chosen, it is visible for types 4 to 7, 9 and 13 when reader 1 is
                // on, and for types 8, 10, 11 and 12 whatever reader 1 says. Example: type 5 with
                // v3000 off hides it, and type 8 with v3000 off shows it.
                case "v2060":
                    adresovyBodVlastnost.Visible = iAdresovyBodTyp >= 0 ? ((iAdresovyBodTyp == 4 || iAdresovyBodTyp == 5 ||
                                                   iAdresovyBodTyp == 6 || iAdresovyBodTyp == 7 ||
                                                   iAdresovyBodTyp == 9 || iAdresovyBodTyp == 13) && bSnimac1) ||
                                                   iAdresovyBodTyp == 8 || iAdresovyBodTyp == 10 ||
                                                   iAdresovyBodTyp == 11 || iAdresovyBodTyp == 12 : true;
                    adresovyBodVlastnost.Enabled = iAdresovyBodTyp >= 0;
                    break;

                case "v2065":
                    // A null v2060 reads as false, so v2065 stays hidden until v2060 is set on.
                    bool b2060Value = GetDataValueBool("v2060");
                    adresovyBodVlastnost.Visible = iAdresovyBodTyp >= 0 ? b2060Value : true;
                    adresovyBodVlastnost.Enabled = iAdresovyBodTyp >= 0;
                    break;

                case "v2070":
                    // Shown when reader 2 is on or no type is chosen, but never for type 10.
                    // Because of the parentheses, type 10 is excluded even in the no-type case.
                    adresovyBodVlastnost.Visible = (iAdresovyBodTyp < 0 || bSnimac2) && iAdresovyBodTyp != 10;
                    adresovyBodVlastnost.Enabled = iAdresovyBodTyp >= 0 && iAdresovyBodTyp != 10;
                    break;

                // Needs reader 2 and v2070 both on, and a type other than 14 or 15. The v2070 case
                // in SetValues clears v2080 when v2070 goes off, and the next SetAccess pass then
                // hides this row.
                case "v2080":
                    bool b2070Value = GetDataValueBool("v2070");
                    adresovyBodVlastnost.Visible = iAdresovyBodTyp >= 0 ? iAdresovyBodTyp != 14 && iAdresovyBodTyp != 15 && bSnimac2 && b2070Value : true;
                    adresovyBodVlastnost.Enabled = iAdresovyBodTyp >= 0;
                    break;

                case "v2090":
                    // Unlike most items, this one has no "type < 0 ? ... : true" form. It is
                    // enabled only for types 6 and 7, even though it is visible for 8 to 11.
                    adresovyBodVlastnost.Visible = iAdresovyBodTyp < 0 || iAdresovyBodTyp == 6 ||
                                                   iAdresovyBodTyp == 7 ||
                                                   iAdresovyBodTyp == 8 ||
                                                   iAdresovyBodTyp == 9 ||
                                                   iAdresovyBodTyp == 10 ||
                                                   iAdresovyBodTyp == 11;

                    adresovyBodVlastnost.Enabled = iAdresovyBodTyp == 6 || iAdresovyBodTyp == 7;
                    break;
                
                // With a type chosen, only type 10 shows it.
                case "v2100":
                    adresovyBodVlastnost.Visible = iAdresovyBodTyp >= 0 ? (iAdresovyBodTyp == 10) : true;
                    adresovyBodVlastnost.Enabled = iAdresovyBodTyp >= 0;
                    break;

                // Visibility excludes only types 14 and 15, but editing is allowed only for types
                // 6 to 13, 16 and 17. Type 2 therefore shows it read-only, and with no type it
                // shows disabled.
                case "v2110":
                    adresovyBodVlastnost.Visible = iAdresovyBodTyp >= 0 ? iAdresovyBodTyp != 14 && iAdresovyBodTyp != 15 : true;
                    adresovyBodVlastnost.Enabled = iAdresovyBodTyp == 6 || iAdresovyBodTyp == 7 || iAdresovyBodTyp == 8 ||
                                                   iAdresovyBodTyp == 9 || iAdresovyBodTyp == 10 || iAdresovyBodTyp == 11 ||
                                                   iAdresovyBodTyp == 12 || iAdresovyBodTyp == 13 || iAdresovyBodTyp == 16 ||
                                                   iAdresovyBodTyp == 17;
                    break;

                case "v2120":
                    adresovyBodVlastnost.Visible = true;
                    adresovyBodVlastnost.Enabled = iAdresovyBodTyp >= 0;
                    break;

                // Reader 1's switch is always shown but editable only for types 4 to 7, 9 and 13.
                // Even while disabled, the v1010 cascade in SetValues can still write it.
                case "v3000":
                    adresovyBodVlastnost.Visible = true;
                    adresovyBodVlastnost.Enabled = iAdresovyBodTyp == 4 || iAdresovyBodTyp == 5 || iAdresovyBodTyp == 6 ||
                                                   iAdresovyBodTyp == 7 || iAdresovyBodTyp == 9 || iAdresovyBodTyp == 13;
                    break;

                // From here, most v3xxx rows depend on reader 1 through the bSnimac1 snapshot.
                // With no type, every one of them is shown regardless.
                case "v3010":
                    adresovyBodVlastnost.Visible = iAdresovyBodTyp >= 0 ? bSnimac1 : true;
                    adresovyBodVlastnost.Enabled = iAdresovyBodTyp >= 0;
                    break;

                // Shown with reader 1 on, but editable only for types 2 to 8, 14 and 15. Type 9
                // with reader 1 on therefore shows a read-only value.
                case "v3020":
                    adresovyBodVlastnost.Visible = iAdresovyBodTyp >= 0 ? bSnimac1 : true;
                    adresovyBodVlastnost.Enabled = iAdresovyBodTyp == 2 ||
                                                   iAdresovyBodTyp == 3 ||
                                                   iAdresovyBodTyp == 4 ||
                                                   iAdresovyBodTyp == 5 ||
                                                   iAdresovyBodTyp == 6 ||
                                                   iAdresovyBodTyp == 7 ||
                                                   iAdresovyBodTyp == 8 ||
                                                   iAdresovyBodTyp == 14 ||
                                                   iAdresovyBodTyp == 15;
                    break;

                case "v3030":
                    // With a type chosen, reader 1 must be on. On top of that, the row needs type
                    // 0, types 2 to 7 with v3020 other than 0, or types 8, 10, 11, 12, 14 or 15.
                    // Example: type 3 with v3020 equal to 0 hides it, while a null v3020 reads as
                    // -1 and shows it.
                    int r3020Value1 = GetDataValueInt("v3020");
                    adresovyBodVlastnost.Visible = iAdresovyBodTyp >= 0 ? (iAdresovyBodTyp == 0 ||
                                                   ((iAdresovyBodTyp == 2 || iAdresovyBodTyp == 3 || iAdresovyBodTyp == 4 ||
                                                     iAdresovyBodTyp == 5 || iAdresovyBodTyp == 6 || iAdresovyBodTyp == 7) && r3020Value1 != 0) ||
                                                   iAdresovyBodTyp == 8 || iAdresovyBodTyp == 10 || iAdresovyBodTyp == 11 ||
                                                   iAdresovyBodTyp == 12 || iAdresovyBodTyp == 14 || iAdresovyBodTyp == 15) && bSnimac1 : true;
                    adresovyBodVlastnost.Enabled = iAdresovyBodTyp >= 0;
                    break;

                // Hidden for types 14 and 15 or when reader 1 is off.
                case "v3040":
                    adresovyBodVlastnost.Visible = iAdresovyBodTyp >= 0 ? iAdresovyBodTyp != 14 && iAdresovyBodTyp != 15 && bSnimac1 : true;
                    adresovyBodVlastnost.Enabled = iAdresovyBodTyp >= 0;
                    break;

                case "v3050":
                    // Same visibility as v3040. Enabling also needs v2080 off, because the v2080
                    // case in SetValues forces v3050 to true while v2080 is on.
                    bool b2080Value = GetDataValueBool("v2080");
                    adresovyBodVlastnost.Visible = iAdresovyBodTyp >= 0 ? (iAdresovyBodTyp != 14 && iAdresovyBodTyp != 15) && bSnimac1 : true;
                    adresovyBodVlastnost.Enabled = iAdresovyBodTyp >= 0 && (iAdresovyBodTyp != 14 &&
                                                   iAdresovyBodTyp != 15 && !b2080Value);
                    break;

                // Needs reader 1 and a type other than 12 and 14 to 17.
                case "v3060":
                    adresovyBodVlastnost.Visible = iAdresovyBodTyp >= 0 ? !(iAdresovyBodTyp == 12 || iAdresovyBodTyp == 14 ||
                                                   iAdresovyBodTyp == 15 || iAdresovyBodTyp == 16 ||
                                                   iAdresovyBodTyp == 17) && bSnimac1 : true;
                    adresovyBodVlastnost.Enabled = iAdresovyBodTyp >= 0;
                    break;

                case "v3065":
                    // Follows v3060: with a type chosen, it needs v3060's value on as well as
                    // reader 1.
                    bool b3060Value = GetDataValueBool("v3060");
                    adresovyBodVlastnost.Visible = iAdresovyBodTyp >= 0 ? !(iAdresovyBodTyp == 14 || iAdresovyBodTyp == 15 ||
                                                   iAdresovyBodTyp == 16 || iAdresovyBodTyp == 17) && bSnimac1 && b3060Value : true;
                    adresovyBodVlastnost.Enabled = iAdresovyBodTyp >= 0;
                    break;

                // v3070 and v3080 share v3040's rule. Both are also in the period list that a
                // v1010 change caps.
                case "v3070":
                    adresovyBodVlastnost.Visible = iAdresovyBodTyp >= 0 ? iAdresovyBodTyp != 14 && iAdresovyBodTyp != 15 && bSnimac1 : true;
                    adresovyBodVlastnost.Enabled = iAdresovyBodTyp >= 0;
                    break;

                case "v3080":
                    adresovyBodVlastnost.Visible = iAdresovyBodTyp >= 0 ? iAdresovyBodTyp != 14 && iAdresovyBodTyp != 15 && bSnimac1 : true;
                    adresovyBodVlastnost.Enabled = iAdresovyBodTyp >= 0;
                    break;

                case "v3090":
                    // Visibility follows reader 1 alone, while enabling reads v2090 as shown
                    // below.
                    bool b2090Value = GetDataValueBool("v2090");
                    adresovyBodVlastnost.Visible = iAdresovyBodTyp >= 0 ? bSnimac1 : true;
                    // Operator precedence groups this as (type not 10 and not 11) OR v2090 off. So
                    // it is disabled only when the type is 10 or 11 and v2090 is on.
                    adresovyBodVlastnost.Enabled = iAdresovyBodTyp >= 0 && (iAdresovyBodTyp != 10 && 
                                                                            iAdresovyBodTyp != 11 || 
                                                                            !b2090Value);
                    break;

                // v3100 through v3130 show whenever reader 1 is on, for every chosen type, and are
                // editable once a type is chosen.
                case "v3100":
                    adresovyBodVlastnost.Visible = iAdresovyBodTyp >= 0 ? bSnimac1 : true;
                    adresovyBodVlastnost.Enabled = iAdresovyBodTyp >= 0;
                    break;

                case "v3110":
                    adresovyBodVlastnost.Visible = iAdresovyBodTyp >= 0 ? bSnimac1 : true;
                    adresovyBodVlastnost.Enabled = iAdresovyBodTyp >= 0;
                    break;

                case "v3120":
                    adresovyBodVlastnost.Visible = iAdresovyBodTyp >= 0 ? bSnimac1 : true;
                    adresovyBodVlastnost.Enabled = iAdresovyBodTyp >= 0;
                    break;

                case "v3130":
                    adresovyBodVlastnost.Visible = iAdresovyBodTyp >= 0 ? bSnimac1 : true;
                    adresovyBodVlastnost.Enabled = iAdresovyBodTyp >= 0;
                    break;

                // Hidden for types 0 to 5, 9 and 13. For other types it follows reader 1.
                case "v3140":
                    adresovyBodVlastnost.Visible = iAdresovyBodTyp >= 0 ? !(iAdresovyBodTyp == 0 ||
                                                   iAdresovyBodTyp == 1 || 
                                                   iAdresovyBodTyp == 2 || 
                                                   iAdresovyBodTyp == 3 || 
                                                   iAdresovyBodTyp == 4 ||
                                                   iAdresovyBodTyp == 5 ||
                                                   iAdresovyBodTyp == 9 ||
                                                   iAdresovyBodTyp == 13) && bSnimac1 : true;
                    adresovyBodVlastnost.Enabled = iAdresovyBodTyp >= 0;
                    break;

                case "v3145":
                    // v3145 and v3147 both depend on v3140's value and use v3140's type list, so
                    // they appear only under a visible, switched-on v3140.
                    bool b3140Value = GetDataValueBool("v3140");
                    adresovyBodVlastnost.Visible = iAdresovyBodTyp >= 0 ? !(iAdresovyBodTyp == 0 ||
                                                   iAdresovyBodTyp == 1 || 
                                                   iAdresovyBodTyp == 2 || 
                                                   iAdresovyBodTyp == 3 || 
                                                   iAdresovyBodTyp == 4 ||
                                                   iAdresovyBodTyp == 5 ||
                                                   iAdresovyBodTyp == 9 ||
                                                   iAdresovyBodTyp == 13) && bSnimac1 && b3140Value : true;
                    adresovyBodVlastnost.Enabled = iAdresovyBodTyp >= 0;
                    break;

                case "v3147":
                    bool b314749Value = GetDataValueBool("v3140");
                    adresovyBodVlastnost.Visible = iAdresovyBodTyp >= 0 ? !(iAdresovyBodTyp == 0 ||
                                                   iAdresovyBodTyp == 1 || 
                                                   iAdresovyBodTyp == 2 || 
                                                   iAdresovyBodTyp == 3 || 
                                                   iAdresovyBodTyp == 4 ||
                                                   iAdresovyBodTyp == 5 ||
                                                   iAdresovyBodTyp == 9 ||
                                                   iAdresovyBodTyp == 13) && bSnimac1 && b314749Value : true;
                    adresovyBodVlastnost.Enabled = iAdresovyBodTyp >= 0;
                    break;

                // Hidden for types 14 and 15 or when reader 1 is off.
                case "v3150":
                    adresovyBodVlastnost.Visible = iAdresovyBodTyp >= 0 ? iAdresovyBodTyp != 14 && iAdresovyBodTyp != 15 && bSnimac1 : true;
                    adresovyBodVlastnost.Enabled = iAdresovyBodTyp >= 0;
                    break;

                // Shown with reader 1 for any type except 0 to 3, 14 and 15. Example: type 4 with
                // reader 1 on shows it, and type 3 hides it.
                case "v3160":
                    adresovyBodVlastnost.Visible = iAdresovyBodTyp >= 0 ? bSnimac1 && iAdresovyBodTyp != 0 &&
                                                   iAdresovyBodTyp != 1 && 
                                                   iAdresovyBodTyp != 2 && 
                                                   iAdresovyBodTyp != 3 &&
                                                   iAdresovyBodTyp != 14 &&
                                                   iAdresovyBodTyp != 15 : true;
                    adresovyBodVlastnost.Enabled = iAdresovyBodTyp >= 0;
                    break;

                // Shown with reader 1 for types 6, 7, 9, 13 and 17.
                case "v3170":
                    adresovyBodVlastnost.Visible = iAdresovyBodTyp >= 0 ? (iAdresovyBodTyp == 6 ||
                                                   iAdresovyBodTyp == 7 ||
                                                   iAdresovyBodTyp == 9 || 
                                                   iAdresovyBodTyp == 13 || 
                                                   iAdresovyBodTyp == 17) &&
                                                   bSnimac1
                                                   : true;
                    adresovyBodVlastnost.Enabled = iAdresovyBodTyp >= 0;
                    break;

                case "v3175":
                    // Needs v3170's value on, in addition to v3170's own type and reader test.
                    bool b3170Value = GetDataValueBool("v3170");
                    adresovyBodVlastnost.Visible = iAdresovyBodTyp >= 0 ? (iAdresovyBodTyp == 6 ||
                                                   iAdresovyBodTyp == 7 ||
                                                   iAdresovyBodTyp == 9 || 
                                                   iAdresovyBodTyp == 13 || 
                                                   iAdresovyBodTyp == 17) &&
                                                   bSnimac1 && b3170Value
                                                   : true;
                    adresovyBodVlastnost.Enabled = iAdresovyBodTyp >= 0;
                    break;

                case "v3180":
                    // The v3020 value read here is not used. The item is always hidden and
                    // disabled whatever the point type is.
                    int r3020Value = GetDataValueInt("v3020");
                    adresovyBodVlastnost.Visible = false;
                    adresovyBodVlastnost.Enabled = false;
                    break;

                // Reader 2's own switch is gated on reader 1, so it disappears when reader 1 is
                // off. It is also hidden for types 10 and 14 to 17.
                case "v4000":
                    adresovyBodVlastnost.Visible = iAdresovyBodTyp >= 0 ? !(iAdresovyBodTyp == 10 ||
                                                   iAdresovyBodTyp == 14 ||
                                                   iAdresovyBodTyp == 15 ||
                                                   iAdresovyBodTyp == 16 ||
                                                   iAdresovyBodTyp == 17) && bSnimac1 : true;
                    adresovyBodVlastnost.Enabled = iAdresovyBodTyp >= 0;
                    break;

                // From here, most v4xxx rows use bSnimac2, taken from v4000.
                case "v4010":
                    adresovyBodVlastnost.Visible = iAdresovyBodTyp >= 0 ? bSnimac2 : true;
                    adresovyBodVlastnost.Enabled = iAdresovyBodTyp >= 0;
                    break;

                case "v4020":
                    // The repeated type >= 0 test inside the true branch always holds and has no
                    // effect on the result.
                    adresovyBodVlastnost.Visible = iAdresovyBodTyp >= 0 ? iAdresovyBodTyp >= 0 &&
                                                   iAdresovyBodTyp != 10 &&
                                                   iAdresovyBodTyp != 14 &&
                                                   iAdresovyBodTyp != 15 &&
                                                   iAdresovyBodTyp != 16 &&
                                                   iAdresovyBodTyp != 17 && bSnimac2 : true;
                    // Editable only for types 2, 3, 6 and 7, even when shown.
                    adresovyBodVlastnost.Enabled = iAdresovyBodTyp == 2 || 
                                                   iAdresovyBodTyp == 3 || 
                                                   iAdresovyBodTyp == 6 || 
                                                   iAdresovyBodTyp == 7;
                    break;

                case "v4030":
                    // With a type chosen, it shows for type 6 when v4020 is not 0, or for type 7
                    // when v4020 is not 0 and reader 2 is on. Type 6 does not test reader 2, and a
                    // null v4020 counts as not 0.
                    int r4020Value1 = GetDataValueInt("v4020");
                    adresovyBodVlastnost.Visible = iAdresovyBodTyp >= 0 ? (iAdresovyBodTyp == 6 && r4020Value1 != 0) ||
                                                   (iAdresovyBodTyp == 7 && r4020Value1 != 0 && bSnimac2) : true;
                    adresovyBodVlastnost.Enabled = iAdresovyBodTyp >= 0;
                    break;

                case "v4040":
                    // Disabled while v2070 is on, because SetValues then keeps v4040 equal to
                    // v3040.
                    bool b2070Value1 = GetDataValueBool("v2070");
                    adresovyBodVlastnost.Visible = iAdresovyBodTyp >= 0 ? !(iAdresovyBodTyp == 0 ||
                                                                            iAdresovyBodTyp == 1 ||
                                                                            iAdresovyBodTyp == 8 ||
                                                                            iAdresovyBodTyp == 10 ||
                                                                            iAdresovyBodTyp == 14 ||
                                                                            iAdresovyBodTyp == 15 ||
                                                                            iAdresovyBodTyp == 16 ||
                                                                            iAdresovyBodTyp == 17) && bSnimac2 : true;
                    adresovyBodVlastnost.Enabled = iAdresovyBodTyp >= 0 && !b2070Value1;
                    break;

                case "v4050":
                    // Hidden for types 8, 10 and 14 to 17, and needs reader 2.
                    bool b2070Value2 = GetDataValueBool("v2070");
                    bool b2080Value2 = GetDataValueBool("v2080");
                    adresovyBodVlastnost.Visible = iAdresovyBodTyp >= 0 ? !(iAdresovyBodTyp == 8 ||
                                                                            iAdresovyBodTyp == 10 ||
                                                                            iAdresovyBodTyp == 14 ||
                                                                            iAdresovyBodTyp == 15 ||
                                                                            iAdresovyBodTyp == 16 ||
                                                                            iAdresovyBodTyp == 17) && bSnimac2 : true;
                    // This reduces to !v2080 && !v2070. For example, v2070 on with v2080 off gives
                    // disabled, because the value is then copied from v3050.
                    adresovyBodVlastnost.Enabled = iAdresovyBodTyp >= 0 && (!b2080Value2 && (!b2070Value2 || b2080Value2));
                    break;

                case "v4060":
                    // Hidden for types 10, 12 and 14 to 17, and needs reader 2.
                    adresovyBodVlastnost.Visible = iAdresovyBodTyp >= 0 ? !(iAdresovyBodTyp == 10 ||
                                                                            iAdresovyBodTyp == 12 ||
                                                                            iAdresovyBodTyp == 14 ||
                                                                            iAdresovyBodTyp == 15 ||
                                                                            iAdresovyBodTyp == 16 ||
                                                                            iAdresovyBodTyp == 17) && bSnimac2 : true;
                    adresovyBodVlastnost.Enabled = iAdresovyBodTyp >= 0;
                    break;

                case "v4065":
                    // Needs v4060's value on. Its type list also leaves out 0 and 1.
                    bool b4060Value = GetDataValueBool("v4060");
                    adresovyBodVlastnost.Visible = iAdresovyBodTyp >= 0 ? !(iAdresovyBodTyp == 0 ||
                                                                            iAdresovyBodTyp == 1 ||
                                                                            iAdresovyBodTyp == 10 ||
                                                                            iAdresovyBodTyp == 12 ||
                                                                            iAdresovyBodTyp == 14 ||
                                                                            iAdresovyBodTyp == 15 ||
                                                                            iAdresovyBodTyp == 16 ||
                                                                            iAdresovyBodTyp == 17) && bSnimac2 && b4060Value : true;
                    adresovyBodVlastnost.Enabled = iAdresovyBodTyp >= 0;
                    break;

                // v4070, v4090, v4120, v4130 and v4150 share this rule: reader 2 on and a type
                // other than 10 or 14 to 17.
                case "v4070":
                    adresovyBodVlastnost.Visible = iAdresovyBodTyp >= 0 ? !(iAdresovyBodTyp == 10 ||
                                                                            iAdresovyBodTyp == 14 ||
                                                                            iAdresovyBodTyp == 15 ||
                                                                            iAdresovyBodTyp == 16 ||
                                                                            iAdresovyBodTyp == 17) && bSnimac2 : true;
                    adresovyBodVlastnost.Enabled = iAdresovyBodTyp >= 0;
                    break;

                case "v4080":
                    // Unlike v3080, this row is also hidden for types 0, 1, 8 and 12.
                    adresovyBodVlastnost.Visible = iAdresovyBodTyp >= 0 ? !(iAdresovyBodTyp == 0 ||
                                                                            iAdresovyBodTyp == 1 ||
                                                                            iAdresovyBodTyp == 8 ||
                                                                            iAdresovyBodTyp == 10 ||
                                                                            iAdresovyBodTyp == 12 ||
                                                                            iAdresovyBodTyp == 14 ||
                                                                            iAdresovyBodTyp == 15 ||
                                                                            iAdresovyBodTyp == 16 ||
                                                                            iAdresovyBodTyp == 17) && bSnimac2 : true;
                    adresovyBodVlastnost.Enabled = iAdresovyBodTyp >= 0;
                    break;

                case "v4090":
                    adresovyBodVlastnost.Visible = iAdresovyBodTyp >= 0 ? !(iAdresovyBodTyp == 10 ||
                                                                            iAdresovyBodTyp == 14 ||
                                                                            iAdresovyBodTyp == 15 ||
                                                                            iAdresovyBodTyp == 16 ||
                                                                            iAdresovyBodTyp == 17) && bSnimac2 : true;
                    adresovyBodVlastnost.Enabled = iAdresovyBodTyp >= 0;
                    break;

                case "v4100":
                    // Disabled while v2070 is on, because SetValues then copies v3110 into v4100.
                    bool b2070Value11 = GetDataValueBool("v2070");
                    adresovyBodVlastnost.Visible = iAdresovyBodTyp >= 0 ? !(iAdresovyBodTyp == 10 ||
                                                                            iAdresovyBodTyp == 14 ||
                                                                            iAdresovyBodTyp == 15 ||
                                                                            iAdresovyBodTyp == 16 ||
                                                                            iAdresovyBodTyp == 17) && bSnimac2 : true;
                    adresovyBodVlastnost.Enabled = iAdresovyBodTyp >= 0 && !b2070Value11;
                    break;

                case "v4110":
                    // Disabled while v2070 is on, because SetValues then copies v3100 into v4110.
                    bool b2070Value12 = GetDataValueBool("v2070");
                    adresovyBodVlastnost.Visible = iAdresovyBodTyp >= 0 ? !(iAdresovyBodTyp == 10 ||
                                                                            iAdresovyBodTyp == 14 ||
                                                                            iAdresovyBodTyp == 15 ||
                                                                            iAdresovyBodTyp == 16 ||
                                                                            iAdresovyBodTyp == 17) && bSnimac2 : true;
                    adresovyBodVlastnost.Enabled = iAdresovyBodTyp >= 0 && !b2070Value12;
                    break;

                case "v4120":
                    adresovyBodVlastnost.Visible = iAdresovyBodTyp >= 0 ? !(iAdresovyBodTyp == 10 ||
                                                                            iAdresovyBodTyp == 14 ||
                                                                            iAdresovyBodTyp == 15 ||
                                                                            iAdresovyBodTyp == 16 ||
                                                                            iAdresovyBodTyp == 17) && bSnimac2 : true;
                    adresovyBodVlastnost.Enabled = iAdresovyBodTyp >= 0;
                    break;

                case "v4130":
                    adresovyBodVlastnost.Visible = iAdresovyBodTyp >= 0 ? !(iAdresovyBodTyp == 10 ||
                                                                            iAdresovyBodTyp == 14 ||
                                                                            iAdresovyBodTyp == 15 ||
                                                                            iAdresovyBodTyp == 16 ||
                                                                            iAdresovyBodTyp == 17) && bSnimac2 : true;
                    adresovyBodVlastnost.Enabled = iAdresovyBodTyp >= 0;
                    break;

                case "v4140":
                    // Shown with reader 2 for types 6, 7, 8 and 11.
                    adresovyBodVlastnost.Visible = iAdresovyBodTyp >= 0 ? (iAdresovyBodTyp == 6 ||
                                                                          iAdresovyBodTyp == 7 ||
                                                                          iAdresovyBodTyp == 8 ||
                                                                          iAdresovyBodTyp == 11) && bSnimac2 : true;
                    adresovyBodVlastnost.Enabled = iAdresovyBodTyp >= 0;
                    break;

                case "v4145":
                    // Among types 0 to 17, its exclusion list leaves exactly 6, 7, 8 and 11, the
                    // same types as v4140. It also needs v4140's value on.
                    bool b4140Value = GetDataValueBool("v4140");
                    adresovyBodVlastnost.Visible = iAdresovyBodTyp >= 0 ? !(iAdresovyBodTyp == 0 || iAdresovyBodTyp == 1 ||
                                                                          iAdresovyBodTyp == 2 || iAdresovyBodTyp == 3 ||
                                                                          iAdresovyBodTyp == 4 || iAdresovyBodTyp == 5 ||
                                                                          iAdresovyBodTyp == 9 || iAdresovyBodTyp == 10 ||
                                                                          iAdresovyBodTyp == 12 || iAdresovyBodTyp == 13 ||
                                                                          iAdresovyBodTyp == 14 || iAdresovyBodTyp == 15 ||
                                                                          iAdresovyBodTyp == 16 || iAdresovyBodTyp == 17) && bSnimac2 && b4140Value : true;
                    adresovyBodVlastnost.Enabled = iAdresovyBodTyp >= 0;
                    break;

                case "v4147":
                    // Same rule as v4145, also read from v4140.
                    bool b4147Value = GetDataValueBool("v4140");
                    adresovyBodVlastnost.Visible = iAdresovyBodTyp >= 0 ? !(iAdresovyBodTyp == 0 || iAdresovyBodTyp == 1 ||
                                                                          iAdresovyBodTyp == 2 || iAdresovyBodTyp == 3 ||
                                                                          iAdresovyBodTyp == 4 || iAdresovyBodTyp == 5 ||
                                                                          iAdresovyBodTyp == 9 || iAdresovyBodTyp == 10 ||
                                                                          iAdresovyBodTyp == 12 || iAdresovyBodTyp == 13 ||
                                                                          iAdresovyBodTyp == 14 || iAdresovyBodTyp == 15 ||
                                                                          iAdresovyBodTyp == 16 || iAdresovyBodTyp == 17) && bSnimac2 && b4147Value : true;
                    adresovyBodVlastnost.Enabled = iAdresovyBodTyp >= 0;
                    break;

                case "v4150":
                    adresovyBodVlastnost.Visible = iAdresovyBodTyp >= 0 ? !(iAdresovyBodTyp == 10 ||
                                                                            iAdresovyBodTyp == 14 ||
                                                                            iAdresovyBodTyp == 15 ||
                                                                            iAdresovyBodTyp == 16 ||
                                                                            iAdresovyBodTyp == 17) && bSnimac2 : true;
                    adresovyBodVlastnost.Enabled = iAdresovyBodTyp >= 0;
                    break;

                case "v4160":
                    // Hidden for types 0 to 3, 10 and 14 to 17, and needs reader 2.
                    adresovyBodVlastnost.Visible = iAdresovyBodTyp >= 0 ? !(iAdresovyBodTyp == 0 ||
                                                                          iAdresovyBodTyp == 1 ||
                                                                          iAdresovyBodTyp == 2 ||
                                                                          iAdresovyBodTyp == 3 || 
                                                                          iAdresovyBodTyp == 10 ||
                                                                          iAdresovyBodTyp == 14 ||
                                                                          iAdresovyBodTyp == 15 ||
                                                                          iAdresovyBodTyp == 16 ||
                                                                          iAdresovyBodTyp == 17) && bSnimac2 : true;
                    adresovyBodVlastnost.Enabled = iAdresovyBodTyp >= 0;
                    break;

                case "v4170":
                    // Shown with reader 2 for types 6, 7, 9, 10 and 13.
                    adresovyBodVlastnost.Visible = iAdresovyBodTyp >= 0 ? (iAdresovyBodTyp == 6 ||
                                                                          iAdresovyBodTyp == 7 ||
                                                                          iAdresovyBodTyp == 9 ||
                                                                          iAdresovyBodTyp == 10 ||
                                                                          iAdresovyBodTyp == 13) && 
                                                                          bSnimac2 : true;
                    adresovyBodVlastnost.Enabled = iAdresovyBodTyp >= 0;
                    break;

                case "v4175":
                    // Needs v4170's value on, in addition to v4170's own test.
                    bool b4170Value = GetDataValueBool("v4170");
                    adresovyBodVlastnost.Visible = iAdresovyBodTyp >= 0 ? (iAdresovyBodTyp == 6 ||
                                                                          iAdresovyBodTyp == 7 ||
                                                                          iAdresovyBodTyp == 9 ||
                                                                          iAdresovyBodTyp == 10 ||
                                                                          iAdresovyBodTyp == 13) && 
                                                                          bSnimac2 && b4170Value : true;
                    adresovyBodVlastnost.Enabled = iAdresovyBodTyp >= 0;
                    break;

                case "v4180":
                    // The v4020 value read here is not used. The item is always hidden and
                    // disabled.
                    int r4020Value = GetDataValueInt("v4020");
                    adresovyBodVlastnost.Visible = false;
                    adresovyBodVlastnost.Enabled = false;
                    break;

                case "v5000":
                    // v5000 to v5030 show for no type or for types 6, 7, 9 and 13, with no reader
                    // test. v5000 is never editable, and the others are editable once a type is
                    // chosen.
                    adresovyBodVlastnost.Visible = iAdresovyBodTyp < 0 || iAdresovyBodTyp == 6 ||
                                                   iAdresovyBodTyp == 7 ||
                                                   iAdresovyBodTyp == 9 ||
                                                   iAdresovyBodTyp == 13;
                    adresovyBodVlastnost.Enabled = false;
                    break;

                case "v5010":
                    adresovyBodVlastnost.Visible = iAdresovyBodTyp < 0 || iAdresovyBodTyp == 6 ||
                                                   iAdresovyBodTyp == 7 ||
                                                   iAdresovyBodTyp == 9 ||
                                                   iAdresovyBodTyp == 13;
                    adresovyBodVlastnost.Enabled = iAdresovyBodTyp >= 0;
                    break;

                case "v5020":
                    adresovyBodVlastnost.Visible = iAdresovyBodTyp < 0 || iAdresovyBodTyp == 6 ||
                                                   iAdresovyBodTyp == 7 ||
                                                   iAdresovyBodTyp == 9 ||
                                                   iAdresovyBodTyp == 13;
                    adresovyBodVlastnost.Enabled = iAdresovyBodTyp >= 0;
                    break;

                case "v5030":
                    adresovyBodVlastnost.Visible = iAdresovyBodTyp < 0 || iAdresovyBodTyp == 6 ||
                                                   iAdresovyBodTyp == 7 ||
                                                   iAdresovyBodTyp == 9 ||
                                                   iAdresovyBodTyp == 13;
                    adresovyBodVlastnost.Enabled = iAdresovyBodTyp >= 0;
                    break;

                case "v6000":
                    // Hidden for types 10, 12 and 14 to 17, and never editable.
                    adresovyBodVlastnost.Visible = iAdresovyBodTyp >= 0 ? !(iAdresovyBodTyp == 10 ||
                                                   iAdresovyBodTyp == 12 || 
                                                   iAdresovyBodTyp == 14 || 
                                                   iAdresovyBodTyp == 15 || 
                                                   iAdresovyBodTyp == 16 ||
                                                   iAdresovyBodTyp == 17) : true;
                    adresovyBodVlastnost.Enabled = false;
                    break;

                case "v6010":
                    // The v6010 family (v6010, v6030, v6050, v6070, v6090, v6110, v6130, v6160)
                    // shows when reader 2 is off or v2070 is on. Example: type 2 with reader 2 on
                    // and v2070 off hides it, and turning v2070 on shows it.
                    bool b2070Value3 = GetDataValueBool("v2070");
                    adresovyBodVlastnost.Visible = iAdresovyBodTyp >= 0 ? !(iAdresovyBodTyp == 10 ||
                                                   iAdresovyBodTyp == 12 || 
                                                   iAdresovyBodTyp == 14 || 
                                                   iAdresovyBodTyp == 15 || 
                                                   iAdresovyBodTyp == 16 ||
                                                   iAdresovyBodTyp == 17) && (!bSnimac2 || b2070Value3) : true;
                    adresovyBodVlastnost.Enabled = iAdresovyBodTyp >= 0;
                    break;

                case "v6020":
                    bool b6150Value1 = GetDataValueBool("v6150");
                    bool b3060Value1 = GetDataValueBool("v3060");
                    bool b4060Value1 = GetDataValueBool("v4060");
                    // The v6150 test sits inside the negated group. When v6150 is on, the item is
                    // hidden whatever the type is. The items of the paired v6040 family instead
                    // require v6150 to be off, so each pair swaps with v6150.
                    adresovyBodVlastnost.Visible = iAdresovyBodTyp >= 0 ? !(iAdresovyBodTyp == 10 ||
                                                   iAdresovyBodTyp == 12 || 
                                                   iAdresovyBodTyp == 14 || 
                                                   iAdresovyBodTyp == 15 || 
                                                   iAdresovyBodTyp == 16 ||
                                                   iAdresovyBodTyp == 17
                                                   || b6150Value1) && (!b3060Value1 || !b4060Value1) : true;
                    // Example: type 2 with v6150 off, v3060 on and v4060 off shows it. Switching
                    // v4060 on as well hides it.
                    adresovyBodVlastnost.Enabled = iAdresovyBodTyp >= 0;
                    break;

                case "v6030":
                    bool b2070Value4 = GetDataValueBool("v2070");
                    adresovyBodVlastnost.Visible = iAdresovyBodTyp >= 0 ? !(iAdresovyBodTyp == 10 ||
                                                   iAdresovyBodTyp == 12 || 
                                                   iAdresovyBodTyp == 14 || 
                                                   iAdresovyBodTyp == 15 || 
                                                   iAdresovyBodTyp == 16 ||
                                                   iAdresovyBodTyp == 17) && (!bSnimac2 || b2070Value4) : true;
                    adresovyBodVlastnost.Enabled = iAdresovyBodTyp >= 0;
                    break;

                case "v6040":
                    bool b6150Value2 = GetDataValueBool("v6150");
                    bool b3060Value2 = GetDataValueBool("v3060");
                    bool b4060Value2 = GetDataValueBool("v4060");
                    // Shown only with reader 1 on, v6150 off, and v3060 and v4060 not both on.
                    // This mirrors v6020, which is shown when v6150 is on.
                    adresovyBodVlastnost.Visible = iAdresovyBodTyp >= 0 ? !(iAdresovyBodTyp == 10 ||
                                                   iAdresovyBodTyp == 12 || 
                                                   iAdresovyBodTyp == 14 || 
                                                   iAdresovyBodTyp == 15 || 
                                                   iAdresovyBodTyp == 16 ||
                                                   iAdresovyBodTyp == 17) 
                                                   && bSnimac1 && !b6150Value2 && (!b3060Value2 || !b4060Value2) : true;
                    adresovyBodVlastnost.Enabled = iAdresovyBodTyp >= 0;
                    break;

                case "v6050":
                    bool b2070Value5 = GetDataValueBool("v2070");
                    adresovyBodVlastnost.Visible = iAdresovyBodTyp >= 0 ? !(iAdresovyBodTyp == 10 ||
                                                   iAdresovyBodTyp == 12 || 
                                                   iAdresovyBodTyp == 14 || 
                                                   iAdresovyBodTyp == 15 || 
                                                   iAdresovyBodTyp == 16 ||
                                                   iAdresovyBodTyp == 17) && (!bSnimac2 || b2070Value5) : true;
                    adresovyBodVlastnost.Enabled = iAdresovyBodTyp >= 0;
                    break;

                case "v6060":
                    // Same rule as v6040.
                    bool b6150Value3 = GetDataValueBool("v6150");
                    bool b3060Value3 = GetDataValueBool("v3060");
                    bool b4060Value3 = GetDataValueBool("v4060");
                    adresovyBodVlastnost.Visible = iAdresovyBodTyp >= 0 ? !(iAdresovyBodTyp == 10 ||
                                                   iAdresovyBodTyp == 12 || 
                                                   iAdresovyBodTyp == 14 || 
                                                   iAdresovyBodTyp == 15 || 
                                                   iAdresovyBodTyp == 16 ||
                                                   iAdresovyBodTyp == 17) 
                                                   && bSnimac1 && !b6150Value3 && (!b3060Value3 || !b4060Value3) : true;
                    adresovyBodVlastnost.Enabled = iAdresovyBodTyp >= 0;
                    break;

                case "v6070":
                    // Same rule as v6010.
                    bool b2070Value6 = GetDataValueBool("v2070");
                    adresovyBodVlastnost.Visible = iAdresovyBodTyp >= 0 ? !(iAdresovyBodTyp == 10 ||
                                                   iAdresovyBodTyp == 12 || 
                                                   iAdresovyBodTyp == 14 || 
                                                   iAdresovyBodTyp == 15 || 
                                                   iAdresovyBodTyp == 16 ||
                                                   iAdresovyBodTyp == 17) && (!bSnimac2 || b2070Value6) : true;
                    adresovyBodVlastnost.Enabled = iAdresovyBodTyp >= 0;
                    break;

                case "v6080":
                    // Same rule as v6040.
                    bool b6150Value7 = GetDataValueBool("v6150");
                    bool b3060Value7 = GetDataValueBool("v3060");
                    bool b4060Value7 = GetDataValueBool("v4060");
                    adresovyBodVlastnost.Visible = iAdresovyBodTyp >= 0 ? !(iAdresovyBodTyp == 10 ||
                                                   iAdresovyBodTyp == 12 || 
                                                   iAdresovyBodTyp == 14 || 
                                                   iAdresovyBodTyp == 15 || 
                                                   iAdresovyBodTyp == 16 ||
                                                   iAdresovyBodTyp == 17) 
                                                   && bSnimac1 && !b6150Value7 && (!b3060Value7 || !b4060Value7) : true;
                    adresovyBodVlastnost.Enabled = iAdresovyBodTyp >= 0;
                    break;

                case "v6090":
                    // Same rule as v6010.
                    bool b2070Value8 = GetDataValueBool("v2070");
                    adresovyBodVlastnost.Visible = iAdresovyBodTyp >= 0 ? !(iAdresovyBodTyp == 10 ||
                                                   iAdresovyBodTyp == 12 || 
                                                   iAdresovyBodTyp == 14 || 
                                                   iAdresovyBodTyp == 15 || 
                                                   iAdresovyBodTyp == 16 ||
                                                   iAdresovyBodTyp == 17) && (!bSnimac2 || b2070Value8) : true;
                    adresovyBodVlastnost.Enabled = iAdresovyBodTyp >= 0;
                    break;

                case "v6100":
                    // Same rule as v6020, including the v6150 test inside the negated group.
                    bool b6150Value9 = GetDataValueBool("v6150");
                    bool b3060Value9 = GetDataValueBool("v3060");
                    bool b4060Value9 = GetDataValueBool("v4060");
                    adresovyBodVlastnost.Visible = iAdresovyBodTyp >= 0 ? !(iAdresovyBodTyp == 10 ||
                                                   iAdresovyBodTyp == 12 || 
                                                   iAdresovyBodTyp == 14 || 
                                                   iAdresovyBodTyp == 15 || 
                                                   iAdresovyBodTyp == 16 ||
                                                   iAdresovyBodTyp == 17
                                                   || b6150Value9) && (!b3060Value9 || !b4060Value9) : true;
                    adresovyBodVlastnost.Enabled = iAdresovyBodTyp >= 0;
                    break;

                case "v6110":
                    // Same rule as v6010.
                    bool b2070Value10 = GetDataValueBool("v2070");
                    adresovyBodVlastnost.Visible = iAdresovyBodTyp >= 0 ? !(iAdresovyBodTyp == 10 ||
                                                   iAdresovyBodTyp == 12 || 
                                                   iAdresovyBodTyp == 14 || 
                                                   iAdresovyBodTyp == 15 || 
                                                   iAdresovyBodTyp == 16 ||
                                                   iAdresovyBodTyp == 17) && (!bSnimac2 || b2070Value10) : true;
                    adresovyBodVlastnost.Enabled = iAdresovyBodTyp >= 0;
                    break;

                case "v6120":
                    // Same rule as v6020.
                    bool b6150Value11 = GetDataValueBool("v6150");
                    bool b3060Value11 = GetDataValueBool("v3060");
                    bool b4060Value11 = GetDataValueBool("v4060");
                    adresovyBodVlastnost.Visible = iAdresovyBodTyp >= 0 ? !(iAdresovyBodTyp == 10 ||
                                                   iAdresovyBodTyp == 12 || 
                                                   iAdresovyBodTyp == 14 || 
                                                   iAdresovyBodTyp == 15 || 
                                                   iAdresovyBodTyp == 16 ||
                                                   iAdresovyBodTyp == 17
                                                   || b6150Value11) && (!b3060Value11 || !b4060Value11) : true;
                    adresovyBodVlastnost.Enabled = iAdresovyBodTyp >= 0;
                    break;

                case "v6130":
                    // Same rule as v6010.
                    bool b2070Value13 = GetDataValueBool("v2070");
                    adresovyBodVlastnost.Visible = iAdresovyBodTyp >= 0 ? !(iAdresovyBodTyp == 10 ||
                                                   iAdresovyBodTyp == 12 || 
                                                   iAdresovyBodTyp == 14 || 
                                                   iAdresovyBodTyp == 15 || 
                                                   iAdresovyBodTyp == 16 ||
                                                   iAdresovyBodTyp == 17) && (!bSnimac2 || b2070Value13) : true;
                    adresovyBodVlastnost.Enabled = iAdresovyBodTyp >= 0;
                    break;

                case "v6140":
                    // Same rule as v6040.
                    bool b6150Value13 = GetDataValueBool("v6150");
                    bool b3060Value13 = GetDataValueBool("v3060");
                    bool b4060Value13 = GetDataValueBool("v4060");
                    adresovyBodVlastnost.Visible = iAdresovyBodTyp >= 0 ? !(iAdresovyBodTyp == 10 ||
                                                   iAdresovyBodTyp == 12 || 
                                                   iAdresovyBodTyp == 14 || 
                                                   iAdresovyBodTyp == 15 || 
                                                   iAdresovyBodTyp == 16 ||
                                                   iAdresovyBodTyp == 17) 
                                                   && bSnimac1 && !b6150Value13 && (!b3060Value13 || !b4060Value13) : true;
                    adresovyBodVlastnost.Enabled = iAdresovyBodTyp >= 0;
                    break;

                case "v6150":
                    bool b3060Value14 = GetDataValueBool("v3060");
                    bool b4060Value14 = GetDataValueBool("v4060");
                    // Hidden once both v3060 and v4060 are on. The v6020 and v6040 families apply
                    // the same both-on rule.
                    adresovyBodVlastnost.Visible = iAdresovyBodTyp >= 0 ? bSnimac1 && (!b3060Value14 || !b4060Value14) : true;
                    adresovyBodVlastnost.Enabled = iAdresovyBodTyp >= 0;
                    break;

                case "v6160":
                    // Same rule as v6010.
                    bool b2070Value15 = GetDataValueBool("v2070");
                    adresovyBodVlastnost.Visible = iAdresovyBodTyp >= 0 ? !(iAdresovyBodTyp == 10 ||
                                                   iAdresovyBodTyp == 12 || 
                                                   iAdresovyBodTyp == 14 || 
                                                   iAdresovyBodTyp == 15 || 
                                                   iAdresovyBodTyp == 16 ||
                                                   iAdresovyBodTyp == 17) && (!bSnimac2 || b2070Value15) : true;
                    adresovyBodVlastnost.Enabled = iAdresovyBodTyp >= 0;
                    break;

                // Follows reader 1 alone, for every chosen type.
                case "v6170":
                    adresovyBodVlastnost.Visible = iAdresovyBodTyp >= 0 ? bSnimac1 : true;
                    adresovyBodVlastnost.Enabled = iAdresovyBodTyp >= 0;
                    break;

                case "v6180":
                    // Needs v2070 on whatever reader 2 says, unlike the v6010 family, which also
                    // shows when reader 2 is off.
                    bool b2070Value17 = GetDataValueBool("v2070");
                    adresovyBodVlastnost.Visible = iAdresovyBodTyp >= 0 ? !(iAdresovyBodTyp == 10 ||
                                                   iAdresovyBodTyp == 12 || 
                                                   iAdresovyBodTyp == 14 || 
                                                   iAdresovyBodTyp == 15 || 
                                                   iAdresovyBodTyp == 16 ||
                                                   iAdresovyBodTyp == 17) && b2070Value17 : true;
                    adresovyBodVlastnost.Enabled = iAdresovyBodTyp >= 0;
                    break;

                // Follows reader 2 alone, for every chosen type.
                case "v6190":
                    adresovyBodVlastnost.Visible = iAdresovyBodTyp >= 0 ? bSnimac2 : true;
                    adresovyBodVlastnost.Enabled = iAdresovyBodTyp >= 0;
                    break;

                case "v7000":
                    // bCheck is true when either reader's v3020 or v4020 value is non-zero. A null
                    // value reads as -1 and so also counts as set.
                    bCheck = GetDataValueInt("v3020") != 0
                        ||
                        GetDataValueInt("v4020") != 0;
                    // Types 0, 8, 10, 11 and 12 always show this group. Types 2 to 7 show it only
                    // when bCheck holds. Other types hide it.
                    adresovyBodVlastnost.Visible = iAdresovyBodTyp < 0 ||
                                                   iAdresovyBodTyp == 0 ||
                                                   iAdresovyBodTyp == 8 ||
                                                   iAdresovyBodTyp == 10 ||
                                                   iAdresovyBodTyp == 11 ||
                                                   iAdresovyBodTyp == 12 ||
                                                   ((iAdresovyBodTyp == 2 ||
                                                    iAdresovyBodTyp == 3 ||
                                                    iAdresovyBodTyp == 4 ||
                                                    iAdresovyBodTyp == 5 ||
                                                    iAdresovyBodTyp == 6 ||
                                                    iAdresovyBodTyp == 7) && bCheck);
                    // The v7000 row itself is never editable.
                    adresovyBodVlastnost.Enabled = false;
                    break;

                case "v7010":
                    // v7010 to v7070 repeat v7000's visibility, recomputing the check in each
                    // case, and are editable once a type is chosen. Example: type 4 with v3020 and
                    // v4020 both 0 hides them, and setting v4020 to 1 shows them.
                    bCheck = GetDataValueInt("v3020") != 0
                        ||
                        GetDataValueInt("v4020") != 0;
                    adresovyBodVlastnost.Visible = iAdresovyBodTyp < 0 ||
                                                   iAdresovyBodTyp == 0 ||
                                                   iAdresovyBodTyp == 8 ||
                                                   iAdresovyBodTyp == 10 ||
                                                   iAdresovyBodTyp == 11 ||
                                                   iAdresovyBodTyp == 12 ||
                                                   ((iAdresovyBodTyp == 2 ||
                                                    iAdresovyBodTyp == 3 ||
                                                    iAdresovyBodTyp == 4 ||
                                                    iAdresovyBodTyp == 5 ||
                                                    iAdresovyBodTyp == 6 ||
                                                    iAdresovyBodTyp == 7) && bCheck);
                    adresovyBodVlastnost.Enabled = iAdresovyBodTyp >= 0;
                    break;

                case "v7020":
                    bCheck = GetDataValueInt("v3020") != 0
                        ||
                        GetDataValueInt("v4020") != 0;
                    adresovyBodVlastnost.Visible = iAdresovyBodTyp < 0 ||
                                                   iAdresovyBodTyp == 0 ||
                                                   iAdresovyBodTyp == 8 ||
                                                   iAdresovyBodTyp == 10 ||
                                                   iAdresovyBodTyp == 11 ||
                                                   iAdresovyBodTyp == 12 ||
                                                   ((iAdresovyBodTyp == 2 ||
                                                    iAdresovyBodTyp == 3 ||
                                                    iAdresovyBodTyp == 4 ||
                                                    iAdresovyBodTyp == 5 ||
                                                    iAdresovyBodTyp == 6 ||
                                                    iAdresovyBodTyp == 7) && bCheck);
                    adresovyBodVlastnost.Enabled = iAdresovyBodTyp >= 0;
                    break;

                case "v7030":
                    bCheck = GetDataValueInt("v3020") != 0
                        ||
                        GetDataValueInt("v4020") != 0;
                    adresovyBodVlastnost.Visible = iAdresovyBodTyp < 0 ||
                                                   iAdresovyBodTyp == 0 ||
                                                   iAdresovyBodTyp == 8 ||
                                                   iAdresovyBodTyp == 10 ||
                                                   iAdresovyBodTyp == 11 ||
                                                   iAdresovyBodTyp == 12 ||
                                                   ((iAdresovyBodTyp == 2 ||
                                                    iAdresovyBodTyp == 3 ||
                                                    iAdresovyBodTyp == 4 ||
                                                    iAdresovyBodTyp == 5 ||
                                                    iAdresovyBodTyp == 6 ||
                                                    iAdresovyBodTyp == 7) && bCheck);
                    adresovyBodVlastnost.Enabled = iAdresovyBodTyp >= 0;
                    break;

                case "v7040":
                    bCheck = GetDataValueInt("v3020") != 0
                        ||
                        GetDataValueInt("v4020") != 0;
                    adresovyBodVlastnost.Visible = iAdresovyBodTyp < 0 ||
                                                   iAdresovyBodTyp == 0 ||
                                                   iAdresovyBodTyp == 8 ||
                                                   iAdresovyBodTyp == 10 ||
                                                   iAdresovyBodTyp == 11 ||
                                                   iAdresovyBodTyp == 12 ||
                                                   ((iAdresovyBodTyp == 2 ||
                                                    iAdresovyBodTyp == 3 ||
                                                    iAdresovyBodTyp == 4 ||
                                                    iAdresovyBodTyp == 5 ||
                                                    iAdresovyBodTyp == 6 ||
                                                    iAdresovyBodTyp == 7) && bCheck);
                    adresovyBodVlastnost.Enabled = iAdresovyBodTyp >= 0;
                    break;

                case "v7050":
                    bCheck = GetDataValueInt("v3020") != 0
                             ||
                             GetDataValueInt("v4020") != 0;
                    adresovyBodVlastnost.Visible = iAdresovyBodTyp < 0 ||
                                                   iAdresovyBodTyp == 0 ||
                                                   iAdresovyBodTyp == 8 ||
                                                   iAdresovyBodTyp == 10 ||
                                                   iAdresovyBodTyp == 11 ||
                                                   iAdresovyBodTyp == 12 ||
                                                   ((iAdresovyBodTyp == 2 ||
                                                    iAdresovyBodTyp == 3 ||
                                                    iAdresovyBodTyp == 4 ||
                                                    iAdresovyBodTyp == 5 ||
                                                    iAdresovyBodTyp == 6 ||
                                                    iAdresovyBodTyp == 7) && bCheck);
                    adresovyBodVlastnost.Enabled = iAdresovyBodTyp >= 0;
                    break;

                case "v7060":
                    bCheck = GetDataValueInt("v3020") != 0
                             ||
                             GetDataValueInt("v4020") != 0;
                    adresovyBodVlastnost.Visible = iAdresovyBodTyp < 0 ||
                                                   iAdresovyBodTyp == 0 ||
                                                   iAdresovyBodTyp == 8 ||
                                                   iAdresovyBodTyp == 10 ||
                                                   iAdresovyBodTyp == 11 ||
                                                   iAdresovyBodTyp == 12 ||
                                                   ((iAdresovyBodTyp == 2 ||
                                                    iAdresovyBodTyp == 3 ||
                                                    iAdresovyBodTyp == 4 ||
                                                    iAdresovyBodTyp == 5 ||
                                                    iAdresovyBodTyp == 6 ||
                                                    iAdresovyBodTyp == 7) && bCheck);
                    adresovyBodVlastnost.Enabled = iAdresovyBodTyp >= 0;
                    break;

                case "v7070":
                    bCheck = GetDataValueInt("v3020") != 0
                             ||
                             GetDataValueInt("v4020") != 0;
                    adresovyBodVlastnost.Visible = iAdresovyBodTyp < 0 ||
                                                   iAdresovyBodTyp == 0 ||
                                                   iAdresovyBodTyp == 8 ||
                                                   iAdresovyBodTyp == 10 ||
                                                   iAdresovyBodTyp == 11 ||
                                                   iAdresovyBodTyp == 12 ||
                                                   ((iAdresovyBodTyp == 2 ||
                                                    iAdresovyBodTyp == 3 ||
                                                    iAdresovyBodTyp == 4 ||
                                                    iAdresovyBodTyp == 5 ||
                                                    iAdresovyBodTyp == 6 ||
                                                    iAdresovyBodTyp == 7) && bCheck);
                    adresovyBodVlastnost.Enabled = iAdresovyBodTyp >= 0;
                    break;
                    
                case "v8000":
                    // Hidden for types 14 to 17, and never editable.
                    adresovyBodVlastnost.Visible = iAdresovyBodTyp >= 0 ? !(iAdresovyBodTyp == 14 || iAdresovyBodTyp == 15 ||
                                                                            iAdresovyBodTyp == 16 || iAdresovyBodTyp == 17) : true;
                    adresovyBodVlastnost.Enabled = false;
                    break;

                case "v8010":
                    // Hidden for types 14 to 17, and editable once a type is chosen.
                    adresovyBodVlastnost.Visible = iAdresovyBodTyp >= 0 ? !(iAdresovyBodTyp == 14 || iAdresovyBodTyp == 15 ||
                                                                            iAdresovyBodTyp == 16 || iAdresovyBodTyp == 17) : true;
                    adresovyBodVlastnost.Enabled = iAdresovyBodTyp >= 0;
                    break;

                case "v8015":
                    // Needs v8010's value on, in addition to the v8010 type test.
                    bool b8010Value = GetDataValueBool("v8010");
                    adresovyBodVlastnost.Visible = iAdresovyBodTyp >= 0 ? !(iAdresovyBodTyp == 14 || iAdresovyBodTyp == 15 ||
                                                                            iAdresovyBodTyp == 16 || iAdresovyBodTyp == 17) && b8010Value : true;
                    adresovyBodVlastnost.Enabled = iAdresovyBodTyp >= 0;
                    break;

                case "v8020":
                    // Same rule as v8010.
                    adresovyBodVlastnost.Visible = iAdresovyBodTyp >= 0 ? !(iAdresovyBodTyp == 14 || iAdresovyBodTyp == 15 ||
                                                                            iAdresovyBodTyp == 16 || iAdresovyBodTyp == 17) : true;
                    adresovyBodVlastnost.Enabled = iAdresovyBodTyp >= 0;
                    break;

                case "v8022":
                    // v8022 and v8024 both need v8020's value on, in addition to the v8020 type
                    // test.
                    bool b8020Value1 = GetDataValueBool("v8020");
                    adresovyBodVlastnost.Visible = iAdresovyBodTyp >= 0 ? !(iAdresovyBodTyp == 14 || iAdresovyBodTyp == 15 ||
                                                    iAdresovyBodTyp == 16 || iAdresovyBodTyp == 17) && b8020Value1 : true;
                    adresovyBodVlastnost.Enabled = iAdresovyBodTyp >= 0;
                    break;

                case "v8024":
                    bool b8020Value2 = GetDataValueBool("v8020");
                    adresovyBodVlastnost.Visible = iAdresovyBodTyp >= 0 ? !(iAdresovyBodTyp == 14 || iAdresovyBodTyp == 15 ||
                                                    iAdresovyBodTyp == 16 || iAdresovyBodTyp == 17) && b8020Value2 : true;
                    adresovyBodVlastnost.Enabled = iAdresovyBodTyp >= 0;
                    break;
            }
        }

        #endregion

        /// <summary>
        /// Applies follow-on values after one item's Hodnota changes. It recurses on each item it
        /// writes, so dependent cascades run in the order shown below. The groupEdit flag, set by
        /// the caller, keeps the ChangedData events from those writes from running again. Codes not
        /// listed here change nothing.
        /// </summary>
        private void SetValues(AdresovyBodVlastnost adresovyBodVlastnost,
            int iAdresovyBodTyp,
            bool bSnimac1,
            bool bSnimac2)
        {
            string itemKod = adresovyBodVlastnost.Kod;

            switch (itemKod)
            {
                // Changing the point type caps the v2030 period and the four reader periods, then
                // fills default reader, direction and mirror values for the new type.
                case "v1010":
                    // Both flags are read once here, before any write below, and are not read
                    // again during this case.
                    bool v2070Value = GetDataValueBool("v2070");
                    bool v2080Value = GetDataValueBool("v2080");

                    //Perioda
                    if (DataItems["v2030"].Hodnota != null)
                    {
                        Perioda periodaTmp = (Perioda)DataItems["v2030"].Hodnota;

                        // For types 6 to 13, minutes are kept in minutes and capped at 54. Other
                        // types convert minutes to seconds capped at 255. For example, 5 m on type
                        // 2 becomes 255 s. A 70 m value on type 7 becomes 54 m.
                        bool bMaAAleNepatriDoRozsahu = (iAdresovyBodTyp >= 6) && (iAdresovyBodTyp <= 13);
                        // Seconds are capped at 127 for types 6 to 13 and at 255 otherwise. For
                        // example, 200 s on type 9 becomes 127.
                        int maxValue = (iAdresovyBodTyp >= 6) && (iAdresovyBodTyp <= 13) ? 127 : 255;

                        // -1 means no limit applies for unit m. The m branch reads this value only
                        // when bMaAAleNepatriDoRozsahu is true, and then it is always 54.
                        int maxTimeValue = (iAdresovyBodTyp >= 6) && (iAdresovyBodTyp <= 13) ? 54 : -1;

                        // Units other than s and m are left unchanged.
                        switch (periodaTmp.Jednotka)
                        {
                            case PeriodaJednotka.s:

                                if (periodaTmp.Hodnota > maxValue)
                                    periodaTmp.Hodnota = maxValue;

                                break;

                            case PeriodaJednotka.m:

                                if (bMaAAleNepatriDoRozsahu)
                                {
                                    if (periodaTmp.Hodnota > maxTimeValue)
                                        periodaTmp.Hodnota = maxTimeValue;
                                }
                                else
                                {
                                    periodaTmp.Hodnota = periodaTmp.SecondsValue
                                        > maxValue
                                        ? maxValue
                                        : periodaTmp.SecondsValue;
                                    periodaTmp.Jednotka = PeriodaJednotka.s;
                                }
                                break;
                        }
                    }

                    //Sireny
                    foreach (string item3070_4070_3080_4080 in items_3070_4070_3080_4080)
                    {
                        // Each of the four codes must be loaded, or the indexer throws
                        // KeyNotFoundException.
                        if (DataItems[item3070_4070_3080_4080].Hodnota != null)
                        {
                            Perioda periodaTmp = (Perioda)DataItems[item3070_4070_3080_4080].Hodnota;
                            // Unlike the v2030 block above, the 127 and 54 limits here apply to
                            // every type from 6 upward, with no upper bound at 13.
                            bool bMaAAleNepatriDoRozsahu = (iAdresovyBodTyp >= 6);
                            int maxValue = (iAdresovyBodTyp >= 6) ? 127 : 255;

                            int maxTimeValue = (iAdresovyBodTyp >= 6) ? 54 : -1;

                            switch (periodaTmp.Jednotka)
                            {
                                case PeriodaJednotka.s:

                                    if (periodaTmp.Hodnota > maxValue)
                                        periodaTmp.Hodnota = maxValue;

                                    break;

                                case PeriodaJednotka.m:

                                    if (bMaAAleNepatriDoRozsahu)
                                    {
                                        if (periodaTmp.Hodnota > maxTimeValue)
                                            periodaTmp.Hodnota = maxTimeValue;
                                    }
                                    else
                                    {
                                        periodaTmp.Hodnota = periodaTmp.SecondsValue
                                            > maxValue
                                            ? maxValue
                                            : periodaTmp.SecondsValue;
                                        periodaTmp.Jednotka = PeriodaJednotka.s;
                                    }
                                    break;
                            }
                        }
                    }

                    // Each block compares the type with named AdresovyBodTyp members, writes a
                    // default, and then calls SetValues on the written row so that its own case
                    // runs.
                    if (iAdresovyBodTyp == (int)AdresovyBodTyp.Button ||
                        iAdresovyBodTyp == (int)AdresovyBodTyp.Kontakt ||
                        iAdresovyBodTyp == (int)AdresovyBodTyp.BranOtvCtrl ||
                        iAdresovyBodTyp == (int)AdresovyBodTyp.EnterButton ||
                        iAdresovyBodTyp == (int)AdresovyBodTyp.EnterButton_obj ||
                        iAdresovyBodTyp == (int)AdresovyBodTyp.BranOtvNeCtrl)
                    {
                        // The write raises ChangedData, which returns at once because groupEdit is
                        // already true. The explicit SetValues call on the next line runs the
                        // cascade instead.
                        DataItems["v2110"].Hodnota = SnimacFormat.Holte;
                        // v2110 has no case in SetValues, so this call changes nothing further.
                        // The same holds for v3020, v3120, v4020, v4040, v4050, v4100, v4110 and
                        // v4120 below.
                        SetValues(DataItems["v2110"], iAdresovyBodTyp, bSnimac1, bSnimac2);
                    }
                    if (iAdresovyBodTyp == (int)AdresovyBodTyp.Button ||
                        iAdresovyBodTyp == (int)AdresovyBodTyp.Kontakt ||
                        iAdresovyBodTyp == (int)AdresovyBodTyp.BranOtvCtrl ||
                        iAdresovyBodTyp == (int)AdresovyBodTyp.EnterButton ||
                        iAdresovyBodTyp == (int)AdresovyBodTyp.Detektor ||
                        iAdresovyBodTyp == (int)AdresovyBodTyp.ExitButton ||
                        iAdresovyBodTyp == (int)AdresovyBodTyp.EnterButton_obj ||
                        iAdresovyBodTyp == (int)AdresovyBodTyp.ExitButton_obj ||
                        iAdresovyBodTyp == (int)AdresovyBodTyp.ExitButton_delayed ||
                        iAdresovyBodTyp == (int)AdresovyBodTyp.SplzActiveR)
                    {
                        // Turns reader 1 on. The v3000 case acts only when the value is off, so it
                        // writes nothing here.
                        DataItems["v3000"].Hodnota = true;
                        SetValues(DataItems["v3000"], iAdresovyBodTyp, bSnimac1, bSnimac2);
                    }
                    if (iAdresovyBodTyp == (int)AdresovyBodTyp.Detektor ||
                        iAdresovyBodTyp == (int)AdresovyBodTyp.Detektor_R ||
                        iAdresovyBodTyp == (int)AdresovyBodTyp.Detektor_C ||
                        iAdresovyBodTyp == (int)AdresovyBodTyp.Detektor_O ||
                        iAdresovyBodTyp == (int)AdresovyBodTyp.Detektor_T ||
                        iAdresovyBodTyp == (int)AdresovyBodTyp.PodmPristup ||
                        iAdresovyBodTyp == (int)AdresovyBodTyp.Projizdeni ||
                        iAdresovyBodTyp == (int)AdresovyBodTyp.Bzucak ||
                        iAdresovyBodTyp == (int)AdresovyBodTyp.SplzActiveR)
                    {
                        DataItems["v3020"].Hodnota = SnimacTyp.Isonoc;
                        SetValues(DataItems["v3020"], iAdresovyBodTyp, bSnimac1, bSnimac2);
                    }
                    // For these types this overrides the Isonoc value set just above when both
                    // lists match a type. The order decides which value wins.
                    if (iAdresovyBodTyp == (int)AdresovyBodTyp.Kontakt ||
                        iAdresovyBodTyp == (int)AdresovyBodTyp.BranOtvCtrl ||
                        iAdresovyBodTyp == (int)AdresovyBodTyp.BranOtvNeCtrl ||
                        iAdresovyBodTyp == (int)AdresovyBodTyp.BranZavCtrl ||
                        iAdresovyBodTyp == (int)AdresovyBodTyp.BranZavNeCtrl)
                    {
                        DataItems["v3020"].Hodnota = SnimacTyp.SuprevCtecky;
                        SetValues(DataItems["v3020"], iAdresovyBodTyp, bSnimac1, bSnimac2);
                    }
                    //if: aby se na S1 nezaskrtlo nejde dal nastavit upozorneni na neuzavreny dvere, pokud menime adresovy bod typu Kontak nebo BranOtvCtrl nebo BranZavCtrl ...
                    if(iAdresovyBodTyp != (int)AdresovyBodTyp.Kontakt &&
                        iAdresovyBodTyp != (int)AdresovyBodTyp.BranOtvCtrl &&
                        iAdresovyBodTyp != (int)AdresovyBodTyp.BranZavCtrl)
                    {
                        //... a dalsi if, aby se na S2 automaticky nezaskrtavalo neuzavreni dveri z S1, pokud jsme  editovali S2
                        if (v2080Value)
                        {
                            // Forces v3050 on when v2080 was on before this cascade. The v3050
                            // case then also sets v4050 to true, unless the type is one of those
                            // it excludes.
                            DataItems["v3050"].Hodnota = true;
                            SetValues(DataItems["v3050"], iAdresovyBodTyp, bSnimac1, bSnimac2);
                        }
                    }

                    if (iAdresovyBodTyp == (int)AdresovyBodTyp.Detektor_R ||
                        iAdresovyBodTyp == (int)AdresovyBodTyp.Detektor_C ||
                        iAdresovyBodTyp == (int)AdresovyBodTyp.Detektor_O ||
                        iAdresovyBodTyp == (int)AdresovyBodTyp.Kontakt ||
                        iAdresovyBodTyp == (int)AdresovyBodTyp.PodmPristup ||
                        iAdresovyBodTyp == (int)AdresovyBodTyp.Projizdeni ||
                        iAdresovyBodTyp == (int)AdresovyBodTyp.Bzucak ||
                        iAdresovyBodTyp == (int)AdresovyBodTyp.SplzActiveR ||
                        iAdresovyBodTyp == (int)AdresovyBodTyp.Kontakt10_t)
                    {
                        // The type lists for StredZadni, Zadni and Vlevo are applied in that
                        // order, so where a type appears in more than one, the last write wins.
                        DataItems["v3120"].Hodnota = SmerPruchodu.StredZadni;
                        SetValues(DataItems["v3120"], iAdresovyBodTyp, bSnimac1, bSnimac2);
                    }
                    // Runs after the StredZadni block, so BranZavCtrl always ends with Zadni.
                    if (iAdresovyBodTyp == (int)AdresovyBodTyp.BranZavCtrl)
                    {
                        DataItems["v3120"].Hodnota = SmerPruchodu.Zadni;
                        SetValues(DataItems["v3120"], iAdresovyBodTyp, bSnimac1, bSnimac2);
                    }
                    if (iAdresovyBodTyp == (int)AdresovyBodTyp.Detektor_T ||
                        iAdresovyBodTyp == (int)AdresovyBodTyp.BranOtvCtrl ||
                        iAdresovyBodTyp == (int)AdresovyBodTyp.PristupBeze_v ||
                        iAdresovyBodTyp == (int)AdresovyBodTyp.PristupBeze_s ||
                        iAdresovyBodTyp == (int)AdresovyBodTyp.PristupBeze_s_v ||
                        iAdresovyBodTyp == (int)AdresovyBodTyp.Projizdeni_v ||
                        iAdresovyBodTyp == (int)AdresovyBodTyp.Projizdeni_s ||
                        iAdresovyBodTyp == (int)AdresovyBodTyp.BranZavNeCtrl)
                    {
                        DataItems["v3120"].Hodnota = SmerPruchodu.Vlevo;
                        SetValues(DataItems["v3120"], iAdresovyBodTyp, bSnimac1, bSnimac2);
                    }

                    if (iAdresovyBodTyp == (int)AdresovyBodTyp.Button ||
                        iAdresovyBodTyp == (int)AdresovyBodTyp.Kontakt ||
                        iAdresovyBodTyp == (int)AdresovyBodTyp.BranOtvNeCtrl ||
                        iAdresovyBodTyp == (int)AdresovyBodTyp.BranZavNeCtrl ||
                        iAdresovyBodTyp == (int)AdresovyBodTyp.Bzucak ||
                        iAdresovyBodTyp == (int)AdresovyBodTyp.PristupBeze_v ||
                        iAdresovyBodTyp == (int)AdresovyBodTyp.PristupBeze_s ||
                        iAdresovyBodTyp == (int)AdresovyBodTyp.PristupBeze_s_v ||
                        iAdresovyBodTyp == (int)AdresovyBodTyp.Projizdeni ||
                        iAdresovyBodTyp == (int)AdresovyBodTyp.Projizdeni_v ||
                        iAdresovyBodTyp == (int)AdresovyBodTyp.ExitButton_delayed ||
                        iAdresovyBodTyp == (int)AdresovyBodTyp.SipkaLevaPrava)
                    {
                        // Writes the None reader type for reader 2. Because v4020 has no case
                        // here, no further rows change.
                        DataItems["v4020"].Hodnota = SnimacTyp.None;
                        SetValues(DataItems["v4020"], iAdresovyBodTyp, bSnimac1, bSnimac2);
                    }

                    if (iAdresovyBodTyp != (int)AdresovyBodTyp.EnterButton &&
                        iAdresovyBodTyp != (int)AdresovyBodTyp.EnterButton_obj &&
                        iAdresovyBodTyp != (int)AdresovyBodTyp.ExitButton_obj &&
                        iAdresovyBodTyp != (int)AdresovyBodTyp.Kontakt10_obj)
                    {
                        if (v2080Value)
                        {
                            // Matches the v2080 case: while v2080 is on, reader 2's v4050 is
                            // forced on too.
                            DataItems["v4050"].Hodnota = true;
                            SetValues(DataItems["v4050"], iAdresovyBodTyp, bSnimac1, bSnimac2);
                        }

                        // Mirrors reader 1's v3050 onto reader 2 only while v2070 is on and v2080
                        // is off. When v2080 is on, the branch above has already forced both to
                        // true.
                        if (v2070Value && !v2080Value)
                        {
                            DataItems["v4050"].Hodnota = DataItems["v3050"].Hodnota;
                            SetValues(DataItems["v4050"], iAdresovyBodTyp, bSnimac1, bSnimac2);
                        }

                    }

                    if (iAdresovyBodTyp != (int)AdresovyBodTyp.EnterButton &&
                        iAdresovyBodTyp != (int)AdresovyBodTyp.EnterButton_obj &&
                        iAdresovyBodTyp != (int)AdresovyBodTyp.ExitButton_obj)
                    {
                        if (v2070Value)
                        {
                            // Copies v3110 into v4100 while v2070 is on. The v2070 and v3110 cases
                            // make the same copy, so the pair is equal again after a type change.
                            DataItems["v4100"].Hodnota = DataItems["v3110"].Hodnota;
                            SetValues(DataItems["v4100"], iAdresovyBodTyp, bSnimac1, bSnimac2);
                        }
                    }

                    if (iAdresovyBodTyp != (int)AdresovyBodTyp.EnterButton &&
                        iAdresovyBodTyp != (int)AdresovyBodTyp.EnterButton_obj &&
                        iAdresovyBodTyp != (int)AdresovyBodTyp.ExitButton_obj)
                    {
                        if (v2070Value)
                        {
                            // The same copy for v3100 into v4110.
                            DataItems["v4110"].Hodnota = DataItems["v3100"].Hodnota;
                            SetValues(DataItems["v4110"], iAdresovyBodTyp, bSnimac1, bSnimac2);
                        }
                    }

                    if (iAdresovyBodTyp == (int)AdresovyBodTyp.Detektor ||
                        iAdresovyBodTyp == (int)AdresovyBodTyp.Detektor_R ||
                        iAdresovyBodTyp == (int)AdresovyBodTyp.Detektor_C ||
                        iAdresovyBodTyp == (int)AdresovyBodTyp.Detektor_O ||
                        iAdresovyBodTyp == (int)AdresovyBodTyp.PodmPristup ||
                        iAdresovyBodTyp == (int)AdresovyBodTyp.Projizdeni ||
                        iAdresovyBodTyp == (int)AdresovyBodTyp.Bzucak ||
                        iAdresovyBodTyp == (int)AdresovyBodTyp.Kontakt10_t)
                    {
                        // v4120 gets StredZadni, Vlevo or Zadni, following the same pattern as
                        // v3120, but with its own type lists.
                        DataItems["v4120"].Hodnota = SmerPruchodu.StredZadni;
                        SetValues(DataItems["v4120"], iAdresovyBodTyp, bSnimac1, bSnimac2);
                    }

                    if (iAdresovyBodTyp == (int)AdresovyBodTyp.Button ||
                        iAdresovyBodTyp == (int)AdresovyBodTyp.PristupBeze_v)
                    {
                        DataItems["v4120"].Hodnota = SmerPruchodu.Vlevo;
                        SetValues(DataItems["v4120"], iAdresovyBodTyp, bSnimac1, bSnimac2);
                    }

                    if (iAdresovyBodTyp == (int)AdresovyBodTyp.BranZavCtrl)
                    {
                        DataItems["v4120"].Hodnota = SmerPruchodu.Zadni;
                        SetValues(DataItems["v4120"], iAdresovyBodTyp, bSnimac1, bSnimac2);
                    }

                    break;

                // ----------------------------------------
                case "v1020":
                    break;

                // ----------------------------------------
                case "v2060":
                    bool v2060Value = GetDataValueBool("v2060");
                    // Turning v2060 off also clears v2065. Turning it on leaves v2065 as it was.
                    if (!v2060Value)
                    {
                        DataItems["v2065"].Hodnota = false;
                        SetValues(DataItems["v2065"], iAdresovyBodTyp, bSnimac1, bSnimac2);
                    }

                    break;

                // ----------------------------------------
                case "v2070":
                    // The copies from reader 1 to reader 2 run only while v2070 is on. v4040 is
                    // copied for every type, while v4100 and v4110 skip EnterButton,
                    // EnterButton_obj and ExitButton_obj.
                    bool v2070Value1 = GetDataValueBool("v2070");
                    if (iAdresovyBodTyp != (int)AdresovyBodTyp.EnterButton &&
                        iAdresovyBodTyp != (int)AdresovyBodTyp.EnterButton_obj &&
                        iAdresovyBodTyp != (int)AdresovyBodTyp.ExitButton_obj)
                    {
                        if (v2070Value1)
                        {
                            DataItems["v4100"].Hodnota = DataItems["v3110"].Hodnota;
                            SetValues(DataItems["v4100"], iAdresovyBodTyp, bSnimac1, bSnimac2);
                        }
                    }

                    if (iAdresovyBodTyp != (int)AdresovyBodTyp.EnterButton &&
                        iAdresovyBodTyp != (int)AdresovyBodTyp.EnterButton_obj &&
                        iAdresovyBodTyp != (int)AdresovyBodTyp.ExitButton_obj)
                    {
                        if (v2070Value1)
                        {
                            DataItems["v4110"].Hodnota = DataItems["v3100"].Hodnota;
                            SetValues(DataItems["v4110"], iAdresovyBodTyp, bSnimac1, bSnimac2);
                        }
                    }

                    if (v2070Value1)
                    {
                        DataItems["v4040"].Hodnota = DataItems["v3040"].Hodnota;
                        SetValues(DataItems["v4040"], iAdresovyBodTyp, bSnimac1, bSnimac2);
                    }

                    // Turning v2070 off clears v2080. That write cascades through the v2080 case,
                    // but with v2080 now false and v2070 false, no further copy happens.
                    if (!v2070Value1)
                    {
                        DataItems["v2080"].Hodnota = false;
                        SetValues(DataItems["v2080"], iAdresovyBodTyp, bSnimac1, bSnimac2);
                    }

                    break;

                // ----------------------------------------
                case "v2080":
                    bool v2070Value2 = GetDataValueBool("v2070");
                    // Example: with v2080 set on, v3050 becomes true, and its case sets v4050
                    // true. Then the block below sets v4050 true again.
                    bool v2080Value1 = GetDataValueBool("v2080");

                    // Only EnterButton and EnterButton_obj are excluded here. The v3050 case also
                    // excludes ExitButton_obj and Kontakt10_obj, so for those two types v4050 is
                    // set only by this block.
                    if (iAdresovyBodTyp != (int)AdresovyBodTyp.EnterButton && iAdresovyBodTyp != (int)AdresovyBodTyp.EnterButton_obj)
                    {
                        if (v2080Value1)
                        {
                            DataItems["v3050"].Hodnota = true;
                            SetValues(DataItems["v3050"], iAdresovyBodTyp, bSnimac1, bSnimac2);
                        }

                        if (v2080Value1)
                        {
                            DataItems["v4050"].Hodnota = true;
                            SetValues(DataItems["v4050"], iAdresovyBodTyp, bSnimac1, bSnimac2);
                        }

                        // When v2080 is off and v2070 is on, v4050 copies v3050's current value.
                        if (v2070Value2 && !v2080Value1)
                        {
                            DataItems["v4050"].Hodnota = DataItems["v3050"].Hodnota;
                            SetValues(DataItems["v4050"], iAdresovyBodTyp, bSnimac1, bSnimac2);
                        }
                    }

                    break;

                // ----------------------------------------
                case "v3000":
                    // Turning reader 1 off also turns reader 2 off. The v4000 cascade then clears
                    // v2070, and through it v2080.
                    bool bIsnocTmp = GetDataValueBool("v3000");
                    if (!bIsnocTmp)
                    {
                        DataItems["v4000"].Hodnota = false;
                        SetValues(DataItems["v4000"], iAdresovyBodTyp, bSnimac1, bSnimac2);
                    }

                    if (!bIsnocTmp)
                    {
                        // Reader 1 off also clears v2060, and the v2060 case then clears v2065.
                        DataItems["v2060"].Hodnota = false;
                        SetValues(DataItems["v2060"], iAdresovyBodTyp, bSnimac1, bSnimac2);
                    }

                    break;

                case "v3040":
                    bool v2070Value3 = GetDataValueBool("v2070");
                    if (v2070Value3)
                    {
                        // Keeps v4040 equal to v3040 while v2070 is on. SetAccess disables v4040
                        // in that state, so the user cannot edit it apart from v3040.
                        DataItems["v4040"].Hodnota = DataItems["v3040"].Hodnota;
                        SetValues(DataItems["v4040"], iAdresovyBodTyp, bSnimac1, bSnimac2);
                    }

                    break;

                case "v3050":
                    bool v2070Value4 = GetDataValueBool("v2070");
                    bool v2080Value2 = GetDataValueBool("v2080");
                    bool v3050Value = GetDataValueBool("v3050");

                    if (iAdresovyBodTyp != (int)AdresovyBodTyp.EnterButton &&
                        iAdresovyBodTyp != (int)AdresovyBodTyp.EnterButton_obj &&
                        iAdresovyBodTyp != (int)AdresovyBodTyp.ExitButton_obj &&
                        iAdresovyBodTyp != (int)AdresovyBodTyp.Kontakt10_obj)
                    {
                        // While v2080 is on, v4050 is forced on whatever v3050 became.
                        if (v2080Value2)
                        {
                            DataItems["v4050"].Hodnota = true;
                            SetValues(DataItems["v4050"], iAdresovyBodTyp, bSnimac1, bSnimac2);
                        }

                        if (v2070Value4 && !v2080Value2)
                        {
                            // Writes the bool read above, so a null v3050 becomes false here. The
                            // v1010 case copies the raw value instead and keeps null.
                            DataItems["v4050"].Hodnota = v3050Value;
                            SetValues(DataItems["v4050"], iAdresovyBodTyp, bSnimac1, bSnimac2);
                        }
                    }

                    break;

                case "v3100":
                    bool v2070Value5 = GetDataValueBool("v2070");
                    if (iAdresovyBodTyp != (int)AdresovyBodTyp.EnterButton &&
                        iAdresovyBodTyp != (int)AdresovyBodTyp.EnterButton_obj &&
                        iAdresovyBodTyp != (int)AdresovyBodTyp.ExitButton_obj)
                    {
                        if (v2070Value5)
                        {
                            // Keeps v4110 equal to v3100 while v2070 is on. SetAccess disables
                            // v4110 in that state.
                            DataItems["v4110"].Hodnota = DataItems["v3100"].Hodnota;
                            SetValues(DataItems["v4110"], iAdresovyBodTyp, bSnimac1, bSnimac2);
                        }
                    }

                    break;

                case "v3110":
                    bool v2070Value6 = GetDataValueBool("v2070");
                    if (iAdresovyBodTyp != (int)AdresovyBodTyp.EnterButton &&
                        iAdresovyBodTyp != (int)AdresovyBodTyp.EnterButton_obj &&
                        iAdresovyBodTyp != (int)AdresovyBodTyp.ExitButton_obj)
                    {
                        if (v2070Value6)
                        {
                            // Keeps v4100 equal to v3110 while v2070 is on. SetAccess disables
                            // v4100 in that state.
                            DataItems["v4100"].Hodnota = DataItems["v3110"].Hodnota;
                            SetValues(DataItems["v4100"], iAdresovyBodTyp, bSnimac1, bSnimac2);
                        }
                    }

                    break;

                // ----------------------------------------
                case "v4000":
                    bool v4000Value = GetDataValueBool("v4000");
                    if (!v4000Value)
                    {
                        // Reader 2 off clears v2070. The v2070 case then clears v2080, and the
                        // v2080 case, with both now off, writes nothing.
                        DataItems["v2070"].Hodnota = false;
                        SetValues(DataItems["v2070"], iAdresovyBodTyp, bSnimac1, bSnimac2);
                    }

                    break;
            }
        }

        public bool GetDataValueBool(string kod)
        {
            // A null value reads as false. A non-null value that is not a bool throws on the cast.
            return DataItems[kod].Hodnota == null ? false : (bool)DataItems[kod].Hodnota;
        }

        public int GetDataValueInt(string kod)
        {
            // A null value reads as -1, so callers that test "!= 0" treat an unset value as set.
            return DataItems[kod].Hodnota == null ? -1 : (int)DataItems[kod].Hodnota;
        }

        #region Grid
        /// <summary>
        /// Items.Clear lets this run on every load without adding the save item twice.
        /// </summary>
        private void CreateMenu()
        {
            menuDataPack.Width = Unit.Percentage(100);
            menuDataPack.ItemAutoWidth = false;
            string sQuestionNumCount = String.Format(WebResourceManager.GetString("Web_Echo_Exec_DeleteMulti"));
            string sDeleteMultiError = String.Format(WebResourceManager.GetString("Web_Echo_Exec_DeleteMulti_ErrSelect"));
            // Escapes the two resource strings with doubled braces only. A quote in either string
            // would break the generated JavaScript.
            menuDataPack.ClientSideEvents.ItemClick = String.Format("function(s, e) {{MenuGridItemClick(s,e,\"{0}\",\"{1}\",\"{2}\"); PrePostBackValidGridMenu(s,e);}}", sQuestionNumCount, sDeleteMultiError, (int)KodAgenda);
            menuDataPack.Items.Clear();

            // AutoPostBack makes a click post back after the client script, so
            // menuDataPack_ItemClick runs on the server.
            menuDataPack.AutoPostBack = true;
            menuDataPack.ItemClick += new MenuItemEventHandler(menuDataPack_ItemClick);

            MenuItem itemNew = new MenuItem();
            itemNew.Image.Url = "~/support/images/icons/Small/" + WebResourceManager.GetIconUrl(23);
            itemNew.Text = WebResourceManager.GetString("Web_Dialog_Save");
            itemNew.BeginGroup = true;
            menuDataPack.Items.Add(itemNew);
            // menuDataPack_ItemClick switches on this name, so the two must change together.
            itemNew.Name = "MI_SAVECH";

            // EditAble is applied here only. A later change in the same request takes effect when
            // CreateMenu next runs.
            ApplyEditable();
        }

        private void CreateGrid()
        {
            // Appending AliasColumn to the ID gives each instance on a page its own client name.
            treeVlastnosti.ClientInstanceName = treeVlastnosti.ID + base.AliasColumn;
            treeVlastnosti.Settings.ShowGroupFooter = false;
            treeVlastnosti.SettingsPager.PageSize = 30;
            // Overwritten below by IdRecord. Only the later assignment takes effect.
            treeVlastnosti.KeyFieldName = "Datum";
            treeVlastnosti.Width = Unit.Percentage(100);

            // Inline mode edits the values inside the tree rows.
            treeVlastnosti.SettingsEditing.Mode = TreeListEditMode.Inline;

            //TreeList nemapuje NRow, proto se mapuje idRecord, IdParent slouzi ke stromove strukture
            treeVlastnosti.KeyFieldName = "IdRecord";
            treeVlastnosti.ParentFieldName = "IdParent";
            // Items whose IdParent is null become root nodes in the tree.
            treeVlastnosti.RootValue = null;

            // All nodes start expanded, so child rows are visible without a click.
            treeVlastnosti.SettingsBehavior.AutoExpandAllNodes = true;

            // Only the columns named Nazev and EditValue get captions and cell templates here.
            // Other columns keep their markup settings.
            foreach (TreeListColumn column in treeVlastnosti.Columns)
            {
                switch (column.Name)
                {
                    case "Nazev":
                        column.Caption = WebResourceManager.GetString("WebAccess_AdrBodVlasnost_Nazev");
                        ((TreeListDataColumn)column).DataCellTemplate = new TreeCellAdrBodVlastnostTemplate();
                        break;
                    case "EditValue":
                        column.Caption = WebResourceManager.GetString("WebAccess_AdrBodVlasnost_Hodnota");
                        ((TreeListDataColumn)column).DataCellTemplate = new TreeCellAdrBodVlastnostEditTemplate(lstEditableControls, this);
                        break;
                }
            }
        }

        private void ApplyEditable()
        {
            treeVlastnosti.Enabled = EditAble;
            menuDataPack.Enabled = EditAble;
        }

        #endregion

        #region properties
        public override string PathOfASCX
        {
            get
            {
                return "BRILAVIO.BriroVio.Client.AccessWeb.Controls.AdresovyBodVlastnostCtrl.ascx";
            }
        }

        /// <summary>
        /// Only stores the value. The grid and menu pick it up when CreateMenu calls ApplyEditable.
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
        /// Always reports false, and the setter discards the value.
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

        protected override string GetPrvekAlias()
        {
            return "AdresovyBodVlastnost";
        }

        protected override string GetCaption()
        {
            // The key joins the agenda name and the alias. For an agenda X, it becomes
            // AgendaItemPrvek_X_AdresovyBodVlastnost.
            string captionKey = string.Format("AgendaItemPrvek_{0}_{1}", Agenda.ToString(), GetPrvekAlias());

            string caption = WebResourceManager.GetString(captionKey);
            // Falls back to the alias when no resource exists for this agenda.
            caption = (caption == null) ? GetPrvekAlias() : caption;

            return caption;
        }
        #endregion

        #region Methods

        /// <summary>
        /// Always reports valid, because no checks run here.
        /// </summary>
        public override bool ValidateControl()
        {
            return true;
        }

        /// <summary>
        /// Zapise zmeny u DataItemu do grid controls
        /// </summary>
        void SaveVlastnosti()
        {

            // Only nodes in the bound tree are read, and the tree holds only visible items. Hidden
            // items keep their last Hodnota. All editors are read first: each write raises
            // ChangedData, whose DataBind builds the editors again from the items, so the cascades
            // run in tree order during the save.
            List<KeyValuePair<AdresovyBodVlastnost, object>> results = new List<KeyValuePair<AdresovyBodVlastnost, object>>();
            foreach (TreeListNode node in this.treeVlastnosti.GetAllNodes())
            {
                AdresovyBodVlastnost item = node.DataItem as AdresovyBodVlastnost;

                if (item != null)
                {
                    if (lstEditableControls.ContainsKey(item.Kod))
                    {
                        // EditValue is taken as the editor holds it. No conversion to the row's
                        // value type happens here.
                        results.Add(new KeyValuePair<AdresovyBodVlastnost, object>(item, lstEditableControls[item.Kod].EditValue));
                    }
                }

            }
            foreach (KeyValuePair<AdresovyBodVlastnost, object> result in results)
            {
                // Each assignment raises ChangedData with groupEdit false, so every saved row runs
                // its own cascade. A later row in the loop can therefore overwrite a value that an
                // earlier row's cascade wrote.
                result.Key.Hodnota = result.Value;
            }

            // Reloads from the in-memory Data without a database rebind, so visibility reflects
            // the values just saved.
            SaveDataPack();
            GridDataLoad(false);
        }

        public void SaveDataPack()
        {
            // The change time is stamped before ParentReSave. The property rows are saved only
            // when the parent save reports success.
            ParentRecord.CasZmeny = DateTime.Now;
            if (ParentReSave(ParentRecord, ((BasePage)Page).UserID))
            {
                // The server pack is found by alias and given the whole DataSource, so hidden rows
                // are saved with their last values.
                IServerEmbeddedDataPack serverDataPack = ServerModuleRegister.ObjectRegister.GetServerEmbeddedDataPack(PrvekAlias);
                serverDataPack.Data = DataSource;
                serverDataPack.ParentRecord = ParentRecord;
                serverDataPack.Save(BaseDataAccess.DataAccess, ((BasePage)Page).UserID);
            }
        }
        #endregion

        #region Events

        private void menuDataPack_ItemClick(object source, MenuItemEventArgs e)
        {

            // Other item names are ignored.
            switch (e.Item.Name)
            {
                case "MI_SAVECH":
                    SaveVlastnosti();
                    break;
                default:
                    break;
            }

        }

        /// <summary>
        /// Runs for every property change on any loaded item. A "Hodnota" change cascades into
        /// dependent values through SetValues and, for the codes in accessDeterminants, recomputes
        /// visibility and enabled state. The groupEdit flag makes this a single pass: the writes
        /// that SetValues and SetAccess make re-raise this event, and those nested calls are
        /// ignored instead of recursing.
        /// </summary>
        private void adresovyBodVlastnost_ChangedData(BaseObject sender, BaseObjectPropertyChangedEventArgs e)
        {
            // The cast needs an AdresovyBodVlastnost sender. InitDataItems attaches this handler
            // only to such rows.
            AdresovyBodVlastnost abv = (AdresovyBodVlastnost)sender;
            if (e.PropertyName == "Hodnota")
            {
                if (!groupEdit)
                {
                    // Set before any dependent write, so the Hodnota assignments inside SetValues
                    // do not re-enter this handler. SetValues instead recurses explicitly on each
                    // item it changes.
                    groupEdit = true;
                    // The type and reader flags are read now, after the new value is stored. A
                    // change of v1010 therefore runs SetValues with the new type.
                    SetValues(abv, AdrBodTypInt, Snimac1, Snimac2);
                    // Only codes listed in accessDeterminants take part in other items' visibility
                    // or enabled rules. A change to any other code skips the full SetAccess pass
                    // over DataSource.
                    if (accessDeterminants.Contains(abv.Kod))
                    {
                        SetAccess();
                    }

                    // Cleared before DataBind, so value changes made during binding are handled
                    // again as user edits.
                    groupEdit = false;
                    // Rebinding lets the editors show the values that SetValues wrote.
                    treeVlastnosti.DataBind();
                }

            }
            // Keeps the bound editor's editability in step with the item. SetAccess writes Enabled
            // while groupEdit is true, and this branch does not check that flag, so those writes
            // still reach the editors.
            if (e.PropertyName == "Enabled")
            {
                if (lstEditableControls.ContainsKey(abv.Kod))
                    lstEditableControls[abv.Kod].EditAble = abv.Enabled;
            }
        }
        #endregion
    }
}
