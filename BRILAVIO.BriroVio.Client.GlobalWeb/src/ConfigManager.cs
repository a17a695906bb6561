/*
 * Returns the fixed lists of culture codes and skin names, building a new list on each call so
 * callers can change the result without touching the static arrays.
 */
using System.Collections.Generic;
using DevExpress.Web.ASPxHiddenField;

namespace BRILAVIO.BriroVio.Client.GlobalWeb
{
    /// <summary>
    /// Available cultures and skins.
    /// </summary>
    public static class ConfigManager
    {
        /// <summary>
        /// The array order is the order of the returned cultures.
        /// </summary>
        private static string[] cultureInfos = new string[] { "en-us", "cs-cz" ,"hu-hu","de-de","sk-sk"};

        /// <summary>
        /// Return culturaInfos
        /// </summary>
        public static List<System.Globalization.CultureInfo> GetCultrureInfos()
        {
            List<System.Globalization.CultureInfo> infos = new List<System.Globalization.CultureInfo>();

            foreach (string item in cultureInfos)
            {
                // A code the runtime does not recognise throws from GetCultureInfo and is skipped
                // by the empty catch, so the result can hold fewer entries than the array.
                try
                {
                    infos.Add(System.Globalization.CultureInfo.GetCultureInfo(item));
                }catch{continue;}
            }
            return infos;
        }

        private static string[] skins = new string[] { "Aqua", "Glass", "BlackGlass" };

        /// <summary>
        /// Return Skins
        /// </summary>
        public static List<string> GetSkins()
        {
            List<string> result = new List<string>();
            // Copies item by item so the private array is never handed out.
            foreach (string item in skins)
            {
                result.Add(item);
            }
            return result;
        }
    }
}
