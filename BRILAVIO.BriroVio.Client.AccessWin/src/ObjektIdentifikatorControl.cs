/*
 * Edits the identifiers assigned to one ObjektIdentifikator. A grid and the editors above it share
 * one BindingSource over IdentifikatoryPrirazene, while a drop-down offers entries of
 * IdentifikatoryNeprirazene whose Stav is Normalni. OnDataChange sets DataSource, which rebinds
 * the list and refreshes the drop-down and the button states. Toolbar clicks, drop-down picks and
 * reader scans move Identifikator objects between the two lists, set their Stav, and usually end
 * with ThrowDataChangeEvent. The scan handler is attached on Load and detached when the parent
 * form closes, and RefreshControl runs after focus, row count, selection and click events.
 */
#region Using

using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data.Common;
using System.Drawing;
using System.Linq;
using System.Text;
using System.Windows.Forms;
using DevExpress.Data;
using DevExpress.XtraBars;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraEditors.Repository;
using DevExpress.XtraGrid.Views.Grid;
using DevExpress.XtraGrid.Views.Grid.ViewInfo;
using BRILAVIO.BriroVio.Client.Access;
using BRILAVIO.BriroVio.Client.Access.Events;
using BRILAVIO.BriroVio.Client.BaseObjects;
using BRILAVIO.BriroVio.Client.Global;
using BRILAVIO.BriroVio.Client.GlobalWin;
using BRILAVIO.BriroVio.Client.GlobalWin.Controls;
using BRILAVIO.BriroVio.Client.GlobalWin.ModuleRegister;
using BRILAVIO.Controls.DevExpr.Interface;
using BRILAVIO.Controls.DevExpr.XtraBars;
using BRILAVIO.Controls.DevExpr.XtraEditors;
using BRILAVIO.Controls.DevExpr.XtraGrid.Views.Grid;

#endregion

namespace BRILAVIO.BriroVio.Client.AccessWin
{
    /// <summary>
    /// Hooks into the EmbeddedControl host through the overrides of Type, GetPrvekAlias,
    /// GetCaption, OnDataChange, GetLayout, SetLayout and EditAble, and keeps all list state in the
    /// ObjektIdentifikator received through Data.
    /// </summary>
    public class ObjektIdentifikatorControl : EmbeddedControl
    {
        /// <summary>
        /// Backing field for the lazily built BindingSource property. bindingSource_PositionChanged
        /// reads this field directly, which works because that handler is attached only when the
        /// field is created.
        /// </summary>
        BindingSource bindingSource = null;
        /// <summary>
        /// Starts as false so that the constructor's EditAble = true gets past the equality guard
        /// in the setter and actually applies the layout state and button visibility.
        /// </summary>
        bool editable = false;
        /// <summary>
        /// Stays null until the first OnDataChange. RefreshComboItems, FindIdentifikator, the Check
        /// methods and cbeEvidencniCislo_Leave all read the lists through it.
        /// </summary>
        ObjektIdentifikator dataSource = null;

        #region Properties

        /// <summary>
        /// Reports the concrete control class to the EmbeddedControl base.
        /// </summary>
        protected override Type Type
        {
            get { return typeof(ObjektIdentifikatorControl); }
        }

        /// <summary>
        /// Defaults to Osoba. In this class it is read only by GetCaption, where it forms the
        /// agenda part of the resource key.
        /// </summary>
        KodAgenda agenda = KodAgenda.Osoba;

        /// <summary>
        /// Agenda
        /// </summary>
        public KodAgenda Agenda
        {
            get { return agenda; }
            set { agenda = value; }
        }

        /// <summary>
        /// Created on first use so the editor bindings are added exactly once. Adding the same
        /// Binding set again would throw for duplicate property bindings.
        /// </summary>
        BindingSource BindingSource
        {
            get
            {
                if (bindingSource == null)
                {
                    bindingSource = new BindingSource();
                    bindingSource.AllowNew = true;

                    // Both handlers are attached before any list is assigned, so the position
                    // change raised when DataSource first sets the list already subscribes the
                    // current item.
                    bindingSource.PositionChanged += new EventHandler(bindingSource_PositionChanged);
                    bindingSource.ListChanged += new ListChangedEventHandler(bindingSource_ListChanged);

                    // The grid and every editor below bind to this same BindingSource, so focusing
                    // a grid row changes the current item and the editors show and edit that row.
                    gdcList.DataSource = bindingSource;

                    // Each editor's EditValue is bound to a property of the current Identifikator
                    // with formatting enabled, so an edit in any field writes straight into the
                    // object in IdentifikatoryPrirazene.
                    cbeEvidencniCislo.DataBindings.Add(new Binding("EditValue", bindingSource, "EvidencniCislo", true));
                    txeInterniCislo.DataBindings.Add(new Binding("EditValue", bindingSource, "InterniCislo", true));
                    ibeTechnologie.DataBindings.Add(new Binding("EditValue", bindingSource, "Technologie", true));
                    ibeTyp.DataBindings.Add(new Binding("EditValue", bindingSource, "Typ", true));
                    dtePlatnostOd.DataBindings.Add(new Binding("EditValue", bindingSource, "PlatnostOd", true));
                    dtePlatnostDo.DataBindings.Add(new Binding("EditValue", bindingSource, "PlatnostDo", true));
                    cheBlokace.DataBindings.Add(new Binding("EditValue", bindingSource, "Blokace", true));
                    mePoznamka.DataBindings.Add(new Binding("EditValue", bindingSource, "Poznamka", true));
                }

                return bindingSource;
            }
        }

        /// <summary>
        /// Only edits to existing items count as a data change here. Adds and removes raise
        /// ThrowDataChangeEvent themselves in RecordAdd, RecordOdebrat and RecordZtracen.
        /// </summary>
        void bindingSource_ListChanged(object sender, ListChangedEventArgs e)
        {
            if (e.ListChangedType == ListChangedType.ItemChanged)
            {
                ThrowDataChangeEvent();
            }
        }

        /// <summary>
        /// Setting the same instance is ignored. A new value must not be null, because its lists
        /// are read immediately.
        /// </summary>
        ObjektIdentifikator DataSource
        {
            get { return dataSource; }
            set
            {
                if (dataSource == value)
                {
                    return;
                }

                dataSource = value;
                // Only the assigned list is bound to the grid and editors. The unassigned list
                // reaches the UI only as the drop-down items filled by RefreshComboItems.
                BindingSource.DataSource = value.IdentifikatoryPrirazene;
                // false keeps the list schema and only tells the grid and editors to reread values
                // and rows.
                BindingSource.ResetBindings(false);

                // The drop-down is rebuilt from the new object before RefreshControl sets the
                // buttons for whatever row the grid now focuses.
                RefreshComboItems();
                RefreshControl();
            }
        }

        #endregion

        /// <summary>
        /// Konstruktor pro prace s identifikatory
        /// </summary>
        public ObjektIdentifikatorControl()
        {
            // Must run first, because every later line in the constructor touches controls it
            // creates.
            InitializeComponent();

            // The bar buttons' ImageIndex values index into this shared image list.
            barManager.Images = ResourceManager.ObjectRM.SmallImages;

            barManagerToLocalize = barManager;
            // Set after InitializeComponent because the setter touches the layout and bar items.
            EditAble = true;
        }

        #region Methods

        /// <summary>
        /// Only unassigned identifiers with Stav 0 are offered for selection. Call it again
        /// whenever IdentifikatoryNeprirazene or a Stav changes.
        /// </summary>
        void RefreshComboItems()
        {
            // Clearing first keeps repeated calls from listing the same identifier twice.
            cbeEvidencniCislo.Properties.Items.Clear();

            // The items are the Identifikator objects themselves, not strings.
            // cbeEvidencniCislo_DrawItem and cbeEvidencniCislo_CloseUp depend on that.
            foreach (Identifikator identifikator in DataSource.IdentifikatoryNeprirazene)
            {
                if (identifikator.Stav == IdentifikatorStav.Normalni)
                {
                    cbeEvidencniCislo.Properties.Items.Add(identifikator);
                }
            }
        }

        /// <summary>
        /// Buttons and the edit layout are enabled only with a focused data row, in edit mode, and
        /// once the control sits on a form. Negative handles (for example the auto filter row)
        /// disable everything.
        /// </summary>
        void RefreshControl()
        {
            if (gdvList.FocusedRowHandle >= 0 && editable && FindForm() != null)
            {
                // Safe to cast here because the branch runs only for a non-negative handle, which
                // is a data row of the bound list.
                Identifikator identifikator = (Identifikator)gdvList.GetFocusedRow();

                bbiCopy.SetEnabledSystem(true);
                bbiRemoveA.SetEnabledSystem(true);
                // Marking as lost applies only to saved identifiers; a new row can only be
                // removed.
                bbiRemoveB.SetEnabledSystem(!identifikator.IsNew);
                // Previous and next follow the focused position. For example, with 3 rows, handle
                // 0 disables previous and enables next, while handle 2 enables previous and
                // disables next because 2 < 3 - 1 is false.
                bbiPreview.SetEnabledSystem(gdvList.FocusedRowHandle > 0);
                bbiNext.SetEnabledSystem(gdvList.FocusedRowHandle < gdvList.RowCount - 1 && !(gdvList.FocusedRowHandle < 0));

                // Opens the edit fields above the grid for the focused row. The else branch locks
                // them when no data row is focused.
                lc.SetEditAbleSystem(true);
            }
            else
            {
                bbiCopy.SetEnabledSystem(false);
                bbiRemoveA.SetEnabledSystem(false);
                bbiRemoveB.SetEnabledSystem(false);
                bbiPreview.SetEnabledSystem(false);
                bbiNext.SetEnabledSystem(false);

                lc.SetEditAbleSystem(false);
            }
        }

