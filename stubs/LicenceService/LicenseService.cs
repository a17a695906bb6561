// Stand-in for the online licence web service (the web reference "wsLicense" of the Windows client): no
// licence service is reachable from here, so it always refuses: every request throws and no licence is made.
using System;

namespace BRILAVIO.BriroVio.Client.GlobalWin.wsLicense
{
    public class LicenseService
    {
        /// <summary>
        /// Odmítne každý požadavek: licenční služba není dostupná.
        /// </summary>
        public string GetLicense(string requestXml)
        {
            throw new InvalidOperationException("Licenční služba není dostupná.");
        }
    }
}
