/*
 * Concrete UDP line type that adds nothing but its fixed type key.
 */
using System;

namespace BRILAVIO.BriroVio.Server.CommServer.Api.KomunikacniLinky.UdpLinky
{
	[Serializable]
	public class EthernetConvertorLinkaInfo : UdpLinkaInfo
	{
		#region Public Properties

		public override string NazevTypu
		{
			get
			{
				return "Access_KomunikacniLinkaTyp_Item1";
			}
		}

		#endregion
	}
}
