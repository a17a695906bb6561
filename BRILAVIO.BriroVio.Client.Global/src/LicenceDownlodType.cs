namespace BRILAVIO.BriroVio.Client.Global
{
    /// <summary>
    /// Odkud přichází obsah při aktualizaci licence (CommonClient.LicenceUpdate): OnLine a OnlyXml
    /// předávají aktivační číslo a licenci stahuje server z licenční služby; ostatní předávají
    /// text licence (XML) ze souboru nebo z odpovědi služby.
    /// </summary>
    public enum LicenceDownlodType
    {
        OnLine = 0,
        OnlyXml = 1,
        File = 2,
        LicAsTextFile = 3,
        LicAsXmlString = 4
    }
}
