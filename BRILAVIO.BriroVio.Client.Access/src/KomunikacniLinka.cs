/*
 * Holds the settings of a line whose Typ decides which group of fields applies: Com and Speed for
 * KomunikacniLinkaTyp.PortCOM, and IpAddress, Port, IpAddressRouter, PortRouter and CBC for every
 * other type. The Typ setter resets the group that does not apply. Each setter in a group ignores
 * null (or S_NULL) while its group is the one in use, so through the properties these fields are
 * cleared only by switching Typ. CBC in turn drives Refresh, and SpecialDescription builds the
 * display text from Typ and the fields in use.
 */
using System;
using BRILAVIO.BriroVio.Client.BaseObjects;
using BRILAVIO.BriroVio.Client.Global;

namespace BRILAVIO.BriroVio.Client.Access
{
    #region KomunikacniLinka: data class

    /// <summary>
    /// Daty třídy KomunikacniLinka
    /// </summary>
    /// <remarks>
    /// 
    /// <para>Každá změna dat vyvolá událost <c>PropertyChanged</c>.</para>
    /// </remarks>
    [Serializable]
    public class KomunikacniLinka: EditRecord
    {
        #region Private attributes

        private KomunikacniLinkaTyp typ;
		/// <summary>
		/// Field defaults are Com 1, Speed S_9600, all address, port and CBC fields null,
		/// UpdatingInterval 10 with unit m, and PartialUpdating true. typ starts at the enum's
		/// default value and Refresh starts as null.
		/// </summary>
		private int? com = 1;
		private KomunikacniLinkaSpeed speed = KomunikacniLinkaSpeed.S_9600;
        private string poznamka;
        private SpravceZarizeni spravceZarizeni;
        private ModAktualizace modAktualizace;
		private string ipAddress = null;
		private int? port = null;
		private string ipAddressRouter = null;
		private int? portRouter = null;
		private bool? cBC = null;
		private Perioda refresh;
		private Perioda updatingInterval = new Perioda(10, PeriodaJednotka.m);
		private bool partialUpdating = true;

        #endregion

        /// <summary>
        /// Konstruktor pro vytvoření záznamu.
        /// </summary>
        /// <param name="id">Unikátní ID záznamu.</param>
        public KomunikacniLinka(Guid id) :
            base(8, id)
        {
            this.OnConstructor();
        }

        /// <summary>
        /// Konstruktor pro načtení záznamu.
        /// </summary>
        /// <param name="id">Unikátní ID záznamu.</param>
        /// <param name="casZmeny">Datum nejnovější verze.</param>
        /// <param name="idZmenil">Poslední zprácovatel.</param>
        /// <param name="zmenil">Jméno posledního zpracovatele.</param>
        /// <param name="history">Je platný pouze pro historickou verzi záznamu.</param>
        public KomunikacniLinka(Guid id, DateTime casZmeny, Guid idZmenil, string zmenil, bool history) :
            base(8, id, casZmeny, idZmenil, zmenil, history)
        {
            this.OnConstructor();
        }

        #region Properties

	    /// <summary>
	    /// Typ
	    /// </summary>
	    public KomunikacniLinkaTyp Typ
	    {
	        get { return typ; }
	        set
	        {
	            if (typ == value) return;
	            // typ is stored before the dependent setters below run, because their null guards
	            // read typ. If typ were assigned afterwards, Com and Speed would ignore the
	            // clearing values and the address and port setters would ignore null.
	            typ = value;
	            PropertyChanged("Typ");
	            if (value == KomunikacniLinkaTyp.PortCOM)
	            {
					// An existing COM number is kept, and only a missing one becomes 1. Speed
					// likewise stays unless it is S_NULL, in which case it becomes S_9600. Setting
					// CBC to null below also sets Refresh to null.
					int? comValue = this.Com;
					this.Com = (comValue != null) ? comValue : 1;
					this.Speed = Speed == KomunikacniLinkaSpeed.S_NULL ? KomunikacniLinkaSpeed.S_9600 : Speed;
					this.IpAddress = null;
					this.Port = null;
					this.IpAddressRouter = null;
					this.PortRouter = null;
					this.CBC = null;
	            }
	            else
	            {
					// Every switch to a non-COM type, including from one such type to another,
					// resets Port and PortRouter to 14001 and CBC to false. If that changes CBC,
					// Refresh also becomes null. IpAddress and IpAddressRouter keep their values.
					this.Com = null;
					this.Speed = KomunikacniLinkaSpeed.S_NULL;
					this.Port = 14001;
					this.PortRouter = 14001;
					this.CBC = false;
	            }
	        }
	    }
	
	    /// <summary>
	    /// COM
	    /// </summary>
	    public int? Com
	    {
	        get { return com; }
	        set
            {
                if (com == value) return;
                // A PortCOM line always keeps a COM number: null is silently ignored rather than
                // raising an error.
                if (value == null && typ == KomunikacniLinkaTyp.PortCOM) return;
                com = value;
                PropertyChanged("Com");
            }
	    }
	
	    /// <summary>
	    /// Rychlost
	    /// </summary>
	    public KomunikacniLinkaSpeed Speed
	    {
	        get { return speed; }
	        set
            {
                if (speed == value) return;
                // S_NULL is ignored on a PortCOM line but accepted on other types, which is how
                // the Typ setter clears the speed.
                if (value == KomunikacniLinkaSpeed.S_NULL && typ == KomunikacniLinkaTyp.PortCOM) return;
                speed = value;
                PropertyChanged("Speed");
            }
	    }

