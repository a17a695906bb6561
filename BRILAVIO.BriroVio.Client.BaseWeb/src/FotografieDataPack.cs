/*
 * Supplies the photo id of a person or vehicle as an embedded data pack. LoadData picks the
 * service that matches the parent's runtime type and asks it for the id. The web client class
 * below returns the same alias, "Fotografie".
 */
using System;
using BRILAVIO.BriroVio.Client.BaseObjects;
using BRILAVIO.BriroVio.Client.Base;
using BRILAVIO.BriroVio.Server.BaseService;
using BRILAVIO.BriroVio.Server.BaseDbObjects;
using BRILAVIO.BriroVio.Client.GlobalWeb;

namespace BRILAVIO.BriroVio.Client.BaseWeb
{
	[Serializable]
	public class FotografieDataPack : WebEmbeddedDataPack
	{
		protected override string GetPrvekAlias()
		{
			return "Fotografie";
		}

        /// <summary>
        /// Photo id of a person or vehicle parent; other parent types return null.
        /// </summary>
        protected override object LoadData(Guid idUser)
        {
            FotografieId f = null;
            if (ParentRecord is Osoba)
                f = new OsobaService().GetFotografieId((Osoba)ParentRecord);
            // These are two separate ifs rather than else-if, so a parent that matches neither
            // check leaves f at its initial null.
            if (ParentRecord is Vozidlo)
                f = new VozidloService().GetFotografieId((Vozidlo)ParentRecord);   
            return f;
        }
    }

    public class FotografieDataPackWeb : WebEmbeddedDataPackClient
    {
        protected override string GetPrvekAlias()
        {
            return "Fotografie";
        }
    }
}
