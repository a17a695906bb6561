/*
 * Finds serial card readers through the Windows registry, turns their data into OnSnimacKaretRead
 * events and sends programming commands to an APR reader. StartReceiving opens a port per reader
 * and starts a RegistryMonitor that rebuilds the ports and raises OnPripojeneSnimaceChanged when
 * the key changes. _internalState routes incoming bytes: in CardRead they form card numbers, and
 * in any other state they collect an APR reply. Command methods leave CardRead, send a framed hex
 * command, block until a reply or a one-second timeout, then restore CardRead. Programming modes
 * check later reads against setHK and setIDX.
 */
using System;
using System.Timers;
using Microsoft.Win32;
using System.Threading;
using System.Linq;
using BRILAVIO.BriroVio.Client.CommLib.CardReaders;
using BRILAVIO.BriroVio.Client.Access.Events;
using System.IO.Ports;
using BRILAVIO.BriroVio.Client.BaseObjects;
using System.Collections.Generic;
using BRILAVIO.BriroVio.Client.CommLib;

namespace BRILAVIO.BriroVio.Client.Access
{
    public class SnimacKaretManager : IDisposable
    {
        /// <summary>
        /// Static, so the init-once guard in StartReceiving is shared by all instances;
        /// StopReceiving and a failed Init reset it.
        /// </summary>
        private static bool initialized = false;
        private static SnimacKaretManager objectSKManager = null;
        /// <summary>
        /// The two registry constants together form the full path watched by RegistryMonitor; Init
        /// opens only the second one under LocalMachine.
        /// </summary>
        private const string snimacRootRegKey = @"HKEY_LOCAL_MACHINE\";
        private const string snimacComRegKey = @"HARDWARE\DEVICEMAP\SERIALCOMM\";
        /// <summary>
        /// Every command frame starts with syncC and ends with crC, and a reply counts as complete
        /// once crC has arrived.
        /// </summary>
        private const char syncC = 's';
        private const char crC = '\r';
        /// <summary>
        /// Static lock shared by all instances, guarding start, stop and init.
        /// </summary>
        private static object _threadLock = new object();

        public event SnimacKaretReadEventHandler OnSnimacKaretRead;
        public event ReadersConnectionChangedEventHandler OnPripojeneSnimaceChanged;

        /// <summary>
        /// Set either by the reply handler or by the timeout timer; sendCommandAndWait polls it to
        /// know when to stop waiting.
        /// </summary>
        private bool _lastResponseOK = false;
        private DateTime _lastRequestDate;
        /// <summary>
        /// Decides how port_DataReceived treats bytes: CardRead builds card numbers, and any other
        /// state collects a command reply from an APR reader.
        /// </summary>
        private SnimacKaretCommandState _internalState;
        private System.Timers.Timer _tmr;
        private RegistryMonitor rm;
        /// <summary>
        /// Holds the bytes received so far from all ports. Command methods clear it before sending
        /// so that leftovers are not taken as a reply.
        /// </summary>
        private string readedCard = string.Empty;
        /// <summary>
        /// Together with lastReadedCardDT and continuousInterval, suppresses repeated reads of the
        /// same card within 500 ms on TWN3 readers while ReadContinuous is off.
        /// </summary>
        private string lastReadedCard = string.Empty;
        private DateTime lastReadedCardDT = DateTime.Now;
        private int continuousInterval = 500;
        /// <summary>
        /// Maps each registry value name to its port name, only for readers whose name contains a
        /// supported prefix.
        /// </summary>
        private Dictionary<string, string> portsInfo;
        /// <summary>
        /// Maps each reader to its port; Init rebuilds it and Stop sets it to null.
        /// </summary>
        private Dictionary<CardReader, BravavelSerialPort> ports;
        /// <summary>
        /// Command codes sent to the reader, two hex digits each; setter and lock commands append
        /// their data as hex after the code.
        /// </summary>
        private string _checkReaderData = "01";
        private string _setReaderData = "02";
        private string _setVKMasterCard = "03";
        private string _normal = "04";
        private string _program = "05";
        private string _master = "06";
        private string _erase = "08";
        private string _fwVersion = "0E";
        private string _lockCard = "0F";
        /// <summary>
        /// Reply command codes that the corresponding methods compare against.
        /// </summary>
        private string _responseOK = "00";
        private string _responseCheckReaderDataOK = "01";
        private string _responseGetHKAndVKCardOK = "02";
        private string _responseFwVersionOK = "04";
        /// <summary>
        /// _lastResponse holds this after a timeout. It does not start with syncC, so parsing fails
        /// and commands report false.
        /// </summary>
        private string _err = "Error";
        private string _lastResponse = string.Empty;
        private string _lastRequest = string.Empty;
        /// <summary>
        /// Main code and index of the active programming session, compared against each card read
        /// while a programming mode is on.
        /// </summary>
        private string setHK = string.Empty;
        private string setIDX = string.Empty;

