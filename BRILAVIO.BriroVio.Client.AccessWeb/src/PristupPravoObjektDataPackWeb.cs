/*
 * Loads the PristupPravoObjekt of an Osoba, Vozidlo or OrganizacniStruktura parent record for
 * embedding. The serializable pack tests the parent's runtime type and calls GetPristupPravoObjekt
 * with the matching cast, and the web client class only repeats the alias string.
 */
using BRILAVIO.BriroVio.Client.Access;
using BRILAVIO.BriroVio.Client.Base;
using BRILAVIO.BriroVio.Client.BaseObjects;
using BRILAVIO.BriroVio.Client.GlobalWeb;
using BRILAVIO.BriroVio.Server.AccessService;
using System;

namespace BRILAVIO.BriroVio.Client.AccessWeb
{
	#region PristupPravoObjektDataPack

	[Serializable]
	public class PristupPravoObjektDataPack : WebEmbeddedDataPack
	{
		protected override String GetPrvekAlias()
		{
			return "PristupPravoObjekt";
		}

		protected override Object LoadData(Guid idUser)
		{
			PristupPravoObjekt data = null;
			if (this.ParentRecord is Osoba)
			{
				// Casting null to PristupPravoObjektInfo gives the second argument a type for
				// overload resolution, so no info object is passed.
				data = (new PristupPravoObjektService() as PristupPravoObjektClient).GetPristupPravoObjekt(this.ParentRecord as Osoba, (PristupPravoObjektInfo)null);
			}
			if (this.ParentRecord is Vozidlo)
			{
				data = (new PristupPravoObjektService() as PristupPravoObjektClient).GetPristupPravoObjekt(this.ParentRecord as Vozidlo, (PristupPravoObjektInfo)null);
			}
			if (this.ParentRecord is OrganizacniStruktura)
			{
				data = (new PristupPravoObjektService() as PristupPravoObjektClient).GetPristupPravoObjekt(this.ParentRecord as OrganizacniStruktura, (PristupPravoObjektInfo)null);
			}
			// The result is null when the parent matches none of the three types or when the
			// service returns null.
			return data;
		}
	}
	#endregion PristupPravoObjektDataPack

	#region PristupPravoObjektDataPackWeb

	public class PristupPravoObjektDataPackWeb : WebEmbeddedDataPackClient
	{
		protected override String GetPrvekAlias()
		{
			return "PristupPravoObjekt";
		}
	}
	#endregion PristupPravoObjektDataPackWeb
}