        /// <summary>
        /// rowHandle -1 creates an empty identifier with a fresh Guid. Any other handle copies that
        /// row through CopyNew. The new row is focused and made the only selection.
        /// </summary>
        void RecordAdd(int rowHandle)
        {
            Identifikator identifikator = null;

            if (rowHandle != -1)
            {

                Identifikator item = (Identifikator)gdvList.GetRow(rowHandle);
                // CopyNew builds the copy from the focused row; the original row stays in the list
                // unchanged.
                identifikator = (Identifikator)item.CopyNew();
            }
            else
            {
                identifikator = new Identifikator(Guid.NewGuid());
            }

            // BindingSource.Add writes into its underlying list, so the new identifier lands
            // directly in DataSource.IdentifikatoryPrirazene.
            BindingSource.Add(identifikator);
            BindingSource.ResetBindings(false);

            gdvList.SetFocusedRowHandle(identifikator);
            gdvList.ClearSelection();
            gdvList.SelectRow(gdvList.FocusedRowHandle);

            // Needed here because bindingSource_ListChanged reports only ItemChanged, not the
            // ItemAdded raised by the Add above.
            ThrowDataChangeEvent();
        }

        /// <summary>
        /// Removal asks first and defaults to No. A row that was never saved is just dropped. A
        /// saved one goes back to the unassigned list with Stav 0, so it reappears in the
        /// drop-down.
        /// </summary>
        void RecordOdebrat()
        {
            // Bar_ItemClick reaches this only through bbiRemoveA, which RefreshControl enables
            // only for a focused data row, so a row is present.
            Identifikator identifikator = (Identifikator)gdvList.GetFocusedRow();

            string question = String.Format(
                ResourceManager.ObjectRM.GetString("Access_ObjektIdentifikatorControl_Odebrat"),
                identifikator.GetDescription());

            // Button2 makes No the default, so pressing Enter does not remove the identifier.
            if (DevExpress.XtraEditors.XtraMessageBox.Show(question,
                ResourceManager.ObjectRM.GetString("ApplicationName"),
                MessageBoxButtons.YesNo,
                MessageBoxIcon.Question,
                MessageBoxDefaultButton.Button2) != DialogResult.Yes)
            {
                return;
            }

            // Removal from the bound list takes the object out of IdentifikatoryPrirazene as well.
            BindingSource.Remove(identifikator);

            if (!identifikator.IsNew)
            {
                identifikator.Stav = IdentifikatorStav.Normalni;
                DataSource.IdentifikatoryNeprirazene.Add(identifikator);
                // The identifier now has Stav Normalni and is back among the unassigned entries,
                // so rebuilding the items makes it selectable in the drop-down again.
                RefreshComboItems();
            }

            ThrowDataChangeEvent();
        }

        /// <summary>
        /// Same as RecordOdebrat, but a saved identifier goes back with Stav 2. That keeps it out
        /// of the drop-down, which lists Stav 0 only, while a later scan can still assign it again.
        /// </summary>
        void RecordZtracen()
        {
            Identifikator identifikator = (Identifikator)gdvList.GetFocusedRow();

            string question = String.Format(
                ResourceManager.ObjectRM.GetString("Access_ObjektIdentifikatorControl_Ztracen"),
                identifikator.GetDescription());

            if (DevExpress.XtraEditors.XtraMessageBox.Show(question,
                ResourceManager.ObjectRM.GetString("ApplicationName"),
                MessageBoxButtons.YesNo,
                MessageBoxIcon.Question,
                MessageBoxDefaultButton.Button2) != DialogResult.Yes)
            {
                return;
            }

            // The lost identifier leaves the assigned list in the same way as in RecordOdebrat.
            // Only the Stav it gets afterwards differs.
            BindingSource.Remove(identifikator);

            if (!identifikator.IsNew)
            {
                identifikator.Stav = IdentifikatorStav.Ztraceno;
                DataSource.IdentifikatoryNeprirazene.Add(identifikator);
                // After this rebuild the entry is still absent from the drop-down, because
                // RefreshComboItems lists only Stav Normalni.
                RefreshComboItems();
            }

            ThrowDataChangeEvent();
        }

        /// <summary>
        /// Each identifier reached by the cursor gets the ChangedData handler. The prior removal
        /// makes the subscription idempotent, so revisiting a row does not stack handlers.
        /// </summary>
        void bindingSource_PositionChanged(object sender, EventArgs e)
        {
            // Current is null when the bound list is empty, for example after the last row has
            // been removed.
            if (bindingSource.Current == null)
            {
                return;
            }

            Identifikator identifikator = (Identifikator)bindingSource.Current;
            identifikator.ChangedData -= identifikator_ChangedData;
            identifikator.ChangedData += identifikator_ChangedData;
        }

        /// <summary>
        /// Changes made on the object outside the bindings (for example by SetByRecord) are pushed
        /// back into the grid and editors here.
        /// </summary>
        void identifikator_ChangedData(BaseObject sender, BaseObjectPropertyChangedEventArgs e)
        {
            BindingSource.ResetBindings(false);
            ThrowDataChangeEvent();
        }

        void RecordStorno()
        {
        }

        /// <summary>
        /// Find Identifikator by Guid
        /// bool prirazeny
        /// </summary>
        /// <param name="idIdentifikator"></param>
        /// <param name="prirazeny"></param>
        /// <returns></returns>
        Identifikator FindIdentifikator(Guid idIdentifikator, bool prirazeny)
        {
            // A match counts only when exactly one record has the Guid; none or several return
            // null.
            List<Identifikator> list = null;
            // prirazeny picks the list to search: true searches the assigned list, false the
            // unassigned one.
            if (prirazeny)
            {
                list = DataSource.IdentifikatoryPrirazene.Where(item => item.IdRecord == idIdentifikator).ToList();
            }
            else
            {
                list = DataSource.IdentifikatoryNeprirazene.Where(item => item.IdRecord == idIdentifikator).ToList();
            }
            if (list.Count == 1)
            {
                return list[0];
            }

            return null;
        }

        /// <summary>
        /// This variant updates an existing unassigned entry with the same IdRecord instead of
        /// always adding a new copy. Nothing in this class calls it; the drop-down path uses
        /// CheckIdentifikator.
        /// </summary>
        bool CheckIdentifikatorOld(Identifikator identifikator)
        {
            bool result = true;

            Identifikator prirazeny = (Identifikator)gdvList.GetFocusedRow();

            Identifikator newItem = null;

            // A row that was never saved simply takes over the picked identifier's values, and
            // nothing goes back to the unassigned list.
            if (prirazeny.IsNew)
            {
                prirazeny.SetByRecord(identifikator);
                prirazeny.Stav = IdentifikatorStav.Vydani;
            }
            else
            {
                string question = String.Format(
                    ResourceManager.ObjectRM.GetString("Access_ObjektIdentifikatorControl_OdebratZtracen"),
                    prirazeny.GetDescription());

                DialogResult dialogResult = DevExpress.XtraEditors.XtraMessageBox.Show(question,
                    ResourceManager.ObjectRM.GetString("ApplicationName"),
                    MessageBoxButtons.YesNo,
                    MessageBoxIcon.Question,
                    MessageBoxDefaultButton.Button1,
                    new string[] { "", bbiStorno.Caption, "", bbiRemoveA.Caption, "", "", bbiRemoveB.Caption });

                if (dialogResult == DialogResult.Cancel)
                {
                    result = false;
                }
                else
                {
                    // An unassigned entry with the row's IdRecord is reused when one exists, so
                    // the unassigned list does not get a second entry for the same record.
                    newItem = FindIdentifikator(prirazeny.IdRecord, false);
                    if (newItem == null)
                    {
                        // No unique entry exists yet, so a copy keeping the row's IdRecord is
                        // added to the unassigned list with the chosen Stav.
                        newItem = (Identifikator)prirazeny.CopyId(prirazeny.IdRecord);
                        newItem.Stav = (dialogResult == DialogResult.Yes) ? IdentifikatorStav.Ztraceno : IdentifikatorStav.Normalni;

                        DataSource.IdentifikatoryNeprirazene.Add(newItem);
                    }
                    else
                    {
                        newItem.SetByRecord(prirazeny);
                        newItem.Stav = (dialogResult == DialogResult.Yes) ? IdentifikatorStav.Ztraceno : IdentifikatorStav.Normalni;
                    }

                    // The row keeps its own object but takes on the picked identifier's values and
                    // is marked Vydani.
                    prirazeny.SetByRecord(identifikator);
                    prirazeny.Stav = IdentifikatorStav.Vydani;
                }
            }

            newItem = FindIdentifikator(prirazeny.IdRecord, false);

            RefreshComboItems();
            gdvList.SetFocusedRowHandle(prirazeny);

            return result;
        }

