/*
 * Edits how access rights are set up for a parent record, which may be an Osoba, a Vozidlo or an
 * OrganizacniStruktura. The DataSource setter gives the access list and the reader-group list to
 * the two embedded controls on the tabs, and binds iceTyp, txeNadObjekt and bteSkupinaOpravneni to
 * the Info part. Some Info changes make ReloadData fetch fresh data for the parent through
 * PristupPravoObjektClient: a new Typ, a new SkupinaOpravneni, or a new IdParent while Typ is
 * Zdedene. ReloadData then reassigns DataSource and Data, refreshes which editors are visible and
 * raises the data-change event. Editing either embedded control switches Typ to the matching
 * value, and the ParentRecord subscription keeps IdParent and the Zdedene option in step with the
 * parent's unit.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Text;
using System.Windows.Forms;
using BRILAVIO.BriroVio.Client.GlobalWin;
using BRILAVIO.BriroVio.Client.Base;
using BRILAVIO.BriroVio.Client.Global;
using BRILAVIO.BriroVio.Client.BaseObjects;
using BRILAVIO.BriroVio.Client.GlobalWin.ModuleRegister;
using BRILAVIO.BriroVio.Client.GlobalWin.Events;
using BRILAVIO.BriroVio.Client.Access;

namespace BRILAVIO.BriroVio.Client.AccessWin
{
    public partial class PristupPravoObjektControl : EmbeddedControl
    {
        #region Pole

        /// <summary>
        /// Decides whether the Zdedene item is offered. It starts true, so with no parent record
        /// all four types are listed.
        /// </summary>
        private Boolean allowByParentLevel = true;

        /// <summary>
        /// Set only through ParentRecord, so the ChangedData handler always moves together with the
        /// record.
        /// </summary>
        private EditRecord parentRecord;

        /// <summary>
        /// Created lazily and then reused, so each control has one pick dialog and one
        /// OnRecordTransfer subscription.
        /// </summary>
        private frmList listFormSkupinaOpravneni = null;

        #endregion

        #region Události

        /// <summary>
        /// Raised from sbtRealOptions, passing the button as sender. The constructor hides and
        /// disables that button.
        /// </summary>
        public event EventHandler RealOptionsButtonClick;

        #endregion
        
        #region Vlastnosti

        protected override Type Type
        {
            get { return typeof(PristupPravoObjektControl); }
        }

        public EditRecord ParentRecord
        {
            get { return parentRecord; }
            // The old record is unsubscribed first, so it no longer drives this control.
            // SetAllowByParentLevel also runs for a null value, which resets AllowByParentLevel to
            // true.
            set
            {
                if (parentRecord==value)
                    return;

                if (parentRecord!= null)
                    parentRecord.ChangedData -= parentRecord_ChangedData;

                parentRecord = value;
                SetAllowByParentLevel();

                if (parentRecord != null)
                    parentRecord.ChangedData += parentRecord_ChangedData;
            }
        }

        /// <summary>
        /// The checks run in order and the last match wins. An OrganizacniStruktura parent, a null
        /// parent and any other parent type all give SpravaPrav.
        /// </summary>
        private KodAgenda Agenda
        {
            get
            {
                KodAgenda kodAgenda = KodAgenda.SpravaPrav;
                if (ParentRecord is Osoba)
                    kodAgenda = KodAgenda.Pracovnici;

                if (ParentRecord is Vozidlo)
                    kodAgenda = KodAgenda.Vozidla;

                if (ParentRecord is OrganizacniStruktura)
                    kodAgenda = KodAgenda.SpravaPrav;

                return kodAgenda;
            }
        }

        private frmList ListFormSkupinaOpravneni
        {
            get
            {
                if (listFormSkupinaOpravneni == null)
                {
                    // Opens the SkupinyOpravneni agenda in pick mode; the choice comes back
                    // through OnRecordTransfer.
                    listFormSkupinaOpravneni = new frmList(ModuleRegister.ObjectRegister.GetAgenda(KodAgenda.SkupinyOpravneni), ListFormShowState.InPickMode);
                    listFormSkupinaOpravneni.OnRecordTransfer += ListFormSkupinaOpravneni_OnRecordTransfer;
                }

                return listFormSkupinaOpravneni;
            }
        }

        public PristupPravoObjekt DataSource
        {
            get { return dataSource; }
            // Assigning the same object does nothing, so ReloadData depends on the client
            // returning a new object to trigger a rebind. The handler is detached from the old
            // Info before the new one is wired.
            set
            {
                if (dataSource == value)
                    return;

                if (dataSource!=null)
                    dataSource.Info.ChangedData -= PristupPravoObjektInfo_ChangedData;

                dataSource = value;

                pristupPravoControl.DataSource = value.Data.Pristup;
                pristupPravoObjektSkupinaSnimacuControl.DataSource = value.Data.PristupSkupinaSnimac;

                // The old bindings are cleared first, because WinForms rejects a second binding to
                // the same EditValue property.
                iceTyp.DataBindings.Clear();
                txeNadObjekt.DataBindings.Clear();
                bteSkupinaOpravneni.DataBindings.Clear();

                // iceTyp binds straight to Info.Typ, while the other two editors bind through a
                // property path on the whole object.
                iceTyp.DataBindings.Add(new Binding("EditValue", value.Info, "Typ", true));
                txeNadObjekt.DataBindings.Add(new Binding("EditValue", value, "Info.OrganizacniStrukturaAccess", true));
                bteSkupinaOpravneni.DataBindings.Add(new Binding("EditValue", value, "Info.SkupinaOpravneniDescription", true));

                RefreshControls();

                // Subscribes to the new Info only after the editors are bound and refreshed.
                dataSource.Info.ChangedData += PristupPravoObjektInfo_ChangedData;
            }
        }

        private PristupPravoObjekt dataSource;

        public Boolean AllowByParentLevel
        {
            get { return allowByParentLevel; }
            set
            {
                // Items are rebuilt only when the value actually changes.
                if (allowByParentLevel == value)
                    return;

                allowByParentLevel = value;
                RefreshItemsTyp();
            }
        }

        #endregion

        #region Konstruktory

        public PristupPravoObjektControl()
        {
            InitializeComponent();

            // No image list is used; every item is created with image index -1.
            iceTyp.Properties.SmallImages = null;
            // Goes through the EditAble override, which also enables the embedded controls and
            // editors.
            EditAble = true;

            sbtRealOptions.Enabled = false;
            sbtRealOptions.Visible = false;
        }

        #endregion

        #region Metody

        /// <summary>
        /// A unit with no parent unit, a person or a vehicle with no unit cannot inherit, so the
        /// inherited option is offered only where there is a level above.
        /// </summary>
        private void SetAllowByParentLevel()
        {
            if (parentRecord is OrganizacniStruktura)
                AllowByParentLevel = (((OrganizacniStruktura)ParentRecord).NadStruktura != null);
            else if (parentRecord is Osoba)
                AllowByParentLevel = (((Osoba)ParentRecord).OrganizacniStruktura != null);
            else if (parentRecord is Vozidlo)
                AllowByParentLevel = (((Vozidlo)ParentRecord).OrganizacniStruktura != null);
            else
                AllowByParentLevel = true;
        }

        private void RefreshItemsTyp()
        {
            // The list is rebuilt with localized captions. Zdedene is added first, so RemoveAt(0)
            // drops exactly that item when there is no level above.
            iceTyp.Properties.Items.Clear();
            iceTyp.Properties.Items.AddRange(new DevExpress.XtraEditors.Controls.ImageComboBoxItem[] {
                    new DevExpress.XtraEditors.Controls.ImageComboBoxItem(ResourceManager.ObjectRM.GetString("Access_PristupPravoObjektControl_DleNadrazeneUrovne"), PristupPravoObjektTyp.Zdedene, -1),
                    new DevExpress.XtraEditors.Controls.ImageComboBoxItem(ResourceManager.ObjectRM.GetString("Access_PristupPravoObjektControl_Vlastni"), PristupPravoObjektTyp.Vlastni,  -1),
                    new DevExpress.XtraEditors.Controls.ImageComboBoxItem(ResourceManager.ObjectRM.GetString("Access_PristupPravoObjektControl_SkupinaOpravneni"), PristupPravoObjektTyp.SkupinaOpravneni,  -1),
                    new DevExpress.XtraEditors.Controls.ImageComboBoxItem(ResourceManager.ObjectRM.GetString("Access_PristupPravoObjektControl_SkupinySnimacu"), PristupPravoObjektTyp.SkupinaSnimacu,  -1)});

            if (!AllowByParentLevel)
                iceTyp.Properties.Items.RemoveAt(0);
        }

        private void RefreshControls()
        {
            if (DataSource == null)
                return;

            // Tab 1 (reader groups) is shown when TypResult is SkupinaSnimacu; otherwise tab 0
            // (access list) is shown.
            tbcPristupTyp.SelectedTabPageIndex = (DataSource.Info.TypResult == PristupPravoObjektTyp.SkupinaSnimacu) ? 1 : 0;

            bteSkupinaOpravneni.Visible = lblSkupinaOpravneni.Visible = (DataSource.Info.TypResult == PristupPravoObjektTyp.SkupinaOpravneni);
            // This check uses Typ, while the two above use TypResult. For example, if Typ is
            // Zdedene and TypResult is SkupinaOpravneni, both the parent-level text and the
            // rights-group editor are visible.
            txeNadObjekt.Visible = lblNadObjekt.Visible = (DataSource.Info.Typ == PristupPravoObjektTyp.Zdedene);
        }

        private void ReloadData()
        {
            if (DataSource == null)
                return;

            // Each parent type calls its own overload with the current Info. Assigning the result
            // to DataSource rebinds everything; for any other parent, DataSource stays as it was.
            PristupPravoObjektClient client = new PristupPravoObjektClient();

            if (ParentRecord is Osoba)
                DataSource = client.GetPristupPravoObjekt((Osoba)ParentRecord, DataSource.Info);

            if (ParentRecord is Vozidlo)
                DataSource = client.GetPristupPravoObjekt((Vozidlo)ParentRecord, DataSource.Info);

            if (ParentRecord is OrganizacniStruktura)
                DataSource = client.GetPristupPravoObjekt((OrganizacniStruktura)ParentRecord, DataSource.Info);

            ((PristupPravoObjekt)Data).Info = DataSource.Info;
            ((PristupPravoObjekt)Data).Data = DataSource.Data;
        }

        #endregion

        #region Obsluha událostí

        private void PristupPravoObjektControl_Load(object sender, EventArgs e)
        {
            RefreshItemsTyp();
        }        

        private void bteSkupinaOpravneni_ButtonClick(object sender, DevExpress.XtraEditors.Controls.ButtonPressedEventArgs e)
        {
            // Only the first editor button opens the modal dialog, which is owned by this control.
            if (e.Button == this.bteSkupinaOpravneni.Properties.Buttons[0])
            {
                ListFormSkupinaOpravneni.ShowDialog(this);
                ListFormSkupinaOpravneni.Focus();
            }
        }

        private void ListFormSkupinaOpravneni_OnRecordTransfer(object sender, RecordTransferEventArgs e)
        {
            // Exactly one picked record is accepted; zero or several leave the group unchanged.
            // Setting SkupinaOpravneni feeds PristupPravoObjektInfo_ChangedData, which reloads the
            // data.
            if (e.Records.Count==1)
            {
                DataSource.Info.SkupinaOpravneni = (SkupinaOpravneni)e.Records[0].EditRecord();
            }
        }

        private void parentRecord_ChangedData(BaseObjects.BaseObject sender, BaseObjectPropertyChangedEventArgs e)
        {
            // Only changes to the unit link can affect inheritance.
            if ((e.PropertyName != "OrganizacniStruktura") && (e.PropertyName != "NadStruktura"))
                return;

            // AllowByParentLevel is refreshed even when no data is loaded yet.
            SetAllowByParentLevel();

            if (DataSource == null)
                return;

            // IdParent becomes the new unit's IdRecord, or null when there is none. While Typ is
            // Zdedene, this is the IdParent case that makes PristupPravoObjektInfo_ChangedData
            // reload the inherited rights.
            if (ParentRecord is Osoba)
                DataSource.Info.IdParent = (((Osoba)parentRecord).OrganizacniStruktura != null ? (Guid?)((Osoba)parentRecord).OrganizacniStruktura.IdRecord : null);

            if (ParentRecord is Vozidlo)
                DataSource.Info.IdParent = (((Vozidlo)parentRecord).OrganizacniStruktura != null ? (Guid?)((Vozidlo)parentRecord).OrganizacniStruktura.IdRecord : null);

            if (ParentRecord is OrganizacniStruktura)
                DataSource.Info.IdParent = (((OrganizacniStruktura)parentRecord).NadStruktura != null ? (Guid?)((OrganizacniStruktura)parentRecord).NadStruktura.IdRecord : null);            
        }

        private void PristupPravoObjektInfo_ChangedData(BaseObject sender, BaseObjectPropertyChangedEventArgs e)
        {
            // Continues only for Typ or SkupinaOpravneni, or for IdParent while Typ is Zdedene.
            // For example, an IdParent change while Typ is Vlastni returns here.
            if (e.PropertyName != "Typ" && e.PropertyName != "SkupinaOpravneni" && (e.PropertyName != "IdParent" || DataSource.Info.Typ != PristupPravoObjektTyp.Zdedene))
                return;
                        
            // ReloadData replaces DataSource, so the checks below read the newly loaded object.
            if (DataSource.Info.Typ == PristupPravoObjektTyp.SkupinaOpravneni)
                ReloadData();

            if (DataSource.Info.Typ == PristupPravoObjektTyp.SkupinaSnimacu)
                ReloadData();

            if (DataSource.Info.Typ == PristupPravoObjektTyp.Zdedene)
                ReloadData();

            if (DataSource.Info.Typ == PristupPravoObjektTyp.Vlastni)
            {
                // For Vlastni, data is reloaded only when the access list is null or empty, so
                // rights already edited are kept when switching back to Vlastni.
                if (DataSource.Data.Pristup == null || DataSource.Data.Pristup.Count == 0)
                    ReloadData();
            }

            RefreshControls();
            // Sets the combo explicitly, so it shows Typ even after a reload has replaced its
            // binding.
            iceTyp.EditValue = DataSource.Info.Typ;
            ThrowDataChangeEvent();
        }

        private void PristupPravoControl_DataChanged(object sender, EventArgs e)
        {
            // Any edit in the access grid marks the rights as Vlastni. If Typ changes, the Info
            // handler runs too.
            DataSource.Info.Typ = PristupPravoObjektTyp.Vlastni;
            ThrowDataChangeEvent();
        }

        private void PristupPravoObjektSkupinaSnimacuControl_DataChanged(object sender, EventArgs e)
        {
            DataSource.Info.Typ = PristupPravoObjektTyp.SkupinaSnimacu;
            ThrowDataChangeEvent();
        }

        private void sbtRealOptions_Click(object sender, EventArgs e)
        {
            // Forwards the click with its original sender only when there is a subscriber.
            if (RealOptionsButtonClick != null)
                RealOptionsButtonClick(sender, e);
        }

        #endregion

        #region Abstraktní metody

        protected override string GetPrvekAlias()
        {
            // This alias is also used in the caption resource key and as its fallback.
            return "PristupPravoObjekt";
        }

        /// <summary>
        /// The caption key joins the edit form's agenda and alias, for example
        /// "AgendaItemPrvek_Vozidlo_PristupPravoObjekt". When it is not found, the alias itself is
        /// shown.
        /// </summary>
        protected override string GetCaption()
        {
            string id = string.Format("AgendaItemPrvek_{0}_{1}", base.Agenda.ToString(), GetPrvekAlias());

            string ret = ResourceManager.ObjectRM.GetString(id);
            if (ret == null)
                ret = GetPrvekAlias();

             return ret;
        }

        protected override void OnDataChange()
        {
            // Each new base Data goes through the DataSource setter and is cast to
            // PristupPravoObjekt.
            DataSource = (PristupPravoObjekt)Data;
        }

        public override FormLayoutDefinition GetLayout()
        {
            // There is no layout to save, and SetLayout ignores whatever it is given.
            return null;
        }

        public override void SetLayout(FormLayoutDefinition layoutDefinition)
        {
        }

        /// <summary>
        /// Starts false, but the constructor sets EditAble to true.
        /// </summary>
        private bool editable = false;

        public override Boolean EditAble
        {
            get { return editable; }
            set
            {
                // Every assignment is passed on to both embedded controls, iceTyp and
                // bteSkupinaOpravneni, even when the value is unchanged. txeNadObjekt is not
                // included and stays read-only.
                editable = value;
                pristupPravoControl.EditAble = value;
                pristupPravoObjektSkupinaSnimacuControl.EditAble = value;

                iceTyp.EditAble = value;
                bteSkupinaOpravneni.EditAble = value;
            }
        }

        #endregion
    }
}
