/*
 * Serializable pairing of a date with a one-byte day type.
 */
using System;

namespace BRILAVIO.BriroVio.Server.CommServer.Api
{
	[Serializable]
	public class NestandardniDenInfo
	{
		public DateTime Datum;
		public byte Typ;
	}
}
