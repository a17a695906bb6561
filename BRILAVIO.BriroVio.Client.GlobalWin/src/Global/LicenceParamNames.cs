namespace BRILAVIO.BriroVio.Client.Global
{
    /// <summary>
    /// Parametry licence modulu 'Core'; klíč v licenci je "Core_" + název.
    /// </summary>
    public enum LicenceCoreParams { LicNr, Own, ValFrom, ValTo, ValSup, Type }

    /// <summary>
    /// Parametry licence modulu 'Base'; klíč je "Base_" + název.
    /// </summary>
    public enum LicenceBaseParams { PocetAktivnichID, PocetZarizeni }

    /// <summary>
    /// Parametry licence modulu 'Pristup'; klíč je "Pristup_" + název.
    /// </summary>
    public enum LicencePristupParams { PocetOsob, PocetVozidel, Antipassback, PodminenePruchody }

    /// <summary>
    /// Parametry licence modulu 'Dochazka'; klíč je "Dochazka_" + název.
    /// </summary>
    public enum LicenceDochazkaParams { PocetOsob }

    /// <summary>
    /// Parametry licence modulu 'VyrobniOperace'; klíč je "VyrobniOperace_" + název.
    /// </summary>
    public enum LicenceVyrobniOperaceParams { PocetOsob }

    /// <summary>
    /// Limity demo provozu; klíč je sám název (viz výchozí LicenceParams).
    /// </summary>
    public enum LicenceDemoParams { Count_Osoba, Count_Vozidlo, Count_Uzivatel, Count_SpravceZarizeni, Count_KomunikacniLinka, Count_AdresovyBod }
}
