// Stand-in for the online licence web service client (the web reference "wsLicense"): no licence
// service is reachable from here, so every request is refused.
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
