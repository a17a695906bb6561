/*
 * Drives one fingerprint scanner through the Suprema scanner library and raises OnFingerPrintRead
 * with each extracted template. A 100 ms timer, enabled by StartScann, keeps asking the first
 * connected scanner to capture while no result is held. The scanner's capture callback extracts a
 * template, optionally stops scanning and raises the event. The result field is the shared gate:
 * while it holds a value, both the timer tick and later capture callbacks do nothing, so after a
 * read with StopAfterRead, StartScann must run again to clear it.
 */
using System;
using System.Timers;
using System.Threading.Tasks;
using Suprema;
using BRILAVIO.BriroVio.Client.Access.Events;
using System.ComponentModel;

namespace BRILAVIO.BriroVio.Client.Access
{
    public class FingerPrintManager : ISynchronizeInvoke
    {
        private static FingerPrintManager objectFPManager = null;

        public event FingerPrintReadEventHandler OnFingerPrintRead;

        private UFScannerManager scannerManager;
        private System.Timers.Timer timer;
        private FingerPrintExtractValues result;

        /// <summary>
        /// Forwards to the first scanner's brightness; with no scanner the getter returns 0 and the
        /// setter does nothing.
        /// </summary>
        public int Jas
        {
            get
            {
                if (this.Scanner != null)
                {
                    return this.Scanner.Brightness;
                }
                else
                {
                    return 0;
                }
            }
            set
            {
                if (this.Scanner != null)
                {
                    this.Scanner.Brightness = value;
                }
            }
        }

        /// <summary>
        /// Same pattern as Jas, applied to the first scanner's sensitivity.
        /// </summary>
        public int Citlivost
        {
            get
            {
                if (this.Scanner != null)
                {
                    return this.Scanner.Sensitivity;
                }
                else
                {
                    return 0;
                }
            }
            set
            {
                if (this.Scanner != null)
                {
                    this.Scanner.Sensitivity = value;
                }
            }
        }

        public bool StopAfterRead { get; set; }

        /// <summary>
        /// Only the first scanner is ever used. Returns null when the manager does not exist or no
        /// scanner is connected.
        /// </summary>
        private UFScanner Scanner
        {
            get
            {
                if (scannerManager != null && scannerManager.Scanners.Count > 0)
                {
                    return scannerManager.Scanners[0];
                }

                return null;
            }
        }

        public int ConnectedScannerCount
        {
            get
            {
                if (scannerManager == null)
                {
                    return 0;
                }

                return scannerManager.Scanners.Count;
            }
        }

        /// <summary>
        /// Lazily created shared instance. The first access builds it with fixed settings and
        /// stop-after-read on, and can throw if scanner initialisation fails.
        /// </summary>
        public static FingerPrintManager ObjectFPManager
        {
            get
            {
                if (objectFPManager == null)
                {
                    objectFPManager = new FingerPrintManager(100, 2, true);
                }

                return objectFPManager;
            }
        }

        /// <summary>
        /// Last error text from the scanner library. Each failing call overwrites it, and it
        /// becomes the exception message.
        /// </summary>
        private string sError = string.Empty;

        /// <summary>
        /// The timer starts disabled, so nothing is captured until StartScann runs. Init runs last
        /// and throws if the library reports any error other than already initialised.
        /// </summary>
        public FingerPrintManager(int jas, int citlivost, bool stopAfterRead)
        {
            this.timer = new Timer(100);
            this.timer.Elapsed += new ElapsedEventHandler(timer_Elapsed);
            this.timer.Enabled = false;
            this.result = null;
            this.StopAfterRead = stopAfterRead;

            this.Init(jas, citlivost);
        }

        /// <summary>
        /// Runs on a timer thread every 100 ms while enabled. Start returns early when the scanner
        /// is already capturing, so repeated ticks do not restart capture.
        /// </summary>
        private void timer_Elapsed(object sender, ElapsedEventArgs e)
        {
            if (this.result == null)
            {
                Start();
            }
        }

        /// <summary>
        /// Called by the scanner library for capture updates. A null Extract result means an
        /// extraction error was ignored, so the callback waits for the next capture. Subscribers
        /// receive the result before it is cleared. Without StopAfterRead the result is reset to
        /// null so the next finger is processed; with it the value stays and blocks further reads.
        /// </summary>
        public void CaptureEvent(object sender, UFScannerCaptureEventArgs e)
        {
            if (this.result != null)
            {
                return;
            }
            if (e.FingerOn)
            {
                this.result = Extract();
                if (this.result == null)
                {
                    return;
                }

                if (StopAfterRead)
                {
                    StopScann();
                }

                if (this.OnFingerPrintRead != null)
                {
                    this.OnFingerPrintRead(this, new FingerPrintReadEventArgs(result));
                }

                if (!this.StopAfterRead)
                {
                    this.result = null;
                }
            }
        }

