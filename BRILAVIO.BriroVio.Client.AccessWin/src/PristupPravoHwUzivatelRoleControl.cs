/*
 * Wraps the hardware access-rights tree of a user or role as an embedded data block. Data set on
 * the block is handed to the inner PristupPravoHwControl, and its edits come back up through
 * ThrowDataChangeEvent. The Agenda property sets the caption key and shows the real-permissions
 * button only for users. Clicks on that button are passed on through RealOptionsButtonClick.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using BRILAVIO.BriroVio.Client.Access;
using BRILAVIO.BriroVio.Client.Global;
using BRILAVIO.BriroVio.Client.GlobalWin;
using BRILAVIO.BriroVio.Client.BaseObjects;

namespace BRILAVIO.BriroVio.Client.AccessWin
{
    /// <summary>
    /// Přístupová práva uživatele nebo role k HW (prvek PristupPravoHW): strom práv k HW struktuře
    /// a u uživatele tlačítko skutečných oprávnění (po sloučení s rolemi).
    /// </summary>
    public class PristupPravoHwUzivatelRoleControl : EmbeddedControl
    {
        private readonly PristupPravoHwControl pristupPravoHwControl;
        private readonly DevExpress.XtraEditors.SimpleButton sbtRealOptions;
        /// <summary>
        /// Starts as Uzivatel, which matches the button being visible by default.
        /// </summary>
        private KodAgenda agenda = KodAgenda.Uzivatel;
        private bool editable;

        /// <summary>
        /// Tlačítko skutečných oprávnění (datový blok otevře jejich dialog).
        /// </summary>
        public event EventHandler RealOptionsButtonClick;

        protected override Type Type { get { return typeof(PristupPravoHwUzivatelRoleControl); } }

        public PristupPravoHwUzivatelRoleControl()
        {
            pristupPravoHwControl = new PristupPravoHwControl();
            pristupPravoHwControl.Dock = DockStyle.Fill;
            // Any edit in the tree marks the whole block as changed.
            pristupPravoHwControl.DataChanged += delegate { ThrowDataChangeEvent(); };
            sbtRealOptions = new DevExpress.XtraEditors.SimpleButton();
            sbtRealOptions.Name = "sbtRealOptions";
            sbtRealOptions.Dock = DockStyle.Bottom;
            // Forwards the click with the button as the sender.
            sbtRealOptions.Click += delegate(object sender, EventArgs e) { if (RealOptionsButtonClick != null) RealOptionsButtonClick(sender, e); };
            Controls.Add(pristupPravoHwControl);
            // The button is added last, so WinForms docks it first at the bottom, and the tree
            // fills the space left above it.
            Controls.Add(sbtRealOptions);
            // Applies the button's localized properties, such as its text, from this type's
            // resources.
            new System.ComponentModel.ComponentResourceManager(typeof(PristupPravoHwUzivatelRoleControl)).ApplyResources(sbtRealOptions, "sbtRealOptions");
        }

        /// <summary>
        /// Agenda rodiče (uživatel nebo role); skutečná oprávnění má jen uživatel.
        /// </summary>
        public KodAgenda Agenda
        {
            get { return agenda; }
            set
            {
                agenda = value;
                sbtRealOptions.Visible = value == KodAgenda.Uzivatel;
            }
        }

        protected override string GetPrvekAlias()
        {
            return "PristupPravoHW";
        }

        /// <summary>
        /// Titulek podle agendy rodiče (AgendaItemPrvek_Uzivatel_PristupPravoHW); bez textu alias.
        /// </summary>
        protected override string GetCaption()
        {
            string ret = ResourceManager.ObjectRM.GetString(string.Format("AgendaItemPrvek_{0}_{1}", Agenda.ToString(), GetPrvekAlias()));
            return ret ?? GetPrvekAlias();
        }

        protected override void OnDataChange()
        {
            // Null data is replaced with an empty list, so the tree always receives a list.
            pristupPravoHwControl.DataSource = (List<PristupPravoHwItem>)Data ?? new List<PristupPravoHwItem>();
        }

        /// <summary>
        /// The block keeps no layout of its own; a null result and an empty SetLayout mean there is
        /// nothing to save or restore.
        /// </summary>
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
                editable = value;
                // The edit state is also passed down to the tree, which enforces it.
                pristupPravoHwControl.EditAble = value;
            }
        }
    }
}
