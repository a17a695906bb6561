/*
 * Runs device commands from a Windows Forms editor window against the items selected in an
 * embedded monitor control. Each ribbon button handler reads the tree selection through
 * dejInfaVybranychBodu or the helpers built on it. It then calls the matching method on the
 * control's OvladaniSpravce object, usually after a Yes/No confirmation, and shows the outcome in
 * a message box or a dialog. The constructor builds and localizes the ribbon and disables every
 * device button until MonitorMenuEnable receives a selection. It also subscribes to the control's
 * selection event so the window caption follows the chosen item.
 */
using System;
using System.Collections.Generic;
using System.Text;
using System.Windows.Forms;
using DevExpress.XtraBars;
using DevExpress.XtraBars.Ribbon;
using DevExpress.XtraEditors;

namespace BRILAVIO.BriroVio.Client.AccessWin
{
    public partial class frmEditMonitor : BRILAVIO.BriroVio.Client.GlobalWin.frmEdit
    {
        #region Datove polozky
        /// <summary>
        /// Remoting proxy for the IDataProSpravce endpoint, created in the constructor from the
        /// RemoteMask application setting.
        /// </summary>
        private BRILAVIO.BriroVio.Server.CommServer.Api.IDataProSpravce serverConnector;

        /// <summary>
        /// Cache for the embedded monitor control, filled on first access through the Monitor
        /// property.
        /// </summary>
        private MonitorSpravceControl monitor;
        #endregion
        #region Properties
        /// <summary>
        /// Casts the first embedded control once and reuses it afterwards. The cast throws
        /// InvalidCastException if element 0 is not a MonitorSpravceControl.
        /// </summary>
        private MonitorSpravceControl Monitor
        {
            get
            {
                if (monitor == null)
                {
                    monitor = (MonitorSpravceControl)EmbeddedControls[0];
                }
                return monitor;
            }
        }
        #endregion
        #region Metody
        /// <summary>
        /// Enables the device commands for the given selection. A null info disables all of them;
        /// TSC devices keep only the clock, full update and reset commands.
        /// </summary>
        public void MonitorMenuEnable(BRILAVIO.BriroVio.Server.CommServer.Api.AdresovyBodInfo info)
        {
            // The null test comes first so that && stops before TypAdresovehoBodu is read from a
            // null info.
            bbiMonitorAktualizovatFW.Enabled = (info != null) && (info.TypAdresovehoBodu != BRILAVIO.BriroVio.Server.CommServer.Api.TypAdresovehoBodu.TSC);
            bbiMonitorNahratFW.Enabled = (info != null) && (info.TypAdresovehoBodu != BRILAVIO.BriroVio.Server.CommServer.Api.TypAdresovehoBodu.TSC);
            bbiMonitorNastavitCas.Enabled = (info != null);
            bbiMonitorPlnaAktualizace.Enabled = (info != null);
            bbiMonitorReset.Enabled = (info != null);
            bbiMonitorZalohovatRAM.Enabled = (info != null) && (info.TypAdresovehoBodu != BRILAVIO.BriroVio.Server.CommServer.Api.TypAdresovehoBodu.TSC);
            bbiMonitorZjistitCas.Enabled = (info != null);
            bbiMonitorZjistitKonfiguraci.Enabled = (info != null) && (info.TypAdresovehoBodu != BRILAVIO.BriroVio.Server.CommServer.Api.TypAdresovehoBodu.TSC);
            bbiMonitorPrubeh.Enabled = (info != null) && (info.TypAdresovehoBodu != BRILAVIO.BriroVio.Server.CommServer.Api.TypAdresovehoBodu.TSC);
        }
        #endregion
        #region Konstruktory
        public frmEditMonitor(BRILAVIO.BriroVio.Client.GlobalWin.Agenda agenda, BRILAVIO.BriroVio.Client.BaseObjects.EditRecord lastHistoryRecord)
            : base(agenda, lastHistoryRecord)
        {
            // Inserts "DataProSpravce" into the {0} placeholder of the RemoteMask setting.
            // String.Format throws ArgumentNullException if that setting is absent.
            String url = String.Format(System.Configuration.ConfigurationManager.AppSettings["RemoteMask"], "DataProSpravce");
            InitializeComponent();
            // Must follow InitializeComponent, because UpdateRibbon reorders the groups that
            // InitializeComponent creates.
            UpdateRibbon();

            // No item is selected yet, so every device button starts disabled.
            this.MonitorMenuEnable(null);
            // Activator.GetObject only builds a transparent proxy and does not contact the server.
            // Connection errors therefore surface on the first call made through serverConnector.
            serverConnector = (BRILAVIO.BriroVio.Server.CommServer.Api.IDataProSpravce)
                Activator.GetObject(typeof(BRILAVIO.BriroVio.Server.CommServer.Api.IDataProSpravce), url);

            ((MonitorSpravceControl)this.EmbeddedControls[0]).SelectedSpravceChanged += new BRILAVIO.BriroVio.Client.GlobalWin.Events.SelectedMonitorSpravceZarizeniEventHandler(frmEditMonitor_SelectedSpravceChanged);
            // Runs after the handler is attached, so the caption shows the control's current
            // SelectedSpravce from the start.
            SetFormCaption();
        }

