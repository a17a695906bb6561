namespace BRILAVIO.BriroVio.Client.ImportExportWin
{
    /// <summary>
    /// Obrázky agend importu a exportu v klientu WinForms (index v ResourceManager.ObjectRM.SmallImages).
    /// </summary>
    public enum KodAgendaWin
    {
        AgImpExpDefinice = 261,
        AgImpExpDavka = 262,
        AgImpExpLog = 263
    }
}
