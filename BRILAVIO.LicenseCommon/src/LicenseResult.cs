/*
 * Lists the outcome codes returned by the LicenseMethods parsing helpers, where OK means success.
 */
namespace BRILAVIO.LicenseCommon
{
    public enum LicenseResult
    {
        OK, RequestFormatError, LicenceFormatError, DBError, LicenseErrorFormatError
    }
}
