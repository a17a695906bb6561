/*
 * Per-device state shared by the two worker threads: the address, the time and error of the last
 * exchange, and a locked queue of commands waiting to be sent.
 */
using System;
using System.Collections.Generic;
using Aperio.Commands;

namespace Aperio
{
    class Device
    {
        public readonly byte HWAddress;
        public DateTime LastCommunication = new DateTime();
        public Exception LastState = null;

        Queue<AperioCommand> commandsToSend = new Queue<AperioCommand>();


        public Device(byte hwAddress)
        {
            HWAddress = hwAddress;
        }

        internal void AddCommandToQueue(AperioCommand command)
        {
            lock (commandsToSend)
            {
                commandsToSend.Enqueue(command);
            }
        }

        /// <summary>
        /// Returns null on an empty queue, which the send thread answers with an empty poll frame.
        /// </summary>
        internal AperioCommand DequeueCommand()
        {
            lock (commandsToSend)
            {
                if (commandsToSend.Count > 0)
                {
                    return commandsToSend.Dequeue();
                }
            }
            return null;
        }
    }
}
