/*
 * Represents a batch as an EditRecord under agenda code KodAgenda.ImpExpDavka, with a name, a
 * note, the Automat flag and scheduling values (Opakovani, PosledniDatum, SpousteniDen,
 * SpousteniCas). Each property setter writes its field and calls PropertyChanged with the property
 * name only when the new value differs. ImpExpDavkaClient loads and stores these records. The
 * batch's ordered definitions come separately, through ImpExpDavkaDefiniceDataPack.
 */
using System;
using BRILAVIO.BriroVio.Client.BaseObjects;
using BRILAVIO.BriroVio.Client.Global;

namespace BRILAVIO.BriroVio.Client.ImportExport
{
    [Serializable]
    public class ImpExpDavka : EditRecord
	{
		#region - Promenne -

		private string nazev;
		private string poznamka;
		private bool automat;
		private int? opakovani;
		private DateTime? posledniDatum;
		private int spousteniDen;
		private DateTime spousteniCas;

		#endregion

        /// <summary>
        /// This is a plain auto-property, so unlike the properties below it raises no
        /// PropertyChanged when assigned.
        /// </summary>
        public int Opakovano { get; set; }

		#region - Konstruktory -

		/// <summary>
		/// Both constructors pass the same agenda code to the base and then run OnConstructor. The
		/// longer one also passes the change time, the author and the history flag.
		/// </summary>
		public ImpExpDavka(Guid id)
			:base((int)KodAgenda.ImpExpDavka, id)
		{
			OnConstructor();
		}
		
		public ImpExpDavka(Guid id, DateTime casZmeny, Guid idZmenil, string zmenil, bool history)
			: base((int)KodAgenda.ImpExpDavka, id, casZmeny, idZmenil, zmenil, history)
		{
			OnConstructor();
		}

		#endregion

		#region - Properties -

		public virtual string Nazev
		{
			get { return this.nazev; }
			set
			{
				if (this.nazev != value)
				{
					this.nazev = value;
					base.PropertyChanged("Nazev");
				}
			}
		}

		public virtual string Poznamka
		{
			get { return this.poznamka; }
			set
			{
				if (this.poznamka != value)
				{
					this.poznamka = value;
					base.PropertyChanged("Poznamka");
				}
			}
		}

		public virtual bool Automat
		{
			get { return this.automat; }
			set
			{
				if (this.automat != value)
				{
					this.automat = value;
					base.PropertyChanged("Automat");
				}
			}
		}

		/// <summary>
		/// The lifted != on int? treats null and null as equal, so assigning null again raises
		/// nothing, while changing null to 0 counts as a change. PosledniDatum behaves the same
		/// way.
		/// </summary>
		public virtual int? Opakovani
		{
			get { return this.opakovani; }
			set
			{
				if (this.opakovani != value)
				{
					this.opakovani = value;
					base.PropertyChanged("Opakovani");
				}
			}
		}

		public virtual DateTime? PosledniDatum
		{
			get { return this.posledniDatum; }
			set
			{
				if (this.posledniDatum != value)
				{
					this.posledniDatum = value;
					base.PropertyChanged("PosledniDatum");
				}
			}
		}

		public virtual int SpousteniDen
		{
			get { return this.spousteniDen; }
			set
			{
				if (this.spousteniDen != value)
				{
					this.spousteniDen = value;
					base.PropertyChanged("SpousteniDen");
				}
			}
		}

		public virtual DateTime SpousteniCas
		{
			get { return this.spousteniCas; }
			set
			{
				if (this.spousteniCas != value)
				{
					this.spousteniCas = value;
					base.PropertyChanged("SpousteniCas");
				}
			}
		}
		
		#endregion

		/// <summary>
		/// string.Format turns a null Nazev into an empty string, so SpecialDescription always
		/// receives non-null text.
		/// </summary>
		public override string GetDescription()
		{
			string s = string.Format("{0}", Nazev);
			return SpecialDescription(s);
		}
	}
}
