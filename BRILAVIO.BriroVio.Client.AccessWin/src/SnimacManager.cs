/*
 * Puts a ribbon page on the main form for controlling a serial device (SnimacKaret) and relays the
 * identifiers it reads to subscribers of IdentifikatorRead. The port, baud rate and running state
 * are saved in config under keys that include the machine name, and constructing the shared
 * instance restores them, starting the device again if it was running. Ribbon buttons start, stop
 * or auto-detect the device, and SetSnimacItemsEnabled switches the page between idle and busy.
 * Device events go through Invoke before PortDetect and PortIdentifierRead run, so the control's
 * handle must exist first.
 */
using System;
using System.Text;
using System.Windows.Forms;
using DevExpress.XtraBars;
using DevExpress.XtraEditors;
using BRILAVIO.BriroVio.Client.Access;
using BRILAVIO.BriroVio.Client.Access.Events;
using BRILAVIO.BriroVio.Client.Global;
using BRILAVIO.BriroVio.Client.GlobalWin;

namespace BRILAVIO.BriroVio.Client.AccessWin
{
    public class SnimacManager : Control
    {
        /// <summary>
        /// Created on first access to ObjectSM; the constructor runs InitManager, so the main form
        /// and its ribbon must already exist at that point.
        /// </summary>
        static SnimacManager objectSM = null;
        public static SnimacManager ObjectSM
        {
            get
            {
                if (objectSM == null)
                {
                    objectSM = new SnimacManager();
                }
                return objectSM;
            }
        }

        #region WINDOWS

        SnimacRibbonPage ribbonPageSnimac;
        public SnimacRibbonPage RibbonPageSnimac
        {
            get
            {
                if (this.ribbonPageSnimac == null)
                {
                    // The handlers are attached only in this branch, so they are subscribed once
                    // however often the page is read.
                    ribbonPageSnimac = new SnimacRibbonPage(FormManager.ObjectFM.MainForm.Ribbon.Manager);

                    this.ribbonPageSnimac.BbiSnimacAutodetekce.ItemClick += new ItemClickEventHandler(BbiSnimacAutodetekce_ItemClick);
                    this.ribbonPageSnimac.BbiSnimacStart.ItemClick += new ItemClickEventHandler(BbiSnimacStart_ItemClick);
                    this.ribbonPageSnimac.BbiSnimacStop.ItemClick += new ItemClickEventHandler(BbiSnimacStop_ItemClick);
                    this.ribbonPageSnimac.BeiSnimacPort.EditValueChanged += new EventHandler(BeiSnimacPort_EditValueChanged);
                    this.ribbonPageSnimac.BeiSnimacRychlost.EditValueChanged += new EventHandler(BeiSnimacRychlost_EditValueChanged);
                }
                return this.ribbonPageSnimac;
            }
        }

        frmDialogEcho dialogAutoDetekce;
        frmDialogEcho DialogAutoDetekce
        {
            get
            {
                if (this.dialogAutoDetekce == null)
                {
                    // Built once with a 15pt font from the main form's family, then shown and
                    // hidden again rather than recreated.
                    dialogAutoDetekce = new frmDialogEcho(ResourceManager.ObjectRM.GetString("Access_SnimacAutoDetekceDialog_Caption"),
                        new System.Drawing.Font(FormManager.ObjectFM.MainForm.Font.FontFamily, 15f));
                }
                return this.dialogAutoDetekce;
            }
        }

        #endregion

        #region CONTROLS

        SnimacKaret snimacKaret;
        SnimacKaret SnimacKaret
        {
            get
            {
                if (this.snimacKaret == null)
                {
                    // Both device events are subscribed once, when the device object is first
                    // built.
                    this.snimacKaret = new SnimacKaret();
                    this.snimacKaret.PortDetected += new PortDetectEventHandler(snimacKaret_PortDetected);
                    this.snimacKaret.PortIdentifierRead += new PortIdentifierReadEventHandler(snimacKaret_PortIdentifierRead);
                }
                return this.snimacKaret;
            }
        }

        #endregion

        #region PROPERTYS

        string PortName
        {
            get
            {
                // The edit shows the port with a space, so "COM 3" becomes "COM3" for the device;
                // a null edit value makes Replace throw NullReferenceException.
                return ((string)this.RibbonPageSnimac.BeiSnimacPort.EditValue).Replace(" ", "");
            }
            set
            {
                // The reverse of the getter: "COM3" is shown as "COM 3".
                this.RibbonPageSnimac.BeiSnimacPort.EditValue = value.Replace("COM", "COM ");
            }
        }

        int BaudRate
        {
            get
            {
                // The rate list holds strings; an empty value makes int.Parse throw
                // ArgumentNullException, and non-numeric text makes it throw FormatException.
                return int.Parse(((string)this.RibbonPageSnimac.BeiSnimacRychlost.EditValue));
            }
            set
            {
                this.RibbonPageSnimac.BeiSnimacRychlost.EditValue = value.ToString();
            }
        }