        /// <summary>
        /// Keeps the window caption in step with the item chosen in the monitor control, using the
        /// name carried in the event arguments.
        /// </summary>
        void frmEditMonitor_SelectedSpravceChanged(object sender, BRILAVIO.BriroVio.Client.GlobalWin.Events.SpravceZarizeniMonitorEventArgs e)
        {
            this.SetFormCaption(e.Nazev);
        }
        #endregion
 
        /// <summary>
        /// Replaces whatever groups the record page holds, including the rpgMonitor group the
        /// designer added, with exactly rpgMonitor followed by rpgOkno. It then localizes the whole
        /// ribbon so the button captions come from resources instead of their design-time names.
        /// </summary>
        private void UpdateRibbon()
        {
            rbpZaznam.Groups.Clear();
            rbpZaznam.Groups.AddRange(new RibbonPageGroup[] 
            {
                rpgMonitor,
                rpgOkno
            });

            BRILAVIO.BriroVio.Client.GlobalWin.ResourceManager.ObjectRM.Localize(rbcRibbon);
        }

        /// <summary>
        /// Reports this concrete form type to the frmEdit base class.
        /// </summary>
        protected override Type Type
        {
            get { return typeof(frmEditMonitor); }
        }

        private void rbcRibbon_Click(object sender, EventArgs e)
        {
        }

        /// <summary>
        /// Maps a device type to the three-letter prefix its firmware hex files must start with.
        /// Returns null for types that take no uploaded firmware.
        /// </summary>
        private String dejPrefixSouboru(BRILAVIO.BriroVio.Server.CommServer.Api.TypAdresovehoBodu typZarizeni)
        {
            // Several hardware variants share one prefix. For example, KMCE_512k and KMCE_1M both
            // give "KME", so the open dialog shows only files matching KME*.hex.
            switch (typZarizeni)
            {
                case BRILAVIO.BriroVio.Server.CommServer.Api.TypAdresovehoBodu.KPC_256k:
                case BRILAVIO.BriroVio.Server.CommServer.Api.TypAdresovehoBodu.KPC_1M:
                    return "KPC";

                case BRILAVIO.BriroVio.Server.CommServer.Api.TypAdresovehoBodu.KMC_256k:
                case BRILAVIO.BriroVio.Server.CommServer.Api.TypAdresovehoBodu.KMC_1M:
                case BRILAVIO.BriroVio.Server.CommServer.Api.TypAdresovehoBodu.KMC:
                    return "KMC";

                case BRILAVIO.BriroVio.Server.CommServer.Api.TypAdresovehoBodu.KMCE_512k:
                case BRILAVIO.BriroVio.Server.CommServer.Api.TypAdresovehoBodu.KMCE_1M:
                    return "KME";

                case BRILAVIO.BriroVio.Server.CommServer.Api.TypAdresovehoBodu.TSC:
                    return "TSL";

                case BRILAVIO.BriroVio.Server.CommServer.Api.TypAdresovehoBodu.KSC:
                    return "KSL";

                default:
                    return null;
            }
        }

