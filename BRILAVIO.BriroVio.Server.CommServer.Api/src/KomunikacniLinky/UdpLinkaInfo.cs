/*
 * Abstract base for UDP lines, holding the device endpoint, an optional router endpoint and a
 * refresh interval.
 */
using System;

namespace BRILAVIO.BriroVio.Server.CommServer.Api.KomunikacniLinky
{
	[Serializable]
	public abstract class UdpLinkaInfo : BRILAVIOKomunikacniLinkaInfo
	{
		#region Public Fields

		public System.Net.IPAddress IPAddress;
		public int Port;

		#endregion

		#region Public Fields

		/// <summary>
		/// Router endpoint kept separately from the device endpoint above.
		/// </summary>
		public System.Net.IPAddress RouterIPAddress;
		public int RouterPort;

		public bool CBC;
		public TimeSpan Refresh;

		#endregion
	}
}
