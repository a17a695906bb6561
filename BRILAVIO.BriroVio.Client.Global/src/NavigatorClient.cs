using System;

using BRILAVIO.BriroVio.Client.BaseObjects;

namespace BRILAVIO.BriroVio.Client.Global
{
	/// <summary>
	/// Třída pro vytažení a zauložení informací zobrazených v navigátoru
	/// </summary>
	public class NavigatorClient : MarshalByRefObject
	{
		// Členy přepisuje NavigatorService na serveru.
		public virtual Navigator Get(Guid idUser) { throw new NotImplementedException(); }
		public virtual void ClearLastSection(Guid idUser) { throw new NotImplementedException(); }
		public virtual void Save(Guid idUser, Navigator navigator) { throw new NotImplementedException(); }
	}
}
