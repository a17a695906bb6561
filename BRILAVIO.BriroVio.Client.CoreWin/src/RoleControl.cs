/*
 * Shows the related records of one record as a list bound to Data through a BindingSource. Add
 * opens an agenda list form in embedded mode and appends only the transferred records that are not
 * already present; Remove deletes the selected rows. Both refresh the bindings, update the buttons
 * and raise ThrowDataChangeEvent. Data must be an IList of EditRecord. Virtual properties for the
 * source agenda, the display member and the parent agenda let UzivateleControl reuse everything
 * for the users of a role.
 */
using System;
using System.Collections;
using System.Linq;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using BRILAVIO.BriroVio.Client.BaseObjects;
using BRILAVIO.BriroVio.Client.Global;
using BRILAVIO.BriroVio.Client.GlobalWin;
using BRILAVIO.BriroVio.Client.GlobalWin.Events;
using BRILAVIO.BriroVio.Client.GlobalWin.ModuleRegister;

namespace BRILAVIO.BriroVio.Client.CoreWin
{
    /// <summary>
    /// Role uživatele (prvek "sRole", data RoleDataPack): seznam rolí; Přidat vybere role ze seznamu agendy rolí,
    /// Odebrat odebere vybrané.
    /// </summary>
    public class RoleControl : EmbeddedControl
    {
        private readonly BRILAVIO.Controls.DevExpr.XtraEditors.ListBoxControl lbcSeznam = new BRILAVIO.Controls.DevExpr.XtraEditors.ListBoxControl();
        private readonly SimpleButton sbtPridat = new SimpleButton();
        private readonly SimpleButton sbtOdebrat = new SimpleButton();
        private readonly BindingSource bindingSource = new BindingSource();
        /// <summary>
        /// The list form is created on the first Add and then reused, so its transfer handler is
        /// attached only once.
        /// </summary>
        private frmList listForm;
        /// <summary>
        /// The control starts editable; the buttons also require Data to be set.
        /// </summary>
        private bool editable = true;

        public RoleControl()
        {
            // A 90-pixel button panel docks on the right, and the list fills the remaining space.
            PanelControl pnlTlacitka = new PanelControl();
            pnlTlacitka.Dock = DockStyle.Right;
            pnlTlacitka.Width = 90;
            sbtPridat.Name = "sbtPridat";
            sbtPridat.Text = ResourceManager.ObjectRM.GetString("Core_SeznamControl_Pridat");
            sbtPridat.SetBounds(5, 5, 80, 24);
            sbtPridat.Click += delegate { Pridat(); };
            sbtOdebrat.Name = "sbtOdebrat";
            sbtOdebrat.Text = ResourceManager.ObjectRM.GetString("Core_SeznamControl_Odebrat");
            sbtOdebrat.SetBounds(5, 34, 80, 24);
            sbtOdebrat.Click += delegate { Odebrat(); };
            pnlTlacitka.Controls.Add(sbtPridat);
            pnlTlacitka.Controls.Add(sbtOdebrat);

            lbcSeznam.Name = "lbcSeznam";
            lbcSeznam.Dock = DockStyle.Fill;
            // Multi-extended selection lets Remove delete several rows at once.
            lbcSeznam.SelectionMode = SelectionMode.MultiExtended;
            // This virtual call runs from the base constructor before any subclass constructor
            // body, which is harmless because the overrides return constants.
            lbcSeznam.DisplayMember = ZobrazenyPrvek;
            lbcSeznam.DataSource = bindingSource;
            lbcSeznam.SelectedIndexChanged += delegate { RefreshButtons(); };
            Controls.Add(lbcSeznam);
            Controls.Add(pnlTlacitka);
            // Sets the initial button state; while Data is null, both buttons stay disabled.
            RefreshButtons();
        }

        /// <summary>
        /// Agenda, ze které se záznamy vybírají.
        /// </summary>
        protected virtual KodAgenda SeznamAgenda { get { return KodAgenda.Role; } }

        /// <summary>
        /// Vlastnost záznamu zobrazená v seznamu.
        /// </summary>
        protected virtual string ZobrazenyPrvek { get { return "Nazev"; } }

