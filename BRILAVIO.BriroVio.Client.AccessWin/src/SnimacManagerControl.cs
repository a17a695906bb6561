/*
 * Connects the card reader layer to the Windows UI. A control, normally reached through the lazily
 * created ObjectSM, adds its own ribbon page to the main RibbonForm, shows or hides that page as
 * MDI children are activated, and wraps SnimacKaretManager. Each card read is resolved to an
 * existing or new Identifikator and raised again as OnIdentifikatorRead on this control's UI
 * thread through Invoke. Reader connection changes are forwarded the same way as
 * OnReaderConnectionChanged. Whether programming is allowed is recomputed from the global
 * ProgramovatHS flag and the user's HSCardProgramming flag when the ribbon checkbox or the system
 * configuration changes. The main form must already exist and be a RibbonForm before the first
 * instance is built.
 */
using System;
using System.Windows.Forms;
using BRILAVIO.BriroVio.Client.Access;
using BRILAVIO.BriroVio.Client.Access.Events;
using BRILAVIO.BriroVio.Client.CommLib.CardReaders;
using BRILAVIO.BriroVio.Client.GlobalWin;
using BRILAVIO.BriroVio.Client.GlobalWin.Events;
using DevExpress.XtraBars.Ribbon;
using BRILAVIO.BriroVio.Client.Global;
using DevExpress.XtraEditors;


namespace BRILAVIO.BriroVio.Client.AccessWin
{
     public class SnimacManagerControl : Control
    {
        /// <summary>
        /// Instance handed out by ObjectSM; it is created on first access and never reset here.
        /// </summary>
        private static SnimacManagerControl objectSM;
        private SnimacKaretManager snimacKaretManager;
        /// <summary>
        /// Backing delegate for OnIdentifikatorRead; when it is null, the read handler returns
        /// before doing any lookup.
        /// </summary>
        private IdentifikatorReadEventHandler cw;
        /// <summary>
        /// Backing delegate for OnReaderConnectionChanged; when it is null, connection changes are
        /// not forwarded.
        /// </summary>
        private ReadersConnectionChangedEventHandler cx;

        private SnimacRibbonPage ribbonPageSnimac;
        /// <summary>
        /// Cached global access configuration; it is loaded on first use and replaced whenever the
        /// system configuration changes.
        /// </summary>
        private GlobalniKonfigurace accessGlobalconfig;

        public event IdentifikatorReadEventHandler OnIdentifikatorRead
        {
            add { lock (this) { cw += value; } }
            remove { lock (this) { cw -= value; } }
        }

        public event ReadersConnectionChangedEventHandler OnReaderConnectionChanged
        {
            add { lock (this) { cx += value; } }
            remove { lock (this) { cx -= value; } }
        }

