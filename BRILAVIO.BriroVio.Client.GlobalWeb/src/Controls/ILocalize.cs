using System.ComponentModel;

namespace BRILAVIO.BriroVio.Client.GlobalWeb.Controls
{
    /// <summary>
    /// Prvek, který se lokalizuje sám ze zdrojů vloženého prvku.
    /// </summary>
    public interface ILocalize
    {
        void Localize(ComponentResourceManager resources);
    }
}
