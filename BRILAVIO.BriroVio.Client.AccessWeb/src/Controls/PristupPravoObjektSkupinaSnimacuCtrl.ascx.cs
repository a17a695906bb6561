/*
 * Shows a list of PristupPravoSkupinaSnimacItem records in a DevExpress tree list and lets the
 * user edit them in place. The host sets DataSource, directly or through EditValue, before
 * Page_Load. Page_Load then configures the command column, the paging and the data columns, and
 * binds the list. Changes reach the host by two routes: the Access cell template raises its own
 * DataChanged, and a confirmed row edit arrives in treePravoPristup_NodeUpdated, which writes the
 * new values onto the bound item. Both routes end in OnDataChanged, which re-raises DataChanged
 * with this control as sender.
 */
using System;
using System.Collections.Generic;
using System.Web;
using System.Web.UI;
using System.Web.UI.HtmlControls;
using System.Web.UI.WebControls;

using DevExpress.Web.ASPxEditors;
using DevExpress.Web.ASPxTreeList;

using BRILAVIO.BriroVio.Client.Access;
using BRILAVIO.BriroVio.Client.Base;
using BRILAVIO.BriroVio.Client.BaseObjects;
using BRILAVIO.BriroVio.Client.Global;
using BRILAVIO.BriroVio.Client.GlobalWeb;
using BRILAVIO.BriroVio.Client.GlobalWeb.Controls;

using BRILAVIO.WebControls.DevExpr;

namespace BRILAVIO.BriroVio.Client.AccessWeb.Controls
{
    public class PristupPravoObjektSkupinaSnimacuCtrl : System.Web.UI.UserControl, IEditAble
    {
        /// <summary>
        /// Read while the columns are built: it controls whether the edit button is visible and is
        /// handed to the Access cell template, so it must be set before Page_Load.
        /// </summary>
        private bool editable;
        private Unit width;
        public static string PathOfASCXToLoad { get { return "BRILAVIO.BriroVio.Client.AccessWeb.Controls.PristupPravoObjektSkupinaSnimacuCtrl.ascx"; } }

        private string validationGroupName;
        private bool req;
        private string aliasColumn;

        protected ASPxTreeList treePravoPristup;

        public string ValidationGroupName
        {
            get { return validationGroupName; }
            set { validationGroupName = value; }
        }

        public bool EditAble
        {
            get { return editable; }
            set { editable = value; }
        }
        public Unit Width
        {
            get { return width; }
            set { width = value; }
        }

        public bool Required
        {
            get { return req; }
            set { req = value; }
        }
        public Control UserControl
        {
            get { return this; }
        }

        /// <summary>
        /// Raised with this control as sender, either after an Access cell change or after a
        /// confirmed row edit; in the second case the args are a fresh empty EventArgs.
        /// </summary>
        public event EventHandler DataChanged;

        public object EditValue
        {
            get { return this.DataSource; }
            set
            {
                // The cast throws InvalidCastException for any other list type; null passes
                // through and leaves DataSource null.
                DataSource = (List<Access.PristupPravoSkupinaSnimacItem>)value;
            }
        }
        public string AliasColumn
        {
            get { return aliasColumn; }
            set { aliasColumn = value; }
        }

        /// <summary>
        /// Always reports valid, because the control has no check of its own on the edited values.
        /// </summary>
        public bool ValidateControl()
        {
            return true;
        }

        /// <summary>
        /// The tree is bound to this list, and the Access cell templates receive it when they are
        /// constructed in Page_Load.
        /// </summary>
        public List<PristupPravoSkupinaSnimacItem> DataSource { get; set; }

        public TreeListSettingsPager SettingsPager
        {
            get { return treePravoPristup.SettingsPager; }
        }

        /// <summary>
        /// Runs on every request, postbacks included, so columns and templates are rebuilt before
        /// the list is bound; DataSource must already hold the list by then.
        /// </summary>
        protected void Page_Load(object sender, EventArgs e)
        {
            this.CreateControl();
            this.treePravoPristup.DataSource = DataSource;
            this.treePravoPristup.DataBind();
        }

        /// <summary>
        /// Evaluates the control's own binding expressions first, then rebinds the tree against
        /// whatever DataSource it was last given.
        /// </summary>
        public override void DataBind()
        {
            base.DataBind();
            this.treePravoPristup.DataBind();
        }

        private void CreateControl()
        {
            this.SetTreeViewProperties();
        }

