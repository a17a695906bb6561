/*
 * Update state codes: 0 is OK, 1 to 3 are failures, and 4 to 7 are operations in progress.
 */
namespace BRILAVIO.BriroVio.Server.CommServer.Api.Ovladani
{
	public enum StavAktualizace : int
	{
		OK = 0,
		Chyba_AdresovehoBodu = 1,
		Chyba_SiteAdresovyBodSpravce = 2,
		Chyba_SiteSpravceServer = 3,
		Probiha_CastecnaAktualizace = 4,
		Probiha_PlnaAktualizace = 5,
		Probiha_AktualizaceFirmware = 6,
		Probiha_NacitaniRAM = 7
	}
}
