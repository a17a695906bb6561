/*
 * Supplies a batch's embedded list of definitions: the alias names the data pack, and LoadData
 * fetches the DavkaDefiniceItem entries for the parent batch record.
 */
using System;
using System.Collections.Generic;
using BRILAVIO.BriroVio.Client.BaseObjects;
using BRILAVIO.BriroVio.Client.Global;

namespace BRILAVIO.BriroVio.Client.ImportExport
{
	[Serializable]
    public class ImpExpDavkaDefiniceDataPack : EmbeddedDataPack
    {
		protected override string GetPrvekAlias()
        {
            return "DpImpExpDefinice";
        }

        protected override object LoadData(Guid idUser)
        {
            List<DavkaDefiniceItem> data = null;

            // ParentRecord must be an ImpExpDavka, or the cast throws. A null result is replaced
            // by an empty list, so callers never receive null.
            data = new ImpExpDavkaClient().GetDefinice((ImpExpDavka)base.ParentRecord);
            if (data == null) data = new List<DavkaDefiniceItem>();

            return data;
        }
    }
}
