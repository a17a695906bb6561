/*
 * Holds a user role for agenda 5 with a name and an optional validity range. Each setter calls
 * PropertyChanged with its property name only when the value differs, and the record's description
 * is its name.
 */
using System;

using BRILAVIO.BriroVio.Client.BaseObjects;

namespace BRILAVIO.BriroVio.Client.Core
{
    /// <summary>
    /// Role uživatelů (agenda 5).
    /// </summary>
    [Serializable]
    public class Role : EditRecord
    {
        public const int AgendaId = 5;

        private string nazev;
        private DateTime? platnostOd;
        private DateTime? platnostDo;

        public Role(Guid id) : base(AgendaId, id) { }

        public Role(Guid id, DateTime casZmeny, Guid idZmenil, string zmenil, bool history)
            : base(AgendaId, id, casZmeny, idZmenil, zmenil, history) { }

        public string Nazev { get { return nazev; } set { if (nazev != value) { nazev = value; PropertyChanged("Nazev"); } } }
        /// <summary>
        /// Two null dates compare equal, so clearing an already empty date raises no notification.
        /// </summary>
        public DateTime? PlatnostOd { get { return platnostOd; } set { if (platnostOd != value) { platnostOd = value; PropertyChanged("PlatnostOd"); } } }
        public DateTime? PlatnostDo { get { return platnostDo; } set { if (platnostDo != value) { platnostDo = value; PropertyChanged("PlatnostDo"); } } }

        public override string GetDescription()
        {
            // Null while Nazev is unset.
            return Nazev;
        }
    }
}
