/*
 * Loads the PristupPravoItem list of a SkupinaOpravneni parent record for embedding. The
 * serializable pack queries the PristupPravoService client, and
 * PristupPravoSkupinaOpravneniPackWeb only repeats the alias string.
 */
using BRILAVIO.BriroVio.Client.Access;
using BRILAVIO.BriroVio.Client.BaseObjects;
using BRILAVIO.BriroVio.Client.GlobalWeb;
using BRILAVIO.BriroVio.Server.AccessService;
using System;
using System.Collections.Generic;

namespace BRILAVIO.BriroVio.Client.AccessWeb
{
	#region PristupPravoSkupinaOpravneniDataPack

	[Serializable]
	public class PristupPravoSkupinaOpravneniDataPack : WebEmbeddedDataPack
	{
		protected override String GetPrvekAlias()
		{
			return "PristupPravoSkupinaOpravneni";
		}

		protected override Object LoadData(Guid idUser)
		{
			List<PristupPravoItem> data = null;
			// This shares GetPristupPravo with the Identifikator and SkupinaSnimacu packs but
			// passes the parent as SkupinaOpravneni, and a null result is not replaced.
			data = (new PristupPravoService() as PristupPravoClient).GetPristupPravo(this.ParentRecord as SkupinaOpravneni);
			return data;
		}
	}
	#endregion PristupPravoSkupinaOpravneniDataPack

	#region PristupPravoSkupinaOpravneniPackWeb

	public class PristupPravoSkupinaOpravneniPackWeb : WebEmbeddedDataPackClient
	{
		protected override String GetPrvekAlias()
		{
			return "PristupPravoSkupinaOpravneni";
		}
	}
	#endregion PristupPravoSkupinaOpravneniPackWeb
}
