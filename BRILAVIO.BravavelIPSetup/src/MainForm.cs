/*
 * Assigns a fixed IPv4 address, mask and gateway to a network device known only by its MAC
 * address. On start it lists the local IPv4 interfaces. Picking one probes that subnet with ARP
 * from the top down and prefills the first address nobody answers for, plus the interface's mask
 * and first gateway. The set button, enabled once all four fields are valid, adds a static ARP
 * entry mapping the entered IP to the MAC and connects to TCP port 1. It then drives a
 * line-by-line dialogue on port 9999, answering each device prompt from a per-type, per-version
 * table with the new octets patched in. The static ARP entry is removed afterwards whether or not
 * the dialogue succeeded.
 */
using System;
using System.Threading;
using System.Collections.Generic;
using System.Windows.Forms;
using System.Net;
using System.Net.NetworkInformation;
using System.Net.Sockets;
using System.ComponentModel;
using System.IO;
using System.Text;
using IpHelper;

namespace BRILAVIO.BravavelIPSetup
{
    public partial class MainForm : Form
    {
        /// <summary>
        /// Order matters here: the controls must exist before the combo box is filled, and the
        /// command table must be built before any click can look it up.
        /// </summary>
        public MainForm()
        {
            InitializeComponent();
            selectNetworkInterface();
            initPrikazyTelnet();
        }


        /// <summary>
        /// Combo box entry pairing an interface with its name; ToString supplies the text the combo
        /// shows, as "name (description)".
        /// </summary>
        public class MyItem
        {
            public System.Net.NetworkInformation.NetworkInterface iface { get; set; }
            public string Nazev { get; set; }
            public override string ToString()
            {
                return string.Format("{0} ({1})", this.Nazev, this.iface.Description);
            }
        }
        /// <summary>
        /// Adds one entry for each IPv4 unicast address that has a mask, on each interface that is
        /// up, so an interface with two such addresses is listed twice. Interfaces that are down or
        /// have no IPv4 address are left out.
        /// </summary>
        void selectNetworkInterface()
        {
            foreach (System.Net.NetworkInformation.NetworkInterface f in System.Net.NetworkInformation.NetworkInterface.GetAllNetworkInterfaces())
            {
                if (f.OperationalStatus == OperationalStatus.Up)
                {
                    IPInterfaceProperties p = f.GetIPProperties();

                    foreach (UnicastIPAddressInformation unicast in p.UnicastAddresses)
                    {
                        if (unicast.Address.AddressFamily == AddressFamily.InterNetwork
                            && (unicast.IPv4Mask != null))
                        {
                            comboBox1.Items.Add(new MyItem() { iface = f, Nazev = f.Name });
                        }
                    }
                }
            }
            if (comboBox1.Items.Count < 1)
            {
                MessageBox.Show("Nebylo nalezeno vhodné síťové rozhraní", this.Text, MessageBoxButtons.OK, MessageBoxIcon.Error);
                this.Close();
            }
        }

        /// <summary>
        /// Selecting the first item fires comboBox1_SelectedIndexChanged, which sets the interface
        /// fields and prefills the address fields.
        /// </summary>
        private void MainForm_Shown(object sender, EventArgs e)
        {
            if (comboBox1.Items.Count > 0)
                comboBox1.SelectedIndex = 0;
        }

        /// <summary>
        /// Current interface and its IPv4 index, set on each combo selection; najdiVolnouIP reads
        /// the interface, and the static ARP entry in buttonNastavit_Click uses the index.
        /// </summary>
        private System.Net.NetworkInformation.NetworkInterface networkInterface;
        private uint networkInterfaceIndex;

