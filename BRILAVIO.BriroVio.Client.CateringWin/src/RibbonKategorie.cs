namespace BRILAVIO.BriroVio.Client.CateringWin
{
    /// <summary>
    /// Obrázky agend stravování v kolekcích obrázků (pokračují za 180 druh jídla, 181 pokrm,
    /// 182 skupina pokrmů, v pořadí kódů agend až po 186 jídelníček).
    /// </summary>
    public enum RibbonKategorie
    {
        Vydejna = 183,
        PolozkaDruhuStravy = 184,
        VydejMista = 185
    }
}
