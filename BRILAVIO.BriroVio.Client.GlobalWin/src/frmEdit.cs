/*
 * Lets the user edit one agenda record in a ribbon form. The parameterised constructor builds one
 * layout item per agenda element in InitEditControls, and elements without a plain editor get
 * their own embedded tab page. Assigning EditRecord attaches the embedded data packs, binds the
 * controls, refreshes ribbon state and applies agenda rights. Ribbon_ItemClick handles every
 * button: it moves through the parent frmList's positions, creates, copies, saves and deletes
 * through Exec, and sends clipboard actions to the last focused clipboard-capable control. Exec
 * validates, calls agenda.ExecRecordTry and retries after the duplicity, record-changed and
 * troubles dialogs, and CheckChanges offers to save before navigation or closing.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;

using DevExpress.XtraBars;

using BRILAVIO.BriroVio.Client.Global;
using BRILAVIO.BriroVio.Client.GlobalWin.Controls;
using BRILAVIO.BriroVio.Client.GlobalWin.Events;
using BRILAVIO.BriroVio.Client.GlobalWin.ModuleRegister;
using BRILAVIO.BriroVio.Client.BaseObjects;

using BRILAVIO.Controls;
using BRILAVIO.Controls.DevExpr;
using BRILAVIO.Controls.DevExpr.XtraEditors;
using BRILAVIO.Controls.DevExpr.XtraBars.Ribbon;
using BRILAVIO.Controls.DevExpr.Interface;
using DevExpress.XtraLayout;

using System.Drawing;

namespace BRILAVIO.BriroVio.Client.GlobalWin
{
    /// <summary>
    /// Editační form - slouží k editaci prvků agendy.
    /// </summary>
    public partial class frmEdit : frmBase
    {
        #region Data

        #region Fields

        /// <summary>
        /// Supplies records, controls, rights, captions and validation. Only the parameterised
        /// constructor sets it, so a form built with the parameterless constructor has no agenda.
        /// </summary>
        private Agenda agenda;
        /// <summary>
        /// Backing field of EditRecord. Writing it directly skips all the wiring done in the
        /// property setter.
        /// </summary>
        protected EditRecord editRecord;
        /// <summary>
        /// List form whose position events drive the navigation buttons. It is null when the form
        /// has no list, and it is cleared when the list closes.
        /// </summary>
        private frmList parentList;
        /// <summary>
        /// Last position snapshot taken from parentList in RefreshZobrazitItems. Navigation and the
        /// post-delete reload read it, and nothing here clears it when the list goes away.
        /// </summary>
        private ListPositionInfo listInfo;
        /// <summary>
        /// Embedded controls created by InitEmbeddedControl, one for each element that the agenda
        /// gives no plain edit control.
        /// </summary>
        private List<EmbeddedControl> embeddedControls;
        /// <summary>
        /// Edit controls that implement ILayoutControlLoadSave, whose layouts are saved and
        /// restored together with the form layout.
        /// </summary>
        private List<ILayoutControlLoadSave> layoutSetControls;

        /// <summary>
        /// Client wrappers for the data packs, at most one per PrvekAlias, kept up to date by
        /// SetEmbeddedDataPackClient.
        /// </summary>
        private List<EmbeddedDataPackClient> embeddedDataPacksClient;

        /// <summary>
        /// A non-null value puts the form in history mode, which drives History, the caption, the
        /// read-only items and the hidden buttons.
        /// </summary>
        private EditRecord lastHistoryRecord;

        /// <summary>
        /// Poslední aktivní control.
        /// </summary>
        private Control lastFocusedControl;

        /// <summary>
        /// Whether Exec closes the form after a successful delete.
        /// </summary>
        private bool closeAfterDelete = true;

        #endregion Fields

        #region Events

        /// <summary>
        /// Událost - pokud se v editačním formuláři změní na jakékoli zobrazení.
        /// </summary>
        public event EditFormRecordChangedEventHandler EditFormRecordChanged;

        /// <summary>
        /// Událost - pokud byl záznam uložen.
        /// </summary>
        public event EditRecordExecutedEventHandler EditRecordSaved;

        #endregion Events

        #region Overrides

        /// <summary>
        /// Reports frmEdit as the form type to the frmBase machinery.
        /// </summary>
        protected override Type Type { get { return typeof(frmEdit); } }

        /// <summary>
        /// Záznam v editačním formu.
        /// </summary>
        public virtual EditRecord EditRecord
        {
            get { return editRecord; }
            set
            {
                // Assigning the same instance does not rebind. A null value is ignored, so a
                // failed load leaves the previous record on screen.
                if (value == editRecord) { return; }
                if (value == null) { return; }

                editRecord = value;

                EmbeddedDataPack dp;
                EmbeddedDataPackClient dpc;

                // Aliases of the data packs that are copied with the record. They are fetched once
                // for each assignment.
                List<string> pomListKopirovat = new CommonClient().GetAgendaDataPackSloupceForCopy(EditRecord.IdAgenda);

                // Each embedded control gets a fresh data pack and client from the registry,
                // looked up by the control's alias.
                foreach (EmbeddedControl item in this.EmbeddedControls)
                {
                    dp = ModuleRegister.ModuleRegister.ObjectRegister.GetEmbeddedDataPack(item.PrvekAlias);
                    dpc = ModuleRegister.ModuleRegister.ObjectRegister.GetEmbeddedDataPackClient(item.PrvekAlias);

                    // A control with no registered pack or client is skipped and gets no data from
                    // this record.
                    if (dp != null && dpc != null)
                    {
                        dp.ParentRecord = this.editRecord;
                        dpc.DataPack = dp;
                        dpc.EmbeddedControl = item;

                        // pokud kopirujeme a je to agendaPrvek pro kopirování -> načteme data a dáme je do controlu
                        if (this.editRecord.IsNewCopy && pomListKopirovat.Contains(dp.PrvekAlias))
                        {
                            // For a new copy the pack data is loaded at once and pushed into the
                            // control, so the copied content shows before the first save.
                            this.EmbeddedDataPackDataLoad(dp);
                            dpc.EmbeddedControl.Data = dp.Data;
                            dpc.EmbeddedControl.ParentRecord = dp.ParentRecord;
                        }
                        // set v editRecordu
                        this.editRecord.AddEmbeddedDataPack(dp);

                        // set do controlu
                        EmbeddedControl control = item;
                        // Stores the pack and control in EmbeddedDataPacksClient. An existing
                        // entry with the same alias is updated; otherwise another client is
                        // fetched from the registry.
                        this.SetEmbeddedDataPackClient(dp, ref control);
                    }
                }

                ((BaseObject)this.editRecord).ChangedData += new
                    BaseObjectPropertyChangeEvent(editRecord_ChangedData);

                // Binding happens after the packs are attached to the record. User-defined columns
                // are bound separately by BindCustomControls.
                this.agenda.BindControlsToEditRecord(layoutControl, EditRecord);
                this.BindCustomControls();

                // RefreshFormItems updates the caption, status bar and record buttons.
                // RefreshZobrazitItems enables navigation from the parent list's position.
                this.RefreshFormItems();
                this.RefreshZobrazitItems();

                // Listeners hear about every record assignment, and they hear again each time the
                // form is activated.
                if (this.EditFormRecordChanged != null)
                {
                    this.EditFormRecordChanged(this, new EditFormRecordChangedEventArgs(EditRecord));
                }

                // Rights depend on IsNew, so they are applied after the new record is in place.
                // Subclasses get OnEditRecordChange last and see a fully bound form.
                this.ApplyPravoAgenda();
                this.AdjustItemLinksSize();
                this.OnEditRecordChange(this.EditRecord);
            }
        }

        /// <summary>
        /// Předek volající editační form - listovací form, kvůli kterému se pak aktualizují data.
        /// </summary>
        public frmList ParentList
        {
            get { return parentList; }
            set 
            {
                // Assigning the same list is a no-op, so the handlers are never attached twice.
                if (parentList == value) { return; }

                // Detaching from the old list stops its position and close events from reaching
                // this form.
                if (parentList != null)
                {
                    parentList.ListRecordPositionChanded -= new ListRecordPositionChandedEventHandler(parentList_ListRecordPositionChanded);
                    parentList.FormClosed -= new FormClosedEventHandler(parentList_FormClosed);
                }

                parentList = value;

                if (parentList != null)

                {
                    parentList.ListRecordPositionChanded += new ListRecordPositionChandedEventHandler(parentList_ListRecordPositionChanded);
                    parentList.FormClosed += new FormClosedEventHandler(parentList_FormClosed);
                }
            }
        }

        /// <summary>
        /// Agenda pro záznam.
        /// </summary>
        public Agenda Agenda { get { return agenda; } }

        /// <summary>
        /// Zda se jedná o historii.
        /// </summary>
        public bool History
        {
            // True exactly when a history record was passed to the constructor. It never changes
            // after construction.
            get { return (this.lastHistoryRecord != null); }
        }


        /// <summary>
        /// Events from any list other than the current parent are ignored. Otherwise the navigation
        /// buttons are re-evaluated for the new list position.
        /// </summary>
        private void parentList_ListRecordPositionChanded(frmList sender)
        {
            if (sender != parentList) { return; }

            RefreshZobrazitItems();
        }

        /// <summary>
        /// The field is cleared directly rather than through ParentList, because the closed list
        /// needs no unsubscribe. RefreshZobrazitItems then disables all navigation buttons.
        /// </summary>
        private void parentList_FormClosed(object sender, FormClosedEventArgs e)
        {
            if (sender != parentList) { return; }

            this.parentList = null;
            this.RefreshZobrazitItems();
        }


        #endregion Overrides

        #region protected Properties

        /// <summary>
        /// Created on first access, so callers never get null.
        /// </summary>
        protected List<ILayoutControlLoadSave> LayoutSetControls
        {
            get
            {
                if (layoutSetControls == null)
                {
                    layoutSetControls = new List<ILayoutControlLoadSave>();
                }
                return layoutSetControls;
            }
        }

        /// <summary>
        /// Created on first access, so callers never get null.
        /// </summary>
        protected List<EmbeddedControl> EmbeddedControls
        {
            get
            {
                if (embeddedControls == null)
                {
                    embeddedControls = new List<EmbeddedControl>();
                }
                return embeddedControls;
            }
        }

        /// <summary>
        /// Created on first access, so callers never get null.
        /// </summary>
        protected List<EmbeddedDataPackClient> EmbeddedDataPacksClient
        {
            get
            {
                if (embeddedDataPacksClient == null)
                {
                    embeddedDataPacksClient = new List<EmbeddedDataPackClient>();
                }
                return embeddedDataPacksClient;
            }
        }

        #endregion protected Properties

        #region public override Methods

        /// <summary>
        /// Collects a child layout from each embedded control, keyed by its PrvekAlias, and from
        /// each layout-saving control, keyed by GetLayoutIdentifier, skipping controls that return
        /// null. For example, with one embedded control and no layout-saving controls, the root
        /// layout carries one child whose Identifier is that control's alias.
        /// </summary>
        public override FormLayoutDefinition GetLayout()
        {
            List<FormLayoutDefinition> childLayouts = new List<FormLayoutDefinition>();
            FormLayoutDefinition layout = null;

            foreach (EmbeddedControl item in this.EmbeddedControls)
            {
                layout = item.GetLayout();
                if (layout != null)
                {
                    layout.Identifier = item.PrvekAlias;
                    childLayouts.Add(layout);
                }
            }

            foreach (ILayoutControlLoadSave item in this.LayoutSetControls)
            {
                layout = item.GetLayout();
                if (layout != null)
                {
                    layout.Identifier = item.GetLayoutIdentifier();
                    childLayouts.Add(layout);
                }
            }
            // The layoutControl layout is the returned root, and the collected list replaces its
            // ChildLayouts.
            layout = this.layoutControl.GetLayout();
            layout.ChildLayouts = childLayouts;

            return layout;
        }

        /// <summary>
        /// Applies the root layout first, then gives each control the first child layout whose
        /// Identifier matches. A control with no matching child keeps its current layout, and with
        /// duplicate identifiers the first one wins.
        /// </summary>
        public override void SetLayout(FormLayoutDefinition layoutDefinition)
        {
            this.layoutControl.SetLayout(layoutDefinition);

            foreach (EmbeddedControl item in this.EmbeddedControls)
            {
                foreach (FormLayoutDefinition form in layoutDefinition.ChildLayouts)
                {
                    if (form.Identifier == item.PrvekAlias)
                    {
                        item.SetLayout(form);
                        break;
                    }
                }
            }

            foreach (ILayoutControlLoadSave item in this.LayoutSetControls)
            {
                foreach (FormLayoutDefinition form in layoutDefinition.ChildLayouts)
                {
                    if (form.Identifier == item.GetLayoutIdentifier())
                    {
                        item.SetLayout(form);
                        break;
                    }
                }
            }
        }

        #endregion public override Methods

        #endregion Data

        #region Constructors

        /// <summary>
        /// Defaultní konstruktor (designer).
        /// </summary>
        public frmEdit()
        {
            // Only builds the designer controls. The agenda stays unset, so this constructor is
            // limited to designer use.
            InitializeComponent();
        }

        /// <summary>
        /// Konstruktor pro standard.
        /// </summary>
        /// <param name="agenda">Agenda pro tento editační formulář</param>
        /// <param name="lastHistoryRecord">Záznam v historii</param>
        public frmEdit(Agenda agenda, EditRecord lastHistoryRecord)
            : this(agenda, lastHistoryRecord, true)
        { }

        /// <summary>
        /// Konstruktor pro standard.
        /// </summary>
        /// <param name="agenda">Agenda pro tento editační formulář</param>
        /// <param name="lastHistoryRecord">Záznam v historii</param>
        /// <param name="callOnContructorSection">Indikuje, zda bude volána metoda OnConstructor</param>
        public frmEdit(Agenda agenda, EditRecord lastHistoryRecord, bool callOnContructorSection)
        {
            // Designer controls must exist before anything else here touches them.
            InitializeComponent();

            rpgDefiniceObdobi.Initialize();

            // The agenda and the history record must be set before Localize, InitEditControls and
            // SetVisibilityOfFormItems, because all three read them.
            this.agenda = agenda;
            this.lastHistoryRecord = lastHistoryRecord;

            this.IconImageIndex = this.Agenda.ImageIndex;

            // The ImageIndex values set in the designer index into these shared image lists.
            this.rbcRibbon.Images = ResourceManager.ObjectRM.SmallImages;
            this.rbcRibbon.LargeImages = ResourceManager.ObjectRM.LargeImages;

            // Every BarBaseButtonItem already on the ribbon is routed to Ribbon_ItemClick. Items
            // added after this loop are not hooked.
            foreach (BarItem item in rbcRibbon.Items)
            {
                if (item is BarBaseButtonItem)
                {
                    ((BarBaseButtonItem)item).ItemClick +=
                        new ItemClickEventHandler(Ribbon_ItemClick);
                }
            }

            // Localize runs before the edit items exist; InitEditControls sets their captions
            // itself. Its RefreshFormItems call, made while EditRecord is still null, hides the
            // status bar and disables the record buttons.
            this.Localize();
            this.InitEditControls();
            // Visibility depends on History and KodAgenda, both known by this point.
            this.SetVisibilityOfFormItems();

            // A change of rights either closes the form or re-applies the rights (see
            // Agenda_CompetenceDataChanged).
            this.Agenda.CompetenceDataChanged +=
                new EventHandler(Agenda_CompetenceDataChanged);

            // Clipboard buttons stay disabled until a clipboard-capable control receives focus.
            this.SetUpravyEnabledSystem(false);

            // Runs after the visibility rules, so that groups are sized and hidden by their
            // remaining visible items.
            AdjustItemLinksSize();

            // When false, OnConstructor is not called here and is left to the caller.
            if (callOnContructorSection)
            {
                this.OnConstructor();
            }

            // On each activation the form raises EditFormRecordChanged again with the current
            // record.
            Activated += new EventHandler(frmEdit_Activated);
        }

        #endregion Constructors

        #region Methods

        #region Metody volané v rámci události

        /// <summary>
        /// Nasteavi prava podle aplikovaneho pravAgenda.
        /// </summary>
        private void ApplyPravoAgenda()
        {
            // The right that the clipboard buttons require follows the record state: ApplyToNew
            // for a new record, ApplyToUpdate for an existing one. A null record counts as
            // existing.
            bbiUpravyKopirovat.OptionTypeAgenda =
                (this.editRecord != null && this.editRecord.IsNew)
                ? OptionTypeAgenda.ApplyToNew : OptionTypeAgenda.ApplyToUpdate;
            bbiUpravyVlozit.OptionTypeAgenda =
                (this.editRecord != null && this.editRecord.IsNew)
                ? OptionTypeAgenda.ApplyToNew : OptionTypeAgenda.ApplyToUpdate;
            bbiUpravyVybratVse.OptionTypeAgenda =
                (this.editRecord != null && this.editRecord.IsNew)
                ? OptionTypeAgenda.ApplyToNew : OptionTypeAgenda.ApplyToUpdate;
            bbiUpravyVyjmout.OptionTypeAgenda =
                (this.editRecord != null && this.editRecord.IsNew)
                ? OptionTypeAgenda.ApplyToNew : OptionTypeAgenda.ApplyToUpdate;
            bbiUpravyVymazat.OptionTypeAgenda =
                (this.editRecord != null && this.editRecord.IsNew)
                ? OptionTypeAgenda.ApplyToNew : OptionTypeAgenda.ApplyToUpdate;

            // The ribbon enables or disables items by comparing their OptionTypeAgenda with the
            // agenda's rights.
            rbcRibbon.ApplyPravoAgenda(this.agenda.PravoApplyItems);

            // The result is nullable. Only an explicit true makes the layout editable; null or
            // false make it read-only.
            bool? zadanaPrava = this.agenda.GetPravoApplyType(
                (this.editRecord != null && this.editRecord.IsNew)
                ? OptionTypeAgenda.ApplyToNew : OptionTypeAgenda.ApplyToUpdate);

            this.layoutControl.SetEditAbleAgenda(zadanaPrava != null && (bool)zadanaPrava);
        }

        /// <summary>
        /// Printing uses the edit form type, the agenda, the print button and the layout control.
        /// </summary>
        protected override FormPrintInfo CreatePrintInfo()
        {
            return new FormPrintInfo(FormType.Edit, this.Agenda, this.bbiDataTisk, this.layoutControl);
        }

        /// <summary>
        /// Metoda nasetuje viditelnost nekterych menu itemu.
        /// Viditelnost zavisi na historii.
        /// Také zde dopišu visibility, která chci automaticky upravit podle agendy.
        /// </summary>
        private void SetVisibilityOfFormItems()
        {
            // In history mode the record-changing buttons and the history button are hidden, and
            // so is the rpgUpravy group.
            this.bbiZaznamNovy.SetVisibilitySystem(this.History ? BarItemVisibility.Never : BarItemVisibility.Always);
            this.bbiZaznamKopie.SetVisibilitySystem(this.History ? BarItemVisibility.Never : BarItemVisibility.Always);
            this.bbiZaznamSmazat.SetVisibilitySystem(this.History ? BarItemVisibility.Never : BarItemVisibility.Always);
            this.bbiZaznamUlozit.SetVisibilitySystem(this.History ? BarItemVisibility.Never : BarItemVisibility.Always);
            this.bbiZaznamUlozitNovy.SetVisibilitySystem(this.History ? BarItemVisibility.Never : BarItemVisibility.Always);
            this.bbiZaznamUlozitZavrit.SetVisibilitySystem(this.History ? BarItemVisibility.Never : BarItemVisibility.Always);
            this.bbiZobrazitHistorie.SetVisibilitySystem(this.History ? BarItemVisibility.Never : BarItemVisibility.Always);
            this.rpgUpravy.Visible = !this.History;

            // výjimky
            if (this.agenda.KodAgenda == KodAgenda.AgendaErrorTrap)
            {
                // The per-agenda exceptions run after the history rules and can only hide more,
                // never show.
                this.bbiZobrazitHistorie.SetVisibilitySystem(BarItemVisibility.Never);
                this.rpgUpravy.Visible = false;
                this.rpgZaznam.Visible = false;
            }
            if (this.agenda.KodAgenda == KodAgenda.VyberOdberMistaEdit)
            {
                this.bbiZaznamUlozitNovy.SetVisibilitySystem(BarItemVisibility.Never);
            }
            if (this.agenda.KodAgenda == KodAgenda.Pocty)
            {
                this.bbiZobrazitHistorie.SetVisibilitySystem(BarItemVisibility.Never);
            }
        }

        /// <summary>
        /// For each ribbon group, counts the items whose Visibility is not Never. A group with one
        /// or two such items switches them to the Large style, and a group with none is hidden. For
        /// example, rpgData holds only bbiDataTisk, so that item becomes Large, while rpgZaznam
        /// with five visible items keeps its styles. This method never shows a group again.
        /// </summary>
        private void AdjustItemLinksSize()
        {
            int visibleCount = 0;
            for (int pageIndex = 0; pageIndex < rbcRibbon.Pages.Count; pageIndex++)
            {
                for (int rpgIndex = 0; rpgIndex < rbcRibbon.Pages[pageIndex].Groups.Count; rpgIndex++)
                {
                    visibleCount = 0;
                    for (int itemIndex = 0; itemIndex < rbcRibbon.Pages[pageIndex].Groups[rpgIndex].ItemLinks.Count; itemIndex++)
                    {
                        if (rbcRibbon.Pages[pageIndex].Groups[rpgIndex].ItemLinks[itemIndex].Item.Visibility != BarItemVisibility.Never)
                        {
                            visibleCount++;
                        }
                    }

                    if (visibleCount > 0 && visibleCount < 3)
                    {
                        for (int itemIndex = 0; itemIndex < rbcRibbon.Pages[pageIndex].Groups[rpgIndex].ItemLinks.Count; itemIndex++)
                        {
                            if (rbcRibbon.Pages[pageIndex].Groups[rpgIndex].ItemLinks[itemIndex].Item.Visibility != BarItemVisibility.Never)
                            {
                                rbcRibbon.Pages[pageIndex].Groups[rpgIndex].ItemLinks[itemIndex].Item.RibbonStyle = DevExpress.XtraBars.Ribbon.RibbonItemStyles.Large;
                            }
                        }
                    }

                    if (visibleCount == 0 && rbcRibbon.Pages[pageIndex].Groups[rpgIndex].Visible)
                    {
                        rbcRibbon.Pages[pageIndex].Groups[rpgIndex].Visible = false;
                    }
                }
            }
        }

        /// <summary>
        /// Načte data do editačního formu na základě zadaného idRecord.
        /// </summary>
        /// <param name="idRecord">idRecord, podle kterého se mají načítat data - pokud je null načtou se prázdná data.</param>
        private bool ZaznamOtevrit(Guid? idRecord)
        {
            // A null id loads a blank new record and returns false. Otherwise the method returns
            // whether a record was loaded; because the setter ignores null, a failed load keeps
            // the previous record, and the navigation loops use false to skip to the next
            // position.
            if (idRecord == null)
            {
                EditRecord = this.agenda.GetNewRecord();
                return false;
            }
            else
            {
                EditRecord record = LoadRecord((Guid)idRecord);
                EditRecord = record;
                if (record == null) { return false; }
                return true;
            }
        }

        /// <summary>
        /// Zobrazí editační výstup podle zadaného režimu a zadaného ID záznamu.
        /// </summary>
        /// <param name="showState">Režim</param>
        /// <param name="idRecord">ID záznamu</param>
        public virtual void Show(EditFormShowState showState, Guid? idRecord)
        {
            // New with a null id starts a blank record, and New with an id opens a filtered copy
            // of that record. Edit opens the record itself. Any other state changes nothing.
            EditRecord editRecord = null;

            switch (showState)
            {
                case EditFormShowState.New:
                    if (idRecord == null)
                    {
                        EditRecord = agenda.GetNewRecord();
                    }
                    else
                    {
                        // If the source record can no longer be loaded, EditRecord is not set
                        // here.
                        editRecord = this.LoadRecord((Guid)idRecord);
                        if (editRecord != null)
                        {
                            EditRecord = editRecord.CopyNew();
                            // FilterDontCopyProperties returns the record that replaces the fresh
                            // copy, which means the setter runs a second time.
                            EditRecord = new CommonClient().FilterDontCopyProperties(EditRecord);
                        }
                    }
                    break;
                case EditFormShowState.Edit:
                    this.ZaznamOtevrit(idRecord);
                    break;
            }

            // This checks the field. On a fresh form a failed load leaves it null and the error
            // message is shown instead of an empty form.
            if (this.editRecord != null)
            {
                // The change flag is cleared after showing, so that filling the bound controls
                // does not count as a user change.
                base.Show();
                ((BaseObject)this.EditRecord).SetChangedFalse();
            }
            else
            {
                DevExpress.XtraEditors.XtraMessageBox.Show(ResourceManager.ObjectRM.GetString("Echo_Error_Object_Deleted"), ResourceManager.ObjectRM.GetString("ApplicationName"), MessageBoxButtons.OK, MessageBoxIcon.Error, MessageBoxDefaultButton.Button1);
            }
        }

        #endregion Metody volané v rámci události


        /// <summary>
        /// Called at the end of every effective EditRecord assignment, with the new record.
        /// </summary>
        protected virtual void OnEditRecordChange(EditRecord editRecord)
        {}

        /// <summary>
        /// Called after every data change of the bound record, once the buttons have been
        /// refreshed.
        /// </summary>
        protected virtual void OnEditRecordDataChange()
        {}

        /// <summary>
        /// Called only after an Exec that succeeded, once the record has been reloaded or the form
        /// closed.
        /// </summary>
        protected virtual void OnEditRecordExec(ExecRecordRequest request)
        {}

        #endregion Methods

        #region Helpers

        /// <summary>
        /// Linear scan by Name, which InitEditControls sets to the element's AliasColumn. Returns
        /// the first match, or null if none.
        /// </summary>
        public LayoutControlEditItem GetLayoutControlEditItemByPropertyName(string propertyName)
        {
            foreach (BaseLayoutItem item in layoutControl.Items)
            {
                if (item is LayoutControlEditItem && item.Name == propertyName)
                {
                    return (LayoutControlEditItem)item;
                }
            }
            return null;
        }

        /// <summary>
        /// Same scan, but accepts any LayoutControlItem, edit items included.
        /// </summary>
        public DevExpress.XtraLayout.LayoutControlItem GetLayoutControlItemByName(string name)
        {
            foreach (BaseLayoutItem item in layoutControl.Items)
            {
                if (item is DevExpress.XtraLayout.LayoutControlItem && item.Name == name)
                {
                    return (DevExpress.XtraLayout.LayoutControlItem)item;
                }
            }
            return null;
        }

        /// <summary>
        /// Handles only user-column elements that are not external and whose control is a BaseEdit.
        /// The alias goes into Tag so that CustomControl_EditValueChanged knows which column to
        /// write. The handler is removed while the value is set, so loading does not write back
        /// into the record, and removing it first also prevents duplicates across record
        /// assignments.
        /// </summary>
        private void BindCustomControls()
        {
            LayoutControlEditItem lceItem = null;
            foreach (BaseLayoutItem item in this.layoutControl.Items)
            {
                if (item is LayoutControlEditItem)
                {
                    lceItem = (LayoutControlEditItem)item;
                    if (lceItem.Prvek.UserColumnDefinition != null && !lceItem.Prvek.UserColumnDefinition.Externi && lceItem.Control is DevExpress.XtraEditors.BaseEdit)
                    {
                        lceItem.Control.UserControl.Tag = lceItem.Prvek.AliasColumn;
                        ((DevExpress.XtraEditors.BaseEdit)lceItem.Control).EditValueChanged -= new EventHandler(CustomControl_EditValueChanged);

                        // A column with no stored value shows null rather than the previous
                        // record's value.
                        if (this.EditRecord.HasUserColValue(lceItem.Prvek.AliasColumn))
                        {
                            ((DevExpress.XtraEditors.BaseEdit)lceItem.Control).EditValue =
                                lceItem.Prvek.UserColumnDefinition.GetEditValue(this.EditRecord.GetUserColValue(lceItem.Prvek.AliasColumn));
                        }
                        else
                        {
                            ((DevExpress.XtraEditors.BaseEdit)lceItem.Control).EditValue = null;
                        }

                        ((DevExpress.XtraEditors.BaseEdit)lceItem.Control).EditValueChanged += new EventHandler(CustomControl_EditValueChanged);
                    }
                }
            }
        }

        private EditRecord LoadRecord(Guid idRecord)
        {
            EditRecord editRecord = null;

            // The agenda loads for the current user, reading history rows when the form is in
            // history mode. The result may be null.
            editRecord = agenda.GetEditRecord(idRecord, AppManager.ObjectAM.IdUser, this.History);

            return editRecord;
        }

        /// <summary>
        /// Načtení embedded datapacku z DB.
        /// POZOR!!! na potomkovi nezapomenout zavolat base a při neuspěchu nepokračovat.
        /// </summary>
        protected virtual bool EmbeddedDataPackDataLoad(EmbeddedDataPack dataPack)
        {
            // The base version always reports success. An override that returns false makes
            // GetCopiedEmbededDataPacksData clear that pack's data.
            dataPack.ReLoadData(AppManager.ObjectAM.IdUser);
            return true;
        }

        protected virtual void SetEmbeddedControlData(EmbeddedDataPack dataPack)
        {
            // Only the first control with the same alias gets the data and parent. If no control
            // matches, nothing changes.
            for (int i = 0; i < this.EmbeddedControls.Count; i++)
            {
                EmbeddedControl embedded = this.EmbeddedControls[i];
                if (embedded.PrvekAlias == dataPack.PrvekAlias)
                {
                    embedded.ParentRecord = dataPack.ParentRecord;
                    embedded.Data = dataPack.Data;
                    this.SetEmbeddedDataPackClient(dataPack, ref embedded);
                    return;
                }
            }
        }

        /// <summary>
        /// Updates an existing client with the same alias, or fetches one from the registry and
        /// adds it. If the registry has no client for the alias, nothing is stored. control is
        /// passed by ref but never reassigned.
        /// </summary>
        protected virtual void SetEmbeddedDataPackClient(EmbeddedDataPack dataPack, ref EmbeddedControl control)
        {
            bool exist = false;

            for (int i = 0; i < this.EmbeddedDataPacksClient.Count; i++)
            {
                if (this.EmbeddedDataPacksClient[i].PrvekAlias == dataPack.PrvekAlias)
                {
                    this.EmbeddedDataPacksClient[i].DataPack = dataPack;
                    this.EmbeddedDataPacksClient[i].EmbeddedControl = control;
                    exist = true;
                    break;
                }
            }

            if (!exist)
            {
                EmbeddedDataPackClient dataPackClient = ModuleRegister.ModuleRegister.ObjectRegister.GetEmbeddedDataPackClient(dataPack.PrvekAlias);

                if (dataPackClient == null) { return; }
                dataPackClient.DataPack = dataPack;
                dataPackClient.EmbeddedControl = control;

                this.EmbeddedDataPacksClient.Add(dataPackClient);
            }
        }

        #endregion Helpers

        #region override Helpers

        /// <summary>
        /// Edit items take their caption from the element and get a trailing colon, so a caption X
        /// becomes the text "X:". Groups and tabbed groups take a resource string keyed by their
        /// Name and recurse into their children. Other item kinds are left untouched.
        /// </summary>
        protected void LocalizeControlsRek(BaseLayoutItem item)
        {
            if (item is LayoutControlEditItem)
            {
                LayoutControlEditItem lceItem = (LayoutControlEditItem)item;
                lceItem.CustomizationFormText = lceItem.Prvek.GetCaption();
                lceItem.Text = lceItem.CustomizationFormText + ":";
                this.Agenda.LocalizeControl(lceItem.Prvek.AliasColumn, lceItem.Control.UserControl);
                return;
            }

            if (item is LayoutControlGroup)
            {
                // A missing or empty resource leaves the designer text in place.
                string pom = ResourceManager.ObjectRM.GetString(item.Name);
                if (!string.IsNullOrEmpty(pom))
                {
                    ((LayoutControlGroup)item).Text = ((LayoutControlGroup)item).CustomizationFormText = pom;
                }
                
                for (int i = 0; i < ((LayoutControlGroup)item).Items.Count; i++)
                {
                    this.LocalizeControlsRek(((LayoutControlGroup)item).Items[i]);
                }
                return;
            }

            if (item is TabbedControlGroup)
            {
                string pom = ResourceManager.ObjectRM.GetString(item.Name);
                if (!string.IsNullOrEmpty(pom))
                {
                    ((TabbedControlGroup)item).Text = ((TabbedControlGroup)item).CustomizationFormText = pom;
                }
                for (int i = 0; i < ((TabbedControlGroup)item).TabPages.Count; i++)
                {
                    this.LocalizeControlsRek(((TabbedControlGroup)item).TabPages[i]);
                }

                return;
            }
        }

        protected override void Localize()
        {
            // The base localisation runs first, then the caption, the ribbon and the fixed tab
            // captions. The main tab group takes the agenda caption computed for a null record.
            base.Localize();

            this.SetFormCaption();

            ResourceManager.ObjectRM.Localize(this.rbcRibbon);

            this.lcgTabPage.CustomizationFormText =
                this.lcgTabPage.Text = ResourceManager.ObjectRM.GetString("FormEditItem_lcgTabPage");

            this.tcgTabGroup.CustomizationFormText =
                this.tcgTabGroup.Text = this.Agenda.GetPresentCaptionRecord(null);

            // Recurses only through the main tab page. The embedded tab pages are captioned in the
            // loop below.
            this.LocalizeControlsRek(this.lcgTabPage);

            LayoutControlEditItem lceItem = null;
            LayoutEmbeddedControlGroup lceGroup = null;

            foreach (DevExpress.XtraLayout.LayoutGroup item in this.tcgTabGroup.TabPages)
            {
                if (item is LayoutEmbeddedControlGroup)
                {
                    lceGroup = (LayoutEmbeddedControlGroup)item;
                    // Items[0] is the single edit item that InitEmbeddedControl adds to every
                    // embedded tab page.
                    lceItem = ((LayoutControlEditItem)lceGroup.Items[0]);
                    lceGroup.Text = lceGroup.CustomizationFormText = lceItem.CustomizationFormText = lceGroup.EmbeddedControl.Caption;
                    lceItem.Text = lceItem.CustomizationFormText + ":";
                    lceGroup.EmbeddedControl.Localize();
                }
            }
            // The refresh re-applies the status bar captions and the special items in the new
            // language.
            this.RefreshFormItems();
            this.RefreshFormItemsSpecial();
        }

       
        private void SetFormCaption()
        {
            // In history mode the caption is "HistoryCaption [description]", with "?" when no
            // description is available. Otherwise the agenda builds the caption from the current
            // record.
            if (this.History)
            {
                this.Text = string.Format("{0} [{1}]",
                    this.Agenda.HistoryCaption, (this.lastHistoryRecord == null ? "?" : this.lastHistoryRecord.GetDescription()));
            }
            else
            {
                this.Text = this.Agenda.GetPresentCaptionRecord(this.EditRecord);
            }
        }

        /// <summary>
        /// Nastaví viditelnost/editovatelnost jednotlivých itemů formu v závislosti na toku programu.
        /// </summary>
        protected void RefreshFormItems()
        {
            // The status bar shows only for a record that is already saved, with who changed it
            // and when. New/copy/delete/reload/history buttons are enabled only when the record is
            // unchanged, and the save button only when it is new or changed. For example, after
            // one keystroke NewOrChanged is true, so the save button is on and the others are off.
            this.SetFormCaption();

            string pom = null;

            if (this.EditRecord != null && !this.EditRecord.IsNew)
            {
                this.rsbStatusBar.Show();

                string zmenil = string.Empty;
                string casZmeny = string.Empty;

                if (this.EditRecord != null)
                {
                    if (this.EditRecord.CasZmeny != null)
                    {
                        // The change time is nullable and is formatted with the agenda's
                        // "CasZmeny" format.
                        casZmeny = ((DateTime)EditRecord.CasZmeny).ToString(
                            this.agenda.GetFormat("CasZmeny").FormatString);
                    }
                    if (this.EditRecord.Zmenil != null)
                    {
                        zmenil = this.EditRecord.Zmenil;
                    }
                }

                pom = ResourceManager.ObjectRM.GetString("FormMenuItem_bsiZmenil");
                // If the resource lookup returns null, the item's Name is used as the label.
                pom = (pom == null ? this.bsiZmenil.Name : pom);
                this.bsiZmenil.Caption = pom + " " + zmenil;
                pom = ResourceManager.ObjectRM.GetString("FormMenuItem_bsiCasZmeny");
                pom = (pom == null ? this.bsiCasZmeny.Name : pom);
                this.bsiCasZmeny.Caption = pom + " " + casZmeny;
            }
            else
            {
                this.rsbStatusBar.Hide();
            }


            this.bbiZaznamNovy.SetEnabledSystem(this.EditRecord != null && !this.EditRecord.NewOrChanged);
            this.bbiZaznamKopie.SetEnabledSystem(this.EditRecord != null && !this.EditRecord.NewOrChanged);
            this.bbiZaznamSmazat.SetEnabledSystem(this.EditRecord != null && !this.EditRecord.NewOrChanged);
            this.bbiZaznamObnovitData.SetEnabledSystem(this.EditRecord != null && !this.EditRecord.NewOrChanged);
            this.bbiZaznamUlozit.SetEnabledSystem(this.EditRecord != null && this.EditRecord.NewOrChanged);
            this.bbiZobrazitHistorie.SetEnabledSystem(this.EditRecord != null && !this.EditRecord.NewOrChanged);

            // Subclass rules run last, so they can override the settings above.
            this.RefreshFormItemsSpecial();
        }

        /// <summary>
        /// Nastaví viditelnost/editovatelnost itemů formu v závislosti na toku programu specifických pro určité agendy a formy.
        /// </summary>
        protected virtual void RefreshFormItemsSpecial()
        {}

        /// <summary>
        /// Nastaví viditelnost/editovatelnost všech buttonů, které mají vliv na zobrazení dat.
        /// </summary>
        private void RefreshZobrazitItems()
        {
            // Nothing is done without a record or for a deleted one. That keeps listInfo from
            // being refreshed for a record the list no longer holds.
            if (this.editRecord == null || this.EditRecord.IsDeleted) { return; }

            if (parentList == null)
            {
                bbiZobrazitNasledujici.SetEnabledSystem(false);
                bbiZobrazitPredchozi.SetEnabledSystem(false);
                bbiZobrazitPrvni.SetEnabledSystem(false);
                bbiZobrazitPosledni.SetEnabledSystem(false);
            }
            else
            {
                // This snapshot is also what navigation and the post-delete reload use later.
                listInfo = parentList.GetPositionInfo(EditRecord.IdRecord);

                bbiZobrazitNasledujici.SetEnabledSystem(listInfo.Next);
                bbiZobrazitPredchozi.SetEnabledSystem(listInfo.Previous);
                bbiZobrazitPrvni.SetEnabledSystem(listInfo.First);
                bbiZobrazitPosledni.SetEnabledSystem(listInfo.Last);
            }
        }

        private void InitEditControls()
        {
            // The tab page updates are batched between BeginInit and EndInit.
            this.lcgTabPage.BeginInit();

            LayoutControlEditItem item = null;
            IEditAble pomEdit = null;
            bool exist = false;

            foreach (AgendaPrvekItem prvek in this.agenda.GetItems(false))
            {
                // A data pack of the agenda (not a column) gets its embedded tab page too.
                if ((prvek.IsBaseItem && prvek.IsColumn || !prvek.IsColumn) && !prvek.ExternUserColumn)
                {
                    item = null;

                    // A null control means the element has no plain editor; it is then tried as an
                    // embedded control and skipped if that also fails.
                    pomEdit = this.agenda.GetControl(prvek.AliasColumn, prvek.UserColumnDefinition);

                    if (pomEdit == null)
                    {
                        InitEmbeddedControl(prvek);
                        continue;
                    }
                    else
                    {
                        // These controls are saved and restored together with the form layout by
                        // GetLayout and SetLayout.
                        if (pomEdit is ILayoutControlLoadSave) { LayoutSetControls.Add(pomEdit as ILayoutControlLoadSave); }
                        // The main tab page stays visible only if at least one plain element is
                        // visible.
                        if (prvek.Visible) { exist = true; }

                        // Tab order follows the element's Sort. Name is set to the alias, which
                        // GetLayoutDuplicityItems reports in brackets.
                        pomEdit.UserControl.TabIndex = prvek.Sort;
                        pomEdit.UserControl.Name = prvek.AliasColumn;
                        // Focus tracking lets the clipboard buttons act on this control.
                        pomEdit.UserControl.GotFocus +=
                            new EventHandler(UserControl_GotFocus);

                        item = new LayoutControlEditItem(prvek);
                        lcgTabPage.AddItem(item);
                        item.Name = prvek.AliasColumn;
                        item.Control = pomEdit;
                        item.CustomizationFormText = prvek.GetCaption();
                        item.Text = item.CustomizationFormText + ":";
                        item.SetVisibleAgendaPrvek(prvek.Visible);
                        // Editable must have a value here; casting a null to bool throws.
                        item.SetEditAbleAgendaPrvek((bool)prvek.Editable);
                        // History mode makes every item read-only, whatever the element allows.
                        item.SetEditAbleSystem(!this.History);
                        item.ShowInCustomizationForm = prvek.Visible;
                        item.TextVisible = true;

                        // Required elements are marked by a bold caption.
                        if (prvek.Required == true)
                        {
                            item.AppearanceItemCaption.Font =
                                new Font(item.AppearanceItemCaption.Font, FontStyle.Bold);
                        }

                        // A TransferEdit lets the user delete its value only when the element is
                        // not required.
                        if (pomEdit is TransferEdit)
                        {
                           ((TransferEdit)pomEdit).EnableDeleteAgendaPrvek = !(prvek.Required == true);
                        }
                    }
                }
            }
            // For example, an agenda whose elements are all embedded hides the main tab page
            // entirely.
            lcgTabPage.Visibility = exist ? DevExpress.XtraLayout.Utils.LayoutVisibility.Always : DevExpress.XtraLayout.Utils.LayoutVisibility.Never;
            lcgTabPage.ShowInCustomizationForm = exist;

            this.lcgTabPage.EndInit();
        }

        /// <summary>
        /// Gives each embedded control its own tab page named "TabPage_" plus the alias, holding
        /// one edit item named by the alias with its caption hidden. The control keeps a reference
        /// to that item and joins EmbeddedControls, so the EditRecord setter can attach its data
        /// pack. If the agenda returns no control, the element is skipped.
        /// </summary>
        private void InitEmbeddedControl(AgendaPrvekItem prvek)
        {
            EmbeddedControl embedded = this.agenda.GetEmbeddedControl(prvek.AliasColumn);

            if (embedded == null) { return; }

            embedded.Agenda = this.agenda.KodAgenda;
            embedded.GotFocus += new EventHandler(UserControl_GotFocus);

            LayoutEmbeddedControlGroup lecItem = null;
            LayoutControlEditItem edit = null;

            lecItem = new LayoutEmbeddedControlGroup(embedded);
            lecItem.Text = lecItem.CustomizationFormText = embedded.Caption;
            lecItem.Visibility = prvek.Visible ? DevExpress.XtraLayout.Utils.LayoutVisibility.Always : DevExpress.XtraLayout.Utils.LayoutVisibility.Never;
            lecItem.ShowInCustomizationForm = prvek.Visible;
            lecItem.Name = string.Format("TabPage_{0}", prvek.AliasColumn);
            this.tcgTabGroup.TabPages.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] { lecItem });

            edit = new LayoutControlEditItem(prvek);
            edit.Name = prvek.AliasColumn;
            edit.Control = embedded;
            edit.CustomizationFormText = embedded.Caption;
            edit.Text = edit.CustomizationFormText + ":";
            edit.SetVisibleAgendaPrvek(prvek.Visible);
            edit.ShowInCustomizationForm = prvek.Visible;
            edit.SetEditAbleAgendaPrvek((bool)prvek.Editable);
            // As with plain edit items, history mode makes the embedded item read-only.
            edit.SetEditAbleSystem(!this.History);
            edit.TextVisible = false;
            embedded.LayoutItem = edit;

            this.EmbeddedControls.Add(embedded);

            lecItem.AddItem(edit);
        }

        /// <summary>
        /// Lists the layout item names that occur more than once. Edit items are keyed as "Name
        /// [control name]", and each repeat after the first is added, so three identical names give
        /// two entries.
        /// </summary>
        private List<string> GetLayoutDuplicityItems()
        {
            List<string> pomListAll = new List<string>();
            List<string> pomListDuplicity = new List<string>();

            string name = null;

            foreach (BaseLayoutItem item in this.layoutControl.Items)
            {
                name = item.Name;
                if (item is LayoutControlEditItem)
                {
                    name += String.Format(" [{0}]", ((LayoutControlEditItem)item).Control.UserControl.Name);
                }

                if (!pomListAll.Contains(name))
                {
                    pomListAll.Add(name);
                }
                else
                {
                    pomListDuplicity.Add(name);
                }
            }

            return pomListDuplicity;
        }

        /// <summary>
        /// Returns true when there is nothing unsaved. Otherwise the user is asked: Yes saves
        /// through Exec and returns its result, No discards and returns true, and Cancel returns
        /// false so the caller aborts.
        /// </summary>
        private bool CheckChanges()
        {
            if (!this.editRecord.Changed) { return true; }

            DialogResult pomRes = DevExpress.XtraEditors.XtraMessageBox.Show(ResourceManager.ObjectRM.GetString("Echo_frmEdit_Changes"),
                ResourceManager.ObjectRM.GetString("ApplicationName"),
                MessageBoxButtons.YesNoCancel, MessageBoxIcon.Question, MessageBoxDefaultButton.Button1);

            bool pomBool = false;

            switch (pomRes)
            {
                case DialogResult.Yes:
                    // A new record is inserted and an existing one updated.
                    pomBool = this.Exec(editRecord.IsNew ? ExecRecordType.NewRow : ExecRecordType.Update);
                    break;
                case DialogResult.No:
                    pomBool = true;
                    break;
                default:
                    pomBool = false;
                    break;
            }

            return pomBool;
        }

        protected bool Exec(ExecRecordType execType)
        {
            // The first attempt carries no troubles from an earlier round.
            return this.Exec(execType, null);
        }

        /// <summary>
        /// Validation failures and a failed ExecRecordTry return false before any dialog. The
        /// method then retries after the duplicity, record-changed and troubles dialogs, reports
        /// the final result and, on OK, reloads the record or closes the form.
        /// </summary>
        private bool Exec(ExecRecordType execType, ExecRecordTroubles execTroubles)
        {
            // Deletes skip validation. Any other operation must pass the required-field, record
            // and embedded-data checks before the agenda is called.
            if (execType != ExecRecordType.Delete)
            {
                if (!this.CheckRequiredProperties()) { return false; }
                if (!this.agenda.ValidateRecord(this.editRecord)) { return false; }
                if (!this.agenda.ValidateEmbeddedData(this.editRecord)) { return false; }
            }

            ExecRecordRequest request =
                new ExecRecordRequest(this.EditRecord, execType, AppManager.ObjectAM.IdUser, execTroubles, true, true, null);
            ExecRecordResponse responce = null;

            if (!this.agenda.ExecRecordTry(request, out responce))
            {
                return false;
            }

            // Retries after a dialog skip the duplicity and time checks, except the record-changed
            // retry, which turns duplicity checking back on.
            request.CheckDuplicity = false;
            request.CheckTime = false;

            // mame new a existuji duplicity?
            if (execType == ExecRecordType.NewRow && responce.ExecResult == ExecRecordResult.Duplicity)
            {
                // For a new row with duplicates, the user picks a record to replace or cancels.
                // The chosen id goes into the retry as IdToReplace.
                frmDialogRecordDuplicity formDuplicity =
                    new frmDialogRecordDuplicity(this.agenda, this.EditRecord, responce.Duplicities, execType);

                if (formDuplicity.ShowDialog() != DialogResult.OK)
                {
                    return false;
                }
                request.IdToReplace = formDuplicity.IdRecordToReplace;
                if (!this.agenda.ExecRecordTry(request, out responce))
                {
                    return false;
                }
            }

            // mame update a je jiny record?
            if (execType == ExecRecordType.Update)
            {
                // Someone else changed the record. The user compares the versions, and OK retries
                // with duplicity checking switched back on.
                if (responce.ExecResult == ExecRecordResult.RecordChanged)
                {
                    frmDialogRecordComparingEdit formUpdComparing =
                        new frmDialogRecordComparingEdit(this.agenda, this.EditRecord, responce.CurrentRecord);

                    if (formUpdComparing.ShowDialog() != DialogResult.OK)
                    {
                        return false;
                    }

                    // Re-enabled so that the retry can report a duplicity, which the block below
                    // then handles.
                    request.CheckDuplicity = true;

                    if (!this.agenda.ExecRecordTry(request, out responce))
                    {
                        return false;
                    }
                }

                // The duplicity may come from the first attempt or from the record-changed retry
                // above.
                if (responce.ExecResult == ExecRecordResult.Duplicity)
                {
                    frmDialogRecordDuplicity formDuplicity =
                        new frmDialogRecordDuplicity(this.agenda, this.EditRecord, responce.Duplicities, execType);

                    if (formDuplicity.ShowDialog() != DialogResult.OK)
                    {
                        return false;
                    }
                    request.IdToReplace = formDuplicity.IdRecordToReplace;
                    if (!this.agenda.ExecRecordTry(request, out responce))
                    {
                        return false;
                    }
                }
            }

            // pokud mazu jeden zaznam, zobrazim overovaci okenko
            if (execType == ExecRecordType.Delete)
            {
                // For a delete, the trouble detail key is translated through the resources. The
                // deleting dialog is shown whatever the result.
                string tr = null;
                if (responce.ExecResult == ExecRecordResult.Troubles)
                {
                    tr = responce.ExecTroubles.GetErrorDetail();

                    if (!string.IsNullOrEmpty(tr))
                    {
                        tr = ResourceManager.ObjectRM.GetString(tr);
                    }
                }
                frmDialogRecordDeletingList formDeleting = new frmDialogRecordDeletingList(this.editRecord, this.agenda, this, responce.ExecResult, tr);
                formDeleting.ShowDialog();
            }
            else
            {
                // OK passes through. Troubles are handed to the agenda to resolve and then
                // retried. The remaining known results show a warning and make the method return
                // false. An unknown value throws.
                switch (responce.ExecResult)
                {
                    case ExecRecordResult.OK:
                        break;
                    case ExecRecordResult.Troubles:
                        if (!this.agenda.ExecRecordTroublesSolve(this.EditRecord, responce.ExecTroubles))
                        {
                            return false;
                        }
                        // The recursive call passes the troubles along and its result becomes the
                        // result here. The recursion ends when the agenda cannot resolve the
                        // troubles or the result is no longer Troubles.
                        return this.Exec(execType, responce.ExecTroubles);
                    case ExecRecordResult.OptionAgenda:
                        DevExpress.XtraEditors.XtraMessageBox.Show(ResourceManager.ObjectRM.GetString("Echo_ExecRecord_ErrorOptionAgenda"),
                            ResourceManager.ObjectRM.GetString("ApplicationName"), MessageBoxButtons.OK, MessageBoxIcon.Warning, MessageBoxDefaultButton.Button1);
                        break;
                    case ExecRecordResult.OptionRecord:
                        DevExpress.XtraEditors.XtraMessageBox.Show(ResourceManager.ObjectRM.GetString("Echo_ExecRecord_ErrorOptionRecord"),
                            ResourceManager.ObjectRM.GetString("ApplicationName"), MessageBoxButtons.OK, MessageBoxIcon.Warning, MessageBoxDefaultButton.Button1);
                        break;
                    case ExecRecordResult.DbConsistence:
                        DevExpress.XtraEditors.XtraMessageBox.Show(ResourceManager.ObjectRM.GetString("Echo_ExecRecord_ErrorDbConsistence"),
                            ResourceManager.ObjectRM.GetString("ApplicationName"), MessageBoxButtons.OK, MessageBoxIcon.Warning, MessageBoxDefaultButton.Button1);
                        break;
                    case ExecRecordResult.DataOutdated:
                        DevExpress.XtraEditors.XtraMessageBox.Show(ResourceManager.ObjectRM.GetString("Echo_ExecRecord_ErrorRecordDeleted"),
                            ResourceManager.ObjectRM.GetString("ApplicationName"), MessageBoxButtons.OK, MessageBoxIcon.Warning, MessageBoxDefaultButton.Button1);
                        break;
                    case ExecRecordResult.LicenceRestriction:
                        DevExpress.XtraEditors.XtraMessageBox.Show(ResourceManager.ObjectRM.GetString("Echo_ExecRecord_ErrorLicence"),
                            ResourceManager.ObjectRM.GetString("ApplicationName"), MessageBoxButtons.OK, MessageBoxIcon.Warning, MessageBoxDefaultButton.Button1);
                        break;
                    case ExecRecordResult.Error:
                        DevExpress.XtraEditors.XtraMessageBox.Show(ResourceManager.ObjectRM.GetString("Echo_ExecRecord_Error"),
                            ResourceManager.ObjectRM.GetString("ApplicationName"), MessageBoxButtons.OK, MessageBoxIcon.Warning, MessageBoxDefaultButton.Button1);
                        break;
                    default:
                        // chyba by se nemela stat nikdy (global chybuje!!!)
                        throw new Exception
                            (string.Format("Unknown solution of 'ExecRecordResult' value [{0}].",
                            responce.ExecResult.ToString()));
                }
            }

            if (responce.ExecResult == ExecRecordResult.OK)
            {
                if (request.ExecType == ExecRecordType.Delete)
                {
                    // Ribbon_ItemClick clears this flag for its delete, so it can move to a
                    // neighbour record instead of closing.
                    if (this.closeAfterDelete)
                    {
                        base.Close();
                    }
                }
                else
                {
                    // If the user chose a record to replace, that record is loaded. For example,
                    // choosing B in the duplicity dialog leaves the form showing B.
                    Guid idLoaded = (request.IdToReplace == null
                    ? request.Record.IdRecord : (Guid)request.IdToReplace);
                    this.EditRecord = this.LoadRecord(idLoaded);
                }

                // The notification follows the reload, so it carries the reloaded record. For a
                // delete it carries the deleted one.
                AppManager.ObjectAM.RecordExecuted(this,
                    new EditRecordExecutedEventArgs(this.agenda, this.EditRecord, request.ExecType));

                // Subclasses see the final request, including any IdToReplace.
                this.OnEditRecordExec(request);
            }
            return (responce.ExecResult == ExecRecordResult.OK);
        }

        private bool CheckRequiredProperties()
        {
            // Each entry names a required property that has no value. An empty list means the
            // check passes.
            List<string> pomList = this.agenda.CheckRequiredProperties(this.EditRecord);

            if (pomList.Count > 0)
            {
                string pomString = string.Empty;

                foreach (string item in pomList)
                {
                    // A newline goes only between entries, so ["A","B"] becomes "A\nB".
                    pomString += (pomString == string.Empty ? string.Empty : "\n");
                    pomString += item;
                }

                pomString = string.Format("{0}\n\n{1}",
                   ResourceManager.ObjectRM.GetString("Echo_Exec_CheckRequiredProperties"), pomString);

                DevExpress.XtraEditors.XtraMessageBox.Show(pomString, ResourceManager.ObjectRM.GetString("ApplicationName"),
                MessageBoxButtons.OK, MessageBoxIcon.Warning, MessageBoxDefaultButton.Button1);
            }

            return (pomList.Count == 0);
        }


        protected override FormLayoutInfo CreateLayoutInfo()
        {
            // Layout info for an edit form in the current history mode, with the view submenu used
            // for switching layouts.
            return new FormLayoutInfo(this.Agenda, false, this.History, this.bsiZobrazitAktualniZobrazeni);
        }

        private void SetUpravyEnabledSystem(bool value)
        {
            // Only BarButtonEnableItem links in rpgUpravy are affected.
            foreach (BarItemLink item in this.rpgUpravy.ItemLinks)
            {
                if (item.Item is BarButtonEnableItem)
                {
                    ((BarButtonEnableItem)item.Item).SetEnabledSystem(value);
                }
            }
        }

        #endregion Helpers

        #region Handlers

        private void Agenda_CompetenceDataChanged(object sender, EventArgs e)
        {
            // The agenda can still raise this event after the form has been disposed.
            if (this.IsDisposed) { return; }

            bool? pass = this.agenda.GetPravoApplyType(OptionTypeAgenda.Pass);

            // Only an explicit false closes the form; null counts as allowed. FormClosing sees the
            // same false and skips the save prompt.
            if (pass == false)
            {
                base.Close();
                return;
            }

            this.ApplyPravoAgenda();
        }

        /// <summary>
        /// The last focused control is remembered. A clipboard-capable control enables the
        /// clipboard group, with paste enabled only when the clipboard holds text.
        /// </summary>
        protected void UserControl_GotFocus(object sender, EventArgs e)
        {
            this.lastFocusedControl = (Control)sender;

            if (this.lastFocusedControl is IClipboardSupport)
            {
                this.SetUpravyEnabledSystem(true);

                this.bbiUpravyVlozit.SetEnabledSystem(Clipboard.ContainsText());
            }
            else
            {
                this.SetUpravyEnabledSystem(false);
            }
        }

        private void editRecord_ChangedData(BaseObject sender, EventArgs e)
        {
            // Every data change re-evaluates the buttons, which turns save on and the others off,
            // and then notifies subclasses.
            this.RefreshFormItems();
            this.OnEditRecordDataChange();
        }

        protected void Ribbon_ItemClick(object sender, ItemClickEventArgs e)
        {
            // Set when a navigation loop skipped a record that could not be loaded, so the list is
            // refreshed afterwards.
            bool saved = false;

            Guid pomGuid = editRecord.IdRecord;

            // Each branch compares against one button, so only one branch does work per click.
            if (e.Item == bbiZobrazitHistorie)
            {
                this.agenda.ShowAgendaHistory(this.EditRecord.IdRecord);
            }

            ListPositionInfo pomInfo;

            if (e.Item == bbiZobrazitPrvni)
            {
                // Navigation first offers to save. Cancelling ends the whole click.
                if (!this.CheckChanges()) { return; }

                // Opens the first position. If it can no longer be loaded, it walks forward until
                // one opens or the list ends; for example, a first record deleted elsewhere opens
                // the second and refreshes the list.
                pomInfo = this.parentList.GetPositionInfo((Guid)this.listInfo.IdFirst);

                while (!this.ZaznamOtevrit(pomInfo.IdRecord) && pomInfo.Next)
                {
                    pomInfo = this.parentList.GetPositionInfo((Guid)pomInfo.IdNext);
                    saved = true;
                }
            }

            if (e.Item == bbiZobrazitPosledni)
            {
                if (!this.CheckChanges()) { return; }

                // Mirror of the first-record case: starts at the last position and walks backwards
                // past records that cannot be loaded.
                pomInfo = this.parentList.GetPositionInfo((Guid)this.listInfo.IdLast);

                while (!this.ZaznamOtevrit(pomInfo.IdRecord) && pomInfo.Previous)
                {
                    pomInfo = this.parentList.GetPositionInfo((Guid)pomInfo.IdPrevious);
                    saved = true;
                }
            }

            if (e.Item == bbiZobrazitPredchozi)
            {
                if (!this.CheckChanges()) { return; }

                // Starts from the current position and opens the previous record, stepping further
                // back while loads fail.
                pomInfo = this.parentList.GetPositionInfo(this.listInfo.IdRecord);

                while (pomInfo.Previous && !this.ZaznamOtevrit(pomInfo.IdPrevious))
                {
                    pomInfo = this.parentList.GetPositionInfo((Guid)pomInfo.IdPrevious);
                    saved = true;
                }
            }

            if (e.Item == bbiZobrazitNasledujici)
            {
                if (!this.CheckChanges()) { return; }

                // Same as the previous-record case, but stepping forward.
                pomInfo = this.parentList.GetPositionInfo(this.listInfo.IdRecord);

                while (pomInfo.Next && !this.ZaznamOtevrit(pomInfo.IdNext))
                {
                    pomInfo = this.parentList.GetPositionInfo((Guid)pomInfo.IdNext);
                    saved = true;
                }
            }

            if (saved)
            {
                //zde zobrazim novy stav databaze
                ParentList.RefreshData();
            }

            if (e.Item == bbiZaznamNovy)
            {
                // No prompt is needed here, because this button is disabled while the record is
                // new or changed.
                this.EditRecord = this.agenda.GetNewRecord();
            }

            if (e.Item == bbiZaznamKopie)
            {
                this.CreateRecordCopy();
            }

            if (e.Item == bbiZaznamUlozit)
            {
                // Exec has already reloaded the record, so the flags below are reset on the fresh
                // instance before EditRecordSaved is raised.
                ExecRecordType execType = (this.EditRecord.IsNew
                    ? ExecRecordType.NewRow : ExecRecordType.Update);
                if (this.Exec(execType))
                {

                    this.EditRecord.SetChangedFalse();
                    this.EditRecord.IsNew = false;
                    this.RefreshFormItems();
                    if (this.EditRecordSaved != null)
                    {
                        this.EditRecordSaved(this, new EditRecordExecutedEventArgs(
                            this.agenda, this.editRecord, execType));
                    }
                }
            }

            if (e.Item == bbiZaznamUlozitNovy)
            {
                ExecRecordType execType = (this.EditRecord.IsNew
                    ? ExecRecordType.NewRow : ExecRecordType.Update);
                // After a successful save the form starts a blank record.
                if (this.Exec(execType))
                {
                    this.EditRecord = agenda.GetNewRecord();
                }
            }

            if (e.Item == bbiZaznamUlozitZavrit)
            {
                ExecRecordType execType = (this.EditRecord.IsNew
                    ? ExecRecordType.NewRow : ExecRecordType.Update);
                // The form closes only after the save succeeds. Closing then runs FormClosing,
                // which has nothing left to ask.
                if (this.Exec(execType))
                {
                    base.Close();
                }
            }

            if (e.Item == bbiZaznamSmazat)
            {
                string pomString = string.Format(ResourceManager.ObjectRM.GetString("Echo_Exec_DeleteSingle"),
                    this.EditRecord.GetDescription());

                // The default button is No, so pressing Enter keeps the record.
                if (DevExpress.XtraEditors.XtraMessageBox.Show(pomString, ResourceManager.ObjectRM.GetString("ApplicationName"),
                    MessageBoxButtons.YesNo, MessageBoxIcon.Question, MessageBoxDefaultButton.Button2)
                        != DialogResult.Yes)
                {
                    return;
                }

                bool deleted;
                // Exec must not close the form here. The finally block restores the flag even if
                // Exec throws.
                this.closeAfterDelete = false;
                try
                {
                    deleted = Exec(ExecRecordType.Delete);
                }
                finally
                {
                    this.closeAfterDelete = true;
                }

                if (deleted)
                {
                    // && binds tighter than ||: the form closes when there is no list snapshot, or
                    // when the deleted record had no neighbour on either side.
                    if (this.listInfo == null || !this.listInfo.Previous && !this.listInfo.Next)
                    {
                        base.Close();
                        return;
                    }

                    // The next record is preferred, taken from the snapshot made before the
                    // delete.
                    if (this.listInfo.Next)
                    {
                        this.EditRecord = LoadRecord((Guid)this.listInfo.IdNext);
                    }
                    else
                    {
                        this.EditRecord = LoadRecord((Guid)this.listInfo.IdPrevious);
                    }
                }
            }

            if (e.Item == bbiZaznamObnovitData)
            {
                // Reloads without a prompt. The button is disabled while the record is new or
                // changed.
                this.EditRecord = LoadRecord(EditRecord.IdRecord);
            }

            // Clipboard actions act on the last focused control and do nothing if it does not
            // support the clipboard.
            if (e.Item == bbiUpravyVyjmout && this.lastFocusedControl is IClipboardSupport)
            {
                ((IClipboardSupport)this.lastFocusedControl).Cut();
            }

            if (e.Item == bbiUpravyKopirovat && this.lastFocusedControl is IClipboardSupport)
            {
                ((IClipboardSupport)this.lastFocusedControl).Copy();
            }

            if (e.Item == bbiUpravyVlozit && this.lastFocusedControl is IClipboardSupport)
            {
                ((IClipboardSupport)this.lastFocusedControl).Paste();
            }

            if (e.Item == bbiUpravyVymazat && this.lastFocusedControl is IClipboardSupport)
            {
                ((IClipboardSupport)this.lastFocusedControl).DeleteSelection();
            }

            if (e.Item == bbiUpravyVybratVse && this.lastFocusedControl is IClipboardSupport)
            {
                ((IClipboardSupport)this.lastFocusedControl).SelectAll();
            }

            if (e.Item == bbiOknoZavrit)
            {
                // Closing goes through FormClosing, which may ask to save or cancel the close.
                base.Close();
            }

            if (e.Item == bbiMenuNapoveda)
            {
                this.ShowHelp();
            }
        }

        void frmEdit_Activated(object sender, EventArgs e)
        {
            // Tells listeners which record the now active form shows.
            if (this.EditFormRecordChanged != null)
            {
                this.EditFormRecordChanged(this, new EditFormRecordChangedEventArgs(EditRecord));
            }
        }

        private void frmEdit_FormClosing(object sender, FormClosingEventArgs e)
        {
            // Without the Pass right the form closes at once, and unsaved changes are not offered
            // for saving.
            bool? pass = this.agenda.GetPravoApplyType(OptionTypeAgenda.Pass);

            if (pass == false)
            {
                return;
            }

            if (!this.CheckChanges())
            {
                e.Cancel = true;
            }
        }

        private void CustomControl_EditValueChanged(object sender, EventArgs e)
        {
            // Tag holds the column alias stored by BindCustomControls. The edited value is written
            // into that user column of the record.
            DevExpress.XtraEditors.BaseEdit edt = (DevExpress.XtraEditors.BaseEdit)sender;
            string pom = (string)edt.Tag;
            this.EditRecord.SetUserColValue(pom, edt.EditValue);
        }

        private void frmEdit_FormClosed(object sender, FormClosedEventArgs e)
        {
            // The form disposes itself once closed.
            this.Dispose();
        }

        #endregion Handlers

        #region Embeded data pack

        /// <summary>
        /// Metoda v datapack controlu nastavi data z editRecord.EmbeddedDataPacks
        /// </summary>
        /// <returns>Kolekce basedata pro copy u Embeddeddatapack</returns>
        public List<EmbeddedDataPack> GetCopiedEmbededDataPacksData()
        {
            // Two passes over the record's own pack list. Packs on the copy list are reloaded and
            // marked DataChanged while IdSourceRecord is still set. The source id is then cleared,
            // and the remaining packs get their LastParentId reset and are reloaded. A pack whose
            // load fails ends with null data, every pack is pushed into its control, and the same
            // list instance is returned.
            List<EmbeddedDataPack> editEmbededDataPacks = this.editRecord.EmbeddedDataPacks;
              
            List<string> pomListKopirovat = new CommonClient().GetAgendaDataPackSloupceForCopy(EditRecord.IdAgenda);

            for (int i = 0; i < editEmbededDataPacks.Count; i++)
            {
                editEmbededDataPacks[i].ParentRecord = this.editRecord;

                if (pomListKopirovat.Contains(editEmbededDataPacks[i].PrvekAlias))
                {
                    if (this.EmbeddedDataPackDataLoad(editEmbededDataPacks[i]))
                    {
                        editEmbededDataPacks[i].DataChanged = true;
                    }
                    else
                    {
                        editEmbededDataPacks[i].Data = null;
                    }

                    SetEmbeddedControlData(editEmbededDataPacks[i]);
                }
            }

            // Copy musim volat jako parent
            editRecord.IdSourceRecord = null;

            // Pokud nebude last parent = 00000000-0000-0000-0000-000000000000
            // tak se embedded datapack nebudu kopirovat.

            for (int i = 0; i < editEmbededDataPacks.Count; i++)
            {
                if (!pomListKopirovat.Contains(editEmbededDataPacks[i].PrvekAlias))
                {
                    editEmbededDataPacks[i].LastParentId = Guid.Empty;

                    if (!EmbeddedDataPackDataLoad(editEmbededDataPacks[i]))
                    {
                        editEmbededDataPacks[i].Data = null;
                    }

                    SetEmbeddedControlData(editEmbededDataPacks[i]);
                }
            }
            return editEmbededDataPacks;
        }

        /// <summary>
        /// Pushes each pack's data and parent into every embedded control with the same alias.
        /// </summary>
        private void RefreshEmbeddedControls()
        {
            for (int i = 0; i < this.editRecord.EmbeddedDataPacks.Count; i++)
            {
                for (int j = 0; j < this.embeddedControls.Count; j++)
                {
                    if (this.embeddedControls[j].PrvekAlias == this.editRecord.EmbeddedDataPacks[i].PrvekAlias)
                    {
                        this.embeddedControls[j].Data = this.editRecord.EmbeddedDataPacks[i].Data;
                        this.embeddedControls[j].ParentRecord = this.editRecord.EmbeddedDataPacks[i].ParentRecord;
                    }
                }
            }
        }

        /// <summary>
        /// Metoda vytvori kopii v pripade zmeny idZaznamu v editRecordu se zmeni obsah embeddedDataPack prvku
        /// </summary>
        public void CreateRecordCopy()
        {
            // Each assignment runs the EditRecord setter. The embedded packs are rebuilt only
            // after the copy is filtered, and the controls are refreshed last.
            this.EditRecord = this.EditRecord.CopyNew();
            this.EditRecord = new CommonClient().FilterDontCopyProperties(EditRecord);

            this.EditRecord.EmbeddedDataPacks = this.GetCopiedEmbededDataPacksData();
            this.RefreshEmbeddedControls();
        }

        #endregion Embedded data pack

        #region Embedded control events

        /// <summary>
        /// When an embedded control is shown, the first pack with its alias is reloaded and its
        /// data handed to the control.
        /// </summary>
        protected void ec_OnShow(object sender, EventArgs e)
        {
            for (int i = 0; i < this.EditRecord.EmbeddedDataPacks.Count; i++)
            {
                if ((sender as EmbeddedControl).PrvekAlias == this.EditRecord.EmbeddedDataPacks[i].PrvekAlias)
                {
                    this.EmbeddedDataPackDataLoad(this.EditRecord.EmbeddedDataPacks[i]);
                    (sender as EmbeddedControl).Data = this.EditRecord.EmbeddedDataPacks[i].Data;
                    break;
                }
            }
        }

        /// <summary>
        /// Zmena obsahu datapacku pri zaškrtnutí checkboxu.
        /// </summary>
        protected void EmbeddedControl_DataChange(object sender, EventArgs e)
        {
            // Copies the control's current data back into the first pack with the same alias,
            // without reloading anything.
            for (int i = 0; i < this.editRecord.EmbeddedDataPacks.Count; i++)
            {
                if ((sender as EmbeddedControl).PrvekAlias == editRecord.EmbeddedDataPacks[i].PrvekAlias)
                {
                    editRecord.EmbeddedDataPacks[i].Data = (sender as EmbeddedControl).Data;
                    break;
                }
            }
        }

        #endregion Embedded control events
    }
}
