/*
 * Defines four serializable EditRecord types, each passing its own KodAgenda code and the id to
 * the base constructor. Each type has two constructors: one taking only the id, and one that also
 * carries the change time, the id and name of the person who made the change, and a history flag.
 * Properties are backed by plain fields whose setters raise PropertyChanged with the property name
 * only when the value differs. GetDescription builds its text from Nazev and hands it to
 * SpecialDescription.
 */
using System;
using BRILAVIO.BriroVio.Client.Base;
using BRILAVIO.BriroVio.Client.BaseObjects;
using BRILAVIO.BriroVio.Client.Global;

namespace BRILAVIO.BriroVio.Client.Access
{
    #region SkupinaOpravneni

    /// <summary>
    /// Permission group record. Its object type code comes from KodAgenda and is passed to
    /// the EditRecord base.
    /// </summary>
    [Serializable()]
    public class SkupinaOpravneni : EditRecord
    {
        /// <summary>
        /// Takes only the id; the base receives none of the change metadata.
        /// </summary>
        public SkupinaOpravneni(Guid id)
            : base((int)KodAgenda.SkupinaOpravneni, id)
        {
            OnConstructor();
        }

        /// <summary>
        /// Passes the change time, the changer's id and name and the history flag through to the
        /// base unchanged.
        /// </summary>
        public SkupinaOpravneni(Guid id, DateTime casZmeny, Guid idZmenil, string zmenil, bool history)
            : base((int)KodAgenda.SkupinaOpravneni, id, casZmeny, idZmenil, zmenil, history)
        {
            OnConstructor();
        }

        #region Properties

        private string nazev;
		public virtual string Nazev
		{
		    get { return nazev; }
		    set
		    {
		        // String != compares contents, so assigning an equal string raises no
		        // notification, and setting null over null is also no change.
		        if (nazev != value)
		        {
		            nazev = value;
		            PropertyChanged("Nazev");
		        }
		    }
		}

		#endregion Properties

        #region GetDescription

        public override string GetDescription()
        {
            // string.Format renders a null Nazev as an empty string, so SpecialDescription gets ""
            // rather than null.
            string result = string.Format("{0}", Nazev);

            return SpecialDescription(result);
        }

        #endregion GetDescription
    }

    #endregion SkupinaOpravneni

    #region SkupinaSnimacu

    [Serializable()]
    public class SkupinaSnimacu : EditRecord
    {
        /// <summary>
        /// Same two-constructor scheme as SkupinaOpravneni; only the KodAgenda code differs.
        /// </summary>
        public SkupinaSnimacu(Guid id)
            : base((int)KodAgenda.SkupinaSnimacu, id)
        {
            OnConstructor();
        }

        public SkupinaSnimacu(Guid id, DateTime casZmeny, Guid idZmenil, string zmenil, bool history)
            : base((int)KodAgenda.SkupinaSnimacu, id, casZmeny, idZmenil, zmenil, history)
        {
            OnConstructor();
        }

        #region Properties

        private string nazev;
		public virtual string Nazev
		{
		    get { return nazev; }
		    set
		    {
		        if (nazev != value)
		        {
		            nazev = value;
		            PropertyChanged("Nazev");
		        }
		    }
		}

		#endregion Properties

        #region GetDescription

        public override string GetDescription()
        {
            string result = string.Format("{0}", Nazev);

            return SpecialDescription(result);
        }

        #endregion GetDescription
    }

    #endregion SkupinaSnimacu

    #region SpravceZarizeni

    [Serializable()]
    public class SpravceZarizeni : EditRecord
    {
        public SpravceZarizeni(Guid id)
            : base((int)KodAgenda.SpravceZarizeni, id)
        {
            OnConstructor();
        }

        public SpravceZarizeni(Guid id, DateTime casZmeny, Guid idZmenil, string zmenil, bool history)
            : base((int)KodAgenda.SpravceZarizeni, id, casZmeny, idZmenil, zmenil, history)
        {
            OnConstructor();
        }

        #region Properties

        private string poznamka;
		public virtual string Poznamka
		{
		    get { return poznamka; }
		    set
		    {
		        if (poznamka != value)
		        {
		            poznamka = value;
		            PropertyChanged("Poznamka");
		        }
		    }
		}

		private string nazev;
		public virtual string Nazev
		{
		    get { return nazev; }
		    set
		    {
		        if (nazev != value)
		        {
		            nazev = value;
		            PropertyChanged("Nazev");
		        }
		    }
		}

		private string ipAddress;
		public virtual string IpAddress
		{
		    get { return ipAddress; }
		    set
		    {
		        if (ipAddress != value)
		        {
		            ipAddress = value;
		            PropertyChanged("IpAddress");
		        }
		    }
		}

		/// <summary>
		/// These field defaults apply to every new instance before any setter runs; assigning the
		/// default value again raises no notification.
		/// </summary>
		private int remoteAdminPort = 14000;
		public virtual int RemoteAdminPort
		{
		    get { return remoteAdminPort; }
		    set
		    {
		        if (remoteAdminPort != value)
		        {
                    remoteAdminPort = value;
                    PropertyChanged("RemoteAdminPort");
		        }
		    }
		}

		private int remoteAdminPortData = 14001;

        /// <summary>
        /// Starts true, unlike the bool properties of the other types here, which start false.
        /// </summary>
        private bool remoteAdminNet = true;
		public virtual bool RemoteAdminNet
		{
		    get { return remoteAdminNet; }
		    set
		    {
		        if (remoteAdminNet != value)
		        {
                    remoteAdminNet = value;
                    PropertyChanged("RemoteAdminNet");
		        }
		    }
		}

		#endregion Properties

        #region GetDescription

        public override string GetDescription()
        {
            // Only Nazev goes into the description; Poznamka, IpAddress and the port settings do
            // not.
            string result = string.Format("{0}", Nazev);

            return SpecialDescription(result);
        }

        #endregion GetDescription
    }

    #endregion SpravceZarizeni

    #region Zona

    [Serializable()]
    public class Zona : EditRecord
    {
        public Zona(Guid id)
            : base((int)KodAgenda.Zona, id)
        {
            OnConstructor();
        }

        public Zona(Guid id, DateTime casZmeny, Guid idZmenil, string zmenil, bool history)
            : base((int)KodAgenda.Zona, id, casZmeny, idZmenil, zmenil, history)
        {
            OnConstructor();
        }

        #region Properties

        private string nazev;
		public virtual string Nazev
		{
		    get { return nazev; }
		    set
		    {
		        if (nazev != value)
		        {
		            nazev = value;
		            PropertyChanged("Nazev");
		        }
		    }
		}

		/// <summary>
		/// False after both constructors, since neither of them assigns it.
		/// </summary>
		private bool antipassback;
		public virtual bool Antipassback
		{
		    get { return antipassback; }
		    set
		    {
		        if (antipassback != value)
		        {
		            antipassback = value;
		            PropertyChanged("Antipassback");
		        }
		    }
		}

		#endregion Properties

        #region GetDescription

        public override string GetDescription()
        {
            // A Zona with Nazev "X" yields "X" before SpecialDescription is applied.
            string result = string.Format("{0}", Nazev);

            return SpecialDescription(result);
        }

        #endregion GetDescription
    }

    #endregion Zona
}
