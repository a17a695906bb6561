/*
 * Update kind: forced is 0 and continuous is 1.
 */
namespace BRILAVIO.BriroVio.Server.CommServer.Api
{
	public enum TypAktualizace
	{
		Vynucena = 0,
		Prubezna = 1
	}
}
