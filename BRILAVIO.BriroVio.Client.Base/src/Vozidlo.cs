/*
 * Holds a record with SPZ, TovarniZnacka, PIN and a linked OrganizacniStruktura. Both constructors
 * pass the fixed value 3 and the id to the EditRecord base, then call OnConstructor. Each setter
 * raises PropertyChanged with its own property name only when the new value differs from the
 * stored one. GetDescription builds its text from SPZ alone before handing it to
 * SpecialDescription.
 */
using System;
using BRILAVIO.BriroVio.Client.BaseObjects;

namespace BRILAVIO.BriroVio.Client.Base
{
    [Serializable]
    public class Vozidlo : EditRecord
    {
        #region Constructors
        public Vozidlo(Guid id)
            : base(3, id)
        {
            OnConstructor();
        }

        /// <summary>
        /// This form also passes casZmeny, idZmenil, zmenil and history through to the base
        /// constructor.
        /// </summary>
        public Vozidlo(Guid id, DateTime casZmeny, Guid idZmenil, string zmenil, bool history)
            : base(3, id, casZmeny, idZmenil, zmenil, history)
        {
            OnConstructor();
        }
        #endregion

        #region Properties
        #region SPZ
        private string sPZ;
        public virtual string SPZ
        {
            get
            {
                return sPZ;
            }
            set
            {
                if (sPZ != value)
                {
                    sPZ = value;
                    // The string passed must match the property name exactly, as in the other
                    // setters.
                    PropertyChanged("SPZ");
                }
            }
        }
        #endregion

        #region TovarniZnacka
        private string tovarniZnacka;
        public virtual string TovarniZnacka
        {
            get
            {
                return tovarniZnacka;
            }
            set
            {
                if (tovarniZnacka != value)
                {
                    tovarniZnacka = value;
                    PropertyChanged("TovarniZnacka");
                }
            }
        }
        #endregion

        #region PIN
        private string pIN;
        public virtual string PIN
        {
            get
            {
                return pIN;
            }
            set
            {
                if (pIN != value)
                {
                    pIN = value;
                    PropertyChanged("PIN");
                }
            }
        }
        #endregion

        #region OrganizacniStruktura
        private OrganizacniStruktura organizacniStruktura;
        public virtual OrganizacniStruktura OrganizacniStruktura
        {
            get
            {
                return organizacniStruktura;
            }
            set
            {
                if (organizacniStruktura != value)
                {
                    organizacniStruktura = value;
                    PropertyChanged("OrganizacniStruktura");
                }
            }
        }

		#endregion
		#endregion



		#region Methods
		public override string GetDescription()
		{
			// A null SPZ is formatted as an empty string, so SpecialDescription never receives
			// null from here.
			string result = String.Format("{0}", this.SPZ);
			return SpecialDescription(result);
		}

		#endregion
	}
}
