/*
 * Lists the person property names as string constants whose values repeat their own identifiers
 * letter for letter. Being const, each value is compiled into every caller as a literal, so a
 * changed value reaches other assemblies only after they are rebuilt.
 */
namespace BRILAVIO.BriroVio.Client.BaseWin
{
    /// <summary>
    /// Názvy vlastností osoby (Base.Osoba), pod kterými jsou její položky agendy a sloupce seznamu.
    /// </summary>
    public static class PropertySpecialChar
    {
        /// <summary>
        /// A new entry should keep the same pattern, value equal to field name, so the constant and
        /// nameof of the field always give the same string.
        /// </summary>
        public const string CasZmeny = "CasZmeny";
        public const string CisloPopisne = "CisloPopisne";
        public const string CisloUctu = "CisloUctu";
        public const string DatumNarozeni = "DatumNarozeni";
        public const string Jmeno = "Jmeno";
        public const string KodBanky = "KodBanky";
        public const string Obec = "Obec";
        public const string OrganizacniStruktura = "OrganizacniStruktura";
        public const string OsobniCislo = "OsobniCislo";
        public const string PIN = "PIN";
        public const string PSC = "PSC";
        public const string Pohlavi = "Pohlavi";
        public const string Poznamka = "Poznamka";
        public const string Prijmeni = "Prijmeni";
        public const string PrijmeniRodne = "PrijmeniRodne";
        public const string RodneCislo = "RodneCislo";
        public const string SpecifickySymbol = "SpecifickySymbol";
        public const string Stat = "Stat";
        public const string Status = "Status";
        public const string TitulPred = "TitulPred";
        public const string TitulZa = "TitulZa";
        public const string Ulice = "Ulice";
        public const string VariabilniSymbol = "VariabilniSymbol";
        public const string Zmenil = "Zmenil";
    }
}
