using BRILAVIO.BriroVio.Client.Access;

namespace BRILAVIO.BriroVio.Client.AccessWin
{
    /// <summary>
    /// Správce modulu Přístup klienta: globální konfigurace přístupu (jas, citlivost a minimální
    /// kvalita snímače otisků), načtená ze serveru při prvním čtení.
    /// </summary>
    public class AccessManager
    {
        private static AccessManager objectAM;

        public static AccessManager ObjectAM
        {
            get
            {
                if (objectAM == null)
                    objectAM = new AccessManager();
                return objectAM;
            }
        }

        private GlobalniKonfigurace globalniKonfigurace;

        public GlobalniKonfigurace GlobalniKonfigurace
        {
            get
            {
                if (globalniKonfigurace == null)
                    globalniKonfigurace = new PristupPravoClient().GetGlobalConfig();
                return globalniKonfigurace;
            }
        }
    }
}
