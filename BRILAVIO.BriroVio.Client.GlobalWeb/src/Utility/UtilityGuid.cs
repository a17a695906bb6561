using System;
using System.Text.RegularExpressions;

namespace BRILAVIO.BriroVio.Client.GlobalWeb.Utility
{
    /// <summary>
    /// Třída sloužící ke zjištění jestli textový řetězec reprezentuje GUID a vrácení GUIDu, pokud řetězec GUID reprezentuje.
    /// </summary>
    public static class UtilityGuid 
    {
        /// <summary>
        /// Accepts only the hyphenated 8-4-4-4-12 hex form, optionally in braces. Forms without
        /// hyphens are rejected.
        /// </summary>
        private static Regex isGuid = new Regex(@"^(\{){0,1}[0-9a-fA-F]{8}\-[0-9a-fA-F]{4}\-[0-9a-fA-F]{4}" +@"\-[0-9a-fA-F]{4}\-[0-9a-fA-F]{12}(\}){0,1}$", RegexOptions.Compiled);
        /// <summary>
        /// Metoda zjišťuje zda daný textový řetězec představuje typ GUID.
        /// </summary>
        /// <param name="candidate">Prověřovaný textový řetězec.</param>
        /// <param name="output">Vrácený GUID pokud je validní.</param>
        /// <returns>True pokud je řetězec GUID, jinak False.</returns>
        public static bool IsGuid(string candidate, out Guid output)
        {
            bool isValid = false;
            // output stays Guid.Empty whenever the result is false, including for null.
            output = Guid.Empty;
 
            if (candidate != null)
            {
                if (isGuid.IsMatch(candidate))
                {
                    output = new Guid(candidate);
                    isValid = true;
                }
            }
            return isValid;
        }
    }
}
