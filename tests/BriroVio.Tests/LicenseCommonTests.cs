/*
 * Exercises the licence XML helpers. A request written to XML and read back keeps its fields and
 * signature, while a change to the XML leaves the read signature different from the recomputed
 * one. The signature and GetValue ignore the order in which parameters were added. Malformed XML
 * gets an error result of its own kind with a null output, and a licence's parameters are looked
 * up only in the first module with the given name.
 */
using BRILAVIO.LicenseCommon;
using Xunit;

namespace BriroVio.Tests
{
    public class LicenseCommonTests
    {
        /// <summary>
        /// Every request shares these ids, this type and this version, so the tests differ only in
        /// their parameters.
        /// </summary>
        private static Request NewRequest(params Parameter[] parameters)
        {
            Request request = new Request();
            request.ActivationId = "A-1";
            request.LicenseId = "L-1";
            request.LicenseRequestType = "Activation";
            request.LicenseRequestVersion = "1";
            request.Parameters.AddRange(parameters);
            return request;
        }

        [Fact]
        public void RequestTravelsAsXmlWithItsSignature()
        {
            LicenseMethods methods = new LicenseMethods();
            Request sent = NewRequest(new Parameter("Pc", "X"));

            Request received;
            Assert.Equal(LicenseResult.OK, methods.XmlStringToRequest(methods.ToXmlString(sent), out received));

            Assert.Equal("L-1", received.LicenseId);
            Assert.Equal("X", received.Parameters[0].Value);
            // SignatureOriginal holds the signature read from the XML and Signature the one
            // computed from the fields read, so an unchanged request has both equal.
            Assert.Equal(sent.Signature, received.SignatureOriginal);
            Assert.Equal(received.SignatureOriginal, received.Signature);
            // The signature text decodes to 20 bytes.
            Assert.Equal(20, methods.SignatureStringToByteArray(received.SignatureOriginal).Length);
        }

        [Fact]
        public void ChangedRequestNoLongerMatchesItsSignature()
        {
            LicenseMethods methods = new LicenseMethods();
            string xml = methods.ToXmlString(NewRequest()).Replace("<LicenseId>L-1</LicenseId>", "<LicenseId>L-2</LicenseId>");

            Request received;
            // Reading still succeeds, and the mismatch is left for the caller to find by comparing
            // the two signatures.
            Assert.Equal(LicenseResult.OK, methods.XmlStringToRequest(xml, out received));

            Assert.NotEqual(received.SignatureOriginal, received.Signature);
        }

        [Fact]
        public void ParameterOrderDoesNotChangeTheSignature()
        {
            Request first = NewRequest(new Parameter("B", "2"), new Parameter("A", "1"));
            Request second = NewRequest(new Parameter("A", "1"), new Parameter("B", "2"));

            Assert.Equal(second.Signature, first.Signature);
            // GetValue lists the parameters sorted by name, so both requests give the same text
            // and the same signature.
            Assert.EndsWith("|A:1|B:2", first.GetValue());
        }

        [Fact]
        public void MalformedXmlIsRefusedWithTheErrorOfItsKind()
        {
            LicenseMethods methods = new LicenseMethods();
            Request request;
            License license;
            LicenseError error;

            Assert.Equal(LicenseResult.RequestFormatError, methods.XmlStringToRequest("<LicenseRequest>", out request));
            Assert.Equal(LicenseResult.LicenceFormatError, methods.XmlStringToLicense("<Other/>", out license));
            Assert.Equal(LicenseResult.LicenseErrorFormatError, methods.XmlStringToLicenseError("", out error));
            Assert.Null(request);
            Assert.Null(license);
            Assert.Null(error);
        }

        [Fact]
        public void ErrorAnswerIsReadFromXml()
        {
            LicenseError error;
            Assert.Equal(LicenseResult.OK, new LicenseMethods().XmlStringToLicenseError(
                "<LicenseError><ErrorId>3</ErrorId><ErrorDescription>Invalid</ErrorDescription></LicenseError>", out error));

            Assert.Equal(3, error.ErrorId);
            Assert.Equal("Invalid", error.ErrorDescription);
        }

        [Fact]
        public void ParameterIsLookedUpInTheFirstModuleOfItsName()
        {
            License license;
            Assert.Equal(LicenseResult.OK, new LicenseMethods().XmlStringToLicense(
                "<License><Module Name=\"M\"><Parameter Name=\"P\" Value=\"1\"/></Module>" +
                "<Module Name=\"M\"><Parameter Name=\"Q\" Value=\"2\"/></Module></License>", out license));

            Assert.Equal("1", license.GetParameterValue("M", "P"));
            // Q is in the second M module, which is never searched, and an unknown module gives
            // null too.
            Assert.Null(license.GetParameterValue("M", "Q"));
            Assert.Null(license.GetParameterValue("N", "P"));
            // GetValue still lists the parameters of every module.
            Assert.Equal("M->P:1|M->Q:2", license.GetValue());
        }
    }
}
