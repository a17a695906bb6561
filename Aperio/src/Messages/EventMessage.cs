using System;

namespace Aperio.Messages
{
    public class EventMessage : AperioMessage
    {
        public const byte MESSAGE_ID = 0x61;

        public readonly DateTime DateAndTime;
        public readonly EventType EventType;
        public readonly int DeviceSpecificCode;

        /// <summary>
        /// Year is an offset from 2000 and the code is big-endian, e.g. 0x01 0x02 gives 258.
        /// </summary>
        internal EventMessage(byte[] data)
        {
            DateAndTime = new DateTime(2000 + data[1], data[2], data[3], data[4], data[5], data[6]);
            EventType = (EventType)data[7];
            DeviceSpecificCode = data[8] * 256 + data[9];
        }

        public override string ToString()
        {
            return string.Format("Event: {0}, typ: {1}, spec. code: {2:X}", DateAndTime, EventType, DeviceSpecificCode);
        }
    }

    public enum EventType : byte
    {
        /// <summary>
        /// Event that device was restarted.
        /// </summary>
        DeviceRestarted = 0x01,

        /// <summary>
        /// Supply voltage equals to critical value.
        /// </summary>
        BatteryLow = 0x12,

        /// <summary>
        ///  normal voltage, signalisation for the user that change batteries soon
        /// </summary>
        BatteryOK = 0x13,

        /// <summary>
        /// Battery device is offline.
        /// </summary>
        DeviceOffline = 0x14,

        /// <summary>
        ///  battery device is back online
        /// </summary>
        DeviceOnline = 0x15,

        /// <summary>
        /// Disturbance detected.
        /// </summary>
        RadioDisturbanceDetected = 0x16,

        /// <summary>
        ///Disturbance cleared.
        /// </summary>
        RadioDisturbanceCleared = 0x17,
    }
}
