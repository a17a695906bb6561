// Stand-in for the Suprema fingerprint scanner SDK: one scanner with no sensor. A finger is "placed"
// by writing a template (raw bytes) to the file that the environment variable SUPREMA_FINGER_FILE
// names (default: suprema-finger.bin in the temp folder); while capturing, the scanner takes each new
// content of that file as one finger and extracts it unchanged as the template; an empty file lifts the finger.
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.IO;
using System.Threading;

namespace Suprema
{
    /// <summary>
    /// Init gives the manager its one scanner and is guarded by a static flag, so a second call
    /// anywhere in the process fails until Uninit, which stops every scanner's capture.
    /// StartCapturing runs Poll on a timer every 100 ms. Poll acts only when the file's last write
    /// time differs from the one last seen, and the constructor presets that time so an older file
    /// is not taken as a finger. The bytes Poll reads are kept in a field that Extract copies from.
    /// The capture event is raised through the synchronizer when one is given, otherwise on the
    /// timer thread.
    /// </summary>
    public enum UFS_STATUS
    {
        OK = 0,
        ERR_ALREADY_INITIALIZED = -211,
        ERR_NOT_INITIALIZED = -212,
        ERR_EXTRACTION_FAILED = -302
    }

    public delegate void UFS_CAPTURE_PROC(object sender, UFScannerCaptureEventArgs e);

    public class UFScannerCaptureEventArgs : EventArgs
    {
        public UFScannerCaptureEventArgs(bool fingerOn)
        {
            FingerOn = fingerOn;
        }

        public bool FingerOn { get; private set; }

        /// <summary>
        /// The captured frame: with no sensor, the finger's bytes drawn as grey pixels, 16 a row.
        /// </summary>
        public System.Drawing.Bitmap ImageFrame { get; set; }
    }

    public class UFScannerManager
    {
        private static bool initialized;
        private readonly ISynchronizeInvoke synchronizer;
        private readonly List<UFScanner> scanners = new List<UFScanner>();

        public UFScannerManager(ISynchronizeInvoke synchronizer)
        {
            this.synchronizer = synchronizer;
        }

        public List<UFScanner> Scanners { get { return scanners; } }

        public UFS_STATUS Init()
        {
            if (initialized)
                return UFS_STATUS.ERR_ALREADY_INITIALIZED;
            initialized = true;
            scanners.Add(new UFScanner(synchronizer));
            return UFS_STATUS.OK;
        }

        public UFS_STATUS Uninit()
        {
            if (!initialized)
                return UFS_STATUS.ERR_NOT_INITIALIZED;
            foreach (UFScanner scanner in scanners)
                scanner.AbortCapturing();
            scanners.Clear();
            initialized = false;
            return UFS_STATUS.OK;
        }
    }

    public class UFScanner
    {
        private readonly ISynchronizeInvoke synchronizer;
        private readonly object sync = new object();
        private Timer poll;
        private DateTime lastFinger = DateTime.MinValue;
        private byte[] finger;

        public event UFS_CAPTURE_PROC CaptureEvent;

        internal UFScanner(ISynchronizeInvoke synchronizer)
        {
            this.synchronizer = synchronizer;
            if (File.Exists(FingerFile))
                lastFinger = File.GetLastWriteTimeUtc(FingerFile);
        }

        /// <summary>
        /// File whose new content the scanner takes as a placed finger.
        /// </summary>
        public static string FingerFile
        {
            get { return Environment.GetEnvironmentVariable("SUPREMA_FINGER_FILE") ?? Path.Combine(Path.GetTempPath(), "suprema-finger.bin"); }
        }

        public int Brightness { get; set; }
        public int Sensitivity { get; set; }
        public int TemplateSize { get; set; }
        public bool IsCapturing { get { return poll != null; } }

        public UFS_STATUS StartCapturing()
        {
            lock (sync)
            {
                if (poll == null)
                    poll = new Timer(Poll, null, 0, 100);
            }
            return UFS_STATUS.OK;
        }

        public UFS_STATUS AbortCapturing()
        {
            lock (sync)
            {
                if (poll != null)
                    poll.Dispose();
                poll = null;
            }
            return UFS_STATUS.OK;
        }

        /// <summary>
        /// Copies the placed finger's template into template (at most TemplateSize bytes).
        /// </summary>
        public UFS_STATUS Extract(byte[] template, out int templateSize, out int quality)
        {
            byte[] placed = finger;
            templateSize = 0;
            quality = 0;
            if (placed == null || placed.Length == 0)
                return UFS_STATUS.ERR_EXTRACTION_FAILED;
            templateSize = Math.Min(placed.Length, Math.Min(template.Length, TemplateSize > 0 ? TemplateSize : template.Length));
            Array.Copy(placed, template, templateSize);
            quality = 100;
            return UFS_STATUS.OK;
        }

        public static UFS_STATUS GetErrorString(UFS_STATUS status, out string message)
        {
            switch (status)
            {
                case UFS_STATUS.OK: message = "No error"; break;
                case UFS_STATUS.ERR_ALREADY_INITIALIZED: message = "ERROR: Already initialized"; break;
                case UFS_STATUS.ERR_NOT_INITIALIZED: message = "ERROR: Not initialized"; break;
                case UFS_STATUS.ERR_EXTRACTION_FAILED: message = "ERROR: Cannot extract template"; break;
                default: message = "ERROR: " + (int)status; break;
            }
            return UFS_STATUS.OK;
        }

        private void Poll(object state)
        {
            string path = FingerFile;
            if (!IsCapturing || !File.Exists(path))
                return;
            DateTime written = File.GetLastWriteTimeUtc(path);
            lock (sync)
            {
                if (written == lastFinger)
                    return;
                lastFinger = written;
            }
            try
            {
                finger = File.ReadAllBytes(path);
            }
            catch (IOException)
            {
                return;
            }
            UFS_CAPTURE_PROC handler = CaptureEvent;
            if (handler == null)
                return;
            UFScannerCaptureEventArgs args = new UFScannerCaptureEventArgs(finger.Length > 0);
            if (finger.Length > 0)
            {
                args.ImageFrame = new System.Drawing.Bitmap(16, (finger.Length + 15) / 16);
                for (int i = 0; i < finger.Length; i++)
                    args.ImageFrame.SetPixel(i % 16, i / 16, System.Drawing.Color.FromArgb(finger[i], finger[i], finger[i]));
            }
            if (synchronizer != null)
                synchronizer.Invoke(handler, new object[] { this, args });
            else
                handler(this, args);
        }
    }
}
