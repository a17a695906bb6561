/*
 * Byte-backed device type codes; KonfiguraceTerminalu.FromBytes casts byte 21 of a configuration
 * reply directly to this type. The values are not in strict order: 0x14 to 0x17 have no member,
 * Neurceno (0x0) is declared in the middle of the list, and 0xFE and 0xFF end the list. Bytes
 * without a member stay as bare numbers after the cast. DejUpdatovaciPlan also takes this type
 * when it asks for a firmware plan.
 */
namespace BRILAVIO.BriroVio.Server.CommServer.Api
{
	public enum TypZarizeni : byte
	{
		TSC = 0x1,
		KSC = 0x2,
		DCF = 0x3,
		rezerva_pro_inteligentni_zdroj = 0x4,
		MMC = 0x5,
		TMC = 0x6,
		TMC_L_MMC = 0x7,
		TMC_L = 0x8,
		TMC_L_Druhy_terminal_pro_spolecne_dvere = 0x9,
		KPC_256KB_RAM = 0x0A,
		KPC_1MB_RAM = 0x0B,
		KMC_1MB_RAM = 0x0C,
		KMC_256KB_RAM = 0x0D,
		KME_1MB_RAM = 0x0E,
		KME_512KB_RAM = 0x0F,
		Modul_pro_komunikaci_s_fingerprintem = 0x10,
		fingerprint = 0x11,
		TSC_L = 0x12,
		KSC_L = 0x13,
		/// <summary>
		/// The next named code after 0x13 is 0x18.
		/// </summary>
		PPT = 0x18,
		// Druhy zarizeni spravce (volba souboru firmware podle prefixu).
		Neurceno = 0x0,
		KPC = 0x19,
		KPCB = 0x1A,
		KMC = 0x1B,
		KMCB = 0x1C,
		KMEB = 0x1D,
		KMED = 0x1E,
		SSN33 = 0x1F,
		KSL = 0x20,
		Aperio = 0x21,
		AperioST3 = 0x22,
		AperioST3v3 = 0x23,
		AperioLCK = 0x24,
		S2000ISGW = 0x25,
		// Druhy terminalu a modulu, jak je cte komunikacni server (konfigurace uzlu, vypis RAM).
		KP_1 = 0x26,
		KP_2 = 0x27,
		KP_G = 0x28,
		KP_PX = 0x29,
		KP_SK = 0x2A,
		KP_SSC = 0x2B,
		KP_Sem = 0x2C,
		KF_I = 0x2D,
		KF_O = 0x2E,
		KMC_KAD = 0x2F,
		KMC_KL = 0x30,
		HD = 0x31,
		HD_KAD = 0x32,
		HD_KAD_KL = 0x33,
		ATC_IO = 0x34,
		ATC_KM = 0x35,
		ATC_KP_FP = 0x36,
		ATC_KP_G = 0x37,
		ATC_KP_S = 0x38,
		Konfigurace = 0xFE,
		Nedostupna = 0xFF
	}
}
