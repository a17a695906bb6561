/*
 * An embedded editor that shows a flat list of AgendaPrvekConfig records as a tree, built from
 * KeyField and ParentField, with a caption, two tri-state check columns (RequireCustom and
 * CheckDuplicity) and a Sort column. Data arrives through OnDataChange, which assigns the
 * DataSource property. Its setter rebinds the tree and calls SetColumns, which sets captions,
 * expands group nodes on first load and subscribes to each record's ChangedData. When a leaf
 * record (IsPrvek) changes one of the two flags, the parent and grandparent flags are recomputed
 * from their children and the host is notified. Editor and cell-style handlers decide which check
 * boxes are read-only, which allow the grayed state, and which cells are colored.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.IO;
using System.Text;
using System.Windows.Forms;

using DevExpress.XtraTreeList;
using DevExpress.XtraTreeList.Columns;
using DevExpress.XtraTreeList.Nodes;

using BRILAVIO.Controls.DevExpr.XtraTreeList;

using Client = BRILAVIO.BriroVio.Client;

namespace BRILAVIO.BriroVio.Client.CoreWin
{
    public class AgendaPrvekConfigControl : Client::GlobalWin.EmbeddedControl
    {
        /// <summary>
        /// Created lazily: the first access also attaches it as the tree's data source, so every
        /// read or write of DataSource goes through this single binding.
        /// </summary>
        private BindingSource bindingSource;
        private BindingSource BindingSource
        {
            get
            {
                if (bindingSource == null)
                {
                    bindingSource = new BindingSource();
                    trlAgendaPrvek.DataSource = bindingSource;
                }

                return bindingSource;
            }
        }

        private List<Client::Core.AgendaPrvekConfig> DataSource
        {
            get
            {
                // Returns null until data has been assigned, because a new BindingSource has no
                // data source.
                return (List<Client::Core.AgendaPrvekConfig>)BindingSource.DataSource;
            }
            set
            {
                // An empty or missing previous list counts as a first load, so SetColumns applies
                // the initial expansion; later reloads leave the user's expanded nodes alone.
                if ((BindingSource.DataSource == null) || (((List<Client::Core.AgendaPrvekConfig>)BindingSource.DataSource).Count == 0))
                {
                    firstLoad = true;
                }
                BindingSource.DataSource = value;
                // Refreshes the tree before SetColumns looks up nodes by key, so nodes for the new
                // records already exist.
                BindingSource.ResetBindings(false);
                SetColumns();
                firstLoad = false;
            }
        }
        private bool firstLoad = true;
        /// <summary>
        /// Cleared while parent flags are being written, so the ChangedData events those writes
        /// raise are ignored instead of starting another propagation.
        /// </summary>
        private bool bHandleItemChange = true;

        public AgendaPrvekConfigControl() :
            base()
        {
            InitializeComponent();

            trlAgendaPrvek.SelectImageList = Client::GlobalWin.ResourceManager.ObjectRM.SmallImages;
            trlAgendaPrvek.EditAble = true;
        }

        protected override Type Type
        {
            get
            {
                return typeof(AgendaPrvekConfigControl);
            }
        }

        private void SetColumns()
        {
            if (DataSource == null)
                return;

            TreeListNode node = null;
            foreach (Client::Core.AgendaPrvekConfig prvek in DataSource)
            {
                // Expects a node for every record, because the lookup uses the same KeyField the
                // tree is keyed on.
                node = trlAgendaPrvek.FindNodeByKeyID(prvek.KeyField);
                if (firstLoad)
                    node.Expanded = prvek.IsSkupina;

                node.SetValue("Caption", prvek.GetCaption());
                // Subscribes so that flag edits on this record reach prvek_ChangedData.
                prvek.ChangedData += new Client::BaseObjects.BaseObjectPropertyChangeEvent(prvek_ChangedData);
            }

            trlAgendaPrvek.BestFitColumns();
        }

        /// <summary>
        /// Walks exactly two levels up: the parent found by ParentField, then its own parent. The
        /// parent is recomputed first so that the grandparent's aggregation reads the updated
        /// parent value.
        /// </summary>
        private void SetParents(Client::Core.AgendaPrvekConfig prvek, string propertyName)
        {
            TreeListNode parentNode = trlAgendaPrvek.FindNodeByKeyID(prvek.ParentField);
            Client::Core.AgendaPrvekConfig parent = trlAgendaPrvek.GetNodeRecord<Client::Core.AgendaPrvekConfig>(parentNode);

            SetParent(parent, propertyName);

            parentNode = trlAgendaPrvek.FindNodeByKeyID(parent.ParentField);
            parent = trlAgendaPrvek.GetNodeRecord<Client::Core.AgendaPrvekConfig>(parentNode);

            SetParent(parent, propertyName);
        }
        /// <summary>
        /// Aggregates the children's flag into a tri-state value. Any child with null gives null at
        /// once; no true children gives false; all true gives true; otherwise null. Example: three
        /// children, two true, so trues=2 and counter=3, giving null. A record with no children
        /// gets false.
        /// </summary>
        private void SetParent(Client::Core.AgendaPrvekConfig prvek, string propertyName)
        {
            int counter = 0;
            int trues = 0;

            if (propertyName == "RequireCustom")
            {
                foreach (Client::Core.AgendaPrvekConfig child in DataSource)
                {
                    if (child.ParentField == prvek.KeyField)
                    {
                        counter++;
                        if (!child.RequireCustom.HasValue)
                        {
                            prvek.RequireCustom = null;
                            return;
                        }
                        else if (child.RequireCustom.Value)
                            trues++;
                    }
                }

                if (trues == 0)
                    prvek.RequireCustom = false;
                else if (trues == counter)
                    prvek.RequireCustom = true;
                else
                    prvek.RequireCustom = null;
            }

            if (propertyName == "CheckDuplicity")
            {
                foreach (Client::Core.AgendaPrvekConfig child in DataSource)
                {
                    if (child.ParentField == prvek.KeyField)
                    {
                        counter++;
                        if (!child.CheckDuplicity.HasValue)
                        {
                            prvek.CheckDuplicity = null;
                            return;
                        }
                        else if (child.CheckDuplicity.Value)
                            trues++;
                    }
                }

                if (trues == 0)
                    prvek.CheckDuplicity = false;
                else if (trues == counter)
                    prvek.CheckDuplicity = true;
                else
                    prvek.CheckDuplicity = null;
            }
        }

        /// <summary>
        /// Reacts only to the two check-box properties and only on leaf records, so values
        /// SetParent writes on group records never trigger further propagation.
        /// </summary>
        private void prvek_ChangedData(Client::BaseObjects.BaseObject sender, Client::BaseObjects.BaseObjectPropertyChangedEventArgs e)
        {
            if (!bHandleItemChange)
                return;

            if (e.PropertyName != "RequireCustom" && e.PropertyName != "CheckDuplicity")
                return;

            Client::Core.AgendaPrvekConfig prvek = (Client::Core.AgendaPrvekConfig)sender;
            if (!prvek.IsPrvek)
                return;

            // Propagation runs with handling switched off and switched back on afterwards, so the
            // flag is restored once SetParents returns.
            bHandleItemChange = false;
            SetParents(prvek, e.PropertyName);
            bHandleItemChange = true;

            // Raised after the parents are updated, so the host sees the leaf change and the
            // recomputed group values together.
            ThrowDataChangeEvent();
        }

        /// <summary>
        /// Only the Required and Caption cells get custom styling. System-required leaves get a
        /// silver background to match their read-only editor.
        /// </summary>
        private void trlAgendaPrvek_NodeCellStyle(object sender, GetCustomNodeCellStyleEventArgs e)
        {
            if (e.Column != tlcRequired && e.Column != tlcCaption)
                return;

            Client::Core.AgendaPrvekConfig prvek = trlAgendaPrvek.GetNodeRecord<Client::Core.AgendaPrvekConfig>(e.Node);

            if (e.Column == tlcRequired)
            {
                if (prvek.IsPrvek)
                    e.Appearance.BackColor = prvek.RequireSystem.Value ? Color.Silver : Color.White;
                else
                    e.Appearance.BackColor = Color.White;
            }
            if (e.Column == tlcCaption)
            {
                if (prvek.UserColumnDefinition != null)
                {
                    // Captions of user-defined columns are colored by the user configuration, with
                    // one color for Externi definitions and another for the rest.
                    e.Appearance.ForeColor = prvek.UserColumnDefinition.Externi ?
                            Client::GlobalWin.AppManager.ObjectAM.UserConfig.UserColumnColorSQL :
                            Client::GlobalWin.AppManager.ObjectAM.UserConfig.UserColumnColorEditor;
                }
            }
        }

        /// <summary>
        /// Adjusts the check editor just shown for the focused record. Group rows are read-only and
        /// may show the grayed (null) aggregate, while leaf rows stay two-state.
        /// </summary>
        private void trlAgendaPrvek_ShownEditor(object sender, EventArgs e)
        {
            Client::Core.AgendaPrvekConfig prvek = trlAgendaPrvek.GetNodeRecord<Client::Core.AgendaPrvekConfig>(trlAgendaPrvek.FocusedNode);
            // The cast assumes the active editor is a CheckEdit; rpsChecker is the only editor
            // assigned to columns here.
            DevExpress.XtraEditors.CheckEdit chedit = (DevExpress.XtraEditors.CheckEdit)trlAgendaPrvek.ActiveEditor;

            if (trlAgendaPrvek.FocusedColumn == tlcRequired)
            {
                if (prvek.IsPrvek)
                {
                    // A leaf that is required by the system cannot be unchecked by the user.
                    chedit.Properties.ReadOnly = prvek.RequireSystem.Value;
                    chedit.Properties.AllowGrayed = false;
                }
                else
                {
                    chedit.Properties.ReadOnly = true;
                    chedit.Properties.AllowGrayed = true;
                }
            }
            if (trlAgendaPrvek.FocusedColumn == tlcDuplicity)
            {
                chedit.Properties.ReadOnly = !prvek.IsPrvek;
                chedit.Properties.AllowGrayed = !prvek.IsPrvek;
            }
        }

        private void rpsChecker_EditValueChanged(object sender, EventArgs e)
        {
            // Posts the value on each toggle, so the record updates and ChangedData fires without
            // waiting for focus to leave the cell.
            trlAgendaPrvek.PostEditor();
        }

        protected override string GetPrvekAlias()
        {
            return "Columns";
        }

        protected override string GetCaption()
        {
            // The caption is read from the resource manager by a fixed key.
            return Client::GlobalWin.ResourceManager.ObjectRM.GetString("AgendaItemPrvek_GlobalniKonfigurace_Columns");
        }

        protected override void OnDataChange()
        {
            // Data supplied by the base class is treated as the record list; assigning it rebinds
            // the tree and reapplies the columns.
            DataSource = (List<Client::Core.AgendaPrvekConfig>)Data;
        }

        /// <summary>
        /// Serializes the tree layout and tags it with the tree's name, so SetLayout can match it
        /// later.
        /// </summary>
        public override Client::BaseObjects.FormLayoutDefinition GetLayout()
        {
            MemoryStream ms = null;
            ms = new MemoryStream();
            trlAgendaPrvek.SaveLayoutToStream(ms);
            // ToArray copies only the written layout bytes, without the unused space of the
            // internal buffer.
            Client::BaseObjects.FormLayoutDefinition result = new Client::BaseObjects.FormLayoutDefinition(trlAgendaPrvek.Name, ms.ToArray());
            return result;
        }

        /// <summary>
        /// Restores only definitions whose identifier equals the tree's name; all other definitions
        /// are ignored.
        /// </summary>
        public override void SetLayout(Client::BaseObjects.FormLayoutDefinition layoutDefinition)
        {
            MemoryStream ms = null;
            ms = new MemoryStream(layoutDefinition.Value);
            if (layoutDefinition.Identifier == trlAgendaPrvek.Name)
                trlAgendaPrvek.RestoreLayoutFromStream(ms);
        }

        /// <summary>
        /// Delegates to the tree, which holds the editable state set in the constructor.
        /// </summary>
        public override Boolean EditAble
        {
            get
            {
                return trlAgendaPrvek.EditAble;
            }
            set
            {
                trlAgendaPrvek.EditAble = value;
            }
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// KeyFieldName and ParentFieldName build the hierarchy, and RootValue null makes records
        /// with a null ParentField the roots. The shared rpsChecker serves both check columns, so
        /// its EditValueChanged posts edits from either.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(AgendaPrvekConfigControl));
            this.trlAgendaPrvek = new BRILAVIO.BriroVio.Client.GlobalWin.Controls.EditControlTree();
            this.tlcCaption = new DevExpress.XtraTreeList.Columns.TreeListColumn();
            this.tlcRequired = new DevExpress.XtraTreeList.Columns.TreeListColumn();
            this.rpsChecker = new DevExpress.XtraEditors.Repository.RepositoryItemCheckEdit();
            this.tlcDuplicity = new DevExpress.XtraTreeList.Columns.TreeListColumn();
            this.tlcSort = new DevExpress.XtraTreeList.Columns.TreeListColumn();
            ((System.ComponentModel.ISupportInitialize)(this.trlAgendaPrvek)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.rpsChecker)).BeginInit();
            this.SuspendLayout();
            // 
            // trlAgendaPrvek
            // 
            this.trlAgendaPrvek.Columns.AddRange(new DevExpress.XtraTreeList.Columns.TreeListColumn[] {
            this.tlcCaption,
            this.tlcRequired,
            this.tlcDuplicity,
            this.tlcSort});
            resources.ApplyResources(this.trlAgendaPrvek, "trlAgendaPrvek");
            this.trlAgendaPrvek.EditAble = true;
            this.trlAgendaPrvek.KeyFieldName = "KeyField";
            this.trlAgendaPrvek.Name = "trlAgendaPrvek";
            this.trlAgendaPrvek.OptionsMenu.EnableColumnMenu = false;
            this.trlAgendaPrvek.OptionsMenu.EnableFooterMenu = false;
            this.trlAgendaPrvek.OptionsView.ShowIndicator = false;
            this.trlAgendaPrvek.ParentFieldName = "ParentField";
            this.trlAgendaPrvek.RepositoryItems.AddRange(new DevExpress.XtraEditors.Repository.RepositoryItem[] {
            this.rpsChecker});
            this.trlAgendaPrvek.RootValue = null;
            this.trlAgendaPrvek.NodeCellStyle += new DevExpress.XtraTreeList.GetCustomNodeCellStyleEventHandler(this.trlAgendaPrvek_NodeCellStyle);
            this.trlAgendaPrvek.ShownEditor += new System.EventHandler(this.trlAgendaPrvek_ShownEditor);
            // 
            // tlcCaption
            // 
            resources.ApplyResources(this.tlcCaption, "tlcCaption");
            this.tlcCaption.FieldName = "Caption";
            this.tlcCaption.Name = "tlcCaption";
            this.tlcCaption.OptionsColumn.AllowEdit = false;
            this.tlcCaption.OptionsColumn.AllowFocus = false;
            this.tlcCaption.OptionsColumn.ReadOnly = true;
            // 
            // tlcRequired
            // 
            this.tlcRequired.AppearanceHeader.Options.UseTextOptions = true;
            this.tlcRequired.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            resources.ApplyResources(this.tlcRequired, "tlcRequired");
            this.tlcRequired.ColumnEdit = this.rpsChecker;
            this.tlcRequired.FieldName = "RequireCustom";
            this.tlcRequired.Name = "tlcRequired";
            // 
            // rpsChecker
            // 
            this.rpsChecker.AllowGrayed = true;
            resources.ApplyResources(this.rpsChecker, "rpsChecker");
            this.rpsChecker.Name = "rpsChecker";
            this.rpsChecker.EditValueChanged += new System.EventHandler(this.rpsChecker_EditValueChanged);
            // 
            // tlcDuplicity
            // 
            this.tlcDuplicity.AppearanceHeader.Options.UseTextOptions = true;
            this.tlcDuplicity.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            resources.ApplyResources(this.tlcDuplicity, "tlcDuplicity");
            this.tlcDuplicity.ColumnEdit = this.rpsChecker;
            this.tlcDuplicity.FieldName = "CheckDuplicity";
            this.tlcDuplicity.Name = "tlcDuplicity";
            // 
            // tlcSort
            // 
            resources.ApplyResources(this.tlcSort, "tlcSort");
            this.tlcSort.FieldName = "Sort";
            this.tlcSort.Name = "tlcSort";
            // 
            // AgendaPrvekConfigControl
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.trlAgendaPrvek);
            this.Name = "AgendaPrvekConfigControl";
            ((System.ComponentModel.ISupportInitialize)(this.trlAgendaPrvek)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.rpsChecker)).EndInit();
            this.ResumeLayout(false);

        }

        private System.ComponentModel.IContainer components;
        private BRILAVIO.BriroVio.Client.GlobalWin.Controls.EditControlTree trlAgendaPrvek;
        private DevExpress.XtraTreeList.Columns.TreeListColumn tlcCaption;
        private DevExpress.XtraTreeList.Columns.TreeListColumn tlcRequired;
        private DevExpress.XtraEditors.Repository.RepositoryItemCheckEdit rpsChecker;
        private DevExpress.XtraTreeList.Columns.TreeListColumn tlcDuplicity;
        private DevExpress.XtraTreeList.Columns.TreeListColumn tlcSort;
    }
}
