/*
 * Shows the settings of one access point as an editable tree of AdresovyBodVlastnost rows and
 * keeps the rows consistent while the user edits them. Assigning Data goes through OnDataChange
 * into the DataSource setter. The setter indexes rows by Kod in DataItems, builds one editor per
 * Kod in RepositoryItems, and runs SetAccess to set each row's Visible and Enabled flags. The tree
 * then gets each value cell's editor from CustomNodeCellEdit, and ShownEditor tunes limits and
 * items for the current point type. Each Hodnota change raises ChangedData, which runs SetValues
 * under the groupEdit guard, re-runs SetAccess for determinant Kods and refreshes the tree.
 */
namespace BRILAVIO.BriroVio.Client.AccessWin
{
    using System;
    using System.Collections.Generic;
    using DevExpress.Utils;
    using DevExpress.XtraEditors;
    using DevExpress.XtraEditors.Controls;
    using DevExpress.XtraEditors.Mask;
    using DevExpress.XtraEditors.Repository;
    using DevExpress.XtraTreeList;
    using DevExpress.XtraTreeList.Columns;
    using DevExpress.XtraTreeList.Nodes;
    using BRILAVIO.BriroVio.Client.Access;
    using BRILAVIO.BriroVio.Client.BaseObjects;
    using BRILAVIO.BriroVio.Client.Global;
    using BRILAVIO.BriroVio.Client.GlobalWin;
    using BRILAVIO.BriroVio.Client.GlobalWin.ModuleRegister;
    using System.ComponentModel;
    using System.Windows.Forms;
    using BRILAVIO.Controls.DevExpr.XtraTreeList;
    using System.Linq;
    using BRILAVIO.BriroVio.Client.GlobalWin.Controls;

    /// <summary>
    /// Settings panel for one access point. Each property is an AdresovyBodVlastnost row, keyed by
    /// its Kod. Every Kod gets one repository editor. SetAccess decides which rows are shown and
    /// editable, and SetValues pushes dependent values when a row changes.
    /// </summary>
    public class AdresovyBodVlastnostControl : EmbeddedControl
    {
        /// <summary>
        /// Backing field for EditAble. It starts false, and the constructor switches it to true
        /// through the property setter. Nothing in this class reads the flag to decide whether a
        /// row may be edited; row editability comes only from each row's Enabled flag.
        /// </summary>
        private Boolean editable;

        #region Private variables

        /// <summary>
        /// Re-entrancy guard. While it is true, value changes made by SetValues or SetAccess do not
        /// start another SetValues/SetAccess pass, and editor changes are not posted back.
        /// </summary>
        private Boolean groupEdit = false;

        /// <summary>
        /// The current list of rows, assigned only through the DataSource setter. It is null until
        /// OnDataChange first runs. SetAccess, SetNodeText and InitRepositoryAndDataItems all walk
        /// it in list order.
        /// </summary>
        private List<AdresovyBodVlastnost> dataSource;

        /// <summary>
        /// One editor per Kod, built by GetRepositoryItem. CustomNodeCellEdit hands these to the
        /// tree. When SetValues replaces an entry for a period row, the tree picks up the new
        /// editor the next time it asks for that cell.
        /// </summary>
        private Dictionary<string, RepositoryItem> repositoryItems;

        /// <summary>
        /// Rows indexed by Kod. Every lookup with a literal Kod such as "v1010" or "v2070" assumes
        /// that Kod is present in the current data, and the Dictionary indexer throws
        /// KeyNotFoundException otherwise. A Kod that appears twice in the data makes
        /// Dictionary.Add throw while the data is loaded.
        /// </summary>
        private Dictionary<string, AdresovyBodVlastnost> dataItems;

        /// <summary>
        /// Pick-list windows keyed by agenda, filled by GetTransferList. Each window is created and
        /// subscribed once, then shown again on later clicks for the same agenda.
        /// </summary>
        private Dictionary<KodAgenda, frmList> transferLists;

        /// <summary>
        /// Cache for the Agenda property. It stays null until GetImageComboBoxItems first needs the
        /// address items for v2010.
        /// </summary>
        private AgendaAdresovyBod agenda;

        /// <summary>
        /// Designer component container. Dispose releases it when it is not null.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// The tree with one node per row, linked through IdRecord and IdParent. The value column
        /// takes its editors from RepositoryItems, and the filter on tlcVisible hides rows whose
        /// Visible flag is false.
        /// </summary>
        private EditControlTree trlVlastnost;

        /// <summary>
        /// Name column. It is read-only and cannot take focus. Its cell text is written node by
        /// node by SetNodeText after the nodes exist.
        /// </summary>
        private DevExpress.XtraTreeList.Columns.TreeListColumn tlcNazev;

        /// <summary>
        /// Value column bound to the row's EditValue field. CustomNodeCellEdit and NodeCellStyle
        /// act on this column and ignore every other one.
        /// </summary>
        private DevExpress.XtraTreeList.Columns.TreeListColumn tlcHodnota;

        /// <summary>
        /// Bound to each row's Visible flag. The filter condition created in InitializeComponent
        /// compares this column with false.
        /// </summary>
        private DevExpress.XtraTreeList.Columns.TreeListColumn tlcVisible;

        /// <summary>
        /// Bound to each row's Enabled flag, which SetAccess writes and which decides read-only
        /// state and cell colour.
        /// </summary>
        private DevExpress.XtraTreeList.Columns.TreeListColumn tlcEnabled;

        /// <summary>
        /// Bound to each row's Sort field.
        /// </summary>
        private DevExpress.XtraTreeList.Columns.TreeListColumn tlcSort;

        /// <summary>
        /// Kod lists that pick the editor kind in GetRepositoryItem. They are checked in the order
        /// check, base spin, period spin, text, image combo, button. A Kod in none of them gets a
        /// read-only text editor.
        /// </summary>
        private string[] checkEditors = { "v1020",
                                          "v2040", "v2060", "v2065", "v2070", "v2080", "v2090", "v2100",
                                          "v3000", "v3040", "v3050", "v3060", "v3130", "v3140", "v3147", "v3150", "v3160", "v3170", "v3180",
                                          "v4000", "v4040", "v4050", "v4060", "v4130", "v4140", "v4147", "v4150", "v4160", "v4170", "v4180",
                                          "v5010", "v5020", "v5030",
                                          "v6010", "v6020", "v6030", "v6040", "v6050", "v6060", "v6070", "v6080", "v6090", "v6100",
                                          "v6110", "v6120", "v6130", "v6140", "v6150", "v6160", "v6170", "v6180", "v6190",
                                          "v7010", "v7020", "v7030", "v7040", "v7050", "v7060", "v7070",
                                          "v8010", "v8020"};

        /// <summary>
        /// Kods edited as plain whole numbers. SetEditor limits v3065 and v4065 to 0..255. It
        /// limits v8022 and v8024 to 0..255 for type 0 and to 0..15 for any other type, including
        /// -1 when no type is set.
        /// </summary>
        private string[] spinBaseEditors = { "v3065", "v4065", "v8022", "v8024" };

        /// <summary>
        /// These rows hold a Perioda value (number plus unit), not a plain integer. Their spin
        /// editor has an extra unit button at Buttons[1].
        /// </summary>
        private string[] spinPeriodaEditors = { "v2021", "v2030", "v3070", "v4070", "v3080", "v4080" };

        /// <summary>
        /// Period rows whose unit button cycles only between the first two units. v2021 is the only
        /// period row left out, so it is the only one that can reach unit 2.
        /// </summary>
        private string[] spinPeriodaSMunitEditors = { "v2030", "v3070", "v4070", "v3080", "v4080" };

        /// <summary>
        /// Free-text Kods. They are the only editors that CustomNodeCellEdit does not hook to
        /// RepositoryItem_EditValueChanged, so typing in them does not start a SetValues pass on
        /// each keystroke.
        /// </summary>
        private string[] textEditors = { "v3010", "v4010", "v8015" };

        /// <summary>
        /// Kods chosen from fixed item lists made by GetImageComboBoxItems. SetEditor rebuilds
        /// every list when the editor opens, so v2010, whose items come from the agenda for the
        /// current type, follows later type changes.
        /// </summary>
        private string[] imageComboBoxEditors = { "v1010", "v2010", "v2020", "v2110", "v3020", "v3120", "v4020", "v4120" };

        /// <summary>
        /// Kods that hold a record picked in another agenda's list. ButtonEditor_ButtonClick maps
        /// each Kod here to one transfer list. The clear button sets the value to null for all of
        /// them except v2120, whose clear button is hidden.
        /// </summary>
        private string[] buttonEditors = { "v2120", "v3030", "v3090", "v3100", "v3110", "v3145", "v3175", "v4030", "v4090", "v4100", "v4110", "v4145", "v4175" };

        /// <summary>
        /// Only a change to one of these Kods re-runs SetAccess. Changes to other rows run
        /// SetValues alone, so visibility and editability are not recomputed for them.
        /// </summary>
        private string[] accessDeterminants = { "v1010", "v2020", "v3000", "v4000", "v2060", "v2070", "v2080", "v2090", "v3020", "v3060", "v3140", "v3170", "v4020", "v4060", "v4140", "v4170", "v6150", "v8010", "v8020" };

        /// <summary>
        /// Period rows that share one limit rule: type 6 and above allow 127 s or 54 min, lower
        /// types allow 255.
        /// </summary>
        private string[] items_3070_4070_3080_4080 = { "v3070", "v4070", "v3080", "v4080" };

        #endregion

        /// <summary>
        /// Builds the tree and its columns, then turns editing on. No rows are loaded here; the
        /// tree stays empty until OnDataChange assigns DataSource.
        /// </summary>
        public AdresovyBodVlastnostControl()
        {
            this.InitializeComponent();

            // Key, parent and root are also set in InitializeComponent. They are set again here
            // before any DataSource is assigned.
            this.trlVlastnost.KeyFieldName = "IdRecord";
            this.trlVlastnost.ParentFieldName = "IdParent";
            this.trlVlastnost.RootValue = null;

            // Goes through the property setter. Because editable starts false, this write is
            // stored and not skipped by the setter's equality check.
            this.EditAble = true;
        }

        #region Properties

        /// <summary>
        /// Reports this control's own type to the EmbeddedControl base.
        /// </summary>
        protected override System.Type Type
        {
            get
            {
                return typeof(AdresovyBodVlastnostControl);
            }
        }

        /// <summary>
        /// Transfer (pick-list) windows, created lazily and reused, one per agenda.
        /// </summary>
        public Dictionary<KodAgenda, frmList> TransferLists
        {
            get
            {
                // Creating the dictionary on first access means callers never see null, even
                // before any button has been clicked.
                if (this.transferLists == null)
                {
                    this.transferLists = new Dictionary<KodAgenda, frmList>();
                }
                return this.transferLists;
            }
        }

        /// <summary>
        /// Resolved on first use from the module register and cast to AgendaAdresovyBod. The cast
        /// throws InvalidCastException if a different agenda type is registered for
        /// AccessAdresovyBod. Only the v2010 item list uses it.
        /// </summary>
        private AgendaAdresovyBod Agenda
        {
            get
            {
                if (this.agenda == null)
                {
                    this.agenda = (AgendaAdresovyBod)ModuleRegister.ObjectRegister.GetAgenda(KodAgenda.AccessAdresovyBod);
                }
                return this.agenda;
            }
        }

        /// <summary>
        /// Throws KeyNotFoundException until DataItems holds "v1010", so it is only valid after
        /// InitRepositoryAndDataItems has run.
        /// </summary>
        private AdresovyBodTyp? AdrBodTyp
        {
            get
            {
                // A null Hodnota gives a null result, which AdrBodTypInt turns into -1. Any
                // non-null value must unbox to AdresovyBodTyp.
                return (AdresovyBodTyp?)this.DataItems["v1010"].Hodnota;
            }
        }

        /// <summary>
        /// Returns -1 when no type is chosen yet. SetAccess treats a negative type as "show
        /// everything, allow editing of nothing that depends on the type".
        /// </summary>
        private Int32 AdrBodTypInt
        {
            get
            {
                AdresovyBodTyp? adresovyBodTyp = this.AdrBodTyp;
                if (adresovyBodTyp.HasValue)
                {
                    // The enum is converted to its number, because SetAccess, SetValues and
                    // SetEditor compare the type with numeric ranges such as 6..13 and exact
                    // values such as 100.
                    return (Int32)adresovyBodTyp.Value;
                }
                return -1;
            }
        }

        /// <summary>
        /// A null value counts as an unchecked reader.
        /// </summary>
        private Boolean Snimac1
        {
            get
            {
                // Reader 1's flag is taken from the v3000 row. The unboxing cast expects a boxed
                // bool or null in Hodnota.
                Boolean? snimac = (Boolean?)this.DataItems["v3000"].Hodnota;
                return snimac.HasValue && snimac.Value;
            }
        }

        /// <summary>
        /// Same rule for reader 2, read from v4000. Null and false both give false.
        /// </summary>
        private Boolean Snimac2
        {
            get
            {
                Boolean? snimac = (Boolean?)this.DataItems["v4000"].Hodnota;
                return snimac.HasValue && snimac.Value;
            }
        }

        /// <summary>
        /// Created lazily so InitRepositoryAndDataItems can clear it on the first load. The
        /// property is public, so code outside this class can read or replace an editor by Kod.
        /// </summary>
        public Dictionary<string, RepositoryItem> RepositoryItems
        {
            get
            {
                if (this.repositoryItems == null)
                {
                    this.repositoryItems = new Dictionary<string, RepositoryItem>();
                }
                return this.repositoryItems;
            }
        }

        /// <summary>
        /// Lazy dictionary of rows by Kod. It is cleared and refilled on every DataSource
        /// assignment. AdrBodTyp, Snimac1, Snimac2 and GetDataValueBool/Int all read through it.
        /// </summary>
        public Dictionary<string, AdresovyBodVlastnost> DataItems
        {
            get
            {
                if (this.dataItems == null)
                {
                    this.dataItems = new Dictionary<string, AdresovyBodVlastnost>();
                }
                return this.dataItems;
            }
        }

        /// <summary>
        /// The order matters. DataItems must be filled before SetAccess, because SetAccess reads
        /// other rows through it. groupEdit stays true while SetAccess writes Visible/Enabled, so
        /// those writes do not trigger SetValues. Names are set last, once the nodes exist after
        /// ForceInitialize.
        /// </summary>
        private List<AdresovyBodVlastnost> DataSource
        {
            get
            {
                return this.dataSource;
            }
            set
            {
                // The field is stored first, because InitRepositoryAndDataItems, SetAccess and
                // SetNodeText all walk DataSource.
                this.dataSource = value;
                // The tree is bound before the editors exist. If it asks for a cell editor before
                // InitRepositoryAndDataItems runs, CustomNodeCellEdit finds no entry and leaves
                // the column's default editor in place.
                this.trlVlastnost.DataSource = value;
                // Also hooks ChangedData on every item.
                this.InitRepositoryAndDataItems();
                // Without the guard, each Visible/Enabled write raised during SetAccess could
                // start a nested pass.
                this.groupEdit = true;
                // BeginUpdate and EndUpdate batch the many Visible and Enabled writes made by
                // SetAccess into one repaint.
                this.trlVlastnost.BeginUpdate();
                this.SetAccess();
                this.trlVlastnost.EndUpdate();
                this.groupEdit = false;
                // The refresh runs after the guard is lifted, so the Visible filter is
                // re-evaluated against the final flags.
                this.trlVlastnost.RefreshDataSource();
                this.trlVlastnost.ForceInitialize();
                // Every group node is expanded. Rows hidden by the Visible filter stay hidden.
                this.trlVlastnost.ExpandAll();
                this.SetNodeText();
            }
        }

        #endregion

        #region Private methods

        /// <summary>
        /// Nastavit text do sloupce Nazev.
        /// </summary>
        private void SetNodeText()
        {
            // Called from the DataSource setter even when the data is null.
            if (this.dataSource == null)
            {
                return;
            }
            // Each row's node is looked up by IdRecord. A row with no matching node is skipped
            // without error.
            foreach (AdresovyBodVlastnost item in this.DataSource)
            {
                TreeListNode foundNode = this.trlVlastnost.FindNodeByKeyID(item.IdRecord);
                if (foundNode != null)
                {
                    // The text comes from calling Nazev() on the row and is written into the
                    // node's Nazev cell.
                    foundNode.SetValue("Nazev", item.Nazev());
                }
            }
        }

        /// <summary>
        /// Naplnit repozitory a slovník datových položek.
        /// </summary>
        private void InitRepositoryAndDataItems()
        {
            // Both dictionaries are emptied first, so editors and rows from the previous data do
            // not linger under Kods that are no longer present.
            this.RepositoryItems.Clear();
            this.DataItems.Clear();
            // Every data item must be present before the first editor is built. GetRepositoryItem
            // for "v2010" reads the point type through DataItems["v1010"].
            foreach (AdresovyBodVlastnost item in this.DataSource)
            {
                // Add throws ArgumentException on a duplicate Kod. The DataSource setter then
                // stops before SetAccess and SetNodeText run.
                this.DataItems.Add(item.Kod, item);
            }
            // ChangedData is added again on each rebuild. If the same item objects come back in a
            // new list, they carry one more handler each time.
            foreach (AdresovyBodVlastnost item in this.DataSource)
            {
                // Every Kod gets a fresh editor object on each load. Limits, masks and item lists
                // that SetEditor put on an earlier editor are dropped.
                this.RepositoryItems.Add(item.Kod, this.GetRepositoryItem(item));
                // události
                item.ChangedData += new BaseObjectPropertyChangeEvent(AdresovyBodVlastnost_ChangedData);
            }
        }

