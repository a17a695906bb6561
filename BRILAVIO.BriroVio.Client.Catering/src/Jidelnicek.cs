/*
 * Represents one Jidelnicek record on EditRecord for a day, a DruhJidla and a Vydejna, with a
 * published flag and a note. The constructors pass a fixed 37 and the id, plus change time,
 * changing user and history flag in the longer form, to the base and then call OnConstructor;
 * setters notify by name only on a differing value.
 */
using System;

using BRILAVIO.BriroVio.Client.BaseObjects;


namespace BRILAVIO.BriroVio.Client.Catering
{
	[Serializable]
	public class Jidelnicek : EditRecord
	{
		private DateTime den;
		private DruhJidla dpDruhJidla;
		private Vydejna dPVydejna;
		private bool jidelnicekJeZverejnen;
		private string poznamka;


		public Jidelnicek(Guid id) : base(37, id)
		{
			this.OnConstructor();
		}

		public Jidelnicek(Guid id, DateTime casZmeny, Guid idZmenil, string zmenil, bool history) : base(37, id, casZmeny, idZmenil, zmenil, history)
		{
			this.OnConstructor();
		}

		public virtual DateTime Den
		{
			get {return this.den;}
			set
			{
				if (this.den != value)
				{
					this.den = value;
					this.PropertyChanged("Den");
        		}
    		}
		}

		public virtual DruhJidla DpDruhJidla
		{
			get {return this.dpDruhJidla;}
			set
			{
				if (this.dpDruhJidla != value)
				{
					this.dpDruhJidla = value;
					this.PropertyChanged("DpDruhJidla");
        		}
    		}
		}

		public virtual Vydejna DPVydejna
		{
			get {return this.dPVydejna;}
			set
			{
				if (this.dPVydejna != value)
				{
					this.dPVydejna = value;
					this.PropertyChanged("DPVydejna");
        		}
    		}
		}

		public virtual bool JidelnicekJeZverejnen
		{
			get {return this.jidelnicekJeZverejnen;}
			set
			{
				if (this.jidelnicekJeZverejnen != value)
				{
					this.jidelnicekJeZverejnen = value;
					this.PropertyChanged("JidelnicekJeZverejnen");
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
            // Den is formatted with the current culture's default DateTime pattern, so the label
            // includes the time as well as the date before SpecialDescription gets it.
            string pom = string.Format("{0}", Den);
            return this.SpecialDescription(pom);
        }

    }
}
