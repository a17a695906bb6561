/*
 * Carries one extracted fingerprint result to OnFingerPrintRead subscribers. FingerPrintManager
 * creates it after a successful extraction, and subscribers can only read it.
 */
using System;

namespace BRILAVIO.BriroVio.Client.Access.Events
{
    public class FingerPrintReadEventArgs : EventArgs
    {
        FingerPrintExtractValues fingerPrintValue;

        public FingerPrintReadEventArgs(FingerPrintExtractValues fingerPrintValue)
        {
            this.fingerPrintValue = fingerPrintValue;
        }

        public FingerPrintExtractValues FingerPrintValue
        {
            get { return fingerPrintValue; }
        }
    }
}