        /// <summary>
        /// Vrací SnimacManagerControl
        /// </summary>
        public static SnimacManagerControl ObjectSM
        {
            get
            {
                // Constructing an instance also runs InitManager, so the main form must be ready
                // on the first access.
                if (objectSM == null)
                {
                    objectSM = new SnimacManagerControl();
                }
                return objectSM;
            }
        }
        /// <summary>
        /// Vrací instanci SnimacRibbonPage
        /// </summary>
        public SnimacRibbonPage RibbonPageSnimac
        {
            get
            {
                if (this.ribbonPageSnimac == null)
                {
                    // The cast requires the main form to be a RibbonForm; the page uses its
                    // ribbon's manager, and its change handler is attached only once, when the
                    // page is created.
                    this.ribbonPageSnimac = new SnimacRibbonPage(((RibbonForm)FormManager.ObjectFM.MainForm).Ribbon.Manager);
                    ribbonPageSnimac.HsProgramValueChanged += new HsProgrammingUserConfigValueChnagedEventHandler(ribbonPageSnimac_HsProgramValueChanged);
                }
                // Applied again on every access, so the checkbox's Enabled state follows the
                // current global flag after each config reload.
                ribbonPageSnimac.BeiSnimacProgramovani.Enabled = this.AccessGlobalConfig.ProgramovatHS;
                return ribbonPageSnimac;
            }
        }
        /// <summary>
        /// Vrací  SnimacKaretManager
        /// </summary>
        private SnimacKaretManager SnimacKaretManager
        {
            get
            {
                if (this.snimacKaretManager == null)
                {
                    // Shared manager instance; this control attaches its handlers only when it
                    // first caches the instance.
                    this.snimacKaretManager = SnimacKaretManager.ObjectSKManager;
                    this.snimacKaretManager.StopAfterRead = false;
                    this.snimacKaretManager.OnSnimacKaretRead += new SnimacKaretReadEventHandler(snimacKaretManager_OnSnimacKaretRead);
                    this.snimacKaretManager.OnPripojeneSnimaceChanged += new ReadersConnectionChangedEventHandler(snimacKaretManager_OnPripojeneSnimaceChanged);
                }
                // Programming is allowed only when both the global and the user flag are true;
                // this is recomputed on every access.
                snimacKaretManager.CanProgram = this.AccessGlobalConfig.ProgramovatHS && AppManager.ObjectAM.UserConfig.HSCardProgramming;
                return snimacKaretManager;
            }
        }
        /// <summary>
        /// Vrací  AccessGlobalConfig
        /// </summary>
        private GlobalniKonfigurace AccessGlobalConfig
        {
            get
            {
                if (accessGlobalconfig == null)
                {
                    // Null means the config has not been loaded yet; the refresh fetches it from
                    // AccessCommonClient.
                    this.AccessGlobalConfigRefresh();
                }
                return accessGlobalconfig;
            }
        }
         /// <summary>
        /// Inicializace SnimacManageru.
        /// </summary>
        public SnimacManagerControl()
        {
            InitManager();
        }

