/*
 * Holds one DruhJidla record on top of EditRecord: Nazev, the VydejOd and VydejDo times, the
 * DayTime values ObjednaniDo and RuseniDo, ZmenaVydejnyDo, an ordering number, a note and the Stav
 * flag. Both constructors pass a fixed 32 and the id to the base, the longer one also the change
 * time, the changing user's id and name and a history flag, and each then calls OnConstructor.
 * Every virtual property stores a new value and calls PropertyChanged with its own name only when
 * it differs from the current one, and GetDescription builds a label from Nazev.
 */
using System;

using BRILAVIO.BriroVio.Client.BaseObjects;


namespace BRILAVIO.BriroVio.Client.Catering
{
	[Serializable]
	public class DruhJidla : EditRecord
	{
		private string nazev;
        private DateTime vydejOd;
        private DateTime vydejDo;
        private DayTime objednaniDo;
        private DayTime ruseniDo;
        private DateTime zmenaVydejnyDo;
		private int poradiDruhu;
		private string poznamka;
		/// <summary>
		/// Initialised to true before either constructor body runs, so new records start with Stav
		/// true without raising a notification.
		/// </summary>
		private bool stav = true;


		public DruhJidla(Guid id) : base(32, id)
		{
			this.OnConstructor();
		}

		public DruhJidla(Guid id, DateTime casZmeny, Guid idZmenil, string zmenil, bool history) : base(32, id, casZmeny, idZmenil, zmenil, history)
		{
			this.OnConstructor();
		}

        public virtual string Nazev
        {
            get { return this.nazev; }
            set
            {
                // string != compares contents, so assigning an equal string raises nothing; the
                // properties are virtual and may be overridden.
                if (nazev != value)
                {
                    this.nazev = value;
                    this.PropertyChanged("Nazev");
                }
            }
        }

        public virtual DateTime VydejOd
        {
            get { return this.vydejOd; }
            set
            {
                if (vydejOd != value)
                {
                    this.vydejOd = value;
                    this.PropertyChanged("VydejOd");
                }
            }
        }

        public virtual DateTime VydejDo
        {
            get { return this.vydejDo; }
            set
            {
                if (vydejDo != value)
                {
                    this.vydejDo = value;
                    this.PropertyChanged("VydejDo");
                }
            }
        }

        public virtual DayTime ObjednaniDo
        {
            get { return this.objednaniDo; }
            set
            {
                if (objednaniDo != value)
                {
                    this.objednaniDo = value;
                    this.PropertyChanged("ObjednaniDo");
                }
            }
        }

        public virtual DayTime RuseniDo
        {
            get { return this.ruseniDo; }
            set
            {
                if (ruseniDo != value)
                {
                    this.ruseniDo = value;
                    this.PropertyChanged("RuseniDo");
                }
            }
        }

        public virtual DateTime ZmenaVydejnyDo
        {
            get { return this.zmenaVydejnyDo; }
            set
            {
                if (zmenaVydejnyDo != value)
                {
                    this.zmenaVydejnyDo = value;
                    this.PropertyChanged("ZmenaVydejnyDo");
                }
            }
        }

		public virtual int PoradiDruhu
		{
			get {return this.poradiDruhu;}
			set
			{
				if (this.poradiDruhu != value)
				{
					this.poradiDruhu = value;
					this.PropertyChanged("PoradiDruhu");
        		}
    		}
		}

		public virtual bool Stav
		{
			get {return this.stav;}
			set
			{
				if (this.stav != value)
				{
					this.stav = value;
					this.PropertyChanged("Stav");
        		}
    		}
		}

		public virtual string Poznamka
		{
			get {return this.poznamka;}
			set
			{
				if (this.poznamka != value)
				{
					this.poznamka = value;
					this.PropertyChanged("Poznamka");
        		}
    		}
		}


        /// <summary>
        /// Formatting through "{0}" turns a null Nazev into an empty string before it reaches
        /// SpecialDescription.
        /// </summary>
        public override string GetDescription()
        {
            string pom = string.Format("{0}", Nazev);
            return this.SpecialDescription(pom);
        }
    }
}