        /// <summary>
        /// Collects the AdresovyBodInfo stored in the Tag of each selected tree node. Nodes whose
        /// Tag is null or of another type are skipped, so the result can be shorter than the
        /// selection. An empty selection gives an empty list, never null.
        /// </summary>
        private List<BRILAVIO.BriroVio.Server.CommServer.Api.AdresovyBodInfo> dejInfaVybranychBodu()
        {
            List<BRILAVIO.BriroVio.Server.CommServer.Api.AdresovyBodInfo> infoBodu = new List<BRILAVIO.BriroVio.Server.CommServer.Api.AdresovyBodInfo>();

            BRILAVIO.BriroVio.Server.CommServer.Api.AdresovyBodInfo info;
            foreach (DevExpress.XtraTreeList.Nodes.TreeListNode node in this.Monitor.Selection)
            {
                info = node.Tag as BRILAVIO.BriroVio.Server.CommServer.Api.AdresovyBodInfo;
                if (info != null)
                {
                    infoBodu.Add(info);
                }
            }
            return infoBodu;
        }

        /// <summary>
        /// Returns the Ids in the same order as the selected nodes, which is the order in which the
        /// array-based OvladaniSpravce calls receive them.
        /// </summary>
        private List<Guid> dejIdVybranychBodu()
        {
            List<Guid> seznamId = new List<Guid>();
            foreach (BRILAVIO.BriroVio.Server.CommServer.Api.AdresovyBodInfo info in dejInfaVybranychBodu())
            {
                seznamId.Add(info.Id);
            }
            return seznamId;
        }

        /// <summary>
        /// Maps each selected Id to its display name. Dictionary.Add throws ArgumentException if
        /// the same Id appears on two selected nodes.
        /// </summary>
        private Dictionary<Guid, String> dejNazevVybranychBodu()
        {
            Dictionary<Guid, String> dict = new Dictionary<Guid, String>();
            foreach (BRILAVIO.BriroVio.Server.CommServer.Api.AdresovyBodInfo info in dejInfaVybranychBodu())
            {
                dict.Add(info.Id, info.Nazev);
            }
            return dict;
        }

        private void bbiMonitorNastavitCas_ItemClick(object sender, ItemClickEventArgs e)
        {
            // Sends the client's local time to every selected item in one call. The confirmation
            // appears whenever the call returns without an exception, even when the Id array is
            // empty.
            this.Monitor.OvladaniSpravce.NastavCasAdresovehoBodu(DateTime.Now, dejIdVybranychBodu().ToArray());
            XtraMessageBox.Show(
                BRILAVIO.BriroVio.Client.GlobalWin.ResourceManager.ObjectRM.GetString("Access_Monitor_NastavCasResult"),
                BRILAVIO.BriroVio.Client.GlobalWin.ResourceManager.ObjectRM.GetString("Access_Monitor_NastavCasTitle"),
                MessageBoxButtons.OK,
                MessageBoxIcon.Asterisk,
                MessageBoxDefaultButton.Button1);
        }

        private void bbiMonitorZjistitCas_ItemClick(object sender, ItemClickEventArgs e)
        {
            StringBuilder sb = new StringBuilder();
            // Writes one line per returned time, in the order the call returns them, formatted
            // with the current culture.
            foreach (DateTime datum in this.Monitor.OvladaniSpravce.DejCasAdresovehoBodu(dejIdVybranychBodu().ToArray()))
            {
                sb.AppendLine(datum.ToString());
            }
            XtraMessageBox.Show(
                sb.ToString(),
                BRILAVIO.BriroVio.Client.GlobalWin.ResourceManager.ObjectRM.GetString("Access_Monitor_NastavCasTitle"),
                MessageBoxButtons.OK,
                MessageBoxIcon.Asterisk,
                MessageBoxDefaultButton.Button1);
        }

