/*
 * Strips accents by decomposing the text and dropping combining marks.
 */
using System;
using System.Linq;
using System.Text;
using System.Globalization;

namespace BRILAVIO.BriroVio.Client.GlobalWeb.Utility
{
    public static class UtilityText
    {
        /// <summary>
        /// Metoda pro odstranění diakritiky z řetězce.
        /// </summary>
        /// <param name="s">Řetězec.</param>
        /// <returns>Řetězec bez diakritiky.</returns>
        public static string RemoveDiacritics(string s)
        {
            // FormD splits "č" into "c" plus a combining caron, which the loop drops as a
            // NonSpacingMark, leaving "c". The result is not recomposed, and null input throws.
            s = s.Normalize(NormalizationForm.FormD);

            StringBuilder sb = new StringBuilder();
            for (int k = 0; k < s.Length; k++)
            {
              if (CharUnicodeInfo.GetUnicodeCategory(s[k]) != 
                  UnicodeCategory.NonSpacingMark)
              {
                sb.Append(s[k]);
              }
            }

            return sb.ToString();
        }
    }
}
