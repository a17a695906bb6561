/*
 * Serializable journal entry that records an operation code applied to a record id within an area
 * number. It also stores a text description of that record, which serves as the entry's
 * description. Setters notify only on a real change.
 */
using System;

using BRILAVIO.BriroVio.Client.BaseObjects;

namespace BRILAVIO.BriroVio.Client.Core
{
    /// <summary>
    /// Záznam žurnálu: operace (Operace) nad záznamem IdZaznam agendy Oblast.
    /// </summary>
    [Serializable]
    public class Zurnal : EditRecord
    {
        public const int AgendaId = 6;

        private Guid idZaznam;
        private int oblast;
        private int operace;
        private string popisZaznam;

        public Zurnal(Guid id) : base(AgendaId, id) { }

        public Zurnal(Guid id, DateTime casZmeny, Guid idZmenil, string zmenil, bool history)
            : base(AgendaId, id, casZmeny, idZmenil, zmenil, history) { }

        /// <summary>
        /// Guid compares by value, so reassigning an equal Guid raises nothing.
        /// </summary>
        public Guid IdZaznam { get { return idZaznam; } set { if (idZaznam != value) { idZaznam = value; PropertyChanged("IdZaznam"); } } }
        public int Oblast { get { return oblast; } set { if (oblast != value) { oblast = value; PropertyChanged("Oblast"); } } }
        public int Operace { get { return operace; } set { if (operace != value) { operace = value; PropertyChanged("Operace"); } } }
        public string PopisZaznam { get { return popisZaznam; } set { if (popisZaznam != value) { popisZaznam = value; PropertyChanged("PopisZaznam"); } } }

        public override string GetDescription()
        {
            // Returns null when no description was stored.
            return PopisZaznam;
        }
    }
}
