/*
 * Keeps the raw payload of a frame that parseMessage could not decode.
 */
using System.Text;

namespace Aperio.Messages
{
    public class UnknownMessage : AperioMessage
    {
        public readonly byte[] Data;

        internal UnknownMessage(byte[] data)
        {
            Data = data;
        }

        /// <summary>
        /// Lists the bytes as two-digit hex, each followed by a space: 99 01 gives "Unknown: Data:
        /// 99 01 ".
        /// </summary>
        public override string ToString()
        {
            StringBuilder sb = new StringBuilder("Unknown: Data: ");
            if (Data != null)
            {
                foreach (var i in Data)
                {
                    sb.Append(i.ToString("X2")).Append(' ');
                }
            }
            else
            {
                sb.Append("NULL");
            }
            return sb.ToString();
        }
    }
}
