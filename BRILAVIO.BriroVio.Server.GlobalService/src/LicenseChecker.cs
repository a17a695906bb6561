using System;
using System.Collections.Generic;
using System.Data;
using System.Data.Common;

using BRILAVIO.BriroVio.Client.Global;
using BRILAVIO.BriroVio.Server.BaseDbObjects;
using BRILAVIO.LicenseCommon;

namespace BRILAVIO.BriroVio.Server.GlobalService
{
    /// <summary>
    /// Stav licence serveru: licence uložená v databázi (tabulka Licence). Bez uložené licence je
    /// výsledek LicenceNotAvailable (demo provoz). Podpis uložené licence server ověřit neumí (klíč
    /// výrobce tu není), taková licence tedy kontrolou neprojde (Corrupted); LicenseOk je pak false.
    /// </summary>
    public class LicenseChecker
    {
        private static LicenseChecker objectLCh;
        private static object lockObject = new object();

        private BaseDataAccess dataAccess;
        private LicenceExecResult lastResult = LicenceExecResult.None;
        private License licenseActual;

        public static LicenseChecker ObjectLCh
        {
            get
            {
                lock (lockObject)
                {
                    if (objectLCh == null)
                    {
                        objectLCh = new LicenseChecker(BaseDataAccess.DataAccess);
                        objectLCh.Check();
                    }
                    return objectLCh;
                }
            }
        }

        public LicenseChecker(BaseDataAccess dataAccess)
        {
            this.dataAccess = dataAccess;
        }

        /// <summary>
        /// Licence prošla poslední kontrolou.
        /// </summary>
        public bool LicenseOk
        {
            get { return lastResult == LicenceExecResult.OK; }
        }

        /// <summary>
        /// Platná licence (jen když LicenseOk).
        /// </summary>
        public License LicenseActual
        {
            get { return LicenseOk ? licenseActual : null; }
        }

        public LicenceExecResult LastResult
        {
            get { return lastResult; }
        }

        /// <summary>
        /// Znovu přečte uloženou licenci a ověří ji.
        /// </summary>
        public LicenceExecResult Check()
        {
            licenseActual = null;
            string text = GetStoredLicence();
            if (string.IsNullOrEmpty(text))
            {
                lastResult = LicenceExecResult.LicenceNotAvailable;
            }
            else if (new LicenseMethods().XmlStringToLicense(text, out licenseActual) != LicenseResult.OK || !IsSignatureValid(licenseActual))
            {
                lastResult = LicenceExecResult.Corrupted;
            }
            else
            {
                lastResult = LicenceExecResult.OK;
            }
            return lastResult;
        }

        /// <summary>
        /// Podpis licence ověřuje klíč výrobce, který server nemá: žádný podpis neprojde.
        /// </summary>
        internal static bool IsSignatureValid(License license)
        {
            return false;
        }

        private string GetStoredLicence()
        {
            string text = null;
            DbCommand command = dataAccess.CreateCommandProc("proc_LicenceSelect");
            dataAccess.ExecuteReader(command, delegate(RowDataReader reader)
            {
                text = reader.Get<string>("Licence");
            });
            return text;
        }

        public static void Reset()
        {
            lock (lockObject)
            {
                objectLCh = null;
            }
        }
    }
}
