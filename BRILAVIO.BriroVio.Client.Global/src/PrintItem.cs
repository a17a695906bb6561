using System;

namespace BRILAVIO.BriroVio.Client.Global
{
    /// <summary>
    /// Tisková sestava agendy v nabídce tisku seznamu; definici sestavy dává GetListPrintValue(IdTiskovaSestava).
    /// </summary>
    [Serializable]
    public class PrintItem
    {
        public PrintItem(Guid idTiskovaSestava, string name)
        {
            IdTiskovaSestava = idTiskovaSestava;
            Name = name;
        }

        public Guid IdTiskovaSestava { get; private set; }
        public string Name { get; private set; }
    }
}
