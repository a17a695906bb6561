/*
 * Builds a payload that writes one parameter: COMMAND_ID, the ParameterType byte, then the
 * caller's bytes unchanged.
 */
using System;
using Aperio.Messages;

namespace Aperio.Commands
{
    public class SetParameterCommand : AperioCommand
    {
        public const byte COMMAND_ID = 0x70;

        private ParameterType type;
        private byte[] data;

        /// <summary>
        /// Null is rejected, but calling with no arguments gives an empty array. The array is kept
        /// by reference, so changing it before the command is sent changes the payload.
        /// </summary>
        public SetParameterCommand(ParameterType type, params byte[] data)
        {
            if (data == null)
            {
                throw new ArgumentNullException("data");
            }
            this.type = type;
            this.data = data;
        }

        /// <summary>
        /// UnlockTime with bytes 0x0B, 0xB8 gives 70 10 0B B8.
        /// </summary>
        internal override byte[] ToTransportData()
        {
            byte[] arr = new byte[data.Length + 2];
            arr[0] = COMMAND_ID;
            arr[1] = (byte)type;
            for (int i = 0; i < data.Length; i++)
            {
                arr[i + 2] = data[i];
            }
            return arr;
        }



    }
}
