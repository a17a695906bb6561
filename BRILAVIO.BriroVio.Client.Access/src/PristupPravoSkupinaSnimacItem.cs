/*
 * Holds one SkupinaSnimacu with an Access flag and four details, ModPristup, PlatnostOd,
 * PlatnostDo and Rezim, which are kept consistent with that flag. Turning Access off clears all
 * four details, and setting any detail to a non-null value turns Access on. The constructor writes
 * the fields directly, so these rules apply only to later assignments.
 */
using System;
using BRILAVIO.BriroVio.Client.BaseObjects;

namespace BRILAVIO.BriroVio.Client.Access
{
    #region PristupPravoSkupinaSnimacItem
    [Serializable]
    public class PristupPravoSkupinaSnimacItem : BaseObject
    {
        #region Properties
        private SkupinaSnimacu skupinaSnimacu;

        public SkupinaSnimacu SkupinaSnimacu
        {
            get { return skupinaSnimacu; }
        }

        private bool access;

        public bool Access
        {
            get { return access; }
            set
            {
                if (access == value) return;
                access = value;
                this.PropertyChanged("Access");

                // The clearing runs after Access is reported. Each detail setter then receives
                // null, which never sets Access back to true, so clearing cannot turn access on
                // again.
                if (access == false)
                {
                    this.ModPristup = null;
                    this.PlatnostOd = null;
                    this.PlatnostDo = null;
                    this.Rezim = null;
                }
            }
        }

        private ModPristup modPristup;

        public ModPristup ModPristup
        {
            get { return modPristup; }
            set
            {
                if (modPristup == value) return;
                modPristup = value;
                this.PropertyChanged("ModPristup");

                // A non-null detail implies access. If Access is already true, its setter returns
                // early; if it is false, it becomes true and nothing is cleared. The other three
                // detail setters follow the same rule.
                if (value != null) this.Access = true;
            }
        }

        private DateTime? platnostOd = null;

        public DateTime? PlatnostOd
        {
            get { return platnostOd; }
            set
            {
                if (platnostOd == value) return;
                platnostOd = value;
                this.PropertyChanged("PlatnostOd");

                if (value != null) this.Access = true;
            }
        }

        private DateTime? platnostDo = null;

        public DateTime? PlatnostDo
        {
            get { return platnostDo; }
            set
            {
                if (platnostDo == value) return;
                platnostDo = value;
                this.PropertyChanged("PlatnostDo");

                if (value != null) this.Access = true;
            }
        }

        private PristupPravoRezim? rezim = null;

        public PristupPravoRezim? Rezim
        {
            get { return rezim; }
            set
            {
                if (rezim == value) return;
                rezim = value;
                this.PropertyChanged("Rezim");

                if (value != null) this.Access = true;
            }
        }

        public string SkupinaSnimacuDescription
        {
            get
            {
                if (this.SkupinaSnimacu != null) return this.SkupinaSnimacu.GetDescription();
                return null;
            }
        }

        /// <summary>
        /// Returns Guid.Empty in place of an id when SkupinaSnimacu is null.
        /// </summary>
        public Guid SkupinaSnimacuIdRecord
        {
            get
            {
                if (this.SkupinaSnimacu != null) return this.SkupinaSnimacu.IdRecord;
                return Guid.Empty;
            }
        }

        public string ModPristupDescription
        {
            get
            {
                if (this.ModPristup != null) return this.ModPristup.GetDescription();
                return null;
            }
        }
        #endregion

        #region Constructor
        /// <summary>
        /// Creates the item with Access false and all four details null.
        /// </summary>
        public PristupPravoSkupinaSnimacItem(SkupinaSnimacu skupinaSnimacu) : this(skupinaSnimacu, false, null, null, null, null)
        {
        }

        public PristupPravoSkupinaSnimacItem(SkupinaSnimacu skupinaSnimacu, bool access, ModPristup modPristup, DateTime? platnostOd, DateTime? platnostDo, PristupPravoRezim? rezim)
        {
            // A null SkupinaSnimacu throws, and because the property has no setter, the reference
            // stays as given for the item's life.
            if (skupinaSnimacu == null) throw new Exception("Value of parametr 'skupinaSnimacu' can´t be 'null'");

            this.skupinaSnimacu = skupinaSnimacu;
            this.access = access;
            this.modPristup = modPristup;
            this.platnostOd = platnostOd;
            this.platnostDo = platnostDo;
            this.rezim = rezim;

            this.OnConstructor();
        }
        #endregion
    }
    #endregion
}
