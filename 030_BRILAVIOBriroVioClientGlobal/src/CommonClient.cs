using System;

using BRILAVIO.BriroVio.Client.BaseObjects;

namespace BRILAVIO.BriroVio.Client.Global
{
	/// <summary>
	/// Třída pro volání funkcí na serveru na úrovni celé aplikace
	/// </summary>
	public class CommonClient : MarshalByRefObject
	{
	}
}
