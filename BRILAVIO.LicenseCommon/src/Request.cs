/*
 * Holds a license request serialized under a LicenseRequest root. GetValue produces its canonical
 * text, which LicenseMethods hashes to make the signature. The Signature getter always recomputes
 * from the current fields. The setter, which XmlSerializer calls, stores the supplied value, and
 * that value stays readable through SignatureOriginal.
 */
using System;
using System.Collections.Generic;
using System.Text;
using System.Xml.Serialization;

namespace BRILAVIO.LicenseCommon
{

    [XmlRoot("LicenseRequest")]
    public class Request
    {

        /// <summary>
        /// Each request owns its own LicenseMethods, created in the constructor. The Signature
        /// getter depends on it.
        /// </summary>
        LicenseMethods methods;

        [XmlElement()]
        public string ActivationId { set; get; }

        [XmlElement()]
        public string LicenseId { set; get; }

        [XmlElement()]
        public string LicenseRequestType { set; get; }

        [XmlElement()]
        public string LicenseRequestVersion { set; get; }

        [XmlElement("Parameter")]
        public List<Parameter> Parameters { set; get; }

        private string signature;
        private string signatureOriginal;

        [XmlElement()]
        public string Signature
        {
            get
            {
                return methods.GetRequestSignature(this);
            }

            set
            {
                signature = value;
                signatureOriginal = value;
            }
        }

        public string SignatureOriginal
        {
            get { return this.signatureOriginal; }

        }

        public Request()
        {
            this.methods = new LicenseMethods();
            this.ActivationId = string.Empty;
            this.LicenseId = string.Empty;
            this.LicenseRequestType = string.Empty;
            this.LicenseRequestVersion = string.Empty;
            this.Parameters = new List<Parameter>();
        }

        public string GetValue() {

            StringBuilder sb = new StringBuilder();

            // The order and labels here, including the ActiovationId spelling, fix the signed
            // text, so changing any of them changes every signature.
            sb.Append(string.Format("ActiovationId:{0}|LicenseId:{1}|LicenseRequestType:{2}|LicenseRequestVersion:{3}", this.ActivationId, this.LicenseId, this.LicenseRequestType, this.LicenseRequestVersion));

            // Sorting mutates Parameters in place, so the order parameters were added in does not
            // affect the hash. Both B:1,A:2 and A:2,B:1 yield ...|A:2|B:1.
            this.Parameters.Sort();
            foreach (var param in this.Parameters)
            {
                sb.Append(string.Format("|{0}:{1}", param.Name, param.Value));
            }

            return sb.ToString();
        }
    }
}
