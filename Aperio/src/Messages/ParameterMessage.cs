/*
 * Decodes a parameter reply: byte 1 is the ParameterType, and every remaining byte is copied into
 * Data.
 */
using System;

namespace Aperio.Messages
{
    public class ParameterMessage : AperioMessage
    {
        public const byte MESSAGE_ID = 0x72;
        public readonly ParameterType Type;
        public readonly byte[] Data;

        /// <summary>
        /// parseMessage guarantees two bytes, so Data may be empty.
        /// </summary>
        internal ParameterMessage(byte[] data)
        {
            Type = (ParameterType)data[1];
            Data = new byte[data.Length - 2];
            for (int i = 0; i < Data.Length; i++)
            {
                Data[i] = data[i + 2];
            }

        }

        public override string ToString()
        {
            return string.Format("Parameter: typ: {0}, data: {1}", Type, Data);
        }

    }

    /// <summary>
    /// These values travel as the second payload byte of both the get and set parameter commands.
    /// </summary>
    public enum ParameterType : byte
    {
        RealTimeClock = 0x00,

        ToSlaveOffline = 0x01,

        ToSlaveMin = 0x02,

        ToSlaveProbeMax = 0x03,

        ToSlavePollMax = 0x04,

        UnlockTime = 0x10,

        MaximumReceiveDataLength = 0x20,

    }
}