        public bool StopAfterRead { get; set; }

        /// <summary>
        /// When false, TWN3 reads of the same card within continuousInterval are dropped.
        /// </summary>
        public bool ReadContinuous { get; set; }

        /// <summary>
        /// Returns 0 after Stop, or before Init has built the port map.
        /// </summary>
        public int ConnectedDevicesCount
        {
            get
            {
                if (ports == null)
                {
                    return 0;
                }

                return ports.Count;
            }
        }

        /// <summary>
        /// Loaded from the global configuration in the constructor; every programming entry point
        /// returns false while it is off.
        /// </summary>
        public bool CanProgram { get; set; }

        public bool IsInProgramingMode { get; set; }

        public bool IsInMasterProgramingMode { get; set; }

        /// <summary>
        /// Lazily created shared instance with stop-after-read on and continuous reading off. The
        /// first access opens the ports and queries the global configuration.
        /// </summary>
        public static SnimacKaretManager ObjectSKManager
        {
            get
            {
                if (objectSKManager == null)
                {
                    objectSKManager = new SnimacKaretManager(true, false);
                }

                return objectSKManager;
            }
        }

        /// <summary>
        /// True if any detected reader is an APRCardReader. Commands can only be sent when one
        /// exists, since WriteString writes only to that type.
        /// </summary>
        public bool IsAPRConnected
        {
            get
            {
                if (ports != null)
                {
                    foreach (CardReader item in ports.Keys)
                    {
                        if (item is APRCardReader)
                        {
                            return true;
                        }
                    }
                }

                return false;
            }
        }

        /// <summary>
        /// StartReceiving runs before the timer is created, so the ports open first. The global
        /// configuration decides CanProgram, and the timer interval gives each command one second
        /// to reply.
        /// </summary>
        public SnimacKaretManager(bool stopAfterRead, bool continuous)
        {
            this.StopAfterRead = stopAfterRead;
            this.ReadContinuous = continuous;
            this.StartReceiving();
            GlobalniKonfigurace gk = new PristupPravoClient().GetGlobalConfig();
            CanProgram = gk.ProgramovatHS;
            this._lastResponse = string.Empty;
            this._tmr = new System.Timers.Timer();
            this._tmr.Elapsed += new ElapsedEventHandler(_tmr_Elapsed);
            this._tmr.Interval = 1000;
        }

        /// <summary>
        /// Timeout path: stopping the timer and setting _lastResponseOK with _err releases the wait
        /// in sendCommandAndWait, with a reply that will fail parsing.
        /// </summary>
        private void _tmr_Elapsed(object sender, ElapsedEventArgs e)
        {
            this._tmr.Stop();
            this._lastResponseOK = true;
            this._lastResponse = _err;
        }

