/*
 * Builds a two-byte payload requesting one parameter: COMMAND_ID followed by the ParameterType
 * value, for example 71 10 for UnlockTime.
 */
using Aperio.Messages;

namespace Aperio.Commands
{
    public class GetParameterCommand : AperioCommand
    {
        public const byte COMMAND_ID = 0x71;

        private ParameterType type;

        public GetParameterCommand(ParameterType type)
        {
            this.type = type;
        }

        internal override byte[] ToTransportData()
        {
            byte[] data = new byte[2];
            data[0] = COMMAND_ID;
            data[1] = (byte)type;
            return data;
        }



    }
}
