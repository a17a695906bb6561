/*
 * Shows one messenger definition as hyperlink editors, each with a label that describes one part
 * of it. OnDataChange assigns the private DataSource, and a new reference rebuilds the label texts
 * through the messenger agenda's description methods. Clicking any link opens the definition
 * dialog on the page taken from the sender's Tag. After OK with pending changes, the labels are
 * rebuilt and a data-change event is raised. EditAble turns all hyperlink editors on or off
 * together, and the link images are set on Load.
 */
#region using ...

using System;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Controls;
using BRILAVIO.BriroVio.Client.BaseObjects;
using BRILAVIO.BriroVio.Client.GlobalWin;
using BRILAVIO.Controls.DevExpr.XtraEditors;
using BRILAVIO.BriroVio.Client.Global;
using DevExpress.XtraBars;
using DevExpress.XtraLayout;

#endregion

namespace BRILAVIO.BriroVio.Client.AccessWin
{
    public partial class MessengerDefiniceControl : EmbeddedControl
    {
        #region ... Variables ...
        /// <summary>
        /// Starts false, so the constructor's assignment of true gets past the EditAble equality
        /// check and really enables the links.
        /// </summary>
        bool editable;
        Access.MessengerDefinice dataSource;
        #endregion

        protected override Type Type { get { return typeof(MessengerDefiniceControl); } }

        /// <summary>
        /// Assigning the same reference does nothing. Any other reference, null included, calls
        /// RefreshDefinitions, which returns at once on null and leaves the old label texts in
        /// place.
        /// </summary>
        private Access.MessengerDefinice DataSource
        {
            set
            {
                if (this.dataSource == value) return;
                this.dataSource = value;
                this.RefreshDefinitions();
            }
            get { return this.dataSource; }
        }

        public Access.Messenger ParentRecord { get; set; }


        #region ... Constructors ...
        public MessengerDefiniceControl()
            : base()
        {

            InitializeComponent();
            this.EditAble = true;
            // Gives ParentRecord a Messenger with a fresh Guid, so the dialog gets a non-null
            // parent unless a caller replaces it.
            this.ParentRecord = new BRILAVIO.BriroVio.Client.Access.Messenger(Guid.NewGuid());
        }
        #endregion

        private void SetImages()
        {
            var rm = BRILAVIO.BriroVio.Client.GlobalWin.ResourceManager.ObjectRM;
            hleZpusobZpracovani.Properties.Image = rm.SmallImages.Images[149];
            hleUdalost.Properties.Image = rm.SmallImages.Images[147];
            hleObjekt.Properties.Image = rm.SmallImages.Images[59];
            hleZona.Properties.Image = rm.SmallImages.Images[77];
            hleCasoveOmezeni.Properties.Image = rm.SmallImages.Images[132];
            hleAdresovyBod.Properties.Image = rm.SmallImages.Images[68];
            hleSpravceZarizeni.Properties.Image = rm.SmallImages.Images[65];
            hleAkce.Properties.Image = rm.SmallImages.Images[148];
        }

        private void RefreshDefinitions()
        {
            if (this.DataSource == null) return;

            // The agenda comes from the module register and is cast to AgendaMessenger, which
            // supplies every description method used below.
            AgendaMessenger am = (AgendaMessenger)GlobalWin.ModuleRegister.ModuleRegister.ObjectRegister.GetAgenda(KodAgenda.PB_Messenger);

            // A DefiniceZpusobZpracovani of 1 picks the first resource string. Every other value,
            // 0 included, picks the second.
            this.lblZpusobZpracovani.Text = (this.DataSource.DefiniceZpusobZpracovani == 1 ?
                ResourceManager.ObjectRM.GetString("Access_MessengerDefinice_ZpusobZpracovaniGlobalniMessenger") :
                ResourceManager.ObjectRM.GetString("Access_MessengerDefinice_ZpusobZpracovaniPrimeRizeniVystupu"));

            lblUdalost.Text = am.GetDefinicePopisUdalost(this.DataSource.DefiniceUdalost);
            lblObjekt.Text = am.GetDefinicePopisObjekt(this.DataSource.DefiniceObjekt);
            lblZona.Text = am.GetDefinicePopisZona(this.DataSource.DefiniceZona);
            lblAdresovyBod.Text = am.GetDefinicePopisAdresovyBod(this.DataSource.DefiniceAdresovyBod);
            lblSpravceZarizeni.Text = am.GetDefinicePopisSpravceZarizeni(this.DataSource.DefiniceSpravceZarizeni);
            lblCasoveOmezeni.Text = am.GetDefinicePopisCasoveOmezeni(this.DataSource.DefiniceCasoveOmezeni);
            lblAkce.Text = am.GetDefinicePopisAkce(this.DataSource.DefiniceAkce);
        }

