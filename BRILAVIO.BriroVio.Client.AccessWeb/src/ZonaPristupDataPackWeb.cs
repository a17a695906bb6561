/*
 * Loads the ZonaPristupItem list of a Zona parent record from the ZonaService client for
 * embedding. The web client class only repeats the alias string.
 */
using BRILAVIO.BriroVio.Client.Access;
using BRILAVIO.BriroVio.Client.BaseObjects;
using BRILAVIO.BriroVio.Client.GlobalWeb;
using BRILAVIO.BriroVio.Server.AccessService;
using System;
using System.Collections.Generic;

namespace BRILAVIO.BriroVio.Client.AccessWeb
{
	#region ZonaPristupDataPack

	[Serializable]
	public class ZonaPristupDataPack : WebEmbeddedDataPack
	{
		protected override String GetPrvekAlias()
		{
			return "ZonaPristup";
		}

		protected override Object LoadData(Guid idUser)
		{
			List<ZonaPristupItem> data = null;
			// The as cast turns a parent of any other type into null before GetPristup sees it,
			// and a null list is passed on unchanged.
			data = (new ZonaService() as ZonaClient).GetPristup(this.ParentRecord as Zona);
			return data;
		}
	}
	#endregion ZonaPristupDataPack

	#region ZonaPristupDataPackWeb

	public class ZonaPristupDataPackWeb : WebEmbeddedDataPackClient
	{
		protected override String GetPrvekAlias()
		{
			return "ZonaPristup";
		}
	}
	#endregion ZonaPristupDataPackWeb
}
