namespace BRILAVIO.BriroVio.Server.CommServer.Api
{
	/// <summary>
	/// Device type code as read from a terminal (see KonfiguraceTerminalu.FromBytes). No member is
	/// 0, so a default struct holds an unnamed value.
	/// </summary>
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
		/// 0x14 to 0x17 are not named; such bytes still pass through as raw numbers.
		/// </summary>
		PPT = 0x18
	}
}
