namespace BRILAVIO.BriroVio.Server.ImportExportModulesService
{
    /// <summary>
    /// Třída značící výsledek importu/exportu určitého záznamu. Uchovává informace o tom, jestli při zpracování záznamu došlo k chybám.
    /// </summary>
    public class ImpExpResult
    {
        /// <summary>
        /// Získává, resp. nastavuje hodnotu, jestli při zpracování ddaného záznamu došlo k nějaké chybě.
        /// </summary>
        public bool Chyba { get; set; }
    }
}
