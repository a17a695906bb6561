/*
 * Holds one dialog layout saved for a user: the user id, the layout kind as text and the layout
 * itself as bytes, all set once by the constructor and read-only afterwards.
 */
using System;

namespace BRILAVIO.BriroVio.Client.Global
{
    /// <summary>
    /// Rozvržení dialogu (hlavního okna, ...) druhu LayoutType uložené pro uživatele.
    /// </summary>
    [Serializable]
    public class DialogLayoutItem
    {
        public DialogLayoutItem(Guid idUzivatel, string layoutType, byte[] value)
        {
            IdUzivatel = idUzivatel;
            LayoutType = layoutType;
            Value = value;
        }

        public Guid IdUzivatel { get; private set; }
        public string LayoutType { get; private set; }
        public byte[] Value { get; private set; }
    }
}
