/*
 * Carries a card number read by a card reader, with two flags. SnimacKaretManager sets
 * ProgramedCard for cards accepted in a programming mode, and sets IsMasterCard for a
 * master-programming match or a plain read whose index is 000000.
 */
using System;

namespace BRILAVIO.BriroVio.Client.Access.Events
{
    public class SnimacKaretReadEventArgs : EventArgs
    {
        private string cisloKarty;
        private bool programedCard;
        private bool isMasterCard;

        /// <summary>
        /// Plain reads use this overload, and both flags stay false.
        /// </summary>
        public SnimacKaretReadEventArgs(string cisloKarty)
        {
            this.cisloKarty = cisloKarty;
            this.programedCard = false;
            this.isMasterCard = false;
        }

        public SnimacKaretReadEventArgs(string cisloKarty, bool programedCard, bool isMasterCard)
        {
            this.cisloKarty = cisloKarty;
            this.programedCard = programedCard;
            this.isMasterCard = isMasterCard;
        }

        public string CisloKarty
        {
            get
            {
                return cisloKarty;
            }
        }

        public bool ProgramedCard
        {
            get
            {
                return this.programedCard;
            }
        }

        public bool IsMasterCard
        {
            get
            {
                return this.isMasterCard;
            }
        }
    }
}