        private void MessengerDefiniceControl_Load(object sender, EventArgs e)
        {
            this.SetImages();
        }

        private void HyperLink_OpenLink(object sender, DevExpress.XtraEditors.Controls.OpenLinkEventArgs e)
        {
            if (this.DataSource == null) return;
            // The page number is read from the sender's UserControl.Tag, converted to int and cast
            // to DialogMessengerPage. The designer gives the links numeric Tag strings such as "4"
            // on hleZona.
            var page = (Access.DialogMessengerPage)Convert.ToInt32((sender as BRILAVIO.Controls.DevExpr.XtraEditors.HyperLinkEdit).UserControl.Tag);

            frmDialogMessengerDefinice dlg = new frmDialogMessengerDefinice(this.ParentRecord, this.DataSource);
            dlg.SelectedPage = page;
            // On Cancel, or on OK without last changes, nothing is refreshed and no event is
            // raised.
            if (dlg.ShowDialog(this) == DialogResult.OK)
            {
                if (this.DataSource.HasLastChanges)
                {
                    // The data source refreshes its changes first, and only then are the labels
                    // rebuilt from it.
                    this.DataSource.RefreshChanges();
                    this.RefreshDefinitions();
                    // the changed definition goes into the record's data pack (saved with the record)
                    this.ThrowDataChangeEvent();
                }
            }
        }
        #region BaseControl
        protected override string GetPrvekAlias()
        {
            return "MessengerDefinice";
        }

        protected override string GetCaption()
        {
            // Builds a resource key from the alias, for example
            // AgendaItemPrvek_Messenger_MessengerDefinice. When the lookup gives null, the bare
            // alias is used as the caption.
            string result = string.Format("AgendaItemPrvek_Messenger_{0}", this.GetPrvekAlias());
            result = BRILAVIO.BriroVio.Client.GlobalWin.ResourceManager.ObjectRM.GetString(result);
            if (result == null)
                result = this.GetPrvekAlias();
            return result;
        }

        protected override void OnDataChange()
        {
            // Data must be a MessengerDefinice or null, or the cast throws. The DataSource setter
            // then refreshes only on a changed reference.
            this.DataSource = (Access.MessengerDefinice)this.Data;
        }

        /// <summary>
        /// No layout is kept for this control: GetLayout returns null and SetLayout ignores its
        /// argument.
        /// </summary>
        public override FormLayoutDefinition GetLayout()
        {
            return null;
        }

        public override void SetLayout(FormLayoutDefinition layoutDefinition)
        {

        }
        #endregion

        #region ... Public ...
        public override bool EditAble
        {
            set
            {
                if (this.editable == value) return;

                this.editable = value;
                // Only direct children are scanned, and only HyperLinkEdit ones change. Labels and
                // dock controls keep their state.
                foreach (Control ctrl in this.Controls)
                {
                    if (ctrl is BRILAVIO.Controls.DevExpr.XtraEditors.HyperLinkEdit == false) continue;
                    (ctrl as BRILAVIO.Controls.DevExpr.XtraEditors.HyperLinkEdit).Enabled = value;
                }
            }
            get { return this.editable; }
        }
        #endregion
    }
}
