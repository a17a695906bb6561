/*
 * Serializable fingerprint template for one holder and finger number.
 */
using System;

namespace BRILAVIO.BriroVio.Server.CommServer.Api
{
	[Serializable]
	public class OtiskRow
	{
		#region Public Fields

		public Guid Id_Drzitel;
		public int CisloOtisku;
		public byte[] Template;

		#endregion
	}
}
