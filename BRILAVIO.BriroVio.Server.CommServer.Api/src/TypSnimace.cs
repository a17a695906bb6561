/*
 * Reader types start at 1, so the default value 0 has no name.
 */
namespace BRILAVIO.BriroVio.Server.CommServer.Api
{
	public enum TypSnimace : int
	{
		SnimacTerminal = 1,
		Snimac36 = 2,
		Snimac2x20 = 3
	}
}
