/*
 * Loads the ObjektIdentifikator of an Osoba or Vozidlo parent record for embedding and never hands
 * back null. The serializable pack picks the service call by the parent's runtime type, and the
 * web client class only repeats the alias string.
 */
using BRILAVIO.BriroVio.Client.Access;
using BRILAVIO.BriroVio.Client.Base;
using BRILAVIO.BriroVio.Client.BaseObjects;
using BRILAVIO.BriroVio.Client.GlobalWeb;
using BRILAVIO.BriroVio.Server.AccessService;
using System;
using System.Collections.Generic;

namespace BRILAVIO.BriroVio.Client.AccessWeb
{
	#region ObjektIdentifikatorDataPack

	[Serializable]
	public class ObjektIdentifikatorDataPack : WebEmbeddedDataPack
	{
		protected override String GetPrvekAlias()
		{
			return "ObjektIdentifikator";
		}

		protected override Object LoadData(Guid idUser)
		{
			ObjektIdentifikator data = null;
			// Each type test calls GetObjektIdentifikator with the parent cast to that exact type,
			// and a parent of any other type skips both calls.
			if (this.ParentRecord is Osoba)
			{
				data = (new AccessBaseService() as AccessBaseClient).GetObjektIdentifikator(this.ParentRecord as Osoba);
			}
			if (this.ParentRecord is Vozidlo)
			{
				data = (new AccessBaseService() as AccessBaseClient).GetObjektIdentifikator(this.ParentRecord as Vozidlo);
			}
			// This covers both a skipped lookup and a null service answer, so callers get an
			// object with two empty Identifikator lists instead of null.
			if (data == null)
			{
				data = new ObjektIdentifikator(new List<Identifikator>(), new List<Identifikator>());
			}
			return data;
		}
	}
	#endregion ObjektIdentifikatorDataPack

	#region ObjektIdentifikatorDataPackWeb

	public class ObjektIdentifikatorDataPackWeb : WebEmbeddedDataPackClient
	{
		protected override String GetPrvekAlias()
		{
			return "ObjektIdentifikator";
		}
	}
	#endregion ObjektIdentifikatorDataPackWeb
}
