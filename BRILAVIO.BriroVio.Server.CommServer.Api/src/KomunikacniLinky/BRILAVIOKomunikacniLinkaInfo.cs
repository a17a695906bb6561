/*
 * Intermediate base that adds two flags shared by the serial and UDP line types.
 */
using System;

namespace BRILAVIO.BriroVio.Server.CommServer.Api.KomunikacniLinky
{
	[Serializable]
	public abstract class BRILAVIOKomunikacniLinkaInfo : KomunikacniLinkaInfo
	{
		public bool CBC;
		public bool CastecnaAktualizace;
	}
}
