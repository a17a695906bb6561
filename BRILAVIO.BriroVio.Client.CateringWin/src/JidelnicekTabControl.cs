/*
 * Hosts one menu across eight tabs: main dishes, six lists of additional items split by
 * DruhPokrmu, and an overview. The assigned JidelnicekDetail is shared rather than split: SetValue
 * hands each list the same DoplnkyJidla collection together with the kind it should show. Load and
 * every later OnShow first run CheckControls, which reads the hosting form's meal kind and serving
 * point, enables or disables editing and pushes IdJidelnicek into the lists. They then reload the
 * tabs. Data set on the base control arrives through OnDataChange as the new DataSource.
 */
namespace BRILAVIO.BriroVio.Client.CateringWin
{
    using BRILAVIO.BriroVio.Client.Catering;
    using BRILAVIO.BriroVio.Client.Global;
    using BRILAVIO.BriroVio.Client.GlobalWin;
    using BRILAVIO.BriroVio.Client.GlobalWin.Controls;
    using System;
    using System.Collections.Generic;
    using System.Drawing;
    using System.Linq;
    using System.Windows.Forms;

    public class JidelnicekTabControl : EmbeddedControl
    {
        private bool editable;
        private System.ComponentModel.IContainer components;
        private global::DevExpress.XtraTab.XtraTabControl tbControlJidelnicek;
        private global::DevExpress.XtraTab.XtraTabPage tbHlavniJidlo;
        private global::DevExpress.XtraTab.XtraTabPage tbPolevka;
        private global::DevExpress.XtraTab.XtraTabPage tbDezert;
        private global::DevExpress.XtraTab.XtraTabPage tbSalat;
        private global::DevExpress.XtraTab.XtraTabPage tbNapoj;
        private global::DevExpress.XtraTab.XtraTabPage tbOstatni;
        private global::DevExpress.XtraTab.XtraTabPage tbCelkovyPrehled;
        private HlavniJidloTabControl hlavniJidloTabControl1;
        private DoplnekEditCopyListControl polevkyListControl;
        private DoplnekEditCopyListControl dezertyListControl;
        private DoplnekEditCopyListControl salatyListControl;
        private DoplnekEditCopyListControl NapojeListControl;
        private DoplnekEditCopyListControl ostatniListControl;
        private PrehledTabControl prehledTabControl1;
        /// <summary>
        /// The one detail shared by all tabs; every list is given its DoplnkyJidla collection
        /// itself.
        /// </summary>
        private JidelnicekDetail detail;
        private global::DevExpress.XtraTab.XtraTabPage tbPridavek;
        /// <summary>
        /// Despite its name, this list sits on the tbPridavek page and is loaded with the Priloha
        /// kind.
        /// </summary>
        private DoplnekEditCopyListControl prilohyListControl;
        /// <summary>
        /// Part of the caption resource key; stays P until a caller sets Agenda.
        /// </summary>
        private KodAgenda agenda = KodAgenda.P;

        /// <summary>
        /// Each instance starts with its own fresh identifier until the caller assigns one.
        /// </summary>
        private Guid idJidelnicek = Guid.NewGuid();

        public JidelnicekTabControl()
        {
            InitializeComponent();
            // This runs after InitializeComponent so that the designer's placeholder tab texts are
            // replaced by the localized ones.
            Localize();
            EditAble = true;
            this.DataChange += new System.EventHandler(JidelnicekTabControl_DataChange);
            this.Load += new EventHandler(JidelnicekTabControl_Load);
        }

        /// <summary>
        /// OnShow is subscribed only after the first Load, so the first display is handled here and
        /// later displays are handled by the OnShow handler.
        /// </summary>
        void JidelnicekTabControl_Load(object sender, EventArgs e)
        {
            CheckControls();
            OnShow += new EventHandler(JidelnicekTabControl_OnShow);
            // CheckControls runs before the reload, so buttons and IdJidelnicek are already set
            // when the lists receive data.
            RefreshData();
        }

