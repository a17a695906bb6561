using System;

using BRILAVIO.BriroVio.Client.BaseObjects;

namespace BRILAVIO.BriroVio.Client.Global
{
	/// <summary>
	/// Třída implementující základní operace na záznamy v databázi
	/// </summary>
	public class RecordClient : MarshalByRefObject
	{
	}
}
