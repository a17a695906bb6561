using System;

namespace BRILAVIO.BriroVio.Client.Catering
{
    /// <summary>
    /// Static helpers only; the private constructor prevents instances.
    /// </summary>
    public class ConvertUtils
    {
        private ConvertUtils()
        {
        }
        /// <summary>
        /// Převede int ve stringu na int
        /// </summary>
        /// <param name="value"></param>
        /// <returns></returns>
        public static int GetIntValue(String value)
        {
            int intVal = 0;
            // Null, empty, non-numeric or out-of-range text all give 0, so a real 0 cannot be told
            // apart from a failed parse, e.g. "abc" and "0" both give 0.
            if (Int32.TryParse(value, out intVal))
                return intVal;
            else
                return 0;
        }
       
    }
}
