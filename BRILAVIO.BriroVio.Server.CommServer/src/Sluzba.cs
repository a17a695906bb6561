/*
 * Runs the communication server's main loop on its own thread. The constructor reads settings from
 * the configuration of CommServer.exe, configures remoting and creates a proxy to the central
 * server. The main thread first restores the hardware structure saved in the local database, if it
 * belongs to the configured manager. It then polls the server once per interval, synchronizes the
 * device manager with the answer and saves that answer locally. Stop aborts the thread, and the
 * loop catches the abort to dispose all links.
 */
using System;
using System.Configuration;
using System.Diagnostics;
using System.IO;
using System.Net.Sockets;
using System.Runtime.Remoting;
using System.Threading;
using BRILAVIO.BriroVio.Server.BaseWinServicesObjects;
using BRILAVIO.BriroVio.Server.CommServer.Kernel;
using BRILAVIO.BriroVio.Server.CommServer.Api;
using BRILAVIO.BriroVio.Server.CommServer.Kernel.Database;

namespace BRILAVIO.BriroVio.Server.CommServer
{
    internal class Sluzba : IKernel
    {
        #region PROMENNE
        private Thread mainThread;
        private WriteLogHandler writeLog;
        private IDataProSpravce serverConnector;
        private Guid spravceZarizeniId;
        /// <summary>
        /// Starts at construction time, so the first check in the loop finds it already passed and
        /// syncs right away.
        /// </summary>
        private DateTime casPristiSynchronizace = DateTime.Now;
        private TimeSpan updatingInterval = TimeSpan.FromMinutes(1);
        #endregion PROMENNE

        #region KONSTRUKTOR
        public Sluzba()
        {
            string exePath = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "CommServer.exe");
            RemotingConfiguration.Configure(exePath + ".config", false);
            Configuration config = ConfigurationManager.OpenExeConfiguration(exePath);
            // IdSpravce must hold a GUID string, because the Guid constructor throws on any other
            // format.
            spravceZarizeniId = new Guid(config.AppSettings.Settings["IdSpravce"].Value);
            // RemoteMask is a format string whose {0} becomes "DataProSpravce". For example, a
            // mask ending in "/{0}" yields a URL ending in "/DataProSpravce".
            OvladaniSpravce.DataProSpravceRemUrl = string.Format(config.AppSettings.Settings["RemoteMask"].Value, "DataProSpravce");
            // Activator.GetObject only builds a proxy and does not connect. Connection failures
            // first appear on the DejSpravceZarizeni call.
            serverConnector = (IDataProSpravce)Activator.GetObject(typeof(IDataProSpravce), OvladaniSpravce.DataProSpravceRemUrl);
        }
        #endregion //KONSTRUKTOR

        #region VLASTNOSTI
        public IDataProSpravce ServerConnector
        {
            get { return serverConnector; }
        }
        #endregion //VLASTNOSTI

        #region METODY
        private void mainThreadMethod(object state)
        {
            writeLog("Služba spuštěna", EventLogEntryType.Information);
            // The manager is created before any structure is loaded, so the cleanup on abort
            // always has an instance to dispose.
            OvladaniSpravce.Spravce = new SpravceZarizeni(this);

            //nejdrive nacti strukturu z lokalni databaze
            SpravceZarizeniInfo spravceInfo = TempDBWorker.NactiStrukturuHardware();
            // A stored structure for a different manager Id is ignored, and null means nothing was
            // stored.
            if (spravceInfo != null && spravceInfo.Id == spravceZarizeniId)
                OvladaniSpravce.Spravce.Synchronize(spravceInfo);

            try
            {
                while (true)
                {
                    if (casPristiSynchronizace < DateTime.Now)
                    {
                        try
                        {
                            try
                            {
                                spravceInfo = serverConnector.DejSpravceZarizeni(spravceZarizeniId);
                                if (spravceInfo != null)
                                {
                                    OvladaniSpravce.Spravce.Synchronize(spravceInfo);
                                    // The structure is saved only after a successful sync, so the
                                    // next start restores the last structure the server returned.
                                    TempDBWorker.UlozStrukturuHardware(spravceInfo);
                                }
                                else
                                {
                                    writeLog(string.Format("V centralní databázi nebyl nalezen správce zařízení s id {0}", spravceZarizeniId), EventLogEntryType.Warning);
                                }
                            }
                            catch (Exception ex) when (ex is SocketException || ex is RemotingException)
                            {
                                // Only socket and remoting failures are logged as warnings and
                                // retried at the next interval. Any other exception reaches the
                                // outer catch, is logged as an error and is rethrown, which ends
                                // the thread.
                                writeLog("Pokus o komunikaci a Bravavel.NEXT serverem selhal. " + ex.Message, EventLogEntryType.Warning);
                            }
                        }
                        finally
                        {
                            // The schedule advances even when the sync fails. It steps from the
                            // previous scheduled time, not from now. If one pass blocks for three
                            // minutes with a one-minute interval, the next passes run back to back
                            // until the schedule catches up.
                            casPristiSynchronizace += updatingInterval;
                        }
                    }
                    // The 500 ms sleep sets how finely the schedule is checked.
                    Thread.Sleep(500);
                }
            }
            catch (ThreadAbortException)
            {
                // Reached when Stop aborts the thread, and it disposes every link. The runtime
                // raises ThreadAbortException again at the end of this catch.
                OvladaniSpravce.Spravce.Dispose();
                writeLog("Služba ukončena", EventLogEntryType.Information);
            }
            catch (Exception ex)
            {
                writeLog(ex.ToString(), EventLogEntryType.Error);
                throw;
            }
        }

        public void Start(WriteLogHandler writeLog)
        {
            // A call while the thread is already running is ignored.
            if (mainThread == null)
            {
                this.writeLog = writeLog;
                mainThread = new Thread(new ParameterizedThreadStart(mainThreadMethod));
                mainThread.Name = "HlavniVlaknoSluzbyCommServer";
                mainThread.Start();
            }
        }

        public void Stop()
        {
            if (mainThread != null)
            {
                // Join waits until the abort cleanup has disposed the links. Clearing the field
                // afterwards lets Start run the service again.
                mainThread.Abort();
                mainThread.Join();
                mainThread = null;
            }
        }
        #endregion //METODY
    }

    #region VNITRNI TRIDY

    /// <summary>
    /// Event data that carries a single communication link in a read-only field.
    /// </summary>
    class LinkaEventArgs : EventArgs
    {
        public readonly KomunikacniLinka Linka;

        public LinkaEventArgs(KomunikacniLinka linka)
        {
            Linka = linka;
        }
    }
    #endregion
}
