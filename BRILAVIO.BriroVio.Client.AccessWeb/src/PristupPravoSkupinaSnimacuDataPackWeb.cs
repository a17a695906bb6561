/*
 * Loads the PristupPravoItem list of a SkupinaSnimacu parent record for embedding. The
 * serializable pack queries the PristupPravoService client, and the web client class only repeats
 * the alias string.
 */
using BRILAVIO.BriroVio.Client.Access;
using BRILAVIO.BriroVio.Client.BaseObjects;
using BRILAVIO.BriroVio.Client.GlobalWeb;
using BRILAVIO.BriroVio.Server.AccessService;
using System;
using System.Collections.Generic;

namespace BRILAVIO.BriroVio.Client.AccessWeb
{
	#region PristupPravoSkupinaSnimacuDataPack

	[Serializable]
	public class PristupPravoSkupinaSnimacuDataPack : WebEmbeddedDataPack
	{
		protected override String GetPrvekAlias()
		{
			return "PristupPravoSkupinaSnimacu";
		}

		protected override Object LoadData(Guid idUser)
		{
			List<PristupPravoItem> data = null;
			// The as cast turns a parent of any other type into null before the call, and a null
			// result is passed on unchanged.
			data = (new PristupPravoService() as PristupPravoClient).GetPristupPravo(this.ParentRecord as SkupinaSnimacu);
			return data;
		}
	}
	#endregion PristupPravoSkupinaSnimacuDataPack

	#region PristupPravoSkupinaSnimacuDataPackWeb

	public class PristupPravoSkupinaSnimacuDataPackWeb : WebEmbeddedDataPackClient
	{
		protected override String GetPrvekAlias()
		{
			return "PristupPravoSkupinaSnimacu";
		}
	}
	#endregion PristupPravoSkupinaSnimacuDataPackWeb
}
