using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using BRILAVIO.BriroVio.Client.BaseObjects;
using BRILAVIO.BriroVio.Client.Global;
using BRILAVIO.BriroVio.Client.GlobalWin.Controls;
using BRILAVIO.BriroVio.Client.GlobalWin.Events;
using DevExpress.XtraBars;
using DevExpress.XtraBars.Ribbon;
using DevExpress.XtraEditors;

namespace BRILAVIO.BriroVio.Client.GlobalWin
{
    /// <summary>
    /// Hlavní okno klienta: navigátor agend vlevo, formuláře agend jako okna MDI, přihlášený
    /// uživatel ve stavovém řádku. Program je vytvoří po přihlášení; cancel je true, když se má
    /// okno spustit.
    /// </summary>
    public class frmMain : DevExpress.XtraBars.Ribbon.RibbonForm
    {
        public event EventHandler OnConstruct;

        private FormLayoutInfo layoutInfo;
        private ApplicationNavigator navigator;
        private StatusStrip statusStrip;

        /// <summary>
        /// Spojení s aplikačním serverem se ztratilo: při zavření se už nic neukládá.
        /// </summary>
        public bool ConnectionLost { get; set; }

        /// <summary>
        /// Uživatel se odhlásil a chce se přihlásit znovu.
        /// </summary>
        public bool ReLogin { get; private set; }

        public FormLayoutInfo LayoutInfo
        {
            get
            {
                if (layoutInfo == null) layoutInfo = new FormLayoutInfo(typeof(frmMain));
                return layoutInfo;
            }
        }

        public frmMain(string userName, out bool cancel)
        {
            cancel = false;
            // Kontrola licence, která neprošla, ukáže po přihlášení svůj výsledek: Aktivovat/Aktualizovat jako příkaz
            // Licence, Pokračovat v demo-verzi; bez platné licence mimo demo (Ukončit) se okno nespustí.
            if (!LicenceManager.ObjectLM.CheckLicence())
            {
                List<string> outOfLimitParams;
                if (new frmDialogLicenseCheckResult(LicenceManager.ObjectLM.LastCheckResult).ShowDialog() == DialogResult.OK)
                    LicenceManager.ObjectLM.UpdateLicenceOnLine(out outOfLimitParams);
                if (!LicenceManager.ObjectLM.CheckLicence() && !LicenceManager.ObjectLM.DemoProvoz)
                    return;
            }
            IsMdiContainer = true;
            Text = ResourceManager.ObjectRM.GetString("ApplicationName");
            WindowState = FormWindowState.Maximized;

            statusStrip = new StatusStrip();
            statusStrip.Items.Add(new ToolStripStatusLabel(userName));
            Controls.Add(statusStrip);

            // Modules add their own pages (e.g. the card reader's) to the ribbon.
            Ribbon = new DevExpress.XtraBars.Ribbon.RibbonControl();
            Ribbon.Dock = DockStyle.Top;
            Controls.Add(Ribbon);
            AddMenuItems();

            navigator = new ApplicationNavigator();
            navigator.Dock = DockStyle.Left;
            navigator.Width = 220;
            navigator.AgendaInvoked += new AgendaInvokedEventHandler(navigator_AgendaInvoked);
            Controls.Add(navigator);
            navigator.DataSource = new NavigatorClient().Get(AppManager.ObjectAM.IdUser);
            // Agendy znovu načtou práva přihlášeného uživatele (po odhlášení jiného v témž běhu klienta).
            AppManager.ObjectAM.CompetenceDataChange();

            FormManager.ObjectFM.MainForm = this;
            if (OnConstruct != null) OnConstruct(this, EventArgs.Empty);
            cancel = true;
        }

        /// <summary>
        /// Formuláře agend jsou okna MDI, ne záložky.
        /// </summary>
        public bool IsTabMDI { get { return false; } }

        /// <summary>
        /// Texts of the ribbon pages from the resources (after a module adds a page).
        /// </summary>
        public void Localize()
        {
            ResourceManager.ObjectRM.Localize(Ribbon);
        }

