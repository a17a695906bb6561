// Stand-in for the card reader device library's registry watcher: it reads the value names of the
// watched key once a second and raises RegChanged when they differ from the last reading.
using System;
using System.Linq;
using System.Threading;
using Microsoft.Win32;

namespace BRILAVIO.BriroVio.Client.CommLib
{
    public class RegistryMonitor : IDisposable
    {
        private const string localMachine = @"HKEY_LOCAL_MACHINE\";
        private readonly string keyName;
        private Timer poll;
        private string last;

        public event EventHandler RegChanged;

        public RegistryMonitor(string name)
        {
            keyName = name.StartsWith(localMachine, StringComparison.OrdinalIgnoreCase) ? name.Substring(localMachine.Length) : name;
        }

        public void Start()
        {
            last = Read();
            poll = new Timer(Poll, null, 1000, 1000);
        }

        public void Stop()
        {
            if (poll != null)
                poll.Dispose();
            poll = null;
        }

        public void Dispose()
        {
            Stop();
        }

        private string Read()
        {
            using (RegistryKey key = Registry.LocalMachine.OpenSubKey(keyName))
                return key == null ? string.Empty : string.Join("\n", key.GetValueNames().Select(n => n + "=" + key.GetValue(n)));
        }

        private void Poll(object state)
        {
            string now = Read();
            if (now == last)
                return;
            last = now;
            if (RegChanged != null)
                RegChanged(this, EventArgs.Empty);
        }
    }
}