        /// <summary>
        /// All three outputs stay empty when no free address is found for any IPv4 address of the
        /// interface.
        /// </summary>
        private void najdiVolnouIP(out string ipadresa, out string maska, out string brana)
        {
            ipadresa = string.Empty;
            maska = string.Empty;
            brana = string.Empty;

            IPInterfaceProperties p = networkInterface.GetIPProperties();
            IPAddress ia;
            foreach (UnicastIPAddressInformation unicast in p.UnicastAddresses)
            {
                if (unicast.Address.AddressFamily == AddressFamily.InterNetwork
                    && (unicast.IPv4Mask != null))
                {
                    uint mask = IPHlpApi.SwapAddress((uint)(unicast.IPv4Mask.Address));
                    uint ip = IPHlpApi.SwapAddress((uint)unicast.Address.Address);
                    uint i = ip & mask;
                    uint to = i + ~mask;


                    byte[] mac = new byte[6];
                    int len = mac.Length;
                    for (uint ad = to - 1; ad > i; ad--)
                    {
                        ia = new IPAddress(IPHlpApi.SwapAddress(ad));
                        // A non-zero result means the address did not resolve, so it is taken as
                        // unused and returned at once, with the mask and the interface's first
                        // gateway if it has one.
                        if (IPHlpApi.SendARP((int)ia.Address, 0, mac, ref len) != 0)
                        {
                            ipadresa = ia.ToString();
                            maska = unicast.IPv4Mask.ToString();
                            if (p.GatewayAddresses.Count > 0)
                            {
                                brana = p.GatewayAddresses[0].Address.ToString();
                            }
                            return;
                        }
                   }
                }
            }
        }

        /// <summary>
        /// Maps a device type key, then a hardware version key, to the lines sent in order, one per
        /// device prompt. Slots 2–5, 6–9 and 10–13 are overwritten with the IP, gateway and mask
        /// octets on each run; the other entries are sent as they stand.
        /// </summary>
        private Dictionary<string, Dictionary<string, string[]>> prikazyTelnet = new Dictionary<string, Dictionary<string, string[]>>();

        /// <summary>
        /// Within each type the version keys are added in ascending order; the lookup in
        /// buttonNastavit_Click scans them from the end and relies on that order.
        /// </summary>
        private void initPrikazyTelnet()
        {
            Dictionary<string, string[]> d;

            d = new Dictionary<string, string[]>();
            d.Add("01", new string[] {
                "",
                "0",
                "192","168","1","30",
                "0","0","0","0",
                "255","255","255","0",
                "0","0","0","0",
                "14001","0","1","N",
                "3"
            });
            this.prikazyTelnet.Add("ksl", d);

            d = new Dictionary<string, string[]>();
            d.Add("01", new string[] {
                "",
                "0",
                "192","168","1","30",
                "0","0","0","0",
                "255","255","255","0",
                "0","0","0","0",
                "14001","0","1","N",
                "3"
            });
            this.prikazyTelnet.Add("tsl", d);

            d = new Dictionary<string, string[]>();
            d.Add("01", new string[] {
                "",
                "0",
                "192","168","1","30",
                "0","0","0","0",
                "255","255","255","0",
                "0","0","0","0",
                "14001","0","1","N",
                "3"
            });
            d.Add("03", new string[] {
                "",
                "0",
                "192","168","1","30",
                "0","0","0","0",
                "255","255","255","0",
                "203","0","113","57",
                "14001","0","1","N",
                "5",
                "connector.example/one/webservice/serverconnector.asmx","3"
            });
            this.prikazyTelnet.Add("tsb", d);

            d = new Dictionary<string, string[]>();
            d.Add("01", new string[] {
                "",
                "0",
                "192","168","1","30",
                "0","0","0","0",
                "255","255","255","0",
                "203","0","113","57",
                "14001","0","1","N",
                "5",
                "connector.example/one/webservice/serverconnector.asmx","3"
            });
            this.prikazyTelnet.Add("tso", d);

            d = new Dictionary<string, string[]>();
            d.Add("01", new string[] {
                "",
                "0",
                "192","168","1","30",
                "0","0","0","0",
                "255","255","255","0",
                "0","0","0","0",
                "14001","0","1","N",
                "3"
            });
            this.prikazyTelnet.Add("kme", d);

        }

