/*
 * Shows a list of CinnostObjekt rows in a grid and lets the user add objects picked from selection
 * dialogs or remove selected rows. Data comes in through the base class's Data, which OnDataChange
 * binds to the grid through a lazily made BindingSource. The Add button and its drop-down items
 * each carry a KodAgenda in Tag that picks a cached frmList dialog, and records the dialog
 * transfers back are appended unless one with the same IdRecord is already listed. Whether the
 * toolbar shows and the buttons are enabled follows the parent form's edit record being new or a
 * copy, and each change to the list raises ThrowDataChangeEvent.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using System.Windows.Forms;
using BRILAVIO.BriroVio.Client.Base;
using BRILAVIO.BriroVio.Client.Global;
using BRILAVIO.BriroVio.Client.GlobalWin;
using BRILAVIO.BriroVio.Client.GlobalWin.ModuleRegister;
using BRILAVIO.BriroVio.Client.BaseObjects;
using System.Drawing;
using static BRILAVIO.BriroVio.Client.GlobalWin.ResourceManager;
using BRILAVIO.BriroVio.Client.GlobalWin.Events;

namespace BRILAVIO.BriroVio.Client.BaseWin
{
    public partial class CinnostObjektControl : EmbeddedControl
    {
        protected override Type Type
        {
            get { return typeof(CinnostObjektControl); }
        }

        /// <summary>
        /// Holds one selection dialog per agenda, so each dialog and its OnRecordTransfer
        /// subscription are made once and reused on later Add clicks.
        /// </summary>
        private Dictionary<KodAgenda, frmList> listForms;
        private BindingSource bindingSource;
        
        private bool editable;

        /// <summary>
        /// Made on first access and bound to the grid at that moment, so any path that touches it,
        /// including Remove or the DataSource setter, hooks the grid up.
        /// </summary>
        private BindingSource BindingSource {
            get {
                if (bindingSource == null) {
                    bindingSource = new BindingSource();
                    this.gdcList.DataSource = bindingSource;
                }

                return bindingSource;
            }
        }
        /// <summary>
        /// Before any list has been assigned, this returns null.
        /// </summary>
        private List<CinnostObjekt> DataSource {
            get {
                return (List<CinnostObjekt>)BindingSource.DataSource;
            }
            set {
                BindingSource.DataSource = value;
                BindingSource.ResetBindings(false);

                RefreshButtons();
            }
        }

        private Dictionary<KodAgenda, frmList> ListForms {
            get {
                if (listForms == null) {
                    listForms = new Dictionary<KodAgenda, frmList>();
                }

                return listForms;
            }
        }
        /// <summary>
        /// True only when the parent form has an EditRecord that is new or a new copy; with no
        /// parent form yet it is false.
        /// </summary>
        private bool IsNewOrCopy {
            get {
                if (this.ParentForm != null && (this.ParentForm as frmEdit).EditRecord != null) {
                    if ((this.ParentForm as frmEdit).EditRecord.IsNew || (this.ParentForm as frmEdit).EditRecord.IsNewCopy) {
                        return true;
                    }
                }

                return false;
            }

        }

        public CinnostObjektControl() {
            InitializeComponent();
            this.barManager.Images = ResourceManager.ObjectRM.SmallImages;
            this.barManagerToLocalize = this.barManager;

            // The Tags carry the KodAgenda that Bar_ItemClick and LocalizeAddBarItems read; Remove
            // is recognised by reference, so its Tag stays null.
            this.bbiAdd.Tag = Global.KodAgenda.Vlastnik;
            this.bbiAddA.Tag = Global.KodAgenda.Vlastnik;
            this.bbiAddB.Tag = Global.KodAgenda.Sou;
            this.bbiAddC.Tag = Global.KodAgenda.Pozemek;
            this.bbiRemove.Tag = null;

            // editable starts false, so this assignment gets past the setter's equality check and
            // runs RefreshButtons once.
            this.EditAble = true;
        }
        
        /// <summary>
        /// Needs the Tags set in the constructor; the main button gets only the agenda's image,
        /// while each drop-down item also takes the agenda's caption.
        /// </summary>
        private void LocalizeAddBarItems() {
            Agenda agenda = ModuleRegister.ObjectRegister.GetAgenda((KodAgenda)this.bbiAdd.Tag);
            this.bbiAdd.ImageIndex = agenda.ImageIndex;

            foreach (DevExpress.XtraBars.LinkPersistInfo linkPersistInfo in this.ppmAdd.LinksPersistInfo) {
                agenda = ModuleRegister.ObjectRegister.GetAgenda((KodAgenda)linkPersistInfo.Item.Tag);
                linkPersistInfo.Item.ImageIndex = agenda.ImageIndex;                                
                linkPersistInfo.Item.Caption= agenda.PresentCaption;
            }
        }
        private void RefreshButtons() {
            // Remove needs both a new or copied record and at least one selected row; Add is
            // enabled at both record and system level.
            this.bbiRemove.SetEnabledSystem(this.IsNewOrCopy && this.gdvList.SelectedRowsCount > 0);
            
            this.bar.Visible = this.IsNewOrCopy;


            this.bbiAdd.SetEnabledRecord(this.IsNewOrCopy);
            this.bbiAdd.SetEnabledSystem(this.IsNewOrCopy);
        }
        private void Add(KodAgenda kodAgenda) {
            frmList form = this.GetListForm(kodAgenda);

            // The dialog's result is not read here: chosen records arrive through
            // ListForm_OnRecordTransfer.
            form.ShowDialog(this);
            form.Focus();
        }
        private void Remove() {
            // Row objects are gathered before any removal because removing shifts row handles:
            // with handles 1 and 2 selected, removing row 1 first would turn the old row 2 into
            // handle 1.
            int[] ids = this.gdvList.GetSelectedRows();
            List<CinnostObjekt> toRemove = new List<CinnostObjekt>();

            foreach (int id in ids) {
                toRemove.Add((CinnostObjekt)this.gdvList.GetRow(id));
            }

            foreach (CinnostObjekt item in toRemove) {
                this.BindingSource.Remove(item);
            }

            BindingSource.ResetBindings(false);

            // After removal the selection is usually empty, so refreshing the buttons disables
            // Remove again.
            RefreshButtons();
            this.ThrowDataChangeEvent();
            this.gdcList.Refresh();
            
        }
        private frmList GetListForm(KodAgenda kodAgenda) {
            if (!ListForms.ContainsKey(kodAgenda)) {
                frmList form = new frmList(ModuleRegister.ObjectRegister.GetAgenda(kodAgenda), ListFormShowState.SelectGrid);
                form.OnRecordTransfer += new RecordTransferEventHandler(ListForm_OnRecordTransfer);

                ListForms.Add(kodAgenda, form);
            }

            return ListForms[kodAgenda];
        }

        private void CinnostObjektControl_Load(object sender, EventArgs e) {
            LocalizeAddBarItems();
            // The data may come before the control joins its form: the bar follows the form's record now.
            if (this.Data != null) {
                this.OnDataChange();
            }
        }

        private void gdvList_CustomDrawCell(object sender, DevExpress.XtraGrid.Views.Base.RowCellCustomDrawEventArgs e) {
            // Negative handles belong to special rows such as the auto filter row, which have no
            // CinnostObjekt behind them.
            if (e.RowHandle < 0) {
                return;
            }

            if (e.Column != this.colObjekt) {
                return;
            }

            CinnostObjekt cinnostObjekt = (CinnostObjekt)this.gdvList.GetRow(e.RowHandle);
            // The image is drawn as it is, so no icon handle is made; the image index comes from
            // the row's object, so an index outside SmallImages throws here.
            Image image = ((DevExpress.Utils.ImageCollection)ResourceManager.ObjectRM.SmallImages).Images[cinnostObjekt.Objekt.ImageIndex];

            e.Graphics.FillRectangle(e.Appearance.GetBackBrush(e.Cache), e.Bounds);
            e.Graphics.DrawImage(image, e.Bounds.X, e.Bounds.Y, image.Width, image.Height);
            // The text starts 19 pixels right of the cell's left edge, past the icon; Handled
            // stops the grid from drawing the cell again over this.
            e.Graphics.DrawString(e.DisplayText, e.Appearance.Font, e.Appearance.GetForeBrush(e.Cache), new Point(e.Bounds.X + 19, e.Bounds.Y));

            e.Handled = true;
        }
        private void gdvList_SelectionChanged(object sender, DevExpress.Data.SelectionChangedEventArgs e) {
            this.RefreshButtons();
        }
        private void gdvList_ShowGridMenu(object sender, DevExpress.XtraGrid.Views.Grid.GridMenuEventArgs e) {
            // The context menu offers the same Add and Remove items, with Add enabled only while
            // the toolbar is visible.
            this.bbiAdd.SetEnabledSystem(bar.Visible);
            this.ppmVlastnici.ShowPopup(MousePosition);
        }

        private void Bar_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e) {
            if (e.Item == this.bbiRemove) {
                this.Remove();
                return;
            }

            // Clicking the main part of the drop-down Add button reaches here too, with its own
            // Tag.
            this.Add((KodAgenda)e.Item.Tag);
        }
        private void ListForm_OnRecordTransfer(object sender, RecordTransferEventArgs e) {
            bool added = false;

            foreach (ListRecord listRecord in e.Records) {
                // Added items go into the same list that DataSource returns, so duplicates within
                // one transfer are skipped too: with IdRecord 5 listed and 5, 7, 7 transferred,
                // only one 7 is added.
                if (this.DataSource.Where(item => item.Objekt.IdRecord == listRecord.IdRecord).ToList().Count <= 0) {
                    BindingSource.Add(new CinnostObjekt(listRecord.EditRecord()));
                    added = true;
                }
            }
            
            if (added) {
                BindingSource.ResetBindings(false);

                RefreshButtons();
                this.ThrowDataChangeEvent();
            }
        }
        
        protected override string GetPrvekAlias() {
            return "CinnostObjekt";
        }

        protected override string GetCaption() {
            // For this control the key is "AgendaItemPrvek_Cinnost_CinnostObjekt"; when the
            // resource has no such string the bare alias is the caption.
            string result = String.Format("AgendaItemPrvek_Cinnost_{0}", GetPrvekAlias());
            result = ResourceManager.ObjectRM.GetString(result);

            if (result == null) {
                result = this.GetPrvekAlias();
            }

            return result;
        }

        protected override void OnDataChange() {
            // The setter runs RefreshButtons first, which sets the bar's visibility from
            // IsNewOrCopy; the two checks below then override that.
            this.DataSource = (List<CinnostObjekt>)Data;

            // One stored item is enough to hide the bar.
            foreach (CinnostObjekt cinnost in (List<CinnostObjekt>)Data) {
                if (!cinnost.IsNew) {
                    this.bar.Visible = false;
                    break;
                }
            }
            // A new copy shows the bar again, but only under frmEditCinnost.
            if (this.ParentForm != null 
                && this.ParentForm is frmEditCinnost 
                && ((frmEditCinnost)this.ParentForm).EditRecord != null 
                && ((frmEditCinnost)this.ParentForm).EditRecord.IsNewCopy) {
                this.bar.Visible = true;
            }
        }

        public override FormLayoutDefinition GetLayout() {
            return null;
        }
        /// <summary>
        /// Unlike the DataSource setter this leaves the buttons alone but raises the data change
        /// event.
        /// </summary>
        public void ChangeData(List<CinnostObjekt> source) {
            this.BindingSource.DataSource = source;

            this.BindingSource.ResetBindings(false);
            this.ThrowDataChangeEvent();
        }
        public override void SetLayout(FormLayoutDefinition layoutDefinition) {
        }


        public override bool EditAble {
            get {
                return this.editable;
            }
            set {
                // Setting the current value again does nothing, so the buttons are refreshed only
                // on a real change.
                if (value == this.editable) {
                    return;
                }

                this.editable = value;

                RefreshButtons();
            }
        }
                
    }
}
