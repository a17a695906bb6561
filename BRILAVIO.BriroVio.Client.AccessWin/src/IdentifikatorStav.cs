namespace BRILAVIO.BriroVio.Client.AccessWin
{
    /// <summary>
    /// Values of Identifikator.Stav (an int), in the order of the Access_IdentifikatorStav_0..3 texts.
    /// </summary>
    public static class IdentifikatorStav
    {
        public const int Normalni = 0;
        public const int Vydani = 1;
        public const int Ztraceno = 2;
        public const int Zruseno = 3;
    }
}
