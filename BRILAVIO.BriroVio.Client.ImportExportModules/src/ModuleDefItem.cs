using System;

using BRILAVIO.BriroVio.Client.ImportExport;
using BRILAVIO.BriroVio.Client.ImportExportModules;
using System.Xml.Serialization;

namespace BRILAVIO.BriroVio.Client.ImportExportModules
{
    /// <summary>
    /// Info o dojich modulu
    /// </summary>
    [Serializable]
    public class ModuleDefItem
    {
        /// <summary>
        /// Fields have no setters, so an item cannot be changed after construction.
        /// </summary>
        private string key;
        private string description;
        private string parametryClass;
        private string doplnekClass;

        /// <summary>
        /// Arguments are stored as given, with no check for null or for an existing class name.
        /// </summary>
        public ModuleDefItem(string key, string description, string parametryClass, string doplnekClass)
        {
            this.key = key;
            this.description = description;
            this.parametryClass = parametryClass;
            this.doplnekClass = doplnekClass;
        }

        /// <summary>
        /// Get-only properties mean XmlSerializer will not write or read these values; only binary
        /// serialization via the Serializable attribute keeps them.
        /// </summary>
        public string Key { get { return key; } }
        public string Description { get { return description; } }
        /// <summary>
        /// Plne kvalifikovane jmeno tridy pro parametry exportu/importu
        /// </summary>
        public string ParametryClass { get { return parametryClass; } }
        /// <summary>
        /// Plne kvalifikovane jmeno tridy pro doplnek exportu/importu (hlavicka nebo paticka)
        /// </summary>
        public string DoplnekClass { get { return doplnekClass; } }
    }
}