        /// <summary>
        /// Reads the value names under SERIALCOMM and keeps those containing a supported reader
        /// prefix; each value's data is the port name. GetCardReader supplies the serial settings,
        /// and ports already open are skipped. Any exception leaves initialized false, so a later
        /// StartReceiving tries again.
        /// </summary>
        private void Init()
        {
            try
            {
                RegistryKey regkeySerialCOMs = Registry.LocalMachine.OpenSubKey(snimacComRegKey);

                if (regkeySerialCOMs == null)
                {
                    return;
                }

                this.portsInfo = new Dictionary<string, string>();
                foreach(string s in regkeySerialCOMs.GetValueNames())
                {
                    var prefixes = CardReader.SupportedCardReadersPrefixes;
                    if (prefixes.Any(prefix => s.Contains(prefix)))
                    {
                        this.portsInfo.Add(s, (string)regkeySerialCOMs.GetValue(s));
                    }
                }

                regkeySerialCOMs.Close();

                this.ports = new Dictionary<CardReader, BravavelSerialPort>();
                BravavelSerialPort port = null;
                foreach (string portInfo in this.portsInfo.Keys)
                {
                    var cr = CardReader.GetCardReader(portInfo);
                    if (cr != null)
                    {
                        port = new BravavelSerialPort(this.portsInfo[portInfo], cr.BaudRate, cr.Parity, cr.DataBits, cr.StopBits);
                        if (!port.IsOpen)
                        {
                            port.DataReceived += new SerialDataReceivedEventHandler(port_DataReceived);
                            port.ErrorReceived += new SerialErrorReceivedEventHandler(port_ErrorReceived);
                            port.Disposed += new EventHandler(port_Disposed);
                            this.ports.Add(cr, port);
                        }
                    }
                }

                this.OpenPorts();
                initialized = true;
            }
            catch (Exception)
            {
                initialized = false;
            }
        }

        private void port_Disposed(object sender, EventArgs e)
        {
        }

        private void port_ErrorReceived(object sender, SerialErrorReceivedEventArgs e)
        {
        }

        /// <summary>
        /// Opening also drains bytes already buffered so that stale data is not read as a card. A
        /// port that fails to open stays closed in the map without any report.
        /// </summary>
        private void OpenPorts()
        {
            foreach(BravavelSerialPort port in this.ports.Values)
            {
                if (!port.IsOpen)
                {
                    try
                    {
                        port.Open();
                        while (port.BytesToRead > 0)
                        {
                            port.ReadByte();
                        }
                    }
                    catch (Exception)
                    {
                    }
                }
            }
        }

        /// <summary>
        /// Close errors are swallowed so that one failing port does not stop the others from
        /// closing.
        /// </summary>
        private void ClosePorts()
        {
            foreach(BravavelSerialPort port in this.ports.Values)
            {
                if (port.IsOpen)
                {
                    try
                    {
                        port.Close();
                    }
                    catch (System.IO.IOException)
                    { }
                    catch (UnauthorizedAccessException)
                    { }
                    catch (Exception)
                    {
                    }
                }
            }
        }

