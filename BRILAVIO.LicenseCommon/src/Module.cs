/*
 * Describes a named license module, with its name and description written as XML attributes and
 * its parameters as repeated Parameter elements. License keeps a list of these.
 */
using System.Collections.Generic;
using System.Xml;
using System.Xml.Serialization;

namespace BRILAVIO.LicenseCommon
{
    public class Module
    {
        [XmlAttribute()]
        public string Name { set; get; }

        [XmlAttribute()]
        public string Description { set; get; }

        [XmlElement("Parameter")]
        public List<Parameter> Parameters { set; get; }

        /// <summary>
        /// Every constructor creates an empty parameter list, so License.GetValue and
        /// GetParameterValue can loop without null checks. XmlSerializer uses the parameterless
        /// constructor.
        /// </summary>
        public Module()
        {
            this.Name = string.Empty;
            this.Description = string.Empty;
            this.Parameters = new List<Parameter>();
        }

        public Module(string name)
        {
            this.Name = name;
            this.Description = string.Empty;
            this.Parameters = new List<Parameter>();
        }

        public Module(string name, string description)
        {
            this.Name = name;
            this.Description = description;
            this.Parameters = new List<Parameter>();

        }
    }
}