        /// <summary>
        /// Provádí inicializaci SnimacManager.
        /// </summary>
        private void InitManager()
        {
            //přidání své RibbonPage do ribbonu

            if (((RibbonForm)FormManager.ObjectFM.MainForm).Ribbon.Pages.Contains(this.RibbonPageSnimac) == false)
            {
                ((RibbonForm)FormManager.ObjectFM.MainForm).Ribbon.Pages.Add(this.RibbonPageSnimac);
                // This block runs only when the page is not yet in the ribbon, so the MDI and
                // configuration handlers are not registered twice for the same page.
                FormManager.ObjectFM.MainForm.Localize();
                //Registrace MainForm
                ((Form)FormManager.ObjectFM.MainForm).MdiChildActivate += new System.EventHandler(MainForm_MdiChildActivate);
                // Sleduje změnu systémové konfigurace
                AppManager.ObjectAM.ConfiguraceChanged += new ConfigChangedEventHandler(ObjectAM_ConfiguraceChanged);
                // Invoke in the reader handlers needs this control's window handle, which
                // CreateControl requests here.
                this.CreateControl();
            }
        }
        #region Start,Stop,Refresh,etc ...
        /// <summary>
        /// Spouští na posech.
        /// </summary>
        public void Start()
        {
            try
            {
                // Programming mode is entered only when the user and global flags both allow it;
                // StartReceiving runs in either case.
                if (AppManager.ObjectAM.UserConfig.HSCardProgramming && this.AccessGlobalConfig.ProgramovatHS)
                {
                    SetProgramovaniOn();
                }
                this.SnimacKaretManager.StartReceiving();
            }
            catch (Exception exc)
            {
                throw exc;
            }
        }
        /// <summary>
        /// Zastavuje nasloh.
        /// </summary>
        public void Stop()
        {
            try
            {
                this.SnimacKaretManager.StopReceiving();
            }
            catch (Exception exc)
            {
                throw exc;
            }
        }
        /// <summary>
        /// Upravuje viditelnost stránky Snímač na základě výběru položky v hlavním menu a otevřeného okna.
        /// </summary>
        public void RibonPageVisibilityRefresh()
        {
            // The page stays hidden unless one of the checks below matches; each match only sets
            // true, so their order does not matter.
            bool pageVisible = false;

            //Showed by default
            if (((Form)FormManager.ObjectFM.MainForm).ActiveMdiChild is frmListObjekt)
            { pageVisible = true; }

            if (((Form)FormManager.ObjectFM.MainForm).ActiveMdiChild is frmListIdentifikator)
            { pageVisible = true; }

            //Showen if identification or object detail is opened
            if (FormManager.ObjectFM.Forms.Find(delegate(frmBase item)
            {
                // Searches every form held by FormManager, not only the active one: any open
                // frmEdit for the Device, Identification or Object agenda keeps the page visible.
                return
                    (item is frmEdit) && (
                    (item as frmEdit).Agenda.KodAgenda == KodAgenda.Device ||
                    (item as frmEdit).Agenda.KodAgenda == KodAgenda.Identification ||
                    (item as frmEdit).Agenda.KodAgenda == KodAgenda.Object);
            }
            ) != null) { pageVisible = true; }

            this.RibbonPageSnimac.Visible = pageVisible;
        }
        /// <summary>
        /// Nastavuje mód Programování .
        /// </summary>
        private bool SetProgramovaniOn()
        {
            bool programovaniOK = false;
            string hexCisloFirmy;
            string newCisloNecteci = null;

            // Int32.Parse throws if the license number is not a decimal integer. Example: license
            // 42 becomes 002A, because X4 pads to at least four hex digits.
            Int32 cisloFirmy = Int32.Parse(LicenceManager.ObjectLM.GetLicenceInfo(false).LicenseNumber);
            hexCisloFirmy = cisloFirmy.ToString("X4");
            // Example: a last number of 255 becomes 0000FF.
            string hexCisloCteky = this.AccessGlobalConfig.CardReaderLastNumber.ToString("X6");
            // The out string is parsed as hex below.
            programovaniOK = this.SnimacKaretManager.SetProgram(hexCisloFirmy, hexCisloCteky, out newCisloNecteci);
            if (programovaniOK)
            {
                // Example: an out value of 000100 parses to 256; it is stored only if it exceeds
                // the cached last number, so this method never moves the number backwards.
                Int32 intNoveCisloCteky = int.Parse(newCisloNecteci, System.Globalization.NumberStyles.HexNumber);
                if (intNoveCisloCteky > this.AccessGlobalConfig.CardReaderLastNumber)
                {
                    new AccessCommonClient().UpdateCardReaderLastNumber(intNoveCisloCteky);
                }
            }
            return programovaniOK;
        }
        /// <summary>
        /// Nastavuje Normal.
        /// </summary>
        public bool SetProgramovaniOff()
        {
            // Reading the property recomputes CanProgram first; the SetNormal result is returned
            // unchanged.
            return this.SnimacKaretManager.SetNormal();
        }
        /// <summary>
        /// Znovu načte AccessGlobalConfig.
        /// </summary>
        private void AccessGlobalConfigRefresh()
        {
            // Fetches a fresh config object on every call; later reads of AccessGlobalConfig see
            // the new values.
            this.accessGlobalconfig = new AccessCommonClient().GetAccessGlobalConfig();
        
        }
        /// <summary>
        /// Znovu načte nastavení programovacího režimu na čtečce karet.
        /// </summary>
        private void SnimacKaretManagerProgramovaniRefresh()
        {
            // Same rule as the SnimacKaretManager getter; if programming is no longer allowed
            // while the reader is in programming mode, the reader is switched back to normal.
            this.SnimacKaretManager.CanProgram = this.AccessGlobalConfig.ProgramovatHS && AppManager.ObjectAM.UserConfig.HSCardProgramming;
            if (this.SnimacKaretManager.CanProgram == false && this.SnimacKaretManager.IsInProgramingMode)
            {
                this.SnimacKaretManager.SetNormal();
            }
            // The checkbox is enabled from the global flag alone; the user flag is the checkbox's
            // own value.
            RibbonPageSnimac.BeiSnimacProgramovani.Enabled = this.AccessGlobalConfig.ProgramovatHS;
            RibbonPageSnimac.BeiSnimacProgramovani.Refresh();
        }
        #endregion
        /// <summary>
        /// Shows the informational master-card message, titled with the application name; being
        /// static, it needs no instance.
        /// </summary>
        public static void MasterCardMessageBox()
        {
            XtraMessageBox.Show(
                ResourceManager.ObjectRM.GetString("Access_Identifikator_MasterKarta"),
                ResourceManager.ObjectRM.GetString("ApplicationName"),
                MessageBoxButtons.OK,
                MessageBoxIcon.Information,
                MessageBoxDefaultButton.Button1);
        }
        #region EventHandlers
        private void ribbonPageSnimac_HsProgramValueChanged(object sender, HsProgUserConfChangedEventArgs e)
        {
            // The ribbon page raises this after it has saved the new user flag, so the refresh
            // reads the updated value.
            this.SnimacKaretManagerProgramovaniRefresh();
        }
        private void ObjectAM_ConfiguraceChanged(object sender, System.EventArgs e)
        {
            // Both configs are reloaded before the refresh, because the refresh reads
            // ProgramovatHS and HSCardProgramming.
            this.AccessGlobalConfigRefresh();
            //Refresh userConfig
            AppManager.ObjectAM.UserConfig =
                new BRILAVIO.BriroVio.Client.Global.CommonClient().GetUserConfig(AppManager.ObjectAM.IdUser);
            this.SnimacKaretManagerProgramovaniRefresh();
        }
        private void MainForm_MdiChildActivate(object sender, System.EventArgs e)
        {
            // Every MDI activation recomputes whether the page is visible.
            this.RibonPageVisibilityRefresh();
        }
        /// <summary>
        /// Nastavuje hodnoty vstupních parametrů podle načtených dat a vyvolává událost OnIdentifikatorRead.
        /// </summary>
        private void snimacKaretManager_OnSnimacKaretRead(object sender, SnimacKaretReadEventArgs e)
        {
            // With no subscribers, the read is dropped before any lookup or write, including the
            // last-number update below.
            if (cw == null) return;
            Identifikator identifikator = null;
            // Looks up an existing Identifikator by card number; null means the card is unknown.
            identifikator = new IdentifikatorClient().Get(e.CisloKarty);

            if (identifikator == null)
            {
                // An unknown card gets a new unsaved Identifikator marked IsNew, filled in between
                // LockChanging and UnlockChanging(false).
                identifikator = new Identifikator(Guid.NewGuid());
                identifikator.LockChanging();
                identifikator.InterniCislo = e.CisloKarty;
                identifikator.IsNew = true;

                // Technologie depends on the reader type: 2 for TWN3, 1 or 0 for APR, and left at
                // its default for any other sender.
                if (sender is TWN3CardReader)
                {
                    identifikator.Technologie = 2;
                }
                else if (sender is APRCardReader)
                {
                    // The card number is parsed as decimal, and the bits above the low 24 are
                    // compared with the license number. Example: license 42 and card 704643077 (42
                    // shifted left 24, plus 5) give 42, so Technologie is 1.
                    if ((Int64.Parse(e.CisloKarty) >> 24) == Int64.Parse(LicenceManager.ObjectLM.GetLicenceInfo(false).LicenseNumber))
                    {
                        identifikator.Technologie = 1;
                    }
                    else
                    {
                        identifikator.Technologie = 0;
                    }
                }
                
                identifikator.UnlockChanging(false);
            }

            //--->Zmena intCisla na MasterCardu
            if (e.ProgramedCard == true)
            {
                // Keeps the low 24 bits as the new last number; the card above gives 5. The value
                // is stored without comparing it to the current one.
                int cisloKarty = (int)(Int64.Parse(e.CisloKarty) & 0xFFFFFF);
                new AccessCommonClient().UpdateCardReaderLastNumber(cisloKarty);
            }

            // Invoke runs the subscribers synchronously on this control's UI thread, so the
            // calling reader thread waits until they finish.
            this.Invoke(new IdentifikatorReadEventHandler(cw),
                        new object[] { sender, new IdentifikatorReadEventArgs(identifikator, e.ProgramedCard,e.IsMasterCard) });
        }
        /// <summary>
        /// Invokuje pro změnu v připojení čteček.
        /// </summary>
        private void snimacKaretManager_OnPripojeneSnimaceChanged(object sender, EventArgs e)
        {
            if (cx == null) return;
            // Forwards with this control as sender and new empty EventArgs, not the manager's
            // sender and arguments.
            this.Invoke(new ReadersConnectionChangedEventHandler(this.cx), new object[] { this, new EventArgs() });
        }
        #endregion
    }
}