        /// <summary>
        /// Finds the reader that owns the sender port; Single throws if the port is not in the map,
        /// and the outer catch swallows that. In CardRead, all available bytes are appended to
        /// readedCard. The reader's HandleDataReceived then returns whether a full card number is
        /// ready, and it may rewrite readedCard through ref.
        /// </summary>
        private void port_DataReceived(object sender, SerialDataReceivedEventArgs e)
        {
            try
            {
                BravavelSerialPort ActualPort = (BravavelSerialPort)sender;
                CardReader cr = this.ports.Single(p => p.Value == ActualPort).Key;

                if (this._internalState == SnimacKaretCommandState.CardRead)
                {
                    while (ActualPort.BytesToRead > 0)
                    {
                        this.readedCard = readedCard + (char)ActualPort.ReadByte();
                    }

                    // cr1 keeps the raw text before HandleDataReceived may rewrite readedCard,
                    // because the code and index are cut from the raw tail.
                    string cr1 = this.readedCard;
                    bool result = cr.HandleDataReceived(ref this.readedCard);

                    if (result && this.IsInProgramingMode)
                    {
                        // The last ten raw characters split into a four-character main code and a
                        // six-character index; a tail of "12340000A5" gives "1234" and "0000A5".
                        // Raw text shorter than ten characters throws here and is swallowed by the
                        // catch.
                        string recievedHK = cr1.Substring(cr1.Length - 6 - 4, 4);
                        string recievedIDX = cr1.Substring(cr1.Length - 6, 6);

                        // In program mode a card counts as programmed only if its index value
                        // is above the last one. setIDX then moves forward, so each new card must
                        // exceed the one before.
                        if (recievedHK == this.setHK && this.getHexValue(recievedIDX) > this.getHexValue(setIDX))
                        {
                            if (OnSnimacKaretRead != null)
                            {
                                this.OnSnimacKaretRead(cr, new SnimacKaretReadEventArgs(this.readedCard, true, false));
                            }
                            this.readedCard = string.Empty;
                            this.setIDX = recievedIDX;
                            return;
                        }
                    }
                    // In master programming mode the card must match setHK and setIDX exactly. A
                    // match is reported as a programmed master card, the reader goes back to
                    // normal mode and the flag is cleared, so each SetProgramMaster yields one
                    // master card.
                    if (result && this.IsInMasterProgramingMode)
                    {
                        string recievedHK = cr1.Substring(cr1.Length - 6 - 4, 4);
                        string recievedIDX = cr1.Substring(cr1.Length - 6, 6);

                        if (recievedHK == this.setHK && recievedIDX == this.setIDX)
                        {
                            if (OnSnimacKaretRead != null)
                            {
                                this.OnSnimacKaretRead(cr, new SnimacKaretReadEventArgs(this.readedCard, true, true));
                            }
                            this.readedCard = string.Empty;
                            this.SetNormal();
                            this.IsInMasterProgramingMode = false;
                            return;
                        }
                    }
                    // Plain read path; a card that failed the active programming check also falls
                    // through here and is reported as not programmed.
                    if (result)
                    {
                        // With reads of the same card at 0, 300 and 700 ms, only the first is
                        // reported. Each suppressed read also refreshes the timestamp, so a card
                        // read repeatedly stays suppressed until 500 ms pass without a repeat.
                        if (!this.ReadContinuous && typeof(TWN3CardReader).IsInstanceOfType(cr))
                        {
                            TimeSpan tspan = DateTime.Now - this.lastReadedCardDT;
                            if (this.lastReadedCard == this.readedCard && tspan.TotalMilliseconds < this.continuousInterval)
                            {
                                this.lastReadedCard = this.readedCard;
                                this.lastReadedCardDT = DateTime.Now;
                                return;
                            }
                            this.lastReadedCard = this.readedCard;
                            this.lastReadedCardDT = DateTime.Now;
                        }
                        // StopReceiving closes and disposes all ports before the event is raised.
                        if (this.StopAfterRead)
                        {
                            this.StopReceiving();
                        }
                        if (OnSnimacKaretRead != null)
                        {
                            // IsMasterCard comes from an index of all zeros at the end of the raw
                            // text.
                            var args = new SnimacKaretReadEventArgs(this.readedCard, false, cr1.Substring(cr1.Length - 6, 6) == "000000");
                            this.OnSnimacKaretRead(cr, args);
                        }
                        this.readedCard = string.Empty;
                    }
                }
                else if (this._internalState != SnimacKaretCommandState.CardRead && typeof(APRCardReader).IsInstanceOfType(cr))
                {
                    while (ActualPort.BytesToRead > 0)
                    {
                        this.readedCard = readedCard + (char)ActualPort.ReadByte();
                    }

                    if (this.readedCard.Contains(crC) && this._tmr.Enabled)
                    {
                        this._tmr.Stop();
                        _lastResponse = readedCard;
                        this._lastResponseOK = true;
                        this.readedCard = string.Empty;
                    }
                }
            }
            catch (Exception)
            {
            }
        }

