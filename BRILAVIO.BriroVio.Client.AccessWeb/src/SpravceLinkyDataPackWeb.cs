/*
 * Loads the KomunikacniLinka list of a SpravceZarizeni parent record through the
 * SpravceZarizeniService client for embedding. The web client class only repeats the alias string.
 */
using BRILAVIO.BriroVio.Client.Access;
using BRILAVIO.BriroVio.Client.BaseObjects;
using BRILAVIO.BriroVio.Client.GlobalWeb;
using BRILAVIO.BriroVio.Server.AccessService;
using System;
using System.Collections.Generic;

namespace BRILAVIO.BriroVio.Client.AccessWeb
{
	#region SpravceLinkyDataPack

	[Serializable]
	public class SpravceLinkyDataPack : WebEmbeddedDataPack
	{
		protected override String GetPrvekAlias()
		{
			return "SpravceLinky";
		}

		protected override Object LoadData(Guid idUser)
		{
			List<KomunikacniLinka> data = null;
			data = (new SpravceZarizeniService() as SpravceZarizeniClient).GetLinky(ParentRecord as SpravceZarizeni);
			// A null service answer becomes an empty list, so this LoadData never returns null.
			if (data == null)
			{
				data = new List<KomunikacniLinka>();
			}
			return data;
		}
	}
	#endregion SpravceLinkyDataPack

	#region SpravceLinkyDataPackWeb

	public class SpravceLinkyDataPackWeb : WebEmbeddedDataPackClient
	{
		protected override String GetPrvekAlias()
		{
			return "SpravceLinky";
		}
	}
	#endregion SpravceLinkyDataPackWeb
}
