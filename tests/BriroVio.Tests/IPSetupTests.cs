/*
 * Drives the IP setup tool's MainForm through controls found by name and checks what it computes
 * and sends. Fake NetworkInterface classes supply exactly one IPv4 address with its mask, plus one
 * gateway or none; selecting such an interface in the combo makes the form fill its address boxes.
 * The Setup helper plays a device on a loopback address. A background thread accepts the form's
 * connection on port 1, then serves a banner on port 9999 and records every line the form sends,
 * answering each with a '?'. Each device test uses its own loopback address, so their listeners do
 * not clash.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Net;
using System.Net.NetworkInformation;
using System.Net.Sockets;
using System.Text;
using System.Threading;
using System.Windows.Forms;
using BRILAVIO.BravavelIPSetup;
using Xunit;

namespace BriroVio.Tests
{
    /// <summary>
    /// The IP setup tool's rules (005), through its MainForm. WinForms needs an X display (xvfb-run);
    /// the device parts bind port 1 on loopback addresses, which needs root.
    /// </summary>
    public class IPSetupTests
    {
        [Fact]
        public void SwapAddress_ReversesTheByteOrder()
        {
            // IPAddress.Address holds the octets in memory order, so on a little-endian machine
            // 192 lands in the lowest byte. Swapping gives 0xC0A8011E: C0=192, A8=168, 01=1, 1E=30
            // read from the top byte down.
            uint ip = (uint)IPAddress.Parse("192.168.1.30").Address;
            Assert.Equal(0xC0A8011Eu, IPHlpApi.SwapAddress(ip));
            // Swapping twice must give back the original value.
            Assert.Equal(ip, IPHlpApi.SwapAddress(IPHlpApi.SwapAddress(ip)));
        }

        [Fact]
        public void FreeAddress_IsTheHighestHostBelowBroadcast()
        {
            using (MainForm f = new MainForm())
            {
                Select(f, new FakeInterface("127.0.0.1", "255.255.255.252", "127.0.0.1"));
                Assert.Equal("127.0.0.2", Box(f, "textBoxIP").Text);
                Assert.Equal("255.255.255.252", Box(f, "textBoxMask").Text);
                Assert.Equal("127.0.0.1", Box(f, "textBoxGW").Text);
            }
        }

        [Fact]
        public void FreeAddress_NoneOnANetworkWithoutHostAddresses()
        {
            using (MainForm f = new MainForm())
            {
                // A /31 mask leaves network .0 and broadcast .1 with no host between them, so the
                // IP and mask boxes stay empty; no gateway is given.
                Select(f, new FakeInterface("127.0.0.0", "255.255.255.254", null));
                Assert.Equal("", Box(f, "textBoxIP").Text);
                Assert.Equal("", Box(f, "textBoxMask").Text);
            }
        }

        // Terminal versions: the extended version's first two digits 02 give type tsb, whose template keys
        // are 01 (23 lines) and 03 (25 lines); the last two digits choose the highest key not above them.
        [Theory]
        [InlineData("127.0.0.21", "02.01", 23)]
        [InlineData("127.0.0.22", "02.02", 23)]
        [InlineData("127.0.0.23", "02.07", 25)]
        public void Setup_SendsTheTemplateOfTheHighestVersionKeyNotAboveTheDevice(string address, string version, int lines)
        {
            // Traced: 02.01 picks key 01 (23 lines), 02.02 still picks 01 (23 lines) because no 02
            // exists, and 02.07 picks 03 (25 lines).
            List<string> sent = Setup(address, "Terminal SingleCon Ethernet\r\nVersion " + version + "\r\n", out string caption);
            // A caption without the "- chyba" suffix marks a successful setup.
            Assert.Equal("EldaNo - nastavení IP adresy", caption);
            Assert.Equal(lines, sent.Count);
        }

        [Fact]
        public void Setup_FillsAddressGatewayAndMaskSlotsOfTheTemplate()
        {
            List<string> sent = Setup("127.0.0.24", "Kontroler MultiCon Ethernet\r\nVersion 01.01\r\n", out _);
            Assert.Equal(new string[] {
                "", "0",
                "127", "0", "0", "24",
                "10", "20", "30", "40",
                "255", "255", "240", "0",
                "0", "0", "0", "0",
                "14001", "0", "1", "N",
                "3" }, sent);
        }

        [Theory]
        [InlineData("127.0.0.25", "Tiskarna Ethernet\r\nVersion 01.01\r\n")]
        [InlineData("127.0.0.26", "Kontroler SingleCon Ethernet\r\n")]
        public void Setup_UnsupportedOrUnidentifiedDeviceGetsNoLines(string address, string banner)
        {
            // The first banner names a printer type the tool does not support, and the second has
            // no Version line. Both end in the error caption with nothing sent.
            List<string> sent = Setup(address, banner, out string caption);
            Assert.Equal("EldaNo - nastavení IP adresy - chyba", caption);
            Assert.Empty(sent);
        }

        // A banner whose menu follows a moment later, while the tool waits for the device to settle, is still
        // identified: the setup goes through with all lines.
        [Fact]
        public void Setup_IdentifiesABannerThatArrivesInChunks()
        {
            // The menu prompt arrives 40 ms after the banner, so the form's first read sees only
            // part of the banner.
            List<string> sent = Setup("127.0.0.27", "Kontroler MultiCon Ethernet\r\nVersion 01.01\r\n", out string caption, "\r\nSetup Mode, your choice ? ");
            Assert.Equal("EldaNo - nastavení IP adresy", caption);
            Assert.Equal(23, sent.Count);
        }

        /// <summary>Runs the form's Nastavit against a device on address; gives the lines the device got and the caption of the form's message.
        /// A later chunk of the banner, if given, follows 40 ms after the first.</summary>
        private static List<string> Setup(string address, string banner, out string caption, string later = null)
        {
            // The device thread fills these lines; they are read only after Join, once that thread
            // is done or the wait has timed out.
            List<string> lines = new List<string>();
            string shown = null;
            IPAddress ip = IPAddress.Parse(address);
            // Both listeners start before the form acts, so its connections are not refused. The
            // device expects a connection on port 1 that is accepted and dropped, then the setup
            // session on 9999.
            TcpListener assign = new TcpListener(ip, 1);
            TcpListener setup = new TcpListener(ip, 9999);
            assign.Start();
            setup.Start();
            Thread device = new Thread(() =>
            {
                try
                {
                    assign.AcceptTcpClient().Close();
                    using (TcpClient c = setup.AcceptTcpClient())
                    {
                        NetworkStream s = c.GetStream();
                        StreamReader r = new StreamReader(s, Encoding.ASCII);
                        byte[] b = Encoding.ASCII.GetBytes(banner);
                        s.Write(b, 0, b.Length);
                        if (later != null)
                        {
                            Thread.Sleep(40);
                            s.Write(Encoding.ASCII.GetBytes(later), 0, later.Length);
                        }
                        string l;
                        // Each line the form sends is recorded and answered with one '?' byte, and
                        // the loop ends when the form closes the connection.
                        while ((l = r.ReadLine()) != null)
                        {
                            lines.Add(l.TrimEnd('\r'));
                            s.Write(new byte[] { (byte)'?' }, 0, 1);
                        }
                    }
                }
                catch (Exception) { } // the form hung up, or the listeners were stopped
            });
            device.Start();
            try
            {
                // PerformClick runs Nastavit synchronously. The timer ticks while the form's
                // message is open, takes the message's caption and closes it, which lets the click
                // return.
                using (MainForm f = new MainForm())
                using (System.Windows.Forms.Timer t = new System.Windows.Forms.Timer { Interval = 100 })
                {
                    f.Show();
                    // DoEvents handles the messages queued by Show before the boxes are filled.
                    Application.DoEvents();
                    Box(f, "textBoxMAC").Text = "00:20:4A:12:34:56";
                    Box(f, "textBoxIP").Text = address;
                    Box(f, "textBoxGW").Text = "10.20.30.40";
                    Box(f, "textBoxMask").Text = "255.255.240.0";
                    t.Tick += (s, e) =>
                    {
                        Form message = null;
                        foreach (Form o in Application.OpenForms)
                            if (o != f)
                                message = o;
                        if (message != null)
                        {
                            t.Stop();
                            shown = message.Text;
                            message.Close();
                        }
                    };
                    t.Start();
                    ((Button)f.Controls.Find("buttonNastavit", false)[0]).PerformClick();
                }
            }
            finally
            {
                // Stopping the listeners makes an Accept still waiting on the device thread throw,
                // where the thread swallows it, and Join then waits at most 5 seconds.
                assign.Stop();
                setup.Stop();
                device.Join(5000);
            }
            // The caption stays null if no message form appeared before the click returned.
            caption = shown;
            return lines;
        }

        private static TextBox Box(Form f, string name)
        {
            // The search covers only the form's direct children, so each named box must sit
            // directly on the form.
            return (TextBox)f.Controls.Find(name, false)[0];
        }

        private static void Select(MainForm f, NetworkInterface iface)
        {
            ComboBox c = (ComboBox)f.Controls.Find("comboBox1", false)[0];
            // Add returns the new item's index, and selecting that item makes the form fill the
            // IP, mask and gateway boxes from the fake interface.
            c.SelectedIndex = c.Items.Add(new MainForm.MyItem { iface = iface, Nazev = "test" });
        }

        // An interface with one IPv4 address and mask, and one gateway or none.
        private class FakeInterface : NetworkInterface
        {
            private readonly Properties p;
            public FakeInterface(string ip, string mask, string gateway) { p = new Properties(ip, mask, gateway); }
            public override string Description => "test";
            public override IPInterfaceProperties GetIPProperties() => p;
        }

        /// <summary>
        /// Only the unicast list, the gateway list and the IPv4 properties carry data; the other
        /// members return null, false or an empty suffix.
        /// </summary>
        private class Properties : IPInterfaceProperties
        {
            private readonly Unicasts unicast = new Unicasts();
            private readonly Gateways gateways = new Gateways();
            public Properties(string ip, string mask, string gateway)
            {
                unicast.Add(new Unicast { A = IPAddress.Parse(ip), M = IPAddress.Parse(mask) });
                if (gateway != null)
                    gateways.Add(new Gateway { A = IPAddress.Parse(gateway) });
            }
            public override UnicastIPAddressInformationCollection UnicastAddresses => unicast;
            public override GatewayIPAddressInformationCollection GatewayAddresses => gateways;
            public override IPv4InterfaceProperties GetIPv4Properties() => new V4();
            public override bool IsDnsEnabled => false;
            public override string DnsSuffix => "";
            public override bool IsDynamicDnsEnabled => false;
            public override MulticastIPAddressInformationCollection MulticastAddresses => null;
            public override IPAddressInformationCollection AnycastAddresses => null;
            public override IPAddressCollection DnsAddresses => null;
            public override IPAddressCollection DhcpServerAddresses => null;
            public override IPAddressCollection WinsServersAddresses => null;
            public override IPv6InterfaceProperties GetIPv6Properties() => null;
        }

        /// <summary>
        /// The fake list supports only Add and enumeration, holding its items in a plain list.
        /// </summary>
        private class Unicasts : UnicastIPAddressInformationCollection
        {
            private readonly List<UnicastIPAddressInformation> l = new List<UnicastIPAddressInformation>();
            public override void Add(UnicastIPAddressInformation address) => l.Add(address);
            public override IEnumerator<UnicastIPAddressInformation> GetEnumerator() => l.GetEnumerator();
        }

        /// <summary>
        /// The gateway list is read through Count and the indexer, which are the only readers
        /// overridden here.
        /// </summary>
        private class Gateways : GatewayIPAddressInformationCollection
        {
            private readonly List<GatewayIPAddressInformation> l = new List<GatewayIPAddressInformation>();
            public override void Add(GatewayIPAddressInformation address) => l.Add(address);
            public override int Count => l.Count;
            public override GatewayIPAddressInformation this[int index] => l[index];
        }

        private class Gateway : GatewayIPAddressInformation
        {
            public IPAddress A;
            public override IPAddress Address => A;
        }

        private class Unicast : UnicastIPAddressInformation
        {
            public IPAddress A, M;
            public override IPAddress Address => A;
            public override IPAddress IPv4Mask => M;
            public override bool IsDnsEligible => false;
            public override bool IsTransient => false;
            public override long AddressPreferredLifetime => 0;
            public override long AddressValidLifetime => 0;
            public override long DhcpLeaseLifetime => 0;
            public override DuplicateAddressDetectionState DuplicateAddressDetectionState => DuplicateAddressDetectionState.Preferred;
            public override PrefixOrigin PrefixOrigin => PrefixOrigin.Manual;
            public override SuffixOrigin SuffixOrigin => SuffixOrigin.Manual;
        }

        private class V4 : IPv4InterfaceProperties
        {
            public override int Index => 1;
            public override bool UsesWins => false;
            public override bool IsDhcpEnabled => false;
            public override bool IsAutomaticPrivateAddressingActive => false;
            public override bool IsAutomaticPrivateAddressingEnabled => false;
            public override bool IsForwardingEnabled => false;
            public override int Mtu => 1500;
        }
    }
}