        /// <summary>
        /// The static flag makes ports initialise only once across instances; the registry key is
        /// then watched for changes in connected readers.
        /// </summary>
        public void StartReceiving()
        {
            lock (_threadLock)
            {
                if (!initialized)
                {
                    this.Init();
                    this.rm = new RegistryMonitor(snimacRootRegKey + snimacComRegKey);
                    this.rm.RegChanged += new EventHandler(rm_RegChanged);
                    this.rm.Start();
                }
            }
        }

        /// <summary>
        /// Closes the ports, stops the registry watcher and clears the flag, so the next
        /// StartReceiving rebuilds everything.
        /// </summary>
        public void StopReceiving()
        {
            lock (_threadLock)
            {
                this.Stop();
                if (this.rm != null)
                {
                    this.rm.Stop();
                    this.rm.Dispose();
                    this.rm = null;
                }
                initialized = false;
            }
        }

        /// <summary>
        /// Rebuilds the port map under the lock without touching the registry watcher.
        /// </summary>
        private void Start()
        {
            lock (_threadLock)
            {
                this.Init();
            }
        }

        /// <summary>
        /// Unsubscribes the handlers before disposing each port. Setting both maps to null makes
        /// ConnectedDevicesCount return 0 and WriteString return false.
        /// </summary>
        private void Stop()
        {
            lock (_threadLock)
            {
                try
                {
                    if (this.ports != null)
                    {
                        this.ClosePorts();
                        foreach(BravavelSerialPort p in this.ports.Values)
                        {
                            p.DataReceived -= new SerialDataReceivedEventHandler(port_DataReceived);
                            p.ErrorReceived -= new SerialErrorReceivedEventHandler(port_ErrorReceived);
                            p.Disposed -= new EventHandler(port_Disposed);
                            p.Dispose();
                        }
                    }
                    this.ports = null;
                    this.portsInfo = null; ;
                }
                catch (Exception)
                {
                }
            }
        }

        /// <summary>
        /// Called by RegistryMonitor when the key changes. Rebuilds the port map from scratch, then
        /// notifies subscribers.
        /// </summary>
        private void rm_RegChanged(object sender, System.EventArgs e)
        {
            this.Stop();
            this.Init();

            if (this.OnPripojeneSnimaceChanged != null)
            {
                this.OnPripojeneSnimaceChanged(this, new EventArgs());
            }
        }

        /// <summary>
        /// Disposing is the same as StopReceiving, so ports and the registry watcher are released.
        /// </summary>
        public void Dispose()
        {
            this.StopReceiving();
        }

        #region external commands

        /// <summary>
        /// Every command method keeps the same order: clear readedCard, leave CardRead so the reply
        /// is collected, send and wait, then return to CardRead so card reads resume.
        /// </summary>
        public bool SetNormal()
        {
            readedCard = string.Empty;
            this._internalState = SnimacKaretCommandState.Normal;
            bool result = this.commonCommand(this._normal);
            this._internalState = SnimacKaretCommandState.CardRead;

            return result;
        }

        /// <summary>
        /// Reads the reader's current code and index first. If the reader already has the same main
        /// code and a higher index, it keeps that index so numbering never goes back: reader at
        /// 00000A with 000005 requested keeps 00000A. usedIDX reports the index actually written.
        /// On success, program mode starts with setHK and setIDX as the baseline.
        /// </summary>
        public bool SetProgram(string hlavniKod, string index, out string usedIDX)
        {
            string currentHK = "";
            string currentIDX = "";
            usedIDX = "";
            if (!this.CanProgram)
            {
                return false;
            }

            bool result = GetReaderData(out currentHK, out currentIDX);
            if (result)
            {
                // The comparison uses the numeric hex value of the indexes.
                if (currentHK == hlavniKod && this.getHexValue(currentIDX) > this.getHexValue(index))
                {
                    result = this.SetReaderDataInt(hlavniKod, currentIDX);
                    usedIDX = currentIDX;
                }
                else
                {
                    result = this.SetReaderDataInt(hlavniKod, index);
                    usedIDX = index;
                }

                if (result)
                {
                    result = this.setProgramInt();
                }

                if (result)
                {
                    this.IsInMasterProgramingMode = false;
                    this.IsInProgramingMode = true;
                    this.setHK = hlavniKod;
                    this.setIDX = usedIDX;
                }
            }
            return result;
        }

