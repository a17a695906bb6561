/*
 * Carries one decoded message, and the address of the device it came from, to ReceiveAperioMessage
 * handlers.
 */
using System;

using Aperio.Messages;

namespace Aperio
{
    public class AperioMessageEventArgs : EventArgs
    {
        public readonly byte HWAddress;
        public readonly AperioMessage Message;

        internal AperioMessageEventArgs(byte hwAddress, AperioMessage message)
        {
            HWAddress = hwAddress;
            Message = message;

        }
    }
}
