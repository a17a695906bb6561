/*
 * Serializable edit record for a print report: a name, the owning agenda number and a byte-array
 * definition. Each setter raises PropertyChanged on change, and the name is used as the record
 * description.
 */
using System;

using BRILAVIO.BriroVio.Client.BaseObjects;

namespace BRILAVIO.BriroVio.Client.Core
{
    /// <summary>
    /// Tisková sestava agendy Agenda; Definice nese uloženou definici sestavy.
    /// </summary>
    [Serializable]
    public class TiskovaSestava : EditRecord
    {
        public const int AgendaId = 20;

        private string nazev;
        private int agenda;
        private byte[] definice;

        public TiskovaSestava(Guid id) : base(AgendaId, id) { }

        public TiskovaSestava(Guid id, DateTime casZmeny, Guid idZmenil, string zmenil, bool history)
            : base(AgendaId, id, casZmeny, idZmenil, zmenil, history) { }

        public string Nazev { get { return nazev; } set { if (nazev != value) { nazev = value; PropertyChanged("Nazev"); } } }
        public int Agenda { get { return agenda; } set { if (agenda != value) { agenda = value; PropertyChanged("Agenda"); } } }
        /// <summary>
        /// The array is compared by reference, so assigning a new array with identical bytes still
        /// raises PropertyChanged, while editing bytes in place raises nothing.
        /// </summary>
        public byte[] Definice { get { return definice; } set { if (definice != value) { definice = value; PropertyChanged("Definice"); } } }

        /// <summary>
        /// Returns null when Nazev was never set.
        /// </summary>
        public override string GetDescription()
        {
            return Nazev;
        }
    }
}
