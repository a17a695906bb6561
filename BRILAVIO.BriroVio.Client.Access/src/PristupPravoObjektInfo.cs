/*
 * Holds the settings of a PristupPravoObjekt: its parent id, its own and its parent's
 * PristupPravoObjektTyp, the OrganizacniStrukturaAccess string and a SkupinaOpravneni. IdParent,
 * Typ and SkupinaOpravneni can change through setters that report by name. TypParent and
 * OrganizacniStrukturaAccess are fixed at construction. TypResult combines Typ and TypParent into
 * the type that applies.
 */
using System;
using BRILAVIO.BriroVio.Client.BaseObjects;

namespace BRILAVIO.BriroVio.Client.Access
{
    #region PristupPravoObjektInfo
    [Serializable]
    public class PristupPravoObjektInfo : BaseObject
    {
        #region Properties
        private Guid? idParent;

        public Guid? IdParent
        {
            get { return idParent; }
            set
            {
                if (idParent == value) return;
                idParent = value;
                this.PropertyChanged("IdParent");
            }
        }

        private PristupPravoObjektTyp typ;

        public PristupPravoObjektTyp Typ
        {
            get { return typ; }
            set
            {
                if (typ == value) return;
                typ = value;
                this.PropertyChanged("Typ");
            }
        }

        private PristupPravoObjektTyp typParent;

        /// <summary>
        /// Set only by the constructor, so TypResult falls back to the value given at creation even
        /// if IdParent is changed later.
        /// </summary>
        public PristupPravoObjektTyp TypParent
        {
            get { return typParent; }
        }

        public PristupPravoObjektTyp TypResult
        {
            // DleNadrazeneUrovne means no own type, and the parent's type is used in its place.
            get { return Typ == PristupPravoObjektTyp.DleNadrazeneUrovne ? TypParent : Typ; }
        }

        private string organizacniStrukturaAccess;

        public string OrganizacniStrukturaAccess
        {
            get { return organizacniStrukturaAccess; }
        }

        private SkupinaOpravneni skupinaOpravneni;

        public SkupinaOpravneni SkupinaOpravneni
        {
            get { return skupinaOpravneni; }
            set
            {
                // Two distinct instances with the same IdRecord pass this check and get stored,
                // but raise no report. Only a change of IdRecord, or a change between null and
                // non-null, is reported. Example: replacing an object with id A by another object
                // with id A is silent.
                if (skupinaOpravneni == value) return;
                Guid? lastValue = this.skupinaOpravneni != null ? this.skupinaOpravneni.IdRecord : (Guid?)null;
                this.skupinaOpravneni = value;
                Guid? actValue = this.skupinaOpravneni != null ? this.skupinaOpravneni.IdRecord : (Guid?)null;
                if (lastValue != actValue) this.PropertyChanged("SkupinaOpravneni");
            }
        }

        public string SkupinaOpravneniDescription
        {
            get
            {
                // Returns null when no SkupinaOpravneni is set.
                if (this.SkupinaOpravneni != null) return this.SkupinaOpravneni.GetDescription();
                return null;
            }
        }
        #endregion

        #region Constructor
        public PristupPravoObjektInfo(Guid? idParent, PristupPravoObjektTyp typ, PristupPravoObjektTyp typParent, string organizacniStrukturaAccess, SkupinaOpravneni skupinaOpravneni)
        {
            this.idParent = idParent;
            this.typ = typ;
            this.typParent = typParent;
            this.organizacniStrukturaAccess = organizacniStrukturaAccess;
            this.skupinaOpravneni = skupinaOpravneni;

            this.OnConstructor();
        }
        #endregion
    }
    #endregion
}
