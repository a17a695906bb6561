using System;

namespace BRILAVIO.BriroVio.Client.Attendance
{
    /// <summary>
    /// Typ dne v kalendáři (příznaky; MistniKalendar.Tyden drží jeden bajt na den týdne).
    /// Prace/Work je pracovní den, VolnoPlacene/WorkFreeDay den pracovního volna (sobota),
    /// VolnoNeplacene/WorkSilentDay den pracovního klidu (neděle).
    /// </summary>
    [Flags]
    public enum TypDne : byte
    {
        PracovniDen = 1, Prace = PracovniDen, Work = PracovniDen,
        Sobota = 2, VolnoPlacene = Sobota, WorkFreeDay = Sobota,
        Nedele = 4, VolnoNeplacene = Nedele, WorkSilentDay = Nedele,
        Svatek = 8
    }

    /// <summary>
    /// Dny, ke kterým se složka započítává (příznaky dnů v týdnu a typů dne).
    /// </summary>
    [Flags]
    public enum TypZapocitaniDne
    {
        Nic = 0,
        Pondeli = 1, Utery = 2, Streda = 4, Ctvrtek = 8, Patek = 16, Sobota = 32, Nedele = 64,
        PracovniDen = 128, Svatek = 256, DenPracovnihoVolna = 512, DenPracovnihoKlidu = 1024
    }

    /// <summary>
    /// Jak se interval započítává do práce (příznaky).
    /// </summary>
    [Flags]
    public enum ZapocetPraceEnum
    {
        Neutralni = 1, PocitaSe = 2, KratiDobu = 4, PosouvaOkraje = 8,
        NahrazujePozdniPrichod = 16, NahrazujePredcasnyOdchod = 32, PredSmenou = 64, PoSmene = 128
    }

    /// <summary>
    /// Typ průchodu (sloupec Prichod).
    /// </summary>
    public enum TypPruchodu : byte
    {
        Nerozliseno = 0, Prichod = 1, Odchod = 2, ZacatekPreruseni = 3, KonecPreruseni = 4, ZacatekDne = 5, KonecDne = 6
    }

    /// <summary>
    /// Období sledování součtů (bajt Sledovani).
    /// </summary>
    public enum TypSledovatSoucty : byte
    {
        Denni = 0, Den = Denni, Tydenni = 1, Tyden = Tydenni, Mesicni = 2, Mesic = Mesicni, Rocni = 3, Rok = Rocni, Prescas = 4
    }

    /// <summary>
    /// Typ mzdové složky (sloupec Typ); určuje třídu nastavení v MzdovaSlozkaSettingHolder.
    /// </summary>
    public enum TypSlozky
    {
        Nedefinovano = 0, Primarni = 1, Pruchod = 2, Prescas = 3, Smena = 4, ZtizeneProstredi = 5, Rucni = 6,
        Souctova = 7, Soucet = Souctova, Odecitatelna = 8, ProceduraVypoctuMzdy = 9, SubjektAtributSkupiny = 10
    }

    /// <summary>
    /// Období součtové složky (sloupec TypSouctoveSlozky).
    /// </summary>
    public enum TypSouctoveSlozky
    {
        Zadny = 0, Standardni = Zadny, Denni = 1, Tydenni = 2, Mesicni = 3, Rocni = 4
    }

    /// <summary>
    /// Jednotka trvanlivosti přenosu hodnot složky do dalších období (bajt PrenosTyp): dny, týdny, měsíce.
    /// </summary>
    public enum PrenosTyp : byte
    {
        Den = 0, Tyden = 1, Mesic = 2
    }

    /// <summary>
    /// Uznání absence průchodovou složkou (bajt UznaniAbsence).
    /// </summary>
    public enum TypUznaniAbsencePruchoduNovy : byte
    {
        UznavatVse = 0, NeuznavatPlneTyp = 1, NeuznavatNicPlne = 2
    }

    /// <summary>
    /// Ke kterým dnům se počítá ad hoc součet součtové složky (bajt AdHocKDatu).
    /// </summary>
    public enum TypPocitatKeDni : byte
    {
        Podle_smlouvy = 0, Pracovni = 1, Kalendarni = 2
    }

    /// <summary>
    /// Ke kterému dni se směna zpracuje.
    /// </summary>
    public enum TypZpracovatSmenu : byte
    {
        Zacatek = 0
    }
}
