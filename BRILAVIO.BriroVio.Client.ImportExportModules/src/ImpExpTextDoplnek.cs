namespace BRILAVIO.BriroVio.Client.ImportExportModules
{
    /// <summary>
    /// Doplnky pro textovy export
    /// </summary>
    [System.Serializable]
    public class ImpExpTextDoplnek
    {
        /// <summary>
        /// Field length used for fixed-width output; zero is the default when absent from the XML.
        /// </summary>
        [System.Xml.Serialization.XmlElement]
        public int Delka { get; set; }
        /// <summary>
        /// Formát exportu čísel
        /// </summary>
        [System.Xml.Serialization.XmlElement]
        public string Format { get; set; }
        /// <summary>
        /// Zarovnáni textu v případě pevné šířky
        /// </summary>
        [System.Xml.Serialization.XmlElement]
        public Zarovnani Zarovnani { get; set; }
        /// <summary>
        /// Vyplnový znak v případě pevné šířky <z>
        /// </summary>
        [System.Xml.Serialization.XmlElement]
        public char Vypln { get; set; }
        /// <summary>
        /// Desetinny znak v exportu <a>
        /// </summary>
        [System.Xml.Serialization.XmlElement]
        public char Desetina { get; set; }
        /// <summary>
        /// A char defaults to the null character when not set.
        /// </summary>
        [System.Xml.Serialization.XmlElement]
        public char OddelovacVicenasobny { get; set; }
    }
}
