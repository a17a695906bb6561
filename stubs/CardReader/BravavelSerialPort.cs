// Stand-in for the card reader device library's serial port: the port name is the path of a local
// file; the bytes appended to the file after the port opens arrive as received data, and what is
// written to the port is appended to the file "<port name>.out".
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.IO;
using System.IO.Ports;
using System.Text;
using System.Threading;

namespace BRILAVIO.BriroVio.Client.CommLib
{
    public class BravavelSerialPort : Component
    {
        private readonly string portName;
        private readonly Queue<byte> received = new Queue<byte>();
        private Timer poll;
        private long position;

        public event SerialDataReceivedEventHandler DataReceived;
        public event SerialErrorReceivedEventHandler ErrorReceived;

        public BravavelSerialPort(string portName, int baudRate, Parity parity, int dataBits, StopBits stopBits)
        {
            this.portName = portName;
        }

        public bool IsOpen { get { return poll != null; } }

        public int BytesToRead
        {
            get { lock (received) return received.Count; }
        }

        public void Open()
        {
            if (!File.Exists(portName))
                throw new IOException("Port " + portName + " does not exist.");
            position = new FileInfo(portName).Length;
            poll = new Timer(Poll, null, 100, 100);
        }

        public void Close()
        {
            if (poll != null)
                poll.Dispose();
            poll = null;
        }

        public int ReadByte()
        {
            lock (received)
                return received.Count > 0 ? received.Dequeue() : -1;
        }

        public void Write(string text)
        {
            if (!IsOpen)
                throw new InvalidOperationException("The port is closed.");
            File.AppendAllText(portName + ".out", text, Encoding.ASCII);
        }

        protected override void Dispose(bool disposing)
        {
            Close();
            base.Dispose(disposing);
        }

        private void Poll(object state)
        {
            byte[] data;
            try
            {
                using (FileStream stream = new FileStream(portName, FileMode.Open, FileAccess.Read, FileShare.ReadWrite))
                {
                    if (stream.Length < position)
                        position = 0;
                    stream.Position = position;
                    data = new byte[stream.Length - position];
                    int read = stream.Read(data, 0, data.Length);
                    position += read;
                    Array.Resize(ref data, read);
                }
            }
            catch (IOException)
            {
                if (ErrorReceived != null)
                    ErrorReceived(this, null);
                return;
            }
            if (data.Length == 0)
                return;
            lock (received)
                foreach (byte b in data)
                    received.Enqueue(b);
            if (DataReceived != null)
                DataReceived(this, null);
        }
    }
}