        /// <summary>
        /// Each time the control is shown, the enabled state is re-evaluated against the form, the
        /// view returns to the main dish tab (index 0 in the tab order), and the data is reloaded.
        /// </summary>
        void JidelnicekTabControl_OnShow(object sender, EventArgs e)
        {
            CheckControls();
            tbControlJidelnicek.SelectedTabPageIndex = 0;
            RefreshData();
        }

        /// <summary>
        /// Assigning the same instance again does nothing. A different instance reloads every tab
        /// through SetValue.
        /// </summary>
        public JidelnicekDetail DataSource
        {
            set
            {
                // The comparison is by reference, so changes made inside the same instance need
                // RefreshData to reach the tabs. Assigning null stores it, but SetValue then
                // returns at once and the tabs keep the previous detail's data.
                if (value == detail) { return; }
                // The field is stored before SetValue because SetValue reads the field, not the
                // incoming value.
                detail = value;
                SetValue();
            }
            get
            {
                return detail;
            }
        }

        /// <summary>
        /// GetCaption reads this to build its resource key.
        /// </summary>
        public KodAgenda Agenda
        {
            get
            {
                return agenda;
            }
            set
            {
                agenda = value;
            }
        }

        public Guid IdJidelnicek
        {
            get
            {
                return idJidelnicek;
            }
            set
            {
                idJidelnicek = value;
            }
        }

        protected override System.Type Type
        {
            get
            {
                return typeof(JidelnicekTabControl);
            }
        }

        public override void Localize()
        {
            tbHlavniJidlo.Text = ResourceManager.ObjectRM.GetString("Catering_Jidelnicek_tbHlavniJidloText");
            tbPolevka.Text = ResourceManager.ObjectRM.GetString("Catering_Jidelnicek_tbPolevkaText");
            tbDezert.Text = ResourceManager.ObjectRM.GetString("Catering_Jidelnicek_tbDezertText");
            tbSalat.Text = ResourceManager.ObjectRM.GetString("Catering_Jidelnicek_tbSalatText");
            tbNapoj.Text = ResourceManager.ObjectRM.GetString("Catering_Jidelnicek_tbNapojText");
            tbOstatni.Text = ResourceManager.ObjectRM.GetString("Catering_Jidelnicek_tbOstatniText");
            tbCelkovyPrehled.Text = ResourceManager.ObjectRM.GetString("Catering_Jidelnicek_tbCelkovyPrehledText");
            tbPridavek.Text = ResourceManager.ObjectRM.GetString("Catering_Jidelnicek_tbPridavek");
        }

        /// <summary>
        /// Rebuilds DoplnkyJidla from the six list controls rather than editing it in place. The
        /// order is soups, desserts, salads, drinks, other items, then side dishes. It writes into
        /// the current detail instance and returns that same instance.
        /// </summary>
        JidelnicekDetail GetValue()
        {
            detail.Jidla = (List<Jidlo>)hlavniJidloTabControl1.EditValue;
            // Clearing first matters because the lists were filled from this same collection;
            // appending without it would duplicate every item.
            detail.DoplnkyJidla.Clear();
            detail.DoplnkyJidla.AddRange((List<DoplnekJidla>)polevkyListControl.EditValue);
            detail.DoplnkyJidla.AddRange((List<DoplnekJidla>)dezertyListControl.EditValue);
            detail.DoplnkyJidla.AddRange((List<DoplnekJidla>)salatyListControl.EditValue);
            detail.DoplnkyJidla.AddRange((List<DoplnekJidla>)NapojeListControl.EditValue);
            detail.DoplnkyJidla.AddRange((List<DoplnekJidla>)ostatniListControl.EditValue);
            detail.DoplnkyJidla.AddRange((List<DoplnekJidla>)prilohyListControl.EditValue);
            return detail;
        }

