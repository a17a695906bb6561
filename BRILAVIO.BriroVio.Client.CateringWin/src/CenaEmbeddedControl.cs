/*
 * Hosts a price editor inside an embedded control: a numeric text box shows the full price
 * (PlnaCena) of a CenaStrukturovana record, and a button opens frmDialogCena on that same record
 * for detailed editing. Data given to the base control arrives in OnDataChange, passes through
 * DataSource and is written into the text box. Each text change parses the number back into the
 * record and raises the data-change event, except the first change after construction. After the
 * dialog closes, the text box is reloaded from the record, and the change event fires only when
 * the record reports Changed and the dialog returned OK.
 */
using System;
using System.Text;
using System.Windows.Forms;
using DevExpress.XtraEditors;

using BRILAVIO.BriroVio.Client.Catering;
using BRILAVIO.BriroVio.Client.Global;
using BRILAVIO.BriroVio.Client.GlobalWin.ModuleRegister;
using BRILAVIO.BriroVio.Client.GlobalWin;

namespace BRILAVIO.BriroVio.Client.CateringWin
{
using static BRILAVIO.BriroVio.Client.GlobalWin.ResourceManager;
    /// <summary>
    /// Embedovaný control typu Ceny
    /// </summary>
    public partial class CenaEmbeddedControl : GlobalWin.EmbeddedControl
    {
        #region Prvky prvku

        private CenaStrukturovana cena;
        /// <summary>
        /// Defaults to JidelniListek and is used only to build the resource key for the caption.
        /// </summary>
        private KodAgenda agenda = KodAgenda.JidelniListek;

        #endregion

        #region Public properties

        protected override Type Type
        {
            get
            {
                return typeof(CenaEmbeddedControl);
            }
        }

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
        /// <summary>
        /// Starts true in the constructor and is cleared by the first TextChanged, so that first
        /// text change updates the record without raising the data-change event.
        /// </summary>
        private bool isNew;


        #endregion

        #region Private properties

        /// <summary>
        /// Assigning the same reference does nothing. A null value is replaced by a fresh record
        /// with a new Guid, and an empty IdRecord gets a new Guid. SetValue then fires
        /// txtCena_TextChanged, which parses the text and writes it back into PlnaCena.
        /// </summary>
        private CenaStrukturovana DataSource
        {
            get
            {
                return cena;
            }
            set
            {
                if (value == cena)
                    return;
                cena = value;

                if (cena == null)
                    cena = new CenaStrukturovana(Guid.NewGuid());

                if (cena.IdRecord == Guid.Empty)
                    cena.IdRecord = Guid.NewGuid();

                SetValue(cena.PlnaCena);
            }
        }

        #endregion

        #region Public methods

        public CenaEmbeddedControl()
        {
            this.InitializeComponent();
            this.Localize();
            this.btnNastavitCenu.Click += new EventHandler(btnNastavitCenu_Click);
            txtCena.TextChanged += new EventHandler(txtCena_TextChanged);
            this.isNew = true;
        }

        protected override void OnDataChange()
        {
            DataSource = (CenaStrukturovana)Data;
        }

        protected override string GetPrvekAlias()
        {
            return "DpCateringCenaStrukturovana";
            
        }

        protected override string GetCaption()
        {
             // For example, Agenda JidelniListek gives the key
             // "AgendaItemPrvek_JidelniListek_DpCateringCenaStrukturovana". When the resource
             // lookup returns null, the plain alias is used instead.
             string caption = String.Format(@"AgendaItemPrvek_{0}_{1}", Agenda.ToString(), GetPrvekAlias());
             caption = ObjectRM.GetString(caption);
             if (caption == null)
                 caption = GetPrvekAlias();
             return caption;
       }

        public override BaseObjects.FormLayoutDefinition GetLayout()
        {
            return null;
        }

        public override void SetLayout(BaseObjects.FormLayoutDefinition layoutDefinition)
        {
        }

        /// <summary>
        /// The getter reads only the button's visibility, while the setter also enables or disables
        /// the text box.
        /// </summary>
        public override bool EditAble
        {
            get
            {
                return btnNastavitCenu.Visible;
            }
            set
            {
                btnNastavitCenu.Visible = value;
                txtCena.Enabled = value;
            }
        }

        public override void Localize()
        {
            base.Localize();
            lblCena.Text = ObjectRM.GetString("Catering_PokrmControl_Cena");
            btnNastavitCenu.Text = ObjectRM.GetString("Catering_PokrmControl_NastavitCenu");
        }


        #endregion

        #region Private methods

        private decimal GetValue()
        {

            decimal d = 0;
            // When parsing fails, including on empty text, TryParse sets d to 0, so GetValue
            // returns 0.
            decimal.TryParse(txtCena.Text, out d);
            return d;
            
        }

        private void SetValue(decimal value)
        {
            // Formats with the current culture, which matches the culture that GetValue uses to
            // parse.
            txtCena.Text = value.ToString();
        }

        /// <summary>
        /// Pokud je někdo poslouchá tehdy se vyvolá událost DataChangedEvent
        /// </summary>
        public void ThrowDataChanged()
        {
            this.ThrowDataChangeEvent();
        }

        private void btnNastavitCenu_Click(object sender, EventArgs e)
        {
            // Creates a record if none exists. It copies the typed price into PlnaCena only when
            // the text is non-empty, then opens the dialog modally on that same record object.
            if (this.cena == null)
                this.cena = new CenaStrukturovana(Guid.NewGuid());
            if(!string.IsNullOrEmpty(txtCena.Text))
                this.cena.PlnaCena = GetValue();

            frmDialogCena frm = new frmDialogCena(cena);
            frm.FormClosed += new FormClosedEventHandler(frmCena_FormClosed);
            frm.ShowDialog();
        }


        protected void frmCena_FormClosed(object sender, FormClosedEventArgs e)
        {
            // The text box is refreshed whatever the dialog result, because the dialog edits the
            // shared record directly.
            this.SetValue(cena.PlnaCena);
            if (cena.Changed && (((frmDialogCena)sender).DialogResult == DialogResult.OK))
            {
                this.ThrowDataChangeEvent();
            }
        }

        protected void txtCena_TextChanged(object sender, EventArgs e)
        {
            if (this.cena == null)
                this.cena = new CenaStrukturovana(Guid.NewGuid());
            this.cena.PlnaCena =  GetValue();
            if (!this.isNew)
                this.ThrowDataChangeEvent();
            this.isNew = false;
        }
        #endregion
    }
}
