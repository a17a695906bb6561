/*
 * Serializable access event: time, card identifier, event type byte and direction.
 */
using System;

namespace BRILAVIO.BriroVio.Server.CommServer.Api
{
	[Serializable]
	public class UdalostInfo
	{
		#region Public Fields

		public DateTime CasUdalosti;
		public string IdKarty;
		public byte TypUdalosti;
		public Smer Smer;

		#endregion

		#region Object Members

		public override string ToString()
		{
			// Tab-separated, with the time in the current culture's default format and the
			// direction as its enum name.
			return CasUdalosti + "\t" + IdKarty + "\t" + TypUdalosti + "\t" + Smer;
		}

		#endregion
	}
}
