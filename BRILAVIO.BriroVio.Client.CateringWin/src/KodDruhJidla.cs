/*
 * Holds string constants for the column aliases of a meal kind record and of the meal kind list,
 * and each value equals the name it stands for. The record has nine of these constants and the
 * list has three.
 */
namespace BRILAVIO.BriroVio.Client.CateringWin
{
    /// <summary>
    /// Aliasy sloupců druhu jídla (názvy vlastností DruhJidla).
    /// </summary>
    public static class KodDruhJidla
    {
        public const string Nazev = "Nazev";
        public const string VydejOd = "VydejOd";
        public const string VydejDo = "VydejDo";
        public const string ZmenaVydejnyDo = "ZmenaVydejnyDo";
        public const string ObjednaniDo = "ObjednaniDo";
        public const string RuseniDo = "RuseniDo";
        public const string PoradiDruhu = "PoradiDruhu";
        public const string Stav = "Stav";
        public const string Poznamka = "Poznamka";
    }

    /// <summary>
    /// Aliasy sloupců seznamu druhů jídel.
    /// </summary>
    public static class KodListDruhJidla
    {
        /// <summary>
        /// Nazev has the same value here as in KodDruhJidla, so one column name serves both the
        /// record and the list.
        /// </summary>
        public const string Nazev = "Nazev";
        public const string CasZmeny = "CasZmeny";
        public const string Zmenil = "Zmenil";
    }
}
