using System.Collections.Generic;
using System.Text;

using BRILAVIO.BriroVio.Client.ImportExportModules;


namespace BRILAVIO.BriroVio.Client.ImportExportModules
{
     /// <summary>
    /// Parametry pro textovy export
    /// </summary>
    [System.Serializable]
    public class ImpExpTextParametry
    {
        /// <summary>
        /// Kódová stránka exportu <c>
        /// </summary>
        [System.Xml.Serialization.XmlElement]
        public int Kodovani { get; set; }
        /// <summary>
        /// Oddělovač pro parsovaný export na bázi oddělovače <f2A>
        /// </summary>
        [System.Xml.Serialization.XmlElement]
        public char Oddelovac { get; set; }
        /// <summary>
        /// Each call contacts a new ImpExpModuleClient and rebuilds the list, so callers should
        /// cache the result.
        /// </summary>
        public static List<Encoding> CodePages
        {
            get
            {
                List<int> pg = new ImpExpModuleClient().GetCodePages();
                List<Encoding> ret = new List<Encoding>();
                foreach (var item in pg)
                {
                    // Encoding.GetEncoding throws for a code page the local runtime does not
                    // support, failing the whole list.
                    ret.Add(Encoding.GetEncoding(item));
                }
                return ret;
            }
        }
    }
}
