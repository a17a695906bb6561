/*
 * Converts requests and licenses to and from UTF-8 XML and signs requests by hashing their
 * canonical text. Parse failures come back as LicenseResult codes instead of exceptions. The three
 * XmlStringTo methods share Deserialize, which builds a serializer for the target type, and
 * Request.Signature calls GetRequestSignature.
 */
using System;
using System.Text;
using System.Xml.Serialization;
using System.IO;
using System.Security.Cryptography;

namespace BRILAVIO.LicenseCommon
{
    public class LicenseMethods
    {
        public string[] LicenseErrorMessages = new string[]{
          "LicenseErrorMessage_RequestFormatError",
          "LicenseErrorMessage_RequestSignatureError",
          "LicenseErrorMessage_InvalidActivationIdError",
          "LicenseErrorMessage_InvalidLicenseIdError"
      };

        /// <summary>
        /// Any object that is not a Request is serialized as a License, so passing some other type
        /// makes Serialize throw.
        /// </summary>
        public string ToXmlString(object obj)

        {
            XmlSerializer serializer;

            if (obj is Request)
            {
                serializer = new XmlSerializer(typeof(Request));
            }
            else
            {
                serializer = new XmlSerializer(typeof(License));
            }


            MemoryStream ms = new MemoryStream();

            serializer.Serialize(ms, obj);
            return Encoding.UTF8.GetString(ms.ToArray());
        }

        /// <summary>
        /// Returns OK with the parsed request, or RequestFormatError with a null request when the
        /// XML cannot be read as a LicenseRequest.
        /// </summary>
        public LicenseResult XmlStringToRequest(string xml, out Request request)
        {
            try
            {

                request = (Request)this.Deserialize(xml, typeof(Request));
                return LicenseResult.OK;
            }
            catch (Exception e)
            {
                request = null;
                return LicenseResult.RequestFormatError;
            }
        }
        /// <summary>
        /// Returns LicenseErrorFormatError with a null result on any parse failure.
        /// </summary>
        public LicenseResult XmlStringToLicenseError(string xml, out LicenseError licenseError)
        {
            try
            {

                licenseError = (LicenseError)this.Deserialize(xml, typeof(LicenseError));
                return LicenseResult.OK;
            }
            catch (Exception e)
            {
                licenseError = null;
                return LicenseResult.LicenseErrorFormatError;
            }
        }

        /// <summary>
        /// Returns LicenceFormatError with a null license on any parse failure.
        /// </summary>
        public LicenseResult XmlStringToLicense(string xml, out License license)
        {
            try
            {

                license = (License)this.Deserialize(xml, typeof(License));
                return LicenseResult.OK;
            }
            catch (Exception e)
            {
                license = null;
                return LicenseResult.LicenceFormatError;
            }
        }

        /// <summary>
        /// Computes SHA-1 over the UTF-8 bytes of Request.GetValue() followed by a fixed pass
        /// string. Both sides must use the same pass and the same GetValue text for signatures to
        /// match.
        /// </summary>
        public string GetRequestSignature(Request request)
        {
            HashAlgorithm algorithm = new SHA1Managed();

            string privatePass = "YOUR_PRIVATE_PASS";

            byte[] b_sign = System.Text.Encoding.UTF8.GetBytes(request.GetValue() + privatePass);
            b_sign = algorithm.ComputeHash(b_sign);

            // BitConverter gives uppercase hex pairs joined by hyphens, so bytes 0x0A and 0xFF
            // become 0A-FF. A SHA-1 digest gives 20 pairs.
            string output = BitConverter.ToString(b_sign);
            return output;
        }

        public object Deserialize(string xml, Type type)
        {
            XmlSerializer s = new XmlSerializer(type);

            byte[] b = System.Text.Encoding.UTF8.GetBytes(xml);
            MemoryStream st = new MemoryStream(b);

            st.Position = 0;
            object ret = s.Deserialize(st);
            st.Close();

            return ret;
        }

        /// <summary>
        /// Reverses the hyphenated hex format of GetRequestSignature, so 0A-FF gives the bytes 10
        /// and 255. A part that is not valid hex, or that exceeds FF, makes Convert.ToByte throw.
        /// </summary>
        public byte[] SignatureStringToByteArray(string source)
        {
            var res = source.Split('-');
            byte[] arraySignature = new byte[res.Length];
            for (int i = 0; i < res.Length; i++)
            {
                arraySignature[i] = Convert.ToByte(res[i], 16);
            }
            return arraySignature;
        }

    }
}
