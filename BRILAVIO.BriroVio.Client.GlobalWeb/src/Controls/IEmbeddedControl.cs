namespace BRILAVIO.BriroVio.Client.GlobalWeb.Controls
{
    /// <summary>
    /// Prvek agendy vložený do editační stránky (WebEmbeddedControl).
    /// </summary>
    public interface IEmbeddedControl
    {
    }
}
