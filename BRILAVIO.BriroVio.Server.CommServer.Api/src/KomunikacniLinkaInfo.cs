/*
 * Common base for communication line settings: identity, change time, the attached addressable
 * points and the update interval and mode.
 */
using System;

namespace BRILAVIO.BriroVio.Server.CommServer.Api
{
	[Serializable]
	public abstract class KomunikacniLinkaInfo
	{
		#region Public Fields

		public Guid Id;
		public DateTime Changed;
		public AdresovyBodInfo[] AdresoveBody;
		public TimeSpan IntervalAktualizace;
		public Guid ModAktualizaceId;

		#endregion

		#region Public Properties

		/// <summary>
		/// Each concrete line type returns its own fixed key string.
		/// </summary>
		public abstract string NazevTypu
		{
			get;
		}

		#endregion
	}
}
