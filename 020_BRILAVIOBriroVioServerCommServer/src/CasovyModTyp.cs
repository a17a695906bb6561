namespace BRILAVIO.BriroVio.Server.CommServer.Api
{
	/// <summary>
	/// Starts at 1, so the default value 0 names no mode type.
	/// </summary>
	public enum CasovyModTyp
	{
		ModAktualizace = 1,
		ModOtevirani = 2,
		ModDochazky = 3,
	}
}
