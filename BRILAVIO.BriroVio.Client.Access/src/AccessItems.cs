/*
 * Defines serializable BaseObject items. ZonaPristupItem holds an id, an optional parent id, an
 * image index, names and editable Vstup and Vystup flags.
 * PruchodPravoSkupinaSnimacuHwStrukturaItem pairs two ids. PruchodPravoSkupinaSnimacuItem carries
 * a selectable Option flag. ZonaPristupTroubleItem wraps a ZonaPristupItem with two names.
 * Identity fields are assigned only in the constructors and are read-only afterwards. The settable
 * flags raise PropertyChanged only on a real change, and each constructor calls OnConstructor
 * after its fields are set.
 */
using System;
using BRILAVIO.BriroVio.Client.BaseObjects;
using BRILAVIO.BriroVio.Client.Base;
using BRILAVIO.BriroVio.Client.Core;

namespace BRILAVIO.BriroVio.Client.Access
{
	#region ZonaPristupItem
	
	[Serializable()]
	public class ZonaPristupItem : BaseObject
	{
		private Guid recordId;
		public Guid IdRecord { get { return recordId; } }

		private Guid? parentId;
		public Guid? IdParent { get { return parentId; } }

		private int imageIndex;
		public int ImageIndex { get { return imageIndex; } }

		private string nazev;
		public string Nazev { get { return nazev; } }

		private string structNodeCode;
		public string StructNodeCode { get { return structNodeCode; } }

		private Guid? idAdresovyBod;
		public Guid? IdAdresovyBod { get { return idAdresovyBod; } }
	
		private bool vstup;
		public bool Vstup
		{
			get { return vstup; }
			set
			{
				// The inequality check skips notification when the same value is assigned again,
				// so repeated sets raise no change events.
				if (vstup != value)
				{
					vstup = value;
					PropertyChanged("Vstup");
				}
			}
		}

		private bool vystup;
		public bool Vystup
		{
			get { return vystup; }
			set
			{
				if (vystup != value)
				{
					vystup = value;
					PropertyChanged("Vystup");
				}
			}
		}

		private bool spolecneDvere;
		public bool SpolecneDvere { get { return spolecneDvere; } }

		/// <summary>
		/// Vstup and Vystup are not constructor parameters and start false; after construction they
		/// are the only members that can change.
		/// </summary>
		public ZonaPristupItem(Guid recordId, Guid? parentId, int imageIndex, string nazev, string structNodeCode, Guid? idAdresovyBod, bool spolecneDvere)
		{
			this.recordId = recordId;
			this.parentId = parentId;
			this.imageIndex = imageIndex;
			this.nazev = nazev;
			this.structNodeCode = structNodeCode;
			this.spolecneDvere = spolecneDvere;

			this.idAdresovyBod = idAdresovyBod;

			OnConstructor();
		}

	}

	#endregion ZonaPristupItem

	#region SkupinaSnimacuItems
	
	[Serializable()]
	public class PruchodPravoSkupinaSnimacuHwStrukturaItem : BaseObject
	{
		private Guid idSkupinaSnimacu;
		public Guid IdSkupinaSnimacu { get { return idSkupinaSnimacu; } }

		private Guid idHwStruktura;
		public Guid IdHwStruktura { get { return idHwStruktura; } }

		public PruchodPravoSkupinaSnimacuHwStrukturaItem(Guid idSkupinaSnimacu, Guid idHwStruktura)
		{
			this.idSkupinaSnimacu = idSkupinaSnimacu;
			this.idHwStruktura = idHwStruktura;

			OnConstructor();
		}

	}

	[Serializable()]
	public class PruchodPravoSkupinaSnimacuItem : BaseObject
	{

		private Guid recordId;
		public Guid IdRecord { get { return recordId; } }

        /// <summary>
        /// Fixed image index shared by every instance; it has no backing field, so it is not part
        /// of the serialized state.
        /// </summary>
        public int ImageIndex { get { return 53; } }

		private string nazev;
		public string Nazev { get { return nazev; } }

		private bool option;
		public bool Option
		{
			get { return option; }
			set
			{
				if (option != value)
				{
					option = value;
					PropertyChanged("Option");
				}
			}
		}

		public PruchodPravoSkupinaSnimacuItem(Guid recordId, string nazev)
		{
			this.recordId = recordId;
			this.nazev = nazev;

			// Option starts unselected whatever the constructor arguments are.
			this.option = false;

			OnConstructor();
		}

	}

	#endregion SkupinaSnimacuItems

	#region ZonaPristupTroubleItems

	[Serializable()]
	public class ZonaPristupTroubleItem : BaseObject
	{
		private ZonaPristupItem troubleItem;
		public ZonaPristupItem TroubleItem { get { return troubleItem; } }
		private string zonaVstupNazev;
		public string ZonaVstupNazev { get { return zonaVstupNazev; } }
		private string zonaVystupNazev;
		public string ZonaVystupNazev { get { return zonaVystupNazev; } }

		public ZonaPristupTroubleItem(ZonaPristupItem troubleItem, string zonaVstupNazev, string zonaVystupNazev)
		{
			// At least one name must be present: ("A", null) or (null, "B") pass, (null, null)
			// throws; troubleItem itself is not checked and may be null.
			if (zonaVstupNazev == null && zonaVystupNazev == null)
				throw new Exception("Can't be 'zonaVstupNazev == null' AND 'zonaVystupNazev == null'!");

			this.troubleItem = troubleItem;
			this.zonaVstupNazev = zonaVstupNazev;
			this.zonaVystupNazev = zonaVystupNazev;
			OnConstructor();
		}
	}

	#endregion ZonaPristupTroubleItems
}
