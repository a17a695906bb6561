/*
 * Loads the PristupPravoItem list of an Identifikator parent record for embedding. The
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
	#region PristupPravoIdentifikatorDataPack

	[Serializable]
	public class PristupPravoIdentifikatorDataPack : WebEmbeddedDataPack
	{
		protected override String GetPrvekAlias()
		{
			return "PristupPravoIdentifikator";
		}

		protected override Object LoadData(Guid idUser)
		{
			List<PristupPravoItem> data = null;
			// The as cast turns a parent of any other type into null before GetPristupPravo sees
			// it, and a null result is returned without a fallback.
			data = (new PristupPravoService() as PristupPravoClient).GetPristupPravo(this.ParentRecord as Identifikator);
			return data;
		}
	}
	#endregion PristupPravoIdentifikatorDataPack

	#region PristupPravoIdentifikatorDataPackWeb

	public class PristupPravoIdentifikatorDataPackWeb : WebEmbeddedDataPackClient
	{
		protected override String GetPrvekAlias()
		{
			return "PristupPravoIdentifikator";
		}
	}
	#endregion PristupPravoIdentifikatorDataPackWeb
}
