/*
 * Serializable device manager record: identity, name, communication lines and remote
 * administration address, port and flag.
 */
using System;

namespace BRILAVIO.BriroVio.Server.CommServer.Api
{
	[Serializable]
	public class SpravceZarizeniInfo
	{
		#region Public Fields

		public Guid Id;
		public KomunikacniLinkaInfo[] KomunikacniLinky;
		public System.Net.IPAddress IPadresa;
		public int RemoteAdminPort;
		public string Nazev;
		public bool RemoteAdminNet;

		#endregion
	}
}
