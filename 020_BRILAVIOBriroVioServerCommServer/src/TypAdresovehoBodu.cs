namespace BRILAVIO.BriroVio.Server.CommServer.Api
{
	/// <summary>
	/// Stored in one byte. Numbering differs from TypZarizeni, e.g. TSC is 0 here and 1 there, so
	/// one cannot be cast to the other.
	/// </summary>
	public enum TypAdresovehoBodu : byte
	{
		TSC = 0,
		KSC = 1,
		KPC_256k = 2,
		KPC_1M = 3,
		KMC_256k = 4,
		KMC_1M = 5,
		KMCE_512k = 6,
		KMCE_1M = 7,
		TMC = 8,
		MMC = 9,
		TMCL = 10,
		TMCL_MMC = 11,
		TSCE = 12,
		KSCE = 13,
		PPT = 14,
		AWT = 15,
		/// <summary>
		/// Set apart from the terminal types, which run from 0 to 15.
		/// </summary>
		Aperio = 100,	
	}
}
