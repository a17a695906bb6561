/*
 * Passage direction: none, arrival or departure.
 */
namespace BRILAVIO.BriroVio.Server.CommServer.Api
{
	public enum Smer
	{
		Nic = 0,
		Prichod = 1,
		Odchod = 2
	}
}
