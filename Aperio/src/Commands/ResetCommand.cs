/*
 * Builds a two-byte reset payload: the leading command byte, then the ResetType value.
 */
namespace Aperio.Commands
{
    public class ResetCommand : AperioCommand
    {
        private ResetType type;

        public ResetCommand(ResetType type)
        {
            this.type = type;
        }

        /// <summary>
        /// ResetHub encodes as 0 and ResetCylinder as 1, since the enum starts at zero.
        /// </summary>
        internal override byte[] ToTransportData()
        {
            byte[] data = new byte[2];
            data[0] = 0x30;
            data[1] = (byte)type;
            return data;
        }


    }

   

    public enum ResetType : byte
    {
        /// <summary>
        /// Reset hub module.
        /// </summary>
        ResetHub,

        /// <summary>
        /// Reset locking cylinder
        /// </summary>
        ResetCylinder
    }
}
