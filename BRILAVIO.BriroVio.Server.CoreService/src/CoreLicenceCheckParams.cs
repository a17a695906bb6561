using System;
using System.Collections.Generic;
using BRILAVIO.BriroVio.Server.BaseDbObjects.BaseClientObjects;

namespace BRILAVIO.BriroVio.Server.CoreService
{
    class CoreLicenceCheckParams : ILicenceCheckParams
    {
        private Dictionary<string, bool> parameters;
        /// <summary>
        /// Module name under which these licence parameters are checked.
        /// </summary>
        private string moduleName = "Core";

        public Dictionary<string, bool> Parameters
        {
            get { return parameters; }
        }
        public string ModuleName
        {
            get { return moduleName; }
        }

        public CoreLicenceCheckParams()
        {
            parameters = new Dictionary<string, bool>();
            /*Parameters in license, bool is for hardware key - true is hardware key*/
            parameters.Add("UserCount", true);                 
        }

        /*Check license and probably current configuration of database - for example number of user or number of his own users*/
        public bool Check(string parameterName, string value)
        {
            switch (parameterName)
            {
                case "UserCount":
                    UzivatelService user = new UzivatelService();
                    // Passes when the user count is at most the licensed value. For example, 10
                    // users against "10" passes and 11 fails. A non-numeric value throws
                    // FormatException.
                    return (Convert.ToInt32(user.GetUserCount()) > Convert.ToInt32(value) ? false : true);
                default: 
                    break;
                    
            }
            // Unknown parameter names always pass.
            return true;
        }
    }
}
