namespace BRILAVIO.BriroVio.Client.Catering
{
    /// <summary>
    /// Typ detailu
    /// </summary>
    public enum TypDetailuEnum
    {
        Jidlo = 1,
        Doplnek = 2
    }


    /// <summary>
    /// Typ výdejního místa
    /// </summary>

    public enum ETypVydejnihoMista
    {
        Vydej = 1,
        Informace = 2
    }

    /// <summary>
    /// Numeric values start at 0 and may be stored, so existing members must keep their numbers.
    /// </summary>
    public enum EZpusobPlatby
    {
        /// <summary>
        /// Nezvolený (žádná položka výběru), jak ho čte kontrola povinných údajů parametrů kategorie.
        /// </summary>
        UNDEFINED = -1,
        VHotovosti = 0,
        SrazkaZeMzdy = 1,
        Slozenkou = 2,
        Sporoziro = 3,
        BankovniPrevod = 4,
        Faktura = 5,
    }
    /// <summary>
    /// States start at 1; zero is not a defined order state.
    /// </summary>
    public enum EStavObjednavky
    {
        Objednana = 1,
        CastecneOdebrana = 2,
        Odebrana = 3,
        Nabidnuta = 4,
        Zrusena = 5,
    }
    /// <summary>
    /// Způsob nabídnutí do burzy
    /// </summary>
    public enum EZpusobNabidnutiDoBurzy
    {
        ZustaneNaStravnikovi = 1,
        PrevodDoRezervyJidelicku = 2,
    }
    public enum EVyjimkaTypJidlaVydejniMisto
    {
        TypSeNaVMNevydava = 0,
        TypSeNaVMVydava = 1,
        TypSeVydavaJenNaTomtoVM = 2,
    }
    /// <summary>
    /// Decides whether a meal is charged when it is ordered or when it is collected.
    /// </summary>
    public enum EZpusobUctovani
    {
        PriObjednani = 0,
        PriOdberu = 1,
    }
    /// <summary>
    /// Způsob výpočtu ceny
    /// </summary>
    public enum EZpusobVypoctuCeny
    {
        /// <summary>
        /// Names where the price is taken from: the menu itself or a category of meal kind or meal
        /// type.
        /// </summary>
        Zjidelnicku = 0,
        ZDruhuJidlaKategorie = 1,
        ZTypuJidlaKategorie = 2,
    }
    /// <summary>
    /// Způsob zadání příspěvku k ceně
    /// </summary>
    public enum EZadaniPrispevkuCeny
    {
        TypJidlaKategorie = 0,
        DruhJidlaKategorie = 1,
        DruhDoplnkuDruhuJidla = 2,
    }
    public enum EZdrojPrispevku
    {
        ZPrispevatelu = 0,
        ZKategorie = 1,
    }
    public enum EDruhKonta
    {
        /// <summary>
        /// Nezvolený (žádná položka výběru), jak ho čte kontrola povinných údajů parametrů kategorie.
        /// </summary>
        UNDEFINED = -1,
        Kreditni = 0,
        Debetni = 1,
    }
}
