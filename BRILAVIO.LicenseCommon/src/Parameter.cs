/*
 * Holds a name/value pair with an optional description, all serialized as XML attributes.
 * Parameters are ordered by their combined Name:Value text, so Request.GetValue can sort them into
 * a stable order.
 */
using System;
using System.Xml.Serialization;

namespace BRILAVIO.LicenseCommon
{
    public class Parameter: IComparable
    {

        [XmlAttribute()]
        public string Name { set; get; }

        [XmlAttribute()]
        public string Value { set; get; }

        [XmlAttribute()]
        public string Description { set; get; }

        public Parameter(string name, string value)
        {
            this.Name = name;
            this.Value = value;
            this.Description = null;
        }

        public Parameter(string name, string value, string description)
        {
            this.Name = name;
            this.Value = value;
            this.Description = description;
        }

        public Parameter()
        {
            this.Name = null;
            this.Value = null;
            this.Description = null;
        }

        /// <summary>
        /// Compares the combined Name:Value strings using culture-sensitive string comparison, so
        /// A:2 sorts before B:1. An argument that is not a Parameter becomes null through the
        /// as-cast and throws.
        /// </summary>
        public int CompareTo(object obj)
        {
            string a = this.Name + ":" + this.Value ;
            return a.CompareTo((obj as Parameter).Name + ":" + (obj as Parameter).Value);
        }
    }
}
