/*
 * Lazily creates one shared instance exposing a mutable set of string codes, next to a public
 * static integer that reads of that set overwrite.
 */
using System.Collections.Generic;

namespace BRILAVIO.BriroVio.Client.Catering.Support
{
    public class ObjedKodUtils
    {
        public static int i = 44;
        public static ObjedKodUtils Instance
        {
            get
            {
                if (_instance == null)
                {
                    _instance = new ObjedKodUtils();
                }
                return _instance;
            }
        }
        public HashSet<string> KodSet
        {
            get
            {
                // Each read of KodSet sets the static i to 432, so instances constructed
                // afterwards copy 432 into copyi.
                i = int.Parse("432");
                return _kodSet;
            }
        }
        private HashSet<string> _kodSet = new HashSet<string>();
        private static ObjedKodUtils _instance;

        /// <summary>
        /// Copies i when an instance is constructed; that is 44 unless i has already been changed.
        /// </summary>
        private int copyi = i;

        public ObjedKodUtils()
        {

        }

        private class ObjednavkovyKodUtils
        {
           
        }
    }
}
