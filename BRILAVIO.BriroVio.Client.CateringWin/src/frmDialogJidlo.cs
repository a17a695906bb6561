/*
 * Edits one Jidlo in a modal dialog through two editor controls: jidelnicekPokrmControl1 holds the
 * Jidlo object and jidelnicekEditListControl1 holds its Prilohy list. The constructor stores the
 * Jidlo and idJidelnicku, then SetValue pushes the Jidlo into both controls, and GetValue later
 * copies the edited list back onto the object. Saving runs ValidateJidlo, which checks the name,
 * type code and ordering code, updates the shared code set in ObjedKodUtils and may link or create
 * a Pokrm, before closing with OK.
 */
namespace BRILAVIO.BriroVio.Client.CateringWin
{
	using System;
	using System.Collections.Generic;
	using System.Windows.Forms;
	using BRILAVIO.BriroVio.Client.Catering;
	using BRILAVIO.BriroVio.Client.Catering.Support;
	using BRILAVIO.BriroVio.Client.GlobalWin;
	using DevExpress.XtraEditors;
	using BRILAVIO.BriroVio.Client.Global;

	public partial class frmDialogJidlo : frmBase
	{
		private Jidlo jidlo;
		private DruhPokrmuEnum druhPokrmu;
		private DruhJidla druhJidla;
		private Vydejna vydejna;
		/// <summary>
		/// Entries compared against in ValidateJidlo; it stays null unless ListJidel is set, and
		/// null skips the duplicate type check.
		/// </summary>
		private List<Jidlo> listJidel;
		/// <summary>
		/// Prefixes every key this form reads or writes in ObjedKodUtils.Instance.KodSet, so
		/// ordering codes are compared per idJidelnicku value.
		/// </summary>
		private Guid idJidelnicku;

		public frmDialogJidlo(Jidlo jidlo, DruhJidla druh, Vydejna vydejna, Guid idJidelnicku)
		{
			// Localize must follow InitializeComponent because it writes into the controls created
			// there, and SetValue runs last because it reads the jidlo field set just before.
			InitializeComponent();
			Localize();
			this.jidlo = jidlo;
			this.DruhJidla = druh;
			this.Vydejna = vydejna;
			this.IdJidelnicku = idJidelnicku;
			jidelnicekEditListControl1.IdJidelnicek = idJidelnicku;
			SetValue();
		}

		public Jidlo Jidlo
		{
			set
			{
				// GetValue also pulls the current supplement list from the control; both controls
				// are reloaded only when the new value differs.
				if (GetValue() == value)
					return;
				jidlo = value;
				SetValue();
			}
			get
			{
				return GetValue();
			}
		}

		public List<Jidlo> ListJidel
		{
			set
			{
				listJidel = value;
			}
			get
			{
				return listJidel;
			}
		}

		public DruhPokrmuEnum DruhPokrmu
		{
			set
			{
				druhPokrmu = value;
			}
			get
			{
				return druhPokrmu;
			}
		}

		public DruhJidla DruhJidla
		{
			set
			{
				druhJidla = value;
			}
			get
			{
				return druhJidla;
			}
		}

		public Vydejna Vydejna
		{
			set
			{
				vydejna = value;
			}
			get
			{
				return vydejna;
			}
		}

		public Guid IdJidelnicku
		{
			set
			{
				idJidelnicku = value;
			}
			get
			{
				return idJidelnicku;
			}
		}

		/// <summary>
		/// Překlady
		/// </summary>
		private void Localize()
		{
			lblVolitelnePrilohy.Text = ResourceManager.ObjectRM.GetString("Catering_JidloDialog_VolitelnePrilohy");
			btnUlozit.Text = ResourceManager.ObjectRM.GetString("Catering_JidloDialog_Ulozit");
			btnZavrit.Text = ResourceManager.ObjectRM.GetString("Catering_JidloDialog_Zavrit");
			this.Text = ResourceManager.ObjectRM.GetString("Catering_JidloDialog_Title");
		}

