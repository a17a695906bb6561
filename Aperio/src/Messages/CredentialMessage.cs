namespace Aperio.Messages
{
    public class CredentialMessage : AperioMessage
    {
        public const byte MESSAGE_ID = 0x41;
        public readonly byte CardNumberLength;
        public readonly long CardNumber;

        /// <summary>
        /// Card bytes are little-endian and a partial last byte counts: 26 bits reads 4 bytes, and more
        /// than 64 bits overflows the shift.
        /// </summary>
        internal CredentialMessage(byte[] data)
        {
            CardNumberLength = data[1];

            for (int i = 0; i < (CardNumberLength + 7) / 8; i++)
            {
                CardNumber += (long)data[2 + i] << (i * 8);
            }

        }

        public override string ToString()
        {
            return string.Format("Credential: Card {0:D13}, Card(Hex) {0:X}", CardNumber);
        }
    }
}
