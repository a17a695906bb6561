/*
 * Records for the organisational structure. OrganizacniStruktura nodes (agenda 0) form a tree
 * through NadStruktura and are typed by OrganizacniStrukturaTyp (agenda 1). Cost circles are
 * NakladovyOkruh (agenda 81). All three are EditRecords whose setters raise PropertyChanged only
 * on a change. ObjektOrganizacniStruktura is an immutable flat row that points to its parent by
 * IdParent, for building a selection tree. OrganizacniStrukturaExecRecordTroubles reports the two
 * structure errors as resource keys.
 */
using System;
using BRILAVIO.BriroVio.Client.BaseObjects;
using BRILAVIO.BriroVio.Client.Global;

namespace BRILAVIO.BriroVio.Client.Base
{
    /// <summary>
    /// Uzel organizační struktury (agenda 0); sloupce Nazev, Zkratka, ID_OrganizacniStrukturaTyp, ID_NadStruktura.
    /// </summary>
    [Serializable]
    public class OrganizacniStruktura : EditRecord
    {
        public const int AgendaId = 0;

        private string nazev;
        private string zkratka;
        private OrganizacniStrukturaTyp typ;
        /// <summary>
        /// The parent node is held as an object reference here, while ObjektOrganizacniStruktura
        /// rows keep their parent link as an id.
        /// </summary>
        private OrganizacniStruktura nadStruktura;

        public OrganizacniStruktura(Guid id) : base(AgendaId, id) { }

        public OrganizacniStruktura(Guid id, DateTime casZmeny, Guid idZmenil, string zmenil, bool history)
            : base(AgendaId, id, casZmeny, idZmenil, zmenil, history) { }

        public string Nazev { get { return nazev; } set { if (nazev != value) { nazev = value; PropertyChanged("Nazev"); } } }
        public string Zkratka { get { return zkratka; } set { if (zkratka != value) { zkratka = value; PropertyChanged("Zkratka"); } } }
        public OrganizacniStrukturaTyp Typ { get { return typ; } set { if (typ != value) { typ = value; PropertyChanged("Typ"); } } }
        public OrganizacniStruktura NadStruktura { get { return nadStruktura; } set { if (nadStruktura != value) { nadStruktura = value; PropertyChanged("NadStruktura"); } } }

        public override string GetDescription()
        {
            // All three records in this file describe themselves by Nazev alone. A null name
            // reaches SpecialDescription as an empty string.
            return SpecialDescription(String.Format("{0}", Nazev));
        }
    }

    /// <summary>
    /// Typ uzlu organizační struktury (agenda 1); ImageIndex drží EditRecord.
    /// </summary>
    [Serializable]
    public class OrganizacniStrukturaTyp : EditRecord
    {
        public const int AgendaId = 1;

        private string nazev;

        public OrganizacniStrukturaTyp(Guid id) : base(AgendaId, id) { }

        public OrganizacniStrukturaTyp(Guid id, DateTime casZmeny, Guid idZmenil, string zmenil, bool history)
            : base(AgendaId, id, casZmeny, idZmenil, zmenil, history) { }

        public string Nazev { get { return nazev; } set { if (nazev != value) { nazev = value; PropertyChanged("Nazev"); } } }

        public override string GetDescription()
        {
            return SpecialDescription(String.Format("{0}", Nazev));
        }
    }

    /// <summary>
    /// Nákladový okruh (agenda 81); sloupce Nazev, Kod.
    /// </summary>
    [Serializable]
    public class NakladovyOkruh : EditRecord
    {
        public const int AgendaId = 81;

        private string nazev;
        private string kod;

        public NakladovyOkruh(Guid id) : base(AgendaId, id) { }

        public NakladovyOkruh(Guid id, DateTime casZmeny, Guid idZmenil, string zmenil, bool history)
            : base(AgendaId, id, casZmeny, idZmenil, zmenil, history) { }

        public string Nazev { get { return nazev; } set { if (nazev != value) { nazev = value; PropertyChanged("Nazev"); } } }
        public string Kod { get { return kod; } set { if (kod != value) { kod = value; PropertyChanged("Kod"); } } }

        public override string GetDescription()
        {
            return SpecialDescription(String.Format("{0}", Nazev));
        }
    }

    /// <summary>
    /// Uzel stromu struktury pro výběr objektů (řádek proc_ObjektStruktura).
    /// </summary>
    [Serializable]
    public class ObjektOrganizacniStruktura
    {
        /// <summary>
        /// Every value is set once here, and the private setters keep the row read-only afterwards.
        /// IdParent is nullable, so a row may have no parent.
        /// </summary>
        public ObjektOrganizacniStruktura(Guid id, Guid? idParent, string organizacniStruktura, string nazev, int? imageIndex, bool childNodesApply)
        {
            Id = id;
            IdParent = idParent;
            OrganizacniStruktura = organizacniStruktura;
            Nazev = nazev;
            ImageIndex = imageIndex;
            ChildNodesApply = childNodesApply;
        }

        public Guid Id { get; private set; }
        public Guid? IdParent { get; private set; }
        public string OrganizacniStruktura { get; private set; }
        public string Nazev { get; private set; }
        public int? ImageIndex { get; private set; }
        public bool ChildNodesApply { get; private set; }
    }
    /// <summary>
    /// Potíže organizační struktury: mazání kořene, nebo neplatná nadřízená struktura (jméno do {0} textu GetErrorDetail).
    /// </summary>
    [Serializable]
    public class OrganizacniStrukturaExecRecordTroubles : ExecRecordTroubles
    {
        /// <summary>
        /// Each constructor fills one property and leaves the other at its default. The bool
        /// constructor leaves InvalidNadstrukturaNazev null, and the string constructor leaves
        /// RootDelete false.
        /// </summary>
        public OrganizacniStrukturaExecRecordTroubles(bool rootDelete)
        {
            RootDelete = rootDelete;
        }

        public OrganizacniStrukturaExecRecordTroubles(string invalidNadstrukturaNazev)
        {
            InvalidNadstrukturaNazev = invalidNadstrukturaNazev;
        }

        public bool RootDelete { get; private set; }
        public string InvalidNadstrukturaNazev { get; private set; }

        /// <summary>
        /// Returns a resource key, not display text. Whenever RootDelete is false the
        /// invalid-parent key is returned. That includes an object built with new
        /// OrganizacniStrukturaExecRecordTroubles(false), where the name for the {0} slot is null.
        /// </summary>
        public override string GetErrorDetail()
        {
            return RootDelete ? "OrganizacniStruktura_RootDelete" : "OrganizacniStruktura_InvalidNadStruktura";
        }
    }
}
