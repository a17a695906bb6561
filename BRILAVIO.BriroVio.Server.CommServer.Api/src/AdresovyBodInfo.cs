/*
 * Holds the configuration of one addressable point as serializable public fields: its identity,
 * type and activity, timing and antipassback parameters, two reader slots, and input, relay
 * output, alarm and PIN security flags. The only logic is a display name derived from the type.
 */
using System;


namespace BRILAVIO.BriroVio.Server.CommServer.Api
{
	[Serializable]
	public class AdresovyBodInfo
	{
		#region Public Fields

		public Guid Id;
		public string Nazev;
		public DateTime CasZmeny;

		public TypAdresovehoBodu TypAdresovehoBodu;
		public bool Aktivni;
		/// <summary>
		/// Nullable, so an unassigned hardware address stays distinguishable from address 0.
		/// </summary>
		public byte? Parametry_HWAdresa;
		public TimeSpan Parametry_DobaZobrazeniHlaseni;
		public bool Parametry_NahravatJmena;
		public TimeSpan Parametry_IntervalVycitani;
		public bool Parametry_Antipassback;
		public bool Parametry_Antipassback_PruchodOffline;
		public bool Parametry_PouzeJedenUvnitr;
		public bool Parametry_SpolecneOpravneniOsob;
		public bool Parametry_SekundarniTMCL;
		public FormatSnimacu Parametry_FormatSnimacu;
		public Guid Parametry_PristupovyKalendar;
		/// <summary>
		/// Readonly fixes the array reference, so every instance always has these two reader
		/// objects, though their fields remain writable.
		/// </summary>
		public readonly Snimac[] Snimac = new Snimac[] { new Snimac(), new Snimac()};

		public bool Vstup_BUTT;
		public bool Vstup_DOOR;
		public bool Vstup_TAMPER;

		public bool Vystup_TlacitkoNaRele2;
		public bool Vystup_TlacitkoNaRele3;
		public bool Vystup_NatlakovyPinRele2;
		public bool Vystup_NatlakovyPinRele3;
		public bool Vystup_PrunikRele2;
		public bool Vystup_PrunikRele3;
		public bool Vystup_TimeoutRele2;
		public bool Vystup_TimeoutRele3;
		public bool Vystup_OdkrytiRele2;
		public bool Vystup_OdkrytiRele3;
		public bool Vystup_ZapnutiRele2;
		public bool Vystup_ZapnutiRele3;
		public bool Vystup_PokusOPruchodRele2;
		public bool Vystup_PokusOPruchodRele3;
		public bool Vystup_SpecialniKartaRele3;
		public bool Vystup_Rele2naSnimac1;
		public bool Vystup_Rele3naSnimac1;
		public bool Vystup_Rele2naSnimac2;
		public bool Vystup_Rele3naSnimac2;

		public bool Alarmy_RTC;
		public bool Alarmy_PlnaPamet;
		public bool Alarmy_Prunik;
		public bool Alarmy_TimeOut;
		public bool Alarmy_Odkryti;
		public bool Alarmy_Zapnuti;
		public bool Alarmy_PokusOPruchod;

		public bool Bezpecnost_NatlakovyPin;
		public string Bezpecnost_Pin;
		public bool Bezpecnost_BlokacePriChybnemPin;
		public byte Bezpecnost_BlokacePriChybnemPin_PocetChybnychZadani;
		public TimeSpan Bezpecnost_BlokacePriChybnemPin_DobaBlokovani;

		#endregion

		#region Public Properties

		/// <summary>
		/// Returns the enum member name, for example "KMC_KAD" for 19; a value with no named member
		/// comes back as its number.
		/// </summary>
		public string NazevTypu
		{
			get
			{
				return TypAdresovehoBodu.ToString();
			}
		}

		#endregion
	}
}
