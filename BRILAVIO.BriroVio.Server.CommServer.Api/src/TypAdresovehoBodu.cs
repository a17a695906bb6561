/*
 * Byte-backed addressable point types, with values 0 to 38 contiguous and Aperio alone at 100;
 * AdresovyBodInfo.NazevTypu shows these member names.
 */
namespace BRILAVIO.BriroVio.Server.CommServer.Api
{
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
		/// Types of the terminals and modules that the communication server drives (16 to 38).
		/// </summary>
		KP = 16,
		KPA = 17,
		KMC = 18,
		KMC_KAD = 19,
		HD = 20,
		HD_KAD = 21,
		HD_KAD_KL = 22,
		MODUL_KM = 23,
		MODUL_KP = 24,
		MODUL_KPA = 25,
		MODUL_IO = 26,
		ATC_IO = 27,
		ATC_KM = 28,
		ATC_KP = 29,
		ATC_KPA = 30,
		Ext8 = 31,
		Ext16 = 32,
		Ext32 = 33,
		Mod4 = 34,
		Mod8 = 35,
		Server36 = 36,
		ClusterDDMS = 37,
		ClusterDDMS32 = 38,
		/// <summary>
		/// The gap before 100 leaves codes 39 to 99 without names.
		/// </summary>
		Aperio = 100,	
	}
}