        private void bbiMonitorZjistitKonfiguraci_ItemClick(object sender, ItemClickEventArgs e)
        {
            frmDialogVypisKonfigurace f = new frmDialogVypisKonfigurace();
            // Passes the configuration of all selected items to a new dialog. Show opens it
            // modelessly, so this window stays usable.
            f.NaplnData(this.Monitor.OvladaniSpravce.DejKonfiguraciTerminalu(dejIdVybranychBodu().ToArray()));
            f.Show();
        }

        private void bbiMonitorPlnaAktualizace_ItemClick(object sender, ItemClickEventArgs e)
        {
            Guid[] idVybranychBodu = dejIdVybranychBodu().ToArray();
            // With nothing selected the command does nothing and shows no message.
            if (idVybranychBodu.Length > 0)
            {
                if (XtraMessageBox.Show(
                    BRILAVIO.BriroVio.Client.GlobalWin.ResourceManager.ObjectRM.GetString("Access_Monitor_PlnaAktDialogQuestion"),
                    BRILAVIO.BriroVio.Client.GlobalWin.ResourceManager.ObjectRM.GetString("Access_Monitor_PlnaAktDialogTitle"),
                    MessageBoxButtons.YesNo,
                    MessageBoxIcon.Question,
                    MessageBoxDefaultButton.Button1) == DialogResult.Yes)
                {
                    // Runs only when the user confirms with Yes.
                    this.Monitor.OvladaniSpravce.PlnaAktualizaceAdresovehoBodu(idVybranychBodu);
                }
            }
        }

        private void bbiMonitorAktualizovatFW_ItemClick(object sender, ItemClickEventArgs e)
        {
            Guid[] idVybranychBodu = dejIdVybranychBodu().ToArray();
            if (idVybranychBodu.Length > 0)
            {
                if (XtraMessageBox.Show(
                    BRILAVIO.BriroVio.Client.GlobalWin.ResourceManager.ObjectRM.GetString("Access_Monitor_AktDialogQuestion"),
                    BRILAVIO.BriroVio.Client.GlobalWin.ResourceManager.ObjectRM.GetString("Access_Monitor_AktDialogTitle"),
                    MessageBoxButtons.YesNo,
                    MessageBoxIcon.Question,
                    MessageBoxDefaultButton.Button1) == DialogResult.Yes)
                {
                    // Runs only when the user confirms with Yes.
                    Monitor.OvladaniSpravce.AutomatickaAktualizaceFirmwareAdresovehoBodu(idVybranychBodu);
                }
            }
        }

