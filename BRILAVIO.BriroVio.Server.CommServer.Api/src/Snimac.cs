/*
 * Settings for one reader slot: activity, type, message and lock timings, opening and direction
 * modes, entry and exit zones, and fingerprint use. The Typ enum has no member for 0, so a newly
 * created instance holds an unnamed type value until Typ is assigned.
 */
using System;

namespace BRILAVIO.BriroVio.Server.CommServer.Api
{
	[Serializable]
	public class Snimac
	{
		#region Public Fields

		public bool Aktivni;
		public TypSnimace Typ;

		public Guid Hlaseni;
		public bool DvereOteviratTlacitkem;
		public bool HlaseniAzPoOtevreni;
		public bool NahodnaKontrolaOsob;
		public byte NahodnaKontrolaOsob_Pocet;
		public TimeSpan DobaSepnutiZamku;
		public TimeSpan DobaOtevreniDveri;
		public Guid ModOtevirani;
		public Guid ZonaVstup;
		public Guid ZonaVystup;
		public int SmerPruchodu;
		public bool PrepinaniSmeruPruchodu;
		public bool VynutitVolbuSmeru;
		public Guid PrepinaniSmeruPruchodu_ModDochazky;
		public bool AutomatickeDvere;
		public bool PodmineneKarty;

		public bool FingerPrint;
		public Guid FingerPrint_Parametry;

		#endregion
	}
}
