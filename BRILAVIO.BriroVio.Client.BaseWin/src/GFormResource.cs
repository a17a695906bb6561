namespace BRILAVIO.BriroVio.Client.BaseWin
{
    /// <summary>
    /// Indexy obrázků malé kolekce (ResourceManager.SmallImages), které agendy organizační struktury
    /// používají jako ikonu agendy a jako nabídku ikon typu struktury.
    /// </summary>
    public enum GFormResource
    {
        OrganizacniStruktura = 51,
        OrganizacniStrukturaTyp = 52,
        Agenda_0073 = 73,
        Sipka03 = 180,
        Sipka04 = 181,
        Sipka05 = 182,
        Sipka06 = 183,
        SmallFormModelPartEdit = 184,
        SmallFormModelPartWeb = 185,
        SmallFormPrintThemeSettingCrossTab = 186,
        SmallFormPrintThemeSettingPivotTable = 187,
        SmallFormPrintThemeSettingRecord = 188,
        SmallFormPrintThemeSettingServer = 189,
        SmallFormPrintThemeSettingWeb = 190,
        SmallFormPrintThemeSettingWin = 191,
        SmallFormSettingList = 192,
        SmallFormSettingShortcut = 193,
        SmallFormSettingWeb = 194,
        SmallFormTheme = 195
    }
}