        private void bbiMonitorNahratFW_ItemClick(object sender, ItemClickEventArgs e)
        {
            BRILAVIO.BriroVio.Server.CommServer.Api.AdresovyBodInfo infoBodu;
            List<BRILAVIO.BriroVio.Server.CommServer.Api.AdresovyBodInfo> infoBoduList = dejInfaVybranychBodu();
            // A firmware upload targets exactly one item. Zero or several selected items lead to
            // the Chyba2 warning below.
            if (infoBoduList.Count == 1)
            {
                OpenFileDialog ofd = new OpenFileDialog();
                ofd.Title = BRILAVIO.BriroVio.Client.GlobalWin.ResourceManager.ObjectRM.GetString("Access_Monitor_NahratFWDialogTitle");
                ofd.DefaultExt = "hex";

                infoBodu = infoBoduList[0];
                String prefix = dejPrefixSouboru(infoBodu.TypAdresovehoBodu);
                // A null prefix means the item's type is not handled by dejPrefixSouboru, which
                // leads to the Chyba1 warning.
                if (!String.IsNullOrEmpty(prefix))
                {
                    // Limits the listing to hex files whose names start with the type prefix, for
                    // example "KPC*.hex" for a KPC_1M item.
                    ofd.Filter = "Intel hex|" + prefix + "*.hex";
                    if (ofd.ShowDialog() == DialogResult.OK)
                    {
                        try
                        {
                            // The finally block restores the default cursor even when reading the
                            // file or the upload throws.
                            this.Cursor = Cursors.WaitCursor;
                            String zadanyNazevSouboru = System.IO.Path.GetFileNameWithoutExtension(ofd.FileName);
                            // Substring(0, 3) throws ArgumentOutOfRangeException for a file name
                            // shorter than three characters. Such a name can still be typed in,
                            // because the filter only narrows the listing.
                            String prefixSouboru = zadanyNazevSouboru.Substring(0, 3);

                            // Both strings have three characters, so EndsWith here amounts to a
                            // case-insensitive equality test. On a mismatch nothing is uploaded
                            // and no message appears.
                            if (prefixSouboru.EndsWith(prefix, StringComparison.OrdinalIgnoreCase))
                            {
                                BRILAVIO.BriroVio.Server.CommServer.Api.FirmwareUpdateInfo fui = new BRILAVIO.BriroVio.Server.CommServer.Api.FirmwareUpdateInfo();
                                // The text after the prefix selects the update kind. For
                                // "KPCZAV0102.hex", rest is "ZAV0102", giving a Zavadec update
                                // with Verze "0102". For "KPC0102.hex", rest is "0102", giving an
                                // Aplikace update with the same Verze.
                                String rest = zadanyNazevSouboru.Substring(3);
                                if (rest.StartsWith("ZAV", StringComparison.OrdinalIgnoreCase))
                                {
                                    fui.UpdateTyp = BRILAVIO.BriroVio.Server.CommServer.Api.UpdateTyp.Zavadec;
                                    fui.Verze = rest.Substring(3);
                                    // The whole file is sent as text in UpdateHexa; its contents
                                    // are not parsed on this side.
                                    fui.UpdateHexa = System.IO.File.ReadAllText(ofd.FileName);
                                }
                                else
                                {
                                    fui.UpdateTyp = BRILAVIO.BriroVio.Server.CommServer.Api.UpdateTyp.Aplikace;
                                    fui.Verze = rest;
                                    fui.UpdateHexa = System.IO.File.ReadAllText(ofd.FileName);
                                }
                                // The upload goes to the single selected item. The success message
                                // below is reached only if this call returns without throwing.
                                Monitor.OvladaniSpravce.NahrajFirmware(fui, infoBodu.Id);

                                XtraMessageBox.Show(
                                    BRILAVIO.BriroVio.Client.GlobalWin.ResourceManager.ObjectRM.GetString("Access_Monitor_NahratFWDialogResultOK"),
                                    BRILAVIO.BriroVio.Client.GlobalWin.ResourceManager.ObjectRM.GetString("Access_Monitor_NahratFWDialogTitle2"),
                                    MessageBoxButtons.OK,
                                    MessageBoxIcon.Asterisk,
                                    MessageBoxDefaultButton.Button1);
                            }
                        }
                        finally
                        {
                            this.Cursor = Cursors.Default;
                        }
                    }
                }
                else
                {
                    XtraMessageBox.Show(
                        BRILAVIO.BriroVio.Client.GlobalWin.ResourceManager.ObjectRM.GetString("Access_Monitor_NahratFWDialogResultChyba1"),
                        BRILAVIO.BriroVio.Client.GlobalWin.ResourceManager.ObjectRM.GetString("Access_Monitor_NahratFWDialogTitle2"),
                        MessageBoxButtons.OK,
                        MessageBoxIcon.Warning,
                        MessageBoxDefaultButton.Button1);
                }
            }
            else
            {
                XtraMessageBox.Show(
                    BRILAVIO.BriroVio.Client.GlobalWin.ResourceManager.ObjectRM.GetString("Access_Monitor_NahratFWDialogResultChyba2"),
                    BRILAVIO.BriroVio.Client.GlobalWin.ResourceManager.ObjectRM.GetString("Access_Monitor_NahratFWDialogTitle2"),
                    MessageBoxButtons.OK,
                    MessageBoxIcon.Warning,
                    MessageBoxDefaultButton.Button1);
            }
        }