        /// <summary>
        /// Swaps the focused row for an identifier picked from the unassigned list: the picked
        /// record itself takes the row's place with Stav 1. A new row simply gives way. A saved row
        /// needs confirmation. Yes moves its card to the unassigned list with Stav 2, No with
        /// Stav 0, and Cancel returns false so the drop-down rejects the value.
        /// </summary>
        bool CheckIdentifikator(Identifikator identifikator)
        {
            bool result = true;

            // The drop-down lives in the edit fields, which RefreshControl enables only for a
            // focused data row, so this is the row being replaced.
            Identifikator prirazeny = (Identifikator)gdvList.GetFocusedRow();

            if (!prirazeny.IsNew)
            {
                string question = String.Format(
                    ResourceManager.ObjectRM.GetString("Access_ObjektIdentifikatorControl_OdebratZtracen"),
                    prirazeny.GetDescription());

                // The caption array renames the message box buttons after the toolbar items, so
                // the answers read as Storno / Odebrat / Ztracen instead of Yes / No / Cancel.
                DialogResult dialogResult = DevExpress.XtraEditors.XtraMessageBox.Show(question,
                    ResourceManager.ObjectRM.GetString("ApplicationName"),
                    MessageBoxButtons.YesNo,
                    MessageBoxIcon.Question,
                    MessageBoxDefaultButton.Button1,
                    new string[] { "", bbiStorno.Caption, "", bbiRemoveA.Caption, "", "", bbiRemoveB.Caption });

                // Cancel leaves both lists unchanged and skips the swap below.
                if (dialogResult == DialogResult.Cancel)
                {
                    result = false;
                }
                else
                {
                    // The row's own card goes to the unassigned list with its new state.
                    prirazeny.Stav = (dialogResult == DialogResult.Yes) ? 2 : 0;

                    // The row's own object is added to the unassigned list, not a copy, so its
                    // IdRecord and values travel with it.
                    DataSource.IdentifikatoryNeprirazene.Add(prirazeny);
                }
            }

            if (result)
            {
                // The picked identifier (its own record, as a scan assigns it) takes the row's
                // place and leaves the unassigned list so it cannot be offered again while it is
                // assigned here.
                identifikator.Stav = IdentifikatorStav.Vydani;
                // Removing the picked entry keeps one Identifikator from sitting in both lists at
                // once.
                DataSource.IdentifikatoryNeprirazene.Remove(identifikator);
                // Writing at the old row's index keeps the row order. For example, picking a card
                // for the second of three rows puts it at index 1, and the other two rows do not
                // move.
                BindingSource[BindingSource.IndexOf(prirazeny)] = identifikator;
                BindingSource.ResetBindings(false);
                // Points prirazeny at the new row so the focus call below lands on it. After a
                // cancel it still refers to the old row.
                prirazeny = identifikator;

                ThrowDataChangeEvent();
            }

            // Runs on both outcomes, so the drop-down reflects the entry removed by a swap and any
            // card moved back with Stav Normalni.
            RefreshComboItems();
            gdvList.SetFocusedRowHandle(prirazeny);

            return result;
        }

        #endregion

        #region Localize

        /// <summary>
        /// The grid column and the edit field share the item list and images of the Ident agenda
        /// repositories, so both show the same Technologie and Typ values. The casts assume those
        /// repositories are image combo boxes.
        /// </summary>
        public override void Localize()
        {
            // The base localization runs before the repositories are replaced here.
            base.Localize();

            // The repository comes from the Ident agenda, not from this control's Agenda, so
            // identifiers show the same Technologie values in every agenda.
            colTechnologie.ColumnEdit = ModuleRegister.ObjectRegister.GetAgenda(KodAgenda.Ident).GetRepository("Technologie");
            // Localize runs on every Load, so the items are cleared before AddRange to avoid
            // duplicates.
            ibeTechnologie.Properties.Items.Clear();
            ibeTechnologie.Properties.Items.AddRange(((RepositoryItemImageComboBox)colTechnologie.ColumnEdit).Items);
            ibeTechnologie.Properties.SmallImages = ((RepositoryItemImageComboBox)colTechnologie.ColumnEdit).SmallImages;
            // One click opens the list, matching the drop-down behaviour of the other image combo
            // editors.
            ibeTechnologie.Properties.ShowDropDown = ShowDropDown.SingleClick;

            colTyp.ColumnEdit = ModuleRegister.ObjectRegister.GetAgenda(KodAgenda.Ident).GetRepository("Typ");
            ibeTyp.Properties.Items.Clear();
            ibeTyp.Properties.Items.AddRange(((RepositoryItemImageComboBox)colTyp.ColumnEdit).Items);
            ibeTyp.Properties.SmallImages = ((RepositoryItemImageComboBox)colTyp.ColumnEdit).SmallImages;
            ibeTyp.Properties.ShowDropDown = ShowDropDown.SingleClick;
        }

        #endregion

        #region Events

        void ObjektIdentifikatorControl_Load(object sender, EventArgs e)
        {
            // Localize is called on every Load, which is why it clears its item lists before
            // refilling them.
            Localize();

            // Unsubscribing before subscribing keeps a repeated Load from attaching the scan
            // handler twice. Without it, one scan would be processed twice.
            SnimacManagerControl.ObjectSM.OnIdentifikatorRead -= ObjectSM_OnIdentifikatorRead;
            SnimacManagerControl.ObjectSM.OnIdentifikatorRead += ObjectSM_OnIdentifikatorRead;
            SnimacManagerControl.ObjectSM.Start();

            // Without a parent form there is no FormClosed event to detach the scan handler, so
            // the subscription then stays until a later Load finds a form.
            if (ParentForm != null)
            {
                // Same unsubscribe-then-subscribe pattern as for the scan handler, so a repeated
                // Load leaves one FormClosed handler.
                ParentForm.FormClosed -= ParentForm_FormClosed;
                ParentForm.FormClosed += ParentForm_FormClosed;
            }

            SnimacManagerControl.ObjectSM.RibonPageVisibilityRefresh();
        }

        void ParentForm_FormClosed(object sender, FormClosedEventArgs e)
        {
            // The handler is detached when the form closes so the shared reader manager stops
            // calling into a closed control.
            SnimacManagerControl.ObjectSM.OnIdentifikatorRead -= ObjectSM_OnIdentifikatorRead;
            SnimacManagerControl.ObjectSM.RibonPageVisibilityRefresh();
        }

        //Prictech identifikatoru
        void ObjectSM_OnIdentifikatorRead(object sender, IdentifikatorReadEventArgs e)
        {
            // Scans are shared by every open form, so only the form that is currently active
            // reacts. Otherwise two edit windows would both claim the same card.
            if (Form.ActiveForm != ParentForm)
            {
                return;
            }
            // A master card is not an identifier to assign, so it only shows the manager's message
            // and touches neither list.
            if (e.IsMasterCard)
            {
                SnimacManagerControl.MasterCardMessageBox();
                return;
            }

            // A scan of the identifier already shown in the edit fields is ignored. This keeps
            // repeated reads of the same card from adding rows or showing messages.
            if (txeInterniCislo.Text == e.Id.InterniCislo)
            {
                return;
            }

            //ULozeny v seznamu neprirazenych class => odebrat
            if (((ObjektIdentifikator)Data).IdentifikatoryNeprirazene.Find(item => item.InterniCislo == e.Id.InterniCislo) != null)
            {
                Identifikator found = ((ObjektIdentifikator)Data).IdentifikatoryNeprirazene.Find(item => item.InterniCislo == e.Id.InterniCislo);
                ((ObjektIdentifikator)Data).IdentifikatoryNeprirazene.Remove(found);
                found.Stav = IdentifikatorStav.Vydani;
                ((ObjektIdentifikator)Data).IdentifikatoryPrirazene.Add(found);

                // Brings the grid up to date with the list after the direct Add. The Add on the
                // underlying list does not pass through the BindingSource.
                BindingSource.ResetBindings(false);
            }

            //Prirazen k tomuto objektu 
            if (((ObjektIdentifikator)Data).IdentifikatoryPrirazene.Find(item => item.InterniCislo == e.Id.InterniCislo) != null)
            {
                Identifikator found = ((ObjektIdentifikator)Data).IdentifikatoryPrirazene.Find(item => item.InterniCislo == e.Id.InterniCislo);
                // Focusing and selecting only that row makes the editors show the scanned card and
                // leaves both lists as they are.
                gdvList.SetFocusedRowHandle(found);

                gdvList.ClearSelection();
                gdvList.SelectRow(gdvList.FocusedRowHandle);
            }
            //Identifikator neexistuje na klientu, Nova karta
            else if (e.Id.IsNew || e.Id.Stav == IdentifikatorStav.Ztraceno)
            {
                // A new or lost card is taken over as issued and gets a row in this object's
                // assigned list.
                e.Id.Stav = IdentifikatorStav.Vydani;

                // The registration number defaults to the person's OsobniCislo or the vehicle's
                // SPZ of the record open in the parent frmEdit. For other agendas it stays as
                // read.
                if (ParentForm != null && (ParentForm as frmEdit).EditRecord != null)
                {
                    if ((ParentForm as frmEdit).Agenda.KodAgenda == KodAgenda.Osoba)
                    {
                        e.Id.EvidencniCislo = ((ParentForm as frmEdit).EditRecord as Base.Osoba).OsobniCislo;
                    }
                    else if ((ParentForm as frmEdit).Agenda.KodAgenda == KodAgenda.Vozidlo)
                    {
                        e.Id.EvidencniCislo = ((ParentForm as frmEdit).EditRecord as Base.Vozidlo).SPZ;
                    }
                }

                // The event's own Identifikator object is added, so later edits in the row change
                // that same object.
                BindingSource.Add(e.Id);
                BindingSource.ResetBindings(false);

                gdvList.SetFocusedRowHandle(e.Id);
                gdvList.ClearSelection();
                gdvList.SelectRow(gdvList.FocusedRowHandle);

                // Required because ItemAdded is not reported by bindingSource_ListChanged.
                ThrowDataChangeEvent();
            }
            //Nalezl se identifiakotr na neprirazenych identifikatorech dat anebo otevrenem editaci nestejne data
            else
            {
                // Reached for a card that is neither new nor lost and is in neither of this
                // object's lists. Nothing changes; the message only names the scanned
                // InterniCislo.
                DevExpress.XtraEditors.XtraMessageBox.Show(string.Format(ResourceManager.ObjectRM.GetString("Access_Identifikator_DuplicityInterniCisloError"), e.Id.InterniCislo),
                                    ResourceManager.ObjectRM.GetString("ApplicationName"),
                                    MessageBoxButtons.OK,
                                    MessageBoxIcon.Information,
                                    MessageBoxDefaultButton.Button1);
            }
        }

