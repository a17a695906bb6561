/*
 * Opens one record of an agenda for editing. Page_Load reads the agenda code and record id from
 * the query and checks the user's rights on the agenda. It then loads the agenda's edit control
 * into the content area and hands it the agenda, the record id and the return urls. The agenda
 * object is looked up lazily from kodAgenda and cached, so kodAgenda must be set before Agenda is
 * first read. Title and breadcrumb read the same Agenda and the control built in
 * InitializeControls, so they rely on a load that passed the parameter check.
 */
namespace BRILAVIO.BriroVio.Client.Web {
    using System;
    using System.Data;
    using System.Web;
    using System.Web.Security;
    using System.Web.UI;
    using System.Web.UI.WebControls;
    using System.Web.UI.WebControls.WebParts;
    using System.Web.UI.HtmlControls;
    using BRILAVIO.BriroVio.Client.BaseObjects;
    using BRILAVIO.BriroVio.Client.Global;
    using BRILAVIO.BriroVio.Client.GlobalWeb;
    using System.Text;


    public class EditPage : BRILAVIO.BriroVio.Client.GlobalWeb.LayoutPage {

        private EditBaseControl agendaControl;
        private Guid idRecord;
        private string specialControl = String.Empty;
        private Agenda agenda;
        private KodAgenda kodAgenda;
        private bool AgendaError = false;

        protected PlaceHolder phContent;
        protected PlaceHolder phEditCtrl;
        
        public Agenda Agenda {
            get {
                // The result is cached once non-null; a null result is looked up again on every
                // read.
                if (agenda == null)
                    agenda = WebModuleRegister.ObjectRegister.GetAgenda(kodAgenda);
                return agenda;
            }
        }

        public Guid IdRecord {
            get { return idRecord; }
        }
  
        
        protected override void OnInit(EventArgs e) {
            base.ContentMain = phContent;
            base.OnInit(e);
        }

        protected void Page_Load(object sender, EventArgs e) {
            if (GetAgendaFromParam()) {
                PravoManager.CheckPravoWithLock(Agenda, UserID, this.Page);
                InitializeControls();
            } else {
                // When the parameters fail, no edit control is built, and SaveChangesIgnore is set
                // on the user config held in the session handler.
                AgendaError = true;
                base.SessionHandler.UserConfig.SaveChangesIgnore = true;
            }
        }

        protected override string GetTitle() {
            return Agenda.PresentCaption;
        }

        /// <summary>
        /// Zpracuj parametry page
        /// </summary>
        private bool GetAgendaFromParam() {
            specialControl = Request.Params.Get("ctrl");

            string param = Request.Params.Get("ida");
            string param1 = Request.Params.Get("idr");
            if (param != null && param1 != null) {
                int cislo;
                // Only a number defined in KodAgenda is stored in kodAgenda; a non-numeric "ida"
                // returns false at once.
                if (int.TryParse(param, out cislo)) {
                    if (Enum.IsDefined(typeof(KodAgenda), cislo)) {
                        kodAgenda =(KodAgenda) cislo;
                    }
                } else {
                    return false;
                }
                // id je guid
                if (GlobalWeb.Utility.UtilityGuid.IsGuid(param1,out idRecord)) {
                    // Both "ida" and "idr" must be present, "idr" must parse as a Guid, and the
                    // agenda register must return an agenda for kodAgenda.
                    return Agenda != null;
                } 
            }
            return false;
        }

