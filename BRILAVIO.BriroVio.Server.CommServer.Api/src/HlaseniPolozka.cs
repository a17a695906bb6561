/*
 * Serializable message item holding a key number, type and text.
 */
using System;

namespace BRILAVIO.BriroVio.Server.CommServer.Api
{
	[Serializable]
	public class HlaseniPolozka
	{
		public int Klavesa;
		public int Typ;
		public string Text;
	}
}
