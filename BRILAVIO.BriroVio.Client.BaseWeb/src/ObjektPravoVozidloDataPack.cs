/*
 * Loads the vehicle-type object rights of a user or role as an embedded data pack. It calls the
 * ObjektPravo service with PravoObjektType.Vozidlo. The web client class below returns the same
 * alias, "ObjektPravoVozidlo".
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
    public class ObjektPravoVozidloDataPack : WebEmbeddedDataPack
    {
        protected override string GetPrvekAlias()
        {
            return "ObjektPravoVozidlo";
        }

        /// <summary>
        /// Vehicle rights for a user or role parent; any other parent type returns null.
        /// </summary>
        protected override object LoadData(Guid idUser)
        {
            ObjektPravo u = null;
            // This mirrors ObjektPravoOsobaDataPack.LoadData, and only the PravoObjektType
            // argument differs. Both branches call the same service method and differ only in how
            // the parent is cast.
            if (ParentRecord is Uzivatel)
                u = ((ObjektPravoClient)(new ObjektPravoService())).GetObjektPravo((Uzivatel)ParentRecord, PravoObjektType.Vozidlo);
            if (ParentRecord is Role)
                u = ((ObjektPravoClient)(new ObjektPravoService())).GetObjektPravo((Role)ParentRecord, PravoObjektType.Vozidlo);
            return u;
        }
    }


    /// obecne pouziti
    public class ObjektPravoVozidloDataPackWeb : WebEmbeddedDataPackClient
    {
        protected override string GetPrvekAlias()
        {
            return "ObjektPravoVozidlo";
        }
    }
}
