/*
 * Line settings for a converter reached over the network, adding an IP address and port to the
 * common base.
 */
using System;

namespace BRILAVIO.BriroVio.Server.CommServer.Api.KomunikacniLinky
{
	[Serializable]
	public class AperioConvertorLinkaInfo : KomunikacniLinkaInfo
	{
		#region Public Fields

		public System.Net.IPAddress IPAddress;
		public int Port;

		#endregion

		#region Public Properties

		public override string NazevTypu
		{
			get
			{
				// A fixed constant, so it is the same for every instance.
				return "Access_KomunikacniLinkaTyp_Item2";
			}
		}

		#endregion
	}
}
