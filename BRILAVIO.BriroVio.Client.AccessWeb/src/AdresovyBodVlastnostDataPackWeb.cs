/*
 * Supplies the AdresovyBodVlastnost list of an AdresovyBod parent record as embedded data. The
 * serializable pack fetches it from the AdresovyBodService client, and the web client class only
 * repeats the pack's alias string.
 */
using BRILAVIO.BriroVio.Client.Access;
using BRILAVIO.BriroVio.Client.BaseObjects;
using BRILAVIO.BriroVio.Client.GlobalWeb;
using BRILAVIO.BriroVio.Server.AccessService;
using System;
using System.Collections.Generic;

namespace BRILAVIO.BriroVio.Client.AccessWeb
{
	#region AdresovyBodVlastnostDataPack
	[Serializable]
	public class AdresovyBodVlastnostDataPack : WebEmbeddedDataPack
	{
		protected override String GetPrvekAlias()
		{
			return "AdresovyBodVlastnost";
		}

		protected override Object LoadData(Guid idUser)
		{
			List<AdresovyBodVlastnost> data = null;
			// The as cast turns a parent of any other type into null before GetVlastnosti sees it,
			// and whatever the service returns, null included, is passed on unchanged.
			data = (new AdresovyBodService() as AdresovyBodClient).GetVlastnosti(this.ParentRecord as AdresovyBod);
			return data;
		}
	}
	#endregion AdresovyBodVlastnostDataPack

	#region AdresovyBodVlastnostDataPackWeb

	public class AdresovyBodVlastnostDataPackWeb : WebEmbeddedDataPackClient
	{
		protected override String GetPrvekAlias()
		{
			return "AdresovyBodVlastnost";
		}
	}
	#endregion AdresovyBodVlastnostDataPackWeb
}
