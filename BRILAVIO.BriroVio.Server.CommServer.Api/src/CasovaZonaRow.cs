/*
 * Serializable row pairing a time zone identifier with its value string.
 */
using System;

namespace BRILAVIO.BriroVio.Server.CommServer.Api
{
	[Serializable]
	public class CasovaZonaRow
	{
		public Guid CasovaZonaId;
		public string Hodnota;
	}
}
