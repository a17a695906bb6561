/*
 * Loads the person linked to a user record as the content of the UzivatelOsoba embedded pack, and
 * pairs it with a client class for the same alias.
 */
using System;
using BRILAVIO.BriroVio.Client.BaseObjects;
using BRILAVIO.BriroVio.Client.Base;
using BRILAVIO.BriroVio.Client.Core;
using BRILAVIO.BriroVio.Server.BaseService;
using BRILAVIO.BriroVio.Server.BaseDbObjects;
using BRILAVIO.BriroVio.Client.GlobalWeb;

namespace BRILAVIO.BriroVio.Client.BaseWeb
{
	[Serializable]
	public class UzivatelOsobaDataPack : WebEmbeddedDataPack
	{
		protected override string GetPrvekAlias()
		{
			return "UzivatelOsoba";
		}

        protected override object LoadData(Guid idUser)
        {
            UzivatelOsoba u = null;
            if (ParentRecord is Uzivatel)
                u = ((BaseUzivatelClient)(new BaseUzivatelService())).GetOsoba((Uzivatel)ParentRecord);
            // A parent that is not a Uzivatel, or a user with no linked person, still yields a
            // UzivatelOsoba built with null, so LoadData never returns null.
            if (u == null)
                u = new UzivatelOsoba(null);
            return u;
        }
    }


    /// obecne pouziti
    public class UzivatelOsobaDataPackWeb : WebEmbeddedDataPackClient
    {
        protected override string GetPrvekAlias()
        {
            return "UzivatelOsoba";
        }
    }
}