        /// <summary>
        /// Saves the RAM dump of the one selected device into a file the user chooses.
        /// </summary>
        private void bbiMonitorZalohovatRAM_ItemClick(object sender, ItemClickEventArgs e)
        {
            Guid[] idVybranychBodu = dejIdVybranychBodu().ToArray();
            // Any selection other than exactly one item returns silently, with no message.
            if (idVybranychBodu.Length != 1)
            {
                return;
            }
            SaveFileDialog sfd = new SaveFileDialog();
            sfd.Title = BRILAVIO.BriroVio.Client.GlobalWin.ResourceManager.ObjectRM.GetString("Access_Monitor_RAMDialogTitle");
            sfd.DefaultExt = "bin";
            if (sfd.ShowDialog() == DialogResult.OK)
            {
                // The RAM dump is requested only after the user has chosen a target file.
                // WriteAllBytes replaces any existing file of that name.
                System.IO.File.WriteAllBytes(sfd.FileName, Monitor.OvladaniSpravce.DejVypisRAM(idVybranychBodu[0]));
                XtraMessageBox.Show(
                    BRILAVIO.BriroVio.Client.GlobalWin.ResourceManager.ObjectRM.GetString("Access_Monitor_RAMDialogResultOK"),
                    BRILAVIO.BriroVio.Client.GlobalWin.ResourceManager.ObjectRM.GetString("Access_Monitor_RAMDialogTitle"),
                    MessageBoxButtons.OK,
                    MessageBoxIcon.Asterisk,
                    MessageBoxDefaultButton.Button1);
            }
        }

        private void bbiMonitorReset_ItemClick(object sender, ItemClickEventArgs e)
        {
            // As with full update, an empty selection does nothing, and the reset is sent only
            // after the user answers Yes.
            Guid[] idVybranychBodu = dejIdVybranychBodu().ToArray();
            if (idVybranychBodu.Length > 0)
            {
                if (XtraMessageBox.Show(
                    BRILAVIO.BriroVio.Client.GlobalWin.ResourceManager.ObjectRM.GetString("Access_Monitor_ResetDialogQuestion"),
                    BRILAVIO.BriroVio.Client.GlobalWin.ResourceManager.ObjectRM.GetString("Access_Monitor_ResetDialogTitle"),
                    MessageBoxButtons.YesNo,
                    MessageBoxIcon.Question) == DialogResult.Yes)
                {
                    Monitor.OvladaniSpravce.ResetAdresovehoBodu(idVybranychBodu);
                }
            }
        }

        /// <summary>
        /// Uses the localized caption pattern with its {0} placeholder filled from popisZaznamu.
        /// </summary>
        public void SetFormCaption(String popisZaznamu)
        {
            this.Text = String.Format(BRILAVIO.BriroVio.Client.GlobalWin.ResourceManager.ObjectRM.GetString("Agenda_PresentCaptionRecord_Monitor"), popisZaznamu);
        }

        public void SetFormCaption()
        {
            // Used at construction time to show the control's initially selected item in the
            // caption.
            SetFormCaption(((MonitorSpravceControl)this.EmbeddedControls[0]).SelectedSpravce);
        }

        private void bbiMonitorPrubeh_ItemClick(object sender, ItemClickEventArgs e)
        {
            Guid[] idVybranychBodu = dejIdVybranychBodu().ToArray();
            // Built before the count check, so two selected nodes sharing an Id throw here before
            // the warning branch is reached.
            Dictionary<Guid, String> dictVybranychBodu = dejNazevVybranychBodu();
            if (idVybranychBodu.Length == 1)
            {
                // Looks up the display name of the single selected item and passes it to the
                // dialog. The record from DejPrubeh is set before the modeless Show.
                frmDialogPrubeh f = new frmDialogPrubeh(dictVybranychBodu[idVybranychBodu[0]]);
                f.Record = this.Monitor.OvladaniSpravce.DejPrubeh(idVybranychBodu[0]);
                f.Show();
            }
            else
            {
                // Shown when zero or several items are selected, because the dialog describes
                // exactly one item.
                XtraMessageBox.Show(
                        BRILAVIO.BriroVio.Client.GlobalWin.ResourceManager.ObjectRM.GetString("Access_Monitor_PrubehDialogResultChyba"),
                        BRILAVIO.BriroVio.Client.GlobalWin.ResourceManager.ObjectRM.GetString("Access_Monitor_PrubehDialogTitle"),
                        MessageBoxButtons.OK,
                        MessageBoxIcon.Warning,
                        MessageBoxDefaultButton.Button1);
            }
        }
    }
}
