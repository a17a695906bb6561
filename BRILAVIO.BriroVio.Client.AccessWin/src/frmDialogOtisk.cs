/*
 * Runs a dialog that enrolls one finger by collecting three fingerprint templates from the first
 * attached scanner. While the dialog is visible, a timer keeps restarting capture. Each finger
 * touch yields one extraction, which is handed to the UI thread and checked for quality, for
 * matching the earlier scans, and for duplicates among the owner's other fingers and on the
 * server. Accepted scans go into a two-column table. Once three rows exist and the pairs verify as
 * the same finger, DialogResult becomes OK; a failed pair check clears the table and starts over.
 * The parent manager's scanning is paused while this dialog is shown and resumed when it hides.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using DevExpress.Utils;
using DevExpress.XtraEditors;
using BRILAVIO.BriroVio.Client.Access;
using BRILAVIO.BriroVio.Client.GlobalWin;
using ResourceManager = BRILAVIO.BriroVio.Client.GlobalWin.ResourceManager;
using Suprema;

namespace BRILAVIO.BriroVio.Client.AccessWin
{
    public class frmDialogOtisk : GlobalWin.frmBase
    {
        private UFScannerManager _ScannerManager;
        private UFMatcher _Matcher;
        /// <summary>
        /// Minimum enroll quality, reloaded from the global config each time the dialog becomes
        /// visible; scans below it are rejected as LowQuality.
        /// </summary>
        private int iMinKvalita;
        private Timer _Timer;
        /// <summary>
        /// True from an extraction until the scanner reports the finger lifted, so one touch
        /// produces at most one extraction.
        /// </summary>
        private Boolean bFingerOn;
        private FingerType prst;
        /// <summary>
        /// Accepted scans, one row per template with its enroll quality; the row count (0 to 3)
        /// picks the slot button and signals when enrollment is complete.
        /// </summary>
        private DataTable _ResultTable;
        /// <summary>
        /// Templates of the owner's other fingers, with a parallel list of their lengths (each 384)
        /// in the form Identify takes; filled by SetZadaneOtisky.
        /// </summary>
        private List<byte[]> zadaneOtisky;
        private List<int> zadaneOtiskyDelky;
        private Guid idOwner;

        /// <summary>
        /// Its scanning is stopped while this dialog uses the scanner and started again when the
        /// dialog hides.
        /// </summary>
        private FingerPrintManager parentFingerPrintManager;
        
        #region Properties

        /// <summary>
        /// Assumes the manager found at least one scanner; every capture call goes to the first
        /// one.
        /// </summary>
        private UFScanner Scanner
        {
            get { return _ScannerManager.Scanners[0]; }
        }

        public FingerType Prst
        {
            get { return prst; }
            // Besides storing the value, the setter reselects the finger on the hand control and
            // shows its localized name, looked up by the enum value's text.
            set
            {
                prst = value;
                controlHands.UnSelect();
                controlHands.SelectFinger(value);
                lblPrst.Text = ResourceManager.ObjectRM.GetString(string.Format("Access_Biometrie_{0}", prst));
            }
        }

        /// <summary>
        /// OtiskA, OtiskB and OtiskC return templates ranked by quality, highest first, not in scan
        /// order; see GetOtisk.
        /// </summary>
        public byte[] OtiskA
        {
            get { return GetOtisk(0); }
        }

        public byte[] OtiskB
        {
            get { return GetOtisk(1); }
        }

        public byte[] OtiskC
        {
            get { return GetOtisk(2); }
        }

        /// <summary>
        /// Each of these returns -1 until all three templates are stored.
        /// </summary>
        public int KvalitaA
        {
            get { return GetKvalita(0); }
        }

        public int KvalitaB
        {
            get { return GetKvalita(1); }
        }

        public int KvalitaC
        {
            get { return GetKvalita(2); }
        }

        /// <summary>
        /// Exactly three accepted rows; once this holds, the timer stops restarting capture.
        /// </summary>
        public bool OtiskyOk
        {
            get
            {
                return _ResultTable.Rows.Count == 3;
            }
        }

        #endregion

        private string sError = String.Empty;
        /// <summary>
        /// White marks an unused slot, red a rejected scan and light blue an accepted one.
        /// </summary>
        private Color Color_LoadNo = Color.White;
        private Color Color_LoadKo = Color.Red;
        private Color Color_LoadOk = Color.LightBlue;

        #region Constructor & Destructor

        /// <summary>
        /// Stops the parent's scanning before Init sets up the scanner manager. Each slot button's
        /// Tag holds its quality label, so SetControls can reach the label through the button.
        /// </summary>
        public frmDialogOtisk(Guid idOwner, FingerPrintManager parentFingerPrintManager)
        {
            InitializeComponent();

            this.parentFingerPrintManager = parentFingerPrintManager;
            this.parentFingerPrintManager.StopScann();
            InitResultTable();

            spbLoadA.Tag = lblLoadA;
            spbLoadB.Tag = lblLoadB;
            spbLoadC.Tag = lblLoadC;
            Init();

            //Potřebuje průběžně házet event Capture
            _Timer = new Timer();
            // Capture is aborted after every extraction, so each tick restarts it while fewer than
            // three templates are stored; the timer runs only while the dialog is visible.
            _Timer.Interval = 100;
            _Timer.Tick += new EventHandler(frmDialogOtiskNew_Tick);

            VisibleChanged += new EventHandler(frmDialogOtisk_VisibleChanged);

            zadaneOtisky = new List<byte[]>();
            zadaneOtiskyDelky = new List<int>();

            this.idOwner = idOwner;
        }

        #endregion

        #region frmDialogOtiskNew Events

        private void frmDialogOtiskNew_Tick(object sender, EventArgs e)
        {
            if (!OtiskyOk) Start();
        }

        private void frmDialogOtisk_VisibleChanged(object sender, EventArgs e)
        {
            // Showing begins a fresh enrollment: parent scanning stopped, minimum quality reloaded
            // and all slots cleared. Hiding aborts capture and starts the parent's scanning again.
            if (this.Visible)
            {
                parentFingerPrintManager.StopScann();

                _Timer.Start();
                iMinKvalita = new PristupPravoClient().GetGlobalConfig().SnimacOtiskMinKvalita;
                ResetControls(true);
            }
            else
            {
                _Timer.Stop();
                Stop();

                parentFingerPrintManager.StartScann();
            }
        }

        #endregion

        #region ScannerManager Events

        /// <summary>
        /// Raised by the scanner for captured frames, possibly off the UI thread; setting
        /// DialogResult ends the dialog when it is shown modally.
        /// </summary>
        public void CaptureEvent(object sender, UFScannerCaptureEventArgs e)
        {
            if (OtiskyOk)
                DialogResult = DialogResult.OK;

            // Lifting the finger clears bFingerOn so the next touch is extracted again.
            if (!e.FingerOn)
            {
                bFingerOn = false;
                return;
            }

            //Ukládej otisk jen poprvé, nemaž otisk, když finger off
            if (bFingerOn)
                return;

            // Extraction reads the capture just made; the result is applied on the UI thread
            // because SetControls changes controls.
            FingerPrintExtractValues Result = Extract();

            if (pceOtisk.InvokeRequired)
            {
                ScanImage del = SetControls;
                this.BeginInvoke(del, new object[] { Result, e.ImageFrame });
            }
            else
            {
                SetControls(Result, e.ImageFrame);
            }

            bFingerOn = true;
            // Aborting here means no further frames arrive until the next timer tick restarts
            // capture.
            Stop();

            System.Console.WriteLine(OtiskyOk ? "otisky OK" : "otisky false");

            if (OtiskyOk)
            { 
                DialogResult = DialogResult.OK;
            }
        }

        /// <summary>
        /// Identifies the 384-byte template against the other fingers' templates with a timeout
        /// argument of 5000. Any match index other than -1 returns true, and so does any non-OK
        /// status.
        /// </summary>
        private bool FingerAlreadyExists(byte[] template)
        {
            UFMatcher matcher = new UFMatcher();
            int result = -1;

            UFM_STATUS   s = matcher.Identify(template, 384, zadaneOtisky.ToArray(), zadaneOtiskyDelky.ToArray(), zadaneOtisky.Count, 5000, out result);
            if (s != UFM_STATUS.OK || result != -1)
            {
                return true;
            }
            return false;
        }

        #endregion

        #region ScannerManager Methods

        /// <summary>
        /// Creates the scanner manager and matcher, then initialises the scanner library. If the
        /// library reports that it is already initialised, the method uninitialises it and calls
        /// itself again; any other error is thrown with its text. On success it hooks CaptureEvent
        /// on the first scanner and applies brightness and sensitivity from the global config.
        /// </summary>
        private void Init()
        {
            _ScannerManager = new UFScannerManager(this);
            _Matcher = new UFMatcher();

            Cursor.Current = Cursors.WaitCursor;
            UFS_STATUS status = _ScannerManager.Init();
            Cursor.Current = this.Cursor;

            if (status != UFS_STATUS.OK)
            {
                UFScanner.GetErrorString(status, out sError);

                if (sError == "ERROR: Already initialized")
                {
                    UnInit();
                    Init();
                }
                else
                {
                    throw new Exception(sError);
                }
            }
            else
            {
                _ScannerManager.Scanners[0].CaptureEvent += new UFS_CAPTURE_PROC(CaptureEvent);
                _ScannerManager.Scanners[0].Brightness = new PristupPravoClient().GetGlobalConfig().Jas;
                _ScannerManager.Scanners[0].Sensitivity = new PristupPravoClient().GetGlobalConfig().Citlivost;
            }
        }

        /// <summary>
        /// Releases the scanner library; a non-OK status is thrown with its error text.
        /// </summary>
        private void UnInit()
        {
            Cursor.Current = Cursors.WaitCursor;
            UFS_STATUS status = _ScannerManager.Uninit();
            Cursor.Current = this.Cursor;

            if (status != UFS_STATUS.OK)
            {
                UFScanner.GetErrorString(status, out sError);
                throw new Exception(sError);
            }
        }

        private void Start()
        {
            // Returning while a capture is running keeps repeated timer ticks from starting it
            // again.
            if (Scanner.IsCapturing)
                return;

            UFS_STATUS status = Scanner.StartCapturing();

            if (status != UFS_STATUS.OK)
            {
                UFScanner.GetErrorString(status, out sError);
                throw new Exception(sError);
            }
        }

        private void Stop()
        {
            //Musí tady být abort (neřeší se !isCapturing)
            UFS_STATUS status = Scanner.AbortCapturing();

            if (status != UFS_STATUS.OK)
            {
                UFScanner.GetErrorString(status, out sError);
                throw new Exception(sError);
            }
        }

        /// <summary>
        /// Checks A against B, then B against C. Because the templates are ranked by quality, these
        /// pairs are the top two and the bottom two. Needs all three templates to be present.
        /// </summary>
        private bool Verify()
        {
            bool result = Verify(OtiskA, OtiskB);
            if (!result)
                return false;

            result = Verify(OtiskB, OtiskC);
            if (!result)
                return false;

            return true;
        }

        //verifikuje, že to jsou ze stejného prstu
        private bool Verify(byte[] otisk1, byte[] otisk2)
        {
            bool matched = false;
            // Both templates are passed as 384 bytes, the size Extract produces; a matcher error
            // throws instead of returning false.
            UFM_STATUS status = _Matcher.Verify(otisk1, 384, otisk2, 384, out matched);

            if (status != UFM_STATUS.OK)
            {
                UFMatcher.GetErrorString(status, out sError);
                throw new Exception(sError);
            }

            return matched;
        }

        /// <summary>
        /// Sets the scanner to 384-byte templates before extracting from the current capture. The
        /// enroll quality is what gets compared with the minimum and stored; the verify quality is
        /// only carried in the result.
        /// </summary>
        private FingerPrintExtractValues Extract()
        {
            Scanner.TemplateSize = 384;
            UFS_STATUS status;
            byte[] template = new byte[384];

            Cursor.Current = Cursors.WaitCursor;
            int nEnrollQuality;
            int nVerifyQuality;
            status = Scanner.Extract(template, out nEnrollQuality, out nVerifyQuality);
            Cursor.Current = this.Cursor;

            if (status != UFS_STATUS.OK)
            {
                UFScanner.GetErrorString(status, out sError);
                throw new Exception(sError);
            }

            return new FingerPrintExtractValues(template, nEnrollQuality, nVerifyQuality);
        }

        #endregion

        #region Controls Methods

        /// <summary>
        /// Signature used to pass SetControls through BeginInvoke.
        /// </summary>
        private delegate void ScanImage(FingerPrintExtractValues Result, Bitmap Image);
        public void SetControls(FingerPrintExtractValues Result, Bitmap Image)
        {
            // Picked before any row is added, so the current row count selects the slot for this
            // scan: 0 gives A, 1 gives B, 2 gives C.
            SimpleButton button = GetLoadButton();
            LabelControl lbl = button == null ? new LabelControl() : (LabelControl)button.Tag;

            TemplateCheckResult res = TemplateCheckResult.TemplateOK;
            // CheckTemplate assigns res on every path, so the initial value is always overwritten.
            CheckTemplate(Result, out res);

            if (res == TemplateCheckResult.TemplateOK)
            {
                _ResultTable.Rows.Add(Result.Template, Result.EnrollQuality);
                pceOtisk.Image = Image;
            }
            else
            {
                string sKeyMessageStr = null;

                // Low quality shows no message box; the lblInfo text below carries the quality
                // hint instead.
                switch (res)
                {
                    case TemplateCheckResult.LowQuality:
                        break;

                    case TemplateCheckResult.WrongFinger:
                        sKeyMessageStr = "Access_FingerPrintTemplate_WrongFinger";
                        break;

                    case TemplateCheckResult.FingerExists:
                    case TemplateCheckResult.TemplateExistsInDB:
                        sKeyMessageStr = "Access_FingerPrintTemplate_AlreadyExists";
                        break;
                }

                if (!string.IsNullOrEmpty(sKeyMessageStr))
                {
                    XtraMessageBox.Show(ResourceManager.ObjectRM.GetString(sKeyMessageStr), ResourceManager.ObjectRM.GetString("ApplicationName"),
                        MessageBoxButtons.OK, MessageBoxIcon.Warning, MessageBoxDefaultButton.Button1);
                }
            }

            // Example: a 45% scan with a minimum of 50 paints the slot red, shows "45%" and info
            // text 2. A wrong finger at 80% paints the slot red, shows no percentage and info text
            // 1.
            button.Appearance.BackColor = lbl.BackColor = res == TemplateCheckResult.TemplateOK ? Color_LoadOk : Color_LoadKo;
            button.Appearance.Options.UseBackColor = true;

            lbl.Visible = true;
            lbl.Text = res == TemplateCheckResult.TemplateOK || res == TemplateCheckResult.LowQuality ? string.Format("{0}%", Result.EnrollQuality) : string.Empty;

            lblInfo.Text = Result.EnrollQuality < iMinKvalita ? GetInfo(2) : GetInfo(1);

            // Runs only after the third accepted scan. A failed pair check clears every slot and
            // shows info text 3; a pass hides the control box and the info text.
            if (OtiskyOk)
            {
                if (!Verify())
                {
                    ResetControls(false);
                }
                else
                {
                    ControlBox = lblInfo.Visible = false;
                }
            }

            Refresh();
        }
        /// <summary>
        /// Check Template Quality and if exists, check there are no same fingerprints binded to the same user.
        /// </summary>
        private void CheckTemplate(FingerPrintExtractValues otisk, out TemplateCheckResult res)
        {
            //Check template quality
            if (otisk.EnrollQuality < iMinKvalita)
            {
                res = TemplateCheckResult.LowQuality;
                return;
            }

            //Check if all fingers are from the same finger
            if (_ResultTable.Rows.Count > 0)
            {

                // A and B are the best stored scans so far by quality. With one row, OtiskB is
                // null and only A is compared; with two rows, both are.
                if (OtiskA != null && !Verify(OtiskA, otisk.Template))
                {
                    res = TemplateCheckResult.WrongFinger;
                    return;
                }
                
                if (OtiskB != null && !Verify(OtiskB, otisk.Template))
                {
                    res = TemplateCheckResult.WrongFinger;
                    return;
                }
            }

            //Check if the finger is already registered
            if (_ResultTable.Rows.Count == 0 && FingerAlreadyExists(otisk.Template))
            {
                res = TemplateCheckResult.FingerExists;
                return;
            }

            // Duplicate checks run only for the first scan of a set, locally before the server
            // query; later scans are tied to it by the same-finger checks above.
            if (_ResultTable.Rows.Count == 0 && new AccessCommonClient().ExistsFingerPrint(otisk.Template))
            {
                res = TemplateCheckResult.TemplateExistsInDB;
                return;
            }

            res = TemplateCheckResult.TemplateOK;
        }

        /// <summary>
        /// Empties the table, returns all three slots to white and hides their labels. Start picks
        /// info text 0 for a fresh start and 3 after a failed pair check; the control box is shown
        /// again.
        /// </summary>
        private void ResetControls(bool Start)
        {
            _ResultTable.Clear();

            pceOtisk.Image = null;

            spbLoadA.Appearance.BackColor = Color_LoadNo;
            spbLoadB.Appearance.BackColor = Color_LoadNo;
            spbLoadC.Appearance.BackColor = Color_LoadNo;

            lblLoadA.Visible =
                lblLoadB.Visible =
                    lblLoadC.Visible = false;

            lblInfo.Text = Start ? GetInfo(0) : GetInfo(3);
            ControlBox = lblInfo.Visible = true;

            Refresh();
        }

        #endregion

        #region ResultTables Methods

        /// <summary>
        /// The column order matters, because SetControls adds each row by position: template first,
        /// then quality.
        /// </summary>
        private void InitResultTable()
        {
            _ResultTable = new DataTable();
            _ResultTable.Columns.Add("Otisk", Type.GetType("System.Byte[]"));
            _ResultTable.Columns.Add("Kvalita", Type.GetType("System.Int32"));
        }

        /// <summary>
        /// Returns null for an index past the stored rows. Rows are sorted by quality on every
        /// call, so an index is a rank: with qualities 60, 85 and 72 stored, index 0 gives the 85
        /// template, 1 the 72 and 2 the 60. A template's rank can shift as scans are added.
        /// </summary>
        private byte[] GetOtisk(int Index)
        {
            if (Index < 0 || Index > _ResultTable.Rows.Count - 1)
                return null;

            DataRow[] drs = _ResultTable.Select("", "Kvalita DESC");
            return (byte[])drs[Index]["Otisk"];
        }

        /// <summary>
        /// Unlike GetOtisk, this returns -1 unless exactly three rows exist; in that case index 0
        /// is the highest quality.
        /// </summary>
        private int GetKvalita(int Index)
        {
            if (_ResultTable.Rows.Count != 3) return -1;

            DataRow[] drs = _ResultTable.Select("", "Kvalita DESC");

            return (int)drs[Index]["Kvalita"];
        }

        #endregion

        /// <summary>
        /// Returns null once three rows exist.
        /// </summary>
        private SimpleButton GetLoadButton()
        {
            SimpleButton sbRet = null;

            switch (_ResultTable.Rows.Count)
            {
                case 0:
                    sbRet = spbLoadA;
                    break;

                case 1:
                    sbRet = spbLoadB;
                    break;

                case 2:
                    sbRet = spbLoadC;
                    break;
            }

            return sbRet;
        }

        /// <summary>
        /// Maps codes 0 to 3 to localized info texts; any other code gives an empty string. The
        /// codes in use: 0 on a fresh start, 1 for quality at or above the minimum, 2 below it, 3
        /// after a failed pair check.
        /// </summary>
        private string GetInfo(int Kod)
        {
            string sRet = string.Empty;

            if (Kod >= 0 && Kod <= 3)
                sRet = ResourceManager.ObjectRM.GetString(string.Format("Access_DialogOtisk_Info{0}", Kod));

            return sRet;
        }

        /// <summary>
        /// Replaces the duplicate-check list with the best template of each other finger that has
        /// one. The filter uses the Prst value at call time, so Prst has to be set first.
        /// </summary>
        public void SetZadaneOtisky(List<FingerMarkItem> source)
        {
            zadaneOtisky = new List<byte[]>();
            zadaneOtiskyDelky = new List<int>();

            foreach (FingerMarkItem fingerMarkItem in source)
            {
                if(fingerMarkItem.FingerType != Prst && fingerMarkItem.BestQualityMark != null)
                {
                    zadaneOtisky.Add(fingerMarkItem.BestQualityMark);
                    zadaneOtiskyDelky.Add(384);
                }
            }
        }

        #region Designer Methods

        private System.ComponentModel.IContainer components;
        private DevExpress.XtraEditors.PictureEdit pceOtisk;
        private ControlHands controlHands;
        private DevExpress.XtraEditors.LabelControl lblPrst;
        private DevExpress.XtraEditors.GroupControl gpcLoad;
        private DevExpress.XtraEditors.SimpleButton spbLoadA;
        private DevExpress.XtraEditors.SimpleButton spbLoadC;
        private DevExpress.XtraEditors.SimpleButton spbLoadB;
        private DevExpress.XtraEditors.LabelControl lblInfo;
        private DevExpress.XtraEditors.LabelControl lblLoadA;
        private DevExpress.XtraEditors.LabelControl lblLoadC;
        private DevExpress.XtraEditors.LabelControl lblLoadB;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                UnInit();
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmDialogOtisk));
            this.pceOtisk = new DevExpress.XtraEditors.PictureEdit();
            this.controlHands = new ControlHands();
            this.lblPrst = new DevExpress.XtraEditors.LabelControl();
            this.gpcLoad = new DevExpress.XtraEditors.GroupControl();
            this.lblLoadC = new DevExpress.XtraEditors.LabelControl();
            this.lblLoadB = new DevExpress.XtraEditors.LabelControl();
            this.lblLoadA = new DevExpress.XtraEditors.LabelControl();
            this.spbLoadC = new DevExpress.XtraEditors.SimpleButton();
            this.spbLoadB = new DevExpress.XtraEditors.SimpleButton();
            this.spbLoadA = new DevExpress.XtraEditors.SimpleButton();
            this.lblInfo = new DevExpress.XtraEditors.LabelControl();
            ((System.ComponentModel.ISupportInitialize)(this.pceOtisk.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gpcLoad)).BeginInit();
            this.gpcLoad.SuspendLayout();
            this.SuspendLayout();
            // 
            // pceOtisk
            // 
            resources.ApplyResources(this.pceOtisk, "pceOtisk");
            this.pceOtisk.Name = "pceOtisk";
            this.pceOtisk.Properties.Appearance.BackColor = System.Drawing.Color.Transparent;
            this.pceOtisk.Properties.Appearance.Options.UseBackColor = true;
            this.pceOtisk.Properties.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.Style3D;
            this.pceOtisk.Properties.NullText = resources.GetString("pceOtisk.Properties.NullText");
            this.pceOtisk.Properties.SizeMode = DevExpress.XtraEditors.Controls.PictureSizeMode.Stretch;
            // 
            // controlHands
            // 
            this.controlHands.FocusFingers = false;
            resources.ApplyResources(this.controlHands, "controlHands");
            this.controlHands.Name = "controlHands";
            // 
            // lblPrst
            // 
            this.lblPrst.Appearance.Font = new System.Drawing.Font("Tahoma", 12F);
            this.lblPrst.Appearance.Options.UseFont = true;
            resources.ApplyResources(this.lblPrst, "lblPrst");
            this.lblPrst.Name = "lblPrst";
            // 
            // gpcLoad
            // 
            this.gpcLoad.Appearance.BackColor = System.Drawing.Color.Transparent;
            this.gpcLoad.Appearance.BorderColor = System.Drawing.Color.FromArgb(255, 128, 0);
            this.gpcLoad.Appearance.ForeColor = System.Drawing.Color.DarkRed;
            this.gpcLoad.Appearance.Options.UseBackColor = true;
            this.gpcLoad.Appearance.Options.UseBorderColor = true;
            this.gpcLoad.Appearance.Options.UseForeColor = true;
            this.gpcLoad.Controls.Add(this.lblLoadC);
            this.gpcLoad.Controls.Add(this.lblLoadB);
            this.gpcLoad.Controls.Add(this.lblLoadA);
            this.gpcLoad.Controls.Add(this.spbLoadC);
            this.gpcLoad.Controls.Add(this.spbLoadB);
            this.gpcLoad.Controls.Add(this.spbLoadA);
            resources.ApplyResources(this.gpcLoad, "gpcLoad");
            this.gpcLoad.Name = "gpcLoad";
            // 
            // lblLoadC
            // 
            this.lblLoadC.Appearance.BackColor = System.Drawing.Color.Transparent;
            this.lblLoadC.Appearance.Options.UseBackColor = true;
            resources.ApplyResources(this.lblLoadC, "lblLoadC");
            this.lblLoadC.Name = "lblLoadC";
            // 
            // lblLoadB
            // 
            this.lblLoadB.Appearance.BackColor = System.Drawing.Color.Transparent;
            this.lblLoadB.Appearance.Options.UseBackColor = true;
            resources.ApplyResources(this.lblLoadB, "lblLoadB");
            this.lblLoadB.Name = "lblLoadB";
            // 
            // lblLoadA
            // 
            this.lblLoadA.Appearance.BackColor = System.Drawing.Color.Transparent;
            this.lblLoadA.Appearance.Options.UseBackColor = true;
            resources.ApplyResources(this.lblLoadA, "lblLoadA");
            this.lblLoadA.Name = "lblLoadA";
            // 
            // spbLoadC
            // 
            this.spbLoadC.Appearance.BackColor = System.Drawing.Color.White;
            this.spbLoadC.Appearance.Font = new System.Drawing.Font("Tahoma", 20F, System.Drawing.FontStyle.Bold);
            this.spbLoadC.Appearance.ForeColor = System.Drawing.Color.Gray;
            this.spbLoadC.Appearance.Options.UseBackColor = true;
            this.spbLoadC.Appearance.Options.UseFont = true;
            this.spbLoadC.Appearance.Options.UseForeColor = true;
            this.spbLoadC.ButtonStyle = DevExpress.XtraEditors.Controls.BorderStyles.Simple;
            resources.ApplyResources(this.spbLoadC, "spbLoadC");
            this.spbLoadC.Name = "spbLoadC";
            // 
            // spbLoadB
            // 
            this.spbLoadB.Appearance.BackColor = System.Drawing.Color.White;
            this.spbLoadB.Appearance.Font = new System.Drawing.Font("Tahoma", 20F, System.Drawing.FontStyle.Bold);
            this.spbLoadB.Appearance.ForeColor = System.Drawing.Color.Gray;
            this.spbLoadB.Appearance.Options.UseBackColor = true;
            this.spbLoadB.Appearance.Options.UseFont = true;
            this.spbLoadB.Appearance.Options.UseForeColor = true;
            this.spbLoadB.ButtonStyle = DevExpress.XtraEditors.Controls.BorderStyles.Simple;
            resources.ApplyResources(this.spbLoadB, "spbLoadB");
            this.spbLoadB.Name = "spbLoadB";
            // 
            // spbLoadA
            // 
            this.spbLoadA.Appearance.BackColor = System.Drawing.Color.White;
            this.spbLoadA.Appearance.Font = new System.Drawing.Font("Tahoma", 20F, System.Drawing.FontStyle.Bold);
            this.spbLoadA.Appearance.ForeColor = System.Drawing.Color.Gray;
            this.spbLoadA.Appearance.Options.UseBackColor = true;
            this.spbLoadA.Appearance.Options.UseFont = true;
            this.spbLoadA.Appearance.Options.UseForeColor = true;
            this.spbLoadA.ButtonStyle = DevExpress.XtraEditors.Controls.BorderStyles.Simple;
            resources.ApplyResources(this.spbLoadA, "spbLoadA");
            this.spbLoadA.Name = "spbLoadA";
            // 
            // lblInfo
            // 
            resources.ApplyResources(this.lblInfo, "lblInfo");
            this.lblInfo.Name = "lblInfo";
            // 
            // frmDialogOtisk
            // 
            resources.ApplyResources(this, "$this");
            this.Controls.Add(this.lblInfo);
            this.Controls.Add(this.gpcLoad);
            this.Controls.Add(this.lblPrst);
            this.Controls.Add(this.controlHands);
            this.Controls.Add(this.pceOtisk);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "frmDialogOtiskNew";
            this.ShowIcon = false;
            ((System.ComponentModel.ISupportInitialize)(this.pceOtisk.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gpcLoad)).EndInit();
            this.gpcLoad.ResumeLayout(false);
            this.gpcLoad.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion
    }
}