        string identifierPort;
        string IdentifierPort
        {
            get
            {
                if (identifierPort == null)
                {
                    // The key includes the machine name, so each workstation keeps its own
                    // settings, e.g. "Access.SnimacPort.PC1".
                    identifierPort = string.Format("Access.SnimacPort.{0}", Environment.MachineName);
                }
                return identifierPort;
            }
        }

        string identifierBaudRate;
        string IdentifierBaudRate
        {
            get
            {
                if (identifierBaudRate == null)
                {
                    identifierBaudRate = string.Format("Access.SnimacBaudRate.{0}", Environment.MachineName);
                }
                return identifierBaudRate;
            }
        }

        string identifierState;
        string IdentifierState
        {
            get
            {
                if (identifierState == null)
                {
                    identifierState = string.Format("Access.SnimacState.{0}", Environment.MachineName);
                }
                return identifierState;
            }
        }

        #endregion

        #region EVENTS

        /// <summary>
        /// Subscriber list for IdentifikatorRead; when it is null, PortIdentifierRead returns
        /// before any lookup.
        /// </summary>
        IdentifikatorReadEventHandler cs;
        public event IdentifikatorReadEventHandler IdentifikatorRead
        {
            add
            {
                lock (this)
                {
                    cs += value;
                }
            }
            remove
            {
                lock (this)
                {
                    cs -= value;
                }
            }
        }

        #endregion

        #region CONSTRUCTORS

        public SnimacManager()
        {
            this.InitManager();
        }

        #endregion

        #region FUNCTIONS

        void InitManager()
        {
            // Reading RibbonPageSnimac here also creates the page. If the page is already on the
            // ribbon, the method returns before it wires MdiChildActivate or restores saved
            // settings.
            if (FormManager.ObjectFM.MainForm.Ribbon.Pages.Contains(this.RibbonPageSnimac)) { return; }
            FormManager.ObjectFM.MainForm.Ribbon.Pages.Add(this.RibbonPageSnimac);
            FormManager.ObjectFM.MainForm.Localize();

            FormManager.ObjectFM.MainForm.MdiChildActivate += new EventHandler(MainForm_MdiChildActivate);

            // Forces the window handle to be created; Control.Invoke in the device event handlers
            // throws without a handle.
            this.CreateControl();

            ConfigItem cik1 = ConfigManager.ObjectCM.GetConfigItem(this.IdentifierPort);
            ConfigItem cik2 = ConfigManager.ObjectCM.GetConfigItem(this.IdentifierBaudRate);
            ConfigItem cik3 = ConfigManager.ObjectCM.GetConfigItem(this.IdentifierState);

            // A missing config item, or a null value, ends in the NullReferenceException catch.
            // The device is then not started, and if only the rate item fails, the port has
            // already been set.
            try
            {
                // Setting the edits can raise their EditValueChanged handlers, which write the
                // same values back to config.
                this.PortName = cik1.ItemValue;
                this.BaudRate = cik2.ItemValueINT;

                // The device starts only if its last saved state was running.
                if (cik3.ItemValueBOOL)
                {
                    this.Start();
                }
            }
            catch (NullReferenceException) { }
        }

        /// <summary>
        /// true means idle: the settings and Start can be used and Stop can't. false means running
        /// or detecting: only Stop is usable.
        /// </summary>
        void SetSnimacItemsEnabled(bool enabled)
        {
            this.RibbonPageSnimac.BeiSnimacPort.Enabled = enabled;
            this.RibbonPageSnimac.BeiSnimacRychlost.Enabled = enabled;
            this.RibbonPageSnimac.BeiSnimacProgramovani.Enabled = enabled;
            this.RibbonPageSnimac.BbiSnimacAutodetekce.Enabled = enabled;
            this.RibbonPageSnimac.BbiSnimacStart.Enabled = enabled;
            this.RibbonPageSnimac.BbiSnimacStop.Enabled = !enabled;

            if (enabled)
            {
                // When the page returns to idle the detection dialog is hidden, and any error from
                // hiding it is ignored.
                try { this.DialogAutoDetekce.Hide(); }
                catch (Exception) { }
            }
        }

        void Start()
        {
            // SnimacKaret.Start returns an exception rather than throwing, and null means success.
            // On success the page locks and the saved state becomes true. On failure a message is
            // shown and the state is left unchanged.
            Exception ex = this.SnimacKaret.Start(this.PortName, this.BaudRate);

            if (ex == null)
            {
                this.SetSnimacItemsEnabled(false);
                ConfigManager.ObjectCM.SetConfigItem(new ConfigItem(this.IdentifierState, true));
            }
            else
            {
                XtraMessageBox.Show(ResourceManager.ObjectRM.GetString("Access_Error_SnimacKaret") + "\n\n" + ex.Message,
                    ResourceManager.ObjectRM.GetString("ApplicationName"), MessageBoxButtons.OK,
                    MessageBoxIcon.Stop, MessageBoxDefaultButton.Button1);
            }
        }

        #endregion

        #region EVENT_HANDLERS
        