        /// <summary>
        /// Builds a new editor for one Kod from the lists above. Editors that depend on the current
        /// value or point type are adjusted again in SetEditor when they open.
        /// </summary>
        private RepositoryItem GetRepositoryItem(AdresovyBodVlastnost adresovyBodVlastnost)
        {
            // The final else branch gives every Kod some editor, so the method never returns null.
            RepositoryItem repository_item = null;
            // Check editors map strictly to true/false. AllowGrayed is off, so a null value does
            // not appear as a third state.
            if (checkEditors.Contains(adresovyBodVlastnost.Kod))
            {
                // Checked and unchecked store true and false, which GetDataValueBool reads back
                // for the many SetAccess and SetValues rules that depend on check rows.
                repository_item = new RepositoryItemCheckEdit();
                ((RepositoryItemCheckEdit)repository_item).AllowGrayed = false;
                ((RepositoryItemCheckEdit)repository_item).AutoHeight = false;
                ((RepositoryItemCheckEdit)repository_item).GlyphAlignment = HorzAlignment.Near;
                ((RepositoryItemCheckEdit)repository_item).Caption = "";
                ((RepositoryItemCheckEdit)repository_item).ValueGrayed = null;
                ((RepositoryItemCheckEdit)repository_item).ValueChecked = true;
                ((RepositoryItemCheckEdit)repository_item).ValueUnchecked = false;
            }
            else if (spinBaseEditors.Contains(adresovyBodVlastnost.Kod))
            {
                // Whole numbers only. Limits are set later in SetEditor.
                repository_item = new RepositoryItemSpinEdit();
                ((RepositoryItemSpinEdit)repository_item).Mask.MaskType = MaskType.Numeric;
                ((RepositoryItemSpinEdit)repository_item).Mask.UseMaskAsDisplayFormat = true;
                ((RepositoryItemSpinEdit)repository_item).IsFloatValue = false;
                ((RepositoryItemSpinEdit)repository_item).DisplayFormat.FormatType = DevExpress.Utils.FormatType.Custom;
            }
            else if (spinPeriodaEditors.Contains(adresovyBodVlastnost.Kod))
            {
                // Buttons[0] is the built-in spin button, and the glyph button added here becomes
                // Buttons[1], the unit switch. Code elsewhere addresses it by that index. It
                // starts disabled and SetEditor enables it when the row is editable. The mask
                // shows the unit after the number, as built by GetSpinPeriodaEditMask.
                repository_item = new RepositoryItemSpinEdit();
                ((RepositoryItemSpinEdit)repository_item).Mask.MaskType = MaskType.Numeric;
                ((RepositoryItemSpinEdit)repository_item).Mask.UseMaskAsDisplayFormat = true;
                ((RepositoryItemSpinEdit)repository_item).IsFloatValue = false;
                ((RepositoryItemSpinEdit)repository_item).DisplayFormat.FormatType = DevExpress.Utils.FormatType.Custom;
                ((RepositoryItemSpinEdit)repository_item).Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] { new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Glyph) });
                ((RepositoryItemSpinEdit)repository_item).Buttons[1].Caption = ResourceManager.ObjectRM.GetString("Access_PeriodaEditor_UnitsButtonCaption");
                ((RepositoryItemSpinEdit)repository_item).Buttons[1].Enabled = false;
                ((RepositoryItemSpinEdit)repository_item).ButtonClick += new DevExpress.XtraEditors.Controls.ButtonPressedEventHandler(this.SpinPeriodaEditor_ButtonClick);
                ((RepositoryItemSpinEdit)repository_item).Mask.EditMask = GetSpinPeriodaEditMask(adresovyBodVlastnost.Hodnota);
            }
            else if (textEditors.Contains(adresovyBodVlastnost.Kod))
            {
                // v3010 and v4010 keep an unmasked editor with no length limit. Only v8015 is
                // restricted below.
                repository_item = new RepositoryItemTextEdit();
                // v8015 accepts 1 to 4 digits, shown as '*' characters. Other text editors have no
                // mask.
                if (adresovyBodVlastnost.Kod == "v8015")
                {
                    ((RepositoryItemTextEdit)repository_item).MaxLength = 4;
                    ((RepositoryItemTextEdit)repository_item).Mask.MaskType = DevExpress.XtraEditors.Mask.MaskType.RegEx;
                    ((RepositoryItemTextEdit)repository_item).Mask.EditMask = "[0-9]{1,4}";
                    ((RepositoryItemTextEdit)repository_item).Mask.UseMaskAsDisplayFormat = true;
                    ((RepositoryItemTextEdit)repository_item).PasswordChar = '*';
                }
            }
            else if (imageComboBoxEditors.Contains(adresovyBodVlastnost.Kod))
            {
                // Only the v3020/v4020 items carry image indexes (84–87), so only those get the
                // SmallImages list.
                repository_item = new RepositoryItemImageComboBox();
                ((RepositoryItemImageComboBox)repository_item).AutoHeight = false;
                ((RepositoryItemImageComboBox)repository_item).Items.AddRange(this.GetImageComboBoxItems(adresovyBodVlastnost));
                ((RepositoryItemImageComboBox)repository_item).SmallImages = ((adresovyBodVlastnost.Kod == "v3020" || adresovyBodVlastnost.Kod == "v4020") ? ResourceManager.ObjectRM.SmallImages : null);
            }
            else if (buttonEditors.Contains(adresovyBodVlastnost.Kod))
            {
                // Buttons[0] is the default ellipsis and opens a transfer list. The Close button
                // added here is Buttons[1] and clears the value. v2120 hides the clear button, so
                // it can only be changed through the list.
                repository_item = new RepositoryItemButtonEdit();
                ((RepositoryItemButtonEdit)repository_item).Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] { new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Close) });
                if (adresovyBodVlastnost.Kod == "v2120")
                {
                    ((RepositoryItemButtonEdit)repository_item).Buttons[1].Visible = false;
                }
                ((RepositoryItemButtonEdit)repository_item).ButtonClick += new DevExpress.XtraEditors.Controls.ButtonPressedEventHandler(this.ButtonEditor_ButtonClick);
            }
            else
            {
                // Any Kod not listed above can only be displayed.
                repository_item = new RepositoryItemTextEdit();
                ((RepositoryItemTextEdit)repository_item).ReadOnly = true;
            }

            // Every call builds a new object. SetValues relies on this when it swaps in a fresh
            // editor for a period row after changing its unit, so the new mask is built from the
            // new value.
            return repository_item;
        }

        /// <summary>
        /// Nastavit editor.
        /// </summary>
        private void SetEditor()
        {
            // Called from trlVlastnost_ShownEditor, right after the tree has created the editor
            // for the focused cell.
            this.SetEditor(this.trlVlastnost.ActiveEditor);
        }

        /// <summary>
        /// Nastavit editor.
        /// </summary>
        /// <param name="editor">Control který je aktivní.</param>        
        private void SetEditor(object editor)
        {
            // The row is taken from the focused node, on the assumption that the active editor
            // belongs to that node's value cell.
            if (editor == null)
            {
                MessageBox.Show("Editor == null");
            }

            // datová položka
            AdresovyBodVlastnost adresovyBodVlastnost = (AdresovyBodVlastnost)this.trlVlastnost.GetDataRecordByNode(this.trlVlastnost.FocusedNode);
            // Disabled rows keep their editors unchanged.
            if (!adresovyBodVlastnost.Enabled)
            {
                return;
            }

            // -1 when no type is set. In the comparisons below it then falls into the "other
            // types" branches.
            Int32 adresovyBodTyp = this.AdrBodTypInt;
            // Only base spin, period spin, image combo and button editors are adjusted. Check and
            // text editors open exactly as GetRepositoryItem built them.
            if (spinBaseEditors.Contains(adresovyBodVlastnost.Kod))
            #region Base Spin Edit
            {
                // SpinEdit
                SpinEdit spinEdit = (SpinEdit)editor;

                // RepositoryItem
                RepositoryItemSpinEdit repositoryItemSpinEdit = (RepositoryItemSpinEdit)this.RepositoryItems[adresovyBodVlastnost.Kod];

                // The stored value may be null. It is then shown as 0.
                Int32 actualValue = (Int32?)adresovyBodVlastnost.Hodnota ?? 0;
                // These defaults would allow 0..Int32.MaxValue, but each of the four Kods in
                // spinBaseEditors matches one of the two tests below.
                Int32 minValue = 0;
                Int32 maxValue = Int32.MaxValue;

                if (adresovyBodVlastnost.Kod == "v3065" || adresovyBodVlastnost.Kod == "v4065")
                {
                    minValue = 0;
                    maxValue = 255;
                }
                if (adresovyBodVlastnost.Kod == "v8022" || adresovyBodVlastnost.Kod == "v8024")
                {
                    minValue = 0;
                    // Example: type 0 allows 0..255, any other type (including -1) allows 0..15.
                    maxValue = adresovyBodTyp == 0 ? 255 : 15;
                }

                // SpinEdit keeps its value as decimal, hence the (Decimal) unboxing. The stored
                // value is clamped into [min, max] before the limits are applied. Example: a
                // stored 40 with max 15 is shown as 15.
                spinEdit.EditValue = actualValue;
                spinEdit.EditValue = ((Int32)(Decimal)spinEdit.EditValue) > maxValue ? maxValue : ((Int32)(Decimal)spinEdit.EditValue);
                spinEdit.EditValue = ((Int32)(Decimal)spinEdit.EditValue) < minValue ? minValue : ((Int32)(Decimal)spinEdit.EditValue);

                // ošetřit mezní hodnoty pro editor a repository
                repositoryItemSpinEdit.MinValue = spinEdit.Properties.MinValue = minValue;
                // The limits are set on the live editor, which enforces them now, and on the
                // shared repository item, which keeps them when the cell is edited again.
                repositoryItemSpinEdit.MaxValue = spinEdit.Properties.MaxValue = maxValue;
            }
            #endregion
            else if (spinPeriodaEditors.Contains(adresovyBodVlastnost.Kod))
            #region Spin Edit Perioda
            {
                // SpinEdit
                SpinEdit spinEdit = (SpinEdit)editor;

                // RepositoryItem
                RepositoryItemSpinEdit repositoryItemSpinEdit = (RepositoryItemSpinEdit)this.RepositoryItems[adresovyBodVlastnost.Kod];

                // Only the number of the Perioda is clamped here. The unit only affects the limit
                // and the mask.
                Int32 actualValue = adresovyBodVlastnost.Hodnota == null ? 0 : ((Perioda)adresovyBodVlastnost.Hodnota).Hodnota;
                // Same clamping as in the base branch, applied to the Perioda's number. A null
                // Hodnota is shown as 0.
                Int32 minValue = 0;
                Int32 maxValue = Int32.MaxValue;
                // nastavit mask
                repositoryItemSpinEdit.Mask.EditMask = GetSpinPeriodaEditMask(adresovyBodVlastnost.Hodnota);
                // The mask is rebuilt each time the editor opens, so a unit changed by the unit
                // button or by SetValues appears at once.
                repositoryItemSpinEdit.Mask.UseMaskAsDisplayFormat = spinEdit.Properties.Mask.UseMaskAsDisplayFormat = true;
                // A null Hodnota gives a null unit. The limit tests below treat a null unit as
                // "not seconds", so the minute limit of 54 applies for the limited types.
                PeriodaJednotka? actualUnit = adresovyBodVlastnost.Hodnota == null ? (PeriodaJednotka?)null : ((Perioda)adresovyBodVlastnost.Hodnota).Jednotka;
                // button
                repositoryItemSpinEdit.Buttons[1].Enabled = !repositoryItemSpinEdit.ReadOnly;
                // SetEditor returns early for disabled rows, and CustomNodeCellEdit sets ReadOnly
                // from Enabled, so the unit button normally ends up enabled at this point.
                spinEdit.Properties.Buttons[1].Enabled = !spinEdit.Properties.ReadOnly;

                // v2021 allows 0..9999 in any unit and for any type. Its unit button is not hidden
                // here.
                if (adresovyBodVlastnost.Kod == "v2021")
                {
                    #region Získat hodnoty, pro aktuální typ bodu, produkci
                    minValue = 0;
                    maxValue = 9999;
                    #endregion
                }
                else if (adresovyBodVlastnost.Kod == "v2030")
                {
                    #region Získat hodnoty, pro aktuální typ bodu, produkci
                    // Types 6–13 limit seconds to 127 and minutes to 54, and only they show the
                    // unit button. Other types allow 255 with no button, so the unit cannot be
                    // changed there.
                    minValue = 0;
                    if (adresovyBodTyp >= 6 && adresovyBodTyp <= 13)
                    {
                        // Example: type 8 in seconds gives 0..127. Type 8 in minutes, or with no
                        // unit, gives 0..54.
                        maxValue = actualUnit == PeriodaJednotka.s ? 127 : 54;
                    }
                    else
                    {
                        maxValue = 255;
                    }
                    // nastavit <s> a <min>
                    repositoryItemSpinEdit.Buttons[1].Visible = (adresovyBodTyp >= 6 && adresovyBodTyp <= 13);
                    spinEdit.Properties.Buttons[1].Visible = (adresovyBodTyp >= 6 && adresovyBodTyp <= 13);
                    #endregion
                }
                else if (items_3070_4070_3080_4080.Contains(adresovyBodVlastnost.Kod))
                {
                    #region Získat hodnoty, pro aktuální typ bodu, produkci
                    // Here the limit applies to every type from 6 up, including 14+ and 100. The
                    // unit button is hidden only for types 0–5. For type -1 the button is shown
                    // and the limit is 255.
                    if (adresovyBodTyp >= 6)
                    {
                        // Example: type 100 in seconds gives 0..127. Type 3 gives 0..255 whatever
                        // the unit.
                        maxValue = actualUnit == PeriodaJednotka.s ? 127 : 54;
                    }
                    else
                    {
                        maxValue = 255;
                    }
                    // nastavit <s> a <min>
                    repositoryItemSpinEdit.Buttons[1].Visible = !(adresovyBodTyp >= 0 && adresovyBodTyp <= 5);
                    spinEdit.Properties.Buttons[1].Visible = !(adresovyBodTyp >= 0 && adresovyBodTyp <= 5);
                    #endregion
                }

                // ošetřit mezní hodnoty pro editor a repository
                spinEdit.EditValue = actualValue;
                // Example: 80 minutes on type 7 is shown as 54.
                spinEdit.EditValue = ((Int32)(Decimal)spinEdit.EditValue) > maxValue ? maxValue : ((Int32)(Decimal)spinEdit.EditValue);
                spinEdit.EditValue = ((Int32)(Decimal)spinEdit.EditValue) < minValue ? minValue : ((Int32)(Decimal)spinEdit.EditValue);

                // ošetřit mezní hodnoty pro editor a repository
                repositoryItemSpinEdit.MinValue = spinEdit.Properties.MinValue = minValue;
                repositoryItemSpinEdit.MaxValue = spinEdit.Properties.MaxValue = maxValue;
            }
            #endregion
            else if (imageComboBoxEditors.Contains(adresovyBodVlastnost.Kod))
            #region ImageComboBox Edit
            {
                // RepositoryItem
                RepositoryItemImageComboBox repositoryImageComboBox = (RepositoryItemImageComboBox)this.RepositoryItems[adresovyBodVlastnost.Kod];
                // ImageComboBox
                ImageComboBoxEdit imageComboBox = (ImageComboBoxEdit)editor;

                // nové obrázky
                repositoryImageComboBox.Items.Clear();
                // The lists on the repository item and on the live editor are both rebuilt from
                // scratch, so items removed during an earlier opening do not stay removed for
                // another point type.
                imageComboBox.Properties.Items.Clear();
                repositoryImageComboBox.Items.AddRange(GetImageComboBoxItems(adresovyBodVlastnost));
                // Each call to GetImageComboBoxItems makes new item objects, so the two lists
                // share nothing. The removals below touch only the live editor. The repository
                // item keeps the full list, so a stored value that is outside the trimmed list
                // still displays its caption.
                imageComboBox.Properties.Items.AddRange(GetImageComboBoxItems(adresovyBodVlastnost));

                repositoryImageComboBox.SmallImages = imageComboBox.Properties.SmallImages = (adresovyBodVlastnost.Kod == "v3020" || adresovyBodVlastnost.Kod == "v4020") ? ResourceManager.ObjectRM.SmallImages : null;

                // Indexes shift after each RemoveAt. With four items [0,1,2,3]: types 0/8/10/11/12
                // leave [1], types 2–5 leave [0,1,2], types 1/9/13 leave [0], and types 14/15
                // leave [1,2]. Other types keep all four.
                if (adresovyBodVlastnost.Kod == "v3020")
                {
                    if (adresovyBodTyp == 0 || adresovyBodTyp == 8 || adresovyBodTyp == 10 || adresovyBodTyp == 11 || adresovyBodTyp == 12)
                    {
                        // Trace for these types: [0,1,2,3], then RemoveAt(0) gives [1,2,3],
                        // RemoveAt(1) gives [1,3], and RemoveAt(1) gives [1].
                        imageComboBox.Properties.Items.RemoveAt(0);
                        imageComboBox.Properties.Items.RemoveAt(1);
                        imageComboBox.Properties.Items.RemoveAt(1);
                    }
                    if (adresovyBodTyp == 2 || adresovyBodTyp == 3 || adresovyBodTyp == 4 || adresovyBodTyp == 5)
                    {
                        imageComboBox.Properties.Items.RemoveAt(3);
                    }
                    if (adresovyBodTyp == 1 || adresovyBodTyp == 9 || adresovyBodTyp == 13)
                    {
                        // Trace: [0,1,2,3], then RemoveAt(1) three times gives [0,2,3], [0,3] and
                        // finally [0].
                        imageComboBox.Properties.Items.RemoveAt(1);
                        imageComboBox.Properties.Items.RemoveAt(1);
                        imageComboBox.Properties.Items.RemoveAt(1);
                    }
                    if (adresovyBodTyp == 14 || adresovyBodTyp == 15)
                    {
                        // Trace: [0,1,2,3], then RemoveAt(0) gives [1,2,3] and RemoveAt(2) gives
                        // [1,2].
                        imageComboBox.Properties.Items.RemoveAt(0);
                        imageComboBox.Properties.Items.RemoveAt(2);
                    }
                }
                if (adresovyBodVlastnost.Kod == "v4020")
                {
                    // For the listed types only item 0 remains. Types 2/3 drop item 3. All others
                    // keep all four.
                    if (
                        adresovyBodTyp == 0 ||
                        adresovyBodTyp == 1 ||
                        adresovyBodTyp == 4 ||
                        adresovyBodTyp == 5 ||
                        adresovyBodTyp == 8 ||
                        adresovyBodTyp == 9 ||
                        adresovyBodTyp == 11 ||
                        adresovyBodTyp == 12 ||
                        adresovyBodTyp == 13)
                    {
                        // Each RemoveAt(1) removes whatever is second at that moment: [0,1,2,3]
                        // becomes [0,2,3], then [0,3], then [0].
                        imageComboBox.Properties.Items.RemoveAt(1);
                        imageComboBox.Properties.Items.RemoveAt(1);
                        imageComboBox.Properties.Items.RemoveAt(1);
                    }
                    if (adresovyBodTyp == 2 || adresovyBodTyp == 3)
                    {
                        imageComboBox.Properties.Items.RemoveAt(3);
                    }
                }
            }
            #endregion
            else if (buttonEditors.Contains(adresovyBodVlastnost.Kod))
            #region Button Edit
            {
                // ButtonEdit
                ButtonEdit buttonEdit = (ButtonEdit)editor;

                // The text cannot be typed. The value changes only through the transfer list
                // button or the clear button.
                buttonEdit.Properties.ReadOnly = true;
                // Disabled rows returned early, so Enabled is true here and every button,
                // including the clear button, ends up enabled.
                foreach (DevExpress.XtraEditors.Controls.EditorButton buttonItem in buttonEdit.Properties.Buttons)
                {
                    // button enabled
                    buttonItem.Enabled = adresovyBodVlastnost.Enabled;
                }
            }
            #endregion
        }

        /// <summary>
        /// Builds a mask such as "###0 s". With no Perioda, or a unit not handled below, the unit
        /// text is empty, giving "###0 ".
        /// </summary>
        private string GetSpinPeriodaEditMask(Object hodnota)
        {
            string unit = String.Empty;

            Perioda perioda = null;
            PeriodaJednotka? actualUnit = null;
            // Anything that is not a Perioda, null included, counts as no period and gives an
            // empty unit.
            if (hodnota is Perioda)
            {
                perioda = (Perioda)hodnota;
            }
            actualUnit = perioda == null ? (PeriodaJednotka?)null : perioda.Jednotka;
            // Only seconds, minutes and hours have unit text. Any other unit value leaves the text
            // empty.
            if (actualUnit != null)
            {
                switch (actualUnit)
                {
                    case PeriodaJednotka.s: { unit = ResourceManager.ObjectRM.GetString("Access_PeriodaEditor_UnitSecond"); break; }
                    case PeriodaJednotka.m: { unit = ResourceManager.ObjectRM.GetString("Access_PeriodaEditor_UnitMinute"); break; }
                    case PeriodaJednotka.h: { unit = ResourceManager.ObjectRM.GetString("Access_PeriodaEditor_UnitHour"); break; }
                }
            }
            // Example: a Perioda in minutes gives "###0 " followed by the localized minute text.
            // The 0 in the pattern means at least one digit is always shown.
            return String.Format("###0 {0}", unit);
        }

        /// <summary>
        /// Returns the choices for one image-combo Kod. It never returns null: a Kod without items
        /// gets an empty array.
        /// </summary>
        private ImageComboBoxItem[] GetImageComboBoxItems(AdresovyBodVlastnost adresovyBodVlastnost)
        {
            // Starts as null so that a Kod matching none of the branches can be detected at the
            // end and given an empty array.
            ImageComboBoxItem[] imageComboBoxItems = null;

            if (adresovyBodVlastnost.Kod == "v1010")
            {
                // The point-type list. Every item uses image index -1, so no image is shown. The
                // values are AdresovyBodTyp members, which AdrBodTyp reads back from Hodnota.
                imageComboBoxItems = new ImageComboBoxItem[]{
                    #region AdresovyBodTyp
                    new ImageComboBoxItem(ResourceManager.ObjectRM.GetString("Access_AdresovyBodTyp_Item6"), AdresovyBodTyp.KMC_E512k, -1),
                    new ImageComboBoxItem(ResourceManager.ObjectRM.GetString("Access_AdresovyBodTyp_Item7"), AdresovyBodTyp.KMC_E1M, -1),
                    new ImageComboBoxItem(ResourceManager.ObjectRM.GetString("Access_AdresovyBodTyp_Item8"), AdresovyBodTyp.TMC, -1),
                    new ImageComboBoxItem(ResourceManager.ObjectRM.GetString("Access_AdresovyBodTyp_Item9"), AdresovyBodTyp.MMC, -1),
                    new ImageComboBoxItem(ResourceManager.ObjectRM.GetString("Access_AdresovyBodTyp_Item10"), AdresovyBodTyp.TMC_L, -1),
                    new ImageComboBoxItem(ResourceManager.ObjectRM.GetString("Access_AdresovyBodTyp_Item11"), AdresovyBodTyp.TMC_L_MMC, -1),
                    new ImageComboBoxItem(ResourceManager.ObjectRM.GetString("Access_AdresovyBodTyp_Item12"), AdresovyBodTyp.TSC_E, -1),
                    new ImageComboBoxItem(ResourceManager.ObjectRM.GetString("Access_AdresovyBodTyp_Item13"), AdresovyBodTyp.KSC_E, -1),
                    new ImageComboBoxItem(ResourceManager.ObjectRM.GetString("Access_AdresovyBodTyp_Item100"), AdresovyBodTyp.APERIO, -1)
                    #endregion

                };
            }
            else if (adresovyBodVlastnost.Kod == "v3020" || adresovyBodVlastnost.Kod == "v4020")
            {
                // SetEditor trims these four items by position, so the index traces there depend
                // on this order.
                imageComboBoxItems = new ImageComboBoxItem[]{
                    #region AdresovyBodSnimacTyp
                    new ImageComboBoxItem(ResourceManager.ObjectRM.GetString("Access_AdresovyBodSnimacTyp_Item0"), SnimacTyp.Snimac, 84),
                    new ImageComboBoxItem(ResourceManager.ObjectRM.GetString("Access_AdresovyBodSnimacTyp_Item1"), SnimacTyp.TerminalSeSnimacem, 85),
                    new ImageComboBoxItem(ResourceManager.ObjectRM.GetString("Access_AdresovyBodSnimacTyp_Item2"), SnimacTyp.Terminal36preruseniSeSnimacem, 86),
                    new ImageComboBoxItem(ResourceManager.ObjectRM.GetString("Access_AdresovyBodSnimacTyp_Item3"), SnimacTyp.Displej2na20ZnakuSeSnimacem, 87)
                    #endregion
                };
            }
            else if (adresovyBodVlastnost.Kod == "v3120" || adresovyBodVlastnost.Kod == "v4120")
            {
                // Direction choices. SetValues for v1010 writes Prichod, Odchod or Pruchod into
                // v3120 and v4120 depending on the type.
                imageComboBoxItems = new ImageComboBoxItem[]{
                    #region AdresovyBodSnimacSmerPruchodu
                    new ImageComboBoxItem(ResourceManager.ObjectRM.GetString("Access_AdresovyBodSnimacSmerPruchodu_Item1"), SmerPruchodu.Prichod, -1),
                    new ImageComboBoxItem(ResourceManager.ObjectRM.GetString("Access_AdresovyBodSnimacSmerPruchodu_Item2"), SmerPruchodu.Odchod, -1),
                    new ImageComboBoxItem(ResourceManager.ObjectRM.GetString("Access_AdresovyBodSnimacSmerPruchodu_Item0"), SmerPruchodu.Pruchod, -1)
                    #endregion
                };
            }
            else if (adresovyBodVlastnost.Kod == "v2010")
            {
                // Address choices depend on the current point type, passed as -1 when none is
                // chosen.
                imageComboBoxItems = Agenda.GetAddressImageComboBoxItems(this.AdrBodTypInt);
            }
            else if (adresovyBodVlastnost.Kod == "v2110")
            {
                // Reader formats. SetValues for v1010 forces Wiegand into v2110 for types 0 to 5,
                // and SetAccess then locks the row for those types.
                imageComboBoxItems = new ImageComboBoxItem[]{
                    #region AdresovyBodSnimacFormat
                    new ImageComboBoxItem(ResourceManager.ObjectRM.GetString("Access_AdresovyBodSnimacFormat_Item0"), SnimacFormat.Wiegand, -1),
                    new ImageComboBoxItem(ResourceManager.ObjectRM.GetString("Access_AdresovyBodSnimacFormat_Item1"), SnimacFormat.WiegandMV, -1),
                    new ImageComboBoxItem(ResourceManager.ObjectRM.GetString("Access_AdresovyBodSnimacFormat_Item2"), SnimacFormat.ABATrackII, -1),
                    new ImageComboBoxItem(ResourceManager.ObjectRM.GetString("Access_AdresovyBodSnimacFormat_Item3"), SnimacFormat.CasiRusco, -1),
                    new ImageComboBoxItem(ResourceManager.ObjectRM.GetString("Access_AdresovyBodSnimacFormat_Item4"), SnimacFormat.HIDPinKey, -1),
                    new ImageComboBoxItem(ResourceManager.ObjectRM.GetString("Access_AdresovyBodSnimacFormat_Item5"), SnimacFormat.Alimex, -1),
                    new ImageComboBoxItem(ResourceManager.ObjectRM.GetString("Access_AdresovyBodSnimacFormat_Item6"), SnimacFormat.HIDProx2, -1)
                    #endregion
                };
            }
            else if (adresovyBodVlastnost.Kod == "v2020")
            {
                // Read-out modes. SetAccess shows v2021 only while v2020 holds Periodicky, and
                // SetValues forces OnLine for type 100.
                imageComboBoxItems = new ImageComboBoxItem[]{
                    #region Vycitani
                    new ImageComboBoxItem(ResourceManager.ObjectRM.GetString("Access_AdresovyBodVycitani_Item0"), Vycitani.OnLine, -1),
                    new ImageComboBoxItem(ResourceManager.ObjectRM.GetString("Access_AdresovyBodVycitani_Item1"), Vycitani.Periodicky, -1),
                    #endregion
                };
            }
            if(imageComboBoxItems == null)
            {
                // This keeps AddRange callers from ever receiving null.
                imageComboBoxItems = new ImageComboBoxItem[] { };
            }
            return imageComboBoxItems;
        }

        /// <summary>
        /// Získat hodnotu bool, kterou vrací editor daného kodu.
        /// </summary>
        public bool GetDataValueBool(string kod)
        {
            // The indexer throws KeyNotFoundException when the Kod is absent from the data. A null
            // value reads as false, and a value that is not a bool throws InvalidCastException on
            // unboxing.
            object value = this.DataItems[kod].Hodnota;
            return value == null ? false : (bool)value;
        }

        /// <summary>
        /// Získat hodnotu int, kterou vrací editor daného kodu.
        /// </summary>
        public int GetDataValueInt(string kod)
        {
            // A null value reads as -1, so a row with nothing chosen never equals a real choice in
            // the comparisons made by SetAccess.
            object value = this.DataItems[kod].Hodnota;
            return value == null ? -1 : (int)value;
        }

        /// <summary>
        /// Transfer okno.
        /// </summary>
        private frmList GetTransferList(KodAgenda agenda)
        {
            if (!this.TransferLists.ContainsKey(agenda))
            {
                // The window is opened in transfer mode for the requested agenda and stored, so
                // later clicks for the same agenda show the same window object again.
                frmList _transferList = new frmList(ModuleRegister.ObjectRegister.GetAgenda(agenda), ListFormShowState.Transfer);
                // The handler is attached only when the window is created, so a reused window
                // never carries it twice.
                _transferList.OnRecordTransfer += new BRILAVIO.BriroVio.Client.GlobalWin.Events.RecordTransferEventHandler(TransferList_OnRecordTransfer);
                this.TransferLists.Add(agenda, _transferList);
            }
            return this.TransferLists[agenda];
        }

        #endregion

        #region Private SetAccess

        /// <summary>
        /// The type and reader flags are read once before the loop, so every row is judged against
        /// the same state even though rows later in the list may depend on earlier ones.
        /// </summary>
        private void SetAccess()
        {
            Int32 adresovyBodTyp = this.AdrBodTypInt;
            Boolean snimac1 = this.Snimac1;
            Boolean snimac2 = this.Snimac2;

            // This pass writes only Visible and Enabled, never Hodnota. The conditions read only
            // stored values and the snapshot taken above, so no row's result depends on flags set
            // earlier in the same pass.
            foreach (AdresovyBodVlastnost item in this.DataSource)
            {
                this.SetAccess(item, adresovyBodTyp, snimac1, snimac2);
            }
        }

        /// <summary>
        /// Sets Visible and Enabled for one row. Visible rows stay in the tree through the Visible
        /// filter. Enabled drives read-only state and the grey background. A negative type (nothing
        /// chosen) shows almost every row but leaves type-dependent rows disabled. Kods not listed
        /// keep their current flags.
        /// </summary>
        private void SetAccess(AdresovyBodVlastnost adresovyBodVlastnost, Int32 iAdresovyBodTyp, Boolean bSnimac1, Boolean bSnimac2)
        {
            switch (adresovyBodVlastnost.Kod)
            {
                #region Spolecne 1 - 1000
                // The point type is always shown and editable, so a type can be chosen even while
                // every type-dependent row is locked.
                case "v1010":
                    {
                        adresovyBodVlastnost.Enabled = adresovyBodVlastnost.Visible = true;
                        break;
                    }
                // v1020 follows the same rule as v1010: always shown and editable.
                case "v1020":
                    {
                        adresovyBodVlastnost.Enabled = adresovyBodVlastnost.Visible = true;
                        break;
                    }
                #endregion

                #region Snimac 1 - 2000
                // Kods ending in 000 are group headers: shown but never editable.
                case "v2000":
                    {
                        adresovyBodVlastnost.Visible = true;
                        adresovyBodVlastnost.Enabled = false;
                        break;
                    }
                case "v2010":
                    {
                        // Example: type 15 hides the address row. Type -1 shows it but leaves it
                        // read-only, because Enabled needs a type of 0 or more.
                        adresovyBodVlastnost.Visible = !(iAdresovyBodTyp == 14 || iAdresovyBodTyp == 15 || iAdresovyBodTyp == 16 || iAdresovyBodTyp == 17);
                        adresovyBodVlastnost.Enabled = iAdresovyBodTyp >= 0;
                        break;
                    }
                case "v2020":
                    {
                        // Type 100 shows the read-out mode but locks it, because SetValues has
                        // already forced OnLine for that type.
                        adresovyBodVlastnost.Visible = !(iAdresovyBodTyp == 15);
                        adresovyBodVlastnost.Enabled = iAdresovyBodTyp >= 0 && iAdresovyBodTyp != 100;
                        break;
                    }
                case "v2021":
                    {
                        Int32 vycitani = this.GetDataValueInt("v2020");
                        // Shown only when v2020 is set to Stranka, or when no type is chosen.
                        adresovyBodVlastnost.Visible = iAdresovyBodTyp < 0 ? true : vycitani == (int)Vycitani.Periodicky;
                        // Locked for type 100 in the same way as v2020.
                        adresovyBodVlastnost.Enabled = iAdresovyBodTyp >= 0 && iAdresovyBodTyp != 100;
                        break;
                    }
                case "v2030":
                    {
                        // Unlike most rows, this one is hidden when no type is chosen. Example:
                        // type -1 gives Visible false and Enabled false; type 100 gives Visible
                        // false and Enabled true.
                        adresovyBodVlastnost.Visible = iAdresovyBodTyp >= 0 && iAdresovyBodTyp != 100;
                        adresovyBodVlastnost.Enabled = iAdresovyBodTyp >= 0;
                        break;
                    }
                case "v2040":
                    {
                        // Example: type 8 shows the row but locks it, type 9 hides it, and type 6
                        // shows and enables it.
                        adresovyBodVlastnost.Visible = !(iAdresovyBodTyp == 1 || iAdresovyBodTyp == 9 || iAdresovyBodTyp == 13 || iAdresovyBodTyp == 15 || iAdresovyBodTyp == 100);
                        adresovyBodVlastnost.Enabled = iAdresovyBodTyp >= 0 && iAdresovyBodTyp != 8 && iAdresovyBodTyp != 10 && iAdresovyBodTyp != 11;
                        break;
                    }
                case "v2060":
                    {
                        // Types 4–7, 9 and 13 show the row only while reader 1 is on. Types 8 and
                        // 10–12 show it whatever the reader state, and types 0–3 never show it.
                        // Example: type 5 with v3000 off hides it, type 11 shows it.
                        adresovyBodVlastnost.Visible = iAdresovyBodTyp < 0 || iAdresovyBodTyp == 8 || iAdresovyBodTyp == 10 || iAdresovyBodTyp == 11 || iAdresovyBodTyp == 12 || ((iAdresovyBodTyp == 4 || iAdresovyBodTyp == 5 || iAdresovyBodTyp == 6 || iAdresovyBodTyp == 7 || iAdresovyBodTyp == 9 || iAdresovyBodTyp == 13) && bSnimac1);
                        adresovyBodVlastnost.Enabled = iAdresovyBodTyp >= 0;
                        break;
                    }
                case "v2065":
                    {
                        // This follows v2060's stored value, not its visibility. A hidden but
                        // still checked v2060 therefore keeps v2065 shown. SetValues clears v2065
                        // whenever v2060 is off.
                        Boolean bV2060 = this.GetDataValueBool("v2060");
                        adresovyBodVlastnost.Visible = iAdresovyBodTyp < 0 ? true : bV2060;
                        adresovyBodVlastnost.Enabled = iAdresovyBodTyp >= 0;
                        break;
                    }
                case "v2070":
                    {
                        // Type 10 hides this row even while reader 2 is on.
                        adresovyBodVlastnost.Visible = (iAdresovyBodTyp < 0 || bSnimac2) && !(iAdresovyBodTyp == 10);
                        // Type 10 also locks it. The v2070 rules in SetValues skip type 10 as
                        // well.
                        adresovyBodVlastnost.Enabled = iAdresovyBodTyp >= 0 && iAdresovyBodTyp != 10;
                        break;
                    }
                case "v2080":
                    {
                        Boolean v2070 = this.GetDataValueBool("v2070");
                        // Needs reader 2 on and v2070 checked, and is hidden for types 14, 15 and
                        // 100. Example: type 6 with v4000 on and v2070 on gives Visible true.
                        // Unchecking v2070 hides the row, and SetValues also clears its value.
                        adresovyBodVlastnost.Visible = iAdresovyBodTyp < 0 ? true : !(iAdresovyBodTyp == 14 || iAdresovyBodTyp == 15 || iAdresovyBodTyp == 100 || !bSnimac2) && v2070;
                        adresovyBodVlastnost.Enabled = iAdresovyBodTyp >= 0;
                        break;
                    }
                case "v2090":
                    {
                        adresovyBodVlastnost.Visible = iAdresovyBodTyp < 0 || (iAdresovyBodTyp >= 6 && iAdresovyBodTyp <= 11);
                        // Editable only for types 6 and 7, although it is shown for 6–11.
                        adresovyBodVlastnost.Enabled = iAdresovyBodTyp == 6 || iAdresovyBodTyp == 7;
                        break;
                    }
                case "v2100":
                    {
                        // Once a type is chosen, only type 10 shows this row.
                        adresovyBodVlastnost.Visible = iAdresovyBodTyp < 0 ? true : (iAdresovyBodTyp == 10);
                        adresovyBodVlastnost.Enabled = iAdresovyBodTyp >= 0;
                        break;
                    }
                case "v2110":
                    {
                        // Shown for every type except 14, 15 and 100, but editable only for types
                        // 6–13, 16 and 17. For types 0–5 SetValues has already set it to Wiegand.
                        adresovyBodVlastnost.Visible = iAdresovyBodTyp < 0 ? true : !(iAdresovyBodTyp == 14 || iAdresovyBodTyp == 15 || iAdresovyBodTyp == 100);
                        adresovyBodVlastnost.Enabled = (iAdresovyBodTyp >= 6 && iAdresovyBodTyp <= 13) || iAdresovyBodTyp == 16 || iAdresovyBodTyp == 17;
                        break;
                    }
                case "v2120":
                    {
                        // Always shown. It is editable whenever a type is chosen.
                        adresovyBodVlastnost.Visible = true;
                        adresovyBodVlastnost.Enabled = iAdresovyBodTyp >= 0;
                        break;
                    }
                #endregion

                #region Snimac 1 - 3000
                case "v3000":
                    {
                        adresovyBodVlastnost.Visible = true;
                        // Reader 1 can be switched only for types 4–7, 9 and 13. For types 0–3, 8,
                        // 10–12, 14–17 and 100, SetValues forces it on and the row stays locked.
                        // With no type it is shown and locked.
                        adresovyBodVlastnost.Enabled = iAdresovyBodTyp == 4 || iAdresovyBodTyp == 5 || iAdresovyBodTyp == 6 || iAdresovyBodTyp == 7 || iAdresovyBodTyp == 9 || iAdresovyBodTyp == 13;
                        break;
                    }
                case "v3010":
                    {
                        // Most reader 1 rows follow this pattern. With no type they all show; with
                        // a type, visibility follows the reader 1 snapshot taken when SetAccess
                        // started.
                        adresovyBodVlastnost.Visible = iAdresovyBodTyp < 0 ? true : bSnimac1;
                        adresovyBodVlastnost.Enabled = iAdresovyBodTyp >= 0;
                        break;
                    }
                case "v3020":
                    {
                        adresovyBodVlastnost.Visible = iAdresovyBodTyp < 0 ? true : bSnimac1;
                        // Editable for types 2–8, 14 and 15. SetValues for v1010 writes a starting
                        // value for some of these (Snimac for 6 and 7, TerminalSeSnimacem for 8),
                        // and the user may then change it.
                        adresovyBodVlastnost.Enabled = (iAdresovyBodTyp >= 2 && iAdresovyBodTyp <= 8) || iAdresovyBodTyp == 14 || iAdresovyBodTyp == 15;
                        break;
                    }
                case "v3030":
                    {
                        // The local named vycitani holds the reader 1 type from v3020, read as an
                        // int and -1 when unset. Example: type 4 with v3020 = Snimac hides the
                        // row. Type 4 with any other reader type and reader 1 on shows it. Types
                        // 0, 8, 10–12, 14 and 15 show it whenever reader 1 is on. Types 1, 9, 13,
                        // 16, 17 and 100 never do.
                        Int32 vycitani = this.GetDataValueInt("v3020");
                        adresovyBodVlastnost.Visible = iAdresovyBodTyp < 0 ? true : ((iAdresovyBodTyp == 0 || iAdresovyBodTyp == 8 || iAdresovyBodTyp == 10 || iAdresovyBodTyp == 11 || iAdresovyBodTyp == 12 || iAdresovyBodTyp == 14 || iAdresovyBodTyp == 15 || (iAdresovyBodTyp >= 2 && iAdresovyBodTyp <= 7 && vycitani != (int)SnimacTyp.Snimac)) && bSnimac1);
                        adresovyBodVlastnost.Enabled = iAdresovyBodTyp >= 0;
                        break;
                    }
                case "v3040":
                    {
                        // Hidden for types 14, 15 and 100 and whenever reader 1 is off.
                        adresovyBodVlastnost.Visible = iAdresovyBodTyp < 0 ? true : !(iAdresovyBodTyp == 14 || iAdresovyBodTyp == 15 || iAdresovyBodTyp == 100) && bSnimac1;
                        adresovyBodVlastnost.Enabled = iAdresovyBodTyp >= 0;
                        break;
                    }
                case "v3050":
                    {
                        // The local named dveVlastnosti reads v2080. While v2080 is checked, v3050
                        // is locked because SetValues forces it to true. Types 14 and 15 lock it
                        // too, and they also hide it.
                        Boolean dveVlastnosti = this.GetDataValueBool("v2080");
                        adresovyBodVlastnost.Visible = iAdresovyBodTyp < 0 ? true : !(iAdresovyBodTyp == 14 || iAdresovyBodTyp == 15 || iAdresovyBodTyp == 100) && bSnimac1;
                        adresovyBodVlastnost.Enabled = iAdresovyBodTyp >= 0 && (iAdresovyBodTyp != 14 && iAdresovyBodTyp != 15 && !dveVlastnosti);
                        break;
                    }
                case "v3060":
                    {
                        // Adds types 12, 16 and 17 to the usual exclusions of 14, 15 and 100.
                        adresovyBodVlastnost.Visible = iAdresovyBodTyp < 0 ? true : !(iAdresovyBodTyp == 12 || iAdresovyBodTyp == 14 || iAdresovyBodTyp == 15 || iAdresovyBodTyp == 16 || iAdresovyBodTyp == 17 || iAdresovyBodTyp == 100) && bSnimac1;
                        adresovyBodVlastnost.Enabled = iAdresovyBodTyp >= 0;
                        break;
                    }
                case "v3065":
                    {
                        Boolean v3060 = this.GetDataValueBool("v3060");
                        // Shown only while v3060 is checked and reader 1 is on, for types outside
                        // 14–17 and 100. Its 0..255 limit is applied in SetEditor.
                        adresovyBodVlastnost.Visible = iAdresovyBodTyp < 0 ? true : !(iAdresovyBodTyp == 14 || iAdresovyBodTyp == 15 || iAdresovyBodTyp == 16 || iAdresovyBodTyp == 17 || iAdresovyBodTyp == 100 || !bSnimac1) && v3060;
                        adresovyBodVlastnost.Enabled = iAdresovyBodTyp >= 0;
                        break;
                    }
                case "v3070":
                    {
                        // Same visibility as v3040. The editor's limit for this period row depends
                        // on whether the type is 6 or above.
                        adresovyBodVlastnost.Visible = iAdresovyBodTyp < 0 ? true : !(iAdresovyBodTyp == 14 || iAdresovyBodTyp == 15 || iAdresovyBodTyp == 100) && bSnimac1;
                        adresovyBodVlastnost.Enabled = iAdresovyBodTyp >= 0;
                        break;
                    }
                case "v3080":
                    {
                        // Same rule as v3070. Both rows are cut down together by SetValues when
                        // the type changes.
                        adresovyBodVlastnost.Visible = iAdresovyBodTyp < 0 ? true : !(iAdresovyBodTyp == 14 || iAdresovyBodTyp == 15 || iAdresovyBodTyp == 100) && bSnimac1;
                        adresovyBodVlastnost.Enabled = iAdresovyBodTyp >= 0;
                        break;
                    }
                case "v3090":
                    {
                        Boolean v2090 = this.GetDataValueBool("v2090");
                        adresovyBodVlastnost.Visible = iAdresovyBodTyp < 0 ? true : bSnimac1;
                        // Blocked only for types 10/11 while v2090 is set. For other types it is
                        // editable whenever a type is chosen.
                        adresovyBodVlastnost.Enabled = iAdresovyBodTyp >= 0 && (iAdresovyBodTyp != 10 && iAdresovyBodTyp != 11 || !v2090);
                        break;
                    }
                case "v3100":
                    {
                        // Like v3090, v3110, v3120 and v3130, this row shows whenever reader 1 is
                        // on and is editable once a type is chosen.
                        adresovyBodVlastnost.Visible = iAdresovyBodTyp < 0 ? true : bSnimac1;
                        adresovyBodVlastnost.Enabled = iAdresovyBodTyp >= 0;
                        break;
                    }
                case "v3110":
                    {
                        adresovyBodVlastnost.Visible = iAdresovyBodTyp < 0 ? true : bSnimac1;
                        adresovyBodVlastnost.Enabled = iAdresovyBodTyp >= 0;
                        break;
                    }
                case "v3120":
                    {
                        adresovyBodVlastnost.Visible = iAdresovyBodTyp < 0 ? true : bSnimac1;
                        adresovyBodVlastnost.Enabled = iAdresovyBodTyp >= 0;
                        break;
                    }
                case "v3130":
                    {
                        adresovyBodVlastnost.Visible = iAdresovyBodTyp < 0 ? true : bSnimac1;
                        adresovyBodVlastnost.Enabled = iAdresovyBodTyp >= 0;
                        break;
                    }
                case "v3140":
                    {
                        // The test "<= 5" also covers -1, but a negative type is already taken by
                        // the first branch of the conditional. Example: type 6 with reader 1 on
                        // shows the row, and type 9 hides it.
                        adresovyBodVlastnost.Visible = iAdresovyBodTyp < 0 ? true : !(iAdresovyBodTyp <= 5 || iAdresovyBodTyp == 9 || iAdresovyBodTyp == 13 || iAdresovyBodTyp == 100) && bSnimac1;
                        adresovyBodVlastnost.Enabled = iAdresovyBodTyp >= 0;
                        break;
                    }
                case "v3145":
                    {
                        Boolean dvs = this.GetDataValueBool("v3140");
                        // Same conditions as v3140, plus v3140 itself must be checked (the local
                        // named dvs). v3147 uses the identical rule.
                        adresovyBodVlastnost.Visible = iAdresovyBodTyp < 0 ? true : !(iAdresovyBodTyp <= 5 || iAdresovyBodTyp == 9 || iAdresovyBodTyp == 13 || iAdresovyBodTyp == 100 || !bSnimac1) && dvs;
                        adresovyBodVlastnost.Enabled = iAdresovyBodTyp >= 0;
                        break;
                    }
                case "v3147":
                    {
                        Boolean dvs = this.GetDataValueBool("v3140");
                        adresovyBodVlastnost.Visible = iAdresovyBodTyp < 0 ? true : !(iAdresovyBodTyp <= 5 || iAdresovyBodTyp == 9 || iAdresovyBodTyp == 13 || iAdresovyBodTyp == 100 || !bSnimac1) && dvs;
                        adresovyBodVlastnost.Enabled = iAdresovyBodTyp >= 0;
                        break;
                    }
                case "v3150":
                    {
                        adresovyBodVlastnost.Visible = iAdresovyBodTyp < 0 ? true : !(iAdresovyBodTyp == 14 || iAdresovyBodTyp == 15 || iAdresovyBodTyp == 100) && bSnimac1;
                        adresovyBodVlastnost.Enabled = iAdresovyBodTyp >= 0;
                        break;
                    }
                case "v3160":
                    {
                        // Hides types 0–3 as well as 14, 15 and 100.
                        adresovyBodVlastnost.Visible = iAdresovyBodTyp < 0 ? true : !(iAdresovyBodTyp <= 3 || iAdresovyBodTyp == 14 || iAdresovyBodTyp == 15 || iAdresovyBodTyp == 100) && bSnimac1;
                        adresovyBodVlastnost.Enabled = iAdresovyBodTyp >= 0;
                        break;
                    }
                case "v3170":
                    {
                        // This is written without the conditional. Type -1 shows the row through
                        // the first operand. Otherwise only types 6, 7, 9, 13 and 17 with reader 1
                        // on show it.
                        adresovyBodVlastnost.Visible = iAdresovyBodTyp < 0 || ((iAdresovyBodTyp == 6 || iAdresovyBodTyp == 7 || iAdresovyBodTyp == 9 || iAdresovyBodTyp == 13 || iAdresovyBodTyp == 17) && bSnimac1);
                        adresovyBodVlastnost.Enabled = iAdresovyBodTyp >= 0;
                        break;
                    }
                case "v3175":
                    {
                        Boolean v3170 = this.GetDataValueBool("v3170");
                        // Also needs v3170 checked. Example: type 17 with reader 1 on and v3170 on
                        // gives Visible true; unchecking v3170 hides the row.
                        adresovyBodVlastnost.Visible = iAdresovyBodTyp < 0 ? true : (iAdresovyBodTyp == 6 || iAdresovyBodTyp == 7 || iAdresovyBodTyp == 9 || iAdresovyBodTyp == 13 || iAdresovyBodTyp == 17) && bSnimac1 && v3170;
                        adresovyBodVlastnost.Enabled = iAdresovyBodTyp >= 0;
                        break;
                    }
                case "v3180":
                    {
                        // Always hidden and disabled whatever the type. The value read here does
                        // not affect the result.
                        Int32 v3020 = this.GetDataValueInt("v3020");
                        adresovyBodVlastnost.Visible = false;
                        adresovyBodVlastnost.Enabled = false;
                        break;
                    }
                #endregion

                #region Snimac 2 - 4000
                case "v4000":
                    {
                        // Reader 2 can be offered only while reader 1 is on. SetValues for v3000
                        // also clears v4000 when reader 1 is turned off.
                        adresovyBodVlastnost.Visible = iAdresovyBodTyp < 0 ? true : !(iAdresovyBodTyp == 10 || (iAdresovyBodTyp >= 14 && iAdresovyBodTyp <= 17) || iAdresovyBodTyp == 100) && bSnimac1;
                        adresovyBodVlastnost.Enabled = iAdresovyBodTyp >= 0;
                        break;
                    }
                case "v4010":
                    {
                        // Reader 2 rows use the bSnimac2 snapshot in the same way that reader 1
                        // rows use bSnimac1.
                        adresovyBodVlastnost.Visible = iAdresovyBodTyp < 0 ? true : bSnimac2;
                        adresovyBodVlastnost.Enabled = iAdresovyBodTyp >= 0;
                        break;
                    }
                case "v4020":
                    {
                        adresovyBodVlastnost.Visible = iAdresovyBodTyp < 0 ? true : !(iAdresovyBodTyp == 10 || (iAdresovyBodTyp >= 14 && iAdresovyBodTyp <= 17)) && bSnimac2;
                        // Editable only for types 2, 3, 6 and 7. SetValues sets it to Snimac for
                        // types 0, 1, 4–9 and 11–13, so types 6 and 7 start at Snimac but can be
                        // changed.
                        adresovyBodVlastnost.Enabled = iAdresovyBodTyp == 2 || iAdresovyBodTyp == 3 || iAdresovyBodTyp == 6 || iAdresovyBodTyp == 7;
                        break;
                    }
                case "v4030":
                    {
                        Int32 v4020 = this.GetDataValueInt("v4020");
                        // This differs from v3030. Type 6 shows the row whenever reader 2's type
                        // is not Snimac, without checking reader 2, while type 7 also needs reader
                        // 2 on. Every other type hides it.
                        adresovyBodVlastnost.Visible = iAdresovyBodTyp < 0 || (iAdresovyBodTyp == 6 && v4020 != (int)SnimacTyp.Snimac) || (iAdresovyBodTyp == 7 && v4020 != (int)SnimacTyp.Snimac && bSnimac2);
                        adresovyBodVlastnost.Enabled = iAdresovyBodTyp >= 0;
                        break;
                    }
                case "v4040":
                    {
                        Boolean v2070 = this.GetDataValueBool("v2070");
                        adresovyBodVlastnost.Visible = iAdresovyBodTyp < 0 ? true : !(iAdresovyBodTyp == 0 || iAdresovyBodTyp == 1 || iAdresovyBodTyp == 8 || iAdresovyBodTyp == 10 || (iAdresovyBodTyp >= 14 && iAdresovyBodTyp <= 17)) && bSnimac2;
                        // Locked while v2070 is checked, because SetValues copies v3040 into v4040
                        // then.
                        adresovyBodVlastnost.Enabled = iAdresovyBodTyp >= 0 && !v2070;
                        break;
                    }
                case "v4050":
                    {
                        Boolean v2070 = this.GetDataValueBool("v2070");
                        Boolean v2080 = this.GetDataValueBool("v2080");
                        adresovyBodVlastnost.Visible = iAdresovyBodTyp < 0 ? true : !(iAdresovyBodTyp == 8 || iAdresovyBodTyp == 10 || (iAdresovyBodTyp >= 14 && iAdresovyBodTyp <= 17)) && bSnimac2;
                        // Reduces to "type chosen and v2080 off". With v2080 on, the value is
                        // forced to true in SetValues instead.
                        adresovyBodVlastnost.Enabled = iAdresovyBodTyp >= 0 && (!v2080 && (!v2070 || v2080));
                        break;
                    }
                case "v4060":
                    {
                        // Hides types 10, 12 and 14–17, and every type while reader 2 is off.
                        adresovyBodVlastnost.Visible = iAdresovyBodTyp < 0 ? true : !(iAdresovyBodTyp == 10 || iAdresovyBodTyp == 12 || (iAdresovyBodTyp >= 14 && iAdresovyBodTyp <= 17)) && bSnimac2;
                        adresovyBodVlastnost.Enabled = iAdresovyBodTyp >= 0;
                        break;
                    }
                case "v4065":
                    {
                        Boolean bV4060 = this.GetDataValueBool("v4060");
                        // Needs v4060 checked and reader 2 on. Types 0, 1, 10, 12 and 14–17 hide
                        // it. Type 100 is not excluded here.
                        adresovyBodVlastnost.Visible = iAdresovyBodTyp < 0 ? true : !(iAdresovyBodTyp == 0 || iAdresovyBodTyp == 1 || iAdresovyBodTyp == 10 || iAdresovyBodTyp == 12 || (iAdresovyBodTyp >= 14 && iAdresovyBodTyp <= 17) || !bSnimac2) && bV4060;
                        adresovyBodVlastnost.Enabled = iAdresovyBodTyp >= 0;
                        break;
                    }
                case "v4070":
                    {
                        // Period row that follows v4000. Its limit is 127 seconds or 54 minutes
                        // from type 6 up.
                        adresovyBodVlastnost.Visible = iAdresovyBodTyp < 0 ? true : !(iAdresovyBodTyp == 10 || (iAdresovyBodTyp >= 14 && iAdresovyBodTyp <= 17)) && bSnimac2;
                        adresovyBodVlastnost.Enabled = iAdresovyBodTyp >= 0;
                        break;
                    }
                case "v4080":
                    {
                        // Hides more types than v4070: 0, 1, 8, 10, 12 and 14–17.
                        adresovyBodVlastnost.Visible = iAdresovyBodTyp < 0 ? true : !(iAdresovyBodTyp == 0 || iAdresovyBodTyp == 1 || iAdresovyBodTyp == 8 || iAdresovyBodTyp == 10 || iAdresovyBodTyp == 12 || (iAdresovyBodTyp >= 14 && iAdresovyBodTyp <= 17)) && bSnimac2;
                        adresovyBodVlastnost.Enabled = iAdresovyBodTyp >= 0;
                        break;
                    }
                case "v4090":
                    {
                        adresovyBodVlastnost.Visible = iAdresovyBodTyp < 0 ? true : !(iAdresovyBodTyp == 10 || (iAdresovyBodTyp >= 14 && iAdresovyBodTyp <= 17)) && bSnimac2;
                        adresovyBodVlastnost.Enabled = iAdresovyBodTyp >= 0;
                        break;
                    }
                case "v4100":
                    {
                        Boolean v2070 = this.GetDataValueBool("v2070");
                        adresovyBodVlastnost.Visible = iAdresovyBodTyp < 0 ? true : !(iAdresovyBodTyp == 10 || (iAdresovyBodTyp >= 14 && iAdresovyBodTyp <= 17)) && bSnimac2;
                        // Locked while v2070 is checked, because SetValues then mirrors v3110 into
                        // v4100 and v3100 into v4110.
                        adresovyBodVlastnost.Enabled = iAdresovyBodTyp >= 0 && !v2070;
                        break;
                    }
                case "v4110":
                    {
                        Boolean v2070 = this.GetDataValueBool("v2070");
                        // Same lock as v4100, for the mirror of v3100.
                        adresovyBodVlastnost.Visible = iAdresovyBodTyp < 0 ? true : !(iAdresovyBodTyp == 10 || (iAdresovyBodTyp >= 14 && iAdresovyBodTyp <= 17)) && bSnimac2;
                        adresovyBodVlastnost.Enabled = iAdresovyBodTyp >= 0 && !v2070;
                        break;
                    }
                case "v4120":
                    {
                        adresovyBodVlastnost.Visible = iAdresovyBodTyp < 0 ? true : !(iAdresovyBodTyp == 10 || (iAdresovyBodTyp >= 14 && iAdresovyBodTyp <= 17)) && bSnimac2;
                        adresovyBodVlastnost.Enabled = iAdresovyBodTyp >= 0;
                        break;
                    }
                case "v4130":
                    {
                        adresovyBodVlastnost.Visible = iAdresovyBodTyp < 0 ? true : !(iAdresovyBodTyp == 10 || (iAdresovyBodTyp >= 14 && iAdresovyBodTyp <= 17)) && bSnimac2;
                        adresovyBodVlastnost.Enabled = iAdresovyBodTyp >= 0;
                        break;
                    }
                case "v4140":
                    {
                        // Uses a fixed list: types 6, 7, 8 and 11 with reader 2 on. The matching
                        // reader 1 row, v3140, excludes types instead.
                        adresovyBodVlastnost.Visible = iAdresovyBodTyp < 0 || ((iAdresovyBodTyp == 6 || iAdresovyBodTyp == 7 || iAdresovyBodTyp == 8 || iAdresovyBodTyp == 11) && bSnimac2);
                        adresovyBodVlastnost.Enabled = iAdresovyBodTyp >= 0;
                        break;
                    }
                case "v4145":
                    {
                        Boolean dvs = this.GetDataValueBool("v4140");
                        // Example: type 8 with reader 2 on and v4140 checked shows the row, and so
                        // does type 11. Type 10 never shows it. v4147 uses the same rule.
                        adresovyBodVlastnost.Visible = iAdresovyBodTyp < 0 ? true : !(iAdresovyBodTyp <= 5 || iAdresovyBodTyp == 9 || iAdresovyBodTyp == 10 || iAdresovyBodTyp == 12 || iAdresovyBodTyp == 13 || (iAdresovyBodTyp >= 14 && iAdresovyBodTyp <= 17) || !bSnimac2) && dvs;
                        adresovyBodVlastnost.Enabled = iAdresovyBodTyp >= 0;
                        break;
                    }
                case "v4147":
                    {
                        Boolean dvs = this.GetDataValueBool("v4140");
                        adresovyBodVlastnost.Visible = iAdresovyBodTyp < 0 ? true : !(iAdresovyBodTyp <= 5 || iAdresovyBodTyp == 9 || iAdresovyBodTyp == 10 || iAdresovyBodTyp == 12 || iAdresovyBodTyp == 13 || (iAdresovyBodTyp >= 14 && iAdresovyBodTyp <= 17) || !bSnimac2) && dvs;
                        adresovyBodVlastnost.Enabled = iAdresovyBodTyp >= 0;
                        break;
                    }
                case "v4150":
                    {
                        adresovyBodVlastnost.Visible = iAdresovyBodTyp < 0 ? true : !(iAdresovyBodTyp == 10 || (iAdresovyBodTyp >= 14 && iAdresovyBodTyp <= 17)) && bSnimac2;
                        adresovyBodVlastnost.Enabled = iAdresovyBodTyp >= 0;
                        break;
                    }
                case "v4160":
                    {
                        adresovyBodVlastnost.Visible = iAdresovyBodTyp < 0 ? true : !(iAdresovyBodTyp <= 3 || iAdresovyBodTyp == 10 || (iAdresovyBodTyp >= 14 && iAdresovyBodTyp <= 17)) && bSnimac2;
                        adresovyBodVlastnost.Enabled = iAdresovyBodTyp >= 0;
                        break;
                    }
                case "v4170":
                    {
                        // Includes type 10, which v3170 does not, and leaves out type 17, which
                        // v3170 includes.
                        adresovyBodVlastnost.Visible = iAdresovyBodTyp < 0 || ((iAdresovyBodTyp == 6 || iAdresovyBodTyp == 7 || iAdresovyBodTyp == 9 || iAdresovyBodTyp == 10 || iAdresovyBodTyp == 13) && bSnimac2);
                        adresovyBodVlastnost.Enabled = iAdresovyBodTyp >= 0;
                        break;
                    }
                case "v4175":
                    {
                        Boolean v4170 = this.GetDataValueBool("v4170");
                        // Also needs v4170 checked, in the same way that v3175 needs v3170.
                        adresovyBodVlastnost.Visible = iAdresovyBodTyp < 0 ? true : (iAdresovyBodTyp == 6 || iAdresovyBodTyp == 7 || iAdresovyBodTyp == 9 || iAdresovyBodTyp == 10 || iAdresovyBodTyp == 13) && bSnimac2 && v4170;
                        adresovyBodVlastnost.Enabled = iAdresovyBodTyp >= 0;
                        break;
                    }
                case "v4180":
                    {
                        // Always hidden and disabled, like v3180.
                        Int32 v4020 = this.GetDataValueInt("v4020");
                        adresovyBodVlastnost.Visible = false;
                        adresovyBodVlastnost.Enabled = false;
                        break;
                    }
                #endregion

                #region Společné 2 - 5000
                case "v5000":
                    {
                        // The 5000 group shows only for types 6, 7, 9 and 13, or when no type is
                        // chosen. The header is never editable; its rows become editable once a
                        // type is chosen.
                        adresovyBodVlastnost.Visible = iAdresovyBodTyp < 0 || iAdresovyBodTyp == 6 || iAdresovyBodTyp == 7 || iAdresovyBodTyp == 9 || iAdresovyBodTyp == 13;
                        adresovyBodVlastnost.Enabled = false;
                        break;
                    }
                case "v5010":
                    {
                        adresovyBodVlastnost.Visible = iAdresovyBodTyp < 0 || iAdresovyBodTyp == 6 || iAdresovyBodTyp == 7 || iAdresovyBodTyp == 9 || iAdresovyBodTyp == 13;
                        adresovyBodVlastnost.Enabled = iAdresovyBodTyp >= 0;
                        break;
                    }
                case "v5020":
                    {
                        adresovyBodVlastnost.Visible = iAdresovyBodTyp < 0 || iAdresovyBodTyp == 6 || iAdresovyBodTyp == 7 || iAdresovyBodTyp == 9 || iAdresovyBodTyp == 13;
                        adresovyBodVlastnost.Enabled = iAdresovyBodTyp >= 0;
                        break;
                    }
                case "v5030":
                    {
                        adresovyBodVlastnost.Visible = iAdresovyBodTyp < 0 || iAdresovyBodTyp == 6 || iAdresovyBodTyp == 7 || iAdresovyBodTyp == 9 || iAdresovyBodTyp == 13;
                        adresovyBodVlastnost.Enabled = iAdresovyBodTyp >= 0;
                        break;
                    }
                #endregion

                #region Společné 3 - 6000
                case "v6000":
                    {
                        // Header of the 6000 group. Most rows below repeat the exclusion of types
                        // 10, 12, 14–17 and 100.
                        adresovyBodVlastnost.Visible = iAdresovyBodTyp < 0 ? true : !(iAdresovyBodTyp == 10 || iAdresovyBodTyp == 12 || (iAdresovyBodTyp >= 14 && iAdresovyBodTyp <= 17) || iAdresovyBodTyp == 100);
                        adresovyBodVlastnost.Enabled = false;
                        break;
                    }
                case "v6010":
                    {
                        Boolean v2070 = this.GetDataValueBool("v2070");
                        // Rows with "(!bSnimac2 || v2070)" show when reader 2 is off or v2070 is
                        // checked. Example: type 6 with reader 2 on and v2070 off hides v6010;
                        // checking v2070 shows it again.
                        adresovyBodVlastnost.Visible = iAdresovyBodTyp < 0 ? true : !(iAdresovyBodTyp == 10 || iAdresovyBodTyp == 12 || (iAdresovyBodTyp >= 14 && iAdresovyBodTyp <= 17) || iAdresovyBodTyp == 100) && (!bSnimac2 || v2070);
                        adresovyBodVlastnost.Enabled = iAdresovyBodTyp >= 0;
                        break;
                    }
                case "v6020":
                    {
                        Boolean v6150 = this.GetDataValueBool("v6150");
                        Boolean v3060 = this.GetDataValueBool("v3060");
                        Boolean v4060 = this.GetDataValueBool("v4060");
                        // Hidden when v6150 is set, or when both v3060 and v4060 are set.
                        adresovyBodVlastnost.Visible = iAdresovyBodTyp < 0 ? true : !(iAdresovyBodTyp == 10 || iAdresovyBodTyp == 12 || (iAdresovyBodTyp >= 14 && iAdresovyBodTyp <= 17) || iAdresovyBodTyp == 100 || v6150) && (!v3060 || !v4060);
                        adresovyBodVlastnost.Enabled = iAdresovyBodTyp >= 0;
                        break;
                    }
                case "v6030":
                    {
                        Boolean v2070 = this.GetDataValueBool("v2070");
                        adresovyBodVlastnost.Visible = iAdresovyBodTyp < 0 ? true : !(iAdresovyBodTyp == 10 || iAdresovyBodTyp == 12 || (iAdresovyBodTyp >= 14 && iAdresovyBodTyp <= 17) || iAdresovyBodTyp == 100) && (!bSnimac2 || v2070);
                        adresovyBodVlastnost.Enabled = iAdresovyBodTyp >= 0;
                        break;
                    }
                case "v6040":
                    {
                        Boolean v6150 = this.GetDataValueBool("v6150");
                        Boolean v3060 = this.GetDataValueBool("v3060");
                        Boolean v4060 = this.GetDataValueBool("v4060");
                        // Same as v6020, except that reader 1 must also be on.
                        adresovyBodVlastnost.Visible = iAdresovyBodTyp < 0 ? true : !(iAdresovyBodTyp == 10 || iAdresovyBodTyp == 12 || (iAdresovyBodTyp >= 14 && iAdresovyBodTyp <= 17) || iAdresovyBodTyp == 100 || !bSnimac1 || v6150) && (!v3060 || !v4060);
                        adresovyBodVlastnost.Enabled = iAdresovyBodTyp >= 0;
                        break;
                    }
                case "v6050":
                    {
                        Boolean v2070 = this.GetDataValueBool("v2070");
                        adresovyBodVlastnost.Visible = iAdresovyBodTyp < 0 ? true : !(iAdresovyBodTyp == 10 || iAdresovyBodTyp == 12 || (iAdresovyBodTyp >= 14 && iAdresovyBodTyp <= 17) || iAdresovyBodTyp == 100) && (!bSnimac2 || v2070);
                        adresovyBodVlastnost.Enabled = iAdresovyBodTyp >= 0;
                        break;
                    }
                case "v6060":
                    {
                        Boolean v6150 = this.GetDataValueBool("v6150");
                        Boolean v3060 = this.GetDataValueBool("v3060");
                        Boolean v4060 = this.GetDataValueBool("v4060");
                        adresovyBodVlastnost.Visible = iAdresovyBodTyp < 0 ? true : !(iAdresovyBodTyp == 10 || iAdresovyBodTyp == 12 || (iAdresovyBodTyp >= 14 && iAdresovyBodTyp <= 17) || iAdresovyBodTyp == 100 || !bSnimac1 || v6150) && (!v3060 || !v4060);
                        adresovyBodVlastnost.Enabled = iAdresovyBodTyp >= 0;
                        break;
                    }
                case "v6070":
                    {
                        Boolean v2070 = this.GetDataValueBool("v2070");
                        adresovyBodVlastnost.Visible = iAdresovyBodTyp < 0 ? true : !(iAdresovyBodTyp == 10 || iAdresovyBodTyp == 12 || (iAdresovyBodTyp >= 14 && iAdresovyBodTyp <= 17) || iAdresovyBodTyp == 100) && (!bSnimac2 || v2070);
                        adresovyBodVlastnost.Enabled = iAdresovyBodTyp >= 0;
                        break;
                    }
                case "v6080":
                    {
                        Boolean v6150 = this.GetDataValueBool("v6150");
                        Boolean v3060 = this.GetDataValueBool("v3060");
                        Boolean v4060 = this.GetDataValueBool("v4060");
                        adresovyBodVlastnost.Visible = iAdresovyBodTyp < 0 ? true : !(iAdresovyBodTyp == 10 || iAdresovyBodTyp == 12 || (iAdresovyBodTyp >= 14 && iAdresovyBodTyp <= 17) || iAdresovyBodTyp == 100 || !bSnimac1 || v6150) && (!v3060 || !v4060);
                        adresovyBodVlastnost.Enabled = iAdresovyBodTyp >= 0;
                        break;
                    }
                case "v6090":
                    {
                        Boolean v2070 = this.GetDataValueBool("v2070");
                        adresovyBodVlastnost.Visible = iAdresovyBodTyp < 0 ? true : !(iAdresovyBodTyp == 10 || iAdresovyBodTyp == 12 || (iAdresovyBodTyp >= 14 && iAdresovyBodTyp <= 17) || iAdresovyBodTyp == 100) && (!bSnimac2 || v2070);
                        adresovyBodVlastnost.Enabled = iAdresovyBodTyp >= 0;
                        break;
                    }
                case "v6100":
                    {
                        Boolean v6150 = this.GetDataValueBool("v6150");
                        Boolean v3060 = this.GetDataValueBool("v3060");
                        Boolean v4060 = this.GetDataValueBool("v4060");
                        // Same rule as v6020. Reader 1 is not checked here.
                        adresovyBodVlastnost.Visible = iAdresovyBodTyp < 0 ? true : !(iAdresovyBodTyp == 10 || iAdresovyBodTyp == 12 || (iAdresovyBodTyp >= 14 && iAdresovyBodTyp <= 17) || iAdresovyBodTyp == 100 || v6150) && (!v3060 || !v4060);
                        adresovyBodVlastnost.Enabled = iAdresovyBodTyp >= 0;
                        break;
                    }
                case "v6110":
                    {
                        Boolean v2070 = this.GetDataValueBool("v2070");
                        adresovyBodVlastnost.Visible = iAdresovyBodTyp < 0 ? true : !(iAdresovyBodTyp == 10 || iAdresovyBodTyp == 12 || (iAdresovyBodTyp >= 14 && iAdresovyBodTyp <= 17) || iAdresovyBodTyp == 100) && (!bSnimac2 || v2070);
                        adresovyBodVlastnost.Enabled = iAdresovyBodTyp >= 0;
                        break;
                    }
                case "v6120":
                    {
                        Boolean v6150 = this.GetDataValueBool("v6150");
                        Boolean v3060 = this.GetDataValueBool("v3060");
                        Boolean v4060 = this.GetDataValueBool("v4060");
                        adresovyBodVlastnost.Visible = iAdresovyBodTyp < 0 ? true : !(iAdresovyBodTyp == 10 || iAdresovyBodTyp == 12 || (iAdresovyBodTyp >= 14 && iAdresovyBodTyp <= 17) || iAdresovyBodTyp == 100 || v6150) && (!v3060 || !v4060);
                        adresovyBodVlastnost.Enabled = iAdresovyBodTyp >= 0;
                        break;
                    }
                case "v6130":
                    {
                        Boolean v2070 = this.GetDataValueBool("v2070");
                        adresovyBodVlastnost.Visible = iAdresovyBodTyp < 0 ? true : !(iAdresovyBodTyp == 10 || iAdresovyBodTyp == 12 || (iAdresovyBodTyp >= 14 && iAdresovyBodTyp <= 17) || iAdresovyBodTyp == 100) && (!bSnimac2 || v2070);
                        adresovyBodVlastnost.Enabled = iAdresovyBodTyp >= 0;
                        break;
                    }
                case "v6140":
                    {
                        Boolean v6150 = this.GetDataValueBool("v6150");
                        Boolean v3060 = this.GetDataValueBool("v3060");
                        Boolean v4060 = this.GetDataValueBool("v4060");
                        adresovyBodVlastnost.Visible = iAdresovyBodTyp < 0 ? true : !(iAdresovyBodTyp == 10 || iAdresovyBodTyp == 12 || (iAdresovyBodTyp >= 14 && iAdresovyBodTyp <= 17) || iAdresovyBodTyp == 100 || !bSnimac1 || v6150) && (!v3060 || !v4060);
                        adresovyBodVlastnost.Enabled = iAdresovyBodTyp >= 0;
                        break;
                    }
                case "v6150":
                    {
                        Boolean v3060 = this.GetDataValueBool("v3060");
                        Boolean v4060 = this.GetDataValueBool("v4060");
                        // Shown when reader 1 is on and v3060 and v4060 are not both checked. Its
                        // own value in turn hides v6020, v6040 and the other even rows up to
                        // v6140. All three Kods are access determinants, so changing any of them
                        // re-runs SetAccess.
                        adresovyBodVlastnost.Visible = iAdresovyBodTyp < 0 ? true : bSnimac1 && (!v3060 || !v4060);
                        adresovyBodVlastnost.Enabled = iAdresovyBodTyp >= 0;
                        break;
                    }
                case "v6160":
                    {
                        Boolean v2070 = this.GetDataValueBool("v2070");
                        adresovyBodVlastnost.Visible = iAdresovyBodTyp < 0 ? true : !(iAdresovyBodTyp == 10 || iAdresovyBodTyp == 12 || (iAdresovyBodTyp >= 14 && iAdresovyBodTyp <= 17) || iAdresovyBodTyp == 100) && (!bSnimac2 || v2070);
                        adresovyBodVlastnost.Enabled = iAdresovyBodTyp >= 0;
                        break;
                    }
                case "v6170":
                    {
                        // Shown whenever reader 1 is on, with no type exclusions.
                        adresovyBodVlastnost.Visible = iAdresovyBodTyp < 0 ? true : bSnimac1;
                        adresovyBodVlastnost.Enabled = iAdresovyBodTyp >= 0;
                        break;
                    }
                case "v6180":
                    {
                        Boolean v2070 = this.GetDataValueBool("v2070");
                        // Unlike its neighbours, this row needs v2070 checked whatever the state
                        // of reader 2.
                        adresovyBodVlastnost.Visible = iAdresovyBodTyp < 0 ? true : !(iAdresovyBodTyp == 10 || iAdresovyBodTyp == 12 || (iAdresovyBodTyp >= 14 && iAdresovyBodTyp <= 17) || iAdresovyBodTyp == 100) && v2070;
                        adresovyBodVlastnost.Enabled = iAdresovyBodTyp >= 0;
                        break;
                    }
                case "v6190":
                    {
                        // Shown whenever reader 2 is on, with no type exclusions.
                        adresovyBodVlastnost.Visible = iAdresovyBodTyp < 0 ? true : bSnimac2;
                        adresovyBodVlastnost.Enabled = iAdresovyBodTyp >= 0;
                        break;
                    }
                #endregion

                #region Alarm 2 - 7000
                case "v7000":
                    {
                        Int32 v3020 = this.GetDataValueInt("v3020");
                        Int32 v4020 = this.GetDataValueInt("v4020");
                        // Shown for types 2–7 only when at least one reader type differs from
                        // NeboToNeniZamek. An unset reader type reads as -1, which counts as
                        // different.
                        adresovyBodVlastnost.Visible = iAdresovyBodTyp < 0 ||
                            iAdresovyBodTyp == 0 ||
                            iAdresovyBodTyp == 8 ||
                            iAdresovyBodTyp == 10 ||
                            iAdresovyBodTyp == 11 ||
                            iAdresovyBodTyp == 12 ||
                            ((iAdresovyBodTyp >= 2 && iAdresovyBodTyp <= 7) &&
                            (v3020 != (int)SnimacTyp.Snimac || v4020 != (int)SnimacTyp.Snimac));
                        // The alarm header is never editable.
                        adresovyBodVlastnost.Enabled = false;
                        break;
                    }
                case "v7010":
                    {
                        Int32 v3020 = this.GetDataValueInt("v3020");
                        Int32 v4020 = this.GetDataValueInt("v4020");
                        // Same visibility rule as the v7000 header, repeated for each alarm row.
                        // Each row is editable once a type is chosen.
                        adresovyBodVlastnost.Visible = iAdresovyBodTyp < 0 ||
                            iAdresovyBodTyp == 0 ||
                            iAdresovyBodTyp == 8 ||
                            iAdresovyBodTyp == 10 ||
                            iAdresovyBodTyp == 11 ||
                            iAdresovyBodTyp == 12 ||
                            ((iAdresovyBodTyp >= 2 && iAdresovyBodTyp <= 7) &&
                            (v3020 != (int)SnimacTyp.Snimac || v4020 != (int)SnimacTyp.Snimac));
                        adresovyBodVlastnost.Enabled = iAdresovyBodTyp >= 0;
                        break;
                    }
                case "v7020":
                    {
                        Int32 v3020 = this.GetDataValueInt("v3020");
                        Int32 v4020 = this.GetDataValueInt("v4020");
                        adresovyBodVlastnost.Visible = iAdresovyBodTyp < 0 ||
                            iAdresovyBodTyp == 0 ||
                            iAdresovyBodTyp == 8 ||
                            iAdresovyBodTyp == 10 ||
                            iAdresovyBodTyp == 11 ||
                            iAdresovyBodTyp == 12 ||
                            ((iAdresovyBodTyp >= 2 && iAdresovyBodTyp <= 7) &&
                            (v3020 != (int)SnimacTyp.Snimac || v4020 != (int)SnimacTyp.Snimac));
                        adresovyBodVlastnost.Enabled = iAdresovyBodTyp >= 0;
                        break;
                    }
                case "v7030":
                    {
                        Int32 v3020 = this.GetDataValueInt("v3020");
                        Int32 v4020 = this.GetDataValueInt("v4020");
                        adresovyBodVlastnost.Visible = iAdresovyBodTyp < 0 ||
                            iAdresovyBodTyp == 0 ||
                            iAdresovyBodTyp == 8 ||
                            iAdresovyBodTyp == 10 ||
                            iAdresovyBodTyp == 11 ||
                            iAdresovyBodTyp == 12 ||
                            ((iAdresovyBodTyp >= 2 && iAdresovyBodTyp <= 7) &&
                            (v3020 != (int)SnimacTyp.Snimac || v4020 != (int)SnimacTyp.Snimac));
                        adresovyBodVlastnost.Enabled = iAdresovyBodTyp >= 0;
                        break;
                    }
                case "v7040":
                    {
                        Int32 v3020 = this.GetDataValueInt("v3020");
                        Int32 v4020 = this.GetDataValueInt("v4020");
                        adresovyBodVlastnost.Visible = iAdresovyBodTyp < 0 ||
                            iAdresovyBodTyp == 0 ||
                            iAdresovyBodTyp == 8 ||
                            iAdresovyBodTyp == 10 ||
                            iAdresovyBodTyp == 11 ||
                            iAdresovyBodTyp == 12 ||
                            ((iAdresovyBodTyp >= 2 && iAdresovyBodTyp <= 7) &&
                            (v3020 != (int)SnimacTyp.Snimac || v4020 != (int)SnimacTyp.Snimac));
                        adresovyBodVlastnost.Enabled = iAdresovyBodTyp >= 0;
                        break;
                    }
                case "v7050":
                    {
                        Int32 v3020 = this.GetDataValueInt("v3020");
                        Int32 v4020 = this.GetDataValueInt("v4020");
                        adresovyBodVlastnost.Visible = iAdresovyBodTyp < 0 ||
                            iAdresovyBodTyp == 0 ||
                            iAdresovyBodTyp == 8 ||
                            iAdresovyBodTyp == 10 ||
                            iAdresovyBodTyp == 11 ||
                            iAdresovyBodTyp == 12 ||
                            ((iAdresovyBodTyp >= 2 && iAdresovyBodTyp <= 7) &&
                            (v3020 != (int)SnimacTyp.Snimac || v4020 != (int)SnimacTyp.Snimac));
                        adresovyBodVlastnost.Enabled = iAdresovyBodTyp >= 0;
                        break;
                    }
                case "v7060":
                    {
                        Int32 v3020 = this.GetDataValueInt("v3020");
                        Int32 v4020 = this.GetDataValueInt("v4020");
                        adresovyBodVlastnost.Visible = iAdresovyBodTyp < 0 ||
                            iAdresovyBodTyp == 0 ||
                            iAdresovyBodTyp == 8 ||
                            iAdresovyBodTyp == 10 ||
                            iAdresovyBodTyp == 11 ||
                            iAdresovyBodTyp == 12 ||
                            ((iAdresovyBodTyp >= 2 && iAdresovyBodTyp <= 7) &&
                            (v3020 != (int)SnimacTyp.Snimac || v4020 != (int)SnimacTyp.Snimac));
                        adresovyBodVlastnost.Enabled = iAdresovyBodTyp >= 0;
                        break;
                    }
                case "v7070":
                    {
                        Int32 v3020 = this.GetDataValueInt("v3020");
                        Int32 v4020 = this.GetDataValueInt("v4020");
                        adresovyBodVlastnost.Visible = iAdresovyBodTyp < 0 ||
                            iAdresovyBodTyp == 0 ||
                            iAdresovyBodTyp == 8 ||
                            iAdresovyBodTyp == 10 ||
                            iAdresovyBodTyp == 11 ||
                            iAdresovyBodTyp == 12 ||
                            ((iAdresovyBodTyp >= 2 && iAdresovyBodTyp <= 7) &&
                            (v3020 != (int)SnimacTyp.Snimac || v4020 != (int)SnimacTyp.Snimac));
                        adresovyBodVlastnost.Enabled = iAdresovyBodTyp >= 0;
                        break;
                    }
                #endregion

                #region 8000
                case "v8000":
                    {
                        // Group 8000 is hidden for types 14–17 and 100.
                        adresovyBodVlastnost.Visible = iAdresovyBodTyp < 0 ? true : !((iAdresovyBodTyp >= 14 && iAdresovyBodTyp <= 17) || iAdresovyBodTyp == 100);
                        adresovyBodVlastnost.Enabled = false;
                        break;
                    }
                case "v8010":
                    {
                        adresovyBodVlastnost.Visible = iAdresovyBodTyp < 0 ? true : !((iAdresovyBodTyp >= 14 && iAdresovyBodTyp <= 17) || iAdresovyBodTyp == 100);
                        adresovyBodVlastnost.Enabled = iAdresovyBodTyp >= 0;
                        break;
                    }
                case "v8015":
                    {
                        Boolean v8010 = this.GetDataValueBool("v8010");
                        // Shown only while v8010 is checked. Its editor accepts at most four
                        // digits and masks them.
                        adresovyBodVlastnost.Visible = iAdresovyBodTyp < 0 ? true : !((iAdresovyBodTyp >= 14 && iAdresovyBodTyp <= 17) || iAdresovyBodTyp == 100) && v8010;
                        adresovyBodVlastnost.Enabled = iAdresovyBodTyp >= 0;
                        break;
                    }
                case "v8020":
                    {
                        adresovyBodVlastnost.Visible = iAdresovyBodTyp < 0 ? true : !((iAdresovyBodTyp >= 14 && iAdresovyBodTyp <= 17) || iAdresovyBodTyp == 100);
                        adresovyBodVlastnost.Enabled = iAdresovyBodTyp >= 0;
                        break;
                    }
                case "v8022":
                    {
                        Boolean v8020 = this.GetDataValueBool("v8020");
                        // Shown only while v8020 is checked, like v8024. Their limits in SetEditor
                        // depend on whether the type is 0.
                        adresovyBodVlastnost.Visible = iAdresovyBodTyp < 0 ? true : !((iAdresovyBodTyp >= 14 && iAdresovyBodTyp <= 17) || iAdresovyBodTyp == 100) && v8020;
                        adresovyBodVlastnost.Enabled = iAdresovyBodTyp >= 0;
                        break;
                    }
                case "v8024":
                    {
                        Boolean v8020 = this.GetDataValueBool("v8020");
                        adresovyBodVlastnost.Visible = iAdresovyBodTyp < 0 ? true : !((iAdresovyBodTyp >= 14 && iAdresovyBodTyp <= 17) || iAdresovyBodTyp == 100) && v8020;
                        adresovyBodVlastnost.Enabled = iAdresovyBodTyp >= 0;
                        break;
                    }
                #endregion
            }
        }

        /// <summary>
        /// Writes dependent rows after the given row changes, then calls itself for each row it
        /// wrote. Direct recursion is needed because groupEdit is true during this pass, so the
        /// writes do not raise another pass through ChangedData. The same type and reader flags are
        /// passed down, so nested calls see the state from before this change.
        /// </summary>
        private void SetValues(AdresovyBodVlastnost adresovyBodVlastnost, Int32 iAdresovyBodTyp, Boolean bSnimac1, Boolean bSnimac2)
        {
            switch (adresovyBodVlastnost.Kod)
            {
                case "v1010":
                    {
                        // v2070 and v2080 are read once here and used by the v3050, v4050, v4100
                        // and v4110 steps further down.
                        Boolean v2070 = this.GetDataValueBool("v2070");
                        Boolean v2080 = this.GetDataValueBool("v2080");
                        // When the type changes, existing periods are brought into the new type's
                        // limits. Example: type 2 with 3 minutes (180 s) becomes 180 seconds, and
                        // 5 minutes (300 s) becomes 255 seconds. On type 8, 70 minutes becomes 54.
                        if (DataItems["v2030"].Hodnota != null)
                        {
                            // The local variable refers to the stored Perioda itself. Changing
                            // Hodnota and Jednotka below edits the row's value in place instead of
                            // assigning a new Hodnota to the row.
                            Perioda perioda = (Perioda)DataItems["v2030"].Hodnota;
                            Boolean testVal1 = iAdresovyBodTyp >= 6 && iAdresovyBodTyp <= 13;
                            Int32 maxValBase = iAdresovyBodTyp >= 6 && iAdresovyBodTyp <= 13 ? 127 : 255;
                            // maxValMinutes is -1 outside types 6–13, but it is used only inside
                            // the testVal1 branch, where it is 54.
                            Int32 maxValMinutes = iAdresovyBodTyp >= 6 && iAdresovyBodTyp <= 13 ? 54 : -1;
                            // Only seconds and minutes are adjusted. A period in hours is left
                            // unchanged.
                            switch (perioda.Jednotka)
                            {
                                case PeriodaJednotka.s:
                                    {
                                        if (perioda.Hodnota > maxValBase) perioda.Hodnota = maxValBase;
                                        break;
                                    }
                                case PeriodaJednotka.m:
                                    {
                                        if (testVal1)
                                        {
                                            if (perioda.Hodnota > maxValMinutes) perioda.Hodnota = maxValMinutes;
                                        }
                                        else
                                        {
                                            // SecondsValue expresses the period in seconds. The
                                            // result is capped at 255 and the unit becomes
                                            // seconds.
                                            perioda.Hodnota = perioda.SecondsValue > maxValBase ? maxValBase : perioda.SecondsValue;
                                            perioda.Jednotka = PeriodaJednotka.s;
                                        }
                                        break;
                                    }
                            }
                            // The editor is rebuilt so its mask shows the possibly changed unit.
                            this.RepositoryItems["v2030"] = GetRepositoryItem(this.DataItems["v2030"]);
                        }
                        // The four reader period rows use the looser "type 6 and up" rule.
                        // Example: type 100 with 60 minutes becomes 54 minutes, and type 3 with 2
                        // minutes becomes 120 seconds.
                        foreach (String itemName in this.items_3070_4070_3080_4080)
                        {
                            // Rows with no value are skipped and keep their current editor.
                            if (this.DataItems[itemName].Hodnota != null)
                            {
                                Perioda perioda = (Perioda)this.DataItems[itemName].Hodnota;
                                Boolean testVal1 = iAdresovyBodTyp >= 6;
                                Int32 maxValBase = iAdresovyBodTyp >= 6 ? 127 : 255;
                                Int32 maxValMinutes = iAdresovyBodTyp >= 6 ? 54 : -1;
                                switch (perioda.Jednotka)
                                {
                                    case PeriodaJednotka.s:
                                        {
                                            if (perioda.Hodnota > maxValBase) perioda.Hodnota = maxValBase;
                                            break;
                                        }
                                    case PeriodaJednotka.m:
                                        {
                                            if (testVal1)
                                            {
                                                if (perioda.Hodnota > maxValMinutes) perioda.Hodnota = maxValMinutes;
                                            }
                                            else
                                            {
                                                perioda.Hodnota = perioda.SecondsValue > maxValBase ? maxValBase : perioda.SecondsValue;
                                                perioda.Jednotka = PeriodaJednotka.s;
                                            }
                                            break;
                                        }
                                }
                                // Replacing the editor rebuilds its mask from the adjusted value.
                                // The new editor's unit button starts disabled until SetEditor
                                // enables it again.
                                this.RepositoryItems[itemName] = GetRepositoryItem(this.DataItems[itemName]);
                            }
                        }

                        // Values forced by the new point type. Later blocks can overwrite earlier
                        // ones for the same row, e.g. type 0 first sets nothing for v3120 in the
                        // Vstup block and then sets VstupAVystup.
                        if (iAdresovyBodTyp >= 0 && iAdresovyBodTyp <= 5)
                        {
                            // Types 0–5 fix the reader format to Wiegand. SetValues has no case
                            // for v2110, so the nested call returns at once.
                            DataItems["v2110"].Hodnota = SnimacFormat.Wiegand;
                            this.SetValues(DataItems["v2110"], iAdresovyBodTyp, bSnimac1, bSnimac2);
                        }
                        if (iAdresovyBodTyp == 100)
                        {
                            // Type 100 forces on-line read-out. The nested v2020 call then clears
                            // v2065 if v2060 is off.
                            DataItems["v2020"].Hodnota = (object)Vycitani.OnLine;
                            this.SetValues(DataItems["v2020"], iAdresovyBodTyp, bSnimac1, bSnimac2);
                        }

                        if ((iAdresovyBodTyp >= 0 && iAdresovyBodTyp <= 3) || iAdresovyBodTyp == 8 || (iAdresovyBodTyp >= 10 && iAdresovyBodTyp <= 12) || (iAdresovyBodTyp >= 14 && iAdresovyBodTyp <= 17) || iAdresovyBodTyp == 100)
                        {
                            // Reader 1 is forced on for types 0–3, 8, 10–12, 14–17 and 100. None
                            // of these types can edit v3000 in SetAccess.
                            DataItems["v3000"].Hodnota = true;
                            this.SetValues(DataItems["v3000"], iAdresovyBodTyp, bSnimac1, bSnimac2);
                        }
                        if (iAdresovyBodTyp == 1 || iAdresovyBodTyp == 6 || iAdresovyBodTyp == 7 || iAdresovyBodTyp == 9 || iAdresovyBodTyp == 13 || iAdresovyBodTyp == 100)
                        {
                            // Types 1, 6, 7, 9, 13 and 100 get Snimac here, and the next block
                            // gives TerminalSeSnimacem to types 0, 8, 10–12, 16 and 17. The two
                            // lists do not overlap, so at most one of the two writes happens.
                            DataItems["v3020"].Hodnota = SnimacTyp.Snimac;
                            this.SetValues(DataItems["v3020"], iAdresovyBodTyp, bSnimac1, bSnimac2);
                        }
                        if (iAdresovyBodTyp == 0 || iAdresovyBodTyp == 8 || iAdresovyBodTyp == 10 || iAdresovyBodTyp == 11 || iAdresovyBodTyp == 12 || iAdresovyBodTyp == 16 || iAdresovyBodTyp == 17)
                        {
                            DataItems["v3020"].Hodnota = SnimacTyp.TerminalSeSnimacem;
                            this.SetValues(DataItems["v3020"], iAdresovyBodTyp, bSnimac1, bSnimac2);
                        }
                        if (!(iAdresovyBodTyp == 14 || iAdresovyBodTyp == 15))
                        {
                            // v3050 is forced true while v2080 is checked, except for types 14 and
                            // 15. This matches the lock that SetAccess puts on v3050 while v2080
                            // is on.
                            if (v2080)
                            {
                                DataItems["v3050"].Hodnota = true;
                                this.SetValues(DataItems["v3050"], iAdresovyBodTyp, bSnimac1, bSnimac2);
                            }
                        }

                        // v3120 gets Prichod for types 1–7, 9, 13 and 15, Odchod for 8, and
                        // Pruchod for 0, 10–12, 14, 16 and 17. Type 100 and no type leave it
                        // unchanged.
                        if ((iAdresovyBodTyp >= 1 && iAdresovyBodTyp <= 7) || iAdresovyBodTyp == 9 || iAdresovyBodTyp == 13 || iAdresovyBodTyp == 15)
                        {
                            DataItems["v3120"].Hodnota = SmerPruchodu.Prichod;
                            this.SetValues(DataItems["v3120"], iAdresovyBodTyp, bSnimac1, bSnimac2);
                        }
                        if (iAdresovyBodTyp == 8)
                        {
                            DataItems["v3120"].Hodnota = SmerPruchodu.Odchod;
                            this.SetValues(DataItems["v3120"], iAdresovyBodTyp, bSnimac1, bSnimac2);
                        }
                        if (iAdresovyBodTyp == 0 || iAdresovyBodTyp == 10 || iAdresovyBodTyp == 11 || iAdresovyBodTyp == 12 || iAdresovyBodTyp == 14 || iAdresovyBodTyp == 16 || iAdresovyBodTyp == 17)
                        {
                            DataItems["v3120"].Hodnota = SmerPruchodu.Pruchod;
                            this.SetValues(DataItems["v3120"], iAdresovyBodTyp, bSnimac1, bSnimac2);
                        }

                        if (iAdresovyBodTyp == 0 || iAdresovyBodTyp == 1 || (iAdresovyBodTyp >= 4 && iAdresovyBodTyp <= 9) || iAdresovyBodTyp == 11 || iAdresovyBodTyp == 12 || iAdresovyBodTyp == 13)
                        {
                            // v4020 is set to Snimac for types 0, 1, 4–9 and 11–13. Types 2, 3,
                            // 10, 14 and above keep their current reader 2 type.
                            DataItems["v4020"].Hodnota = SnimacTyp.Snimac;
                            this.SetValues(DataItems["v4020"], iAdresovyBodTyp, bSnimac1, bSnimac2);
                        }
                        // Keeps reader 2's v4050 in step with reader 1 for the new type: forced
                        // true when v2080 is on, otherwise copied from v3050 while v2070 is on.
                        if (iAdresovyBodTyp != 8 && iAdresovyBodTyp != 10 && iAdresovyBodTyp != 14 && iAdresovyBodTyp != 15)
                        {
                            if (v2080)
                            {
                                DataItems["v4050"].Hodnota = true;
                                this.SetValues(DataItems["v4050"], iAdresovyBodTyp, bSnimac1, bSnimac2);
                            }
                            if (v2070 && !v2080)
                            {
                                DataItems["v4050"].Hodnota = DataItems["v3050"].Hodnota;
                                this.SetValues(DataItems["v4050"], iAdresovyBodTyp, bSnimac1, bSnimac2);
                            }
                        }
                        // While v2070 is on, reader 2 mirrors reader 1's v3110/v3100 values.
                        if (iAdresovyBodTyp != 10 && iAdresovyBodTyp != 14 && iAdresovyBodTyp != 15)
                        {
                            if (v2070)
                            {
                                DataItems["v4100"].Hodnota = DataItems["v3110"].Hodnota;
                                this.SetValues(DataItems["v4100"], iAdresovyBodTyp, bSnimac1, bSnimac2);
                            }
                        }
                        if (iAdresovyBodTyp != 10 && iAdresovyBodTyp != 14 && iAdresovyBodTyp != 15)
                        {
                            if (v2070)
                            {
                                DataItems["v4110"].Hodnota = DataItems["v3100"].Hodnota;
                                this.SetValues(DataItems["v4110"], iAdresovyBodTyp, bSnimac1, bSnimac2);
                            }
                        }

                        // v4120 gets Prichod for types 1–7, 9 and 13, Odchod for 0, 11 and 12, and
                        // Pruchod for 8. For types 0 and 8 the two readers therefore get different
                        // directions. Other types leave it unchanged.
                        if ((iAdresovyBodTyp >= 1 && iAdresovyBodTyp <= 7) || iAdresovyBodTyp == 9 || iAdresovyBodTyp == 13)
                        {
                            DataItems["v4120"].Hodnota = SmerPruchodu.Prichod;
                            this.SetValues(DataItems["v4120"], iAdresovyBodTyp, bSnimac1, bSnimac2);
                        }
                        if (iAdresovyBodTyp == 0 || iAdresovyBodTyp == 11 || iAdresovyBodTyp == 12)
                        {
                            DataItems["v4120"].Hodnota = SmerPruchodu.Odchod;
                            this.SetValues(DataItems["v4120"], iAdresovyBodTyp, bSnimac1, bSnimac2);
                        }
                        if (iAdresovyBodTyp == 8)
                        {
                            DataItems["v4120"].Hodnota = SmerPruchodu.Pruchod;
                            this.SetValues(DataItems["v4120"], iAdresovyBodTyp, bSnimac1, bSnimac2);
                        }
                        break;
                    }
                // Nothing depends on v1020, so a change to it writes no other row.
                case "v1020":
                    {
                        break;
                    }
                case "v2020":
                    {
                        // A change of read-out mode clears v2065 when v2060 is off, the same rule
                        // that applies when v2060 itself changes.
                        Boolean bV2060 = this.GetDataValueBool("v2060");
                        // v2065 is cleared whenever v2060 is off.
                        if (!bV2060)
                        {
                            DataItems["v2065"].Hodnota = false;
                            this.SetValues(DataItems["v2065"], iAdresovyBodTyp, bSnimac1, bSnimac2);
                        }
                        break;
                    }
                case "v2060":
                    {
                        Boolean bV2060 = this.GetDataValueBool("v2060");
                        if (!bV2060)
                        {
                            DataItems["v2065"].Hodnota = false;
                            this.SetValues(DataItems["v2065"], iAdresovyBodTyp, bSnimac1, bSnimac2);
                        }
                        break;
                    }
                case "v2070":
                    {
                        // This is the value just written, read back from DataItems. The type and
                        // reader flags, in contrast, come from the caller.
                        Boolean v2070 = this.GetDataValueBool("v2070");
                        if (iAdresovyBodTyp != 10 && iAdresovyBodTyp != 14 && iAdresovyBodTyp != 15)
                        {
                            if (v2070)
                            {
                                DataItems["v4100"].Hodnota = DataItems["v3110"].Hodnota;
                                this.SetValues(DataItems["v4100"], iAdresovyBodTyp, bSnimac1, bSnimac2);
                            }
                        }
                        if (iAdresovyBodTyp != 10 && iAdresovyBodTyp != 14 && iAdresovyBodTyp != 15)
                        {
                            if (v2070)
                            {
                                DataItems["v4110"].Hodnota = DataItems["v3100"].Hodnota;
                                this.SetValues(DataItems["v4110"], iAdresovyBodTyp, bSnimac1, bSnimac2);
                            }
                        }
                        // With v2070 on, v4040 takes reader 1's v3040. With it off, v2080 is
                        // cleared, because v2080 is only shown while v2070 is set.
                        if (v2070)
                        {
                            DataItems["v4040"].Hodnota = DataItems["v3040"].Hodnota;
                            this.SetValues(DataItems["v4040"], iAdresovyBodTyp, bSnimac1, bSnimac2);
                        }
                        if (!v2070)
                        {
                            DataItems["v2080"].Hodnota = false;
                            this.SetValues(DataItems["v2080"], iAdresovyBodTyp, bSnimac1, bSnimac2);
                        }
                        break;
                    }
                case "v2080":
                    {
                        // While v2080 is checked, v3050 and v4050 are both forced true. With v2080
                        // off and v2070 on, v4050 copies v3050 instead. Types 14 and 15 skip all
                        // three writes.
                        Boolean v2070 = this.GetDataValueBool("v2070");
                        Boolean v2080 = this.GetDataValueBool("v2080");
                        if (iAdresovyBodTyp != 14 && iAdresovyBodTyp != 15)
                        {
                            if (v2080)
                            {
                                DataItems["v3050"].Hodnota = true;
                                this.SetValues(DataItems["v3050"], iAdresovyBodTyp, bSnimac1, bSnimac2);
                            }
                            if (v2080)
                            {
                                DataItems["v4050"].Hodnota = true;
                                this.SetValues(DataItems["v4050"], iAdresovyBodTyp, bSnimac1, bSnimac2);
                            }
                            if (v2070 && !v2080)
                            {
                                DataItems["v4050"].Hodnota = DataItems["v3050"].Hodnota;
                                this.SetValues(DataItems["v4050"], iAdresovyBodTyp, bSnimac1, bSnimac2);
                            }
                        }
                        break;
                    }
                case "v3000":
                    {
                        // bSnimac1 holds the value already changed, so turning reader 1 off also
                        // turns off reader 2 and v2060.
                        if (!bSnimac1)
                        {
                            DataItems["v4000"].Hodnota = false;
                            this.SetValues(DataItems["v4000"], iAdresovyBodTyp, bSnimac1, bSnimac2);
                        }
                        if (!bSnimac1)
                        {
                            DataItems["v2060"].Hodnota = false;
                            this.SetValues(DataItems["v2060"], iAdresovyBodTyp, bSnimac1, bSnimac2);
                        }
                        break;
                    }
                case "v3040":
                    {
                        // Reader 2's v4040 follows v3040 whenever v2070 is checked. There is no
                        // type exception here.
                        Boolean v2070 = this.GetDataValueBool("v2070");
                        if (v2070)
                        {
                            DataItems["v4040"].Hodnota = DataItems["v3040"].Hodnota;
                            this.SetValues(DataItems["v4040"], iAdresovyBodTyp, bSnimac1, bSnimac2);
                        }
                        break;
                    }
                case "v3050":
                    {
                        Boolean v2070 = this.GetDataValueBool("v2070");
                        Boolean v2080 = this.GetDataValueBool("v2080");
                        // v3050 is read as a bool, so a null value copies false into v4050. The
                        // v1010 path copies the raw Hodnota instead.
                        Boolean v3050 = this.GetDataValueBool("v3050");
                        // Types 8, 10, 14 and 15 skip the update, while the v2080 path skips only
                        // 14 and 15.
                        if (iAdresovyBodTyp != 8 && iAdresovyBodTyp != 10 && iAdresovyBodTyp != 14 && iAdresovyBodTyp != 15)
                        {
                            if (v2080)
                            {
                                DataItems["v4050"].Hodnota = true;
                                this.SetValues(DataItems["v4050"], iAdresovyBodTyp, bSnimac1, bSnimac2);
                            }
                            if (v2070 && !v2080)
                            {
                                DataItems["v4050"].Hodnota = v3050;
                                this.SetValues(DataItems["v4050"], iAdresovyBodTyp, bSnimac1, bSnimac2);
                            }
                        }
                        break;
                    }
                case "v3100":
                    {
                        // This is the same v3100-to-v4110 mirror as in the v1010 and v2070 cases,
                        // started here from the reader 1 side.
                        Boolean v2070 = this.GetDataValueBool("v2070");
                        if (iAdresovyBodTyp != 10 && iAdresovyBodTyp != 14 && iAdresovyBodTyp != 15)
                        {
                            if (v2070)
                            {
                                DataItems["v4110"].Hodnota = DataItems["v3100"].Hodnota;
                                this.SetValues(DataItems["v4110"], iAdresovyBodTyp, bSnimac1, bSnimac2);
                            }
                        }
                        break;
                    }
                case "v3110":
                    {
                        // Mirrors v3110 into v4100 under the same type and v2070 conditions.
                        Boolean v2070 = this.GetDataValueBool("v2070");
                        if (iAdresovyBodTyp != 10 && iAdresovyBodTyp != 14 && iAdresovyBodTyp != 15)
                        {
                            if (v2070)
                            {
                                DataItems["v4100"].Hodnota = DataItems["v3110"].Hodnota;
                                this.SetValues(DataItems["v4100"], iAdresovyBodTyp, bSnimac1, bSnimac2);
                            }
                        }
                        break;
                    }
                case "v4000":
                    {
                        Boolean v4000 = this.GetDataValueBool("v4000");
                        // Turning reader 2 off clears v2070. That write then runs the v2070 rules
                        // and clears v2080.
                        if (!v4000)
                        {
                            DataItems["v2070"].Hodnota = false;
                            this.SetValues(DataItems["v2070"], iAdresovyBodTyp, bSnimac1, bSnimac2);
                        }
                        break;
                    }
            }
        }

        #endregion

        #region Events

        private void AdresovyBodVlastnostControl_Load(object sender, EventArgs e)
        {
        }

        /// <summary>
        /// Reacts to changes of one item. For Hodnota it updates the period mask and, outside a
        /// group pass, runs SetValues for the item, re-runs SetAccess for determinant Kods, and
        /// refreshes the tree. The data-change event is raised even inside a group pass. For
        /// Enabled it enables or disables the period row's buttons.
        /// </summary>
        private void AdresovyBodVlastnost_ChangedData(BaseObject sender, BaseObjectPropertyChangedEventArgs e)
        {
            // The cast assumes the sender is an AdresovyBodVlastnost. Only
            // InitRepositoryAndDataItems subscribes this handler, and it does so on such rows.
            AdresovyBodVlastnost adresovyBodVlastnost = (AdresovyBodVlastnost)sender;
            if (e.PropertyName == "Hodnota")
            {
                // The mask is updated on every change, including changes made during a group pass,
                // so a period row rewritten by SetValues shows its new unit.
                if (spinPeriodaEditors.Contains(adresovyBodVlastnost.Kod))
                {
                    ((RepositoryItemSpinEdit)this.RepositoryItems[adresovyBodVlastnost.Kod]).Mask.EditMask = GetSpinPeriodaEditMask(adresovyBodVlastnost.Hodnota);
                }
                if (!this.groupEdit)
                {
                    // Inside this block every further ChangedData only updates masks and raises
                    // the change event.
                    this.groupEdit = true;
                    this.trlVlastnost.BeginUpdate();
                    // The type and reader flags are read after the change, so they already reflect
                    // it when the changed row is v1010, v3000 or v4000.
                    this.SetValues(adresovyBodVlastnost, this.AdrBodTypInt, this.Snimac1, this.Snimac2);
                    // SetAccess runs after SetValues, so it sees the dependent values just
                    // written. For example, it sees v2080 cleared after v2070 was unchecked.
                    if (accessDeterminants.Contains(adresovyBodVlastnost.Kod))
                    {
                        this.SetAccess();
                    }
                    this.trlVlastnost.EndUpdate();
                    this.groupEdit = false;
                    this.trlVlastnost.RefreshDataSource();
                }
                // This is raised for every Hodnota change, including nested ones, so a single user
                // edit can raise it several times.
                this.ThrowDataChangeEvent();
            }
            if (e.PropertyName == "Enabled")
            {
                if (spinPeriodaEditors.Contains(adresovyBodVlastnost.Kod))
                {
                    // The loop covers the spin button as well, so a disabled period row can
                    // neither spin nor change unit.
                    RepositoryItemSpinEdit repository_item = (RepositoryItemSpinEdit)this.RepositoryItems[adresovyBodVlastnost.Kod];
                    foreach (DevExpress.XtraEditors.Controls.EditorButton itemButtons in repository_item.Buttons)
                    {
                        itemButtons.Enabled = adresovyBodVlastnost.Enabled;
                    }
                }
            }
        }

        /// <summary>
        /// Assigns the Kod's editor to value cells and makes it read-only when the row is disabled.
        /// Rows without a repository item use the column's default editor.
        /// </summary>
        private void trlVlastnost_CustomNodeCellEdit(object sender, GetCustomNodeCellEditEventArgs e)
        {
            if (e.Column != this.tlcHodnota)
            {
                return;
            }
            AdresovyBodVlastnost adresovyBodVlastnost = (AdresovyBodVlastnost)this.trlVlastnost.GetDataRecordByNode(e.Node);

            if (!this.RepositoryItems.ContainsKey(adresovyBodVlastnost.Kod))
            {
                return;
            }
            e.RepositoryItem = this.RepositoryItems[adresovyBodVlastnost.Kod];
            // ReadOnly is set on the shared repository item each time a cell asks for it, so it
            // reflects the row currently being drawn or edited.
            e.RepositoryItem.ReadOnly = !adresovyBodVlastnost.Enabled;
            // Non-text editors post each change at once, so dependent rows update while the user
            // is still in the cell. Text editors commit when the editor closes.
            if (!this.textEditors.Contains(adresovyBodVlastnost.Kod))
            {
                // Removing before adding leaves exactly one subscription, even though this handler
                // runs for every cell request.
                e.RepositoryItem.EditValueChanged -= new EventHandler(this.RepositoryItem_EditValueChanged);
                e.RepositoryItem.EditValueChanged += new EventHandler(this.RepositoryItem_EditValueChanged);
            }
        }

        private void trlVlastnost_NodeCellStyle(object sender, GetCustomNodeCellStyleEventArgs e)
        {
            if (e.Column != this.tlcHodnota)
            {
                return;
            }
            AdresovyBodVlastnost adresovyBodVlastnost = (AdresovyBodVlastnost)this.trlVlastnost.GetDataRecordByNode(e.Node);
            // Value cells of disabled rows are drawn grey. Group headers are never enabled, so
            // they always look grey.
            e.Appearance.BackColor = adresovyBodVlastnost.Enabled ? System.Drawing.Color.White : System.Drawing.Color.Silver;
        }

        /// <summary>
        /// The editor instance exists only after it is shown, so limits and items are applied here.
        /// </summary>
        private void trlVlastnost_ShownEditor(object sender, EventArgs e)
        {
            this.SetEditor();
        }

        /// <summary>
        /// Posts non-text editor changes into the row as soon as the value changes.
        /// </summary>
        private void RepositoryItem_EditValueChanged(object sender, EventArgs e)
        {
            // Values set programmatically during a group pass are not posted back.
            if (this.groupEdit)
            {
                return;
            }
            // PostEditor writes the editor's value into the bound row straight away, without
            // waiting for the editor to close.
            this.trlVlastnost.PostEditor();
        }

        /// <summary>
        /// Cycles the unit of the focused period: 0→1→2→0. For the rows in
        /// spinPeriodaSMunitEditors, 2 is skipped, so they alternate 0↔1. The number is kept as it
        /// is. ShowEditor reopens the cell so SetEditor applies the new unit's limits. A null value
        /// throws here.
        /// </summary>
        private void SpinPeriodaEditor_ButtonClick(object sender, DevExpress.XtraEditors.Controls.ButtonPressedEventArgs e)
        {
            // The row is taken from the focused node, which owns the only active editor.
            AdresovyBodVlastnost adresovyBodVlastnost = ((BRILAVIO.Controls.DevExpr.XtraTreeList.TreeList)this.trlVlastnost).GetFocusedRecord<AdresovyBodVlastnost>();
            SpinEdit spinEdit = (SpinEdit)sender;
            Perioda perioda = (Perioda)adresovyBodVlastnost.Hodnota;
            Int32 actualUnitType = (Int32)perioda.Jednotka;
            Int32 nextUnitType = actualUnitType == 2 ? 0 : actualUnitType + 1;
            if (nextUnitType == 2 && this.spinPeriodaSMunitEditors.Contains(adresovyBodVlastnost.Kod))
            {
                nextUnitType = 0;
            }
            // A new Perioda is assigned instead of editing the old object, so the change passes
            // through Hodnota. The number is kept: 90 seconds becomes 90 minutes, and SetEditor
            // then shows 54 for v3070 on type 6.
            adresovyBodVlastnost.Hodnota = new Perioda(perioda.Hodnota, (PeriodaJednotka)nextUnitType);
            this.trlVlastnost.ShowEditor();
        }

        private void ButtonEditor_ButtonClick(object sender, DevExpress.XtraEditors.Controls.ButtonPressedEventArgs e)
        {
            // The row comes from the focused node. Buttons appear only in the active editor of the
            // focused cell.
            AdresovyBodVlastnost adresovyBodVlastnost = ((BRILAVIO.Controls.DevExpr.XtraTreeList.TreeList)this.trlVlastnost).GetFocusedRecord<AdresovyBodVlastnost>();
            // Buttons[0] opens the transfer list for this Kod. Kods not listed here open nothing.
            if (e.Button == ((ButtonEdit)sender).Properties.Buttons[0])
            {
                frmList frmTransfer = null;
                if (adresovyBodVlastnost.Kod == "v2120")
                {
                    frmTransfer = this.GetTransferList(KodAgenda.AccessSkupinaDni);
                }
                if (adresovyBodVlastnost.Kod == "v3030" || adresovyBodVlastnost.Kod == "v4030")
                {
                    frmTransfer = this.GetTransferList(KodAgenda.AccessSnimac);
                }
                if (adresovyBodVlastnost.Kod == "v3090" || adresovyBodVlastnost.Kod == "v4090")
                {
                    frmTransfer = this.GetTransferList(KodAgenda.AccessPristupoveSkupiny);
                }
                if (adresovyBodVlastnost.Kod == "v3100" || adresovyBodVlastnost.Kod == "v4100" || adresovyBodVlastnost.Kod == "v3110" || adresovyBodVlastnost.Kod == "v4110")
                {
                    frmTransfer = this.GetTransferList(KodAgenda.AccessReleSpinac);
                }
                if (adresovyBodVlastnost.Kod == "v3145" || adresovyBodVlastnost.Kod == "v4145")
                {
                    frmTransfer = this.GetTransferList(KodAgenda.AccessPribuznostPrvku);
                }
                if (adresovyBodVlastnost.Kod == "v3175" || adresovyBodVlastnost.Kod == "v4175")
                {
                    frmTransfer = this.GetTransferList(KodAgenda.AccessSkupinaUdalosti);
                }
                if (frmTransfer != null)
                {
                    // ShowDialog blocks until the window closes. A pick made in it raises
                    // OnRecordTransfer, which writes the value into the focused row.
                    frmTransfer.ShowDialog(this);
                    frmTransfer.Focus();
                }
            }
            // Buttons[1] is the Close button added in GetRepositoryItem and clears the value.
            if (e.Button == ((ButtonEdit)sender).Properties.Buttons[1])
            {
                // Assigning null goes through Hodnota like any other edit, so rows that depend on
                // this Kod are updated.
                adresovyBodVlastnost.Hodnota = null;
            }
        }

        private void TransferList_OnRecordTransfer(object sender, BRILAVIO.BriroVio.Client.GlobalWin.Events.RecordTransferEventArgs e)
        {
            // Selections of zero or several records are ignored. The picked record goes to
            // whichever row has focus when the transfer fires.
            if (e.Records.Count != 1)
            {
                return;
            }
            AdresovyBodVlastnost adresovyBodVlastnost = ((BRILAVIO.Controls.DevExpr.XtraTreeList.TreeList)this.trlVlastnost).GetFocusedRecord<AdresovyBodVlastnost>();
            // The result of EditRecord() on the picked record becomes the new Hodnota, and the
            // change runs the normal ChangedData pass.
            adresovyBodVlastnost.Hodnota = e.Records[0].EditRecord();
        }

        #endregion

        #region Override

        /// <summary>
        /// Tabulka.
        /// </summary>
        protected override string GetPrvekAlias()
        {
            // The alias also forms the resource key used by GetCaption.
            return "AdresovyBodVlastnost";
        }

        /// <summary>
        /// Vrací název agendy.
        /// </summary>
        /// <returns></returns>
        protected override string GetCaption()
        {
            // Uses the localized caption and falls back to the alias when the resource is missing.
            string retVal = String.Format("AgendaItemPrvek_AdresovyBod_{0}", this.GetPrvekAlias());
            // Example: the key looked up is "AgendaItemPrvek_AdresovyBod_AdresovyBodVlastnost".
            retVal = ResourceManager.ObjectRM.GetString(retVal);
            if (retVal == null)
            {
                retVal = this.GetPrvekAlias();
            }
            return retVal;
        }

        /// <summary>
        /// Change data.
        /// </summary>
        protected override void OnDataChange()
        {
            // Every new Data assignment rebuilds editors, dictionaries and access flags through
            // the DataSource setter. The cast throws if Data is not a List<AdresovyBodVlastnost>.
            this.DataSource = (List<AdresovyBodVlastnost>)this.Data;
        }

        /// <summary>
        /// Layout.
        /// </summary>
        /// <returns>Layout definice.</returns>
        public override FormLayoutDefinition GetLayout()
        {
            return null;
        }

        /// <summary>
        /// Set Layout.
        /// </summary>
        /// <param name="layoutDefinition">Definice layoutu.</param>
        public override void SetLayout(FormLayoutDefinition layoutDefinition)
        {
        }

        /// <summary>
        /// Proměnná, která určuje, zda lze data upravit.
        /// </summary>
        public override bool EditAble
        {
            get
            {
                return this.editable;
            }
            // Only stores the flag. It does not change the tree's editability or any row's
            // Enabled.
            set
            {
                // Writing the current value again does nothing.
                if (value == this.editable)
                {
                    return;
                }
                this.editable = value;
            }
        }

        #endregion

        protected override void Dispose(bool disposing)
        {
            // Designer components are released only when called with disposing true; the base
            // class then releases the control itself.
            if (disposing && (this.components != null))
            {
                this.components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Builds the tree and its five columns. The filter condition on tlcVisible with Value1
        /// false, together with EnableFiltering, keeps rows whose Visible flag is false out of
        /// view. The tree's NodeCellStyle, CustomNodeCellEdit and ShownEditor events are connected
        /// here to the handlers above.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(AdresovyBodVlastnostControl));
            DevExpress.XtraTreeList.FilterCondition filterCondition1 = new DevExpress.XtraTreeList.FilterCondition();
            this.tlcVisible = new DevExpress.XtraTreeList.Columns.TreeListColumn();
            this.trlVlastnost = new EditControlTree();
            this.tlcNazev = new DevExpress.XtraTreeList.Columns.TreeListColumn();
            this.tlcHodnota = new DevExpress.XtraTreeList.Columns.TreeListColumn();
            this.tlcEnabled = new DevExpress.XtraTreeList.Columns.TreeListColumn();
            this.tlcSort = new DevExpress.XtraTreeList.Columns.TreeListColumn();
            ((System.ComponentModel.ISupportInitialize)(this.trlVlastnost)).BeginInit();
            this.SuspendLayout();
            // 
            // tlcVisible
            // 
            resources.ApplyResources(this.tlcVisible, "tlcVisible");
            this.tlcVisible.FieldName = "Visible";
            this.tlcVisible.Name = "tlcVisible";
            // 
            // trlVlastnost
            // 
            this.trlVlastnost.Columns.AddRange(new DevExpress.XtraTreeList.Columns.TreeListColumn[] {
            this.tlcNazev,
            this.tlcHodnota,
            this.tlcVisible,
            this.tlcEnabled,
            this.tlcSort});
            resources.ApplyResources(this.trlVlastnost, "trlVlastnost");
            this.trlVlastnost.EditAble = true;
            filterCondition1.Column = this.tlcVisible;
            filterCondition1.Condition = DevExpress.XtraTreeList.FilterConditionEnum.Equal;
            filterCondition1.Value1 = false;
            this.trlVlastnost.FilterConditions.AddRange(new DevExpress.XtraTreeList.FilterCondition[] {
            filterCondition1});
            this.trlVlastnost.KeyFieldName = "IdRecord";
            this.trlVlastnost.Name = "trlVlastnost";
            this.trlVlastnost.OptionsBehavior.EnableFiltering = true;
            this.trlVlastnost.OptionsMenu.EnableColumnMenu = false;
            this.trlVlastnost.OptionsMenu.EnableFooterMenu = false;
            this.trlVlastnost.OptionsView.AutoWidth = false;
            this.trlVlastnost.OptionsView.ShowIndicator = false;
            this.trlVlastnost.ParentFieldName = "IdParent";
            this.trlVlastnost.RootValue = null;
            this.trlVlastnost.NodeCellStyle += new DevExpress.XtraTreeList.GetCustomNodeCellStyleEventHandler(this.trlVlastnost_NodeCellStyle);
            this.trlVlastnost.CustomNodeCellEdit += new DevExpress.XtraTreeList.GetCustomNodeCellEditEventHandler(this.trlVlastnost_CustomNodeCellEdit);
            this.trlVlastnost.ShownEditor += new System.EventHandler(this.trlVlastnost_ShownEditor);
            // 
            // tlcNazev
            // 
            resources.ApplyResources(this.tlcNazev, "tlcNazev");
            this.tlcNazev.FieldName = "Nazev";
            this.tlcNazev.Name = "tlcNazev";
            this.tlcNazev.OptionsColumn.AllowEdit = false;
            this.tlcNazev.OptionsColumn.AllowFocus = false;
            this.tlcNazev.OptionsColumn.AllowMove = false;
            this.tlcNazev.OptionsColumn.AllowMoveToCustomizationForm = false;
            this.tlcNazev.OptionsColumn.AllowSort = false;
            this.tlcNazev.OptionsColumn.ReadOnly = true;
            this.tlcNazev.OptionsColumn.ShowInCustomizationForm = false;
            // 
            // tlcHodnota
            // 
            this.tlcHodnota.AppearanceCell.Options.UseTextOptions = true;
            this.tlcHodnota.AppearanceCell.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Near;
            resources.ApplyResources(this.tlcHodnota, "tlcHodnota");
            this.tlcHodnota.FieldName = "EditValue";
            this.tlcHodnota.Name = "tlcHodnota";
            this.tlcHodnota.OptionsColumn.AllowMove = false;
            this.tlcHodnota.OptionsColumn.AllowMoveToCustomizationForm = false;
            this.tlcHodnota.OptionsColumn.AllowSort = false;
            this.tlcHodnota.OptionsColumn.ShowInCustomizationForm = false;
            // 
            // tlcEnabled
            // 
            resources.ApplyResources(this.tlcEnabled, "tlcEnabled");
            this.tlcEnabled.FieldName = "Enabled";
            this.tlcEnabled.Name = "tlcEnabled";
            // 
            // tlcSort
            // 
            resources.ApplyResources(this.tlcSort, "tlcSort");
            this.tlcSort.FieldName = "Sort";
            this.tlcSort.Name = "tlcSort";
            // 
            // AdresovyBodVlastnostControl
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.trlVlastnost);
            this.Name = "AdresovyBodVlastnostControl";
            this.Load += new System.EventHandler(this.AdresovyBodVlastnostControl_Load);
            ((System.ComponentModel.ISupportInitialize)(this.trlVlastnost)).EndInit();
            this.ResumeLayout(false);

        }
    }
}
