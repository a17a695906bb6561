namespace BRILAVIO.BriroVio.Server.CommServer.Api
{
	/// <summary>
	/// Time zones are type 0 (CasovyMod.Typ = 0, as the identifiers' time zones are read).
	/// </summary>
	public enum CasovyModTyp
	{
		CasovaZona = 0,
		ModAktualizace = 1,
		ModOtevirani = 2,
		ModDochazky = 3,
	}
}
