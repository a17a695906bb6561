/*
 * Serial speed codes; the value is an index from fastest to slowest, not the baud rate, so
 * speed_9600 is 11.
 */
namespace BRILAVIO.BriroVio.Server.CommServer.Api.KomunikacniLinky
{
	public enum COMportSpeeds
	{
		speed_115200 = 0,
		speed_57600 = 1,
		speed_38400 = 2,
		speed_28800 = 3,
		speed_23040 = 4,
		speed_19200 = 5,
		speed_16457 = 6,
		speed_14400 = 7,
		speed_12800 = 8,
		speed_11520 = 9,
		speed_10473 = 10,
		speed_9600 = 11,
	}
}
