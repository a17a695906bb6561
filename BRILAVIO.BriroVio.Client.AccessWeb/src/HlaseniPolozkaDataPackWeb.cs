/*
 * Supplies the HlaseniPolozka list of a Hlaseni parent record as embedded data. The serializable
 * pack fetches it through the HlaseniService client, and the web client class only repeats the
 * pack's alias string.
 */
using BRILAVIO.BriroVio.Client.Access;
using BRILAVIO.BriroVio.Client.BaseObjects;
using BRILAVIO.BriroVio.Client.GlobalWeb;
using BRILAVIO.BriroVio.Server.AccessService;
using System;
using System.Collections.Generic;

namespace BRILAVIO.BriroVio.Client.AccessWeb
{
	#region HlaseniPolozkaDataPack

	[Serializable]
	public class HlaseniPolozkaDataPack : WebEmbeddedDataPack
	{
		protected override String GetPrvekAlias()
		{
			return "HlaseniPolozka";
		}

		protected override Object LoadData(Guid idUser)
		{
			List<HlaseniPolozka> data = null;
			// The service result is returned as is, so a null list is not replaced by an empty one
			// here.
			data = (new HlaseniService() as HlaseniClient).GetPolozky(this.ParentRecord as Hlaseni);
			return data;
		}
	}
	#endregion HlaseniPolozkaDataPack

	#region HlaseniPolozkaDataPackWeb

	public class HlaseniPolozkaDataPackWeb : WebEmbeddedDataPackClient
	{
		protected override String GetPrvekAlias()
		{
			return "HlaseniPolozka";
		}
	}
	#endregion HlaseniPolozkaDataPackWeb
}