        /// <summary>
        /// Any failure lands in the outer catch and is shown as its message: a bad field, a refused
        /// connection, a read timeout or an unknown device. The ARP entry is deleted only if it was
        /// created, because the finally block starts after creation.
        /// </summary>
        private void buttonNastavit_Click(object sender, EventArgs e)
        {
            this.Cursor = Cursors.WaitCursor;
            try
            {
                IPAddress ip = IPAddress.Parse(this.textBoxIP.Text);
                IPAddress mask = IPAddress.Parse(this.textBoxMask.Text);
                IPAddress gw = IPAddress.Parse(this.textBoxGW.Text);
                // This parses the raw field text, not the hex-only string that textBox_TextChanged
                // builds.
                PhysicalAddress addr = PhysicalAddress.Parse(this.textBoxMAC.Text.Replace(":", "-"));

                MIB_IPNETROW row = new MIB_IPNETROW();

                byte[] bAdress = addr.GetAddressBytes();

                // The row's address field holds eight bytes; the six MAC bytes fill its start, and
                // dwPhysAddrLen records how many are used.
                row.bPhysAddr = new byte[8];
                Array.Copy(bAdress, row.bPhysAddr, bAdress.Length);
                row.dwPhysAddrLen = (uint)bAdress.Length;

                // The address is passed unswapped, in the same form SendARP receives it in
                // najdiVolnouIP.
                row.dwAddr = (uint)ip.Address;
            
                row.dwType = 4; //MIB_IPNET_TYPE_STATIC
                row.dwIndex = (uint)this.networkInterfaceIndex;
                uint err;


                // The static entry lets packets for the new IP reach the device by its MAC before
                // the device holds that address.
                err = IPHlpApi.CreateIpNetEntry(ref row);
                if (err != (uint)System.Net.Sockets.SocketError.Success)
                {
                    throw new Win32Exception((int)err);
                }
                try
                {
                    using (TcpClient c = new TcpClient())
                    {
                        c.ReceiveTimeout = 5000;
                        c.SendTimeout = 5000;
                        // The code goes on only if this connect completes; a refused or failed
                        // connect throws and ends the attempt with its message.
                        c.Connect(ip, 1);
                    }
                    Thread.Sleep(10);

                    string hwver = string.Empty;
                    string type = string.Empty;

                    using (TcpClient c = new TcpClient())
                    {
                        c.ReceiveTimeout = 5000;
                        c.SendTimeout = 5000;
                        c.Connect(ip, 9999);
                        Thread.Sleep(10);

                        StreamWriter sw = new StreamWriter(c.GetStream(), Encoding.ASCII);
                        byte[] buffer = new byte[4000];
                        // Bytes received since the last line was sent; a banner that arrives in
                        // several chunks is gathered whole before it is identified again.
                        int prijato = 0;
                        DateTime lastRecive = DateTime.Now;
                        int pocetZajemData = 100;
                        // The bound of 100 holds only until identification, which replaces it with
                        // the length of the chosen line array, so the loop ends once every line
                        // has been sent.
                        for (int i = 0; i < pocetZajemData; )
                        {
                            // Read blocks until data arrives; with ReceiveTimeout set, five
                            // seconds of silence raises an IOException that ends the attempt.
                            prijato += c.GetStream().Read(buffer, prijato, buffer.Length - prijato);

                            // Identification runs on every read before the first line goes out,
                            // each time over everything gathered so far.
                            if (i == 0)
                            {
                                type = this.TestValidHW(buffer);
                                hwver = GetHWVer(buffer, false);
                                // Picks the highest version key not above the reported one: for
                                // tsb, with keys 01 and 03, a reported 02 selects 01 and a
                                // reported 05 selects 03. An empty version, from a banner without
                                // version text, matches no key and is rejected below.
                                List<string> klice = new List<string>(this.prikazyTelnet[type].Keys);
                                for (int k = klice.Count - 1; k >= 0; k--)
                                {
                                    if (klice[k].CompareTo(hwver) <= 0)
                                    {
                                        hwver = klice[k];
                                        break;
                                    }
                                }
                                if (string.IsNullOrEmpty(hwver))
                                    throw new Exception("Zařízení se nepodařilo identifikovat nebo není podporováno");

                                pocetZajemData = this.prikazyTelnet[type][hwver].Length;

                                string[] next0 = ip.ToString().Split(new char[] { '.' });
                                this.prikazyTelnet[type][hwver][2] = next0[0];
                                this.prikazyTelnet[type][hwver][3] = next0[1];
                                this.prikazyTelnet[type][hwver][4] = next0[2];
                                this.prikazyTelnet[type][hwver][5] = next0[3];

                                string[] next1 = mask.ToString().Split(new char[] { '.' });
                                this.prikazyTelnet[type][hwver][10] = next1[0];
                                this.prikazyTelnet[type][hwver][11] = next1[1];
                                this.prikazyTelnet[type][hwver][12] = next1[2];
                                this.prikazyTelnet[type][hwver][13] = next1[3];

                                string[] next2 = gw.ToString().Split(new char[] { '.' });
                                this.prikazyTelnet[type][hwver][6] = next2[0];
                                this.prikazyTelnet[type][hwver][7] = next2[1];
                                this.prikazyTelnet[type][hwver][8] = next2[2];
                                this.prikazyTelnet[type][hwver][9] = next2[3];
                            }

                            // The next line is sent only when nothing is waiting at three checks
                            // spread over about 80 ms, which is taken as the end of the device's
                            // prompt; if more bytes are pending, the loop reads again instead.
                            // prijato is reset so that the next reply is gathered from the start
                            // of the buffer.
                            if (c.Available == 0)
                            {
                                System.Threading.Thread.Sleep(10);
                                if (c.Available == 0)
                                {
                                    System.Threading.Thread.Sleep(70);
                                    if (c.Available == 0)
                                    {
                                        sw.WriteLine(this.prikazyTelnet[type][hwver][i]);
                                        sw.Flush();
                                        i++;
                                        prijato = 0;
                                        lastRecive = DateTime.Now;
                                    }
                                }
                            }
                            // lastRecive moves only when a line is sent, so this limits each
                            // prompt-and-answer step to five seconds.
                            if (lastRecive.AddSeconds(5) < DateTime.Now)
                                throw new Exception("Zařízení neodpovídá");
                        }
                    }
                    this.Cursor = Cursors.Default;
                    this.DialogResult = System.Windows.Forms.DialogResult.OK;
                    System.Windows.Forms.MessageBox.Show("Adresa byla změněna", this.Text, MessageBoxButtons.OK, MessageBoxIcon.Information);
                }
                finally
                {
                    // Runs on success and on every failure after creation, removing the temporary
                    // entry.
                    IPHlpApi.DeleteIpNetEntry(ref row);
                }

            }
            catch (Exception ex)
            {
                this.Cursor = Cursors.Default;
                System.Windows.Forms.MessageBox.Show(ex.Message, this.Text + " - chyba", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }


        }

        /// <summary>
        /// Keeps only the bytes 32–128 among the first 100 and searches the result, ignoring case,
        /// for one of three banner phrases; anything else throws. For the terminal phrase, the
        /// first two characters of the extended version choose between tsl, tso and tsb; a missing
        /// version makes Substring throw.
        /// </summary>
        private string TestValidHW(byte[] buffer)
        {
            string test = string.Empty;
            for (int i = 0; i < Math.Min(100, buffer.Length); i++)
            {
                if (buffer[i] > 31 && buffer[i] < 129)
                {
                    test += Convert.ToChar(buffer[i]);
                }
            }

            if (test.ToUpper().Contains("Kontroler MultiCon Ethernet".ToUpper()))
            {
                return "kme";
            }

            if (test.ToUpper().Contains("Kontroler SingleCon Ethernet".ToUpper()))
            {
                return "ksl";
            }

            if (test.ToUpper().Contains("Terminal SingleCon Ethernet".ToUpper()))
            {
                string ver = GetHWVer(buffer, true);
                if (ver.Substring(0, 2) == "00")
                {
                    return "tsl";
                }
                if (ver.Substring(0, 2) == "01")
                {
                    return "tso";
                }
                return "tsb";
            }
            throw new Exception("Zařízení je jiného typu nebo není podporováno !");
        }

        /// <summary>
        /// Looks for VERSION in the printable text of the first 200 bytes, skips one character
        /// after it and takes the next five, dropping dots. With "… VERSION 01.03" that yields
        /// "0103", or "03" when extended is false. A match at position 0 is ignored, and a tail too
        /// short makes Substring throw.
        /// </summary>
        private string GetHWVer(byte[] buffer, bool extended)
        {
            string result = string.Empty;
            string test = string.Empty;
            int i;
            for (i = 0; i < Math.Min(200, buffer.Length); i++)
            {
                if (buffer[i] > 31 && buffer[i] < 129)
                {
                    test += Convert.ToChar(buffer[i]);
                }
            }
            test = test.ToUpper();

            int j = test.IndexOf("VERSION");
            if (j > 0)
            {
                result = test.ToUpper().Substring(j + 8, 5);
                result = result.Replace(".", "");
                if (!extended)
                {
                    result = result.Substring(2, 2);
                }
            }

            return result;
        }

        /// <summary>
        /// Enables the set button only when all four fields are filled, the MAC field holds exactly
        /// 12 hex digits once other characters are dropped, and the IP, mask and gateway all parse.
        /// A parse failure lands in the catch and disables the button. The MAC box upper-cases its
        /// input, so lowercase digits count.
        /// </summary>
        private void textBox_TextChanged(object sender, EventArgs e)
        {
            if (!string.IsNullOrEmpty(this.textBoxIP.Text) && !string.IsNullOrEmpty(this.textBoxMAC.Text) && !string.IsNullOrEmpty(this.textBoxMask.Text) && !string.IsNullOrEmpty(this.textBoxGW.Text))
            {
                try
                {
                    string formatedMacAdress = "";
                    string legalChars = "0123456789ABCDEF";
                    for (int i = 0; i < this.textBoxMAC.Text.Length; i++)
                    {
                        if (legalChars.Contains(this.textBoxMAC.Text[i].ToString()))
                        {
                            formatedMacAdress += this.textBoxMAC.Text[i];
                        }
                    }

                    if (formatedMacAdress.Length == 12)
                    {
                        PhysicalAddress addr = PhysicalAddress.Parse(formatedMacAdress);
                        byte[] bAdress = addr.GetAddressBytes();
                        if (bAdress.Length == 6)
                        {
                            IPAddress.Parse(this.textBoxIP.Text);
                            IPAddress.Parse(this.textBoxMask.Text);
                            IPAddress.Parse(this.textBoxGW.Text);
                            this.buttonNastavit.Enabled = true;
                        }
                        else
                        {
                            this.buttonNastavit.Enabled = false;
                        }
                    }
                    else
                    {
                        this.buttonNastavit.Enabled = false;
                    }
                }
                catch
                {
                    this.buttonNastavit.Enabled = false;
                }
            }
            else
            {
                this.buttonNastavit.Enabled = false;
            }
        }

        private void MainForm_FormClosing(object sender, FormClosingEventArgs e)
        {
        }

        private void buttonStorno_Click(object sender, EventArgs e)
        {
            this.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.Close();
        }

        /// <summary>
        /// Each selection re-probes the subnet and overwrites the three address fields, which fires
        /// textBox_TextChanged for each one; the MAC field is left alone. When no free address is
        /// found the fields are emptied, so the button ends up disabled.
        /// </summary>
        private void comboBox1_SelectedIndexChanged(object sender, EventArgs e)
        {
            this.networkInterface = (this.comboBox1.SelectedItem as MyItem).iface;
            // The interface index for the ARP entry.
            this.networkInterfaceIndex = (uint)this.networkInterface.GetIPProperties().GetIPv4Properties().Index;

            // Only the cursor is restored in finally; the probe runs on the UI thread, so the form
            // does not respond until it ends.
            Cursor oldCursor = Cursor.Current;
            try
            {
                Cursor.Current = Cursors.WaitCursor;
                string ip;
                string mask;
                string brana;

                najdiVolnouIP(out ip, out mask, out brana);
                this.textBoxIP.Text = ip;
                this.textBoxGW.Text = brana;
                this.textBoxMask.Text = mask;
            }
            finally
            {
                Cursor.Current = oldCursor;
            }

        }
    }
}