        /// <summary>
        /// Writes the main code with index 000000 only when the reader holds a different main code,
        /// then the three secondary codes, then master mode. Each step runs only if the previous
        /// one succeeded. On success master mode replaces program mode, with 000000 as the expected
        /// card index.
        /// </summary>
        public bool SetProgramMaster(string hlavniKod, string vedlejsiKod1, string vedlejsiKod2, string vedlejsiKod3)
        {
            if (!this.CanProgram)
            {
                return false;
            }

            string currentHK = "";
            string currentIDX = "";
            bool result = GetReaderData(out currentHK, out currentIDX);
            if (result)
            {
                if (currentHK != hlavniKod)
                {
                    result = this.SetReaderDataInt(hlavniKod, "000000");
                }

                if (result)
                {
                    result = this.SetVKMasterCard(vedlejsiKod1, vedlejsiKod2, vedlejsiKod3);
                }
                if (result)
                {
                    result = this.setProgramMasterInt();
                }

                if (result)
                {
                    this.IsInMasterProgramingMode = true;
                    this.IsInProgramingMode = false;
                    this.setHK = hlavniKod;
                    this.setIDX = "000000";

                }
            }
            return result;
        }

        /// <summary>
        /// Sends the erase code and, like the other commands, reports true only for an OK reply
        /// code.
        /// </summary>
        public bool Erase()
        {
            readedCard = string.Empty;
            this._internalState = SnimacKaretCommandState.Erase;
            bool result = this.commonCommand(this._erase);
            this._internalState = SnimacKaretCommandState.CardRead;
            return result;
        }

        /// <summary>
        /// The lock flag travels as the data byte 01 or 00 after the lock command code.
        /// </summary>
        public bool SetLockCard(bool lockCard)
        {
            readedCard = string.Empty;
            this._internalState = SnimacKaretCommandState.Lock;
            bool result = false;
            if (lockCard)
            {
                result = this.commonCommand(this._lockCard + "01");
            }
            else
            {
                result = this.commonCommand(this._lockCard + "00");
            }
            readedCard = string.Empty;
            this._internalState = SnimacKaretCommandState.CardRead;
            return result;
        }

        /// <summary>
        /// A reply of at least six characters that starts with syncC is split the same way as in
        /// formatReturnData. The data part is returned only when the command is the firmware reply
        /// code; otherwise the method returns _err.
        /// </summary>
        public string GetFirmwareVersion()
        {
            readedCard = string.Empty;
            this._internalState = SnimacKaretCommandState.Firmware;

            string returnValue = sendCommandAndWait(syncC + this._fwVersion + this.calculateSum(this._fwVersion) + crC);
            string command;
            string data;
            string result = _err;
            if (returnValue.Length >= 6 && returnValue.Substring(0, 1)[0] == syncC)
            {
                string receivedCmd = returnValue.Substring(1, 2);
                string receivedData = returnValue.Substring(3, returnValue.Length - 6);
                string receivedCRC = returnValue.Substring(returnValue.Length - 3, 2);
                command = receivedCmd;
                data = receivedData;

                if (command == this._responseFwVersionOK)
                {
                    result = data;
                }
            }
            this._internalState = SnimacKaretCommandState.CardRead;
            return result;
        }