        #region EditControl

        /// <summary>
        /// Zachyceni udalosti z panelu nebo z menu
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        void Bar_ItemClick(object sender, ItemClickEventArgs e)
        {
            // Each branch is tested in turn, and RefreshControl runs after every click so button
            // states follow the new focus or row count.
            if (e.Item == bbiPreview)
            {
                // bbiPreview is enabled only for a handle above 0, so this step does not go below
                // the first data row.
                gdvList.FocusedRowHandle--;
            }

            if (e.Item == bbiNext)
            {
                // bbiNext is enabled only below the last row, so the step stays within the list.
                gdvList.FocusedRowHandle++;
            }

            if (e.Item == bbiNew)
            {
                // -1 selects the branch of RecordAdd that creates an empty identifier with a new
                // Guid.
                RecordAdd(-1);
            }

            if (e.Item == bbiCopy)
            {
                // Any non-negative handle makes RecordAdd copy that row.
                RecordAdd(gdvList.FocusedRowHandle);
            }

            if (e.Item == bbiRemoveA)
            {
                RecordOdebrat();
            }

            if (e.Item == bbiRemoveB)
            {
                RecordZtracen();
            }

            RefreshControl();
        }

        void gdvList_FocusedRowChanged(object sender, DevExpress.XtraGrid.Views.Base.FocusedRowChangedEventArgs e)
        {
            // Keeps the button and edit states in step with the newly focused row.
            RefreshControl();
        }

        void gdvList_RowCountChanged(object sender, EventArgs e)
        {
            // Adding or removing rows can change whether previous and next are possible.
            RefreshControl();
        }

        void gdvList_SelectionChanged(object sender, DevExpress.Data.SelectionChangedEventArgs e)
        {
            // The same refresh runs on selection changes, which RecordAdd and the scan handler
            // cause through ClearSelection and SelectRow.
            RefreshControl();
        }

        #endregion

        void gdvList_ShowGridMenu(object sender, GridMenuEventArgs e)
        {
            DevExpress.XtraGrid.Views.Grid.GridView view = (DevExpress.XtraGrid.Views.Grid.GridView)sender;

            // Hit-tests the click point so that the menu opens only over data rows, not over
            // headers, the filter row or empty space.
            GridHitInfo hitInfo = view.CalcHitInfo(e.Point);
            if (hitInfo.InRow)
            {
                // Control.MousePosition is in screen coordinates, which is what ShowPopup uses to
                // place the menu at the cursor.
                ppmIdentifikatory.ShowPopup(Control.MousePosition);
            }
        }

        /// <summary>
        /// Draws two columns per item, the registration number, and then the internal number offset
        /// by the widest item. e.Handled stops the default drawing.
        /// </summary>
        void cbeEvidencniCislo_DrawItem(object sender, DevExpress.XtraEditors.ListBoxDrawItemEventArgs e)
        {
            Color bc = e.State == DrawItemState.Selected ? SystemColors.MenuHighlight : Color.White;
            Color fc = e.State == DrawItemState.Selected ? Color.White : Color.Black;
            // The widest item width is measured on every item draw. For example, if the widest
            // item measures 120 pixels, every InterniCislo starts 120 pixels right of the item's
            // left edge.
            int columnWith = ((ComboBoxEdit)sender).GetMaxItemWidth(e.Graphics, e.Appearance.Font);

            e.Graphics.FillRectangle(e.Cache.GetSolidBrush(bc), e.Bounds);
            e.Graphics.DrawString(((Identifikator)e.Item).EvidencniCislo, e.Appearance.Font, e.Cache.GetSolidBrush(fc), e.Bounds.X, e.Bounds.Y);
            e.Graphics.DrawString(((Identifikator)e.Item).InterniCislo, e.Appearance.Font, e.Cache.GetSolidBrush(fc), e.Bounds.X + columnWith, e.Bounds.Y);

            e.Handled = true;
        }

        /// <summary>
        /// Only a chosen Identifikator triggers the swap. A false result leaves the previous value
        /// in the editor.
        /// </summary>
        void cbeEvidencniCislo_CloseUp(object sender, CloseUpEventArgs e)
        {
            if (e.Value is Identifikator)
            {
                e.AcceptValue = CheckIdentifikator((Identifikator)e.Value);
            }
        }
        #endregion

        #region Override Methods

        protected override string GetPrvekAlias()
        {
            // Used both inside the caption resource key and as the caption when no resource
            // exists.
            return "ObjektIdentifikator";
        }

        /// <summary>
        /// The caption key is built from the agenda and alias, for example
        /// "AgendaItemPrvek_Osoba_ObjektIdentifikator". A missing resource falls back to the alias.
        /// </summary>
        protected override string GetCaption()
        {
            string key = string.Format("AgendaItemPrvek_{0}_{1}", Agenda.ToString(), GetPrvekAlias());
            key = ResourceManager.ObjectRM.GetString(key);
            if (key == null)
            {
                key = GetPrvekAlias();
            }
            return key;
        }

        protected override void OnDataChange()
        {
            // Routes new data through the DataSource setter, so receiving the same object again
            // does not rebind.
            DataSource = (ObjektIdentifikator)Data;
        }

        public override FormLayoutDefinition GetLayout()
        {
            // No layout is saved for this control; SetLayout ignores whatever it is given.
            return null;
        }

        public override void SetLayout(FormLayoutDefinition layoutDefinition)
        {
        }

        #endregion

        /// <summary>
        /// Assigning the current value does nothing. Otherwise the layout edit state and the
        /// visibility of the add, copy and remove buttons follow the flag.
        /// </summary>
        public override bool EditAble
        {
            get { return editable; }
            set
            {
                if (value == editable)
                {
                    return;
                }

                editable = value;

                // Opens or locks the edit fields together with the flag. RefreshControl later
                // narrows this to the times a data row is focused.
                lc.SetEditAbleSystem(value);

                // Only the add, copy and two remove buttons are hidden in read-only mode. Previous
                // and next stay visible.
                bbiNew.SetVisibilitySystem(value ? BarItemVisibility.Always : BarItemVisibility.Never);
                bbiCopy.SetVisibilitySystem(value ? BarItemVisibility.Always : BarItemVisibility.Never);
                bbiRemoveA.SetVisibilitySystem(value ? BarItemVisibility.Always : BarItemVisibility.Never);
                bbiRemoveB.SetVisibilitySystem(value ? BarItemVisibility.Always : BarItemVisibility.Never);
            }
        }

        /// <summary>
        /// Typing a registration number that matches an unassigned identifier is handled as if it
        /// had been picked from the drop-down, so CheckIdentifikator runs here too. Only the first
        /// match in IdentifikatoryNeprirazene is used.
        /// </summary>
        void cbeEvidencniCislo_Leave(object sender, EventArgs e)
        {
            Identifikator item = null;
            // The search compares the typed text with EvidencniCislo exactly, so case or padding
            // differences find no match and the typed text stays in the row.
            foreach (Identifikator iden in dataSource.IdentifikatoryNeprirazene)
            {
                if (iden.EvidencniCislo == cbeEvidencniCislo.Text)
                {
                    item = iden;
                    break;
                }
            }
            if (item != null)
            {
                // The CloseUpEventArgs built here is not read back, so the result of
                // CheckIdentifikator (a cancelled swap) is ignored on this path.
                cbeEvidencniCislo_CloseUp(sender, new CloseUpEventArgs(item));
            }
        }