        /// <summary>
        /// Needs a command column named CONTROLS in the tree; the lookup and cast fail if it is
        /// missing or of another type. The edit button is shown only when EditAble is true.
        /// </summary>
        private void SetTreeViewProperties()
        {
            ((TreeListCommandColumn)this.treePravoPristup.Columns["CONTROLS"]).EditButton.Visible = this.EditAble;
            ((TreeListCommandColumn)this.treePravoPristup.Columns["CONTROLS"]).ButtonType = ButtonType.Image;
            ((TreeListCommandColumn)this.treePravoPristup.Columns["CONTROLS"]).EditButton.Image.Url = WebResourceManager.GetIconWithRelativeUrl(WebResourceManager.Icons.Editace);
            ((TreeListCommandColumn)this.treePravoPristup.Columns["CONTROLS"]).UpdateButton.Image.Url = WebResourceManager.GetIconWithRelativeUrl(WebResourceManager.Icons.Editace_potvrdit);
            ((TreeListCommandColumn)this.treePravoPristup.Columns["CONTROLS"]).CancelButton.Image.Url = WebResourceManager.GetIconWithRelativeUrl(WebResourceManager.Icons.Editace_zrusit);
            this.treePravoPristup.Styles.CommandButton.Cursor = "pointer";
            // Whole-control updates, all nodes expanded, and with ShowAllNodes every row on one
            // page; a pager mode set earlier by the host through SettingsPager is overwritten on
            // each load.
            this.treePravoPristup.SettingsBehavior.DisablePartialUpdate = true;
            this.treePravoPristup.SettingsBehavior.AutoExpandAllNodes = true;

            //Bez stránkování
            this.treePravoPristup.SettingsPager.Mode = TreeListPagerMode.ShowAllNodes;

            this.CreateColumns();
        }

        private void CreateColumns()
        {
            // Node key that NodeUpdated reads back from e.Keys to find the edited item; unlike the
            // tree control, no parent field is set here.
            this.treePravoPristup.KeyFieldName = "SkupinaSnimacuIdRecord";

            // Walks the columns already in the tree's collection; only data columns are captioned
            // and configured, and names not matched below keep their existing settings.
            foreach (TreeListColumn c in this.treePravoPristup.Columns)
            {
                if (c is TreeListDataColumn)
                {
                    LocalizeColumn(c);
                    TreeListDataColumn dColumn = (TreeListDataColumn)c;

                    switch (c.Name)
                    {
                        case "SkupinaSnimacu": // readonly   
                            // The same template is used for display and for editing, so the name
                            // cell looks the same while its row is in edit mode, and ReadOnly
                            // keeps it out of the edited values.
                            dColumn.DataCellTemplate = new TreeCellPravoPristupSkOprTemplate(dColumn.Name);
                            dColumn.EditCellTemplate = dColumn.DataCellTemplate;
                            dColumn.ReadOnly = true;
                            break;

                        case "Access":
                            dColumn.CellStyle.HorizontalAlign = HorizontalAlign.Center;
                            dColumn.CellStyle.VerticalAlign = VerticalAlign.Middle;
                            dColumn.EditCellStyle.HorizontalAlign = dColumn.CellStyle.HorizontalAlign;
                            dColumn.EditCellStyle.VerticalAlign = dColumn.CellStyle.VerticalAlign;
                            // Each load creates a new template holding the current DataSource and
                            // EditAble, and subscribes to it so that cell changes are forwarded
                            // through OnDataChanged.
                            dColumn.DataCellTemplate = new TreeCellPravoPristupSkOprAccessTemplate(dColumn.Name, DataSource, this.EditAble);
                            ((TreeCellPravoPristupSkOprAccessTemplate)dColumn.DataCellTemplate).DataChanged += PristupPravoObjektSkupinaSnimacuCtrl_DataChanged;
                            dColumn.EditCellTemplate = dColumn.DataCellTemplate;
                            break;

                        case "RezimOtisku":
                            // Labels come from resource keys _0 to _3 and the values are the four
                            // PristupPravoRezim members; Clear drops any existing items so that
                            // only these four remain, and NullDisplayText makes a null Rezim show
                            // the same text as DlePasmaCtecky.
                            List<ListEditItem> items = new List<ListEditItem>{
								new ListEditItem(WebResourceManager.GetString("Access_PristupPravoRezim_0"), PristupPravoRezim.DlePasmaCtecky),
								new ListEditItem(WebResourceManager.GetString("Access_PristupPravoRezim_1"), PristupPravoRezim.IdentifikatorAndOtisk),
								new ListEditItem(WebResourceManager.GetString("Access_PristupPravoRezim_2"), PristupPravoRezim.PouzeOtisk),
								new ListEditItem(WebResourceManager.GetString("Access_PristupPravoRezim_3"), PristupPravoRezim.IdentifikatorOrOtisk)
							};
                            ((TreeListComboBoxColumn)dColumn).PropertiesComboBox.Items.Clear();
                            ((TreeListComboBoxColumn)dColumn).PropertiesComboBox.NullDisplayText = WebResourceManager.GetString("Access_PristupPravoRezim_0");
                            ((TreeListComboBoxColumn)dColumn).PropertiesComboBox.Items.AddRange(items);
                            break;
                    }
                }
            }
        }