        /// <summary>
        /// Clearing result first re-arms both the timer tick and the capture callback after an
        /// earlier stop-after-read.
        /// </summary>
        public void StartScann()
        {
            this.result = null;
            this.timer.Enabled = true;
        }

        /// <summary>
        /// The timer is disabled before the abort so that later ticks do not start capture again.
        /// </summary>
        public void StopScann()
        {
            this.timer.Enabled = false;
            Stop();
        }

        /// <summary>
        /// Only the first scanner gets the capture handler, brightness and sensitivity. If the
        /// library answers that it is already initialised, the manager uninitialises it and retries
        /// by calling itself. Any other error becomes an Exception carrying the library's message.
        /// </summary>
        private void Init(int jas, int citlivost)
        {
            this.scannerManager = new UFScannerManager(this);
            UFS_STATUS res = this.scannerManager.Init();
            if (res == UFS_STATUS.OK)
            {
                if (scannerManager.Scanners.Count > 0)
                {
                    scannerManager.Scanners[0].CaptureEvent += new UFS_CAPTURE_PROC(CaptureEvent);
                    scannerManager.Scanners[0].Brightness = jas;
                    scannerManager.Scanners[0].Sensitivity = citlivost;
                }
            }
            else
            {
                UFScanner.GetErrorString(res, out this.sError);
                if (sError == "ERROR: Already initialized")
                {
                    this.UnInit();
                    this.Init(jas, citlivost);
                }
                else
                {
                    throw new Exception(this.sError);
                }
            }

        }

        /// <summary>
        /// Aborts capture on the first scanner before uninitialising the library; a failure is
        /// thrown with the library's error text.
        /// </summary>
        private void UnInit()
        {
            if (scannerManager.Scanners.Count > 0)
            {
                this.scannerManager.Scanners[0].AbortCapturing();
            }
            UFS_STATUS res = this.scannerManager.Uninit();
            if (res != UFS_STATUS.OK)
            {
                UFScanner.GetErrorString(res, out this.sError);
                throw new Exception(this.sError);
            }
        }

        /// <summary>
        /// Checking IsCapturing keeps capture from being started twice; a failed start throws with
        /// the library's message.
        /// </summary>
        private void Start()
        {
            if (this.Scanner == null || this.Scanner.IsCapturing)
            {
                return;
            }

            UFS_STATUS res = this.Scanner.StartCapturing();
            if (res != UFS_STATUS.OK)
            {
                UFScanner.GetErrorString(res, out this.sError);
                throw new Exception(this.sError);
            }
        }

        /// <summary>
        /// Returns quietly when no scanner is connected; a failed abort throws.
        /// </summary>
        private void Stop()
        {
            if (this.scannerManager.Scanners.Count == 0)
            {
                return;
            }

            UFS_STATUS res = this.Scanner.AbortCapturing();
            if (res != UFS_STATUS.OK)
            {
                UFScanner.GetErrorString(res, out this.sError);
                throw new Exception(this.sError);
            }
        }

        /// <summary>
        /// Requests a template of at most 384 bytes into a buffer of that size. Errors whose text
        /// contains "extract", in any case, yield null so the caller can wait for another capture;
        /// other errors throw. The whole buffer is returned, with the reported size and quality
        /// alongside it.
        /// </summary>
        private FingerPrintExtractValues Extract()
        {
            this.Scanner.TemplateSize = 384;
            UFS_STATUS res;

            byte[] buffer = new byte[384];
            int templateSize;
            int quality;
            res = this.Scanner.Extract(buffer, out templateSize, out quality);
            if (res != UFS_STATUS.OK)
            {
                UFScanner.GetErrorString(res, out this.sError);
                if (sError.ToLower().Contains("extract"))
                {
                    return null;
                }
                else
                {
                    throw new Exception(this.sError);
                }
            }

            return new FingerPrintExtractValues(buffer, templateSize, quality);
        }

        #region ISynchronizeInvoke Members

        /// <summary>
        /// Runs the delegate at once on the caller's thread and wraps its return value in an
        /// already completed Task, which EndInvoke unwraps.
        /// </summary>
        IAsyncResult ISynchronizeInvoke.BeginInvoke(Delegate method, object[] args)
        {
            return Task.FromResult(method.DynamicInvoke(args));
        }

        object ISynchronizeInvoke.EndInvoke(IAsyncResult result)
        {
            return ((Task<object>)result).Result;
        }

        object ISynchronizeInvoke.Invoke(Delegate method, object[] args)
        {
            return method.DynamicInvoke(args);
        }

        /// <summary>
        /// Always false, telling callers no marshalling is needed; Invoke simply calls the delegate
        /// directly.
        /// </summary>
        bool ISynchronizeInvoke.InvokeRequired
        {
            get { return false; }
        }

        #endregion ISynchronizeInvoke Members
    }
}
