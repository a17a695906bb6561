/*
 * Decodes a result reply: byte 1 into CommandId and byte 2 into ResultCode; parseMessage ensures
 * at least three bytes.
 */
namespace Aperio.Messages
{
    public class ResultMessage : AperioMessage
    {
        public const byte MESSAGE_ID = 0x28;
        public readonly byte CommandId;
        public readonly ResultCode ResultCode;

        internal ResultMessage(byte[] data)
        {
            CommandId = data[1];
            ResultCode = (ResultCode)data[2];
        }

        public override string ToString()
        {
            return string.Format("Result: {0}, commandId: {1}", ResultCode, CommandId);
        }
    }
}
