namespace Aperio.Messages
{
    public enum ResultCode : byte
    {
        /// <summary>
        /// Operation finished successfully
        /// </summary>
        OkOperationAcknowledged = 0x00,

        /// <summary>
        /// Accepted but not yet finished.
        /// </summary>
        OkOperationPending = 0x01,

        /// <summary>
        /// Codes from 0x10 upward report failure.
        /// </summary>
        Failed = 0x10,

        /// <summary>
        /// Command was not recognized by module.
        /// </summary>
        UnknownCommand = 0x11,

        /// <summary>
        /// Structure of message is not correct or one of the parameters has value out of range.
        /// </summary>
        InvalidFormatOrParameterOutOfRange = 0x12,
        NoTagInTheField = 0x13,

        OperationModeFailure = 0x14
    }
}