        /// <summary>
        /// The reply data starts with a four-character main code and a six-character index; data
        /// "1234000010" gives "1234" and "000010". Any failure returns false with both outputs
        /// empty.
        /// </summary>
        public bool GetReaderData(out string cisloZakazky, out string poradoveCisloKarty)
        {
            readedCard = string.Empty;
            this._internalState = SnimacKaretCommandState.GetReaderData;
            string returnValue = sendCommandAndWait(syncC + this._checkReaderData + this.calculateSum(this._checkReaderData) + crC);
            string command;
            string data;
            if (this.formatReturnData(returnValue, out command, out data))
            {
                if (command == this._responseCheckReaderDataOK)
                {
                    cisloZakazky = data.Substring(0, 4);
                    poradoveCisloKarty = data.Substring(4, 6);
                    this._internalState = SnimacKaretCommandState.CardRead;
                    return true;
                }
                else
                {
                    cisloZakazky = "";
                    poradoveCisloKarty = "";
                    this._internalState = SnimacKaretCommandState.CardRead;
                    return false;
                }
            }
            else
            {
                cisloZakazky = "";
                poradoveCisloKarty = "";
                this._internalState = SnimacKaretCommandState.CardRead;
                return false;
            }
        }

        /// <summary>
        /// Each secondary code must be exactly four characters; the command code is followed by all
        /// twelve characters joined together.
        /// </summary>
        private bool SetVKMasterCard(string vedlejsiKod1, string vedlejsiKod2, string vedlejsiKod3)
        {
            readedCard = string.Empty;
            this._internalState = SnimacKaretCommandState.SetVKMaster;
            bool result = false;
            if (vedlejsiKod1 != null && vedlejsiKod1.Length == 4 && vedlejsiKod2 != null && vedlejsiKod2.Length == 4 && vedlejsiKod3 != null && vedlejsiKod3.Length == 4)
            {
                result = this.commonCommand(this._setVKMasterCard + vedlejsiKod1 + vedlejsiKod2 + vedlejsiKod3);
            }
            else
            {
                result = false;
            }

            this._internalState = SnimacKaretCommandState.CardRead;
            return result;
        }

        /// <summary>
        /// The main code must have four characters and the index six. Otherwise nothing is sent and
        /// false is returned, but the state is still restored.
        /// </summary>
        private bool SetReaderDataInt(string hlavniKod, string index)
        {
            readedCard = string.Empty;
            this._internalState = SnimacKaretCommandState.SetReaderData;

            bool result = false;
            if (hlavniKod != null && hlavniKod.Length == 4 && index != null && index.Length == 6)
            {
                result = this.commonCommand(this._setReaderData + hlavniKod + index);
            }
            else
            {
                result = false;
            }

            this._internalState = SnimacKaretCommandState.CardRead;
            return result;
        }

        /// <summary>
        /// Checks CanProgram again so that this step cannot run on its own while programming is
        /// disabled.
        /// </summary>
        private bool setProgramInt()
        {
            if (!this.CanProgram)
            {
                return false;
            }

            readedCard = string.Empty;
            this._internalState = SnimacKaretCommandState.Program;
            bool result = this.commonCommand(this._program);
            this._internalState = SnimacKaretCommandState.CardRead;
            return result;
        }

        private bool setProgramMasterInt()
        {
            if (!this.CanProgram)
            {
                return false;
            }

            readedCard = string.Empty;
            this._internalState = SnimacKaretCommandState.ProgramMaster;
            bool result = this.commonCommand(this._master);
            this._internalState = SnimacKaretCommandState.CardRead;
            return result;
        }

        /// <summary>
        /// Sends only to the first APR reader found in the map; other reader types never receive
        /// commands. Returns false when there is no such reader or the write throws.
        /// </summary>
        private bool WriteString(string str)
        {
            try
            {
                if (this.ports != null && this.ports.Count > 0)
                {
                    foreach (CardReader item in this.ports.Keys)
                    {
                        if (typeof(APRCardReader).IsInstanceOfType(item))
                        {
                            BravavelSerialPort port = this.ports[item];
                            port.Write(str);
                            return true;
                        }
                    }
                }
                return false;
            }
            catch (Exception)
            {
                return false;
            }
        }

        #endregion external commands