        /// <summary>
        /// Captions from the site's texts, as the tree of own rights gives its columns.
        /// </summary>
        private void LocalizeColumn(TreeListColumn col)
        {
            // Names without a case keep whatever caption the column already has.
            switch (col.Name)
            {
                case "SkupinaSnimacu":
                    col.Caption = WebResourceManager.GetString("WebAccess_Pristup_ColNazev");
                    break;
                case "Access":
                    col.Caption = WebResourceManager.GetString("WebAccess_Pristup_ColPristup");
                    break;
                case "ModPristupu":
                    col.Caption = WebResourceManager.GetString("WebAccess_Pristup_ColModPristup");
                    break;
                case "PlatiOd":
                    col.Caption = WebResourceManager.GetString("WebAccess_Pristup_ColPlatnostOd");
                    break;
                case "PlatiDo":
                    col.Caption = WebResourceManager.GetString("WebAccess_Pristup_ColPlatnostDo");
                    break;
                case "RezimOtisku":
                    col.Caption = WebResourceManager.GetString("WebAccess_Pristup_ColRezim");
                    break;
            }
        }

        void PristupPravoObjektSkupinaSnimacuCtrl_DataChanged(object sender, EventArgs e)
        {
            this.OnDataChanged(sender, e);
        }

        /// <summary>
        /// The original sender is replaced by this control; with no subscribers nothing is raised.
        /// </summary>
        private void OnDataChanged(object sender, EventArgs item)
        {
            if (this.DataChanged != null)
            {
                this.DataChanged(this, item);
            }
        }

        /// <summary>
        /// The update exception is marked as handled; instead, the new values are copied by hand
        /// onto the bound item whose key matches.
        /// </summary>
        protected void treePravoPristup_NodeUpdated(object sender, DevExpress.Web.Data.ASPxDataUpdatedEventArgs e)
        {
            e.ExceptionHandled = true;

            // A linear search over all nodes that stops at the first match; if no node matches,
            // nothing is changed and no event is raised.
            ICollection<TreeListNode> nodes = treePravoPristup.GetAllNodes();

            foreach (TreeListNode node in nodes)
            {
                PristupPravoSkupinaSnimacItem item = (PristupPravoSkupinaSnimacItem)node.DataItem;
                // The key must be unboxed as a Guid, and it is compared with the group's IdRecord,
                // which is the value exposed as SkupinaSnimacuIdRecord.
                if (item.SkupinaSnimacu.IdRecord == (Guid)e.Keys["SkupinaSnimacuIdRecord"])
                {
                    PristupPravoSkupinaSnimacItem updatedItem = (PristupPravoSkupinaSnimacItem)node.DataItem;

                    // The dates and Rezim accept null, but ModPristup is unboxed to a non-nullable
                    // enum, so NewValues must hold a value for it.
                    updatedItem.PlatnostOd = (DateTime?)e.NewValues["PlatnostOd"];
                    updatedItem.PlatnostDo = (DateTime?)e.NewValues["PlatnostDo"];
                    updatedItem.ModPristup = (ModPristup)e.NewValues["ModPristup"];
                    updatedItem.Rezim = (PristupPravoRezim?)e.NewValues["Rezim"];
                    OnDataChanged(this, new EventArgs());
                    break;
                }
            }
        }

        /// <summary>
        /// Limits the transfer editor to the ModPristup agenda.
        /// </summary>
        protected void transferModPristup_Init(object sender, EventArgs e)
        {
            ((TransferEdit)sender).KodAgenda = new List<KodAgenda>() { KodAgenda.ModPristup };
        }

    }
}
