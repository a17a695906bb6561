// Stand-in for the card reader device library: the reader kinds on serial ports. A reader sends a card
// number as one line (ended by CR or LF); the stand-in readers take each non-empty line as a card.
using System.IO.Ports;
using System.Linq;

namespace BRILAVIO.BriroVio.Client.CommLib.CardReaders
{
    public abstract class CardReader
    {
        /// <summary>
        /// Parts of the serial-port registry value names under which the readers are listed.
        /// </summary>
        public static string[] SupportedCardReadersPrefixes
        {
            get { return new[] { "TWN3", "APR" }; }
        }

        /// <summary>
        /// Reader for a serial-port registry value name; null when no supported reader is listed under it.
        /// </summary>
        public static CardReader GetCardReader(string portInfo)
        {
            if (portInfo.Contains("TWN3"))
                return new TWN3CardReader();
            if (portInfo.Contains("APR"))
                return new APRCardReader();
            return null;
        }

        public int BaudRate { get { return 9600; } }
        public Parity Parity { get { return Parity.None; } }
        public int DataBits { get { return 8; } }
        public StopBits StopBits { get { return StopBits.One; } }

        /// <summary>
        /// True when data holds a whole card line; data is then the card number. An empty line is
        /// dropped (data becomes empty) and gives false, as does a line not yet ended.
        /// </summary>
        public bool HandleDataReceived(ref string data)
        {
            int end = data.IndexOfAny(new[] { '\r', '\n' });
            if (end < 0)
                return false;
            string card = data.Substring(0, end).Trim();
            data = card;
            return card.Length > 0 && card.All(c => !char.IsControl(c));
        }
    }

    public class TWN3CardReader : CardReader
    {
    }

    public class APRCardReader : CardReader
    {
    }
}