		private Jidlo GetValue()
		{
			// Copies the list control's EditValue into Prilohy of the Jidlo held by the dish
			// control, then returns the jidlo field.
			Jidlo tempJidlo = (Jidlo)jidelnicekPokrmControl1.EditValue;
			tempJidlo.Prilohy = (List<DoplnekJidla>)jidelnicekEditListControl1.EditValue;
			return jidlo;
		}

		private void SetValue()
		{
			// Each control gets its DruhPokrmu before its EditValue: HlavniJidlo for the dish,
			// Pridavek for the supplements.
			jidelnicekPokrmControl1.DruhPokrmu = DruhPokrmuEnum.HlavniJidlo;
			jidelnicekPokrmControl1.EditValue = jidlo;
			jidelnicekEditListControl1.DruhPokrmu = DruhPokrmuEnum.Pridavek;
			jidelnicekEditListControl1.EditValue = jidlo.Prilohy;
			// NyniObjednano above zero switches JeObjednano off; zero leaves the designer default
			// of true, and nothing here sets it back to true.
			if (jidlo.NyniObjednano > 0)
			{
				jidelnicekPokrmControl1.JeObjednano = false;
			}
		}

        /// <summary>
        /// Shows a message and returns false at the first failing check; after that it returns true
        /// even if the user declines to store a new Pokrm.
        /// </summary>
        private bool ValidateJidlo()
        {
            bool vysledek = true;
            Jidlo j = this.GetValue();
            // This static value is used as the code the Jidlo had before editing; null becomes an
            // empty string so ToUpper below cannot fail.
            string kodJidla = JidelnicekPokrmControl.EditObjKodJidlo ?? "";
            if (string.IsNullOrEmpty(j.NazevJidla))
            {
                XtraMessageBox.Show(ResourceManager.ObjectRM.GetString("Catering_Jidelnicek_PovinnyNazevJidla"),
                                    ResourceManager.ObjectRM.GetString("Catering_Jidelnicek_MessageBoxCaption"),
                                    MessageBoxButtons.OK,
                                    MessageBoxIcon.Exclamation);
                return false;
            }

            if (j.TypJidla.Kod == null)
            {
                XtraMessageBox.Show(ResourceManager.ObjectRM.GetString("Catering_Jidelnicek_PovinnyTypJidla"),
                                    ResourceManager.ObjectRM.GetString("Catering_Jidelnicek_MessageBoxCaption"),
                                    MessageBoxButtons.OK,
                                    MessageBoxIcon.Exclamation);
                return false;
            }

            if (listJidel != null)
            {
                foreach (Jidlo stavajiciJidlo in listJidel)
                {
                    // A clash needs a different IdRecord, so the edited Jidlo never matches its
                    // own entry in listJidel.
                    if (stavajiciJidlo.TypJidla != null && j != null && j.TypJidla != null && stavajiciJidlo.IdRecord != j.IdRecord && stavajiciJidlo.TypJidla.Kod == j.TypJidla.Kod)
                    {
                        XtraMessageBox.Show(ResourceManager.ObjectRM.GetString("Catering_Jidelnicek_JidloMaStejnyTyp"),
                                    ResourceManager.ObjectRM.GetString("Catering_Jidelnicek_MessageBoxCaption"),
                                    MessageBoxButtons.OK,
                                    MessageBoxIcon.Exclamation);
                        return false;
                    }
                }
            }
            // Keys are the Guid text plus the upper-cased code, so codes differing only in case
            // collide, but keeping the old code passes: old "a1" and new "A1" give equal
            // upper-cased codes, so the check is skipped.
            if (j.ObjednavaciKod != "" && ObjedKodUtils.Instance.KodSet.Contains(idJidelnicku + j.ObjednavaciKod.ToString().ToUpper()) && kodJidla.ToUpper() != j.ObjednavaciKod.ToUpper())
            {
                XtraMessageBox.Show(ResourceManager.ObjectRM.GetString("Catering_Jidelnicek_DuplicitniObjKod"),
                                    ResourceManager.ObjectRM.GetString("Catering_Jidelnicek_MessageBoxCaption"),
                                    MessageBoxButtons.OK,
                                    MessageBoxIcon.Exclamation);
                return false;
            }

            // Reached only after all checks pass, so a rejected save leaves KodSet untouched; the
            // old key is removed first, and an empty new code adds nothing.
            ObjedKodUtils.Instance.KodSet.Remove(idJidelnicku + kodJidla.ToUpper());
            if (j.ObjednavaciKod != "")
            {
                ObjedKodUtils.Instance.KodSet.Add(idJidelnicku + j.ObjednavaciKod.ToString().ToUpper());
            }

            // Only a Jidlo with no Pokrm is resolved by name: an id from GetPokrmId is fetched and
            // linked, otherwise the user is asked whether to insert a new Pokrm.
            if (j.Pokrm == null && !string.IsNullOrEmpty(j.NazevJidla))
            {
                PokrmClient cli = new PokrmClient();

                Guid Id = cli.GetPokrmId(j.NazevJidla);
                if (Id != Guid.Empty)
                {                    
                    List<Guid> IdList = new List<Guid>();
                    IdList.Add(Id);
                    List<Pokrm> PokrmList = cli.GetRecords(IdList);
                    if (this.jidlo != null && this.jidlo.Pokrm==null)
                    {
                        // Links both the jidlo field and the object inside the dish control, and
                        // only while the field has none.
                        this.jidlo.Pokrm = PokrmList[0];
                        ((Jidlo)jidelnicekPokrmControl1.EditValue).Pokrm = PokrmList[0];
                    }
                }
                else  if (XtraMessageBox.Show(ResourceManager.ObjectRM.GetString("Catering_Jidelnicek_UlozitPokrm"),
                                        ResourceManager.ObjectRM.GetString("Catering_Jidelnicek_MessageBoxCaption"),
                                        MessageBoxButtons.YesNo,
                                        MessageBoxIcon.Question) == System.Windows.Forms.DialogResult.Yes)
                {
                    // Uses a fresh Guid, the HlavniJidlo kind, the Jidlo's name and PopisJidla,
                    // inserted under the current user's id.
                    Pokrm saveP = new Pokrm(Guid.NewGuid());
                    saveP.DruhPokrmu = (int)DruhPokrmuEnum.HlavniJidlo;
                    saveP.Nazev = j.NazevJidla;
                    saveP.Stav = true;
                    saveP.UpresneniNazvu = j.PopisJidla;

                    ExecRecordRequest req = new ExecRecordRequest(saveP, ExecRecordType.Insert, AppManager.ObjectAM.IdUser);
                    ExecRecordResponse resp = new ExecRecordResponse(ExecRecordResult.Undefined);
                    cli.ExecRecord(req, out resp);

                    // The new dish is linked only once it has been stored.
                    if (resp.ExecResult == ExecRecordResult.OK)
                        ((Jidlo)jidelnicekPokrmControl1.EditValue).Pokrm = saveP;
                }
            }
            return vysledek;
        }

		private void btnUlozit_Click(object sender, EventArgs e)
		{
            if (ValidateJidlo())
            {
                // DialogResult is set before Close so the caller sees OK.
                DialogResult = System.Windows.Forms.DialogResult.OK;
                jidlo = this.GetValue();
                Close();
            }
		}

		private void btnZavrit_Click(object sender, EventArgs e)
		{
			// Closes without ValidateJidlo, so KodSet and any Pokrm stay as they were.
			DialogResult = System.Windows.Forms.DialogResult.Cancel;
			Close();
		}

		private void jidelnicekPokrmControl1_Load(object sender, EventArgs e)
		{

		}

		private void jidelnicekEditListControl1_Load(object sender, EventArgs e)
		{

		}
	}
}