        void MainForm_MdiChildActivate(object sender, EventArgs e)
        {
            // The page is visible only while one of the two list forms is the active child; with
            // no active child it is hidden.
            bool vis = false;

            if (FormManager.ObjectFM.MainForm.ActiveMdiChild is AccessWin.frmListObjekt)
            {
                vis = true;
            }
            if (FormManager.ObjectFM.MainForm.ActiveMdiChild is AccessWin.frmListIdentifikator)
            {
                vis = true;
            }

            this.RibbonPageSnimac.Visible = vis;
        }

        void BbiSnimacAutodetekce_ItemClick(object sender, ItemClickEventArgs e)
        {
            // The items are disabled first, so Stop is enabled during detection. The dialog is
            // modeless and owned by the main form, and the result arrives through PortDetected.
            this.SetSnimacItemsEnabled(false);
            this.DialogAutoDetekce.Show(FormManager.ObjectFM.MainForm);
            this.SnimacKaret.AutoDetekce();
        }

        void BbiSnimacStart_ItemClick(object sender, ItemClickEventArgs e)
        {
            this.Start();
        }

        void BbiSnimacStop_ItemClick(object sender, ItemClickEventArgs e)
        {
            // Saving false means the next InitManager won't restart the device.
            this.SnimacKaret.Stop();
            this.SetSnimacItemsEnabled(true);
            ConfigManager.ObjectCM.SetConfigItem(new ConfigItem(this.IdentifierState, false));
        }

        void BeiSnimacRychlost_EditValueChanged(object sender, EventArgs e)
        {
            // Each change is saved at once, read through BaudRate, so its parse rules apply here.
            ConfigManager.ObjectCM.SetConfigItem(new ConfigItem(this.IdentifierBaudRate, this.BaudRate));
        }

        void BeiSnimacPort_EditValueChanged(object sender, EventArgs e)
        {
            // Saved through PortName, so the stored value has no space.
            ConfigManager.ObjectCM.SetConfigItem(new ConfigItem(this.IdentifierPort, this.PortName));
        }

        void snimacKaret_PortDetected(object sender, PortDetectEventArgs e)
        {
            try
            {
                // Invoke runs PortDetect synchronously on the control's UI thread; an exception
                // thrown inside PortDetect comes back through Invoke and is shown here.
                this.Invoke(new PortDetectEventHandler(PortDetect), new object[] { sender, e });
            }
            catch (Exception ex)
            {
                XtraMessageBox.Show(ResourceManager.ObjectRM.GetString("Echo_Error_BaseError") + "\n\n" + ex.Message,
                    ResourceManager.ObjectRM.GetString("ApplicationName"), MessageBoxButtons.OK,
                    MessageBoxIcon.Stop, MessageBoxDefaultButton.Button1);
            }
        }

        void snimacKaret_PortIdentifierRead(object sender, PortIdentifierReadEventArgs e)
        {
            try
            {
                // The same marshalling as above, so IdentifikatorRead subscribers are called on
                // the UI thread.
                this.Invoke(new PortIdentifierReadEventHandler(PortIdentifierRead), new object[] { sender, e });
            }
            catch (Exception ex)
            {
                XtraMessageBox.Show(ResourceManager.ObjectRM.GetString("Echo_Error_BaseError") + "\n\n" + ex.Message,
                    ResourceManager.ObjectRM.GetString("ApplicationName"), MessageBoxButtons.OK,
                    MessageBoxIcon.Stop, MessageBoxDefaultButton.Button1);
            }
        }

        /// <summary>
        /// The detected settings go into the ribbon edits, which can save them through their change
        /// handlers. The device is then restarted with the normalized values. SnimacKaret.Start is
        /// called directly, so no error is shown, the saved state is not changed, and the items
        /// stay disabled from the auto-detect click.
        /// </summary>
        public void PortDetect(object sender, PortDetectEventArgs e)
        {
            this.DialogAutoDetekce.Hide();
            this.PortName = e.Port;
            this.BaudRate = e.BaudRate;

            this.SnimacKaret.Stop();
            this.SnimacKaret.Start(this.PortName, this.BaudRate);
        }
        
        void PortIdentifierRead(object sender, PortIdentifierReadEventArgs e)
        {
            // With no subscribers, the lookup is skipped.
            if (this.cs == null) { return; }

            Identifikator ik = null;

            ik = new IdentifikatorClient().Get(e.Identifier);
            
            // An identifier not found by Get becomes a new Identifikator with a fresh Guid, its
            // InterniCislo set to the value read and IsNew set. The values are set between
            // LockChanging and UnlockChanging(false).
            if (ik == null)
            {
                ik = new Identifikator(Guid.NewGuid());
                ik.LockChanging();
                ik.InterniCislo = e.Identifier;
                ik.IsNew = true;
                ik.UnlockChanging(false);
            }

            // Subscribers receive either the stored record or the new one, and can tell them apart
            // by IsNew.
            this.cs(ik);
        }

        #endregion
    }
}
