/*
 * Holds port text, speed text and a programming flag as given, and derives from them a space-free
 * port name and an integer baud rate.
 */
using System;

namespace BRILAVIO.BriroVio.Client.Access
{
    public class SnimacKaretValues
    {
        public string Port { get; set; }
        public string Rychlost { get; set; }
        public bool Programovani { get; set; }

        public string PortName
        {
            get
            {
                // Only spaces are removed, so "COM 3" becomes "COM3"; a null Port throws here.
                return Port.Replace(" ", "");
            }
        }

        public int BaudRate
        {
            get
            {
                // int.Parse throws on null or non-numeric text: "9600" gives 9600, but "9600 Bd"
                // throws.
                return int.Parse(Rychlost);
            }
        }

        public SnimacKaretValues(string port, string rychlost, bool programovani)
        {
            Port = port;
            Rychlost = rychlost;
            Programovani = programovani;
        }
    }
}
