using BRILAVIO.BriroVio.Client.Access;
using BRILAVIO.BriroVio.Server.BaseDbObjects;

namespace BRILAVIO.BriroVio.Server.AccessService
{
    /// <summary>
    /// Výkonná služba modulu Access obsahující metody pro práci s daty
    /// </summary>
    public class AccessBaseService : AccessBaseClient
    {
        /// <summary>
        /// Set once in a constructor and never reassigned, so every call on this instance uses the
        /// same data access object.
        /// </summary>
        private BaseDataAccess dataAccess;

        /// <summary>
        /// Pristupová služba k medoduliu Base
        /// </summary>
        public BaseDataAccess DataAccess
        {
            get { return dataAccess; }
        }

        /// <summary>
        /// Konstruktor
        /// </summary>
        public AccessBaseService()
            : base()
        {
            // The parameterless constructor takes the shared static BaseDataAccess.DataAccess
            // instance; the other constructor lets a caller supply its own.
            dataAccess = BaseDbObjects.BaseDataAccess.DataAccess;
        }
        /// <summary>
        /// Konstruktor
        /// </summary>
        /// <param name="dataAccess"></param>
        public AccessBaseService(BaseDataAccess dataAccess)
            : base()
        {
            this.dataAccess = dataAccess;
        }

                /// <summary>
        /// Vrací Objeket Identifikátor všech automobilů dané osoby
        /// </summary>
        /// <param name="osoba">konrétní osoba</param>
        public override ObjektIdentifikator GetObjektIdentifikator(Client.Base.Osoba osoba)
        {
            // A new data pack is built per call, so no loaded state is shared between calls.
            ObjektIdentifikatorServerDataPack serverDataPack = new ObjektIdentifikatorServerDataPack();
            // ParentRecord must be set before LoadData, because it selects which person's
            // identifiers are loaded.
            serverDataPack.ParentRecord = osoba;
            serverDataPack.LoadData();

            // The cast throws if the pack's Data is not an ObjektIdentifikator.
            return (ObjektIdentifikator)serverDataPack.Data;
        }

        /// <summary>
        /// Vrací Objeket Identifikátor daného automobilu
        /// </summary>
        /// <param name="vozidlo">konrétní automobil</param>
        public override ObjektIdentifikator GetObjektIdentifikator(Client.Base.Vozidlo vozidlo)
        {
            ObjektIdentifikatorServerDataPack serverDataPack = new ObjektIdentifikatorServerDataPack();
            // Same flow as the person overload, with the vehicle as the parent record.
            serverDataPack.ParentRecord = vozidlo;
            serverDataPack.LoadData();

            return (ObjektIdentifikator)serverDataPack.Data;
        }
    }
}
