/*
 * Wraps a PruchodPravoControl, fixed to the Soucasny type, as the embedded data block for
 * simultaneous passages. Data, parent record, object type and edit state are passed straight
 * through to the inner control. Its changes are raised again through ThrowDataChangeEvent. Agenda
 * is used only to build the caption resource key.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using BRILAVIO.BriroVio.Client.Access;
using BRILAVIO.BriroVio.Client.BaseObjects;
using BRILAVIO.BriroVio.Client.Global;
using BRILAVIO.BriroVio.Client.GlobalWin;

namespace BRILAVIO.BriroVio.Client.AccessWin
{
    /// <summary>
    /// Současné průchody osoby nebo vozidla (prvek SoucasnePruchody): editor práv průchodu typu
    /// Soucasny, jehož data a stav úprav předává dál (jako PodminenePruchodyControl podmíněné).
    /// </summary>
    public class SoucasnePruchodyControl : EmbeddedControl
    {
        private readonly PruchodPravoControl pruchodPravoControl;
        private KodAgenda agenda = KodAgenda.Osoba;
        private bool editable;

        protected override Type Type { get { return typeof(SoucasnePruchodyControl); } }

        public SoucasnePruchodyControl()
        {
            pruchodPravoControl = new PruchodPravoControl();
            pruchodPravoControl.Dock = DockStyle.Fill;
            // The type is fixed here, so this block only ever edits simultaneous passages.
            pruchodPravoControl.Typ = PruchodPravoTyp.Soucasny;
            pruchodPravoControl.DataChanged += delegate { ThrowDataChangeEvent(); };
            Controls.Add(pruchodPravoControl);
            // Hides the base echo panel and hands the inner bar manager to the base class for
            // localization.
            base.ShowPanelControlEcho = false;
            base.barManagerToLocalize = pruchodPravoControl.barManager;
            // Set last, after the inner control exists, because the EditAble setter writes to it.
            EditAble = true;
        }

        /// <summary>
        /// Only GetCaption reads this value; it has no effect on the data.
        /// </summary>
        public KodAgenda Agenda
        {
            get { return agenda; }
            set { agenda = value; }
        }

        public EditRecord ParentRecord
        {
            get { return pruchodPravoControl.ParentRecord; }
            set { pruchodPravoControl.ParentRecord = value; }
        }

        public PruchodPravoTypObjekt TypObjekt
        {
            get { return pruchodPravoControl.TypObjekt; }
            set { pruchodPravoControl.TypObjekt = value; }
        }

        protected override string GetPrvekAlias()
        {
            return "SoucasnePruchody";
        }

        /// <summary>
        /// Titulek podle agendy (AgendaItemPrvek_Osoba_SoucasnePruchody); bez textu alias.
        /// </summary>
        protected override string GetCaption()
        {
            string ret = ResourceManager.ObjectRM.GetString(string.Format("AgendaItemPrvek_{0}_{1}", Agenda.ToString(), GetPrvekAlias()));
            return ret ?? GetPrvekAlias();
        }

        protected override void OnDataChange()
        {
            // Data is cast without a null fallback, so null is passed to the inner control
            // unchanged.
            pruchodPravoControl.DataSource = (List<PruchodPravoItem>)Data;
        }

        /// <summary>
        /// No layout of its own: GetLayout returns null and SetLayout ignores its argument.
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
                pruchodPravoControl.EditAble = value;
            }
        }
    }
}
