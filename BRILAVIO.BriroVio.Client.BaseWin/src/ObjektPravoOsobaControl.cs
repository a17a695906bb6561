/*
 * Embedded element wrapping an ObjektPravoControl that edits rights to persons, or to vehicles
 * through the subclass. The wrapper sets the object type and shows the button for resulting
 * rights. It forwards the inner control's data changes as its own data change event, and re-raises
 * the button click with itself as sender. Hosts therefore attach to this control rather than to
 * the inner one.
 */
using System;
using System.Windows.Forms;
using BRILAVIO.BriroVio.Client.Base;
using BRILAVIO.BriroVio.Client.Global;
using BRILAVIO.BriroVio.Client.GlobalWin;
using BRILAVIO.BriroVio.Client.BaseObjects;

namespace BRILAVIO.BriroVio.Client.BaseWin
{
    /// <summary>
    /// Prvek "ObjektPravoOsoba" uživatele nebo role: práva k osobám (ObjektPravo) v ObjektPravoControl;
    /// tlačítko výsledných práv předává dál (otevře je ObjektPravoOsobaDataPackClient).
    /// </summary>
    public class ObjektPravoOsobaControl : EmbeddedControl
    {
        private readonly ObjektPravoControl objektPravoControl;

        public event EventHandler RealOptionsButtonClick;

        public ObjektPravoOsobaControl()
        {
            objektPravoControl = new ObjektPravoControl();
            objektPravoControl.Dock = DockStyle.Fill;
            // A virtual property read in the constructor. C# dispatches the call to the override,
            // so ObjektPravoVozidloControl gets Vozidlo here, because its override only returns a
            // constant.
            objektPravoControl.PravoObjektType = PravoObjektType;
            objektPravoControl.SetRealPravoButtonVisibility(true);
            objektPravoControl.DataChanged += (s, e) => ThrowDataChangeEvent();
            objektPravoControl.RealOptionsButtonClick += (s, e) => { if (RealOptionsButtonClick != null) RealOptionsButtonClick(this, e); };
            Controls.Add(objektPravoControl);
        }

        /// <summary>
        /// Obsluha tlačítka výsledných práv je už připojena.
        /// </summary>
        public bool IsRealPravoEventSet { get; set; }

        protected virtual PravoObjektType PravoObjektType { get { return PravoObjektType.Osoba; } }

        protected override string GetPrvekAlias()
        {
            return "ObjektPravoOsoba";
        }

        protected override string GetCaption()
        {
            // Agenda is the parent's (user or role), e.g. "AgendaItemPrvek_Uzivatel_ObjektPravoOsoba".
            string result = ResourceManager.ObjectRM.GetString(String.Format("AgendaItemPrvek_{0}_{1}", Agenda.ToString(), GetPrvekAlias()));
            return result ?? GetPrvekAlias();
        }

        protected override void OnDataChange()
        {
            // Null Data leaves the previous DataSource in place. Any type other than ObjektPravo
            // makes the cast throw.
            if (Data != null)
                objektPravoControl.DataSource = (ObjektPravo)Data;
        }

        public override FormLayoutDefinition GetLayout()
        {
            return null;
        }

        public override void SetLayout(FormLayoutDefinition layoutDefinition)
        {
        }

        /// <summary>
        /// Reads and writes go straight to the inner control, so the editable state is kept in one
        /// place.
        /// </summary>
        public override bool EditAble
        {
            get { return objektPravoControl.EditAble; }
            set { objektPravoControl.EditAble = value; }
        }
    }

    /// <summary>
    /// Prvek "ObjektPravoVozidlo": totéž pro práva k vozidlům.
    /// </summary>
    public class ObjektPravoVozidloControl : ObjektPravoOsobaControl
    {
        protected override PravoObjektType PravoObjektType { get { return PravoObjektType.Vozidlo; } }

        /// <summary>
        /// The inherited GetCaption builds its resource key from this alias, so the key becomes
        /// e.g. "AgendaItemPrvek_Uzivatel_ObjektPravoVozidlo".
        /// </summary>
        protected override string GetPrvekAlias()
        {
            return "ObjektPravoVozidlo";
        }
    }
}