        /// <summary>
        /// Plocha okna MDI, ve které se formuláře seznamů kaskádují.
        /// </summary>
        public Rectangle GetWorkingArea()
        {
            foreach (Control control in Controls)
                if (control is MdiClient)
                    return control.ClientRectangle;
            return ClientRectangle;
        }

        /// <summary>
        /// Překreslí stavový řádek (počty záznamů aktivního seznamu jsou v jeho okně).
        /// </summary>
        public void StatusBarRefresh()
        {
            statusStrip.Refresh();
            if (ActiveMdiChild != null)
                ActiveMdiChild.Refresh();
        }

        /// <summary>
        /// Překreslí pás karet aktivního formuláře (tlačítka podle jeho stavu).
        /// </summary>
        public void RibbonRefresh()
        {
            if (ActiveMdiChild != null)
                ActiveMdiChild.Invalidate(true);
        }

        public FormLayoutDefinition GetLayout()
        {
            return null;
        }

        public void SetLayout(FormLayoutDefinition layoutDefinition)
        {
        }

        /// <summary>
        /// Odhlásí uživatele a zavře okno; Program pak ukáže znovu přihlášení.
        /// </summary>
        public void LogOut()
        {
            ReLogin = true;
            Close();
        }

        /// <summary>
        /// Stránka aplikace na pásu karet: odhlášení, změna hesla a aktualizace licence (dialog čísla licence).
        /// </summary>
        private void AddMenuItems()
        {
            BarButtonItem bbiMenuOdhlasit = new BarButtonItem { Name = "bbiMenuOdhlasit" };
            BarButtonItem bbiMenuHeslo = new BarButtonItem { Name = "bbiMenuHeslo" };
            BarButtonItem bbiMenuLicence = new BarButtonItem { Name = "bbiMenuLicence", Caption = ResourceManager.ObjectRM.GetString("AgendaItemPrvek_GlobalniKonfigurace_Licence") };
            bbiMenuOdhlasit.ItemClick += (sender, e) => LogOut();
            bbiMenuHeslo.ItemClick += (sender, e) => new frmUserPasswordChange().ShowDialog(this);
            bbiMenuLicence.ItemClick += (sender, e) =>
            {
                List<string> outOfLimitParams;
                LicenceManager.ObjectLM.UpdateLicenceOnLine(out outOfLimitParams);
            };
            Ribbon.Items.AddRange(new BarItem[] { bbiMenuOdhlasit, bbiMenuHeslo, bbiMenuLicence });

            RibbonPageGroup rpgMenu = new RibbonPageGroup { Name = "rpgMenu" };
            rpgMenu.ItemLinks.AddRange(new BarItem[] { bbiMenuHeslo, bbiMenuLicence, bbiMenuOdhlasit });
            RibbonPage pageStart = new RibbonPage(ResourceManager.ObjectRM.GetString("ApplicationName")) { Name = "pageStart" };
            pageStart.Groups.Add(rpgMenu);
            Localize();
            Ribbon.Pages.Add(pageStart);
        }

        private void navigator_AgendaInvoked(object sender, AgendaInvokedEventArgs e)
        {
            object form = e.Agenda.ShowAgenda(ListFormShowState.None, e.IdLayout);
            if (form is Form && ((Form)form).MdiParent == null && !((Form)form).Modal)
                ((Form)form).MdiParent = this;
            // Agendy modulů vracejí svůj seznam neukázaný.
            if (form is Form && !((Form)form).Modal)
                ((Form)form).Show();
        }

        protected override void OnFormClosing(FormClosingEventArgs e)
        {
            if (!ConnectionLost)
            {
                navigator.PropertiesFromNavigatorToDataSource();
                new NavigatorClient().Save(AppManager.ObjectAM.IdUser, navigator.DataSource);
            }
            base.OnFormClosing(e);
        }
    }
}
