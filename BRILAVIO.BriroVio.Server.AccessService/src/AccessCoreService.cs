using System.Collections.Generic;
using BRILAVIO.BriroVio.Client.Access;
using BRILAVIO.BriroVio.Server.BaseDbObjects;

namespace BRILAVIO.BriroVio.Server.AccessService
{
    /// <summary>
    /// Výkonná služba modulu Access obsahující metody pro práci s daty
    /// </summary>
    public class AccessCoreService : AccessCoreClient
    {
        /// <summary>
        /// Set once in a constructor and never reassigned here.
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
        public AccessCoreService()
            : base()
        {
            // Defaults to the shared static data access instance; the other constructor allows
            // injecting a different one.
            dataAccess = BaseDbObjects.BaseDataAccess.DataAccess;
        }
        /// <summary>
        /// Konstruktor
        /// </summary>
        /// <param name="dataAccess"></param>
        public AccessCoreService(BaseDataAccess dataAccess)
            : base()
        {
            this.dataAccess = dataAccess;
        }
        /// <summary>
        /// Metoda vrací List položek celkových hardwarových oprávnění v systému AccessControlSystem přihlášeného uživatele
        /// </summary>
        /// <returns></returns>
        public override List<PristupPravoHwItem> GetPristupPravoHW(Client.Core.Uzivatel uzivatel)
        {
            PristupPravoHwServerDataPack serverDataPack = new PristupPravoHwServerDataPack();
            // The pack loads rights according to its parent record type; here it is the user.
            serverDataPack.ParentRecord = uzivatel;
            serverDataPack.LoadData();

            // The cast assumes LoadData fills Data with a List of PristupPravoHwItem.
            return (List<PristupPravoHwItem>)serverDataPack.Data;
        }

        /// <summary>
        /// Metoda vrací List položek celkových hardwarových oprávnění v systému AccessControlSystem v daném svazku role
        /// </summary>
        /// <param name="role">Role</param>
        /// <returns></returns>
        public override List<PristupPravoHwItem> GetPristupPravoHW(Client.Core.Role role)
        {
            PristupPravoHwServerDataPack serverDataPack = new PristupPravoHwServerDataPack();
            // The same pack type serves the role overload, with the role as parent record.
            serverDataPack.ParentRecord = role;
            serverDataPack.LoadData();

            return (List<PristupPravoHwItem>)serverDataPack.Data;
        }

        /// <summary>
        /// Metoda vrací List položek celkových hardwarových oprávnění v systému AccessControlSystem daného Uživatele
        /// </summary>
        /// <returns></returns>
        public override List<PristupPravoHwItem> GetRealPristupPravoHW(Client.Core.Uzivatel uzivatel)
        {
            PristupPravoHwServerDataPack serverDataPack = new PristupPravoHwServerDataPack();
            // LoadData is not called here; GetHwStructPravaReal builds the result from the parent
            // record on its own.
            serverDataPack.ParentRecord = uzivatel;
            return serverDataPack.GetHwStructPravaReal();
        }
    }
}
