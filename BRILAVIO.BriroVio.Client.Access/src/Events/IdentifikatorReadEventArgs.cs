/*
 * Event payload for a read identifier: the Identifikator plus two flags telling whether the read
 * came from a programmed card and whether it was a master card. All three values are fixed at
 * construction and exposed read-only.
 */
using System;

namespace BRILAVIO.BriroVio.Client.Access.Events
{
    public class IdentifikatorReadEventArgs : EventArgs
    {
        private Identifikator id;
        private bool programedCard;
        private bool isMasterCard;

        public IdentifikatorReadEventArgs(Identifikator id, bool programedCard, bool isMasterCard)
        {
            this.id = id;
            this.programedCard = programedCard;
            this.isMasterCard = isMasterCard;
        }

        public Identifikator Id
        {
            get
            {
                return id;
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
