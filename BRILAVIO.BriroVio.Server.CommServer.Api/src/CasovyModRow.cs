/*
 * Serializable row with a time mode identifier, value string and type.
 */
using System;

namespace BRILAVIO.BriroVio.Server.CommServer.Api
{
	[Serializable]
	public class CasovyModRow
	{
		public Guid CasovyModId;
		public string Hodnota;
		public CasovyModTyp Typ;
	}
}
