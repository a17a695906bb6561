/*
 * Holds one Kategorie record on EditRecord with a code, name, note, Stav flag and an
 * EZdrojPrispevku value. Constructors pass a fixed 38 and the id, plus change metadata in the
 * longer form, to the base and then call OnConstructor, and GetDescription labels the record by
 * Kod.
 */
using System;

using BRILAVIO.BriroVio.Client.BaseObjects;


namespace BRILAVIO.BriroVio.Client.Catering
{
	[Serializable]
	public class Kategorie : EditRecord
	{

        private EZdrojPrispevku zdrojPrispevku;
    
  
        /// <summary>
        /// Zdroj prispevku
        /// </summary>
        public EZdrojPrispevku ZdrojPrispevku
        {
            get { return this.zdrojPrispevku; }
            set
            {
                // ZdrojPrispevku is not virtual, unlike the other properties here, so subclasses
                // cannot override it.
                if (this.zdrojPrispevku == value) { return; }
                this.zdrojPrispevku = value;
                PropertyChanged("ZdrojPrispevku");
            }
        }

		private string kod;
		private string nazev;
		private string poznamka;
		/// <summary>
		/// Starts true through the initialiser, without a notification.
		/// </summary>
		private bool stav = true;


		public Kategorie(Guid id) : base(38, id)
		{
			this.OnConstructor();
		}

		public Kategorie(Guid id, DateTime casZmeny, Guid idZmenil, string zmenil, bool history) : base(38, id, casZmeny, idZmenil, zmenil, history)
		{
			this.OnConstructor();
		}

		public virtual string Kod
		{
			get {return this.kod;}
			set
			{
				if (this.kod != value)
				{
					this.kod = value;
					this.PropertyChanged("Kod");
        		}
    		}
		}

		public virtual string Nazev
		{
			get {return this.nazev;}
			set
			{
				if (this.nazev != value)
				{
					this.nazev = value;
					this.PropertyChanged("Nazev");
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


        public override string GetDescription()
        {
            // A null Kod formats as an empty string before SpecialDescription.
            string pom = string.Format("{0}", Kod);
            return this.SpecialDescription(pom);
        }

    }

}