        /// <summary>
        /// Agenda záznamu, jehož prvkem seznam je (text popisu prvku).
        /// </summary>
        protected virtual KodAgenda NadrizenaAgenda { get { return KodAgenda.Uzivatel; } }

        protected override string GetPrvekAlias()
        {
            return "sRole";
        }

        protected override string GetCaption()
        {
            // For RoleControl the key is AgendaItemPrvek_Uzivatel_sRole, because the enum is
            // formatted by its name. When no text is found, the alias itself is the caption.
            string caption = ResourceManager.ObjectRM.GetString(string.Format("AgendaItemPrvek_{0}_{1}", NadrizenaAgenda, GetPrvekAlias()));
            return caption ?? GetPrvekAlias();
        }

        protected override void OnDataChange()
        {
            // Rebinds to the new Data; ResetBindings(false) refreshes the items only, because the
            // list's schema is unchanged.
            bindingSource.DataSource = Data;
            bindingSource.ResetBindings(false);
            RefreshButtons();
        }

        public override FormLayoutDefinition GetLayout()
        {
            // No layout is stored for this control, and SetLayout ignores any layout it receives.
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
                // Changing editability updates the buttons immediately.
                editable = value;
                RefreshButtons();
            }
        }

        private void RefreshButtons()
        {
            // Add needs editability and data, while Remove additionally needs at least one
            // selected row.
            sbtPridat.Enabled = EditAble && Data != null;
            sbtOdebrat.Enabled = EditAble && Data != null && lbcSeznam.SelectedItems.Count > 0;
        }

        private void Pridat()
        {
            if (listForm == null)
            {
                // The source agenda comes from the virtual SeznamAgenda, so UzivateleControl lists
                // users here.
                listForm = new frmList(ModuleRegister.ObjectRegister.GetAgenda(SeznamAgenda), ListFormShowState.EMBEDED);
                listForm.OnRecordTransfer += new RecordTransferEventHandler(ListForm_OnRecordTransfer);
            }
            listForm.ShowDialog(this);
        }

        /// <summary>
        /// Převzaté záznamy se přidají, jen když v seznamu ještě nejsou.
        /// </summary>
        private void ListForm_OnRecordTransfer(object sender, RecordTransferEventArgs e)
        {
            bool zmena = false;
            foreach (ListRecord record in e.Records)
            {
                // The duplicate check compares IdRecord values with the current Data. Because the
                // BindingSource adds into that same list, a repeated record within one transfer is
                // skipped too; transferring two records of which one is already present adds just
                // one.
                if (!((IList)Data).Cast<EditRecord>().Any(item => item.IdRecord == record.IdRecord))
                {
                    bindingSource.Add(record.EditRecord());
                    zmena = true;
                }
            }
            // A transfer made entirely of duplicates changes nothing and raises no change event.
            if (zmena)
            {
                bindingSource.ResetBindings(false);
                RefreshButtons();
                ThrowDataChangeEvent();
            }
        }

        private void Odebrat()
        {
            // The selection is copied to a list first, because each removal changes SelectedItems
            // during enumeration.
            foreach (object item in lbcSeznam.SelectedItems.Cast<object>().ToList())
            {
                bindingSource.Remove(item);
            }
            // The change event is raised even when nothing was selected, but the Remove button is
            // disabled in that case.
            bindingSource.ResetBindings(false);
            RefreshButtons();
            ThrowDataChangeEvent();
        }
    }

    /// <summary>
    /// Uživatelé role (prvek "sUzivatele", data UzivateleDataPack): jako role uživatele, záznamy z agendy uživatelů.
    /// </summary>
    public class UzivateleControl : RoleControl
    {
        /// <summary>
        /// Users are picked from the user agenda and shown by Jmeno; the caption key becomes
        /// AgendaItemPrvek_Role_sUzivatele.
        /// </summary>
        protected override KodAgenda SeznamAgenda { get { return KodAgenda.Uzivatel; } }

        protected override string ZobrazenyPrvek { get { return "Jmeno"; } }

        protected override KodAgenda NadrizenaAgenda { get { return KodAgenda.Role; } }

        protected override string GetPrvekAlias()
        {
            return "sUzivatele";
        }
    }
}