	    /// <summary>
	    /// IP Adresa
	    /// </summary>
	    public string IpAddress
	    {
			get { return ipAddress; }
			set
	        {
				if (ipAddress == value) return;
	            // On a non-PortCOM line null is ignored, so the address can change there but
	            // cannot be cleared. On a PortCOM line null is accepted, which the Typ setter
	            // relies on.
	            if (value == null && typ != KomunikacniLinkaTyp.PortCOM) return;
				ipAddress = value;
				PropertyChanged("IpAddress");
	        }
	    }
	
	    /// <summary>
	    /// Port
	    /// </summary>
	    public int? Port
	    {
			get { return port; }
			set
	        {
				if (port == value) return;
	            if (value == null && typ != KomunikacniLinkaTyp.PortCOM) return;
				port = value;
				PropertyChanged("Port");
	        }
	    }
	
	    /// <summary>
	    /// IP Adresa routeru
	    /// </summary>
	    public string IpAddressRouter
	    {
			get { return ipAddressRouter; }
			set
	        {
				if (ipAddressRouter == value) return;
	            if (value == null && typ != KomunikacniLinkaTyp.PortCOM) return;
				ipAddressRouter = value;
				PropertyChanged("IpAddressRouter");
	        }
	    }
	
	    /// <summary>
	    /// Port routeru
	    /// </summary>
	    public int? PortRouter
	    {
			get { return portRouter; }
			set
	        {
				if (portRouter == value) return;
	            if (value == null && typ != KomunikacniLinkaTyp.PortCOM) return;
				portRouter = value;
				PropertyChanged("PortRouter");
	        }
	    }

	    /// <summary>
	    /// CBC
	    /// </summary>
	    public bool? CBC
	    {
			get { return cBC; }
			set
	        {
				if (cBC == value) return;
	            if (value == null && typ != KomunikacniLinkaTyp.PortCOM) return;
				cBC = value;
                // Refresh is updated before the CBC notification is raised. True gives a new
                // Perioda of 10 with unit m, while false or null gives null, so turning CBC off
                // discards any Refresh value set in the meantime.
                Refresh = (value.HasValue && value.Value) ? new Perioda(10, PeriodaJednotka.m) : null;
				PropertyChanged("CBC");
	        }
	    }

        /// <summary>
        /// Poznámka
        /// </summary>
        public virtual string Poznamka
        {
            get { return poznamka; }
            set
            {
                if (poznamka != value)
                {
                    poznamka = value;
                    this.PropertyChanged("Poznamka");
                }
            }
        }

        /// <summary>
        /// Správce zarízení
        /// </summary>
        public virtual SpravceZarizeni SpravceZarizeni
        {
            get { return spravceZarizeni; }
            set
            {
                if (spravceZarizeni != value)
                {
                    spravceZarizeni = value;
                    this.PropertyChanged("SpravceZarizeni");
                }
            }
        }

        /// <summary>
        /// Režim aktualizace
        /// </summary>
        public virtual ModAktualizace ModAktualizace
        {
            get { return modAktualizace; }
            set
            {
                if (modAktualizace != value)
                {
                    modAktualizace = value;
                    this.PropertyChanged("ModAktualizace");
                }
            }
        }

        /// <summary>
        /// Refresh
        /// </summary>
        public virtual Perioda Refresh
        {
            get { return refresh; }
            set
            {
                if (refresh != value)
                {
                    refresh = value;
                    this.PropertyChanged("Refresh");
                }
            }
        }

        /// <summary>
        /// Updating interval
        /// </summary>
        public virtual Perioda UpdatingInterval
        {
            get { return updatingInterval; }
            set
            {
                if (updatingInterval != value)
                {
                    updatingInterval = value;
                    this.PropertyChanged("UpdatingInterval");
                }
            }
        }
       
        /// <summary>
        /// Partial updating
        /// </summary>
        public virtual bool PartialUpdating
        {
            get { return partialUpdating; }
            set
            {
                if (partialUpdating != value)
                {
                    partialUpdating = value;
                    this.PropertyChanged("PartialUpdating");
                }
            }
        }

        /// <summary>
        /// Vrací stringovou reprezentaci objektu
        /// </summary>
        /// <returns></returns>
        public override string GetDescription()
        {
            // string.Format("") yields an empty string, and SpecialDescription discards it in any
            // case.
            string result = string.Format("");
            return SpecialDescription(result);
        }

        /// <summary>
        /// SpecialDescription
        /// </summary>
        /// <param name="description"></param>
        /// <returns></returns>
        public override string SpecialDescription(string description)
        {
			// The incoming description is ignored and replaced according to the type. For example,
			// PortCOM with Com 3 gives "COM 3". A null IpAddress, Port or Com is formatted as an
			// empty string. Types other than the three listed return null.
			switch (Typ)
            {
                case KomunikacniLinkaTyp.ZarizeniNaETH: description = String.Format("ETH {0}:{1}", IpAddress, Port); break;
                case KomunikacniLinkaTyp.PrevodnikETH485: description = String.Format("PETH/485 {0}:{1}", IpAddress, Port); break;
                case KomunikacniLinkaTyp.PortCOM: description = String.Format("COM {0}", Com); break;
                default: description = null; break;
            }
            return description;
        }

        #endregion
    }
    #endregion
}
