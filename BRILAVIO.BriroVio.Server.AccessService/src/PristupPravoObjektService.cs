/*
 * Supplies access-rights objects (PristupPravoObjekt) for a person, a vehicle or an
 * organisational-structure node. Each GetPristupPravoObjekt overload fills a
 * PristupPravoObjektServerDataPack with the parent record and the access info, calls LoadData, and
 * returns the pack's Data cast to PristupPravoObjekt. The GetRealPristupPravoObjekt overloads add
 * nothing and return the base class's result.
 */
using System.Collections.Generic;
using BRILAVIO.BriroVio.Client.Access;
using BRILAVIO.BriroVio.Client.Base;
using BRILAVIO.BriroVio.Server.BaseDbObjects;
using BRILAVIO.BriroVio.Server.BaseDbObjects.BaseClientObjects;
using BRILAVIO.BriroVio.Client.BaseObjects;
using BRILAVIO.BriroVio.Client.Global;
using BRILAVIO.BriroVio.Server.GlobalService;

namespace BRILAVIO.BriroVio.Server.AccessService
{
    public class PristupPravoObjektService:PristupPravoObjektClient
    {
        /// <summary>
        /// ParentRecord and PristupInfo must both be set before LoadData, because the pack loads
        /// from them. The cast throws if Data is not a PristupPravoObjekt.
        /// </summary>
        public override PristupPravoObjekt GetPristupPravoObjekt(Osoba osoba, PristupPravoObjektInfo info)
        {

            PristupPravoObjektServerDataPack svrData = new PristupPravoObjektServerDataPack();
            svrData.ParentRecord = osoba;
            svrData.PristupInfo = info;

            svrData.LoadData();

            return (PristupPravoObjekt)svrData.Data;
        }

        /// <summary>
        /// Same sequence as the person overload, with the vehicle as the parent record.
        /// </summary>
        public override PristupPravoObjekt GetPristupPravoObjekt(Vozidlo vozidlo, PristupPravoObjektInfo info)
        {

            PristupPravoObjektServerDataPack svrData = new PristupPravoObjektServerDataPack();
            svrData.ParentRecord = vozidlo;
            svrData.PristupInfo = info;

            svrData.LoadData();

            return (PristupPravoObjekt)svrData.Data;
        }

        /// <summary>
        /// Same sequence again, with the organisational-structure node as the parent record.
        /// </summary>
        public override PristupPravoObjekt GetPristupPravoObjekt(OrganizacniStruktura organizacniStruktura, PristupPravoObjektInfo info)
        {

            PristupPravoObjektServerDataPack svrData = new PristupPravoObjektServerDataPack();
            svrData.ParentRecord = organizacniStruktura;
            svrData.PristupInfo = info;

            svrData.LoadData();

            return (PristupPravoObjekt)svrData.Data;
        }

        /// <summary>
        /// These three overrides pass straight through to the base implementation for each parent
        /// type.
        /// </summary>
        public override List<PristupPravoItem> GetRealPristupPravoObjekt(Osoba osoba)
        {
            return base.GetRealPristupPravoObjekt(osoba);
        }

        public override List<PristupPravoItem> GetRealPristupPravoObjekt(Vozidlo vozidlo)
        {
            return base.GetRealPristupPravoObjekt(vozidlo);
        }

        public override List<PristupPravoItem> GetRealPristupPravoObjekt(OrganizacniStruktura organizacniStruktura)
        {
            return base.GetRealPristupPravoObjekt(organizacniStruktura);
        }
    }
}
