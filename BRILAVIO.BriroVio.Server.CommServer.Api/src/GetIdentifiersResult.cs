/*
 * Bundles identifiers, fingerprint templates and time zones with a reader count and generation
 * time.
 */
using System;

namespace BRILAVIO.BriroVio.Server.CommServer.Api
{
	[Serializable]
	public class GetIdentifiersResult
	{
		#region Public Fields

		public int PocetSnimacu;
		public IdentifikatorRow[] Identifikatory;
		public OtiskRow[] Otisky;
		public CasovaZonaRow[] CasoveZony;
		public DateTime CasVygenerovani;

		#endregion

		#region Public Properties

		/// <summary>
		/// Identifikatory and CasoveZony must be non-null, but Otisky may be null; for example 3
		/// identifiers, 2 zones and no templates give 5.
		/// </summary>
		public int PocetDatKAktualizaci
		{
			get
			{
				int rlt = Identifikatory.Length + CasoveZony.Length;
				if (Otisky != null) {
					rlt += Otisky.Length;
				}
				return rlt;
			}
		}

		#endregion
	}
}