        /// <summary>
        /// Each list receives the whole shared DoplnkyJidla collection, with its DruhPokrmu set
        /// just before its EditValue so the kind is already in place when the list gets its data.
        /// The overview gets the whole detail. When no detail is assigned, nothing is loaded.
        /// </summary>
        void SetValue()
        {
                if (detail == null) { return; }
                // Setting EditValue skips a null list, but RefreshData then assigns it
                // unconditionally and clears the detail pane, so a detail without dishes still
                // empties the main tab.
                hlavniJidloTabControl1.EditValue = detail.Jidla;
                hlavniJidloTabControl1.RefreshData(detail.Jidla);
                polevkyListControl.DruhPokrmu = DruhPokrmuEnum.Polevka;
                polevkyListControl.EditValue = detail.DoplnkyJidla;
                dezertyListControl.DruhPokrmu = DruhPokrmuEnum.Dezert;
                dezertyListControl.EditValue = detail.DoplnkyJidla;
                salatyListControl.DruhPokrmu = DruhPokrmuEnum.Salat;
                salatyListControl.EditValue = detail.DoplnkyJidla;
                NapojeListControl.DruhPokrmu = DruhPokrmuEnum.Napoj;
                NapojeListControl.EditValue = detail.DoplnkyJidla;
                ostatniListControl.DruhPokrmu = DruhPokrmuEnum.Ostatni;
                ostatniListControl.EditValue = detail.DoplnkyJidla;
                prilohyListControl.DruhPokrmu = DruhPokrmuEnum.Priloha;
                prilohyListControl.EditValue = detail.DoplnkyJidla;
                prehledTabControl1.EditValue = detail;
        }

        /// <summary>
        /// Returns null when there is no detail or no collection, and an empty list when no item
        /// has the requested kind. The kind is compared as its integer value.
        /// </summary>
        List<DoplnekJidla> GetListDruhPokrmu(DruhPokrmuEnum druhPokrmu)
        {
            List<DoplnekJidla> detailJidla=null;
            if (detail != null && detail.DoplnkyJidla!=null)
            {
                detailJidla = detail.DoplnkyJidla.Where(a => a.Pokrm.DruhPokrmu == (int)druhPokrmu).ToList(); 
            }
            return detailJidla;
        }

        /// <summary>
        /// Lets code outside this class raise the base data change event.
        /// </summary>
        public void ThrowDataChanded()
        {
            base.ThrowDataChangeEvent();
        }

        #region DybternaDesinne
        public void RefreshData()
        {
            // Reloads every tab from the current detail without the reference check in DataSource,
            // so it also picks up changes made inside the same instance.
            SetValue();
        }
        /// <summary>
        /// The base Data value must be a JidelnicekDetail, or the cast throws.
        /// </summary>
        protected override void OnDataChange()
        {
            // A null Data casts without error and reaches the DataSource setter as null.
            DataSource = (JidelnicekDetail)Data;
        }

        public override BRILAVIO.BriroVio.Client.BaseObjects.FormLayoutDefinition GetLayout()
        {
            // No layout is saved for this control, and SetLayout below ignores any layout it is
            // given.
            return null;
        }

        public override void SetLayout(BRILAVIO.BriroVio.Client.BaseObjects.FormLayoutDefinition layoutDefinition)
        {
        }

        void JidelnicekTabControl_DataChange(object sender, System.EventArgs e)
        {

        }

        protected override string GetPrvekAlias()
        {
            return "DpCateringJidelnicekJidlo";
        }

        /// <summary>
        /// For example, with agenda P the key is "AgendaItemPrvek_P_DpCateringJidelnicekJidlo". If
        /// the resource lookup returns null, the caption falls back to the alias itself.
        /// </summary>
        protected override string GetCaption()
        {
            string key = string.Format("AgendaItemPrvek_{0}_{1}", Agenda.ToString(), GetPrvekAlias());
            string caption = (string)BRILAVIO.BriroVio.Client.GlobalWin.ResourceManager.ObjectRM.GetString(key);
            if (caption == null) caption = GetPrvekAlias();
            return caption;
        }

        /// <summary>
        /// Reading reports whether the main dish control is visible. Writing is ignored, so the
        /// assignment in the constructor has no effect.
        /// </summary>
        public override bool EditAble
        {
            get { return hlavniJidloTabControl1.Visible; }
            set { }
        }

