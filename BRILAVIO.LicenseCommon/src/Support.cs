/*
 * Keeps a static, shared array of required license parameter entries, currently the single string
 * License|LicenseType.
 */
namespace BRILAVIO.LicenseCommon
{
    public class Support
    {

        public static string[] RequiredLicenseParameters = new string[] { "License|LicenseType" };
    }
}
