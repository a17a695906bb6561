/*
 * Reader data format codes, numbered 0 to 6.
 */
namespace BRILAVIO.BriroVio.Server.CommServer.Api
{
	public enum FormatSnimacu
	{
		Wiegand = 0,
		WiegandMV = 1,
		ABATrackII = 2,
		CasiRusco = 3,
		HIDPinKey = 4,
		Alimex = 5,
		HIDProx2 = 6,
	}
}
