/*
 * User control for a web user's own list settings. It builds its markup and DevExpress editors in
 * code during OnInit and fills the two spin edits from WebUserConfig on the first request only. On
 * the save click it copies the edited numbers back into the same WebUserConfig object and calls
 * SaveConfig. WebUserConfig must be set before OnLoad, because OnLoad dereferences it directly.
 */
using System;
using System.Web.UI;
using BRILAVIO.BriroVio.Client.WebDataService;
using DevExpress.Web.ASPxEditors;

namespace BRILAVIO.BriroVio.Client.CoreWeb.Controls
{
    /// <summary>
    /// Nastavení přihlášeného uživatele webu (velikost stránky seznamů, počet naposledy otevřených agend); Uložit je zapíše službou.
    /// Prvky vytváří v kódu: značky ascx načteného z App_Resource Mono nepřeloží (#line 0).
    /// </summary>
    public class UserConfigCtrl : UserControl
    {
        /// <summary>
        /// Public static virtual path of the embedded ascx resource.
        /// </summary>
        public static string sPathASCX = "~/App_Resource/CoreWeb.dll/BRILAVIO.BriroVio.Client.CoreWeb.Controls.UserConfigCtrl.ascx";

        /// <summary>
        /// Editors are created once per instance as readonly fields and added to the control tree
        /// in OnInit.
        /// </summary>
        private readonly ASPxSpinEdit speGridPageSize = new ASPxSpinEdit() { ID = "speGridPageSize" };
        private readonly ASPxSpinEdit speNavigatorAgendaLastCount = new ASPxSpinEdit() { ID = "speNavigatorAgendaLastCount" };
        private readonly ASPxButton btnSave = new ASPxButton() { ID = "btnSave", Text = "Uložit" };
        private readonly ASPxLabel lblResult = new ASPxLabel() { ID = "lblResult" };

        public Guid IdUzivatel { get; set; }
        public WebUserConfig WebUserConfig { get; set; }

        protected override void OnInit(EventArgs e)
        {
            // Adding the controls in OnInit puts them in the tree before ASP.NET loads postback
            // data, so the spin edits receive the submitted values and the click reaches
            // btnSave_Click.
            base.OnInit(e);
            Controls.Add(new LiteralControl("<table><tr><td>Počet řádků na stránce seznamu</td><td>"));
            Controls.Add(speGridPageSize);
            Controls.Add(new LiteralControl("</td></tr><tr><td>Počet naposledy otevřených agend</td><td>"));
            Controls.Add(speNavigatorAgendaLastCount);
            Controls.Add(new LiteralControl("</td></tr></table>"));
            Controls.Add(btnSave);
            Controls.Add(lblResult);
            btnSave.Click += btnSave_Click;
        }

        protected override void OnLoad(EventArgs e)
        {
            base.OnLoad(e);
            // Skipped on postback, so stored values do not overwrite what the user typed before
            // the click handler reads it.
            if (!IsPostBack)
            {
                speGridPageSize.Value = WebUserConfig.GridPageSize;
                speNavigatorAgendaLastCount.Value = WebUserConfig.NavigatorAgendaLastCount;
            }
        }

        private void btnSave_Click(object sender, EventArgs e)
        {
            // Convert.ToInt32 turns a null editor value into 0.
            WebUserConfig.GridPageSize = Convert.ToInt32(speGridPageSize.Value);
            WebUserConfig.NavigatorAgendaLastCount = Convert.ToInt32(speNavigatorAgendaLastCount.Value);
            WebUserConfig.SaveConfig();
            // The label text is set only after SaveConfig returns, so it shows only if the save
            // did not throw.
            lblResult.Text = "Nastavení uloženo.";
        }
    }
}
