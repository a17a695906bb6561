namespace BRILAVIO.BriroVio.Client.ImportExportModules {
    /// <summary>
    /// Zarovnáni textu pro textový export
    /// </summary>
    public enum Zarovnani {
        /// <summary>
        /// Nalevo is the default value for a Zarovnani property left unset.
        /// </summary>
        Nalevo,
        Napravo,
        Stred
    }
}
