/*
 * Serves a user's person record on the server by overriding the client-side GetOsoba. A server
 * data pack is given the user as its parent record and loaded, and its data is cast back to
 * UzivatelOsoba. The exposed data layer comes either from the static BaseDataAccess.DataAccess or
 * from the constructor argument.
 */
using BRILAVIO.BriroVio.Client.Base;
using BRILAVIO.BriroVio.Client.BaseObjects;
using BRILAVIO.BriroVio.Client.Core;
using BRILAVIO.BriroVio.Client.Global;
using BRILAVIO.BriroVio.Server.BaseDbObjects;
using BRILAVIO.BriroVio.Server.BaseDbObjects.BaseClientObjects;

namespace BRILAVIO.BriroVio.Server.BaseService
{
    public class BaseUzivatelService : BaseUzivatelClient
    {
        #region fields
        private BaseDataAccess dataAccess;
        #endregion

        #region properties

        /// <summary>
        /// Sprístup k datám.
        /// </summary>
        public BaseDataAccess DataAccess
        {
            get { return dataAccess; }
        }
        #endregion

        #region ctor
        /// <summary>
        /// Defaultní konstruktor.
        /// </summary>
        public BaseUzivatelService()
        {
            // Binds to whatever the static BaseDataAccess.DataAccess returns at construction time;
            // later changes to that static do not reach an instance already built.
            this.dataAccess = BaseDataAccess.DataAccess;
        }

        /// <summary>
        /// Konstruktor obsahující datovou vrstvu.
        /// </summary>
        /// <param name="dataAccess"></param>
        public BaseUzivatelService(BaseDataAccess dataAccess)
        {
            this.dataAccess = dataAccess;
        }
        #endregion

        #region public Functions

        public override UzivatelOsoba GetOsoba(Uzivatel uzivatel)
        {
            
            UzivatelOsobaServerDataPack dataPack = new UzivatelOsobaServerDataPack();
            dataPack.ParentRecord = uzivatel;
            // ParentRecord is assigned before LoadData so the load has the user to work from; the
            // cast on return throws if the pack's Data holds another type.
            dataPack.LoadData();  
            return (UzivatelOsoba)dataPack.Data;
        }
        #endregion
    }
}