        /// <summary>
        /// Editing is allowed only when the hosting form has both a meal type and a serving point
        /// chosen. The inputs are found by control name anywhere in the form's control tree. If
        /// either control is missing, or its value is null, everything is disabled. This needs
        /// FindForm to return a form, so it only runs once the control is hosted.
        /// </summary>
        void CheckControls()
        {
            Control.ControlCollection coleCt= FindForm().Controls;
            Control[] collectionDruhJidla = coleCt.Find("DpDruhJidla", true);
            Control[] collectionVydejna = coleCt.Find("DpVydejna", true);
            var druhJidla = default(DruhJidla);
            var vydejna = default(Vydejna);
            // Find never returns null, so the Length check alone decides whether the input exists.
            if (collectionDruhJidla != null && collectionDruhJidla.Length > 0)
            {
                // The first match is assumed to be a TransferEdit whose value is a DruhJidla; any
                // other control type makes the cast throw.
                TransferEdit transferEdit = (TransferEdit)collectionDruhJidla[0];
                druhJidla = (DruhJidla)transferEdit.EditValue;
            }

            if (collectionVydejna != null && collectionVydejna.Length > 0)
            {
                TransferEdit transferEdit = (TransferEdit)collectionVydejna[0];
                vydejna = (Vydejna)transferEdit.EditValue;
            }

            if (druhJidla == null || vydejna == null)
            {
                SetControls(false);
            }
            else
            {
                SetControls(true);
            }
        }