        void txeInterniCislo_Leave(object sender, EventArgs e)
        {
            int li;
            // int.TryParse accepts at most 2147483647, so an entry of 11 to 13 digits does not
            // parse and is left unpadded.
            if (int.TryParse(txeInterniCislo.Text, out li))
            {
                // A parsed number is left-padded with zeros to 13 characters, the field's
                // MaxLength. For example, "4711" becomes "0000000000004711"; text that does not
                // parse is left as typed.
                txeInterniCislo.Text = li.ToString().PadLeft(13, '0');
            }
        }

        #region Component Designer generated code

        /// <summary>
        /// Holds components created with this container, such as barManager and ppmIdentifikatory,
        /// so Dispose can release them together.
        /// </summary>
        System.ComponentModel.IContainer components = null;
        BRILAVIO.BriroVio.Client.GlobalWin.Controls.BarManagerEnable barManager;
        DevExpress.XtraBars.BarDockControl barDockControlTop;
        DevExpress.XtraBars.BarDockControl barDockControlBottom;
        DevExpress.XtraBars.BarDockControl barDockControlLeft;
        DevExpress.XtraBars.BarDockControl barDockControlRight;
        BRILAVIO.BriroVio.Client.GlobalWin.Controls.BarButtonEnableItem bbiNew;
        BRILAVIO.BriroVio.Client.GlobalWin.Controls.BarButtonEnableItem bbiCopy;
        BRILAVIO.BriroVio.Client.GlobalWin.Controls.EditControlGrid gdcList;
        /// <summary>
        /// Not editable; all changes go through the editors above it. Its auto filter row has a
        /// negative handle, which RefreshControl treats as no data row.
        /// </summary>
        BRILAVIO.Controls.DevExpr.XtraGrid.Views.Grid.GridView gdvList;
        DevExpress.XtraGrid.Columns.GridColumn colInterniCislo;
        DevExpress.XtraGrid.Columns.GridColumn colBlokace;
        /// <summary>
        /// Runs RecordOdebrat through Bar_ItemClick and also captions one of the answers in the
        /// swap dialog.
        /// </summary>
        BRILAVIO.BriroVio.Client.GlobalWin.Controls.BarButtonEnableItem bbiRemoveA;
        BRILAVIO.BriroVio.Client.GlobalWin.Controls.BarButtonEnableItem bbiPreview;
        BRILAVIO.BriroVio.Client.GlobalWin.Controls.BarButtonEnableItem bbiNext;
        DevExpress.XtraBars.PopupMenu ppmIdentifikatory;
        /// <summary>
        /// Holds the edit fields and the grid. RefreshControl and EditAble switch its edit state.
        /// </summary>
        BRILAVIO.BriroVio.Client.GlobalWin.Controls.EditLayoutControl lc;
        DevExpress.XtraLayout.LayoutControlGroup layoutControlGroup;
        DevExpress.XtraLayout.LayoutControlItem lciList;
        DevExpress.XtraLayout.LayoutControlGroup lcgEdit;
        BRILAVIO.Controls.DevExpr.XtraEditors.DateEdit dtePlatnostDo;
        BRILAVIO.Controls.DevExpr.XtraEditors.DateEdit dtePlatnostOd;
        BRILAVIO.BriroVio.Client.GlobalWin.Controls.LayoutControlEditItem lciPlatnostOd;
        BRILAVIO.BriroVio.Client.GlobalWin.Controls.LayoutControlEditItem lciPlatnostDo;
        BRILAVIO.Controls.DevExpr.XtraEditors.MemoEdit mePoznamka;
        BRILAVIO.BriroVio.Client.GlobalWin.Controls.LayoutControlEditItem lciPoznamka;
        DevExpress.XtraGrid.Columns.GridColumn colTechnologie;
        DevExpress.XtraGrid.Columns.GridColumn colPlatnostOd;
        DevExpress.XtraGrid.Columns.GridColumn colPlatnostDo;
        DevExpress.XtraGrid.Columns.GridColumn colTyp;
        DevExpress.XtraGrid.Columns.GridColumn colPoznamka;
        /// <summary>
        /// Runs RecordZtracen. RefreshControl enables it only for saved rows.
        /// </summary>
        BRILAVIO.BriroVio.Client.GlobalWin.Controls.BarButtonEnableItem bbiRemoveB;
        /// <summary>
        /// Its items are Identifikator objects. Picking one, or typing a matching number and
        /// leaving, starts the swap in CheckIdentifikator.
        /// </summary>
        BRILAVIO.Controls.DevExpr.XtraEditors.ComboBoxEdit cbeEvidencniCislo;
        BRILAVIO.BriroVio.Client.GlobalWin.Controls.LayoutControlEditItem lciEvidencniCislo;
        BRILAVIO.Controls.DevExpr.XtraEditors.CheckEdit cheBlokace;
        BRILAVIO.Controls.DevExpr.XtraEditors.ImageComboBoxEdit ibeTyp;
        BRILAVIO.Controls.DevExpr.XtraEditors.ImageComboBoxEdit ibeTechnologie;
        BRILAVIO.Controls.DevExpr.XtraEditors.TextEdit txeInterniCislo;
        BRILAVIO.BriroVio.Client.GlobalWin.Controls.LayoutControlEditItem lciInterniCislo;
        BRILAVIO.BriroVio.Client.GlobalWin.Controls.LayoutControlEditItem lciTechnologie;
        BRILAVIO.BriroVio.Client.GlobalWin.Controls.LayoutControlEditItem lciTyp;
        BRILAVIO.BriroVio.Client.GlobalWin.Controls.LayoutControlEditItem lciBlokace;
        /// <summary>
        /// Never shown on the bar; only its caption is used, as one answer of the
        /// CheckIdentifikator dialog.
        /// </summary>
        DevExpress.XtraBars.BarButtonItem bbiStorno;
        DevExpress.XtraGrid.Columns.GridColumn colEvidencniCislo;
        DevExpress.XtraBars.Bar bar;

