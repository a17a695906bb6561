/*
 * Serializable edit record for a user-defined column attached to an agenda number. It holds a
 * system name, a user-facing name, a text definition and an external flag. Each setter notifies on
 * change, and the user-facing name is the record description.
 */
using System;

using BRILAVIO.BriroVio.Client.BaseObjects;

namespace BRILAVIO.BriroVio.Client.Core
{
    /// <summary>
    /// Uživatelský sloupec agendy Agenda; Definice je uložený text UzivatelskySloupecDefinice.
    /// </summary>
    [Serializable]
    public class UzivatelskySloupec : EditRecord
    {
        public const int AgendaId = 25;

        private int agenda;
        private string nazevSystem;
        private string nazevUzivatel;
        private string definice;
        private bool externi;

        public UzivatelskySloupec(Guid id) : base(AgendaId, id) { }

        public UzivatelskySloupec(Guid id, DateTime casZmeny, Guid idZmenil, string zmenil, bool history)
            : base(AgendaId, id, casZmeny, idZmenil, zmenil, history) { }

        public int Agenda { get { return agenda; } set { if (agenda != value) { agenda = value; PropertyChanged("Agenda"); } } }
        public string NazevSystem { get { return nazevSystem; } set { if (nazevSystem != value) { nazevSystem = value; PropertyChanged("NazevSystem"); } } }
        public string NazevUzivatel { get { return nazevUzivatel; } set { if (nazevUzivatel != value) { nazevUzivatel = value; PropertyChanged("NazevUzivatel"); } } }
        public string Definice { get { return definice; } set { if (definice != value) { definice = value; PropertyChanged("Definice"); } } }
        /// <summary>
        /// Switching between false and true raises PropertyChanged; reassigning the same value does
        /// not.
        /// </summary>
        public bool Externi { get { return externi; } set { if (externi != value) { externi = value; PropertyChanged("Externi"); } } }

        /// <summary>
        /// Returns NazevUzivatel, not NazevSystem, so an unset user-facing name gives null even
        /// when the system name is filled.
        /// </summary>
        public override string GetDescription()
        {
            return NazevUzivatel;
        }
    }
}
