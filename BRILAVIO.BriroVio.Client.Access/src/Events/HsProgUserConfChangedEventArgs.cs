/*
 * Event payload holding one read-only boolean, Hodnota, set once in the constructor and never
 * changed afterwards.
 */
using System;

namespace BRILAVIO.BriroVio.Client.Access.Events
{
    public class HsProgUserConfChangedEventArgs : EventArgs
    {
        private bool hodnota;

        public HsProgUserConfChangedEventArgs(bool hodnota)
        {
            this.hodnota = hodnota;
        }

        public bool Hodnota
        {
            get
            {
                return hodnota;
            }
        }
    }
}
