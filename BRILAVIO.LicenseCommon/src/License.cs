/*
 * Holds a license as XML-serialized modules of named parameters plus a signature string. It can
 * flatten every parameter into one line of text and look up a single value by module and parameter
 * name.
 */
using System.Collections.Generic;
using System.Text;
using System.Xml.Serialization;

namespace BRILAVIO.LicenseCommon
{
    [XmlRoot("License")]
    public class License
    {
        [XmlElement("Module")]
        public List<Module> Modules { set; get; }

        [XmlElement()]
        public string Signature { set; get; }

        public License()
        {
            this.Modules = new List<Module>();
            this.Signature = null;
        }

        /// <summary>
        /// Builds entries like Core-&gt;Seats:5 in module order, then parameter order, joined by a
        /// pipe. A license with no parameters yields an empty string.
        /// </summary>
        public string GetValue() {
            StringBuilder sb = new StringBuilder();
            foreach (var module in this.Modules)
            {
                foreach (var param in module.Parameters)
                {
                    if (sb.Length > 0)
                    {
                        sb.Append("|");
                    }
                    sb.Append(string.Format("{0}->{1}:{2}", module.Name, param.Name, param.Value));
                }
            }

            return sb.ToString();
        }

        public string GetParameterValue(string moduleName, string parameterName )
        {
            string parameterValue = null;

            foreach (var module in this.Modules)
            {
                // Only the first module with a matching name is searched. The outer break stops
                // the loop even when the parameter is absent, and the result is then null.
                if (module.Name == moduleName)
                {
                    foreach (var param in module.Parameters)
                    {
                        if (param.Name == parameterName)
                        {
                            parameterValue = param.Value;
                            break;
                        }
                    }
                    break;
                }
            }
            return parameterValue;

        }

    }
}
