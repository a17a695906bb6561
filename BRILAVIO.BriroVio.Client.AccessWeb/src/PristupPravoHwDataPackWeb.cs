/*
 * Loads the PristupPravoHwItem list of a Uzivatel or Role parent record for embedding. The
 * serializable pack chooses the AccessCoreClient call by the parent's runtime type, and the web
 * client class only repeats the alias string.
 */
using BRILAVIO.BriroVio.Client.Access;
using BRILAVIO.BriroVio.Client.BaseObjects;
using BRILAVIO.BriroVio.Client.GlobalWeb;
using BRILAVIO.BriroVio.Client.Core;
using BRILAVIO.BriroVio.Server.AccessService;
using System;
using System.Collections.Generic;

namespace BRILAVIO.BriroVio.Client.AccessWeb
{
	#region PristupPravoHwDataPack

	[Serializable]
	public class PristupPravoHwDataPack : WebEmbeddedDataPack
	{
		protected override String GetPrvekAlias()
		{
			return "PristupPravoHW";
		}

		protected override Object LoadData(Guid idUser)
		{
			List<PristupPravoHwItem> data = null;
			if (this.ParentRecord is Uzivatel)
			{
				data = (new AccessCoreService() as AccessCoreClient).GetPristupPravoHW(this.ParentRecord as Uzivatel);
			}
			if (this.ParentRecord is Role)
			{
				data = (new AccessCoreService() as AccessCoreClient).GetPristupPravoHW(this.ParentRecord as Role);
			}
			// There is no fallback here: a parent that is neither Uzivatel nor Role, or a null
			// service answer, yields null.
			return data;
		}
	}
	#endregion PristupPravoHwDataPack

	#region PristupPravoHwDataPackWeb

	public class PristupPravoHwDataPackWeb : WebEmbeddedDataPackClient
	{
		protected override String GetPrvekAlias()
		{
			return "PristupPravoHW";
		}
	}
	#endregion PristupPravoHwDataPackWeb
}
