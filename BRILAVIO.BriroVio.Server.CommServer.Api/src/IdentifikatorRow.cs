/*
 * Serializable holder record with its identifiers, PIN and five arrays of access flags, modes,
 * validity bounds and mode bytes.
 */
using System;

namespace BRILAVIO.BriroVio.Server.CommServer.Api
{
	[Serializable]
	public class IdentifikatorRow
	{
		#region Public Fields

		public Guid ID_Drzitel;
		public string InterniCislo;
		public string Drzitel;
		public string PIN;
		public bool[] PristupS;
		public Guid[] IdModS;
		public DateTime?[] PlatnostOdS;
		public DateTime?[] PlatnostDoS;
		public byte?[] RezimS;

		#endregion
	}
}
