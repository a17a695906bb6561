/*
 * Edits a structured price object through one numeric box that shows its full price, plus a button
 * that opens a dialog for the whole structure. Typing parses the amount back into the object,
 * creating one if needed, and raises the property-changed event. After the dialog closes, the box
 * is refreshed from the object.
 */
using System.Windows.Forms;
using DevExpress.XtraEditors;
using BRILAVIO.BriroVio.Client.BaseObjects;
using BRILAVIO.BriroVio.Client.Catering;
using BRILAVIO.BriroVio.Client.GlobalWin;
using static BRILAVIO.BriroVio.Client.GlobalWin.ResourceManager;

namespace BRILAVIO.BriroVio.Client.CateringWin
{
	public partial class CenaControl : SpecialControl
	{
		private CenaStrukturovana cena;
		private bool editable;

		public override object EditValue
		{
			get { return cena; }
			set
			{
				// The check compares references, so assigning the same instance does nothing;
				// assigning null clears the field but leaves the text as it is.
				if (cena == value) return;

				cena = (CenaStrukturovana)value;
				if (cena != null)
					SetValue(cena.PlnaCena);
			}
		}
		
		public CenaControl()
		{
			InitializeComponent();

			txtCena.TextChanged += txtCena_TextChanged;

			Localize();
		}

		private void Localize()
		{
			lblCena.Text = ObjectRM.GetString("Catering_PokrmControl_Cena");
			btnNastavitCenu.Text = ObjectRM.GetString("Catering_PokrmControl_NastavitCenu");
		}

		private decimal GetValue()
		{
			decimal result = 0;
			// Text that fails to parse yields 0, so an empty box sets the full price to 0.
			decimal.TryParse(txtCena.Text, out result);

			return result;
		}

		private void SetValue(decimal value)
		{
			// Setting the text fires txtCena_TextChanged, which writes the value back and raises
			// the change event.
			txtCena.Text = value.ToString();
		}

		public override FormLayoutDefinition GetLayout()
		{
			return null;
		}

		public override void SetLayout(FormLayoutDefinition layoutDefinition)
		{
		}

		public override bool EditAble
		{
			get { return editable; }
			set
			{
				txtCena.Enabled = value;
				btnNastavitCenu.Enabled = value;
				editable = value;
			}
		}

		private void btnNastavitCenu_Click(object sender, System.EventArgs e)
		{
			if (cena == null)
				cena = new CenaStrukturovana(System.Guid.NewGuid());

			// The typed amount is copied into the object first, so the dialog opens with it.
			if (!string.IsNullOrEmpty(txtCena.Text))
				cena.PlnaCena = GetValue();

			frmDialogCena frm = new frmDialogCena(cena);
			frm.FormClosed += new System.Windows.Forms.FormClosedEventHandler(frmCena_FormClosed);
			frm.ShowDialog();
		}

		protected void frmCena_FormClosed(object sender, System.Windows.Forms.FormClosedEventArgs e)
		{
			SetValue(cena.PlnaCena);
		}

		protected void txtCena_TextChanged(object sender, System.EventArgs e)
		{
			if (cena == null)
				cena = new CenaStrukturovana(System.Guid.NewGuid());
			cena.PlnaCena = GetValue();
			ThrowPropertyChangedEvent();
		}
	}
}
