/*
 * Update kinds; Aplikace shares the value 0 with Firmware.
 */
namespace BRILAVIO.BriroVio.Server.CommServer.Api
{
	public enum UpdateTyp
	{
		Firmware = 0,
		Zavadec = 1,
		Aplikace = Firmware
	}
}