        /// <summary>
        /// Vytvoří controly podle parametru
        /// </summary>
        private void InitializeControls() {
            //url pro přesměrování na stránku např. po uložení eventu
            string urlRedirect = Request.Params.Get("redir");
            if (urlRedirect != null)
                urlRedirect = Server.UrlDecode(urlRedirect);
            // Falls back to the agenda list page when "redir" is missing or not local; with agenda
            // code 5 this gives "~/AgendaPage.aspx?ida=5".
            if (urlRedirect == null || !IsLocalUrl(urlRedirect))
                urlRedirect = "~/AgendaPage.aspx?ida=" + (int)Agenda.KodAgenda;

            agendaControl = (EditBaseControl)Agenda.GetEditControl(this.Page);

            phContent.Controls.Add(agendaControl);
            agendaControl.UrlGoingFrom = urlRedirect;
            // UrlNew is the edit url for an empty id and carries the same return url. An empty id
            // is the case that skips record assignment below.
            agendaControl.UrlNew = Agenda.UrlShowEditRecord(Guid.Empty, urlRedirect, UserID);

            agendaControl.Agenda = this.Agenda;
            // An empty id skips both setting the record and the record-level rights check, so only
            // the agenda-level check from Page_Load applies.
            if (IdRecord != Guid.Empty) {
                agendaControl.IdRecord = IdRecord;
                PravoManager.CheckPravoWithLock(agendaControl.EditRecord, UserID, this.Page);
            }
        }

        /// <summary>
        /// Url míří na stránku této aplikace
        /// </summary>
        private static bool IsLocalUrl(string url) {
            if (string.IsNullOrEmpty(url)) return false;
            foreach (char c in url) {
                if (char.IsControl(c) || char.IsWhiteSpace(c)) return false;
            }
            if (url.StartsWith("//") || url.StartsWith("/\\") || url.StartsWith("\\")) return false;
            if (url.StartsWith("~/") || url.StartsWith("~\\")) {
                // Only the tilde is dropped, so the same leading-slash checks apply to what
                // follows it.
                string rest = url.Substring(1);
                if (rest.StartsWith("//") || rest.StartsWith("/\\") || rest.StartsWith("\\")) return false;
            }
            Uri uri;
            // Both tests must hold, so a colon anywhere in the path or query rejects the url even
            // when Uri parsing does not read it as absolute.
            return !Uri.TryCreate(url, UriKind.Absolute, out uri) && url.IndexOf(':') < 0;
        }

        /// <summary>
        /// Reads agendaControl, which exists only after InitializeControls has run in a successful
        /// Page_Load.
        /// </summary>
        public override void CreateTracer(PlaceHolder place) {
            place.Controls.Add(new LiteralControl("<table class=\"tracer-table\"><tr><td>"));
            place.Controls.Add(new Image() { ID = "imgH", ImageUrl = WebResourceManager.GetIconWithRelativeUrl(Agenda.ImageIndex) });
            place.Controls.Add(new LiteralControl("</td><td class=\"tracer-sep\">"));
            place.Controls.Add(new HyperLink() { Text = WebResourceManager.GetString("Web_Homepage"), NavigateUrl = "~/default.aspx" });
            place.Controls.Add(new LiteralControl("</td><td class=\"tracer-sep\"> > "));
            place.Controls.Add(new HyperLink() { Text = Agenda.PresentCaption, NavigateUrl = String.Format("~/AgendaPage.aspx?ida={0}", (int)Agenda.KodAgenda) });
            place.Controls.Add(new LiteralControl("</td><td> > "));
            // The record description, encoded, and the change info are added in the last
            // breadcrumb cell.
            place.Controls.Add(new LiteralControl(HttpUtility.HtmlEncode(agendaControl.EditRecord.GetDescription())));
            place.Controls.Add(new LiteralControl(GetZmenaZmenilText()));
            place.Controls.Add(new LiteralControl("</td></tr></table>"));
        }

        private string GetZmenaZmenilText() {
            StringBuilder cais = new StringBuilder();
            // New records add nothing. For saved records, this closes the description cell and
            // opens a wider cell holding the modifier and the change time.
            if (agendaControl.EditRecord.IsNew == false) {
                cais.Append("</td><td class=\"tracer-sepbig\">");
                // The format places the two resource labels first, each before its value. The time
                // uses the "g" pattern (short date and short time of the current culture) and is
                // empty when CasZmeny has no value.
                cais.AppendFormat("({2}: {0} {3}: {1})", agendaControl.EditRecord.Zmenil, 
                    agendaControl.EditRecord.CasZmeny.HasValue ? agendaControl.EditRecord.CasZmeny.Value.ToString("g") : "",
                    WebResourceManager.GetString("Web_EditZmenil"), WebResourceManager.GetString("Web_EditZmena"));
            }
            return cais.ToString();
        }
    }
}