        /// <summary>
        /// The overview buttons are taken as element 0 of each Find result, so all three named
        /// buttons must exist somewhere under the overview page. The same pass pushes the current
        /// IdJidelnicek into every list, so a later change to IdJidelnicek reaches the lists only
        /// at the next Load or OnShow.
        /// </summary>
        void SetControls(bool value)
        {

            // The overview page's only direct child is prehledTabControl1, so the buttons can be
            // reached only through the recursive search.
            Control[] collectionBtKopirovat = tbCelkovyPrehled.Controls.Find("btnKopirovat", true);
            // Find returns an empty array when nothing matches, so indexing [0] throws
            // IndexOutOfRangeException if a button is renamed or removed.
            collectionBtKopirovat[0].Enabled = value;
            Control[] collectionBtUkonceni = tbCelkovyPrehled.Controls.Find("btnZverejnitZrusit", true);
            collectionBtUkonceni[0].Enabled = value;
            Control[] collectionBtTisk = tbCelkovyPrehled.Controls.Find("btnKontrolaJidelnicku", true);
            collectionBtTisk[0].Enabled = value;

            // On the main dish page, the editable lists are children of the first control on the
            // page, the hosted HlavniJidloTabControl, not direct children of the page.
            Control.ControlCollection coleCt = tbHlavniJidlo.Controls[0].Controls;

            // Only direct children are scanned here, one level deep, unlike the recursive Find
            // used for the buttons.
            foreach (Control item in coleCt)
            {
                // The type check passes over anything else hosted in the main control, such as its
                // detail group.
                if (item is JidloEditListControl)
                {
                    ((JidloEditListControl)item).EnabledAddButton = value;
                    ((JidloEditListControl)item).EnabledDeleteButton = value;
                    ((JidloEditListControl)item).EnabledOpenButton = value;
                    ((JidloEditListControl)item).EnabledCopyButton = value;
                    ((JidloEditListControl)item).IdJidelnicek = this.idJidelnicek;
                   
                }
            }

            // Each remaining page holds its DoplnekEditCopyListControl as a direct child, so these
            // loops reach all six lists in this order: soups, desserts, drinks, other items, the
            // tbPridavek list and salads. A list moved into a nested container would no longer be
            // updated.
            coleCt = tbPolevka.Controls;

            foreach (Control item in coleCt)
            {
                if (item is DoplnekEditCopyListControl)
                {
                    ((DoplnekEditCopyListControl)item).EnabledAddButton = value;
                    ((DoplnekEditCopyListControl)item).EnabledDeleteButton = value;
                    ((DoplnekEditCopyListControl)item).EnabledOpenButton = value;
                    ((DoplnekEditCopyListControl)item).EnabledCopyButton = value;
                    ((DoplnekEditCopyListControl)item).IdJidelnicek = this.idJidelnicek;
                   
                }
            }

            coleCt = tbDezert.Controls;

            foreach (Control item in coleCt)
            {
                if (item is DoplnekEditCopyListControl)
                {
                    ((DoplnekEditCopyListControl)item).EnabledAddButton = value;
                    ((DoplnekEditCopyListControl)item).EnabledDeleteButton = value;
                    ((DoplnekEditCopyListControl)item).EnabledOpenButton = value;
                    ((DoplnekEditCopyListControl)item).EnabledCopyButton = value;
                    ((DoplnekEditCopyListControl)item).IdJidelnicek = this.idJidelnicek;
                   
                }
            }

            coleCt = tbNapoj.Controls;

            foreach (Control item in coleCt)
            {
                if (item is DoplnekEditCopyListControl)
                {
                    ((DoplnekEditCopyListControl)item).EnabledAddButton = value;
                    ((DoplnekEditCopyListControl)item).EnabledDeleteButton = value;
                    ((DoplnekEditCopyListControl)item).EnabledOpenButton = value;
                    ((DoplnekEditCopyListControl)item).EnabledCopyButton = value;
                    ((DoplnekEditCopyListControl)item).IdJidelnicek = this.idJidelnicek;
                }
            }

            coleCt = tbOstatni.Controls;

            foreach (Control item in coleCt)
            {
                if (item is DoplnekEditCopyListControl)
                {
                    ((DoplnekEditCopyListControl)item).EnabledAddButton = value;
                    ((DoplnekEditCopyListControl)item).EnabledDeleteButton = value;
                    ((DoplnekEditCopyListControl)item).EnabledOpenButton = value;
                    ((DoplnekEditCopyListControl)item).EnabledCopyButton = value;
                    ((DoplnekEditCopyListControl)item).IdJidelnicek = this.idJidelnicek;
                }
            }

            coleCt = tbPridavek.Controls;

            foreach (Control item in coleCt)
            {
                if (item is DoplnekEditCopyListControl)
                {
                    ((DoplnekEditCopyListControl)item).EnabledAddButton = value;
                    ((DoplnekEditCopyListControl)item).EnabledDeleteButton = value;
                    ((DoplnekEditCopyListControl)item).EnabledOpenButton = value;
                    ((DoplnekEditCopyListControl)item).EnabledCopyButton = value;
                    ((DoplnekEditCopyListControl)item).IdJidelnicek = this.idJidelnicek;
                }
            }

            coleCt = tbSalat.Controls;

            foreach (Control item in coleCt)
            {
                if (item is DoplnekEditCopyListControl)
                {
                    ((DoplnekEditCopyListControl)item).EnabledAddButton = value;
                    ((DoplnekEditCopyListControl)item).EnabledDeleteButton = value;
                    ((DoplnekEditCopyListControl)item).EnabledOpenButton = value;
                    ((DoplnekEditCopyListControl)item).EnabledCopyButton = value;
                    ((DoplnekEditCopyListControl)item).IdJidelnicek = this.idJidelnicek;
                }
            }
        }
        #endregion DybternaDesinne

