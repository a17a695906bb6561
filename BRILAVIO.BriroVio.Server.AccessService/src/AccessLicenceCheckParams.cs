/*
 * Supplies the licence limits for the module named "Access". Parameters maps each of the two
 * checkable limit names to true, and Check tests one of them against a limit value given as text.
 */
using System;
using System.Collections.Generic;
using BRILAVIO.BriroVio.Server.BaseDbObjects.BaseClientObjects;

namespace BRILAVIO.BriroVio.Server.AccessService
{
    class AccessLicenceCheckParams : ILicenceCheckParams
    {
        private string moduleName = "Access";
        private Dictionary<string, bool> parameters;

        public Dictionary<string, bool> Parameters
        {
            get { return parameters; }
        }

        public AccessLicenceCheckParams()
        {
            parameters = new Dictionary<string, bool>();
            parameters.Add("ActiveIDCount",        true);
            parameters.Add("ActiveAccessPointCount", true);
        }

        public string ModuleName
        {
            get { return moduleName; }
        }

        /// <summary>
        /// Parses value with Convert.ToInt32 and passes when the count from a new
        /// IdentifikatorService or AdresovyBodService does not exceed it. A count of 12 with value
        /// "12" passes, and with "11" fails. Any other parameter name passes.
        /// </summary>
        public bool Check(string parameterName, string value)
        {
            switch (parameterName)
            {
                case "ActiveIDCount":
                    return (Convert.ToInt32(new IdentifikatorService().GetIDCount(true)) <= Convert.ToInt32(value));
                case "ActiveAccessPointCount":
                    return (Convert.ToInt32(new AdresovyBodService().GetAccessPointCount(true)) <= Convert.ToInt32(value));
                default:
                    break;
            }
            return true;
        }
    }
}