        protected override void Dispose(bool disposing)
        {
            // Only the container's components are released explicitly. The remaining controls go
            // through the base Dispose.
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Builds the toolbar and the context menu over the same buttons, a read-only grid with
        /// eight bound columns, and the layout with its editors. It also wires the click, grid,
        /// editor and Load handlers. MaxLength 13 applies to both number editors, and bbiStorno is
        /// hidden.
        /// </summary>
        void InitializeComponent()
        {
            components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ObjektIdentifikatorControl));
            barManager = new BRILAVIO.BriroVio.Client.GlobalWin.Controls.BarManagerEnable(components);
            bar = new DevExpress.XtraBars.Bar();
            bbiNew = new BRILAVIO.BriroVio.Client.GlobalWin.Controls.BarButtonEnableItem();
            bbiCopy = new BRILAVIO.BriroVio.Client.GlobalWin.Controls.BarButtonEnableItem();
            bbiRemoveA = new BRILAVIO.BriroVio.Client.GlobalWin.Controls.BarButtonEnableItem();
            bbiRemoveB = new BRILAVIO.BriroVio.Client.GlobalWin.Controls.BarButtonEnableItem();
            bbiPreview = new BRILAVIO.BriroVio.Client.GlobalWin.Controls.BarButtonEnableItem();
            bbiNext = new BRILAVIO.BriroVio.Client.GlobalWin.Controls.BarButtonEnableItem();
            bbiStorno = new DevExpress.XtraBars.BarButtonItem();
            barDockControlTop = new DevExpress.XtraBars.BarDockControl();
            barDockControlBottom = new DevExpress.XtraBars.BarDockControl();
            barDockControlLeft = new DevExpress.XtraBars.BarDockControl();
            barDockControlRight = new DevExpress.XtraBars.BarDockControl();
            gdcList = new BRILAVIO.BriroVio.Client.GlobalWin.Controls.EditControlGrid();
            gdvList = new BRILAVIO.Controls.DevExpr.XtraGrid.Views.Grid.GridView();
            colEvidencniCislo = new DevExpress.XtraGrid.Columns.GridColumn();
            colTechnologie = new DevExpress.XtraGrid.Columns.GridColumn();
            colTyp = new DevExpress.XtraGrid.Columns.GridColumn();
            colInterniCislo = new DevExpress.XtraGrid.Columns.GridColumn();
            colPlatnostOd = new DevExpress.XtraGrid.Columns.GridColumn();
            colPlatnostDo = new DevExpress.XtraGrid.Columns.GridColumn();
            colBlokace = new DevExpress.XtraGrid.Columns.GridColumn();
            colPoznamka = new DevExpress.XtraGrid.Columns.GridColumn();
            ppmIdentifikatory = new DevExpress.XtraBars.PopupMenu(components);
            lc = new BRILAVIO.BriroVio.Client.GlobalWin.Controls.EditLayoutControl();
            cheBlokace = new BRILAVIO.Controls.DevExpr.XtraEditors.CheckEdit();
            ibeTyp = new BRILAVIO.Controls.DevExpr.XtraEditors.ImageComboBoxEdit();
            ibeTechnologie = new BRILAVIO.Controls.DevExpr.XtraEditors.ImageComboBoxEdit();
            txeInterniCislo = new BRILAVIO.Controls.DevExpr.XtraEditors.TextEdit();
            cbeEvidencniCislo = new BRILAVIO.Controls.DevExpr.XtraEditors.ComboBoxEdit();
            mePoznamka = new BRILAVIO.Controls.DevExpr.XtraEditors.MemoEdit();
            dtePlatnostDo = new BRILAVIO.Controls.DevExpr.XtraEditors.DateEdit();
            dtePlatnostOd = new BRILAVIO.Controls.DevExpr.XtraEditors.DateEdit();
            layoutControlGroup = new DevExpress.XtraLayout.LayoutControlGroup();
            lciList = new DevExpress.XtraLayout.LayoutControlItem();
            lcgEdit = new DevExpress.XtraLayout.LayoutControlGroup();
            lciPlatnostOd = new BRILAVIO.BriroVio.Client.GlobalWin.Controls.LayoutControlEditItem();
            lciEvidencniCislo = new BRILAVIO.BriroVio.Client.GlobalWin.Controls.LayoutControlEditItem();
            lciInterniCislo = new BRILAVIO.BriroVio.Client.GlobalWin.Controls.LayoutControlEditItem();
            lciTechnologie = new BRILAVIO.BriroVio.Client.GlobalWin.Controls.LayoutControlEditItem();
            lciTyp = new BRILAVIO.BriroVio.Client.GlobalWin.Controls.LayoutControlEditItem();
            lciBlokace = new BRILAVIO.BriroVio.Client.GlobalWin.Controls.LayoutControlEditItem();
            lciPlatnostDo = new BRILAVIO.BriroVio.Client.GlobalWin.Controls.LayoutControlEditItem();
            lciPoznamka = new BRILAVIO.BriroVio.Client.GlobalWin.Controls.LayoutControlEditItem();
            ((System.ComponentModel.ISupportInitialize)(barManager)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(gdcList)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(gdvList)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(ppmIdentifikatory)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(lc)).BeginInit();
            lc.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(cheBlokace.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(ibeTyp.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(ibeTechnologie.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(txeInterniCislo.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(cbeEvidencniCislo.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(mePoznamka.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(dtePlatnostDo.Properties.VistaTimeProperties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(dtePlatnostDo.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(dtePlatnostOd.Properties.VistaTimeProperties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(dtePlatnostOd.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(layoutControlGroup)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(lciList)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(lcgEdit)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(lciPlatnostOd)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(lciEvidencniCislo)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(lciInterniCislo)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(lciTechnologie)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(lciTyp)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(lciBlokace)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(lciPlatnostDo)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(lciPoznamka)).BeginInit();
            SuspendLayout();
            // 
            // barManager
            // 
            barManager.AllowCustomization = false;
            barManager.AllowMoveBarOnToolbar = false;
            barManager.AllowQuickCustomization = false;
            barManager.AllowShowToolbarsPopup = false;
            barManager.Bars.AddRange(new DevExpress.XtraBars.Bar[] { bar });
            barManager.DockControls.Add(barDockControlTop);
            barManager.DockControls.Add(barDockControlBottom);
            barManager.DockControls.Add(barDockControlLeft);
            barManager.DockControls.Add(barDockControlRight);
            barManager.Form = this;
            barManager.Items.AddRange(new DevExpress.XtraBars.BarItem[] { bbiNew, bbiCopy, bbiRemoveA, bbiPreview, bbiNext, bbiRemoveB, bbiStorno });
            barManager.MaxItemId = 11;
            // 
            // bar
            // 
            bar.BarName = "Custom 3";
            bar.DockCol = 0;
            bar.DockRow = 0;
            bar.DockStyle = DevExpress.XtraBars.BarDockStyle.Top;
            bar.LinksPersistInfo.AddRange(new DevExpress.XtraBars.LinkPersistInfo[] {
                new DevExpress.XtraBars.LinkPersistInfo(DevExpress.XtraBars.BarLinkUserDefines.PaintStyle, bbiNew, DevExpress.XtraBars.BarItemPaintStyle.CaptionGlyph),
                new DevExpress.XtraBars.LinkPersistInfo(DevExpress.XtraBars.BarLinkUserDefines.PaintStyle, bbiCopy, DevExpress.XtraBars.BarItemPaintStyle.CaptionGlyph),
                new DevExpress.XtraBars.LinkPersistInfo(DevExpress.XtraBars.BarLinkUserDefines.PaintStyle, bbiRemoveA, "", true, true, true, 0, null, DevExpress.XtraBars.BarItemPaintStyle.CaptionGlyph),
                new DevExpress.XtraBars.LinkPersistInfo(DevExpress.XtraBars.BarLinkUserDefines.PaintStyle, bbiRemoveB, DevExpress.XtraBars.BarItemPaintStyle.CaptionGlyph),
                new DevExpress.XtraBars.LinkPersistInfo(bbiPreview, true),
                new DevExpress.XtraBars.LinkPersistInfo(bbiNext),
                new DevExpress.XtraBars.LinkPersistInfo(bbiStorno)});
            bar.OptionsBar.AllowQuickCustomization = false;
            bar.OptionsBar.DisableClose = true;
            bar.OptionsBar.DisableCustomization = true;
            bar.OptionsBar.DrawDragBorder = false;
            bar.OptionsBar.UseWholeRow = true;
            resources.ApplyResources(bar, "bar");
            // 
            // bbiNew
            // 
            resources.ApplyResources(bbiNew, "bbiNew");
            bbiNew.Id = 0;
            bbiNew.ImageIndex = 0;
            bbiNew.Name = "bbiNew";
            bbiNew.OptionTypeAgenda = OptionTypeAgenda.None;
            bbiNew.OptionTypeRecord = OptionTypeRecord.None;
            bbiNew.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(Bar_ItemClick);
            // 
            // bbiCopy
            // 
            resources.ApplyResources(bbiCopy, "bbiCopy");
            bbiCopy.Id = 1;
            bbiCopy.ImageIndex = 1;
            bbiCopy.Name = "bbiCopy";
            bbiCopy.OptionTypeAgenda = OptionTypeAgenda.None;
            bbiCopy.OptionTypeRecord = OptionTypeRecord.None;
            bbiCopy.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(Bar_ItemClick);
            // 
            // bbiRemoveA
            // 
            resources.ApplyResources(bbiRemoveA, "bbiRemoveA");
            bbiRemoveA.Id = 5;
            bbiRemoveA.ImageIndex = 121;
            bbiRemoveA.Name = "bbiRemoveA";
            bbiRemoveA.OptionTypeAgenda = OptionTypeAgenda.None;
            bbiRemoveA.OptionTypeRecord = OptionTypeRecord.None;
            bbiRemoveA.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(Bar_ItemClick);
            // 
            // bbiRemoveB
            // 
            resources.ApplyResources(bbiRemoveB, "bbiRemoveB");
            bbiRemoveB.Id = 9;
            bbiRemoveB.ImageIndex = 121;
            bbiRemoveB.Name = "bbiRemoveB";
            bbiRemoveB.OptionTypeAgenda = OptionTypeAgenda.None;
            bbiRemoveB.OptionTypeRecord = OptionTypeRecord.None;
            bbiRemoveB.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(Bar_ItemClick);
            // 
            // bbiPreview
            // 
            resources.ApplyResources(bbiPreview, "bbiPreview");
            bbiPreview.Id = 6;
            bbiPreview.ImageIndex = 16;
            bbiPreview.Name = "bbiPreview";
            bbiPreview.OptionTypeAgenda = OptionTypeAgenda.None;
            bbiPreview.OptionTypeRecord = OptionTypeRecord.None;
            bbiPreview.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(Bar_ItemClick);
            // 
            // bbiNext
            // 
            resources.ApplyResources(bbiNext, "bbiNext");
            bbiNext.Id = 7;
            bbiNext.ImageIndex = 17;
            bbiNext.Name = "bbiNext";
            bbiNext.OptionTypeAgenda = OptionTypeAgenda.None;
            bbiNext.OptionTypeRecord = OptionTypeRecord.None;
            bbiNext.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(Bar_ItemClick);
            // 
            // bbiStorno
            // 
            resources.ApplyResources(bbiStorno, "bbiStorno");
            bbiStorno.Id = 10;
            bbiStorno.Name = "bbiStorno";
            bbiStorno.Visibility = DevExpress.XtraBars.BarItemVisibility.Never;
            // 
            // gdcList
            // 
            resources.ApplyResources(gdcList, "gdcList");
            gdcList.MainView = gdvList;
            gdcList.Name = "gdcList";
            gdcList.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] { gdvList });
            // 
            // gdvList
            // 
            gdvList.Columns.AddRange(new DevExpress.XtraGrid.Columns.GridColumn[] {
                colEvidencniCislo,
                colTechnologie,
                colTyp,
                colInterniCislo,
                colPlatnostOd,
                colPlatnostDo,
                colBlokace,
                colPoznamka});
            gdvList.GridControl = gdcList;
            resources.ApplyResources(gdvList, "gdvList");
            gdvList.Name = "gdvList";
            gdvList.OptionsBehavior.AllowIncrementalSearch = true;
            gdvList.OptionsBehavior.Editable = false;
            gdvList.OptionsCustomization.AllowGroup = false;
            gdvList.OptionsView.ShowAutoFilterRow = true;
            gdvList.OptionsView.ShowGroupPanel = false;
            gdvList.OptionsView.ShowIndicator = false;
            gdvList.FocusedRowChanged += new DevExpress.XtraGrid.Views.Base.FocusedRowChangedEventHandler(gdvList_FocusedRowChanged);
            gdvList.SelectionChanged += new DevExpress.Data.SelectionChangedEventHandler(gdvList_SelectionChanged);
            gdvList.RowCountChanged += new EventHandler(gdvList_RowCountChanged);
            gdvList.ShowGridMenu += new DevExpress.XtraGrid.Views.Grid.GridMenuEventHandler(gdvList_ShowGridMenu);
            // 
            // colEvidencniCislo
            // 
            resources.ApplyResources(colEvidencniCislo, "colEvidencniCislo");
            colEvidencniCislo.FieldName = "EvidencniCislo";
            colEvidencniCislo.Name = "colEvidencniCislo";
            // 
            // colTechnologie
            // 
            resources.ApplyResources(colTechnologie, "colTechnologie");
            colTechnologie.FieldName = "Technologie";
            colTechnologie.Name = "colTechnologie";
            // 
            // colTyp
            // 
            resources.ApplyResources(colTyp, "colTyp");
            colTyp.FieldName = "Typ";
            colTyp.Name = "colTyp";
            // 
            // colInterniCislo
            // 
            resources.ApplyResources(colInterniCislo, "colInterniCislo");
            colInterniCislo.FieldName = "InterniCislo";
            colInterniCislo.Name = "colInterniCislo";
            // 
            // colPlatnostOd
            // 
            resources.ApplyResources(colPlatnostOd, "colPlatnostOd");
            colPlatnostOd.FieldName = "PlatnostOd";
            colPlatnostOd.Name = "colPlatnostOd";
            // 
            // colPlatnostDo
            // 
            resources.ApplyResources(colPlatnostDo, "colPlatnostDo");
            colPlatnostDo.FieldName = "PlatnostDo";
            colPlatnostDo.Name = "colPlatnostDo";
            // 
            // colBlokace
            // 
            resources.ApplyResources(colBlokace, "colBlokace");
            colBlokace.FieldName = "Blokace";
            colBlokace.Name = "colBlokace";
            // 
            // colPoznamka
            // 
            resources.ApplyResources(colPoznamka, "colPoznamka");
            colPoznamka.FieldName = "Poznamka";
            colPoznamka.Name = "colPoznamka";
            // 
            // ppmIdentifikatory
            // 
            ppmIdentifikatory.LinksPersistInfo.AddRange(new DevExpress.XtraBars.LinkPersistInfo[] {
                new DevExpress.XtraBars.LinkPersistInfo(DevExpress.XtraBars.BarLinkUserDefines.PaintStyle, bbiNew, DevExpress.XtraBars.BarItemPaintStyle.CaptionGlyph),
                new DevExpress.XtraBars.LinkPersistInfo(DevExpress.XtraBars.BarLinkUserDefines.PaintStyle, bbiCopy, DevExpress.XtraBars.BarItemPaintStyle.CaptionGlyph),
                new DevExpress.XtraBars.LinkPersistInfo(DevExpress.XtraBars.BarLinkUserDefines.PaintStyle, bbiRemoveA, "", true, true, true, 0, null, DevExpress.XtraBars.BarItemPaintStyle.CaptionGlyph),
                new DevExpress.XtraBars.LinkPersistInfo(DevExpress.XtraBars.BarLinkUserDefines.PaintStyle, bbiRemoveB, DevExpress.XtraBars.BarItemPaintStyle.CaptionGlyph)});
            ppmIdentifikatory.Manager = barManager;
            ppmIdentifikatory.Name = "ppmIdentifikatory";
            // 
            // lc
            // 
            lc.Appearance.DisabledLayoutGroupCaption.ForeColor = SystemColors.GrayText;
            lc.Appearance.DisabledLayoutGroupCaption.Options.UseForeColor = true;
            lc.Appearance.DisabledLayoutItem.ForeColor = SystemColors.GrayText;
            lc.Appearance.DisabledLayoutItem.Options.UseForeColor = true;
            lc.Controls.Add(cheBlokace);
            lc.Controls.Add(ibeTyp);
            lc.Controls.Add(ibeTechnologie);
            lc.Controls.Add(txeInterniCislo);
            lc.Controls.Add(cbeEvidencniCislo);
            lc.Controls.Add(mePoznamka);
            lc.Controls.Add(dtePlatnostDo);
            lc.Controls.Add(dtePlatnostOd);
            lc.Controls.Add(gdcList);
            resources.ApplyResources(lc, "lc");
            lc.Name = "lc";
            lc.Root = layoutControlGroup;
            // 
            // cheBlokace
            // 
            cheBlokace.EditAble = true;
            cheBlokace.EndEditOnCheckChange = true;
            resources.ApplyResources(cheBlokace, "cheBlokace");
            cheBlokace.Name = "cheBlokace";
            cheBlokace.Properties.Caption = resources.GetString("cheBlokace.Properties.Caption");
            cheBlokace.StyleController = lc;
            // 
            // ibeTyp
            // 
            ibeTyp.EditAble = true;
            ibeTyp.EndEditOnSelectedValueChange = true;
            resources.ApplyResources(ibeTyp, "ibeTyp");
            ibeTyp.Name = "ibeTyp";
            ibeTyp.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
                new DevExpress.XtraEditors.Controls.EditorButton(((DevExpress.XtraEditors.Controls.ButtonPredefines)(resources.GetObject("ibeTyp.Properties.Buttons"))))});
            ibeTyp.StyleController = lc;
            // 
            // ibeTechnologie
            // 
            ibeTechnologie.EditAble = true;
            ibeTechnologie.EndEditOnSelectedValueChange = true;
            resources.ApplyResources(ibeTechnologie, "ibeTechnologie");
            ibeTechnologie.Name = "ibeTechnologie";
            ibeTechnologie.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
                new DevExpress.XtraEditors.Controls.EditorButton(((DevExpress.XtraEditors.Controls.ButtonPredefines)(resources.GetObject("ibeTechnologie.Properties.Buttons"))))});
            ibeTechnologie.StyleController = lc;
            // 
            // txeInterniCislo
            // 
            txeInterniCislo.EditAble = true;
            txeInterniCislo.EndEditOnTextChange = true;
            resources.ApplyResources(txeInterniCislo, "txeInterniCislo");
            txeInterniCislo.Name = "txeInterniCislo";
            txeInterniCislo.Properties.Mask.EditMask = resources.GetString("txeInterniCislo.Properties.Mask.EditMask");
            txeInterniCislo.Properties.Mask.MaskType = ((DevExpress.XtraEditors.Mask.MaskType)(resources.GetObject("txeInterniCislo.Properties.Mask.MaskType")));
            txeInterniCislo.Properties.Mask.PlaceHolder = ((char)(resources.GetObject("txeInterniCislo.Properties.Mask.PlaceHolder")));
            txeInterniCislo.Properties.Mask.UseMaskAsDisplayFormat = ((bool)(resources.GetObject("txeInterniCislo.Properties.Mask.UseMaskAsDisplayFormat")));
            txeInterniCislo.Properties.MaxLength = 13;
            txeInterniCislo.StyleController = lc;
            txeInterniCislo.Leave += new EventHandler(txeInterniCislo_Leave);
            // 
            // cbeEvidencniCislo
            // 
            cbeEvidencniCislo.AcceptEditAbleSettingForButtonsEnabled = true;
            cbeEvidencniCislo.AcceptEditAbleSettingForReadOnly = true;
            cbeEvidencniCislo.EditAble = true;
            cbeEvidencniCislo.EndEditOnSelectedValueChange = true;
            cbeEvidencniCislo.EndEditOnTextChange = true;
            resources.ApplyResources(cbeEvidencniCislo, "cbeEvidencniCislo");
            cbeEvidencniCislo.Name = "cbeEvidencniCislo";
            cbeEvidencniCislo.Properties.AutoComplete = false;
            cbeEvidencniCislo.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
                new DevExpress.XtraEditors.Controls.EditorButton(((DevExpress.XtraEditors.Controls.ButtonPredefines)(resources.GetObject("cbeEvidencniCislo.Properties.Buttons"))))});
            cbeEvidencniCislo.Properties.MaxLength = 13;
            cbeEvidencniCislo.StyleController = lc;
            cbeEvidencniCislo.DrawItem += new DevExpress.XtraEditors.ListBoxDrawItemEventHandler(cbeEvidencniCislo_DrawItem);
            cbeEvidencniCislo.CloseUp += new DevExpress.XtraEditors.Controls.CloseUpEventHandler(cbeEvidencniCislo_CloseUp);
            cbeEvidencniCislo.Leave += new EventHandler(cbeEvidencniCislo_Leave);
            // 
            // mePoznamka
            // 
            mePoznamka.AcceptEditAbleSettingForReadOnly = true;
            mePoznamka.EditAble = true;
            mePoznamka.EndEditOnTextChange = true;
            resources.ApplyResources(mePoznamka, "mePoznamka");
            mePoznamka.Name = "mePoznamka";
            mePoznamka.Properties.MaxLength = 1000;
            mePoznamka.StyleController = lc;
            // 
            // dtePlatnostDo
            // 
            dtePlatnostDo.EditAble = true;
            dtePlatnostDo.EditValue = null;
            dtePlatnostDo.EndEditOnDateTimeChange = true;
            resources.ApplyResources(dtePlatnostDo, "dtePlatnostDo");
            dtePlatnostDo.Name = "dtePlatnostDo";
            dtePlatnostDo.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
                new DevExpress.XtraEditors.Controls.EditorButton(((DevExpress.XtraEditors.Controls.ButtonPredefines)(resources.GetObject("dtePlatnostDo.Properties.Buttons"))))});
            dtePlatnostDo.Properties.VistaTimeProperties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
                new DevExpress.XtraEditors.Controls.EditorButton()});
            dtePlatnostDo.StyleController = lc;
            // 
            // dtePlatnostOd
            // 
            dtePlatnostOd.EditAble = true;
            dtePlatnostOd.EditValue = null;
            dtePlatnostOd.EndEditOnDateTimeChange = true;
            resources.ApplyResources(dtePlatnostOd, "dtePlatnostOd");
            dtePlatnostOd.Name = "dtePlatnostOd";
            dtePlatnostOd.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
                new DevExpress.XtraEditors.Controls.EditorButton(((DevExpress.XtraEditors.Controls.ButtonPredefines)(resources.GetObject("dtePlatnostOd.Properties.Buttons"))))});
            dtePlatnostOd.Properties.VistaTimeProperties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
                new DevExpress.XtraEditors.Controls.EditorButton()});
            dtePlatnostOd.StyleController = lc;
            // 
            // layoutControlGroup
            // 
            resources.ApplyResources(layoutControlGroup, "layoutControlGroup");
            layoutControlGroup.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] {
                lciList,
                lcgEdit});
            layoutControlGroup.Location = new Point(0, 0);
            layoutControlGroup.Name = "layoutControlGroup";
            layoutControlGroup.Size = new Size(600, 376);
            layoutControlGroup.Spacing = new DevExpress.XtraLayout.Utils.Padding(0, 0, 0, 0);
            layoutControlGroup.TextVisible = false;
            // 
            // lciList
            // 
            lciList.Control = gdcList;
            resources.ApplyResources(lciList, "lciList");
            lciList.Location = new Point(0, 170);
            lciList.Name = "lciList";
            lciList.Size = new Size(598, 204);
            lciList.TextLocation = DevExpress.Utils.Locations.Right;
            lciList.TextSize = new Size(72, 20);
            // 
            // lcgEdit
            // 
            resources.ApplyResources(lcgEdit, "lcgEdit");
            lcgEdit.ExpandButtonLocation = DevExpress.Utils.GroupElementLocation.AfterText;
            lcgEdit.ExpandButtonVisible = true;
            lcgEdit.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] {
                lciPlatnostOd,
                lciEvidencniCislo,
                lciInterniCislo,
                lciTechnologie,
                lciTyp,
                lciBlokace,
                lciPlatnostDo,
                lciPoznamka});
            lcgEdit.Location = new Point(0, 0);
            lcgEdit.Name = "lcgEdit";
            lcgEdit.Size = new Size(598, 170);
            // 
            // lciPlatnostOd
            // 
            lciPlatnostOd.Control = dtePlatnostOd;
            resources.ApplyResources(lciPlatnostOd, "lciPlatnostOd");
            lciPlatnostOd.Location = new Point(0, 62);
            lciPlatnostOd.Name = "lciPlatnostOd";
            lciPlatnostOd.Size = new Size(218, 31);
            lciPlatnostOd.TextLocation = DevExpress.Utils.Locations.Left;
            lciPlatnostOd.TextSize = new Size(72, 20);
            // 
            // lciEvidencniCislo
            // 
            lciEvidencniCislo.Control = cbeEvidencniCislo;
            resources.ApplyResources(lciEvidencniCislo, "lciEvidencniCislo");
            lciEvidencniCislo.Location = new Point(0, 0);
            lciEvidencniCislo.Name = "lciEvidencniCislo";
            lciEvidencniCislo.Size = new Size(310, 31);
            lciEvidencniCislo.TextLocation = DevExpress.Utils.Locations.Left;
            lciEvidencniCislo.TextSize = new Size(72, 20);
            // 
            // lciInterniCislo
            // 
            lciInterniCislo.Control = txeInterniCislo;
            resources.ApplyResources(lciInterniCislo, "lciInterniCislo");
            lciInterniCislo.Location = new Point(0, 31);
            lciInterniCislo.Name = "lciInterniCislo";
            lciInterniCislo.Size = new Size(310, 31);
            lciInterniCislo.TextLocation = DevExpress.Utils.Locations.Left;
            lciInterniCislo.TextSize = new Size(72, 20);
            // 
            // lciTechnologie
            // 
            lciTechnologie.Control = ibeTechnologie;
            resources.ApplyResources(lciTechnologie, "lciTechnologie");
            lciTechnologie.Location = new Point(310, 0);
            lciTechnologie.Name = "lciTechnologie";
            lciTechnologie.Size = new Size(282, 31);
            lciTechnologie.TextLocation = DevExpress.Utils.Locations.Left;
            lciTechnologie.TextSize = new Size(72, 20);
            // 
            // lciTyp
            // 
            lciTyp.Control = ibeTyp;
            resources.ApplyResources(lciTyp, "lciTyp");
            lciTyp.Location = new Point(310, 31);
            lciTyp.Name = "lciTyp";
            lciTyp.Size = new Size(282, 31);
            lciTyp.TextLocation = DevExpress.Utils.Locations.Left;
            lciTyp.TextSize = new Size(72, 20);
            // 
            // lciBlokace
            // 
            lciBlokace.Control = cheBlokace;
            resources.ApplyResources(lciBlokace, "lciBlokace");
            lciBlokace.Location = new Point(427, 62);
            lciBlokace.Name = "lciBlokace";
            lciBlokace.Size = new Size(165, 31);
            lciBlokace.TextLocation = DevExpress.Utils.Locations.Left;
            lciBlokace.TextSize = new Size(72, 20);
            // 
            // lciPlatnostDo
            // 
            lciPlatnostDo.Control = dtePlatnostDo;
            resources.ApplyResources(lciPlatnostDo, "lciPlatnostDo");
            lciPlatnostDo.Location = new Point(218, 62);
            lciPlatnostDo.Name = "lciPlatnostDo";
            lciPlatnostDo.Size = new Size(209, 31);
            lciPlatnostDo.TextLocation = DevExpress.Utils.Locations.Left;
            lciPlatnostDo.TextSize = new Size(72, 20);
            // 
            // lciPoznamka
            // 
            lciPoznamka.AppearanceItemCaption.Options.UseTextOptions = true;
            lciPoznamka.AppearanceItemCaption.TextOptions.VAlignment = DevExpress.Utils.VertAlignment.Top;
            lciPoznamka.Control = mePoznamka;
            resources.ApplyResources(lciPoznamka, "lciPoznamka");
            lciPoznamka.Location = new Point(0, 93);
            lciPoznamka.Name = "lciPoznamka";
            lciPoznamka.Size = new Size(592, 53);
            lciPoznamka.TextLocation = DevExpress.Utils.Locations.Left;
            lciPoznamka.TextSize = new Size(72, 20);
            // 
            // ObjektIdentifikatorControl
            // 
            resources.ApplyResources(this, "$this");
            AutoScaleMode = AutoScaleMode.Font;
            Controls.Add(lc);
            Controls.Add(barDockControlLeft);
            Controls.Add(barDockControlRight);
            Controls.Add(barDockControlBottom);
            Controls.Add(barDockControlTop);
            Name = "ObjektIdentifikatorControl";
            Load += new EventHandler(ObjektIdentifikatorControl_Load);
            ((System.ComponentModel.ISupportInitialize)(barManager)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(gdcList)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(gdvList)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(ppmIdentifikatory)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(lc)).EndInit();
            lc.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(cheBlokace.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(ibeTyp.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(ibeTechnologie.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(txeInterniCislo.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(cbeEvidencniCislo.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(mePoznamka.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(dtePlatnostDo.Properties.VistaTimeProperties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(dtePlatnostDo.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(dtePlatnostOd.Properties.VistaTimeProperties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(dtePlatnostOd.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(layoutControlGroup)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(lciList)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(lcgEdit)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(lciPlatnostOd)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(lciEvidencniCislo)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(lciInterniCislo)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(lciTechnologie)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(lciTyp)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(lciBlokace)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(lciPlatnostDo)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(lciPoznamka)).EndInit();
            ResumeLayout(false);
        }

        #endregion
    }
}
