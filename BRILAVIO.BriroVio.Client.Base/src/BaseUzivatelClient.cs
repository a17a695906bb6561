/*
 * Gives a base that can be used by reference across application-domain boundaries, with a virtual
 * GetOsoba mapping a Uzivatel to a UzivatelOsoba.
 */
using System;
using BRILAVIO.BriroVio.Client.BaseObjects;
using System.Data.Common;
using BRILAVIO.BriroVio.Client.Global;
using BRILAVIO.BriroVio.Client.Core;


namespace BRILAVIO.BriroVio.Client.Base
{
	public class BaseUzivatelClient : MarshalByRefObject
	{
		public virtual UzivatelOsoba GetOsoba(Uzivatel uzivatel) { throw new NotImplementedException(); }
	}
}