        protected override void Dispose(bool disposing)
        {
            if (disposing && (this.components != null))
            {
                this.components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Creates the pages and their hosted controls. The order of TabPages fixes the indexes
        /// that SelectedTabPageIndex counts: main dishes 0, soups 1, desserts 2, salads 3, drinks
        /// 4, other items 5, tbPridavek 6 and the overview 7.
        /// </summary>
        private void InitializeComponent()
        {
            this.tbControlJidelnicek = new global::DevExpress.XtraTab.XtraTabControl();
            this.tbHlavniJidlo = new global::DevExpress.XtraTab.XtraTabPage();
            this.hlavniJidloTabControl1 = new HlavniJidloTabControl();
            this.tbPolevka = new global::DevExpress.XtraTab.XtraTabPage();
            this.polevkyListControl = new DoplnekEditCopyListControl();
            this.tbDezert = new global::DevExpress.XtraTab.XtraTabPage();
            this.dezertyListControl = new DoplnekEditCopyListControl();
            this.tbSalat = new global::DevExpress.XtraTab.XtraTabPage();
            this.salatyListControl = new DoplnekEditCopyListControl();
            this.tbNapoj = new global::DevExpress.XtraTab.XtraTabPage();
            this.NapojeListControl = new DoplnekEditCopyListControl();
            this.tbOstatni = new global::DevExpress.XtraTab.XtraTabPage();
            this.ostatniListControl = new DoplnekEditCopyListControl();
            this.tbPridavek = new global::DevExpress.XtraTab.XtraTabPage();
            this.prilohyListControl = new DoplnekEditCopyListControl();
            this.tbCelkovyPrehled = new global::DevExpress.XtraTab.XtraTabPage();
            this.prehledTabControl1 = new PrehledTabControl();
            ((System.ComponentModel.ISupportInitialize)(this.tbControlJidelnicek)).BeginInit();
            this.tbControlJidelnicek.SuspendLayout();
            this.tbHlavniJidlo.SuspendLayout();
            this.tbPolevka.SuspendLayout();
            this.tbDezert.SuspendLayout();
            this.tbSalat.SuspendLayout();
            this.tbNapoj.SuspendLayout();
            this.tbOstatni.SuspendLayout();
            this.tbPridavek.SuspendLayout();
            this.tbCelkovyPrehled.SuspendLayout();
            this.SuspendLayout();
            // 
            // tbControlJidelnicek
            // 
            this.tbControlJidelnicek.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tbControlJidelnicek.Location = new System.Drawing.Point(0, 0);
            this.tbControlJidelnicek.MinimumSize = new System.Drawing.Size(640, 250);
            this.tbControlJidelnicek.Name = "tbControlJidelnicek";
            this.tbControlJidelnicek.SelectedTabPage = this.tbHlavniJidlo;
            this.tbControlJidelnicek.Size = new System.Drawing.Size(643, 488);
            this.tbControlJidelnicek.TabIndex = 0;
            this.tbControlJidelnicek.TabPages.AddRange(new global::DevExpress.XtraTab.XtraTabPage[] {
            this.tbHlavniJidlo,
            this.tbPolevka,
            this.tbDezert,
            this.tbSalat,
            this.tbNapoj,
            this.tbOstatni,
            this.tbPridavek,
            this.tbCelkovyPrehled});
            // 
            // tbHlavniJidlo
            // 
            this.tbHlavniJidlo.AutoScroll = true;
            this.tbHlavniJidlo.Controls.Add(this.hlavniJidloTabControl1);
            this.tbHlavniJidlo.Name = "tbHlavniJidlo";
            this.tbHlavniJidlo.Size = new System.Drawing.Size(634, 457);
            this.tbHlavniJidlo.Text = "xtraTabPage1";
            // 
            // hlavniJidloTabControl1
            // 
            this.hlavniJidloTabControl1.AutoScroll = true;
            this.hlavniJidloTabControl1.AutoSize = true;
            this.hlavniJidloTabControl1.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.hlavniJidloTabControl1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.hlavniJidloTabControl1.EditAble = false;
            this.hlavniJidloTabControl1.EditValue = null;
            this.hlavniJidloTabControl1.Location = new System.Drawing.Point(0, 0);
            this.hlavniJidloTabControl1.MinimumSize = new System.Drawing.Size(614, 455);
            this.hlavniJidloTabControl1.Name = "hlavniJidloTabControl1";
            this.hlavniJidloTabControl1.Size = new System.Drawing.Size(634, 457);
            this.hlavniJidloTabControl1.TabIndex = 0;
            // 
            // tbPolevka
            // 
            this.tbPolevka.Controls.Add(this.polevkyListControl);
            this.tbPolevka.Name = "tbPolevka";
            this.tbPolevka.Size = new System.Drawing.Size(634, 457);
            this.tbPolevka.Text = "xtraTabPage2";
            // 
            // polevkyListControl
            // 
            this.polevkyListControl.DruhJidla = null;
            this.polevkyListControl.Dock = System.Windows.Forms.DockStyle.Fill;
            this.polevkyListControl.EditAble = false;
            this.polevkyListControl.EditValue = null;
            this.polevkyListControl.EnabledAddButton = true;
            this.polevkyListControl.EnabledDeleteButton = true;
            this.polevkyListControl.EnabledOpenButton = true;
            this.polevkyListControl.Location = new System.Drawing.Point(0, 0);
            this.polevkyListControl.MinimumSize = new System.Drawing.Size(519, 261);
            this.polevkyListControl.Name = "polevkyListControl";
            this.polevkyListControl.Size = new System.Drawing.Size(634, 457);
            this.polevkyListControl.TabIndex = 0;
            // 
            // tbDezert
            // 
            this.tbDezert.Controls.Add(this.dezertyListControl);
            this.tbDezert.Name = "tbDezert";
            this.tbDezert.Size = new System.Drawing.Size(634, 457);
            this.tbDezert.Text = "xtraTabPage1";
            // 
            // dezertyListControl
            // 
            this.dezertyListControl.DruhJidla = null;
            this.dezertyListControl.Dock = System.Windows.Forms.DockStyle.Fill;
            this.dezertyListControl.EditAble = false;
            this.dezertyListControl.EditValue = null;
            this.dezertyListControl.EnabledAddButton = true;
            this.dezertyListControl.EnabledDeleteButton = true;
            this.dezertyListControl.EnabledOpenButton = true;
            this.dezertyListControl.Location = new System.Drawing.Point(0, 0);
            this.dezertyListControl.MinimumSize = new System.Drawing.Size(519, 261);
            this.dezertyListControl.Name = "dezertyListControl";
            this.dezertyListControl.Size = new System.Drawing.Size(634, 457);
            this.dezertyListControl.TabIndex = 1;
            // 
            // tbSalat
            // 
            this.tbSalat.Controls.Add(this.salatyListControl);
            this.tbSalat.Name = "tbSalat";
            this.tbSalat.Size = new System.Drawing.Size(634, 457);
            this.tbSalat.Text = "xtraTabPage1";
            // 
            // salatyListControl
            // 
            this.salatyListControl.DruhJidla = null;
            this.salatyListControl.Dock = System.Windows.Forms.DockStyle.Fill;
            this.salatyListControl.EditAble = false;
            this.salatyListControl.EditValue = null;
            this.salatyListControl.EnabledAddButton = true;
            this.salatyListControl.EnabledDeleteButton = true;
            this.salatyListControl.EnabledOpenButton = true;
            this.salatyListControl.Location = new System.Drawing.Point(0, 0);
            this.salatyListControl.MinimumSize = new System.Drawing.Size(519, 261);
            this.salatyListControl.Name = "salatyListControl";
            this.salatyListControl.Size = new System.Drawing.Size(634, 457);
            this.salatyListControl.TabIndex = 1;
            // 
            // tbNapoj
            // 
            this.tbNapoj.Controls.Add(this.NapojeListControl);
            this.tbNapoj.Name = "tbNapoj";
            this.tbNapoj.Size = new System.Drawing.Size(634, 457);
            this.tbNapoj.Text = "xtraTabPage1";
            // 
            // NapojeListControl
            // 
            this.NapojeListControl.DruhJidla = null;
            this.NapojeListControl.Dock = System.Windows.Forms.DockStyle.Fill;
            this.NapojeListControl.EditAble = false;
            this.NapojeListControl.EditValue = null;
            this.NapojeListControl.EnabledAddButton = true;
            this.NapojeListControl.EnabledDeleteButton = true;
            this.NapojeListControl.EnabledOpenButton = true;
            this.NapojeListControl.Location = new System.Drawing.Point(0, 0);
            this.NapojeListControl.MinimumSize = new System.Drawing.Size(519, 261);
            this.NapojeListControl.Name = "NapojeListControl";
            this.NapojeListControl.Size = new System.Drawing.Size(634, 457);
            this.NapojeListControl.TabIndex = 1;
            // 
            // tbOstatni
            // 
            this.tbOstatni.Controls.Add(this.ostatniListControl);
            this.tbOstatni.Name = "tbOstatni";
            this.tbOstatni.Size = new System.Drawing.Size(634, 457);
            this.tbOstatni.Text = "xtraTabPage1";
            // 
            // ostatniListControl
            // 
            this.ostatniListControl.DruhJidla = null;
            this.ostatniListControl.Dock = System.Windows.Forms.DockStyle.Fill;
            this.ostatniListControl.EditAble = false;
            this.ostatniListControl.EditValue = null;
            this.ostatniListControl.EnabledAddButton = true;
            this.ostatniListControl.EnabledDeleteButton = true;
            this.ostatniListControl.EnabledOpenButton = true;
            this.ostatniListControl.Location = new System.Drawing.Point(0, 0);
            this.ostatniListControl.MinimumSize = new System.Drawing.Size(519, 261);
            this.ostatniListControl.Name = "ostatniListControl";
            this.ostatniListControl.Size = new System.Drawing.Size(634, 457);
            this.ostatniListControl.TabIndex = 1;
            // 
            // tbPridavek
            // 
            this.tbPridavek.Controls.Add(this.prilohyListControl);
            this.tbPridavek.Name = "tbPridavek";
            this.tbPridavek.Size = new System.Drawing.Size(634, 457);
            this.tbPridavek.Text = "xtraTabPage1";
            // 
            // prilohyListControl
            // 
            this.prilohyListControl.DruhJidla = null;
            this.prilohyListControl.Dock = System.Windows.Forms.DockStyle.Fill;
            this.prilohyListControl.EditAble = false;
            this.prilohyListControl.EditValue = null;
            this.prilohyListControl.EnabledAddButton = true;
            this.prilohyListControl.EnabledDeleteButton = true;
            this.prilohyListControl.EnabledOpenButton = true;
            this.prilohyListControl.Location = new System.Drawing.Point(0, 0);
            this.prilohyListControl.MinimumSize = new System.Drawing.Size(519, 261);
            this.prilohyListControl.Name = "prilohyListControl";
            this.prilohyListControl.Size = new System.Drawing.Size(634, 457);
            this.prilohyListControl.TabIndex = 2;
            // 
            // tbCelkovyPrehled
            // 
            this.tbCelkovyPrehled.Controls.Add(this.prehledTabControl1);
            this.tbCelkovyPrehled.Name = "tbCelkovyPrehled";
            this.tbCelkovyPrehled.Size = new System.Drawing.Size(634, 457);
            this.tbCelkovyPrehled.Text = "xtraTabPage1";
            // 
            // prehledTabControl1
            // 
            this.prehledTabControl1.AutoScroll = true;
            this.prehledTabControl1.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.prehledTabControl1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.prehledTabControl1.EditAble = false;
            this.prehledTabControl1.EditValue = null;
            this.prehledTabControl1.Location = new System.Drawing.Point(0, 0);
            this.prehledTabControl1.MinimumSize = new System.Drawing.Size(545, 580);
            this.prehledTabControl1.Name = "prehledTabControl1";
            this.prehledTabControl1.Size = new System.Drawing.Size(634, 580);
            this.prehledTabControl1.TabIndex = 0;
            // 
            // JidelnicekTabControl
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.AutoScroll = true;
            this.AutoScrollMinSize = new System.Drawing.Size(643, 488);
            this.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.Controls.Add(this.tbControlJidelnicek);
            this.Name = "JidelnicekTabControl";
            this.Size = new System.Drawing.Size(643, 488);
            ((System.ComponentModel.ISupportInitialize)(this.tbControlJidelnicek)).EndInit();
            this.tbControlJidelnicek.ResumeLayout(false);
            this.tbHlavniJidlo.ResumeLayout(false);
            this.tbHlavniJidlo.PerformLayout();
            this.tbPolevka.ResumeLayout(false);
            this.tbDezert.ResumeLayout(false);
            this.tbSalat.ResumeLayout(false);
            this.tbNapoj.ResumeLayout(false);
            this.tbOstatni.ResumeLayout(false);
            this.tbPridavek.ResumeLayout(false);
            this.tbCelkovyPrehled.ResumeLayout(false);
            this.ResumeLayout(false);

        }
    }
}
