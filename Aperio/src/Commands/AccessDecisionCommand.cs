/*
 * Builds the payload that answers a device with an access decision and a release time.
 */
namespace Aperio.Commands
{
    public class AccessDecisionCommand : AperioCommand
    {
        public AccessDecision AccessDecision;
        public int ReleaseTime = 3000;

        public AccessDecisionCommand(AccessDecision access)
        {
            AccessDecision = access;
        }

        /// <summary>
        /// Payload is the command byte, the decision value, then ReleaseTime big-endian: 3000 gives
        /// 0x0B, 0xB8. Only values from 0 to 65535 fit in the two bytes.
        /// </summary>
        internal override byte[] ToTransportData()
        {
            byte[] data = new byte[4];
            data[0] = 0x48;
            data[1] = (byte)AccessDecision;
            data[2] = (byte)(ReleaseTime / 256);
            data[3] = (byte)(ReleaseTime % 256);
            return data;
        }

    }

    public enum AccessDecision : byte
    {
        AccessAllowed = 1,
        AccessDenied = 2,
        UnknownCardNumber = 3,
        CardNumberFromBlacklist = 4
    }
}
