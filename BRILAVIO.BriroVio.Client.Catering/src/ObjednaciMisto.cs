/*
 * Holds one ObjednaciMisto record on EditRecord: label, name, an AdresovyBod from the Access
 * namespace, a linked Vydejna, two display flags and a note. Constructors pass a fixed 39 and the
 * id, plus change metadata in the longer form, to the base and then call OnConstructor. Each
 * setter stores a new value and calls PropertyChanged with the property's name only when it
 * differs, and GetDescription labels the record by Nazev.
 */
using System;

using BRILAVIO.BriroVio.Client.BaseObjects;
using BRILAVIO.BriroVio.Client.Access;


namespace BRILAVIO.BriroVio.Client.Catering
{
	[Serializable]
	public class ObjednaciMisto : EditRecord
	{
		private string oznaceni;
		private string nazev;
		private AdresovyBod adresovyBod;
		private Vydejna vydejna;
        /// <summary>
        /// Both display flags default to false and change only through their properties.
        /// </summary>
        private bool zobrazitVsechnyDruhyJidlaNajednou;
        private bool zobrazovatCenyJidel;
		private string poznamka;


		public ObjednaciMisto(Guid id) : base(39, id)
		{
			this.OnConstructor();
		}

		public ObjednaciMisto(Guid id, DateTime casZmeny, Guid idZmenil, string zmenil, bool history) : base(39, id, casZmeny, idZmenil, zmenil, history)
		{
			this.OnConstructor();
		}

		public virtual string Oznaceni
		{
			get {return this.oznaceni;}
			set
			{
				if (this.oznaceni != value)
				{
					this.oznaceni = value;
					this.PropertyChanged("Oznaceni");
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

		public virtual AdresovyBod AdresovyBod
		{
			get {return this.adresovyBod;}
			set
			{
				if (this.adresovyBod != value)
				{
					this.adresovyBod = value;
					this.PropertyChanged("AdresovyBod");
        		}
    		}
		}

		public virtual Vydejna Vydejna
		{
			get {return this.vydejna;}
			set
			{
				if (this.vydejna != value)
				{
					this.vydejna = value;
					this.PropertyChanged("Vydejna");
        		}
    		}
		}
        /// <summary>
        /// Unlike the neighbouring properties, this one and ZobrazovatCenyJidel are not virtual, so
        /// subclasses cannot override them.
        /// </summary>
        public bool ZobrazitVsechnyDruhyJidlaNajednou
        {
            get { return this.zobrazitVsechnyDruhyJidlaNajednou; }
            set
            {
                if (this.zobrazitVsechnyDruhyJidlaNajednou != value)
                {
                    this.zobrazitVsechnyDruhyJidlaNajednou = value;
                    this.PropertyChanged("ZobrazitVsechnyDruhyJidlaNajednou");
                }
            }
        }
        public bool ZobrazovatCenyJidel
        {
            get { return this.zobrazovatCenyJidel; }
            set
            {
                if (this.zobrazovatCenyJidel != value)
                {
                    this.zobrazovatCenyJidel = value;
                    this.PropertyChanged("ZobrazovatCenyJidel");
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

        public override string GetDescription()
        {
            // A null Nazev becomes an empty string here; Oznaceni is not part of the label.
            string pom = string.Format("{0}", Nazev);
            return this.SpecialDescription(pom);
        }
    }
}
