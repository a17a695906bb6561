/*
 * Serializable description of one firmware package: version, update type and payload text.
 */
using System;

namespace BRILAVIO.BriroVio.Server.CommServer.Api
{
	[Serializable]
	public class FirmwareUpdateInfo
	{
		#region Public Fields

		public string Verze;
		public UpdateTyp UpdateTyp;
		public string UpdateHexa;

		#endregion

		#region Object Members

		/// <summary>
		/// Produces the version and the enum name, for example "2.1 Zavadec".
		/// </summary>
		public override string ToString()
		{
			return Verze + " " + UpdateTyp;
		}

		#endregion
	}
}
