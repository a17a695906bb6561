/*
 * Serial line settings: the COM port number and a speed code from COMportSpeeds.
 */
using System;

namespace BRILAVIO.BriroVio.Server.CommServer.Api.KomunikacniLinky
{
	[Serializable]
	public class SeriovaLinkaInfo : BRILAVIOKomunikacniLinkaInfo
	{
		#region Public Fields

		public int COMPortNumber;
		public COMportSpeeds COMPortSpeed;

		#endregion

		#region Public Properties

		public override string NazevTypu
		{
			get
			{
				return "Access_KomunikacniLinkaTyp_Item0";
			}
		}

		#endregion
	}
}
