namespace BRILAVIO.BriroVio.Client.BaseWeb
{
  /// <summary>
  /// Indexy malých ikon agend činností (tytéž, jaké mají agendy Windows klienta).
  /// </summary>
  public enum Resource
  {
    CinnostTyp = 123,
    Cinnost = 125
  }
}
