/*
 * Carries a numeric error id and its description, read from XML by
 * LicenseMethods.XmlStringToLicenseError.
 */
using System.Xml.Serialization;

namespace BRILAVIO.LicenseCommon
{
    [XmlRoot()]
    public class LicenseError
    {

        [XmlElement()]
        public int ErrorId { set; get; }

        [XmlElement()]
        public string ErrorDescription { set; get; }

    }
}