        /// <summary>
        /// Two's-complement checksum of the byte sum. For "01" the sum is 1, the low byte of its
        /// complement is 0xFE, and adding one gives "ff", so the bytes plus the checksum add up to
        /// 0 modulo 256. Output is two lowercase hex digits.
        /// </summary>
        private string calculateSum(string hexData)
        {
            uint hexSumUint = getHexSum(hexData);

            uint negativeHexSumUint = ~hexSumUint;
            byte lowByte = (byte)(negativeHexSumUint % 0x100);
            byte compliment = (byte)(lowByte + 1);
            string returnValue = compliment.ToString("x").PadLeft(2, '0');

            return returnValue;
        }

        /// <summary>
        /// Adds up the string as consecutive two-hex-digit bytes: "0E" gives 14 and "0201" gives 3.
        /// </summary>
        private uint getHexSum(string hexData)
        {
            uint returnValue = 0;

            int i = 0;
            while (true)
            {
                if (hexData.Length < ((2 * i) + 1))
                {
                    break;
                }
                else
                {
                    string part1 = hexData[2 * i].ToString();
                    string part2 = hexData[(2 * i) + 1].ToString();

                    string part3 = String.Concat(part1, part2);
                    returnValue += UInt32.Parse(part3, System.Globalization.NumberStyles.HexNumber);
                }
                i++;
            }

            return returnValue;
        }

        /// <summary>
        /// An empty string reads as 0, so an unset setIDX compares below any real index.
        /// </summary>
        private uint getHexValue(string hexData)
        {
            return hexData.Length == 0 ? 0 : Convert.ToUInt32(hexData, 16);
        }

        /// <summary>
        /// Blocks the calling thread, polling every 500 ms, until the reply handler or the
        /// one-second timer sets _lastResponseOK. Returns an empty string at once when no APR port
        /// took the write.
        /// </summary>
        private string sendCommandAndWait(string command)
        {
            this._lastRequest = command;
            this._lastRequestDate = System.DateTime.Now;
            this._lastResponse = string.Empty;
            this._lastResponseOK = false;
            if (WriteString(this._lastRequest))
            {
                _tmr.Start();
                while (!this._lastResponseOK)
                {
                    Thread.Sleep(500);
                }
                return this._lastResponse;
            }
            return "";
        }

        /// <summary>
        /// Frames the payload as syncC, the payload, its checksum and crC; _normal becomes
        /// "s04fc\r". Only the reply code 00 counts as success.
        /// </summary>
        private bool commonCommand(string command)
        {
            string returnValue = sendCommandAndWait(syncC + command + this.calculateSum(command) + crC);

            string returnCommand;
            string returnData;
            if (this.formatReturnData(returnValue, out returnCommand, out returnData))
            {
                if (returnCommand == this._responseOK)
                {
                    return true;
                }
                else
                {
                    return false;
                }
            }
            else
            {
                return false;
            }
        }

        /// <summary>
        /// Expects syncC, a two-character command, the data, a two-character checksum and one
        /// trailing character. The reply is valid when command, data and checksum bytes sum to 0
        /// modulo 256, so "s0000\r" passes with empty data. Replies under four characters, not
        /// starting with syncC, or failing the sum return false with empty outputs.
        /// </summary>
        private bool formatReturnData(string rawReturnData, out string command, out string data)
        {
            if (rawReturnData == null || rawReturnData.Length < 4)
            {
                command = "";
                data = "";
                return false;
            }

            if (rawReturnData.Substring(0, 1)[0] == syncC)
            {
                string receivedCmd = rawReturnData.Substring(1, 2);
                string receivedData = rawReturnData.Substring(3, rawReturnData.Length - 6);
                string receivedCRC = rawReturnData.Substring(rawReturnData.Length - 3, 2);

                uint receivedCmdValue = getHexSum(receivedCmd + receivedData);
                uint receivedCRCValue = getHexSum(receivedCRC);

                if ((receivedCmdValue + receivedCRCValue) % 0x100 == 0)
                {
                    command = receivedCmd;
                    data = receivedData;
                    return true;
                }
                else
                {
                    command = "";
                    data = "";
                    return false;
                }
            }
            else
            {
                command = "";
                data = "";
                return false;
            }
        }
    }
}
